using System;
using System.Linq;
using BridaFen.PelvetroSDK2.AlarmAPI;
using RecorderStandIn;
using Xunit;

namespace BridaFen.PelvetroSDK2.Tests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own Recorder and monitor,
    /// and Dispose stops that Recorder.
    /// </summary>
    public class AlarmMonitorTests : IDisposable
    {
        private readonly Recorder _recorder = new Recorder();
        private readonly AlarmMonitor.AlarmMonitor _monitor = new AlarmMonitor.AlarmMonitor();
        private IAlarmDataResults _alarms;
        private IDeviceResponse<IUnitActionDataResults> _actions;
        private IConnectionHistoryDataResults _history;

        public AlarmMonitorTests()
        {
            // Started before any test runs MonitorRecorder; tests read the port it actually
            // listens on from Port.
            _recorder.Start(0);
            // The handlers only store the latest result. The asserts right after MonitorRecorder
            // rely on the events being raised before it returns.
            _monitor.AlarmReceived += r => _alarms = r.ResponseData;
            _monitor.UnitActionReceived += r => _actions = r;
            _monitor.ConnectionHistoryReceived += r => _history = r.ResponseData;
        }

        public void Dispose()
        {
            _recorder.Stop();
        }

        [Fact]
        public void AlarmRecordsArrive()
        {
            _monitor.MonitorRecorder("127.0.0.1", _recorder.Port);
            Recorder.Recording[] expected = _recorder.Recordings.Where(r => r.Alarm).ToArray();
            Assert.Equal(expected.Length, _alarms.AlarmResults.Count);
            IAlarmData first = _alarms.AlarmResults[0];
            Assert.Equal(expected[0].Camera, first.AlarmCameraNumber);
            Assert.Equal("Camera " + expected[0].Camera, first.CameraTitle);
            // Compared in the sortable "s" format, so only whole seconds count and sub-second or
            // kind differences are ignored.
            Assert.Equal(expected[0].Start.ToString("s"), first.AlarmDateTime.ToString("s"));
            Assert.Equal(expected[0].Index, first.AlarmClipIndex);
            Assert.Equal("Alarm ON", first.AlarmState);
        }

        [Fact]
        public void UnitActionsArrive()
        {
            _monitor.MonitorRecorder("127.0.0.1", _recorder.Port);
            Assert.Equal(new[] { UnitActionType.ChangedDisksFans, UnitActionType.EventLogAvailable, UnitActionType.AlarmHistoryAvailable,
                UnitActionType.CameraDiskActivity, UnitActionType.RTC_BatteryLow, UnitActionType.FanFailure, UnitActionType.DiskFailure },
                _actions.ResponseData.UnitActionResults.Select(a => a.ActionType).ToArray());
            Assert.Equal(new[] { 1 }, _actions.ResponseData.UnitActionResults.Single(a => a.ActionType == UnitActionType.FanFailure).Indexes);
            Assert.Equal(new[] { 3 }, _actions.ResponseData.UnitActionResults.Single(a => a.ActionType == UnitActionType.DiskFailure).Indexes);
            // The unit time must lie within 5 seconds of local now.
            Assert.True(Math.Abs((_actions.UnitTime - DateTime.Now).TotalSeconds) < 5);
        }

        [Fact]
        public void ConnectionHistoryArrivesAndWithoutHistoryTheSequenceEndsAfterTheUnitActions()
        {
            _monitor.MonitorRecorder("127.0.0.1", _recorder.Port);
            Assert.Equal("127.0.0.1", _history.ConnectionHistoryResults[0].IPAddress);
            Assert.Equal("ConnectedNormal", _history.ConnectionHistoryResults[0].Status);

            // No event log and no alarm history: nothing after the unit actions.
            _alarms = null;
            // Both are cleared so the nulls asserted below can only come from the second pass.
            _history = null;
            _recorder.UnitActions[0] = 2;
            _recorder.UnitActions[2] = 0;
            _monitor.MonitorRecorder("127.0.0.1", _recorder.Port);
            Assert.NotNull(_actions);
            Assert.Null(_history);
            Assert.Null(_alarms);
        }

        [Fact]
        public void AnUnreachableRecorderEndsAfterItsPasses()
        {
            // The port is read while the Recorder runs, then the Recorder is stopped so nothing
            // listens there.
            int port = _recorder.Port;
            _recorder.Stop();
            DateTime start = DateTime.Now;
            _monitor.MonitorRecorder("127.0.0.1", port);
            // The call must take at least 11 seconds (4 * 3 - 1) before returning, and no unit
            // actions are raised.
            Assert.True((DateTime.Now - start).TotalSeconds >= 4 * 3 - 1);
            Assert.Null(_actions);
        }
    }
}
