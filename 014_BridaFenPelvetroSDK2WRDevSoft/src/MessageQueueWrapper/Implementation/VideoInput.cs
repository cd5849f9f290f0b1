/*
 * Represents one camera input on a connected recorder. It wraps a Wavelet stream object and a
 * PTZInput, and turns playback, seek and recording calls into one of two things: work on the
 * wavelet, or MessageRequest objects queued on the connection's request handler. Most public calls
 * check ConnectionInstance.IsDeviceConnected first and report problems as ErrorCodes values rather
 * than throwing. OpenVideoSession sets the mode that Play, Pause, Stop and CloseVideoSession later
 * read to mark their requests as live, opens the wavelet and queues an OPENED acknowledgement on
 * the response handler. Device-side results come back through the internal Raise methods, which
 * forward them to the public events.
 */
using System;
using System.Collections.Generic;
using BridaFen.PelvetroSDK2.API;
using BridaFen.PelvetroSDK2.Utilities.Logging;
using BridaFen.PelvetroSDK2.WRDevSoft.FilterCriteria;
using BridaFen.PelvetroSDK2.WRDevSoft.Helpers;
using BridaFen.PelvetroSDK2.WRDevSoft.Messages;
using BridaFen.PelvetroSDK2.WRDevSoft.Parameters;
using MessageType = BridaFen.PelvetroSDK2.WRDevSoft.MessageType;

namespace BridaFen.PelvetroSDK2.WRDevSoft.MessageQueueWrapper.Implementation
{
    /// <summary>
    /// Implementation for VideoInput
    /// </summary>
    internal class VideoInput : IWavelet, IVideoInput, IPlayBack
    {
        /// <summary>
        /// Video playback mode
        /// </summary>
        private VideoModeType videoPlayMode;

        /// <summary>
        /// Video codec type
        /// </summary>
        private VideoType videoCodecType;

        /// <summary>
        /// Wavelet reference
        /// </summary>
        internal Wavelet WaveletInstance;

        /// <summary>
        /// PTZ instanace
        /// </summary>
        internal PTZInput PTZInstance;

        /// <summary>
        /// Connection instance reference
        /// </summary>
        internal DeviceConnection ConnectionInstance;

        /// <summary>
        /// Camera number
        /// </summary>
        internal int CameraNumber; //internal so that PTZInput class can access this variable

        /// <summary>
        /// IP address
        /// </summary>
        private string ipAddress;

        /// <summary>
        /// Whether audio is enabled
        /// </summary>
        private bool includeAudio = true;


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="waveletInstance"></param>
        /// <param name="recorder"></param>
        /// <param name="cameraIndex"></param>
        public VideoInput(Wavelet waveletInstance, DeviceConnection recorder, int cameraIndex)
        {
            // The address is copied once here and serves only as the log tag in Subscribe and
            // UnSubscribe, so a later change to the connection's address does not reach those log
            // lines.
            ipAddress = recorder.UnitIPAddress; // Logging
            WaveletInstance = waveletInstance;
            ConnectionInstance = recorder;
            CameraNumber = cameraIndex;
            // PTZInput is created last, so CameraNumber and ConnectionInstance are already
            // assigned by the time PTZInput receives this instance.
            PTZInstance = new PTZInput(recorder, this);
        }


#region IVideoInput Members

        /// <summary>
        /// Event to recieve VideoInput events
        /// </summary>
        public event VideoInputEventDelegate VideoInputEvent;

        /// <summary>
        /// Event to recieve Record events
        /// </summary>
        public event Action<IDeviceResponse<IRecordStatus>> RecordEvent;

        /// <summary>
        /// Event to receive VideoStreamStatus event
        /// </summary>
        public event Action<IDeviceResponse<IVideoStreamStatus>> VideoStreamStatusEvent;

