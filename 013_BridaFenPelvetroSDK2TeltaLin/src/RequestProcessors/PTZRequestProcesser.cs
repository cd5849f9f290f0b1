/*
 * Turns a PTZ request into raw protocol bytes and writes them through the socket handler inherited
 * from the base processor, without waiting for a reply.
 */
using BridaFen.PelvetroSDK2.TeltaLin.FilterCriteria;
using BridaFen.PelvetroSDK2.TeltaLin.Helpers;
using BridaFen.PelvetroSDK2.TeltaLin.Messages;

namespace BridaFen.PelvetroSDK2.TeltaLin.RequestProcessors
{
    /// <summary>
    /// Sends PTZ requests to the recorder. The recorder sends no reply to them.
    /// </summary>
    internal class PTZRequestProcesser : GenericRequestProcessor
    {
        public PTZRequestProcesser(TCPClient socketClient, DeviceConnection connection)
            : base(socketClient, connection)
        {
        }

        public void ProcessPTZRequest(MessageRequest request, ProtocolMessageMap map)
        {
            // The cast throws if Parameter holds another type; a null Parameter passes the cast
            // unchanged.
            VideoControlParameter ptzParameter = (VideoControlParameter)request.Parameter;
            socketHandler.SendData(ProtocolRawData.PTZGeneralMessage(ptzParameter));
        }
    }
}
