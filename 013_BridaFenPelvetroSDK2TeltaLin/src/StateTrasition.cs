/*
 * Enumerates playback transitions, numbered from eNone = 0 to eSingleStepForward = 7.
 */
namespace BridaFen.PelvetroSDK2.TeltaLin
{
	public enum StateTrasition
	{
		eNone = 0,
		ePlay,
		ePause,
		eUnpause,
		eRewind,
		eForward,
		eSingleStepBackward,
		eSingleStepForward
	}
}
