/*
 * Holds one TCP session to a recording device and turns API calls into protocol requests queued on
 * DeviceRequestHandler; results reach callers as the public events raised by RaiseEvents. Connect
 * opens the socket, and the socket's connected event creates the request and response handlers and
 * queues a connect request carrying a priority byte and the encoded password. A successful connect
 * response marks the session connected and queues an internal status request. The reply to that
 * request fills firmware, model, channel counts, capabilities and stream objects, and only then is
 * ConnectStatus fired. Command methods return 2 when not connected, 1 when the unit lacks the
 * capability, 3 for a bad argument, 4 when busy or when a similar request is pending, and 0 once
 * accepted; Cleanup resets the per-session state on every disconnect, on several socket errors and
 * from Dispose.
 */
#region

using System;
using System.Collections.Generic;
using System.Net;
using System.Xml;
using BridaFen.PelvetroSDK2.API;
using BridaFen.PelvetroSDK2.GenericConfigParser;
using BridaFen.PelvetroSDK2.TeltaLin.FilterCriteria;
using BridaFen.PelvetroSDK2.TeltaLin.Helpers;
using BridaFen.PelvetroSDK2.TeltaLin.Implementation;
using BridaFen.PelvetroSDK2.TeltaLin.Messages;
using BridaFen.PelvetroSDK2.TeltaLin.MessageQueues;
using BridaFen.PelvetroSDK2.TeltaLin.Parameters;
using BridaFen.PelvetroSDK2.Utilities;
using BridaFen.PelvetroSDK2.Utilities.Data;
using BridaFen.PelvetroSDK2.Utilities.DeviceConfig;
using BridaFen.PelvetroSDK2.Utilities.Exceptions.PelvetroSuiteExceptions;
using BridaFen.PelvetroSDK2.Utilities.Logging;
using DeviceCapabilities = BridaFen.PelvetroSDK2.TeltaLin.Parameters.DeviceCapabilities;

#endregion

namespace BridaFen.PelvetroSDK2.TeltaLin
{
    /// <summary>
    /// Represents an ADSP, PelvetroDec or PelvetroSafe device(s). Provides a set of API for establishing and managing connection to and from the device.
    /// Provides methods for configuring the device, searching for recorded video based on various criteria, retrieving log information, and performing device management operations.
    /// </summary>
    public class DeviceConnection : IRecorder, ICodec, ICamera, IDevice, IConfiguration, IDisposable
    {
        #region Variable Initialisations

        /// <summary>
        /// Firmware version text taken from the status reply in RetrieveDeviceInformation. It feeds
        /// the channel-count, playback-speed and capability lookups, and the version comparisons
        /// that decide which extra internal requests are queued. Cleanup resets it to empty.
        /// </summary>
        internal string FirmWareVersion = string.Empty;
        /// <summary>
        /// Request side of the session. It is created in InitializeHandlers once the socket reports
        /// connected, and Cleanup sets it to null. Every command method queues through it, and they
        /// reach it only after the isDeviceConnected guard, which turns true only in RaiseEvents
        /// when a connect response reports Success.
        /// </summary>
        internal RequestHandler DeviceRequestHandler;
        /// <summary>
        /// Response side, created right after DeviceRequestHandler and torn down with it in
        /// Cleanup. Its MessageMapping list is what LookForRequestResponseMapping and
        /// RemoveSearchResponseMapping scan.
        /// </summary>
        internal ResponseHandler DeviceResponeHandler;
        /// <summary>
        /// Capability set read by the command guards (UploadFirmware, GetLogEntries, SearchMotion
        /// and so on). RetrieveDeviceInformation fills it when it is still null after the first
        /// status reply, GetCapabilities() replaces it, and Cleanup clears it.
        /// </summary>
        internal IDeviceCapabilites unitCapabilites;
        /// <summary>
        /// Most recent DeviceCapabilities built here. GetCapabilities(ConnectionType) rebuilds only
        /// this field, so a set built for another connection type goes to the caller without
        /// changing what the command guards read from unitCapabilites.
        /// </summary>
        private DeviceCapabilities capabilities;
        /// <summary>
        /// Becomes true in RaiseEvents when the connect response reports Success, before the status
        /// reply arrives. Commands can therefore be queued while firmware, model and streams are
        /// still being filled in. Disconnect and Cleanup set it back to false.
        /// </summary>
        private bool isDeviceConnected;

        #endregion

        #region private variables

        /// <summary>
        /// Set by the socket's event type 0. Disconnect calls socketHandler.Disconnect only while
        /// this is true, and clears it afterwards.
        /// </summary>
        private bool isSocketConnected;
        /// <summary>
        /// Token passed to Connect. It is copied onto the connect response and its ConnectStatus
        /// data, onto the internal status request, the Offline response, and the DisConnected event
        /// after a remote close. Cleanup resets it to an empty string, so any code that needs it
        /// must read it before Cleanup runs.
        /// </summary>
        private object connectRequestToken = string.Empty;
        private TCPClient socketHandler;
        private string user = string.Empty;
        internal DiskAnalysis diskAnalysisInstance;
        internal ConfigParameter ConfigParameters;
        internal string deviceTemplate = string.Empty;
        /// <summary>
        /// Response built when GetConfiguration is answered from the cached configdata; Cleanup
        /// drops it.
        /// </summary>
        private DeviceResponse<string> configResponse;
        /// <summary>
        /// Connect result held back after a Success response until the internal status reply has
        /// filled in the device details. The StatusReceived branch of RaiseEvents then hands it to
        /// ConnectStatus. Connect clears it so that an earlier result cannot be replayed.
        /// </summary>
        private ConnectResponse fireStatus;
        /// <summary>
        /// Set by RetrieveDeviceInformation from the unit type and the firmware version. When it is
        /// true, an internal request for block Constants.VideoControlBlockNumber is queued. Cleanup
        /// clears it.
        /// </summary>
        private bool isReverseTCPSupported;
        /// <summary>
        /// Decided like isReverseTCPSupported. When it is true, an internal advanced status request
        /// is queued after the first status reply.
        /// </summary>
        private bool isAdvDiagnosticsSupported;
        /// <summary>
        /// Set only when the socket reports a remote close. The DisConnected event raised by that
        /// Disconnect then carries HasError, code 1003 and a message. Disconnect clears it at the
        /// end.
        /// </summary>
        private bool isSocketException;
        /// <summary>
        /// True from the moment the connect request is queued until RaiseEvents processes the
        /// connect response. Cleanup clears it too.
        /// </summary>
        private bool isConnectionProgress;
        /// <summary>
        /// Marks that a status reply was handled this session, so RetrieveDeviceInformation is not
        /// repeated on later replies. Cleanup clears it.
        /// </summary>
        private bool isDiagnosticsReceived;
        private bool isAdvancedDiagnosticsReceived;
        /// <summary>
        /// Set in RaiseEvents when a VideoControlPortReceived event is routed there; Cleanup clears
        /// it.
        /// </summary>
        private bool isVideoControlPortReceived;

        /// <summary>
        /// Configuration blocks that SetConfiguration passes to ProtocolRawData.SendComboBlockData,
        /// together with configdata, byteArraylength and startIndex. Cleanup nulls configblock and
        /// configdata.
        /// </summary>
        internal ConfigBlock[] configblock;

        /// <summary>
        /// Raw configuration bytes. Besides being sent by SetConfiguration, RequestConfiguration
        /// turns them back into XML with ResponseParserUtility.ParseConfigBlockData when the caller
        /// does not ask to load from the unit.
        /// </summary>
        internal byte[] configdata;

        internal int startIndex;

        internal int byteArraylength;

        internal int VideoControlPort = 5858;
        /// <summary>
        /// Playback speed ids, replaced by RetrieveDeviceInformation with Utility.GetSupportedIds
        /// for the firmware, model and unit type. GetSupportedSpeedMultiplierIds returns this list
        /// object itself, so a caller holding an older list does not see the replacement.
        /// </summary>
        internal List<int> PlaybackSpeeds = new List<int>();

        /// <summary>
        /// Configuration converter called by SetConfiguration; Cleanup sets it to null.
        /// </summary>
        internal ConfigurationUtil pelvetroConf;

        internal int deviceUsersCount;

        /// <summary>
        /// Analog channel count that Utility.GetAnalogChannelCount derives from the status reply.
        /// GetDataTemplate passes it to the template lookup.
        /// </summary>
        internal int analogChannelCount;

        /// <summary>
        /// Records whether the search type of the last StartVideoSearch call is supported. It
        /// starts false, so GetNextSearchResults returns 1 until a supported search has been
        /// started. Cleanup does not reset it.
        /// </summary>
        internal bool IsSearchTypeSupported;
        /// <summary>
        /// Per-session list of VideoStream objects. CreateStreamObjects builds it once, and Cleanup
        /// tears it down after calling CleanUp on each stream.
        /// </summary>
        internal VideoInputEnum StreamInterfaces;

        /// <summary>
        /// Plain password set by the caller. The socket connected handler turns it into a long with
        /// Utility.EncodePassword for the connect request.
        /// </summary>
        private string ethernetPassword;
        private string deviceIPAddress;
        /// <summary>
        /// Backs ChannelCount. A value the caller sets before connecting is kept, because
        /// RetrieveDeviceInformation fills it only while it is zero. Cleanup does not reset it, so
        /// the count from one session stays for the next.
        /// </summary>
        private int numberOfCameras;
        /// <summary>
        /// Backs ModelName. The status reply fills it, and Cleanup sets it to empty.
        /// </summary>
        private string unitModelName;
        /// <summary>
        /// Connection priority stored by Connect. The socket connected handler maps it to the
        /// priority byte of the connect request.
        /// </summary>
        private ConnectionType priorityType;
        /// <summary>
        /// Unit type taken from the connect response in RaiseEvents. It selects the stream count,
        /// the firmware version checks and the capability set.
        /// </summary>
        private DeviceType unit_type;
        private int m_codecMode;
        private VideoStandardType videoStandard;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceConnection"></see> class.
        /// </summary>
        public DeviceConnection()
        {
            // The socket is created here so that its event handlers are wired before the first
            // Connect. Connect creates it again only when Disconnect has set it to null.
            InitializeSocket();
        }

