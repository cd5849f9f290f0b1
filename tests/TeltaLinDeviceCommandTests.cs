/*
 * Drives a connected device connection against a recorder double and checks each device command
 * end to end: the call's return code, the acknowledgement or response recorded in Heard, and the
 * state the recorder ends up with. Each test attaches its handlers before Connect() or on objects
 * got after it, then waits on Heard for named entries in the order the connection is expected to
 * raise them. A return code of 0 marks a command that was sent, while refusals come back as 1 or
 * 3.
 */
using System;
using System.IO;
using System.Text;
using BridaFen.PelvetroSDK2.API;
using RecorderStandIn;
using Xunit;

namespace BridaFen.PelvetroSDK2.Tests
{
    public class TeltaLinDeviceCommandTests : TeltaLinTestBase
    {
        [Fact]
        public void AdvancedDiagnosticsArrive()
        {
            IAdvancedDignostics advanced = null;
            // The handler stores the response and adds a marker, so the test can block on Heard
            // until the data has arrived before reading it.
            Connection.AdvancedStatusReceived += r => { advanced = r.ResponseData; Heard.Add("Advanced"); };
            Connect();
            Assert.Equal(0, Connection.GetAdvancedDiagnostics("a"));
            // The acknowledgement is named after the command type, and the data itself comes
            // separately through AdvancedStatusReceived.
            Heard.WaitFor("ACK " + DeviceCommandType.AdvancedStatus);
            Heard.WaitFor("Advanced");
            Assert.Equal("41 C", advanced.SystemTemperature);
            Assert.Equal(new[] { "Normal", "Normal", "Normal", "NO-HDD" }, advanced.DiskHealth);
            Assert.Equal(30, advanced.NoOfDaysStored);
        }

        [Fact]
        public void LogsByCountAndByTimeRange()
        {
            ILogData log = null;
            Connection.LogDataReceived += r => { log = r.ResponseData; Heard.Add("Log"); };
            Connect();
            // A request by count with no time range; the reply's text holds newline-ended entries,
            // and its Index is checked as 3.
            Assert.Equal(0, Connection.GetLog(false, null, 2, 1, "l"));
            Heard.WaitFor("Log");
            string text = Encoding.ASCII.GetString(log.Buffer);
            Assert.Contains("Recording started\n", text);
            Assert.Contains("Alarm input 1\n", text);
            Assert.DoesNotContain("Power on", text);
            Assert.Equal(3, log.Index);

            // The sixth log entry's time anchors a 45-minute window that ends at it.
            DateTime last = Recorder.LogEntries[5].Key;
            Assert.Equal(0, Connection.GetLog(true, new TimeRange(last.AddMinutes(-45), last), 0, 0, "l"));
            Heard.WaitFor("Log");
            // A time-range reply carries Index -1 rather than a position.
            Assert.Equal(-1, log.Index);
            // Counts newline-ended entries: for "a\nb\n" Split gives three parts, and subtracting
            // one gives 2.
            Assert.Equal(2, Encoding.ASCII.GetString(log.Buffer).Split('\n').Length - 1);

            // An inverted range, or one ending in a later year, is refused.
            Assert.Equal(3, Connection.GetLog(true, new TimeRange(last, last.AddHours(-1)), 0, 0, "l"));
            Assert.Equal(3, Connection.GetLog(true, new TimeRange(last, last.AddYears(1)), 0, 0, "l"));
        }

        [Fact]
        public void RebootIsAcknowledgedTwiceAndDisconnects()
        {
            Connect();
            Assert.Equal(0, Connection.RebootDevice("r"));
            // The reboot is acknowledged first under DeviceReboot and then under ConfigUpgrade,
            // and the DisConnected event follows with False, after which IsDeviceConnected must
            // read false.
            Heard.WaitFor("ACK " + DeviceCommandType.DeviceReboot);
            Heard.WaitFor("ACK " + DeviceCommandType.ConfigUpgrade);
            Heard.WaitFor("DisConnected False");
            Assert.False(Connection.IsDeviceConnected);
        }

        [Fact]
        public void FirmwareReachesTheRecorder()
        {
            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, Encoding.ASCII.GetBytes("FIRMWARE 2.00A"));
            Connect();
            // The file's bytes are sent, and once the UnitUpgrade acknowledgement is heard the
            // recorder must hold them unchanged.
            Assert.Equal(0, Connection.UpgradeFirmware(file, "f"));
            Heard.WaitFor("ACK " + DeviceCommandType.UnitUpgrade);
            Assert.Equal("FIRMWARE 2.00A", Encoding.ASCII.GetString(Recorder.Firmware));

