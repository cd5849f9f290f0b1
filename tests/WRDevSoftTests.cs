using System;
using System.Linq;
using AxWRControlDev;
using BridaFen.PelvetroSDK2.API;
using BridaFen.PelvetroSDK2.WRDevSoft;
using Xunit;

namespace BridaFen.PelvetroSDK2.Tests
{
    /// <summary>
    /// The WRDevSoft plug-in (014) through DeviceConnection, with the WaveletReader control stand-in.
    /// </summary>
    public class WRDevSoftTests : IDisposable
    {
        private readonly DeviceConnection _connection = new DeviceConnection();
        private readonly Events _heard = new Events();

        public WRDevSoftTests()
        {
            WaveletRecorder.ConnectStatus = 0;
            WaveletRecorder.Mute = false;
            WaveletRecorder.DeviceType = 112;
            WaveletRecorder.Model = "PelvetroRe16";
            WaveletRecorder.Channels = 16;
            WaveletRecorder.AlarmMap = 0;
            WaveletRecorder.VideoLossMap = 0;
            _connection.ConnectStatus += r => _heard.Add("ConnectStatus " + r.ConnectStatus);
            _connection.DisConnected += r => _heard.Add("DisConnected");
            _connection.GenericACKEventHandler += (s, a) => _heard.Add("GenericACK " + a.Message);
            _connection.DeviceEvent += (type, m) => _heard.Add(type + " " + m.CameraIndex + " " + m.EventState);
            _connection.SearchResultsReceived += r => _heard.Add("Search " + r.Completed + " " +
                string.Join(",", r.ResponseData.Select(x => x.ClipIndex + ":" + x.CameraNumbers[0] + ":" + x.Flag)));
            _connection.StatusReceived += r => _heard.Add("StatusReceived " + (r.HasError ? "error " + r.ErrorCode :
                r.ResponseData.ModelName + " " + r.ResponseData.SWVersion + " alarms " + r.ResponseData.CurrentAlarmMap));
        }

        public void Dispose()
        {
            _connection.Disconnect(null);
        }

        private void Connect(ConnectionType priority = ConnectionType.Normal)
        {
            Assert.Equal(0, _connection.Connect("127.0.0.1", 5100, priority, "connect"));
            Assert.Equal("ConnectStatus " + ConnectResponseType.Connected, _heard.WaitFor("ConnectStatus", 20000));
        }

        [Fact]
        public void ConnectSucceedsAfterTheStatusAndReportsRefusalsAndBadAddresses()
        {
            Connect(ConnectionType.Search);
            Assert.True(_connection.IsDeviceConnected);
            Assert.Equal("PelvetroRe16", _connection.ModelName);
            _connection.Disconnect(null);

            WaveletRecorder.ConnectStatus = 5;
            _connection.Connect("127.0.0.1", 5100, ConnectionType.Normal, "refused");
            Assert.Equal("ConnectStatus " + ConnectResponseType.MultiOperatorLimitExceeded, _heard.WaitFor("ConnectStatus", 20000));
            Assert.False(_connection.IsDeviceConnected);

            Assert.Equal(3, _connection.Connect("10.0.0.300", 5100, ConnectionType.Normal, "bad"));
            Assert.Equal("ConnectStatus " + ConnectResponseType.InValidInputParameters, _heard.WaitFor("ConnectStatus"));
        }

        [Fact]
        public void CapabilitiesFollowTheDeviceTypeTheControlReports()
        {
            Connect();
            Assert.True(_connection.GetCapabilities().SearchMotion);
            _connection.Disconnect(null);

            WaveletRecorder.DeviceType = 100;
            Connect();
            Assert.False(_connection.GetCapabilities().SearchMotion);
        }

        [Fact]
        public void DiagnosticsCarryTheRecorderStatus()
        {
            Connect();
            WaveletRecorder.AlarmMap = 5;
            Assert.Equal(0, _connection.GetDiagnostics("status"));
            Assert.Equal("StatusReceived PelvetroRe16 2.4 alarms 0,2", _heard.WaitFor("StatusReceived"));
        }

        [Fact]
        public void VideoInputsFollowTheModelOrTheControlsChannelCount()
        {
            Connect();
            Assert.Equal(16, _connection.GetVideoInputEnum().Count);
            _connection.Disconnect(null);

            WaveletRecorder.Model = "PelvetroRe";
            WaveletRecorder.Channels = 8;
            Connect();
            Assert.Equal(8, _connection.GetVideoInputEnum().Count);
        }

        [Fact]
        public void DisconnectAndADisconnectByTheDeviceAreReportedAlike()
        {
            Connect();
            Assert.Equal(0, _connection.Disconnect("bye"));
            _heard.WaitFor("GenericACK " + DeviceCommandType.Disconnect);
            _heard.WaitFor("DisConnected");

            Connect();
            WaveletRecorder.DropSessions();
            _heard.WaitFor("GenericACK " + DeviceCommandType.Disconnect);
            _heard.WaitFor("DisConnected");
            Assert.False(_connection.IsDeviceConnected);
        }

