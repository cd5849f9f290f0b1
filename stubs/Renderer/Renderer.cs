// Stand-in for the video renderer (the display control a host joins to each video stream of
// the TeltaLin plug-in): it answers the stream's requests through IStreamComms as a display
// control does, listens on the port it is asked to build its graph on, writes a recording file
// when asked, and reports each request and the stream data it receives.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using BridaFen.PelvetroSDK2.TeltaLin;

namespace RendererStandIn
{
    public class Renderer
    {
        private readonly IStreamComms _stream;
        private readonly Action<string> _report;
        private TcpListener _listener;
        private FileStream _recording;
        private long _recorded;

        /// <summary>The playout time it reports when asked for its time stamp.</summary>
        public long PlayoutTime = 1000;

        public Renderer(IStreamComms stream, Action<string> report)
        {
            _stream = stream;
            _report = report;
            clsStreamCOMEventSource events = stream.GetEventObject();
            events.GenEvent += OnEvent;
            events.GenEventNew += OnEventNew;
            events.GenEventPlayback += (command, value1, value2) =>
            {
                _report("renderer: " + command + " " + value1 + " " + value2);
                if (command == ISSCCommand.GetTimeStamp)
                {
                    _stream.GenFunctionLong(ISSCCommand.GetTimeStamp, PlayoutTime, 0);
                }
            };
            events.GenEventRecordParams += (command, path, begin, end, audio) => _report("renderer: " + command + " " + path);
        }

        private void OnEvent(ISSCCommand command, int value1, int value2)
        {
            _report("renderer: " + command + " " + value1 + " " + value2);
            switch (command)
            {
                case ISSCCommand.BuildGraph:
                    _stream.GenFunction(ISSCCommand.IsInterfaceValid, 0, 0);
                    Listen(value1);
                    _stream.GenFunction(ISSCCommand.BuildGraphResult, 1, value1);
                    break;
                case ISSCCommand.StreamIsBeingClosed:
                    if (_listener != null)
                    {
                        _listener.Stop();
                        _listener = null;
                    }
                    break;
            }
        }

        private void OnEventNew(ISSCCommand command, string value1, string value2)
        {
            _report("renderer: " + command + " " + value1 + " " + value2);
            switch (command)
            {
                case ISSCCommand.StartRecordingToFile:
                    _recording = new FileStream(value1, FileMode.Create);
                    _recorded = 0;
                    _stream.GenFunction(ISSCCommand.StartRecordingToFile, 0, 0);
                    break;
                case ISSCCommand.StopRecordingToFile:
                    if (_recording != null)
                    {
                        _recording.Close();
                        _recording = null;
                    }
                    _stream.GenFunction(ISSCCommand.RecordingComplete, (int)_recorded, 0);
                    break;
            }
        }

        /// <summary>
        /// The display side asks the recorder to hold back (pause) or resume the stream.
        /// </summary>
        public void Throttle(bool pause)
        {
            _stream.GenFunction(pause ? ISSCCommand.PauseStream : ISSCCommand.UnPauseStream, 0, 0);
        }

        private void Listen(int port)
        {
            TcpListener listener = new TcpListener(IPAddress.Any, port);
            listener.Start();
            _listener = listener;
            new Thread(() =>
            {
                try
                {
                    using (TcpClient video = listener.AcceptTcpClient())
                    {
                        byte[] buffer = new byte[4096];
                        int read;
                        while ((read = video.GetStream().Read(buffer, 0, buffer.Length)) > 0)
                        {
                            _report("renderer: received " + Encoding.ASCII.GetString(buffer, 0, read).Trim());
                            FileStream recording = _recording;
                            if (recording != null)
                            {
                                recording.Write(buffer, 0, read);
                                _recorded += read;
                            }
                        }
                    }
                }
                catch (SocketException)
                {
                }
                catch (ObjectDisposedException)
                {
                }
            }) { IsBackground = true }.Start();
        }
    }
}
