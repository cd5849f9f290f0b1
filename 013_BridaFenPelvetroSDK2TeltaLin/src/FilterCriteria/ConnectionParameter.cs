/*
 * Holds the settings for connecting to a unit: a connection priority type, the unit IP address, a
 * port and an Ethernet password. It also carries the time range and request token it inherits from
 * GenericParameter. Each property only stores and returns its backing field with no validation or
 * defaults, so a port of 0 or a null address passes through unchanged.
 */
using BridaFen.PelvetroSDK2.API;

namespace BridaFen.PelvetroSDK2.TeltaLin.FilterCriteria
{
    internal class ConnectionParameter : GenericParameter
    {
        private ConnectionType connectionPriorityType;
        private string unitIPAddress;
        private int port;
        private string ethernetPassword;

        public ConnectionType ConnectionPriorityType
        {
            get
            {
                return connectionPriorityType;
            }
            set
            {
                connectionPriorityType = value;
            }
        }

        /// <summary>
        /// Unit IP Address
        /// </summary>
        public string UnitIPAddress
        {
            get
            {
                return unitIPAddress;
            }
            set
            {
                unitIPAddress = value;
            }
        }

        /// <summary>
        /// Port used to connect.
        /// </summary>
        public int Port
        {
            get
            {
                return port;
            }
            set
            {
                port = value;
            }
        }

        /// <summary>
        /// Ethernet Password.
        /// </summary>
        public string EthernetPassword
        {
            get
            {
                return ethernetPassword;
            }
            set
            {
                ethernetPassword = value;
            }
        }
    }
}
