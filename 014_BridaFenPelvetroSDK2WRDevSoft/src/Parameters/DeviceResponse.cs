/*
 * Two mutable result holders, one plain and one generic, that implement IDeviceResponse and
 * IDeviceResponse<T>. Each carries a completion flag, an error flag with a numeric code and text,
 * the unit's IP address and a request token, and the generic form adds a payload of type T. Every
 * property is a plain read/write over a backing field with no validation or locking. Completed,
 * HasError, ErrorCode and ErrorDetails are set independently, so nothing in either class keeps
 * them consistent with each other.
 */
using System;
using BridaFen.PelvetroSDK2.API;

namespace BridaFen.PelvetroSDK2.WRDevSoft.Parameters
{
    class DeviceResponse : IDeviceResponse
    {
        /// <summary>
        /// Both flags start false, so a new response reads as not completed and without error until
        /// someone sets them.
        /// </summary>
        bool _completed=false;
        bool _hasError = false;
        /// <summary>
        /// Zero by default, and nothing here ties a nonzero code to HasError being true.
        /// </summary>
        Int32 _errorCode=0;
        String _errorDetails=null;
        /// <summary>
        /// Both arguments are stored as given, with no null or format check on the address string.
        /// RequestToken later returns the same object reference that was passed in.
        /// </summary>
        public DeviceResponse(String unitIPAddress, Object requestToken)
        {
            deviceipAddress = unitIPAddress;
            sdkRequestToken = requestToken;
        }
        #region IDeviceResponse Members

        public bool Completed
        {
            get
            {
                return _completed;
            }
            set
            {
                _completed = value;
            }
        }

        public bool HasError
        {
            get
            {
                return _hasError;
            }
            set
            {
                _hasError = value;
            }
        }

        public int ErrorCode
        {
            get
            {
                return _errorCode;
            }
            set
            {
                _errorCode =value;
            }
        }

        public string ErrorDetails
        {
            get
            {
                return _errorDetails;
            }
            set
            {
                _errorDetails = value;
            }
        }

        /// <summary>
        /// Field initializers run before the constructor body, so this null is replaced by the
        /// constructor's assignment.
        /// </summary>
        private String deviceipAddress = null;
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

        private Object sdkRequestToken=null;
        public object RequestToken
        {
            get
            {
                return sdkRequestToken;
            }
            set
            {
                sdkRequestToken = value;
            }
        }

        #endregion
    }

    /// <summary>
    /// Has the same members as the plain class plus ResponseData, but no constructor, so
    /// UnitIPAddress and RequestToken stay null until they are set through their properties.
    /// </summary>
    class DeviceResponse<T> : IDeviceResponse<T>
    {
        #region IDeviceResponse Members
        bool _completed = false;
        bool _hasError = false;
        Int32 _errorCode = 0;
        String _errorDetails = null;
        public bool Completed
        {
            get
            {
                return _completed;
            }
            set
            {
                _completed = value;
            }
        }

        public bool HasError
        {
            get
            {
                return _hasError;
            }
            set
            {
                _hasError = value;
            }
        }

        public int ErrorCode
        {
            get
            {
                return _errorCode;
            }
            set
            {
                _errorCode = value;
            }
        }

        public string ErrorDetails
        {
            get
            {
                return _errorDetails;
            }
            set
            {
                _errorDetails = value;
            }
        }

        private String deviceipAddress = null;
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

        private Object sdkRequestToken = null;
        public object RequestToken
        {
            get
            {
                return sdkRequestToken;
            }
            set
            {
                sdkRequestToken = value;
            }
        }


        /// <summary>
        /// Holds default(T) until assigned, so reading ResponseData on a response that carries no
        /// data gives null or zero rather than throwing.
        /// </summary>
        T _resonseData;
        /// <summary>
        /// Gets the response data for method call. Not valid for methods without any response data.
        /// </summary>
        public T ResponseData
        {
            get
            {
                return _resonseData;
            }
            set
            {
                _resonseData = value;
            }
        }
        #endregion
    }
}
