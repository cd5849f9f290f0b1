using System;
using System.Net.Sockets;
namespace BridaFen.PelvetroSDK2.TeltaLin
{
    //State object for passing all the data required related to data transmission during asycn calls.
    internal class StateObject
    {
        public Socket workSocket = null;
        /// <summary>
        /// The buffer is BufferSize + 1 bytes, so changing BufferSize after construction does not
        /// resize it.
        /// </summary>
        public int BufferSize = 100000;
        public Byte[] buffer;

        public StateObject()
        {
            buffer = new Byte[BufferSize + 1];
        }
    }
}