        #endregion

        #region Public Properties

        public string UserName
        {
            get { return user; }
        }

        public string Password
        {
            get { return ethernetPassword; }
            set { ethernetPassword = value; }
        }

        public string UnitIPAddress
        {
            get { return deviceIPAddress; }
            set { deviceIPAddress = value; }
        }

        public int ChannelCount
        {
            get { return numberOfCameras; }
            set { numberOfCameras = value; }
        }

        public string ModelName
        {
            get { return unitModelName; }
            set { unitModelName = value; }
        }

        public ConnectionType ConnectionPriorty
        {
            get { return priorityType; }
            set { priorityType = value; }
        }

        public DeviceType UnitType
        {
            get { return unit_type; }
            set { unit_type = value; }
        }

        public bool IsDeviceConnected
        {
            get { return isDeviceConnected; }
        }

        public int CodecMode
        {
            get { return m_codecMode; }
            set { m_codecMode = value; }
        }

        public VideoStandardType VideoStandard
        {
            get { return videoStandard; }
            set { videoStandard = value; }
        }

        #endregion

        #region Events

        public event Action<IDeviceResponse> TimedOut;

        public event Action<IDeviceResponse<ILogData>> LogDataReceived;

        public event Action<IDeviceResponse<IDiagnostics>> StatusReceived;

        public event Action<IDeviceResponse<IAdvancedDignostics>> AdvancedStatusReceived;

        /// <summary>
        /// Invoked with the IP address as sender by Disconnect, and with the request token as
        /// sender from RaiseEvents, which StopVideoSearch goes through.
        /// </summary>
        public event EventHandler<DeviceCommandArgs> GenericACKEventHandler;

        public event DeviceEventDelegate DeviceEvent;

        /// <summary>
        /// Receives connect results. Connect sends InvalidIPAddress and PriorityNotSupported, the
        /// socket handler sends Offline when the socket cannot connect, and a refused connect
        /// response is forwarded at once. A successful result is sent only after the first internal
        /// status reply.
        /// </summary>
        public event Action<IConnectResponse> ConnectStatus;

        /// <summary>
        /// Raised by the public Disconnect, by a remote socket close (with error details), and by
        /// RaiseEvents for SDKEventType.DisConnected.
        /// </summary>
        public event Action<IDeviceResponse> DisConnected;

        /// <summary>
        /// Raised through RaiseEvents. RequestConfiguration also raises it synchronously, inside
        /// the GetConfiguration call, when it answers from the cached configdata.
        /// </summary>
        public event Action<IDeviceResponse<string>> ConfigurationDataReceived;

        public event Action<IDeviceResponse<ISearchResult[]>> SearchResultsReceived;

        public event Action<IDeviceResponse<ISnapShotRawData>> FrameRawDataReceived;

        #endregion

        #region Public Methods

        /// <summary>
        /// Starts a new session and returns at once. It gives 0 when the socket connect was issued,
        /// 3 for an invalid address and 4 for ConnectionType.Priority3. Each failure is also
        /// reported through ConnectStatus. After a 0, the outcome follows later: the socket
        /// connected event queues the connect request, and ConnectStatus fires once the connect
        /// response and the first status reply are both in.
        /// </summary>
        public int Connect(string ipAddress, int port, ConnectionType priority, object requestToken)
        {
            // Tears down any previous session with the internal flag set, so no DisConnected or
            // ACK event fires for it. Cleanup, run inside it, drops the handlers, capabilities,
            // streams and previous request token before this attempt stores its own.
            Disconnect(true, requestToken);
            deviceIPAddress = ipAddress;
            // Forgets an earlier connect result so that this session's status reply cannot fire it
            // again.
            fireStatus = null;
            int result = 0;
            if (priority != ConnectionType.Priority3)
            {
                if (isConnectionProgress)
                {
                    if (ConnectStatus != null)
                    {
                        ConnectResponse busyResponse = new ConnectResponse(ConnectResponseType.DeviceBusy, ipAddress, requestToken);
                        ConnectStatus(busyResponse);
                    }
                    Utility.Logging.Add(VerboseLevel.Info,
                                        string.Format("{0}{1}", "Connect Method",
                                                      "Device is already  busy establishing Connection"));
                    return 4;
                }
                if (isDeviceConnected)
                {
                    if (ConnectStatus != null)
                    {
                        ConnectResponse connectedResponse = new ConnectResponse(ConnectResponseType.AlreadyConnected, ipAddress, requestToken);
                        ConnectStatus(connectedResponse);
                    }
                    return 4;
                }
                // Both the address and the port must validate. The port goes through
                // Convert.ToUInt32 first, so a negative port throws OverflowException from that
                // conversion instead of reaching ValidatePort and returning 3.
                if (Utility.ValidateIPAddress(ipAddress) && Utility.ValidatePort(Convert.ToUInt32(port)))
                {
                    // Priority and token are stored only for a valid address, because the socket
                    // connected handler and the connect response read them later.
                    priorityType = priority;
                    connectRequestToken = requestToken;
                    IPAddress address = IPAddress.Parse(deviceIPAddress);
                    if (socketHandler == null)
                    {
                        InitializeSocket();
                    }
                    // A return of 0 after this only means the socket connect was issued. Success
                    // or Offline arrives later through the socket handlers and ConnectStatus.
                    socketHandler.Connect(address, port);
                }
                else
                {
                    result = 3;
                    if (ConnectStatus != null)
                    {
                        ConnectResponse invalidResponse = new ConnectResponse(ConnectResponseType.InvalidIPAddress, deviceIPAddress, requestToken);
                        ConnectStatus(invalidResponse);
                    }
                    ((ILogger)Utility.Logging).Add(VerboseLevel.Exception, new InvalidArgumentException(),
                                                   string.Format("{0}", "Trying to connect divice with invalid IPAddress"));
                }
            }
            else
            {
                // Priority3 is refused with 4 and PriorityNotSupported. By this point the internal
                // Disconnect above has already torn down the previous session.
                result = 4;
                if (ConnectStatus != null)
                {
                    ConnectResponse unsupportedResponse = new ConnectResponse(ConnectResponseType.PriorityNotSupported, deviceIPAddress, requestToken);
                    ConnectStatus(unsupportedResponse);
                }
                ((ILogger)Utility.Logging).Add(VerboseLevel.Exception, new InvalidArgumentException(),
                                               string.Format("{0}", "Connection Priority doesn't support"));
            }
            return result;
        }

        /// <summary>
        /// Runs the same teardown as the internal path, but also raises DisConnected and the
        /// generic ACK with the given token. It always returns 0.
        /// </summary>
        public int Disconnect(object requestToken)
        {
            return Disconnect(false, requestToken);
        }

        /// <summary>
        /// Shared teardown, and its order matters. CloseAllVideoSessions writes through
        /// socketHandler, so it runs before the socket is disconnected and set to null. The events
        /// are raised before the flags are cleared, while isSocketException still tells whether the
        /// close was remote.
        /// </summary>
        internal int Disconnect(bool isInternal, object requestToken)
        {
            isDeviceConnected = false;
            CloseAllVideoSessions();
            // The socket is closed only if it reported connected. A socket that never connected is
            // kept and reused by the next Connect.
            if (isSocketConnected && socketHandler != null)
            {
                socketHandler.Disconnect();
                socketHandler = null;
            }
            if (!isInternal)
            {
                if (DisConnected != null)
                {
                    DeviceResponse disconnectResponse = new DeviceResponse();
                    disconnectResponse.UnitIPAddress = deviceIPAddress;
                    disconnectResponse.RequestToken = requestToken;
                    // Set only by the remote-close path in socketHandler_OnTCPClientException, so
                    // a disconnect the caller asks for reports no error.
                    if (isSocketException)
                    {
                        disconnectResponse.HasError = true;
                        disconnectResponse.ErrorCode = 1003;
                        disconnectResponse.ErrorDetails = string.Format("{0}", "Socket was closed Remotely");
                    }
                    DisConnected(disconnectResponse);
                }
                // Here the sender argument is the IP address, whereas RaiseEvents passes the
                // request token as sender.
                if (GenericACKEventHandler != null)
                {
                    DeviceCommandArgs commandArgs = new DeviceCommandArgs(deviceIPAddress, DeviceCommandType.Disconnect,
                                                                          DateTime.Now, requestToken);
                    GenericACKEventHandler(deviceIPAddress, commandArgs);
                }
            }
            isDeviceConnected = false;
            isSocketConnected = false;
            isSocketException = false;
            // Cleanup runs on every disconnect, internal or not, so handlers, capabilities and
            // stream objects never outlive a disconnect.
            Cleanup();
            return 0;
        }

