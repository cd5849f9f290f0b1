/*
 * Handles disk-analysis replies from a device connection, choosing a branch by message class. A
 * storage-summary reply is raised as an event or, when disk analysis was requested, starts a chain
 * of mini-header requests, one per volume. Each clip-header reply then raises an event and queues
 * the next volume's request until all are done or the analysis is stopped. Clip-download replies
 * go to a ClipProcessor and are raised as clip events, while delete-mode replies close the last
 * clip file and raise one acknowledgement. The clip file and a once-only counter persist between
 * calls.
 */
using System;
using System.Collections.Generic;
using BridaFen.PelvetroSDK2.TeltaLin.Messages;
using BridaFen.PelvetroSDK2.TeltaLin.Helpers;
using BridaFen.PelvetroSDK2.TeltaLin.Parameters;
using BridaFen.PelvetroSDK2.TeltaLin.FilterCriteria;
using BridaFen.PelvetroSDK2.API;

namespace BridaFen.PelvetroSDK2.TeltaLin.ResponseProcessors
{
    internal class DiskAnalysisResponseProcessor
    {
        /// <summary>
        /// Owner of the request queue and of the disk-analysis object whose statuses and events
        /// every branch updates.
        /// </summary>
        private DeviceConnection deviceConnection;
        /// <summary>
        /// Clip file from the most recent download reply, kept so a later delete-mode reply can
        /// close it.
        /// </summary>
        private ClipFile clipFile;
        private int cnt = 1;
        /// <summary>
        /// Once-only gate for delete mode: each download reply resets it to 1, and the first delete
        /// acknowledgement drops it to 0, so repeated delete-mode replies raise nothing until
        /// another download reply arrives.
        /// </summary>
        private int clipCount = 1;
        public DiskAnalysisResponseProcessor(DeviceConnection connection)
        {
            deviceConnection = connection;
        }

