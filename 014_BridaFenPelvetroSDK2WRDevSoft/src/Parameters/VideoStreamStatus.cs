/*
 * Carries a stream event type and the number of the stream it concerns. The constructor fills
 * both, and the properties allow later overwrites.
 */
using BridaFen.PelvetroSDK2.API;

namespace BridaFen.PelvetroSDK2.WRDevSoft.Parameters
{
    class VideoStreamStatus : IVideoStreamStatus
    {
        public VideoStreamStatus(StreamEventTypes eventType, int streamNumer)
        {
            streamEventType = eventType;
            // The stream number is kept in cameraIndex and returned unchanged by StreamNumber,
            // with no bounds check.
            cameraIndex = streamNumer;
        }
        StreamEventTypes streamEventType;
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

        int cameraIndex;
        public int StreamNumber
        {
            get
            {
                return cameraIndex;
            }
            set
            {
                cameraIndex = value;
            }
        }
    }
}
