/*
 * Receives device responses on any thread, queues them, and handles them one at a time on a
 * dedicated background thread. AddToResponseQueue enqueues a response and signals a manual-reset
 * event. The worker drains the queue, then resets the event and waits for the next one.
 * Acknowledgements go straight to a video input or to the connection's events. Other responses are
 * first matched to an outstanding request in connection.RequestResponseMapList by request type and
 * command type, and that entry is removed. They are then dispatched by command type, and each
 * handler turns the raw data into a typed response event on the connection or its
 * DiskAnalysisInstance. Disk analysis can queue follow-up requests through
 * connection.DeviceRequestHandler. Cleanup stops the loop by setting the abort flag and nulling
 * the event and the queue.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using BridaFen.PelvetroSDK2.WRDevSoft.Helpers;
using BridaFen.PelvetroSDK2.WRDevSoft.Parameters;
using BridaFen.PelvetroSDK2.WRDevSoft.Messages;
using BridaFen.PelvetroSDK2.API;
using BridaFen.PelvetroSDK2.Utilities.Logging;
using BridaFen.PelvetroSDK2.WRDevSoft.FilterCriteria;
using BridaFen.PelvetroSDK2.WRDevSoft.MessageQueueWrapper.Implementation;

namespace BridaFen.PelvetroSDK2.WRDevSoft
{
    internal class ResponseHandler
    {
        /// <summary>
        /// Shared between producer threads and the worker. Enqueue and Dequeue both lock on this
        /// queue object. Cleanup sets it to null, and GetNextMessage treats that as empty.
        /// </summary>
        Queue<MessageResponse> responseQueue;
        Thread responseThread;
        /// <summary>
        /// Manual-reset event that starts signalled, so the worker's first pass never blocks.
        /// AddToResponseQueue sets it. The worker resets it and waits on it when the queue is
        /// empty.
        /// </summary>
        EventWaitHandle eWaitHandle;
        GenericResponseProcessor responseProcessor;
        RequestHandler requestHandler;
        DeviceConnection connection;
        List<ProtocolMessageMap> messageMapping;
        /// <summary>
        /// Ends the worker loop. It is set by Cleanup, or by CheckIfAllQueuesAreEmpty when the
        /// event or the queue has already been nulled.
        /// </summary>
        bool isThreadAborted = false;

        internal Queue<MessageResponse> ResponseQueue
        {
            get { return responseQueue; }
        }

        internal List<ProtocolMessageMap> MessageMapping
        {
            get { return messageMapping; }
        }

        /// <summary>
        /// The worker thread is started here, so the handler is already processing by the time the
        /// constructor returns.
        /// </summary>
        public ResponseHandler(DeviceConnection connection, RequestHandler handler)
        {
            this.connection = connection;
            this.requestHandler = handler;

            responseQueue = new Queue<MessageResponse>();
            responseProcessor = new GenericResponseProcessor(connection);
            InitializeThread();
        }

        public void InitializeThread()
        {
            // Builds the worker thread and its wake-up event, then starts the thread.
            responseThread = new Thread(new ThreadStart(ExecuteResponses));
            responseThread.Name = "SDK ResponseHandler Thread";
            // The event must exist before Start. If the worker found it null,
            // CheckIfAllQueuesAreEmpty would set isThreadAborted and the thread would exit at
            // once.
            eWaitHandle = new EventWaitHandle(true, EventResetMode.ManualReset);
            responseThread.Start();
        }

        public void AddToResponseQueue(MessageResponse ms)
        {
            // The item is enqueued before the signal, so a worker that wakes on Set always finds
            // it.
            lock (responseQueue) { responseQueue.Enqueue(ms); }
            eWaitHandle.Set();
        }

        /// <summary>
        /// Body of the worker thread. The outer loop repeats until aborted. The inner loop handles
        /// messages in FIFO order until the queue is empty, then blocks in
        /// CheckIfAllQueuesAreEmpty.
        /// </summary>
        void ExecuteResponses()
        {
            MessageResponse msgQueue = null;
            while (!isThreadAborted)
            {
                msgQueue = GetNextMessage();
                while (msgQueue != null)
                {
                    ProcessResponse(msgQueue);
                    msgQueue = GetNextMessage();
                }
                CheckIfAllQueuesAreEmpty();
            }
        }

        /// <summary>
        /// The event is reset before Count is checked. If a producer enqueues and calls Set after
        /// the Reset, either Count is already non-zero and the wait is skipped, or WaitOne returns
        /// at once. A queued item therefore does not sit waiting for the next Set. When the event
        /// or queue is null after Cleanup, the loop is told to stop instead.
        /// </summary>
        private void CheckIfAllQueuesAreEmpty()
        {
            if (eWaitHandle != null && responseQueue != null)
            {
                eWaitHandle.Reset();
                if (responseQueue.Count == 0)
                {
                    eWaitHandle.WaitOne();
                }
            }
            else
                isThreadAborted = true;
        }

        /// <summary>
        /// Returns null when the queue is empty or has been released. That null ends the inner
        /// drain loop in ExecuteResponses.
        /// </summary>
        private MessageResponse GetNextMessage()
        {
            MessageResponse msgQueue = null;
            if (responseQueue != null)
            {
                lock (responseQueue)
                {
                    if (responseQueue.Count > 0)
                        msgQueue = responseQueue.Dequeue();
                }
            }
            return msgQueue;
        }

        #region Processing of Responses
        /// <summary>
        ///  Function to look for the mapping request for the response
        /// </summary>
        /// <param name="response">Response for which mapping request needs to be searched into the outstanding request</param>
        /// <returns>the mapping request</returns>
        private ProtocolMessageMap FindMappingRequest(MessageResponse response)
        {
            // Takes the first outstanding entry whose request type and command type both equal the
            // response's, removes it, and returns it. Each matching response therefore consumes
            // one pending request, the earliest in list order when duplicates exist. It returns
            // null when nothing matches.
            ProtocolMessageMap map = null;
            for (int i = 0; i < connection.RequestResponseMapList.Count; i++)
            {
                map = connection.RequestResponseMapList[i];
                if (response.RequestType == map.RequestCommandType && response.CommandType == map.CommandType)
                {
                    connection.RequestResponseMapList.RemoveAt(i);
                    return map;
                }
            }
            return null;
        }

        private ProtocolMessageMap LookForMappingRequest(RequestCommandType requestType, CommandTypes commandType)
        {
            // Same match as FindMappingRequest, but the entry stays in the list.
            // Diskanalysis_ClipReceived uses it, so repeated clip responses can all reach the
            // pending DiskAnalysis_DownloadClips request. That request is removed only when its
            // own response arrives.
            ProtocolMessageMap map = null;
            for (int i = 0; i < connection.RequestResponseMapList.Count; i++)
            {
                map = connection.RequestResponseMapList[i];
                if (requestType == map.RequestCommandType && commandType == map.CommandType)
                {
                    return map;
                }
            }
            return null;
        }

        /// <summary>
        /// Function to find stored request message for device snapshot of raw data
        /// </summary>
        /// <param name="requestType">Request type of the stored request</param>
        /// <param name="commandType">Command type of the stored request</param>
        /// <param name="cameraMask">Camera number mask associated with the image captured</param>
        /// <returns></returns>
        private ProtocolMessageMap FindSnapShotMappingRequest(RequestCommandType requestType, CommandTypes commandType, int cameraMask)
        {
            // Removes and returns the first entry with the caller-supplied request and command
            // type. Device_SnapShot_NotFound uses it to consume the pending
            // Device_SnapShot_RawData request.
            ProtocolMessageMap map = null;
            for (int i = 0; i < connection.RequestResponseMapList.Count; i++)
            {
                map = connection.RequestResponseMapList[i];
                if (map.RequestCommandType == requestType && map.CommandType == commandType)
                {
                    connection.RequestResponseMapList.RemoveAt(i);
                    return map;
                }
            }
            return null;
        }

        #endregion

        /// <summary>
        /// Function to proceess the response
        /// </summary>
        /// <param name="message">Response to be processed</param>
        private void ProcessResponse(MessageResponse message)
        {
            // Acknowledgements return before the mapping lookup, so they never consume an entry
            // from RequestResponseMapList.
            if (message.ResponseType == MessageType.AckResponse)
            {
                ProcessAcknowledgement(message);
                return;
            }

            // The lookup, with its removal, happens before dispatch, even for AsynchronousCommands
            // and unhandled command types. The map may be null, and every handler below checks for
            // that.
            ProtocolMessageMap map = FindMappingRequest(message);

            switch (message.CommandType)
            {
                case CommandTypes.DeviceCommands:
                    ProcessDeviceCommands(message, map);
                    break;
                case CommandTypes.Connection:
                    ProcessConnectResponse(message, map);
                    break;
                case CommandTypes.Search:
                    ProcessSearchResponse(message, map);
                    break;
                case CommandTypes.Configuration:
                    ProcessConfigResponse(message, map);
                    break;
                case CommandTypes.DiskAnalysis:
                    ProcessDiskAnalysisResponse(message, map);
                    break;
                case CommandTypes.AsynchronousCommands:
                    break;
                default:
                    // Unhandled command types are logged only when a matching request was found
                    // and removed.
                    if (map != null)
                        Utility.Log(VerboseLevel.ERROR, connection.UnitIPAddress, "ResponseHandler-ProcessResponse", "Response does not have any attached resposne processor. Details are :" + map.ToString());
                    break;
            }
        }

        /// <summary>
        /// Function to process the device commands
        /// </summary>
        /// <param name="message">response to process</param>
        /// <param name="map">request for which the response is received</param>
        private void ProcessDeviceCommands(MessageResponse message, ProtocolMessageMap map)
        {
            switch (message.RequestType)
            {
                case RequestCommandType.Device_Status:
                    // For a status response, ResponseData must be the raw byte array that
                    // ResponseUtility parses into Diagnostics.
                    byte[] statusData = (byte[])message.ResponseData;
                    Diagnostics diagnosticStatus = ResponseUtility.ParseStatusData(statusData, connection.UnitIPAddress) as Diagnostics;
                    DeviceResponse<IDiagnostics> diagnosticResponse = new DeviceResponse<IDiagnostics>();
                    diagnosticResponse.UnitIPAddress = connection.UnitIPAddress;
                    if (map != null) diagnosticResponse.RequestToken = map.RequestToken;
                    diagnosticResponse.ResponseData = diagnosticStatus;
                    // With no matching request, the status event is raised as internal (true).
                    // Most other branches in this class pass false when the map is null.
                    connection.RaiseEvents(SDKEventType.StatusReceived, diagnosticResponse, (map == null) ? true : map.IsInternalRequest);
                    break;

                case RequestCommandType.Device_SnapShot_RawData:
                    // The raw snapshot arrives as WaveletEventArgs. No event is raised when it or
                    // its WaveletInfo is null.
                    WaveletEventArgs waveletData = message.ResponseData as WaveletEventArgs;
                    if (waveletData != null && waveletData.WaveletInfo != null)
                    {
                        SnapShotRawData snapShotData = new SnapShotRawData();
                        snapShotData.RawData = waveletData.WaveletInfo;
                        snapShotData.IsLegacy = true;
                        DeviceResponse<ISnapShotRawData> deviceResponse = new DeviceResponse<ISnapShotRawData>();
                        deviceResponse = Utility.ConstructResponseMapping<ISnapShotRawData>(deviceResponse, snapShotData, connection, map==null?null:map.RequestToken);
                        connection.RaiseEvents(SDKEventType.FrameRawDataReceived, deviceResponse, (map == null) ? false : map.IsInternalRequest);
                    }
                    break;

                case RequestCommandType.Device_SnapShot_NotFound:
                    // A not-found reply has no entry of its own. It removes the pending
                    // Device_SnapShot_RawData request and raises a FrameRawDataReceived event for
                    // it that carries NO_RECORDED_DATA. ResponseData must be a boxed int for the
                    // unboxing cast.
                    ProtocolMessageMap requestMap = FindSnapShotMappingRequest(RequestCommandType.Device_SnapShot_RawData, CommandTypes.DeviceCommands, (int)message.ResponseData);
                    if (requestMap != null)
                    {
                        DeviceResponse<byte[]> deviceResponse = new DeviceResponse<byte[]>();
                        deviceResponse = Utility.ConstructResponseMapping<byte[]>(deviceResponse, null, connection, requestMap == null ? null : requestMap.RequestToken);
                        deviceResponse.HasError = true;
                        deviceResponse.ErrorDetails = "No recorded image is found for the specified camera mask and timestamp";
                        deviceResponse.ErrorCode = ErrorCodes.NO_RECORDED_DATA;
                        connection.RaiseEvents(SDKEventType.FrameRawDataReceived, deviceResponse, (requestMap == null) ? false : requestMap.IsInternalRequest);
                    }
                    break;
                case RequestCommandType.Device_EventNotifications:
                    // ResponseData must be a DeviceEventMetaData. Its EventType selects which
                    // device event RaiseDeviceEvent fires.
                    DeviceEventType evtType = ((DeviceEventMetaData)(message.ResponseData)).EventType;
                    DeviceResponse<IDeviceEventMetaData> responseDeviceEvt = new DeviceResponse<IDeviceEventMetaData>();
                    responseDeviceEvt = Utility.ConstructResponseMapping<IDeviceEventMetaData>(responseDeviceEvt, message.ResponseData as IDeviceEventMetaData, connection, map == null ? null : map.RequestToken);
                    connection.RaiseDeviceEvent(evtType, responseDeviceEvt);
                    break;

                case RequestCommandType.Device_AsyncVSRMask:
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Function to process the connect response
        /// </summary>
        /// <param name="message">response to process</param>
        /// <param name="map">request for which response is received</param>
        private void ProcessConnectResponse(MessageResponse message, ProtocolMessageMap map)
        {
            switch (message.RequestType)
            {
                case RequestCommandType.Device_Connect:
                    {
                        DeviceResponse<ConnectResponse> response = new DeviceResponse<ConnectResponse>();
                        if (message.ResponseData != null)
                        {
                            // The connect event takes its token from the message itself rather
                            // than from the map, and it is raised only when connect data is
                            // present.
                            response.ResponseData = (ConnectResponse)(message.ResponseData);
                            response.RequestToken = message.RequestToken;
                            connection.RaiseEvents(SDKEventType.ConnectStatus, response, false);
                        }
                        break;
                    }
                case RequestCommandType.Device_DisConnect:
                    break;
                default:
                    break;
            }
        }

        private void ProcessSearchResponse(MessageResponse message, ProtocolMessageMap map)
        {
            // Search results are raised only when a pending search request was matched.
            if (map != null)
            {
                String[] rawData = (String[])message.ResponseData;
                int itemIndex = 0;
                // The parser advances itemIndex by reference. For example, an index of 7 marks the
                // response Completed, while 10 or more leaves Completed as it was.
                ISearchResult[] searchResult = ResponseUtility.ParseSearchResultRawStrings(rawData, ref itemIndex);
                DeviceResponse<ISearchResult[]> response = Utility.ConstructResponseMapping<ISearchResult[]>(new DeviceResponse<ISearchResult[]>(), searchResult, map, connection);
                if (itemIndex < 10)
                    response.Completed = true;
                connection.RaiseEvents(SDKEventType.SearchResultsReceived, response, map == null ? false : map.IsInternalRequest);
            }
        }

        private void ProcessConfigResponse(MessageResponse message, ProtocolMessageMap map)
        {
            // ResponseData must be a string. The event is raised even when no request matched.
            string configData = (string)message.ResponseData;
            DeviceResponse<string> response = Utility.ConstructResponseMapping<string>(new DeviceResponse<string>(), configData, map, connection);
            connection.RaiseEvents(SDKEventType.ConfigurationDataReceived, response, map == null ? false : map.IsInternalRequest);
        }

        private void ProcessDiskAnalysisResponse(MessageResponse message, ProtocolMessageMap map)
        {
            DiskAnalysisResponse<IDeviceStorageSummary> diaStorageInforesponse;
            switch (message.RequestType)
            {
                case RequestCommandType.DiskAnalysis_StorageSummary:
                    {

                        // Without a matched request or a DiskAnalysisInstance, the whole summary
                        // branch is skipped and StorageSummaryStatus is left unchanged.
                        if (map != null && connection.DiskAnalysisInstance!=null)
                        {

                            WRControlDev.Volume_Info[] volumeInfo = (WRControlDev.Volume_Info[])message.ResponseData;
                            IDeviceStorageSummary storageSummaryInfo = ResponseUtility.ParseVolumeInformation(volumeInfo) as IDeviceStorageSummary;
                            diaStorageInforesponse = Utility.ConstructDiskAnalysisResponseMapping<IDeviceStorageSummary>(new DiskAnalysisResponse<IDeviceStorageSummary>(), storageSummaryInfo, map, connection);
                            // With zero volumes or no filter parameters, no summary event is
                            // raised. Only the status becomes COMPLETE.
                            if (map != null && map.FilterParams != null && storageSummaryInfo.TotalVolumes > 0)
                            {
                                VolumeSummaryParameter volumeSummaryParams = map.FilterParams as VolumeSummaryParameter;
                                if (volumeSummaryParams.IsDiskAnalysisRequested)
                                {

                                    // When disk analysis was requested, the summary event is not
                                    // raised. Instead, one DiskAnalysis_Request is queued that
                                    // carries every volume number and the original request token,
                                    // and its responses continue in the DiskAnalysis_Request case
                                    // below.
                                    List<int> volumeNumbers = new List<int>();
                                    foreach (IVolumeSummary volumeSummary in storageSummaryInfo.Volumes)
                                    {
                                        volumeNumbers.Add(volumeSummary.VolumeNumber);
                                    }
                                    DiskAnalysisParameter filterProperties = new DiskAnalysisParameter();
                                    filterProperties.VolumeNumbers = volumeNumbers.ToArray();
                                    filterProperties.RequestHandle = map.RequestToken;

                                    MessageRequest diskAnalysisReq = Utility.ConstructMessageRequest(new MessageRequest(), CommandTypes.DiskAnalysis, RequestCommandType.DiskAnalysis_Request, 0, false, map.RequestToken, filterProperties);
                                    connection.DeviceRequestHandler.AddToRequestMessage(diskAnalysisReq);
                                }
                                else connection.DiskAnalysisInstance.RaiseEvents(SDKEventType.StorageSummaryReceived, diaStorageInforesponse, (map == null) ? false : map.IsInternalRequest);
                            }

                            // Marked complete once a summary response with a matched request has
                            // been handled, whether or not analysis was chained.
                            connection.DiskAnalysisInstance.StorageSummaryStatus = StatusType.COMPLETE;


                            break;
                        }
                        break;
                    }
                case RequestCommandType.DiskAnalysis_Request:
                    {
                        if (map != null)
                        {
                            WRControlDev.MINIHEADER_DATA[] headerData = (WRControlDev.MINIHEADER_DATA[])message.ResponseData;
                            List<IClipHeader> clipInfoList = ResponseUtility.ParseDiskAnalysisResult(headerData);
                            DiskAnalysisResponse<List<IClipHeader>> diskReponse = Utility.ConstructDiskAnalysisResponseMapping<List<IClipHeader>>(new DiskAnalysisResponse<List<IClipHeader>>(), clipInfoList, map, connection);
                            if (map != null && map.FilterParams != null)
                            {
                                DiskAnalysisParameter diskAnalysisProperties = map.FilterParams as DiskAnalysisParameter;
                                if (diskAnalysisProperties != null)
                                {
                                    // For example, with VolumeNumbers {1, 2, 3}, the counter
                                    // reaches 1 and then 2. Each time it stays below 3, so the
                                    // event is ONE_REQUEST_COMPLETE and another request is queued.
                                    // At 3 the status becomes COMPLETE and the event is
                                    // ALL_REQUEST_COMPLETE.
                                    diskAnalysisProperties.NoOfRequestsCompleted += 1;
                                    if (diskAnalysisProperties.NoOfRequestsCompleted < diskAnalysisProperties.VolumeNumbers.Length)
                                    {
                                        ///raise the event that, some volume completed
                                        connection.DiskAnalysisInstance.ExtractionStatus = StatusType.EXTRACTING;
                                        diskReponse.EventType = DiskAnalysisEventType.ONE_REQUEST_COMPLETE;
                                        // The same parameter object is queued again, so its
                                        // counter carries over to the next response.
                                        MessageRequest diskAnalysisReq = Utility.ConstructMessageRequest(new MessageRequest(), CommandTypes.DiskAnalysis, RequestCommandType.DiskAnalysis_Request, 0, false, map.RequestToken, diskAnalysisProperties);
                                        connection.DeviceRequestHandler.AddToRequestMessage(diskAnalysisReq);
                                    }
                                    else
                                    {
                                        connection.DiskAnalysisInstance.ExtractionStatus = StatusType.COMPLETE;
                                        diskReponse.EventType = DiskAnalysisEventType.ALL_REQUEST_COMPLETE;
                                    }
                                }
                            }
                            else
                            {
                                // Without filter parameters there is nothing to count, so a single
                                // response finishes the analysis.
                                connection.DiskAnalysisInstance.ExtractionStatus = StatusType.COMPLETE;
                                diskReponse.EventType = DiskAnalysisEventType.ALL_REQUEST_COMPLETE;
                            }
                            // Raised for every analysis response, both intermediate and final,
                            // with the EventType set above.
                            connection.DiskAnalysisInstance.RaiseEvents(SDKEventType.DiskAnalysisDataReceived, diskReponse, map == null ? false : map.IsInternalRequest);
                            break;
                        }
                        break;
                    }
                case RequestCommandType.DiskAnalysis_DownloadClips:
                    {
                        if (map != null)
                        {
                            // The DownloadClips response removed its pending request in
                            // FindMappingRequest, so clip-received responses that arrive later
                            // find no entry to update.
                            IClip clip = (IClip)(message.ResponseData);
                            DiskAnalysisResponse<IClip> diaStorageInforesponse1 = Utility.ConstructDiskAnalysisResponseMapping<IClip>(new DiskAnalysisResponse<IClip>(), clip, map, connection);
                            connection.DiskAnalysisInstance.ExtractionStatus = StatusType.COMPLETE;
                            diaStorageInforesponse1.EventType = DiskAnalysisEventType.CLIP_DOWNLOADED;
                            connection.DiskAnalysisInstance.RaiseEvents(SDKEventType.ClipReceived, diaStorageInforesponse1, map == null ? false : map.IsInternalRequest);
                            break;
                        }
                        break;
                    }
                case RequestCommandType.Diskanalysis_ClipReceived:
                    {


                        // The download request is looked up without removal. Each clip-received
                        // response refreshes its CreatedTime and raises a CLIP_READING event under
                        // its token.
                        ProtocolMessageMap requestMap = LookForMappingRequest(RequestCommandType.DiskAnalysis_DownloadClips, CommandTypes.DiskAnalysis);
                        if (requestMap != null)
                        {
                            requestMap.CreatedTime = DateTime.Now;
                            IClip clip = (IClip)(message.ResponseData);
                            DiskAnalysisResponse<IClip> diaStorageInforesponse1 = Utility.ConstructDiskAnalysisResponseMapping<IClip>(new DiskAnalysisResponse<IClip>(), clip, requestMap, connection);
                            connection.DiskAnalysisInstance.ExtractionStatus = StatusType.EXTRACTING;
                            diaStorageInforesponse1.EventType = DiskAnalysisEventType.CLIP_READING;
                            connection.DiskAnalysisInstance.RaiseEvents(SDKEventType.ClipReceived, diaStorageInforesponse1, (requestMap == null) ? false : requestMap.IsInternalRequest);
                            break;
                        }
                        break;

                    }
               
                case RequestCommandType.DiskAnalysis_StopDownload:
                    {
                        // Only a status of 1 raises the STOP_DOWNLOAD acknowledgement. Any other
                        // value raises nothing, although the matching request was already removed.
                        int status = Convert.ToInt32(message.ResponseData);
                        if (status == 1)
                        {
                            DeviceCommandArgs comandArgs = new DeviceCommandArgs(connection.UnitIPAddress, DeviceCommandType.STOP_DOWNLOAD, DateTime.Now, map == null ? null : map.RequestToken);
                            DeviceResponse<DeviceCommandArgs> response = Utility.ConstructResponseMapping<DeviceCommandArgs>(new DeviceResponse<DeviceCommandArgs>(), comandArgs, map, connection);
                            connection.RaiseEvents(SDKEventType.GenericACKEventHandler, response, false);
                        }
                        break;
                    }
                case RequestCommandType.DiskAnalysis_StopAnalysis:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Function to process the acknowlegement
        /// </summary>
        /// <param name="message">message to process</param>
        private void ProcessAcknowledgement(MessageResponse message)
        {
            // The payload is cast with as, so a non-IDeviceResponse value arrives at the event as
            // null.
            IDeviceResponse response = message.ResponseData as IDeviceResponse;
            CommandTypes commandType = message.CommandType;

            if (commandType == CommandTypes.Video)
            {
                // Video acknowledgements go to the input at index CameraNumber, and only when
                // stream interfaces exist and the index is below the list count. Otherwise they
                // are dropped.
                if (connection.StreamInterfaces != null && connection.StreamInterfaces.VideoInputList != null && message.CameraNumber < connection.StreamInterfaces.VideoInputList.Count)
                {
                    connection.StreamInterfaces.VideoInputList[message.CameraNumber].RaiseEvent(message.EventType, response, message.IsInternal);
                }
            }
            else
            {
                //raising the event for the playback over there by raising the event
                connection.RaiseEvents(message.EventType, response, message.IsInternal);
            }
        }

        /// <summary>
        /// Function to perform cleanup of the responsehandler instance
        /// </summary>
        public void Cleanup()
        {
            // The flag is set first, so the worker leaves its loop when it next checks, either
            // after this thread nulls the event or once it wakes.
            isThreadAborted = true;

            if (eWaitHandle != null)
            {
                // Once the event is nulled, CheckIfAllQueuesAreEmpty takes its else branch and
                // stops the worker.
                eWaitHandle.Close();
                eWaitHandle = null;
            }
            if (responseThread != null)
            {
                try
                {
                    // Abort is skipped when Cleanup runs on the worker thread itself, because
                    // aborting the current thread would cut this method short. Exceptions from
                    // Abort are logged and cleanup continues.
                    if (Thread.CurrentThread.ManagedThreadId != responseThread.ManagedThreadId)
                        responseThread.Abort(responseThread.ThreadState);
                }
                catch (Exception ex)
                {
                    String strLogMessage = Utility.ConstructLogMessage(connection.UnitIPAddress, "ResponseHandler -CleanUp", "Error while Aborting thread");
                    Utility.Logging.Add(VerboseLevel.EXCEPTION, ex, strLogMessage);
                }
                responseThread = null;
            }
            if (messageMapping != null)
            {
                messageMapping.Clear();
                messageMapping = null;
            }
            // Once the queue is nulled, GetNextMessage returns null and AddToResponseQueue can no
            // longer enqueue.
            if (responseQueue != null)
            {
                responseQueue.Clear();
                responseQueue = null;
            }
            responseProcessor = null;
        }

    }
}
