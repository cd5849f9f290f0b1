/*
 * Two response kinds: a device response and an acknowledgement response.
 */
namespace BridaFen.PelvetroSDK2.WRDevSoft
{
    enum MessageType
    {
        DeviceResponse,
        AckResponse,
    }
}
