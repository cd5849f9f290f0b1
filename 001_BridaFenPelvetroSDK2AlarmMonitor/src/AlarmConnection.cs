/*
 * Drives one alarm-monitoring exchange with a device over TCP as a state machine that runs on the
 * caller's thread. InitiateAlarmMonitoringSequence loops over the steps. ProcessNotification acts
 * on m_currentState by connecting, sending a request or deciding the next step.
 * VerityCurrentTimeOut then picks how long to wait, and the thread blocks on m_waitFlag until that
 * time passes or a socket event sets it. Connect notices arrive through the socket event handler,
 * and incoming data goes to AlarmResponseProcessor, which holds this object and the shared socket;
 * the internal fields are the state they share.
 */
using System;
using System.Threading;
using System.Net;
using BridaFen.PelvetroSDK2.Utilities;
using BridaFen.PelvetroSDK2.TeltaLin.Helpers;
using Logging = BridaFen.PelvetroSDK2.Utilities.Logging;
using BridaFen.PelvetroSDK2.AlarmAPI;

namespace BridaFen.PelvetroSDK2.AlarmMonitor
{
    /// <summary>
    /// This class is used to create a connection for alarm monitoring.
    /// It will establish connection to the device and send request and handles response.
    /// </summary>
    internal class AlarmConnection : IDisposable
    {

        private AlarmRequestProcessor m_requestProcessor;
        private AlarmResponseProcessor m_responseProcessor;

        private TCPClient m_tcpClientSocket = null;

        private string m_ipAddress = string.Empty;
        private int m_port;

        internal string m_remoteIPAddress = string.Empty;

        internal BridaFen.PelvetroSDK2.AlarmAPI.State m_currentState = BridaFen.PelvetroSDK2.AlarmAPI.State.Start;

        /// <summary>
        /// Manual-reset and unsignalled at start; the loop resets it on each pass, and a socket
        /// connect sets it to cut the current wait short.
        /// </summary>
        internal EventWaitHandle m_waitFlag = null;

        internal AlarmMonitor m_alarmMonitor = null;

        /// <summary>
        /// Together with m_isAlarmOccured, this decides after the unit-action step whether a
        /// history request is sent; connection history is requested first when both are set.
        /// </summary>
        internal bool m_isConnectionHistoryAvailable = false;

        /// <summary>
        /// Counts loop passes since the last successful connect or response; reaching 4 ends the
        /// sequence as timed out.
        /// </summary>
        internal int m_counter = 0;

        /// <summary>
        /// When this is false at the history step, the sequence completes without requesting alarm
        /// history.
        /// </summary>
        internal bool m_isAlarmOccured = false;

        internal BridaFen.PelvetroSDK2.AlarmAPI.UnitType m_deviceType = new UnitType();

        /// <summary>
        /// Both socket events are subscribed here, before any Connect call, so the first connect
        /// notice is not missed; no connection is made until InitiateAlarmMonitoringSequence runs.
        /// </summary>
        public AlarmConnection(string ipAddress, int port, AlarmMonitor alarmMonitor)
        {
            m_tcpClientSocket = new TCPClient();
            m_tcpClientSocket.DataReceived += new Action<SocketMessage>(tcpClientSocket_DataReceived);
            m_tcpClientSocket.OnTCPClientEvent += new EventDelegate(tcpClientSocket_OnTCPClientEvent);
            m_waitFlag = new EventWaitHandle(false, EventResetMode.ManualReset);
            InitializeVariables(ipAddress, port, alarmMonitor);
        }

        /// <summary>
        /// Method to initialize variables
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="port"></param>
        /// <param name="alarmMonitor"></param>
        private void InitializeVariables(string ipAddress, int port, AlarmMonitor alarmMonitor)
        {
            m_ipAddress = ipAddress;
            m_port = port;
            m_alarmMonitor = alarmMonitor;
            // Start makes the first loop pass open the socket.
            m_currentState = BridaFen.PelvetroSDK2.AlarmAPI.State.Start;
            m_requestProcessor = new AlarmRequestProcessor(this, m_tcpClientSocket);
            m_responseProcessor = new AlarmResponseProcessor(this, m_tcpClientSocket);
        }

