/*
 * Logs the wavelet video callbacks of one numbered input through Program.Print: each wavelet's
 * camera, field, timestamp and size, each audio block's size, and the stream's close. Between
 * OnStartRecording and OnStopRecording it also appends each wavelet's raw bytes to the file at the
 * path the record parameters give. _file is the state these callbacks share, and a lock on the
 * instance keeps a wavelet write from overlapping the file's creation or disposal.
 */
using System.IO;
using BridaFen.PelvetroSDK2.API;

namespace Example
{
    /// <summary>
    /// The host's part of a wavelet video input (IWaveletEvent): prints each wavelet and audio
    /// block it is handed, and while a recording runs writes the wavelets into its file.
    /// </summary>
    public class WaveletHost : IWaveletEvent
    {
        private readonly int _input;
        /// <summary>
        /// Null outside a recording; while it is set, each wavelet is written to it.
        /// </summary>
        private FileStream _file;

        public WaveletHost(int input)
        {
            _input = input;
        }

        public void OnNewWavelet(IWaveletEventArgs wavelet)
        {
            Program.Print("wavelet input=" + _input + " camera=" + wavelet.CameraID + " field=" + wavelet.FieldNumber +
                " time=" + wavelet.TimeStamp + " bytes=" + wavelet.WaveletInfo.Length);
            lock (this)
            {
                if (_file != null)
                {
                    // Only the wavelet bytes are written, with no length or timestamp, so the file
                    // holds the wavelets back to back.
                    _file.Write(wavelet.WaveletInfo, 0, wavelet.WaveletInfo.Length);
                }
            }
        }

        public void OnAudioData(byte[] audioData)
        {
            Program.Print("audio input=" + _input + " bytes=" + audioData.Length);
        }

        public void OnStreamClosed()
        {
            Program.Print("stream closed input=" + _input);
        }

        public void OnStartRecording(IRecordParams recordingCriteria)
        {
            lock (this)
            {
                // FileMode.Create replaces any existing file at that path.
                _file = new FileStream(recordingCriteria.PFilepath, FileMode.Create);
            }
            Program.Print("recording started input=" + _input + " file=" + recordingCriteria.PFilepath);
        }

        public void OnStopRecording()
        {
            lock (this)
            {
                // The length is read before Dispose and is the total of all wavelet bytes written
                // since the start.
                Program.Print("recording stopped input=" + _input + " bytes=" + _file.Length);
                _file.Dispose();
                _file = null;
            }
        }
    }
}
