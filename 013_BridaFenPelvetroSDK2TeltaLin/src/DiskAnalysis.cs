using System.Collections.Generic;
using BridaFen.PelvetroSDK2.API;
using BridaFen.PelvetroSDK2.TeltaLin.FilterCriteria;
using BridaFen.PelvetroSDK2.TeltaLin.Helpers;
using BridaFen.PelvetroSDK2.TeltaLin.Messages;
using BridaFen.PelvetroSDK2.TeltaLin.Parameters;
using System;
namespace BridaFen.PelvetroSDK2.TeltaLin
{
    /// <summary>
    /// Exposes one recorder's storage operations (volume summary, disk analysis, clip download)
    /// through the shared connection and request queue. Each Start/Get call only queues a request,
    /// and results arrive later through RaiseEvents or RaiseTimeOutEvent.
    /// </summary>
    internal class DiskAnalysis : IDiskAnalysis
    {
        private DeviceConnection deviceConnection;
        private RequestHandler deviceRequestHandler;
        private event Action<IDiskAnalysisResponse<IDeviceStorageSummary>> storageSummaryReceived;
        private event Action<IDiskAnalysisResponse<List<IClipHeader>>> diskAnalysisDataReceived;
        private event Action<IDiskAnalysisResponse<IClip>> clipReceived;
        private StatusType clipDownloadStatus;
        private StatusType storageSummaryStatus;
        private StatusType extractionSatus;

        /// <summary>
        /// Initializes a new instance of the DiskAnalysis class.
        /// </summary>
        /// <param name="connection">Device Connection Instance.</param>
        /// <param name="handler">Request Handler object available in Device Connection.</param>
        internal DiskAnalysis(DeviceConnection connection, RequestHandler handler)
        {
            this.deviceConnection = connection;
            this.deviceRequestHandler = handler;
        }

        #region Properties
        public StatusType ExtractionStatus
        {
            get
            {
                return this.extractionSatus;
            }
            set
            {
                this.extractionSatus = value;
            }
        }

        public StatusType StorageSummaryStatus
        {
            get
            {
                return this.storageSummaryStatus;
            }
            set
            {
                this.storageSummaryStatus = value;
            }
        }