            File.WriteAllBytes(file, new byte[0]);
            // An empty file is refused with return code 1.
            Assert.Equal(1, Connection.UpgradeFirmware(file, "f"));
            // The refused file is not held open, so it can be written again.
            File.WriteAllBytes(file, Encoding.ASCII.GetBytes("FIRMWARE 2.00B"));
            File.Delete(file);
            // With the file gone the call throws rather than returning a code, and Assert.Throws
            // requires exactly System.Exception; deleting first also leaves no temp file behind.
            Assert.Throws<Exception>(() => Connection.UpgradeFirmware(file, "f"));
        }

        [Fact]
        public void SubscribedEventsArriveUntilUnsubscribed()
        {
            Connection.DeviceEvent += (type, m) => Heard.Add(type + " " + m.CameraIndex + " " + m.EventState);
            Connect();
            // Input 4 is looked up after Connect, and its own handler records motion seen on that
            // input.
            Connection.GetVideoInputEnum().Get(4).VideoInputEvent += (type, m) => Heard.Add("input " + type + " " + m.EventState);
            Assert.Equal(0, Connection.SubscribeToDeviceEvents(DeviceEventType.Alarm | DeviceEventType.Motion, "e"));
            // The subscription alone yields an alarm activation on camera 2 before any SetEvent
            // call.
            Heard.WaitFor(DeviceEventType.ALARMS + " 2 " + EventStateType.Activated);
            Recorder.SetEvent(3, 5, true);
            // SetEvent(3, ...) is heard with camera index 4, and the same motion also reaches the
            // handler on input 4.
            Heard.WaitFor(DeviceEventType.MOTION + " 4 " + EventStateType.Activated);
            Heard.WaitFor("input " + AsyncVideoEventType.MOTION + " " + EventStateType.Activated);
            Recorder.SetEvent(1, 5, true);
            Assert.Equal(0, Connection.UnSubscribeToDeviceEvents());
            // Unsubscribing is acknowledged twice, both times under the SetTime command type.
            Heard.WaitFor("ACK " + DeviceCommandType.SetTime);
            Heard.WaitFor("ACK " + DeviceCommandType.SetTime);
            Recorder.SetEvent(0, 6, true);
            // Nothing is awaited here, so a fixed pause gives any late event time to arrive before
            // checking that none was heard.
            System.Threading.Thread.Sleep(300);
            Assert.False(Heard.Heard(DeviceEventType.VIDEOLOSS.ToString()));
            Assert.False(Heard.Heard(DeviceEventType.ALARMS + " 5"));
        }

        [Fact]
        public void MediaActionIsSentAndAcknowledged()
        {
            Connect();
            Assert.Equal(0, Connection.SendMediaActionCmd(MediaType.Disk, MediaActionType.Protect, true,
                new TimeRange(DateTime.Now.AddHours(-1), DateTime.Now), "m"));
            // The acknowledgement is named with the SnapShot type, and the recorder's record of
            // the action must then equal "0/2/range".
            Heard.WaitFor("ACK " + DeviceCommandType.SnapShot);
            Assert.Equal("0/2/range", Recorder.LastMediaAction);
            // Deleting is not among this model's capabilities.
            Assert.Equal(1, Connection.SendMediaActionCmd(MediaType.Disk, MediaActionType.Delete, false, null, "m"));
        }

        [Fact]
        public void FrontPanelKeysReachTheRecorder()
        {
            Connect();
            Assert.Equal(0, Connection.SendFrontPanelCommand(FrontPanelCommandType.START_STOP_RECORD, "k"));
            Heard.WaitFor("ACK " + DeviceCommandType.FrontPanelCommand);
            // A pause follows the acknowledgement before LastKeyCode is read, giving the recorder
            // time to store the key.
            System.Threading.Thread.Sleep(200);
            Assert.Equal((long)FrontPanelCommandType.START_STOP_RECORD, Recorder.LastKeyCode);
        }

        [Fact]
        public void SnapshotCarriesTheFrameOfTheCameraAsked()
        {
            byte[] frame = null;
            Connection.FrameRawDataReceived += r => { frame = r.ResponseData.RawData; Heard.Add("Frame"); };
            // Four channels set before Connect make frame index 3 the last one.
            Recorder.Channels = 4;
            Connect();
            DateTime time = new DateTime(2026, 1, 2, 3, 4, 5);
            long seconds = Recorder.Seconds(time);
            Assert.Equal(0, Connection.RequestSnapshotFrame(2, time, "s"));
            Heard.WaitFor("Frame");
            // Camera 2 is matched with SnapshotFrame(1, ...), so cameras count from 1 where frame
            // indices count from 0.
            Assert.Equal(Recorder.SnapshotFrame(1, seconds), frame);
            // Without a camera the last frame of the reply is given.
            Assert.Equal(0, ((TeltaLin.DeviceConnection)Connection).RequestSnapshotFrame(time, "s"));
            Heard.WaitFor("Frame");
            Assert.Equal(Recorder.SnapshotFrame(3, seconds), frame);
        }
    }
}
