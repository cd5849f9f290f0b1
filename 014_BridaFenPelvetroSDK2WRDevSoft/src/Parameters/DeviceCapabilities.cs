using negs = BridaFen.PelvetroSDK2.API;

namespace BridaFen.PelvetroSDK2.WRDevSoft.Parameters
{
    /// <summary>
    /// Capabilities of device based on the firmware or device type
    /// </summary>
    internal class DeviceCapabilities : negs.IDeviceCapabilites
    {
        #region Declearation

        /// <summary>
        /// To get single wavelet
        /// </summary>
        private bool getSingleWavelet=false;
        
        /// <summary>
        /// Getting diagnostic of an device
        /// </summary>
        private bool getDiagnostics = true;

        /// <summary>
        /// Getting advance diagnostic of an device
        /// </summary>
        private bool getAdvancedDiagnostics = false;

        /// <summary>
        /// Getting disk summary of an device
        /// </summary>
        private bool getDiskSummary = true;

        /// <summary>
        /// Getting disk analysis of an device
        /// </summary>
        private bool getDiskAnalysis = true;

        /// <summary>
        /// To check device on download clip feauter.
        /// </summary>
        private bool downloadClips = true;

        /// <summary>
        /// To check device on search motion feauter.
        /// </summary>
        private bool searchMotion = true;

        /// <summary>
        /// To check device on search event feauter.
        /// </summary>
        private bool searchEvent = true;

        /// <summary>
        /// To check device on search text feauter.
        /// </summary>
        private bool searchText = true;

        /// <summary>
        /// To check device on search alarm feauter.
        /// </summary>
        private bool searchAlarm = true;

        /// <summary>
        /// To check device on get configuration support or not
        /// </summary>
        private bool getConfiguration = true;

        /// <summary>
        /// To check device on set configuration support or not
        /// </summary>
        private bool setConfiguration = true;

        /// <summary>
        /// To set record with audio while live playing
        /// </summary>
        private bool setRecordWithAudio = true;
        
        /// <summary>
        /// To get biDirectionalAudio
        /// </summary>
        private bool biDirectionalAudio = false;
        
        /// <summary>
        /// To check device on upload firmware support or not
        /// </summary>
        private bool uploadFirmware = false;

        /// <summary>
        /// To get getSingleIFrame
        /// </summary>
        private bool getSingleIFrame = false;
       
        /// <summary>
        /// To get GetLogEntries
        /// </summary>
        private bool getLogEntries = false;
        
        /// <summary>
        /// To get GetLogEntryTypes
        /// </summary>
        private bool getLogEntryTypes = false;

        /// <summary>
        /// To check device on RebootDevice support or not
        /// </summary>
        private bool rebootDevice = false;

        /// <summary>
        /// To check device on AudioPlayback support or not
        /// </summary>
        private bool audioPlayback = true;

        /// <summary>
        /// To check device on RecordingToFile support or not
        /// </summary>
        private bool recordingToFile = true;

        /// <summary>
        /// To check device on send Key code
        /// </summary>
        private bool sendKeyCode = true;

        /// <summary>
        /// To get Disk Media Protect feauter
        /// </summary>
        private bool diskMedia_Protect = false;

        /// <summary>
        /// To get Disk Media Un Protect feauter
        /// </summary>
        private bool diskMedia_UnProtect = false;

        /// <summary>
        /// To get Disk Media Delete feauter
        /// </summary>
        private bool diskMedia_Delete = false;

        /// <summary>
        /// To get Disk Media Un Delete feauter
        /// </summary>
        private bool diskMedia_UnDelete = false;

        /// <summary>
        /// To get Disk Media Erase feauter
        /// </summary>
        private bool diskMedia_Erase = false;

        /// <summary>
        /// To get Disk Media Factory Reset feauter
        /// </summary>
        private bool diskMedia_FactoryReset = false;

