/*
 * Turns video stream requests into protocol byte messages sent through the base class's socket
 * handler, and mirrors control commands to each stream's COM event source. ProcessVideoRequest
 * finds the target stream by camera number from the request's VideoStreamParameter. Open requests
 * send an open-stream message and put the stream in a wait-for-open-response state. Every other
 * request type goes to ProcessControlCommand, which switches on the stream message type. Close and
 * throttle messages go only to the device, switching goes to both the COM event source and the
 * device, and other commands go to the display and the device, with extra steps for non-playback
 * streams.
 */
using System;
using System.Xml.Serialization;
using BridaFen.PelvetroSDK2.API;
using BridaFen.PelvetroSDK2.Utilities;
using BridaFen.PelvetroSDK2.TeltaLin.Messages;
using BridaFen.PelvetroSDK2.TeltaLin.Implementation;
using BridaFen.PelvetroSDK2.TeltaLin.Helpers;
using BridaFen.PelvetroSDK2.TeltaLin.FilterCriteria;

namespace BridaFen.PelvetroSDK2.TeltaLin.RequestProcessors
{
    class VideoCommandRequestProcessor : GenericRequestProcessor
    {
        public VideoCommandRequestProcessor(TCPClient socketClient, DeviceConnection connection)
            :base( socketClient,  connection)
        {
           
        }


        public void ProcessVideoRequest(MessageRequest request)
        {

            // Both stay null when the request has no parameter, so the default branch then passes
            // a null stream and ProcessControlCommand does nothing.
            VideoStream currentStream = null;
            VideoStreamParameter vParam = null;
            if (request.Parameter != null)
            {
                vParam = (VideoStreamParameter)request.Parameter;
                // The camera number is used directly as the index into VideoInputList, so stream
                // lookup depends on the two agreeing.
                currentStream = deviceConnection.StreamInterfaces.VideoInputList[vParam.CameraNumber];
            }
            switch (request.RequestCommandType)
            {
                // Live and playback opens build the same message; the stream's displayStreamType
                // decides what kind of stream is opened.
                case RequestCommandType.Open_Live_Stream:
                case RequestCommandType.Open_Playback_Stream:
                    

                    byte[] sendBuffer = ProtocolRawData.OpenVideoStream(Convert.ToByte(currentStream.displayStreamType), (byte)currentStream.cameraNumber, currentStream.displayControlListenPort, currentStream.DestinationIPAddress);
                    socketHandler.SendData(sendBuffer);
                    // The state is set after sending, so the stream is marked as waiting only once
                    // the open message has been handed to the socket.
                    currentStream.CurrentState = VideoStreamState.eWaitForStreamOpenResponse;
                    break;

                default:
                    // The "?:" keeps a missing parameter from dereferencing vParam; the control
                    // method receives null for both arguments in that case.
                    ProcessControlCommand(currentStream, vParam == null ? null : vParam.VideoStreamMessage);
                    break;

            }
        }

