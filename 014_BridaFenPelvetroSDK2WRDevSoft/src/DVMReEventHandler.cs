/*
 * Relays events from a WaveletReader ActiveX control into the recorder's response queue, and polls
 * the device for alarm and video-loss changes. The constructor wires one handler per control
 * event. Each handler copies the control's data into managed arrays, wraps it in a MessageResponse
 * and adds it to DeviceResponseHandler. Subscribing starts a background thread that, while either
 * subscription flag is set, marshals Get_Status_Info and Play onto the control and then sleeps.
 * Status bytes stored by DNStatusInfoEventHandler are decoded into alarm and video-loss bitmaps
 * and compared with caches held on DVMRe to queue Start or Stop events.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Runtime;
using BridaFen.PelvetroSDK2.API;
using BridaFen.PelvetroSDK2.Utilities.conf;
using BridaFen.PelvetroSDK2.WRDevSoft.Helpers;
using BridaFen.PelvetroSDK2.WRDevSoft.Parameters;
using AxWRControlDev;
using BridaFen.PelvetroSDK2.Utilities;

namespace BridaFen.PelvetroSDK2.WRDevSoft
{
     /// <summary>
     /// Holds no device state of its own beyond the last status buffer, the per-input handler slots
     /// and the poll thread; subscription flags, event counters and bitmap caches all live on the
     /// DVMRe passed to the constructor, so they are shared with that recorder and read by the poll
     /// thread.
     /// </summary>
     class DVMReEventHandler
	{
		#region private & public variables
		/// <summary>
		/// Settings read from the executing assembly's configuration; the constructor uses it for
		/// the poll interval.
		/// </summary>
		private AssemblySettings _dvmreassem = new AssemblySettings(System.Reflection.Assembly.GetExecutingAssembly());
		/// <summary>
		/// Milliseconds the poll thread sleeps between status requests; the constructor replaces
		/// this default with the configured "DeviceEventThreadPollTime" value.
		/// </summary>
		private int _DeviceEventThreadPollTime = 15000;
        private AxWaveletReader _wrDevControlConnect;
        private DVMRe DVMReInstance;
        /// <summary>
        /// One slot per camera input, indexed from zero; a slot is filled only when empty, so a
        /// second handler for the same input is refused.
        /// </summary>
        private IWaveletEvent[] WaveletEventObjArr;
        /// <summary>
        /// Null whenever no poller is running; SubscribeForEvents checks for null to decide whether
        /// to start one.
        /// </summary>
        internal System.Threading.Thread DeviceEventThread;
        /// <summary>
        /// Delegates built in InitializeDeviceEventThread so the poll thread can hand these calls
        /// to the control through Invoke.
        /// </summary>
        private event ExecuteCommand _GetStatus;
        private event ExecuteCommand _PlayVid;

		/// <summary>
		/// Reads and writes go straight through to the recorder, so clearing this flag from any
		/// thread ends the poll loop after its current sleep.
		/// </summary>
		internal bool SubscribeAlarm
		{
			get { return DVMReInstance.subscribeAlarm; }
			set { DVMReInstance.subscribeAlarm = value; }
		}

		internal bool SubscribeVideoloss
		{
			get { return DVMReInstance.subscribeVideoloss; }
			set { DVMReInstance.subscribeVideoloss = value; }
		}
		/// <summary>
		/// Exposed so PollDeviceStatus reads the current interval on every pass; a change takes
		/// effect at the next sleep.
		/// </summary>
		internal int DeviceEventThreadPollTime
		{
			get { return _DeviceEventThreadPollTime; }
			set { _DeviceEventThreadPollTime = value; }
		}

        /// <summary>
        /// Last raw status block from the device; the alarm, video-loss and time readers index
        /// fixed offsets in it (29 to 32 and 43 to 58), so it must be filled by
        /// DNStatusInfoEventHandler before any of them run.
        /// </summary>
        public byte[] _statusInfo;
        private bool subscribeFlag;

        public String[] SrstrArr;
        /// <summary>
        /// Replaced on every DNMenuBlock event with the control's data as received, with no copy or
        /// conversion.
        /// </summary>
        public System.Array menuBlockData;

        #endregion

        #region constructor
        /// <summary>
        /// Attaches the handlers once per instance; building a second handler for the same recorder
        /// would attach a second set to the same control.
        /// </summary>
        public DVMReEventHandler(DVMRe recorder)
        {
            DVMReInstance = recorder;
            // Convert.ToInt32 parses the configured text, so a non-numeric setting throws here and
            // the handler is not built.
            _DeviceEventThreadPollTime = Convert.ToInt32(_dvmreassem["DeviceEventThreadPollTime"]);
            _wrDevControlConnect = recorder.GetWRDevControl();

            // UseWithDotNet takes its argument by reference, hence the local variable instead of a
            // literal.
            short useWithDotNet = 1;
            _wrDevControlConnect.UseWithDotNet(ref useWithDotNet);
            _wrDevControlConnect.WaveletInfoEnable = true;
            // Each handler added below runs when the control raises its event; most of them only
            // translate the event into a queued MessageResponse.
            _wrDevControlConnect.DNStatusInfo += new AxWRControlDev.__WaveletReader_DNStatusInfoEventHandler(DNStatusInfoEventHandler);
            _wrDevControlConnect.DNWaveletInfo += new __WaveletReader_DNWaveletInfoEventHandler(_wrDevControl_DNWaveletInfo);
            _wrDevControlConnect.DNSearchEvent += new __WaveletReader_DNSearchEventEventHandler(_wrDevControlConnect_DNSearchEvent);
            _wrDevControlConnect.GenericError += new __WaveletReader_GenericErrorEventHandler(_wrDevControlConnect_GenericError);
            _wrDevControlConnect.GenericCommand += new __WaveletReader_GenericCommandEventHandler(_wrDevControlConnect_GenericCommand);
            _wrDevControlConnect.DNMenuBlock += new __WaveletReader_DNMenuBlockEventHandler(_wrDevControlConnect_DNMenuBlock);
            _wrDevControlConnect.RecordsummaryEvent += new __WaveletReader_RecordsummaryEventEventHandler(_wrDevControlConnect_RecordsummaryEvent);
            _wrDevControlConnect.VolumeInfoEvent += new __WaveletReader_VolumeInfoEventEventHandler(_wrDevControlConnect_VolumeInfoEvent);
            _wrDevControlConnect.ClipRecieved += new __WaveletReader_ClipRecievedEventHandler(_wrDevControlConnect_ClipRecieved);
            _wrDevControlConnect.StopClipDownLoadEvent += new __WaveletReader_StopClipDownLoadEventHandler(_wrDevControlConnect_StopClipDownLoadEvent);
            // A connection reporting zero channels still gets 16 handler slots; otherwise there is
            // one slot per reported channel.
            if (DVMReInstance.ConnectionInstance != null && DVMReInstance.ConnectionInstance.ChannelCount == 0)
            {
                this.WaveletEventObjArr = new IWaveletEvent[16];
            }
            else
            {
                this.WaveletEventObjArr = new IWaveletEvent[DVMReInstance.ConnectionInstance.ChannelCount];
            }
        }
        #endregion

        #region control events
        private void _wrDevControlConnect_DNMenuBlock(object sender, AxWRControlDev.__WaveletReader_DNMenuBlockEvent e)
        {
            menuBlockData = e.data;
        }

        /// <summary>
        /// Turns a search reply into a Search_Video response carrying one string per record; an
        /// empty reply still queues a response, with an empty array.
        /// </summary>
        private void _wrDevControlConnect_DNSearchEvent(object sender, AxWRControlDev.__WaveletReader_DNSearchEventEvent e)
        {
            string[] searchResults = null;
            try
            {
                int length;
                // With no records the array has length zero and SearchResultsRecd is left as it
                // was.
                if (e.recordCount == 0)
                {
                    searchResults = new string[e.recordCount];
                }
                else
                {
                    length = e.recordCount;
                    DVMReInstance.SearchResultsRecd = true;
                    Array searchValue = e.searchValue;
                    searchResults = new string[length];
                    // Copies exactly recordCount entries; if searchValue holds fewer, Array.Copy
                    // throws and the catch below logs it, so no response is queued for that event.
                    Array.Copy(e.searchValue, 0, searchResults, 0, length);
                }
                MessageResponse response = new MessageResponse(Helpers.RequestCommandType.Search_Video, Helpers.CommandTypes.Search,"", searchResults);
                DVMReInstance.DeviceResponseHandler.AddToResponseQueue(response);

            }
            catch (Exception exp)
            {
                // Exceptions are logged and swallowed so a bad reply does not propagate out of the
                // control's event callback.
                string strMessage = Helpers.Utility.ConstructLogMessage(DVMReInstance.UnitIPAddress, "DVMReEventHandler -_wrDevControlConnect_DNSearchEvent", "Error while trying to invoke DNSearch Event");
                Helpers.Utility.Logging.Add(Utilities.Logging.VerboseLevel.Error, exp, strMessage);
            }
        }
        #endregion

        #region Polling code
        //Launches a Thread that polls the device for Events
        public void InitializeDeviceEventThread()
        {
            // The thread runs PollDeviceStatus, which loops only while a subscription flag is set,
            // so the flags must be set before this is called or the thread ends at once.
            ThreadStart _DeviceEventThreadStart = new ThreadStart(PollDeviceStatus);
            DeviceEventThread = new System.Threading.Thread(_DeviceEventThreadStart);
            DeviceEventThread.Name = "DeviceEventPollerThread";
            // The delegates are created before Start so the first pass of the loop never sees them
            // null.
            _GetStatus = new ExecuteCommand(GetStatusInfo);
            _PlayVid = new ExecuteCommand(PlayVideo);
            DeviceEventThread.Start();
        }
        /// <summary>
        /// Asks the control for device status; the status bytes are then handled by
        /// DNStatusInfoEventHandler.
        /// </summary>
        public void GetStatusInfo()
        {
            _wrDevControlConnect.Get_Status_Info();
        }
        public void PlayVideo()
        {
            _wrDevControlConnect.Play();
        }
        /// <summary>
        /// Clears both subscription flags and every handler slot up to NumberOfInputs, then stops
        /// the poller if one still exists.
        /// </summary>
        internal void DestroyThread()
        {
            // This overload already aborts and nulls DeviceEventThread, so the check below
            // normally finds no thread left.
            UnSubsscribeForEvents();
            for (int cameraInputCounter = 0; cameraInputCounter < this.DVMReInstance.NumberOfInputs; cameraInputCounter++)
                UnSubsscribeForEvents(cameraInputCounter);
            if (DeviceEventThread != null)
            {
                DeviceEventThread.Interrupt();
                DeviceEventThread.Abort();
            }
            this.DeviceEventThread = null;
        }
        /// <summary>
        /// Starts the poller only if none is running, and reports true in every case.
        /// </summary>
        internal bool SubscribeForEvents()
        {
            if (DeviceEventThread == null)
                InitializeDeviceEventThread();
            return true;
        }
        /// <summary>
        /// Returns false for a null handler or an already occupied slot; CameraInput must lie
        /// inside the slot array or an IndexOutOfRangeException is thrown.
        /// </summary>
        internal bool SubscribeForEvents(IWaveletEvent WaveletEvent, int CameraInput)
        {
            if (WaveletEvent != null && this.WaveletEventObjArr[CameraInput] == null)
            {
                this.WaveletEventObjArr[CameraInput] = WaveletEvent;
                if (DeviceEventThread == null)
                    InitializeDeviceEventThread();
                return true;
            }
            return false;
        }

        public void UnSubsscribeForEvents()
        {
            // Setting both flags false is what ends the while loop in PollDeviceStatus, in
            // addition to the abort below.
            this.SubscribeAlarm = false;
            this.SubscribeVideoloss = false;
            if (DeviceEventThread != null)
            {
                DeviceEventThread.Abort();
                this.DeviceEventThread = null;
            }
        }

        /// <summary>
        /// Frees the slot so a later SubscribeForEvents call for that input can succeed; the poll
        /// thread keeps running.
        /// </summary>
        public void UnSubsscribeForEvents(int CameraInput)
        {
            this.WaveletEventObjArr[CameraInput] = null;
        }

        /// <summary>
        /// Alarm decoding runs before video-loss decoding, so within one status block alarm events
        /// are queued first.
        /// </summary>
        public void ProcessStatusInfo()
        {
            if (SubscribeAlarm)
                RaiseActiveAlarms();

            if (SubscribeVideoloss)
                RaiseVideoLossEvents();
        }
        /// <summary>
        /// Runs on the background thread; Invoke marshals both calls onto the control's own thread,
        /// as ActiveX controls require, and blocks until they return.
        /// </summary>
        public void PollDeviceStatus()
        {
            while (this.SubscribeAlarm || this.SubscribeVideoloss)
            {
                _wrDevControlConnect.Invoke(_GetStatus);
                _wrDevControlConnect.Invoke(_PlayVid);
                // The interval is read on each pass, so a change made through
                // DeviceEventThreadPollTime applies at the next sleep.
                Thread.Sleep(DeviceEventThreadPollTime);
            }
            // Ends the thread by aborting itself once neither alarm nor video-loss reporting is
            // wanted.
            Thread.CurrentThread.Abort();
        }

        /// <summary>
        /// Returns true as soon as any of the first NumberOfInputs slots holds a handler; both
        /// branches make that same check, and NumberOfInputs must not exceed the slot count.
        /// </summary>
        private bool checkRegisteredInputs()
        {
            if (subscribeFlag)
            {
                for (int i = 0; i < DVMReInstance.NumberOfInputs; i++)
                    if (WaveletEventObjArr[i] != null)
                        return true;
            }
            else
            {
                for (int i = 0; i < DVMReInstance.NumberOfInputs; i++)
                    if (WaveletEventObjArr[i] != null)
                        return true;
            }
            return false;
        }

        /// <summary>
        /// Decodes the current alarm bitmap and queues SystemAlarm events: on the first poll a
        /// Start for every active bit, and on later polls a Start or Stop only for bits that differ
        /// from the cached map. Camera numbers are bit index plus one.
        /// </summary>
        public void RaiseActiveAlarms()
        {
            IEnumerator iEnumerator=null;
            System.Collections.ArrayList alarmLst=null;
            string alarmsString = "";
            BitArray AlarmMap = GetActiveAlarms();

            // The counter is raised before the test, so the call that takes it to 1 is treated as
            // the initial read.
            DVMReInstance.AlarmEventCounter++;
            if (DVMReInstance.AlarmEventCounter == 1)// Initial Read
            {

                // Only when some bit is set; this also keeps GetActiveAlarmsString from receiving
                // an all-clear map, which it requires.
                if (IsThereAnyActiveAlarm(AlarmMap))
                {
                    alarmsString = GetActiveAlarmsString(AlarmMap);
                    // The comma-separated index list is split back into items, each converted to a
                    // bit position below.
                    alarmLst = ByteOperationsUtil.ParseString(alarmsString, ',');
                    iEnumerator = alarmLst.GetEnumerator();
                    while (iEnumerator.MoveNext())
                    {
                        int pos = Convert.ToInt16(iEnumerator.Current);
                        ProcessDeviceEvent(DVMReInstance.GetDeviceIPAddress(), (BridaFen.PelvetroSDK2.API.DeviceEventType)DeviceEventType.SystemAlarm, EventStateType.Start, pos + 1, GetDeviceTime());
                        // The cache is set only when the first read finds an active alarm; an
                        // all-clear first read leaves whatever cache the recorder already holds
                        // for the next comparison.
                        DVMReInstance._alarmMapCache = AlarmMap;
                    }
                } // End of IsThereAnyActiveAlarm if
            } // End of initial read if
            else // Periodic Polling
            {
                // Example: cache bits {0}, new bits {2}; the changed list is "0,2", so camera 1
                // gets Stop and camera 3 gets Start.
                if (IsThereAnyChangeInAlarmState(AlarmMap))
                {
                    alarmsString = GetChangedAlarmsString(AlarmMap, DVMReInstance._alarmMapCache);
                    alarmLst = ByteOperationsUtil.ParseString(alarmsString, ',');
                    iEnumerator = alarmLst.GetEnumerator();
                    while (iEnumerator.MoveNext())
                    {
                        int pos = Convert.ToInt16(iEnumerator.Current);
                        // A bit that is set now and was clear in the cache is a rising edge, so it
                        // yields Start; the opposite case below yields Stop.
                        if (AlarmMap[pos] && !DVMReInstance._alarmMapCache[pos])
                        {
                            ProcessDeviceEvent(DVMReInstance.GetDeviceIPAddress(), (BridaFen.PelvetroSDK2.API.DeviceEventType)DeviceEventType.SystemAlarm, EventStateType.Start, pos + 1, GetDeviceTime());
                        }
                        if (!AlarmMap[pos] && DVMReInstance._alarmMapCache[pos])
                        {
                            ProcessDeviceEvent(DVMReInstance.GetDeviceIPAddress(), (BridaFen.PelvetroSDK2.API.DeviceEventType)DeviceEventType.SystemAlarm, EventStateType.Stop, pos + 1, GetDeviceTime());
                        }
                    }
                    // Replaced only when something changed, so an unchanged poll keeps the old map
                    // object.
                    DVMReInstance._alarmMapCache = AlarmMap;
                }  // Some thing changed in the Alarm status
            }   // Polling condition
        }

        /// <summary>
        /// Same edge logic as alarms for video loss, but keyed on VideoLossEventCounter equal to 1
        /// for the first read, with the counter raised after processing and the cache replaced on
        /// every call.
        /// </summary>
        public void RaiseVideoLossEvents()
        {
            BitArray VideoLossMap = this.GetCurrentVideoLossList();
            int iCounter = 0;
            // On the first read every lost input raises Start, with no comparison against the
            // cache.
            if (DVMReInstance.VideoLossEventCounter == 1)
            {
                for (iCounter = 0; iCounter < VideoLossMap.Length; iCounter++)
                {
                    if (VideoLossMap[iCounter])
                    {
                        ProcessDeviceEvent(DVMReInstance.GetDeviceIPAddress(), (BridaFen.PelvetroSDK2.API.DeviceEventType)DeviceEventType.VideoLoss, EventStateType.Start, iCounter + 1, GetDeviceTime());
                    }
                }
            }
            if (DVMReInstance.VideoLossEventCounter != 1)
            {
                for (iCounter = 0; iCounter < VideoLossMap.Length; iCounter++)
                {
                    // XOR selects bits that changed since the last poll; the cache must be at
                    // least as long as the new map or indexing throws.
                    if (VideoLossMap[iCounter] ^ DVMReInstance._videoLossMapCache[iCounter])
                    {
                        if (VideoLossMap[iCounter] && !DVMReInstance._videoLossMapCache[iCounter])
                        {
                            ProcessDeviceEvent(DVMReInstance.GetDeviceIPAddress(), (BridaFen.PelvetroSDK2.API.DeviceEventType)DeviceEventType.VideoLoss, EventStateType.Start, iCounter + 1, GetDeviceTime());
                        }
                        if (!VideoLossMap[iCounter] && DVMReInstance._videoLossMapCache[iCounter])
                        {
                            ProcessDeviceEvent(DVMReInstance.GetDeviceIPAddress(), (BridaFen.PelvetroSDK2.API.DeviceEventType)DeviceEventType.VideoLoss, EventStateType.Stop, iCounter + 1, GetDeviceTime());
                        }
                    }
                }
            }
            // Raised after processing, unlike the alarm counter, so the first pass is the call
            // made while the counter already equals 1.
            DVMReInstance.VideoLossEventCounter++;
            DVMReInstance._videoLossMapCache = VideoLossMap;
        }

        /// <summary>
        /// Wraps one state change in a Device_EventNotifications response; every alarm and
        /// video-loss event reaches consumers only through this queue.
        /// </summary>
        private void ProcessDeviceEvent(string unitIPAddress, DeviceEventType eventType, EventStateType eventState, int cameraNumber, DateTime eventTime)
        {
            DeviceEventMetaData eventData = new DeviceEventMetaData(unitIPAddress, eventType, true, cameraNumber, eventState, true, eventTime);
            MessageResponse response = new MessageResponse(RequestCommandType.Device_EventNotifications, CommandTypes.DeviceCommands);
            response.ResponseData = eventData;
            DVMReInstance.DeviceResponseHandler.AddToResponseQueue(response);
        }

        /// <summary>
        /// Reads status bytes 43 to 46 in reverse order so that bit i of the BitArray is bit i of
        /// the big-endian 32-bit field. Example: bytes 00 00 00 05 give bits 0 and 2, meaning
        /// cameras 1 and 3.
        /// </summary>
        public BitArray GetActiveAlarms()
        {

            byte[] alarmData = new byte[4];

            // j walks down from 3 while i walks up, so the last status byte lands in alarmData[0],
            // whose low bit is BitArray index 0.
            int j = 3;
            //extracting the the Alarm data...
            for (int i = 43; i < 47; i++)
            {
                alarmData[j] = _statusInfo[i];
                j--;
            }
            return new BitArray(alarmData);
        }

        /// <summary>
        /// Same reversed read of status bytes 51 to 54, returned as the utility's string of set bit
        /// positions rather than a BitArray.
        /// </summary>
        public string GetAlarmsSinceLastPoll()
        {
            byte[] alarmData = new byte[4];

            int j = 3;
            //extracting the the Alarm data...
            for (int i = 51; i < 55; i++)
            {
                alarmData[j] = _statusInfo[i];
                j--;
            }
            return ByteOperationsUtil.GetSetBitsString(alarmData);
        }

        /// <summary>
        /// Same reversed decoding as GetActiveAlarms, over status bytes 47 to 50; the result always
        /// has 32 bits.
        /// </summary>
        public BitArray GetCurrentVideoLossList()
        {
            byte[] data = new byte[4];

            int j = 3;
            for (int i = 47; i < 51; i++)
            {
                data[j] = _statusInfo[i];
                j--;
            }
            return new BitArray(data);
        }

        /// <summary>
        /// Bytes 55 to 58 decoded the same way and returned as a string of set bit positions.
        /// </summary>
        public string GetVideoLossListSinceLastPoll()
        {
            byte[] data = new byte[4];

            int j = 3;
            for (int i = 55; i < 59; i++)
            {
                data[j] = _statusInfo[i];
                j--;
            }
            return ByteOperationsUtil.GetSetBitsString(data);
        }

        /// <summary>
        /// Device clock from status bytes 29 to 32, passed in stored order to the byte utilities,
        /// which build the unsigned value and turn it into a DateTime.
        /// </summary>
        public DateTime GetDeviceTime()
        {
            byte[] timeArray = { _statusInfo[29], _statusInfo[30], _statusInfo[31], _statusInfo[32] };
            long deviceTime = ByteOperationsUtil.unsignedInt32ToLong(timeArray);
            return ByteOperationsUtil.ConvertLongToDateTime(deviceTime);
        }

        /// <summary>
        /// Stores the block first, so the alarm and video-loss readers in ProcessStatusInfo see
        /// this poll's bytes, then queues the raw block as a Device_Status response after any
        /// events it produced.
        /// </summary>
        public void DNStatusInfoEventHandler(object sender, AxWRControlDev.__WaveletReader_DNStatusInfoEvent e)
        {
            // The control delivers a System.Array; copying it into a byte[] gives the indexers
            // below a typed buffer.
            System.Array tempArray = e.rawData;
            int arrayLength = tempArray.Length;
            byte[] convertedArray = new byte[arrayLength];
            tempArray.CopyTo(convertedArray, 0);
            _statusInfo = convertedArray;
            ProcessStatusInfo();
            MessageResponse response = new MessageResponse(RequestCommandType.Device_Status, CommandTypes.DeviceCommands);
            response.ResponseData = convertedArray;
            DVMReInstance.DeviceResponseHandler.AddToResponseQueue(response);
        }

        #endregion

        /// <summary>
        /// Represents the wavelet Info Event .
        /// </summary>
        /// <param name="sender">The Sender of the Event .</param>
        /// <param name="e">Represents the all the returned parameters.</param>
        public void _wrDevControl_DNWaveletInfo(object sender, AxWRControlDev.__WaveletReader_DNWaveletInfoEvent e)
        {
            // Copies each field of the control event into a WaveletEventArgs and queues it as
            // Device_SnapShot_RawData.
            WaveletEventArgs waveletEventArgs = new WaveletEventArgs();
            waveletEventArgs.CameraTitle = e.cameraTitle;
            waveletEventArgs.CameraID = e.cameraNumber;
            waveletEventArgs.ATMTextString = e.aTMTextString;
            waveletEventArgs.BlockNumber = e.blockNumber;
            waveletEventArgs.FieldNumber = e.fieldNumber;
            waveletEventArgs.Flags = e.flags;
            waveletEventArgs.TimeStamp = e.timeStamp;
            waveletEventArgs.VideoStandard = e.videoStandard;

            // The wavelet payload is copied element by element into a new byte[] so the queued
            // response holds a typed array.
            Array tempArray = e.waveletData;
            int arrayLength = tempArray.Length;
            byte[] convertedArray = new byte[arrayLength];
            tempArray.CopyTo(convertedArray, 0);
            waveletEventArgs.WaveletInfo = convertedArray;
            waveletEventArgs.BlockNumber = e.blockNumber;
            MessageResponse response = new MessageResponse(RequestCommandType.Device_SnapShot_RawData, CommandTypes.DeviceCommands);
            response.ResponseData = waveletEventArgs;
            DVMReInstance.DeviceResponseHandler.AddToResponseQueue(response);

        }

        /// <summary>
        /// Event from control for the generic error.
        /// </summary>
        /// <param name="sender">source object</param>
        /// <param name="e">error code</param>
        private void _wrDevControlConnect_GenericError(object sender, AxWRControlDev.__WaveletReader_GenericErrorEvent e)
        {
            // Only BlockNotFound produces a response, queued as Device_SnapShot_NotFound with the
            // error's data; every other code is dropped without logging.
            if (e.code == (int)GenericErrorCode.BlockNotFound)
            {
                MessageResponse response = new MessageResponse(RequestCommandType.Device_SnapShot_NotFound, CommandTypes.DeviceCommands);
                response.ResponseData = e.data;
                DVMReInstance.DeviceResponseHandler.AddToResponseQueue(response);
            }
        }


        /// <summary>
        /// Recording Summary Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _wrDevControlConnect_RecordsummaryEvent(object sender, AxWRControlDev.__WaveletReader_RecordsummaryEventEvent e)
        {
            try
            {
                // The copy into a typed MINIHEADER_DATA array sits inside the try, so an
                // element-type mismatch is logged instead of escaping the event callback.
                WRControlDev.MINIHEADER_DATA[] responseData = new WRControlDev.MINIHEADER_DATA[e.miniheaders.Length];
                Array.Copy(e.miniheaders, 0, responseData, 0, e.miniheaders.Length);
                MessageResponse response = new MessageResponse(RequestCommandType.DiskAnalysis_Request, CommandTypes.DiskAnalysis);
                response.ResponseData = responseData;
                DVMReInstance.DeviceResponseHandler.AddToResponseQueue(response);
            }
            catch (Exception exp)
            {
                string strMessage = Helpers.Utility.ConstructLogMessage(DVMReInstance.UnitIPAddress, "DVMReEventHandler -_wrDevControlConnect_RecordsummaryEvent", "Error while trying to invoke Recordsummary Event.");
                Helpers.Utility.Logging.Add(Utilities.Logging.VerboseLevel.Error, exp, strMessage);
            }
        }

        /// <summary>
        /// VolumeInfo event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _wrDevControlConnect_VolumeInfoEvent(object sender, AxWRControlDev.__WaveletReader_VolumeInfoEventEvent e)
        {
            try
            {
                // Copies into a typed Volume_Info array inside the try, so an element-type
                // mismatch is caught and logged.
                WRControlDev.Volume_Info[] responseData = new WRControlDev.Volume_Info[e.volumeInfo.Length];
                Array.Copy(e.volumeInfo, 0, responseData, 0, e.volumeInfo.Length);
                MessageResponse response = new MessageResponse(RequestCommandType.DiskAnalysis_StorageSummary, CommandTypes.DiskAnalysis, null);
                response.ResponseData = e.volumeInfo;
                DVMReInstance.DeviceResponseHandler.AddToResponseQueue(response);
            }
            catch (Exception exp)
            {
                string strMessage = Helpers.Utility.ConstructLogMessage(DVMReInstance.UnitIPAddress, "DVMReEventHandler -_wrDevControlConnect_VolumeInfoEvent", "Error while trying to invoke VolumeInfo Event");
                Helpers.Utility.Logging.Add(Utilities.Logging.VerboseLevel.Error, exp, strMessage);
            }
        }

        /// <summary>
        /// ClipRecieved Event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _wrDevControlConnect_ClipRecieved(object sender, AxWRControlDev.__WaveletReader_ClipRecievedEvent e)
        {
            try
            {
                // Null or empty clip data is ignored: nothing is queued and nothing is logged.
                if (e.data != null && e.data.Length > 0)
                {
                    byte[] clipData = new byte[e.data.Length];
                    Array.Copy(e.data, 0, clipData, 0, e.data.Length);
                    IClip clip = new Clip(clipData, e.clipNumber);
                    MessageResponse response = new MessageResponse();
                    // A finished or failed download is queued as DiskAnalysis_DownloadClips, and
                    // any other chunk as Diskanalysis_ClipReceived, so consumers can tell the two
                    // apart by request type.
                    if (e.isCompleted || e.hasError)
                    {
                        response.RequestType = RequestCommandType.DiskAnalysis_DownloadClips;
                    }
                    else
                    {
                        response.RequestType = RequestCommandType.Diskanalysis_ClipReceived;
                    }
                    response.CommandType = CommandTypes.DiskAnalysis;
                    response.ResponseData = clip;
                    DVMReInstance.DeviceResponseHandler.AddToResponseQueue(response);
                }
            }
            catch (Exception exp)
            {
                string strMessage = Helpers.Utility.ConstructLogMessage(DVMReInstance.UnitIPAddress, "DVMReEventHandler -_wrDevControlConnect_ClipRecieved", "Error while trying to invoke ClipRecieved event");
                Helpers.Utility.Logging.Add(Utilities.Logging.VerboseLevel.Error, exp, strMessage);
            }
        }

        /// <summary>
        /// ClipStreamComplete.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _wrDevControlConnect_StopClipDownLoadEvent(object sender, AxWRControlDev.__WaveletReader_StopClipDownLoadEvent e)
        {
            try
            {
                MessageResponse response = new MessageResponse(RequestCommandType.DiskAnalysis_StopDownload, CommandTypes.DiskAnalysis, null);
                response.ResponseData = e.clipDownloadErrorCode;
                DVMReInstance.DeviceResponseHandler.AddToResponseQueue(response);
            }
            catch (Exception exp)
            {
                string strMessage = Helpers.Utility.ConstructLogMessage(DVMReInstance.UnitIPAddress, "DVMReEventHandler -_wrDevControlConnect_StopClipDownLoadEvent", "Error while trying to invoke StopClipDownLoad Event");
                Helpers.Utility.Logging.Add(Utilities.Logging.VerboseLevel.Error, exp, strMessage);
            }
        }
        #region GenericCommand
        private void _wrDevControlConnect_GenericCommand(object sender, AxWRControlDev.__WaveletReader_GenericCommandEvent e)
        {
            // A Disconnect command from the control closes the recorder's connection; all other
            // commands are ignored.
            if (e.command == (int)GenericCommandType.Disconnect)
                DVMReInstance.ConnectionInstance.Disconnect(null);

        }
        #endregion

        #region private methods
        /// <summary>
        /// Stops at the first set bit; an all-clear map returns false.
        /// </summary>
        private bool IsThereAnyActiveAlarm(BitArray AlarmMap)
        {
            bool isThereAnyActiveAlarm = false;
            for (int i = 0; i < AlarmMap.Length; i++)
                if (AlarmMap[i])
                {
                    isThereAnyActiveAlarm = true;
                    break;
                }
            return isThereAnyActiveAlarm;
        }

        /// <summary>
        /// Compares against the recorder's cached map position by position, so the cache must have
        /// at least as many bits as AlarmMap.
        /// </summary>
        private bool IsThereAnyChangeInAlarmState(BitArray AlarmMap)
        {
            bool isThereAnyAlarmChange = false;
            for (int i = 0; i < AlarmMap.Length; i++)
                if (AlarmMap[i] ^ DVMReInstance._alarmMapCache[i])
                {
                    isThereAnyAlarmChange = true;
                    break;
                }
            return isThereAnyAlarmChange;
        }

        /// <summary>
        /// Builds a list such as "0,2," and removes the trailing comma; the map must contain at
        /// least one set bit, because on an empty string Remove gets index -1 and throws.
        /// </summary>
        private string GetActiveAlarmsString(BitArray alarmMap)
        {
            string cameraString = "";
            for (int i = 0; i < alarmMap.Length; i++)
            {
                if (alarmMap[i] == true)
                {
                    cameraString = cameraString + i.ToString() + ",";
                }
            }
            cameraString = cameraString.Remove(cameraString.Length - 1, 1);
            return cameraString;
        }

        /// <summary>
        /// Lists the indices whose bits differ between the two maps, for example "0,2" for {0}
        /// against {2}; callers check first that some bit differs, because an empty result would
        /// make Remove throw.
        /// </summary>
        private string GetChangedAlarmsString(BitArray alarmMap1, BitArray alarmMap2)
        {
            string cameraString = "";
            for (int i = 0; i < alarmMap1.Length; i++)
            {
                if (alarmMap1[i] ^ alarmMap2[i])
                    cameraString = cameraString + i.ToString() + ",";
            }
            cameraString = cameraString.Remove(cameraString.Length - 1, 1);
            return cameraString;
        }

        #endregion
	}

}
