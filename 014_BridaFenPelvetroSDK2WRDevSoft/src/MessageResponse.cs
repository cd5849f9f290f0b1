/*
 * Describes the reply to a device request: which request type and command group it answers, the
 * caller's token, and the response data. The constructors fill successively more of these fields.
 * SetAcknowledgement later adds the event type, the response type, the data, and whether the
 * request was internal.
 */
namespace BridaFen.PelvetroSDK2.WRDevSoft
{
    using BridaFen.PelvetroSDK2.API;
    using BridaFen.PelvetroSDK2.WRDevSoft.Helpers;

    internal class MessageResponse
    {
        public RequestCommandType RequestType;
        public CommandTypes CommandType;
        public object RequestToken;
        public object ResponseData;
        public bool IsInternal;

        public int CameraNumber;
        public MessageType ResponseType;
        public SDKEventType EventType;

        public MessageResponse()
        {
        }

        /// <summary>
        /// The groupType argument is stored in CommandType.
        /// </summary>
        public MessageResponse(RequestCommandType requestType, CommandTypes groupType)
        {
            this.RequestType = requestType;
            this.CommandType = groupType;
        }

        public MessageResponse(RequestCommandType requestType, CommandTypes groupType, object requestHandle)
        {
            this.RequestType = requestType;
            this.CommandType = groupType;
            this.RequestToken = requestHandle;
        }

        public MessageResponse(RequestCommandType requestType, CommandTypes groupType, object requestHandle, object data)
        {
            this.RequestType = requestType;
            this.CommandType = groupType;
            this.ResponseData = data;
            this.RequestToken = requestHandle;
        }

        public void SetAcknowledgement(SDKEventType eventType, MessageType responseType, IDeviceResponse responseData, bool isInternalRequest)
        {
            this.EventType = eventType;
            this.ResponseType = responseType;
            // This replaces any ResponseData given to the four-argument constructor.
            this.ResponseData = responseData;
            this.IsInternal = isInternalRequest;
        }
    }
}
