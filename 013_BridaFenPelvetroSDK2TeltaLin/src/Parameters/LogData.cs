using System;
using BridaFen.PelvetroSDK2.API;
using BridaFen.PelvetroSDK2.TeltaLin.FilterCriteria;
using BridaFen.PelvetroSDK2.TeltaLin.Helpers;

namespace BridaFen.PelvetroSDK2.TeltaLin.Parameters
{
    /// <summary>
    /// A holder for log bytes received from the device, along with their size and a position.
    /// </summary>
    internal class LogData:ILogData
    {
        /// <summary>
        /// Stored apart from Buffer, and nothing here keeps the two in step.
        /// </summary>
        private long _sizeInBytes;
        private byte[] _buffer;
        private long _index;
        /// <summary>
        /// Size of the Logging data in Bytes
        /// </summary>
        public long SizeInBytes
        {
            get { return _sizeInBytes; }
            set { _sizeInBytes = value; }
        }

        /// <summary>
        /// Buffer contaning the Logging data received from register
        /// </summary>
        public byte[] Buffer
        {
            get { return _buffer; }
            set { _buffer = value; }
        }


        /// <summary>
        /// A position related to Buffer. This class puts no bounds check on it.
        /// </summary>
        public long Index
        {
            get { return this._index; }
            set { this._index = value; }
        }

    }
}
