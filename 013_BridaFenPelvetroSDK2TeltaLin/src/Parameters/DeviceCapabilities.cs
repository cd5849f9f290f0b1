/*
 * Holds one on/off flag per device feature and exposes each flag through a read-only property of
 * the SDK's device-capabilities interface. The flags either start false (parameterless
 * constructor) or are copied from the positional constructor. SetCapabilities then changes them in
 * place from the connection type, device type, firmware string and model name. For TCP, SSLTCP and
 * HTTP it runs a fixed sequence: firmware thresholds, then common flags, then device-specific
 * setters, and later steps override earlier ones. The firmware checks use IsFirmwareValid to
 * compare the device's five-character version against the per-feature minimum constants.
 */
using System;

using BridaFen.PelvetroSDK2.TeltaLin.Helpers;

namespace BridaFen.PelvetroSDK2.TeltaLin.Parameters
{
    /// <summary>
    /// Works purely as a flag holder. Every public property returns its backing field unchanged, so
    /// a caller sees whatever the constructor and any later SetCapabilities calls last wrote.
    /// </summary>
    class DeviceCapabilities: BridaFen.PelvetroSDK2.API.IDeviceCapabilites 
    {
        /// <summary>
        /// Minimum firmware for each PelvetroSafe feature, written as four characters that read as a
        /// number followed by one letter. IsFirmwareValid relies on this format.
        /// </summary>
        private const string SYMSAFE_AUDIO = "1.22C";
        private const string SYMSAFE_HEALTHPARAMS  = "1.24G";
        private const string SYMSAFE_LOGS = "1.24I";
        private const string SYMSAFE_MEDIAACTION = "1.24H";
        /// <summary>
        /// Reverse TCP and audio share the threshold 1.22C, and logs and front panel share 1.24I.
        /// Each pair therefore switches on or off together for any PelvetroSafe firmware.
        /// </summary>
        private const string SYMSAFE_REVERSETCP = "1.22C";
        private const string SYMSAFE_NEW_SPEED_SUPPORT = "1.21B";
        private const string SYMSAFE_FRONTPANEL = "1.24I"; 

        /// <summary>
        /// Minimum firmware for each PelvetroDec16 feature, in the same format as the PelvetroSafe
        /// thresholds.
        /// </summary>
        private const string SYMDEC_AUDIO = "1.38O";
        private const string SYMDEC_HEALTHPARAMS = "1.45G";
        private const string SYMDEC_LOGS = "1.45I";
        private const string SYMDEC_MEDIAACTION = "1.45H";
        private const string SYMDEC_REVERSETCP = "1.38E";
        private const string SYMDEC_NEW_SPEED_SUPPORT = "1.39E";
        /// <summary>
        /// Logs and front panel share 1.45I here as well, so on a SYMDEC16 log retrieval and
        /// front-panel commands appear at the same firmware.
        /// </summary>
        private const string SYMDEC_FRONTPANEL = "1.45I";

        /// <summary>
        /// Both the HTTP_PULL branch and SetCommonCapabilities set this true. Any successful
        /// SetCapabilities call with HTTP_PULL, TCP, SSLTCP or HTTP therefore leaves it on,
        /// whatever the device type.
        /// </summary>
        private bool getDiagnostics;			
        /// <summary>
        /// Only the constructor or the SYMDEC16 and SYMSAFE firmware step writes this flag.
        /// InitializeCapabilties does not touch it, so the default device case leaves it unchanged.
        /// </summary>
        private bool getAdvancedDiagnostics;	
        private bool getDiskSummary;			
        private bool getDiskAnalysis;			
        private bool downloadClips;			
        private bool searchMotion;			
        private bool searchEvent;				
        private bool searchText;				
        private bool searchAlarm;				

        private bool getConfiguration;		
        private bool setConfiguration;		


        private bool biDirectionalAudio;		
        private bool uploadFirmware;			
        private bool getSingleIFrame;			
        /// <summary>
        /// No setter in SetCapabilities writes this flag, so its value comes only from the
        /// positional constructor.
        /// </summary>
        private bool getSingleWavelet;			


        private bool getLogEntries;			
        private bool getLogEntryTypes;		


        private bool setRecordWithAudio;		
        private bool audioPlayback;			



        private bool recordingToFile;			

 
        private bool rebootDevice;			
        /// <summary>
        /// Reported to callers as SendFrontPanelCommand. HTTP_PULL, the shared Dec4/Dec1 setter,
        /// the firmware step and InitializeCapabilties all write it.
        /// </summary>
        private bool sendKeyCode;				