        /// <summary>
        /// Subscribe method
        /// </summary>
        /// <param name="waveletEvent"></param>
        /// <returns></returns>
        public bool Subscribe(IWaveletEvent waveletEvent)
        {
            // The subscription is forwarded to the wavelet, and nothing happens when there is
            // none. An exception is logged rather than rethrown, and the method returns true in
            // every case.
            try
            {
                if (WaveletInstance != null)
                {
                    WaveletInstance.Subscribe(waveletEvent);
                }
            }
            catch (Exception ex)
            {
                Helpers.Utility.Log(VerboseLevel.ERROR, ipAddress, "VideoInput-Subscribe", "Error while subscribing", ex);
            }
            return true;
        }

        /// <summary>
        /// UnSubscribe method
        /// </summary>
        /// <returns></returns>
        public bool UnSubscribe()
        {
            // As in Subscribe, an exception is logged and true is returned on every path,
            // including when no wavelet exists.
            try
            {
                if (WaveletInstance != null)
                {
                    WaveletInstance.UnSubscribe();
                }
                return true;
            }
            catch (Exception ex)
            {
                Helpers.Utility.Log(VerboseLevel.ERROR, ipAddress, "VideoInput-UnSubscribe", "Error while Unsubscribing", ex);
            }
            return true;
        }

        /// <summary>
        /// Video mode
        /// </summary>
        public VideoModeType VideoMode
        {
            set
            {
                // The requested mode is stored before the wavelet check, so the getter reflects it
                // even when no wavelet exists.
                videoPlayMode = value;
                if (WaveletInstance != null)
                {
                    // Only MAIN maps to the wavelet's live mode; every other VideoModeType value
                    // selects playback mode.
                    if (value == VideoModeType.MAIN)
                    {
                        WaveletInstance.VideoMode = (int)API.VideoMode.LiveMode;
                    }
                    else
                    {
                        WaveletInstance.VideoMode = (int)API.VideoMode.PlaybackMode;
                    }
                }
            }
            get { return videoPlayMode; }
        }


        /// <summary>
        /// The codec is recomputed from the unit ID on each read. A connection whose UnitID is 113
        /// yields JPEG, and any other unit, or a null connection, yields MPEG4.
        /// </summary>
        public VideoType CodecType
        {
            get
            {
                if (ConnectionInstance != null && ConnectionInstance.UnitID == 113)
                {
                    videoCodecType = API.VideoType.JPEG;
                }
                else
                {
                    videoCodecType = API.VideoType.MPEG4;
                }

                return videoCodecType;
            }
            set
            {
                videoCodecType = value;
            }
        }


        /// <summary>
        /// Enable/Disable audio.
        /// </summary>
        public bool EnableAudio
        {
            get
            {
                // Defaults to true through the field initializer until a caller sets it.
                return includeAudio;
            }
            set
            {
                includeAudio = value;
            }
        }

        /// <summary>
        /// GetPTZInterface
        /// </summary>
        /// <returns></returns>
        public IPTZ GetPTZInterface()
        {
            // Returns the PTZInput built in the constructor, so every call yields the same object.
            return PTZInstance;
        }

        /// <summary>
        /// GetPlayBackInterface
        /// </summary>
        /// <returns></returns>
        public IPlayBack GetPlayBackInterface()
        {
            // Playback is implemented by this same object, so IPlayBack calls reach the methods in
            // the region below.
            return this;
        }
#endregion

#region IPlayBack Members

