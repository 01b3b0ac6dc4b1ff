using System;
using System.Collections.Generic;

namespace QUARAREN
{
    /// <summary>
    /// Sammelt alle Informationen in einer Logging List
    /// </summary>
    public class Logger
    {
        private List<String> logging;
        protected bool closed;

        /// <summary>
        /// Wie detailliert soll geloggt werden 
        /// (höherer Wert beschreibt höhere Detaillierung) 
        /// </summary>
        public int Detailedness;

        /// <summary>
        /// Sollen die Exceptions im Stack Format ausgegeben werden
        /// z.B.: at System.Media.SoundPlayer.PlayBasedonFlags(Int32 soundFlags)
        ///       at System.Media.SoundPlayer.Play()
        /// </summary>
        public bool StackLogging;

        /// <summary>
        /// Initial eines Loggers
        /// </summary>
        /// <param name="detailedness">Detailliertheit des Loggens</param>
        /// <param name="stackLogging">Log Exceptions im StackFormat</param>
        public Logger(int detailedness = 5, bool stackLogging = false)
        {
            logging = new List<string>();
            this.Detailedness = detailedness;
            this.StackLogging = stackLogging;
        }

        /// <summary>
        /// Initial eines Loggers für einen LogMode
        /// </summary>
        /// <param name="logMode">Umgang mit den geloggten Fehlern</param>
        /// <param name="stackLogging">Log Exceptions im StackFormat</param>
        public Logger(LogMode logMode, bool stackLogging)
            : this(5, stackLogging)
        {
        }

        /// <summary>
        /// Loggt einen Header mit Informationen der Anwendung in die Logging List
        /// </summary>
        public virtual void LogInfoHeader()
        {
            if (!closed)
            {
                this.LogText("Logging started at " + (DateTime.Now).ToString(), 0);
                this.LogEmptyLine();
                this.LogText("OS Version: " + System.Environment.OSVersion.ToString(), 0);
                this.LogText("ProcessorCount: " + System.Environment.ProcessorCount.ToString(), 0);
                this.LogText("CLR Version: " + System.Environment.Version.ToString(), 0);
                this.LogText("CurrentDirectory: " + System.Environment.CurrentDirectory.ToString(), 0);
                this.LogEmptyLine();
            }
        }

        /// <summary>
        /// Fügt einen Text in die Logging List hinzu
        /// </summary>
        /// <param name="textToLog">Text, welcher in die Logging List hinzugefügt werden soll</param>
        protected void LogText(String textToLog, int level = 0)
        {
            if (!closed)
            {
                this._LogText(textToLog, level);
            }
        }

        /// <summary>
        /// Fügt einen Text in die Logging List hinzu
        /// </summary>
        /// <param name="textToLog">Text, welcher in die Logging List hinzugefügt werden soll</param>
        protected virtual void _LogText(String textToLog, int level)
        {
            this.logging.Add(textToLog);
        }

        /// <summary>
        /// Loggt einen neuen Part in das Logging Format
        /// </summary>
        /// <param name="name">Name des neuen Loggings Part</param>
        public virtual void LogNewPart(String name)
        {
            if (closed)
                return;

            LogText("------------------------------------------------------", 0);
            LogText("---" + name + "---", 0);
            LogText("------------------------------------------------------", 0);
        }

        /// <summary>
        /// Loggt in eine Logging Trennlinie
        /// </summary>
        public virtual void LogStripLine()
        {
            if (closed)
                return;

            LogText("------------------------------------------------------", 0);
        }

        /// <summary>
        /// Loggt eine leere Zeile in das Logging
        /// </summary>
        public virtual void LogEmptyLine()
        {
            if (closed)
                return;

            LogText("", 0);
        }

        /// <summary>
        /// Loggt eine Information in die Logging List
        /// </summary>
        /// <param name="information">Information, welche in die Logging List hinzugefügt werden soll</param>
        public virtual void LogInformation(String information, int level = 0)
        {
            if (this.closed || level > this.Detailedness)
                return;

            LogText(DateTime.Now.ToString() + ": " + information, level);
        }

        /// <summary>
        /// Loggt eine Warning (Hinweis bzgl eines nicht optimalen Verhaltens) in die Logging List
        /// </summary>
        /// <param name="sender">Sender der Warning</param>
        /// <param name="warningLocation">Ort, an welchem die Warning auftritt</param>
        /// <param name="warning">Warning, welche in die Logging List hinzugefügt werden soll</param>
        public virtual void LogWarning(String sender, String warningLocation, String warning, int level = 0)
        {
            if (this.closed || level > this.Detailedness)
                return;

            string temp = DateTime.Now.ToString() + ": [Warning] "
                                           + "<" + sender + "> at " + warningLocation
                                           + ": " + warning;
            this.LogText(temp, level);
        }