        /// <summary>
        /// Only drops the socket and wait-handle references, leaving disconnection to the sequence;
        /// call it after InitiateAlarmMonitoringSequence has returned, because the loop uses
        /// m_waitFlag without a null check.
        /// </summary>
        public void Dispose()
        {
            m_tcpClientSocket = null;
            m_waitFlag = null;
        }

        void tcpClientSocket_OnTCPClientEvent(int i, string message, string localip)
        {
            // Only this exact text counts as a connect; any other message only logs, so while the
            // state is still Start the next pass calls Connect again.
            if (message.Equals("Socket Connected"))
            {
            	m_counter = 0;
                m_currentState = BridaFen.PelvetroSDK2.AlarmAPI.State.Connected;
                Utility.Logging.Add(Logging.VerboseLevel.Informative, string.Format("{0}", "Socket Connection done"));
                // Wakes the loop at once instead of waiting out ConnectionTimeout, so the
                // connection request goes out on the next pass.
                m_waitFlag.Set();
            }
            else
            {
                Utility.Logging.Add(Logging.VerboseLevel.Error, "Socket Connection Error");
            }
        }

        private void tcpClientSocket_DataReceived(SocketMessage message)
        {
            // Called by the socket, outside the loop; the response processor was given this
            // connection, so it can change the state and the counter that the loop reads.
            m_responseProcessor.ProcessResponse(message);
        }

        public void InitiateAlarmMonitoringSequence()
        {
            Utility.Logging.Add(Logging.VerboseLevel.Informative, "Initiated Alarm Monitoring");
            BridaFen.PelvetroSDK2.AlarmAPI.Timeouts t = BridaFen.PelvetroSDK2.AlarmAPI.Timeouts.DefaultTimeouts;

            // Example with a device that never answers the connection request: the connect leaves
            // the counter at 0, passes 1 to 4 each resend the request and wait
            // DeviceSearchTimeout, and on pass 4 the counter reaches 4 and the sequence ends as
            // timed out.
            while (m_currentState != BridaFen.PelvetroSDK2.AlarmAPI.State.Completed)
            {
                // Reset before acting, so a Set raised while ProcessNotification runs, such as an
                // immediate connect, still ends this pass's wait early; resetting afterwards would
                // lose that signal.
                m_waitFlag.Reset();

                ProcessNotification();
                // Counted on every pass, not only on failures; a socket connect or a response
                // (AlarmResponseProcessor) resets it, so each step has four passes.
                m_counter++;
                // Chosen after ProcessNotification so that the wait matches the state that step
                // left; it can also move CheckUnitActions to Completed.
                VerityCurrentTimeOut(ref t);
				
                if (m_currentState != BridaFen.PelvetroSDK2.AlarmAPI.State.Completed)
                {
                    // Convert.ToInt32 gives the timeout's integer value, which WaitOne takes as
                    // milliseconds; it returns early when the flag is set.
                    m_waitFlag.WaitOne(Convert.ToInt32(t), false);
                }
                // Checked after the wait, so the fourth pass still waits its full time before
                // giving up.
                if (m_counter >= 4)
                {
                    Utility.Logging.Add(Logging.VerboseLevel.Informative, " Operation timed Out");
                    m_currentState = BridaFen.PelvetroSDK2.AlarmAPI.State.Completed;
                    if (m_tcpClientSocket != null)
                    {
                        m_tcpClientSocket.Disconnect();
                    }
                }
            }
            // True whenever the loop has exited; this disconnects again even when a branch above
            // has already done so.
            if (m_currentState == BridaFen.PelvetroSDK2.AlarmAPI.State.Completed)
            {
                if (m_tcpClientSocket != null)
                {
                    m_tcpClientSocket.Disconnect();
                }
            }

        }

