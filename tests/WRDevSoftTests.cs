/*
 * Drives DeviceConnection against the WaveletRecorder control on a loopback address. It covers
 * connecting and disconnecting, capabilities, diagnostics, event subscription, searches, disk
 * analysis, configuration, live and playback wavelets, recording, PTZ and front panel keys. The
 * constructor sets the static WaveletRecorder values back to a known state and turns the
 * connection's events into text lines in a shared Events log. Each test sends a request and waits
 * for the matching line, so most assertions compare strings built by those handlers. Dispose
 * disconnects after every test.
 */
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
        /// <summary>
        /// The shared log that every handler here writes to. WaitFor returns the line it matched,
        /// as the asserts on its result show, and Heard only checks whether such a line is present.
        /// </summary>
        private readonly Events _heard = new Events();

        public WRDevSoftTests()
        {
            // These WaveletRecorder values are static and outlive a test, so they are reset here.
            // Connect succeeds with status 0, the model is PelvetroRe16 with 16 channels, device
            // type 112, no alarm or video loss bits are set, and replies are not muted.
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
            // Each result is written as clip index:first camera:flag, so only the first camera of
            // each result is checked.
            _connection.SearchResultsReceived += r => _heard.Add("Search " + r.Completed + " " +
                string.Join(",", r.ResponseData.Select(x => x.ClipIndex + ":" + x.CameraNumbers[0] + ":" + x.Flag)));
            // An error is written as its code, otherwise as model, software version and current
            // alarm map, so a single WaitFor covers both outcomes.
            _connection.StatusReceived += r => _heard.Add("StatusReceived " + (r.HasError ? "error " + r.ErrorCode :
                r.ResponseData.ModelName + " " + r.ResponseData.SWVersion + " alarms " + r.ResponseData.CurrentAlarmMap));
        }

        public void Dispose()
        {
            _connection.Disconnect(null);
        }

        private void Connect(ConnectionType priority = ConnectionType.Normal)
        {
            // Connect must return 0, and the ConnectStatus event must report Connected within 20
            // seconds.
            Assert.Equal(0, _connection.Connect("127.0.0.1", 5100, priority, "connect"));
            Assert.Equal("ConnectStatus " + ConnectResponseType.Connected, _heard.WaitFor("ConnectStatus", 20000));
        }

        [Fact]
        public void ConnectSucceedsAfterTheStatusAndReportsRefusalsAndBadAddresses()
        {
            // A host may take the inputs as soon as it hears the connect.
            _connection.ConnectStatus += r => _heard.Add("inputs " + (_connection.IsDeviceConnected && _connection.GetVideoInputEnum().Get(0) != null));
            Connect(ConnectionType.Search);
            _heard.WaitFor("inputs True");
            Assert.True(_connection.IsDeviceConnected);
            Assert.Equal("PelvetroRe16", _connection.ModelName);
            _connection.Disconnect(null);

            // A connect status of 5 from the control is expected to surface as
            // MultiOperatorLimitExceeded and to leave the device disconnected.
            WaveletRecorder.ConnectStatus = 5;
            _connection.Connect("127.0.0.1", 5100, ConnectionType.Normal, "refused");
            Assert.Equal("ConnectStatus " + ConnectResponseType.MultiOperatorLimitExceeded, _heard.WaitFor("ConnectStatus", 20000));
            Assert.False(_connection.IsDeviceConnected);

            // An octet above 255 is rejected at once with return code 3, and an
            // InValidInputParameters ConnectStatus event is still raised.
            Assert.Equal(3, _connection.Connect("10.0.0.300", 5100, ConnectionType.Normal, "bad"));
            Assert.Equal("ConnectStatus " + ConnectResponseType.InValidInputParameters, _heard.WaitFor("ConnectStatus"));
        }

        [Fact]
        public void CapabilitiesFollowTheDeviceTypeTheControlReports()
        {
            Connect();
            Assert.True(_connection.GetCapabilities().SearchMotion);
            _connection.Disconnect(null);

            // Only the device type changes between the two connects: 112 reports motion search and
            // 100 does not.
            WaveletRecorder.DeviceType = 100;
            Connect();
            Assert.False(_connection.GetCapabilities().SearchMotion);
        }

        [Fact]
        public void DiagnosticsCarryTheRecorderStatus()
        {
            Connect();
            // AlarmMap 5 sets bits 0 and 2, and the status line lists them as 0,2.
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

            // With PelvetroRe16 there are 16 inputs. After switching to PelvetroRe with Channels
            // set to 8, the count follows Channels and becomes 8.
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
            // DropSessions ends the session from the recorder's side, and the host still hears the
            // same Disconnect ACK and DisConnected as it did after its own Disconnect call.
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
            // Alarm and video loss are requested together as flags in a single call.
            Assert.Equal(0, _connection.SubscribeToDeviceEvents(DeviceEventType.Alarm | DeviceEventType.VideoLoss, "events"));
            _heard.WaitFor("GenericACK " + DeviceCommandType.AddALLNotification);
            // The pause after the acknowledgement means the maps change only once the subscription
            // has had time to become active.
            System.Threading.Thread.Sleep(1500);

            // VideoLossMap 1 is expected as VideoLoss on camera 1, and AlarmMap 2 as SystemAlarm
            // on camera 2. Input 0 also receives the video loss through its own VideoInputEvent.
            WaveletRecorder.VideoLossMap = 1;
            WaveletRecorder.AlarmMap = 2;
            _heard.WaitFor(DeviceEventType.VideoLoss + " 1 " + EventStateType.Start);
            _heard.WaitFor(DeviceEventType.SystemAlarm + " 2 " + EventStateType.Start);
            _heard.WaitFor("input " + AsyncVideoEventType.VideoLoss + " " + EventStateType.Start);

            _connection.UnSubscribeToDeviceEvents();
            _heard.WaitFor("GenericACK " + DeviceCommandType.UnSubscribeAlarms);
            WaveletRecorder.VideoLossMap = 0;
            // After unsubscribing, clearing the video loss must produce no Stop event during the
            // 2.5 second wait.
            System.Threading.Thread.Sleep(2500);
            Assert.False(_heard.Heard(DeviceEventType.VideoLoss + " 1 " + EventStateType.Stop));
        }

        [Fact]
        public void SearchesFilterByKindCameraAndTimeAndPageByTen()
        {
            Connect();
            // The range runs from ten hours before the start of the current hour up to now. Alarm
            // clips on cameras 2 and 3 give five results on one page, so Completed is true.
            FilterParameter filter = new FilterParameter { Type = SearchType.Alarm, CameraNumbers = new[] { 2, 3 }, UseTimeRange = true,
                DateTimeRange = new TimeRange(DateTime.Today.AddHours(DateTime.Now.Hour).AddHours(-10), DateTime.Now) };
            Assert.Equal(0, _connection.StartVideoSearch(filter, "s"));
            Assert.Equal("Search True 5:2:Alarm,9:2:Alarm,13:2:Alarm,17:2:Alarm,21:2:Alarm", _heard.WaitFor("Search"));

            // The text search over four cameras fills more than one page. The first page is not
            // Completed, and GetNextSearchResults returns the remainder, here clip 19 alone.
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
            // The recorder reports one volume with 2400 video blocks, and analysing volume 1
            // yields 24 clips, 6 of them marked as alarms.
            Assert.Equal("Summary 1 2400", _heard.WaitFor("Summary"));
            Assert.Equal(0, disk.StartDiskAnalysis(1, "a"));
            Assert.Equal("Clips 24 alarms 6", _heard.WaitFor("Clips"));

            string file = System.IO.Path.GetTempFileName();
            // Clips 3 and 5 are saved into one file. The file starts with clip 3's bytes and
            // totals 5000 bytes, and AllClipsDownloaded arrives carrying the last clip index, 5.
            Assert.Equal(0, disk.StartClipDownload(new long[] { 3, 5 }, ClipDownloadType.SaveToFile, file, true, "d"));
            Assert.Equal("Clip 5 " + DiskAnalysisEventType.AllClipsDownloaded, _heard.WaitFor("Clip 5 " + DiskAnalysisEventType.AllClipsDownloaded));
            Assert.Equal("CLIP 3 CLIP 3 ", System.Text.Encoding.ASCII.GetString(System.IO.File.ReadAllBytes(file), 0, 14));
            Assert.Equal(5000, new System.IO.FileInfo(file).Length);
            System.IO.File.Delete(file);
            // Stopping after the download has finished is still accepted and acknowledged with
            // STOP_DOWNLOAD.
            Assert.Equal(0, disk.StopClipDownload("s"));
            _heard.WaitFor("ACK " + DeviceCommandType.STOP_DOWNLOAD);
        }

        [Fact]
        public void ConfigurationIsReadFromTheMenuBlocksAndAChangedGroupIsWrittenBack()
        {
            Connect();
            string configuration = null;
            _connection.ConfigurationDataReceived += r => { configuration = r.ResponseData; _heard.Add("Config"); };
            // The template lists settings with empty values, such as Port, before any data is read
            // from the device.
            Assert.Contains("\"Port\" value=\"\"", _connection.GetDataTemplate());
            Assert.Equal(0, _connection.GetConfiguration(true, "get"));
            _heard.WaitFor("Config", 20000);
            Assert.Contains("\"UnitName\" value=\"Lobby\"", configuration);
            Assert.Contains("\"Camera3\" value=\"1\"", configuration);

            // Marks the CameraEnable group as modified and turns Camera3 off. Reading the
            // configuration again shows Camera3 at 0 and Camera4 still at 1.
            configuration = configuration.Replace("name=\"CameraEnable\"", "ismodified=\"Yes\" name=\"CameraEnable\"")
                .Replace("\"Camera3\" value=\"1\"", "\"Camera3\" value=\"0\"");
            Assert.Equal(0, _connection.SetConfiguration(configuration, "set"));
            _heard.WaitFor("GenericACK " + DeviceCommandType.SetConfigurationResponse, 10000);
            Assert.Equal(0, _connection.GetConfiguration(true, "get"));
            _heard.WaitFor("Config", 20000);
            Assert.Contains("\"Camera3\" value=\"0\"", configuration);
            Assert.Contains("\"Camera4\" value=\"1\"", configuration);
        }

        /// <summary>
        /// The host's part of a wavelet input: each call becomes an event line, a wavelet's led by its
        /// time stamp.
        /// </summary>
        private class Host : IWaveletEvent
        {
            private readonly Events _heard;

            public Host(Events heard)
            {
                _heard = heard;
            }

            public void OnNewWavelet(IWaveletEventArgs w)
            {
                // The line starts with the wavelet's time stamp, so tests can wait on "wavelet "
                // plus a Stamp value. WaveletInfo is read as ASCII text, which tests match, as in
                // "WAVELET camera 1 field" or a line ending in "quality 4".
                _heard.Add("wavelet " + w.TimeStamp + " field " + w.FieldNumber + " camera " + w.CameraID + " " +
                    System.Text.Encoding.ASCII.GetString(w.WaveletInfo));
            }

            public void OnAudioData(byte[] audioData)
            {
                _heard.Add("audio " + audioData.Length);
            }

            /// <summary>
            /// A closed stream adds no line, so no test can wait for it.
            /// </summary>
            public void OnStreamClosed()
            {
            }

            public void OnStartRecording(IRecordParams recordingCriteria)
            {
                _heard.Add("recording " + recordingCriteria.PFilepath);
            }

            public void OnStopRecording()
            {
                _heard.Add("recording stopped");
            }
        }

        /// <summary>
        /// The stream status handler is attached before OpenVideoSession so that the OPENED event
        /// is heard. A Host is then subscribed through IWavelet, and Subscribe must return true.
        /// </summary>
        private IVideoInput Open(int index, VideoModeType mode)
        {
            IVideoInput input = _connection.GetVideoInputEnum().Get(index);
            input.VideoStreamStatusEvent += r => _heard.Add("stream " + r.ResponseData.EventType);
            Assert.Equal(0, input.OpenVideoSession(mode));
            _heard.WaitFor("stream " + StreamEventTypes.OPENED);
            Assert.True(((IWavelet)input).Subscribe(new Host(_heard)));
            return input;
        }

        /// <summary>
        /// Formats a time the way wavelet lines show it, to the millisecond. For example,
        /// DateTime.Today.AddHours(9.5) becomes today's date followed by 09:30:00.000.
        /// </summary>
        private static string Stamp(DateTime time)
        {
            return time.ToString("yyyy-MM-dd HH:mm:ss.fff");
        }

        [Fact]
        public void LiveWaveletsAndAudioReachTheSubscriberUntilItUnsubscribes()
        {
            Connect();
            IVideoInput input = Open(1, VideoModeType.Live);
            Assert.Equal(0, input.Play());
            // Live wavelets carry today's date, and their text names the camera index that was
            // passed to Open.
            Assert.Contains("camera 1 WAVELET camera 1 field", _heard.WaitFor("wavelet " + DateTime.Now.ToString("yyyy-MM-dd")));
            _heard.WaitFor("audio 4000");

            ((IWavelet)input).UnSubscribe();
            // Each WaitFor takes one matching line out of the log, so the loop drains the wavelets
            // already delivered. The later 1.2 second wait then shows that no more arrive.
            System.Threading.Thread.Sleep(600);
            while (_heard.Heard("wavelet"))
            {
                _heard.WaitFor("wavelet");
            }
            System.Threading.Thread.Sleep(1200);
            Assert.False(_heard.Heard("wavelet"));
            Assert.Equal(0, input.CloseVideoSession());
            _heard.WaitFor("stream " + StreamEventTypes.CloseSucceeded);
        }

        [Fact]
        public void ALiveConnectReportsItsStatusAndItsInputsPlayLive()
        {
            // A Live priority connection still lets an input open a live session and play.
            Connect(ConnectionType.Live);
            IVideoInput input = Open(3, VideoModeType.Live);
            Assert.Equal(0, input.Play());
            Assert.Contains("camera 3 WAVELET camera 3 field", _heard.WaitFor("wavelet " + DateTime.Now.ToString("yyyy-MM-dd")));
        }

        [Fact]
        public void PlaybackControlsMoveThePlayedPosition()
        {
            Connect();
            IVideoInput input = Open(2, VideoModeType.Playback);
            IPlayBack playback = input.GetPlayBackInterface();
            // Playback is placed at 09:30 today. Forward(2) is expected to reach the time plus 4
            // seconds, Rewind(1) the time minus 1 second, and each field step moves half a second.
            DateTime time = DateTime.Today.AddHours(9.5);
            Assert.Equal(0, playback.GoToTimeStamp(time));
            _heard.WaitFor("wavelet " + Stamp(time));
            // A CUID stream event follows the jump as well as the wavelet.
            _heard.WaitFor("stream " + StreamEventTypes.CUID);
            Assert.Equal(0, playback.Forward(2));
            _heard.WaitFor("wavelet " + Stamp(time.AddSeconds(4)));
            Assert.Equal(0, playback.Pause());
            playback.GoToTimeStamp(time);
            Assert.Equal(0, playback.Rewind(1));
            _heard.WaitFor("wavelet " + Stamp(time.AddSeconds(-1)));
            playback.Pause();
            playback.GoToTimeStamp(time);
            Assert.Equal(0, playback.FieldAdvance());
            _heard.WaitFor("wavelet " + Stamp(time.AddSeconds(0.5)));
            Assert.Equal(0, playback.FieldReverse());
            _heard.WaitFor("wavelet " + Stamp(time));
            Assert.Equal(0, input.Play());
            _heard.WaitFor("wavelet " + Stamp(time.AddSeconds(0.5)));
            Assert.Equal(0, input.Stop());
            playback.FieldAdvance();
            // After Stop, a field advance starts from twelve hours before the current hour, plus
            // half a second, the same origin that Seek uses.
            _heard.WaitFor("wavelet " + Stamp(DateTime.Today.AddHours(DateTime.Now.Hour - 12).AddSeconds(0.5)));
        }

        [Fact]
        public void SeekIsAcknowledgedAndTheTimerSpeedSetsTheFieldInterval()
        {
            Connect();
            IVideoInput input = Open(0, VideoModeType.Playback);
            // Seek(600) counts seconds from twelve hours before the current hour.
            DateTime position = DateTime.Today.AddHours(DateTime.Now.Hour - 12).AddSeconds(600);
            Assert.Equal(0, _connection.Seek(600));
            _heard.WaitFor("GenericACK " + DeviceCommandType.SeekRequestResponse);
            _heard.WaitFor("wavelet " + Stamp(position));
            // After timer speed 200, the first played wavelet is expected at the position plus 0.4
            // seconds, where playback at default speed steps by 0.5 seconds.
            Assert.Equal(0, _connection.AdjustPlaybackTimerSpeed(200));
            input.Play();
            _heard.WaitFor("wavelet " + Stamp(position.AddSeconds(0.4)));
        }

        [Fact]
        public void RecordingToFileTellsTheHostAndKeepsAnExistingFileUnlessOverwritten()
        {
            Connect();
            IVideoInput input = Open(1, VideoModeType.Live);
            string file = System.IO.Path.GetTempFileName();
            // GetTempFileName creates the file, so it is deleted first. OpenFileToRecord creates
            // it again, and a start without overwrite is then refused with INVALID_FILE_PATH.
            System.IO.File.Delete(file);
            Assert.Equal(0, input.OpenFileToRecord(VideoRecordType.VIDEO_AVI, file, false));
            Assert.True(System.IO.File.Exists(file));
            Assert.Equal(BridaFen.PelvetroSDK2.WRDevSoft.Helpers.ErrorCodes.INVALID_FILE_PATH, input.StartRecordingToFile(new RecordParams { PFilepath = file }));
            Assert.Equal(0, input.StartRecordingToFile(new RecordParams { PFilepath = file, POverwriteFileIfExists = true }));
            _heard.WaitFor("recording " + file);
            Assert.Equal(0, input.StopRecordingToFile());
            _heard.WaitFor("recording stopped");
            Assert.Equal(0, input.CloseFile());
            System.IO.File.Delete(file);
        }

        [Fact]
        public void PTZCommandsReachTheRecorderForTheShownCamera()
        {
            Connect();
            // Clears the recorder's command log under its lock so that only this test's PTZ
            // commands are compared.
            lock (WaveletRecorder.Received)
            {
                WaveletRecorder.Received.Clear();
            }
            IPTZ ptz = Open(3, VideoModeType.Live).GetPTZInterface();
            Assert.Equal(0, ptz.StartPan(LeftRightMode.Left, 5));
            Assert.Equal(0, ptz.StopPan());
            Assert.Equal(0, ptz.LoadPreset(2));
            // Preset 17 is refused with 3, so only three commands are acknowledged and logged: pan
            // left, stop, and preset 2, all for camera 3.
            Assert.Equal(3, ptz.LoadPreset(17));
            for (int i = 0; i < 3; i++)
            {
                _heard.WaitFor("GenericACK " + DeviceCommandType.SendPTZCommand);
            }
            Assert.Equal(new[] { "ptz camera 3 motor 1 command 0 speed 5", "ptz camera 3 motor 0 command 0 speed 5",
                "ptz camera 3 motor 1 command 14 speed 1" }, WaveletRecorder.Received);
        }

        [Fact]
        public void ImageQualityAndFrontPanelKeysAreAcknowledgedAndReachTheRecorder()
        {
            Connect();
            IPlayBack playback = Open(0, VideoModeType.Playback).GetPlayBackInterface();
            Assert.Equal(0, _connection.SetImageQuality(ImageQualityType.Best, ImageColorType.Color));
            _heard.WaitFor("GenericACK " + DeviceCommandType.ImageQuality);
            playback.FieldAdvance();
            // The quality change shows up in the text of the next wavelet as "quality 4".
            Assert.EndsWith("quality 4\n", _heard.WaitFor("wavelet"));

            lock (WaveletRecorder.Received)
            {
                WaveletRecorder.Received.Clear();
            }
            // ALARM_ACK is acknowledged as OldFrontPanel and is logged by the recorder as "key 1".
            Assert.Equal(0, _connection.SendFrontPanelCommand(FrontPanelCommandType.ALARM_ACK, "key"));
            _heard.WaitFor("GenericACK " + DeviceCommandType.OldFrontPanel);
            Assert.Equal(new[] { "key 1" }, WaveletRecorder.Received);
        }

        [Fact]
        public void AnUnansweredStatusEndsInATimeOut()
        {
            Connect();
            // With replies muted, the status request goes unanswered and StatusReceived reports
            // error 1001 within 25 seconds.
            WaveletRecorder.Mute = true;
            _connection.GetDiagnostics("status");
            Assert.Equal("StatusReceived error 1001", _heard.WaitFor("StatusReceived", 25000));
        }
    }
}
