/*
 * Tests the disk analysis interface taken from a connection: the volume summary, the clip header
 * listing per volume, stopping an analysis, and downloading clips to a file. ConnectDisk
 * subscribes three handlers, and each one stores its response in a field and logs a marker in
 * Heard that includes the event type. Tests wait on a marker and then read the stored response.
 * Expected values come from Recorder.Recordings, so the assertions follow whatever recordings the
 * Recorder holds.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BridaFen.PelvetroSDK2.API;
using RecorderStandIn;
using Xunit;

namespace BridaFen.PelvetroSDK2.Tests
{
    public class TeltaLinDiskAnalysisTests : TeltaLinTestBase
    {
        /// <summary>
        /// Keeps every header event in arrival order. Tests index into it and clear it between
        /// runs.
        /// </summary>
        private readonly List<IDiskAnalysisResponse<List<IClipHeader>>> _headers = new List<IDiskAnalysisResponse<List<IClipHeader>>>();
        /// <summary>
        /// Keeps clip events in arrival order, so _clips[1] is the second clip downloaded.
        /// </summary>
        private readonly List<IDiskAnalysisResponse<IClip>> _clips = new List<IDiskAnalysisResponse<IClip>>();
        /// <summary>
        /// Only the latest summary is kept.
        /// </summary>
        private IDiskAnalysisResponse<IDeviceStorageSummary> _summary;

        /// <summary>
        /// The handlers are in place before any request is sent, so no early response is missed.
        /// </summary>
        private IDiskAnalysis ConnectDisk()
        {
            Connect();
            IDiskAnalysis disk = Connection.GetDiskAnalysisInterface();
            disk.StorageSummaryReceived += r => { _summary = r; Heard.Add("Summary"); };
            disk.DiskAnalysisDataReceived += r => { _headers.Add(r); Heard.Add("Headers " + r.EventType); };
            disk.ClipReceived += r => { _clips.Add(r); Heard.Add("Clip " + r.EventType); };
            return disk;
        }

        [Fact]
        public void VolumeInformationListsTheVolumes()
        {
            Assert.Equal(0, ConnectDisk().GetRecorderVolumeInformation("v"));
            Heard.WaitFor("Summary");
            // TotalVideoBlocks equals the number of recordings. The oldest stamp of the first
            // volume equals the start of Recordings[0], compared to the second through the "s"
            // format.
            Assert.Equal(2, _summary.ResponseData.TotalVolumes);
            Assert.Equal(Recorder.Recordings.Count, _summary.ResponseData.TotalVideoBlocks);
            Assert.Equal(Recorder.Recordings[0].Start.ToString("s"), _summary.ResponseData.Volumes.First().OldestDateTimeStamp.ToString("s"));
        }

        [Fact]
        public void AnalysisListsTheClipsOfEachVolume()
        {
            IDiskAnalysis disk = ConnectDisk();
            // Passing a volume number analyses only that volume. The headers must list the
            // ClipIndex of each recording on volume 1, in Recordings order.
            Assert.Equal(0, disk.StartDiskAnalysis(1, "a"));
            Heard.WaitFor("Headers " + DiskAnalysisEventType.Completed);
            List<IClipHeader> clips = _headers[0].ResponseData;
            Assert.Equal(Recorder.Recordings.Where(r => r.Volume == 1).Select(r => (long)r.Index), clips.Select(c => c.ClipIndex));
            // ClipIndex is used as a position in Recordings, so this relies on each recording's
            // Index matching its position.
            Recorder.Recording recording = Recorder.Recordings[(int)clips[0].ClipIndex];
            Assert.Equal(recording.Camera, clips[0].CameraNumber);
            Assert.Equal(recording.Motion, clips[0].VSRMotion);
            Assert.Equal(recording.Alarm, clips[0].VSRAlarm);

            // Whole disk: one event per volume, the last one completing the analysis.
            _headers.Clear();
            // The overload without a volume covers all volumes. Once _headers is cleared, the
            // header counts of all events add up to every recording.
            Assert.Equal(0, disk.StartDiskAnalysis("a"));
            Heard.WaitFor("Headers " + DiskAnalysisEventType.CIInfoForVolumeReceived);
            Heard.WaitFor("Headers " + DiskAnalysisEventType.Completed);
            Assert.Equal(Recorder.Recordings.Count, _headers.Sum(h => h.ResponseData.Count));
        }

        [Fact]
        public void StopAnalysisAsksForNoFurtherVolume()
        {
            IDiskAnalysis disk = ConnectDisk();
            // A 500 ms delay per data block slows the Recorder's replies enough for the stop to
            // land during the first volume.
            Recorder.DataBlockDelay = 500;
            Assert.Equal(0, disk.StartDiskAnalysis("a"));
            // Polls every 20 ms, up to 250 times (about 5 s), until the Recorder has logged the
            // request "0A/04". Only then is stop sent.
            for (int wait = 0; wait < 250 && !Recorder.Received.Contains("0A/04"); wait++)
            {
                System.Threading.Thread.Sleep(20);
            }
            Assert.Equal(0, disk.StopDiskAnalysis("stop"));
            // The volume under way ends the analysis; the second is never asked for.
            Heard.WaitFor("Headers " + DiskAnalysisEventType.Completed);
            // The 1.5 s pause leaves time for a second volume request, if one were sent, before
            // the test asserts that there was just one.
            System.Threading.Thread.Sleep(1500);
            Assert.Equal(Recorder.Recordings.Count(r => r.Volume == 0), _headers.Single().ResponseData.Count);
            Assert.Single(Recorder.Received, "0A/04");
        }

        [Fact]
        public void DownloadWritesTheClipsBytesToTheFile()
        {
            // GetTempFileName creates an empty file, which the download then writes.
            string file = Path.GetTempFileName();
            // The file must hold clip 2's bytes followed by clip 5's, in the order the indexes
            // were given.
            Assert.Equal(0, ConnectDisk().StartClipDownload(new long[] { 2, 5 }, ClipDownloadType.SaveToFile, file, true, "d"));
            Heard.WaitFor("Clip " + DiskAnalysisEventType.EncounteredNewClip);
            Heard.WaitFor("Clip " + DiskAnalysisEventType.AllClipsDownloaded);
            Assert.Equal(Recorder.Recordings[2].Data().Concat(Recorder.Recordings[5].Data()), File.ReadAllBytes(file));
            // The second clip event carries index 5.
            Assert.Equal(5, _clips[1].ResponseData.ClipIndex);
            File.Delete(file);
        }

        [Fact]
        public void ADownloadReplacesTheFileOrAppendsToIt()
        {
            string file = Path.GetTempFileName();
            // Starting from 10000 zero bytes makes a replacement visible as a file of exactly one
            // clip's length.
            File.WriteAllBytes(file, new byte[10000]);
            IDiskAnalysis disk = ConnectDisk();
            // With true the file is replaced. The download after it passes false and appends its
            // clip to the end.
            Assert.Equal(0, disk.StartClipDownload(new long[] { 1 }, ClipDownloadType.SaveToFile, file, true, "replace"));
            Heard.WaitFor("Clip " + DiskAnalysisEventType.AllClipsDownloaded);
            Assert.Equal(Recorder.Recordings[1].Data(), File.ReadAllBytes(file));
            Assert.Equal(0, disk.StartClipDownload(new long[] { 2 }, ClipDownloadType.SaveToFile, file, false, "append"));
            Heard.WaitFor("Clip " + DiskAnalysisEventType.AllClipsDownloaded);
            Assert.Equal(Recorder.Recordings[1].Data().Concat(Recorder.Recordings[2].Data()), File.ReadAllBytes(file));
            // The ASF download type, with replace set, still yields the clip's raw bytes.
            Assert.Equal(0, disk.StartClipDownload(new long[] { 3 }, ClipDownloadType.SaveToDiskASF, file, true, "asf"));
            Heard.WaitFor("Clip " + DiskAnalysisEventType.AllClipsDownloaded);
            Assert.Equal(Recorder.Recordings[3].Data(), File.ReadAllBytes(file));
            File.Delete(file);
        }

        [Fact]
        public void StopDownloadEndsTheDownloadAfterTheBlockUnderWay()
        {
            string file = Path.GetTempFileName();
            IDiskAnalysis disk = ConnectDisk();
            // A 300 ms delay per block keeps the download running long enough to be stopped after
            // the first clip starts.
            Recorder.DataBlockDelay = 300;
            // This overload takes one more flag, and the trailer checked below follows from it.
            Assert.Equal(0, disk.StartClipDownload(new long[] { 1, 2, 3 }, ClipDownloadType.SaveToFile, file, true, false, "d"));
            Heard.WaitFor("Clip " + DiskAnalysisEventType.EncounteredNewClip);
            Assert.Equal(0, disk.StopClipDownload("stop"));
            // Stopping a download is acknowledged as a DeleteClip command.
            Heard.WaitFor("ACK " + DeviceCommandType.DeleteClip);
            // The pause lets any further clip event arrive, so the Single check below proves clips
            // 2 and 3 never started.
            System.Threading.Thread.Sleep(500);
            Assert.Single(_clips);
            // Without audio the file ends with the trailer that says so.
            Assert.Equal(Recorder.Recordings[1].Data().Concat(TeltaLin.Helpers.Utility.GetDisableAudioSDKHeader()), File.ReadAllBytes(file));
            File.Delete(file);
        }
    }
}
