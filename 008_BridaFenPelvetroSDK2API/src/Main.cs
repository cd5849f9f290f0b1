using System;

namespace BridaFen.PelvetroSDK2.API
{
    using System;

    /// <summary>
    /// ExternalFrontPanel Commands
    /// </summary>
    public enum FrontPanelCommandType : long
    {
        /// <summary>
        /// The base type is long, so the enum values match the width of the panel key codes.
        /// </summary>
        ALARM_ACK = 0x01,  /*To Acknowledge Alarms and Video Loss*/
        /// <summary>
        /// The same code starts or stops recording depending on the current state, so sending it
        /// twice gets back to where it began.
        /// </summary>
        START_STOP_RECORD = 0x12, /*To Start/Stop a Record action (alternating with one another)*/
        ENTER_KEY =  0x71 /*To press the Enter key*/
    }



    /// <summary>
    /// Generic Event handler for DeviceEvent handler
    /// </summary>
    /// <param name="msgType"></param>
    /// <param name="metadata"></param>
    public delegate void DeviceEventDelegate(DeviceEventType messageType, IDeviceEventMetaData metadata);

    /// <summary>
    /// Generic Event handler for VideoInput Event handler
    /// </summary>
    /// <param name="msgType"></param>
    /// <param name="metadata"></param>
    public delegate void VideoInputEventDelegate(AsyncVideoEventType eventType, IVideoEventMetaData metadata);


    /// <summary>
    /// Device property interface (Start Point of the SDK)
    /// </summary>
    public interface IDevice : IConfiguration, IDisposable
    {
        /// <summary>
        /// Password string for connecting devices 
        /// (Optional - String.Empty if there is no password set)
        /// </summary>
        string Password { get; set; }

        /// <summary>
        /// Returns the Device DeviceType of the response received (eg Dec16, NetVue etc )
        /// </summary>
        DeviceType UnitType { get; set; }

        /// <summary>
        /// Returns the IP Address of the dervice
        /// </summary>
        string UnitIPAddress { get; }

        /// <summary>
        /// Gets or sets the number of cameras in the device
        /// </summary>
        int ChannelCount { get; set; }

        /// <summary>
        /// Returns the model string of the device (eg Symdec16, BMHV12 etc)
        /// </summary>
        string ModelName { get; }

        /// <summary>
        /// Returns true if the device is connected or false if 
        /// the device isnot connected
        /// </summary>
        bool IsDeviceConnected { get; }

        /// <summary>
        /// Connection priority
        /// </summary>
        ConnectionType ConnectionPriorty { get; }
        
        /// <summary>
        /// Responds with the status for the connection request asynchronously. In case the 
        /// request for operation was successful and an attempt to connect was initiated. For ex. 
        /// a) if device is un-reachable, then the operation would return success and after the connection 
        ///     request time-out the appropriate callback event would be issued with the response data 
        ///    ConnectResponseType.DeviceNotReachable on the Connect Response event 
        /// 
        /// b) if request initiated for connection with a dis-connected status an immediate response would be issued
        ///    with the response ConnectResponseType.DisConnected 
        ///
        /// c) if the initiation of the request fails for some reason there is a return value of SDKErrorCodes.INVALID_OPERATION
        /// </summary>
        /// <param name="ipAddress">ipAddress of the device to connect to</param>
        /// <param name="port">port on the device to connect to</param>
        /// <param name="priority">Connection priority</param>
        /// <param name="requestToken">The token associated with the request. 
        /// Connect responses will also be sent with this token</param>
        /// <returns>Error Code (SDKErrorCodes.cs). 
        /// SDKErrorCodes.INVALID_OPERATION will be returned if use devices is
        /// connected/connecting and you call connect or disconnect</returns>
        int Connect(string ipAddress, int port, ConnectionType priority, object requestToken);

        /// <summary>
        /// Responds with the status for the Disconnection request asynchronously via a DisConnect Response event
        /// </summary>
        /// <param name="requestToken">The token associated with the request. 
        /// Connect responses will also be sent with this token</param>
        /// <returns>Error Code (SDKErrorCodes.cs)</returns>
        int Disconnect(object requestToken);
         