        [Fact]
        public void SubscribedAlarmAndVideoLossChangesArriveUntilUnsubscribed()
        {
            Connect();
            IVideoInput input = _connection.GetVideoInputEnum().Get(0);
            input.VideoInputEvent += (type, m) => _heard.Add("input " + type + " " + m.EventState);
            Assert.Equal(0, _connection.SubscribeToDeviceEvents(DeviceEventType.Alarm | DeviceEventType.VideoLoss, "events"));
            _heard.WaitFor("GenericACK " + DeviceCommandType.AddALLNotification);
            System.Threading.Thread.Sleep(1500);

            WaveletRecorder.VideoLossMap = 1;
            WaveletRecorder.AlarmMap = 2;
            _heard.WaitFor(DeviceEventType.VideoLoss + " 1 " + EventStateType.Start);
            _heard.WaitFor(DeviceEventType.SystemAlarm + " 2 " + EventStateType.Start);
            _heard.WaitFor("input " + AsyncVideoEventType.VideoLoss + " " + EventStateType.Start);

            _connection.UnSubscribeToDeviceEvents();
            _heard.WaitFor("GenericACK " + DeviceCommandType.UnSubscribeAlarms);
            WaveletRecorder.VideoLossMap = 0;
            System.Threading.Thread.Sleep(2500);
            Assert.False(_heard.Heard(DeviceEventType.VideoLoss + " 1 " + EventStateType.Stop));
        }

        [Fact]
        public void SearchesFilterByKindCameraAndTimeAndPageByTen()
        {
            Connect();
            FilterParameter filter = new FilterParameter { Type = SearchType.Alarm, CameraNumbers = new[] { 2, 3 }, UseTimeRange = true,
                DateTimeRange = new TimeRange(DateTime.Today.AddHours(DateTime.Now.Hour).AddHours(-10), DateTime.Now) };
            Assert.Equal(0, _connection.StartVideoSearch(filter, "s"));
            Assert.Equal("Search True 5:2:Alarm,9:2:Alarm,13:2:Alarm,17:2:Alarm,21:2:Alarm", _heard.WaitFor("Search"));

            filter = new FilterParameter { Type = SearchType.Text, CameraNumbers = new[] { 1, 2, 3, 4 }, Parameters = "Till 1" };
            Assert.Equal(0, _connection.StartVideoSearch(filter, "s"));
            Assert.StartsWith("Search False 1:2:Alarm,10:3:Motion,", _heard.WaitFor("Search"));
            Assert.Equal(0, _connection.GetNextSearchResults("n"));
            Assert.Equal("Search True 19:4:Event", _heard.WaitFor("Search"));
            Assert.Equal(0, _connection.StopVideoSearch("stop"));
        }

        [Fact]
        public void DiskAnalysisListsTheVolumeAndItsClipsAndDownloadsThemIntoTheFile()
        {
            Connect();
            IDiskAnalysis disk = _connection.GetDiskAnalysisInterface();
            disk.StorageSummaryReceived += r => _heard.Add("Summary " + r.ResponseData.TotalVolumes + " " + r.ResponseData.TotalVideoBlocks);
            disk.DiskAnalysisDataReceived += r => _heard.Add("Clips " + r.ResponseData.Count + " alarms " + r.ResponseData.Count(c => c.VSRAlarm));
            disk.ClipReceived += r => _heard.Add("Clip " + r.ResponseData.ClipIndex + " " + r.EventType);
            _connection.GenericACKEventHandler += (sender, a) => _heard.Add("ACK " + a.Message);

            Assert.Equal(0, disk.GetRecorderVolumeInformation("v"));
            Assert.Equal("Summary 1 2400", _heard.WaitFor("Summary"));
            Assert.Equal(0, disk.StartDiskAnalysis(1, "a"));
            Assert.Equal("Clips 24 alarms 6", _heard.WaitFor("Clips"));

            string file = System.IO.Path.GetTempFileName();
            Assert.Equal(0, disk.StartClipDownload(new long[] { 3, 5 }, ClipDownloadType.SaveToFile, file, true, "d"));
            Assert.Equal("Clip 5 " + DiskAnalysisEventType.AllClipsDownloaded, _heard.WaitFor("Clip 5 " + DiskAnalysisEventType.AllClipsDownloaded));
            Assert.Equal("CLIP 3 CLIP 3 ", System.Text.Encoding.ASCII.GetString(System.IO.File.ReadAllBytes(file), 0, 14));
            Assert.Equal(5000, new System.IO.FileInfo(file).Length);
            System.IO.File.Delete(file);
            Assert.Equal(0, disk.StopClipDownload("s"));
            _heard.WaitFor("ACK " + DeviceCommandType.STOP_DOWNLOAD);
        }

        [Fact]
        public void ConfigurationIsReadFromTheMenuBlocksAndAChangedGroupIsWrittenBack()
        {
            Connect();
            string configuration = null;
            _connection.ConfigurationDataReceived += r => { configuration = r.ResponseData; _heard.Add("Config"); };
            Assert.Contains("\"Port\" value=\"\"", _connection.GetDataTemplate());
            Assert.Equal(0, _connection.GetConfiguration(true, "get"));
            _heard.WaitFor("Config", 20000);
            Assert.Contains("\"UnitName\" value=\"Lobby\"", configuration);
            Assert.Contains("\"Camera3\" value=\"1\"", configuration);

            configuration = configuration.Replace("name=\"CameraEnable\"", "ismodified=\"Yes\" name=\"CameraEnable\"")
                .Replace("\"Camera3\" value=\"1\"", "\"Camera3\" value=\"0\"");
            Assert.Equal(0, _connection.SetConfiguration(configuration, "set"));
            _heard.WaitFor("GenericACK " + DeviceCommandType.SetConfigurationResponse, 10000);
            Assert.Equal(0, _connection.GetConfiguration(true, "get"));
            _heard.WaitFor("Config", 20000);
            Assert.Contains("\"Camera3\" value=\"0\"", configuration);
            Assert.Contains("\"Camera4\" value=\"1\"", configuration);
        }

        [Fact]
        public void AnUnansweredStatusEndsInATimeOut()
        {
            Connect();
            WaveletRecorder.Mute = true;
            _connection.GetDiagnostics("status");
            Assert.Equal("StatusReceived error 1001", _heard.WaitFor("StatusReceived", 25000));
        }
    }
}