        /// <summary>
        /// To get Flash Media Factory Reset feauter
        /// </summary>
        private bool flashMedia_FactoryReset = false;

        /// <summary>
        /// To get AsyncronousEvent feauter
        /// </summary>
        private bool asyncronousEvent = true;

        /// <summary>
        /// MPGE4UniCast
        /// </summary>
        private bool mPGE4UniCast = false;

        /// <summary>
        /// MPGE4MultiCast
        /// </summary>
        private bool mPGE4MultiCast = false;

        /// <summary>
        /// MPEG4IFRAME
        /// </summary>
        private bool mPEG4IFRAME = false;

        /// <summary>
        /// MPEG4ReverseTCP
        /// </summary>
        private bool mPEG4ReverseTCP = false;

        /// <summary>
        /// MPEG4ReverseTCPIFRAME
        /// </summary>
        private bool mPEG4ReverseTCPIFRAME = false;

        /// <summary>
        /// WAVELET
        /// </summary>
        private bool wAVELET = true;

        /// <summary>
        /// JPEG2000
        /// </summary>
        private bool jPEG2000 = true;

        /// <summary>
        /// To check device has live play feauter.
        /// </summary>
        private bool livePlay = true;

        /// <summary>
        /// To check device has live pause feauter.
        /// </summary>
        private bool livePause = true;

        /// <summary>
        /// To check device has live stop feauter.
        /// </summary>
        private bool liveStop = true;

        /// <summary>
        /// To check wheather device has recorded play feauter.
        /// </summary>
        private bool recordedPlay = true;

        /// <summary>
        /// To check wheather device has recorded pause feauter.
        /// </summary>
        private bool recordedPause = true;

        /// <summary>
        /// To check wheather device has recorded stop feauter.
        /// </summary>
        private bool recordedStop = true;

        /// <summary>
        ///To check wheather device has recorded rewind feauter.
        /// </summary>
        private bool recordedRewind = true;

        /// <summary>
        /// To check wheather device has fast forward feauter.
        /// </summary>
        private bool recordedFastForward = true;

        /// <summary>
        /// To check wheather device has recorded Frame Advance feauter.
        /// </summary>
        private bool recordedFrameAdvance = true;

        /// <summary>
        /// To check wheather device has recorded Frame Reverse feauter.
        /// </summary>
        private bool recordedFrameReverse = true;

        /// <summary>
        /// To check wheather device has recorded Seek feauter.
        /// </summary>
        private bool recordedSeek = true;

        /// <summary>
        /// To check wheather device has recorded speed support.
        /// </summary>
        private bool recordedSpeed = true;

        /// <summary>
        /// To check device has camera pan feauter.
        /// </summary>
        private bool cameraPan = true;
       
        /// <summary>
        /// To check device has camera tilt feauter.
        /// </summary>
        private bool cameraTilt = true;

        /// <summary>
        /// To check device has camera focus feauter.
        /// </summary>
        private bool cameraFocus = true;

        /// <summary>
        /// To check device has camera zoom feauter.
        /// </summary>
        private bool cameraZoom = true;

        /// <summary>
        /// To check device has camera iris feauter.
        /// </summary>
        private bool cameraIris = true;

        /// <summary>
        /// To check device has camera load Preset feauter.
        /// </summary>
        private bool cameraLoadPreset = true;

        /// <summary>
        /// To check device has camera save preset feauter.
        /// </summary>
        private bool cameraSavePreset = true;

        /// <summary>
        /// To handle Camera Execute Tour
        /// </summary>
        private bool cameraExecuteTour = false;

        /// <summary>
        /// Camera Auto Pan
        /// </summary>
        private bool cameraAutoPan = false;

        /// <summary>
        /// To check device has camera run macro feauter.
        /// </summary>
        private bool cameraRunMacro = false;

        /// <summary>
        /// To check device has image quality support feature.
        /// </summary>
        private bool isImageQualitySupported = true;

