/*
 * Sets up a request processor for configuration requests by passing the socket client and device
 * connection to GenericRequestProcessor; it adds no members of its own.
 */
using System.Xml.Serialization;
using BridaFen.PelvetroSDK2.API;
using BridaFen.PelvetroSDK2.Utilities;
using BridaFen.PelvetroSDK2.TeltaLin.Messages;
using BridaFen.PelvetroSDK2.TeltaLin.Implementation;
using BridaFen.PelvetroSDK2.TeltaLin.Helpers;
using BridaFen.PelvetroSDK2.TeltaLin.FilterCriteria;

namespace BridaFen.PelvetroSDK2.TeltaLin.RequestProcessors
{
    class ConfigurationRequestProcessor : GenericRequestProcessor
    {
        /// <summary>
        /// All socket and connection handling comes from the base class.
        /// </summary>
        public ConfigurationRequestProcessor(TCPClient socketClient, DeviceConnection connection)
            :base( socketClient,  connection)
        {
            
        }       
    }
}
