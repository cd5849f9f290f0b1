/*
 * Wraps one downloaded clip's bytes and its index as a read-only IClip. Both values are fixed by
 * the constructor, and the properties only return them.
 */
using BridaFen.PelvetroSDK2.API;
using BridaFen.PelvetroSDK2.TeltaLin.Helpers;

namespace BridaFen.PelvetroSDK2.TeltaLin.Parameters
{
    #region Classes

    #region class Clip
    public class Clip : IClip
    {
        #region member variable declaration

        private byte[] rawData;
        private long clipIndex;
        #endregion

        #region Constructor
        public Clip(byte[] rawData, long clipIndex)
        {
            // The array reference is kept as given, so changes to the caller's array show through
            // RawData.
            this.rawData = rawData;
            this.clipIndex = clipIndex;
        }
        #endregion

        #region IClip Members

        public byte[] RawData
        {
            get { return this.rawData; }
        }

        public long ClipIndex
        {
            get { return this.clipIndex; }
        }

        #endregion
    }
    #endregion

    #endregion
}
