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

        /// <summary>The log: each entry's time and text.</summary>
        public readonly List<KeyValuePair<DateTime, string>> LogEntries = new List<KeyValuePair<DateTime, string>>();
        /// <summary>The last firmware file received.</summary>
        public byte[] Firmware;
        /// <summary>Current alarm, video loss and motion state, bit n for camera n + 1.</summary>
        public long AlarmMap = 0x5, VideoLossMap, MotionMap;
        /// <summary>The last media action: media, action and whether a time range came with it.</summary>
        public string LastMediaAction;
        public long LastKeyCode = -1;

        /// <summary>
        /// The configuration data: 4768 bytes, block n (from 1) at 18 + 16 * (n - 1).
        /// </summary>
        public readonly byte[] Config = new byte[4768];

        /// <summary>The recordings kept on the disks.</summary>
        public readonly List<Recording> Recordings = new List<Recording>();

        /// <summary>
        /// Unit actions as the unit reports them: flags (2 disks/fans changed, 64 event log
        /// available), front switch, alarm history available, camera disk activity and its
        /// cameras, failed fans, failed disks, clock and board flags.
        /// </summary>
        public byte[] UnitActions = { 66, 0, 1, 1, 0, 0, 0, 0x0F, 0, 0, 0, 0x02, 0, 0, 0, 0x08, 0x02 };

        /// <summary>Clients that connected and disconnected: address, time and whether it connected.</summary>
        public readonly List<Tuple<IPAddress, DateTime, bool>> ConnectionHistory = new List<Tuple<IPAddress, DateTime, bool>>();

        /// <summary>Video control requests received: "stream command speed time", or "stream throttle direction".</summary>
        public readonly List<string> VideoCommands = new List<string>();
        /// <summary>PTZ requests received: "camera command speed parameter".</summary>
        public readonly List<string> PtzCommands = new List<string>();
        private int _nextStreamId = 1;

        /// <summary>Milliseconds to wait before answering a data block or mini-header request.</summary>
        public int DataBlockDelay;

        /// <summary>Every request received, as "class/type" in hex, for callers that check.</summary>
        public readonly List<string> Received = new List<string>();

        private TcpListener _listener;
        private readonly List<TcpClient> _clients = new List<TcpClient>();
        private int _connectedClients;
        private readonly List<Session> _sessions = new List<Session>();

        public Recorder()
        {
            DateTime start = DateTime.Now.AddHours(-4);
            string[] texts = { "Power on", "Recording started", "Alarm input 1", "Video loss camera 3", "User admin logged in", "Disk 1 checked" };
            for (int i = 0; i < texts.Length; i++)
            {
                LogEntries.Add(new KeyValuePair<DateTime, string>(start.AddMinutes(30 * i), texts[i]));
            }
            // Network block: 192.168.1.20, port 5000, DHCP on; the unit's name; cameras 1 and 3
            // on; record modes; alarm inputs 2 and 4; users 1 to 3; the video control port.
            new byte[] { 192, 168, 1, 20, 0x13, 0x88, 0x01 }.CopyTo(Config, BlockOffset(1));
            Encoding.ASCII.GetBytes("FRONT DOOR UNIT1").CopyTo(Config, BlockOffset(2));
            Config[BlockOffset(3)] = 0x05;
            Config[BlockOffset(3) + 2] = 0x39;
            Config[BlockOffset(4) + 1] = 0x02;
            Config[BlockOffset(4) + 3] = 0x02;
            Config[BlockOffset(5)] = 0x07;
            Put(Config, BlockOffset(228) + 9, 2, VideoControlPort);
            // What the configuration screens show: camera titles, record and alarm settings,
            // the mail server, the stream address and port, the NTP server.
            for (int camera = 1; camera <= 4; camera++)
            {
                Encoding.ASCII.GetBytes("Camera " + camera).CopyTo(Config, BlockOffset(23 + camera));
            }
            Config[BlockOffset(20) + 1] = 7;
            Config[BlockOffset(20) + 4] = 3;
            Config[BlockOffset(28)] = 5;
            Config[BlockOffset(28) + 7] = 1;
            Config[BlockOffset(29) + 2] = 1;
            Encoding.ASCII.GetBytes("mail.example.net").CopyTo(Config, BlockOffset(34));
            Put(Config, BlockOffset(35) + 5, 2, 8000);
            new byte[] { 127, 0, 0, 1 }.CopyTo(Config, BlockOffset(35) + 7);
            new byte[] { 127, 0, 0, 2 }.CopyTo(Config, BlockOffset(36) + 10);
            // Four cameras recorded an hour each over the last six hours.
            DateTime first = DateTime.Today.AddHours(DateTime.Now.Hour - 6);
            for (int hour = 0; hour < 6; hour++)
            {
                for (int camera = 1; camera <= 4; camera++)
                {
                    int n = Recordings.Count;
                    Recordings.Add(new Recording
                    {
                        Index = n, Camera = camera, Start = first.AddHours(hour), End = first.AddHours(hour + 1).AddSeconds(-1),
                        Alarm = n % 3 == 0, Event = n % 3 != 2, Motion = n % 2 == 0, Protected = n % 5 == 0,
                        Text = n % 4 == 0 ? "ATM " + (1000 + n) : "", Volume = camera <= 2 ? 0 : 1
                    });
                }
            }
        }

        public static int BlockOffset(int block)
        {
            return 18 + 16 * (block - 1);
        }

        public class Recording
        {
            public int Index, Camera, Volume;
            public DateTime Start, End;
            public bool Alarm, Event, Motion, Protected;
            public string Text;

            /// <summary>The recorded bytes of the clip.</summary>
            public byte[] Data()
            {
                byte[] data = new byte[3000 + 100 * Index];
                for (int i = 0; i < data.Length; i++)
                {
                    data[i] = (byte)(i * 7 + Index);
                }
                return data;
            }
        }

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
            Session session = new Session { Stream = stream, Address = ((IPEndPoint)client.Client.RemoteEndPoint).Address };
            lock (_sessions)
            {
                _sessions.Add(session);
            }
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
                lock (_sessions)
                {
                    _sessions.Remove(session);
                }
                if (session.Connected)
                {
                    Interlocked.Decrement(ref _connectedClients);
                    lock (ConnectionHistory)
                    {
                        ConnectionHistory.Add(Tuple.Create(session.Address, DateTime.Now, false));
                    }
                }
                client.Close();
            }
        }

        private class Session
        {
            public NetworkStream Stream;
            public bool Connected;
            public IPAddress Address;
            public long EventMask;
            public List<Recording> SearchLeft = new List<Recording>();
            public Dictionary<int, TcpClient> Streams = new Dictionary<int, TcpClient>();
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
                case 0x0403:
                    // The unit's clock: hour, minute, second, month, day, year - 2000.
                    DateTime now = DateTime.Now;
                    new byte[] { (byte)now.Hour, (byte)now.Minute, (byte)now.Second, (byte)now.Month, (byte)now.Day, (byte)(now.Year - 2000) }
                        .CopyTo(Config, BlockOffset(37) + 4);
                    Reply(session, 0x68, 0x03, (byte[])Config.Clone());
                    break;
                case 0x0404:
                    Array.Copy(payload, Config, Math.Min(payload.Length, Config.Length));
                    Reply(session, 0x68, 0x04, new byte[0]);
                    break;
                case 0x0068:
                case 0x0D00:
                    session.SearchLeft = Search(payload);
                    Reply(session, 0x64, 0x68, SearchBlock(session));
                    break;
                case 0x0005:
                    Reply(session, 0x64, 0x68, SearchBlock(session));
                    break;
                case 0x0600:
                    Reply(session, 0x6A, 0x00, AlarmHistory());
                    break;
                case 0x0601:
                    Reply(session, 0x6A, 0x01, (byte[])UnitActions.Clone());
                    break;
                case 0x0602:
                    Reply(session, 0x6A, 0x02, ConnectionHistoryReply());
                    break;
                case 0x1000:
                    Reply(session, 0x74, 0x00, OpenStream(session, payload));
                    break;
                case 0x1001:
                    CloseStreams(session, payload[0] == 1 ? -1 : (int)Number(payload, 1, 2));
                    Reply(session, 0x74, 0x01, new byte[] { 0 });
                    break;
                case 0x1002:
                    lock (VideoCommands)
                    {
                        VideoCommands.Add(payload[2] == 0xFE ? Number(payload, 0, 2) + " throttle " + payload[3]
                            : Number(payload, 0, 2) + " " + payload[2] + " " + Number(payload, 3, 2) + " " + Number(payload, 5, 4));
                    }
                    Reply(session, 0x74, 0x02, new byte[] { 0, payload[0], payload[1] });
                    break;
                case 0x1006:
                    Reply(session, 0x74, 0x06, new byte[] { 0 });
                    break;
                case 0x0700:
                    lock (PtzCommands)
                    {
                        PtzCommands.Add(payload[0] + " " + payload[1] + " " + payload[2] + " " + payload[3]);
                    }
                    break;
                case 0x0A00:
                    Reply(session, 0x6E, 0x00, VolumeReply());
                    break;
                case 0x0A04:
                    Thread.Sleep(DataBlockDelay);
                    Reply(session, 0x64, 0x00, MiniHeaders(payload[0]));
                    break;
                case 0x1003:
                    Thread.Sleep(DataBlockDelay);
                    Reply(session, 0x74, 0x03, DataBlock(Number(payload, 0, 4)));
                    break;
                case 0x1013:
                    Reply(session, 0x74, 0x13, AdvancedStatusReply());
                    break;
                case 0x1005:
                    Reply(session, 0x74, 0x05, LogReply(payload));
                    break;
                case 0x100A:
                    // Reboot: the answer, then the connection drops.
                    Reply(session, 0x74, 0x0A, new byte[0]);
                    session.Stream.Close();
                    break;
                case 0x1009:
                    Reply(session, 0x74, 0x09, FirmwareReply(payload));
                    break;
                case 0x1008:
                    session.EventMask = Number(payload, 0, 4);
                    Reply(session, 0x74, 0x08, new byte[0]);
                    if (session.EventMask != 0)
                    {
                        // The cameras with something active are reported at once.
                        SendEvents(session, AlarmMap | VideoLossMap | MotionMap);
                    }
                    break;
                case 0x1014:
                    LastMediaAction = payload[0] + "/" + payload[1] + "/" + (payload[2] == 1 ? "range" : "all");
                    Reply(session, 0x74, 0x14, new byte[] { 0 });
                    break;
                case 0x0402:
                    LastKeyCode = Number(payload, 0, 4);
                    Reply(session, 0x68, 0x02, new byte[0]);
                    break;
                case 0x100B:
                    Reply(session, 0x74, 0x0B, SnapshotReply(Number(payload, 0, 4)));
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
                lock (ConnectionHistory)
                {
                    ConnectionHistory.Add(Tuple.Create(session.Address, DateTime.Now, true));
                }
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
        /// The log entries asked for, as text lines: by time range (flag, start, end) or by count
        /// from an index. Layout: a 4-byte marker (FF FF FF FF when no entries follow the last one
        /// sent), the text length + 8, the index of the next entry, the text length, the text.
        /// </summary>
        private byte[] LogReply(byte[] request)
        {
            bool byTime = request[0] == 1;
            long start = Number(request, 1, 4), end = Number(request, 5, 4);
            long count = Number(request, 9, 4), index = Number(request, 13, 4);
            StringBuilder text = new StringBuilder();
            long next = index;
            for (int i = 0; i < LogEntries.Count; i++)
            {
                long time = Seconds(LogEntries[i].Key);
                bool wanted = byTime ? time >= start && time <= end : i >= index && i < index + count;
                if (wanted)
                {
                    text.AppendFormat("{0:yyyy-MM-dd HH:mm:ss} {1}\n", LogEntries[i].Key, LogEntries[i].Value);
                    next = i + 1;
                }
            }
            byte[] bytes = Encoding.ASCII.GetBytes(text.ToString());
            byte[] data = new byte[16 + bytes.Length];
            Put(data, 0, 4, next >= LogEntries.Count ? 0xFFFFFFFF : 0);
            Put(data, 4, 4, bytes.Length + 8);
            Put(data, 8, 4, next);
            Put(data, 12, 4, bytes.Length);
            bytes.CopyTo(data, 16);
            return data;
        }

        /// <summary>
        /// Keeps the file and answers its length, a byte sum and the result code at byte 8
        /// (0: upgraded; 1: the file was empty and the unit was only reset).
        /// </summary>
        private byte[] FirmwareReply(byte[] file)
        {
            Firmware = file;
            long sum = 0;
            foreach (byte b in file)
            {
                sum += b;
            }
            byte[] data = new byte[9];
            Put(data, 0, 4, file.Length);
            Put(data, 4, 4, sum);
            data[8] = (byte)(file.Length == 0 ? 1 : 0);
            return data;
        }

        /// <summary>
        /// An I-frame of each camera at the time asked: the camera count, then per camera its
        /// index, the frame length and the frame.
        /// </summary>
        private byte[] SnapshotReply(long seconds)
        {
            MemoryStream data = new MemoryStream();
            data.WriteByte(Channels);
            for (int camera = 0; camera < Channels; camera++)
            {
                byte[] frame = SnapshotFrame(camera, seconds);
                byte[] entry = new byte[5 + frame.Length];
                entry[0] = (byte)camera;
                Put(entry, 1, 4, frame.Length);
                frame.CopyTo(entry, 5);
                data.Write(entry, 0, entry.Length);
            }
            return data.ToArray();
        }

        public static byte[] SnapshotFrame(int camera, long seconds)
        {
            return Encoding.ASCII.GetBytes(string.Format("IFRAME camera {0} at {1}", camera + 1, seconds));
        }

        /// <summary>
        /// Changes the state of one camera and reports it to the subscribed clients.
        /// kind: 0 alarm, 1 video loss, 3 motion.
        /// </summary>
        public void SetEvent(int kind, int camera, bool on)
        {
            long bit = 1L << (camera - 1);
            if (kind == 0) AlarmMap = on ? AlarmMap | bit : AlarmMap & ~bit;
            if (kind == 1) VideoLossMap = on ? VideoLossMap | bit : VideoLossMap & ~bit;
            if (kind == 3) MotionMap = on ? MotionMap | bit : MotionMap & ~bit;
            lock (_sessions)
            {
                foreach (Session session in _sessions)
                {
                    SendEvents(session, bit);
                }
            }
        }

        /// <summary>
        /// An asynchronous status frame (69/03) with an event per kind the client subscribed to
        /// (alarm 2, video loss 1, motion 8): kind, length 8, the state map and the cameras it
        /// covers.
        /// </summary>
        private void SendEvents(Session session, long cameras)
        {
            List<byte[]> events = new List<byte[]>();
            if ((session.EventMask & 2) != 0) events.Add(Event(0, AlarmMap, cameras));
            if ((session.EventMask & 1) != 0) events.Add(Event(1, VideoLossMap, cameras));
            if ((session.EventMask & 8) != 0) events.Add(Event(3, MotionMap, cameras));
            if (events.Count == 0)
            {
                return;
            }
            byte[] data = new byte[2 + 12 * events.Count];
            Put(data, 0, 2, events.Count);
            for (int i = 0; i < events.Count; i++)
            {
                events[i].CopyTo(data, 2 + 12 * i);
            }
            Reply(session, 0x69, 0x03, data);
        }

        private byte[] Event(int kind, long state, long cameras)
        {
            byte[] e = new byte[12];
            Put(e, 0, 2, kind);
            Put(e, 2, 2, 8);
            Put(e, 4, 4, state);
            Put(e, 8, 4, cameras & ((1L << Channels) - 1));
            return e;
        }

        /// <summary>
        /// The recordings a search asks for: type (1 events, 2 alarms, 4 motion, 8 text), the
        /// time range flag, start and end, the camera mask, then for a motion search the grid and
        /// for a text search the text.
        /// </summary>
        private List<Recording> Search(byte[] request)
        {
            int type = request[0];
            bool byTime = request[1] == 1;
            long start = Number(request, 2, 4), end = Number(request, 6, 4), cameras = Number(request, 10, 4);
            string text = type == 8 ? Encoding.ASCII.GetString(request, 14, request.Length - 14) : null;
            return Recordings.FindAll(r =>
                (!byTime || (Seconds(r.End) >= start && Seconds(r.Start) <= end)) &&
                (cameras & (1L << (r.Camera - 1))) != 0 &&
                (type == 1 ? r.Event : type == 2 ? r.Alarm : type == 4 ? r.Motion : type == 8 ? r.Text.Contains(text) : true));
        }

        /// <summary>
        /// The next ten results: the count, a spare byte, then 520 bytes each: clip index, field,
        /// protection (1 open, 2 protected), camera map, start, end, text length and text.
        /// </summary>
        private byte[] SearchBlock(Session session)
        {
            List<Recording> block = session.SearchLeft.GetRange(0, Math.Min(10, session.SearchLeft.Count));
            session.SearchLeft.RemoveRange(0, block.Count);
            byte[] data = new byte[2 + 520 * block.Count];
            data[0] = (byte)block.Count;
            for (int i = 0; i < block.Count; i++)
            {
                int at = 2 + 520 * i;
                Put(data, at, 4, block[i].Index);
                data[at + 5] = (byte)(block[i].Protected ? 2 : 1);
                Put(data, at + 6, 4, 1L << (block[i].Camera - 1));
                Put(data, at + 10, 4, Seconds(block[i].Start));
                Put(data, at + 14, 4, Seconds(block[i].End));
                Put(data, at + 18, 2, block[i].Text.Length);
                Encoding.ASCII.GetBytes(block[i].Text).CopyTo(data, at + 20);
            }
            return data;
        }

        /// <summary>
        /// The alarm records, one per recording with an alarm: connection type, video format,
        /// record length (49), a spare byte, then per record the camera, its title (16 bytes from
        /// byte 2), clip index (18), alarm mask (22), flags (33: 1 alarm), alarm time (34) and
        /// image count (46).
        /// </summary>
        private byte[] AlarmHistory()
        {
            List<Recording> alarms = Recordings.FindAll(r => r.Alarm);
            byte[] data = new byte[4 + 49 * alarms.Count];
            data[0] = 6;
            data[2] = 49;
            for (int i = 0; i < alarms.Count; i++)
            {
                int at = 4 + 49 * i;
                data[at] = (byte)alarms[i].Camera;
                Encoding.ASCII.GetBytes("Camera " + alarms[i].Camera).CopyTo(data, at + 2);
                Put(data, at + 18, 4, alarms[i].Index);
                Put(data, at + 22, 4, 1L << alarms[i].Camera);
                data[at + 33] = 0x01;
                Put(data, at + 34, 4, Seconds(alarms[i].Start));
                data[at + 46] = 3;
            }
            return data;
        }

        /// <summary>
        /// The count, then 9 bytes per entry: the client's address, the time, and the state
        /// (1 connected, 4 normal connection).
        /// </summary>
        private byte[] ConnectionHistoryReply()
        {
            lock (ConnectionHistory)
            {
                byte[] data = new byte[1 + 9 * ConnectionHistory.Count];
                data[0] = (byte)ConnectionHistory.Count;
                for (int i = 0; i < ConnectionHistory.Count; i++)
                {
                    ConnectionHistory[i].Item1.GetAddressBytes().CopyTo(data, 1 + 9 * i);
                    Put(data, 5 + 9 * i, 4, Seconds(ConnectionHistory[i].Item2));
                    data[9 + 9 * i] = (byte)((ConnectionHistory[i].Item3 ? 1 : 0) | 4);
                }
                return data;
            }
        }

        /// <summary>
        /// Opens a stream: stream type, camera, destination port (2 bytes) and address (4). The
        /// reply gives "opened", the stream's ID and its port. The stream goes to the destination
        /// as one text line per stream over TCP, where something listens there.
        /// </summary>
        private byte[] OpenStream(Session session, byte[] request)
        {
            int id = Interlocked.Increment(ref _nextStreamId);
            int port = (int)Number(request, 2, 2);
            IPAddress destination = new IPAddress(new[] { request[4], request[5], request[6], request[7] });
            try
            {
                TcpClient video = new TcpClient();
                video.Connect(destination, port);
                byte[] line = Encoding.ASCII.GetBytes(string.Format("STREAM {0} camera {1} type {2}\n", id, request[1] + 1, request[0]));
                video.GetStream().Write(line, 0, line.Length);
                lock (session.Streams)
                {
                    session.Streams[id] = video;
                }
            }
            catch (SocketException)
            {
            }
            byte[] data = new byte[5];
            data[0] = 1;
            Put(data, 1, 2, id);
            Put(data, 3, 2, port);
            return data;
        }

        private static void CloseStreams(Session session, int id)
        {
            lock (session.Streams)
            {
                foreach (int stream in new List<int>(session.Streams.Keys))
                {
                    if (id == -1 || stream == id)
                    {
                        session.Streams[stream].Close();
                        session.Streams.Remove(stream);
                    }
                }
            }
        }

        /// <summary>
        /// Per volume: the data blocks it holds, its oldest and newest time; then one spare byte.
        /// </summary>
        private byte[] VolumeReply()
        {
            byte[] data = new byte[2 * 12 + 1];
            for (int volume = 0; volume < 2; volume++)
            {
                List<Recording> clips = Recordings.FindAll(r => r.Volume == volume);
                Put(data, volume * 12, 4, clips.Count);
                Put(data, volume * 12 + 4, 4, Seconds(clips[0].Start));
                Put(data, volume * 12 + 8, 4, Seconds(clips[clips.Count - 1].End));
            }
            return data;
        }

        /// <summary>
        /// The 32-byte mini-header of each clip on the volume: session, start and end time, clip
        /// index, camera and alarm/event flags, text flag and size, motion and protection flags.
        /// </summary>
        private byte[] MiniHeaders(int volume)
        {
            List<Recording> clips = Recordings.FindAll(r => r.Volume == volume);
            byte[] data = new byte[32 * clips.Count];
            for (int i = 0; i < clips.Count; i++)
            {
                Recording r = clips[i];
                int at = 32 * i;
                Put(data, at, 4, Seconds(r.Start));
                Put(data, at + 4, 4, Seconds(r.Start));
                Put(data, at + 8, 4, Seconds(r.End));
                Put(data, at + 14, 4, r.Index);
                data[at + 18] = (byte)((r.Camera << 3) | (r.Alarm ? 4 : 0) | (r.Event ? 2 : 0));
                data[at + 19] = (byte)((r.Text != "" ? 0x80 : 0) | (r.Data().Length / 65536 + 1));
                data[at + 24] = (byte)((r.Motion ? 0x08 : 0) | (r.Protected ? 0x80 : 0));
            }
            return data;
        }

        /// <summary>
        /// A clip's data: its index, then its bytes (none for a clip it does not have).
        /// </summary>
        private byte[] DataBlock(long index)
        {
            byte[] clip = index >= 0 && index < Recordings.Count ? Recordings[(int)index].Data() : new byte[0];
            byte[] data = new byte[4 + clip.Length];
            Put(data, 0, 4, index);
            clip.CopyTo(data, 4);
            return data;
        }

        /// <summary>
        /// A single configuration block: its number, then its 16 bytes; the video control block
        /// (228) holds the video control port at reply offsets 10-11.
        /// </summary>
        private byte[] BlockReply(byte blockNumber)
        {
            byte[] data = new byte[17];
            data[0] = blockNumber;
            Array.Copy(Config, BlockOffset(blockNumber), data, 1, 16);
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
                try
                {
                    session.Stream.Write(frame, 0, frame.Length);
                }
                catch (IOException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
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