        /// <summary>
        /// Throws ConnectionException instead of returning a code when not connected.
        /// isDeviceConnected turns true before the first status reply creates the streams, so this
        /// can return null in that gap.
        /// </summary>
        public IVideoInputEnum<IVideoInput> GetVideoInputEnum()
        {
            if (!isDeviceConnected)
            {
                ((ILogger)Utility.Logging).Add(VerboseLevel.Exception, new ConnectionException(),
                                               string.Format("{0}", "The device is not connected to GetVideoInputEnum"));
                throw new ConnectionException();
            }
            return StreamInterfaces;
        }

        /// <summary>
        /// Queues a firmware upload. It returns 2 when not connected, and 1 when UploadFirmware is
        /// not supported or the file cannot be opened. It returns 4 while an upgrade request is
        /// queued or its mapping is still live, since IsSimilarRequestExists looks at both the send
        /// queue and the pending mappings.
        /// </summary>
        public int UpgradeFirmware(string binaryFilePath, object requestToken)
        {
            if (!IsDeviceConnected)
            {
                return 2;
            }
            if (!unitCapabilites.UploadFirmware)
            {
                return 1;
            }
            if (IsSimilarRequestExists(RequestCommandType.Device_Upgrade_Firmware, CommandTypes.DeviceCommands))
            {
                Utility.Log(VerboseLevel.Exception, deviceIPAddress, string.Format("{0}", "Upgrade Firmware"),
                            string.Format("{0}", "Similar Request is Already in Queue"));
                return 4;
            }
            ClipFile firmwareFile = new ClipFile();
            if (firmwareFile.OpenFileRead(binaryFilePath) != 0)
            {
                return 1;
            }
            firmwareFile.OpenFileRead(binaryFilePath);
            MessageRequest request = Utility.ConstructMessageRequest(new MessageRequest(),
                                                                     ProtocolRawData.UpgradeVSRSoftwareMessage(firmwareFile),
                                                                     MessageMapping.UpgradeVSRSoftwareMessage,
                                                                     CommandTypes.DeviceCommands,
                                                                     RequestCommandType.Device_Upgrade_Firmware, 0, true,
                                                                     requestToken);
            // The opened ClipFile is attached to the request as its Instance, so it travels with
            // the queued upgrade message.
            request.Instance = firmwareFile;
            DeviceRequestHandler.AddToRequestMessage(request);
            return 0;
        }

        /// <summary>
        /// Queues a log request. The argument checks run before the connection check, so a bad
        /// range or a negative count returns 3 even when disconnected. Otherwise it returns 2 when
        /// not connected, 1 when GetLogEntries is unsupported and 0 when queued. A count of zero is
        /// allowed, and timeRange is passed to the message even when useTimeRange is false.
        /// </summary>
        public int GetLog(bool useTimeRange, TimeRange timeRange, long count, long index, object requestToken)
        {
            if (useTimeRange)
            {
                if (!Utility.IsValidTimeRange(timeRange))
                {
                    ((ILogger)Utility.Logging).Add(VerboseLevel.Exception, new InvalidArgumentException(),
                                                   string.Format("{0}", "Trying to send Invalid TimeRange"));
                    return 3;
                }
                if (Utility.IsValidTimeRange(timeRange))
                {
                    DateTime endTime = timeRange.EndTime;
                    // Only the year is compared, against the local clock. An end time later in the
                    // current year passes, but one in the next calendar year returns 3 even if it
                    // is only hours ahead.
                    if (endTime.Year > DateTime.Now.Year)
                    {
                        ((ILogger)Utility.Logging).Add(VerboseLevel.Exception, new InvalidArgumentException(),
                                                       string.Format("{0}", "Trying to send Invalid TimeRange"));
                        return 3;
                    }
                }
            }
            if (count < 0)
            {
                ((ILogger)Utility.Logging).Add(VerboseLevel.Exception, new InvalidArgumentException(),
                                               string.Format("{0}", "Count should not be negitive"));
                return 3;
            }
            if (!IsDeviceConnected)
            {
                return 2;
            }
            if (!unitCapabilites.GetLogEntries)
            {
                return 1;
            }
            MessageRequest request = Utility.ConstructMessageRequest(new MessageRequest(),
                                                                     ProtocolRawData.GetLog(timeRange, useTimeRange, count, index, UnitType),
                                                                     MessageMapping.GetLog,
                                                                     CommandTypes.DeviceCommands,
                                                                     RequestCommandType.Device_Get_Log, 0, false,
                                                                     requestToken);
            DeviceRequestHandler.AddToRequestMessage(request);
            return 0;
        }

        /// <summary>
        /// Asks for diagnostics: 2 when disconnected, 1 without GetDiagnostics support. The request
        /// is built with the flag false, unlike the status request RaiseEvents queues after
        /// connecting, which passes true.
        /// </summary>
        public int GetDiagnostics(object requestToken)
        {
            if (!IsDeviceConnected)
            {
                return 2;
            }
            if (!unitCapabilites.GetDiagnostics)
            {
                return 1;
            }
            MessageRequest request = Utility.ConstructMessageRequest(new MessageRequest(),
                                                                     ProtocolRawData.StatusRequest,
                                                                     MessageMapping.StatusRequest,
                                                                     CommandTypes.DeviceCommands,
                                                                     RequestCommandType.Device_Status, 0, false,
                                                                     requestToken);
            DeviceRequestHandler.AddToRequestMessage(request);
            return 0;
        }

        /// <summary>
        /// Same pattern as GetDiagnostics, guarded by GetAdvancedDiagnostics. RaiseEvents passes an
        /// advanced status on to AdvancedStatusReceived only when it is not marked internal.
        /// </summary>
        public int GetAdvancedDiagnostics(object requestToken)
        {
            if (!IsDeviceConnected)
            {
                return 2;
            }
            if (!unitCapabilites.GetAdvancedDiagnostics)
            {
                return 1;
            }
            MessageRequest request = Utility.ConstructMessageRequest(new MessageRequest(),
                                                                     ProtocolRawData.AdvanceStatusMessage,
                                                                     MessageMapping.AdvanceStatusMessage,
                                                                     CommandTypes.DeviceCommands,
                                                                     RequestCommandType.Device_Advanced_Status, 0, false,
                                                                     requestToken);
            DeviceRequestHandler.AddToRequestMessage(request);
            return 0;
        }

        /// <summary>
        /// While connected, rebuilds the capability set from the unit type, ConnectionType.TCP, the
        /// firmware and the model, and makes it the set the command guards read. While
        /// disconnected, it returns the stored set, which is null after Cleanup.
        /// </summary>
        public IDeviceCapabilites GetCapabilities()
        {
            if (isDeviceConnected)
            {
                capabilities = new DeviceCapabilities();
                capabilities.SetCapabilities(unit_type, ConnectionType.TCP, FirmWareVersion, ModelName);
                unitCapabilites = capabilities;
            }
            return unitCapabilites;
        }

        /// <summary>
        /// Builds a capability set for the given connection type but stores it only in
        /// capabilities. unitCapabilites, and so every command guard, stays unchanged. When
        /// disconnected it returns the last set built, which is null after Cleanup.
        /// </summary>
        public IDeviceCapabilites GetCapabilities(ConnectionType priorityType)
        {
            if (isDeviceConnected)
            {
                capabilities = new DeviceCapabilities();
                capabilities.SetCapabilities(unit_type, priorityType, FirmWareVersion, ModelName);
            }
            return capabilities;
        }

        public int RebootDevice(object requestToken)
        {
            if (!IsDeviceConnected)
            {
                return 2;
            }
            if (!unitCapabilites.RebootDevice)
            {
                return 1;
            }
            MessageRequest request = Utility.ConstructMessageRequest(new MessageRequest(),
                                                                     ProtocolRawData.RebootVSRMessage,
                                                                     MessageMapping.RebootVSRMessage,
                                                                     CommandTypes.DeviceCommands,
                                                                     RequestCommandType.Device_Reboot, 0, false,
                                                                     requestToken);
            DeviceRequestHandler.AddToRequestMessage(request);
            return 0;
        }

        public int SetImageQuality(ImageQualityType imageQuality, ImageColorType colorType)
        {
            return 1;
        }

        /// <summary>
        /// Queues the asynchronous-message mask built from flags. It returns 2 when disconnected
        /// and 1 without AsyncronousEvent support.
        /// </summary>
        public int SubscribeToDeviceEvents(DeviceEventType flags, object requestToken)
        {
            if (!IsDeviceConnected)
            {
                return 2;
            }
            if (!unitCapabilites.AsyncronousEvent)
            {
                return 1;
            }
            MessageRequest request = Utility.ConstructMessageRequest(new MessageRequest(),
                                                                     ProtocolRawData.SetAsynchronousMessagesMaskMessage(flags),
                                                                     MessageMapping.SetAsynchronousMessagesMaskMessage,
                                                                     CommandTypes.DeviceCommands,
                                                                     RequestCommandType.Device_AsyncVSRMask, 0, false,
                                                                     requestToken);
            DeviceRequestHandler.AddToRequestMessage(request);
            return 0;
        }

        /// <summary>
        /// Uses the parameterless mask message. The request is queued with a null token, because
        /// this method takes none.
        /// </summary>
        public int UnSubscribeToDeviceEvents()
        {
            if (!IsDeviceConnected)
            {
                return 2;
            }
            if (!unitCapabilites.AsyncronousEvent)
            {
                return 1;
            }
            MessageRequest request = Utility.ConstructMessageRequest(new MessageRequest(),
                                                                     ProtocolRawData.SetAsynchronousMessagesMaskMessage(),
                                                                     MessageMapping.SetAsynchronousMessagesMaskMessage,
                                                                     CommandTypes.DeviceCommands,
                                                                     RequestCommandType.Device_AsyncVSRMask, 0, false,
                                                                     null);
            DeviceRequestHandler.AddToRequestMessage(request);
            return 0;
        }