        /// <summary>
        /// Dispatches on ResponseMessageClass and then on a type field. Replies with a null map, or
        /// with a class or type that matches no case, are ignored.
        /// </summary>
        public void ProcessResponse(SocketMessage message, ProtocolMessageMap map)
        {
          
            byte[] data = message.MessageData;
            switch (message.ResponseMessageClass)
            {
                case 100:
                    switch (message.ResponseMessageType)
                    {
                        case 0:
                            if (map != null)
                            {
                                // The header is parsed before the count moves on. When
                                // FilterParams is not a DiskAnalysisParameter, the parsed response
                                // is still raised, with its EventType and the status left
                                // unchanged.
                                DiskAnalysisResponse<List<IClipHeader>> response = ResponseParserUtility.ProcessClipHeader(data, map, deviceConnection);
                                if (map != null && map.FilterParams != null)
                                {
                                    DiskAnalysisParameter disk = map.FilterParams as DiskAnalysisParameter;
                                    
                                    if (disk != null)
                                    {
                                        // Example with VolumeNumbers {2, 5, 7}: after the reply
                                        // for 2 the count becomes 1 and volume 5 is requested.
                                        // After the reply for 7 it becomes 3, which is not below
                                        // 3, so the analysis is marked Completed.
                                        disk.NoOfRequestsCompleted = disk.NoOfRequestsCompleted + 1;
                                        
                                        // The completed count is used as the index of the next
                                        // volume, so requests go out in VolumeNumbers order, one
                                        // at a time. A stopped analysis asks for no more.
                                        if (disk.NoOfRequestsCompleted < disk.VolumeNumbers.Length && !map.IsDelete)
                                        {
                                            deviceConnection.diskAnalysisInstance.ExtractionStatus = StatusType.InProgress;
                                            // Intermediate replies are flagged as per-volume data
                                            // so listeners can tell them apart from the final
                                            // Completed event.
                                            response.EventType = DiskAnalysisEventType.CIInfoForVolumeReceived;
                                            // The (byte) cast keeps only the low 8 bits, so a
                                            // volume number must lie in 0–255 to be requested as
                                            // given.
                                            MessageRequest request = Utility.ConstructMessageRequest(new MessageRequest(), ProtocolRawData.MultiVolumeMiniheaderBlockRequest((byte)disk.VolumeNumbers[disk.NoOfRequestsCompleted]), MessageMapping.MultiVolumeMiniHeaderRequest, CommandTypes.DiskAnalysis, RequestCommandType.DiskAnalysis_Request, 0, true, map.RequestToken);
                                            // The same parameter object travels with every
                                            // follow-up request, carrying the volume list and the
                                            // running count.
                                            request.Parameter = disk;
                                            deviceConnection.DeviceRequestHandler.AddToRequestMessage(request);
                                        }
                                        else
                                        {
                                            deviceConnection.diskAnalysisInstance.ExtractionStatus = StatusType.Completed;
                                            response.EventType = DiskAnalysisEventType.Completed;
                                        }
                                    }
                                }
                                else
                                {
                                    // Without filter parameters there is no volume list to
                                    // continue from, so a single reply ends the analysis.
                                    deviceConnection.diskAnalysisInstance.ExtractionStatus = StatusType.Completed;
                                    response.EventType = DiskAnalysisEventType.Completed;
                                }
                                deviceConnection.diskAnalysisInstance.RaiseEvents(SDKEventType.DiskAnalysisDataReceived, response);
                            }
                            break;
                    }
                    break;
                case 110:
                    // Unlike the other classes, this one switches on MessageType rather than
                    // ResponseMessageType.
                    switch (message.MessageType)
                    {
                        case MessageType.DeviceResponse:
                            // A reply that arrives when there is no disk-analysis object is
                            // dropped.
                            if (map != null && deviceConnection.diskAnalysisInstance != null)
                            {
                                DiskAnalysisResponse<IDeviceStorageSummary> deviceSummary = ResponseParserUtility.ParseVolumeInfoData(data, map, deviceConnection);
                                // A summary with no volumes cannot start disk analysis, so it is
                                // raised as a plain storage summary even when analysis was
                                // requested.
                                if (map != null && map.FilterParams != null && deviceSummary.ResponseData.TotalVolumes > 0)
                                {
                                    VolumeSummaryParameter volume = map.FilterParams as VolumeSummaryParameter;
                                    if (volume.IsDiskAnalysisRequested)
                                    {
                                        // Volume numbers are collected in the order the summary
                                        // lists them, and that order fixes the order of the
                                        // per-volume requests.
                                        List<int> volumeNumers = new List<int>();
                                        foreach(IVolumeSummary sumary in deviceSummary.ResponseData.Volumes)
                                            volumeNumers.Add(sumary.VolumeNumber);
                                        
                                        DiskAnalysisParameter diskAnalysisParameters = new DiskAnalysisParameter(); 
                                        diskAnalysisParameters.VolumeNumbers = volumeNumers.ToArray(); 
                                        // The caller's token is copied so that follow-up replies
                                        // and events match the original request.
                                        diskAnalysisParameters.RequestToken = map.RequestToken;
                                        // Requests only the volume at index NoOfRequestsCompleted.
                                        // The remaining volumes are requested one at a time from
                                        // the class 100 branch as each reply comes in.
                                        MessageRequest request = Utility.ConstructMessageRequest(new MessageRequest(), ProtocolRawData.MultiVolumeMiniheaderBlockRequest((byte)diskAnalysisParameters.VolumeNumbers[diskAnalysisParameters.NoOfRequestsCompleted]), MessageMapping.MultiVolumeMiniHeaderRequest, CommandTypes.DiskAnalysis, RequestCommandType.DiskAnalysis_Request, 0, true, map.RequestToken);
                                        request.Parameter = diskAnalysisParameters;
                                        deviceConnection.DeviceRequestHandler.AddToRequestMessage(request);
                                    }
                                    else
                                    {
                                        deviceConnection.diskAnalysisInstance.StorageSummaryStatus = StatusType.Completed;
                                        deviceConnection.diskAnalysisInstance.RaiseEvents(SDKEventType.StorageSummaryReceived, deviceSummary);
                                    }
                                }
                                else
                                {
                                    deviceConnection.diskAnalysisInstance.StorageSummaryStatus = StatusType.Completed;
                                    deviceConnection.diskAnalysisInstance.RaiseEvents(SDKEventType.StorageSummaryReceived, deviceSummary);
                                }
                            }
                            break;
                    }
                    break;
                case 116:
                    switch (message.ResponseMessageType)
                    {
                        case 3:
                            // A reply with no request map is dropped, as in the other branches.
                            if (map == null)
                                break;
                            // In delete mode no clip data is processed. At most one
                            // acknowledgement is raised per download reply, gated by clipCount.
                            if (map.IsDelete)
                            {
                                if (clipCount == 1)
                                {
                                    DeviceCommandType status = DeviceCommandType.Connect;
                                    // Only a map from a clip-download request closes the file and
                                    // acknowledges; other command types leave clipCount at 1.
                                    if (map.RequestCommandType == RequestCommandType.DiskAnalysis_DownloadClips)
                                    {
                                        // Closes the file kept from the last download reply, if
                                        // there was one.
                                        if (clipFile != null)
                                            clipFile.CloseFile(false);

                                        status = DeviceCommandType.DeleteClip;
                                        DeviceCommandArgs commandArgs = new DeviceCommandArgs(deviceConnection.UnitIPAddress, status, DateTime.Now, map.RequestToken);

                                        DeviceResponse<DeviceCommandArgs> parseData = Utility.ConstructResponseMapping(new DeviceResponse<DeviceCommandArgs>(), commandArgs, map, deviceConnection);
                                        clipCount--;
                                        // The acknowledgement carries the DeleteClip status and
                                        // the request token, and is flagged internal when the map
                                        // says so.
                                        deviceConnection.RaiseEvents(SDKEventType.GenericACKEventHandler, parseData, map != null && map.IsInternalRequest);
                                    }
                                }
                            }
                            else
                            {
                                // Each download reply re-arms the delete acknowledgement.
                                clipCount = 1;
                                // FilterParams must be a DiskAnalysisParameter, because the hard
                                // cast throws otherwise.
                                DiskAnalysisParameter parameters = (DiskAnalysisParameter)map.FilterParams;
                                ClipProcessor processor = new ClipProcessor(deviceConnection.DeviceRequestHandler, (DiskAnalysisParameter)map.FilterParams);
                                // Likewise, map.Instance must be a ClipFile or null. It is kept
                                // for a later delete-mode reply.
                                clipFile = (ClipFile)map.Instance;
                                RaiseDownLoadEvents(parameters, message, map, processor);
                            }
                            break;
                    }
                    break;
            }
        }

      

