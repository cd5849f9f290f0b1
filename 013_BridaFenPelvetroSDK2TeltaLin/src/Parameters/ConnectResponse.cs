/*
 * Holds the outcome of a connect command as a plain mutable object: the status, the unit's IP
 * address, the unit type and the caller's request token, each kept in a backing field behind a
 * get/set property.
 */
using BridaFen.PelvetroSDK2.API;

namespace BridaFen.PelvetroSDK2.TeltaLin.Parameters
{
    internal class ConnectResponse:IConnectResponse
    {
        private ConnectResponseType connectStatus;
        /// <summary>
        /// This enumeration specifies the status of the connect
        /// command.
        /// </summary>
        public ConnectResponseType ConnectStatus
        {
            get { return connectStatus; }
            set { connectStatus = value; }
        }

        private string deviceipAddress;
        public string UnitIPAddress
        {
            get { return deviceipAddress; }
            set { deviceipAddress = value; }
        }
        private DeviceType _unitType;
        public DeviceType UnitType
        {
            get { return _unitType; }
            set { _unitType = value; }
        }
        private object requestToken;

        public object RequestToken
        {
            get { return requestToken; }
            set { requestToken = value; }
        }

        public ConnectResponse()
        {
        }

        /// <summary>
        /// Fills the status, address and token in one call; UnitType is not taken here, so it keeps
        /// its enum default until its setter is used.
        /// </summary>
        public ConnectResponse(ConnectResponseType responseType, string unitIPAddress, object requestHandle)
        {
            connectStatus = responseType;
            deviceipAddress = unitIPAddress;
            requestToken = requestHandle;
        }
    }
}
