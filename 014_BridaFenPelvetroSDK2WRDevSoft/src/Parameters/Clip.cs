using negs = BridaFen.PelvetroSDK2.API;

namespace BridaFen.PelvetroSDK2.WRDevSoft.Parameters
{
    /// <summary>
    /// Contains a video clip retreived from device and corresponding clip tags
    /// </summary>
    internal class Clip : negs.IClip
    {
        /// <summary>
        /// To store clip value
        /// </summary>
        private byte[] rawData;

        /// <summary>
        /// To store clip index
        /// </summary>
        private long clipIndex; 
        
        /// <summary>
        /// Constructor to intialize clip and clip index value
        /// </summary>
        /// <param name="rawData"></param>
        /// <param name="clipIndex"></param>
        public Clip(byte[] rawData,long clipIndex)
        {
            // The array is kept by reference, so later changes made by the caller show through
            // RawData.
            this.rawData = rawData;
            this.clipIndex = clipIndex;
        }

        #region IClip Members

        public byte[] RawData
        {
            get
            {
                return rawData;
            }
            set
            {
                rawData = value;
            }
        }

        public long ClipIndex
        {
            get
            {
                return clipIndex;
            }
            set
            {
                clipIndex = value;
            }
        }
        #endregion
    }
}
