/*
 * Turns decoded socket messages from a remote unit into state changes and events on a shared
 * AlarmConnection. ProcessResponse picks a handler by message class and type: class 105 carries
 * the connection reply and the unit status, and class 106 carries alarm records, unit actions and
 * connection history. Most handlers write the connection's current state, reset its counter and
 * set its wait flag, which is how code waiting on that connection learns that a reply has arrived.
 * The connection reply sets the device type, which later decides how alarm states, Legacy-only
 * unit actions and the unit time are read. The status message stores the unit time that unit
 * action and connection history responses carry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BridaFen.PelvetroSDK2.AlarmAPI;
using BridaFen.PelvetroSDK2.Utilities;
using BridaFen.PelvetroSDK2.TeltaLin.Helpers;

namespace BridaFen.PelvetroSDK2.AlarmMonitor
{
    internal class AlarmResponseProcessor
    {
        /// <summary>
        /// Shared connection whose state, counter, wait flag, device type, remote address and
        /// availability flags this processor writes; the same object also supplies the monitor that
        /// raises events.
        /// </summary>
        private AlarmConnection m_alarmConnection;
        /// <summary>
        /// Only its RemoteHost is used, both for log lines and as the address placed in responses.
        /// </summary>
        private TCPClient m_alarmSocektHandler;
        /// <summary>
        /// Set only by a status message (class 105, type 1); until then it holds default(DateTime),
        /// and that is the time unit action and connection history responses carry.
        /// </summary>
        private DateTime unitDateTime;

        internal AlarmResponseProcessor(AlarmConnection connection, TCPClient handler)
        {
            m_alarmConnection = connection;            
            m_alarmSocektHandler = handler;
        }    

        #region Process Response
        /// <summary>
        /// Pairs of class and type that match no case fall through with no state change, no event
        /// and no signal on the wait flag.
        /// </summary>
        internal void ProcessResponse(SocketMessage message)
        {
            switch (message.MessageClass)
            {
                case 105:
                    switch (message.MessageType)
                    {
                        case 0:
                            {
                                ParseConnectionReply(message);
                                break;
                            }
                        case 1:
                            {                                
                                // The state is set before the unit time is read, and GetUnitTime
                                // depends on the device type stored by an earlier connection
                                // reply.
                                m_alarmConnection.m_currentState = State.StatusReceived;
                                Utility.Logging.Add(Utilities.Logging.VerboseLevel.StandardEventReporting,
                                    "STATUS_RECEIVED, " + m_alarmSocektHandler.RemoteHost.ToString());
                                unitDateTime = GetUnitTime(message.MessageData);
                                // Resetting the counter and then setting the wait flag is the same
                                // completion step that the other handlers end with.
                                m_alarmConnection.m_counter = 0;
                                m_alarmConnection.m_waitFlag.Set();                                
                                break;
                            }
                    }
                    break;
                case 106:
                    switch (message.MessageType)
                    {
                        case 0:
                            {
                                ParseAlarmData(message);
                                break;
                            }
                        case 1:
                            {
                                ParseUnitActionData(message);
                                break;
                            }
                        case 2:
                            {
                                ParseConnectionHistoryData(message);
                                break;
                            }
                    }
                    break;
            }            
        }

        /// <summary>
        /// The method captures the alarm message, re-format the alarm data and then raises the alarm event.
        /// </summary>
        /// <param name="message">Alarm messages.</param>
        private void ParseAlarmData(SocketMessage message)
        {
            // Header layout: byte 0 is the connection type, byte 1 the video format, byte 2 the
            // length of each record, and records start at byte 4. With 2 bytes or fewer there is
            // no length byte, so the length is taken as 0.
            byte alarmHistoryRecordLength = message.MessageData.Length > 2 ? (byte)message.MessageData[2] : (byte)0;
            // The zero check prevents a division by zero. Example: 104 bytes of data with a record
            // length of 50 gives (104 - 4) / 50 = 2 records; the remaining 0 bytes are ignored.
            int alarmRecordCount = (alarmHistoryRecordLength == 0 || message.MessageData.Length < 4)
                ? 0
                : (message.MessageData.Length - 4) / alarmHistoryRecordLength;
            List<IAlarmData> alarmDataList = new List<IAlarmData>();

            AlarmData alarmData;

            // Each record starts at 4 + length * index; all offsets below are relative to that
            // start.
            for (int recordIndex = 0; recordIndex < alarmRecordCount; recordIndex++)
            {
                // A record too short for the fields its flags ask for ends the loop, so the
                // records parsed before it are still reported.
                if (!HasAlarmRecordBytes(message.MessageData, 4 + alarmHistoryRecordLength * recordIndex))
                {
                    break;
                }
                alarmData = new AlarmData();
                // Copied from the address stored by the connection reply, so every record carries
                // the same unit address and the same header fields.
                alarmData.IPAddress = m_alarmConnection.m_remoteIPAddress;
                alarmData.ConnectionType = message.MessageData[0];
                alarmData.VideoFormat = message.MessageData[1];

                // Record layout: byte 0 camera number, 2..17 a 16-byte title, 18..21 clip index,
                // 22..25 alarm mask, 30..32 offsets, 33 flags, 34/38/42 alarm, pre-alarm and
                // post-alarm times, 46..48 image counts.
                alarmData.AlarmCameraNumber = message.MessageData[4 + alarmHistoryRecordLength * recordIndex];
                alarmData.CameraTitle = Utility.ExtractString(message.MessageData, 4 + alarmHistoryRecordLength * recordIndex + 2, 16);
                alarmData.AlarmMask = Utility.ConvertBytesToLong(message.MessageData, (4 + alarmHistoryRecordLength * recordIndex) + 22, 4);
                alarmData.AlarmClipIndex = Utility.ConvertBytesToLong(message.MessageData, (4 + alarmHistoryRecordLength * recordIndex) + 18, 4);
                alarmData.AlarmDateTime = Utility.DateAddCustom(Utility.ConvertBytesToLong(message.MessageData, (4 + alarmHistoryRecordLength * recordIndex) + 34, 4));
                // Gives the mask bit for this camera: camera 3 gives 2^3 = 8.
                double cameraValue = Math.Pow(2, alarmData.AlarmCameraNumber);

                // Legacy units report ON or OFF from the mask, DVR3000 units always report ON, and
                // any other device type leaves the state empty.
                switch (m_alarmConnection.m_deviceType)
                {
                    case UnitType.Legacy:
                        {
                            // Example: camera 3 with mask 0x0C gives 0x0C & 8 = 8, so the alarm is
                            // ON; with mask 0x04 the result is 0 and it is OFF.
                            if ((alarmData.AlarmMask & (long)cameraValue) != 0)
                            {
                                alarmData.AlarmState = "Alarm ON";
                            }
                            else
                            {
                                alarmData.AlarmState = "Alarm OFF";
                            }
                            break;
                        }
                    case UnitType.DVR3000:
                        {
                            alarmData.AlarmState = "Alarm ON";
                        }
                        break;
                    default:
                        alarmData.AlarmState = string.Empty;
                        break;
                }

                // Flag bits at offset 33 are tested independently, so one record can be an alarm,
                // video loss, pre-alarm and post-alarm at once. Alarm, pre-alarm and post-alarm
                // each read their own slot in adjacent bytes: times at +34/+38/+42, offsets at
                // +30/+31/+32, image counts at +46/+47/+48.
                if ((message.MessageData[4 + alarmHistoryRecordLength * recordIndex + 33] & 0x01) != 0)
                {
                    alarmData.Alarm = true;
                    alarmData.NoOfAlarmImages = (byte)message.MessageData[4 + alarmHistoryRecordLength * recordIndex + 46];
                    alarmData.AlarmOffset = (byte)message.MessageData[4 + alarmHistoryRecordLength * recordIndex + 30];
                }
                if ((message.MessageData[4 + alarmHistoryRecordLength * recordIndex + 33] & 0x02) != 0)
                {
                    alarmData.VideoLoss = true;
                }
                if ((message.MessageData[4 + alarmHistoryRecordLength * recordIndex + 33] & 0x08) != 0)
                {
                    alarmData.PreAlarm = true;
                    alarmData.PreAlarmDateTime = Utility.DateAddCustom(Utility.ConvertBytesToLong(message.MessageData, (4 + alarmHistoryRecordLength * recordIndex) + 34 + 4, 4));
                    alarmData.PreAlarmOffset = (byte)message.MessageData[4 + alarmHistoryRecordLength * recordIndex + 30 + 1];
                    alarmData.NoOfPreAlarmImages = (byte)message.MessageData[4 + alarmHistoryRecordLength * recordIndex + 46 + 1];
                }
                if ((message.MessageData[4 + alarmHistoryRecordLength * recordIndex + 33] & 0x10) != 0)
                {
                    alarmData.PostAlarm = true;
                    alarmData.PostAlarmDateTime = Utility.DateAddCustom(Utility.ConvertBytesToLong(message.MessageData, (4 + alarmHistoryRecordLength * recordIndex) + 34 + 8, 4));
                    alarmData.PostAlarmOffset = (byte)message.MessageData[4 + alarmHistoryRecordLength * recordIndex + 30 + 2];
                    alarmData.NoOfPostAlarmImages = (byte)message.MessageData[4 + alarmHistoryRecordLength * recordIndex + 46 + 2];
                }
                alarmDataList.Add(alarmData as IAlarmData);
            }
            // The event is raised even when no record was parsed, so subscribers can receive an
            // empty result; the state change and the signal follow the event.
            AlarmDataResults results = new AlarmDataResults(alarmDataList);
            DeviceResponse<IAlarmDataResults> response = new DeviceResponse<IAlarmDataResults>(results as IAlarmDataResults);
            m_alarmConnection.m_alarmMonitor.RaiseAlarmEvent(response);
            m_alarmConnection.m_currentState = State.AlarmReceived;
            Utility.Logging.Add(Utilities.Logging.VerboseLevel.StandardEventReporting,
                "ALARMHISTORY_RECEIVED, " + m_alarmSocektHandler.RemoteHost.ToString());
            m_alarmConnection.m_counter = 0;
            m_alarmConnection.m_waitFlag.Set();
        }

        /// <summary>
        /// Returns whether the record at offset has every byte its flags will make ParseAlarmData
        /// read. The base 38 bytes cover the title, clip index, mask, offsets, flags and alarm
        /// time; the 0x01, 0x08 and 0x10 flags extend the end to cover image counts at +46, +47 and
        /// +48. Example: offset 4 with flags 0x09 gives end = max(38, 47, 48) = 48, so at least 52
        /// bytes are needed.
        /// </summary>
        private static bool HasAlarmRecordBytes(byte[] data, int offset)
        {
            if (offset + 38 > data.Length)
            {
                return false;
            }
            byte flags = data[offset + 33];
            int end = 38;
            if ((flags & 0x01) != 0) end = Math.Max(end, 47);
            if ((flags & 0x08) != 0) end = Math.Max(end, 48);
            if ((flags & 0x10) != 0) end = Math.Max(end, 49);
            return offset + end <= data.Length;
        }

        /// <summary>
        /// This method captures the connection with the IP address. 
        /// </summary>
        /// <param name="message">Connection reply</param>
        private void ParseConnectionReply(SocketMessage message)
        {
            // When Access is blocked by respective DVR the same message will sent back as response
            switch (message.MessageData[0])
            {
                case 0:
                    m_alarmConnection.m_currentState = State.ResponseTimeOut;
                    break;
                // Allow the connection        
                case 1:
                    m_alarmConnection.m_currentState = State.ConnectionEstablished;
                    // This address is copied into every alarm record ParseAlarmData builds.
                    m_alarmConnection.m_remoteIPAddress = m_alarmSocektHandler.RemoteHost.ToString();
                    // Byte 3 from 128 to 135 marks a Legacy unit and anything else a DVR3000: 130
                    // gives Legacy, 136 gives DVR3000. This choice later drives alarm state text,
                    // the Legacy-only unit actions and where the unit time is read.
                    if ((message.MessageData[3] >= 128) && (message.MessageData[3] <= 135))
                    {
                        m_alarmConnection.m_deviceType = UnitType.Legacy;
                    }
                    else
                    {
                        m_alarmConnection.m_deviceType = UnitType.DVR3000;
                    }
                    m_alarmConnection.m_counter = 0;
                    m_alarmConnection.m_waitFlag.Set();                                       
                    Utility.Logging.Add(Utilities.Logging.VerboseLevel.StandardEventReporting,
                        "CONNECTION_ESTABLISHED, " + m_alarmSocektHandler.RemoteHost.ToString());
                    break;
                //Client with the IP address is already connected.This response will be given by the device
                case 2:
                    {
                        m_alarmConnection.m_currentState = State.IP_AlreadyConnected;
                    }
                    break;
                default:
                    // Other actions are ignored
                    break;
            }
        }

        /// <summary>
        /// The method captures the unit action data, re-format the unit action data and then raises the unit action event.
        /// </summary>
        /// <param name="message">Unit action contained the unit actions like unit configuration changes, device start/shutdown,
        /// diskfault etc.</param>
        private void ParseUnitActionData(SocketMessage message)
        {
            // Adds one action per recognised flag or code, in the order bytes 0, 1, 2, 3 and then,
            // for Legacy units, bytes 8 to 18. Actions without indices are given num while it is
            // still null.
            byte[] actionData = message.MessageData;
            List<IUnitActionData> unitActionData = new List<IUnitActionData>();
            List<int> bitArrayIndex = null;
            BitArray cameraDiskFlags = null;           
            BitArray fanFlags = null;
            int[] num = null;
            UnitActionData unitAction = null;
            try
            {
                // Byte 0 is a bit field read from bit 0 up; example 0x41 gives ChangedUnitConfig,
                // then EventLogAvailable, and also marks connection history as available.
                if ((actionData[0] & 1) != 0)
                {
                    unitAction = new UnitActionData(UnitActionType.ChangedUnitConfig, false, num);
                    unitActionData.Add(unitAction);
                }
                if ((actionData[0] & 2) != 0)
                {
                    unitAction = new UnitActionData(UnitActionType.ChangedDisksFans, false, num);
                    unitActionData.Add(unitAction);
                }
                if ((actionData[0] & 4) != 0)
                {
                    unitAction = new UnitActionData(UnitActionType.EncodeFormatModeChange, false, num);
                    unitActionData.Add(unitAction);
                }
                if ((actionData[0] & 8) != 0)
                {
                    unitAction = new UnitActionData(UnitActionType.F5_ButOnPanel, false, num);
                    unitActionData.Add(unitAction);
                }
                if ((actionData[0] & 16) != 0)
                {
                    unitAction = new UnitActionData(UnitActionType.UnitShutdown, false, num);
                    unitActionData.Add(unitAction);
                }
                if ((actionData[0] & 32) != 0)
                {
                    unitAction = new UnitActionData(UnitActionType.UnitRestart, false, num);
                    unitActionData.Add(unitAction);
                }
                if ((actionData[0] & 64) != 0)
                {
                    // This flag and m_isAlarmOccured are only ever set to true here, so a value
                    // set by an earlier message still counts when the finally block picks the next
                    // state.
                    m_alarmConnection.m_isConnectionHistoryAvailable = true;
                    unitAction = new UnitActionData(UnitActionType.EventLogAvailable, false, num);
                    unitActionData.Add(unitAction);
                }
                if ((actionData[0] & 128) != 0)
                {
                    unitAction = new UnitActionData(UnitActionType.RestoreColdStart, false, num);
                    unitActionData.Add(unitAction);
                }

                // Byte 1 is a single code from 1 to 9 giving at most one front switch action;
                // other values add nothing.
                switch (actionData[1])
                {
                    case 1:
                        unitAction = new UnitActionData(UnitActionType.FrontSwitchMuxSingle, false, num);
                        unitActionData.Add(unitAction);
                        break;
                    case 2:
                        unitAction = new UnitActionData(UnitActionType.FrontSwitchMuxQuad, false, num);
                        unitActionData.Add(unitAction);
                        break;
                    case 3:
                        unitAction = new UnitActionData(UnitActionType.FrontSwitchMux3, false, num);
                        unitActionData.Add(unitAction);
                        break;
                    case 4:
                        unitAction = new UnitActionData(UnitActionType.FrontSwitchMuxSingleView, false, num);
                        unitActionData.Add(unitAction);
                        break;
                    case 5:
                        unitAction = new UnitActionData(UnitActionType.FrontSwitchMuxQuadView, false, num);
                        unitActionData.Add(unitAction);
                        break;
                    case 6:
                        unitAction = new UnitActionData(UnitActionType.FrontSwitchMux3View, false, num);
                        unitActionData.Add(unitAction);
                        break;
                    case 7:
                        unitAction = new UnitActionData(UnitActionType.FrontSwitchEventView, false, num);
                        unitActionData.Add(unitAction);
                        break;
                    case 8:
                        unitAction = new UnitActionData(UnitActionType.FrontSwitchF4VideoLoss, false, num);
                        unitActionData.Add(unitAction);
                        break;
                    case 9:
                        unitAction = new UnitActionData(UnitActionType.FrontSwitchShutdown, false, num);
                        unitActionData.Add(unitAction);
                        break;
                }

                // Only the value 1 is recognised, and it also records on the connection that an
                // alarm history can be fetched.
                switch (actionData[2])
                {
                    case 1:
                        m_alarmConnection.m_isAlarmOccured = true;
                        unitAction = new UnitActionData(UnitActionType.AlarmHistoryAvailable, false, num);
                        unitActionData.Add(unitAction);
                        break;
                }

                // Code 1 lists camera disk activity as the indices of set bits, and code 2 adds a
                // disk retry action without indices.
                switch (actionData[3])
                {
                    case 1:
                        {
                            bitArrayIndex = new List<int>();
                            cameraDiskFlags = Utility.GetBitArray(actionData, 7, 4);
                            // Only the first 16 bits are inspected; example: bits 0 and 5 set give
                            // the indices [0, 5].
                            for (int i = 0; i < 16; i++)
                            {
                                if (cameraDiskFlags[i] == true)
                                {
                                    bitArrayIndex.Add(i);
                                }
                            }
                            int[] numArr = new int[bitArrayIndex.Count];
                            for (int indexCntr = 0; indexCntr < bitArrayIndex.Count; indexCntr++)
                            {
                                numArr[indexCntr] = bitArrayIndex[indexCntr];
                            }
                            unitAction = new UnitActionData(UnitActionType.CameraDiskActivity, true, numArr);
                            unitActionData.Add(unitAction);
                            break;
                        }
                    case 2:
                        {
                            unitAction = new UnitActionData(UnitActionType.RetryInitDisks, false, num);
                            unitActionData.Add(unitAction);
                            break;
                        }             
                }

                // These checks read up to byte 18 via Utility.GetBitArray, so a shorter message
                // throws and is caught below.
                if (m_alarmConnection.m_deviceType == UnitType.Legacy)
                {
                    if ((actionData[16] & 1) != 0)
                    {
                        unitAction = new UnitActionData(UnitActionType.RealTimeClockError, false, num);
                        unitActionData.Add(unitAction);
                    }

                    if ((actionData[16] & 2) != 0)
                    {
                        unitAction = new UnitActionData(UnitActionType.RTC_BatteryLow, false, num);
                        unitActionData.Add(unitAction);
                    }

                    if ((actionData[16] & 4) != 0)
                    {
                        unitAction = new UnitActionData(UnitActionType.MotherboardTempFail, false, num);
                        unitActionData.Add(unitAction);
                    }
                    // Fan and disk failures scan the whole returned bit array, not only 16 bits,
                    // and each reuses num for its index array.
                    if (Utility.IsDiskOrFanFailed(actionData, 8))
                    {
                        bitArrayIndex = new List<int>();
                        fanFlags = Utility.GetBitArray(actionData, 11, 4);                        
                        for (int indexCntr = 0; indexCntr < fanFlags.Length; indexCntr++)
                        {                           
                            if (fanFlags[indexCntr])
                            {
                                bitArrayIndex.Add(indexCntr);
                            }
                        }
                        num = new int[bitArrayIndex.Count];
                        for (int indexCntr = 0; indexCntr < bitArrayIndex.Count; indexCntr++)
                        {
                            num[indexCntr] = bitArrayIndex[indexCntr];
                        }
                        unitAction = new UnitActionData(UnitActionType.FanFailure, true, num);
                        unitActionData.Add(unitAction);
                    }
                    if (Utility.IsDiskOrFanFailed(actionData, 12))
                    {
                        bitArrayIndex = new List<int>();
                        int camIndex; 
                        BitArray disksFailureStatus = Utility.GetBitArray(actionData, 15, 4);
                        for (camIndex = 0; camIndex < disksFailureStatus.Length; camIndex++)
                        {
                            if (disksFailureStatus[camIndex] == true)
                            {
                                bitArrayIndex.Add(camIndex);
                            }
                        }
                        num = new int[bitArrayIndex.Count];
                        for (int indexCntr = 0; indexCntr < bitArrayIndex.Count; indexCntr++)
                        {
                            num[indexCntr] = bitArrayIndex[indexCntr];
                        }                        
                        unitAction = new UnitActionData(UnitActionType.DiskFailure, true, num);
                        unitActionData.Add(unitAction);
                    }                   
                }

                // The event is raised only when at least one action was found, and it carries the
                // unit time from the last status message.
                int unitResults = unitActionData.Count;
                if (unitResults > 0)
                {
                    UnitActionDataResults results = new UnitActionDataResults(unitActionData);
                    DeviceResponse<IUnitActionDataResults> response = new DeviceResponse<IUnitActionDataResults>(results, m_alarmSocektHandler.RemoteHost.ToString(), unitDateTime, string.Empty);
                    m_alarmConnection.m_alarmMonitor.RaiseUnitActionEvent(response);
                }

            }
            catch (Exception ex)
            {
                Utility.Logging.Add(Utilities.Logging.VerboseLevel.Exception, "PROCESS_UNITACTIONDATA_ERROR " + ex.Message.ToString());
            }
            finally
            {
                // If an alarm history or event log is pending, the state becomes
                // UnitActionReceived; otherwise it becomes UnitActionCompleted and monitoring is
                // logged as completed. Both paths reset the counter and set the wait flag, even
                // after an exception.
                if (m_alarmConnection.m_isAlarmOccured || m_alarmConnection.m_isConnectionHistoryAvailable)
                {
                    m_alarmConnection.m_currentState = State.UnitActionReceived;
                    Utility.Logging.Add(Utilities.Logging.VerboseLevel.StandardEventReporting,
                        "UNIT_ACTION_RECEIVED, " + m_alarmSocektHandler.RemoteHost.ToString());
                    m_alarmConnection.m_counter = 0;
                    m_alarmConnection.m_waitFlag.Set();
                }
                else
                {
                    m_alarmConnection.m_currentState = State.UnitActionCompleted;
                    Utility.Logging.Add(Utilities.Logging.VerboseLevel.StandardEventReporting,
                        "UNIT_ACTION_RECEIVED, " + m_alarmSocektHandler.RemoteHost.ToString());
                    Utility.Logging.Add(Utilities.Logging.VerboseLevel.StandardEventReporting
                        , "Alarm Monitoring Completed, " + m_alarmSocektHandler.RemoteHost.ToString());
                    m_alarmConnection.m_counter = 0;
                    m_alarmConnection.m_waitFlag.Set();
                }
            }           
        }

        /// <summary>
        /// This method captures the Connection History response and forward to the subscribed client application.
        /// </summary>
        private void ParseConnectionHistoryData(SocketMessage message)
        {
            // Byte 0 is the record count; each record takes 9 bytes from byte 1: the address at
            // +0, the connection time at +4 (4 bytes) and state flags at +8. Example: record 1
            // reads its address at 10, time at 14 and flags at 18.
            byte[] historyData = message.MessageData;
            int noOfRecord = historyData[0];
            string remoteClientIpAddress = string.Empty;
            string remoteDeviceIpAddress = string.Empty;
            string stateInformation = string.Empty;
            DateTime connectionTime;
            List<IConnectionHistoryData> connectionHistory = new List<IConnectionHistoryData>();
            ConnectionHistoryData connectionHistoryData = null;
            try
            {
                for (int recordIndex = 0; recordIndex < noOfRecord; recordIndex++)
                {
                    stateInformation = string.Empty;
                    // The client address is always the socket's remote host; only the device
                    // address comes from the record.
                    remoteClientIpAddress = m_alarmSocektHandler.RemoteHost.ToString();                    
                    remoteDeviceIpAddress = Utility.GetIPAddress(historyData, recordIndex * 9 + 1);

                    // The texts are joined without a separator, such as "ConnectedLive". Only the
                    // first of 0x04, 0x08 and 0x10 that is set is used, so a record with both 0x04
                    // and 0x08 reads as Normal.
                    if ((historyData[recordIndex * 9 + 9] & 0x01) != 0)
                    {
                        stateInformation += string.Format("{0}", "Connected");
                    }
                    else
                    {
                        stateInformation += string.Format("{0}", "Disconnected");
                    }
                    if ((historyData[recordIndex * 9 + 9] & 0x04) != 0)
                    {
                        stateInformation += string.Format("{0}", "Normal");
                    }
                    else if ((historyData[recordIndex * 9 + 9] & 0x08) != 0)
                    {
                        stateInformation += string.Format("{0}", "Live");
                    }
                    else if ((historyData[recordIndex * 9 + 9] & 0x10) != 0)
                    {
                        stateInformation += string.Format("{0}", "Control");
                    }
                    connectionTime = Utility.DateAddCustom(Utility.ConvertBytesToLong(historyData, recordIndex * 9 + 5, 4));
                    connectionHistoryData = new ConnectionHistoryData(remoteClientIpAddress, remoteDeviceIpAddress, stateInformation, connectionTime);
                    connectionHistory.Add(connectionHistoryData as IConnectionHistoryData);
                }
                ConnectionHistoryDataResults results = new ConnectionHistoryDataResults(connectionHistory);
                DeviceResponse<IConnectionHistoryDataResults> response = new DeviceResponse<IConnectionHistoryDataResults>(results, m_alarmSocektHandler.RemoteHost.ToString(),
                    unitDateTime, string.Empty);
                m_alarmConnection.m_alarmMonitor.RaiseConnectionHistoryEvent(response);

            }
            catch (Exception ex)
            {
                Utility.Logging.Add(Utilities.Logging.VerboseLevel.Exception, "PROCESS_CONNECTIONHISTORY_ERROE" + ex.Message.ToString());
            }
            finally
            {
                m_alarmConnection.m_currentState = State.ConnectionHistoryReceived;
                Utility.Logging.Add(Utilities.Logging.VerboseLevel.StandardEventReporting,
                    "CONNECTION_HISTORY_RECEIVED, " + m_alarmSocektHandler.RemoteHost.ToString());
                m_alarmConnection.m_counter = 0;
                m_alarmConnection.m_waitFlag.Set();
            }
        }

        /// <summary>
        /// The method reads the Unit status strip time stamp.
        /// </summary>
        /// <param name="unitStatusData">unitStatus data contains Unit status strip time stamp</param>
        private DateTime GetUnitTime(byte[] unitStatusData)
        {
            byte[] unitTimes = new byte[4];
            DateTime time;
            switch (m_alarmConnection.m_deviceType)
            {
                case UnitType.Legacy:
                    Utility.CopyArrayRev(unitTimes, unitStatusData, 22, 19);
                    time = Utility.DateAddCustom(System.BitConverter.ToInt32(unitTimes, 0));
                    break;
                case UnitType.DVR3000:
                    Utility.CopyArrayRev(unitTimes, unitStatusData, 32, 29);
                    time = Utility.DateAddCustom(System.BitConverter.ToInt32(unitTimes, 0));
                    break;
                // Any other device type gets 1 January 1960 instead of a value read from the
                // message.
                default:
                    time = new DateTime(1960, 1, 1);
                    break;
            }
            return time;
        }
        #endregion        
    }
}
