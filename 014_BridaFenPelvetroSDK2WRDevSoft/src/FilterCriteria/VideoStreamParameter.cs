/*
 * Holds the options for one camera's video stream: the camera number, playback speed, live or
 * recorded mode, and an optional seek time whose presence is marked by IsTimeAvaialble.
 */
using System;

namespace BridaFen.PelvetroSDK2.WRDevSoft.FilterCriteria
{
    class VideoStreamParameter : GenericParameter
    {
        private int cameraNumber;
        private int speed;
        private bool isLive;
        private bool isTimeAvailable;
        private DateTime seekTime;

        public int CameraNumber
        {
            get { return cameraNumber; }
            set { cameraNumber = value; }
        }

        public int Speed
        {
            get { return speed; }
            set { speed = value; }
        }

        public bool IsLiveMode
        {
            get { return isLive; }
            set { isLive = value; }
        }

        public bool IsTimeAvaialble
        {
            get { return isTimeAvailable; }
            set { isTimeAvailable = value; }
        }

        public DateTime TimeStamp
        {
            get { return seekTime; }
            set { seekTime = value; }
        }

        /// <summary>
        /// Only camera, speed and live mode are set here. IsTimeAvaialble stays false and TimeStamp
        /// keeps default(DateTime) until their setters are called.
        /// </summary>
        public VideoStreamParameter(int cameraNumber, int speed, bool liveMode)
        {
            this.speed = speed;
            this.cameraNumber = cameraNumber;
            this.isLive = liveMode;
        }
    }
}