        /// <summary>
        /// Event to the responsing status of a Connect or ReConnect request
        /// </summary>
        event Action<IConnectResponse> ConnectStatus;

        /// <summary>
        /// Event to the responsing status of a disconnect request or disconnection by network causes
        /// </summary>
        event Action<IDeviceResponse> DisConnected;

        /// <summary>
        /// Event Fired Indicating that a request made to the unit has timed out.
        /// </summary>
        event Action<IDeviceResponse> TimedOut;
        
        /// <summary>
        /// Returns the Capabilities interface of the device
        /// </summary>
        /// <returns>Capabilities interface of the SDK</returns>
        IDeviceCapabilites GetCapabilities();

        /// <summary>
        /// Overload that reports capabilities for a given connection priority, since these can
        /// differ between priorities.
        /// </summary>
        IDeviceCapabilites GetCapabilities(ConnectionType priority);

        /// <summary>
        /// Returns a enumerable object of VideoInputinterface containing the possible input streams.
        /// For IP cameras and Symnet this will have only one device interface
        /// </summary>
        /// <returns></returns>
        IVideoInputEnum<IVideoInput> GetVideoInputEnum();

        /// <summary>
        /// Outcome notices use the FWUPGRADE members of DeviceCommandType on
        /// GenericACKEventHandler.
        /// </summary>
        int UpgradeFirmware(String binaryFilePath, Object requestToken);

        /// <summary>
        /// Fires Event containing Log Data
        /// </summary>
        /// <param name="UseTimeRange">Determine if the log download will use a time range in the timeRange argument</param>
        /// <param name="timeRange">he range of the log to download</param>
        /// <param name="count">the number of logs to download</param>
        /// <param name="index">the starting point of the log</param>
        /// <param name="requestToken">Object associated by the client with the request for tracking purposes.</param>
        int GetLog(Boolean UseTimeRange, TimeRange timeRange, Int64 count, Int64 index, Object requestToken);
        
        /// <summary>
        /// Fires Event containing the current Diagnostics of the device
        /// </summary>
        /// <param name="requestToken">Object associated by the client with the request for tracking purposes.</param>        
        int GetDiagnostics(Object requestToken);

        /// <summary>
        /// Fires Event containing the current advanced Diagnostics of the device
        /// </summary>
        /// <param name="requestToken">Object associated by the client with the request for tracking purposes.</param> 
        int GetAdvancedDiagnostics(Object requestToken);


        /// <summary>
        /// The reboot is acknowledged through GenericACKEventHandler with SENT_REBOOT and
        /// ACK_REBOOT.
        /// </summary>
        int RebootDevice(Object requestToken);

        /// <summary>
        /// Sets the Image Quality Type and Color Type, Event returns back Error Code
        /// </summary>
        /// <param name="quality">Set image otion to whatever quality the use like</param>
        /// <param name="colorType">Set image option to whatever color the user likes it to recieved as</param>
        /// <returns>Returns an error code</returns>
        int SetImageQuality(ImageQualityType quality,ImageColorType colorType);

        /// <summary>
        /// SubScribe to device asychronous Events. Its just a handshake to let the device 
        /// know that I am ready to recieve a list of events. Then is event is fired,
        /// it is sent out in the DeviceEvent event.
        /// </summary>
        /// <param name="eventFlags">eventTypes users want to subscribe to</param>
        /// <param name="requestToken">Object associated by the client with the request for tracking purposes.</param>
        /// <returns>Error Code</returns>
        int SubscribeToDeviceEvents(DeviceEventType eventFlags, Object requestToken);

        /// <summary>
        /// UnSubscribe to device asychronous Events. Its just a handshake to let the device 
        /// know that I am not ready to recieve a list of events. No events will be sent out
        /// by device any more and also the event DeviceEvent will not fire anymore.
        /// </summary>
        /// <returns>Error Code</returns>
        int UnSubscribeToDeviceEvents();

