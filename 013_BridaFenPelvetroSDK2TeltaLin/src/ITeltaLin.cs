using Microsoft.Win32;
using BridaFen.PelvetroSDK2.API;

namespace BridaFen.PelvetroSDK2.TeltaLin
{
	/// <summary>
	/// Interface to the TeltaLin objects from the GUI-level
	/// </summary>
	public interface ITeltaLin
	{
        /// <summary>
        /// Each getter returns one sub-interface of the same TeltaLin object for use by the GUI.
        /// </summary>
        IRecorder GetRecorderInterface();
		ICamera GetCameraInterface();
        ICodec GetCodecInterface();
        INetwork GetNetworkInterface();
	}
}
