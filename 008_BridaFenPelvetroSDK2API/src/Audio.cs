namespace BridaFen.PelvetroSDK2.API
{
    /// <summary>
    /// One mixer device and the names of its input lines, as passed to SetAudioSource.
    /// </summary>
    public struct AudioDevice
    {
        public string MixerDevice;
        public string[] MixerLines;
    }

    /// <summary>
    /// Wave file parameters
    /// </summary>    
    public enum AudioQualityType
    {
        /// <summary>
        /// Values 0 to 2, from lowest to highest quality.
        /// </summary>
        Normal = 0, Good = 1, Best = 2,
        // The names the plug-ins use, and the members they add.
        Low = Normal,
        Medium = Good,
        High = Best
    }

    public interface IAudioSource
    {
        AudioDevice[] AudioSources { get; }
    }
}
