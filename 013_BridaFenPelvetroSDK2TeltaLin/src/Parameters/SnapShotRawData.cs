using System;
using BridaFen.PelvetroSDK2.API;
using BridaFen.PelvetroSDK2.TeltaLin.Helpers;
using BridaFen.PelvetroSDK2.TeltaLin.FilterCriteria;

namespace BridaFen.PelvetroSDK2.TeltaLin.Parameters
{
    /// <summary>
    /// Class Definition for holding Low level jpeg Data from register
    /// and SDK to hold raw bytes
    /// </summary>
    internal class SnapShotRawData:ISnapShotRawData
    {
        /// <summary>
        /// Holds the image bytes exactly as received, with no copy made on get or set.
        /// </summary>
        private Byte[] _rawData;        
        /// <summary>
        /// Raw Bytes received from the register for the requested snap shot
        /// </summary>
        public Byte[] RawData
        {
            get { return this._rawData; }
            set { this._rawData = value; }
        }

        /// <summary>
        /// Filled in by the SDK from the reply, so the application can tell which data format it
        /// received.
        /// </summary>
        private bool _isLegacy;
        /// <summary>
        /// If register supports Legacy Data, SDK updates this property accordingly
        /// so that application will know that Legacy Data was received
        /// </summary>
        public bool IsLegacy
        {
            get { return this._isLegacy; }
            set { _isLegacy = value; }
        }
   }
}