        /// <summary>
        /// Writes timeOuts for the current state and changes the state only in CheckUnitActions;
        /// states without a case, including SendHistoryRequest, wait ConnectionTimeout.
        /// </summary>
        private void VerityCurrentTimeOut(ref BridaFen.PelvetroSDK2.AlarmAPI.Timeouts timeOuts)
        {
            switch (m_currentState)
            {
                case BridaFen.PelvetroSDK2.AlarmAPI.State.Start:
                    timeOuts = BridaFen.PelvetroSDK2.AlarmAPI.Timeouts.ConnectionTimeout;
                    break;
                case BridaFen.PelvetroSDK2.AlarmAPI.State.Connected:
                    timeOuts = BridaFen.PelvetroSDK2.AlarmAPI.Timeouts.DeviceSearchTimeout;
                    break;
                case BridaFen.PelvetroSDK2.AlarmAPI.State.SendStatusRequest:
                    timeOuts = BridaFen.PelvetroSDK2.AlarmAPI.Timeouts.StatusRequestTimeout;
                    break;
                case BridaFen.PelvetroSDK2.AlarmAPI.State.SendUnitActionsReqeust:
                    timeOuts = BridaFen.PelvetroSDK2.AlarmAPI.Timeouts.UnitActionRequestTimeOut;
                    break;
                case BridaFen.PelvetroSDK2.AlarmAPI.State.CheckUnitActions:
                    // With neither flag set, the state becomes Completed and timeOuts keeps its
                    // previous value, which has no effect because the loop skips the wait once the
                    // state is Completed.
                    if (m_isAlarmOccured == true || m_isConnectionHistoryAvailable == true)
                    {
                        timeOuts = BridaFen.PelvetroSDK2.AlarmAPI.Timeouts.HistoryRequestTimeOut;
                    }
                    else
                    {
                        m_currentState = BridaFen.PelvetroSDK2.AlarmAPI.State.Completed;
                    }
                    break;
                default:
                    timeOuts = BridaFen.PelvetroSDK2.AlarmAPI.Timeouts.ConnectionTimeout;
                    break;
            }
        }

