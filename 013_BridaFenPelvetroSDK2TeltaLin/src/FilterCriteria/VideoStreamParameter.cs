using BridaFen.PelvetroSDK2.TeltaLin.Implementation;

namespace BridaFen.PelvetroSDK2.TeltaLin.FilterCriteria
{
    /// <summary>
    /// This class is used to pass request parameters for the streamer.
    /// </summary>
    internal class VideoStreamParameter : GenericParameter
    {
        public int CameraNumber;
        /// <summary>
        /// This holds the stream message that this request carries to the streamer.
        /// </summary>
        public PelvetroStreamMessage VideoStreamMessage;
        /// <summary>
        /// This defaults to false, so a request counts as internal only when a caller sets it.
        /// </summary>
        public bool InternalRequest = false;

        /// <summary>
        /// This is set by the constructor and selects which video queue handles the request.
        /// </summary>
        public VideoQueueType QueueType;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="cameraIndex"></param>
        /// <param name="streamMessage"></param>
        /// <param name="queuetype"></param>
        public VideoStreamParameter(int cameraIndex, PelvetroStreamMessage streamMessage, VideoQueueType queuetype)
        {
            CameraNumber = cameraIndex;
            VideoStreamMessage = streamMessage;
            QueueType = queuetype;
        }
    }
}
