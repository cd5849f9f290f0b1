/*
 * Runs one alarm monitor against a recorder address and port. It prints each alarm, unit action
 * and connection-history event as one line, and prints "monitoring ended" when MonitorRecorder
 * returns.
 */
using System.Linq;
using BridaFen.PelvetroSDK2.AlarmAPI;
using BridaFen.PelvetroSDK2.AlarmMonitor;

namespace Example
{
    /// <summary>
    /// The alarm monitor (001): one monitoring sequence against a recorder, each result printed.
    /// </summary>
    public static class AlarmHost
    {
        public static void Run(string address, int port)
        {
            AlarmMonitor monitor = new AlarmMonitor();
            // Prints one line per event, with one "| camera N 'title' time clip state images" part
            // per alarm result.
            monitor.AlarmReceived += r => Program.Print("event AlarmReceived unit=" + r.UnitIPAddress + " alarms=" + r.ResponseData.AlarmResults.Count +
                string.Concat(r.ResponseData.AlarmResults.Select(a => " | camera " + a.AlarmCameraNumber + " '" + a.CameraTitle + "' " +
                a.AlarmDateTime.ToString("yyyy-MM-dd HH:mm:ss") + " clip " + a.AlarmClipIndex + " " + a.AlarmState + " images " + a.NoOfAlarmImages)));
            monitor.UnitActionReceived += r => Program.Print("event UnitActionReceived unit=" + r.UnitIPAddress + " time=" +
                r.UnitTime.ToString("yyyy-MM-dd HH:mm:ss") + string.Concat(r.ResponseData.UnitActionResults.Select(a => " | " + a.ActionType +
                (a.HasIndexes ? " [" + string.Join(",", a.Indexes) + "]" : ""))));
            monitor.ConnectionHistoryReceived += r => Program.Print("event ConnectionHistoryReceived unit=" + r.UnitIPAddress +
                string.Concat(r.ResponseData.ConnectionHistoryResults.Select(h => " | " + h.IPAddress + " " + h.Status + " " +
                h.TimeofConnectionOrDisconnection.ToString("HH:mm:ss"))));
            Program.Print("monitoring " + address + ":" + port);
            // All three handlers are attached before this call, so events raised while monitoring
            // are printed.
            monitor.MonitorRecorder(address, port);
            Program.Print("monitoring ended");
        }
    }
}
