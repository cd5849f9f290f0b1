using System;

namespace BridaFen.PelvetroSDK2.TeltaLin
{
	public enum StreamControlCommand
	{
		ePlayForward = 0, // Play Forward
		ePlayBackward  , // Play BackWard
		eStopPlay  , // Stop Play
		ePause , // Pause - Trick mode
		/// <summary>
		/// eUnPause is fixed at 6, and the single steps are fixed at 4 and 5. This keeps ePause at
		/// 3.
		/// </summary>
		eUnPause = 6 , // Unpause - Not so slick Solution but pause when streaming
		eSingleStepForward = 4 , // Single step forward
		eSingleStepBackwards = 5 // Single Step backwards - Causes a complete reload of the system
	}
}
