/*
 * Stream status codes, and a report that pairs one code with a stream number and is delivered
 * through the video input's stream status event.
 */
namespace BridaFen.PelvetroSDK2.API
{
    public enum StreamEventTypes {
        Vidloss, RemoteSocketClosed,StreamOpenSuccess,StreamOpenFailedCameraInVidloss,
        StreamOpenFailedMaxNumberOfStreamsExceeded, StreamOpenFailedNoRecordedDataAvailable,
        StreamOpenFailedSocketFailure, StreamOpenFailed, StreamClosedSuccess, StreamControlSuccess,
        StreamControlVidlossReply,StreamControlNoRecordedDataAvailable, StreamSwitchSuccess,
        StreamSwitchVidlossReply, StreamSwitchNoRecordedDataAvailable,
        // The names the plug-ins use, and the members they add.
        OpenSucceeded = StreamOpenSuccess,
        CloseSucceeded = StreamClosedSuccess,
        AllStreamsInUse = StreamOpenFailedMaxNumberOfStreamsExceeded,
        UnspecifiedError = StreamOpenFailed,
        OtherSuccessCode = StreamControlSuccess,
        VideoSourceSelectionSucceeded = StreamSwitchSuccess,
        LostSignal = Vidloss,
        NetworkError = RemoteSocketClosed,
        /// <summary>
        /// Succeeded is set to 15, the first value after StreamSwitchNoRecordedDataAvailable (14),
        /// and each later member adds one, so CUID is 27. The aliases above reuse 0 to 14; OPENED
        /// and OpenSucceeded are both 2.
        /// </summary>
        Succeeded = 15,
        ImagingDevicesBusy,
        NoStreamPermission,
        ControlStartCodeReceived,
        ControlEndCodeReceived,
        VideoSourceStartCode,
        VideoSourceEndCode,
        Connected,
        ConnectionFailed,
        ConnectionSuccess,
        Error,
        FileError,
        CUID,
        OPENED = StreamOpenSuccess
    }

    public interface IVideoStreamStatus
    {
        StreamEventTypes EventType
        {
            get;
        }

        int StreamNumber
        {
            get;
        }       
    }
}
