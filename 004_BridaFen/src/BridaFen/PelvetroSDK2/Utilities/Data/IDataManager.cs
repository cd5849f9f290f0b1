#region Directives

using System;
using System.Data;
using BridaFen.PelvetroSDK2.Utilities.Logging;
#endregion

namespace BridaFen.PelvetroSDK2.Utilities.Data
{
    /// <summary>
    /// Provide the interface common for the different options needed .
    /// </summary>
    public interface IDataManager
    {
        /// <summary>
        /// Get the Device Static Data
        /// </summary>
        /// <param name="deviceId">Id of the Device</param>
        /// <returns>Returns the dataset with the Device Data</returns>
        System.Data.DataSet GetDeviceData(int deviceId);


        /// <summary>
        /// Get the Device Static Data
        /// </summary>
        /// <param name="deviceName">Name of the Device</param>
        /// <returns>Returns the dataset with the Device Data</returns>
        System.Data.DataSet GetDeviceData(string deviceName);

        /// <summary>
        /// Provides SDK Errors present in the DB
        /// </summary>
        /// <returns>Returns the DB with
        /// Error code and the error message</returns>
        System.Data.DataSet GetSDKErrors();

        /// <summary>
        /// Get the XML for specified device
        /// </summary>
        /// <param name="deviceId">the Id of the device in the db</param>
        /// <param name="modelName">the AFS model name used</param>
        /// <param name="channelCount">the channel count requested</param>
        /// <returns>The XML string of the specified device profile</returns>
        String GetXMLDeviceConfigTemplate(int deviceId, string modelName, int channelCount);

        /// <summary>
        /// Get the XML for specified device config file
        /// </summary>
        /// <param name="deviceId">the Id of the device in the db</param>
        /// <param name="modelName">the AFS model name used</param>
        /// <param name="channelCount">the channel count requested</param>
        /// <returns>The XML string of the specified device config file</returns>
        String GetXMLDeviceConfigFile(int deviceId, string modelName, int channelCount);

        /// <summary>
        /// Get the XML for specified device Schema
        /// </summary>
        /// <param name="deviceId">the Id of the device in the db</param>
        /// <param name="modelName">the AFS model name used</param>
        /// <param name="channelCount">the channel count requested</param>
        /// <returns>The XML string of the specified device Schema</returns>
        String GetXMLDeviceConfigSchema(int deviceId, string modelName, int channelCount);
        /// <summary>
        /// Trims the UserManagement group's children to the requested user count and returns the
        /// reserialised XML. The input is an XML string, not a device id.
        /// </summary>
        string AdjustUserCount(string deviceTemplate, int usersCount);
    }
}