        /// <summary>
        /// For SYMDEC16 and SYMSAFE the firmware media-action threshold decides the protect and
        /// unprotect flags. SetPelvetroSafeCapabilities then clears both again for a SYMSAFE whose
        /// model name lacks Pro.
        /// </summary>
        private bool diskMedia_Protect;		
        private bool diskMedia_UnProtect;		
        private bool diskMedia_Delete;		
        private bool diskMedia_UnDelete;		
        private bool diskMedia_Erase;	

        private bool diskMedia_FactoryReset;	
        private bool flashMedia_FactoryReset;	

        private bool asyncronousEvent;		

        private bool mPGE4UniCast;			
        private bool mPGE4MultiCast;			
        private bool mPEG4IFRAME;				
        private bool mPEG4ReverseTCP;			
        private bool mPEG4ReverseTCPIFRAME;	

        /// <summary>
        /// Neither this flag nor jPEG2000 is written by SetCapabilities, so both keep their
        /// constructor values.
        /// </summary>
        private bool wAVELET;					
        private bool jPEG2000;				

        private bool livePlay;				
        private bool livePause;				
        private bool liveStop;				
        private bool recordedPlay;			
        private bool recordedPause;			
        private bool recordedStop;			
        private bool recordedRewind;			
        private bool recordedFastForward;		
        private bool recordedFrameAdvance;	
        private bool recordedFrameReverse;	
        /// <summary>
        /// No setter writes recordedSeek, not even InitializeCapabilties, so only the positional
        /// constructor can make it true.
        /// </summary>
        private bool recordedSeek;			
        /// <summary>
        /// Only the firmware step (the NEW_SPEED_SUPPORT thresholds) or the constructor sets this.
        /// Other device types keep their earlier value.
        /// </summary>
        private bool recordedSpeed;			

        private bool cameraPan;				
        private bool cameraTilt;				
        private bool cameraFocus;				
        private bool cameraZoom;				
        private bool cameraIris;				
        private bool cameraLoadPreset;		
        private bool cameraSavePreset;		
        private bool cameraExecuteTour;		
        private bool cameraAutoPan;			
        private bool cameraRunMacro;			

        /// <summary>
        /// Set only through the positional constructor. SetCapabilities never changes it.
        /// </summary>
        private bool isImageQualitySupported;

