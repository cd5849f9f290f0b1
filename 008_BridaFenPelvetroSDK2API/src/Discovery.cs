using System;

namespace BridaFen.PelvetroSDK2.API
{
    using System;
    using System.Net;
    /// <summary>
    /// Discovery results arrive one at a time through DeviceDiscovered.
    /// </summary>
    public interface INetwork
    {
        /// <summary>
        /// Starts network discovery with the specified search criteria
        /// </summary>
        /// <param name="criteria"> Search device IDs</param>
        void StartDiscovery(params DeviceType[] criteria);

        /// <summary>
        /// Starts network discovery with the specified search in the specified subnet criteria
        /// </summary>
        /// <param name="subnet">Subnet address to search for devices</param>
        /// <param name="criteria"> Search device IDs</param>
        void StartDiscovery(IPAddress subnet, params DeviceType[] criteria);

        /// <summary>
        /// Starts network discovery in the specified subnet on the specified port
        /// </summary>
        /// <param name="subnet">Subnet address to search for devices</param>
        /// <param name="port">port on witch to search for devices</param>
        /// <param name="criteria"> Search device IDs</param>
        void StartDiscovery(IPAddress subnet, int port, params DeviceType[] criteria);

        /// <summary>
        /// Ends a discovery started by any StartDiscovery overload.
        /// </summary>
        void StopDiscovery();
        /// <summary>
        /// Raised once for each reply, with that device's address, model, serial number and
        /// listening port.
        /// </summary>
        event Action<IDiscoverReply> DeviceDiscovered;
    }

    public interface IDiscoverReply
    {
        /// <summary>
        /// Returns the Device Device Type of the response received (eg Dec16, NetVue etc )
        /// </summary>
        DeviceType DeviceID { get; }

        /// <summary>
        /// Returns the IP Address of the dervice
        /// </summary>
        string IPAddress { get; }

        /// <summary>
        /// Returns the model string of the device (eg Symdec16, BMHV12 etc)
        /// </summary>
        string Model { get; }

        /// <summary>
        /// Returns the Serial Number of the device
        /// </summary>
        string SerialNumber { get; }

        /// <summary>
        /// Returns the MAC Address of the device
        /// </summary>
        string MACAddress { get; }

        /// <summary>
        /// STREAM Mode among Sender, Dupreceiver, Codec or Unknown (May not be supported in PelvetroDec16, PelvetroSafe and PelvetroNet)
        /// </summary>
        DeviceStreamingMode StreamingMode { get; }

        /// <summary>
        /// Gives the version of the device
        /// </summary>
        string Version { get; }

        /// <summary>
        /// Gives the Port Number of the Device listening for commands on the network
        /// </summary>
        int ListenPort { get; }
    }
}
