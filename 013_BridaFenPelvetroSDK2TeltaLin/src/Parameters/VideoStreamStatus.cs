using BridaFen.PelvetroSDK2.API;

namespace BridaFen.PelvetroSDK2.TeltaLin.Parameters
{
    /// <summary>
    /// Stream command object.
    /// </summary>
    internal class VideoStreamStatus : IVideoStreamStatus
    {
        /// <summary>
        /// This holds the stream event type, which can be changed after construction through
        /// EventType.
        /// </summary>
        private StreamEventTypes streamEventType;
        /// <summary>
        /// This field backs StreamNumber and holds the value passed as the stream number.
        /// </summary>
        private int streamNumber;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="eventType"></param>
        /// <param name="streamNumer"></param>
        public VideoStreamStatus(StreamEventTypes eventType, int streamNumer)
        {
            streamEventType = eventType;
            streamNumber = streamNumer;
        }

        /// <summary>
        /// Gets/Sets stream event type.
        /// </summary>
        public StreamEventTypes EventType
        {
            get
            {
                return streamEventType;
            }
            set
            {
                streamEventType = value;
            }
        }

        /// <summary>
        /// Gets/Sets stream index.
        /// </summary>
        public int StreamNumber
        {
            get
            {
                return streamNumber;
            }
            set
            {
                streamNumber = value;
            }
        }
    }
}