        /// <summary>
        /// OpenVideoSession method
        /// </summary>
        /// <param name="videoMode"></param>
        /// <returns></returns>
        public int OpenVideoSession(VideoModeType videoMode)
        {
            // Without a live connection nothing changes, the stored mode included.
            if (!ConnectionInstance.IsDeviceConnected)
            {
                return ErrorCodes.NOT_CONNECTED_TO_DEVICE;
            }
            // Setting the property rather than the field also pushes the live or playback mode to
            // the wavelet before it is opened.
            VideoMode = videoMode;
            if (WaveletInstance != null)
            {
                WaveletInstance.Open();
                // After the wavelet opens, an OPENED VideoStreamStatus response for this camera is
                // built. It is queued on the response handler as an acknowledgement, not sent as a
                // device request.
                var genericResponse = new DeviceResponse<IVideoStreamStatus>();
                genericResponse  = Helpers.Utility.ConstructResponseMapping(genericResponse, new VideoStreamStatus(StreamEventTypes.OPENED, CameraNumber), null, ConnectionInstance);
                var request = new MessageResponse(RequestCommandType.Open_Live_Stream, CommandTypes.Video);
                request.SetAcknowledgement(SDKEventType.VideoStreamStatus, MessageType.AckResponse, genericResponse, false);
                request.CameraNumber = CameraNumber;
                ConnectionInstance.DeviceResponeHandler.AddToResponseQueue(request);
                return ErrorCodes.NO_ERROR;
            }
            else
            {
                // With no wavelet, the failure is logged against the connection's current address
                // and FAIL is returned.
                Utility.Log(VerboseLevel.ERROR, ConnectionInstance.UnitIPAddress, "OpenVideoSession", "Wavelet Instance does not exist");
                return ErrorCodes.FAIL;
            }
        }

        /// <summary>
        /// Play
        /// </summary>
        /// <returns></returns>
        public int Play()
        {
            if (!ConnectionInstance.IsDeviceConnected)
            {
                return ErrorCodes.NOT_CONNECTED_TO_DEVICE;
            }
            // The live flag comes from the mode last set through VideoMode; the speed is 0 and no
            // request token is attached. NO_ERROR means only that the request was handed to
            // QueueVideoRequest, not that the device has answered.
            QueueVideoRequest(RequestCommandType.Video_Play, 0, null, false, videoPlayMode == VideoModeType.MAIN);
            return ErrorCodes.NO_ERROR;
        }

        /// <summary>
        /// Pause
        /// </summary>
        /// <returns></returns>
        public int Pause()
        {
            if (!ConnectionInstance.IsDeviceConnected)
            {
                return ErrorCodes.NOT_CONNECTED_TO_DEVICE;
            }
            // Same queueing pattern as Play with the pause command, so pause also follows the
            // current live or playback mode.
            QueueVideoRequest(RequestCommandType.Video_Pause, 0, null, false, videoPlayMode == VideoModeType.MAIN);
            return ErrorCodes.NO_ERROR;
        }

        /// <summary>
        /// Stop
        /// </summary>
        /// <returns></returns>
        public int Stop()
        {
            if (!ConnectionInstance.IsDeviceConnected)
            {
                return ErrorCodes.NOT_CONNECTED_TO_DEVICE;
            }
            QueueVideoRequest(RequestCommandType.Video_Stop, 0, null, false, videoPlayMode == VideoModeType.MAIN);
            return ErrorCodes.NO_ERROR;
        }

        /// <summary>
        /// CloseVideoSession
        /// </summary>
        /// <returns></returns>
        public int CloseVideoSession()
        {
            if (!ConnectionInstance.IsDeviceConnected)
            {
                return ErrorCodes.NOT_CONNECTED_TO_DEVICE;
            }
            // Closing goes through the request queue like the playback commands and, unlike
            // OpenVideoSession, does not call the wavelet directly.
            QueueVideoRequest(RequestCommandType.Video_Close_Stream, 0, null, false, videoPlayMode == VideoModeType.MAIN);
            return ErrorCodes.NO_ERROR;
        }

