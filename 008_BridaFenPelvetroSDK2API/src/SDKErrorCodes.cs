namespace BridaFen.PelvetroSDK2.API
{
    /// <summary>
    /// Return codes for the int results of API calls. A reply that arrives later carries its own
    /// ErrorCode.
    /// </summary>
    public static class SDKErrorCodes
    {
        /// <summary>
        /// Only 0 means success. Every other value is a failure reason.
        /// </summary>
        public const int OK = 0;                                  // OK 
        public const int OPERATION_NOT_SUPPORTED = 1;             //Operation not supported by the API or the unit 
        public const int DEVICE_NOT_CONNECTED = 2;                //Device not connected  
        public const int INVALID_PARAMETERS = 3;                  //Missing Paramters or the correct range for parameters not maintained 
        public const int INVALID_OPERATION = 4;                   //If annotated operation is not allowed in the current state 
    }
}
