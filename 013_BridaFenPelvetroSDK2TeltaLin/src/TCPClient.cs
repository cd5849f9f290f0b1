/*
 * Runs an asynchronous TCP connection and splits its incoming byte stream into framed device
 * messages. Connect only stores the endpoint and queues StartNewClient on the thread pool, which
 * connects and waits for ConnectCallback before starting the BeginReceive/ReceiveCallback loop.
 * Each received chunk is appended to _memoryStreamObj and parsed by ProcessMessagesInStream2 into
 * SocketMessage objects, which are raised through DataReceived on the receive thread. SendData
 * waits on _sendDone, which SendCallback sets. Failures are reported through OnTCPClientException,
 * except those that follow Disconnect, which the _disconnecting flag silences.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.IO;
using System.Diagnostics;
using BridaFen.PelvetroSDK2.TeltaLin.Helpers;
using BridaFen.PelvetroSDK2.TeltaLin.Messages;

namespace BridaFen.PelvetroSDK2.TeltaLin
{
    class TCPClient
    {
        #region Events

        /// <summary>
        /// The three event accessors change their delegate fields under lock(this), so subscribing
        /// while a callback fires does not lose a handler; raising an event reads the field without
        /// the lock.
        /// </summary>
        private Action<SocketMessage> _messageReceived;
        internal event Action<SocketMessage> DataReceived
        {
            add
            {
                lock (this)
                {
                    _messageReceived += value;
                }
            }
            remove
            {
                lock (this)
                {
                    _messageReceived -= value;
                }
            }
        }

        private ExceptionDelgate _exceptionDelegate;
        internal event ExceptionDelgate OnTCPClientException
        {
            add
            {
                lock (this)
                {
                    _exceptionDelegate += value;
                }
            }
            remove
            {
                lock (this)
                {
                    _exceptionDelegate -= value;
                }
            }
        }

        private EventDelegate _eventDelegate;

        internal event EventDelegate OnTCPClientEvent
        {
            add
            {
                lock (this)
                {
                    _eventDelegate += value;
                }
            }
            remove
            {
                lock (this)
                {
                    _eventDelegate -= value;
                }
            }
        }

        /// <summary>
        /// port and _newIPAddress are set by Connect or by RemoteHost and RemotePort, and
        /// StartNewClient reads them when it builds the remote endpoint.
        /// </summary>
        private int port;
        private bool _disconnecting;
        IPAddress _newIPAddress;
        /// <summary>
        /// Replaced with a new socket on each connect attempt; null until the first attempt runs on
        /// the pool thread.
        /// </summary>
        Socket _localclient;

        #endregion

        /// <summary>
        /// Holds received bytes: its Position marks the end of the written data, and
        /// static_ProcessMessagesInStream2_StartReadPos marks the first byte not yet parsed.
        /// </summary>
        private MemoryStream _memoryStreamObj = new MemoryStream();

        // Thread signal.
        private ManualResetEvent _connectDone =
            new ManualResetEvent(false);
        private ManualResetEvent _sendDone =
            new ManualResetEvent(false);
        private ManualResetEvent _receiveDone =
            new ManualResetEvent(false);
        

        public TCPClient()
        {
        }

        public IPAddress RemoteHost
        {
            set { this._newIPAddress = value; }
        }

        public int RemotePort
        {
            set { this.port = value; }
        }

        /// <summary>
        /// Throws NullReferenceException if read before the pool thread started by Connect has
        /// created the socket.
        /// </summary>
        public bool State
        {
            get
            {
                return _localclient.Connected;
            }
        }

        /// <summary>
        /// Returns at once; the connect runs on a thread-pool thread, and its outcome arrives later
        /// as an OnTCPClientEvent on success or an OnTCPClientException on failure.
        /// </summary>
        public void Connect(IPAddress endPoint, Int32 PortNumber)
        {
            
            port = PortNumber;
            _newIPAddress = endPoint;
            ThreadPool.QueueUserWorkItem(new WaitCallback(StartNewClient));

        }

        public void Disconnect()
        {
            // A receive that fails because of this close is not a close by the remote end.
            _disconnecting = true;
            try 
            {
                // Shutdown and Close run only on a connected socket; if no socket exists yet, the
                // null access is caught and reported when an exception handler is subscribed.
                if (_localclient.Connected)
                {
                    _localclient.Shutdown(SocketShutdown.Both);
                    _localclient.Close();
                }
            }
            catch (Exception ex)
            {
                if (_exceptionDelegate != null)
                {
                    _exceptionDelegate(ex, "Disconnect Error",ExceptionTypes.TCP_GeneralSocketException);
                }
            }
        }

        public void SendData(byte[] byteData)
        {
            try{
                    // Data is dropped without notice when there is no connected socket; nothing is
                    // queued for a later connect.
                    if(_localclient != null && _localclient.Connected)
                    {
                       _localclient.BeginSend(byteData, 0, byteData.Length, 0,
                           new AsyncCallback(SendCallback), _localclient);
                       // Waits for SendCallback to set _sendDone; the callback also sets it on
                       // failure, so a failed send does not leave this thread blocked.
                       _sendDone.WaitOne();
                    }
               }
            catch(Exception ex)
            {
                if (_disconnecting)
                {
                    return;
                }
                _exceptionDelegate(ex,"Socket Send Error",ExceptionTypes.TCP_GeneralSocketException);
            }
            
        }
        
        #region Private Implementation

        private void StartClient()
        {
            
            try
            {
            // Establish the remote endpoint for the socket.
                IPHostEntry ipHostInfo = Dns.GetHostEntry(_newIPAddress);
                IPAddress ipAddress = ipHostInfo.AddressList[0];
                IPEndPoint remoteEP = new IPEndPoint(ipAddress, port);

                // Create a TCP/IP socket.
                _connectDone.Reset();
                Socket myclient = new Socket(AddressFamily.InterNetwork,
                   SocketType.Stream, ProtocolType.Tcp);

                _localclient = myclient;

                // Connect to the remote endpoint.
                myclient.BeginConnect(remoteEP,new AsyncCallback(ConnectCallback), myclient );
                // Blocks until ConnectCallback sets the event, which happens on success or on an
                // exception.
                _connectDone.WaitOne();

                if (_localclient.Connected)
                {
                    // Receive from ip address.
                    Receive(_localclient);
                }
            }
            catch (Exception ex)
            {
                _exceptionDelegate(ex, "Start Client Error", ExceptionTypes.TCP_GeneralSocketException);
                
            }
        
        }

        /// <summary>
        /// Runs on the thread-pool thread queued by Connect and blocks it until the connect
        /// completes; on success it starts reading, and on failure it returns with nothing further
        /// scheduled.
        /// </summary>
        private void StartNewClient(object state)
        {
            
            // connect to a TCP server
            try
            {
                IPAddress ipAddress = _newIPAddress;
                IPEndPoint remoteEP = new IPEndPoint(ipAddress, port);

                // Reset before the attempt so that a signal left from an earlier connect cannot
                // release the wait below too early.
                _connectDone.Reset();

                _localclient = new Socket(AddressFamily.InterNetwork,
                   SocketType.Stream, ProtocolType.Tcp);

                //Allow the socket to choice an appropriate port
                IPEndPoint localEP = new IPEndPoint(IPAddress.Any, 0);

                _localclient.Bind(localEP);

                _localclient.BeginConnect(remoteEP, new AsyncCallback(ConnectCallback), _localclient);
                _connectDone.WaitOne();

                // Connected is false when ConnectCallback caught an error, so no receive is
                // started in that case.
                if (_localclient.Connected)
                {
                    // Receive from ip address.
                    Receive(_localclient);
                }
            }
            catch (Exception ex)
            {
                _exceptionDelegate(ex, "Start new client Error", ExceptionTypes.TCP_GeneralSocketException);

            }


        }

        /// <summary>
        /// Completes the connect and reports success with the local IP; on an exception it still
        /// sets _connectDone so the waiting thread can continue.
        /// </summary>
        private void ConnectCallback(IAsyncResult ar)
        {
            try
            {

                // Retrieve the socket from the state object.
                Socket myclient = (Socket)ar.AsyncState;

                // Complete the connection.
                myclient.EndConnect(ar);

                Console.WriteLine("Socket connected to {0}",
                    myclient.RemoteEndPoint.ToString());


                // For this IPv4 socket the local endpoint text has the form address:port;
                // splitting on ':' and taking the first part passes only the address with the
                // connected event.
                var str = myclient.LocalEndPoint.ToString();

                //Raise event is connection is successful
                if (_eventDelegate != null)
                {
                    char[] delims = { ':' };
                    string[] words = str.Split(delims);
                    _eventDelegate(0, "Socket Connected", words[0]);
                }

                // Signal that the connection has been made.
                _connectDone.Set();
            }
            catch (SocketException SocEx)
            {
                // 10060 is the Winsock connection-timed-out code and is reported as
                // TCP_CouldNotConnectToSocket; every other socket error is reported as a general
                // socket exception.
                if (SocEx.ErrorCode == 10060)
                {

                    _exceptionDelegate(SocEx, "Unit did not respond to connect",
                        ExceptionTypes.TCP_CouldNotConnectToSocket);

                }
                else
                {
                    _exceptionDelegate(SocEx, "Connect callback SocketException",
                        ExceptionTypes.TCP_GeneralSocketException);
                }

                //Set the connectdone event. There's nothing we can do about it anyway.
                _connectDone.Set();
            }
            catch (Exception ex)
            {
                _exceptionDelegate(ex, "Connect callback Exception",
                    ExceptionTypes.TCP_GeneralSocketException);
                _connectDone.Set();
            }
        }

        private void Receive(Socket client)
        {
            try
            {
                // Create the state object.
                StateObject state = new StateObject();
                // One StateObject per connection; its buffer is reused by every read in the loop
                // that ReceiveCallback keeps going.
                state.workSocket = client;

                // Begin receiving the data from the remote device.
                client.BeginReceive(state.buffer, 0, state.BufferSize, 0,
                     new AsyncCallback(ReceiveCallback), state);
            }
            catch (Exception ex)
            {
               _exceptionDelegate(ex, "Receive Error",ExceptionTypes.TCP_GeneralSocketException);
            }
        }

        private void ReceiveCallback(IAsyncResult ar)
        {
            try
            {
                // Retrieve the state object and the handler socket
                // from the asynchronous state object.
                StateObject state = (StateObject)ar.AsyncState;
                Socket client = state.workSocket;

                // A socket that is already closed ends the loop here, without calling EndReceive
                // or posting another read.
                if (!client.Connected)
                    return;

                // Read data from the remote device.
                int bytesRead = client.EndReceive(ar);

                // A zero-byte read, which a remote close produces, posts no further read, so the
                // loop ends without any event or exception.
                if (bytesRead > 0)
                {
                    _memoryStreamObj.Write(state.buffer, 0, bytesRead);
                    // Parsing finishes before the next BeginReceive is posted, so only one chunk
                    // at a time is written to the stream and parsed.
                    ProcessMessagesInStream2(false);
                    
                    // Get the rest of the data.
                    client.BeginReceive(state.buffer, 0, state.BufferSize, 0,
                        new AsyncCallback(ReceiveCallback), state);
                }
            }
            catch (Exception ex)
            {
                if (_disconnecting)
                {
                    return;
                }
                // Disconnect sets _disconnecting first, so errors that other callbacks then hit on
                // the closing socket are not reported again.
                Disconnect();
               _exceptionDelegate(ex, "Receive Callback Error", ExceptionTypes.TCP_SocketWasClosedByRemote);
            }
        }


        //modified to pull directly from memory stream, instead of making a copy of the data
        private void ProcessMessagesInStream()
        {
            long length;
            byte[] header = new byte[8];//bytes 0 to 7

            try
            {
                length = _memoryStreamObj.Position;

                if (length >= 8)
                {
                    _memoryStreamObj.Position = 0;
                    _memoryStreamObj.Read(header, 0, 8);

                    //Check received packets for valid protocol device responses (starts with FF FF)

                    if (header[0] == 0xff & header[1] == 0xff & header[2] != 0xff & header[3] != 0xff)
                    {
                        
                        long dataLength = Utility.ConvertBytesToLong(header, 4, 4);

                        if (length >= dataLength + 8)
                        {
                            SocketMessage newMessage = new SocketMessage();
                            newMessage.ResponseMessageClass = header[2];
                            newMessage.ResponseMessageType = header[3];
                            newMessage.MessageType = MessageType.DeviceResponse;

                            if (dataLength != 0)
                            {
                                this._memoryStreamObj.Read(newMessage.MessageData, 0,
                                    (int)dataLength);
                            }

                            //raise an event
                            if (_messageReceived != null)
                            {
                                _messageReceived(newMessage);
                            }

                            // hack 
                            _memoryStreamObj.Position = 0;
                        }
                    }
                }
                else if (length != 0)
                {
                    _memoryStreamObj.Position = 0;
                }

                if (_memoryStreamObj.Position > 0)
                {
                    _memoryStreamObj.Position = length;
                }
            }
            catch (Exception ex)
            {

                _exceptionDelegate(ex, "Process Messages Error",
                    ExceptionTypes.TCP_MessageProcessing);
                _memoryStreamObj.Position = 0;
            }
        }

        /// <summary>
        /// Read offset of the next unparsed frame in this client's stream.
        /// </summary>
        long static_ProcessMessagesInStream2_StartReadPos = 0;
        /// <summary>
        /// Parses at most one frame per call, then calls itself for the next one. A frame is an
        /// 8-byte header followed by the payload: two 0xFF bytes, a class byte and a type byte that
        /// are not 0xFF, then a 4-byte payload length. Example: with StartReadPos 0, 30 bytes
        /// buffered and a length of 10, an 18-byte frame is raised, StartReadPos moves to 18,
        /// Position returns to 30, and the recursive call parses the 12 bytes left.
        /// </summary>
        private void ProcessMessagesInStream2(bool ResetReadPointer)
        {
            long length;
            byte[] header = new byte[8];//bytes 0 to 7

            try
            {
                if (ResetReadPointer)
                    static_ProcessMessagesInStream2_StartReadPos = 0;
                
                bool done = false;

                length = _memoryStreamObj.Position;

                // With fewer than 8 unparsed bytes, everything stays in place until the next chunk
                // arrives.
                if ((length - static_ProcessMessagesInStream2_StartReadPos) >= 8)
                {
                    _memoryStreamObj.Position = static_ProcessMessagesInStream2_StartReadPos;
                    _memoryStreamObj.Read(header, 0, 8);

                    //Check received packets for valid protocol device responses (starts with FF FF)

                    if (header[0] == 0xff & header[1] == 0xff & header[2] != 0xff & header[3] != 0xff)
                    {

                        long dataLength = Utility.ConvertBytesToLong(header, 4, 4);

                        // A frame raises a message only once its whole payload is buffered;
                        // otherwise done stays false and the partial frame waits at StartReadPos
                        // for the next chunk.
                        if ((length - static_ProcessMessagesInStream2_StartReadPos) >= dataLength + 8)
                        {
                            SocketMessage newMessage = new SocketMessage();
                            // Header bytes 2 and 3 become the class and type fields that
                            // FindByMessageMapping compares.
                            newMessage.ResponseMessageClass = header[2];
                            newMessage.ResponseMessageType = header[3];
                            newMessage.MessageType = MessageType.DeviceResponse;

                            if (dataLength == 0)
                            {
                                byte[] newByteArray = new byte[0];
                                newMessage.MessageData = new byte[0];
                                Array.Copy(newMessage.MessageData, newByteArray, Math.Min(newMessage.MessageData.Length, newByteArray.Length));
                                newMessage.MessageData = newByteArray;
                            }
                            else
                            {
                                // sometimes the array comes up as zero length.
                                byte[] newByteArray = new byte[dataLength];
                                newMessage.MessageData = new byte[4];
                                Array.Copy(newMessage.MessageData, newByteArray, Math.Min(0, newByteArray.Length));
                                newMessage.MessageData = newByteArray;

                                // Reads the payload straight after the header, which leaves
                                // Position at the end of this frame.
                                this._memoryStreamObj.Read(newMessage.MessageData, 0,
                                    (int)dataLength);
                            }

                            //raise an event
                            if (_messageReceived != null)
                            {
                                // Handlers run synchronously on the receive thread, before the
                                // read pointer moves and before the next chunk can be received.
                                _messageReceived(newMessage);
                            }

                            // there are times when we Delist a packet from the response queue before the response
                            // thread has a chance to clear the memory stream.
                            // Because of this, we need to make sure that read pointer is pointing to the correct
                            // place.

                            if ((length - static_ProcessMessagesInStream2_StartReadPos) > (dataLength + 8))
                            {
                                // More data follows this frame, so the next frame starts where the
                                // payload read stopped.
                                static_ProcessMessagesInStream2_StartReadPos = _memoryStreamObj.Position;
                            }
                            else
                            {
                                // This frame ended the buffered data, so the stream is rewound and
                                // the next chunk overwrites it from offset 0; SetLength(20000)
                                // sets the stream length without moving Position.
                                _memoryStreamObj.Position = 0;
                                static_ProcessMessagesInStream2_StartReadPos = 0;
                                _memoryStreamObj.SetLength(20000);
                            }

                            // see if we have more messages still waiting in the stream 
                            done = true;
                        }
                        else
                        {
                            done = false;
                        }
                    }
                    else
                    {
                        // stream is all out of sync? - just kill it and wait for the next packet from the NDR
                        _memoryStreamObj.Position = 0;
                        // A header that does not start with two 0xFF bytes, or that has 0xFF as
                        // class or type, discards every buffered byte, including any complete
                        // frames after it.
                        static_ProcessMessagesInStream2_StartReadPos = 0;
                    }
                }

                // Unless a rewind set it to zero, Position goes back to the write end so the next
                // Write appends after the buffered data; recursion follows only when a frame was
                // raised.
                if (_memoryStreamObj.Position > 0)
                {
                    _memoryStreamObj.Position = length;

                    if (done)
                    {
                        // Recurses once per further frame, so a chunk holding N frames reaches a
                        // depth of N.
                        ProcessMessagesInStream2(false);
                    }
                }
            }
            catch (Exception ex)
            {

                _exceptionDelegate(ex, "Process Messages Error",
                    ExceptionTypes.TCP_GeneralSocketException);
                // After an error the write position is rewound, so later data overwrites whatever
                // was buffered.
                _memoryStreamObj.Position = 0;
            }
        }

        private void SendCallback(IAsyncResult ar)
        {
            try 
            {
                // Retrieve the socket from the state object.
                Socket client = (Socket)ar.AsyncState;

                // Complete sending the data to the remote device.
                client.EndSend(ar);

                // Signal that all bytes have been sent.
                _sendDone.Set();
            }
            catch (Exception ex)
            {
                // Set before the failure is reported, so the wait in SendData ends even when the
                // send fails.
                _sendDone.Set();
                if (_disconnecting)
                {
                    return;
                }
               _exceptionDelegate(ex,"Send Callback Error",ExceptionTypes.TCP_GeneralSocketException);
            }
        }

        #endregion
    }
}