        /// <summary>
        /// OpenFileToRecord method
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="filePath"></param>
        /// <param name="overwriteIfExists"></param>
        /// <returns></returns>
        public int OpenFileToRecord(VideoRecordType mode, string filePath, bool overwriteIfExists)
        {
            if (!ConnectionInstance.IsDeviceConnected)
            {
                return ErrorCodes.NOT_CONNECTED_TO_DEVICE;
            }
            // Null and empty paths are rejected before the capability check; a path made only of
            // spaces passes this test.
            if (filePath == null || filePath == "")
            {
                return ErrorCodes.INVALID_FILE_PATH;
            }
            // Recording support comes from the connected unit's capability flag; when it is false,
            // the wavelet is not called at all.
            if (ConnectionInstance.UnitCapabilites.RecordingToFile == true)
            {
                WaveletInstance.OpenFileToRecord(mode, filePath, overwriteIfExists);
                return ErrorCodes.NO_ERROR;
            }
            return ErrorCodes.NOT_SUPPORTED_BY_DEVICE;
        }

        /// <summary>
        /// StartRecordingToFile method
        /// </summary>
        /// <param name="recordCriteria"></param>
        /// <returns></returns>
        public int StartRecordingToFile(IRecordParams recordCriteria)
        {
            // The path is checked before the connection, so an empty path returns
            // INVALID_FILE_PATH even while disconnected. recordCriteria is dereferenced here, so
            // it must not be null.
            if (recordCriteria.PFilepath == null || recordCriteria.PFilepath == "")
            {
                return ErrorCodes.INVALID_FILE_PATH;
            }
            if (!ConnectionInstance.IsDeviceConnected)
            {
                return ErrorCodes.NOT_CONNECTED_TO_DEVICE;
            }
            if (ConnectionInstance.UnitCapabilites.RecordingToFile == true)
            {
                bool returnValue = WaveletInstance.StartRecordingToFile(recordCriteria);
                // A false result from the wavelet is reported to the caller as INVALID_FILE_PATH.
                if (returnValue)
                {
                    return ErrorCodes.NO_ERROR;
                }
                return ErrorCodes.INVALID_FILE_PATH;
            }
            return ErrorCodes.NOT_SUPPORTED_BY_DEVICE;
        }

        /// <summary>
        /// StopRecordingToFile method
        /// </summary>
        /// <returns></returns>
        public int StopRecordingToFile()
        {
            if (!ConnectionInstance.IsDeviceConnected)
            {
                return ErrorCodes.NOT_CONNECTED_TO_DEVICE;
            }

            if (ConnectionInstance.UnitCapabilites.RecordingToFile == true)
            {
                WaveletInstance.StopRecordingToFile();
                return ErrorCodes.NO_ERROR;
            }

            return ErrorCodes.NOT_SUPPORTED_BY_DEVICE;
        }

        /// <summary>
        /// CloseFile method
        /// </summary>
        /// <returns></returns>
        public int CloseFile()
        {
            // Only the capability flag is tested before the wavelet call; there is no connection
            // check here.
            if (ConnectionInstance.UnitCapabilites.RecordingToFile == true)
            {
                WaveletInstance.CloseFile();
                return ErrorCodes.NO_ERROR;
            }

            return ErrorCodes.NOT_SUPPORTED_BY_DEVICE;
        }

        #endregion

        #region Raise Events
        /// <summary>
        /// RaiseEvent method
        /// </summary>
        /// <param name="eventType"></param>
        /// <param name="response"></param>
        /// <param name="isInternal"></param>
        internal void RaiseEvent(SDKEventType eventType, IDeviceResponse response, bool isInternal)
        {
            // Only VideoStreamStatus is dispatched; any other event type is ignored, and
            // isInternal is not read.
            switch (eventType)
            {
                case SDKEventType.VideoStreamStatus:
                    if (VideoStreamStatusEvent != null)
                    {
                        // The cast uses as, so a response of another generic type reaches the
                        // handlers as null.
                        VideoStreamStatusEvent(response as IDeviceResponse<IVideoStreamStatus>);
                    }
                    break;
            }
        }

        /// <summary>
        /// RaiseVideoInputEvent method
        /// </summary>
        /// <param name="videoEvent"></param>
        /// <param name="response"></param>
        internal void RaiseVideoInputEvent(AsyncVideoEventType videoEvent, DeviceResponse<IVideoEventMetaData> response)
        {
            // Handlers receive only the ResponseData payload, not the wrapping response.
            if (VideoInputEvent != null)
            {
                VideoInputEvent(videoEvent, response.ResponseData);
            }
        }

