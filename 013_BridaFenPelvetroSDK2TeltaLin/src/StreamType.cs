namespace BridaFen.PelvetroSDK2.TeltaLin
{
	public enum StreamType
	{
		Live = 0 ,
		Playback ,
		
		// Custom Streaming
		CustomLive = 10 ,
		CustomPlayback ,

		// TCP Custom Streaming
		CustomTCPLive = 20 ,
		CustomTCPPlayback ,

		// RTP Custom Streaming
		CustomRTPLive = 30 ,

		/// <summary>
		/// Slow TCP kinds start at 50. The reverse kinds are pinned one by one, so new entries must
		/// avoid 22, 42, 52 and 53.
		/// </summary>
		TCPSlowLive = 50 ,
		TCPSlowPlayback ,
		TCPLiveReverse = 42,
		TCPPlaybackReverse = 22 ,
		TCPSlowLiveReverse = 52 ,
		TCPSlowPlaybackReverse = 53 ,
	}
}
