/*
 * Turns a request whose reply did not arrive in time into a time-out event for the application,
 * choosing the event by the request's command type. Internal SDK requests raise nothing. Status,
 * advanced status, search, snapshot, configuration and log requests get a typed time-out response
 * on their own event. Disk-analysis requests are passed to the connection's disk-analysis
 * instance. A connect time-out, and any type not listed, raise the generic TimeOut event.
 */
using BridaFen.PelvetroSDK2.API;
using BridaFen.PelvetroSDK2.TeltaLin.Messages;
using BridaFen.PelvetroSDK2.TeltaLin.Helpers;

namespace BridaFen.PelvetroSDK2.TeltaLin.ResponseProcessors
{
    /// <summary>
    /// Processes any request which has time out. This raises the corresponding handler with 
    /// TimeOut parameter set to True.
    /// </summary>
    internal class TimeoutResponseProcessor
    {
        /// <summary>
        /// Used to raise events and, on a connect time-out, to be cleaned up.
        /// </summary>
        private DeviceConnection deviceConnection;
        /// <summary>
        /// Time out response processor constructor.
        /// </summary>
        public TimeoutResponseProcessor(DeviceConnection connection)
        {
            deviceConnection = connection;
        }


        /// <summary>
        /// Does the process of raising handlers with timeout response.
        /// </summary>
        public void ProcessTimeOutResponse(ProtocolMessageMap mapping)
        {

            // Only application requests reach the switch; an internal request's time-out is
            // dropped here.
            if (mapping.IsInternalRequest == false)
            {
                IDeviceResponse response = null;
                switch (mapping.RequestCommandType)
                {
                    // The event is raised before Cleanup, so its handler runs while the connection
                    // is still intact.
                    case RequestCommandType.Device_Connect:
                        deviceConnection.RaiseEvents(SDKEventType.TimeOut, Utility.ConstructGenericTimeOutResponse
                            (mapping.RequestToken, deviceConnection.UnitIPAddress), mapping.IsInternalRequest);
                        deviceConnection.Cleanup();
                        break;
                    case RequestCommandType.Device_Status:
                        // Each typed case builds a response for the payload type its event expects
                        // and then casts it back with 'as'. If the built object did not implement
                        // that generic interface, the handler would receive null.
                        response = Utility.ConstructTimeOutResponse<IDiagnostics>(mapping.RequestToken,
                            deviceConnection.UnitIPAddress);
                        deviceConnection.RaiseEvents(SDKEventType.StatusReceived, response as IDeviceResponse<IDiagnostics>,
                            mapping.IsInternalRequest);
                        break;
                    case RequestCommandType.Device_Advanced_Status:
                        response = Utility.ConstructTimeOutResponse<IAdvancedDignostics>(mapping.RequestToken,
                            deviceConnection.UnitIPAddress);
                        deviceConnection.RaiseEvents(SDKEventType.AdvancedStatusReceived, response as IDeviceResponse<IAdvancedDignostics>,
                            mapping.IsInternalRequest);
                        break;
                    case RequestCommandType.Device_Alarm_Search:
                    case RequestCommandType.Device_AlarmAndEvent_Search:
                    case RequestCommandType.Device_Motion_Search:
                    case RequestCommandType.Device_Text_Search:
                    // All four search kinds and SearchNext share SearchResultsReceived with an
                    // ISearchResult[] payload, so a searcher sees the time-out in the same handler
                    // as its results.
                    case RequestCommandType.Device_SearchNext:
                        response = Utility.ConstructTimeOutResponse<ISearchResult[]>(mapping.RequestToken,
                            deviceConnection.UnitIPAddress);
                        deviceConnection.RaiseEvents(SDKEventType.SearchResultsReceived, response as IDeviceResponse<ISearchResult[]>,
                            mapping.IsInternalRequest);
                        break;
                    case RequestCommandType.Device_SnapShot_RawData:
                        response = Utility.ConstructTimeOutResponse<ISnapShotRawData>(mapping.RequestToken,
                            deviceConnection.UnitIPAddress);
                        deviceConnection.RaiseEvents(SDKEventType.FrameRawDataReceived, response as IDeviceResponse<ISnapShotRawData>,
                            mapping.IsInternalRequest);
                        break;
                    case RequestCommandType.DiskAnalysis_StorageSummary:
                    case RequestCommandType.DiskAnalysis_Request:
                    case RequestCommandType.DiskAnalysis_DownloadClips:
                        // Delegates with the whole map, leaving the choice of event to the
                        // disk-analysis instance.
                        deviceConnection.diskAnalysisInstance.RaiseTimeOutEvent(mapping);
                        break;
                    case RequestCommandType.Device_GetConfiguration:
                        response = Utility.ConstructTimeOutResponse<string>(mapping.RequestToken,
                            deviceConnection.UnitIPAddress);
                        deviceConnection.RaiseEvents(SDKEventType.ConfigurationDataReceived, response as IDeviceResponse<string>,
                            mapping.IsInternalRequest);
                        break;
                    case RequestCommandType.Device_Get_Log:
                        response = Utility.ConstructTimeOutResponse<ILogData>(mapping.RequestToken,
                            deviceConnection.UnitIPAddress);
                        deviceConnection.RaiseEvents(SDKEventType.LogDataReceived, response as IDeviceResponse<ILogData>,
                            mapping.IsInternalRequest);
                        break;
                    // Any unlisted command type gets the same generic response as a connect
                    // time-out, but the connection is left in place.
                    default:
                         deviceConnection.RaiseEvents(SDKEventType.TimeOut, Utility.ConstructGenericTimeOutResponse
                            (mapping.RequestToken, deviceConnection.UnitIPAddress), mapping.IsInternalRequest);
                         break;
                }
            }
        }
    }
}
