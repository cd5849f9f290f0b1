/*
 * Runs one IRecorder from console commands. The constructor attaches a printing handler to every
 * recorder event. Commands maps words to recorder calls, and helper methods parse the arguments.
 * Input attaches stream and record handlers to each video input the first time it is used, or
 * again when the enumerator returns a different object. For a streaming input it also creates the
 * renderer that "throttle" uses. Disk does the same for the disk-analysis interface. The last
 * configuration received is kept for "screen" and, after "getconfig FILE", also written to that
 * file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BridaFen.PelvetroSDK2.API;
using BridaFen.PelvetroSDK2.TeltaLin;

namespace Example
{
    /// <summary>
    /// The TeltaLin plug-in (013), or another recorder connection such as WRDevSoft's (014), as a
    /// host uses it: one recorder connection and its events.
    /// </summary>
    public class TeltaLinHost
    {
        private readonly IRecorder _recorder;
        /// <summary>
        /// Set by each getconfig call, to the file it names or to null; the
        /// ConfigurationDataReceived handler writes only when it is set.
        /// </summary>
        private string _configFile;
        /// <summary>
        /// The most recent configuration XML. It is null until the first ConfigurationDataReceived.
        /// </summary>
        private string _configuration;
        private IDiskAnalysis _disk;
        private readonly Dictionary<int, RendererStandIn.Renderer> _renderers = new Dictionary<int, RendererStandIn.Renderer>();
        /// <summary>
        /// The last input object seen for each index. It is compared by reference, so a new object
        /// for the same index gets fresh handlers and a fresh renderer.
        /// </summary>
        private readonly Dictionary<int, IVideoInput> _joined = new Dictionary<int, IVideoInput>();

        /// <summary>
        /// Takes the recorder interface of a new TeltaLin instance.
        /// </summary>
        public TeltaLinHost() : this(new TeltaLin().GetRecorderInterface())
        {
        }

        public TeltaLinHost(IRecorder recorder)
        {
            _recorder = recorder;
            // Attached once, here, so every event is printed for the whole life of the host.
            _recorder.ConnectStatus += r => Program.Print("event ConnectStatus " + r.ConnectStatus + " unit=" + r.UnitIPAddress);
            _recorder.DisConnected += r => Program.Print("event DisConnected " + Response(r));
            _recorder.TimedOut += r => Program.Print("event TimedOut " + Response(r));
            _recorder.GenericACKEventHandler += (sender, a) => Program.Print("event GenericACK " + a.Message + " unit=" + a.UnitIPAddress);
            _recorder.StatusReceived += r => Program.Print("event StatusReceived " + Response(r) + " " +
                Program.Describe(r.ResponseData, typeof(IDiagnostics)));
            _recorder.AdvancedStatusReceived += r => Program.Print("event AdvancedStatusReceived " + Response(r) + " " +
                Program.Describe(r.ResponseData, typeof(IAdvancedDignostics)));
            _recorder.LogDataReceived += r => Program.Print("event LogDataReceived " + Response(r) + (r.ResponseData == null ? "" :
                " index=" + r.ResponseData.Index + " size=" + r.ResponseData.SizeInBytes + " entries: " +
                System.Text.Encoding.ASCII.GetString(r.ResponseData.Buffer).TrimEnd('\n').Replace("\n", " | ")));
            _recorder.SearchResultsReceived += r => Program.Print("event SearchResultsReceived " + Response(r) + " completed=" + r.Completed +
                " results=" + (r.ResponseData == null ? 0 : r.ResponseData.Length) + (r.ResponseData == null ? "" : string.Concat(r.ResponseData.Select(x =>
                " | clip " + x.ClipIndex + " camera " + string.Join(",", x.CameraNumbers) + " " + x.StartTime.ToString("HH:mm") + "-" +
                x.EndTime.ToString("HH:mm") + " " + x.Flag + (x.Text == "" ? "" : " '" + x.Text + "'")))));
            _recorder.ConfigurationDataReceived += r =>
            {
                // Kept even when null, so "screen" always sees the latest answer.
                _configuration = r.ResponseData;
                Program.Print("event ConfigurationDataReceived " + Response(r) + " " + ConfigValues(r.ResponseData));
                // The file is written only when the last getconfig named one and the data is not
                // null.
                if (_configFile != null && r.ResponseData != null)
                {
                    System.IO.File.WriteAllText(_configFile, r.ResponseData);
                }
            };
            _recorder.DeviceEvent += (type, m) => Program.Print("event DeviceEvent " + type + " camera=" + m.CameraIndex + " " + m.EventState);
            _recorder.FrameRawDataReceived += r => Program.Print("event FrameRawDataReceived " + Response(r) +
                (r.ResponseData == null || r.ResponseData.RawData == null ? "" : " " + System.Text.Encoding.ASCII.GetString(r.ResponseData.RawData)));
        }

        private static string Response(IDeviceResponse r)
        {
            // Prints "error=none" when HasError is false; otherwise "error=" followed by the code
            // and the details.
            return "error=" + (r.HasError ? r.ErrorCode + " " + r.ErrorDetails : "none");
        }

        /// <summary>
        /// 64 handlers built once, each capturing its own index. Reusing the same delegate instance
        /// lets Inputs remove and re-add it, so repeated "inputs" commands never stack handlers.
        /// </summary>
        private static readonly VideoInputEventDelegate[] OnVideoInputEvent = Enumerable.Range(0, 64)
            .Select(i => (VideoInputEventDelegate)((type, m) => Program.Print("event VideoInputEvent input=" + i + " " + type + " " + m.EventState)))
            .ToArray();

        public Dictionary<string, Func<string[], string>> Commands()
        {
            // "download X CLIPS [A]" splits CLIPS on commas into clip indexes, so "3,7" becomes
            // {3, 7}. X is passed next to SaveToFile. A fourth word turns audio on unless it is
            // "noaudio". The enum words of mediaaction, frontpanel, quality and openfile are
            // parsed ignoring case.
            return new Dictionary<string, Func<string[], string>>
            {
                { "connect", w => Connect(w) },
                { "status", w => _recorder.GetDiagnostics("status").ToString() },
                { "capabilities", w => Capabilities() },
                { "inputs", w => Inputs() },
                { "disconnect", w => _recorder.Disconnect("disconnect").ToString() },
                { "advstatus", w => _recorder.GetAdvancedDiagnostics("advstatus").ToString() },
                { "log", w => Log(w) },
                { "reboot", w => _recorder.RebootDevice("reboot").ToString() },
                { "upgrade", w => _recorder.UpgradeFirmware(w[1], "upgrade").ToString() },
                { "subscribe", w => _recorder.SubscribeToDeviceEvents(DeviceEventType.Alarm | DeviceEventType.VideoLoss | DeviceEventType.Motion, "events").ToString() },
                { "unsubscribe", w => _recorder.UnSubscribeToDeviceEvents().ToString() },
                { "mediaaction", w => _recorder.SendMediaActionCmd(MediaType.DISK, (MediaActionType)Enum.Parse(typeof(MediaActionType), w[1], true),
                    w.Length > 2, w.Length > 2 ? new TimeRange(DateTime.Now.AddHours(-double.Parse(w[2])), DateTime.Now) : null, "media").ToString() },
                { "frontpanel", w => _recorder.SendFrontPanelCommand((FrontPanelCommandType)Enum.Parse(typeof(FrontPanelCommandType), w[1], true), "key").ToString() },
                { "snapshot", w => (w.Length > 1 ? _recorder.RequestSnapshotFrame(int.Parse(w[1]), DateTime.Now, "snapshot")
                    : ((DeviceConnection)_recorder).RequestSnapshotFrame(DateTime.Now, "snapshot")).ToString() },
                { "search", w => Search(w) },
                { "next", w => _recorder.GetNextSearchResults("next").ToString() },
                { "stopsearch", w => _recorder.StopVideoSearch("stop").ToString() },
                { "getconfig", w => { _configFile = w.Length > 1 ? w[1] : null; return _recorder.GetConfiguration(true, "getconfig").ToString(); } },
                { "setconfig", w => _recorder.SetConfiguration(System.IO.File.ReadAllText(w[1]), "setconfig").ToString() },
                { "screen", w => VsrConfigHost.Open(_configuration) },
                { "template", w => ConfigValues(_recorder.GetDataTemplate()) },
                { "volumes", w => Disk().GetRecorderVolumeInformation("volumes").ToString() },
                { "analyze", w => (w.Length > 1 ? Disk().StartDiskAnalysis(int.Parse(w[1]), "analyze") : Disk().StartDiskAnalysis("analyze")).ToString() },
                { "stopanalysis", w => Disk().StopDiskAnalysis("stopanalysis").ToString() },
                { "download", w => (w.Length > 3 ? Disk().StartClipDownload(w[2].Split(',').Select(long.Parse).ToArray(), ClipDownloadType.SaveToFile, w[1], true, w[3] != "noaudio", "download")
                    : Disk().StartClipDownload(w[2].Split(',').Select(long.Parse).ToArray(), ClipDownloadType.SaveToFile, w[1], true, "download")).ToString() },
                { "stopdownload", w => Disk().StopClipDownload("stopdownload").ToString() },
                { "open", w => Input(w[1]).OpenVideoSession(w[2] == "live" ? VideoModeType.Live : VideoModeType.Playback).ToString() },
                { "close", w => Input(w[1]).CloseVideoSession().ToString() },
                { "playback", w => Playback(Input(w[1]).GetPlayBackInterface(), w) },
                { "record", w => Input(w[1]).StartRecordingToFile(new RecordParams { PFilepath = w[2], POverwriteFileIfExists = true }).ToString() },
                { "stoprecord", w => Input(w[1]).StopRecordingToFile().ToString() },
                { "openfile", w => Input(w[1]).OpenFileToRecord(w.Length > 3 ? (VideoRecordType)Enum.Parse(typeof(VideoRecordType), w[3], true)
                    : VideoRecordType.VIDEO_AVI, w[2], true).ToString() },
                { "closefile", w => Input(w[1]).CloseFile().ToString() },
                { "wavelets", w => (w[2] == "on" ? ((IWavelet)Input(w[1])).Subscribe(new WaveletHost(int.Parse(w[1])))
                    : ((IWavelet)Input(w[1])).UnSubscribe()).ToString() },
                { "seek", w => _recorder.Seek(int.Parse(w[1])).ToString() },
                { "timerspeed", w => _recorder.AdjustPlaybackTimerSpeed(int.Parse(w[1])).ToString() },
                { "quality", w => _recorder.SetImageQuality((ImageQualityType)Enum.Parse(typeof(ImageQualityType), w[1], true),
                    (ImageColorType)Enum.Parse(typeof(ImageColorType), w[2], true)).ToString() },
                { "throttle", w => { _renderers[int.Parse(w[1])].Throttle(w[2] == "on"); return "asked"; } },
                { "ptz", w => Ptz(Input(w[1]).GetPTZInterface(), w) },
                { "wait", w => { System.Threading.Thread.Sleep(int.Parse(w[1])); return "waited"; } },
            };
        }

        /// <summary>
        /// A video input of the connection, its events hooked and a renderer joined to a streaming
        /// input on first use (a wavelet input hands its frames to a WaveletHost: wavelets I on).
        /// </summary>
        private IVideoInput Input(string index)
        {
            int i = int.Parse(index);
            IVideoInput input = _recorder.GetVideoInputEnum().Get(i);
            // True on first use of an index, and whenever the enumerator returns a different
            // object for it.
            if (!_joined.ContainsKey(i) || _joined[i] != input)
            {
                if (input is IStreamComms)
                {
                    // Replaces any renderer left over from an earlier object for this index.
                    _renderers[i] = new RendererStandIn.Renderer((IStreamComms)input, Program.Print);
                }
                _joined[i] = input;
                // Added only inside this branch, so each input object gets one handler of each
                // kind.
                input.VideoStreamStatusEvent += r => Program.Print("event VideoStreamStatusEvent input=" + i + " " + r.ResponseData.EventType);
                input.RecordEvent += r => Program.Print("event RecordEvent input=" + i + " " + r.ResponseData.StatusType);
            }
            return input;
        }

        /// <summary>
        /// playback I play|pause|unpause|stop|rewind ID|forward ID|fieldadvance|fieldreverse|goto HH:MM:SS
        /// </summary>
        private string Playback(IPlayBack playback, string[] w)
        {
            // An unknown action lists the supported speeds as "id=amount" pairs.
            switch (w[2])
            {
                // Play is called through IVideoInput, since the playback interface is cast back to
                // the input for it.
                case "play": return ((IVideoInput)playback).Play().ToString();
                case "pause": return playback.Pause().ToString();
                case "unpause": return playback.UnPause().ToString();
                case "stop": return playback.Stop().ToString();
                case "rewind": return playback.Rewind(int.Parse(w[3])).ToString();
                case "forward": return playback.Forward(int.Parse(w[3])).ToString();
                case "fieldadvance": return playback.FieldAdvance().ToString();
                case "fieldreverse": return playback.FieldReverse().ToString();
                // The time is taken as today's date. "goto 14:30:00" seeks to 14:30 on the current
                // day.
                case "goto": return playback.GoToTimeStamp(DateTime.Today.Add(TimeSpan.Parse(w[3]))).ToString();
                default: return "speeds " + string.Join(",", playback.GetSupportedSpeedMultiplierIds().Select(id => id + "=" + playback.GetSpeedMultiplierAmount(id)));
            }
        }

        /// <summary>
        /// ptz I pan left|right N, tilt up|down N, zoom in|out N, focus near|far N, iris open|close N,
        /// stop pan|tilt|zoom|focus|iris, preset N, savepreset N, tour N, macro N, autopan
        /// </summary>
        private static string Ptz(IPTZ ptz, string[] w)
        {
            // Deferred, so only the start commands read w[4]; stop, preset, tour and macro work
            // without a speed.
            Func<int> speed = () => int.Parse(w[4]);
            switch (w[2])
            {
                case "pan": return ptz.StartPan(w[3] == "left" ? LeftRightMode.Left : LeftRightMode.Right, speed()).ToString();
                case "tilt": return ptz.StartTilt(w[3] == "up" ? UpDownMode.Up : UpDownMode.Down, speed()).ToString();
                case "zoom": return ptz.StartZoom(w[3] == "in" ? InOutMode.In : InOutMode.Out, speed()).ToString();
                case "focus": return ptz.StartFocus(w[3] == "near" ? NearFarMode.Near : NearFarMode.Far, speed()).ToString();
                case "iris": return ptz.StartIris(w[3] == "open" ? OpenCloseMode.Open : OpenCloseMode.Close, speed()).ToString();
                case "stop":
                    switch (w[3])
                    {
                        case "pan": return ptz.StopPan().ToString();
                        case "tilt": return ptz.StopTilt().ToString();
                        case "zoom": return ptz.StopZoom().ToString();
                        case "focus": return ptz.StopFocus().ToString();
                        // Any word other than pan, tilt, zoom or focus stops the iris.
                        default: return ptz.StopIris().ToString();
                    }
                case "preset": return ptz.LoadPreset(int.Parse(w[3])).ToString();
                case "savepreset": return ptz.SavePreset(int.Parse(w[3])).ToString();
                case "tour": return ptz.RunTour(int.Parse(w[3])).ToString();
                case "macro": return ptz.RunMacro(int.Parse(w[3])).ToString();
                // Any unlisted action, or none recognised, starts an auto pan.
                default: return ptz.AutoPan().ToString();
            }
        }

        /// <summary>
        /// The disk analysis interface of the connection, its events hooked on first use.
        /// </summary>
        private IDiskAnalysis Disk()
        {
            IDiskAnalysis disk = _recorder.GetDiskAnalysisInterface();
            // Handlers are added once per interface object. A new object gets its own set, and a
            // null interface is returned unhooked.
            if (disk != null && disk != _disk)
            {
                _disk = disk;
                disk.StorageSummaryReceived += r => Program.Print("event StorageSummaryReceived " + Response(r) + " " + r.EventType +
                    (r.ResponseData == null ? "" : " volumes=" + r.ResponseData.TotalVolumes + " blocks=" + r.ResponseData.TotalVideoBlocks +
                    string.Concat(r.ResponseData.Volumes.Select(v => " | volume " + v.VolumeNumber + " blocks " + v.VideoBlocks + " " +
                    v.OldestDateTimeStamp.ToString("HH:mm") + "-" + v.MostRecentDateTimeStamp.ToString("HH:mm")))));
                disk.DiskAnalysisDataReceived += r => Program.Print("event DiskAnalysisDataReceived " + Response(r) + " " + r.EventType +
                    (r.ResponseData == null ? "" : " clips=" + r.ResponseData.Count + string.Concat(r.ResponseData.Select(c => " | clip " + c.ClipIndex +
                    " camera " + c.CameraNumber + " " + c.StartTime.ToString("HH:mm") + "-" + c.EndTime.ToString("HH:mm") +
                    (c.VSRAlarm ? " alarm" : "") + (c.VSRMotion ? " motion" : "") + (c.ProtectedFlag ? " protected" : "")))));
                disk.ClipReceived += r => Program.Print("event ClipReceived " + Response(r) + " " + r.EventType +
                    (r.ResponseData == null ? "" : " clip=" + r.ResponseData.ClipIndex + " bytes=" + r.ResponseData.RawData.Length));
            }
            return disk;
        }

        /// <summary>
        /// connect IP PORT [PASSWORD [PRIORITY]]
        /// </summary>
        private string Connect(string[] w)
        {
            // Set before Connect; an empty string is used when no password is given.
            _recorder.Password = w.Length > 3 ? w[3] : "";
            // Parsed ignoring case. Priority1 is used when no priority word follows.
            ConnectionType priority = w.Length > 4 ? (ConnectionType)Enum.Parse(typeof(ConnectionType), w[4], true) : ConnectionType.Priority1;
            return _recorder.Connect(w[1], int.Parse(w[2]), priority, "connect").ToString();
        }

        /// <summary>
        /// log COUNT INDEX, or log hours H (the entries of the last H hours)
        /// </summary>
        private string Log(string[] w)
        {
            if (w[1] == "hours")
            {
                // The time range is used, and count and index are both passed as 0.
                return _recorder.GetLog(true, new TimeRange(DateTime.Now.AddHours(-double.Parse(w[2])), DateTime.Now), 0, 0, "log").ToString();
            }
            // COUNT and INDEX are passed in that order with no time range.
            return _recorder.GetLog(false, null, long.Parse(w[1]), long.Parse(w[2]), "log").ToString();
        }

        /// <summary>
        /// search events|alarms|motion|text HOURS [CAMERA,...|all] [TEXT... or GRID]: the recordings
        /// of the last HOURS hours (0: no time range).
        /// </summary>
        private string Search(string[] w)
        {
            FilterParameter filter = new FilterParameter();
            filter.Type = (SearchType)Enum.Parse(typeof(SearchType), w[1], true);
            double hours = double.Parse(w[2]);
            // "search alarms 0" turns the time range off. DateTimeRange is still set, to an empty
            // range at the present time.
            filter.UseTimeRange = hours != 0;
            // A positive HOURS covers the period ending now; for example, 24 gives the last day.
            filter.DateTimeRange = hours > 0 ? new TimeRange(DateTime.Now.AddHours(-hours), DateTime.Now) :
                new TimeRange(DateTime.Now, DateTime.Now.AddHours(hours));
            // "1,3" gives cameras {1, 3}. "all", or no fourth word, gives null.
            filter.CameraNumbers = w.Length > 3 && w[3] != "all" ? w[3].Split(',').Select(int.Parse).ToArray() : null;
            // Every word from the fifth on is joined with single spaces. "search text 24 all door
            // open" passes "door open".
            filter.Parameters = w.Length > 4 ? string.Join(" ", w.Skip(4)) : null;
            return _recorder.StartVideoSearch(filter, "search").ToString();
        }

        /// <summary>
        /// "Group.Param=value" for each parameter of a configuration or template.
        /// </summary>
        private static string ConfigValues(string xml)
        {
            if (string.IsNullOrEmpty(xml))
            {
                return "none";
            }
            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            document.LoadXml(xml);
            // Each ParamElement prints as "Group.Param=value", where Group is its parent's name
            // attribute. For example, <Group name="Net"><ParamElement name="Port" value="80"/>
            // gives Net.Port=80. A missing attribute prints as empty.
            return string.Join(" ", document.SelectNodes("//ParamElement").Cast<System.Xml.XmlElement>()
                .Select(p => ((System.Xml.XmlElement)p.ParentNode).GetAttribute("name") + "." + p.GetAttribute("name") + "=" + p.GetAttribute("value")));
        }

        private string Capabilities()
        {
            IDeviceCapabilites capabilities = _recorder.GetCapabilities();
            if (capabilities == null)
            {
                return "none";
            }
            // Lists only the names of the boolean capability properties that are true. Properties
            // of other types are left out.
            return string.Join(" ", typeof(IDeviceCapabilites).GetProperties()
                .Where(p => p.PropertyType == typeof(bool) && (bool)p.GetValue(capabilities, null)).Select(p => p.Name));
        }

        private string Inputs()
        {
            IVideoInputEnum<IVideoInput> inputs = _recorder.GetVideoInputEnum();
            for (int i = 0; i < inputs.Count; i++)
            {
                int camera = i;
                // Removing before adding keeps one handler per input however often "inputs" runs;
                // removing a handler that was never added does nothing.
                inputs.Get(i).VideoInputEvent -= OnVideoInputEvent[camera % OnVideoInputEvent.Length];
                inputs.Get(i).VideoInputEvent += OnVideoInputEvent[camera % OnVideoInputEvent.Length];
            }
            // Each input prints as "index:mode/codec", following the count.
            return inputs.Count + " video inputs: " + string.Join(" ", Enumerable.Range(0, inputs.Count)
                .Select(i => i + ":" + inputs.Get(i).VideoMode + "/" + inputs.Get(i).CodecType));
        }
    }
}
