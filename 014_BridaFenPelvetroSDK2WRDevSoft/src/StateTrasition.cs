/*
 * Stream play-state transitions, from none through play, pause, rewind and stepping.
 */
namespace BridaFen.PelvetroSDK2.WRDevSoft
{
    public enum StateTrasition
    {
        eNone,
        ePlay,
        ePause,
        eUnpause,
        eRewind,
        eForward,
        eSingleStepBackward,
        eSingleStepForward
    }
}
