/*
 * Checks the text of each kind of Logger entry, the filter that drops entries above the detail
 * level, the cut-off after EndLogging, and how exception entries spill onto extra lines of the
 * Logging array.
 */
using System;
using QUARAREN;
using Xunit;

namespace Security.Tests
{
    public class LoggerTests
    {
        [Fact]
        public void EachKindOfEntryIsRecorded()
        {
            Logger logger = new Logger();

            logger.LogInformation("info");
            logger.LogWarning("sender", "where", "warning");
            logger.LogError("sender", "where", "error");
            logger.LogErrorShowMessage("sender", "there", "shown");
            logger.LogException("sender", "where", new InvalidOperationException("outer", new ArgumentException("inner")));

            string[] log = logger.Logging;
            // Five calls give seven lines. The exception entry adds a "<InnerException>" marker
            // line and the inner message as a line of its own.
            Assert.Equal(7, log.Length);
            Assert.EndsWith(": info", log[0]);
            Assert.EndsWith(": [Warning] <sender> at where: warning", log[1]);
            Assert.EndsWith(": [Error] <sender> at where: error", log[2]);
            // LogErrorShowMessage records the same "[Error] <sender> at place: text" form as
            // LogError.
            Assert.EndsWith(": [Error] <sender> at there: shown", log[3]);
            Assert.EndsWith(": [Exception] <sender> at where: \"outer\"", log[4]);
            Assert.Equal("<InnerException>", log[5]);
            Assert.Equal("\"inner\"", log[6]);
        }

        [Fact]
        public void EntriesAboveTheDetailLevelAndAfterTheEndAreDropped()
        {
            // With detail level 1, entries passed level 1 are kept and those passed level 2 are
            // dropped, whatever their kind.
            Logger logger = new Logger(1);

            logger.LogInformation("kept", 1);
            logger.LogInformation("dropped", 2);
            logger.LogError("sender", "where", "dropped", 2);
            logger.EndLogging();
            // The count is taken after EndLogging, so whatever EndLogging itself records is part
            // of the baseline. Only the later calls must add nothing.
            int ended = logger.Logging.Length;
            logger.LogInformation("late");
            logger.LogError("sender", "where", "late");

            Assert.Single(logger.Logging, entry => entry.EndsWith(": kept"));
            Assert.DoesNotContain(logger.Logging, entry => entry.Contains("dropped") || entry.Contains("late"));
            Assert.Equal(ended, logger.Logging.Length);
        }

        [Fact]
        public void StackLoggingAddsTheStackTraces()
        {
            // Detail level 5 and the true flag are what bring on the stack trace lines asserted
            // below.
            Logger logger = new Logger(5, true);
            try
            {
                throw new InvalidOperationException("outer", new ArgumentException("inner"));
            }
            catch (Exception e)
            {
                logger.LogException("sender", "where", e);
            }

            // With this setting the Logging array begins with an empty line, and exactly two lines
            // carry the "StackTrace: " prefix.
            Assert.Equal("", logger.Logging[0]);
            Assert.Equal(2, Array.FindAll(logger.Logging, entry => entry.StartsWith("StackTrace: ")).Length);
        }
    }
}
