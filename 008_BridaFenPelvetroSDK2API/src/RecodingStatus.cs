namespace BridaFen.PelvetroSDK2.API
{
    /// <summary>
    /// Members are numbered 0 to 4 in the order written.
    /// </summary>
    public enum RecordingStatusType
    {
        RecordingStarted, RecordingStopped, RecordingError, Recorded60D, Recorded,
        // The names the plug-ins use, and the members they add.
        STARTED = RecordingStarted,
        COMPLETED = RecordingStopped,
        RECORDING_ALERT = RecordingError
    }

    public interface IRecordStatus
    {
        RecordingStatusType StatusType
        {
            get;
        }

        /// <summary>
        /// Counts images or blocks, depending on the codec.
        /// </summary>
        int NumberOfImagesOrBlocks
        {
            get;
        }
    }
}