        /// <summary>
        /// Loggt eine Warning (Hinweis bzgl eines nicht optimalen Verhaltens) in die Logging List
        /// </summary>
        /// <param name="sender">Sender der Warning</param>
        /// <param name="warningLocation">Ort, an welchem die Warning auftritt</param>
        /// <param name="warning">Warning, welche in die Logging List hinzugefügt werden soll</param>
        public virtual void LogWarningShowMessage(String sender, String warningLocation, String warning, int level = 0)
        {
            this.LogWarning(sender, warningLocation, warning, level);
        }

        /// <summary>
        /// Loggt eine Error (schwerer Fehler - Warning, die unmittelbar zu einem Fehler führt) in die Logging List 
        /// </summary>
        /// <param name="sender">Sender des Errors</param>
        /// <param name="errorLocation">Ort, an welchem Error auftritt</param>
        /// <param name="error">Error, welcher ind die Logging List hinzugefügt werden soll</param>
        public virtual void LogError(String sender, String errorLocation, String error, int level = 0)
        {
            if (this.closed || level > this.Detailedness)
                return;

            string temp = DateTime.Now.ToString() + ": [Error] "
                                           + "<" + sender + "> at " + errorLocation
                                           + ": " + error;
            this.LogText(temp, level);
        }

        /// <summary>
        /// Loggt einen Error (schwerer Fehler - Warning, die unmittelbar zu einem Fehler führt) in die Logging List
        /// </summary>
        /// <param name="sender">Sender des Errors</param>
        /// <param name="errorLocation">Ort, an welchem Error auftritt</param>
        /// <param name="error">Error, welcher ind die Logging List hinzugefügt werden soll</param>
        public virtual void LogErrorShowMessage(String sender, String errorLocation, String error, int level = 0)
        {
            this.LogError(sender, errorLocation, error, level);
        }

        /// <summary>
        /// Loggt eine Exceptions in die Logging List
        /// </summary>
        /// <param name="sender">Sender, bei welchem der Fehler auftritt</param>
        /// <param name="exceptionLocation">Ort, an welchem der Fehler auftritt</param>
        /// <param name="exception">Exception, die in die Logging List geloggt werden soll</param>
        public virtual void LogException(String sender, String exceptionLocation, Exception exception, int level = 0)
        {
            if (this.closed || level > this.Detailedness)
                return;

            if(StackLogging)
                LogEmptyLine();

            this.LogText(DateTime.Now.ToString() + ": [Exception] "
                + "<" + sender + "> at " + exceptionLocation
                + ": \"" + exception.Message + "\"", level);

            this.LogInnerException(exception, level);

            if (StackLogging)
                this.LogText("StackTrace: \"" + exception.StackTrace + "\"", level + 1);
        }

        /// <summary>
        /// Loggt eine Exceptions in die Logging List
        /// </summary>
        /// <param name="sender">Sender, bei welchem der Fehler auftritt</param>
        /// <param name="exceptionLocation">Ort, an welchem der Fehler auftritt</param>
        /// <param name="exception">Exception, die in die Logging List geloggt werden soll</param>
        public virtual void LogExceptionShowMessage(String sender, String exceptionLocation, Exception exception, int level = 0)
        {
            this.LogException(sender, exceptionLocation, exception, level);
        }

        /// <summary>
        /// Loggt eine Inner Exception in das Logging
        /// </summary>
        /// <param name="parent">Exception, die eine Inner Exception hat</param>
        private void LogInnerException(Exception parent, int exceptionLevel)
        {
            if (parent.InnerException != null)
            {
                this.LogText("<InnerException>", exceptionLevel + 1);
                this.LogText("\"" + parent.InnerException.Message + "\"", exceptionLevel + 1);
                if (StackLogging)
                    this.LogText("StackTrace: \"" + parent.InnerException.StackTrace + "\"", exceptionLevel + 1);
                this.LogInnerException(parent.InnerException, exceptionLevel);
            }
        }

        /// <summary>
        /// Löscht das aktuelle Logging
        /// </summary>
        public virtual void ClearLogging()
        {
            this.logging.Clear();
        }

        /// <summary>
        /// Beendet das Logging
        /// </summary>
        public virtual void EndLogging()
        {
            this.LogText("Logging ended at " + (DateTime.Now).ToString(), 0);
            this.LogText("", 0);
            this.LogText("", 0);
            this.LogText("", 0);
            this.closed = true;
        }

        /// <summary>
        /// Gibt den kompletten Logging Inhalt wider
        /// </summary>
        public String[] Logging
        {
            get { return this.logging.ToArray(); }
        }
    }
}
