/*
 * Configures and drives an audio stream through a COM device control. SetAudioSource resolves a
 * device and mixer-line name to a line index stored in deviceID. OpenAudioStream then validates
 * the IP address and port, sends deviceID and the current sample rate, bit rate and channel count
 * to the device, and starts compression toward that endpoint. The control is created lazily,
 * cached in BriraDor_, and released by CloseAudioStream or when it is found busy. Call
 * SetAudioSource before opening a stream, otherwise deviceID keeps its default of 0. Failures are
 * rethrown wrapped with the failing method's name.
 */
using System;
using BridaFen.PelvetroSDK2.API;
using System.Net;
using GalsaVel;

namespace BridaFen.PelvetroSDK2.BiDirectionalAudioPlugin
{
    public partial class BiDirectionalAudio : IBiDirectionalAudio
    {
        #region Variables
        BriraDorDeviceCtrl BriraDor_;
        string ipAddress;
        int port;
        /// <summary>
        /// Mixer-line index resolved from the "Device(Input)" label. Both validateUserInputs
        /// overloads also write it as a side effect, before their checks run.
        /// </summary>
        uint deviceID;
        int sampleRate ;
        int bitRate;
        int numberOfChannels;
        #endregion
       
         #region Properties
        public AudioQualityType AudioQuality
        {
            get { return audioQuality; }
            // Setting a preset overwrites any rates passed earlier to the five-argument
            // SetAudioSource. An unlisted enum value leaves the rates unchanged, while the channel
            // count still resets to one.
            set {
                audioQuality = value;
                switch (audioQuality)
                {
                    case AudioQualityType.Low:
                        sampleRate = 44100;
                        bitRate = 64;
                        break;
                    case AudioQualityType.Medium:
                        sampleRate = 48000;
                        bitRate = 128;
                        break;
                    case AudioQualityType.High:
                        sampleRate = 48000;
                        bitRate = 256;
                        break;
                }
                // Every preset is mono.
                numberOfChannels = 1;
            }
        }
        AudioQualityType audioQuality = AudioQualityType.High;
        #endregion

        #region Constructor
        public BiDirectionalAudio()
        {
            // Reassigns the default High preset so the setter fills the fields with 48000 Hz, 256
            // and one channel; the field initializer has already run before this body.
            AudioQuality = audioQuality;
        }
        #endregion

