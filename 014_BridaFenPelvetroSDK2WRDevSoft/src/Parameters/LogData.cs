/*
 * Holds one block of log bytes with its size and an index behind ILogData, as plain settable
 * values.
 */
using System;
using BridaFen.PelvetroSDK2.API;

namespace BridaFen.PelvetroSDK2.WRDevSoft.Parameters
{
    class LogData : ILogData
    {
        /// <summary>
        /// Stored apart from Buffer, so nothing here keeps it equal to Buffer.Length; whoever fills
        /// the object must set both.
        /// </summary>
        private long _sizeInBytes;
        private byte[] _buffer;
        private long _index;
        #region ILogData Members

        public long SizeInBytes
        {
            get
            {
                return _sizeInBytes;
            }
            set
            {
                _sizeInBytes = value;
            }
        }

        public byte[] Buffer
        {
            get
            {
                return _buffer;
            }
            set
            {
                _buffer = value;
            }
        }

        public long Index
        {
            get
            {
                return _index;
            }
            set
            {
                _index = value;
            }
        }

        #endregion
    }
}
