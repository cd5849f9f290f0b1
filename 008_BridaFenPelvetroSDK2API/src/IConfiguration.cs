using System;

namespace BridaFen.PelvetroSDK2.API
{
    using System;
    using System.IO;

    /// <summary>
    /// Both requests are asynchronous. The return value only says whether the request was accepted,
    /// and the data comes back through ConfigurationDataReceived.
    /// </summary>
    public interface IConfiguration
    {
        /// <summary>
        /// Sets the configuration to the device asynchronously. If the request for operation was accepted successfully, an Event is raised with the data specifying the status of the request.
        /// </summary>
        /// <param name="xmlConfigurationData">XML data to be sent to device as configuration</param>
        /// <param name="requestToken">Object containing client application specific value for the request</param>
        /// <returns>Error code of the operation specified in SDKErrorCodes.cs</returns>

        int SetConfiguration(String xmlConfigurationData, Object requestToken);


        /// <summary>
        ///  Gets the configuration Data. 
        /// </summary>
        /// <param name="loadFromUnit">Specified if the configuration must be read from the device in case of no cached copy. In all the cases, a value is returned as an Event after loading it from the device.</param>
        /// <param name="requestToken">Object associated by the client with the request for tracking purposes.</param>
        /// <returns>Error code of the operation specified in SDKErrorCodes.cs</returns>
        int GetConfiguration(Boolean loadFromUnit, Object requestToken);

        /// <summary>
        /// Gets the configuration Data converted to fit the style of the DataTemplate provided
        /// </summary>
        /// <param name="xmlDataTemplate">Model of the Configuration File</param>
        /// <param name="loadFromUnit">Specified if the configuration must be read from the device in case of no cached copy. In all the cases, a value is returned as an Event after loading it from the device.</param>
        /// <param name="requestToken">Object associated by the client with the request for tracking purposes.</param>
        /// <returns>Error code of the operation specified in SDKErrorCodes.cs</returns>
        int GetConfiguration(String xmlDataTemplate, Boolean loadFromUnit, Object requestToken);

        /// <summary>
        ///  Gets the Data Template which is the mold of the Configuration File
        /// </summary>
        /// <returns>XMLFile as a string</returns>
        string GetDataTemplate();

        /// <summary>
        /// Raised with the configuration XML as a string, together with the caller's request token.
        /// </summary>
        event Action<IDeviceResponse<String>> ConfigurationDataReceived;
    }
}