        /// <summary>
        /// RaiseVideoInputEvent method
        /// </summary>
        /// <param name="eventType"></param>
        /// <param name="metaData"></param>
        internal void RaiseVideoInputEvent(DeviceEventType eventType, IDeviceEventMetaData metaData)
        {
            // SEEKED events are never forwarded. Other events have their metadata converted to the
            // API type and their event type mapped, and they are dropped when the metadata
            // conversion returns null.
            if (VideoInputEvent != null && eventType != DeviceEventType.SEEKED)
            {
                API.IVideoEventMetaData convertedMetaData = BridaFen.PelvetroSDK2.WRDevSoft.Helpers.Utility.ConvertToVideoEventMetaData(metaData);
                AsyncVideoEventType eventName = BridaFen.PelvetroSDK2.WRDevSoft.Helpers.Utility.GetVideoInputEventType(eventType);
                if (convertedMetaData != null)
                {
                    VideoInputEvent(eventName, convertedMetaData);
                }
            }
        }

#endregion

        /// <summary>
        /// QueueVideoRequest method
        /// </summary>
        /// <param name="requestType"></param>
        /// <param name="speed"></param>
        /// <param name="requestToken"></param>
        /// <param name="isInternal"></param>
        /// <param name="isLiveMode"></param>
        private void QueueVideoRequest(RequestCommandType requestType, int speed, object requestToken, bool isInternal, bool isLiveMode)
        {
            // If the connection or its request handler is missing, the request is not queued and
            // nothing reports it.
            if (ConnectionInstance != null && ConnectionInstance.DeviceRequestHandler != null)
            {
                var request = new MessageRequest(requestType, CommandTypes.Video, requestToken);
                // The speed id and live flag travel in a VideoStreamParameter together with this
                // input's camera number; isInternal is not used.
                VideoStreamParameter parameter = new VideoStreamParameter(CameraNumber, speed, isLiveMode);
                request.Parameter = parameter;
                ConnectionInstance.DeviceRequestHandler.AddToRequestMessage(request);
            }
        }

        #region IVideoInput Members

        /// <summary>
        /// SpeedMultiplier method
        /// </summary>
        /// <returns></returns>
        public IEnumerable<int> GetSupportedSpeedMultiplierIds()
        {
            // The ids 0 to 4 match the range that Rewind and Forward accept before they fall back
            // to 0.
            return new int[] { 0, 1, 2, 3, 4 };
        }

        /// <summary>
        /// GetSpeedMultiplierAmount method
        /// </summary>
        /// <param name="speedMultiplierId"></param>
        /// <returns></returns>
        public float GetSpeedMultiplierAmount(int speedMultiplierId)
        {
            // Failure is reported by returning the ErrorCodes value converted to float. Apart from
            // the negative check, any id reaches the Utility lookup, including ids above 4.
            if (!ConnectionInstance.IsDeviceConnected)
            {
                return ErrorCodes.NOT_CONNECTED_TO_DEVICE;
            }
            if (speedMultiplierId < 0)
            {
                return ErrorCodes.INVALID_INPUT_PARAM;
            }
            return Utility.GetSpeedMultiplierAmount(speedMultiplierId);
        }

        /// <summary>
        /// Reverse method
        /// </summary>
        /// <param name="speedMultiplierId"></param>
        /// <returns></returns>
        public int Rewind(int speedMultiplierId)
        {
            if (!ConnectionInstance.IsDeviceConnected)
            {
                return ErrorCodes.NOT_CONNECTED_TO_DEVICE;
            }
            if (speedMultiplierId < 0)
            {
                return ErrorCodes.INVALID_INPUT_PARAM;
            }
            // Negative ids have already returned INVALID_INPUT_PARAM, so this step only replaces
            // ids above 4. For example, Rewind(7) queues a backward request with speed id 0.
            if (speedMultiplierId < 0 || speedMultiplierId > 4)
            {
                speedMultiplierId = 0;
            }
            // Rewind and Forward always send isLiveMode false, whatever VideoMode holds.
            QueueVideoRequest(RequestCommandType.Video_PlayBackward, speedMultiplierId, null, false, false);
            return ErrorCodes.NO_ERROR;
        }