        /// <summary>
        /// Leaves every flag at the bool default of false, so SetCapabilities is the only way such
        /// an instance gains any features.
        /// </summary>
        public DeviceCapabilities()
        {
        }
        /// <summary>
        /// Copies each argument into the field of the same name with no checks. The arguments are
        /// all positional booleans, so swapping two of them still compiles. The sendKeyCode
        /// argument is the value SendFrontPanelCommand later reports.
        /// </summary>
        public DeviceCapabilities(bool getDiagnostics,		
                                    bool getAdvancedDiagnostics,	
                                    bool getDiskSummary,		
                                    bool getDiskAnalysis,		
                                    bool downloadClips,		
                                    bool searchMotion,		
                                    bool searchEvent,			
                                    bool searchText,			
                                    bool searchAlarm,			

                                    bool getConfiguration,	
                                    bool setConfiguration,	


                                    bool biDirectionalAudio,	
                                    bool uploadFirmware,		
                                    bool getSingleIFrame,		
                                    bool getSingleWavelet,		


                                    bool getLogEntries,		
                                    bool getLogEntryTypes,	


                                    bool setRecordWithAudio,	
                                    bool audioPlayback,		

                                    bool recordingToFile,		

  
                                    bool rebootDevice,		
                                    bool sendKeyCode,			


                                    bool diskMedia_Protect,	
                                    bool diskMedia_UnProtect,	
                                    bool diskMedia_Delete,	
                                    bool diskMedia_UnDelete,	
                                    bool diskMedia_Erase,	

                                    bool diskMedia_FactoryReset,	
                                    bool flashMedia_FactoryReset,	

                                    bool asyncronousEvent,	

                                    bool mPGE4UniCast,		
                                    bool mPGE4MultiCast,		
                                    bool mPEG4IFRAME,			
                                    bool mPEG4ReverseTCP,		
                                    bool mPEG4ReverseTCPIFRAME,

                                    bool wAVELET,				
                                    bool jPEG2000,			

                                    bool livePlay,			
                                    bool livePause,			
                                    bool liveStop,			
                                    bool recordedPlay,		
                                    bool recordedPause,		
                                    bool recordedStop,		
                                    bool recordedRewind,		
                                    bool recordedFastForward,	
                                    bool recordedFrameAdvance,
                                    bool recordedFrameReverse,
                                    bool recordedSeek,		
                                    bool recordedSpeed,		

                                    bool cameraPan,			
                                    bool cameraTilt,			
                                    bool cameraFocus,			
                                    bool cameraZoom,			
                                    bool cameraIris,			
                                    bool cameraLoadPreset,	
                                    bool cameraSavePreset,	
                                    bool cameraExecuteTour,	
                                    bool cameraAutoPan,		
                                    bool cameraRunMacro,	

                                    bool isImageQualitySupported)		
        {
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

        
        /// <summary>
        /// Each property returns its field directly with no computation or caching.
        /// </summary>
        public bool GetDiagnostics					{get{return this.getDiagnostics;				}}
        public bool GetAdvancedDiagnostics			{get{return this.getAdvancedDiagnostics;		}}
        public bool GetDiskSummary					{get{return this.getDiskSummary;				}}
        public bool GetDiskAnalysis					{get{return this.getDiskAnalysis;				}}
        public bool DownloadClips					{get{return this.downloadClips;					}}
        public bool SearchMotion					{get{return this.searchMotion;					}}
        public bool SearchEvent						{get{return this.searchEvent;					}}
        public bool SearchText						{get{return this.searchText;					}}
        public bool SearchAlarm						{get{return this.searchAlarm;					}}
        
        public bool GetConfiguration				{get{return this.getConfiguration;				}}
        public bool SetConfiguration				{get{return this.setConfiguration;				}}
        
        public bool BiDirectionalAudio				{get{return this.biDirectionalAudio;			}}
        public bool UploadFirmware					{get{return this.uploadFirmware;				}}
        public bool GetSingleIFrame					{get{return this.getSingleIFrame;				}}
        public bool GetSingleWavelet				{get{return this.getSingleWavelet;				}}
        
        public bool GetLogEntries					{get{return this.getLogEntries;				}}
        public bool GetLogEntryTypes				{get{return this.getLogEntryTypes;				}}
        
        public bool SetRecordWithAudio				{get{return this.setRecordWithAudio;			}}
        public bool AudioPlayback					{get{return this.audioPlayback;				}}
        
        public bool RecordingToFile					{get{return this.recordingToFile;				}}
        
        public bool RebootDevice					{get{return this.rebootDevice;					}}
        /// <summary>
        /// This is the one property whose name differs from its backing field: it reports
        /// sendKeyCode.
        /// </summary>
        public bool SendFrontPanelCommand					{get{return this.sendKeyCode;						}}
        
        public bool DiskMedia_Protect				{get{return this.diskMedia_Protect;			}}
        public bool DiskMedia_UnProtect				{get{return this.diskMedia_UnProtect;			}}
        public bool DiskMedia_Delete				{get{return this.diskMedia_Delete;				}}
        public bool DiskMedia_UnDelete				{get{return this.diskMedia_UnDelete;			}}
        public bool DiskMedia_Erase					{get{return this.diskMedia_Erase;				}}
        public bool DiskMedia_FactoryReset			{get{return this.diskMedia_FactoryReset;		}}
        public bool FlashMedia_FactoryReset			{get{return this.flashMedia_FactoryReset;		}}

        public bool AsyncronousEvent				{get{return this.asyncronousEvent;				}}

        public bool MPGE4UniCast					{get{return this.mPGE4UniCast;					}}
        public bool MPGE4MultiCast					{get{return this.mPGE4MultiCast;				}}
        public bool MPEG4IFRAME						{get{return this.mPEG4IFRAME;					}}
        public bool MPEG4ReverseTCP					{get{return this.mPEG4ReverseTCP;				}}
        public bool MPEG4ReverseTCPIFRAME			{get{return this.mPEG4ReverseTCPIFRAME;		}}

        public bool WAVELET							{get{return this.wAVELET;						}}
        public bool JPEG2000						{get{return this.jPEG2000;						}}
                                                                    
        public bool LivePlay						{get{return this.livePlay;						}}
        public bool LivePause						{get{return this.livePause;					}}
        public bool LiveStop						{get{return this.liveStop;						}}
        public bool RecordedPlay					{get{return this.recordedPlay;					}}
        public bool RecordedPause					{get{return this.recordedPause;				}}
        public bool RecordedStop					{get{return this.recordedStop;					}}
        public bool RecordedRewind					{get{return this.recordedRewind;				}}
        public bool RecordedFastForward				{get{return this.recordedFastForward;			}}
        public bool RecordedFrameAdvance			{get{return this.recordedFrameAdvance;			}}
        public bool RecordedFrameReverse			{get{return this.recordedFrameReverse;			}}
        public bool RecordedSeek					{get{return this.recordedSeek;					}}
        
        public bool CameraPan						{get{return this.cameraPan;					}}
        public bool CameraTilt						{get{return this.cameraTilt;					}}
        public bool CameraFocus						{get{return this.cameraFocus;					}}
        public bool CameraZoom						{get{return this.cameraZoom;					}}
        public bool CameraIris						{get{return this.cameraIris;					}}
        public bool CameraLoadPreset				{get{return this.cameraLoadPreset;				}}
        public bool CameraSavePreset				{get{return this.cameraSavePreset;				}}
        public bool CameraExecuteTour				{get{return this.cameraExecuteTour;			}}
        public bool CameraAutoPan					{get{return this.cameraAutoPan;				}}
        public bool CameraRunMacro					{get{return this.cameraRunMacro;				}}

        public bool IsImageQualitySupported			{get{return this.isImageQualitySupported;		}}
        /// <summary>
        /// Reflects the firmware-derived speed flag. It stays false for device types the firmware
        /// step does not handle, unless the constructor set it.
        /// </summary>
        public bool RecordedSpeed					{get{return this.recordedSpeed;				}}

        #region Common Functions
        /// <summary>
        /// Flags are only ever set and are never cleared first, apart from the explicit false
        /// assignments in the firmware and PelvetroSafe steps. Calling this method on an instance that
        /// already has flags set keeps those earlier values. A null firmware string throws on the
        /// length check for TCP, SSLTCP and HTTP connections.
        /// </summary>
        internal void SetCapabilities(BridaFen.PelvetroSDK2.API.DeviceType unit_type, 
                                    BridaFen.PelvetroSDK2.API.ConnectionType connectionType, 
                                    string firmware, 
                                    string modelName)
        {
            // Exceptions raised inside, such as a parse failure in IsFirmwareValid or a null model
            // name in SetPelvetroSafeCapabilities, are rethrown unchanged by the bare throw in the
            // catch.
            try
            {
                // HTTP_PULL ignores firmware and modelName entirely. A connection type other than
                // HTTP_PULL, TCP, SSLTCP or HTTP matches neither branch, and every flag stays as
                // it was.
                if (BridaFen.PelvetroSDK2.API.ConnectionType.HTTP_PULL == connectionType)
                {
                    this.getDiagnostics = true;

                    switch (unit_type)
                    {
                        // Over HTTP_PULL, SYMSAFE and SYMDEC16 get both reboot and front-panel
                        // commands, while SYMDEC1 and SYMDEC4 get front-panel commands only. Any
                        // other device type gets nothing beyond getDiagnostics.
                        case BridaFen.PelvetroSDK2.API.DeviceType.SYMSAFE:
                            {
                                this.rebootDevice = true;
                                this.sendKeyCode = true;
                            } break;
                        case BridaFen.PelvetroSDK2.API.DeviceType.SYMDEC16:
                            {
                                this.rebootDevice = true;
                                this.sendKeyCode = true;
                            } break;
                        case BridaFen.PelvetroSDK2.API.DeviceType.SYMDEC1:
                            {
                                this.sendKeyCode = true;
                            } break;
                        case BridaFen.PelvetroSDK2.API.DeviceType.SYMDEC4:
                            {
                                this.sendKeyCode = true;
                            } break;
                    }
                }
                else if ((BridaFen.PelvetroSDK2.API.ConnectionType.TCP == connectionType) ||
                        (BridaFen.PelvetroSDK2.API.ConnectionType.SSLTCP == connectionType) ||
                        (BridaFen.PelvetroSDK2.API.ConnectionType.HTTP == connectionType))
                {
                    //firmware_version = prefix 4 digit(major+minor version) 1 digit(alpha character)
                    if (firmware.Length == 5)
                    {
                        // This must run before the per-device setters.
                        // SetPelvetroDec16PelvetroSafeCapabilities always sets some flags to true and
                        // SetPelvetroSafeCapabilities sets some to false, and both override what the
                        // firmware check decided. For example, sendKeyCode on SYMDEC16 and the
                        // disk protect flags on a non-Pro SYMSAFE end up decided by the later
                        // calls, not by firmware. A firmware string of any length other than 5
                        // skips this step entirely, and those flags then stay at their earlier
                        // values.
                        this.SetFirmwareBasedCapabilities(unit_type, firmware);
                    }

                    // Runs for every device type on these connections, including the default case.
                    // Unicast streaming, live play, pause and stop, recording to file and
                    // diagnostics are on from here on.
                    this.SetCommonCapabilities();

                    switch (unit_type)
                    {
                        // The firmware step has no SYMVEO case, so a SYMVEO gains only the common
                        // flags set just above.
                        case BridaFen.PelvetroSDK2.API.DeviceType.SYMVEO:
                            {
                                this.SetPelvetroVeoCapabilities();
                            } break;
                        // SYMNET and LEGENDIP share one path. SetPelvetroNetCapabilities is empty, so
                        // both end up with the LegendIP camera and multicast set.
                        case BridaFen.PelvetroSDK2.API.DeviceType.SYMNET:
                        case BridaFen.PelvetroSDK2.API.DeviceType.LEGENDIP:
                            {
                                this.SetPelvetroNetCapabilities();
                                this.SetLegendIPCapabilities();
                            } break;
                        case BridaFen.PelvetroSDK2.API.DeviceType.SYMSAFE:
                            {
                              // The shared setter must run first so that SetPelvetroSafeCapabilities
                              // can turn features off again for non-Pro models. If the order were
                              // reversed, those features would stay on.
                              this.SetPelvetroDec16PelvetroSafeCapabilities();
                              this.SetPelvetroSafeCapabilities(modelName);
                            } break;

                        // Example with firmware 1.45H. The firmware step sets the media-action
                        // flags true (equal to 1.45H) but the log flags and sendKeyCode false (h
                        // is below i in 1.45I). The shared setter touches none of these, so they
                        // keep the firmware result.
                        case BridaFen.PelvetroSDK2.API.DeviceType.SYMDEC16:
                            {
                                this.SetPelvetroDec16PelvetroSafeCapabilities();
                                this.SetPelvetroDec16Capabilities();
                            } break;

                        // SYMDEC1 and SYMDEC4 get no firmware-based flags, because
                        // SetFirmwareBasedCapabilities only handles SYMDEC16 and SYMSAFE. The
                        // shared Dec4/Dec1 setter runs first and the model setter then only adds
                        // further flags.
                        case BridaFen.PelvetroSDK2.API.DeviceType.SYMDEC1:
                            {
                                this.SetPelvetroDec4PelvetroDec1Capabilities();
                              this.SetPelvetroDec1Capabilities();
                            } break;

                        case BridaFen.PelvetroSDK2.API.DeviceType.SYMDEC4:
                            {
                              this.SetPelvetroDec4PelvetroDec1Capabilities();
                                this.SetPelvetroDec4Capabilities();
                            } break;

                        // Any device type not named above falls through to InitializeCapabilties,
                        // which turns on almost every flag.
                        default:
                            {
                                InitializeCapabilties();
                            } break;
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        private void SetPelvetroDec16Capabilities()
        {
        }

        /// <summary>
        /// Sets nearly all flags true. It leaves getAdvancedDiagnostics, getSingleWavelet, wAVELET,
        /// jPEG2000, recordedSeek, recordedSpeed and isImageQualitySupported at whatever value they
        /// already had.
        /// </summary>
        private void InitializeCapabilties()
        {
            this.getDiagnostics	= true;                
            this.getDiskSummary	= true;                
            this.getDiskAnalysis	= true;					
            this.downloadClips	= true;					
            this.searchMotion	= true;					
            this.searchEvent	= true;					
            this.searchText		= true;					
            this.searchAlarm	= true;					
                                                            
            this.getConfiguration	= true;				
            this.setConfiguration	= true;				
                                                            
                                                            
            this.biDirectionalAudio	= true;					
            this.uploadFirmware	= true;					
            this.getSingleIFrame	= true;					
                                                        
                                                            
            this.getLogEntries	= true;					
            this.getLogEntryTypes	= true;				
                                                            
                                                            
            this.setRecordWithAudio	= true;				
            this.audioPlayback	= true;					
                                                            
            this.recordingToFile	= true;					
                                                            
                                                
            this.rebootDevice	= true;					
            this.sendKeyCode		= true;					
                                                            
                                                            
            this.diskMedia_Protect	= true;				
            this.diskMedia_UnProtect = true;				
            this.diskMedia_Delete	= true;				
            this.diskMedia_UnDelete	= true;				
            this.diskMedia_Erase	= true;				
                                                            
            this.diskMedia_FactoryReset = true;			
            this.flashMedia_FactoryReset = true;			
                                                            
            this.asyncronousEvent	= true;				
                                                            
            this.mPGE4UniCast		= true;				
            this.mPGE4MultiCast	= true;					
            this.mPEG4IFRAME		= true;				
            this.mPEG4ReverseTCP	= true;					
            this.mPEG4ReverseTCPIFRAME = true;	
                                                            
            this.livePlay			= true;				
            this.livePause		= true;					
            this.liveStop			= true;				
            this.recordedPlay		= true;					
            this.recordedPause	= true;				
            this.recordedStop		= true;					
            this.recordedRewind	= true;					
            this.recordedFastForward	= true;			
            this.recordedFrameAdvance	= true;
            this.recordedFrameReverse = true;		
                                                            
            this.cameraPan			= true;				
            this.cameraTilt		 = true;					
            this.cameraFocus		= true;					
            this.cameraZoom		= true;				
            this.cameraIris		 = true;					
            this.cameraLoadPreset	= true;				
            this.cameraSavePreset	= true;					
            this.cameraExecuteTour	= true;				
            this.cameraAutoPan	= true;					
            this.cameraRunMacro	= true;
        }

        /// <summary>
        /// Runs after SetPelvetroDec4PelvetroDec1Capabilities and only sets flags true. A SYMDEC4
        /// therefore ends with everything a SYMDEC1 gets, plus motion and text search,
        /// configuration read and write, seven camera controls and asynchronous events.
        /// </summary>
        private void SetPelvetroDec4Capabilities()
        {
            this.getDiskSummary	= true;                
            this.getDiskAnalysis	= true;					
            this.downloadClips	= true;					
            this.searchAlarm	= true;					
            this.searchEvent	= true;					
            this.searchMotion	= true;					
            this.searchText		= true;					

            this.getConfiguration = true;				
            this.setConfiguration = true;	
                                                        
            this.cameraPan		 = true;					
            this.cameraTilt		 = true;					
            this.cameraFocus		= true;					
            this.cameraZoom		= true;				
            this.cameraIris		 = true;					
            this.cameraLoadPreset = true;					
            this.cameraSavePreset	= true;					
                                                            
            this.asyncronousEvent	= true;				
        }

        /// <summary>
        /// Adds disk summary and analysis, clip download, and alarm and event search. Motion and
        /// text search are not set here, so on a SYMDEC1 they keep their earlier value.
        /// </summary>
        private void SetPelvetroDec1Capabilities()
        {
            this.getDiskSummary	= true;                
            this.getDiskAnalysis	= true;					
            this.downloadClips		= true;				
            this.searchAlarm		= true;				
            this.searchEvent		= true;				
        }

        /// <summary>
        /// Shared by SYMDEC1 and SYMDEC4 and called before each model's own setter. It turns on
        /// recorded playback controls (but not seek or speed), front-panel commands,
        /// record-with-audio and single I-frame retrieval.
        /// </summary>
        private void SetPelvetroDec4PelvetroDec1Capabilities()
        {
            this.recordedFastForward = true;				
            this.recordedFrameAdvance = true;			
            this.recordedFrameReverse = true;				
            this.recordedPause		= true;				
            this.recordedPlay		= true;					
            this.recordedRewind		= true;		
            this.recordedStop		= true;	
                                                            
            this.sendKeyCode		= true;					
            this.setRecordWithAudio	= true;					
            this.getSingleIFrame	= true;					
        }

        /// <summary>
        /// This is the only device setter that turns flags off. It throws if modelName is null.
        /// string.Contains is ordinal and case-sensitive, so a model name containing only "pro" or
        /// "PRO" is treated as non-Pro and loses motion search and disk protect/unprotect.
        /// </summary>
        private void SetPelvetroSafeCapabilities(string modelName)
        {
            if (!modelName.Contains("Pro"))
            {
                this.searchMotion		  = false;			
                this.diskMedia_Protect	  = false;				
                this.diskMedia_UnProtect  = false;			
            }
        }

        /// <summary>
        /// Shared by SYMSAFE and SYMDEC16 and run after the firmware step. It does not write
        /// sendKeyCode, the log flags, biDirectionalAudio, the disk-media flags or the reverse-TCP
        /// flags, so on these types those come only from firmware.
        /// </summary>
        private void SetPelvetroDec16PelvetroSafeCapabilities()
        {
            this.getDiskSummary	= true;                
            this.getDiskAnalysis	= true;					
            this.downloadClips	= true;					
            this.searchAlarm		= true;			
            this.searchEvent		= true;			
            this.searchMotion		= true;			
            this.searchText		= true;				
                                                            
            this.getConfiguration	= true;			
            this.setConfiguration	= true;			
            this.uploadFirmware	= true;				
            this.rebootDevice		= true;				
            this.asyncronousEvent	= true;			
                                                            
            this.mPGE4MultiCast	= true;				
            this.mPEG4IFRAME		= true;				
                                                            
            this.recordedFastForward = true;			
            this.recordedFrameAdvance = true;		
            this.recordedFrameReverse = true;			
            this.recordedPause	= true;					
            this.recordedPlay		= true;				
            this.recordedRewind	= true;					
            this.recordedStop		= true;
                                                            
            this.cameraPan		 = true;					
            this.cameraTilt	= true;						
            this.cameraFocus	= true;						
            this.cameraZoom	= true;							
            this.cameraIris	= true;						
            this.cameraLoadPreset = true;					
            this.cameraSavePreset = true;					

            this.setRecordWithAudio = true;				
            this.getSingleIFrame	= true;					
        }

        private void SetDVRCapabilities()
        {
            this.getDiskSummary	= true;                
            this.getDiskAnalysis	= true;					
            this.downloadClips	= true;					
            this.searchAlarm		= true;			
            this.searchEvent		= true;		
            this.searchMotion		= true;	
            this.searchText		= true;					
                                                            
            this.getConfiguration	= true;		
            this.setConfiguration	= true;		
        }

        /// <summary>
        /// Used for both SYMNET and LEGENDIP. Apart from InitializeCapabilties, it is the only
        /// setter that enables camera tours, auto-pan and macros.
        /// </summary>
        private void SetLegendIPCapabilities()
        {
            this.cameraPan		 = true;					
            this.cameraTilt		 = true;					
            this.cameraFocus		= true;					
            this.cameraZoom		= true;				
            this.cameraIris		 = true;					
            this.cameraLoadPreset = true;					
            this.cameraSavePreset = true;					
            this.cameraExecuteTour = true;				
            this.cameraAutoPan = true;					
            this.cameraRunMacro = true;
            this.uploadFirmware = true;					
                                                            
            this.mPGE4MultiCast = true;					
        }

        private void SetPelvetroNetCapabilities()
        {


        }

        private void SetPelvetroVeoCapabilities()
        {

        }

        /// <summary>
        /// Only sets flags true and touches none of the firmware-derived fields, so running it
        /// after the firmware step cannot undo a firmware decision.
        /// </summary>
        private void SetCommonCapabilities()
        {
            this.getDiagnostics=true;					
                                                        
            this.mPGE4UniCast=true;					
            this.livePlay=true;						
            this.liveStop=true;						
            this.livePause=true;						
            this.recordingToFile = true;
        }
        /// <summary>
        /// Unlike the other setters, this assigns true or false, so firmware below a threshold
        /// clears a flag that was already on. Only SYMDEC16 and SYMSAFE have thresholds; any other
        /// type leaves every flag unchanged. IsFirmwareValid reads the string by position, so
        /// firmware needs five characters, and SetCapabilities calls this only when the length is
        /// exactly five.
        /// </summary>
        internal void SetFirmwareBasedCapabilities(BridaFen.PelvetroSDK2.API.DeviceType type, string firmware)
        {
            switch (type)
            {
                case BridaFen.PelvetroSDK2.API.DeviceType.SYMDEC16:
                    {
                        // Example with firmware 1.45H. Health params against 1.45G give a tie on
                        // 1.45, and h is at least g, so true. Audio against 1.38O gives 1.45 above
                        // 1.38, so true. Reverse TCP (1.38E) and speed (1.39E) are also true. Logs
                        // and front panel against 1.45I are false.
                        this.getAdvancedDiagnostics = this.IsFirmwareValid(firmware, SYMDEC_HEALTHPARAMS);
                        this.biDirectionalAudio		= this.IsFirmwareValid(firmware, SYMDEC_AUDIO);

                        // Both log flags use the same threshold, so they are always equal after
                        // this step.
                        this.getLogEntries			= this.IsFirmwareValid(firmware, SYMDEC_LOGS);
                        this.getLogEntryTypes		= this.IsFirmwareValid(firmware, SYMDEC_LOGS);
                        
                        this.diskMedia_Protect		= this.IsFirmwareValid(firmware, SYMDEC_MEDIAACTION);
                        this.diskMedia_UnProtect	= this.IsFirmwareValid(firmware, SYMDEC_MEDIAACTION);
                        
                        this.mPEG4ReverseTCP		= this.IsFirmwareValid(firmware, SYMDEC_REVERSETCP);
                        this.mPEG4ReverseTCPIFRAME	= this.IsFirmwareValid(firmware, SYMDEC_REVERSETCP);
                        
                        this.recordedSpeed		= this.IsFirmwareValid(firmware, SYMDEC_NEW_SPEED_SUPPORT);

                        // On a SYMDEC16 no later step sets sendKeyCode, so firmware below 1.45I
                        // leaves front-panel commands off.
                        this.sendKeyCode			= this.IsFirmwareValid(firmware, SYMDEC_FRONTPANEL);
                    } break;
                case BridaFen.PelvetroSDK2.API.DeviceType.SYMSAFE:
                    {
                        // Example with firmware 1.23Z. Health params against 1.24G give 1.23 below
                        // 1.24, so false. Audio and reverse TCP against 1.22C and speed against
                        // 1.21B all pass on the numeric part alone, whatever the letter.
                        this.getAdvancedDiagnostics = this.IsFirmwareValid(firmware, SYMSAFE_HEALTHPARAMS);
                        this.biDirectionalAudio		= this.IsFirmwareValid(firmware, SYMSAFE_AUDIO);

                        this.getLogEntries			= this.IsFirmwareValid(firmware, SYMSAFE_LOGS);
                        this.getLogEntryTypes		= this.IsFirmwareValid(firmware, SYMSAFE_LOGS);
                        
                        this.diskMedia_Protect		= this.IsFirmwareValid(firmware, SYMSAFE_MEDIAACTION);
                        this.diskMedia_UnProtect	= this.IsFirmwareValid(firmware, SYMSAFE_MEDIAACTION);
                        
                        this.mPEG4ReverseTCP		= this.IsFirmwareValid(firmware, SYMSAFE_REVERSETCP);
                        this.mPEG4ReverseTCPIFRAME	= this.IsFirmwareValid(firmware, SYMSAFE_REVERSETCP);
                        
                        this.recordedSpeed		    = this.IsFirmwareValid(firmware, SYMSAFE_NEW_SPEED_SUPPORT);

                        this.sendKeyCode			  = this.IsFirmwareValid(firmware, SYMSAFE_FRONTPANEL);
                    } break;

            }
        }

        private bool IsFirmwareValid(string currentVersion, string supportedVersion)
        {
            bool bIsFirmwareValid = false;
            // ToLower makes this match case-insensitive. The numeric and letter comparison below
            // still runs and decides the returned value.
            if (currentVersion.ToLower() == supportedVersion.ToLower())
            {
                bIsFirmwareValid = true;
            }


            //Compare Numeric Part
            double dCurrValue = Convert.ToDouble(currentVersion.Substring(0,4), System.Globalization.CultureInfo.InvariantCulture);
            // Invariant culture keeps the dot as the decimal separator on any machine locale, so
            // 1.24 does not parse differently on a locale that uses a comma.
            double dSuppValue = Convert.ToDouble(supportedVersion.Substring(0,4), System.Globalization.CultureInfo.InvariantCulture);
            // Because the parts compare as doubles rather than text, 1.40 against 1.38 gives 1.4
            // above 1.38, so true, and the letter is never looked at.
            if (dCurrValue > dSuppValue)
            {
                bIsFirmwareValid = true;
            }
            else if(dCurrValue  < dSuppValue)
            {
                bIsFirmwareValid = false;
            }
            else if (dCurrValue  == dSuppValue)
            {
                //Compare Alphabetical Part
                string strCurrAlpha = currentVersion.Substring(4,1).ToLower();
                // Both letters are lowercased before conversion, so an upper-case and lower-case
                // version letter compare the same.
                string strSuppAlpha = supportedVersion.Substring(4, 1).ToLower();
                Byte bCurrValue = Utility.StringToAsci(strCurrAlpha);
                Byte bSuppValue = Utility.StringToAsci(strSuppAlpha);
                // Example: current 1.24H against SYMSAFE_LOGS 1.24I ties on 1.24. Then h compared
                // with i gives the lower byte value, so the result is false. Against
                // SYMSAFE_MEDIAACTION 1.24H the letters are equal, so the result is true.
                if (bCurrValue  >= bSuppValue)
                {
                    bIsFirmwareValid = true;
                }
                else
                {
                    bIsFirmwareValid = false;
                }
            }
            // Each branch overwrites the flag, so the exact-match check above never decides the
            // result on its own.
            return bIsFirmwareValid;
        }
        #endregion
    }
}
