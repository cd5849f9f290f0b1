using System;
using System.Collections.Generic;
using BridaFen.PelvetroSDK2.Utilities;
using BridaFen.PelvetroSDK2.AlarmAPI;

namespace BridaFen.PelvetroSDK2.AlarmMonitor
{

    /// <summary>
    /// This class holds the connection detail information.
    /// </summary>
    internal class ConnectionHistoryData : BridaFen.PelvetroSDK2.AlarmAPI.IConnectionHistoryData
    {
        /// <summary>
        /// Holds whatever time the caller passed in; it is never adjusted or converted here.
        /// </summary>
        DateTime dateTime;

        string deviceIPAddress = string.Empty;
        string ipAdress = string.Empty;
        string status = string.Empty;

        /// <summary>
        /// Parameterized constructor
        /// </summary>
        /// <param name="deviceIP"></param>
        /// <param name="connectedIP"></param>
        /// <param name="status"></param>
        /// <param name="dt"></param>
        public ConnectionHistoryData(string deviceIP, string connectedIP, string status, System.DateTime dt)
        {
            // Values are stored as given, with no null or format check, so a null argument comes
            // back as null from the matching property.
            deviceIPAddress = deviceIP;
            ipAdress = connectedIP;
            this.status = status;
            dateTime = dt;
        }

        /// <summary>
        /// Returns Device IP Address
        /// </summary>
        public string DeviceIPAddress
        {
            get { return deviceIPAddress; }
        }

        /// <summary>
        /// Returns connected IP Address
        /// </summary>
        public string IPAddress
        {
            get { return ipAdress; }
        }

        /// <summary>
        /// Returns connection status
        /// </summary>
        public string Status
        {
            get { return status; }
        }

        /// <summary>
        /// Returns time of Connection or Disconnection
        /// </summary>
        public DateTime TimeofConnectionOrDisconnection
        {
            get { return dateTime; }
        }
    }

    /// <summary>
    /// This class holds the collection of connection hostory data.
    /// </summary>
    class ConnectionHistoryDataResults : BridaFen.PelvetroSDK2.AlarmAPI.IConnectionHistoryDataResults
    {

        /// <summary>
        /// Keeps the caller's list itself rather than a copy, so later changes to that list show
        /// through ConnectionHistoryResults.
        /// </summary>
        private List<BridaFen.PelvetroSDK2.AlarmAPI.IConnectionHistoryData> connectionHistoryData;

        /// <summary>
        /// Parameterized constructor
        /// </summary>
        /// <param name="data"></param>
        public ConnectionHistoryDataResults(List<BridaFen.PelvetroSDK2.AlarmAPI.
                                              IConnectionHistoryData> data)
        {
            // A null list is stored as is; callers of ConnectionHistoryResults must allow for
            // null.
            connectionHistoryData = data;
        }

        /// <summary>
        /// Returns list of connection history data
        /// </summary>
        public List<BridaFen.PelvetroSDK2.AlarmAPI.IConnectionHistoryData> ConnectionHistoryResults
        {
            get { return connectionHistoryData; }
        }
    }
}