        /// <summary>
        /// Queues a media action. The time range is checked only when useTimeRange is true.
        /// Capability checks apply only to MediaType.Disk, and only to the six listed actions;
        /// other media types and other action values are queued without any capability check.
        /// </summary>
        public int SendMediaActionCmd(MediaType media, MediaActionType action, bool useTimeRange,
                                      TimeRange dateTimeRange, object requestToken)
        {
            if (!IsDeviceConnected)
            {
                return 2;
            }
            if (useTimeRange && !Utility.IsValidTimeRange(dateTimeRange))
            {
                ((ILogger)Utility.Logging).Add(VerboseLevel.Exception, new InvalidArgumentException(),
                                               string.Format("{0}", "Trying to send Invalid TimeRange"));
                return 3;
            }
            if (media == MediaType.Disk)
            {
                switch (action)
                {
                    case MediaActionType.Delete:
                        if (!unitCapabilites.DiskMedia_Delete)
                        {
                            return 1;
                        }
                        break;
                    case MediaActionType.Erase:
                        if (!unitCapabilites.DiskMedia_Erase)
                        {
                            return 1;
                        }
                        break;
                    case MediaActionType.FactoryReset:
                        if (!unitCapabilites.DiskMedia_FactoryReset)
                        {
                            return 1;
                        }
                        break;
                    case MediaActionType.Protect:
                        if (!unitCapabilites.DiskMedia_Protect)
                        {
                            return 1;
                        }
                        break;
                    case MediaActionType.UnDelete:
                        if (!unitCapabilites.DiskMedia_UnDelete)
                        {
                            return 1;
                        }
                        break;
                    case MediaActionType.UnProtect:
                        if (!unitCapabilites.DiskMedia_UnProtect)
                        {
                            return 1;
                        }
                        break;
                }
            }
            MessageRequest request = Utility.ConstructMessageRequest(new MessageRequest(),
                                                                     ProtocolRawData.MediaAction(media, action, useTimeRange, dateTimeRange),
                                                                     MessageMapping.MediaAction,
                                                                     CommandTypes.DeviceCommands,
                                                                     RequestCommandType.Device_MediaAction, 0, false,
                                                                     requestToken);
            DeviceRequestHandler.AddToRequestMessage(request);
            return 0;
        }

        /// <summary>
        /// Checks and queues a configuration write. The XML is loaded only to prove it is well
        /// formed, and malformed input returns 3. A return of 2 means not connected, and 1 means
        /// SetConfiguration is not supported.
        /// </summary>
        public int SetConfiguration(string xmlConfigurationData, object requestToken)
        {
            if (!IsDeviceConnected)
            {
                return 2;
            }
            if (!unitCapabilites.SetConfiguration)
            {
                return 1;
            }
            XmlDocument configDocument;
            try
            {
                configDocument = new XmlDocument();
                // A null XmlResolver stops LoadXml from fetching external DTDs or entities that
                // the document refers to.
                configDocument.XmlResolver = null;
                configDocument.LoadXml(xmlConfigurationData);
            }
            catch
            {
                return 3;
            }
            // ConfigParameters is created only when missing. One left by an earlier
            // GetConfiguration is reused and is not given this XML.
            if (ConfigParameters == null)
            {
                ConfigParameters = new ConfigParameter(false, xmlConfigurationData);
            }
            // pelvetroConf turns the XML into configblock and configdata, which are the buffers sent
            // below.
            pelvetroConf.SetConfiguration(xmlConfigurationData);
            MessageRequest request = Utility.ConstructMessageRequest(new MessageRequest(),
                                                                     ProtocolRawData.SendComboBlockData(configblock, configdata, byteArraylength, startIndex),
                                                                     MessageMapping.SendComboBlockData,
                                                                     CommandTypes.Configuration,
                                                                     RequestCommandType.Device_SetConfiguration, 0, false,
                                                                     requestToken);
            request.Parameter = ConfigParameters;
            DeviceRequestHandler.AddToRequestMessage(request);
            return 0;
        }

        /// <summary>
        /// Returns 2 or 1 from the guards, and otherwise 0; the configuration itself arrives
        /// through ConfigurationDataReceived. This overload clears deviceTemplate, while the other
        /// one stores the caller's template there.
        /// </summary>
        public int GetConfiguration(bool loadFromUnit, object requestToken)
        {
            if (!IsDeviceConnected)
            {
                return 2;
            }
            if (!unitCapabilites.GetConfiguration)
            {
                return 1;
            }
            int result = 0;
            deviceTemplate = string.Empty;
            RequestConfiguration(loadFromUnit, requestToken);
            return result;
        }

        public int GetConfiguration(string xmlDataTemplate, bool loadFromUnit, object requestToken)
        {
            if (!IsDeviceConnected)
            {
                return 2;
            }
            if (!unitCapabilites.GetConfiguration)
            {
                return 1;
            }
            int result = 0;
            deviceTemplate = xmlDataTemplate;
            RequestConfiguration(loadFromUnit, requestToken);
            return result;
        }

        /// <summary>
        /// Unlike the command methods, this throws ConnectionException or
        /// DeviceNotSupportedException, logging each one first. The template is looked up from the
        /// unit type as an int, the model name and analogChannelCount, which the first status reply
        /// fills.
        /// </summary>
        public string GetDataTemplate()
        {
            if (!IsDeviceConnected)
            {
                ((ILogger)Utility.Logging).Add(VerboseLevel.Exception, new ConnectionException(),
                                               string.Format("{0}", "The device is not connected to perform GetDataTemplate"));
                throw new ConnectionException();
            }
            if (!unitCapabilites.GetConfiguration)
            {
                ((ILogger)Utility.Logging).Add(VerboseLevel.Exception, new DeviceNotSupportedException(),
                                               string.Format("{0}", "The device is not capable to perform GetDataTemplate"));
                throw new DeviceNotSupportedException();
            }
            IDataManager dataManager = DataAccessFactory.GetDataManager();
            string template = dataManager.GetXMLDeviceConfigTemplate((int)UnitType, ModelName, analogChannelCount);
            return template;
        }

        /// <summary>
        /// Runs Cleanup only. Closing the socket and raising the DisConnected event belong to
        /// Disconnect.
        /// </summary>
        public void Dispose()
        {
            Cleanup();
        }

        /// <summary>
        /// Starts a recorded-video search. It returns 2 when disconnected, 4 when any search
        /// request is already queued or pending, 1 when the search type is unsupported, and 0
        /// otherwise. All five search command types are checked together, so only one search of any
        /// type can be outstanding at a time.
        /// </summary>
        public int StartVideoSearch(FilterParameter searchParameter, object requestToken)
        {
            bool isSupported;
            if (!IsDeviceConnected)
            {
                return 2;
            }
            if (searchParameter.CameraNumbers != null && searchParameter.CameraNumbers.Length < 0)
            {
                return 3;
            }
            if (IsSimilarRequestExists(RequestCommandType.Device_Motion_Search, CommandTypes.DeviceCommands) ||
                IsSimilarRequestExists(RequestCommandType.Device_Text_Search, CommandTypes.DeviceCommands) ||
                IsSimilarRequestExists(RequestCommandType.Device_AlarmAndEvent_Search, CommandTypes.DeviceCommands) ||
                IsSimilarRequestExists(RequestCommandType.Device_SearchNext, CommandTypes.DeviceCommands) ||
                IsSimilarRequestExists(RequestCommandType.Device_Alarm_Search, CommandTypes.DeviceCommands))
            {
                Utility.Log(VerboseLevel.Exception, deviceIPAddress, string.Format("{0}", "StartVideoSearch"),
                            string.Format("{0}", "Similar Request is Already in Queue"));
                return 4;
            }
            // Types other than the four listed count as supported here. The second switch has no
            // case for them, so nothing is queued and 0 is returned.
            switch (searchParameter.Type)
            {
                case SearchType.Alarm:
                    isSupported = unitCapabilites.SearchAlarm;
                    break;
                case SearchType.Event:
                    isSupported = unitCapabilites.SearchEvent;
                    break;
                case SearchType.Motion:
                    isSupported = unitCapabilites.SearchMotion;
                    break;
                case SearchType.Text:
                    isSupported = unitCapabilites.SearchText;
                    break;
                default:
                    isSupported = true;
                    break;
            }
            // Stored so that GetNextSearchResults can refuse to page a search the unit cannot run.
            IsSearchTypeSupported = isSupported;
            if (!isSupported)
            {
                return 1;
            }
            // The caller's filter is copied into a SearchParameter, which also carries the request
            // token.
            SearchParameter searchParam = new SearchParameter();
            MessageRequest request;
            searchParam.CameraNumbers = searchParameter.CameraNumbers;
            searchParam.DateTimeRange = searchParameter.DateTimeRange;
            searchParam.IsTimeRangeAvailable = searchParameter.UseTimeRange;
            searchParam.RequestToken = requestToken;
            searchParam.SearchingType = searchParameter.Type;
            searchParam.Parameters = searchParameter.Parameters;
            switch (searchParameter.Type)
            {
                // Event and Alarm searches build the same message. Only the RequestCommandType
                // differs, which keeps them apart in the duplicate checks and in the response
                // mapping.
                case SearchType.Event:
                    request = Utility.ConstructMessageRequest(new MessageRequest(),
                                                              ProtocolRawData.SearchResultsBlockRequest32bit(searchParam),
                                                              MessageMapping.SearchResultsBlockRequest32bit,
                                                              CommandTypes.DeviceCommands,
                                                              RequestCommandType.Device_AlarmAndEvent_Search, 0, false,
                                                              requestToken);
                    DeviceRequestHandler.AddToRequestMessage(request);
                    break;
                case SearchType.Alarm:
                    request = Utility.ConstructMessageRequest(new MessageRequest(),
                                                              ProtocolRawData.SearchResultsBlockRequest32bit(searchParam),
                                                              MessageMapping.SearchResultsBlockRequest32bit,
                                                              CommandTypes.DeviceCommands,
                                                              RequestCommandType.Device_Alarm_Search, 0, false,
                                                              requestToken);
                    DeviceRequestHandler.AddToRequestMessage(request);
                    break;
                case SearchType.Motion:
                    // Motion parameters are a comma-separated list of byte values: "0,1,255" gives
                    // the grid {0, 1, 255}. A value above 255 throws OverflowException. A
                    // non-number or an empty item, such as one left by a trailing comma, throws
                    // FormatException, and null Parameters throws before the split.
                    string[] gridValues = searchParam.Parameters.Split(",".ToCharArray());
                    byte[] motionGrid = new byte[gridValues.Length];
                    int gridIndex = 0;
                    foreach (string gridValue in gridValues)
                    {
                        motionGrid[gridIndex] = Convert.ToByte(gridValue);
                        gridIndex++;
                    }
                    request = Utility.ConstructMessageRequest(new MessageRequest(),
                                                              ProtocolRawData.SetMotionSearchGrid(searchParam, motionGrid),
                                                              MessageMapping.SearchResultsBlockRequest32bit,
                                                              CommandTypes.DeviceCommands,
                                                              RequestCommandType.Device_Motion_Search, 0, false,
                                                              requestToken);
                    DeviceRequestHandler.AddToRequestMessage(request);
                    break;
                case SearchType.Text:
                    searchParam.Parameters = searchParameter.Parameters;
                    request = Utility.ConstructMessageRequest(new MessageRequest(),
                                                              ProtocolRawData.SearchResultsBlockRequest32bit(searchParam),
                                                              MessageMapping.SearchResultsBlockRequest32bit,
                                                              CommandTypes.DeviceCommands,
                                                              RequestCommandType.Device_Text_Search, 0, false,
                                                              requestToken);
                    DeviceRequestHandler.AddToRequestMessage(request);
                    break;
            }
            return 0;
        }