        /// <summary>
        /// Builds the clip response according to the download type, marks the download Completed
        /// and raises ClipReceived. A DownLoadType that matches no case raises nothing and leaves
        /// the status unchanged.
        /// </summary>
        private void RaiseDownLoadEvents(DiskAnalysisParameter parameters, SocketMessage message, ProtocolMessageMap map, ClipProcessor processor)
        {
            DiskAnalysisResponse<IClip> response = null;
            switch (parameters.DownLoadType)
            {
                case ClipDownloadType.SaveToFile:
                    // SaveToFile and GetAsync share the same processing, and the file path is
                    // passed in both cases.
                    response = processor.ProcessClipRawData(message.MessageData, parameters.FilePath, map, deviceConnection);
                    deviceConnection.diskAnalysisInstance.ClipDownLoadStatus = StatusType.Completed;
                    deviceConnection.diskAnalysisInstance.RaiseEvents(SDKEventType.ClipReceived, response);
                    break;
                case ClipDownloadType.GetAsync:
                    response = processor.ProcessClipRawData(message.MessageData, parameters.FilePath, map, deviceConnection);
                    deviceConnection.diskAnalysisInstance.ClipDownLoadStatus = StatusType.Completed;
                    deviceConnection.diskAnalysisInstance.RaiseEvents(SDKEventType.ClipReceived, response);
                    break;
                case ClipDownloadType.SaveToDiskASF:
                    // ASF downloads go to the pending-block check instead of being parsed as raw
                    // clip data.
                    response = processor.CheckForPendingBlocksToUpload(message.MessageData, map, deviceConnection);
                    deviceConnection.diskAnalysisInstance.ClipDownLoadStatus = StatusType.Completed;
                    deviceConnection.diskAnalysisInstance.RaiseEvents(SDKEventType.ClipReceived, response);
                    break;
            }

        }
    }
}
