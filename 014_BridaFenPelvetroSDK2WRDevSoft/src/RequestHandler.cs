using System;
using System.Collections.Generic;
using System.Threading;
using BridaFen.PelvetroSDK2.Utilities.Logging;
using BridaFen.PelvetroSDK2.WRDevSoft.MessageQueues;
using BridaFen.PelvetroSDK2.WRDevSoft.Helpers;
using BridaFen.PelvetroSDK2.WRDevSoft.Messages;

namespace BridaFen.PelvetroSDK2.WRDevSoft
{
    /// <summary>
    /// Request Handler for the device
    /// </summary>
    internal class RequestHandler
    {
        #region Members
        private DeviceConnection deviceConnection;
        public RequestMessageQueue messageQueue = new RequestMessageQueue();
        private EventWaitHandle eWaitHandle;
        internal GenericRequestProcessor requestProcessor;
        Thread requestThread;
        private volatile bool isThreadAborted;
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public RequestHandler(DeviceConnection connection)
        {
            isThreadAborted = false;
            deviceConnection = connection;
            requestProcessor = new GenericRequestProcessor(connection);
            InitializeThread();
        }
        /// <summary>
        /// Initializes Thread
        /// </summary>
        void InitializeThread()
        {
            requestThread = new Thread(ExecuteRequestEx);
            requestThread.Name = "SDK RequestHandler Thread";
            // The handle starts signalled, so the first wait after start only passes after Reset;
            // it is manual-reset so one Set wakes the thread and stays set until the next empty
            // check.
            eWaitHandle = new EventWaitHandle(true, EventResetMode.ManualReset);
            requestThread.Start();
        }

        /// <summary>
        /// Inserts the request message in to the queue.
        /// </summary>
        public void AddToRequestMessage(MessageRequest ms)
        {
            if (ms.InternalRequest)
                lock (messageQueue)
                    messageQueue.Add(ms, RequestType.ActiveRequest);        //Add message to Active Request Queue (high priority)
            else
                lock (messageQueue)
                    messageQueue.Add(ms, RequestType.DeviceCommands);         //Add message to Device Command Queue (Requests from User)
            // Set is outside the lock so a request added after the empty check but before WaitOne
            // still leaves the handle signalled and the thread does not sleep past it.
            eWaitHandle.Set();                      //Unblock thread if it is blocked (in case of empty queue).
        }

        /// <summary>
        /// Fetch the request from the queue and perform the operations
        /// </summary>
        internal void ExecuteRequestEx()
        {
            MessageRequest messageRequest = null;
            // The flag is only checked between batches, so a shutdown request takes effect after
            // the current queue drains or the wait ends.
            while (!isThreadAborted)
            {
                //Fetch next message from Queue
                messageRequest = GetNextRequest();

                //process request until no more messages left
                while (messageRequest != null)
                {
                    // A failing request is logged and skipped, so the loop keeps serving the rest.
                    ProcessRequest(messageRequest);
                    messageRequest = GetNextRequest();
                }

                //Empty Queue was found so Wait for more messages
                CheckIfAllQueuesAreEmpty();
            }
        }

        /// <summary>
        /// Waits if request queue is empty
        /// </summary>
        private void CheckIfAllQueuesAreEmpty()
        {
            EventWaitHandle waitHandle = eWaitHandle;
            RequestMessageQueue queue = messageQueue;
            //if all queues are empty then
            if (waitHandle != null && queue != null)
            {
                try
                {
                    //block thread untill more requests are recieved
                    waitHandle.Reset();
                    // Reset comes before the count is read, so a request added after it sets the
                    // handle again and WaitOne returns.
                    if (queue.GetTotalCount() == 0)
                        waitHandle.WaitOne();
                }
                catch (ObjectDisposedException)
                {
                    // The handle was closed by Cleanup; the loop ends on the abort flag.
                }
            }
        }

        /// <summary>
        /// Gets messages from the queue
        /// </summary>
        /// <returns>Message to be processed</returns>
        MessageRequest GetNextRequest()
        {
            MessageRequest messageRequest = null;
            RequestMessageQueue queue = messageQueue;
            if (queue == null)
                return null;
            //get total messages left in device command queues
            int deviceCommandMsgCount = queue.Count(RequestType.DeviceCommands);
            // Both counts are read before the lock, so a request added in between waits for the
            // next call rather than being lost.
            int activeMsgCount = queue.Count(RequestType.ActiveRequest);
            lock (queue)
            {
                //if only active messages are present then
                if (activeMsgCount > 0 && deviceCommandMsgCount == 0)
                {
                    //fetch active request queue message
                    messageRequest = queue.DeList(RequestType.ActiveRequest);
                }
                //if device command queue count is more than 0 then
                if (deviceCommandMsgCount > 0)
                {
                    //give priority to all device commands
                    messageRequest = queue.DeList(RequestType.DeviceCommands);
                }
            }
            return messageRequest;
        }

        /// <summary>
        /// Processes Request from the queue
        /// </summary>
        /// <param name="request">MessageRequest object</param>
        void ProcessRequest(MessageRequest request)
        {
            try
            {
                requestProcessor.ProcessRequest(request);
            }
            catch (Exception ex)
            {
                string strMessage = Utility.ConstructLogMessage(deviceConnection.UnitIPAddress, "ProcessRequest", "Error while processing request");
                Utility.Logging.Add(VerboseLevel.Error, ex, strMessage);
            }

        }

        /// <summary>
        /// Cleans up Handler
        /// </summary>
        public void Cleanup()
        {
            // The flag is set before the handle is closed so a woken thread leaves the loop
            // instead of processing again.
            isThreadAborted = true;
            if (eWaitHandle != null)
            {
                eWaitHandle.Set();
                eWaitHandle.Close();
                eWaitHandle = null;
            }
            // The thread is never aborted from itself, which would end the caller that is running
            // Cleanup.
            if (requestThread != null && Thread.CurrentThread.ManagedThreadId != requestThread.ManagedThreadId)
            {
                try
                {
                    requestThread.Abort(requestThread.ThreadState);
                }
                catch (Exception ex)
                {
                    string strMessage = Utility.ConstructLogMessage(deviceConnection.UnitIPAddress, "RequestHandler -CleanUp", "Error while Aborting thread");
                    Utility.Logging.Add(VerboseLevel.Error, ex, strMessage);
                }
                requestThread = null;
            }
            if (messageQueue != null)
            {
                // The queue is emptied and dropped last, after the thread has been stopped, so
                // pending requests are discarded rather than processed.
                messageQueue.ClearAll();
                messageQueue = null;
            }
            requestProcessor = null;
        }
    }
}
