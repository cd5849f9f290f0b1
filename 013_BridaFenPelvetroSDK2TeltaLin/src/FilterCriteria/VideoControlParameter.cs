/*
 * Carries the values of one camera movement request: PTZ sets the camera number and command kind,
 * adds Speed and Param1 where the command needs them, and attaches the object as the Parameter of
 * a queued MessageRequest.
 */
using BridaFen.PelvetroSDK2.TeltaLin.Helpers;

namespace BridaFen.PelvetroSDK2.TeltaLin.FilterCriteria
{
    internal class VideoControlParameter : GenericParameter
    {
        #region Instance Data

        private int cameraNumber;
        /// <summary>
        /// Gets/sets camera number.
        /// </summary>
        public int CameraNumber
        {
            get { return cameraNumber; }
            set { cameraNumber = value; }
        }

        private int speed;
        /// <summary>
        /// Gets/sets speed.
        /// </summary>
        public int Speed
        {
            get { return speed; }
            set { speed = value; }
        }

        // Used for PTZ command.
        private PTZCommandType ptzCommandMode;
        public PTZCommandType PTZCommand
        {
            get { return ptzCommandMode; }
            set { ptzCommandMode = value; }
        }

        /// <summary>
        /// Holds the preset, tour or macro number; start commands copy their speed here as well,
        /// and stop commands leave it at zero.
        /// </summary>
        private int param1;
        /// <summary>
        /// Gets/sets the first PTZ command parameter.
        /// </summary>
        public int Param1
        {
            get { return param1; }
            set { param1 = value; }
        }
        #endregion
    }
}