        #region Methods
        public int SetAudioSource(string deviceName, string inputSource)
        {
            try
            {
                // The cast requires GetAudioDevicesInfo to return this plugin's AudioSource; any
                // other IAudioSource gives an InvalidCastException, which the catch wraps.
                AudioSource adSources =(AudioSource) this.GetAudioDevicesInfo();
                if (validateUserInputs(adSources, deviceName, inputSource) == "")
                {
                    // Looks up the line index with the key "Device(Input)", e.g. "Mic(Line In)";
                    // validation has already stored the same value in deviceID.
                    deviceID = adSources[deviceName + "(" + inputSource + ")"];
                }
                else
                {
                    throw new Exception(validateUserInputs(adSources, deviceName, inputSource, sampleRate, bitRate, numberOfChannels));
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Error in " + ex.TargetSite.ToString(), ex);
            }
            return 0;
        }

        public int SetAudioSource(string deviceName, string inputSource, int sampleRate, int bitRate, int numberOfChannels)
        {
            try
            {
                AudioSource adSources =(AudioSource) this.GetAudioDevicesInfo();
                // Validation checks the device/input pair first, then that each rate or count is
                // non-zero. On success, the given values replace those set by the quality preset.
                if (validateUserInputs(adSources, deviceName, inputSource, sampleRate, bitRate, numberOfChannels) == "")
                {
                    deviceID = adSources[deviceName + "(" + inputSource + ")"];                  
                    this.sampleRate = sampleRate;
                    this.bitRate = bitRate;
                    this.numberOfChannels = numberOfChannels;
                }
                else
                {
                    throw new Exception(validateUserInputs(adSources, deviceName, inputSource, sampleRate, bitRate, numberOfChannels));
                }
            }
                   catch (Exception ex)
            {
                throw new Exception("Error in " + ex.TargetSite.ToString(), ex);
            }
            return 0;
        }
        public int OpenAudioStream(string ipAddress, int port)
        {
            try
            {
                // Reuses the cached control if there is one, otherwise creates a new one.
                BriraDor_ = getBriraDorCOMDevice();             
                // A busy device is closed and dropped so the next call creates a fresh one. The
                // exception raised here is caught below and wrapped like any other failure.
                if (BriraDor_.Busy == 1)
                {
                    BriraDor_.Close();
                    BriraDor_ = null;
                    throw new Exception("Audio port is current being used");
                }
                this.ipAddress = ipAddress;
                this.port = port;
                if (ValidateUserInputs(ipAddress, port) == "")
                {
                    // Parameters are set before Compress starts streaming. This overload always
                    // passes 1 as the last Compress argument, while the three-argument overload
                    // passes the device type's numeric value.
                    BriraDor_.SetParams(deviceID, (int)sampleRate, (int)bitRate, (int)numberOfChannels);
                    BriraDor_.Compress(this.ipAddress, this.port, 1);
                }
                else
                {
                    throw new Exception(ValidateUserInputs(ipAddress, port));
                }

            }
            catch (Exception ex)
            {
                throw new Exception("Error in " + ex.TargetSite.ToString(), ex);
            }
            return 0;
        }
        public int OpenAudioStream(string ipAddress, int port,DeviceType unittype)
        {
            // Only video cards and pan-tilt-zoom cameras reach the streaming path. Any other type
            // throws without touching the device.
            switch (unittype)
            {
                case DeviceType.VideoCard:                   
                case DeviceType.PanTiltZoomCamera:
                    try
                    {
                        BriraDor_ = getBriraDorCOMDevice();
                        if (BriraDor_.Busy == 1)
                        {
                            BriraDor_.Close();
                            BriraDor_ = null;
                            throw new Exception("Audio port is current being used");
                        }
                        this.ipAddress = ipAddress;
                        this.port = port;
                        if (ValidateUserInputs(ipAddress, port) == "")
                        {
                            BriraDor_.SetParams(deviceID, sampleRate, bitRate, numberOfChannels);
                            // The device type is passed to Compress as its underlying integer.
                            BriraDor_.Compress(this.ipAddress, this.port, (int)unittype);
                        }
                        else
                        {
                            throw new Exception(ValidateUserInputs(ipAddress, port));
                        }

                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Error in " + ex.TargetSite.ToString(), ex);
                    }
                    return 0;
                default:
                    throw new Exception("Feature not implemented");
            }
        }
        public int CloseAudioStream()
        {
            try
            {
                // A control that exists but is not busy is kept, so getBriraDorCOMDevice can reuse
                // it.
                if (BriraDor_ != null && BriraDor_.Busy == 1)
                {
                    BriraDor_.Close();
                    BriraDor_=null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Error in " + ex.TargetSite.ToString(), ex);
            }
            return 0;
        }
        private BriraDorDeviceCtrl getBriraDorCOMDevice()
        {
            try
            {
                // Creates the COM control class lazily. Later calls return the same instance until
                // it is set to null on close or when it is found busy.
                if (BriraDor_ == null)
                {                   
                    BriraDor_ = new BriraDorDeviceCtrlClass();
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Error in " + ex.TargetSite.ToString(), ex);
            }
            return BriraDor_;
        }
        private string validateUserInputs(AudioSource adSource,string deviceName, string inputSource, int sampleRate, int bitRate, int numberOfChannels)
        {
            try{
                // deviceID is assigned before the check, so an unmatched label leaves it at 999.
                deviceID = adSource[deviceName+"("+inputSource+")"];
                if (adSource[deviceName + "(" + inputSource + ")"] == 999)
                {
                    return "Validation Error:Audio Device/Input Source combination not found";
                }
                // Checks run in order and the first failing message is returned; for example,
                // sampleRate 0 with bitRate 0 yields only the sample rate message. An empty result
                // means every check passed.
                if (sampleRate == 0)
                {
                    return "Validation Error:Invalid Sample Rate";
                }
                if (bitRate == 0)
                {
                    return "Validation Error:Invalid Bit Rate";
                }
                if (numberOfChannels == 0)
                {
                   return "Validation Error:Invalid number of channel";
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Error in " + ex.TargetSite.ToString(), ex);
            }
                return "";
        }
        private string validateUserInputs(AudioSource adSource, string deviceName, string inputSource)
        {
            try
            {
                deviceID = adSource[deviceName + "(" + inputSource + ")"];
                if (adSource[deviceName + "(" + inputSource + ")"] == 999)
                {
                    return "Validation Error:Audio Device/Input Source combination not found";
                }               
            }
            catch (Exception ex)
            {
                throw new Exception("Error in " + ex.TargetSite.ToString(), ex);
            }
            return "";
        }
        private string ValidateUserInputs(string ipAddress, int port)
        {
            try
            {               
                IPAddress ipOut;
                // TryParse accepts both IPv4 and IPv6 text, so the dotted form shown in the
                // message is not the only one that passes.
                if (!IPAddress.TryParse(ipAddress, out ipOut))
                {
                    return "Validation Error:Invalid IP address, format xxx.xxx.xxx.xxx";
                }
                // Only a port of zero is rejected here.
                if (port == 0)
                {
                    return "Validation Error:Invalid Port address, eg. 1024"; ;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Error in " +
                              ex.TargetSite.ToString(), ex);
            }
            return string.Empty;
        }
        #endregion

        #region Read-Only Properties
        public bool IsBusy
        {
            get {
                // Returns true only when a control exists and its Busy flag equals 1; with no
                // control, the stream counts as not busy.
                if (BriraDor_ == null)
                {
                    return false;
                }
                if (BriraDor_.Busy != 1)
                {
                    return false;
                }
                return true;
            }
        }
        #endregion
    }    
}
