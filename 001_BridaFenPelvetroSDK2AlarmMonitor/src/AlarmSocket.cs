/*
 * Adapts the TeltaLin plug-in's TCP client for the alarm monitor and builds the request frames the
 * monitor sends. Each frame the plug-in receives is repackaged as a SocketMessage and raised
 * again, client events pass through unchanged, and client exceptions are only logged.
 * AlarmRequestProcessor passes each request's bytes straight to the wrapper's SendData, and
 * ProtocolRawData supplies those bytes. The handlers are attached in the constructor, so
 * forwarding works from the moment a TCPClient exists.
 */
using System;
using System.Net;
using BridaFen.PelvetroSDK2.TeltaLin.Helpers;
using BridaFen.PelvetroSDK2.TeltaLin.Messages;
using Logging = BridaFen.PelvetroSDK2.Utilities.Logging;

namespace BridaFen.PelvetroSDK2.AlarmMonitor
{
    /// <summary>
    /// One frame from the recorder: class, type and payload.
    /// </summary>
    internal class SocketMessage
    {
        public byte MessageClass;
        public byte MessageType;
        public byte[] MessageData;
    }

    /// <summary>
    /// The alarm monitor's view of the TeltaLin plug-in's TCP client, which does the connecting,
    /// sending and frame splitting.
    /// </summary>
    internal class TCPClient
    {
        private readonly TeltaLin.TCPClient _client = new TeltaLin.TCPClient();

        internal event Action<SocketMessage> DataReceived;

        internal event EventDelegate OnTCPClientEvent;

        public TCPClient()
        {
            // The subscriber check runs on every frame, so frames that arrive while nothing is
            // subscribed are dropped, not held.
            _client.DataReceived += m =>
            {
                if (DataReceived != null)
                {
                    DataReceived(new SocketMessage { MessageClass = m.ResponseMessageClass, MessageType = m.ResponseMessageType, MessageData = m.MessageData });
                }
            };
            _client.OnTCPClientEvent += (i, message, localip) =>
            {
                if (OnTCPClientEvent != null)
                {
                    OnTCPClientEvent(i, message, localip);
                }
            };
            // Exceptions are written to the log at Error level and go no further, so nothing
            // reaches this wrapper's subscribers.
            _client.OnTCPClientException += (e, message, type) =>
                Utility.Logging.Add(Logging.VerboseLevel.Error, e, message);
        }

        public IPAddress RemoteHost { get; private set; }

        public void Connect(IPAddress address, int port)
        {
            // The address is recorded before the connect call, so RemoteHost keeps it even when
            // connecting throws.
            RemoteHost = address;
            _client.Connect(address, port);
        }

        public void Disconnect()
        {
            _client.Disconnect();
        }

        public void SendData(byte[] data)
        {
            _client.SendData(data);
        }
    }

    internal class AlarmRequestProcessor
    {
        private readonly TCPClient _socket;

        internal AlarmRequestProcessor(AlarmConnection connection, TCPClient socket)
        {
            _socket = socket;
        }

        internal void ProcessRequest(byte[] request)
        {
            _socket.SendData(request);
        }
    }

    /// <summary>
    /// The alarm monitor's requests, framed like the plug-in's: FF FF, class, type, payload
    /// length (4 bytes), payload. The connect asks for an alarm connection (priority 6) with no
    /// password.
    /// </summary>
    internal static class ProtocolRawData
    {
        /// <summary>
        /// Bytes 4 to 7 carry the payload length, most significant byte first, but only byte 7 is
        /// written, so a length fits only up to 255. For example, the connection request's
        /// five-byte payload gives a 13-byte frame: FF FF 05 00 00 00 00 05 06 00 00 00 00.
        /// </summary>
        private static byte[] Frame(byte requestClass, byte requestType, params byte[] payload)
        {
            byte[] frame = new byte[8 + payload.Length];
            frame[0] = 0xFF;
            frame[1] = 0xFF;
            frame[2] = requestClass;
            frame[3] = requestType;
            frame[7] = (byte)payload.Length;
            payload.CopyTo(frame, 8);
            return frame;
        }

        /// <summary>
        /// Each getter builds a new array, so a caller may change what it gets without affecting
        /// later requests.
        /// </summary>
        internal static byte[] ConnectionRequestofSpecificPriorityAndType
        {
            get { return Frame(0x05, 0x00, 6, 0, 0, 0, 0); }
        }

        /// <summary>
        /// With no payload the frame is just the 8-byte header: FF FF 05 01 00 00 00 00.
        /// </summary>
        internal static byte[] StatusRequest
        {
            get { return Frame(0x05, 0x01); }
        }

        internal static byte[] AlarmHistoryRequest
        {
            get { return Frame(0x06, 0x00); }
        }

        internal static byte[] UnitActionRequest
        {
            get { return Frame(0x06, 0x01); }
        }

        internal static byte[] ConnectionHistoryRequest
        {
            get { return Frame(0x06, 0x02); }
        }
    }
}
