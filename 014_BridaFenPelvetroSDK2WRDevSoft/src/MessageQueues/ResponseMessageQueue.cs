/*
 * An internal class that holds no state and has an empty constructor.
 */
namespace BridaFen.PelvetroSDK2.WRDevSoft.MessageQueues
{
    class ResponseMessageQueue
    {
        public ResponseMessageQueue()
        {

        }
    }
}
