/*
 * Applies video control replies to a VideoStream from the connection's VideoInputList and raises
 * the matching stream events. Open, Close and source-select replies act on the stream picked by
 * the camera number in the request's VideoStreamParameter. Control replies are matched by the
 * stream ID carried in the reply. Each branch that reads data checks the length with HasData first
 * and skips short replies. Replies of any class other than VideoControlResponses, and types not
 * listed, are ignored.
 */
using System;
using BridaFen.PelvetroSDK2.API;
using BridaFen.PelvetroSDK2.TeltaLin.Messages;
using BridaFen.PelvetroSDK2.TeltaLin.Helpers;
using BridaFen.PelvetroSDK2.TeltaLin.Implementation;
using BridaFen.PelvetroSDK2.TeltaLin.FilterCriteria;


namespace BridaFen.PelvetroSDK2.TeltaLin.ResponseProcessors
{
    class VideoCommandResponseProcessor
    {

        #region Private Members

        private DeviceConnection deviceConnection;

        #endregion

        #region Ctor
        public VideoCommandResponseProcessor(DeviceConnection connection)
        {
            deviceConnection = connection;                     
        }
        #endregion

        #region Public Methods
              
        /// <summary>
        /// messageMap must not be null, since CommandType is read before any check. Without video
        /// filter parameters stream stays null, and the Open, Close and source-select branches do
        /// nothing.
        /// </summary>
        public void ProcessResponse(SocketMessage message, ProtocolMessageMap messageMap)
        {

            VideoStream stream = null;
            VideoStreamParameter streamParams = null;

            if (messageMap.CommandType == CommandTypes.Video && messageMap.FilterParams != null)
            {
                // The camera number is used directly as the index into VideoInputList, so camera 0
                // is the first entry.
                streamParams = (VideoStreamParameter)messageMap.FilterParams;
                //finding the stream using the camera number
                stream = deviceConnection.StreamInterfaces.VideoInputList[streamParams.CameraNumber];
            }


            if (message.ResponseMessageClass == (byte)ProtocolMessageClasses.VideoControlResponses)
            {
                switch (message.ResponseMessageType)
                {
                    case (byte)ResponseMessageTypes.Open:
                    // An Open reply needs its status byte, and a StreamOpened reply needs four
                    // more: the stream ID at offsets 1-2 and the UDP port at 3-4. A 4-byte
                    // StreamOpened reply is therefore ignored.
                    if (stream == null || !HasData(message, 1) ||
                        (message.MessageData[0] == (byte)SuccessCode.StreamOpened && !HasData(message, 5)))
                    {
                        break;
                    }
                    if (message.MessageData[0] == (byte)SuccessCode.StreamOpened)
                    {                        
                        // Get the allocated stream id and UDP port.
                        stream.StreamID = Utility.ConvertBytesToLong(message.MessageData, 1, 2);
                        stream.SourceUDPPort = Utility.ConvertBytesToLong(message.MessageData, 3, 2);
                        // The event is sent before CurrentState becomes eStreamOpened, so handlers
                        // still see the earlier state. On failure the state is set first.
                        stream.SendInterfaceEvent (StreamEventTypes.OpenSucceeded, messageMap);
                        stream.CurrentState = VideoStreamState.eStreamOpened;
                    }
                    else
                    {
                        stream.CurrentState = VideoStreamState.eStreamOpenFailed;
                        RaiseOpenVideoStreamEvents(stream, message, messageMap);
                    }
                    break;

                    case (byte)ResponseMessageTypes.Close:
                    // Close reads no data bytes, so only the stream lookup is checked.
                    if (stream != null)
                    {
                        stream.CurrentState = VideoStreamState.eNotOpened;
                        stream.SendInterfaceEvent(StreamEventTypes.CloseSucceeded, messageMap);
                    }
                    break;

                    case (byte)ResponseMessageTypes.Control:
                    {
                            // Needs the status byte plus the two stream ID bytes at offsets 1-2.
                            // The stream is then found by this ID rather than by the camera number
                            // in messageMap.
                            if (!HasData(message, 3))
                            {
                                break;
                            }
                            // The cast to UInt16 keeps only the low 16 bits of the converted
                            // value.
                            UInt16 streamID = (UInt16)Utility.ConvertBytesToLong(message.MessageData, 1, 2);
                            RaiseControlVideoStreamEvents(streamID, message, messageMap);
                    }
                    break;

                    case (byte)ResponseMessageTypes.VidSrcSelect:
                    if (stream == null || !HasData(message, 1))
                    {
                        break;
                    }
                    RaiseVideoSourceSelectEvents(stream,message, messageMap);
                    break;

                    default:
                    break;
                }
            }
        }