        #endregion

        #region Constructor

        /// <summary>
        /// Keeps the field defaults, which are close to the normal-connection set; SetCapabilities
        /// overwrites most of them.
        /// </summary>
        public DeviceCapabilities()
        {
        }

        /// <summary>
        /// Constructor to set feature supports
        /// </summary>
        /// <param name="getDiagnostics"></param>
        /// <param name="getAdvancedDiagnostics"></param>
        /// <param name="getDiskSummary"></param>
        /// <param name="getDiskAnalysis"></param>
        /// <param name="downloadClips"></param>
        /// <param name="searchMotion"></param>
        /// <param name="searchEvent"></param>
        /// <param name="searchText"></param>
        /// <param name="searchAlarm"></param>
        /// <param name="getConfiguration"></param>
        /// <param name="setConfiguration"></param>
        /// <param name="biDirectionalAudio"></param>
        /// <param name="uploadFirmware"></param>
        /// <param name="getSingleIFrame"></param>
        /// <param name="getSingleWavelet"></param>
        /// <param name="getLogEntries"></param>
        /// <param name="getLogEntryTypes"></param>
        /// <param name="setRecordWithAudio"></param>
        /// <param name="audioPlayback"></param>
        /// <param name="recordingToFile"></param>
        /// <param name="rebootDevice"></param>
        /// <param name="sendKeyCode"></param>
        /// <param name="diskMedia_Protect"></param>
        /// <param name="diskMedia_UnProtect"></param>
        /// <param name="diskMedia_Delete"></param>
        /// <param name="diskMedia_UnDelete"></param>
        /// <param name="diskMedia_Erase"></param>
        /// <param name="diskMedia_FactoryReset"></param>
        /// <param name="flashMedia_FactoryReset"></param>
        /// <param name="asyncronousEvent"></param>
        /// <param name="mPGE4UniCast"></param>
        /// <param name="mPGE4MultiCast"></param>
        /// <param name="mPEG4IFRAME"></param>
        /// <param name="mPEG4ReverseTCP"></param>
        /// <param name="mPEG4ReverseTCPIFRAME"></param>
        /// <param name="wAVELET"></param>
        /// <param name="jPEG2000"></param>
        /// <param name="livePlay"></param>
        /// <param name="livePause"></param>
        /// <param name="liveStop"></param>
        /// <param name="recordedPlay"></param>
        /// <param name="recordedPause"></param>
        /// <param name="recordedStop"></param>
        /// <param name="recordedRewind"></param>
        /// <param name="recordedFastForward"></param>
        /// <param name="recordedFrameAdvance"></param>
        /// <param name="recordedFrameReverse"></param>
        /// <param name="recordedSeek"></param>
        /// <param name="recordedSpeed"></param>
        /// <param name="cameraPan"></param>
        /// <param name="cameraTilt"></param>
        /// <param name="cameraFocus"></param>
        /// <param name="cameraZoom"></param>
        /// <param name="cameraIris"></param>
        /// <param name="cameraLoadPreset"></param>
        /// <param name="cameraSavePreset"></param>
        /// <param name="cameraExecuteTour"></param>
        /// <param name="cameraAutoPan"></param>
        /// <param name="cameraRunMacro"></param>
        /// <param name="isImageQualitySupported"></param>
        public DeviceCapabilities(bool getDiagnostics, bool getAdvancedDiagnostics, bool getDiskSummary, bool getDiskAnalysis,
            bool downloadClips, bool searchMotion, bool searchEvent, bool searchText, bool searchAlarm,
            bool getConfiguration, bool setConfiguration, bool biDirectionalAudio, bool uploadFirmware,
            bool getSingleIFrame, bool getSingleWavelet, bool getLogEntries, bool getLogEntryTypes,
            bool setRecordWithAudio, bool audioPlayback, bool recordingToFile, bool rebootDevice, bool sendKeyCode,
            bool diskMedia_Protect, bool diskMedia_UnProtect, bool diskMedia_Delete, bool diskMedia_UnDelete,
            bool diskMedia_Erase, bool diskMedia_FactoryReset, bool flashMedia_FactoryReset,  bool asyncronousEvent,
            bool mPGE4UniCast, bool mPGE4MultiCast, bool mPEG4IFRAME, bool mPEG4ReverseTCP, bool mPEG4ReverseTCPIFRAME,
            bool wAVELET, bool jPEG2000, bool livePlay, bool livePause, bool liveStop,
            bool recordedPlay, bool recordedPause, bool recordedStop, bool recordedRewind, bool recordedFastForward,
            bool recordedFrameAdvance, bool recordedFrameReverse, bool recordedSeek,bool recordedSpeed,
            bool cameraPan, bool cameraTilt,bool cameraFocus, 
            bool cameraZoom,bool cameraIris,bool cameraLoadPreset, 
            bool cameraSavePreset, bool cameraExecuteTour, bool cameraAutoPan, bool cameraRunMacro,
            bool isImageQualitySupported)
        {
            // Assigns each argument to its own field in turn; the arguments are positional and all
            // bool, so a swap in the call compiles without error.
            this.getDiagnostics = getDiagnostics;
            this.getAdvancedDiagnostics = getAdvancedDiagnostics;
            this.getDiskSummary = getDiskSummary;
            this.getDiskAnalysis = getDiskAnalysis;
            this.downloadClips = downloadClips;
            this.searchMotion = searchMotion;
            this.searchEvent = searchEvent;
            this.searchText = searchText;
            this.searchAlarm = searchAlarm;
            this.getConfiguration = getConfiguration;
            this.setConfiguration = setConfiguration;
            this.biDirectionalAudio = biDirectionalAudio;
            this.uploadFirmware = uploadFirmware;
            this.getSingleIFrame = getSingleIFrame;
            this.getSingleWavelet = getSingleWavelet;
            this.getLogEntries = getLogEntries;
            this.getLogEntryTypes = getLogEntryTypes;
            this.setRecordWithAudio = setRecordWithAudio;
            this.audioPlayback = audioPlayback;
            this.recordingToFile = recordingToFile;
            this.rebootDevice = rebootDevice;
            this.sendKeyCode = sendKeyCode;
            this.diskMedia_Protect = diskMedia_Protect;
            this.diskMedia_UnProtect = diskMedia_UnProtect;
            this.diskMedia_Delete = diskMedia_Delete;
            this.diskMedia_UnDelete = diskMedia_UnDelete;
            this.diskMedia_Erase = diskMedia_Erase;
            this.diskMedia_FactoryReset = diskMedia_FactoryReset;
            this.flashMedia_FactoryReset = flashMedia_FactoryReset;
            this.asyncronousEvent = asyncronousEvent;
            this.mPGE4UniCast = mPGE4UniCast;
            this.mPGE4MultiCast = mPGE4MultiCast;
            this.mPEG4IFRAME = mPEG4IFRAME;
            this.mPEG4ReverseTCP = mPEG4ReverseTCP;
            this.mPEG4ReverseTCPIFRAME = mPEG4ReverseTCPIFRAME;
            this.wAVELET = wAVELET;
            this.jPEG2000 = jPEG2000;
            this.livePlay = livePlay;
            this.livePause = livePause;
            this.liveStop = liveStop;
            this.recordedPlay = recordedPlay;
            this.recordedPause = recordedPause;
            this.recordedStop = recordedStop;
            this.recordedRewind = recordedRewind;
            this.recordedFastForward = recordedFastForward;
            this.recordedFrameAdvance = recordedFrameAdvance;
            this.recordedFrameReverse = recordedFrameReverse;
            this.recordedSeek = recordedSeek;
            this.recordedSpeed = recordedSpeed;
            this.cameraPan = cameraPan;
            this.cameraTilt = cameraTilt;
            this.cameraFocus = cameraFocus;
            this.cameraZoom = cameraZoom;
            this.cameraIris = cameraIris;
            this.cameraLoadPreset = cameraLoadPreset;
            this.cameraSavePreset = cameraSavePreset;
            this.cameraExecuteTour = cameraExecuteTour;
            this.cameraAutoPan = cameraAutoPan;
            this.cameraRunMacro = cameraRunMacro;
            this.isImageQualitySupported = isImageQualitySupported;
        }

