/*
 * Queues disk-analysis requests for a connected recorder and passes results back to subscribers.
 * Each public request method first checks the DeviceConnection for connection and for a capability
 * flag. It then builds a MessageRequest through Utility.ConstructMessageRequest, hands it to the
 * shared RequestHandler, and returns an SDKResult code as an int. RaiseEvents routes responses to
 * StorageSummaryReceived, DiskAnalysisDataReceived or ClipReceived and updates the status fields,
 * while RaiseTimeOutEvent reports expired requests on the first two. The stop methods remove the
 * pending request, or its request/response mapping, from the connection before acknowledging or
 * queuing a stop message.
 */
using System;
using BridaFen.PelvetroSDK2.API;
using BridaFen.PelvetroSDK2.Utilities.Logging;
using Responses = BridaFen.PelvetroSDK2.WRDevSoft.Parameters;
using Requests = BridaFen.PelvetroSDK2.WRDevSoft.Messages;
using RequestComands = BridaFen.PelvetroSDK2.WRDevSoft.Helpers.RequestCommandType;
using CommandTypes = BridaFen.PelvetroSDK2.WRDevSoft.Helpers.CommandTypes;
using BridaFen.PelvetroSDK2.WRDevSoft.Helpers;
using BridaFen.PelvetroSDK2.WRDevSoft.FilterCriteria;

namespace BridaFen.PelvetroSDK2.WRDevSoft.MessageQueueWrapper.Implementation
{
    /// <summary>
    /// Keeps no request list of its own; every pending-request lookup and removal goes through
    /// deviceConnection.
    /// </summary>
    internal class DiskAnalysis : IDiskAnalysis
    {
        #region Private Fields

        /// <summary>
        /// Supplies connection state, capability flags, the unit IP address and the pending request
        /// and mapping lists that the duplicate and stop checks consult.
        /// </summary>
        private DeviceConnection deviceConnection;
        /// <summary>
        /// Receives every MessageRequest built here through AddToRequestMessage; no method in this
        /// class queues a message any other way.
        /// </summary>
        private RequestHandler deviceRequestHandler;

        /// <summary>
        /// Written by the first StartClipDownload overload, by StopClipDownload and by the
        /// ClipReceived branch of RaiseEvents.
        /// </summary>
        private StatusType clipDownloadStatus;
        private StatusType extractionStatus;
        /// <summary>
        /// Set to Error on a failed precheck, to Requested and then RequestSent while queuing, and
        /// to Completed when a summary reaches a subscriber.
        /// </summary>
        private StatusType storageSummaryStatus;
        #endregion

        #region Public Events

        /// <summary>
        /// Raised from RaiseEvents and RaiseTimeOutEvent; with no handler attached, nothing is
        /// built and no status changes.
        /// </summary>
        public event Action<IDiskAnalysisResponse<IDeviceStorageSummary>> StorageSummaryReceived;
        public event Action<IDiskAnalysisResponse<System.Collections.Generic.List<IClipHeader>>> DiskAnalysisDataReceived;
        public event Action<IDiskAnalysisResponse<IClip>> ClipReceived;
        #endregion
        #region Public Properties


        /// <summary>
        /// The setters let callers overwrite the status directly, for example back to None.
        /// </summary>
        public StatusType ExtractionStatus
        {
            get { return extractionStatus; }
            set { extractionStatus = value; }
        }
        public StatusType StorageSummaryStatus
        {
            get { return storageSummaryStatus; }
            set { storageSummaryStatus = value; }
        }
        public StatusType ClipDownLoadStatus
        {
            get { return clipDownloadStatus; }
            set { clipDownloadStatus = value; }
        }
        #endregion
        /// <summary>
        /// Stores both references as given; every public method dereferences deviceConnection
        /// first, so both must be non-null.
        /// </summary>
        internal DiskAnalysis(DeviceConnection connection, RequestHandler handler)
        {
            deviceConnection = connection;
            deviceRequestHandler = handler;
        }

        #region Public Methods

        /// <summary>
        /// Returns Success once the request is handed to the handler; the summary itself comes
        /// later, through RaiseEvents, to StorageSummaryReceived.
        /// </summary>
        public int GetRecorderVolumeInformation(object requestToken)
        {

            if (!deviceConnection.IsDeviceConnected)
            {
                // Failed prechecks mark the summary as Error, so a caller polling
                // StorageSummaryStatus also sees the failure.
                storageSummaryStatus = StatusType.Error;
                return (int)SDKResult.Requested_Device_Is_Not_Connected;
            }

            if (!deviceConnection.UnitCapabilites.GetDiskAnalysis)
            {
                storageSummaryStatus = StatusType.Error;
                return (int)SDKResult.Feature_Not_Supported_In_Current_Mode;
            }

            VolumeSummaryParameter parameter = new VolumeSummaryParameter();
            // False asks for the volume summary alone; StartDiskAnalysis(object) sends the same
            // request command with this flag set true.
            parameter.IsDiskAnalysisRequested = false;

            // Requested covers the build step and is replaced by RequestSent only after the
            // message is queued.
            storageSummaryStatus = StatusType.Requested;
            Requests.MessageRequest requestMessage = Utility.ConstructMessageRequest(new Requests.MessageRequest(), CommandTypes.DiskAnalysis, RequestComands.DiskAnalysis_StorageSummary, 0, false, requestToken, parameter);
            deviceRequestHandler.AddToRequestMessage(requestMessage);
            storageSummaryStatus = StatusType.RequestSent;

            return (int)SDKResult.Success;
        }