        /// <summary>
        /// Called once per loop pass, so while a sending state holds, its request is sent again on
        /// every pass until the state changes or the four passes run out.
        /// </summary>
        public void ProcessNotification()
        {
            switch (m_currentState)
            {
                case BridaFen.PelvetroSDK2.AlarmAPI.State.Start:
                    {
                        // IPAddress.Parse throws FormatException when the stored address is not a
                        // valid IP literal, and nothing in this method catches it.
                        IPAddress ipAddress = IPAddress.Parse(m_ipAddress);
                        m_tcpClientSocket.Connect(ipAddress, m_port);
                        break;
                    }

                case BridaFen.PelvetroSDK2.AlarmAPI.State.Connected:
                    {
                        m_requestProcessor.ProcessRequest(ProtocolRawData.ConnectionRequestofSpecificPriorityAndType);
                        Utility.Logging.Add(Logging.VerboseLevel.Informative, "CONNECTION_REQUEST_SENT, " 
                            + m_tcpClientSocket.RemoteHost.ToString());
                    }
                    break;
                case BridaFen.PelvetroSDK2.AlarmAPI.State.SendStatusRequest:
                    {
                        m_requestProcessor.ProcessRequest(ProtocolRawData.StatusRequest);
                        Utility.Logging.Add(Logging.VerboseLevel.Informative, "STATUS_REQUEST_SENT "
                            + m_tcpClientSocket.RemoteHost.ToString());
                    }
                    break;
                case BridaFen.PelvetroSDK2.AlarmAPI.State.SendUnitActionsReqeust:
                    {
                        m_requestProcessor.ProcessRequest(ProtocolRawData.UnitActionRequest);
                        Utility.Logging.Add(Logging.VerboseLevel.Informative, "UNITACTION_REQUEST_SENT "
                            + m_tcpClientSocket.RemoteHost.ToString());
                    }
                    break;
                case BridaFen.PelvetroSDK2.AlarmAPI.State.CheckUnitActions:
                    {
                        VerifyUnitActionStatus();
                    }
                    break;
                case BridaFen.PelvetroSDK2.AlarmAPI.State.SendHistoryRequest:
                    {
                        VerifyHistoryReceived();
                    }
                    break;
                case BridaFen.PelvetroSDK2.AlarmAPI.State.ReceivedHistoryOrClipInformation:
                    {
                        // Completed is set before the disconnect so that the loop exits after this
                        // pass; the two rejection cases below follow the same order.
                        m_currentState = BridaFen.PelvetroSDK2.AlarmAPI.State.Completed;
                        Utility.Logging.Add(Logging.VerboseLevel.Informative, "Alarm Monitoring Completed"
                            + m_tcpClientSocket.RemoteHost.ToString());
                        if (m_tcpClientSocket != null)
                        {
                            m_tcpClientSocket.Disconnect();
                        }
                        break;
                    }
                case BridaFen.PelvetroSDK2.AlarmAPI.State.ConnectionRejected:
                    {
                        m_currentState = BridaFen.PelvetroSDK2.AlarmAPI.State.Completed;
                        Utility.Logging.Add(Logging.VerboseLevel.Error, "CONNECTION_REJECTED, "
                            + m_tcpClientSocket.RemoteHost.ToString());
                        if (m_tcpClientSocket != null)
                        {
                            m_tcpClientSocket.Disconnect();
                        }
                        break;
                    }
                case BridaFen.PelvetroSDK2.AlarmAPI.State.ConnectionRejectedInvalidPassword:
                    {
                        m_currentState = BridaFen.PelvetroSDK2.AlarmAPI.State.Completed;
                        Utility.Logging.Add(Logging.VerboseLevel.Error, "CONNECTION_REJECTED_INVALID_PASSWORD, "
                            + m_tcpClientSocket.RemoteHost.ToString());
                        if (m_tcpClientSocket != null)
                        {
                            m_tcpClientSocket.Disconnect();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Runs in SendHistoryRequest: with an alarm flagged it sends the alarm history request on
        /// each pass, and otherwise it disconnects and completes.
        /// </summary>
        private void VerifyHistoryReceived()
        {
            if (m_isAlarmOccured == true)
            {
                m_requestProcessor.ProcessRequest(ProtocolRawData.AlarmHistoryRequest);
                Utility.Logging.Add(Logging.VerboseLevel.Informative, "ALARMHISTORY_REQUEST_SENT"
                    + m_tcpClientSocket.RemoteHost.ToString());
            }
            else
            {
                if (m_tcpClientSocket != null)
                {
                    m_tcpClientSocket.Disconnect();
                }
                m_currentState = BridaFen.PelvetroSDK2.AlarmAPI.State.Completed;
                Utility.Logging.Add(Logging.VerboseLevel.Informative, "Alarm Monitoring Completed"
                    + m_tcpClientSocket.RemoteHost.ToString());
            }
        }

        /// <summary>
        /// Runs in CheckUnitActions and picks one path: connection history when available, else
        /// alarm history when an alarm occurred, else it finishes the sequence.
        /// </summary>
        private void VerifyUnitActionStatus()
        {
            if (m_isConnectionHistoryAvailable == true)
            {
                m_requestProcessor.ProcessRequest(ProtocolRawData.ConnectionHistoryRequest);
                Utility.Logging.Add(Logging.VerboseLevel.Informative, "CONNECTIONHISTORY_REQUEST_SENT"
                    + m_tcpClientSocket.RemoteHost.ToString());
            }
            else
            {
                if (m_isAlarmOccured == true)
                {
                    m_requestProcessor.ProcessRequest(ProtocolRawData.AlarmHistoryRequest);
                    Utility.Logging.Add(Logging.VerboseLevel.Informative, "ALARMHISTORY_REQUEST_SENT"
                        + m_tcpClientSocket.RemoteHost.ToString());
                }
                else
                {
                    m_currentState = BridaFen.PelvetroSDK2.AlarmAPI.State.Completed;
                    Utility.Logging.Add(Logging.VerboseLevel.Informative, "Alarm Monitoring Completed"
                        + m_tcpClientSocket.RemoteHost.ToString());
                    if (m_tcpClientSocket != null)
                    {
                        m_tcpClientSocket.Disconnect();
                    }
                }
            }
        }
    }
}