        public StatusType ClipDownLoadStatus
        {
            get
            {
                return this.clipDownloadStatus;
            }
            set
            {
                this.clipDownloadStatus = value;
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Event raises for Storage Summary report.
        /// </summary>
        public event Action<IDiskAnalysisResponse<IDeviceStorageSummary>> StorageSummaryReceived
        {
            add { this.storageSummaryReceived += value; }
            remove { this.storageSummaryReceived -= value; }
        }

        /// <summary>
        /// Event raises for Disk Analysis report.
        /// </summary>
        public event Action<IDiskAnalysisResponse<List<IClipHeader>>> DiskAnalysisDataReceived
        {
            add { this.diskAnalysisDataReceived += value; }
            remove { this.diskAnalysisDataReceived -= value; }
        }

        /// <summary>
        /// Event raises when a clip received.
        /// </summary>
        public event Action<IDiskAnalysisResponse<IClip>> ClipReceived
        {
            add { this.clipReceived += value; }
            remove { this.clipReceived -= value; }
        }
        #endregion

        #region Event Raisers
        /// <summary>
        /// Raises asynchronous events.
        /// </summary>
        /// <param name="eventType">Event Type</param>
        /// <param name="response">Response Interface</param>
        internal void RaiseEvents(SDKEventType eventType, IDiskAnalysisResponse response)
        {
            switch (eventType)
            {
                case SDKEventType.StorageSummaryReceived:
                    // StorageSummaryStatus moves to Success only when someone subscribes. Without
                    // a subscriber it stays InProgress after GetRecorderVolumeInformation.
                    if (this.storageSummaryReceived != null)
                    {
                        this.storageSummaryStatus = StatusType.Success;
                        storageSummaryReceived((DiskAnalysisResponse<IDeviceStorageSummary>)response);
                    }
                    break;
                case SDKEventType.DiskAnalysisDataReceived:
                    // Disk analysis data never changes any status property, so ExtractionStatus is
                    // not driven from here.
                    if (this.diskAnalysisDataReceived != null)
                        diskAnalysisDataReceived((IDiskAnalysisResponse<List<IClipHeader>>)response);
                    break;
                case SDKEventType.ClipReceived:
                    // The download status is updated only while a ClipReceived subscriber exists.
                    // With no subscriber, ClipDownLoadStatus keeps the value set when the request
                    // was queued.
                    if (this.clipReceived != null)
                    {
                        clipDownloadStatus = StatusType.Success;
                        DiskAnalysisResponse<IClip> diskResponse = response as DiskAnalysisResponse<IClip>;
                        // Completed is checked before HasError, so a response that is both
                        // completed and in error is reported as Success. Anything neither
                        // completed nor in error counts as still in progress.
                        if (diskResponse.Completed)
                            clipDownloadStatus = StatusType.Success;
                        else if (diskResponse.HasError)
                            clipDownloadStatus = StatusType.Failed;
                        else clipDownloadStatus = StatusType.InProgress;
                        
                        this.clipReceived((DiskAnalysisResponse<IClip>)response);
                    }
                    break;
            }
        }

        /// <summary>
        /// Raises the Storage Summary, Disk Analysis report Time Out event in case of request time outs.
        /// </summary>
        /// <param name="mapping">Protocol message mapping of the timed out request.</param>
        internal void RaiseTimeOutEvent(ProtocolMessageMap mapping)
        {
            // Requests the SDK issues internally are not reported to subscribers. Only
            // caller-issued storage summary and disk analysis requests get a time-out event, and
            // clip downloads never get one from this method.
            if (!mapping.IsInternalRequest)
            {
                IDiskAnalysisResponse response = null;
                switch (mapping.RequestCommandType)
                {
                    case RequestCommandType.DiskAnalysis_StorageSummary:
                        if (this.storageSummaryReceived != null)
                        {
                            // The time-out response carries the caller's request token and the
                            // unit address, so subscribers can match it to the call that queued
                            // it.
                            response = Helpers.Utility.ConstructDiskAnalysisTimeOutResponse<IDeviceStorageSummary>(mapping.RequestToken, this.deviceConnection.UnitIPAddress);
                            this.storageSummaryReceived(response as IDiskAnalysisResponse<IDeviceStorageSummary>);
                        }
                        break;
                    case RequestCommandType.DiskAnalysis_Request:
                        if (this.diskAnalysisDataReceived != null)
                        {
                            response = Helpers.Utility.ConstructDiskAnalysisTimeOutResponse<List<IClipHeader>>(mapping.RequestToken, this.deviceConnection.UnitIPAddress);
                            this.diskAnalysisDataReceived(response as IDiskAnalysisResponse<List<IClipHeader>>);
                        }
                        break;
                }
            }
        }

        #endregion

        #region IDiskAnalysis Members

        /// <summary>
        /// Requests the Device Storage Summary Details.
        /// </summary>
        /// <param name="requestToken">Request Token.</param>
        /// <returns>
        /// 0 - If the request is successfully added to request queue.
        /// 1 - If the command is not supported.
        /// 2 - If the device is not connected.
        /// </returns>
        public int GetRecorderVolumeInformation(object requestToken)
        {
            if (!deviceConnection.IsDeviceConnected)
            {
                storageSummaryStatus = StatusType.Failed;
                return (int)RequestStatus.NotConnected;
            }
            if (!deviceConnection.unitCapabilites.GetDiskAnalysis)
            {
                storageSummaryStatus = StatusType.Failed;
                return (int)RequestStatus.NotSupported;
            }
            VolumeSummaryParameter parameter = new VolumeSummaryParameter();
            // False marks this as a plain volume query. StartDiskAnalysis() sends the same message
            // and command type with the flag set to true, so only this parameter tells the two
            // apart.
            parameter.IsDiskAnalysisRequested = false;
            // The status goes NotStarted then InProgress around queuing. A failure before this
            // point leaves it Failed, and invalid states never reach the queue.
            storageSummaryStatus = StatusType.NotStarted;
            MessageRequest request = Utility.ConstructMessageRequest(new MessageRequest(), ProtocolRawData.MultiVolumeInfoRequest, MessageMapping.MultiVolumeInfoRequest, CommandTypes.DiskAnalysis, RequestCommandType.DiskAnalysis_StorageSummary, 0, false, requestToken);
            request.Parameter = parameter;
            deviceRequestHandler.AddToRequestMessage(request);
            storageSummaryStatus = StatusType.InProgress;
            return (int)RequestStatus.Successful;
        }

        /// <summary>
        /// Starts the Disk Analysis operation.
        /// </summary>
        /// <param name="requestToken">Request Token</param>
        /// <returns>
        /// 0 - If the request is successfully added to request queue.
        /// 1 - If the command is not supported.
        /// 2 - If the device is not connected.
        /// 4 - If the request already in queue.
        /// </returns>
        public int StartDiskAnalysis(object requestToken)
        {
            if (!deviceConnection.IsDeviceConnected)
                return (int)RequestStatus.NotConnected;
            if (!deviceConnection.unitCapabilites.GetDiskAnalysis)
                return (int)RequestStatus.NotSupported;
            // The duplicate check uses the storage summary command type, so a pending
            // GetRecorderVolumeInformation request also blocks this call.
            // GetRecorderVolumeInformation itself does no such check.
            if (deviceConnection.IsSimilarRequestExists(RequestCommandType.DiskAnalysis_StorageSummary, CommandTypes.DiskAnalysis))
            {
                Utility.Log(Utilities.Logging.VerboseLevel.NONEW, deviceConnection.UnitIPAddress, string.Format("{0}", "StartDiskAnalysis"), string.Format("{0}", "Similar Request is Already in Queue"));
                return (int)RequestStatus.Exists;
            }
            // This overload starts analysis with a volume summary request flagged for analysis,
            // rather than requesting one volume's mini-headers directly.
            VolumeSummaryParameter parameter = new VolumeSummaryParameter();
            parameter.IsDiskAnalysisRequested = true;
            MessageRequest request = Utility.ConstructMessageRequest(new MessageRequest(), ProtocolRawData.MultiVolumeInfoRequest, MessageMapping.MultiVolumeInfoRequest, CommandTypes.DiskAnalysis, RequestCommandType.DiskAnalysis_StorageSummary, 0, false, requestToken);
            request.Parameter = parameter;
            deviceRequestHandler.AddToRequestMessage(request);
            return (int)RequestStatus.Successful;
        }

        /// <summary>
        /// Starts the Disk Analysis operation by specified volume number.
        /// </summary>
        /// <param name="volumeNumber">Volume Number</param>
        /// <param name="requestToken">Request Token</param>
        /// <returns>
        /// 0 - If the request is successfully added to request queue.
        /// 1 - If the command is not supported.
        /// 2 - If the device is not connected.
        /// 3 - If the Volume Number is invalid.
        /// 4 - If the request already in queue.
        /// </returns>        
        public int StartDiskAnalysis(int volumeNumber,object requestToken)
        {
            if (!deviceConnection.IsDeviceConnected)
                return (int)RequestStatus.NotConnected;
            if (!deviceConnection.unitCapabilites.GetDiskAnalysis)
                return (int)RequestStatus.NotSupported;
            // Only negative numbers are rejected here. Any other range check is left to the
            // device.
            if (volumeNumber < 0)
                return (int)RequestStatus.Failed;
            // Only one volume analysis request may be queued at a time, whatever its volume
            // number.
            if (deviceConnection.IsSimilarRequestExists(RequestCommandType.DiskAnalysis_Request, CommandTypes.DiskAnalysis))
            {
                Utility.Log(Utilities.Logging.VerboseLevel.NONEW, deviceConnection.UnitIPAddress, string.Format("{0}", "StartDiskAnalysis"), string.Format("{0}", "Similar Request is Already in Queue"));
                return (int)RequestStatus.Exists;
            }
           
            DiskAnalysisParameter param = new DiskAnalysisParameter()
            {
                VolumeNumbers = new int[] { volumeNumber },
                RequestToken = requestToken
            };
            MessageRequest request = Utility.ConstructMessageRequest(new MessageRequest(),
                ProtocolRawData.MultiVolumeMiniheaderBlockRequest((byte)volumeNumber),
                MessageMapping.MultiVolumeMiniHeaderRequest, CommandTypes.DiskAnalysis, 
                RequestCommandType.DiskAnalysis_Request, 0, false, requestToken);
            request.Parameter = param;
            deviceRequestHandler.AddToRequestMessage(request);
            return (int)RequestStatus.Successful;
        }

        /// <summary>
        /// Stops the Disk Analysis operation.
        /// </summary>
        /// <param name="requestToken">Request Token</param>
        /// <returns>
        /// 0 - If the request is successfully added to request queue.
        /// 1 - If the command is not supported.
        /// 2 - If the device is not connected.
        /// </returns>        
        public int StopDiskAnalysis(object requestToken)
        {
            if (!deviceConnection.IsDeviceConnected)
                return (int)RequestStatus.NotConnected;
            if (!deviceConnection.unitCapabilites.GetDiskAnalysis)
                return (int)RequestStatus.NotSupported;
            // Stop sends no raw data and has no duplicate check, so repeated calls each queue a
            // request. It does not change any status property.
            MessageRequest request = Utility.ConstructMessageRequest(
                new MessageRequest(), null, MessageMapping.MultiVolumeMiniHeaderRequest,
                CommandTypes.DiskAnalysis, RequestCommandType.DiskAnalysis_StopAnalysis, 0,
                false, requestToken);
            deviceRequestHandler.AddToRequestMessage(request);
            return (int)RequestStatus.Successful;
        }

        /// <summary>
        /// Downloads the Clips by specified clip indexes. Supports only .MKV clips with in memory location data, 
        /// supports only clips of current storage media and location range specific clips.
        /// </summary>
        /// <param name="clipIndexes">Clip indexes</param>
        /// <param name="filePath">File Path to store the clips.</param>
        /// <param name="replaceFile">If true, it replace the file or it will append the clip in the file.</param>
        /// <param name="requestToken">Request Token</param>
        /// <returns>
        /// 0 - If the request is successfully added to request queue.
        /// 1 - If the command is not supported.
        /// 2 - If the device is not connected.
        /// 3 - If the invalid parameters passed.
        /// </returns>        
        public int StartClipDownload(long[] clipIndexes, ClipDownloadType requestFlag, string filePath, bool replaceFile, object requestToken)
        {
            // Connection and capability failures mark the download as Failed. Bad arguments below
            // return Failed without touching the status.
            if (!deviceConnection.IsDeviceConnected)
            {
                this.clipDownloadStatus = StatusType.Failed;
                return (int)RequestStatus.NotConnected;
            }
            if (!deviceConnection.unitCapabilites.DownloadClips)
            {
                this.clipDownloadStatus = StatusType.Failed;
                return (int)RequestStatus.NotSupported;
            }
            if (filePath == null || filePath == string.Empty)
                return (int)RequestStatus.Failed;
            // A null clipIndexes array throws here instead of returning a status code. An empty
            // array returns Failed.
            if (clipIndexes.Length == 0)
                return (int)RequestStatus.Failed;
            if (clipIndexes.Length > 0)
            {
                ClipFile clipFile = new ClipFile();
                // This overload always includes audio, both in the file writer and in the request
                // parameter.
                clipFile.IncludeAudio = true;
                // The target file is opened before the request is queued, so it is opened even if
                // the device later rejects or times out the download.
                clipFile.OpenFile(filePath, replaceFile);
                DiskAnalysisParameter diskParam = new DiskAnalysisParameter()
                {
                    Indexes = clipIndexes,
                    DownLoadType = requestFlag,
                    RequestToken = requestToken,
                    FilePath = filePath,
                    ReplaceFile = replaceFile,
                    IncludeAudio = true
                };
                // Only the first clip index is encoded in the initial message. The full index list
                // travels in the parameter for the later blocks.
                byte[] data = ProtocolRawData.SendDataBlock(clipIndexes[0]);
                MessageRequest request = Utility.ConstructMessageRequest(new MessageRequest(),
                    data, MessageMapping.SendDataBlock, CommandTypes.DiskAnalysis, RequestCommandType.DiskAnalysis_DownloadClips,
                    0, true, requestToken);
                request.Parameter = diskParam;
                // The open ClipFile is attached to the request so that whoever handles the
                // responses can write each clip into the same file.
                request.Instance = clipFile;
                deviceRequestHandler.AddToRequestMessage(request);
            }
            return (int)RequestStatus.Successful;
        }

        /// <summary>
        /// Downloads the Clips by specified clip indexes. Supports only .MKV clips with in memory location data, 
        /// supports only clips of current storage media and location range specific clips.
        /// </summary>
        /// <param name="clipIndexes">Clip indexes</param>
        /// <param name="filePath">File Path to store the clips.</param>
        /// <param name="replaceFile">If true, it replace the file or it will append the clip in the file.</param>
        /// <param name="includeAudio">Should include audio for video.</param>
        /// <param name="requestToken">Request Token</param>
        /// <returns>
        /// 0 - If the request is successfully added to request queue.
        /// 1 - If the command is not supported.
        /// 2 - If the device is not connected.
        /// 3 - If the invalid parameters passed.
        /// </returns>        
        public int StartClipDownload(long[] clipIndexes, ClipDownloadType requestFlag, string filePath, bool replaceFile, bool includeAudio, object requestToken)
        {
            // Unlike the overload without includeAudio, these early returns leave
            // ClipDownLoadStatus unchanged.
            if (!deviceConnection.IsDeviceConnected)
                return (int)RequestStatus.NotConnected;
            if (!deviceConnection.unitCapabilites.DownloadClips)
                return (int)RequestStatus.NotSupported;
            if (filePath == null || filePath == string.Empty)
                return (int)RequestStatus.Failed;
            if (clipIndexes.Length == 0)
                return (int)RequestStatus.Failed;
            if (clipIndexes.Length > 0)
            {
                ClipFile clipFile = new ClipFile();
                // The same includeAudio value goes to both the writer and the parameter, so the
                // two cannot disagree about audio.
                clipFile.IncludeAudio = includeAudio;
                clipFile.OpenFile(filePath, replaceFile);
                DiskAnalysisParameter diskParam = new DiskAnalysisParameter()
                {
                    Indexes = clipIndexes,
                    DownLoadType = requestFlag,
                    RequestToken = requestToken,
                    FilePath = filePath,
                    ReplaceFile = replaceFile,
                    IncludeAudio = includeAudio
                };
                byte[] data = ProtocolRawData.SendDataBlock(clipIndexes[0]);
                MessageRequest request = Utility.ConstructMessageRequest(new MessageRequest(),
                    data, MessageMapping.SendDataBlock, CommandTypes.DiskAnalysis, RequestCommandType.DiskAnalysis_DownloadClips,
                    0, true, requestToken);
                request.Parameter = diskParam;
                request.Instance = clipFile;
                deviceRequestHandler.AddToRequestMessage(request);
            }
            return (int)RequestStatus.Successful;
        }

        /// <summary>
        /// Cancels the donloading of clips.
        /// </summary>
        /// <param name="requestToken">Request Id.</param>
        /// <returns>
        /// 0 - If the request is successfully added to request queue.
        /// 1 - If the command is not supported.
        /// 2 - If the device is not connected.
        /// </returns>
        public int StopClipDownload(object requestToken)
        {
            if (!deviceConnection.IsDeviceConnected)
                return (int)RequestStatus.NotConnected;
            if (!deviceConnection.unitCapabilites.DownloadClips)
                return (int)RequestStatus.NotSupported;
            // The status is reset to None before the cancel is queued, even if no download was
            // running. A later ClipReceived response for the cancelled download can set it again.
            clipDownloadStatus = StatusType.None;
            // The cancel carries no raw data and uses the SendDataBlock mapping, so its response
            // is handled on the same mapping as the download blocks.
            MessageRequest request = Utility.ConstructMessageRequest(
                new MessageRequest(), null, MessageMapping.SendDataBlock,
                CommandTypes.DiskAnalysis, RequestCommandType.DiskAnalysis_StopDownload, 0,
                false, requestToken);
            deviceRequestHandler.AddToRequestMessage(request);
            return (int)RequestStatus.Successful;
        }
        #endregion
    }
}