        /// <summary>
        /// Requests the next block of results for the running search. It returns 2 when
        /// disconnected, 4 when a search or next-page request is found pending, 1 when the last
        /// search started was unsupported or none was started, and 0 otherwise.
        /// </summary>
        public int GetNextSearchResults(object requestToken)
        {
            if (!IsDeviceConnected)
            {
                return 2;
            }
            if (IsSimilarRequestExists(RequestCommandType.Device_SearchNext, CommandTypes.Search) ||
                IsSimilarRequestExists(RequestCommandType.Device_Alarm_Search, CommandTypes.Search) ||
                IsSimilarRequestExists(RequestCommandType.Device_AlarmAndEvent_Search, CommandTypes.Search) ||
                IsSimilarRequestExists(RequestCommandType.Device_Text_Search, CommandTypes.Search) ||
                IsSimilarRequestExists(RequestCommandType.Device_Motion_Search, CommandTypes.Search))
            {
                Utility.Log(VerboseLevel.Exception, deviceIPAddress, string.Format("{0}", "StartVideoSearch"),
                            string.Format("{0}", "Similar Request is Already in Queue"));
                return 4;
            }
            if (!IsSearchTypeSupported)
            {
                return 1;
            }
            MessageRequest request = Utility.ConstructMessageRequest(new MessageRequest(),
                                                                     ProtocolRawData.SearchNextResultsBlockRequest,
                                                                     MessageMapping.SearchNextResultsBlockRequest,
                                                                     CommandTypes.DeviceCommands,
                                                                     RequestCommandType.Device_SearchNext, 0, false,
                                                                     requestToken);
            DeviceRequestHandler.AddToRequestMessage(request);
            return 0;
        }

        /// <summary>
        /// Cancels one pending search. It first removes the first queued search request; if none is
        /// queued, it flags the first live search response mapping as deleted. The generic ACK is
        /// raised and 0 is returned whether or not anything was found.
        /// </summary>
        public int StopVideoSearch(object requestToken)
        {
            if (!IsDeviceConnected)
            {
                return 2;
            }
            bool isRemoved = RemoveSearchRequest();
            if (!isRemoved)
            {
                isRemoved = RemoveSearchResponseMapping();
            }
            DeviceCommandArgs commandArgs = new DeviceCommandArgs(UnitIPAddress, DeviceCommandType.StopVideoSearch,
                                                                  DateTime.Now, requestToken);
            DeviceResponse<DeviceCommandArgs> stopResponse = new DeviceResponse<DeviceCommandArgs>();
            stopResponse.RequestToken = requestToken;
            stopResponse.ResponseData = commandArgs;
            stopResponse.UnitIPAddress = UnitIPAddress;
            // Raised through RaiseEvents, so the ACK handler receives the request token as sender.
            RaiseEvents(SDKEventType.GenericACKEventHandler, stopResponse, false);
            return 0;
        }

        public int Seek(int position)
        {
            return 1;
        }

        public int AdjustPlaybackTimerSpeed(int interval)
        {
            return 1;
        }

        /// <summary>
        /// Requests a snapshot frame at the given time. The command parameter holds no camera list.
        /// </summary>
        public int RequestSnapshotFrame(DateTime time, object requestToken)
        {
            if (!IsDeviceConnected)
            {
                return 2;
            }
            DeviceCommandParameter commandParameter = new DeviceCommandParameter();
            commandParameter.CommandParameter = null;
            MessageRequest request = Utility.ConstructMessageRequest(new MessageRequest(),
                                                                     ProtocolRawData.IFrameSnapshotRecordedStreamsMessage(time),
                                                                     MessageMapping.IFrameSnapshotRecordedStreamsMessage,
                                                                     CommandTypes.DeviceCommands,
                                                                     RequestCommandType.Device_SnapShot_RawData, 0, false,
                                                                     requestToken);
            request.Parameter = commandParameter;
            DeviceRequestHandler.AddToRequestMessage(request);
            return 0;
        }

        /// <summary>
        /// Same request for one camera. Only negative numbers are rejected; the value is not
        /// checked against ChannelCount, and it travels as a one-element long array in
        /// CommandParameter.
        /// </summary>
        public int RequestSnapshotFrame(int cameraNumber, DateTime time, object requestToken)
        {
            if (!IsDeviceConnected)
            {
                return 2;
            }
            if (cameraNumber < 0)
            {
                return 3;
            }
            DeviceCommandParameter commandParameter = new DeviceCommandParameter();
            long[] cameras = new long[1];
            cameras[0] = cameraNumber;
            commandParameter.CommandParameter = cameras;
            MessageRequest request = Utility.ConstructMessageRequest(new MessageRequest(),
                                                                     ProtocolRawData.IFrameSnapshotRecordedStreamsMessage(time),
                                                                     MessageMapping.IFrameSnapshotRecordedStreamsMessage,
                                                                     CommandTypes.DeviceCommands,
                                                                     RequestCommandType.Device_SnapShot_RawData, 0, false,
                                                                     requestToken);
            request.Parameter = commandParameter;
            DeviceRequestHandler.AddToRequestMessage(request);
            return 0;
        }

        public IEnumerable<int> GetSupportedSpeedMultiplierIds()
        {
            return PlaybackSpeeds;
        }

        /// <summary>
        /// Returns the disk analysis object, created once per session with the current request
        /// handler. Failures are logged instead of thrown, so when disconnected or unsupported the
        /// caller gets whatever instance is stored, which is null after Cleanup. While no
        /// capability set exists yet, the support check is skipped.
        /// </summary>
        public IDiskAnalysis GetDiskAnalysisInterface()
        {
            try
            {
                if (!IsDeviceConnected)
                {
                    Utility.Logging.Add(VerboseLevel.Exception, new ConnectionException());
                    throw new ConnectionException();
                }
                if (unitCapabilites != null && !unitCapabilites.GetDiskAnalysis)
                {
                    Utility.Logging.Add(VerboseLevel.Exception, new DeviceNotSupportedException());
                    throw new DeviceNotSupportedException();
                }
                if (diskAnalysisInstance == null)
                {
                    diskAnalysisInstance = new DiskAnalysis(this, DeviceRequestHandler);
                }
            }
            catch (Exception ex)
            {
                Utility.Log(VerboseLevel.Exception, UnitIPAddress, "GetDiskAnalysisInterface", "Connection Exception", ex);
            }
            return diskAnalysisInstance;
        }

        /// <summary>
        /// Queues a front-panel key command: 2 when disconnected, 1 without SendFrontPanelCommand
        /// support.
        /// </summary>
        public int SendFrontPanelCommand(FrontPanelCommandType command, object requestToken)
        {
            if (!IsDeviceConnected)
            {
                return 2;
            }
            if (!unitCapabilites.SendFrontPanelCommand)
            {
                return 1;
            }
            MessageRequest request = Utility.ConstructMessageRequest(new MessageRequest(),
                                                                     ProtocolRawData.SendKeyCodeCommand(command),
                                                                     MessageMapping.SendKeyCodeCommand,
                                                                     CommandTypes.DeviceCommands,
                                                                     RequestCommandType.Device_FrontPanel_Command, 0, false,
                                                                     requestToken);
            DeviceRequestHandler.AddToRequestMessage(request);
            return 0;
        }

        #endregion

