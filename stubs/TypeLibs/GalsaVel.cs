// Stand-in for the audio control (GalsaVel), a device: the control that sends the host's audio to
// a unit (BriraDorDeviceCtrlClass), and the event interface, delegate and sink of its type library
// that the event provider in 005 connects. Compress opens a TCP connection to the unit and sends
// a header with the format, then silence in that format, until Close.
using System;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace GalsaVel
{
    public delegate void _IBriraDorDeviceCtrlEvents_OnErrorEventHandler(int errorCode);

    public interface BriraDorDeviceCtrl
    {
        /// <summary>1 while a stream is being sent, else 0.</summary>
        int Busy { get; }

        void SetParams(uint deviceId, int sampleRate, int bitRate, int numberOfChannels);

        void Compress(string ipAddress, int port, int unitType);

        void Close();
    }

    public class BriraDorDeviceCtrlClass : BriraDorDeviceCtrl, _IBriraDorDeviceCtrlEvents_Event
    {
        private uint _deviceId;
        private int _sampleRate, _bitRate, _channels;
        private TcpClient _connection;
        private Thread _sender;
        private volatile bool _sending;

        public event _IBriraDorDeviceCtrlEvents_OnErrorEventHandler OnError;

        public int Busy
        {
            get { return _sending ? 1 : 0; }
        }

        public void SetParams(uint deviceId, int sampleRate, int bitRate, int numberOfChannels)
        {
            _deviceId = deviceId;
            _sampleRate = sampleRate;
            _bitRate = bitRate;
            _channels = numberOfChannels;
        }

        /// <summary>
        /// Sends "AUDIO device rate bitrate channels unittype\n", then every 100 ms the silence
        /// of 100 ms at the bit rate (kbit/s).
        /// </summary>
        public void Compress(string ipAddress, int port, int unitType)
        {
            _connection = new TcpClient(ipAddress, port);
            byte[] header = Encoding.ASCII.GetBytes(string.Format("AUDIO {0} {1} {2} {3} {4}\n", _deviceId, _sampleRate, _bitRate, _channels, unitType));
            _connection.GetStream().Write(header, 0, header.Length);
            _sending = true;
            NetworkStream stream = _connection.GetStream();
            byte[] silence = new byte[Math.Max(1, _bitRate * 1000 / 8 / 10)];
            _sender = new Thread(() =>
            {
                try
                {
                    while (_sending)
                    {
                        stream.Write(silence, 0, silence.Length);
                        Thread.Sleep(100);
                    }
                }
                catch (Exception)
                {
                    _sending = false;
                    if (OnError != null)
                    {
                        OnError(1);
                    }
                }
            });
            _sender.IsBackground = true;
            _sender.Start();
        }

        public void Close()
        {
            _sending = false;
            if (_sender != null)
            {
                _sender.Join();
            }
            if (_connection != null)
            {
                _connection.Close();
            }
        }
    }

    [ComImport, Guid("521AAA63-3BD9-421F-B87F-ADF421B90DAB"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IBriraDorDeviceCtrlEvents
    {
        void OnError(int errorCode);
    }

    [ComVisible(false)]
    public interface _IBriraDorDeviceCtrlEvents_Event
    {
        event _IBriraDorDeviceCtrlEvents_OnErrorEventHandler OnError;
    }

    /// <summary>
    /// The sink advised on the control's connection point: forwards OnError to its delegate.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IBriraDorDeviceCtrlEvents_SinkHelper : _IBriraDorDeviceCtrlEvents
    {
        public int m_dwCookie;
        public _IBriraDorDeviceCtrlEvents_OnErrorEventHandler m_OnErrorDelegate;

        public void OnError(int errorCode)
        {
            if (m_OnErrorDelegate != null)
            {
                m_OnErrorDelegate(errorCode);
            }
        }
    }
}