        /// <summary>
        /// Uses the same StorageSummary request command as GetRecorderVolumeInformation, but with
        /// IsDiskAnalysisRequested and the fifth ConstructMessageRequest argument set true;
        /// StorageSummaryStatus is left untouched.
        /// </summary>
        public int StartDiskAnalysis(object requestToken)
        {
            if (!deviceConnection.IsDeviceConnected)
            {
                return (int)SDKResult.Requested_Device_Is_Not_Connected;
            }

            if (!deviceConnection.UnitCapabilites.GetDiskAnalysis)
            {
                return (int)SDKResult.Feature_Not_Supported_In_Current_Mode;
            }

            VolumeSummaryParameter parameter = new VolumeSummaryParameter();
            parameter.IsDiskAnalysisRequested = true;

            Requests.MessageRequest requestMessage = Utility.ConstructMessageRequest(new Requests.MessageRequest(), CommandTypes.DiskAnalysis, RequestComands.DiskAnalysis_StorageSummary, 0, true, requestToken, parameter);
            deviceRequestHandler.AddToRequestMessage(requestMessage);

            return (int)SDKResult.Success;
        }

        /// <summary>
        /// Checks run in this order: connection, volume sign, capability, duplicate. So
        /// volumeNumber -1 on a disconnected unit returns Requested_Device_Is_Not_Connected, and on
        /// a connected unit returns Invalid_Number_Of_Parameters.
        /// </summary>
        public int StartDiskAnalysis(int volumeNumber, object requestToken)
        {
            if (!deviceConnection.IsDeviceConnected)
            {
                return (int)SDKResult.Requested_Device_Is_Not_Connected;
            }
            if (volumeNumber < 0) return (int)SDKResult.Invalid_Number_Of_Parameters;
            if (!deviceConnection.UnitCapabilites.GetDiskAnalysis)
            {
                return (int)SDKResult.Feature_Not_Supported_In_Current_Mode;
            }
            // If the connection reports a matching DiskAnalysis_Request, the call is logged at
            // Information level and rejected without queuing anything.
            if (deviceConnection.IsSimilarRequestExists(RequestComands.DiskAnalysis_Request, CommandTypes.DiskAnalysis))
            {
                Utility.Log(VerboseLevel.Information, deviceConnection.UnitIPAddress, "StartDiskAnalysis", "Similar Request is Already in Queue");
                return (int)SDKResult.Similar_Request_Exists;
            }
            DiskAnalysisParameter parameter = new DiskAnalysisParameter();
            // Wrapped in a one-element array; volume 0 is accepted, since only negative values
            // were rejected above.
            parameter.VolumeNumbers = new int[] { volumeNumber };

            // The token travels both inside the parameter and in the message itself.
            parameter.RequestHandle = requestToken;

            Requests.MessageRequest requestMessage = Utility.ConstructMessageRequest(new Requests.MessageRequest(), CommandTypes.DiskAnalysis, RequestComands.DiskAnalysis_Request, 0, false, requestToken, parameter);
            deviceRequestHandler.AddToRequestMessage(requestMessage);

            return (int)SDKResult.Success;
        }

