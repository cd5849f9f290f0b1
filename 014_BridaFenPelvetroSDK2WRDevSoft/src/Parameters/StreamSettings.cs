/*
 * Plain holder for one stream's resolution, bit rate and frame rate as integers, exposed through
 * IStreamSettings. No range checks or unit conversion happen here, so any Int32 value, including
 * zero or a negative number, is stored as given.
 */
using System;
using BridaFen.PelvetroSDK2.API;

namespace BridaFen.PelvetroSDK2.WRDevSoft.Parameters
{
    class StreamSettings : IStreamSettings
    {
        /// <summary>
        /// All three fields start at zero until set.
        /// </summary>
        Int32 _resolution;
        Int32 _bitRate;
        Int32 _frameRate;

        #region IStreamSettings Members

        public Int32 Resolution
        {
            get
            {
                return _resolution;
            }
            set
            {
                _resolution = value;
            }
        }
        public Int32 BitRate
        {
            get
            {
                return _bitRate;
            }
            set
            {
                _bitRate = value;
            }
        }
        public Int32 FrameRate
        {
            get
            {
                return _frameRate;
            }
            set
            {
                _frameRate = value;
            }
        }

        #endregion
    }
}
