/*
 * Enumerates the open states of a video stream; eClosed shares the value 0 with eNotOpened.
 */
namespace BridaFen.PelvetroSDK2.TeltaLin
{
	public enum VideoStreamState
	{
		eNotOpened = 0,
		eStreamOpenRequestQueued = 1,
		eWaitForStreamOpenResponse = 2,
		eStreamOpenFailed = 3,
		eStreamOpened = 4,

		// Synonym
		eClosed = 0

	}
}
