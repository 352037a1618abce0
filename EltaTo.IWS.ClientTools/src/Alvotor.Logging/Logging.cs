using System;
using System.Diagnostics;

namespace Alvotor.Logging
{
    /// <summary>
    /// How grave a message is, from Debug up to Error.
    /// </summary>
    public enum LogLevel
    {
        Debug,
        Info,
        Warning,
        Error
    }

    /// <summary>
    /// Where a message comes from: an application and one of its components.
    /// </summary>
    public class LogMessageSource
    {
        private string _application;
        public string Application
        {
            get { return _application; }
            private set { _application = value; }
        }

        private string _component;
        public string Component
        {
            get { return _component; }
            private set { _component = value; }
        }

        public LogMessageSource(string application, string component)
        {
            Application = application;
            Component = component;
        }
    }

    /// <summary>
    /// One message to log.
    /// </summary>
    public class LogMessage
    {
        private LogMessageSource _source;
        public LogMessageSource Source
        {
            get { return _source; }
            private set { _source = value; }
        }

        private string _text;
        public string Text
        {
            get { return _text; }
            private set { _text = value; }
        }

        private LogLevel _level;
        public LogLevel Level
        {
            get { return _level; }
            private set { _level = value; }
        }

        public LogMessage(LogMessageSource source, string text, LogLevel level)
        {
            Source = source;
            Text = text;
            Level = level;
        }
    }

    /// <summary>
    /// Writes messages to System.Diagnostics.Trace.
    /// </summary>
    public class Logger
    {
        private static readonly Logger _instance = new Logger();

        public static Logger GetInstance()
        {
            return _instance;
        }

        /// <summary>
        /// Writes the time, level, source and text of a message.
        /// </summary>
        public void Log(LogMessage message)
        {
            Trace.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message.Level + " "
                + message.Source.Application + "/" + message.Source.Component + ": " + message.Text);
        }
    }
}