        /// <summary>
        /// Asynchronous Event
        /// </summary>
        event DeviceEventDelegate DeviceEvent;

        /// <summary>
        /// Buffer holds the raw log bytes, and Index is the position to continue from.
        /// </summary>
        event Action<IDeviceResponse<ILogData>> LogDataReceived;

        /// <summary>
        /// Reply to GetDiagnostics.
        /// </summary>
        event Action<IDeviceResponse<IDiagnostics>> StatusReceived;

        /// <summary>
        /// Reply to GetAdvancedDiagnostics.
        /// </summary>
        event Action<IDeviceResponse<IAdvancedDignostics>> AdvancedStatusReceived;

        /// <summary>
        /// Event handler for GenericAck Events. If the device has batch commands querued, each specific Generic AckEvent would be 
        /// recorded to ask the resulting Commands. is also used to receive acknowledgments from front pannel commands.
        /// </summary>
        event EventHandler<DeviceCommandArgs> GenericACKEventHandler;

        /// <summary>
        /// The time range is used only when useTimeRange is true. The result is reported with the
        /// DISKMEDIA members of DeviceCommandType.
        /// </summary>
        int SendMediaActionCmd(MediaType media,MediaActionType action, Boolean useTimeRange, TimeRange dateTimeRange, Object requestToken);
    }

    /// <summary>
    /// Status of the connect request
    /// </summary>
    public enum ConnectResponseType
    {
        /// <summary>
        /// Connected is 0. The other values follow in the order written, so reordering changes the
        /// codes.
        /// </summary>
        Connected = 0,
        DisConnected,  
        SocketConnectFailed,               
        DeviceNotReachable,
        Invalid_Ethernet_Password,         
        Invalid_Parameters,                
        Connection_Rejected,               
        Connection_Unavialable,            
        TimedOut,                          
        MaxConnectionsReached,             
        Error_Device_Already_Connected,    
        PlugInError,
        Invalid_Operation,
        Connection_Inprogress,
        // The names the plug-ins use, and the members they add.
        Success = Connected,
        Fail = Connection_Rejected,
        Offline = DeviceNotReachable,
        DeviceBusy = Connection_Inprogress,
        AlreadyConnected = Error_Device_Already_Connected,
        InvalidIPAddress = Invalid_Parameters,
        PriorityNotSupported = Invalid_Operation,
        LoadError = PlugInError,
        NotReady = Connection_Unavialable,
        CouldNotConnect = SocketConnectFailed,
        DeviceAlreadyConnectedException = Error_Device_Already_Connected,
        EstablishDeviceNormalConnectionFailed = Connection_Unavialable,
        InValidInputParameters = Invalid_Parameters,
        ModuleNotReady = 14,
        MultiOperatorLimitExceeded = MaxConnectionsReached,
        NetworkUnavailable = DeviceNotReachable,
        NotEnoughFreeMemory = 15,
        UnknownError = PlugInError
    };

    /// <summary>
    /// Connection Priority
    /// </summary>
    [Flags]
    public enum ConnectionType
    {
        /// <summary>
        /// Powers of two that can be combined. For example, Normal_Low | Control gives 9.
        /// </summary>
        Normal_Low = 1, Normal_Medium = 2, Normal_High = 4,
        Control = 8,
        Live_LookIn = 16, 
        Alarm = 32,
        // The names the plug-ins use, and the members they add.
        Priority1 = Normal_High,
        Priority2 = Normal_Medium,
        Priority3 = Normal_Low,
        LVCCode = Live_LookIn,
        Nearest = 64,
        Proxy = 128,
        TCP = 256,
        SSLTCP = 512,
        HTTP = 1024,
        HTTP_PULL = 2048,
        BackUp = 4096,
        ConnectionLess,
        HighestPriority = Live_LookIn,
        Live = Live_LookIn,
        LiveLook_Priority = Live_LookIn,
        LookIn = Live_LookIn,
        NetworkClient = 65536,
        NoHandShake = 131072,
        Normal = 262144,
        NormalPriority = Normal_Medium,
        PlayBack = 524288,
        Search = 1048576
    }   
}
