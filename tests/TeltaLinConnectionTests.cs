/*
 * Drives a TeltaLin connection against the local Recorder from the base class and checks both
 * return codes and the events it raises. Each event is logged as text in Heard, and a test waits
 * for that text before it asserts any state, because the connection reports through events. The
 * tests cover a good and a refused connect, invalid arguments, diagnostics, capabilities that
 * depend on the firmware, video inputs, disconnect and timeout.
 */
using System.Linq;
using BridaFen.PelvetroSDK2.API;
using Xunit;

namespace BridaFen.PelvetroSDK2.Tests
{
    public class TeltaLinConnectionTests : TeltaLinTestBase
    {
        [Fact]
        public void ConnectReportsSuccessAfterTheStatusAndRefusesAWrongPassword()
        {
            Connect();
            Assert.True(Connection.IsDeviceConnected);
            // The model name is whatever the Recorder reports, since this test does not configure
            // it.
            Assert.Equal("PelvetroDec16", Connection.ModelName);

            // A second connect tears the session down and connects again.
            Connect();
            // The base class gives the Recorder the password "1234", so "0000" is refused, and the
            // refusal shows up as NotReady.
            Connection.Password = "0000";
            Connection.Connect("127.0.0.1", Recorder.Port, ConnectionType.Priority1, "again");
            Heard.WaitFor("ConnectStatus " + ConnectResponseType.NotReady);
            Assert.False(Connection.IsDeviceConnected);
        }

        [Fact]
        public void ConnectRejectsAMalformedAddressAndPriority3()
        {
            // A bad octet fails at once with return code 3, and the matching ConnectStatus is
            // still raised. Priority3 returns 4 and raises PriorityNotSupported.
            Assert.Equal(3, Connection.Connect("300.1.1.1", Recorder.Port, ConnectionType.Priority1, "t"));
            Heard.WaitFor("ConnectStatus " + ConnectResponseType.InvalidIPAddress);
            Assert.Equal(4, Connection.Connect("127.0.0.1", Recorder.Port, ConnectionType.Priority3, "t"));
            Heard.WaitFor("ConnectStatus " + ConnectResponseType.PriorityNotSupported);

            // A refused port only cleans the connection up; no status is raised.
            int port = Recorder.Port;
            // Once the Recorder is stopped its port refuses connections, yet Connect still returns
            // 0. The refusal is therefore not visible in the return code.
            Recorder.Stop();
            Assert.Equal(0, Connection.Connect("127.0.0.1", port, ConnectionType.Priority1, "t"));
            // The 500 ms pause gives any late ConnectStatus time to arrive before the test asserts
            // that none came.
            System.Threading.Thread.Sleep(500);
            Assert.False(Heard.Heard("ConnectStatus"));
            Assert.False(Connection.IsDeviceConnected);
        }

        [Fact]
        public void DiagnosticsCarryWhatTheRecorderReported()
        {
            IDiagnostics status = null;
            // The handler is added before Connect. Heard is marked only after status is assigned,
            // so status is already set once "Status" is heard.
            Connection.StatusReceived += r => { status = r.ResponseData; Heard.Add("Status"); };
            Connect();
            Assert.Equal(0, Connection.GetDiagnostics("d"));
            Heard.WaitFor("ACK " + DeviceCommandType.Status);
            Heard.WaitFor("Status");
            Assert.Equal("PelvetroDec16", status.ModelName);
            Assert.Equal("1.46I", status.SWVersion);
            // The serial number arrives padded with NUL characters, so they are trimmed before
            // comparing.
            Assert.Equal("SN-0042-1107", status.SerialNumber.TrimEnd('\0'));
            Assert.Equal("00-1A-2B-3C-4D-5E", status.MACAddress);
            Assert.Equal("1,3", status.CurrentAlarmMap);
            // Only the leading part of the duration is checked.
            Assert.StartsWith("05:00:0", status.PowerOnDuration);
        }

        [Fact]
        public void CapabilitiesFollowTheConnectedModelAndFirmware()
        {
            Connect();
            IDeviceCapabilites capabilities = Connection.GetCapabilities();
            Assert.True(capabilities.GetDiagnostics);
            Assert.True(capabilities.GetAdvancedDiagnostics);
            Assert.True(capabilities.RebootDevice);
            Assert.True(capabilities.GetLogEntries);

            // Firmware older than 1.45I has no logs on this family.
            Recorder.FirmwareMinor = 44;
            Connect();
            Assert.False(Connection.GetCapabilities().GetLogEntries);
            Assert.Equal(1, Connection.GetLog(false, null, 5, 0, "log"));
        }

        [Fact]
        public void VideoInputsOnePerChannel()
        {
            // The input count follows the channel count set before connecting. Get(3) is the last
            // of the four, counting from zero.
            Recorder.Channels = 4;
            Connect();
            IVideoInputEnum<IVideoInput> inputs = Connection.GetVideoInputEnum();
            Assert.Equal(4, inputs.Count);
            Assert.Equal(VideoModeType.Live, inputs.Get(3).VideoMode);
        }

        [Fact]
        public void DisconnectRaisesDisconnectedAndItsAcknowledgement()
        {
            Connect();
            Assert.Equal(0, Connection.Disconnect("bye"));
            Heard.WaitFor("DisConnected False");
            Heard.WaitFor("ACK " + DeviceCommandType.Disconnect);
            Assert.False(Connection.IsDeviceConnected);
            // Once disconnected, GetDiagnostics returns 2 instead of the 0 it gives while
            // connected.
            Assert.Equal(2, Connection.GetDiagnostics("d"));
        }

        [Fact]
        public void AnUnansweredConnectTimesOut()
        {
            // Mute stops the Recorder from answering. The test waits up to 15000 ms for TimedOut
            // with error code 1001.
            Recorder.Mute = true;
            Connection.Connect("127.0.0.1", Recorder.Port, ConnectionType.Priority1, "t");
            Heard.WaitFor("TimedOut 1001", 15000);
            Assert.False(Connection.IsDeviceConnected);
        }
    }
}
