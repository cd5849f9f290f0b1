/*
 * Formats log entries and writes them to Trace when their level passes the threshold. Every
 * overload funnels into the three-argument Add, which does both the level check and the
 * formatting. AddOnError runs a delegate and logs whatever it throws instead of rethrowing it.
 * Initialize changes only the logger name.
 */
using System;
using System.Diagnostics;

namespace BridaFen.PelvetroSDK2.Utilities.Logging
{
    /// <summary>
    /// Writes each entry as one line to System.Diagnostics.Trace, from the minimum level on.
    /// </summary>
    public class Logger : ILoggerEnvironment
    {
        private string _loggerName = "PelvetroSDK2";

        public VerboseLevel MinimumLevel = VerboseLevel.Debug;

        public void Initialize(LoggingEnvironment loggingEnvironment, string loggerName)
        {
            _loggerName = loggerName;
        }

        public bool IsEnabled(VerboseLevel level)
        {
            // This compares the enum's underlying values, so an entry is written when its level's
            // value is at least MinimumLevel's.
            return level >= MinimumLevel;
        }

        public void Add(VerboseLevel verboseLevel, Exception exception, string message)
        {
            if (IsEnabled(verboseLevel))
            {
                // Only the exception's type name and message are written, not its stack trace or
                // inner exceptions. A line looks like "09:15:02.481 PelvetroSDK2 Error: send
                // failed IOException: ...".
                Trace.WriteLine(string.Format("{0} {1} {2}: {3}{4}", DateTime.Now.ToString("HH:mm:ss.fff"), _loggerName,
                    verboseLevel, message, exception == null ? "" : " " + exception.GetType().Name + ": " + exception.Message));
            }
        }

        public void Add(VerboseLevel verboseLevel, string message)
        {
            Add(verboseLevel, null, message);
        }

        public void Add(VerboseLevel verboseLevel, Exception exception)
        {
            Add(verboseLevel, exception, "");
        }

        public void AddOnError(VoidNoParamsDelegate method)
        {
            AddOnError(VerboseLevel.Error, method);
        }

        public void AddOnError(VerboseLevel verboseLevel, VoidNoParamsDelegate method)
        {
            try
            {
                // The exception stops here once it is logged, so the caller carries on as if the
                // delegate had finished.
                method();
            }
            catch (Exception ex)
            {
                Add(verboseLevel, ex);
            }
        }

        public void AddFormat(VerboseLevel verboseLevel, string message, params object[] args)
        {
            // string.Format throws a FormatException when the message refers to more arguments
            // than are given, and that happens before any level check.
            Add(verboseLevel, null, string.Format(message, args));
        }

        public void AddFormat(VerboseLevel verboseLevel, Exception ex, string message, params object[] args)
        {
            Add(verboseLevel, ex, string.Format(message, args));
        }
    }
}
