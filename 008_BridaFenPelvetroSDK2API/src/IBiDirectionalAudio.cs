namespace BridaFen.PelvetroSDK2.API
{
    using System.Text;

    public interface IBiDirectionalAudio
    {           
        /// <summary>
        /// Encoder Bit Rate, normal 
        /// </summary>
        AudioQualityType AudioQuality { get; set; }

        /// <summary>
        /// True while an audio stream is open or in use.
        /// </summary>
        bool IsBusy { get;}

        
        //Set up audio recording
        int SetAudioSource(string deviceName, string inputSource);

        /// <summary>
        /// Overload with explicit sample rate, bit rate and channel count.
        /// </summary>
        int SetAudioSource(string deviceName, string inputSource, int sampleRate, int bitRate, int numberOfChannels);

        //Open Copying audio
        int OpenAudioStream(string ipAddress, int port);

        //Open Copying audio
        int OpenAudioStream(string ipAddress, int port,DeviceType unittype);

        //Close audio copying stream
        int CloseAudioStream();

        IAudioSource GetAudioDevicesInfo();
    }
}
