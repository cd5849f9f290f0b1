/*
 * Hands each message's event type, device response and internal flag to the connection's
 * RaiseEvents, unchanged and on the calling thread.
 */
using BridaFen.PelvetroSDK2.TeltaLin.Messages;

namespace BridaFen.PelvetroSDK2.TeltaLin.ResponseProcessors
{
    class GenericResponseProcessor
    {
        protected DeviceConnection connection;
        public GenericResponseProcessor(DeviceConnection connection)
        {
            this.connection = connection;
        }
        public void ProcessResponse(GenericMessage message)
        {
            connection.RaiseEvents(message.EventType, message.DeviceResponse, message.IsInternal);
        }
    }
}
