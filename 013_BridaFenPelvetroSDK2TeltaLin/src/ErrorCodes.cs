namespace BridaFen.PelvetroSDK2.TeltaLin
{
    /// <summary>
    /// These codes start at 1000, which keeps them clear of the 0, 1 and 2 results that the PTZ
    /// methods return.
    /// </summary>
    public static class ErrorCodes
    {
        /// <summary>Returned when search does not find any recording result</summary>
        public const int NO_RECORDED_DATA = 1000;
        /// <summary>Returned when requested item is timed out.</summary>
        public const int TIMEDOUT = 1001;
        /// <summary>Returned when unexpected file format is found.</summary>
        public const int PARSE_ERROR = 1002;
        /// <summary>Returned when the TCP socket was closed by the remote side.</summary>
        public const int TCP_SocketWasClosedByRemote = 1003;
    }
}