        #endregion

        #region IDeviceCapabilites Members

        public bool GetDiagnostics
        {
            get { return getDiagnostics; }
        }

        public bool GetAdvancedDiagnostics
        {
            get { return getAdvancedDiagnostics; }
        }

        public bool GetDiskSummary
        {
            get { return getDiskSummary; }
        }

        public bool GetDiskAnalysis
        {
            get { return getDiskAnalysis; }
        }

        public bool DownloadClips
        {
            get { return downloadClips; }
        }

        /// <summary>
        /// The only capability with a public setter, so callers can change it after SetCapabilities
        /// has run.
        /// </summary>
        public bool SearchMotion
        {
            get { return searchMotion; }
            set { searchMotion = value; }
        }

        public bool SearchEvent
        {
            get { return searchEvent; }
        }

        public bool SearchText
        {
            get { return searchText; }
        }

        public bool SearchAlarm
        {
            get { return searchAlarm; }
        }

        public bool GetConfiguration
        {
            get { return getConfiguration; }
        }

        public bool SetConfiguration
        {
            get { return setConfiguration; }
        }

        public bool BiDirectionalAudio
        {
            get { return biDirectionalAudio; }
        }

        public bool UploadFirmware
        {
            get { return uploadFirmware; }
        }

        public bool GetSingleIFrame
        {
            get { return getSingleIFrame; }
        }

