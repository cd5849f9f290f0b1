namespace BridaFen.PelvetroSDK2.WRDevSoft
{
    /// <summary>
    /// Contains all the states of a video stream.
    /// </summary>
    public enum VideoStreamState
    {
        /// <summary>
        /// Closed.
        /// </summary>
        eNotOpened,

        /// <summary>
        /// Closed.
        /// </summary>
        eClosed = 0,

        /// <summary>
        /// Stream open request has been queued up but the request is not yet sent to the server.
        /// </summary>
        eStreamOpenRequestQueued,

        /// <summary>
        /// Stream open request is sent to the server but waiting for response from the server.
        /// </summary>
        eWaitForStreamOpenResponse,

        /// <summary>
        /// Stream cannot be open because all the streams are been used up.
        /// </summary>
        eStreamOpenFailed,

        /// <summary>
        /// Stream has been opened.
        /// </summary>
        eStreamOpened,
    }
}
