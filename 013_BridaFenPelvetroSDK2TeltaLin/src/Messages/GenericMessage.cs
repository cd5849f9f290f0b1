using BridaFen.PelvetroSDK2.API;
using BridaFen.PelvetroSDK2.TeltaLin.Helpers;

namespace BridaFen.PelvetroSDK2.TeltaLin.Messages
{
    /// <summary>
    /// An entry of the response queue: either a reply read from the socket (SocketMessage) or an
    /// acknowledgement the SDK raises itself, carrying the event and the response to raise.
    /// </summary>
    internal class GenericMessage
    {
        public MessageType MessageType { get; set; }

        public SDKEventType EventType { get; set; }

        public IDeviceResponse DeviceResponse { get; set; }

        public bool IsInternal { get; set; }

        public GenericMessage()
        {
        }

        public GenericMessage(MessageType messageType, SDKEventType eventType, IDeviceResponse deviceResponse, bool isInternal)
        {
            MessageType = messageType;
            EventType = eventType;
            DeviceResponse = deviceResponse;
            IsInternal = isInternal;
        }
    }

    /// <summary>
    /// One frame received from the recorder: class, type and payload.
    /// </summary>
    internal class SocketMessage : GenericMessage
    {
        public byte ResponseMessageClass { get; set; }

        public byte ResponseMessageType { get; set; }

        public byte[] MessageData { get; set; }
    }
}