        public bool GetSingleWavelet
        {
            get { return getSingleWavelet; }
        }
        
        public bool GetLogEntries
        {
            get { return getLogEntries; }
        }

        public bool GetLogEntryTypes
        {
            get { return getLogEntryTypes; }
        }

        public bool SetRecordWithAudio
        {
            get { return setRecordWithAudio; }
        }

        public bool AudioPlayback
        {
            get { return audioPlayback; }
        }

        public bool RecordingToFile
        {
            get { return recordingToFile; }
        }

        public bool RebootDevice
        {
            get { return rebootDevice; }
        }

        /// <summary>
        /// Exposed under a different name from the field it reads, sendKeyCode.
        /// </summary>
        public bool SendFrontPanelCommand
        {
            get { return sendKeyCode; }
        }

        public bool DiskMedia_Protect
        {
            get { return diskMedia_Protect; }
        }

        public bool DiskMedia_UnProtect
        {
            get { return diskMedia_UnProtect; }
        }

        public bool DiskMedia_Delete
        {
            get { return diskMedia_Delete; }
        }

        public bool DiskMedia_UnDelete
        {
            get { return diskMedia_UnDelete; }
        }

        public bool DiskMedia_Erase
        {
            get { return diskMedia_Erase; }
        }

        public bool DiskMedia_FactoryReset
        {
            get { return diskMedia_FactoryReset; }
        }

        public bool FlashMedia_FactoryReset
        {
            get { return flashMedia_FactoryReset; }
        }

        public bool AsyncronousEvent
        {
            get { return asyncronousEvent; }
        }

        public bool MPGE4UniCast
        {
            get { return mPGE4UniCast; }
        }

        public bool MPGE4MultiCast
        {
            get { return mPGE4MultiCast; }
        }

        public bool MPEG4IFRAME
        {
            get { return mPEG4IFRAME; }
        }

        public bool MPEG4ReverseTCP
        {
            get { return mPEG4ReverseTCP; }
        }

