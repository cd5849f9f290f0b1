/*
 * Extends the basic logger with an Initialize call, shorter Add overloads, format-style AddFormat
 * entries and AddOnError callbacks, and declares the environment and verbosity enums these members
 * take.
 */
using System;

namespace BridaFen.PelvetroSDK2.Utilities.Logging
{
    public interface ILoggerEnvironment : ILogger
    {
        void Initialize(LoggingEnvironment loggingEnvironment, string loggerName);

        void Add(VerboseLevel verboseLevel,  string message);

        void Add(VerboseLevel verboseLevel,  Exception exception);

        void AddOnError(VoidNoParamsDelegate method);

        void AddOnError(VerboseLevel verboseLevel, VoidNoParamsDelegate method);

        void AddFormat(VerboseLevel verboseLevel,  string message, params object[] args);

        void AddFormat(VerboseLevel verboseLevel, Exception ex,  string message, params object[] args);
    }
#region Enums

    public enum LoggingEnvironment
    {
        WindowsApplication,
        UnknownEnvironment
    }

    /// <summary>
    /// Only the first five members have distinct values, 0 to 4; every alias below is equal to one
    /// of them, so a stored alias cannot be told apart from its base level, and filtering by
    /// IsEnabled sees only those five values.
    /// </summary>
    public enum VerboseLevel
    {
        Debug,
        Info,
        Warning,
        Error,
        Fatal,
        // The names the parts log under, each with the level it means.
        Low = Debug,
        DebugError = Debug,
        DebugFailure = Debug,
        NONEW = Debug,
        Informative = Info,
        Information = Info,
        NORMAL = Info,
        StandardEventReporting = Info,
        High = Warning,
        ERROR = Error,
        Exception = Error,
        EXCEPTION = Error,
        CRITICAL = Fatal
    }

    #endregion Enums
}