        /// <summary>
        /// Nothing is sent unless a stream is given, which also protects every streamMessage access
        /// below.
        /// </summary>
        void ProcessControlCommand(VideoStream controlMessageStream, PelvetroStreamMessage streamMessage)
        {
            byte[] sendBuffer = null;

            if (controlMessageStream != null)
            {
               switch (streamMessage.Type)
		       {
                  case StreamControlMessageTypes.eS_NoMessage: break;
                  case StreamControlMessageTypes.eS_CloseAllStreams:
			           // Closes all streams without using this stream's ID, unlike eS_CloseStream
			           // below.
			           sendBuffer = ProtocolRawData.CloseVideoStream(1, 0);
                       socketHandler.SendData(sendBuffer);
                       break;
                  case StreamControlMessageTypes.eS_CloseStream:
                       sendBuffer = ProtocolRawData.CloseVideoStream(0, controlMessageStream.StreamID );
                       socketHandler.SendData(sendBuffer);
                       break;
                  case StreamControlMessageTypes.eS_ThrottleStream:
                      sendBuffer = ProtocolRawData.ThrottleStreamMessage(controlMessageStream.StreamID, streamMessage.ThrottleDirection);
                      socketHandler.SendData(sendBuffer);
                      break;
                  case StreamControlMessageTypes.eS_SwitchStream:
                      // The display is told about the switch before the device receives the
                      // source-select message carrying the new camera and stream type.
                      controlMessageStream.COMEventSourceObj.SendEvent(ISSCCommand.SwitchStream, streamMessage.SwitchStreamType, streamMessage.SwitchCameraNumber);
                      sendBuffer = ProtocolRawData.VideoStreamSourceSelectMessage(controlMessageStream.StreamID, (byte)streamMessage.SwitchCameraNumber, (byte)streamMessage.SwitchStreamType);
                      this.socketHandler.SendData(sendBuffer);
                      break;
                  default:
                     
                        // Playback streams forward the command unchanged, while live streams may
                        // take the playout time and use a different command on the wire.
                        if ((controlMessageStream.StreamMode == StreamingType.ePlaybackStreaming) ||
                            (controlMessageStream.StreamMode == StreamingType.ePlaybackStreamingScaled)
                           )
                        {
                            controlMessageStream.COMEventSourceObj.SendEventPlayback(controlMessageStream.MapToDisplayCommand(streamMessage.Command), (uint)streamMessage.SearchTime, (uint)streamMessage.Speed);
                            sendBuffer = ProtocolRawData.VideoStreamControlMessage(controlMessageStream.StreamID, streamMessage.SearchTime, Convert.ToInt32(streamMessage.Command), streamMessage.Speed);
                            socketHandler.SendData(sendBuffer);
                        }
                        else
                        {
                            // This overwrites SearchTime on the caller's message object with the
                            // stream's current playout time.
                            if (streamMessage.TimeStamp)
                            {
                                streamMessage.SearchTime = controlMessageStream.PlayoutTime;
                            }
                            // The device receives ePlayForward in place of a single step, while
                            // the display still receives eSingleStepForward.
                            if (streamMessage.Command == StreamControlCommand.eSingleStepForward)
                            {
                                streamMessage.Command = StreamControlCommand.ePlayForward;
                                sendBuffer = ProtocolRawData.VideoStreamControlMessage(controlMessageStream.StreamID, streamMessage.SearchTime, Convert.ToInt32(streamMessage.Command), streamMessage.Speed);
                                this.socketHandler.SendData(sendBuffer);
                                // Restoring the command before the event and the check below means
                                // the display and later logic see the command the caller asked
                                // for.
                                streamMessage.Command = StreamControlCommand.eSingleStepForward;
                                controlMessageStream.COMEventSourceObj.SendEventPlayback(controlMessageStream.MapToDisplayCommand(streamMessage.Command), (uint)streamMessage.SearchTime, (uint)streamMessage.Speed);
                            }
                            else
                            {
                                controlMessageStream.COMEventSourceObj.SendEventPlayback(controlMessageStream.MapToDisplayCommand(streamMessage.Command), (uint)streamMessage.SearchTime, (uint)streamMessage.Speed);
                                sendBuffer = ProtocolRawData.VideoStreamControlMessage(controlMessageStream.StreamID, streamMessage.SearchTime, Convert.ToInt32(streamMessage.Command), streamMessage.Speed);
                                socketHandler.SendData(sendBuffer);
                            }
                            // After stop or pause on a live stream, the display is asked for a
                            // timestamp, with zero search time and speed.
                            if ((streamMessage.Command == StreamControlCommand.eStopPlay) ||
                                (streamMessage.Command == StreamControlCommand.ePause)
                               )
                            {
                                controlMessageStream.COMEventSourceObj.SendEventPlayback(ISSCCommand.GetTimeStamp, 0, 0);
                            }
                        }
                   break;
               }
            }
        } 
    }
}
