// Stand-in for the video recorder (a device) that the TeltaLin plug-in talks to. It listens on
// loopback, decodes the request frames (FF FF class type length(4) payload, numbers most
// significant byte first, times as seconds since 1 Jan 1960) and answers each from its own small
// state with the reply frame the plug-in parses.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace RecorderStandIn
{
    public class Recorder
    {
        public static readonly DateTime Epoch = new DateTime(1960, 1, 1);

        public string Model = "PelvetroDec16";
        /// <summary>Model family byte of the connect reply: 133 is the 16-channel family.</summary>
        public byte Family = 133;
        public byte FirmwareMajor = 1, FirmwareMinor = 46;
        public char FirmwareLetter = 'I';
        public string Serial = "SN-0042-1107";
        public byte[] Mac = { 0x00, 0x1A, 0x2B, 0x3C, 0x4D, 0x5E };
        public byte Channels = 16;
        public string Password = "";
        /// <summary>When set, requests are read and never answered.</summary>
        public bool Mute;
        public int VideoControlPort = 5858;
        public DateTime BootTime = DateTime.Now.AddHours(-5);
        public Action<string> Log = delegate { };

        /// <summary>Every request received, as "class/type" in hex, for callers that check.</summary>
        public readonly List<string> Received = new List<string>();

        private TcpListener _listener;
        private readonly List<TcpClient> _clients = new List<TcpClient>();
        private int _connectedClients;

        public int Port
        {
            get { return ((IPEndPoint)_listener.LocalEndpoint).Port; }
        }

        /// <summary>
        /// Listens on 127.0.0.1:port (0 picks a free port).
        /// </summary>
        public void Start(int port)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            new Thread(AcceptLoop) { IsBackground = true, Name = "recorder accept" }.Start();
        }

        public void Stop()
        {
            _listener.Stop();
            lock (_clients)
            {
                foreach (TcpClient client in _clients)
                {
                    client.Close();
                }
            }
        }

        private void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    TcpClient client = _listener.AcceptTcpClient();
                    lock (_clients)
                    {
                        _clients.Add(client);
                    }
                    new Thread(() => Serve(client)) { IsBackground = true, Name = "recorder client" }.Start();
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void Serve(TcpClient client)
        {
            NetworkStream stream = client.GetStream();
            Session session = new Session { Stream = stream };
            try
            {
                byte[] header = new byte[8];
                while (ReadFully(stream, header))
                {
                    byte[] payload = new byte[Number(header, 4, 4)];
                    if (header[0] != 0xFF || header[1] != 0xFF || !ReadFully(stream, payload))
                    {
                        break;
                    }
                    string name = header[2].ToString("X2") + "/" + header[3].ToString("X2");
                    lock (Received)
                    {
                        Received.Add(name);
                    }
                    Log("request " + name + " (" + payload.Length + " bytes)");
                    if (!Mute)
                    {
                        Handle(session, header[2], header[3], payload);
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            finally
            {
                if (session.Connected)
                {
                    Interlocked.Decrement(ref _connectedClients);
                }
                client.Close();
            }
        }

        private class Session
        {
            public NetworkStream Stream;
            public bool Connected;
        }

        /// <summary>
        /// Answers one request: the reply class and type are those the plug-in's message mapping
        /// pairs with the request.
        /// </summary>
        private void Handle(Session session, byte requestClass, byte requestType, byte[] payload)
        {
            switch ((requestClass << 8) | requestType)
            {
                case 0x0500:
                    Reply(session, 0x69, 0x00, ConnectReply(session, payload));
                    break;
                case 0x0501:
                    Reply(session, 0x69, 0x01, StatusReply());
                    break;
                case 0x0400:
                    Reply(session, 0x68, 0x00, BlockReply(payload[0]));
                    break;
                case 0x1013:
                    Reply(session, 0x74, 0x13, AdvancedStatusReply());
                    break;
                default:
                    Log("no answer for " + requestClass.ToString("X2") + "/" + requestType.ToString("X2"));
                    break;
            }
        }

        /// <summary>
        /// Accept byte, two reserved bytes and the model family. A wrong password is refused
        /// with accept byte 0.
        /// </summary>
        private byte[] ConnectReply(Session session, byte[] payload)
        {
            bool accepted = Number(payload, 1, 4) == EncodePassword(Password);
            if (accepted && !session.Connected)
            {
                session.Connected = true;
                Interlocked.Increment(ref _connectedClients);
            }
            return new byte[] { (byte)(accepted ? 1 : 0), 0, 0, Family };
        }

        /// <summary>
        /// The numeric form of a password on the wire: a 32-bit hash of its characters.
        /// </summary>
        public static long EncodePassword(string password)
        {
            uint code = 0;
            foreach (char c in password ?? "")
            {
                code = unchecked(code * 31 + c);
            }
            return code;
        }

        /// <summary>
        /// Status reply, layout version 0x84, 152 bytes.
        /// </summary>
        private byte[] StatusReply()
        {
            byte[] data = new byte[152];
            DateTime now = DateTime.Now;
            data[0] = 0x84;
            data[1] = 1;
            Put(data, 2, 4, 3600);
            Put(data, 6, 4, 7200);
            Put(data, 19, 4, Seconds(now));
            // The 16-channel family reports the power-on time, the others the time since then.
            Put(data, 23, 4, Family == 133 ? Seconds(BootTime) : (long)(now - BootTime).TotalSeconds);
            data[27] = FirmwareMajor;
            data[28] = FirmwareMinor;
            Put(data, 31, 4, 500);
            Put(data, 35, 4, 0x5);
            Encoding.ASCII.GetBytes(Model).CopyTo(data, 52);
            Encoding.ASCII.GetBytes(Serial).CopyTo(data, 72);
            Mac.CopyTo(data, 92);
            data[99] = Channels;
            data[104] = (byte)_connectedClients;
            data[151] = (byte)FirmwareLetter;
            return data;
        }

        /// <summary>
        /// Advanced status: health, temperatures, disks, fans, days stored, DHCP and DDNS, the
        /// recorded range and, at byte 63, the user count.
        /// </summary>
        private byte[] AdvancedStatusReply()
        {
            byte[] data = new byte[64];
            data[12] = 0;
            data[13] = 41;
            for (int disk = 0; disk < 4; disk++)
            {
                data[14 + disk] = (byte)(35 + disk);
                data[18 + disk] = (byte)(disk == 3 ? 3 : 0);
            }
            data[27] = 0;
            data[28] = 30;
            data[33] = 2;
            Put(data, 38, 4, Seconds(DateTime.Now.AddDays(-30)));
            Put(data, 42, 4, Seconds(DateTime.Now));
            data[63] = 4;
            return data;
        }

        /// <summary>
        /// A single configuration block: its number, then its bytes; the video control block
        /// holds the video control port at offsets 10-11.
        /// </summary>
        private byte[] BlockReply(byte blockNumber)
        {
            byte[] data = new byte[17];
            data[0] = blockNumber;
            if (blockNumber == 228)
            {
                Put(data, 10, 2, VideoControlPort);
            }
            return data;
        }

        #region Frames and numbers

        private void Reply(Session session, byte replyClass, byte replyType, byte[] payload)
        {
            byte[] frame = new byte[8 + payload.Length];
            frame[0] = 0xFF;
            frame[1] = 0xFF;
            frame[2] = replyClass;
            frame[3] = replyType;
            Put(frame, 4, 4, payload.Length);
            payload.CopyTo(frame, 8);
            lock (session)
            {
                session.Stream.Write(frame, 0, frame.Length);
            }
            Log("reply " + replyClass.ToString("X2") + "/" + replyType.ToString("X2") + " (" + payload.Length + " bytes)");
        }

        public static long Seconds(DateTime time)
        {
            return (long)(time - Epoch).TotalSeconds;
        }

        public static void Put(byte[] data, int offset, int count, long value)
        {
            for (int i = offset + count - 1; i >= offset; i--, value >>= 8)
            {
                data[i] = (byte)value;
            }
        }

        public static long Number(byte[] data, int offset, int count)
        {
            long value = 0;
            for (int i = 0; i < count; i++)
            {
                value = (value << 8) | data[offset + i];
            }
            return value;
        }

        private static bool ReadFully(Stream stream, byte[] buffer)
        {
            int read = 0;
            while (read < buffer.Length)
            {
                int n = stream.Read(buffer, read, buffer.Length - read);
                if (n <= 0)
                {
                    return false;
                }
                read += n;
            }
            return true;
        }

        #endregion
    }
}