        /// <summary>
        /// Forward method
        /// </summary>
        /// <param name="speedMultiplierId"></param>
        /// <returns></returns>
        public int Forward(int speedMultiplierId)
        {
            if (!ConnectionInstance.IsDeviceConnected)
            {
                return ErrorCodes.NOT_CONNECTED_TO_DEVICE;
            }
            if (speedMultiplierId < 0)
            {
                return ErrorCodes.INVALID_INPUT_PARAM;
            }
            if (speedMultiplierId < 0 || speedMultiplierId > 4)
            {
                speedMultiplierId = 0;
            }
            QueueVideoRequest(RequestCommandType.Video_PlayForward, speedMultiplierId, null, false, false);
            return ErrorCodes.NO_ERROR;
        }

        /// <summary>
        /// UnPause method
        /// </summary>
        /// <returns></returns>
        public int UnPause()
        {
            if (!ConnectionInstance.IsDeviceConnected)
            {
                return ErrorCodes.NOT_CONNECTED_TO_DEVICE;
            }
            // UnPause, FieldAdvance and FieldReverse send speed 0 and isLiveMode false, unlike
            // Play, Pause and Stop, which follow the current mode.
            QueueVideoRequest(RequestCommandType.Video_UnPause, 0, null, false, false);
            return ErrorCodes.NO_ERROR;
        }

        /// <summary>
        /// FieldAdvance method
        /// </summary>
        /// <returns></returns>
        public int FieldAdvance()
        {
            if (!ConnectionInstance.IsDeviceConnected)
            {
                return ErrorCodes.NOT_CONNECTED_TO_DEVICE;
            }
            QueueVideoRequest(RequestCommandType.Video_SingleStepForward, 0, null, false, false);
            return ErrorCodes.NO_ERROR;
        }

        /// <summary>
        /// Field Reverse
        /// </summary>
        /// <returns></returns>
        public int FieldReverse()
        {
            if (!ConnectionInstance.IsDeviceConnected)
            {
                return ErrorCodes.NOT_CONNECTED_TO_DEVICE;
            }
            QueueVideoRequest(RequestCommandType.Video_SingleStepBackward, 0, null, false, false);
            return ErrorCodes.NO_ERROR;
        }
        #endregion

        #region IVideoInput Members

        /// <summary>
        /// GoToTimeStamp method
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public int GoToTimeStamp(DateTime dateTime)
        {
            if (!ConnectionInstance.IsDeviceConnected)
            {
                return ErrorCodes.NOT_CONNECTED_TO_DEVICE;
            }
            // QueueVideoRequest has no way to pass a time, so this request is built here with
            // IsTimeAvaialble and TimeStamp set. The DateTime is passed on as given, with no kind
            // or range check.
            MessageRequest messageRequest = new MessageRequest(RequestCommandType.Video_GoToTimeStamp, CommandTypes.Video);
            VideoStreamParameter parameter = new VideoStreamParameter(CameraNumber, 0, false);
            parameter.IsTimeAvaialble = true;
            parameter.TimeStamp = dateTime;
            messageRequest.Parameter = parameter;
            ConnectionInstance.DeviceRequestHandler.AddToRequestMessage(messageRequest);
            return ErrorCodes.NO_ERROR;
        }


        public void CleanUp()
        {
        }
        #endregion

        #region IVideoInput Members


        public bool IsPTZCapable
        {
            // Reports true for every input, whatever unit the connection belongs to.
            get { return true; }
        }
        #endregion
    }
}