        #endregion
        #region Private Methods
        private static bool HasData(SocketMessage message, int length)
        {
            // False for null data. A true result lets callers index MessageData up to length - 1,
            // and an empty array passes only when length is 0.
            return message.MessageData != null && message.MessageData.Length >= length;
        }

        private void RaiseOpenVideoStreamEvents(VideoStream stream, SocketMessage message, ProtocolMessageMap messageMap)
        {
            // Only reached for status bytes other than StreamOpened. Success here raises
            // Succeeded, and any code not listed raises UnspecifiedError.
            switch (message.MessageData[0])
            {
                case (byte)SuccessCode.Success:
                    stream.SendInterfaceEvent(StreamEventTypes.Succeeded, messageMap);
                    break;
                case (byte)SuccessCode.AllStreamsAreInUse:
                    stream.SendInterfaceEvent(StreamEventTypes.AllStreamsInUse, messageMap);
                    break;
                case (byte)SuccessCode.ImagingDevicesAreBusy:
                    stream.SendInterfaceEvent(StreamEventTypes.ImagingDevicesBusy, messageMap);
                    break;
                case (byte)SuccessCode.NoPermissionToOpenStream:
                    stream.SendInterfaceEvent(StreamEventTypes.NoStreamPermission, messageMap);
                    break;
                default:
                    stream.SendInterfaceEvent(StreamEventTypes.UnspecifiedError, messageMap);
                    break;
            }
        }

        //Control Response Processing
        private void RaiseControlVideoStreamEvents(UInt16 streamID, SocketMessage message, ProtocolMessageMap messageMap)
        {
            // The loop does not stop at the first match, so every stream whose StreamID equals the
            // reply's ID gets the event. Status bytes not listed raise nothing.
            for (int i = 0; i < deviceConnection.StreamInterfaces.VideoInputList.Count; i++)
            {
                if (deviceConnection.StreamInterfaces.VideoInputList[i].StreamID == streamID)
                {

                    VideoStream stream = deviceConnection.StreamInterfaces.VideoInputList[i];

                    switch (message.MessageData[0])
                    {
                        case (byte)SuccessCode.Success:
                        stream.SendInterfaceEvent (StreamEventTypes.OtherSuccessCode, messageMap);
                        break;
                        case (byte)VideoControlCommandCodes.StartCode:
                        // A start code needs seven bytes: the status byte, the stream ID at 1-2
                        // and a four-byte timestamp at 3-6. Shorter replies raise no event.
                        if (!HasData(message, 7))
                        {
                            break;
                        }
                        stream.StartTimeStamp = Utility.ConvertBytesToLong(message.MessageData, 3, 4);
                        stream.SendInterfaceEvent (StreamEventTypes.ControlStartCodeReceived, messageMap);
                        break;
                        case (byte)VideoControlCommandCodes.EndCode:
                        stream.SendInterfaceEvent(StreamEventTypes.ControlEndCodeReceived, messageMap);
                        break;
                    }
                }
            }
        }       
        //VideoSourece Select Response
        private void RaiseVideoSourceSelectEvents(VideoStream stream, SocketMessage message, ProtocolMessageMap messageMap)
        {
            // Follows the control handling but targets the stream chosen by camera number and
            // raises the source-select events. The start-code timestamp is read the same way from
            // offsets 3-6.
            switch (message.MessageData[0])
            {                    
                case (byte)SuccessCode.Success:
                stream.SendInterfaceEvent(StreamEventTypes.VideoSourceSelectionSucceeded, messageMap);
                break;
                case (byte)VideoControlCommandCodes.StartCode:
                if (!HasData(message, 7))
                {
                    break;
                }
                stream.StartTimeStamp =  Utility.ConvertBytesToLong(message.MessageData, 3, 4);
                stream.SendInterfaceEvent(StreamEventTypes.VideoSourceStartCode, messageMap);
                break;
                case (byte)VideoControlCommandCodes.EndCode:
                stream.SendInterfaceEvent(StreamEventTypes.VideoSourceEndCode, messageMap);
                break;
            }
        }
        
        #endregion
    }
}
