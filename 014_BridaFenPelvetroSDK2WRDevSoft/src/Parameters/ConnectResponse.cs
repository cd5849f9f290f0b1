using System;
using BridaFen.PelvetroSDK2.API;

namespace BridaFen.PelvetroSDK2.WRDevSoft.Parameters
{
    /// <summary>
    /// Response object from Connect function
    /// </summary>
    class ConnectResponse : IConnectResponse
    {
        /// <summary>
        /// Plain holder for the outcome of a connect call; every field can be set after
        /// construction.
        /// </summary>
        ConnectResponseType connectStatus;
        string deviceipAddress;
        /// <summary>
        /// Not set by either constructor, so it keeps its default until the property is assigned.
        /// </summary>
        DeviceType _unitType;
        /// <summary>
        /// Handed back unchanged so the caller can match this response to the connect call that
        /// produced it.
        /// </summary>
        object requestToken;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public ConnectResponse()
        { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="responseType">Response status</param>
        /// <param name="unitIPAddress">IP Address of the device</param>
        /// <param name="requestHandle">requestHandle for trcking associated callback</param>
        public ConnectResponse(ConnectResponseType responseType, string unitIPAddress, Object requestHandle)
        {
            connectStatus = responseType;
            deviceipAddress = unitIPAddress;
            // The token is stored as given, including null.
            requestToken = requestHandle;
        }

        #region IConnectResponse Members

        /// <summary>
        /// Gets/Sets the status of the connect
        /// </summary>
        public ConnectResponseType ConnectStatus
        {
            get
            {
                return connectStatus;
            }
            set
            {
                connectStatus = value;
            }
        }

        /// <summary>
        /// Gets/Sets the IP address of the device
        /// </summary>
        public string UnitIPAddress
        {
            get
            {
                return deviceipAddress;
            }
            set
            {
                deviceipAddress = value;
            }
        }

        /// <summary>
        /// Get/Sets the device type
        /// </summary>
        public DeviceType UnitType
        {
            get
            {
                return _unitType;
            }
            set
            {
                _unitType = value;
            }
        }

        /// <summary>
        /// Gets/Sets the requestToken
        /// </summary> 
        public object RequestToken
        {
            get
            {
                return requestToken;
            }
            set
            {
                requestToken = value;
            }
        }
        #endregion
    }
}
