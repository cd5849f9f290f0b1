/*
 * Holds the resolution, bit rate and frame rate of a stream together with an opaque request token,
 * exposed through IStreamSettings as plain get/set properties.
 */
using BridaFen.PelvetroSDK2.API;

namespace BridaFen.PelvetroSDK2.TeltaLin.Parameters
{
    class StreamSettings : IStreamSettings
    {
        private int _resolution;
        private int _bitRate;
        private int _frameRate;
        private object requestToken;

        public int Resolution
        {
            get { return _resolution; }
            set { _resolution = value; }
        }

        public int BitRate
        {
            get { return _bitRate; }
            set { _bitRate = value; }
        }

        public int FrameRate
        {
            get { return _frameRate; }
            set { _frameRate = value; }
        }

        public object RequestToken
        {
            get { return requestToken; }
            set { requestToken = value; }
        }

        /// <summary>
        /// Returns the object to its starting values, zero for the three numbers and null for the
        /// token, the same values a new instance has.
        /// </summary>
        public void Reset()
        {
            _resolution = 0;
            _bitRate = 0;
            _frameRate = 0;
            requestToken = null;
        }
    }
}
