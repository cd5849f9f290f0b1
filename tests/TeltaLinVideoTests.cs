/*
 * Tests video inputs with a Renderer attached to each input's stream: opening and closing
 * sessions, playback commands, throttling, recording to file and PTZ. Input connects, takes one
 * input, builds a Renderer whose text lines go to _rendered and Heard, and subscribes the stream
 * and record events. Commands are checked through Recorder.VideoCommands and Recorder.PtzCommands,
 * the text the Recorder logs for what it received. These arrive asynchronously, so the helpers
 * pause or poll before reading them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BridaFen.PelvetroSDK2.API;
using BridaFen.PelvetroSDK2.TeltaLin;
using RendererStandIn;
using Xunit;

namespace BridaFen.PelvetroSDK2.Tests
{
    public class TeltaLinVideoTests : TeltaLinTestBase
    {
        /// <summary>
        /// Locked on every add, because the Renderer's callback runs on its own thread.
        /// </summary>
        private readonly List<string> _rendered = new List<string>();
        private Renderer _renderer;

        /// <summary>
        /// Connects and joins a renderer to the input, as a host does.
        /// </summary>
        private IVideoInput Input(int index)
        {
            Connect();
            IVideoInput input = Connection.GetVideoInputEnum().Get(index);
            // The Renderer is bound to the input through its IStreamComms side. Each line it
            // reports is kept and also logged in Heard.
            _renderer = new Renderer((IStreamComms)input, text => { lock (_rendered) _rendered.Add(text); Heard.Add(text); });
            input.VideoStreamStatusEvent += r => Heard.Add("Stream " + r.ResponseData.EventType);
            input.RecordEvent += r => Heard.Add("Record " + r.ResponseData.StatusType);
            return input;
        }

        private string LastVideoCommand()
        {
            // A fixed 300 ms pause, assumed long enough for the command just sent to be logged,
            // then the latest entry is read under the Recorder's lock.
            System.Threading.Thread.Sleep(300);
            lock (Recorder.VideoCommands)
            {
                return Recorder.VideoCommands.Last();
            }
        }

        private bool WaitForVideoCommand(string end)
        {
            // Polls up to 20 times, sleeping 100 ms after each miss (about 2 s in all). It returns
            // true as soon as any logged command ends with the given text.
            for (int i = 0; i < 20; i++, System.Threading.Thread.Sleep(100))
            {
                lock (Recorder.VideoCommands)
                {
                    if (Recorder.VideoCommands.Any(c => c.EndsWith(end)))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        [Fact]
        public void SessionsOpenLiveAndPlaybackAndCloseFreeingThePort()
        {
            IVideoInput input = Input(0);
            Assert.Equal(0, input.OpenVideoSession(VideoModeType.Live));
            Heard.WaitFor("Stream " + StreamEventTypes.OpenSucceeded);
            // The renderer reads the stream on its own thread, so it may come after the open.
            Heard.WaitFor("renderer: received STREAM");
            Assert.Equal(0, input.CloseVideoSession());
            Heard.WaitFor("Stream " + StreamEventTypes.CloseSucceeded);
            // The port is free again, so the next session gets the same one.
            Assert.Equal(0, ((IVideoStream)input).OpenVideoSession("127.0.0.1", 0, VideoModeType.Playback, "p"));
            Heard.WaitFor("Stream " + StreamEventTypes.OpenSucceeded);
            // Each session builds its graph once, so two BuildGraph lines with 8110 show that both
            // sessions used the same port.
            Assert.Equal(2, _rendered.Count(r => r.StartsWith("renderer: BuildGraph 8110")));
            Assert.Contains("renderer: StreamMode " + (int)StreamType.CustomPlayback + " 0", _rendered);
        }

        [Fact]
        public void PlaybackCommandsReachTheRecorderWithSpeedAndTime()
        {
            IVideoInput input = Input(1);
            input.OpenVideoSession(VideoModeType.Playback);
            Heard.WaitFor("Stream " + StreamEventTypes.OpenSucceeded);
            IPlayBack playback = input.GetPlayBackInterface();
            // Each command goes as "stream command speed time"; the time of a forward play is the
            // renderer's playout time.
            Assert.Equal(0, playback.Forward(2));
            // The speed is 2, and the time is the 1000 the renderer reports as playout time.
            Assert.EndsWith(" " + (int)StreamControlCommand.ePlayForward + " 2 1000", LastVideoCommand());
            Assert.Equal(0, playback.Rewind(1));
            Assert.EndsWith(" " + (int)StreamControlCommand.ePlayBackward + " 1 1000", LastVideoCommand());
            Assert.Equal(0, playback.FieldReverse());
            // Only the command and zero speed are checked here, not the time.
            Assert.Contains(" " + (int)StreamControlCommand.eSingleStepBackwards + " 0 ", LastVideoCommand());
            DateTime time = new DateTime(2026, 12, 13, 10, 30, 0);
            Assert.Equal(0, playback.GoToTimeStamp(time));
            // The jump goes as a forward play at speed 0 with the time converted by
            // Recorder.Seconds. It is searched for among all logged commands instead of being
            // taken as the last one.
            Assert.True(WaitForVideoCommand(" " + (int)StreamControlCommand.ePlayForward + " 0 " + RecorderStandIn.Recorder.Seconds(time)));
            Assert.Equal(0, playback.Pause());
            Assert.EndsWith(" " + (int)StreamControlCommand.ePause + " 0 0", LastVideoCommand());
            Heard.WaitFor("Stream " + StreamEventTypes.OtherSuccessCode);
            // Rewind(1) shows up at the Renderer as a backward play at 1000 with speed 1.
            Assert.Contains("renderer: PlayBackward 1000 1", _rendered);
            // Speed step 6 gives a multiplier of 64.
            Assert.Equal(64f, playback.GetSpeedMultiplierAmount(6));
        }

        [Fact]
        public void TheRendererThrottlesTheStream()
        {
            IVideoInput input = Input(2);
            input.OpenVideoSession(VideoModeType.Live);
            Heard.WaitFor("Stream " + StreamEventTypes.OpenSucceeded);
            // Throttle(true) is sent as "throttle 0" and Throttle(false) as "throttle 1".
            _renderer.Throttle(true);
            Assert.EndsWith(" throttle 0", LastVideoCommand());
            _renderer.Throttle(false);
            Assert.EndsWith(" throttle 1", LastVideoCommand());
        }

        [Fact]
        public void RecordingToFileIsReported()
        {
            IVideoInput input = Input(0);
            string file = Path.GetTempFileName();
            RecordParams record = new RecordParams { PFilepath = file, POverwriteFileIfExists = true };
            // Recording before any session is open throws SdkException. After a live session
            // opens, the same parameters start recording.
            Assert.Throws<Utilities.Exceptions.PelvetroSuiteExceptions.SdkException>(() => input.StartRecordingToFile(record));
            input.OpenVideoSession(VideoModeType.Live);
            Heard.WaitFor("Stream " + StreamEventTypes.OpenSucceeded);
            Assert.Equal(0, input.StartRecordingToFile(record));
            Heard.WaitFor("Record " + RecordingStatusType.STARTED);
            Assert.Equal(0, input.StopRecordingToFile());
            Heard.WaitFor("Record " + RecordingStatusType.COMPLETED);
            Assert.True(File.Exists(file));
            File.Delete(file);
        }

        [Fact]
        public void PtzCommandsReachTheRecorder()
        {
            IPTZ ptz = Input(3).GetPTZInterface();
            Assert.Equal(0, ptz.StartPan(LeftRightMode.Left, 5));
            Assert.Equal(0, ptz.StopPan());
            Assert.Equal(0, ptz.LoadPreset(3));
            // Preset 3 is accepted, but 128 throws IndexOutOfRangeException.
            Assert.Throws<IndexOutOfRangeException>(() => ptz.LoadPreset(128));
            // Tours are not among this model's capabilities.
            Assert.Equal(1, ptz.RunTour(2));
            System.Threading.Thread.Sleep(300);
            // Only StartPan, StopPan and LoadPreset(3) reach the Recorder. The rejected preset and
            // the tour send nothing.
            Assert.Equal(3, Recorder.PtzCommands.Count);
            Assert.StartsWith("3 ", Recorder.PtzCommands[0]);
            Assert.Equal("3 12 0 3", Recorder.PtzCommands[2]);
        }
    }
}
