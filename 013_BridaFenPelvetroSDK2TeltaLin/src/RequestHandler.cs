/*
 * Queues request messages in three lanes and drains them on one dedicated background thread,
 * routing each one by command type to a video, configuration, PTZ or device-command processor.
 * Callers on any thread use AddToRequestMessage, which enqueues under a lock on the queue and
 * signals a manual-reset event. The worker dequeues video first, then device commands, then
 * internal requests, and blocks on the event once every lane is empty. Before dispatch, most
 * requests get a ProtocolMessageMap recorded in a shared list, and stop commands later flag
 * entries in that list for deletion. Cleanup closes the event, aborts the thread and drops all
 * state.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using BridaFen.PelvetroSDK2.TeltaLin.Messages;
using BridaFen.PelvetroSDK2.TeltaLin.MessageQueues;
using BridaFen.PelvetroSDK2.TeltaLin.Helpers;
using BridaFen.PelvetroSDK2.TeltaLin.RequestProcessors;
using BridaFen.PelvetroSDK2.TeltaLin.Parameters;
using BridaFen.PelvetroSDK2.API;

namespace BridaFen.PelvetroSDK2.TeltaLin
{
    internal class RequestHandler
    {
        #region Private Members
        private TCPClient socketClient;
        private DeviceConnection deviceConnection;
        /// <summary>
        /// Wakes the worker. It is set on every enqueue and reset by the worker before the worker
        /// checks for emptiness. It is null after Cleanup, which also ends the worker loop.
        /// </summary>
        internal EventWaitHandle eWaitHandle;
        /// <summary>
        /// Records maps for requests that have been dispatched. ProcessRequest and
        /// ProcessControlCommands append to it under a lock on the list itself. The stop handlers
        /// set IsDelete on entries instead of removing them.
        /// </summary>
        private List<ProtocolMessageMap> mappingDirectory;
        private RequestMessageQueue messageQueue;
        /// <summary>
        /// Holds the map built most recently by ProcessRequest, ProcessControlCommands or
        /// CheckForSearchInProgress, kept between calls on the worker thread.
        /// </summary>
        private ProtocolMessageMap messageMap;
        private VideoCommandRequestProcessor videoProcessor;
        private DeviceCommandRequestProcessor commandProcessor;
        private ConfigurationRequestProcessor configProcessor;
        private PTZRequestProcesser ptzProcessor;
        internal Thread requestThread;
        #endregion

        #region Public Properties

        /// <summary>
        /// Returns the list itself, not a copy; this class locks on that same list object when
        /// adding to it.
        /// </summary>
        internal List<ProtocolMessageMap> ProtocolMessageMap
        {
            get
            {
                return mappingDirectory;
            }
        }

        /// <summary>
        /// Request Message Queue
        /// </summary>
        internal RequestMessageQueue MessageQueue
        {
            get
            {
                return messageQueue;
            }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// All four processors share the same socket and connection object.
        /// </summary>
        internal RequestHandler(TCPClient socket, DeviceConnection connection)
        {
            messageQueue = new RequestMessageQueue();
            mappingDirectory = new List<ProtocolMessageMap>();
            socketClient = socket;
            deviceConnection = connection;
            videoProcessor = new VideoCommandRequestProcessor(socket, connection);
            commandProcessor = new DeviceCommandRequestProcessor(socket, connection);
            configProcessor = new ConfigurationRequestProcessor(socket, connection);
            ptzProcessor = new PTZRequestProcesser(socket, connection);
            // Must stay last: the new thread reads messageQueue right away, and eWaitHandle is
            // created inside InitializeThread before Start.
            InitializeThread();
        }
        #endregion

        #region Private Methods
        private void InitializeThread()
        {
            requestThread = new Thread(ExecuteRequest);
            requestThread.Name = "SDK RequestHandler Thread";
            // Manual-reset, so the signal stays set until the worker resets it, and one Set covers
            // a burst of several requests.
            eWaitHandle = new EventWaitHandle(true, EventResetMode.ManualReset);
            requestThread.Start();
        }

        /// <summary>
        /// This method is the public API for Adding Request Messages to the queue.
        /// All request messages whether from normal application flow, or from internal SDK operation
        /// operation should call this API for adding request messages to be routed to hardware unit.
        /// </summary>
        /// <param name="ms">MessageRequest class instance.</param>
        internal void AddToRequestMessage(MessageRequest ms)
        {
            // Drops the request without error when the message is null or after Cleanup has nulled
            // the queue or the event.
            if (ms != null && messageQueue != null && eWaitHandle != null)
            {
                // Internal SDK requests go to the ActiveRequest lane, which GetNextRequest serves
                // last. Among application requests, Video commands get their own lane and every
                // other command type goes to DeviceCommands.
                if (ms.InternalRequest == true)
                {
                    lock (messageQueue)
                    {
                        messageQueue.Add(ms, RequestType.ActiveRequest);
                    }
                }
                else
                {
                    if (ms.CommandType == CommandTypes.Video)
                    {
                        lock (messageQueue)
                        {
                            messageQueue.Add(ms, RequestType.Video);
                        }
                    }
                    else
                    {
                        lock (messageQueue)
                        {
                            messageQueue.Add(ms, RequestType.DeviceCommands);
                        }
                    }
                }
                // Signalled only after the enqueue has finished under the lock, so the worker
                // finds the new item when it wakes.
                eWaitHandle.Set();
            }
        }

        /// <summary>
        /// This is the thread method which executes the request by checking the queue for request messages
        /// posted by the application/internal module.
        /// </summary>
        private void ExecuteRequest()
        {
            MessageRequest request = null;
            // The loop ends only when Cleanup nulls eWaitHandle. Each pass drains every lane
            // before it can block.
            while (eWaitHandle != null)
            {
                request = GetNextRequest();
                while (request != null)
                {
                    ProcessRequest(request);
                    request = GetNextRequest();
                }
                CheckIfAllQueuesAreEmpty();
            }
        }

        /// <summary>
        /// This method checks whether all request queues are empty, if so resets the 
        /// wait state.
        /// </summary>
        private void CheckIfAllQueuesAreEmpty()
        {
            // Reset comes before the count is read, so a request added after it sets the handle
            // again and WaitOne returns.
            if (messageQueue != null && eWaitHandle != null)
            {
                eWaitHandle.Reset();
                if (messageQueue.GetTotalCount() == 0)
                    eWaitHandle.WaitOne();
            }
        }

        /// <summary>
        /// Returns at most one request per call, using a fixed priority of Video, then
        /// DeviceCommands, then ActiveRequest. For example, with 2 video and 5 device-command
        /// requests queued, the next two calls return the video requests before any device command.
        /// Returns null when all three counts were zero.
        /// </summary>
        private MessageRequest GetNextRequest()
        {
            MessageRequest request = null;
            if (messageQueue != null)
            {
                // The counts are read before any lock is taken, so a request added after this read
                // waits for the next call.
                int count = messageQueue.Count(RequestType.Video);
                int counts = messageQueue.Count(RequestType.DeviceCommands);
                int crCount = messageQueue.Count(RequestType.ActiveRequest);
                lock (messageQueue)
                {
                    if (count > 0)
                    {
                        request = messageQueue.DeList(RequestType.Video);
                    }
                }
                lock (messageQueue)
                {
                    if (request == null && counts > 0)
                    {
                        request = messageQueue.DeList(RequestType.DeviceCommands);
                    }
                }
                lock (messageQueue)
                {
                    if (request == null && crCount > 0)
                    {
                        request = messageQueue.DeList(RequestType.ActiveRequest);
                    }
                }
            }
            return request;
        }

        /// <summary>
        /// Receives a message request from the caller and do the needful to route it to hardware unit.
        /// </summary>
        /// <param name="request"></param>
        private void ProcessRequest(MessageRequest request)
        {
            #region Process When Queue has Pending Request
            if (request != null)
            {
                // Video and Configuration requests get a fresh map that is added to
                // mappingDirectory before their processor runs.
                if (request.CommandType == CommandTypes.Video)
                {
                    messageMap = Utility.ConstructProtocolMessageMap(new ProtocolMessageMap(), request);
                    if (mappingDirectory != null && videoProcessor != null)
                    {
                        lock (mappingDirectory) mappingDirectory.Add(messageMap);
                        videoProcessor.ProcessVideoRequest(request);
                    }
                }
                else if (request.CommandType == CommandTypes.Configuration)
                {
                    messageMap = Utility.ConstructProtocolMessageMap(new ProtocolMessageMap(), request);
                    if (mappingDirectory != null && configProcessor != null)
                    {
                        lock (mappingDirectory) mappingDirectory.Add(messageMap);
                        configProcessor.ProcessRequest(request, messageMap);
                    }
                }
                else if (request.CommandType == CommandTypes.PTZ || request.CommandType == CommandTypes.AdvancedPTZ)
                {
                    // No map is built or recorded for PTZ; the processor receives whatever the
                    // messageMap field currently holds.
                    if (ptzProcessor != null)
                    {
                        ptzProcessor.ProcessPTZRequest(request, messageMap);
                    }
                }
                else if (request.CommandType == CommandTypes.DeviceCommands ||
                    request.CommandType == CommandTypes.DiskAnalysis)
                {
                    // DeviceCommands and DiskAnalysis share a path that screens for stop requests
                    // first. Any other command type is not dispatched, but it still reaches the
                    // time-out wake-up below.
                    ProcessControlCommands(request);
                }

                
            }
            #endregion
            // Wakes the time-out thread, which waits while no request is pending.
            if (deviceConnection.DeviceResponeHandler != null)
            {
                deviceConnection.DeviceResponeHandler.SetTimeOut();
            }
            Console.WriteLine(string.Format("Process Request on ThreadId :{0} ",
                                            Thread.CurrentThread.ManagedThreadId.ToString()));
            if (Thread.CurrentThread.Name != null)
            {
                Console.WriteLine("Thread Name : {0} ", Thread.CurrentThread.Name.ToString());
            }
        }

        /// <summary>
        /// A stop download or stop analysis request is not sent to the unit; it only marks
        /// matching download or analysis maps for deletion.
        /// </summary>
        private void ProcessControlCommands(MessageRequest request)
        {
            // Stop download and stop analysis are the two requests caught here.
            if (request.RequestCommandType == RequestCommandType.DiskAnalysis_StopDownload)
            {
                // Stop download only flags SendDataBlock maps. Nothing is sent, and no map is
                // added for the stop request itself.
                AcknowledgeStopDownload(request);
                return;
            }
            if (request.RequestCommandType == RequestCommandType.DiskAnalysis_StopAnalysis)
            {
                lock (mappingDirectory) AcknowledgeStopAnalysis(request);
                return;
            }
            // Every other control command is recorded in the directory and then handed to the
            // command processor with its new map.
            messageMap = Utility.ConstructProtocolMessageMap(new ProtocolMessageMap(), request);
            lock (mappingDirectory) mappingDirectory.Add(messageMap);
            commandProcessor.ProcessRequest(request, messageMap);

        }

        /// <summary>
        /// Maps all four search kinds (alarm-and-event, alarm, motion and text) to
        /// DeviceCmdTypeSearch. Any other request type yields Undefined.
        /// </summary>
        private DeviceCommandType GetCommandType(ProtocolMessageMap map)
        {
            DeviceCommandType type = DeviceCommandType.Undefined;
            if (map.RequestCommandType == RequestCommandType.Device_AlarmAndEvent_Search)
            {
                type = DeviceCommandType.DeviceCmdTypeSearch;
            }
            else if (map.RequestCommandType == RequestCommandType.Device_Alarm_Search)
            {
                type = DeviceCommandType.DeviceCmdTypeSearch;
            }
            else if (map.RequestCommandType == RequestCommandType.Device_Motion_Search)
            {
                type = DeviceCommandType.DeviceCmdTypeSearch;
            }
            else if (map.RequestCommandType == RequestCommandType.Device_Text_Search)
            {
                type = DeviceCommandType.DeviceCmdTypeSearch;
            }
            return type;
        }

        /// <summary>
        /// Flags every map whose protocol bytes equal SearchResultsBlockRequest32bit. It queues one
        /// generic ACK per match carrying that map's request token, so each pending search gets its
        /// own acknowledgement.
        /// </summary>
        private void AcknowledgeStopSearch(MessageRequest request)
        {
            // The mapping array is compared as four bytes in order: request class, request type,
            // response class and response type.
            byte[] searchresponseMapping = MessageMapping.SearchResultsBlockRequest32bit;
            foreach (ProtocolMessageMap map in mappingDirectory)
            {
                if (map.RequestMessageClass == searchresponseMapping[0]
                    && map.RequestMessageType == searchresponseMapping[1]
                    && map.ResponseMessageClass == searchresponseMapping[2]
                    && map.ResponseMessageType == searchresponseMapping[3])
                {
                    map.IsDelete = true;
                    DeviceCommandType commandType = GetCommandType(map);
                    DeviceCommandArgs args = new DeviceCommandArgs(deviceConnection.UnitIPAddress,
                        commandType, DateTime.Now, map.RequestToken);
                    IDeviceResponse<DeviceCommandArgs> response = Utility.ConstructResponseMapping
                        <DeviceCommandArgs>
                        (new DeviceResponse<DeviceCommandArgs>(), args, map, deviceConnection);
                    GenericMessage stopACKResponse = new GenericMessage(MessageType.AckResponse,
                        SDKEventType.GenericACKEventHandler, response, false);
                    deviceConnection.DeviceResponeHandler.AddToResponseQueue(stopACKResponse);
                }
            }

        }

        /// <summary>
        /// Sets IsDelete on matching disk-analysis maps only, with no acknowledgement queued. It
        /// runs under the caller's lock on mappingDirectory.
        /// </summary>
        private void AcknowledgeStopAnalysis(MessageRequest request)
        {
            byte[] diskanalysisResponseMapping = MessageMapping.MultiVolumeMiniHeaderRequest;
            foreach (ProtocolMessageMap map in mappingDirectory)
            {
                if (map.RequestMessageClass == diskanalysisResponseMapping[0]
                    && map.RequestMessageType == diskanalysisResponseMapping[1]
                    && map.ResponseMessageClass == diskanalysisResponseMapping[2]
                    && map.ResponseMessageType == diskanalysisResponseMapping[3])
                {
                    map.IsDelete = true;
                }
            }
        }

        /// <summary>
        /// Uses an index loop that skips null entries. Matching download maps are flagged rather
        /// than removed, so the list keeps its length during the loop.
        /// </summary>
        private void AcknowledgeStopDownload(MessageRequest request)
        {
            ProtocolMessageMap map = null;
            byte[] downloadResponseMapping = MessageMapping.SendDataBlock;
            if (mappingDirectory.Count > 0)
            {
                for (int index=0; index < mappingDirectory.Count; index++)
                {
                    map = mappingDirectory[index];
                    if (map != null && map.RequestMessageClass == downloadResponseMapping[0]
                        && map.RequestMessageType == downloadResponseMapping[1]
                        && map.ResponseMessageClass == downloadResponseMapping[2]
                        && map.ResponseMessageType == downloadResponseMapping[3])
                    {
                        map.IsDelete = true;
                    }
                }
            }
        }

        /// <summary>
        /// For motion and text searches, looks for a recorded map with the same four protocol bytes
        /// as the new request. A live match gets an in-progress ACK, and a match flagged for
        /// deletion gets a stopped ACK. The first match ends the loop in either case. Any other
        /// request type, or an empty directory, is recorded and sent immediately.
        /// </summary>
        private void CheckForSearchInProgress(MessageRequest request)
        {
            if ((request.RequestCommandType == RequestCommandType.Device_Motion_Search)
                    || (request.RequestCommandType == RequestCommandType.Device_Text_Search))
            {
                if (mappingDirectory.Count > 0)
                {

                    lock (mappingDirectory)
                    {
                        foreach (ProtocolMessageMap map in mappingDirectory)
                        {
                            // The new request's ProtocolMapping supplies the bytes compared
                            // against each recorded map.
                            byte[] responseMapping = request.ProtocolMapping;
                            if (map.RequestMessageClass == responseMapping[0]
                                && map.RequestMessageType == responseMapping[1]
                                && map.ResponseMessageClass == responseMapping[2]
                                && map.ResponseMessageType == responseMapping[3])
                            {
                                if (map.IsDelete == false)
                                {
                                    DeviceCommandArgs args = null;
                                    IDeviceResponse<DeviceCommandArgs> response = null;
                                    // Only the event type differs between the two cases:
                                    // TextSearchInProgress for a text search and
                                    // MotionSearchInProgress for a motion search.
                                    if (request.RequestCommandType == RequestCommandType.Device_Text_Search)
                                    {
                                        args = new DeviceCommandArgs(deviceConnection.UnitIPAddress,
                                            DeviceCommandType.DeviceCmdTypeTextSearchInProgress,
                                            DateTime.Now, map.RequestToken);
                                    }
                                    else
                                    {
                                        args = new DeviceCommandArgs(deviceConnection.UnitIPAddress,
                                            DeviceCommandType.DeviceCmdTypeMotionSearchInProgress,
                                            DateTime.Now, map.RequestToken);
                                    }
                                    response = Utility.ConstructResponseMapping<DeviceCommandArgs>
                                        (new DeviceResponse<DeviceCommandArgs>(), args, map, deviceConnection);
                                    GenericMessage searchInProgressResponse = new GenericMessage
                                        (MessageType.AckResponse,
                                        SDKEventType.GenericACKEventHandler, response, false);
                                    deviceConnection.DeviceResponeHandler.AddToResponseQueue(searchInProgressResponse);
                                    break;
                                }
                                else
                                {
                                    DeviceCommandArgs args = null;
                                    IDeviceResponse<DeviceCommandArgs> response = null;
                                    args = new DeviceCommandArgs(deviceConnection.UnitIPAddress,
                                           DeviceCommandType.DeviceCmdTypeTextSearchStopped, DateTime.Now,
                                           map.RequestToken);
                                    response = Utility.ConstructResponseMapping<DeviceCommandArgs>
                                        (new DeviceResponse<DeviceCommandArgs>(), args, map, deviceConnection);
                                    GenericMessage searchinProgreesResponse = new GenericMessage
                                        (MessageType.AckResponse,
                                        SDKEventType.GenericACKEventHandler, response, false);
                                    deviceConnection.DeviceResponeHandler.AddToResponseQueue(searchinProgreesResponse);
                                    break;
                                }
                            }
                            if (map.RequestCommandType == RequestCommandType.
                                Device_Motion_Search && 
                                map.RequestCommandType == RequestCommandType.Device_Text_Search)
                            {
                                messageMap = Utility.ConstructProtocolMessageMap(
                                    new ProtocolMessageMap(), request);
                                mappingDirectory.Add(messageMap);
                                commandProcessor.ProcessRequest(request, messageMap);
                            }
                        }
                    }
                }
                else
                {
                    messageMap = Utility.ConstructProtocolMessageMap(
                        new ProtocolMessageMap(), request);
                    mappingDirectory.Add(messageMap);
                    commandProcessor.ProcessRequest(request, messageMap);
                }
            }
            else
            {
                messageMap = Utility.ConstructProtocolMessageMap(new ProtocolMessageMap(), request);
                mappingDirectory.Add(messageMap);
                commandProcessor.ProcessRequest(request, messageMap);
            }
        }

        /// <summary>
        /// Clean Up RequestHandler
        /// </summary>
        public void Cleanup()
        {
            // Nulling the event makes the worker loop's condition false, so the worker can also
            // exit on its own at its next check.
            if (eWaitHandle != null)
            {
                eWaitHandle.Close();
                eWaitHandle = null;
            }
            // Skips the abort when Cleanup runs on the worker itself. Aborting the current thread
            // would raise ThreadAbortException and end Cleanup before the lists are cleared. Abort
            // errors are logged, not rethrown.
            if (requestThread != null && Thread.CurrentThread.ManagedThreadId != requestThread.ManagedThreadId)
            {
                try
                {
                    requestThread.Abort(requestThread.ThreadState);
                }
                catch (Exception ex)
                {
                    Utility.Logging.Add(Utilities.Logging.VerboseLevel.DebugError, ex.Message);
                }
                requestThread = null;
            }

            // The list is cleared before it is nulled, so any holder of the list from
            // ProtocolMessageMap sees it empty.
            if (mappingDirectory != null)
            {
                mappingDirectory.Clear();
                mappingDirectory = null;
            }
            if (messageQueue != null)
            {
                messageQueue.ClearAll();
                messageQueue = null;
            }
            if (messageMap != null)
            {
                messageMap = null;
            }
            videoProcessor = null;
            commandProcessor = null;
            configProcessor = null;
            ptzProcessor = null;
        }
        #endregion
    }
}
