using System;
using System.IO;

using QUARAREN;

namespace ProjectFluid
{
    /// <summary>
    /// The game's logger: a QUARAREN Logger whose levels are MessageLogLevels and which also writes
    /// each line to a log file when one is given.
    /// </summary>
    public class ProjFluidLogger : Logger
    {
        /// <summary>
        /// How important a message is. A logger made at a level records the messages of that level
        /// and of every more important one.
        /// </summary>
        public enum MessageLogLevel
        {
            ERROR = 0,
            LOW = 1
        }

        private readonly string logFile;

        /// <summary>
        /// Creates a logger.
        /// </summary>
        /// <param name="logFile">File each line is appended to; null keeps the log in memory only.</param>
        /// <param name="detailedness">The least important level that is recorded.</param>
        /// <param name="stackLogging">Log exceptions with their stack traces.</param>
        public ProjFluidLogger(string logFile, MessageLogLevel detailedness, bool stackLogging)
            : base((int)detailedness, stackLogging)
        {
            this.logFile = logFile;
        }

        public void LogException(String sender, String exceptionLocation, Exception exception, MessageLogLevel level)
        {
            base.LogException(sender, exceptionLocation, exception, (int)level);
        }

        protected override void _LogText(String textToLog, int level)
        {
            base._LogText(textToLog, level);

            if (this.logFile != null)
                File.AppendAllText(this.logFile, textToLog + Environment.NewLine);
        }
    }
}
