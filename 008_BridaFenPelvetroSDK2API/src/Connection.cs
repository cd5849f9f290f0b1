using System;

namespace BridaFen.PelvetroSDK2.API
{
    /// <summary>
    /// Values are implicit from 0 in the order written, so reordering changes stored values.
    /// </summary>
    public enum StreamingType {UDP,TCP,MULTICAST,TCPIFRAME,REVERSETCP,REVERSETCPIFRAME,
        // The names the plug-ins use, and the members they add.
        RTPUdpUnicast = UDP,
        RTPTcpUnicast = TCP,
        RTPUdpMulticast = MULTICAST,
        TCPSlowUnicast = TCPIFRAME,
        TCPLiveRevMulticast = REVERSETCP,
        TCPSlowRevMulticast = REVERSETCPIFRAME,
        ePlaybackStreaming = 6,
        ePlaybackStreamingScaled}

    /// <summary>
    /// Enum to determine if you are seeking live streams or recorded stream
    /// </summary>
    public enum VideoModeType {Live, Playback,
        // The names the plug-ins use, and the members they add.
        LIVEPLAY = Live,
        PLAYBACK = Playback,
        MAIN = Live,
        SUB = Playback}

    /// <summary>
    /// The video mode as the WRDevSoft wavelets number it: the same values as VideoModeType.
    /// </summary>
    public enum VideoMode { LiveMode = VideoModeType.Live, PlaybackMode = VideoModeType.Playback }

    public interface IVideoStream : IVideoInput
    {
        StreamingType StreamMode
        {
            get;
            set;
        }

        string MulticastIP
        {
            get;
            set;
        }

        /// <summary>
        /// Overload with an explicit address and port, alongside the
        /// OpenVideoSession(VideoModeType) inherited from IVideoInput.
        /// </summary>
        int OpenVideoSession(String ipAddress, int port, VideoModeType videoMode, Object requestToken);
    }

    public interface IStreamSettings
    {
        int Resolution
        {
            get;
        }

        int BitRate
        {
            get;
        }

        int FrameRate
        {
            get;
        }
    }
}