        /// <summary>
        /// Cancels the DiskAnalysis_Request locally and queues no stop message to the device; the
        /// caller instead gets a DiskAnalysisDataACK through GenericACKEventHandler before the
        /// method returns.
        /// </summary>
        public int StopDiskAnalysis(object requestToken)
        {
            if (!deviceConnection.IsDeviceConnected)
            {
                return (int)SDKResult.Requested_Device_Is_Not_Connected;
            }

            if (!deviceConnection.UnitCapabilites.GetDiskAnalysis)
            {
                return (int)SDKResult.Feature_Not_Supported_In_Current_Mode;
            }

            // A false result means no queued entry was removed, so the mapping list is searched
            // instead; if no mapping is found either, the call still acknowledges and returns
            // Success.
            if (!deviceConnection.RemoveRequest(RequestComands.DiskAnalysis_Request, CommandTypes.DiskAnalysis))
            {
                Requests.ProtocolMessageMap mapping = deviceConnection.LookForRequestResponseMapping(RequestComands.DiskAnalysis_Request, CommandTypes.DiskAnalysis);
                if (mapping != null)
                {
                    deviceConnection.RequestResponseMapList.Remove(mapping);
                }
            }

            // Timestamped with the local DateTime.Now at the moment of the stop call.
            DeviceCommandArgs arguments = new DeviceCommandArgs(deviceConnection.UnitIPAddress, DeviceCommandType.DiskAnalysisDataACK, DateTime.Now, requestToken);

            Responses.DeviceResponse<DeviceCommandArgs> response = new Responses.DeviceResponse<DeviceCommandArgs>();
            response.RequestToken = requestToken;
            response.ResponseData = arguments;
            response.UnitIPAddress = deviceConnection.UnitIPAddress;

            deviceConnection.RaiseEvents(SDKEventType.GenericACKEventHandler, response, false);
            return (int)SDKResult.Success;
        }

        #region Clip Downloading

        /// <summary>
        /// Queues a download of the given clip indexes into filePath, always with audio. Only the
        /// path is validated, and only against null and empty, so a path of spaces passes;
        /// clipIndexes, requestFlag and replaceFile are passed on unchecked.
        /// </summary>
        public int StartClipDownload(long[] clipIndexes, ClipDownloadType requestFlag, string filePath, bool replaceFile, object requestToken)
        {
            if (!deviceConnection.IsDeviceConnected)
            {
                clipDownloadStatus = StatusType.Error;
                return (int)SDKResult.Requested_Device_Is_Not_Connected;
            }
            if (filePath == null || filePath == string.Empty)
            {
                // An invalid path returns without touching clipDownloadStatus, unlike the
                // connection and capability failures.
                return (int)SDKResult.Invalid_FilePath;
            }

            // Downloading is gated by the DownloadClips capability rather than GetDiskAnalysis.
            if (!deviceConnection.UnitCapabilites.DownloadClips)
            {
                clipDownloadStatus = StatusType.Error;
                return (int)SDKResult.Feature_Not_Supported_In_Current_Mode;
            }

            DiskAnalysisParameter parameter = new DiskAnalysisParameter();
            parameter.Indexes = clipIndexes;
            parameter.DownLoadType = requestFlag;
            parameter.RequestHandle = requestToken;
            parameter.FilePath = filePath;
            parameter.ReplaceFile = replaceFile;
            parameter.IncludeAudio = true;

            Requests.MessageRequest requestMessage = Utility.ConstructMessageRequest(new Requests.MessageRequest(), CommandTypes.DiskAnalysis, RequestComands.DiskAnalysis_DownloadClips, 0, false, requestToken, parameter);
            requestMessage.Parameter = parameter;
            deviceRequestHandler.AddToRequestMessage(requestMessage);
            // RaiseEvents later moves this status on as clip packets arrive.
            clipDownloadStatus = StatusType.RequestSent;

            return (int)SDKResult.Success;
        }
        /// <summary>
        /// Same as the overload above, except that includeAudio is chosen by the caller and
        /// clipDownloadStatus is not written here.
        /// </summary>
        public int StartClipDownload(long[] clipIndexes, ClipDownloadType requestFlag, string filePath, bool replaceFile, bool includeAudio, object requestToken)
        {
            if (!deviceConnection.IsDeviceConnected)
            {
                return (int)SDKResult.Requested_Device_Is_Not_Connected;
            }
            if (filePath == null || filePath == string.Empty)
            {
                return (int)SDKResult.Invalid_FilePath;
            }

            if (!deviceConnection.UnitCapabilites.DownloadClips)
            {
                return (int)SDKResult.Feature_Not_Supported_In_Current_Mode;
            }

            DiskAnalysisParameter parameter = new DiskAnalysisParameter();
            parameter.Indexes = clipIndexes;
            parameter.DownLoadType = requestFlag;
            parameter.RequestHandle = requestToken;
            parameter.FilePath = filePath;
            parameter.ReplaceFile = replaceFile;
            parameter.IncludeAudio = includeAudio;

            Requests.MessageRequest requestMessage = Utility.ConstructMessageRequest(new Requests.MessageRequest(), CommandTypes.DiskAnalysis, RequestComands.DiskAnalysis_DownloadClips, 0, false, requestToken, parameter);
            deviceRequestHandler.AddToRequestMessage(requestMessage);

            return (int)SDKResult.Success;
        }

