using System;
using BridaFen.PelvetroSDK2.API;
using SysEvent=System.Windows.Forms;
using AxWRControlDev;

namespace BridaFen.PelvetroSDK2.WRDevSoft
{
    /// <summary>
    /// Playback transport over the normal-connection control of a DVMRe.
    /// </summary>
    public class PlayBack
    {
        private AxWaveletReader _wrDevNormalConnect;
        /// <summary>
        /// Built once in the constructor and passed to Invoke, so Play always runs PlayVideoImpl.
        /// </summary>
        private event ExecuteCommand _PlayVidDel;
        DVMRe _dvmre = null;

        public PlayBack(DVMRe dvmre)
        {
            this._dvmre = dvmre;
            this._wrDevNormalConnect = this._dvmre.GetWRDevNormal();
            _PlayVidDel = new ExecuteCommand(PlayVideoImpl);
        }

        /// <summary>
        /// Starts playback and enters playback mode.
        /// This method has to be called on the thread that owns the control
        /// </summary>
        public void PlayVideoImpl()
        {
            // Play is called before Enter_Playback_Mode.
            this._wrDevNormalConnect.Play();
            this._wrDevNormalConnect.Enter_Playback_Mode();
        }

        /// <summary>
        /// Function to handle Pause command
        /// </summary>
        public void Pause()
        {
            this._wrDevNormalConnect.Pause();
        }

        /// <summary>
        /// Function to handle UnPause command
        /// </summary> 
        public void UnPause()
        {
        }

        /// <summary>
        /// Function to handle FieldReverse command
        /// </summary>
        public void FieldReverse()
        {
            this._wrDevNormalConnect.Field_Reverse();
        }

        /// <summary>
        /// Function to handle Play command
        /// </summary>
        /// <returns></returns>
        public void Play()
        {
            // Speed is reset to 0 before each play; Forward and Rewind set their own speed before
            // moving.
            this._wrDevNormalConnect.PlayBackSpeed = 0; //Speed has to be set while playing the clip

            // Control.Invoke marshals PlayVideoImpl to the thread that owns the control and blocks
            // until it finishes; the control needs a created handle for this to work.
            this._wrDevNormalConnect.Invoke(_PlayVidDel);
        }

        /// <summary>
        /// Function to handle fast forward command
        /// </summary>
        /// <returns></returns>
        public void Forward(int speed)
        {
            //to update the playback speed
            this._wrDevNormalConnect.PlayBackSpeed = speed;
            // The speed must be set before the call, so that Fast_Forward uses the new value.
            this._wrDevNormalConnect.Fast_Forward();
        }

        /// <summary>
        /// Function to stop the playing video
        /// </summary>
        public void StopPlay()
        {
            this._wrDevNormalConnect.Stop_Play();
        }

        /// <summary>
        /// To forward the video frame by frame
        /// </summary>
        public void FieldAdvance()
        {
            this._wrDevNormalConnect.Field_Advance();
        }

        /// <summary>
        /// Function to handle Rewind command
        /// </summary>
        /// <returns></returns>
        public void Rewind(int speed)
        {
            //to update the playback speed
            this._wrDevNormalConnect.PlayBackSpeed = speed;
            this._wrDevNormalConnect.Rewind();
        }

        /// <summary>
        /// To play the video with reverse direction
        /// </summary>
        public void Reverse()
        {
            this._wrDevNormalConnect.Reverse_Play();
        }

        /// <summary>
        /// To goto specified date and time to play
        /// </summary>
        /// <param name="gotodateTime"></param>
        public void GoToTimeStamp(DateTime gotodateTime)
        {
            // Only hour to second and day, month and year are passed on; milliseconds are dropped.
            // For example 14:05:09.750 on 3 Jul 2012 is sent as 14, 5, 9, 3, 7, 2012.
            short hour = (short)gotodateTime.Hour;
            short minute = (short)gotodateTime.Minute;
            short second = (short)gotodateTime.Second;
            short day = (short)gotodateTime.Day;
            short month = (short)gotodateTime.Month;
            short year = (short)gotodateTime.Year;

            _dvmre.GoToTimeStamp(hour, minute, second, day, month, year);
        }
    }
}
