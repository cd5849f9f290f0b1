namespace BridaFen.PelvetroSDK2.TeltaLin.Helpers
{
    /// <summary>
    /// Reply classes of the recorder protocol (the third byte of a MessageMapping entry).
    /// </summary>
    internal enum ProtocolMessageClasses : byte
    {
        SearchResponses = 0x64,
        ConfigurationResponses = 0x68,
        ConnectionManagementResponses = 0x69,
        StatusResponses = 0x69,
        DiskAnalysisResponses = 0x6E,
        VideoControlResponses = 0x74
    }

    /// <summary>
    /// Reply types within a class (the fourth byte of a MessageMapping entry).
    /// </summary>
    internal enum ResponseMessageTypes : byte
    {
        Read = 0x00,
        Open = 0x00,
        Close = 0x01,
        Control = 0x02,
        Keepalive = 0x02,
        Asynch = 0x03,
        Update = 0x03,
        Write = 0x04,
        VidSrcSelect = 0x06
    }

    internal static class SearchMessageTypes
    {
        internal const byte GenericAck = 0x06;
        internal const byte TimeBasedAndAlarmResponse = 0x68;
    }

    /// <summary>
    /// The status byte that opens a video reply.
    /// </summary>
    internal enum SuccessCode : byte
    {
        Success = 0x00,
        StreamOpened = 0x01,
        AllStreamsAreInUse = 0x02,
        ImagingDevicesAreBusy = 0x03,
        NoPermissionToOpenStream = 0x04
    }

    internal enum VideoControlCommandCodes : byte
    {
        StartCode = 0x10,
        EndCode = 0x11
    }

    /// <summary>
    /// The priority byte of the connect request.
    /// </summary>
    internal enum PriorityTypes : byte
    {
        Priority1 = 1,
        Priority2 = 2,
        Nearest = 3,
        LVC = 4,
        Proxy = 5
    }

    internal enum MessagePriority
    {
        Low = 0,
        High = 1
    }

    /// <summary>
    /// Results of the public methods, as SDKErrorCodes numbers them.
    /// </summary>
    internal enum ErrorCode
    {
        NoError = 0,
        OperationNotSupported = 1,
        ConnectionClosed = 2,
        InValidArgument = 3
    }

    internal enum RequestStatus
    {
        Successful = 0,
        NotSupported = 1,
        NotConnected = 2,
        Failed = 3,
        Exists = 4
    }
}
