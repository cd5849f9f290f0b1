/*
 * Drives one camera's video stream over a device connection through two channels. Commands to a
 * local display component go through COMEventSourceObj, and protocol requests to the device are
 * queued on connectionInstance.DeviceRequestHandler. The display component answers through
 * GenFunction and GenFunctionLong, which fill shared fields and raise the status, settings and
 * record events. StreamMode, and MulticastIP for multicast, must be set before OpenVideoSession.
 * Playback controls consult PreviousState to decide whether a command gets a pause or stop queued
 * ahead of it, while the two slow TCP modes route commands through keyMapper instead.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using BridaFen.PelvetroSDK2.TeltaLin.Messages;
using BridaFen.PelvetroSDK2.TeltaLin.Parameters;
using BridaFen.PelvetroSDK2.TeltaLin.Helpers;
using System.Collections;
using System.Runtime.CompilerServices;
using BridaFen.PelvetroSDK2.API;
using BridaFen.PelvetroSDK2.TeltaLin.FilterCriteria;
using BridaFen.PelvetroSDK2.Utilities.Exceptions;
using PelvetroSuiteExceptions = BridaFen.PelvetroSDK2.Utilities.Exceptions.PelvetroSuiteExceptions;

namespace BridaFen.PelvetroSDK2.TeltaLin.Implementation
{
    /// <summary>
    /// One instance serves one camera on one DeviceConnection. It implements the stream,
    /// video-input, display-callback and playback interfaces itself, so GetPlayBackInterface hands
    /// back this same object.
    /// </summary>
    internal class VideoStream : IVideoStream, IVideoInput, IStreamComms, IPlayBack
    {
        #region Members

        #region Internal Members

        /// <summary>
        /// Outbound channel to the display component; every SendEvent, SendEventNew and
        /// SendEventRecordParams call in this class goes through it. CleanUp sets it to null.
        /// </summary>
        internal clsStreamCOMEventSource COMEventSourceObj;
        internal Int64 StreamID;
        internal Int64 SourceUDPPort;
        internal Int64 StartTimeStamp;
        internal int DestinationVideoPort;
        /// <summary>
        /// Written only by GenFunctionLong when the display component reports GetTimeStamp.
        /// </summary>
        internal Int64 PlayoutTime;
        /// <summary>
        /// Filled from Value2 of the BuildGraphResult callback. CloseVideoSession releases it
        /// through PortSelection.ClearPort and sets it back to 0.
        /// </summary>
        internal int displayControlListenPort = 0; //video event listen port
        /// <summary>
        /// Set by OpenVideoSession to the caller's address, to the unit's own address when none is
        /// given, or to MulticastIP in UDP multicast mode.
        /// </summary>
        internal string DestinationIPAddress; // Destination IP Address where the stream will be received
        /// <summary>
        /// Gates GenFunction's IsInterfaceValid answer: the first query sets it and gets 1, later
        /// queries get 0 until CloseVideoSession clears it.
        /// </summary>
        bool displayControlConnectionIsActive = false; //displaycontrol intialized or not 
        /// <summary>
        /// Holds Value1 of the last BuildGraphResult. OpenVideoSession treats 0 as success, and a
        /// fresh instance starts at 0 before any result arrives.
        /// </summary>
        int displayControlResult; //the result after building the stream
        internal DeviceConnection connectionInstance; //current device connection
        internal int cameraNumber; //camera number on the device
        /// <summary>
        /// Last playback transition requested by this object. Play, Forward, Rewind and the
        /// field-step methods compare against it to choose the isTimeStamp flag they pass to
        /// QueueVideoRequestCommand.
        /// </summary>
        internal StateTrasition PreviousState; // state of the previous trasition
        /// <summary>
        /// Used only in the two slow TCP streaming modes. Its SendCommand event is wired in the
        /// constructor, so the commands it emits go onto the control-command queue.
        /// </summary>
        internal IFrameKeyMapper keyMapper = new IFrameKeyMapper();
        internal PTZ PTZInstace;
        /// <summary>
        /// Becomes eStreamOpened only on a ConnectionSuccess event in SendInterfaceEvent. The
        /// private StartRecordingToFile refuses to start unless it has that value.
        /// </summary>
        internal VideoStreamState CurrentState;
        /// <summary>
        /// Chosen in OpenVideoSession from StreamMode and the video mode. The recording methods
        /// reject the four slow TCP stream types, so it must be set before recording is attempted.
        /// </summary>
        internal StreamType displayStreamType;
        /// <summary>
        /// Collects the parts of a settings reply. SetBitrate and SetFrameRate store values, and
        /// SetResolution publishes the settings and replaces them with a new instance.
        /// </summary>
        internal StreamSettings videoStreamSettings = new StreamSettings();
        #endregion

        #region Private Members

        VideoModeType videoPlayMode;
        private bool allowMessageTransfer = true;
        /// <summary>
        /// Starts signalled and uses manual reset. OpenVideoSession resets it and waits on it, and
        /// the BuildGraphResult callback sets it.
        /// </summary>
        private EventWaitHandle eWaitHandle = new EventWaitHandle(true, EventResetMode.ManualReset);
        /// <summary>
        /// Backs EnableAudio. The recording paths take the audio flag from their own arguments
        /// rather than from this field.
        /// </summary>
        private bool includeAudio = false;
        private StreamingType streamingMode;
        private VideoType videoCodecType = VideoType.H264_2;
        string recordFilePath = string.Empty;
        string recordToken = string.Empty;
        private string multicastIPAddress;


        #endregion

        #region Events

        public event Action<IDeviceResponse<IStreamSettings>> StreamSettingsReceived;

        #endregion
        
        #endregion

        #region Constructor

        /// <summary>
        /// Stores the connection and camera index and creates the display event source. It also
        /// hooks keyMapper so that commands produced in slow-TCP stepping are queued as control
        /// commands.
        /// </summary>
        public VideoStream(DeviceConnection connection, int cameraIndex)
        {

            connectionInstance = connection;
            cameraNumber = cameraIndex;
            COMEventSourceObj = new clsStreamCOMEventSource();
            DestinationVideoPort = 0;
            keyMapper.SendCommand += new IFrameKeyMapper.SendCommandEventHandler(keyMapper_SendCommand);

        }

        /// <summary>
        /// Forwards a key-mapper command to the device as a control command that is not marked
        /// internal, with an empty request token.
        /// </summary>
        void keyMapper_SendCommand(PelvetroStreamMessage p)
        {
            QueueVideoControlCommand(p, VideoQueueType.ControlCommand, false, "");
        }

        #endregion

        #region Public Methods

        #region IVideoStream Implementation

        public StreamingType StreamMode
        {
            get { return streamingMode; }
            set { streamingMode = value; }
        }

        /// <summary>
        /// The reply does not come back through the return value. It arrives later as SetBitrate,
        /// SetFrameRate and SetResolution callbacks in GenFunction, and SetResolution raises
        /// StreamSettingsReceived carrying the requestToken stored here.
        /// </summary>
        public int GetStreamSettings(object requestToken)
        {
            if (!connectionInstance.IsDeviceConnected)
            {
                return (int)ErrorCode.ConnectionClosed;
            }
            else
            {
                // Clears any earlier partial reply before the new request token is attached, so
                // values from an older request are not mixed into this one.
                videoStreamSettings.Reset();
                videoStreamSettings.RequestToken = requestToken;
                COMEventSourceObj.SendEvent(ISSCCommand.RequestStreamSettings, 0, 0);
                return (int)ErrorCode.NoError;
            }
        }

        public string MulticastIP
        {
            get
            {
                return multicastIPAddress;
            }
            set
            {
                multicastIPAddress = value;
            }
        }
        /// <summary>
        /// This function opens the already selected video stream.
        /// </summary>
        /// <param name="port">This is the Port on which we capture data</param>
        /// <returns>Returns 0 if successful if not it return an error code</returns>
        public int OpenVideoSession(string ipAddress, int port, VideoModeType videoMode, object requestToken)
        {
            if (!connectionInstance.IsDeviceConnected)
            {
                return (int)ErrorCode.ConnectionClosed;
            }

            // An empty or null address is allowed and means the unit's own address. Only a
            // non-empty string that fails validation is rejected.
            if (ipAddress != null && ipAddress != "" && !Utility.ValidateIPAddress(ipAddress))
            {
                return (int)ErrorCode.InValidArgument;
            }

            if (ipAddress == null || ipAddress == "")
            {
                DestinationIPAddress = connectionInstance.UnitIPAddress;
            }
            else
            {
                DestinationIPAddress = ipAddress;
            }

            videoPlayMode = videoMode;

            // Port 0 asks for a free local port, except in the two reverse-multicast TCP modes,
            // which build on the connection's VideoControlPort instead.
            if (port == 0)
            {
                if ((streamingMode != StreamingType.TCPLiveRevMulticast) && (streamingMode != StreamingType.TCPSlowRevMulticast))
                {
                    port = PortSelection.GetUnusedPortNumber();
                }
            }

            DestinationVideoPort = port;

            //initialize the custom stream service 

            if (StreamMode == StreamingType.RTPUdpUnicast)
            {
                if (videoMode == VideoModeType.LIVEPLAY)
                {
                    displayStreamType = StreamType.CustomRTPLive;
                }
                else
                {
                    displayStreamType = StreamType.CustomPlayback;
                }
                // Each streaming mode sends BuildGraph with its own trailing value: 0 here, then
                // 1, 2, 3, 5 and 4 in the branches below. A StreamMode outside these six sends no
                // BuildGraph at all and leaves displayStreamType unchanged.
                COMEventSourceObj.SendEvent(ISSCCommand.BuildGraph, DestinationVideoPort, 0);
            }
            else if (StreamMode == StreamingType.RTPTcpUnicast)
            {
                if (videoMode == VideoModeType.LIVEPLAY)
                {
                    displayStreamType = StreamType.CustomTCPLive;
                }
                else
                {
                    displayStreamType = StreamType.CustomTCPPlayback;
                }

                COMEventSourceObj.SendEvent(ISSCCommand.BuildGraph, DestinationVideoPort, 1);
            }
            else if (StreamMode == StreamingType.RTPUdpMulticast)
            {
                // Multicast ignores the ipAddress argument and overrides it with MulticastIP. The
                // multicast parameters are sent to the display component before the graph is
                // built.
                DestinationIPAddress = MulticastIP;
                if (videoMode == VideoModeType.LIVEPLAY)
                {
                    displayStreamType = StreamType.CustomRTPLive;
                }
                else
                {
                    displayStreamType = StreamType.CustomPlayback;
                }
                COMEventSourceObj.SendEventNew(ISSCCommand.SetMcastParams, DestinationIPAddress, connectionInstance.UnitIPAddress);
                COMEventSourceObj.SendEvent(ISSCCommand.BuildGraph, DestinationVideoPort, 2);
            }
            else if (StreamMode == StreamingType.TCPSlowUnicast)
            {
                if (videoMode == VideoModeType.LIVEPLAY)
                {
                    displayStreamType = StreamType.TCPSlowLive;
                }
                else
                {
                    displayStreamType = StreamType.TCPSlowPlayback;
                }
                COMEventSourceObj.SendEvent(ISSCCommand.BuildGraph, DestinationVideoPort, 3);
            }
            else if (StreamMode == StreamingType.TCPSlowRevMulticast)
            {
                if (videoMode == VideoModeType.LIVEPLAY)
                {
                    displayStreamType = StreamType.TCPSlowLiveReverse;
                }
                else
                {
                    displayStreamType = StreamType.TCPSlowPlaybackReverse;
                }
                // The reverse modes first tell the display component the unit's address, then
                // build on the connection's VideoControlPort rather than DestinationVideoPort.
                COMEventSourceObj.SendEventNew(ISSCCommand.SetUnitIPAddress, connectionInstance.UnitIPAddress, "");
                COMEventSourceObj.SendEvent(ISSCCommand.BuildGraph, connectionInstance.VideoControlPort, 5);
            }
            else if (StreamMode == StreamingType.TCPLiveRevMulticast)
            {
                if (videoMode == VideoModeType.LIVEPLAY)
                {
                    displayStreamType = StreamType.TCPLiveReverse;
                }
                else
                {
                    displayStreamType = StreamType.TCPPlaybackReverse;
                }
                COMEventSourceObj.SendEventNew(ISSCCommand.SetUnitIPAddress, connectionInstance.UnitIPAddress, "");
                COMEventSourceObj.SendEvent(ISSCCommand.BuildGraph, connectionInstance.VideoControlPort, 4);
            }

            //wait untill a response has been recived

            eWaitHandle.Reset();
            // Waits at most 50 ms for BuildGraphResult. If none arrives in time, the check below
            // reads whatever displayControlResult already held.
            eWaitHandle.WaitOne(50, true);

            if (displayControlResult == 0)
            {
                ProtocolMessageMap map = new ProtocolMessageMap();
                map.RequestToken = requestToken;
                // SendInterfaceEvent groups Connected with the failure events, so raising it here
                // sets CurrentState to eStreamOpenFailed until a later ConnectionSuccess changes
                // it.
                SendInterfaceEvent(StreamEventTypes.Connected, map);
            }

            //ask the custom stream service to play

            COMEventSourceObj.SendEvent(ISSCCommand.StreamMode, Convert.ToInt32(displayStreamType), 0);
            // The open is only queued here; the stream counts as opened only when
            // ConnectionSuccess comes through SendInterfaceEvent.
            CurrentState = VideoStreamState.eStreamOpenRequestQueued;

            RequestCommandType commandType = RequestCommandType.Open_Live_Stream;

            if (videoMode == VideoModeType.PLAYBACK)
                commandType = RequestCommandType.Open_Playback_Stream;

            //Queue Message for sending
            MessageRequest messageRequest = Utility.ConstructMessageRequest(new MessageRequest(),
                                                                            null,
                                                                            MessageMapping.OpenVideoStream,
                                                                            CommandTypes.Video,
                                                                            commandType,
                                                                            1,
                                                                            false,
                                                                            requestToken);
            // The open request carries no stream message and goes on the General queue, unlike
            // play and control commands, which use the ControlCommand queue.
            messageRequest.Parameter = new VideoStreamParameter(cameraNumber, null, VideoQueueType.General);

            connectionInstance.DeviceRequestHandler.AddToRequestMessage(messageRequest);

            return (int)ErrorCode.NoError;
        }

        public bool IsPTZCapable
        {
            get
            {
                // PTZ capability is judged from the unit's CameraPan flag alone. It is false when
                // the connection or its capabilities object is null.
                if (connectionInstance != null && connectionInstance.unitCapabilites != null &&
                    connectionInstance.unitCapabilites.CameraPan)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public VideoModeType VideoMode
        {
            get
            {
                return videoPlayMode;
            }
            set
            {
                videoPlayMode = value;
            }
        }
        
        public VideoType CodecType
        {
            get
            {
                return videoCodecType;
            }
            set
            {
                videoCodecType = value;
            }
        }

        public bool EnableAudio
        {
            get
            {
                return includeAudio;
            }
            set
            {
                includeAudio = value;
            }
        }

        #endregion

        /// <summary>
        /// Returns the PTZ Interface
        /// </summary>
        public IPTZ GetPTZInterface()
        {
            // Created once, on the first call, and reused for every later call, so all callers
            // share one PTZ object bound to this stream.
            if (PTZInstace == null)
            {
                PTZInstace = new PTZ(this);
            }
            return PTZInstace;
        }

        /// <summary>
        /// Returns an Interface for playing recorded content, this has to be used along with the VideoStream Interface.
        /// </summary>
        public IPlayBack GetPlayBackInterface()
        {
            return this;
        }

        /// <summary>
        /// Open the selected stream for viewing. This function opens the already selected video stream
        /// </summary>
        /// <param name="videoMode">Requested video mode</param>
        /// <returns>Returns 0 if successful if not it return an error code</returns>
        public int OpenVideoSession(VideoModeType videoMode)
        {
            if (!connectionInstance.IsDeviceConnected)
            {
                return (int)ErrorCode.ConnectionClosed;
            }
            videoPlayMode = videoMode;
            //Open Video Session with callerID = ""
            OpenVideoSession(connectionInstance.UnitIPAddress, 0, videoPlayMode, "");
            return (int)ErrorCode.NoError;
        }

        #region Stream Control methods

        public int Play()
        {
            if (!connectionInstance.IsDeviceConnected)
            {
                return (int)ErrorCode.ConnectionClosed;
            }

            // Checks the LivePlay capability even when the stream is in playback mode.
            if (!(connectionInstance.unitCapabilites.LivePlay))
            {
                return (int)ErrorCode.OperationNotSupported;
            }

            object requestToken = "";

            // Live play and the slow TCP modes send a plain play. Recorded playback in the other
            // modes marks the play as a timestamp request unless it resumes from a pause or a
            // forward step.
            if (videoPlayMode == VideoModeType.LIVEPLAY)
            {
                QueueVideoRequestCommand(StreamControlCommand.ePlayForward, 0, 0, false, false, requestToken);
            }
            else if (streamingMode == StreamingType.TCPSlowUnicast || streamingMode == StreamingType.TCPSlowRevMulticast)
            {
                QueueVideoRequestCommand(StreamControlCommand.ePlayForward, 0, 0, false, false, requestToken);
            }
            else
            {
                if (this.PreviousState == StateTrasition.eSingleStepForward || this.PreviousState == StateTrasition.ePause)
                {
                    this.PreviousState = StateTrasition.ePlay;
                    QueueVideoRequestCommand(StreamControlCommand.ePlayForward, 0, 0, false, false, requestToken);
                }
                else
                {
                    this.PreviousState = StateTrasition.ePlay;
                    // With isTimeStamp true and speed 0, QueueVideoRequestCommand queues an
                    // internal pause first and then the play with TimeStamp set.
                    QueueVideoRequestCommand(StreamControlCommand.ePlayForward, 0, 0, true, false, requestToken);
                }
            }

            return (int)ErrorCode.NoError;
        }

        public int Pause()
        {
            if (!connectionInstance.IsDeviceConnected)
            {
                return (int)ErrorCode.ConnectionClosed;
            }

            if (!(connectionInstance.unitCapabilites.LivePause))
            {
                return (int)ErrorCode.OperationNotSupported;
            }

            object requestToken = "";

            // A pause has no lead-in in QueueVideoRequestCommand, so a single ePause message is
            // queued. Recording it as ePause lets a later Play resume without the timestamp flag.
            this.PreviousState = StateTrasition.ePause;
            QueueVideoRequestCommand(StreamControlCommand.ePause, 0, 0, false, false, requestToken);

            return (int)ErrorCode.NoError;
        }

        /// <summary>
        /// This function stops the streaming of an already started video session.
        /// </summary>
        /// <returns>Returns 0 if successful if not it return an error code</returns>
        public int Stop()
        {
            if (!connectionInstance.IsDeviceConnected)
            {
                return (int)ErrorCode.ConnectionClosed;
            }

            if (!(connectionInstance.unitCapabilites.LiveStop))
            {
                return (int)ErrorCode.OperationNotSupported;
            }
            object requestToken = "";
            QueueVideoRequestCommand(StreamControlCommand.eStopPlay, 0, 0, false, false, requestToken);
            return (int)ErrorCode.NoError;
        }

        /// <summary>
        /// This function close the connection to the device.
        /// </summary>
        /// <returns>Returns 0 if successful if not it return an error code</returns>
        public int CloseVideoSession()
        {
            if (!connectionInstance.IsDeviceConnected)
            {
                return (int)ErrorCode.ConnectionClosed;
            }

            object requestToken = "";
            PelvetroStreamMessage req = new PelvetroStreamMessage();
            // The display component is told about the close before the device close request is
            // queued.
            COMEventSourceObj.SendEvent(ISSCCommand.StreamIsBeingClosed, 0, 0);
            // Clearing the flag lets the next IsInterfaceValid query in GenFunction answer 1
            // again.
            displayControlConnectionIsActive = false;
            req.Type = StreamControlMessageTypes.eS_CloseStream;

            // Because the message type is eS_CloseStream, QueueVideoControlCommand sends it with
            // the CloseVideoStream mapping and Close_Specific_Stream command type.
            QueueVideoControlCommand(req, VideoQueueType.ControlCommand, false, requestToken);

            // Releases the listen port reported by BuildGraphResult and zeroes it, so a second
            // close does not hold a stale port number.
            PortSelection.ClearPort(displayControlListenPort);
            displayControlListenPort = 0;
            return (int)ErrorCode.NoError;
        }

        #endregion

        /// <summary>
        /// This Function Creates a File to start recording the video streams
        /// </summary>
        /// <param name="filePath">This is the file path where the  files needs to be recorded</param>
        /// <returns>Returns 0 if successful if not it return an error code</returns>
        public int OpenFileToRecord(VideoRecordType mode, string filePath, bool overwriteIfExists)
        {
            // Only FILE mode does any work. Other record modes return NoError without touching the
            // file system or the stored path.
            if (mode == VideoRecordType.FILE)
            {
                //if file exists delete or exit with error
                if (System.IO.File.Exists(filePath))
                {
                    if (overwriteIfExists)
                    {
                        System.IO.File.Delete(filePath);
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    // The parent directory is everything before the last backslash; for example,
                    // C:\rec\a.mp4 gives C:\rec. An index of 0 or -1 means no directory part, so
                    // nothing is created.
                    int separatorIndex = filePath.LastIndexOf(@"\");
                    if (separatorIndex > 0)
                    {
                        String Path = filePath.Substring(0, separatorIndex);
                        try
                        {
                            //create directory if it does not exist
                            if (!System.IO.Directory.Exists(Path))
                            {
                                System.IO.Directory.CreateDirectory(Path);
                            }
                        }
                        catch
                        {
                            // Any failure while checking or creating the directory is returned as
                            // -1 rather than an ErrorCode value.
                            return -1;
                        }
                    }

                }
                //save the path
                recordFilePath = filePath;
            }
            return (int)ErrorCode.NoError;
        }

        /// <summary>
        /// This Function starts recording the opened video stream to the given file
        /// </summary>
        /// <returns>Returns 0 if successful else an error code</returns>
        private int StartRecordingToFile(string filePath, bool includeAudio)
        {
            if (!connectionInstance.IsDeviceConnected)
            {
                return (int)ErrorCode.ConnectionClosed;
            }

            if (filePath == null || filePath == string.Empty)
            {

                return (int)ErrorCode.InValidArgument;

            }

            // Recording is not offered for any of the four slow TCP stream types, live or
            // playback, direct or reverse.
            if (displayStreamType == StreamType.TCPSlowLiveReverse || displayStreamType == StreamType.TCPSlowPlaybackReverse || displayStreamType == StreamType.TCPSlowLive || displayStreamType == StreamType.TCPSlowPlayback)
            {
                return (int)ErrorCode.OperationNotSupported;
            }

            // This path throws SdkException instead of returning an error code when the stream has
            // not reached eStreamOpened.
            if (this.CurrentState == VideoStreamState.eStreamOpened)
            {

                // The audio choice is sent as the string 1 or 0 alongside the file path.
                if (includeAudio)
                    COMEventSourceObj.SendEventNew(ISSCCommand.StartRecordingToFile, filePath, "1");
                else
                    COMEventSourceObj.SendEventNew(ISSCCommand.StartRecordingToFile, filePath, "0");

            }
            else
            {
                throw new PelvetroSuiteExceptions.SdkException("Stream is not opened");
            }

            return 0;
        }

        public int StartRecordingToFile(IRecordParams recordCriteria)
        {
            // This local shadows the recordFilePath field, so the field set by OpenFileToRecord is
            // left unchanged here.
            string recordFilePath = recordCriteria.PFilepath;
            bool overwriteIfExists = recordCriteria.POverwriteFileIfExists;

            // Unlike the private overload, this entry point does not check that the device is
            // connected before it prepares the file.
            if (recordCriteria.PFilepath == null || recordCriteria.PFilepath == string.Empty)
            {
                return (int)ErrorCode.InValidArgument;

            }

            if (displayStreamType == StreamType.TCPSlowLiveReverse || displayStreamType == StreamType.TCPSlowPlaybackReverse || displayStreamType == StreamType.TCPSlowLive || displayStreamType == StreamType.TCPSlowPlayback)
            {
                return (int)ErrorCode.OperationNotSupported;

            }

            // Returns false when the file exists and overwriting is off, or when the parent
            // directory cannot be checked or created.
            bool isReady = CreateFiletoRecord(recordFilePath, overwriteIfExists);

            if (isReady)
            {
                bool isUsingDatetimeForRecording = recordCriteria.PUseDateTimeRange;
                bool includeAudio = recordCriteria.PIncludeAudio;
                if (!isUsingDatetimeForRecording)
                {
                    // The result of the inner start is returned, and it may throw if the stream is
                    // not opened. The time-range path skips that state check.
                    return this.StartRecordingToFile(recordFilePath, includeAudio);
                }
                else
                {
                    // Both ends of the range are sent as OLE Automation date doubles, and this
                    // path does not check CurrentState before sending.
                    double beginTime = recordCriteria.PBeginTime.ToOADate();
                    double endTime = recordCriteria.PEndTime.ToOADate();
                    this.COMEventSourceObj.SendEventRecordParams(ISSCCommand.StartRecordingToFile, recordFilePath, beginTime, endTime, includeAudio);
                }
                return (int)ErrorCode.NoError;
            }
            else
            {
                // A file that could not be prepared is reported as OperationNotSupported, not
                // InValidArgument.
                return (int)ErrorCode.OperationNotSupported;
            }
        }
        /// <summary>
        /// This Function stops recording the video streams
        /// </summary>
        /// <returns>Returns 0 if successful if not it return an error code</returns>
        public int StopRecordingToFile()
        {
            // Stopping has the same slow-TCP restriction as starting but skips the connection
            // check; the stop request carries empty strings.
            if (displayStreamType == StreamType.TCPSlowLiveReverse || displayStreamType == StreamType.TCPSlowPlaybackReverse || displayStreamType == StreamType.TCPSlowLive || displayStreamType == StreamType.TCPSlowPlayback)
            {
                return (int)ErrorCode.OperationNotSupported;

            }

            this.COMEventSourceObj.SendEventNew(ISSCCommand.StopRecordingToFile, "", "");

            return (int)ErrorCode.NoError;

        }

        /// <summary>
        /// This Function closes the filhandle file that was opened for recording the video streams
        /// </summary>
        /// <returns>Returns 0 if successful else negative value</returns>
        public int CloseFile()
        {
            return (int)ErrorCode.NoError;
        }



        #region Boundary Management Methods
        #region Events and members

        public event VideoInputEventDelegate VideoInputEvent;

        public event Action<IDeviceResponse<IVideoStreamStatus>> VideoStreamStatusEvent;

        public event Action<IDeviceResponse<IRecordStatus>> RecordEvent;


        #endregion

        #region Methods

        /// <summary>
        /// Callback entry for integer-valued notifications from the display component. Unhandled
        /// commands, and most handled ones, return NoError (0); IsInterfaceValid and GetDeviceType
        /// return their own values.
        /// </summary>
        public int GenFunction(ISSCCommand Command, int Value1, int Value2)
        {
            switch (Command)
            {
                case ISSCCommand.IsInterfaceValid://this funtion is upfront take seprate response even after build graph is completed
                    //this one can be called
                    if (displayControlConnectionIsActive)
                    {
                        return 0;//not possible
                    }
                    else
                    {
                        displayControlConnectionIsActive = true;
                        return 1;//possible
                    }

                // PauseStream and UnPauseStream share one body and differ only in
                // ThrottleDirection: 0 for pause, 1 for unpause. The message goes on the separate
                // ThrottleCommand queue.
                case ISSCCommand.PauseStream:

                case ISSCCommand.UnPauseStream:
                    PelvetroStreamMessage req = new PelvetroStreamMessage();

                    if (Command == ISSCCommand.PauseStream)
                        req.ThrottleDirection = 0;
                    else
                        req.ThrottleDirection = 1;

                    // A throttle message sets no Command, so the command type
                    // QueueVideoControlCommand chooses depends on whatever Command value the
                    // message starts with.
                    req.Type = StreamControlMessageTypes.eS_ThrottleStream;
                    QueueVideoControlCommand(req, VideoQueueType.ThrottleCommand, false, "");
                    break;

                case ISSCCommand.GetDeviceType:
                    return Convert.ToInt32(connectionInstance.UnitType);

                // Settings replies are assembled in order: bitrate and frame rate are stored, and
                // only the resolution callback completes and publishes the set.
                case ISSCCommand.SetBitrate:
                    this.videoStreamSettings.BitRate = Value1;
                    break;

                case ISSCCommand.SetFrameRate:
                    this.videoStreamSettings.FrameRate = Value1;
                    break;

                case ISSCCommand.SetResolution:
                    this.videoStreamSettings.Resolution = Value1;
                    {
                        if (StreamSettingsReceived != null)
                        {
                            // The published settings carry the token stored by GetStreamSettings.
                            StreamSettingsReceived(new DeviceResponse<IStreamSettings>((IStreamSettings)videoStreamSettings, connectionInstance.UnitIPAddress, videoStreamSettings.RequestToken));
                        }
                    }
                    // Replacing the object discards that token, so values that arrive after this
                    // and before the next GetStreamSettings go to a settings object with no
                    // request token.
                    this.videoStreamSettings = new StreamSettings();
                    break;

                // Completes the handshake that OpenVideoSession waits for: the result and listen
                // port are stored before the wait handle is signalled.
                case ISSCCommand.BuildGraphResult: //event sent by display control,tells us what the build graph result was
                    displayControlResult = Value1;
                    displayControlListenPort = Value2;
                    eWaitHandle.Set();
                    break;

                case ISSCCommand.IFrameDisplayed: //event sent when the next iframe  is being displayed
                    //further actions taken if required
                    if (streamingMode == StreamingType.TCPSlowUnicast || streamingMode == StreamingType.TCPSlowRevMulticast)
                        keyMapper.StepState();
                    break;


                // The display component reports recording start and completion with Value1. Each
                // becomes a RecordStatus of STARTED or COMPLETED, raised through RecordEvent with
                // recordToken as the request token.
                case ISSCCommand.StartRecordingToFile:
                    if (RecordEvent != null)
                    {
                        ProtocolMessageMap map = new ProtocolMessageMap();
                        map.CommandType = CommandTypes.Recording;
                        map.IsInternalRequest = false;
                        map.RequestToken = recordToken;
                        IRecordStatus status = new RecordStatus(RecordingStatusType.STARTED, Value1);
                        DeviceResponse<IRecordStatus> response = Utility.ConstructResponseMapping(new DeviceResponse<IRecordStatus>(), status, map, connectionInstance);
                        RecordEvent(response);
                    }
                    break;
                case ISSCCommand.RecordingComplete:
                    if (RecordEvent != null)
                    {
                        ProtocolMessageMap map = new ProtocolMessageMap();
                        map.CommandType = CommandTypes.Recording;
                        map.IsInternalRequest = false;
                        map.RequestToken = recordToken;
                        IRecordStatus status = new RecordStatus(RecordingStatusType.COMPLETED, Value1);
                        DeviceResponse<IRecordStatus> response = Utility.ConstructResponseMapping(new DeviceResponse<IRecordStatus>(), status, map, connectionInstance);
                        RecordEvent(response);
                    }
                    break;

            }
            return (int)ErrorCode.NoError;

        }

        /// <summary>
        /// String-valued callbacks are accepted and ignored.
        /// </summary>
        public int GenFunctionNew(ISSCCommand Command, string Value1, string Value2)
        {
            return (int)ErrorCode.NoError;
        }

        /// <summary>
        /// Only GetTimeStamp is handled; it stores Value1 as the current playout time.
        /// </summary>
        public int GenFunctionLong(ISSCCommand Command, Int64 Value1, Int64 Value2)
        {
            switch (Command)
            {
                case ISSCCommand.GetTimeStamp:
                    PlayoutTime = Value1;
                    break;
            }

            return (int)ErrorCode.NoError;
        }


        /// <summary>
        /// Exposes the same event source this object sends through, so the display side can attach
        /// to it.
        /// </summary>
        public clsStreamCOMEventSource GetEventObject()
        {
            return this.COMEventSourceObj;
        }


        #endregion

        #endregion
        #endregion

        #region Private Methods

        /// <summary>
        /// Updates CurrentState from the event and then publishes it. ConnectionSuccess opens the
        /// stream; the error, loss, Connected and ConnectionFailed events mark it failed; any other
        /// event leaves the state as it is.
        /// </summary>
        internal void SendInterfaceEvent(StreamEventTypes e, ProtocolMessageMap map)
        {
            if (e == StreamEventTypes.ConnectionSuccess)
            {
                // Both branches set the flag to true, so ConnectionSuccess always leaves message
                // transfer allowed.
                if (allowMessageTransfer == false)
                {
                    allowMessageTransfer = true;
                }
                else
                {
                    allowMessageTransfer = true;
                }

                CurrentState = VideoStreamState.eStreamOpened;
            }

            else if (e == StreamEventTypes.Error || e == StreamEventTypes.FileError || e == StreamEventTypes.NetworkError || e == StreamEventTypes.LostSignal || e == StreamEventTypes.Connected || e == StreamEventTypes.ConnectionFailed)
            {
                CurrentState = VideoStreamState.eStreamOpenFailed;
            }

            if (VideoStreamStatusEvent != null)
            {
                // With no map, an empty ProtocolMessageMap is used, so the response carries no
                // request token.
                if (map != null)
                {
                    VideoStreamStatusEvent(Utility.ConstructResponseMapping(new DeviceResponse<IVideoStreamStatus>(), new VideoStreamStatus(e, cameraNumber), map, connectionInstance));
                }
                else
                {
                    VideoStreamStatus status = new VideoStreamStatus(e, cameraNumber);
                    DeviceResponse<IVideoStreamStatus> response = new DeviceResponse<IVideoStreamStatus>();
                    ProtocolMessageMap mapp = new ProtocolMessageMap();
                    IDeviceResponse<IVideoStreamStatus> responsee = Utility.ConstructResponseMapping(response, status, mapp, connectionInstance);
                    VideoStreamStatusEvent(responsee);
                }
            }
        }

        /// <summary>
        /// Translates a stream control command to the display command of the same name. eUnPause
        /// and any other unlisted value fall to StopPlay.
        /// </summary>
        internal ISSCCommand MapToDisplayCommand(StreamControlCommand Command)
        {

            switch (Command)
            {
                case StreamControlCommand.ePause:

                    return ISSCCommand.Pause;

                case StreamControlCommand.ePlayBackward:

                    return ISSCCommand.PlayBackward;

                case StreamControlCommand.ePlayForward:

                    return ISSCCommand.PlayForward;

                case StreamControlCommand.eSingleStepBackwards:

                    return ISSCCommand.SingleStepBackwards;

                case StreamControlCommand.eSingleStepForward:

                    return ISSCCommand.SingleStepForward;

                case StreamControlCommand.eStopPlay:

                    return ISSCCommand.StopPlay;

                default:

                    return ISSCCommand.StopPlay;


            }
        }

        #region Queue Requests
        /// <summary>
        /// Queue a command in to be executed.
        /// </summary>
        /// <param name="Command">Requested command</param>
        /// <param name="Time">SearchTime</param>
        /// <param name="Speed">Speed Multiplier</param>
        /// <param name="isTimeStamp">Specify whether its a TimeStamp event.</param>
        /// <param name="isSSF">Specify whether its a frame Advance/Frame rewind.</param>
        /// <param name="requestToken">Request Token.</param>
        /// <returns>Returns 0 if successful if not it return an error code</returns>
        private Int64 QueueVideoRequestCommand(StreamControlCommand Command, Int64 Time, Int64 Speed, Boolean isTimeStamp, Boolean isSSF, object requestToken)
        {
            if (streamingMode == StreamingType.TCPSlowUnicast || streamingMode == StreamingType.TCPSlowRevMulticast)
            {
                PelvetroStreamMessage req = new PelvetroStreamMessage();
                req.Command = Command;
                req.SearchTime = Time;
                req.Speed = Convert.ToInt32(Speed);
                // keyMapper receives the request before it is queued.
                keyMapper.Start(req);
                QueueVideoControlCommand(req, VideoQueueType.ControlCommand, false, requestToken);
                return 0;
            }
            else
            {
                // A forward play at a nonzero speed is preceded by an internal stop. For example,
                // Forward(2) queues eStopPlay at speed 2 and then ePlayForward at speed 2.
                if (Command == StreamControlCommand.ePlayForward && Speed != 0)//this is to try to eliminate and ssf... a play forward speed 1 always imediatly followed a pause from ssf.
                {
                    PelvetroStreamMessage PlayReq = new PelvetroStreamMessage();

                    PlayReq.Command = StreamControlCommand.eStopPlay;
                    PlayReq.SearchTime = 0;
                    PlayReq.Speed = Convert.ToInt32(Speed);
                    // The lead-in is marked internal (true), while the caller's own command below
                    // is not.
                    QueueVideoControlCommand(PlayReq, VideoQueueType.ControlCommand, true, requestToken);
                }
                else if (Command == StreamControlCommand.ePlayBackward || Command == StreamControlCommand.eSingleStepBackwards || Command == StreamControlCommand.eSingleStepForward || (isTimeStamp && Command == StreamControlCommand.ePlayForward) || (Command == StreamControlCommand.ePlayForward && Speed != 0))
                {
                    PelvetroStreamMessage PlayReq = new PelvetroStreamMessage();

                    PlayReq.Command = StreamControlCommand.ePause;
                    PlayReq.SearchTime = 0;
                    PlayReq.Speed = Convert.ToInt32(Speed);
                    QueueVideoControlCommand(PlayReq, VideoQueueType.ControlCommand, true, requestToken);
                }

                PelvetroStreamMessage req = new PelvetroStreamMessage();

                req.Command = Command;
                req.SearchTime = Time;
                req.Speed = Convert.ToInt32(Speed);
                req.FieldAdvance = isSSF;
                req.TimeStamp = isTimeStamp;
                QueueVideoControlCommand(req, VideoQueueType.ControlCommand, false, requestToken);
                return 0;
            }
        }

        /// <summary>
        /// Queues a Video Stream Control command
        /// </summary>
        /// <param name="streamMessage">Stream control message</param>
        /// <param name="queuetype">Queue the message goes to</param>
        /// <param name="isInternal">Specify whether its an internal request.</param>
        /// <param name="requestToken">Request Token.</param>
        private void QueueVideoControlCommand(PelvetroStreamMessage streamMessage, VideoQueueType queuetype, bool isInternal, object requestToken)
        {
            MessageRequest messageRequest = new MessageRequest();
            byte[] messageMapping = MessageMapping.VideoStreamControlMessage;
            // A Command that matches no case below keeps this PlayBack_Pause default.
            RequestCommandType commandType = RequestCommandType.PlayBack_Pause;

            if (streamMessage.Type == StreamControlMessageTypes.eS_CloseStream)
            {
                commandType = RequestCommandType.Close_Specific_Stream;
                messageMapping = MessageMapping.CloseVideoStream;
            }
            else
            {
                switch (streamMessage.Command)
                {
                    case StreamControlCommand.ePause:
                        commandType = RequestCommandType.PlayBack_Pause;
                        messageMapping = MessageMapping.VideoStreamControlMessage;
                        break;

                    case StreamControlCommand.ePlayBackward:
                        commandType = RequestCommandType.PlayBack_PlayBackward;
                        messageMapping = MessageMapping.VideoStreamControlMessage;
                        break;

                    case StreamControlCommand.ePlayForward:
                        commandType = RequestCommandType.PlayBack_PlayForward;
                        messageMapping = MessageMapping.VideoStreamControlMessage;
                        break;

                    case StreamControlCommand.eSingleStepBackwards:
                        commandType = RequestCommandType.PlayBack_SingleStepBackward;
                        messageMapping = MessageMapping.VideoStreamControlMessage;
                        break;

                    case StreamControlCommand.eSingleStepForward:
                        commandType = RequestCommandType.PlayBack_SingleStepForward;
                        messageMapping = MessageMapping.VideoStreamControlMessage;
                        break;

                    case StreamControlCommand.eStopPlay:
                        commandType = RequestCommandType.PlayBack_Stop;
                        messageMapping = MessageMapping.VideoStreamControlMessage;
                        break;

                    case StreamControlCommand.eUnPause:
                        commandType = RequestCommandType.PlayBack_UnPause;
                        messageMapping = MessageMapping.VideoStreamControlMessage;
                        break;
                }
            }

            // The return value is not kept; the messageRequest instance passed in is the one that
            // gets queued.
            Utility.ConstructMessageRequest(messageRequest,
                                                 null,
                                                 messageMapping,
                                                 CommandTypes.Video,
                                                 commandType,
                                                 1,
                                                 false,
                                                 requestToken);
            messageRequest.Parameter = new VideoStreamParameter(cameraNumber, streamMessage, queuetype);

            connectionInstance.DeviceRequestHandler.AddToRequestMessage(messageRequest);
        }
        #endregion

        /// <summary>
        /// Has the same file rules as OpenFileToRecord but answers true or false and does not store
        /// the path.
        /// </summary>
        private bool CreateFiletoRecord(string filePath, bool overwriteIfExists)
        {
            //if file exists delete or exit with error
            if (System.IO.File.Exists(filePath))
            {
                if (overwriteIfExists)
                {
                    System.IO.File.Delete(filePath);
                }
                else
                {
                    return false;
                }
            }
            else
            {
                int separatorIndex = filePath.LastIndexOf(@"\");
                if (separatorIndex > 0)
                {
                    String Path = filePath.Substring(0, separatorIndex);
                    try
                    {
                        //create directory if it does not exist
                        if (!System.IO.Directory.Exists(Path))
                        {
                            System.IO.Directory.CreateDirectory(Path);
                        }
                    }
                    catch
                    {
                        return false;
                    }
                }

            }

            return true;
        }

        /// <summary>
        /// Gets the supported playback speeds.
        /// </summary>
        public IEnumerable<int> GetSupportedSpeedMultiplierIds()
        {
            // Returns the connection's speed ids as they are. GetSpeedMultiplierAmount converts an
            // id to its multiplier.
            return this.connectionInstance.PlaybackSpeeds;
        }

        /// <summary>
        /// Gets the speed multiplier represented by the specified id.
        /// </summary>
        public Single GetSpeedMultiplierAmount(int speedMultiplierId)
        {
            // Returns -1 when the device is disconnected; otherwise the conversion is left to
            // Utility.
            Single errorSpeedMultiplier = -1;
            if (connectionInstance.IsDeviceConnected)
            {
                return Utility.GetSpeedMultiplierAmount(speedMultiplierId);
            }
            return errorSpeedMultiplier;
        }

        public int Rewind(int speedMultiplierId)
        {
            if (!connectionInstance.IsDeviceConnected)
            {
                return (int)ErrorCode.ConnectionClosed;
            }

            // Unlike Forward, Rewind does not reject a negative speed id.
            if (!(connectionInstance.unitCapabilites.RecordedRewind))
            {
                return (int)ErrorCode.OperationNotSupported;
            }
            object requestToken = "";
            if (streamingMode == StreamingType.TCPSlowUnicast || streamingMode == StreamingType.TCPSlowRevMulticast)
            {
                QueueVideoRequestCommand(StreamControlCommand.ePlayBackward, 0, speedMultiplierId, false, false, requestToken);
            }
            else
            {
                // Only a repeated rewind skips the timestamp flag. Any other previous transition
                // sends the backward play with isTimeStamp true.
                if (this.PreviousState == StateTrasition.eRewind)
                {
                    this.PreviousState = StateTrasition.eRewind;
                    QueueVideoRequestCommand(StreamControlCommand.ePlayBackward, 0, speedMultiplierId, false, false, requestToken);
                }
                else
                {
                    this.PreviousState = StateTrasition.eRewind;
                    QueueVideoRequestCommand(StreamControlCommand.ePlayBackward, 0, speedMultiplierId, true, false, requestToken);
                }
            }
            return (int)ErrorCode.NoError;
        }

        public int Forward(int speedMultiplierId)
        {
            if (!connectionInstance.IsDeviceConnected)
            {
                return (int)ErrorCode.ConnectionClosed;
            }

            if (!(connectionInstance.unitCapabilites.RecordedFastForward))
            {
                return (int)ErrorCode.OperationNotSupported;
            }

            if (speedMultiplierId < 0)
            {
                return (int)ErrorCode.InValidArgument;
            }

            object requestToken = "";

            if (streamingMode == StreamingType.TCPSlowUnicast || streamingMode == StreamingType.TCPSlowRevMulticast)
            {
                QueueVideoRequestCommand(StreamControlCommand.ePlayForward, 0, speedMultiplierId, false, false, requestToken);
            }
            else
            {
                // Forward resumes without the timestamp flag after a forward step, a pause or an
                // earlier forward; any other previous transition sets it.
                if (this.PreviousState == StateTrasition.eSingleStepForward || this.PreviousState == StateTrasition.ePause || this.PreviousState == StateTrasition.eForward)
                {
                    this.PreviousState = StateTrasition.eForward;
                    QueueVideoRequestCommand(StreamControlCommand.ePlayForward, 0, speedMultiplierId, false, false, requestToken);
                }
                else
                {
                    this.PreviousState = StateTrasition.eForward;
                    QueueVideoRequestCommand(StreamControlCommand.ePlayForward, 0, speedMultiplierId, true, false, requestToken);
                }
            }

            return (int)ErrorCode.NoError;
        }

        public int UnPause()
        {
            if (!connectionInstance.IsDeviceConnected)
            {
                return (int)ErrorCode.ConnectionClosed;
            }

            if (!(connectionInstance.unitCapabilites.RecordedPlay))
            {
                return (int)ErrorCode.OperationNotSupported;
            }
            object requestToken = "";

            this.PreviousState = StateTrasition.ePlay;
            // At speed 0 and without the timestamp flag, this queues a single play-forward with no
            // pause or stop ahead of it in the normal modes.
            QueueVideoRequestCommand(StreamControlCommand.ePlayForward, 0, 0, false, false, requestToken);

            return (int)ErrorCode.NoError;
        }

        public int FieldAdvance()
        {
            if (!connectionInstance.IsDeviceConnected)
            {
                return (int)ErrorCode.ConnectionClosed;
            }

            if (!(connectionInstance.unitCapabilites.RecordedFrameAdvance))
            {
                return (int)ErrorCode.OperationNotSupported;
            }
            object requestToken = "";

            if (streamingMode == StreamingType.TCPSlowUnicast || streamingMode == StreamingType.TCPSlowRevMulticast)
            {
                QueueVideoRequestCommand(StreamControlCommand.eSingleStepForward, 0, 0, false, false, requestToken);
            }
            else
            {
                // The field advance is sent with FieldAdvance set. It also sets TimeStamp unless
                // the stream was stepping forward, paused or playing; either way
                // QueueVideoRequestCommand queues an internal pause first.
                if (this.PreviousState == StateTrasition.eSingleStepForward || this.PreviousState == StateTrasition.ePause || this.PreviousState == StateTrasition.ePlay)
                {
                    QueueVideoRequestCommand(StreamControlCommand.eSingleStepForward, 0, 0, false, true, requestToken);
                }
                else
                {
                    QueueVideoRequestCommand(StreamControlCommand.eSingleStepForward, 0, 0, true, true, requestToken);
                }
                // PreviousState is updated after the command is queued, so the check above sees
                // the transition that came before this call.
                this.PreviousState = StateTrasition.eSingleStepForward;
            }
            return (int)ErrorCode.NoError;
        }

        public int FieldReverse()
        {
            if (!connectionInstance.IsDeviceConnected)
            {
                return (int)ErrorCode.ConnectionClosed;
            }

            if (!(connectionInstance.unitCapabilites.RecordedFrameReverse))
            {
                return (int)ErrorCode.OperationNotSupported;
            }
            object requestToken = "";

            if (streamingMode == StreamingType.TCPSlowUnicast || streamingMode == StreamingType.TCPSlowRevMulticast)
            {
                QueueVideoRequestCommand(StreamControlCommand.eSingleStepBackwards, 0, 0, false, false, requestToken);
            }
            else
            {
                // Reverse steps never set FieldAdvance. Only a repeated reverse step omits the
                // timestamp flag.
                if (this.PreviousState == StateTrasition.eSingleStepBackward)
                {
                    QueueVideoRequestCommand(StreamControlCommand.eSingleStepBackwards, 0, 0, false, false, requestToken);
                }
                else
                {
                    QueueVideoRequestCommand(StreamControlCommand.eSingleStepBackwards, 0, 0, true, false, requestToken);
                }
                this.PreviousState = StateTrasition.eSingleStepBackward;
            }
            return (int)ErrorCode.NoError;
        }

        public int GoToTimeStamp(DateTime dateTime)
        {
            if (!connectionInstance.IsDeviceConnected)
            {
                return (int)ErrorCode.ConnectionClosed;
            }

            if (!(connectionInstance.unitCapabilites.RecordedPlay))
            {
                return (int)ErrorCode.OperationNotSupported;
            }
            object requestToken = "";
            // The target is turned into an offset from the fixed epoch written here, using
            // Utility.DateDiff, and that offset travels as the play request's SearchTime.
            Int64 TimeDiff = Utility.DateDiff(new DateTime(1960, 1, 1), dateTime);

            //this is for mpeg streamer issue of no data in playback
            this.PreviousState = StateTrasition.ePause;
            // Two messages are queued: a plain pause, then a play-forward at speed 0 carrying the
            // search time. Neither gets a lead-in, since isTimeStamp is false and the speed is 0.
            QueueVideoRequestCommand(StreamControlCommand.ePause, 0, 0, false, false, requestToken);

            this.PreviousState = StateTrasition.ePlay;
            QueueVideoRequestCommand(StreamControlCommand.ePlayForward, TimeDiff, 0, false, false, requestToken);

            return (int)ErrorCode.NoError;
        }

        /// <summary>
        /// Raises VideoInputEvent only when a handler is attached; with no handler the event is
        /// dropped.
        /// </summary>
        internal void RaiseAsyncEvent(AsyncVideoEventType asyncEventType, IVideoEventMetaData metaData)
        {
            if (this.VideoInputEvent != null)
                this.VideoInputEvent(asyncEventType, metaData);
        }

        /// <summary>
        /// Perform clean up tasks.
        /// </summary>
        public void CleanUp()
        {
            // The wait handle is closed and set to null, so CleanUp must be the last call; a later
            // OpenVideoSession would dereference the null handle.
            if (eWaitHandle != null)
            {
                eWaitHandle.Close();
                eWaitHandle = null;
            }

            if (COMEventSourceObj != null)
            {
                // Only the reference is dropped, so later calls that send through the event source
                // would fail on null.
                COMEventSourceObj = null;
            }
        }

        #endregion
    }
}
