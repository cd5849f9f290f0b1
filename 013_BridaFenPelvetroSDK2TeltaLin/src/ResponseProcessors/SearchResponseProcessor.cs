/*
 * Turns search-class socket messages from a device into SDK events on the connection given at
 * construction. A generic acknowledgement raises a GenericACK event carrying StartTimeSearch
 * command arguments. A time-based or alarm response is parsed into search results and raised as
 * SearchResultsReceived, unless the request map is flagged for deletion. Messages of any other
 * class or type raise nothing.
 */
using System;
using BridaFen.PelvetroSDK2.TeltaLin.Messages;
using BridaFen.PelvetroSDK2.TeltaLin.Helpers;
using BridaFen.PelvetroSDK2.TeltaLin.Parameters;
using BridaFen.PelvetroSDK2.API;
namespace BridaFen.PelvetroSDK2.TeltaLin.ResponseProcessors
{
    #region Classes

    #region class SearchResponseProcessor
    //Will process response for search type messages
    internal class SearchResponseProcessor
    {
        #region constructor
        private DeviceConnection deviceConnection;

        public SearchResponseProcessor(DeviceConnection connection)
        {
            deviceConnection = connection;
        }
        #endregion

        #region ProcessResponse
        public void ProcessResponse(SocketMessage message,
            ProtocolMessageMap map)
        {
            byte[] responseData = message.MessageData;

            switch (message.ResponseMessageClass)
            {
                case (byte)ProtocolMessageClasses.SearchResponses:
                    if (message.ResponseMessageType == SearchMessageTypes.GenericAck)
                    {
                        // The timestamp is the local time at which the acknowledgement is handled,
                        // not a time read from the message.
                        DeviceCommandArgs deviceCommandArgs = new DeviceCommandArgs(
                            this.deviceConnection.UnitIPAddress,
                            DeviceCommandType.StartTimeSearch,
                            DateTime.Now,
                            map.RequestToken);
                        DeviceResponse<DeviceCommandArgs> response = Utility.ConstructResponseMapping<DeviceCommandArgs>(new DeviceResponse<DeviceCommandArgs>(), deviceCommandArgs, map,deviceConnection);
                        // The last argument is true only when map is non-null and marked as an
                        // internal request.
                        deviceConnection.RaiseEvents(SDKEventType.GenericACKEventHandler, response,map != null  && map.IsInternalRequest ? true : false);
                    }
                    else if (message.ResponseMessageType == SearchMessageTypes.TimeBasedAndAlarmResponse)
                    {
                        // When IsDelete is set, the parsed response is dropped and no event is
                        // raised.
                        if (!map.IsDelete)
                        {
                            ISearchResult[] results = ResponseParserUtility.ParseSearchResult(message.MessageData);

                            DeviceResponse<ISearchResult[]> response = Utility.ConstructResponseMapping<ISearchResult[]>(new DeviceResponse<ISearchResult[]>(),results, map,deviceConnection);
                            // A batch of fewer than 10 results marks the response complete. For
                            // example, 7 results sets Completed, while exactly 10 leaves it as
                            // ConstructResponseMapping set it.
                            if (results.Length < 10)
                            {
                                response.Completed = true;
                            }
                            deviceConnection.RaiseEvents(SDKEventType.SearchResultsReceived, response,map != null && map.IsInternalRequest ? true : false);
                        }
                    }
                    break;
            }
        }
        #endregion
    }
    #endregion

    #endregion
}