        public bool MPEG4ReverseTCPIFRAME
        {
            get { return mPEG4ReverseTCPIFRAME; }
        }

        public bool WAVELET
        {
            get { return wAVELET; }
        }

        public bool JPEG2000
        {
            get { return jPEG2000; }
        }
        
        public bool LivePlay
        {
            get { return livePlay; }
        }

        public bool LivePause
        {
            get { return livePause; }
        }

        public bool LiveStop
        {
            get { return liveStop; }
        }

        public bool RecordedPlay
        {
            get { return recordedPlay; }
        }

        public bool RecordedPause
        {
            get { return recordedPause; }
        }

        public bool RecordedStop
        {
            get { return recordedStop; }
        }

        public bool RecordedRewind
        {
            get { return recordedRewind; }
        }

        public bool RecordedFastForward
        {
            get { return recordedFastForward; }
        }

        public bool RecordedFrameAdvance
        {
            get { return recordedFrameAdvance; }
        }

        public bool RecordedFrameReverse
        {
            get { return recordedFrameReverse; }
        }

        public bool RecordedSeek
        {
            get { return recordedSeek; }
        }

        public bool CameraPan
        {
            get { return cameraPan; }
        }

        public bool CameraTilt
        {
            get { return cameraTilt; }
        }

        public bool CameraFocus
        {
            get { return cameraFocus; }
        }

        public bool CameraZoom
        {
            get { return cameraZoom; }
        }

        public bool CameraIris
        {
            get { return cameraIris; }
        }

        public bool CameraLoadPreset
        {
            get { return cameraLoadPreset; }
        }

        public bool CameraSavePreset
        {
            get { return cameraSavePreset; }
        }

        public bool CameraExecuteTour
        {
            get { return cameraExecuteTour;  }
        }

        public bool CameraAutoPan
        {
            get { return cameraAutoPan; }
        }

        public bool CameraRunMacro
        {
            get { return cameraRunMacro; }
        }

        public bool IsImageQualitySupported
        {
            get { return isImageQualitySupported; }
        }

        public bool RecordedSpeed
        {
            get { return recordedSpeed; }
        }

        #endregion

        #region Helper Functions

        /// <summary>
        /// To set the features which are supported by the device.
        /// </summary>
        /// <param name="unit_type"></param>
        internal void SetCapabilities(negs.DeviceType unit_type, API.ConnectionType connectionType, string firmware)
        {
            // Each branch sets only a fixed subset of flags; all others, such as uploadFirmware,
            // rebootDevice, the diskMedia and MPEG4 flags and getAdvancedDiagnostics, keep earlier
            // values. unit_type and firmware are not read, and an unlisted connection type changes
            // nothing.
            switch (connectionType)
            {
                case BridaFen.PelvetroSDK2.API.ConnectionType.Normal:
                // Normal and NoHandShake share one capability set.
                case BridaFen.PelvetroSDK2.API.ConnectionType.NoHandShake:
                    SetNormalCapabilities();
                    break;

                case BridaFen.PelvetroSDK2.API.ConnectionType.LookIn:
                    SetLiveLookInCapabilities();
                    break;

                case BridaFen.PelvetroSDK2.API.ConnectionType.Alarm:
                    SetAlarmConnectionCapabilities();
                    break;
                // A connectionless link is given the same capabilities as a normal one.
                case BridaFen.PelvetroSDK2.API.ConnectionType.ConnectionLess:
                    SetNormalCapabilities();
                    break;

            }
        }
        
