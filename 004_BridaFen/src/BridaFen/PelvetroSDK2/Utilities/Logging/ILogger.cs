/*
 * Defines the minimal logging contract: a check for whether a level is enabled, and one entry call
 * taking level, exception and message together.
 */
#region Directives

using System;
#endregion

namespace BridaFen.PelvetroSDK2.Utilities.Logging
{
    #region Interfaces
    public interface ILogger
    {
        bool IsEnabled(VerboseLevel level);
        void Add(VerboseLevel verboseLevel, Exception exception, string message);
    }
    #endregion
}