        /// <summary>
        /// Removes the pending DiskAnalysis_DownloadClips request or its mapping locally, resets
        /// the status to None, then queues a DiskAnalysis_StopDownload message carrying no
        /// parameter.
        /// </summary>
        public int StopClipDownload(object requestToken)
        {
            if (!deviceConnection.IsDeviceConnected)
            {
                return (int)SDKResult.Requested_Device_Is_Not_Connected;
            }

            if (!deviceConnection.UnitCapabilites.GetDiskAnalysis)
            {
                return (int)SDKResult.Feature_Not_Supported_In_Current_Mode;
            }

            if (!deviceConnection.RemoveRequest(RequestComands.DiskAnalysis_DownloadClips, CommandTypes.DiskAnalysis))
            {
                Requests.ProtocolMessageMap mapping = deviceConnection.LookForRequestResponseMapping(RequestComands.DiskAnalysis_DownloadClips, CommandTypes.DiskAnalysis);
                if (mapping != null)
                {
                    deviceConnection.RequestResponseMapList.Remove(mapping);
                }
            }

            // The reset happens before the stop message is queued, so a ClipReceived packet
            // handled afterwards can still set the status to Completed, Error or RequestSent.
            clipDownloadStatus = StatusType.None;

            // The GenericParameter cast gives the null argument a type for overload resolution.
            Requests.MessageRequest stopRequest = Utility.ConstructMessageRequest(new Requests.MessageRequest(), CommandTypes.DiskAnalysis, RequestComands.DiskAnalysis_StopDownload, 0, false, requestToken, (GenericParameter)null);

            deviceRequestHandler.AddToRequestMessage(stopRequest);

            return (int)SDKResult.Success;
        }

        #endregion 

        #endregion
        #region Internal Methods

        /// <summary>
        /// Dispatches a response to the event that matches eventType; any other event type is
        /// ignored, and isInternal is not read. Each cast assumes response carries the payload type
        /// of its event.
        /// </summary>
        internal void RaiseEvents(SDKEventType eventType, IDiskAnalysisResponse response, bool isInternal)
        {
            switch (eventType)
            {
                case SDKEventType.StorageSummaryReceived:
                    if (StorageSummaryReceived != null)
                    {
                        // Completed is recorded only when a handler is there to receive the
                        // summary.
                        storageSummaryStatus = StatusType.Completed;
                        StorageSummaryReceived((Responses.DiskAnalysisResponse<IDeviceStorageSummary>)response);
                    }
                    break;

                case SDKEventType.DiskAnalysisDataReceived:
                    if (DiskAnalysisDataReceived != null)
                    {
                        DiskAnalysisDataReceived((Responses.DiskAnalysisResponse<System.Collections.Generic.List<IClipHeader>>)response);
                    }
                    break;

                case SDKEventType.ClipReceived:
                    if (ClipReceived != null)
                    {
                        clipDownloadStatus = StatusType.Completed;
                        Responses.DiskAnalysisResponse<IClip> clipPacket = response as Responses.DiskAnalysisResponse<IClip>;
                        // Completed takes precedence over HasError, and a packet with neither flag
                        // leaves the download at RequestSent. For example, Completed=false with
                        // HasError=true gives Error, while both false keeps RequestSent.
                        if (clipPacket.Completed)
                        {
                            clipDownloadStatus = StatusType.Completed;
                        }
                        else if (clipPacket.HasError)
                        {
                            clipDownloadStatus = StatusType.Error;
                        }
                        else
                        {
                            clipDownloadStatus = StatusType.RequestSent;
                        }
                        ClipReceived((Responses.DiskAnalysisResponse<IClip>)response);
                    }
                    break;
            }
        }

        /// <summary>
        /// Reports a timed-out request through a response from
        /// Utility.ConstructDiskAnalysisTimeOutResponse that carries the original token. Internal
        /// mappings produce nothing, only StorageSummary and DiskAnalysis_Request commands raise an
        /// event, and no status field is changed.
        /// </summary>
        internal void RaiseTimeOutEvent(Requests.ProtocolMessageMap mapping)
        {
            if (!mapping.IsInternalRequest)
            {
                IDiskAnalysisResponse response = null;
                switch (mapping.RequestCommandType)
                {
                    case RequestComands.DiskAnalysis_StorageSummary:
                        if (StorageSummaryReceived != null)
                        {
                            response = Utility.ConstructDiskAnalysisTimeOutResponse<IDeviceStorageSummary>(mapping.RequestToken, deviceConnection.UnitIPAddress);
                            StorageSummaryReceived(response as IDiskAnalysisResponse<IDeviceStorageSummary>);
                        }
                        break;
                    case RequestComands.DiskAnalysis_Request:
                        if (DiskAnalysisDataReceived != null)
                        {
                            response = Utility.ConstructDiskAnalysisTimeOutResponse<System.Collections.Generic.List<IClipHeader>>(mapping.RequestToken, deviceConnection.UnitIPAddress);
                            DiskAnalysisDataReceived(response as IDiskAnalysisResponse<System.Collections.Generic.List<IClipHeader>>);
                        }
                        break;
                }
            }
        }
        #endregion

    }
}
