namespace BridaFen.PelvetroSDK2.WRDevSoft
{
    /// <summary>
    /// Stream control commands for VideoStreams.
    /// </summary>
    public enum StreamControlCommand
    {
        /// <summary>
        /// Forward play.
        /// </summary>
        PlayForward,

        /// <summary>
        /// Reverse play.
        /// </summary>
        PlayBackward,

        /// <summary>
        /// Stop play.
        /// </summary>
        StopPlay,

        /// <summary>
        /// Pause.
        /// </summary>
        Pause,

        /// <summary>
        /// Unpause.
        /// </summary>
        UnPause = 6,

        /// <summary>
        /// Step one frame forward.
        /// </summary>
        SingleStepForward = 4,

        /// <summary>
        /// Step one frame backwards.
        /// </summary>
        SingleStepBackwards = 5,
    }
}