        #region Socket Event Handlers

        /// <summary>
        /// Handles socket failures; error types not listed below are ignored.
        /// </summary>
        private void socketHandler_OnTCPClientException(Exception e, string Message,
                                                        ExceptionTypes errorType)
        {
            ConnectResponse response;
            switch (errorType)
            {
                // The Offline response is built before Cleanup, because Cleanup resets
                // connectRequestToken to an empty string and the caller must get its own token
                // back.
                case ExceptionTypes.TCP_CouldNotConnectToSocket:
                    response = new ConnectResponse(ConnectResponseType.Offline, deviceIPAddress, connectRequestToken);
                    Cleanup();
                    if (ConnectStatus != null)
                    {
                        ConnectStatus(response);
                    }
                    break;
                // General socket errors and message-processing errors only drop the session state.
                // No event is raised, and socketHandler and isSocketConnected stay as they are.
                case ExceptionTypes.TCP_GeneralSocketException:
                    Cleanup();
                    break;
                // A remote close goes through the event-raising Disconnect path, so subscribers
                // get DisConnected with the error flag, followed by the generic ACK.
                case ExceptionTypes.TCP_SocketWasClosedByRemote:
                    isSocketException = true;
                    Disconnect(false, connectRequestToken);
                    break;
                case ExceptionTypes.TCP_MessageProcessing:
                    Cleanup();
                    break;
            }
        }

