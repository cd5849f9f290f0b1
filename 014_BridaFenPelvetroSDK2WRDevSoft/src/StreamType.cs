namespace BridaFen.PelvetroSDK2.WRDevSoft
{
    /// <summary>
    /// Specifies the type of stream the library should open as specified in the URL.
    /// </summary>
    public enum StreamType
    {
        /// <summary>
        /// Live.
        /// </summary>
        Live,

        /// <summary>
        /// Recorded video.
        /// </summary>
        Playback,

        /// <summary>
        /// Live.
        /// </summary>
        CustomLive = 10,

        /// <summary>
        /// Recorded video.
        /// </summary>
        CustomPlayback,

        /// <summary>
        /// Live TCP video.
        /// </summary>
        CustomTCPLive = 20,

        /// <summary>
        /// Recorded TCP video.
        /// </summary>
        CustomTCPPlayback = 21,

        /// <summary>
        /// Live RTP video.
        /// </summary>
        CustomRTPLive = 30,

        /// <summary>
        /// Live slow multicast video.
        /// </summary>
        TCPSlowLive = 50,

        /// <summary>
        /// Recorded slow multicast video.
        /// </summary>
        TCPSlowPlayback,

        /// <summary>
        /// Live TCP video with the connection reversed. Values here are explicit and not in order,
        /// so each must stay as given.
        /// </summary>
        TCPLiveReverse = 42,

        /// <summary>
        /// This value sits between the custom TCP values 21 and 30.
        /// </summary>
        TCPPlaybackReverse = 22,

        /// <summary>
        /// Live slow video with the connection reversed; 51 is TCPSlowPlayback.
        /// </summary>
        TCPSlowLiveReverse = 52,

        /// <summary>
        /// Recorded slow video with the connection reversed.
        /// </summary>
        TCPSlowPlaybackReverse = 53,
    }
}
