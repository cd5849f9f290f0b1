using System;
using BridaFen.PelvetroSDK2.API;

namespace BridaFen.PelvetroSDK2.WRDevSoft.FilterCriteria
{
    /// <summary>
    /// ConnectionPameter class
    /// </summary>
    internal class ConnectionParameter : GenericParameter
    {
        /// <summary>
        /// connectionPriorityType
        /// </summary>
        private ConnectionType connectionPriorityType;

        /// <summary>
        /// unitIPAddress
        /// </summary>
        private String unitIPAddress;

        /// <summary>
        /// port
        /// </summary>
        private int port;

        /// <summary>
        /// ethernetPassword
        /// </summary>
        private string ethernetPassword;

        /// <summary>
        /// ConnectionPriorityType property
        /// </summary>
        public ConnectionType ConnectionPriorityType
        {
            get { return connectionPriorityType; }
            set { connectionPriorityType = value; }
        }

        /// <summary>
        /// UnitIPAddress property
        /// </summary>
        public String UnitIPAddress
        {
            get { return unitIPAddress; }
            set { unitIPAddress = value; }
        }

        /// <summary>
        /// Port property
        /// </summary>
        public int Port
        {
            get { return port; }
            set { port = value; }
        }

        /// <summary>
        /// EthernetPassword property
        /// </summary>
        public string EthernetPassword
        {
            // The password is kept as a plain string in memory for as long as this object lives.
            get { return ethernetPassword; }
            set { ethernetPassword = value; }
        }
    }
}