        /// <summary>
        /// Handles socket events, acting only on type 0, which marks the socket connected. It then
        /// creates the request and response handlers around the open socket and queues the connect
        /// request.
        /// </summary>
        private void socketHandler_OnTCPClientEvent(int eventType, string Message, string localip)
        {
            switch (eventType)
            {
                case 0:
                    isSocketConnected = true;
                    if (isConnectionProgress)
                    {
                        throw new DeviceBusyException();
                    }
                    InitializeHandlers();
                    byte priority;
                    // Maps the stored ConnectionType to the protocol priority byte. Any value not
                    // listed, such as ConnectionType.TCP, falls back to PriorityTypes.Priority1.
                    switch (priorityType)
                    {
                        case ConnectionType.Nearest:
                            priority = (byte)PriorityTypes.Nearest;
                            break;
                        case ConnectionType.Priority1:
                            priority = (byte)PriorityTypes.Priority1;
                            break;
                        case ConnectionType.Priority2:
                            priority = (byte)PriorityTypes.Priority2;
                            break;
                        case ConnectionType.LVCCode:
                            priority = (byte)PriorityTypes.LVC;
                            break;
                        case ConnectionType.Proxy:
                            priority = (byte)PriorityTypes.Proxy;
                            break;
                        default:
                            priority = (byte)PriorityTypes.Priority1;
                            break;
                    }
                    // The password goes into the connect request as an encoded long, together with
                    // the priority byte.
                    long password = Utility.EncodePassword(ethernetPassword);
                    MessageRequest request = Utility.ConstructMessageRequest(new MessageRequest(),
                               ProtocolRawData.
                                   ConnectionRequestofSpecificPriorityAndType(
                                   priority, password),
                               MessageMapping.
                                   ConnectionRequestofSpecificPriorityAndType,
                               CommandTypes.DeviceCommands,
                               RequestCommandType.Device_Connect, 0, false,
                               connectRequestToken);
                    DeviceRequestHandler.AddToRequestMessage(request);
                    // Set after queuing, and stays true until RaiseEvents handles the connect
                    // response.
                    isConnectionProgress = true;
                    break;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Forwards an asynchronous device event and its metadata to DeviceEvent subscribers.
        /// Nothing happens when there are none.
        /// </summary>
        internal void RaiseAsynEvents(DeviceEventType asyncEventType,
                                      IDeviceEventMetaData metaData)
        {
            if (DeviceEvent != null)
            {
                DeviceEvent(asyncEventType, metaData);
            }
        }

        /// <summary>
        /// Routes a response to the matching public event after a cast to that event's response
        /// type. isInternal marks responses to requests this class queued for itself; for status
        /// and advanced status it decides whether the caller sees the response.
        /// </summary>
        internal void RaiseEvents(SDKEventType eventType,
                                  IDeviceResponse response, bool isInternal)
        {
            DeviceResponse<ConnectResponse> connectResponse;
            ConnectResponse connectData;
            MessageRequest getStatusRequest;
            switch (eventType)
            {
                case SDKEventType.ConnectStatus:
                    {
                        // The connect response ends the in-progress state whatever its outcome.
                        isConnectionProgress = false;
                        connectResponse =
                            (DeviceResponse<ConnectResponse>)response;
                        connectResponse.UnitIPAddress = deviceIPAddress;
                        connectData = connectResponse.ResponseData;
                        fireStatus = connectResponse.ResponseData;
                        connectData.UnitIPAddress = deviceIPAddress;
                        // The stored connect token replaces whatever token the response carries,
                        // on both the wrapper and the ConnectResponse data.
                        connectResponse.RequestToken = connectRequestToken;
                        connectData.RequestToken = connectRequestToken;
                        unit_type = connectData.UnitType;
                        if (connectData.ConnectStatus ==
                            ConnectResponseType.Success)
                        {
                            // Success marks the session connected but holds ConnectStatus back.
                            // The internal status request queued here brings firmware, model and
                            // channel count, and its reply fires ConnectStatus with fireStatus.
                            isDeviceConnected = true;
                            getStatusRequest =
                                Utility.ConstructMessageRequest(
                                    new MessageRequest(),
                                    ProtocolRawData.StatusRequest,
                                    MessageMapping.StatusRequest,
                                    CommandTypes.DeviceCommands,
                                    RequestCommandType.Device_Status, 0, true,
                                    connectRequestToken);
                            DeviceRequestHandler.AddToRequestMessage(
                                getStatusRequest);
                        }
                        else
                        {
                            // A refused connect gets no status request, so its result is
                            // delivered now.
                            isDeviceConnected = false;
                            if (ConnectStatus != null)
                            {
                                ConnectStatus(connectData);
                            }
                        }
                        break;
                    }
                // A status reply meant for the caller goes to StatusReceived. An internal reply
                // fills the device information only if no status reply came first. Streams are
                // then built and the held connect result is fired, but only when fireStatus is set
                // and ConnectStatus has a subscriber.
                case SDKEventType.StatusReceived:
                    if (!isInternal)
                    {
                        if (StatusReceived != null)
                        {
                            StatusReceived(
                                (DeviceResponse<IDiagnostics>)response);
                        }
                    }
                    else
                    {
                        if (!isDiagnosticsReceived)
                        {
                            RetrieveDeviceInformation(
                                (Diagnostics)((DeviceResponse<IDiagnostics>)response).ResponseData);
                        }
                        if (fireStatus != null && ConnectStatus != null)
                        {
                            CreateStreamObjects();
                            ConnectStatus(fireStatus);
                        }
                    }
                    // Set after either branch, so RetrieveDeviceInformation runs only when the
                    // internal reply is the first status reply of the session.
                    isDiagnosticsReceived = true;
                    break;
                // Advanced status replies to internal requests are not passed on.
                case SDKEventType.AdvancedStatusReceived:
                    if (!isInternal)
                    {
                        if (AdvancedStatusReceived != null)
                        {
                            AdvancedStatusReceived(
                                (DeviceResponse
                                    <IAdvancedDignostics>)
                                response);
                        }
                    }
                    break;

                case SDKEventType.DisConnected:
                    if (DisConnected != null)
                    {
                        DisConnected(response);
                    }
                    break;
                case SDKEventType.GenericACKEventHandler:
                    if (GenericACKEventHandler != null)
                    {

                        IDeviceResponse<DeviceCommandArgs> commandResponse =
                            (IDeviceResponse<DeviceCommandArgs>)response;

                        DeviceCommandArgs commandReponse = commandResponse.ResponseData;
                        // The request token is passed as the sender, and only the
                        // DeviceCommandArgs payload reaches the handler.
                        GenericACKEventHandler(response.RequestToken, commandReponse);
                    }
                    break;
                case SDKEventType.SearchResultsReceived:
                    if (SearchResultsReceived != null)
                    {

                        IDeviceResponse<ISearchResult[]> searchResponse =
                            (IDeviceResponse<ISearchResult[]>)response;
                        SearchResultsReceived(searchResponse);
                    }
                    break;
                case SDKEventType.ConfigurationDataReceived:
                    if (ConfigurationDataReceived != null)
                    {
                        IDeviceResponse<string> configurationResponse =
                            (IDeviceResponse<string>)response;
                        ConfigurationDataReceived(configurationResponse);
                    }
                    break;
                case SDKEventType.LogDataReceived:
                    if (LogDataReceived != null)
                    {
                        IDeviceResponse<ILogData> logResponse =
                            (IDeviceResponse<ILogData>)response;
                        LogDataReceived(logResponse);
                    }
                    break;
                case SDKEventType.FrameRawDataReceived:
                    if (FrameRawDataReceived != null)
                    {

                        IDeviceResponse<ISnapShotRawData> frameRawDataResponse =
                            (IDeviceResponse<ISnapShotRawData>)response;
                        FrameRawDataReceived(frameRawDataResponse);
                    }
                    break;
                case SDKEventType.VideoControlPortReceived:
                    if (!isVideoControlPortReceived)
                    {
                        isVideoControlPortReceived = true;
                    }
                    break;
                // The timed-out response is forwarded unchanged.
                case SDKEventType.TimeOut:
                    if (TimedOut != null)
                    {
                        TimedOut(response);
                    }
                    break;
            }
        }

        /// <summary>
        /// Fetches the configuration. With loadFromUnit set, it always queues a combo block request
        /// to the unit with a fresh ConfigParameter. Otherwise, if ConfigParameters already exists,
        /// configdata is parsed to XML and ConfigurationDataReceived fires synchronously, before
        /// GetConfiguration returns. With no ConfigParameters yet, it falls back to asking the
        /// unit.
        /// </summary>
        private void RequestConfiguration(bool loadFromUnit, object requestToken)
        {
            if (loadFromUnit)
            {
                ConfigParameters = new ConfigParameter(loadFromUnit, string.Empty);
                MessageRequest request = Utility.ConstructMessageRequest(new MessageRequest(),
                                                                         ProtocolRawData.RequestComboBlockdata,
                                                                         MessageMapping.RequestComboBlockdata,
                                                                         CommandTypes.Configuration,
                                                                         RequestCommandType.Device_GetConfiguration, 0, false,
                                                                         requestToken);
                DeviceRequestHandler.AddToRequestMessage(request);
            }
            else
            {
                configResponse = new DeviceResponse<string>();
                if (ConfigParameters != null)
                {
                    // ConfigParameters exists after an earlier load or after SetConfiguration, so
                    // this cached path can follow either one.
                    configResponse.ResponseData = ResponseParserUtility.ParseConfigBlockData(configdata, this);
                    configResponse.RequestToken = requestToken;
                    configResponse.UnitIPAddress = UnitIPAddress;
                    RaiseEvents(SDKEventType.ConfigurationDataReceived, configResponse, false);
                }
                else
                {
                    ConfigParameters = new ConfigParameter(loadFromUnit, string.Empty);
                    MessageRequest request = Utility.ConstructMessageRequest(new MessageRequest(),
                                                                             ProtocolRawData.RequestComboBlockdata,
                                                                             MessageMapping.RequestComboBlockdata,
                                                                             CommandTypes.Configuration,
                                                                             RequestCommandType.Device_GetConfiguration, 0, false,
                                                                             requestToken);
                    DeviceRequestHandler.AddToRequestMessage(request);
                }
            }
        }

        /// <summary>
        /// Builds the stream objects once per session. A call made while StreamInterfaces already
        /// exists does nothing.
        /// </summary>
        internal void CreateStreamObjects()
        {
            if (StreamInterfaces == null)
            {
                StreamInterfaces = new VideoInputEnum();
                int streamCount = 1;
                // The listed unit types get one stream per channel, and any other unit type gets a
                // single stream. For example, PelvetroEdgeA16 with ChannelCount 16 gives 16
                // VideoStream objects with indexes 0 to 15.
                switch (unit_type)
                {
                    case DeviceType.PelvetroEdgeA4:
                    case DeviceType.PelvetroEdgeV4:
                    case DeviceType.PelvetroLiveRadPlus:
                        streamCount = ChannelCount;
                        break;
                    case DeviceType.PelvetroEdgeA16:
                        streamCount = ChannelCount;
                        break;
                    case DeviceType.PelvetroEdgeV16:
                        streamCount = ChannelCount;
                        break;
                    case DeviceType.PelvetroDec:
                        streamCount = ChannelCount;
                        break;
                    case DeviceType.PelvetroSafe:
                        // A PelvetroSafe with no channel count from either the caller or the status
                        // reply falls back to 4 plus Constants.PelvetroSafeIPCameraCount streams.
                        if (ChannelCount == 0)
                        {
                            streamCount = 4 + Constants.PelvetroSafeIPCameraCount;
                        }
                        else
                        {
                            streamCount = ChannelCount;
                        }
                        break;
                }
                ConstructStreamInterfaces(streamCount, StreamInterfaces);
            }
        }

        /// <summary>
        /// Reports whether a request of the given types is outstanding. It first scans the send
        /// queue under its lock, skipping internal requests. It then scans the request handler's
        /// ProtocolMessageMap for a mapping not flagged IsDelete. That second scan has no internal
        /// filter, so a queued internal Device_Status request is ignored while a live Device_Status
        /// mapping counts.
        /// </summary>
        internal bool IsSimilarRequestExists(RequestCommandType requestType, CommandTypes commandType)
        {
            bool isExists = false;
            if (DeviceRequestHandler != null && DeviceRequestHandler.MessageQueue != null)
            {
                lock (DeviceRequestHandler.MessageQueue)
                {
                    RequestMessageQueue queueObj = DeviceRequestHandler.MessageQueue;
                    for (int index = 0; index < queueObj.deviceRequestList.Count; index++)
                    {
                        if (queueObj.deviceRequestList[index].RequestCommandType == requestType &&
                            queueObj.deviceRequestList[index].CommandType == commandType &&
                            !queueObj.deviceRequestList[index].InternalRequest)
                        {
                            isExists = true;
                            break;
                        }
                    }
                }
            }
            if (!isExists && DeviceRequestHandler.ProtocolMessageMap != null)
            {
                ProtocolMessageMap mapping = null;
                // Locked as the response side locks it while it removes answered requests.
                lock (DeviceRequestHandler.ProtocolMessageMap)
                for (int index = 0; index < DeviceRequestHandler.ProtocolMessageMap.Count; index++)
                {
                    mapping = DeviceRequestHandler.ProtocolMessageMap[index];
                    if (requestType == mapping.RequestCommandType && commandType == mapping.CommandType &&
                        !mapping.IsDelete)
                    {
                        isExists = true;
                        break;
                    }
                }
            }
            return isExists;
        }

        /// <summary>
        /// Removes the first queued request that matches both types, internal or not, and returns
        /// true. It never touches the response mappings. Any exception is logged and reported as
        /// false.
        /// </summary>
        internal bool RemoveRequest(RequestCommandType requestType, CommandTypes commandType)
        {
            try
            {
                if (DeviceRequestHandler != null && DeviceRequestHandler.MessageQueue != null)
                {
                    lock (DeviceRequestHandler.MessageQueue)
                    {
                        RequestMessageQueue queueObj = DeviceRequestHandler.MessageQueue;
                        for (int index = 0; index < queueObj.deviceRequestList.Count; index++)
                        {
                            if (queueObj.deviceRequestList[index].RequestCommandType == requestType &&
                                queueObj.deviceRequestList[index].CommandType == commandType)
                            {
                                queueObj.deviceRequestList.RemoveAt(index);
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                Utility.Log(VerboseLevel.Exception, deviceIPAddress,
                            string.Format("{0}", "DeviceConnection- RemoveRequest"),
                            string.Format("{0}", "Error while Removing request"),
                            ex);
                return false;
            }
        }

        /// <summary>
        /// Returns the first response mapping of the given types that is not flagged IsDelete, or
        /// null when none matches. It reads DeviceResponeHandler directly, so callers need the
        /// handlers to exist.
        /// </summary>
        internal ProtocolMessageMap LookForRequestResponseMapping(RequestCommandType requestType, CommandTypes commandType)
        {
            if (DeviceResponeHandler.MessageMapping != null)
            {
                ProtocolMessageMap mapping = null;
                for (int index = 0; index < DeviceResponeHandler.MessageMapping.Count; index++)
                {
                    mapping = DeviceResponeHandler.MessageMapping[index];
                    if (requestType == mapping.RequestCommandType && commandType == mapping.CommandType &&
                        !mapping.IsDelete)
                    {
                        return mapping;
                    }
                }
            }
            return null;
        }

        private void InitializeSocket()
        {
            // Called from the constructor, and from Connect after Disconnect has set the socket to
            // null. The new client gets both socket handlers of this object.
            socketHandler = new TCPClient();
            socketHandler.OnTCPClientEvent +=
                socketHandler_OnTCPClientEvent;
            socketHandler.OnTCPClientException +=
                socketHandler_OnTCPClientException;
        }

        /// <summary>
        /// The response handler takes the request handler as an argument, so the request handler is
        /// created first. Both wrap the same socketHandler.
        /// </summary>
        private void InitializeHandlers()
        {
            DeviceRequestHandler = new RequestHandler(socketHandler, this);
            DeviceResponeHandler = new ResponseHandler(socketHandler,
                                                       DeviceRequestHandler,
                                                       this);
        }

        /// <summary>
        /// Resets per-session state. It cleans up and drops both handlers, the capabilities, disk
        /// analysis, cached configuration, streams and the connect token, and clears the connected
        /// and in-progress flags. It does not close the socket, and it leaves priorityType,
        /// ChannelCount, ConfigParameters, IsSearchTypeSupported and fireStatus as they are.
        /// </summary>
        internal void Cleanup()
        {
            if (DeviceRequestHandler != null)
            {
                DeviceRequestHandler.Cleanup();
                DeviceRequestHandler = null;
            }
            if (DeviceResponeHandler != null)
            {
                DeviceResponeHandler.Cleanup();
                DeviceResponeHandler = null;
            }
            capabilities = null;
            unitCapabilites = null;
            isReverseTCPSupported = false;
            isAdvDiagnosticsSupported = false;
            isDiagnosticsReceived = false;
            if (isAdvancedDiagnosticsReceived)
            {
                isAdvancedDiagnosticsReceived = false;
            }
            isVideoControlPortReceived = false;
            diskAnalysisInstance = null;
            configResponse = null;
            connectRequestToken = string.Empty;
            FirmWareVersion = string.Empty;
            ModelName = string.Empty;
            if (StreamInterfaces != null)
            {
                // Each stream is cleaned up before the list is cleared and dropped.
                foreach (var stream in StreamInterfaces.VideoInputList)
                {
                    stream.CleanUp();
                }
                StreamInterfaces.VideoInputList.Clear();
                StreamInterfaces = null;
            }
            isDeviceConnected = false;
            isConnectionProgress = false;
            deviceUsersCount = 0;
            configblock = null;
            configdata = null;
            deviceTemplate = string.Empty;
            pelvetroConf = null;
        }

        /// <summary>
        /// Removes only the first queued search or next-page request, internal or not, and returns
        /// true. Null entries are skipped. Errors are logged and give false.
        /// </summary>
        private bool RemoveSearchRequest()
        {
            try
            {
                if (DeviceRequestHandler != null && DeviceRequestHandler.MessageQueue != null)
                {
                    lock (DeviceRequestHandler.MessageQueue)
                    {
                        RequestMessageQueue queueObj = DeviceRequestHandler.
                            MessageQueue;
                        MessageRequest request;
                        for (int index = 0;
                             index < queueObj.deviceRequestList.Count;
                             index++)
                        {
                            request = queueObj.deviceRequestList[index];
                            if (request != null)
                            {
                                if (request.RequestCommandType ==
                                    RequestCommandType.Device_SearchNext ||
                                    request.RequestCommandType ==
                                    RequestCommandType.Device_Motion_Search ||
                                    request.RequestCommandType ==
                                    RequestCommandType.Device_Text_Search ||
                                    request.RequestCommandType ==
                                    RequestCommandType.Device_Alarm_Search ||
                                    request.RequestCommandType ==
                                    RequestCommandType.
                                        Device_AlarmAndEvent_Search)
                                {
                                    queueObj.deviceRequestList.RemoveAt(index);
                                    return true;
                                }
                            }
                        }
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                Utility.Log(VerboseLevel.Exception, deviceIPAddress,
                            string.Format("{0}",
                                          "DeviceConnection- RemoveSearchRequest"),
                            string.Format("{0}",
                                          "Error while Removing SearchRequest"),
                            ex);
                return false;
            }
        }

        /// <summary>
        /// Flags the first live search mapping instead of removing it;
        /// LookForRequestResponseMapping skips flagged entries. Only one mapping is flagged per
        /// call, and an already flagged one is passed over.
        /// </summary>
        private bool RemoveSearchResponseMapping()
        {
            try
            {
                if (DeviceResponeHandler != null &&
                    DeviceResponeHandler.MessageMapping != null)
                {
                    ProtocolMessageMap mapping = null;
                    for (int index = 0;
                         index < DeviceResponeHandler.MessageMapping.Count;
                         index++)
                    {
                        mapping = DeviceResponeHandler.MessageMapping[index];
                        if (mapping.RequestCommandType ==
                            RequestCommandType.Device_SearchNext ||
                            mapping.RequestCommandType ==
                            RequestCommandType.Device_Motion_Search ||
                            mapping.RequestCommandType ==
                            RequestCommandType.Device_Text_Search ||
                            mapping.RequestCommandType ==
                            RequestCommandType.Device_Alarm_Search ||
                            mapping.RequestCommandType ==
                            RequestCommandType.Device_AlarmAndEvent_Search)
                        {
                            if (!mapping.IsDelete)
                            {
                                mapping.IsDelete = true;
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                Utility.Log(VerboseLevel.Exception, deviceIPAddress,
                            string.Format("{0}",
                                          "RemoveSearchResponseMapping"),
                            string.Format("{0}",
                                          "Error while removing search entry"),
                            ex);
                return false;
            }
        }

        /// <summary>
        /// Adds count streams with indexes 0 to count-1, then takes EnumVideoInput from the filled
        /// list. A count of 0 leaves the list empty.
        /// </summary>
        private void ConstructStreamInterfaces(int count, VideoInputEnum streamInterfaces)
        {
            for (int index = 0; index < count; index++)
            {
                streamInterfaces.VideoInputList.Add(new VideoStream(this, index));
            }
            streamInterfaces.EnumVideoInput = streamInterfaces.VideoInputList.GetEnumerator();
        }

        /// <summary>
        /// Handles the first internal status reply. It records firmware and model, derives the
        /// channel counts and playback speeds, and decides from the unit type and firmware which
        /// extra internal requests to queue. It also builds the capability set if none exists yet.
        /// </summary>
        private void RetrieveDeviceInformation(Diagnostics statusInfo)
        {
            FirmWareVersion = statusInfo.SWVersion;
            unitModelName = statusInfo.ModelName;
            int channelCount = Utility.GetChannelCount(FirmWareVersion, ModelName, UnitType, statusInfo.ChannelCount);
            analogChannelCount = Utility.GetAnalogChannelCount(FirmWareVersion, ModelName,
                                                                 UnitType, statusInfo.ChannelCount);
            PlaybackSpeeds = Utility.GetSupportedIds(FirmWareVersion, ModelName, unit_type);
            // A channel count the caller set before connecting wins. The derived value is used
            // only while ChannelCount is still zero.
            if (ChannelCount == 0)
            {
                ChannelCount = channelCount;
            }
            // The first group never sends the block request. Unit types not listed keep both flags
            // as Cleanup left them.
            switch (unit_type)
            {
                case DeviceType.PelvetroEdgeA16:
                case DeviceType.PelvetroEdgeV16:
                case DeviceType.PelvetroEdgeA4:
                case DeviceType.PelvetroEdgeV4:
                case DeviceType.PelvetroLiveRadPlus:
                case DeviceType.PelvetroLivePlus:
                case DeviceType.PelvetroIDECSF:
                    {
                        isReverseTCPSupported = false;
                        break;
                    }
                case DeviceType.PelvetroDec:
                    {
                        // A CompareVersion result of 0 or more turns the feature on, so the listed
                        // constant version itself qualifies.
                        if (Utility.CompareVersion(FirmWareVersion,
                                                   Constants.
                                                       ReverseIPSupportVersionForPelvetroDec16) >=
                            0)
                        {
                            isReverseTCPSupported = true;
                        }
                        if (Utility.CompareVersion(FirmWareVersion,
                                                   Constants.
                                                       AdvDiagnosticSupporVersionForPelvetroDec16) >=
                            0 && !isAdvDiagnosticsSupported)
                        {
                            isAdvDiagnosticsSupported = true;
                        }
                        break;
                    }
                case DeviceType.PelvetroSafe:
                    {
                        if (Utility.CompareVersion(FirmWareVersion,
                                                   Constants.
                                                       ReverseIPSupportVersionForPelvetroSafe) >=
                            0)
                        {
                            isReverseTCPSupported = true;
                        }
                        if (Utility.CompareVersion(FirmWareVersion,
                                                   Constants.
                                                       AdvDiagnosticSupporVersionForPelvetroSafe) >=
                            0)
                        {
                            isAdvDiagnosticsSupported = true;
                        }
                        break;
                    }
            }

            // Both follow-up requests are flagged internal and carry an empty token.
            if (isAdvDiagnosticsSupported)
            {
                MessageRequest advStatusRequest =
                    Utility.ConstructMessageRequest(
                        new MessageRequest(),
                        ProtocolRawData.
                            AdvanceStatusMessage,
                        MessageMapping.
                            AdvanceStatusMessage,
                        CommandTypes.DeviceCommands,
                        RequestCommandType.Device_Advanced_Status, 0,
                        true, string.Empty);
                DeviceRequestHandler.AddToRequestMessage(advStatusRequest);
            }
            // The block request asks for block Constants.VideoControlBlockNumber as a
            // Configuration command.
            if (isReverseTCPSupported)
            {
                MessageRequest reverseTCPRequest =
                    Utility.ConstructMessageRequest(
                        new MessageRequest(),
                        ProtocolRawData.
                            RequestSpecific16ByteBlock(
                            Constants.
                                VideoControlBlockNumber),
                        MessageMapping.
                            RequestSpecificBlockdata,
                        CommandTypes.Configuration,
                        RequestCommandType.
                            Device_Request_SingleBlock, 0,
                        true, string.Empty);
                DeviceRequestHandler.AddToRequestMessage(reverseTCPRequest);
            }
            if (StreamInterfaces != null && StreamInterfaces.VideoInputList.Count > ChannelCount)
            {
                int removeCount = StreamInterfaces.VideoInputList.Count -
                                  ChannelCount;
                for (int index = 0; index < removeCount - 1; index++)
                {
                    StreamInterfaces.VideoInputList.RemoveAt(
                        StreamInterfaces.VideoInputList.Count - 1);
                }
                StreamInterfaces.EnumVideoInput =
                    StreamInterfaces.VideoInputList.GetEnumerator();
            }

            // The command guards read unitCapabilites, so it is built here unless GetCapabilities
            // already set it. This set uses ConnectionType.TCP.
            if (unitCapabilites == null)
            {
                capabilities = new DeviceCapabilities();
                capabilities.SetCapabilities(unit_type, ConnectionType.TCP,
                                             FirmWareVersion, ModelName);
                unitCapabilites = capabilities;
            }
        }

        /// <summary>
        ///     Closes all the video sessions opened by the application.
        /// </summary>
        public void CloseAllVideoSessions()
        {
            // Sends one close-stream message straight over the socket, outside the request queue.
            // Send errors are logged and swallowed, so Disconnect carries on with its teardown.
            try
            {
                if (socketHandler != null)
                {
                    socketHandler.SendData(
                        ProtocolRawData.CloseVideoStream(1, 0));
                }
            }
            catch (Exception ex)
            {
                Utility.Log(VerboseLevel.Exception, deviceIPAddress,
                    "CloseAllVideoSessions",
                    "Error while closing all video sessions", ex);
            }

        }

        #endregion
    }
}
