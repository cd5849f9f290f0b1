namespace BridaFen.PelvetroSDK2.WRDevSoft
{
    /// <summary>
    /// Specifies the type of event.
    /// </summary> 
    public enum SDKEventType
    {
        ///<summary>
        ///An event that does not do anything.
        ///</summary>
        Dummy,

        /// <summary>
        /// Events that happen when the connect status has changed.
        /// </summary>
        ConnectStatus,

        /// <summary>
        /// Not yet implemented.
        /// </summary>
        GenericACKEventHandler,

        /// <summary>
        /// Events that happen when status has been received.
        /// </summary>
        StatusReceived,

        /// <summary>
        /// Events that happen when advanced status has been received.
        /// </summary>
        AdvancedStatusReceived,

        /// <summary>
        /// Events that happen when the link is disconnected.
        /// </summary>
        DisConnected,

        /// <summary>
        /// Events that happen when a log has been received.
        /// </summary>
        LogDataReceived,

        /// <summary>
        /// Events that happen when a frame is received. The frames are received in byte[] format.
        /// </summary>
        FrameRawDataReceived,

        /// <summary>
        /// Events that happen when a search result is received.
        /// </summary>
        SearchResultsReceived,

        /// <summary>
        /// Events that happen when a configuration result is received.
        /// </summary>
        ConfigurationDataReceived,

        /// <summary>
        /// Events that happen when a info about a storage is received.
        /// </summary>
        StorageSummaryReceived,

        /// <summary>
        /// Events that happen when disk analytics is received.
        /// </summary>
        DiskAnalysisDataReceived,

        /// <summary>
        /// Events that happen when a video clip is exported.
        /// </summary>
        ClipReceived,

        /// <summary>
        /// Events that happen when there is no response from the server and it times out.
        /// </summary>
        TimeOut,

        /// <summary>
        /// Events that happen when an alarm occurs.
        /// </summary>
        DeviceEvent,

        /// <summary>
        /// Not yet implemented.
        /// </summary>
        VideoControlPortReceived,

        /// <summary>
        /// Not yet implemented.
        /// </summary>
        ImageQualityRequestSent,

        /// <summary>
        /// Record Status from host.
        /// </summary>
        RecordStatus,

        /// <summary>
        /// Record file seek event.
        /// </summary>
        RecordSeek,

        /// <summary>
        /// Video Stream Status Event.
        /// </summary>
        VideoStreamStatus,
    }
}
