using System;
using BridaFen.PelvetroSDK2.Utilities;
using BridaFen.PelvetroSDK2.AlarmAPI;

namespace BridaFen.PelvetroSDK2.AlarmMonitor
{
    /// <summary>
    /// This class is a generic class which implements IDeviceResponse, 
    /// which will be used for device connect for alarm monitoring and
    /// retrieves connection history and alarm clip information.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    internal class DeviceResponse<T> : IDeviceResponse<T>
    {
        //Constructor of DeviceResponse
        public DeviceResponse()
        {
        }

        /// <summary>
        /// Parameterized constructor.
        /// </summary>
        public DeviceResponse(T responseData)
        {
            // Constructors that take fewer arguments leave the unit address null, the unit time at
            // DateTime.MinValue and the request token null.
            ResponseData = responseData;
        }

        /// <summary>
        /// Parameterized constructor.
        /// </summary>
        public DeviceResponse(T responseData, string unitIPAddress)
        {
            ResponseData = responseData;
            deviceipAddress = unitIPAddress;
        }

        /// <summary>
        /// Parameterized constructor.
        /// </summary>
        public DeviceResponse(T responseData, string unitIPAddress, DateTime unitTime, object requestToken)
        {
            ResponseData = responseData;
            deviceipAddress = unitIPAddress;
            this.unitTime = unitTime;
            // The token is stored as the same object the caller passed in, with no copy made.
            this.requestToken = requestToken;
        }

        /// <summary>
        /// Defaults to true for the generic response, unlike the non-generic DeviceResponse where
        /// it defaults to false.
        /// </summary>
        private bool _completed = true;

        public bool Completed
        {
            get { return _completed; }
            set { _completed = value; }
        }

        private bool _hasError;
        /// <summary>
        /// Returns true if error is there for the request.
        /// </summary>
        public bool HasError
        {
            get { return _hasError; }
            set { _hasError = value; }
        }
    
        private int _errorCode;
        /// <summary>
        /// Returns the error code
        /// </summary>
        public int ErrorCode
        {
            get { return _errorCode; }
            set { _errorCode = value; }
        }
        
        /// <summary>
        /// Starts as an empty string here, while the non-generic DeviceResponse starts with null.
        /// </summary>
        private string _errorDetails = string.Empty;
        /// <summary>
        /// Returns the error details
        /// </summary>
        public string ErrorDetails
        {
            get { return _errorDetails; }
            set { _errorDetails = value; }
        }

        private string deviceipAddress;
        /// <summary>
        /// This property is used to set or get the unit IP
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
      
        private DateTime unitTime;
        /// <summary>
        /// This property is used to set or get the unit Time
        /// </summary>
        public DateTime UnitTime
        {
            get 
            { 
                return unitTime;
            }

            set 
            {
                unitTime = value;
            }
      
        }

        private object requestToken;
        /// <summary>
        /// This property is used to set or get the request Token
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

        /// <summary>
        /// ResponseData stays at default(T) when the parameterless constructor is used.
        /// </summary>
        private T _resonseData;
        /// <summary>
        /// This property is used to set or get the response data 
        /// </summary>
        public T ResponseData
        {
            get { return _resonseData; }
            set 
            {
                _resonseData = value;
            }
        }     
    }

    /// <summary>
    /// This class is a specific class which implements IDeviceResponse, 
    /// which will be used for device responses that carry no data.
    /// </summary>
    class DeviceResponse : IDeviceResponse
    {
        /// <summary>
        /// Every field keeps its type's default until set, so Completed starts as false and
        /// ErrorDetails starts as null.
        /// </summary>
        bool _completed;
        bool _hasError;
        int _errorCode;
        string _errorDetails;

        string deviceipAddress;
        DateTime unitTime;
        object requestToken;

        /// <summary>
        /// This property will be used to indicate whether the command is completed or not.
        /// </summary>
        public bool Completed
        {
            get { return _completed; }
            set { _completed = value; }
        }
        /// <summary>
        /// This property indicates whether the error is there or not
        /// </summary>
        public bool HasError
        {
            get { return _hasError; }
            set { _hasError = value; }
        }
        /// <summary>
        /// This property returns the error code(if HasError is true )
        /// </summary>
        public int ErrorCode
        {
            get { return _errorCode; }
            set { _errorCode = value; }
        }
        /// <summary>
        /// This property returns the error detail(if HasError is true)
        /// </summary>
        public string ErrorDetails
        {
            get { return _errorDetails; }
            set { _errorDetails = value; }
        }

        /// <summary>
        /// This property is used to set or get the unit IP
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
        /// This property is used to set or get the unit Time
        /// </summary>
        public DateTime UnitTime
        {
            get
            {
                return unitTime;
            }

            set
            {
                unitTime = value;
            }
        }

        /// <summary>
        /// This property is used to set or get the request Token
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
    }
}
