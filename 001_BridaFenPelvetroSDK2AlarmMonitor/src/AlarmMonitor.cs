using System;
using BridaFen.PelvetroSDK2.AlarmAPI;

namespace BridaFen.PelvetroSDK2.AlarmMonitor
{
    /// <summary>
    /// Monitors a recorder's alarms: connects, reads its status, unit actions and, where the unit
    /// has them, its connection and alarm history, and raises an event for each kind of result.
    /// </summary>
    public class AlarmMonitor
    {
        public event Action<IDeviceResponse<IAlarmDataResults>> AlarmReceived;

        public event Action<IDeviceResponse<IUnitActionDataResults>> UnitActionReceived;

        public event Action<IDeviceResponse<IConnectionHistoryDataResults>> ConnectionHistoryReceived;

        /// <summary>
        /// Runs the monitoring sequence against the recorder at ipAddress:port and returns when
        /// it has ended.
        /// </summary>
        public void MonitorRecorder(string ipAddress, int port)
        {
            AlarmConnection connection = new AlarmConnection(ipAddress, port, this);
            connection.InitiateAlarmMonitoringSequence();
            connection.Dispose();
        }

        internal void RaiseAlarmEvent(DeviceResponse<IAlarmDataResults> response)
        {
            if (AlarmReceived != null)
            {
                AlarmReceived(response);
            }
        }

        internal void RaiseUnitActionEvent(DeviceResponse<IUnitActionDataResults> response)
        {
            if (UnitActionReceived != null)
            {
                UnitActionReceived(response);
            }
        }

        internal void RaiseConnectionHistoryEvent(DeviceResponse<IConnectionHistoryDataResults> response)
        {
            if (ConnectionHistoryReceived != null)
            {
                ConnectionHistoryReceived(response);
            }
        }
    }
}
