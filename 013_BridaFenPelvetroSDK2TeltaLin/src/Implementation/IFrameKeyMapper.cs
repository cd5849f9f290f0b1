using System;
using BridaFen.PelvetroSDK2.TeltaLin;

namespace BridaFen.PelvetroSDK2.TeltaLin.Implementation
{
    //Internal class to map commands to I frame commands
    internal class IFrameKeyMapper
    {
        #region Private Members

        //Current mapping mode
        private StreamControlMessageTypes mode;

        private int NumberOfSkippedFrames = 0;
        #endregion
        //Event handler for a new PelvetroStream message after mapping the control commands to I frame commands
        public delegate void SendCommandEventHandler(PelvetroStreamMessage p);
        public event SendCommandEventHandler SendCommand;

        /// <summary>
        /// To Map speed to corresponding number of frames to be skipped
        /// </summary>
        /// <param name="Speed">Speed class of playback</param>
        /// <returns>Number of frames to be skipped</returns>
        private int MapSpeed(int Speed)
        {
            // Speed classes 0 to 4 map to skip counts 0, 4, 16, 32 and 64; anything else falls
            // through to 4, so an out-of-range speed plays like the slow class.
            switch (Speed)
            {
                case 0: return 0;//eUSC_PLAY_STEP_UNDEFINED
                case 1: return 4;//eUSC_PLAY_STEP_SLOW
                case 2: return 16;//eUSC_PLAY_STEP_MED_SLOW:
                case 3: return 32;//eUSC_PLAY_STEP_FAST:
                case 4: return 64;//eUSC_PLAY_STEP_FASTEST:
            }
           return 4;//eUSC_PLAY_STEP_SLOW
        }

        /// <summary>
        /// To set the mapping mode and Indicate the requested playback speed
        /// </summary>
        /// <param name="p">Requested playback speed</param>
        public void Start(PelvetroStreamMessage p)
        {
            // Start only resets the timer; StartTime is written here and in StepState but never
            // read in this class.
            StartTime = DateTime.Now;
            switch (p.Command)
            {
                // Forward play is turned into a single step with speed 0, so the caller's message
                // p is changed in place; the real skip count is kept in NumberOfSkippedFrames and
                // sent by StepState.
                case StreamControlCommand.ePlayForward:
                    mode = StreamControlMessageTypes.eS_PlayForward;
                    NumberOfSkippedFrames = MapSpeed(p.Speed);
                    p.Speed = 0;//eUSC_PLAY_STEP_UNDEFINED
                    p.Command = StreamControlCommand.eSingleStepForward;
                    break;
                case StreamControlCommand.ePlayBackward:
                    mode = StreamControlMessageTypes.eS_PlayBackward;
                    NumberOfSkippedFrames = MapSpeed(p.Speed);
                    p.Speed = 0;//eUSC_PLAY_STEP_UNDEFINED
                    p.Command = StreamControlCommand.eSingleStepBackwards;
                    break;
                // Stop, pause and single-step modes clear the skip count, so a later StepState
                // sends nothing for them.
                case StreamControlCommand.eStopPlay:
                    mode = StreamControlMessageTypes.eS_Stop;
                    NumberOfSkippedFrames = 0;
                    break;
                case StreamControlCommand.ePause:
                    mode = StreamControlMessageTypes.eS_Pause;
                    NumberOfSkippedFrames = 0;
                    break;
                case StreamControlCommand.eSingleStepForward:
                    mode = StreamControlMessageTypes.eS_SingleStepForwards;
                    NumberOfSkippedFrames = 0;
                    break;
                case StreamControlCommand.eSingleStepBackwards:
                    mode = StreamControlMessageTypes.eS_SingleStepBackwards;
                    NumberOfSkippedFrames = 0;
                    break;
                //following command will act when the command is not mapped properly in Start function
                default:
                    mode = StreamControlMessageTypes.eS_Stop;
                    NumberOfSkippedFrames = 0;
                    break;
            }
        }

        /// <summary>
        /// To step the internal state
        /// </summary>
        public void StepState()
        {
            // Only the two play modes emit a message; each call sends one step carrying the skip
            // count as its Speed, so the caller sets the playback rate by how often it calls this.
            switch (mode)
            {
                case StreamControlMessageTypes.eS_PlayForward:
                    PelvetroStreamMessage p = new PelvetroStreamMessage();
                    p.Speed = NumberOfSkippedFrames;
                    p.Command = StreamControlCommand.eSingleStepForward;

                    // The message is dropped when no handler is attached; nothing is queued for
                    // later.
                    if (this.SendCommand != null)
                        this.SendCommand(p);
                    break;
                case StreamControlMessageTypes.eS_PlayBackward:
                    PelvetroStreamMessage p1 = new PelvetroStreamMessage();
                    p1.Speed = NumberOfSkippedFrames;
                    p1.Command = StreamControlCommand.eSingleStepBackwards;
                    if (this.SendCommand != null)
                        this.SendCommand(p1);
                    break;
                case StreamControlMessageTypes.eS_Stop:
                    break;
                case StreamControlMessageTypes.eS_Pause:
                    break;
                case StreamControlMessageTypes.eS_SingleStepForwards:
                    break;
                case StreamControlMessageTypes.eS_SingleStepBackwards:
                    break;
            }
	        StartTime=DateTime.Now;

        }
        private DateTime StartTime;
    }
}
