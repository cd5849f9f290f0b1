/*
 * Routes SDK message requests for one device connection, first by command category and then by
 * request command type, and turns each into calls on the connection's device object, a camera's
 * PTZ interface or a camera's stream object. Requests whose answer arrives later get a
 * ProtocolMessageMap built from the request and appended to the connection's
 * RequestResponseMapList, often with a timeout and creation time. Requests completed on the spot
 * get an acknowledgement pushed onto the connection's response queue instead. Camera-level video
 * commands find the stream object by camera number and report back through a video stream status
 * acknowledgement.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BridaFen.PelvetroSDK2.WRDevSoft.FilterCriteria;
using BridaFen.PelvetroSDK2.WRDevSoft.Messages;
using BridaFen.PelvetroSDK2.WRDevSoft.Parameters;
using BridaFen.PelvetroSDK2.WRDevSoft.MessageQueueWrapper.Implementation;
using BridaFen.PelvetroSDK2.WRDevSoft.Helpers;
using BridaFen.PelvetroSDK2.API;

namespace BridaFen.PelvetroSDK2.WRDevSoft
{
    /// <summary>
    /// Holds no device state of its own beyond the connection it was built with and the last map it
    /// created, so every handler reads and writes the DeviceConnection passed to the constructor.
    /// </summary>
    class GenericRequestProcessor
    {
        /// <summary>
        /// Every handler goes through this connection: its device object, its request/response map
        /// list, its response queue and its video input list.
        /// </summary>
        private DeviceConnection connection;
        /// <summary>
        /// Overwritten by each handler that builds a map. The entries stay in the connection's list
        /// by reference, so a later request replacing this field does not remove an earlier entry
        /// from the list.
        /// </summary>
        private ProtocolMessageMap responseMap;

        /// <summary>
        /// Only stores the connection. Nothing is validated here, so a null connection surfaces
        /// later, on the first request that uses it.
        /// </summary>
        public GenericRequestProcessor(DeviceConnection connection)
        {
            this.connection = connection;
        }

        /// <summary>
        /// Chooses the handler from the top-level command category. The AsynchronousCommands,
        /// BiDirectional, AdvancedHeath and DiskAction categories, and any unlisted value, fall
        /// through without action or acknowledgement.
        /// </summary>
        public void ProcessRequest(MessageRequest request)
        {
            switch (request.CommandType)
            {
                // Connect and disconnect requests; the handler picks the exact action from
                // RequestCommandType.
                case CommandTypes.Connection:
                    ProcessConnectRequest(request);
                    break;
                // Diagnostics, image quality, event subscription, front panel and snapshot
                // commands.
                case CommandTypes.DeviceCommands:
                    ProcessControlCommands(request);
                    break;
                case CommandTypes.Search:
                    ProcessSearchRequest(request);
                    break;
                case CommandTypes.Configuration:
                    ProcessConfigurationRequests(request);
                    break;
                case CommandTypes.PTZ:
                    ProcessPTZRequests(request);
                    break;
                // The disk analysis handler always adds a map entry first, whatever the
                // sub-command.
                case CommandTypes.DiskAnalysis:
                    ProcessDiskAnalysisRequests(request);
                    break;
                case CommandTypes.Video:
                    ProcessVideoRequest(request);
                    break;
                case CommandTypes.AsynchronousCommands:
                    break;
                case CommandTypes.BiDirectional:
                    break;
                case CommandTypes.AdvancedHeath:
                    break;
                case CommandTypes.DiskAction:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Only connect and disconnect are handled. Neither queues an acknowledgement here;
        /// disconnect reports through an event instead.
        /// </summary>
        private void ProcessConnectRequest(MessageRequest request)
        {
            switch (request.RequestCommandType)
            {
                case RequestCommandType.Device_Connect:
                    // A hard cast, so a connect request must carry a ConnectionParameter.
                    ConnectionParameter connectionParams = (ConnectionParameter)request.Parameter;
                    switch (connectionParams.ConnectionPriorityType)
                    {
                        // Normal, Search, PlayBack and BackUp priorities share the same normal
                        // connect call. Only Live uses a separate entry point. The request token
                        // is passed through to tie the device's reply to this request.
                        case BridaFen.PelvetroSDK2.API.ConnectionType.Normal:
                        case BridaFen.PelvetroSDK2.API.ConnectionType.Search:
                        case BridaFen.PelvetroSDK2.API.ConnectionType.PlayBack:
                        case BridaFen.PelvetroSDK2.API.ConnectionType.BackUp:
                            connection.DVMReInstance.ConnectNormal(connectionParams.UnitIPAddress, connectionParams.Port, request.RequestToken);
                            break;

                        case BridaFen.PelvetroSDK2.API.ConnectionType.Live:
                            connection.DVMReInstance.ConnectLive(connectionParams.UnitIPAddress, connectionParams.Port, request.RequestToken);
                            break;

                        // NetworkClient and any other priority make no connection attempt and
                        // raise nothing.
                        case BridaFen.PelvetroSDK2.API.ConnectionType.NetworkClient:
                            break;
                        default:
                            break;
                    }
                    break;
                case RequestCommandType.Device_DisConnect:
                    // The device is told to disconnect before the DisConnected event is raised, so
                    // listeners see the event only after the call has returned.
                    connection.DVMReInstance.Disconnect();
                    connection.RaiseEvents(SDKEventType.DisConnected,null,false);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The sub-commands split into two groups. Some queue an immediate GenericACKEventHandler
        /// acknowledgement: event subscription, image quality and front panel. Others register a
        /// map entry and wait for a notification: status and snapshot.
        /// </summary>
        private void ProcessControlCommands(MessageRequest request)
        {
            switch (request.RequestCommandType)
            {
                case RequestCommandType.Device_EventNotifications:
                    // The map is built into the shared field but, unlike the other asynchronous
                    // cases, is not added to RequestResponseMapList.
                    responseMap = Utility.ConstructProtocolMessageMap(new ProtocolMessageMap(), request);
                    DeviceEventParameter eventParameter = (DeviceEventParameter)request.Parameter;
                    bool IsSubScribed = false;
                    // An acknowledgement is queued only when the subscription call returns true. A
                    // failed subscription returns nothing to the caller at all.
                    IsSubScribed = connection.DVMReInstance.SubScribeToAsynEvents(eventParameter.asynchEventType);
                    if (IsSubScribed)
                    {
                        // The acknowledgement pattern used throughout builds command args from
                        // unit address, command type, current time and request token. It then
                        // wraps them in a DeviceResponse and in a MessageResponse marked
                        // AckResponse, and appends the result to the response queue.
                        DeviceCommandArgs commandArgs = new DeviceCommandArgs(connection.UnitIPAddress, DeviceCommandType.AddALLNotification, DateTime.Now, request.RequestToken);
                        DeviceResponse<DeviceCommandArgs> deviceResponse = Utility.ConstructResponseMapping<DeviceCommandArgs>(new DeviceResponse<DeviceCommandArgs>(), commandArgs, connection,request.RequestToken);
                        MessageResponse response = new MessageResponse();
                        response.SetAcknowledgement(SDKEventType.GenericACKEventHandler, MessageType.AckResponse, deviceResponse, false);
                        connection.DeviceResponeHandler.AddToResponseQueue(response);
                    }
                    break;
                case RequestCommandType.Device_Status:
                    // Add an Entry in Request Response Map for Asynchronous command which will searched in Event_Notification callback
                    responseMap = Utility.ConstructProtocolMessageMap(new ProtocolMessageMap(), request);
                    // The entry is in the list before GetDiagnostics starts, so it is already
                    // present whatever the device does during that call.
                    connection.RequestResponseMapList.Add(responseMap);
                    connection.DVMReInstance.GetDiagnostics();
                    break;
                case RequestCommandType.Device_SetImageQuality:
                    // A hard cast; the quality and color values below are plain integer codes
                    // passed straight to the device.
                    ImageQualityParameter param = (ImageQualityParameter)request.Parameter;
                    // These defaults apply when no case matches: quality 2 (the same code Good
                    // produces) and color 0.
                    long iQuality = 2;
                    long iColorType = 0;

                    // Maps the quality enum onto device codes. Best gives 4, Better 3, Good 2,
                    // Acceptable 1, Poor 0 and Manual 6, so code 5 is never produced here. An
                    // unlisted enum value keeps the default of 2.
                    switch (param.QualityType)
                    {
                        case ImageQualityType.Best:
                            iQuality = 4;
                            break;
                        case ImageQualityType.Better:
                            iQuality = 3;
                            break;
                        case ImageQualityType.Good:
                            iQuality = 2;
                            break;
                        case ImageQualityType.Acceptable:
                            iQuality = 1;
                            break;
                        case ImageQualityType.Poor:
                            iQuality = 0;
                            break;
                        case ImageQualityType.Manual:
                            iQuality = 6;
                            break;
                        default:
                            break;
                    }

                    // Only GrayScale yields color code 1; every other color type, including values
                    // not listed in the enum, yields 0.
                    switch (param.ColorType)
                    {
                        case ImageColorType.GrayScale:
                            iColorType = 1;
                            break;
                        default:
                            iColorType = 0;
                            break;
                    }
                    // The acknowledgement is queued right after this call returns, whatever the
                    // device did with the setting.
                    connection.DVMReInstance.SetImageQuality(iQuality, iColorType);
                    DeviceCommandArgs ImageQualitycommandArgs = new DeviceCommandArgs(connection.UnitIPAddress, DeviceCommandType.ImageQuality, DateTime.Now, request.RequestToken);
                    DeviceResponse<DeviceCommandArgs> ImageQualitydeviceResponse = Utility.ConstructResponseMapping<DeviceCommandArgs>(new DeviceResponse<DeviceCommandArgs>(), ImageQualitycommandArgs, connection,request.RequestToken);
                    MessageResponse ImageQualityresponse = new MessageResponse();
                    ImageQualityresponse.SetAcknowledgement(SDKEventType.GenericACKEventHandler, MessageType.AckResponse, ImageQualitydeviceResponse, false);
                    connection.DeviceResponeHandler.AddToResponseQueue(ImageQualityresponse);
                    break;
                case RequestCommandType.Device_FrontPanel_Command:
                    // A soft cast: a missing or differently typed parameter skips both the device
                    // call and the acknowledgement, with no response queued.
                    DeviceCommandParameter commandParam = request.Parameter as DeviceCommandParameter;
                    if (commandParam != null)
                    {
                        connection.DVMReInstance.SendFrontPanelCommand(commandParam.Command);
                        // The acknowledgement reports the command type OldFrontPanel for this
                        // front-panel request.
                        DeviceCommandArgs commandArgs = new DeviceCommandArgs(connection.UnitIPAddress, DeviceCommandType.OldFrontPanel, DateTime.Now, request.RequestToken);
                        DeviceResponse<DeviceCommandArgs> deviceResponse = Utility.ConstructResponseMapping<DeviceCommandArgs>(new DeviceResponse<DeviceCommandArgs>(), commandArgs, connection, request.RequestToken);
                        MessageResponse response = new MessageResponse();
                        response.SetAcknowledgement(SDKEventType.GenericACKEventHandler, MessageType.AckResponse, deviceResponse, false);
                        connection.DeviceResponeHandler.AddToResponseQueue(response);
                    }
                    break;
                case RequestCommandType.Device_SnapShot_RawData:
                    // Add an Entry in Request Response Map for Asynchronous command which will searched in Event_Notification callback
                    ProtocolMessageMap snapShotResponseMap = Utility.ConstructProtocolMessageMap(new ProtocolMessageMap(), request);
                    // The map entry is added before any parameter checks. A request with a null or
                    // non-VideoControlParameter parameter, or without a time range, still leaves
                    // an entry in the list even though no snapshot is requested.
                    connection.RequestResponseMapList.Add(snapShotResponseMap);
                    if (request.Parameter != null)
                    {
                        VideoControlParameter controlParameter = request.Parameter as VideoControlParameter;
                        if (controlParameter != null)
                        {
                            // Only the start of the time range is used; the end time is ignored
                            // for snapshots.
                            if (controlParameter.IsTimeRangeAvailable)
                            {
                                // A negative camera number selects the overload that takes only
                                // the time. Zero and positive numbers are passed as the camera
                                // argument.
                                if (controlParameter.CameraNumber < 0)
                                {
                                    connection.DVMReInstance.GetSnapshotFrame(controlParameter.DateTimeRange.StartTime);
                                }
                                else
                                {
                                    connection.DVMReInstance.GetSnapshotFrame(controlParameter.CameraNumber, controlParameter.DateTimeRange.StartTime);
                                }
                            }
                        }
                    }
                    break;
                // Snapshot-not-found and VSR mask requests are accepted but do nothing.
                case RequestCommandType.Device_SnapShot_NotFound:
                    break;
                case RequestCommandType.Device_AsyncVSRMask:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Search results come back asynchronously, so both cases register a map entry with a
        /// timeout before starting the device search.
        /// </summary>
        private void ProcessSearchRequest(MessageRequest request)
        {
            switch (request.RequestCommandType)
            {
                case RequestCommandType.Search_Video:
                    responseMap = Utility.ConstructProtocolMessageMap(new ProtocolMessageMap(), request);
                    // Initial searches get the VERY_HIGH timeout constant; follow-up pages below
                    // get HIGH.
                    responseMap.TimeOut = Constants.VERY_HIGH;
                    responseMap.CreatedTime = DateTime.Now;
                    connection.RequestResponseMapList.Add(responseMap);

                    // A hard cast. The search settings are written as properties on the shared
                    // device object, so they must all be set before StartSearch reads them.
                    SearchParameter searchParams = (SearchParameter)request.Parameter;

                    // When no time range is given, the flag is cleared and the previous begin and
                    // end times are left as they were on the device object.
                    connection.DVMReInstance.UseTimeAndDateRange = searchParams.IsTimeRangeAvailable;
                    if (searchParams.IsTimeRangeAvailable)
                    {
                        connection.DVMReInstance.SearchBeginTime = searchParams.DateTimeRange.StartTime;
                        connection.DVMReInstance.SearchEndTime = searchParams.DateTimeRange.EndTime;
                    }
                    connection.DVMReInstance.SearchString = searchParams.Parameters;
                    // Two zero bytes back a 16-bit BitArray in which bit n-1 stands for camera n.
                    // BitArray numbers bits from the least significant bit of byte 0 upward, so
                    // cameras 1 to 8 land in val[0] and cameras 9 to 16 in val[1].
                    byte[] val = new byte[2];
                    BitArray bitArray = new BitArray(val);

                    if (searchParams.CameraNumbers != null)
                    {
                        for (int i = 0; i < searchParams.CameraNumbers.Length; i++)
                        {
                            // Only camera numbers 1 to 16 set a bit; zero, negative and higher
                            // numbers are silently dropped, and duplicates just set the same bit
                            // again. A null camera array leaves every bit clear, giving a mask of
                            // 0.
                            if (searchParams.CameraNumbers[i] > 0 && searchParams.CameraNumbers[i] <= 16)
                            {
                                bitArray[searchParams.CameraNumbers[i] - 1] = true;
                            }
                        }
                    }
                    // Writes the bits back into the byte array. For cameras 1 and 10, bits 0 and 9
                    // are set, giving val[0] = 0x01 and val[1] = 0x02.
                    bitArray.CopyTo(val, 0);
                    // The bytes are swapped before conversion, so the array handed over holds the
                    // cameras 9 to 16 byte first. In the example above it is { 0x02, 0x01 }, and
                    // the length passed is 2.
                    connection.DVMReInstance.CameraMask = (int)Utility.ConvertBytesToLong(new byte[] { val[1], val[0] }, 0, val.Length);
                    connection.DVMReInstance.SearchVideoType = searchParams.SearchingType;
                    connection.DVMReInstance.StartSearch();
                    break;

                // Fetches the next page of an existing search. No search parameters are re-sent;
                // the device object keeps the settings from the last StartSearch.
                case RequestCommandType.Search_Next_Results:
                    responseMap = Utility.ConstructProtocolMessageMap(new ProtocolMessageMap(), request);
                    responseMap.TimeOut = Constants.HIGH;
                    responseMap.CreatedTime = DateTime.Now;
                    // The entry is recorded under Search_Video rather than Search_Next_Results,
                    // giving it the same command type as the entry made by the initial search.
                    responseMap.RequestCommandType = RequestCommandType.Search_Video;
                    connection.RequestResponseMapList.Add(responseMap);
                    connection.DVMReInstance.SearchForMoreResults();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Get returns the configuration document in the response itself; Set answers with a
        /// generic acknowledgement.
        /// </summary>
        private void ProcessConfigurationRequests(MessageRequest request)
        {
            switch (request.RequestCommandType)
            {
                case RequestCommandType.Device_GetConfiguration:
                    // A map entry with the MEDIUM timeout is registered even though the document
                    // is then fetched synchronously and queued below.
                    responseMap = Utility.ConstructProtocolMessageMap(new ProtocolMessageMap(), request);
                    responseMap.CreatedTime = DateTime.Now;
                    responseMap.TimeOut = Constants.MEDIUM;
                    connection.RequestResponseMapList.Add(responseMap);
                    ConfigParameter configParams = (ConfigParameter)request.Parameter;
                    String confDoc = "";
                    // A null, empty or whitespace-only ConfigurationInfo selects the overload
                    // without it. Any other value is passed as it stands, untrimmed.
                    if (configParams.ConfigurationInfo != null && configParams.ConfigurationInfo.Trim() != "")
                    {
                        confDoc = connection.DVMReInstance.GetConfiguration(connection.ModelName, connection.ChannelCount,
                        configParams.LoadFromUnit, configParams.ConfigurationInfo);
                    }
                    else
                    {
                        confDoc = connection.DVMReInstance.GetConfiguration(connection.ModelName, connection.ChannelCount,
                        configParams.LoadFromUnit);
                    }

                    // With no response queue, the document is fetched but dropped and nothing is
                    // returned to the caller.
                    if (connection.DeviceResponeHandler.ResponseQueue != null)
                    {
                        // A null result is turned into an empty string, so the queued response
                        // always carries a string.
                        if (null == confDoc)
                        {
                            confDoc = "";
                        }
                        // This response carries the document directly, built from command type,
                        // category and token, rather than through SetAcknowledgement.
                        MessageResponse response = new MessageResponse(RequestCommandType.Device_GetConfiguration, CommandTypes.Configuration, request.RequestToken, confDoc);
                        connection.DeviceResponeHandler.AddToResponseQueue(response);
                    }
                    break;

                case RequestCommandType.Device_SetConfiguration:
                    // A hard cast; ConfigurationInfo is passed on without the blank check the Get
                    // path applies.
                    ConfigParameter setConfigParams = (ConfigParameter)request.Parameter;
                    connection.DVMReInstance.SetConfiguration(setConfigParams.ConfigurationInfo,connection.ModelName,
					connection.ChannelCount);
                    // The configuration is applied before this check, so a missing queue only
                    // suppresses the acknowledgement.
                    if (connection.DeviceResponeHandler.ResponseQueue != null)
                    {
                        DeviceCommandArgs commandArgs = new DeviceCommandArgs(connection.UnitIPAddress, DeviceCommandType.SetConfigurationResponse, DateTime.Now, request.RequestToken);
                        DeviceResponse<DeviceCommandArgs> deviceResponse = Utility.ConstructResponseMapping<DeviceCommandArgs>(new DeviceResponse<DeviceCommandArgs>(), commandArgs, connection,request.RequestToken);
                        MessageResponse response = new MessageResponse();
                        response.SetAcknowledgement(SDKEventType.GenericACKEventHandler, MessageType.AckResponse, deviceResponse, false);
                        connection.DeviceResponeHandler.AddToResponseQueue(response);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// A request or parameter that is null is ignored entirely, with no acknowledgement. Any
        /// other PTZ request is acknowledged after the command is sent, including when the camera
        /// entry is null or the command is unlisted.
        /// </summary>
        private void ProcessPTZRequests(MessageRequest request)
        {
            if (request != null && request.Parameter != null)
            {
                // A hard cast; the camera number indexes VideoInputList directly, without the
                // range check that GetWaveletInstance applies.
                VideoControlParameter controlParam = (VideoControlParameter)request.Parameter;
                VideoInput input = connection.StreamInterfaces.VideoInputList[controlParam.CameraNumber];
                if (input != null)
                {
                    PTZ pTZ = input.WaveletInstance.GetPTZInterface();
                    // Each motion maps to one PTZ method plus a 0 or 1 argument. Pan left, tilt up
                    // and zoom in pass 0, while their opposites pass 1. For iris and focus, open
                    // and near pass 0, while close and far pass 1. Motion commands pass Speed.
                    switch ((PTZCommandType)controlParam.PTZCommand)
                    {
                        case PTZCommandType.PANLEFT:
                            pTZ.DoPan(0, controlParam.Speed);
                            break;
                        case PTZCommandType.PANRIGHT:
                            pTZ.DoPan(1, controlParam.Speed);
                            break;
                        case PTZCommandType.TILTUP:
                            pTZ.DoTilt(0, controlParam.Speed);
                            break;
                        case PTZCommandType.TILTDOWN:
                            pTZ.DoTilt(1, controlParam.Speed);
                            break;
                        case PTZCommandType.ZOOMIN:
                            pTZ.DoZoom(0, controlParam.Speed);
                            break;
                        case PTZCommandType.ZOOMOUT:
                            pTZ.DoZoom(1, controlParam.Speed);
                            break;
                        case PTZCommandType.IRISCLOSE:
                            pTZ.DoIris(1, controlParam.Speed);
                            break;
                        case PTZCommandType.IRISOPEN:
                            pTZ.DoIris(0, controlParam.Speed);
                            break;
                        case PTZCommandType.FOCUSFAR:
                            pTZ.DoFocus(1, controlParam.Speed);
                            break;
                        case PTZCommandType.FOCUSNEAR:
                            pTZ.DoFocus(0, controlParam.Speed);
                            break;
                        case PTZCommandType.GOTOPRESET:
                            // Presets use Param1 as the preset number: 1 selects go-to and 0
                            // selects set.
                            pTZ.DoPreset(1, controlParam.Param1);
                            break;
                        case PTZCommandType.SETPRESET:
                            pTZ.DoPreset(0, controlParam.Param1);
                            break;
                        // Stop commands take no argument and each halts one axis only, so stopping
                        // pan leaves tilt, zoom, iris and focus running.
                        case PTZCommandType.STOPPAN:
                            pTZ.StopPan();
                            break;
                        case PTZCommandType.STOPTILT:
                            pTZ.StopTilt();
                            break;
                        case PTZCommandType.STOPZOOM:
                            pTZ.StopZoom();
                            break;
                        case PTZCommandType.STOPIRIS:
                            pTZ.StopIris();
                            break;
                        case PTZCommandType.STOPFOUCS:
                            pTZ.StopFocus();
                            break;
                        default:
                            break;
                    }
                }
                // Unlike the other acknowledgements, this one passes null and the connection to
                // the response mapping, and builds the MessageResponse without the request token.
                DeviceCommandArgs commandArgs = new DeviceCommandArgs(connection.UnitIPAddress, DeviceCommandType.SendPTZCommand, DateTime.Now, request.RequestToken);
                DeviceResponse<DeviceCommandArgs> deviceResponse = Utility.ConstructResponseMapping<DeviceCommandArgs>(new DeviceResponse<DeviceCommandArgs>(), commandArgs, null, connection);
                if (connection.DeviceResponeHandler.ResponseQueue != null)
                {
                    MessageResponse response = new MessageResponse(RequestCommandType.PTZRequests, CommandTypes.PTZ);
                    response.SetAcknowledgement(SDKEventType.GenericACKEventHandler, MessageType.AckResponse, deviceResponse, false);
                    connection.DeviceResponeHandler.AddToResponseQueue(response);
                }
            }
        }

        private void ProcessDiskAnalysisRequests(MessageRequest request)
        {
            // The map entry is created and registered before the switch, so every disk analysis
            // command adds one. That includes stop-download and the no-op cases, which leave the
            // timeout and creation time unset.
            responseMap = Utility.ConstructProtocolMessageMap(new ProtocolMessageMap(), request);
            connection.RequestResponseMapList.Add(responseMap);

            switch (request.RequestCommandType)
            {
                case RequestCommandType.DiskAnalysis_StorageSummary:
                    responseMap.TimeOut = Constants.HIGH;
                    responseMap.CreatedTime = DateTime.Now;
                    connection.DVMReInstance.RequestvolumeInformation();
                    break;
                case RequestCommandType.DiskAnalysis_Request:
                    responseMap.TimeOut = Constants.HIGH;
                    responseMap.CreatedTime = DateTime.Now;
                    // A soft cast, so a parameter of another type reaches the device as null.
                    connection.DVMReInstance.StartDiskAnalysis(request.Parameter as DiskAnalysisParameter);
                    break;
                case RequestCommandType.DiskAnalysis_DownloadClips:
                    responseMap.TimeOut = Constants.VERY_HIGH;
                    responseMap.CreatedTime = DateTime.Now;
                    // The status reads Started only while StartClipDownload is running and is set
                    // back to Stopped as soon as that call returns.
                    connection.DiskAnalysisInstance.ClipDownLoadStatus = StatusType.Started;
                    connection.DVMReInstance.StartClipDownload(request.Parameter as DiskAnalysisParameter);
                    connection.DiskAnalysisInstance.ClipDownLoadStatus = StatusType.Stopped;
                    break;
                case RequestCommandType.DiskAnalysis_StopDownload:
                    connection.DVMReInstance.StopClipDownLoad();
                    break;
                // Stop-analysis and clip-received requests only leave the map entry behind.
                case RequestCommandType.DiskAnalysis_StopAnalysis:
                    break;
                case RequestCommandType.Diskanalysis_ClipReceived:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The stream object is resolved once, up front, from a VideoStreamParameter. Seek and
        /// speed adjustment instead cast to VideoControlParameter and go to the device object. When
        /// the parameter is not a VideoStreamParameter, waveletObj stays null and every stream case
        /// below does nothing, without an acknowledgement.
        /// </summary>
        private void ProcessVideoRequest(MessageRequest request)
        {
            Wavelet waveletObj = null;
            VideoStreamParameter streamParam = request.Parameter as VideoStreamParameter;
            if (streamParam != null)
            {
                waveletObj = GetWaveletInstance(streamParam);
            }

            switch (request.RequestCommandType)
            {
                case RequestCommandType.Video_Seek:
                    if (request.Parameter != null)
                    {
                        VideoControlParameter dataControlParam = (VideoControlParameter)request.Parameter;
                        // Param1 is handed to Seek as the position, and a SeekRequestResponse
                        // acknowledgement follows.
                        connection.DVMReInstance.Seek(dataControlParam.Param1);
                        DeviceCommandArgs commandArgs = new DeviceCommandArgs(connection.UnitIPAddress, DeviceCommandType.SeekRequestResponse, DateTime.Now, request.RequestToken);
                        DeviceResponse<DeviceCommandArgs> deviceResponse = Utility.ConstructResponseMapping<DeviceCommandArgs>(new DeviceResponse<DeviceCommandArgs>(), commandArgs, connection,request.RequestToken);
                        MessageResponse response = new MessageResponse();
                        response.SetAcknowledgement(SDKEventType.GenericACKEventHandler, MessageType.AckResponse, deviceResponse, false);
                        connection.DeviceResponeHandler.AddToResponseQueue(response);
                    }
                    break;
                case RequestCommandType.OCX_Speed_Value_Adjust:
                    if (request.Parameter != null)
                    {
                        VideoControlParameter ocxSpeedValue = (VideoControlParameter)request.Parameter;
                        // Speed changes are sent without any acknowledgement.
                        connection.DVMReInstance.PlaySpeed(ocxSpeedValue.Param1);
                    }
                    break;
                case RequestCommandType.Video_Play:
                    if (waveletObj != null)
                    {
                        // Live mode drives the stream object itself, while playback mode goes
                        // through its playback interface. Play, pause and stop are the only
                        // commands with a live path.
                        if (streamParam.IsLiveMode)
                        {
                            waveletObj.Play();
                        }
                        else
                        {
                            waveletObj.GetPlayBackInterface().Play();
                        }
                        // The acknowledgement reports the CUID event type for the requesting
                        // camera.
                        QueueAcknowledgement(request, StreamEventTypes.CUID, streamParam.CameraNumber);
                    }
                    break;
                case RequestCommandType.Video_Pause:
                    if (waveletObj != null)
                    {
                        if (streamParam.IsLiveMode)
                        {
                            waveletObj.Pause();
                        }
                        else
                        {
                            waveletObj.GetPlayBackInterface().Pause();
                        }
                        QueueAcknowledgement(request, StreamEventTypes.CUID, streamParam.CameraNumber);
                    }
                    break;
                case RequestCommandType.Video_Stop:
                    if (waveletObj != null)
                    {
                        if (streamParam.IsLiveMode)
                        {
                            waveletObj.StopPlay();
                        }
                        else
                        {
                            waveletObj.GetPlayBackInterface().StopPlay();
                        }
                        QueueAcknowledgement(request, StreamEventTypes.CUID, streamParam.CameraNumber);
                    }
                    break;
                // Reverse, forward, unpause, single step and go-to-timestamp exist only on the
                // playback interface and are sent there even when IsLiveMode is set.
                case RequestCommandType.Video_PlayBackward:
                    if (waveletObj != null)
                    {
                        waveletObj.GetPlayBackInterface().Rewind(streamParam.Speed);
                        QueueAcknowledgement(request, StreamEventTypes.CUID, streamParam.CameraNumber);
                    }
                    break;
                case RequestCommandType.Video_PlayForward:
                    if (waveletObj != null)
                    {
                        waveletObj.GetPlayBackInterface().Forward(streamParam.Speed);
                        QueueAcknowledgement(request, StreamEventTypes.CUID, streamParam.CameraNumber);
                    }
                    break;
                case RequestCommandType.Video_UnPause:
                    if (waveletObj != null)
                    {
                        waveletObj.GetPlayBackInterface().UnPause();
                        QueueAcknowledgement(request, StreamEventTypes.CUID, streamParam.CameraNumber);
                    }
                    break;
                case RequestCommandType.Video_SingleStepForward:
                    if (waveletObj != null)
                    {
                        waveletObj.GetPlayBackInterface().FieldAdvance();
                        QueueAcknowledgement(request, StreamEventTypes.CUID, streamParam.CameraNumber);
                    }
                    break;
                case RequestCommandType.Video_SingleStepBackward:
                    if (waveletObj != null)
                    {
                        waveletObj.GetPlayBackInterface().FieldReverse();
                        QueueAcknowledgement(request, StreamEventTypes.CUID, streamParam.CameraNumber);
                    }
                    break;
                case RequestCommandType.Video_GoToTimeStamp:
                    if (waveletObj != null)
                    {
                        waveletObj.GetPlayBackInterface().GoToTimeStamp(streamParam.TimeStamp);
                        QueueAcknowledgement(request, StreamEventTypes.CUID, streamParam.CameraNumber);
                    }
                    break;
                case RequestCommandType.Video_Close_Stream:
                    if (waveletObj != null)
                    {
                        waveletObj.Close();
                        // Closing reports CloseSucceeded instead of CUID once Close has returned.
                        QueueAcknowledgement(request, StreamEventTypes.CloseSucceeded, streamParam.CameraNumber);
                    }
                    break;
                // Open requests for live and playback streams are accepted but do nothing here.
                case RequestCommandType.Open_Live_Stream:
                    break;
                case RequestCommandType.Open_Playback_Stream:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns null rather than throwing when the parameter, the stream interfaces, the input
        /// list or the entry at that index is null, or when the camera number is out of range.
        /// Callers test for null to skip the command.
        /// </summary>
        private Wavelet GetWaveletInstance(VideoStreamParameter parameter)
        {
            VideoInput input = null;
            // Only numbers from zero up to Count - 1 reach the indexer.
            if (parameter != null && connection.StreamInterfaces != null &&
                connection.StreamInterfaces.VideoInputList != null && parameter.CameraNumber >= 0 && parameter.CameraNumber < connection.StreamInterfaces.VideoInputList.Count)
            {
                input = connection.StreamInterfaces.VideoInputList[parameter.CameraNumber];
            }
            if (input != null)
            {
                return input.WaveletInstance;
            }
            return null;
        }

        /// <summary>
        /// Builds a VideoStreamStatus acknowledgement tagged with the request's own command type
        /// and category. It is raised as a VideoStreamStatus event rather than a generic one, and
        /// the camera number is stamped on both the status and the response.
        /// </summary>
        private void QueueAcknowledgement(MessageRequest request, StreamEventTypes eventType, int cameraNumber)
        {
            DeviceResponse<IVideoStreamStatus> deviceResponse = Utility.ConstructResponseMapping<IVideoStreamStatus>(new DeviceResponse<IVideoStreamStatus>(), new VideoStreamStatus(eventType, cameraNumber), null, connection);
            MessageResponse response = new MessageResponse(request.RequestCommandType, request.CommandType);
            response.SetAcknowledgement(SDKEventType.VideoStreamStatus, MessageType.AckResponse, deviceResponse, false);
            response.CameraNumber = cameraNumber;
            // The response queue is not checked for null here, unlike in the configuration and PTZ
            // paths.
            connection.DeviceResponeHandler.AddToResponseQueue(response);
        }
    }
}
