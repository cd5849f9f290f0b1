using System;

namespace BridaFen.PelvetroSDK2.TeltaLin
{
	// Enum for the different types of streams that can be placed in the video stream queue
	public enum VideoQueueType
	{
		/// <summary>
		/// Values are explicit, so queue entries keep their numbers if members are reordered.
		/// </summary>
		General = 0,
		ControlCommand = 1,
		ThrottleCommand = 2,
		SwitchCommand =3

	
	}
}
