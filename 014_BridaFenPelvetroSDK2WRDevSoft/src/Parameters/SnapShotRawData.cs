/*
 * Passes a snapshot's raw bytes and a legacy flag through ISnapShotRawData, with no copying or
 * checks.
 */
using BridaFen.PelvetroSDK2.API;

namespace BridaFen.PelvetroSDK2.WRDevSoft.Parameters
{
    class SnapShotRawData : ISnapShotRawData
    {
        private byte[] _rawData;
        private bool _isLegacy;
        #region ISnapShotRawData Members

        /// <summary>
        /// Get and set hand over the same array reference, so bytes changed by one holder are seen
        /// by every other.
        /// </summary>
        public byte[] RawData
        {
            get
            {
                return _rawData;
            }
            set
            {
                _rawData = value;
            }
        }
        public bool IsLegacy
        {
            get
            {
                return _isLegacy;
            }
            set
            {
                _isLegacy = value;
            }
        }
        #endregion
    }
}
