using System;

namespace BridaFen.PelvetroSDK2.API
{
    /// <summary>
    /// Video Codec Type
    /// </summary>
    public enum VideoType
    {
        /// <summary>
        /// Values 0 to 2, used as the Format of a storage summary and as the codec of an input.
        /// </summary>
        JPEG2000 = 0, MPEG4, WAVELET,
        // The names the plug-ins use, and the members they add.
        Analog = 3,
        Pal,
        H264_2,
        DVD = 6,
        JPEG,
        WV1
    }

     /// <summary>
    /// Video Modes: Live and Playback
    /// </summary>
    public enum VideoRecordType
    {
        MPEG_STREAM, WAVELET_IMAGES_RDB, WAVELET_IMAGES_60D, WAVELET_CLIPS_60D, JPEG2000_IMAGES_20D, JPEG2000_CLIPS_20D,
        // The names the plug-ins use, and the members they add.
        FILE,
        VIDEO_AVI,
        VIDEO_AVI_TIMERANGE,
        VIDEO_DVR,
        VIDEO_WAVELET,
        VIDEO_WAVELET_TIMERANGE
    }

     /// <summary>
    /// Record Frame Types
    /// </summary>
    public enum VideoStandardType
    {
        PAL = 0, NTSC
    }

    /// <summary>
    /// ImageQuliaty Type Settings
    /// </summary>
    public enum ImageColorType
    {
        Color = 0, BlackWhite,
        GrayScale = BlackWhite
    }

    /// <summary>
    /// One camera or stream on a device. A session must be opened before Play, Pause or Stop.
    /// </summary>
    public interface IVideoInput
    {
        VideoModeType VideoMode { get; set; }
        VideoType CodecType { get; }
        bool EnableAudio { get; set; }
        bool IsPTZCapable { get; }

        IPTZ GetPTZInterface();
        IPlayBack GetPlayBackInterface();

        int OpenVideoSession(VideoModeType videoMode);
        int Play();
        int Pause();
        int Stop();
        int CloseVideoSession();

        int OpenFileToRecord(VideoRecordType mode, string filePath, bool overwriteIfExists);
        /// <summary>
        /// The options come from IRecordParams, and progress is reported through RecordEvent.
        /// </summary>
        int StartRecordingToFile(IRecordParams recordCriteria);
        int StopRecordingToFile();
        int CloseFile();

        event VideoInputEventDelegate VideoInputEvent;
        event Action<IDeviceResponse<IRecordStatus>> RecordEvent;
        event Action<IDeviceResponse<IVideoStreamStatus>> VideoStreamStatusEvent;
    }

    /// <summary>
    /// Has IEnumerator walking as well as direct access by index, from 0 to Count - 1.
    /// </summary>
    public interface IVideoInputEnum<T> : System.Collections.IEnumerator
    {
        int Count { get; }
        string GetStreamType();
        T Get(int index);
    }
}