        /// <summary>
        /// To set features of device which are supported by live look in.
        /// </summary>
        private void SetLiveLookInCapabilities()
        {
            //Special functions
            audioPlayback = true;
            // LookIn keeps live viewing, audio, recording to file and image quality but turns off
            // search, configuration, recorded playback and all camera control.
            wAVELET = true;
            jPEG2000 = true;

            //Live Media
            livePlay = true;
            livePause = true;
            liveStop = true;
            
            //Record Media
            recordingToFile = true;
            setRecordWithAudio = true;
           
            //Image Quality
            isImageQualitySupported = true;

            // setRecordWithAudio and recordingToFile are set true above, so this list leaves them
            // out.
            getDiagnostics = false;
            getDiskSummary = false;
            getDiskAnalysis = false;
            downloadClips = false;
            searchMotion = false;
            searchEvent = false;
            searchText = false;
            searchAlarm = false;
            getConfiguration = false;
            setConfiguration = false;
            // getSingleWavelet is false in all three sets.
            getSingleWavelet = false;
            sendKeyCode = false;
            asyncronousEvent = false;
            recordedPlay = false;
            recordedPause = false;
            recordedStop = false;
            recordedRewind = false;
            recordedFastForward = false;
            recordedFrameAdvance = false;
            recordedFrameReverse = false;
            recordedSeek = false;
            recordedSpeed = false;
            cameraPan = false;
            cameraTilt = false;
            cameraFocus = false;
            cameraZoom = false;
            cameraIris = false;
            cameraLoadPreset = false;
            cameraSavePreset = false;
        }

        /// <summary>
        /// To set features of device which are supported by alarm connection
        /// </summary>
        private void SetAlarmConnectionCapabilities()
        {
            //Special functions
            audioPlayback = false;
            // An alarm connection turns off every capability that any of the three capability
            // methods sets.
            wAVELET = false;
            jPEG2000 = false;

            //Live Media
            livePlay = false;
            livePause = false;
            liveStop = false;

            //Image Quality
            isImageQualitySupported = false;

            getDiagnostics = false;
            getDiskSummary = false;
            getDiskAnalysis = false;
            downloadClips = false;
            searchMotion = false;
            searchEvent = false;
            searchText = false;
            searchAlarm = false;
            getConfiguration = false;
            setConfiguration = false;
            getSingleWavelet = false;
            setRecordWithAudio = false;
            recordingToFile = false;
            sendKeyCode = false;
            asyncronousEvent = false;
            recordedPlay = false;
            recordedPause = false;
            recordedStop = false;
            recordedRewind = false;
            recordedFastForward = false;
            recordedFrameAdvance = false;
            recordedFrameReverse = false;
            recordedSeek = false;
            recordedSpeed = false;
            cameraPan = false;
            cameraTilt = false;
            cameraFocus = false;
            cameraZoom = false;
            cameraIris = false;
            cameraLoadPreset = false;
            cameraSavePreset = false;
        }

        /// <summary>
        /// To set features of device which are supported by normal connection
        /// </summary>
        private void SetNormalCapabilities()
        {
            //Special functions
            audioPlayback = true;
            // The normal set enables everything that these methods touch except getSingleWavelet.
            wAVELET = true;
            jPEG2000 = true;

            //Live Media
            livePlay = true;
            livePause = true;
            liveStop = true;

            //Image Quality
            isImageQualitySupported = true;

            getDiagnostics = true;
            getDiskSummary = true;
            getDiskAnalysis = true;
            downloadClips = true;
            searchMotion = true;
            searchEvent = true;
            searchText = true;
            searchAlarm = true;
            getConfiguration = true;
            setConfiguration = true;
            getSingleWavelet = false;
            setRecordWithAudio = true;
            recordingToFile = true;
            sendKeyCode = true;
            asyncronousEvent = true;
            recordedPlay = true;
            recordedPause = true;
            recordedStop = true;
            recordedRewind = true;
            recordedFastForward = true;
            recordedFrameAdvance = true;
            recordedFrameReverse = true;
            recordedSeek = true;
            recordedSpeed = true;
            cameraPan = true;
            cameraTilt = true;
            cameraFocus = true;
            cameraZoom = true;
            cameraIris = true;
            cameraLoadPreset = true;
            cameraSavePreset = true;
        }

        #endregion
    }
}
