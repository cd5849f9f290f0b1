/*
 * Wraps one recorder unit behind the SDK's device, configuration and recorder interfaces. Public
 * calls check connection state and the capability flags in UnitCapabilites, wrap their arguments
 * in a MessageRequest and queue it on DeviceRequestHandler, returning an ErrorCode at once while
 * the answer arrives later through events. Replies come back through RaiseEvents, RaiseDeviceEvent
 * and RaiseTimeOutEvent, which turn internal responses into the public events. Connect must run
 * first, since it builds the handlers, the DVMRe instance and the timeout timer; Cleanup and
 * DisposeAllObjects tear that state down again. A timer scans RequestResponseMapList, the sent
 * requests awaiting replies, and raises a timeout for any entry older than its limit.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using BridaFen.PelvetroSDK2.Utilities.Logging;
using BridaFen.PelvetroSDK2.API;
using System.Net;
using BridaFen.PelvetroSDK2.WRDevSoft.Helpers;
using BridaFen.PelvetroSDK2.WRDevSoft.Parameters;
using BridaFen.PelvetroSDK2.WRDevSoft.Messages;
using WRControlDev;
using BridaFen.PelvetroSDK2.WRDevSoft.FilterCriteria;
using System.Xml;
using BridaFen.PelvetroSDK2.Utilities.Exceptions.PelvetroSuiteExceptions;
using System.Xml.Schema;
using BridaFen.PelvetroSDK2.WRDevSoft.MessageQueues;
using BridaFen.PelvetroSDK2.WRDevSoft.MessageQueueWrapper.Implementation;
using System.Threading;
using System.Timers;

namespace BridaFen.PelvetroSDK2.WRDevSoft
{
    /// <summary>
    /// Represents Single Device Connection
    /// </summary>
    public class DeviceConnection : IRecorder, IDevice, IConfiguration, IDisposable
    {
        #region Variable declaration
        /// <summary>
        /// Queue of outgoing requests, created by InitializeVariables and set to null by Cleanup.
        /// Request methods only reach it after an isConnected or UnitCapabilites check, and the
        /// lookup helpers test it for null themselves.
        /// </summary>
        internal RequestHandler DeviceRequestHandler;
        internal ResponseHandler DeviceResponeHandler;
        /// <summary>
        /// Requests that have been sent and still await a reply. The timeout monitor,
        /// IsSimilarRequestExists and the search removal helpers all scan it. Entries flagged
        /// IsDelete count as absent everywhere in this class.
        /// </summary>
        internal List<ProtocolMessageMap> RequestResponseMapList;
        /// <summary>
        /// Capability flags that gate nearly every request. They are null before Connect and after
        /// Cleanup, and SubscribeToDeviceEvents uses that null as its connection test.
        /// </summary>
        internal DeviceCapabilities UnitCapabilites;
        internal DiskAnalysis DiskAnalysisInstance;
        private bool isConnected;
        /// <summary>
        /// True from the moment Connect queues Device_Connect until RaiseEvents handles the
        /// ConnectStatus response or Cleanup runs. While it is set, Connect only logs and then
        /// carries on.
        /// </summary>
        private bool waitingForConnection;
        /// <summary>
        /// One-shot flag, so only the first internal status reply fills in device information.
        /// Cleanup resets it, so each new connection reads the information again.
        /// </summary>
        private bool isDiagnosticsReceived;
        /// <summary>
        /// Recreated by every Connect call that passes input validation. It is never set to null,
        /// so it outlives Cleanup and DisposeAllObjects.
        /// </summary>
        internal DVMRe DVMReInstance;
        /// <summary>
        /// Built lazily by GetVideoInputEnum and discarded by Cleanup. RaiseDeviceEvent uses it to
        /// pass an event on to a single input.
        /// </summary>
        internal VideoInputEnum StreamInterfaces;
        /// <summary>
        /// Compared with 112 to decide SearchMotion. This class never assigns it.
        /// </summary>
        internal short UnitID;
        private string ethernetPassword;
        /// <summary>
        /// Overwritten by every Connect call, valid or not. It is the address used in events and
        /// log entries.
        /// </summary>
        private string deviceIPAddress;
        /// <summary>
        /// Connect response held back while an internal Device_Status request runs for a connection
        /// that is not HighestPriority. ConnectStatus is raised with it once that status arrives,
        /// and then it is cleared.
        /// </summary>
        private ConnectResponse fireStatus;
        /// <summary>
        /// Starts with ids 0 to 4 from InitializeVariables. Utility.GetSupportedIds replaces it
        /// after the first internal status reply.
        /// </summary>
        internal List<int> PlaybackSpeeds = new List<int>();
        /// <summary>
        /// Can be set by the caller through ChannelCount. RaiseEvents and RetrieveDeviceInformation
        /// overwrite it from DVMRe, and Cleanup sets it to zero.
        /// </summary>
        private int numberOfCameras;
        private string unitModelName;
        /// <summary>
        /// Filled from the status reply. Cleanup blanks it along with the model name.
        /// </summary>
        internal string FirmWareVersion = string.Empty; 
        /// <summary>
        /// Polling timer that drives the response timeout check. RaiseEvents starts it after a
        /// successful connect, and Cleanup stops it.
        /// </summary>
        internal System.Timers.Timer TimeOutTimer; 
        string user = string.Empty;
        /// <summary>
        /// Connect resets it to NONE, and the ConnectResponse sets it. It feeds
        /// DeviceCapabilities.SetCapabilities and Utility.GetSupportedIds.
        /// </summary>
        DeviceType unit_type;
        /// <summary>
        /// Taken from the Connect priority argument. In RaiseEvents it decides whether
        /// ConnectStatus fires at once or waits for device status.
        /// </summary>
        ConnectionType priorityType = ConnectionType.NormalPriority;
        #endregion

        #region Ctors

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceConnection" /> class.
        /// </summary>
        public DeviceConnection()
        {
        }

        /// <summary>
        /// Builds the per-connection objects in dependency order: the response handler takes the
        /// request handler, so the request handler must exist first. The System.Timers.Timer is
        /// created disabled, so no timeout scan runs until RaiseEvents starts it after a successful
        /// connection.
        /// </summary>
        private void InitializeVariables()
        {
            DeviceRequestHandler = new RequestHandler(this);
            DeviceResponeHandler = new ResponseHandler(this, DeviceRequestHandler);
            RequestResponseMapList = new List<ProtocolMessageMap>();
            DVMReInstance = new DVMRe(this);
            PlaybackSpeeds.AddRange(new int[] { 0, 1, 2, 3, 4 });
            TimeOutTimer = new System.Timers.Timer(Constants.ResponseTimeOutTimerInterval);
            TimeOutTimer.Elapsed += new ElapsedEventHandler(TimeOutTimer_Elapsed);
        }

        /// <summary>
        /// Stops the timer before scanning, so the next interval is counted from the end of the
        /// scan. It restarts only while connected, so after Cleanup clears isConnected the next
        /// tick leaves the timer stopped for good.
        /// </summary>
        void TimeOutTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            TimeOutTimer.Stop();
            if (isConnected)
            {
                MonitorIfResponseTimeOutReached();
                TimeOutTimer.Start();
            }
        }
        #endregion

        #region API Methods

        #region IDevice
        /// <summary>
        /// Username, this will be used to login to unit.
        /// </summary>
        public string UserName
        {
            // Write-only; the value is stored in the user field. Connect passes only Password into
            // the connection parameters.
            set { user = value; }
        }

        /// <summary>
        /// Password this will be used to login to unit.
        /// </summary>
        public string Password { get { return ethernetPassword; } set { ethernetPassword = value; } }

        /// <summary>
        /// Gets or sets the unit ip address.
        /// </summary>
        /// <value>The unit IP address.</value>
        public string UnitIPAddress { get { return deviceIPAddress; } set { deviceIPAddress = value; } }

        /// <summary>
        /// Gets or sets the number of cameras of the unit.
        /// </summary>
        public int ChannelCount { get { return numberOfCameras; } set { numberOfCameras = value; } }

        /// <summary>
        /// Gets the Model name of the unit
        /// </summary>
        /// <value>The Model name.</value>
        public string ModelName { get { return unitModelName; } }

        /// <summary>
        /// Device Connection Priority Type.
        /// </summary>
        public ConnectionType ConnectionPriorty { get { return priorityType; } set { priorityType = value; } }

        /// <summary>
        /// Gets or sets the type of the unit.
        /// </summary>
        /// <value>The type of the unit.</value>
        public DeviceType UnitType { get { return unit_type; } set { unit_type = value; } }

        /// <summary>
        /// Gets a value indicating whether this instance is device connected.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is device connected; otherwise, <c>false</c>.
        /// </value>
        public bool IsDeviceConnected { get { return isConnected; } }

        /// <summary>
        /// Establish a connection to the specified unit ip address.
        /// </summary>
        /// <param name="ipAddress">The ip address.</param>
        /// <param name="port">The port.</param>
        /// <param name="priority">The priority.</param>
        /// <param name="requestToken">The request token.</param>
        /// <returns>CommandConstants.SUCCESS or ErrorCode</returns>
        public int Connect(string ipAddress, int port, ConnectionType priority, object requestToken)
        {
            // When a connection attempt is already running, this only logs; the call still goes on
            // to the checks below.
            if (waitingForConnection == true)
            {
                Utility.Log(VerboseLevel.Low, ipAddress, "Connect",
                    "Device is already  busy establishing Connection");
            }

            // An existing connection is refused. Subscribers get DeviceAlreadyConnectedException
            // through ConnectStatus, and the return code is SIMILAR_REQUEST_IN_QUEUE.
            if (isConnected == true)
            {
                if (ConnectStatus != null)
                {
                    ConnectResponse response = new ConnectResponse(ConnectResponseType.DeviceAlreadyConnectedException, this.deviceIPAddress, requestToken);
                    ConnectStatus(response);
                }

                return (int)ErrorCode.SIMILAR_REQUEST_IN_QUEUE;
            }

            //Make sure there is no prior Device connection
            DisposeAllObjects();

            // The target state is recorded before validation. Even an invalid call overwrites
            // deviceIPAddress and resets unit_type to NONE, and the failure event below reports
            // the new address.
            deviceIPAddress = ipAddress;
            unit_type = DeviceType.NONE;
            this.priorityType = priority;

            IPAddress validatedIP;
            // Requires a literal IP address and a positive port. A host name, which
            // IPAddress.TryParse rejects, or port 0 leads to INVALID_INPUT_PARAMETERS and an
            // InValidInputParameters event.
            if (IPAddress.TryParse(ipAddress, out validatedIP) && port > 0)
            {
                // Fresh handlers are built, and placeholder capabilities are set for
                // DeviceType.NONE with no firmware string, so capability checks work before the
                // unit answers.
                InitializeVariables();
                UnitCapabilites = new DeviceCapabilities();
                UnitCapabilites.SetCapabilities(unit_type, priority, "");

                MessageRequest requestMessage = new MessageRequest(RequestCommandType.Device_Connect,
                CommandTypes.Connection, requestToken);

                //Set the connection id parameter with the ip address.
                ConnectionParameter connectionParam = new ConnectionParameter();
                connectionParam.ConnectionPriorityType = priority;
                connectionParam.UnitIPAddress = ipAddress;
                connectionParam.Port = port;
                // The password must be set before Connect is called; it is read here and copied
                // into the request.
                connectionParam.EthernetPassword = ethernetPassword;

                requestMessage.Parameter = connectionParam;
                requestMessage.RequestToken = requestToken;
                // The waiting flag is set before the request is queued, and RaiseEvents clears it.
                // SUCCESS here only means the request was queued; the actual outcome arrives later
                // through ConnectStatus.
                waitingForConnection = true;

                //Add the request type to the request handler.
                DeviceRequestHandler.AddToRequestMessage(requestMessage);
                return (int)ErrorCode.SUCCESS;
            }
            else
            {
                if (ConnectStatus != null)
                {
                    ConnectResponse response = new ConnectResponse(ConnectResponseType.InValidInputParameters, this.deviceIPAddress, requestToken);
                    ConnectStatus(response);
                }
                return (int)ErrorCode.INVALID_INPUT_PARAMETERS;
            }
        }

        /// <summary>
        /// Disconnect from the unit.
        /// </summary>
        /// <returns>CommandConstants.SUCCESS</returns>
        public int Disconnect(object requestToken)
        {
            // Teardown runs before the events, so handlers already see IsDeviceConnected as false.
            // The call always returns SUCCESS and raises the Disconnect acknowledgement and
            // DisConnected with the caller's token, even when nothing was connected.
            DisposeAllObjects();

            if (GenericACKEventHandler != null)
            {
                DeviceCommandArgs commandArgs = new DeviceCommandArgs(deviceIPAddress, DeviceCommandType.Disconnect, DateTime.Now, requestToken);
                GenericACKEventHandler(deviceIPAddress, commandArgs);
            }

            if (DisConnected != null)
            {
                DeviceResponse response = new DeviceResponse(this.UnitIPAddress, requestToken);

                DisConnected(response);
            }

            return (int)ErrorCode.SUCCESS;
        }

        /// <summary>
        /// Resets local state through Cleanup, then asks DVMRe to disconnect. Exceptions from DVMRe
        /// are logged and swallowed, so callers such as Connect proceed regardless. The
        /// DVMReInstance reference itself is kept.
        /// </summary>
        public void DisposeAllObjects()
        {
            Cleanup();
            try
            {
                if (DVMReInstance != null)
                {
                    DVMReInstance.Disconnect();
                }
            }
            catch (Exception ex)
            {
                Utility.Log(VerboseLevel.High, deviceIPAddress,
                        "DeviceConnection-DisConnect",
                      "Error during Disconnect method", ex);
            }
        }

        /// <summary>
        /// GetVideoInputEnum interface provides Non dependent access to the Video Inputs in the device.
        /// </summary>
        /// <returns></returns>
        public IVideoInputEnum<IVideoInput> GetVideoInputEnum()
        {
            // Throws ConnectionException instead of returning an error code when disconnected. The
            // enumerator is created once per connection, and Cleanup discards it.
            if (!isConnected) { throw new ConnectionException(); }

            if (StreamInterfaces == null)
            {
                StreamInterfaces = new VideoInputEnum(DVMReInstance.GetVideoInputEnum(), this);
            }
            return StreamInterfaces;
        }

        /// <summary>
        /// Upgrades the firmware.
        /// </summary>
        /// <param name="binaryFilePath">The data.</param>
        /// <param name="requestToken">The request token.</param>
        /// <returns>CommandConstants.SUCCESS or ErrorCode</returns>
        public int UpgradeFirmware(string binaryFilePath, object requestToken)
        {
            return (int)ErrorCode.METHOD_NOT_SUPPORTED;
        }


        /// <summary>
        /// Gets the log, with the entry filter.
        /// </summary>
        /// <param name="UseTimeRange">if set to <c>true</c> [use time range].</param>
        /// <param name="timeRange">The time range.</param>
        /// <param name="entryTypes">The entry types.</param>
        /// <returns>
        /// CommandConstants.SUCCESS or ErrorCode
        /// </returns>
        public int GetLog(bool UseTimeRange, TimeRange timeRange, params string[] entryTypes)
        {
            return (int)ErrorCode.METHOD_NOT_SUPPORTED;
        }


        /// <summary>
        /// Gets the log as a batch .
        /// </summary>
        /// <param name="UseTimeRange">if set to <c>true</c> [use time range].</param>
        /// <param name="timeRange">The time range.</param>
        /// <param name="count">The count.</param>
        /// <param name="index">The index.</param>
        /// <param name="requestToken">The request token.</param>
        /// <returns>
        /// CommandConstants.SUCCESS or ErrorCode
        /// </returns>
        public int GetLog(bool UseTimeRange, TimeRange timeRange, long count, long index, object requestToken)
        {
            return (int)ErrorCode.METHOD_NOT_SUPPORTED;
        }

        /// <summary>
        /// Event that will be fired when the device gets disconnected from the client.
        /// </summary>
        public event Action<IDeviceResponse> DisConnected;
        /// <summary>
        /// Gets the diagnostics.
        /// </summary>
        /// <param name="requestToken">The request token.</param>
        /// <returns>CommandConstants.SUCCESS or ErrorCode</returns>
        public int GetDiagnostics(object requestToken)
        {

            if (isConnected)
            {
                if (IsSimilarRequestExists(RequestCommandType.Search_Video, CommandTypes.Search))
                {
                    Utility.Log(VerboseLevel.Low, deviceIPAddress,
                        "GetDiagnsitics", "Similar Request is Already in Queue");
                    return (int)ErrorCode.SIMILAR_REQUEST_IN_QUEUE;
                }

                // Sent only when the unit reports GetDiagnostics support. The reply, or a timeout
                // response for this caller's token, arrives through StatusReceived.
                if (UnitCapabilites.GetDiagnostics)
                {
                    MessageRequest requestMessage = new MessageRequest(RequestCommandType.Device_Status,
                         CommandTypes.DeviceCommands, requestToken);
                    // Add the request type to the request handler.
                    DeviceRequestHandler.AddToRequestMessage(requestMessage);
                    return (int)ErrorCode.SUCCESS;
                }
                else
                {
                    return (int)ErrorCode.METHOD_NOT_SUPPORTED;
                }
            }
            else
            {
                return (int)ErrorCode.UNABLE_TO_COMMUNICATE_TO_DEVICE;
            }
        }

        /// <summary>
        /// Gets the event that will be fired, when the client recieves the Diagnostics information from the device.
        /// </summary>
        public event Action<IDeviceResponse<IDiagnostics>> StatusReceived;

        /// <summary>
        /// Gets the advanced diagnostics.
        /// </summary>
        /// <param name="requestToken">The request token.</param>
        /// <returns>CommandConstants.SUCCESS or ErrorCode</returns>
        public int GetAdvancedDiagnostics(object requestToken)
        {
            return (int)ErrorCode.METHOD_NOT_SUPPORTED;
        }




        /// <summary>
        /// Event that will be fired, when the client recieves the Advanced Diagnostics information from the device.
        /// </summary>
        public event Action<IDeviceResponse<IAdvancedDignostics>> AdvancedStatusReceived;

        /// <summary>
        /// Fetches the device capabilities.
        /// </summary>
        /// <returns>
        /// The device capability.
        /// </returns>
        public IDeviceCapabilites GetCapabilities()
        {
            // Returns the live capability object, which is null before Connect and after Cleanup.
            return UnitCapabilites;
        }


        /// <summary>
        /// Fetches the device capabilities with the selected connection priority.
        /// </summary>
        /// <returns>
        /// The device capability.
        /// </returns>
        public IDeviceCapabilites GetCapabilities(ConnectionType priorityType)
        {
            // Builds a separate capability set for the given priority from the current unit_type,
            // with no firmware string. UnitCapabilites is left unchanged.
            DeviceCapabilities capabilities = new DeviceCapabilities();
            capabilities.SetCapabilities(unit_type, priorityType, "");
            return capabilities;
        }

        /// <summary>
        /// Reboot the device.
        /// </summary>
        /// <param name="requestToken">The request token.</param>
        /// <returns>CommandConstants.SUCCESS or ErrorCode</returns>
        public int RebootDevice(object requestToken)
        {
            return (int)ErrorCode.METHOD_NOT_SUPPORTED;
        }


        /// <summary>
        /// Sets the video image qualtiy
        /// </summary>
        /// <param name="quality">Image Quality Type</param>
        /// <param name="color">Image Color Type</param>
        /// <returns></returns>
        public int SetImageQuality(ImageQualityType quality, ImageColorType color)
        {
            if (isConnected)
            {
                if (UnitCapabilites.IsImageQualitySupported)
                {
                    // Requests from this method carry an empty-string token instead of one from
                    // the caller.
                    object token = "";
                    MessageRequest requestMessage = new MessageRequest(RequestCommandType.Device_SetImageQuality,
                         CommandTypes.DeviceCommands, token);
                    requestMessage.Parameter = new ImageQualityParameter(quality, color);
                    // Add the request type to the request handler.
                    DeviceRequestHandler.AddToRequestMessage(requestMessage);
                    return (int)ErrorCode.SUCCESS;
                }
                else
                {
                    return (int)ErrorCode.METHOD_NOT_SUPPORTED;
                }
            }
            return (int)ErrorCode.UNABLE_TO_COMMUNICATE_TO_DEVICE;
        }

        /// <summary>
        /// Subscribe the device to DeviceEvents.
        /// These events can be for Alarm, Video loss etc.
        /// </summary>
        /// <returns></returns>

        public int SubscribeToDeviceEvents(DeviceEventType flags, object requestToken)
        {

            // Unlike the other requests, isConnected is not checked first; UnitCapabilites is
            // null before the first Connect and after Cleanup, which means no connection.
            if (UnitCapabilites == null)
            {
                return (int)ErrorCode.UNABLE_TO_COMMUNICATE_TO_DEVICE;
            }
            // Queued only when the unit reports AsyncronousEvent support. The event flags travel
            // in a DeviceEventParameter, and the request is marked internal.
            if (UnitCapabilites.AsyncronousEvent)
            {

                MessageRequest requestMessage = new MessageRequest(RequestCommandType.Device_EventNotifications,
                    CommandTypes.DeviceCommands, requestToken);

                requestMessage.InternalRequest = true;



                DeviceEventParameter eventParam = new DeviceEventParameter(flags);
                requestMessage.Parameter = eventParam;

                DeviceRequestHandler.AddToRequestMessage(requestMessage);



                return (int)ErrorCode.SUCCESS;
            }
            else
            {
                return (int)ErrorCode.METHOD_NOT_SUPPORTED;
            }

        }

        /// <summary>
        /// UnSubscribe from Device events.
        /// </summary>
        /// <returns></returns>
        public int UnSubscribeToDeviceEvents()
        {
            // Runs synchronously through DVMRe instead of the request queue. On success, an
            // UnSubscribeAlarms acknowledgement with an empty token is placed on the response
            // queue, so GenericACKEventHandler fires later from the response side. A false result
            // maps to SIMILAR_REQUEST_IN_QUEUE.
            bool alarmSub = DVMReInstance.UnSubScribeToAsyncEvents();

            if (alarmSub)
            {

                DeviceCommandArgs commandargs = new DeviceCommandArgs(this.UnitIPAddress, DeviceCommandType.UnSubscribeAlarms, DateTime.Now, string.Empty);
                DeviceResponse<DeviceCommandArgs> response = Utility.ConstructResponseMapping<DeviceCommandArgs>(new DeviceResponse<DeviceCommandArgs>(), commandargs, this, string.Empty);
                MessageResponse messageResponse = new MessageResponse();
                messageResponse.SetAcknowledgement(SDKEventType.GenericACKEventHandler, MessageType.AckResponse, response, false);
                DeviceResponeHandler.AddToResponseQueue(messageResponse);
                return (int)ErrorCode.SUCCESS;
            }
            else
            {
                return (int)ErrorCode.SIMILAR_REQUEST_IN_QUEUE;
            }

        }


        /// <summary>
        /// Generic function for communicating with the device using Custom Commands.
        /// </summary>
        /// <param name="media"></param>
        /// <param name="action"></param>
        /// <param name="useTimeRange"></param>
        /// <param name="dateTimeRange"></param>
        /// <param name="requestToken"></param>
        /// <returns></returns>
        public int SendMediaActionCmd(MediaType media, MediaActionType action, bool useTimeRange,
                                                        TimeRange dateTimeRange, object requestToken)
        {
            return (int)ErrorCode.METHOD_NOT_SUPPORTED;

        }

        /// <summary>
        /// Event that will be fired, when the client recieves the Log information from the device.
        /// </summary>
        public event Action<IDeviceResponse<ILogData>> LogDataReceived;

        /// <summary>
        /// Event that will be fired, when a device command is acknowledged.
        /// </summary>
        public event EventHandler<DeviceCommandArgs> GenericACKEventHandler;


        /// <summary>
        /// Event that will be fired asynchronously from the device, ON/OFF alarm like events.
        /// </summary>
        public event DeviceEventDelegate DeviceEvent;

        /// <summary>
        /// Event that will be fired once the unit connected successfully.
        /// </summary>
        public event Action<IConnectResponse> ConnectStatus;

        /// <summary>
        /// Event that will be fired if the response is not returned by the device or SDK within the timeout period.
        /// </summary>
        /// <value>The timeout occured.</value>
        public event Action<IDeviceResponse> TimedOut;

        #endregion
        #region IConfiguration

        public int SetConfiguration(string xmlConfigurationData, object requestToken)
        {
            // Checks run in order: connection, non-empty text, well-formed XML, then capability.
            // The XmlDocument only validates the input; any parse exception becomes
            // INVALID_INPUT_PARAMETERS.
            if (isConnected == true)
            {
                if (!string.IsNullOrEmpty(xmlConfigurationData))
                {
                    XmlDocument xmldoc;
                    try
                    {
                        xmldoc = new XmlDocument();
                        xmldoc.LoadXml(xmlConfigurationData);
                    }
                    catch
                    {
                        return (int)ErrorCode.INVALID_INPUT_PARAMETERS;
                    }

                    if (UnitCapabilites.SetConfiguration)
                    {
                        // The original string, not the parsed document, goes into ConfigParameter.
                        // The first argument sits where GetConfiguration passes loadFromUnit and
                        // is false here.
                        ConfigParameter configParameter = new ConfigParameter(false, xmlConfigurationData);
                        MessageRequest msgReq = new MessageRequest(RequestCommandType.Device_SetConfiguration,
                            CommandTypes.Configuration, requestToken, false);
                        msgReq.Parameter = configParameter;

                        //Add the request type to the request handler.
                        DeviceRequestHandler.AddToRequestMessage(msgReq);
                        return (int)ErrorCode.SUCCESS;
                    }
                    else
                    {
                        return (int)ErrorCode.METHOD_NOT_SUPPORTED;
                    }
                }
                else
                {
                    return (int)ErrorCode.INVALID_INPUT_PARAMETERS;
                }

            }
            else
            {
                return (int)ErrorCode.UNABLE_TO_COMMUNICATE_TO_DEVICE;
            }
        }

        public int GetConfiguration(bool loadFromUnit, object requestToken)
        {
            if (isConnected == true)
            {
                // A second Device_GetConfiguration is refused while one is queued or awaiting a
                // reply. The data, or a timeout response, arrives through
                // ConfigurationDataReceived.
                if (IsSimilarRequestExists(RequestCommandType.Device_GetConfiguration, CommandTypes.Configuration))
                {
                    Utility.Log(VerboseLevel.Low, deviceIPAddress,
                        "GetConfiguration", "Similar Request is Already in Queue");
                    return (int)ErrorCode.SIMILAR_REQUEST_IN_QUEUE;
                }

                if (UnitCapabilites.GetConfiguration)
                {
                    MessageRequest msgReq = new MessageRequest(RequestCommandType.Device_GetConfiguration, CommandTypes.Configuration, requestToken);
                    // An empty template string is passed because this overload takes no template.
                    msgReq.Parameter = new ConfigParameter(loadFromUnit, "");
                    // Add the request type to the request handler.
                    DeviceRequestHandler.AddToRequestMessage(msgReq);
                    return (int)ErrorCode.SUCCESS;
                }
                else
                {
                    return (int)ErrorCode.METHOD_NOT_SUPPORTED;
                }
            }
            else
            {
                return (int)ErrorCode.UNABLE_TO_COMMUNICATE_TO_DEVICE;
            }
        }

        /// <summary>
        /// Get the configuration data from the device, based on the XDATA template supplied by the user.
        /// the template should be as per DVMR and DVMe specifications.
        /// User can get the template by calling the method GetDataTemplate!!!
        /// </summary>
        /// <param name="loadFromUnit"></param>
        /// <param name="requestToken"></param>
        /// <returns></returns>
        public int GetConfiguration(string xmlDataTemplate, bool loadFromUnit, object requestToken)
        {
            if (isConnected == true)
            {
                // Unlike the overload without a template, this one has no duplicate check, so
                // several template requests can be pending at once. The caller's template goes
                // into ConfigParameter unchecked.
                if (UnitCapabilites.GetConfiguration)
                {
                    MessageRequest msgReq = new MessageRequest(RequestCommandType.Device_GetConfiguration, CommandTypes.Configuration, requestToken);
                    msgReq.Parameter = new ConfigParameter(loadFromUnit, xmlDataTemplate);
                    // Add the request type to the request handler.
                    DeviceRequestHandler.AddToRequestMessage(msgReq);
                    return (int)ErrorCode.SUCCESS;
                }
                else
                {
                    return (int)ErrorCode.METHOD_NOT_SUPPORTED;
                }
            }
            else
            {
                return (int)ErrorCode.UNABLE_TO_COMMUNICATE_TO_DEVICE;
            }


        }


        /// <summary>
        /// Gets the data template.
        /// </summary>
        /// <returns></returns>
        public string GetDataTemplate()
        {
            // Returns null when disconnected, but an empty string when unsupported or when DVMRe
            // throws, so callers must test for both. The template is built synchronously from the
            // model name and channel count that RetrieveDeviceInformation filled in.
            if (isConnected == false)
            {
                return null;
            }
            else
            {
                if (UnitCapabilites.GetConfiguration)
                {
                    string template = null;
                    try
                    {
                        template = DVMReInstance.GetDataTemplate(unitModelName, ChannelCount);
                    }
                    catch (Exception ex)
                    {
                        Utility.Log(VerboseLevel.High, deviceIPAddress,
                            "GetDataTemplate", "Similar Request is Already in Queue", ex);
                        template = string.Empty;
                    }
                    return template;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Event to indicate the configuration data is received.
        /// the event handler should cast the argument to IDeviceResponse</string> to get the configuration data!!!
        /// </summary>
        public event Action<IDeviceResponse<string>> ConfigurationDataReceived;


        #endregion

        #region IDisposable Methods

        /// <summary>
        /// Releases all resources used by this <see cref="DeviceConnection"/> class.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion

        #region ISearch
        /// <summary>
        /// Method to start searching the archived video data.
        /// </summary>
        /// <param name="searchFilter">The search filter.</param>
        /// <param name="requestToken">The request token.</param>
        /// <returns>CommandConstants.SUCCESS or ErrorCode</returns>
        public int StartVideoSearch(FilterParameter searchFilter, object requestToken)
        {
            // Checks run in order: connection, duplicate search, search-type capability, then
            // camera list. A null or empty CameraNumbers is rejected only after the capability
            // check passes.
            if (isConnected == true)
            {
                if (searchFilter.CameraNumbers != null && searchFilter.CameraNumbers.Length < 0)
                {
                    return (int)ErrorCode.INVALID_INPUT_PARAMETERS;
                }

                if (IsSimilarRequestExists(RequestCommandType.Search_Video, CommandTypes.Search))
                {
                    Utility.Log(VerboseLevel.High, deviceIPAddress,
                        "StartVideoSearch", "Similar Request is Already in Queue");
                    return (int)ErrorCode.SIMILAR_REQUEST_IN_QUEUE;
                }

                bool eventTypeSupported = true;
                // Alarm, Event, Motion and Text map to their capability flags, and any other
                // SearchType is allowed. Example: a Motion search on a unit whose UnitID is not
                // 112 gets METHOD_NOT_SUPPORTED, because RaiseEvents turns SearchMotion off there.
                switch (searchFilter.Type)
                {
                    case SearchType.Alarm:
                        eventTypeSupported = UnitCapabilites.SearchAlarm;
                        break;
                    case SearchType.Event:
                        eventTypeSupported = UnitCapabilites.SearchEvent;
                        break;
                    case SearchType.Motion:
                        eventTypeSupported = UnitCapabilites.SearchMotion;
                        break;
                    case SearchType.Text:
                        eventTypeSupported = UnitCapabilites.SearchText;
                        break;
                    default:
                        eventTypeSupported = true;
                        break;
                }

                if (eventTypeSupported)
                {
                    if (searchFilter.CameraNumbers == null || searchFilter.CameraNumbers.Length == 0)
                    {
                        return (int)ErrorCode.INVALID_INPUT_PARAMETERS;
                    }

                    // The filter is copied field by field into a SearchParameter. The token is
                    // stored both as RequestHandle and on the message.
                    SearchParameter searchParam = new SearchParameter();
                    searchParam.CameraNumbers = searchFilter.CameraNumbers;
                    searchParam.IsTimeRangeAvailable = searchFilter.UseTimeRange;
                    searchParam.DateTimeRange = searchFilter.DateTimeRange;
                    searchParam.RequestHandle = requestToken;
                    searchParam.SearchingType = searchFilter.Type;
                    searchParam.Parameters = searchFilter.Parameters;

                    MessageRequest msgReq = new MessageRequest(RequestCommandType.Search_Video,
                        CommandTypes.Search, requestToken);
                    msgReq.Parameter = searchParam;
                    msgReq.ParameterCount = 1;
                    DeviceRequestHandler.AddToRequestMessage(msgReq);
                    return (int)ErrorCode.SUCCESS; ;
                }
                else
                {
                    return (int)ErrorCode.METHOD_NOT_SUPPORTED;
                }
            }
            else
            {
                return (int)ErrorCode.UNABLE_TO_COMMUNICATE_TO_DEVICE;
            }
        }

        /// <summary>
        /// Get the results of the previous search parameter.
        /// </summary>
        /// <param name="requestToken">The request token.</param>
        /// <returns>CommandConstants.SUCCESS or ErrorCode</returns>
        public int GetNextSearchResults(object requestToken)
        {
            if (isConnected == true)
            {

                // Blocked while either a follow-up or a fresh search is queued or awaiting a
                // reply. The next batch arrives through SearchResultsReceived.
                if (IsSimilarRequestExists(RequestCommandType.Search_Next_Results, CommandTypes.Search) ||
                    IsSimilarRequestExists(RequestCommandType.Search_Video, CommandTypes.Search))
                {
                    Utility.Log(VerboseLevel.High, deviceIPAddress,
                        "StartVideoSearch", "Similar Request is Already in Queue");
                    return (int)ErrorCode.SIMILAR_REQUEST_IN_QUEUE;
                }

                if (UnitCapabilites.SearchAlarm)
                {
                    // use the same command queue
                    MessageRequest msgReq = new MessageRequest(RequestCommandType.Search_Next_Results,
                        CommandTypes.Search, requestToken, false);

                    DeviceRequestHandler.AddToRequestMessage(msgReq);
                    return (int)ErrorCode.SUCCESS; ;
                }
                else
                {
                    return (int)ErrorCode.METHOD_NOT_SUPPORTED;
                }
            }
            else
            {
                return (int)ErrorCode.UNABLE_TO_COMMUNICATE_TO_DEVICE;
            }
        }

        /// <summary>
        /// Stops this instance.
        /// </summary>
        /// <returns>CommandConstants.SUCCESS or ErrorCode</returns>
        public int StopVideoSearch(object requestToken)
        {
            if (!IsDeviceConnected)
            {
                return (int)ErrorCode.UNABLE_TO_COMMUNICATE_TO_DEVICE;
            }


            // A search that is still queued is removed first. Only if none was queued is the
            // mapping of an already sent search dropped, so at most one entry goes. The SearchStop
            // acknowledgement is raised and SUCCESS returned whether or not anything was removed.
            bool isSearchRequestRemoved = RemoveSearchRequest();

            if (!isSearchRequestRemoved)
            {
                isSearchRequestRemoved = RemoveSearchResponseMapping();
            }

            DeviceCommandArgs Args = new DeviceCommandArgs(this.UnitIPAddress, DeviceCommandType.SearchStop, DateTime.Now, requestToken);
            DeviceResponse<DeviceCommandArgs> response = new DeviceResponse<DeviceCommandArgs>();
            response.RequestToken = requestToken;
            response.ResponseData = Args;
            response.UnitIPAddress = this.UnitIPAddress;
            RaiseEvents(SDKEventType.GenericACKEventHandler, response, false);
            return (int)ErrorCode.SUCCESS;

        }
        /// <summary>
        /// Event to indicate the Search data is received as a part of an array of search results.
        /// </summary>
        public event Action<IDeviceResponse<ISearchResult[]>> SearchResultsReceived;

        #endregion ISearch

        #region IPlayback
        /// <summary>
        /// Adjusts the playback timer speed.
        /// </summary>
        /// <param name="interval">new playback interval</param>
        /// <returns>CommandConstants.SUCCESS or ErrorCode</returns>
        public int AdjustPlaybackTimerSpeed(int interval)
        {
            if (isConnected)
            {
                // Gated on RecordedSeek, like Seek. The interval travels as Param1 of a
                // VideoControlParameter in an OCX_Speed_Value_Adjust request with an empty token.
                if (UnitCapabilites.RecordedSeek)
                {
                    object token = "";
                    VideoControlParameter vidparam = new VideoControlParameter();
                    vidparam.Param1 = interval;
                    MessageRequest requestMessage = new MessageRequest(RequestCommandType.OCX_Speed_Value_Adjust,
                         CommandTypes.Video, token);
                    requestMessage.Parameter = vidparam;
                    // Add the request type to the request handler.
                    DeviceRequestHandler.AddToRequestMessage(requestMessage);
                    return (int)ErrorCode.SUCCESS;
                }
                else
                {
                    return (int)ErrorCode.METHOD_NOT_SUPPORTED;
                }
            }
            return (int)ErrorCode.UNABLE_TO_COMMUNICATE_TO_DEVICE;
        }

        /// <summary>
        /// Seeks the specified new position.
        /// </summary>
        /// <param name="position">The new position.</param>
        /// <returns>CommandConstants.SUCCESS or ErrorCode</returns>
        public int Seek(int position)
        {
            if (isConnected)
            {
                // Same shape as AdjustPlaybackTimerSpeed, but sends Video_Seek; position goes into
                // Param1 unchecked.
                if (UnitCapabilites.RecordedSeek)
                {
                    object token = "";
                    VideoControlParameter vidparam = new VideoControlParameter();
                    vidparam.Param1 = position;
                    MessageRequest requestMessage = new MessageRequest(RequestCommandType.Video_Seek,
                         CommandTypes.Video, token);
                    requestMessage.Parameter = vidparam;
                    // Add the request type to the request handler.
                    DeviceRequestHandler.AddToRequestMessage(requestMessage);
                    return (int)ErrorCode.SUCCESS;
                }
                else
                {
                    return (int)ErrorCode.METHOD_NOT_SUPPORTED;
                }
            }
            return (int)ErrorCode.UNABLE_TO_COMMUNICATE_TO_DEVICE;
        }


        public event Action<IDeviceResponse<ISnapShotRawData>> FrameRawDataReceived;

        #endregion IPlayback

        #region ISnapShot

        /// <summary>
        /// Request for snapshot frame at specified time.
        /// </summary>
        /// <param name="time">The time.</param>
        /// <param name="requestToken">The request token.</param>
        /// <returns>CommandConstants.SUCCESS or ErrorCode</returns>
        public int RequestSnapshotFrame(DateTime time, object requestToken)
        {
            if (isConnected)
            {
                if (UnitCapabilites.GetSingleWavelet)
                {
                    return (int)ErrorCode.SUCCESS;
                }
                else
                {
                    return (int)ErrorCode.METHOD_NOT_SUPPORTED;
                }
            }
            else
            {
                return (int)ErrorCode.UNABLE_TO_COMMUNICATE_TO_DEVICE;
            }
        }

        /// <summary>
        /// Request for snapshot frame at specified time.
        /// </summary>
        /// <param name="cameraNumber">The camera number.</param>
        /// <param name="time">The time.</param>
        /// <param name="requestToken">The request token.</param>
        /// <returns>CommandConstants.SUCCESS or ErrorCode</returns>
        public int RequestSnapshotFrame(int cameraNumber, DateTime time, object requestToken)
        {
            if (isConnected)
            {
                // Negative camera numbers are rejected before the capability check; zero is
                // accepted.
                if (cameraNumber < 0)
                {
                    return (int)ErrorCode.INVALID_INPUT_PARAMETERS;
                }
                if (UnitCapabilites.GetSingleWavelet)
                {
                    return (int)ErrorCode.SUCCESS;
                }
                else
                {
                    return (int)ErrorCode.METHOD_NOT_SUPPORTED;
                }
            }
            else
            {
                return (int)ErrorCode.UNABLE_TO_COMMUNICATE_TO_DEVICE;
            }
        }

        #endregion

        #region IDiskAnalysis

        /// <summary>
        /// Gets the disk analysis interface.
        /// </summary>
        /// <returns>Instance of Disk analysis</returns>
        public IDiskAnalysis GetDiskAnalysisInterface()
        {
            // Throws instead of returning codes: ConnectionException when disconnected,
            // DeviceNotSupportedException when GetDiskAnalysis is false. The instance shares
            // DeviceRequestHandler and is cached until Cleanup sets it to null, so a reconnect
            // builds a new one bound to the new handler.
            if (!IsDeviceConnected)
            {
                Utility.Log(VerboseLevel.High, deviceIPAddress,
                          "GetDiskAnalysisInterface",
                        "Device is not connected");
                throw new ConnectionException();
            }

            if (!UnitCapabilites.GetDiskAnalysis)
            {
                Utility.Log(VerboseLevel.High, deviceIPAddress,
                         "GetDiskAnalysisInterface",
                       "Device does not support DiskAnalysis interface");
                throw new DeviceNotSupportedException();
            }

            if (DiskAnalysisInstance == null)
            {
                DiskAnalysisInstance = new DiskAnalysis(this, DeviceRequestHandler);
            }
            return DiskAnalysisInstance;
        }

        #endregion

        #region IFrontPanel

        /// <summary>
        /// Sends the front panel command.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <param name="requestToken">The request token.</param>
        public int SendFrontPanelCommand(FrontPanelCommandType command, object requestToken)
        {
            if (!IsDeviceConnected)
            {
                return (int)ErrorCode.UNABLE_TO_COMMUNICATE_TO_DEVICE;
            }

            // The command is wrapped in a DeviceCommandParameter and queued only when the
            // SendFrontPanelCommand capability is set.
            if (UnitCapabilites.SendFrontPanelCommand)
            {
                MessageRequest requestMessage = new MessageRequest(RequestCommandType.Device_FrontPanel_Command,
                    CommandTypes.DeviceCommands, requestToken);

                DeviceCommandParameter deviceCmdParam = new DeviceCommandParameter();
                deviceCmdParam.Command = command;

                requestMessage.Parameter = deviceCmdParam;

                DeviceRequestHandler.AddToRequestMessage(requestMessage);

                return (int)ErrorCode.SUCCESS;
            }
            else
            {
                return (int)ErrorCode.METHOD_NOT_SUPPORTED;
            }

        }




        #endregion

        #region IPlaybackMediaSpeed

        public IEnumerable<int> GetSupportedSpeedMultiplierIds()
        {
            // Returns a new fixed array of ids 0 to 4 on every call. It does not read
            // PlaybackSpeeds, which may hold a different set after the status reply.
            return new int[] { 0, 1, 2, 3, 4 };
        }


        #endregion

        #endregion

        #region Internal Methods
        /// <summary>
        /// Dispatches an internal response to the matching public event, raising each event only
        /// when it has subscribers. The ConnectStatus, internal StatusReceived and GenericACK cases
        /// use direct casts, so a response of another type throws there.
        /// </summary>
        internal void RaiseEvents(SDKEventType eventType, IDeviceResponse response, bool isInternal)
        {

        
                switch (eventType)
                {
                    case SDKEventType.ConnectStatus:

                        // The connect attempt is over whatever the outcome, so a new Connect no
                        // longer logs as busy.
                        this.waitingForConnection = false;

                        DeviceResponse<ConnectResponse> tempConnectResponse = (DeviceResponse<ConnectResponse>)response;

                        ConnectResponse repConnect = tempConnectResponse.ResponseData;

                        this.unit_type = repConnect.UnitType;
                        if (repConnect.ConnectStatus == ConnectResponseType.Success)
                        {
                            this.isConnected = true;

                            // Timeout monitoring begins only once connected, because the Elapsed
                            // handler leaves the timer stopped while isConnected is false.
                            TimeOutTimer.Start();
                            // A channel count the caller set before connecting is kept; only zero
                            // or a negative value is replaced by DVMRe's input count.
                            if (ChannelCount <= 0)
                            {
                                ChannelCount = DVMReInstance.NumberOfInputs;
                            }
                            if (UnitCapabilites != null)
                            {
                                // SearchMotion is decided solely by UnitID: 112 turns it on and
                                // any other value turns it off, overriding what SetCapabilities
                                // chose.
                                if (UnitID == 112)
                                {
                                    UnitCapabilites.SearchMotion = true;
                                }
                                else
                                {
                                    UnitCapabilites.SearchMotion = false;
                                }
                            }

                        }
                        else
                        {
                            this.isConnected = false;
                        }


                        // There are three outcomes. A failed connect tears down and reports at
                        // once; a successful HighestPriority connect reports at once. Any other
                        // successful connect queues an internal Device_Status request and holds
                        // the response in fireStatus until the StatusReceived branch releases it.
                        if (this.ConnectionPriorty == ConnectionType.HighestPriority ||
                            this.isConnected == false)
                        {
                            // The failure path repeats the steps of DisposeAllObjects inline:
                            // Cleanup, then a DVMRe disconnect whose errors are only logged.
                            if (!this.isConnected)
                            {
                                Cleanup();
                                try
                                {
                                    DVMReInstance.Disconnect();
                                }
                                catch (Exception ex)
                                {
                                    Utility.Log(VerboseLevel.High, deviceIPAddress,
                                            "DeviceConnection-RaiseEvents",
                                          "Error during cleanup method", ex);
                                }
                            }

                            if (this.ConnectStatus != null)
                            {
                                this.ConnectStatus(repConnect);
                            }
                        }
                        else
                        {
                            MessageRequest requestMessage = new MessageRequest(RequestCommandType.Device_Status,
                            CommandTypes.DeviceCommands, string.Empty);

                            // InternalRequest marks this as the SDK's own status query, not one
                            // the caller asked for; the empty-string token goes with it.
                            requestMessage.InternalRequest = true;
                            // Add the request type to the request handler.
                            DeviceRequestHandler.AddToRequestMessage(requestMessage);
                            fireStatus = repConnect;
                        }
                        break;
                    case SDKEventType.StatusReceived:
                        // Replies to caller requests go straight to StatusReceived. Internal
                        // replies fill in device information once per connection and then release
                        // any held ConnectStatus.
                        if (!isInternal)
                        {
                            if (this.StatusReceived != null)
                            {
                                this.StatusReceived(response as DeviceResponse<IDiagnostics>);
                            }
                        }
                        else
                        {
                            if (!this.isDiagnosticsReceived)
                            {
                                isDiagnosticsReceived = true;
                                DeviceResponse<IDiagnostics> data = (DeviceResponse<IDiagnostics>)response;
                                RetrieveDeviceInformation(data.ResponseData);
                            }

                            // If no one subscribes to ConnectStatus, fireStatus stays set and
                            // DVMRe event handlers are not initialized here.
                            if (fireStatus != null)
                            {
                                if (this.ConnectStatus != null)
                                {
                                    // Set up first, so GetVideoInputEnum works once the caller
                                    // hears ConnectStatus.
                                    DVMReInstance.InitializeEventHandlers();
                                    this.ConnectStatus(fireStatus);
                                    fireStatus = null;
                                }
                            }
                        }
                        break;
                    // Forwards the response unchanged. Disconnect raises this same event directly
                    // instead of coming through here.
                    case SDKEventType.DisConnected:
                        if (DisConnected != null)
                        {
                            DisConnected(response);
                        }
                        break;
                    case SDKEventType.GenericACKEventHandler:
                        if (this.GenericACKEventHandler != null)
                        {
                            // The sender passed to GenericACKEventHandler is the response's IP
                            // address string, not this object.
                            IDeviceResponse<DeviceCommandArgs> deviceResponse = (IDeviceResponse<DeviceCommandArgs>)response;
                            DeviceCommandArgs Args = deviceResponse.ResponseData;
                            this.GenericACKEventHandler(response.UnitIPAddress, Args);
                        }
                        break;
                    // This case and the next two use as-casts, so a response of another type
                    // reaches subscribers as null.
                    case SDKEventType.SearchResultsReceived:
                        if (this.SearchResultsReceived != null)
                        {
                            this.SearchResultsReceived(response as IDeviceResponse<ISearchResult[]>);
                        }
                        break;
                    case SDKEventType.ConfigurationDataReceived:
                        if (this.ConfigurationDataReceived != null)
                        {
                            this.ConfigurationDataReceived(response as IDeviceResponse<string>);
                        }
                        break;
                    case SDKEventType.FrameRawDataReceived:
                        if (this.FrameRawDataReceived != null)
                        {
                            this.FrameRawDataReceived(response as IDeviceResponse<ISnapShotRawData>);
                        }
                        break;
                }
            
        }

        /// <summary>
        /// Raises DeviceEvent for the whole unit, then passes the same metadata to the first video
        /// input whose CameraNumber equals CameraIndex minus one; for example, CameraIndex 3 goes
        /// to the input numbered 2. Nothing happens when the metadata is null. Inputs are searched
        /// only if GetVideoInputEnum has built them and the metadata reports a camera index.
        /// </summary>
        internal void RaiseDeviceEvent(DeviceEventType eventType, DeviceResponse<IDeviceEventMetaData> response)
        {
            IDeviceEventMetaData deviceMetaData = response.ResponseData;
            if (deviceMetaData != null)
            {
                if (this.DeviceEvent != null)
                {
                    this.DeviceEvent(eventType, deviceMetaData);
                }

                if (this.StreamInterfaces != null && StreamInterfaces.VideoInputList != null && deviceMetaData.IsCameraIndexAvaialble)
                {
                    VideoInput videoInput = null;
                    for (int counter = 0; counter < StreamInterfaces.VideoInputList.Count; counter++)
                    {
                        videoInput = StreamInterfaces.VideoInputList[counter];
                        if (videoInput != null && videoInput.CameraNumber == (deviceMetaData.CameraIndex - 1))
                        {
                            videoInput.RaiseVideoInputEvent(eventType, deviceMetaData);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the timer thread and skips null entries, deleted entries and entries whose
        /// timeout is zero or negative. Any exception is logged, so one bad scan does not stop
        /// monitoring; the Elapsed handler restarts the timer after this returns.
        /// </summary>
        internal void MonitorIfResponseTimeOutReached()
        {
            try
            {
                if (this.RequestResponseMapList != null && this.RequestResponseMapList.Count > 0)
                {
                    for (int counter = 0; counter < this.RequestResponseMapList.Count; counter++)
                    {
                        ProtocolMessageMap mapping = this.RequestResponseMapList[counter];

                        if (mapping != null && !mapping.IsDelete && mapping.TimeOut > 0)
                        {
                            //Measure the time Diff
                            int timeDiff = (int)Utility.DateDiff(mapping.CreatedTime, DateTime.Now) * 1000;
                            // The cast binds before the multiplication, so the DateDiff result is
                            // truncated and then scaled by 1000: a value of 2.7 gives 2000. A
                            // negative difference, as when the clock moves back, restarts the
                            // entry's clock from now. It is also below any positive TimeOut, so no
                            // timeout fires this tick.
                            if (timeDiff < 0)
                            {
                                mapping.CreatedTime = DateTime.Now;
                            }

                            // The entry leaves the list before the event is raised, so it cannot
                            // time out twice and duplicate checks no longer see it.
                            if (timeDiff >= mapping.TimeOut)
                            {
                                //TimeOut has occured.
                                this.RequestResponseMapList.Remove(mapping);
                                RaiseTimeOutEvent(mapping);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Utility.Log(VerboseLevel.High, deviceIPAddress,
                        "MonitorIfTimeOutReached", "Error while checking if the responses are timed out", ex);
            }
        }

        /// <summary>
        /// Internal requests time out silently. Caller requests get a timeout response on the event
        /// that would have carried the real answer. Status, both search kinds, raw snapshot and
        /// configuration each have their own event, disk analysis goes to DiskAnalysisInstance, and
        /// every other type goes to TimedOut.
        /// </summary>
        internal void RaiseTimeOutEvent(ProtocolMessageMap mapping)
        {
            if (!mapping.IsInternalRequest)
            {
                IDeviceResponse responseData = null;
                switch (mapping.RequestCommandType)
                {
                    case RequestCommandType.Device_Status:
                        if (this.StatusReceived != null)
                        {
                            responseData = Utility.ConstructTimeOutResponse<IDiagnostics>(mapping.RequestToken, this.deviceIPAddress);
                            this.StatusReceived(responseData as IDeviceResponse<IDiagnostics>);
                        }
                        break;
                    case RequestCommandType.Search_Video:
                    case RequestCommandType.Search_Next_Results:
                        if (this.SearchResultsReceived != null)
                        {
                            responseData = Utility.ConstructTimeOutResponse<ISearchResult[]>(mapping.RequestToken, this.deviceIPAddress);
                            this.SearchResultsReceived(responseData as IDeviceResponse<ISearchResult[]>);
                        }
                        break;
                    case RequestCommandType.Device_SnapShot_RawData:
                        if (this.FrameRawDataReceived != null)
                        {
                            responseData = Utility.ConstructTimeOutResponse<ISnapShotRawData>(mapping.RequestToken, this.deviceIPAddress);
                            this.FrameRawDataReceived(responseData as IDeviceResponse<ISnapShotRawData>);
                        }
                        break;
                    case RequestCommandType.DiskAnalysis_StorageSummary:
                    case RequestCommandType.DiskAnalysis_Request:
                    case RequestCommandType.DiskAnalysis_DownloadClips:

                        // Disk analysis timeouts are dropped when no DiskAnalysisInstance exists,
                        // as after Cleanup or before GetDiskAnalysisInterface is first called.
                        if (this.DiskAnalysisInstance != null)
                        {
                            this.DiskAnalysisInstance.RaiseTimeOutEvent(mapping);
                        }
                        break;
                    case RequestCommandType.Device_GetConfiguration:
                        if (this.ConfigurationDataReceived != null)
                        {
                            responseData = Utility.ConstructTimeOutResponse<string>(mapping.RequestToken, this.deviceIPAddress);
                            this.ConfigurationDataReceived(responseData as IDeviceResponse<string>);
                        }
                        break;

                    default:
                        // TimedOut receives a generic timeout response built from the request
                        // token and the unit address.
                        if (TimedOut != null)
                        {
                            TimedOut(Utility.ConstructGenericTimeOutResponse(mapping.RequestToken, this.deviceIPAddress));
                        }
                        break;
                }
            }
        }

        #endregion

        #region INTERNAL METHODS
        /// <summary>
        /// Takes the firmware version and model name from the first internal status reply. It then
        /// re-reads the input count from DVMRe, overriding any channel count set earlier. Finally
        /// it derives PlaybackSpeeds from the firmware, model and unit type.
        /// </summary>
        private void RetrieveDeviceInformation(IDiagnostics statusInfo)
        {
            this.FirmWareVersion = statusInfo.SWVersion;
            this.unitModelName = statusInfo.ModelName;

            int noOfChannels = DVMReInstance.GetNoOfInputs();
            ChannelCount = noOfChannels;
            PlaybackSpeeds = Utility.GetSupportedIds(FirmWareVersion, ModelName, unit_type);

            // When the video input list is longer than ChannelCount, entries are removed from its
            // end, leaving the lower-numbered inputs in place.
            if (this.StreamInterfaces != null && this.StreamInterfaces.VideoInputList.Count > ChannelCount)
            {
                int tempCount = StreamInterfaces.VideoInputList.Count - ChannelCount;
                for (int counter = 0; counter < (tempCount - 1); counter++)
                {
                    this.StreamInterfaces.VideoInputList.RemoveAt(StreamInterfaces.VideoInputList.Count - 1);
                }
            }


            // A capability object is built here, now with the firmware version, only when none
            // exists. One created by Connect is kept unchanged.
            if (UnitCapabilites == null)
            {
                UnitCapabilites = new DeviceCapabilities();
                UnitCapabilites.SetCapabilities(unit_type, ConnectionPriorty, FirmWareVersion);
                if (UnitID == 112)
                {
                    UnitCapabilites.SearchMotion = true;
                }
                else
                {
                    UnitCapabilites.SearchMotion = false;
                }
            }
        }

        /// <summary>
        /// Returns the object to its disconnected state without contacting the unit. It stops the
        /// timer, shuts down and drops both handlers, clears capabilities, cached interfaces and
        /// device details, and cleans up each video input. The DVMRe subscription flags are reset
        /// but the instance is kept; DisposeAllObjects adds the DVMRe disconnect.
        /// </summary>
        private void Cleanup()
        {
            // isConnected is cleared first, so a timer tick racing with this teardown will not
            // restart the timer.
            isConnected = false;

            if (TimeOutTimer != null)
            {
                TimeOutTimer.Stop();
            }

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
            UnitCapabilites = null;
            isDiagnosticsReceived = false;
            if (DVMReInstance != null)
            {
                DVMReInstance.subscribeAlarm = false;
                DVMReInstance.subscribeVideoloss = false;

            }
            DiskAnalysisInstance = null;
            FirmWareVersion = "";
            unitModelName = "";
            if (this.StreamInterfaces != null)
            {
                foreach (VideoInput input in this.StreamInterfaces.VideoInputList)
                {
                    input.CleanUp();
                }
                this.StreamInterfaces.VideoInputList.Clear();
                this.StreamInterfaces = null;
            }
            waitingForConnection = false;
            ChannelCount = 0;
        }

        /// <summary>
        /// Returns the first non-deleted sent request whose request and command types both match.
        /// It returns null when there is no match or when Connect has never built the list.
        /// </summary>
        internal ProtocolMessageMap LookForRequestResponseMapping(RequestCommandType requestType, CommandTypes commandType)
        {
            if (RequestResponseMapList != null)
            {
                ProtocolMessageMap tempMap = null;
                for (int counter = 0; counter < this.RequestResponseMapList.Count; counter++)
                {

                    tempMap = this.RequestResponseMapList[counter];

                    if (requestType == tempMap.RequestCommandType &&
                        commandType == tempMap.CommandType && !tempMap.IsDelete)
                    {
                        return tempMap;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Removes only the first queued request matching both types, holding the queue's lock. It
        /// returns false if nothing matched, if the handler is gone, or if an exception was logged.
        /// </summary>
        internal bool RemoveRequest(RequestCommandType requestType, CommandTypes commandType)
        {
            try
            {
                if (DeviceRequestHandler != null && DeviceRequestHandler.messageQueue != null)
                {
                    lock (DeviceRequestHandler.messageQueue)
                    {
                        RequestMessageQueue queue = DeviceRequestHandler.messageQueue;
                        for (int counter = 0; counter < queue.deviceRequestList.Count; counter++)
                        {
                            if (queue.deviceRequestList[counter].RequestCommandType == requestType &&
                                queue.deviceRequestList[counter].CommandType == commandType)
                            {
                                // Removing at counter and returning at once means the loop never
                                // continues over shifted indexes.
                                queue.deviceRequestList.RemoveAt(counter);
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                Utility.Log(VerboseLevel.High, deviceIPAddress,
                      "DeviceConnection- RemoveRequest", "Error while Removing request", ex);
                return false;
            }
        }



        /// <summary>
        /// Like RemoveRequest, but matches either search request type regardless of CommandType and
        /// skips null entries.
        /// </summary>
        internal bool RemoveSearchRequest()
        {
            try
            {
                if (DeviceRequestHandler != null && DeviceRequestHandler.messageQueue != null)
                {
                    lock (DeviceRequestHandler.messageQueue)
                    {
                        RequestMessageQueue queue = DeviceRequestHandler.messageQueue;
                        MessageRequest messageRequest;
                        for (int counter = 0; counter < queue.deviceRequestList.Count; counter++)
                        {
                            messageRequest = queue.deviceRequestList[counter];
                            if (messageRequest != null)
                            {
                                if (messageRequest.RequestCommandType == RequestCommandType.Search_Next_Results ||
                                    messageRequest.RequestCommandType == RequestCommandType.Search_Video)
                                {
                                    queue.deviceRequestList.RemoveAt(counter);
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
                Utility.Log(VerboseLevel.High, deviceIPAddress,
                      "DeviceConnection- RemoveSearchRequest", "Error while Removing SearchRequest", ex);
                return false;
            }
        }

        /// <summary>
        /// Drops the first non-deleted mapping for either search type. Unlike the queue helpers it
        /// takes no lock; errors are logged and return false.
        /// </summary>
        internal bool RemoveSearchResponseMapping()
        {
            try
            {
                if (RequestResponseMapList != null)
                {
                    ProtocolMessageMap tempMap = null;
                    for (int counter = 0; counter < this.RequestResponseMapList.Count; counter++)
                    {
                        tempMap = this.RequestResponseMapList[counter];

                        if (tempMap.RequestCommandType == RequestCommandType.Search_Next_Results ||
                                    tempMap.RequestCommandType == RequestCommandType.Search_Video)
                        {
                            if (!tempMap.IsDelete)
                            {
                                this.RequestResponseMapList.RemoveAt(counter);
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                Utility.Log(VerboseLevel.High, deviceIPAddress,
                      "RemoveSearchResponseMapping", "Error while removing search entry", ex);
                return false;
            }
        }

        /// <summary>
        /// A request counts as pending if it is still in the queue, checked under the queue's lock,
        /// or if a non-deleted mapping shows it sent and awaiting a reply. For example, a sent
        /// GetConfiguration is found through its mapping entry even when the queue holds no
        /// matching request.
        /// </summary>
        internal bool IsSimilarRequestExists(RequestCommandType requestType, CommandTypes commandType)
        {
            bool retVal = false;
            if (DeviceRequestHandler != null && DeviceRequestHandler.messageQueue != null)
            {
                lock (DeviceRequestHandler.messageQueue)
                {
                    RequestMessageQueue queue = DeviceRequestHandler.messageQueue;
                    for (int counter = 0; counter < queue.deviceRequestList.Count; counter++)
                    {
                        if (queue.deviceRequestList[counter].RequestCommandType == requestType &&
                            queue.deviceRequestList[counter].CommandType == commandType)
                        {
                            retVal = true;
                            break;
                        }
                    }
                }
            }

            // The mapping list is read only when the queue had no match, and it is read without a
            // lock.
            if (!retVal && RequestResponseMapList != null)
            {
                ProtocolMessageMap mapping = null;
                for (int counter = 0; counter < this.RequestResponseMapList.Count; counter++)
                {
                    mapping = this.RequestResponseMapList[counter];

                    if (requestType == mapping.RequestCommandType &&
                        commandType == mapping.CommandType && !mapping.IsDelete)
                    {
                        retVal = true;
                        break;
                    }
                }
            }
            return retVal;
        }
        #endregion INTERNL METHODS
    }
}
