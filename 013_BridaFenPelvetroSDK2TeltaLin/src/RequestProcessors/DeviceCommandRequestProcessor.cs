
/*
 * Declares a request processor that adds no members, so all behavior comes from
 * GenericRequestProcessor, whose constructor receives the socket client and connection unchanged.
 */
namespace BridaFen.PelvetroSDK2.TeltaLin.RequestProcessors
{
    internal class DeviceCommandRequestProcessor : GenericRequestProcessor
    {
        public DeviceCommandRequestProcessor(TCPClient socketClient, DeviceConnection connection) : base(socketClient, connection)
        {
        }
    }
}
