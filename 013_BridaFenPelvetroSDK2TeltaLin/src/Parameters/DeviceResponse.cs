/*
 * Defines process-wide constants and the generic result object returned for a device request.
 * DeviceResponse<T> is a mutable holder: its constructors fill the payload and optionally the unit
 * address and request token. All status fields stay writable afterwards and start as not
 * completed, no error, code 0 and empty details.
 */
using BridaFen.PelvetroSDK2.API;
using BridaFen.PelvetroSDK2.TeltaLin.Messages;

namespace BridaFen.PelvetroSDK2.TeltaLin.Parameters
{
    static class GenericConstants
    {
        /// <summary>
        /// Exposed read-only through EventStructureLength; with no setter, it keeps 520 for the
        /// life of the process.
        /// </summary>
        private static int eventStructureLength = 520;
        public static int EventStructureLength
        {
            get
            {
                return eventStructureLength;
            }
        }

        /// <summary>
        /// Thirty-two elements, all zero at start; the getter hands out this same array, so a
        /// change made through it is seen by every caller.
        /// </summary>
        private static int[] fourBitCameraNumbers = new int[32];
        public static int[] FourBitCmeraNumbers
        {
            get
            {
                return fourBitCameraNumbers;
            }
        }

    }
    class DeviceResponse<T> : IDeviceResponse<T>
    {
        private bool _completed;
        private bool _hasError;
        private int _errorCode;
        private string _errorDetails = string.Empty;
        /// <summary>
        /// Stays null unless set by the two- or three-argument constructor or through
        /// UnitIPAddress.
        /// </summary>
        private string deviceipAddress;
        /// <summary>
        /// Null unless supplied by the three-argument constructor or the RequestToken setter,
        /// unlike MessageRequest, whose token defaults to an empty string.
        /// </summary>
        private object requestToken;

        private T _resonseData;

        /// <summary>
        /// Leaves ResponseData at default(T): null for reference types, zero for numeric value
        /// types.
        /// </summary>
        public DeviceResponse()
        {
        }
        
        public DeviceResponse(T responseData)
        {
            this.ResponseData = responseData;
        }

        public DeviceResponse(T responseData, string unitIPAddress)
        {
            this.ResponseData = responseData;
            this.deviceipAddress = unitIPAddress;
        }

        public DeviceResponse(T responseData, string unitIPAddress, object requestToken)
        {
            this.ResponseData = responseData;
            this.deviceipAddress = unitIPAddress;
            this.requestToken = requestToken;
        }
        
        #region IDeviceResponse<T> Members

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
