/*
 * Numeric codes and time-outs shared by the plug-in. There are three parallel sets of result
 * codes: the ErrorCode enum, the plain-int ErrorCodes class and the SDKResult enum. Their first
 * four values agree, and 0 means success in all three. The remaining types hold the WaveletReader
 * control's connect results and connection types, the access levels, the one generic error and the
 * one generic command the plug-in reacts to, and time-outs in milliseconds.
 */
using System;
using System.Collections.Generic;
using BridaFen.PelvetroSDK2.API;
using BridaFen.PelvetroSDK2.Utilities.Logging;
using BridaFen.PelvetroSDK2.WRDevSoft.FilterCriteria;
using BridaFen.PelvetroSDK2.WRDevSoft.Messages;
using BridaFen.PelvetroSDK2.WRDevSoft.Parameters;

namespace BridaFen.PelvetroSDK2.WRDevSoft.Helpers
{
    /// <summary>
    /// Results of the plug-in's methods, as SDKErrorCodes numbers them.
    /// </summary>
    internal enum ErrorCode
    {
        SUCCESS = 0,
        METHOD_NOT_SUPPORTED = 1,
        UNABLE_TO_COMMUNICATE_TO_DEVICE = 2,
        INVALID_INPUT_PARAMETERS = 3,
        SIMILAR_REQUEST_IN_QUEUE = 4
    }

    /// <summary>
    /// Plain int constants, so they can be stored straight into a response's ErrorCode. Utility's
    /// time-out builders set TIMEDOUT (1001). The values 1000 and up sit apart from the 0 to 5
    /// range the enums share.
    /// </summary>
    internal static class ErrorCodes
    {
        internal const int NO_ERROR = 0;
        internal const int NOT_SUPPORTED_BY_DEVICE = 1;
        internal const int NOT_CONNECTED_TO_DEVICE = 2;
        internal const int INVALID_INPUT_PARAM = 3;
        internal const int FAIL = 4;
        internal const int INVALID_FILE_PATH = 5;
        internal const int NO_RECORDED_DATA = 1000;
        internal const int TIMEDOUT = 1001;
    }

    internal enum SDKResult
    {
        Success = 0,
        Feature_Not_Supported_In_Current_Mode = 1,
        Requested_Device_Is_Not_Connected = 2,
        Invalid_Number_Of_Parameters = 3,
        Similar_Request_Exists = 4,
        Invalid_FilePath = 5
    }

    /// <summary>
    /// What the control's Connect_Generic returns.
    /// </summary>
    internal enum WRDevConnectStatus : short
    {
        Connected = 0,
        CouldNotConnect = 1,
        ModuleNotReady = 2,
        NotEnoughFreeMemory = 3,
        ConnectionFailed = 4,
        MultiOperatorLimitExceeded = 5
    }

    /// <summary>
    /// The connection type passed to Connect_Generic.
    /// </summary>
    internal enum WRDevConnectionType : short
    {
        ControlPriority = 1,
        LiveLookPriority = 2
    }

    internal enum WRDevAccessLevel
    {
        Normal = 0,
        Administrator = 1
    }

    /// <summary>
    /// The control's GenericError codes and GenericCommand commands the plug-in acts on.
    /// </summary>
    internal enum GenericErrorCode
    {
        BlockNotFound = 3
    }

    internal enum GenericCommandType
    {
        Disconnect = 12
    }

    /// <summary>
    /// Time-outs in milliseconds.
    /// </summary>
    internal static class Constants
    {
        internal const int SUCCESS = 0;
        internal const int MEDIUM = 30000;
        internal const int HIGH = 60000;
        internal const int VERY_HIGH = 300000;
        /// <summary>
        /// Ten seconds. Utility.ConstructProtocolMessageMap copies this onto every map as its
        /// TimeOut.
        /// </summary>
        internal const int ResponseTimeOutTimerInterval = 10000;
    }
}
