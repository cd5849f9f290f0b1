/*
 * Declares a callback signature taking an integer, message text and local IP.
 */
namespace BridaFen.PelvetroSDK2.AlarmMonitor
{
    internal delegate void EventDelegate(int i, string Message, string localip);
}
