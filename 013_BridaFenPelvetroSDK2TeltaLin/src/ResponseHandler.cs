/*
 * Receives device replies from a TCPClient and queues them. On its own thread it matches each
 * reply against the pending requests in a ProtocolMessageMap list shared with RequestHandler,
 * passing the reply to the processor for its command kind. A second thread scans the same list and
 * hands requests that outlived their TimeOut to TimeoutResponseProcessor. AddToResponseQueue sets
 * both wait handles, and each loop resets and waits on its own handle when it has nothing to do.
 * Cleanup closes and nulls the handles, which the loops test, then aborts the threads.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using BridaFen.PelvetroSDK2.Utilities.Logging;
using BridaFen.PelvetroSDK2.TeltaLin.MessageQueues;
using BridaFen.PelvetroSDK2.TeltaLin.Messages;
using BridaFen.PelvetroSDK2.TeltaLin.Helpers;
using BridaFen.PelvetroSDK2.TeltaLin.FilterCriteria;
using BridaFen.PelvetroSDK2.TeltaLin.ResponseProcessors;
using BridaFen.PelvetroSDK2.API;

namespace BridaFen.PelvetroSDK2.TeltaLin
{
    class ResponseHandler
    {
        #region Private Members
        /// <summary>
        /// Filled by AddToResponseQueue on the thread that raises DataReceived and drained by
        /// GetNextMessage on the response thread.
        /// </summary>
        private ResponseMessageQueue responseQueue = new ResponseMessageQueue();
        internal TCPClient socketHandler;
        internal Thread responseThread;
        internal Thread timeOutThread;
        internal EventWaitHandle eWaitHandle;
        internal EventWaitHandle eTimeoutHandle;
        RequestHandler requestHandler;

        /// <summary>
        /// Starts as an empty list, which stays in use when requestHandler is null; otherwise
        /// ExecuteTimeouts and ProcessResponse replace it with requestHandler.ProtocolMessageMap.
        /// </summary>
        List<ProtocolMessageMap> messageMapping = new List<ProtocolMessageMap>();

        VideoCommandResponseProcessor videoResponse;
        SearchResponseProcessor searchResponse;
        DiskAnalysisResponseProcessor analysisResponse;
        AsynchronousResponseProcessor asynchResponse;
        TimeoutResponseProcessor timeoutProcessor;
        ConfigResponseProcessor configProcessor;
        GenericResponseProcessor genericProcessor;

        DeviceConnection deviceconnection;

        #endregion

        #region Public Properties
        internal ResponseMessageQueue ResponseQueue
        {
            get { return responseQueue; }
        }

        internal List<ProtocolMessageMap> MessageMapping
        {
            get { return messageMapping; }
        }

        #endregion

        #region Ctor

        internal ResponseHandler(TCPClient sockethandler1, RequestHandler request, DeviceConnection connection)
        {
            socketHandler = sockethandler1;
            requestHandler = request;
            deviceconnection = connection;
            BindEvents();

            // The processors are created before either thread starts because both worker loops
            // call into them.
            InitializeResponseProcessor(deviceconnection);
            InitializeThread();
            InitializeTimeOutThread();
        }

        #endregion

        #region Private Methods

        private void InitializeResponseProcessor(DeviceConnection connection)
        {
            videoResponse = new VideoCommandResponseProcessor(connection);
            searchResponse = new SearchResponseProcessor(connection);
            analysisResponse = new DiskAnalysisResponseProcessor(connection);
            asynchResponse = new AsynchronousResponseProcessor(connection);
            timeoutProcessor = new TimeoutResponseProcessor(deviceconnection);
            configProcessor = new ConfigResponseProcessor(deviceconnection);
            genericProcessor = new GenericResponseProcessor(deviceconnection);
        }

        private void InitializeThread()
        {
            responseThread = new Thread(ExecuteResponses);
            responseThread.Name = "SDK ResponseHandler Thread";
            // Created signaled so the first pass of ExecuteResponses does not block. As a
            // manual-reset handle it stays set until CheckIfAllQueuesAreEmpty resets it, so one
            // Set wakes the loop however many messages were queued.
            eWaitHandle = new EventWaitHandle(true, EventResetMode.ManualReset);
            responseThread.Start();
        }

        private  void InitializeTimeOutThread()
        {
            timeOutThread = new Thread(ExecuteTimeouts);
            timeOutThread.Name = "SDK Timeout Thread";
            // Starts signaled like eWaitHandle. CheckIfMessageExist resets it, and
            // AddToResponseQueue or SetTimeOut set it again.
            eTimeoutHandle = new EventWaitHandle(true, EventResetMode.ManualReset);
            timeOutThread.Start();

        }

        private void BindEvents()
        {
            // With a null socket nothing is subscribed, though messages can still be queued by
            // calling AddToResponseQueue directly.
            if (socketHandler != null)
            {
                socketHandler.DataReceived += new Action<SocketMessage>(socketHandler_DataReceived);
            }
        }

        /// <summary>
        /// Null messages and connection-management keepalives are dropped here, so they never reach
        /// ProcessResponse and do not set the wait handles.
        /// </summary>
        void socketHandler_DataReceived(SocketMessage socketMessage)
        {
            if (socketMessage == null)
                return;

            //we need not add the keepalive packets received from the device, into the response queue.
            //do not push these keep-alive packets to response queue
            if (socketMessage.ResponseMessageClass == (Byte)Helpers.ProtocolMessageClasses.ConnectionManagementResponses &&
                socketMessage.ResponseMessageType == (Byte)Helpers.ResponseMessageTypes.Keepalive)
                return;
            
            AddToResponseQueue(socketMessage);
        }

        /// <summary>
        /// ExecuteResponses is the function which is doing the parsing
        /// and fireing the events
        /// if the queue is empty then the response queue waits to be signaled
        /// </summary>
        private void ExecuteResponses()
        {
            // Drains the queue until GetNextMessage returns null, then waits. The outer loop ends
            // once Cleanup sets eWaitHandle to null.
            GenericMessage genericMessage = null;

            while (eWaitHandle != null)
            {  
                genericMessage = GetNextMessage();
                while (genericMessage != null)
                {
                    ProcessResponse(genericMessage);
                    genericMessage = GetNextMessage(); 
                }
                CheckIfAllQueuesAreEmpty();
            }
        }

        private void ExecuteTimeouts()
        {
            ProtocolMessageMap map = null;

            if (requestHandler != null)
            {
                // Takes the list reference from RequestHandler once before the loop.
                // ProcessResponse may assign the field again later, and this loop sees that
                // because it reads messageMapping on each pass.
                messageMapping = requestHandler.ProtocolMessageMap;
            }

            while (eTimeoutHandle != null)
            {
                // Blocks when there is nothing pending, outside the list lock, so requests can
                // still be added to the list; then checks about ten times a second.
                CheckIfMessageExist(messageMapping);
                Thread.Sleep(100);
                // The reference is copied so the null check and the lock apply to one list object
                // even if another thread reassigns the field meanwhile. Cleanup nulling the field
                // ends this loop at the break below.
                List<ProtocolMessageMap> pending = messageMapping;
                if (pending == null)
                {
                    break;
                }
                lock (pending)
                {

                    if (messageMapping != null && messageMapping.Count > 0)
                    {
                        for (int i = 0; i < messageMapping.Count; i++)
                        {
                            if (messageMapping != null)
                            {
                                map = messageMapping[i];

                                // Entries flagged IsDelete, or with a TimeOut of zero or less,
                                // never expire here.
                                if (map != null && !map.IsDelete && map.TimeOut > 0)
                                {
                                    // The cast truncates the DateDiff result before the
                                    // multiplication: a result of 2.7 becomes 2 and then 2000,
                                    // which is what gets compared with TimeOut.
                                    int diffInMilliSeconds = (int)Utility.DateDiff(map.CreatedTime, System.DateTime.Now) * 1000;
                                    // A negative difference means CreatedTime lies after the
                                    // current time. Restarting from now makes the full TimeOut
                                    // count from this point.
                                    if (diffInMilliSeconds < 0)
                                    {
                                        map.CreatedTime = System.DateTime.Now;
                                    }

                                    if (diffInMilliSeconds >= map.TimeOut)
                                    {

                                        // The entry is removed under the lock before the processor
                                        // is told. The loop breaks because removal shifts the
                                        // later indexes, so a second expired entry is handled on
                                        // the next pass, about 100 ms later.
                                        messageMapping.Remove(map);
                                        timeoutProcessor.ProcessTimeOutResponse(map);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Wakes the timeout thread from its wait in CheckIfMessageExist. The handle is copied
        /// first so a concurrent Cleanup nulling the field cannot cause a null dereference between
        /// the check and Set.
        /// </summary>
        internal void SetTimeOut()
        {
            EventWaitHandle handle = eTimeoutHandle;
            if (handle != null)
            {
                handle.Set();
            }
        }

        /// <summary>
        /// Blocks the timeout thread while the list is null or empty, until AddToResponseQueue or
        /// SetTimeOut sets the handle. When entries are present it returns at once.
        /// </summary>
        private void CheckIfMessageExist(List<ProtocolMessageMap> mapItems)
        {
            if ((mapItems == null) || (mapItems.Count == 0))
            {
                if (eTimeoutHandle != null)
                {
                    eTimeoutHandle.Reset();
                    if (eTimeoutHandle != null)
                    {
                        eTimeoutHandle.WaitOne();
                    }
                }
            }
        }

        /// <summary>
        /// If all the queues are empty 
        /// Then wait for the signal
        /// </summary>
        private void CheckIfAllQueuesAreEmpty()
        {
            // Reset comes before the count is read, so a message added after it sets the handle
            // again and WaitOne returns.
            if (responseQueue != null && eWaitHandle != null)
            {
                eWaitHandle.Reset();                
                if (responseQueue.Count() == 0)
                    eWaitHandle.WaitOne();
            }
        }

        /// <summary>
        /// gets the next message from queue to process
        /// </summary>
        /// <returns></returns>
        private GenericMessage GetNextMessage()
        {
            GenericMessage genericMessage = null;
            // Returns null when the queue is empty or was already released by Cleanup, which ends
            // the inner drain loop of ExecuteResponses.
            if (responseQueue != null && (responseQueue.Count() > 0))
            {
                genericMessage = responseQueue.DeList();
            }

            return genericMessage;
        }

        /// <summary>
        /// Process the responses with specific processors
        /// </summary>
        /// <param name="genMessage">GenericMessage</param>
        private void ProcessResponse(GenericMessage genMessage)
        {
            ProtocolMessageMap message;
            bool messageFound = false;
            SocketMessage response = null;

            if (requestHandler != null)
            {
                // The field is refreshed from RequestHandler on every message, and ExecuteTimeouts
                // also reads this field on its next pass.
                messageMapping = requestHandler.ProtocolMessageMap;
            }

            // Acknowledgements skip request matching and leave the list untouched. Every other
            // message is cast to SocketMessage below.
            if (genMessage.MessageType == MessageType.AckResponse && genericProcessor != null)
            {
                genericProcessor.ProcessResponse(genMessage);
                return;
            }

            response = (SocketMessage)genMessage;

            // Asynchronous status events are parsed into the connection whether or not a pending
            // request matches. The loop below may still pass them to a processor.
            if (response.ResponseMessageClass == (Byte)ProtocolMessageClasses.StatusResponses &&
                    response.ResponseMessageType == (Byte)ResponseMessageTypes.Asynch)
            {
                ResponseParserUtility.ParseAsynchronousEventData(response.MessageData, deviceconnection);
            }            

            if (messageMapping != null && messageMapping.Count != 0)
            {
                // Only the first matching entry in list order is used and removed, so a reply
                // answers at most one pending request. If two requests wait for the same class and
                // type, the earlier entry is answered first.
                lock (messageMapping)
                {
                    //searches message mapping for corresponding responsemessage class and respective command type to invoke specific response processor
                    for (int count = 0; messageMapping != null && count < messageMapping.Count; count++)
                    {

                        message = messageMapping[count];
                        if (message != null)
                        {

                            //For Video Response
                            if (message.CommandType == CommandTypes.Video)
                            {
                                if (message.ResponseMessageClass == response.ResponseMessageClass
                                    && message.ResponseMessageType == response.ResponseMessageType)
                                {
                                    if (videoResponse != null)
                                    {
                                        videoResponse.ProcessResponse(response, message);
                                    }
                                    messageMapping.Remove(message);
                                    messageFound = true;
                                    break;
                                }
                            }

                            //For Device Search Response
                            if (message.CommandType == CommandTypes.DeviceCommands &&
                                message.RequestCommandType == RequestCommandType.Device_AlarmAndEvent_Search ||
                                message.RequestCommandType == RequestCommandType.Device_Alarm_Search ||
                                message.RequestCommandType == RequestCommandType.Device_Motion_Search ||
                                message.RequestCommandType == RequestCommandType.Device_Text_Search ||
                                message.RequestCommandType == RequestCommandType.Device_SearchNext ||
                                message.RequestCommandType == RequestCommandType.Device_StopSearch)
                            {
                                if (message.ResponseMessageClass == response.ResponseMessageClass
                                    && message.ResponseMessageType == response.ResponseMessageType)
                                {
                                    if (searchResponse != null)
                                    {
                                        searchResponse.ProcessResponse(response, message);
                                    }
                                    messageMapping.Remove(message);
                                    messageFound = true;
                                    break;
                                }
                            }

                            //For Disk Analysis Response
                            if (message.CommandType == CommandTypes.DiskAnalysis
                                && message.ResponseMessageClass == response.ResponseMessageClass
                                && message.ResponseMessageType == response.ResponseMessageType)
                            {
                                if (analysisResponse != null)
                                {
                                    analysisResponse.ProcessResponse(response, message);
                                }
                                messageMapping.Remove(message);
                                messageFound = true;
                                break;
                            }

                            //For Configuration Response

                            if (message.CommandType == CommandTypes.Configuration
                                && message.ResponseMessageClass == response.ResponseMessageClass
                                && message.ResponseMessageType == response.ResponseMessageType)
                            {
                                if (configProcessor != null)
                                {
                                    configProcessor.ProcessResponse(response, message);
                                }

                                messageMapping.Remove(message);
                                messageFound = true;
                                break;
                            }

                            //For Asynch responses
                            if (message.ResponseMessageClass == response.ResponseMessageClass
                                && message.ResponseMessageType == response.ResponseMessageType)
                            {
                                if (asynchResponse != null)
                                {
                                    asynchResponse.ProcessResponse(response, message);
                                }

                                if (messageMapping != null)
                                {
                                    messageMapping.Remove(message);
                                    messageFound = true;
                                    break;
                                }
                            }
                        }
                    }
                }//lock messageMapping
            }
        }


        #endregion

        #region Internal Methods

        /// <summary>
        /// Locks responseQueue against concurrent adds. It then sets both handles so the response
        /// loop drains the new message and the timeout loop leaves its wait in CheckIfMessageExist.
        /// </summary>
        internal void AddToResponseQueue(GenericMessage message)
        {
            lock (responseQueue)
            {
                if (responseQueue != null)
                {
                    responseQueue.Add(message);
                }
            }

            eWaitHandle.Set();
            eTimeoutHandle.Set();
        }

        #endregion

        /// <summary>
        /// The handles are closed and nulled first so both loops fail their while test. A thread is
        /// aborted only when Cleanup is not running on that thread, so a call made from a handler
        /// on that thread does not abort itself.
        /// </summary>
        public void Cleanup()
        {
            if (eWaitHandle != null)
            {
                eWaitHandle.Close();
                eWaitHandle = null;
            }

            if (eTimeoutHandle != null)
            {
                eTimeoutHandle.Close();
                eTimeoutHandle = null;
            }

            if (responseThread != null && responseThread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
            {
                try
                {
                    // Thread.Abort throws on runtimes that do not support it, such as .NET Core
                    // and later. The exception is logged and the reference is dropped either way.
                    responseThread.Abort(responseThread.ThreadState);
                }
                catch (Exception e)
                {
                    Utility.Logging.Add(VerboseLevel.Error, e.Message);
                }
                responseThread = null;
            }

            if (this.timeOutThread != null && this.timeOutThread.ManagedThreadId != System.Threading.Thread.CurrentThread.ManagedThreadId)
            {
                try
                {
                    this.timeOutThread.Abort(this.timeOutThread.ThreadState);
                }
                catch (Exception e)
                {
                    Utility.Logging.Add(VerboseLevel.Error, e.Message);
                }
                this.timeOutThread = null;
            }

            // Nulling messageMapping also makes ExecuteTimeouts break out of its loop if it is
            // still running.
            if (this.messageMapping != null)
            {
                this.messageMapping.Clear();
                this.messageMapping = null;
            }

            if (this.responseQueue != null)
            {
                this.responseQueue.Clear();
                this.responseQueue = null;
            }

            this.videoResponse = null;
            this.searchResponse = null;
            this.analysisResponse = null;
            this.asynchResponse = null;
            this.timeoutProcessor = null;
            this.configProcessor = null;
            this.genericProcessor = null;
        }

    }
}
