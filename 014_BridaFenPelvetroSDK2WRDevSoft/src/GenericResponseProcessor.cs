using System;

namespace BridaFen.PelvetroSDK2.WRDevSoft
{
    /// <summary>
    /// Response processor class
    /// </summary>
    internal class GenericResponseProcessor
    {
        /// <summary>
        /// connection
        /// </summary>
        protected DeviceConnection connection;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="connection"></param>
        public GenericResponseProcessor(DeviceConnection connection)
        {
            this.connection = connection;
        }

        /// <summary>
        /// ProcessRequest method
        /// </summary>
        /// <param name="message"></param>
        public void ProcessRequest(Object message)
        {
            // This only writes to the console. The message is not inspected and the connection is
            // not used.
            Console.WriteLine("Processing Device Response");
        }
    }
}
