/*
 * Sends a request's raw bytes to the device and, for a fixed set of command types, queues an
 * acknowledgement for the SDK caller right after sending. Each ACK is built the same way:
 * DeviceCommandArgs with the unit IP, a command kind, the local time and the caller's token,
 * mapped by Utility.ConstructResponseMapping into a DeviceResponse, then wrapped in an AckResponse
 * GenericMessage on the connection's DeviceResponeHandler queue. No device reply is read here.
 * Front panel and reboot requests are always acknowledged; status, advanced status and clip
 * download only when the request is not internal.
 */
using BridaFen.PelvetroSDK2.API;
using BridaFen.PelvetroSDK2.TeltaLin.Helpers;
using BridaFen.PelvetroSDK2.TeltaLin.Messages;
using BridaFen.PelvetroSDK2.TeltaLin.Parameters;

namespace BridaFen.PelvetroSDK2.TeltaLin.RequestProcessors
{
    /// <summary>
    /// This class Process all the requests
    /// </summary>
    internal class GenericRequestProcessor
    {
        /// <summary>
        /// Shared with subclasses: the socket carries outgoing requests, and the connection
        /// supplies the unit IP, the response queue and the disk analysis state.
        /// </summary>
        protected TCPClient socketHandler;
        protected DeviceConnection deviceConnection;
        /// <summary>
        /// Holds the last queued message; each ACK case overwrites it, so it is meaningful only
        /// until the next ProcessRequest call.
        /// </summary>
        protected GenericMessage genMessage;

        public GenericRequestProcessor(TCPClient socketClient, DeviceConnection connection)
        {
            socketHandler = socketClient;
            deviceConnection = connection;
        }

        public void ProcessRequest(MessageRequest request, ProtocolMessageMap map)
        {
            // Sending comes first and happens for every command type, including those without a
            // case below. If it throws, the switch is never reached and no ACK is queued.
            socketHandler.SendData(request.ProtocolRawData);

            switch (request.RequestCommandType)
            {
                case RequestCommandType.Device_FrontPanel_Command:
                    {
                        /* GENERATE SYMSDK DEVICE EVENT CALLBACK EVENT */
                        DeviceCommandArgs cmdArgs;
                        // The time stamp is DateTime.Now in local time when the ACK is built, not
                        // a time reported by the device.
                        cmdArgs = new DeviceCommandArgs (deviceConnection.UnitIPAddress, DeviceCommandType.FrontPanelCommand,
                                                                   System.DateTime.Now,map.RequestToken);

                        DeviceResponse<DeviceCommandArgs> deviceEvent = Utility.ConstructResponseMapping(
                                                                                   new DeviceResponse<DeviceCommandArgs>(),
                                                                                   cmdArgs, map, deviceConnection);
                       
                        /*Send ACK response*/
                        genMessage = new GenericMessage(MessageType.AckResponse,
                                                            SDKEventType.GenericACKEventHandler, deviceEvent,map.IsInternalRequest);
                        // Only the queue receives the message here; delivery to the SDK event
                        // handler is left to DeviceResponeHandler.
                        deviceConnection.DeviceResponeHandler.AddToResponseQueue(genMessage);
                    }
                    break;

                case RequestCommandType.Device_Status:
                    // Internal requests are sent but not acknowledged. This check reads
                    // request.InternalRequest, while the message's internal flag comes from
                    // map.IsInternalRequest.
                    if (request.InternalRequest == false)
                    {
                        DeviceCommandArgs cmdArgs;
                        cmdArgs = new DeviceCommandArgs(deviceConnection.UnitIPAddress,
                                                                   DeviceCommandType.Status,
                                                                   System.DateTime.Now,map.RequestToken);

                        DeviceResponse<DeviceCommandArgs> deviceEvent = Utility.ConstructResponseMapping(
                                                                                        new DeviceResponse<DeviceCommandArgs>()
                                                                                        , cmdArgs, map, deviceConnection);

                        /*Send ACK response*/
                        genMessage = new GenericMessage(MessageType.AckResponse,
                                                            SDKEventType.GenericACKEventHandler, deviceEvent,map.IsInternalRequest);
                        deviceConnection.DeviceResponeHandler.AddToResponseQueue(genMessage);
                    }
                    break;
				
				case RequestCommandType.Device_Advanced_Status:
                    // Same pattern as Device_Status, using DeviceCommandType.AdvancedStatus.
                    if (request.InternalRequest == false)
                    {
                        DeviceCommandArgs cmdArgs;
                        cmdArgs = new DeviceCommandArgs (deviceConnection.UnitIPAddress, DeviceCommandType.AdvancedStatus,
                                                                   System.DateTime.Now, map.RequestToken);

                        DeviceResponse<DeviceCommandArgs> deviceEvent = Utility.ConstructResponseMapping
                                                                                    (new DeviceResponse<DeviceCommandArgs>(),
                                                                                    cmdArgs, map, deviceConnection);
                       
                        /*Send ACK response*/
                        genMessage = new GenericMessage(MessageType.AckResponse,
                                                            SDKEventType.GenericACKEventHandler, deviceEvent, map.IsInternalRequest);
                        deviceConnection.DeviceResponeHandler.AddToResponseQueue(genMessage);
                    }
                    break;

                // This is the only case that changes state outside the queue: it also updates the
                // connection's disk analysis object.
                case RequestCommandType.DiskAnalysis_DownloadClips:
                    if (request.InternalRequest == false)
                    {
                        DeviceCommandArgs cmdArgs;
                        cmdArgs = new DeviceCommandArgs (deviceConnection.UnitIPAddress, DeviceCommandType.DownloadClipStatus,
                                                                   System.DateTime.Now, map.RequestToken);

                        DeviceResponse<DeviceCommandArgs> deviceEvent = Utility.ConstructResponseMapping(
                                                                                        new DeviceResponse<DeviceCommandArgs>()
                                                                                        , cmdArgs, map, deviceConnection);


                        /*Send ACK response*/
                        genMessage = new GenericMessage(MessageType.AckResponse,
                                                            SDKEventType.GenericACKEventHandler, deviceEvent, map.IsInternalRequest);
                        // The status is set to Recieved when the ACK is queued.
                        deviceConnection.diskAnalysisInstance.ClipDownLoadStatus = StatusType.Recieved;
                        // Because the status is assigned before queuing, it already reads Recieved
                        // by the time the message is in the queue.
                        deviceConnection.DeviceResponeHandler.AddToResponseQueue(genMessage);
                    }
                    break;

                // Reboot, like front panel, is acknowledged even for internal requests, because no
                // InternalRequest check guards this case.
                case RequestCommandType.Device_Reboot:
                    {
						 // Generating SDK Event callback....
                        DeviceCommandArgs cmdArgs;
                        cmdArgs = new DeviceCommandArgs (deviceConnection.UnitIPAddress, DeviceCommandType.DeviceReboot,
                                                                   System.DateTime.Now, map.RequestToken);

                        DeviceResponse<DeviceCommandArgs> deviceEvent = Utility.ConstructResponseMapping(
                                                                                        new DeviceResponse<DeviceCommandArgs>()
                                                                                        , cmdArgs, map, deviceConnection);
                                                
                        /*Send ACK response*/
                        genMessage = new GenericMessage(MessageType.AckResponse,
                                                            SDKEventType.GenericACKEventHandler, deviceEvent, map.IsInternalRequest);
                        deviceConnection.DeviceResponeHandler.AddToResponseQueue(genMessage);
                    }
                    break;
                    
                    // Any other command type is only sent, and no ACK is queued.
                    default :
                        break;
            }
        }
    }
}
