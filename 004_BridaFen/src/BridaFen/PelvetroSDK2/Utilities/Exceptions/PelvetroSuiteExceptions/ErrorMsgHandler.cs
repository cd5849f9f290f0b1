/*
 * Declares exception types whose parameterless constructors each pass a fixed key string to
 * GetErrorDetails, so each type is told apart only by that key and its base class.
 */
using System.Resources;



namespace BridaFen.PelvetroSDK2.Utilities.Exceptions.PelvetroSuiteExceptions
{
    public class AuthenticationException : ConnectionException
    {
        public AuthenticationException()
        {
            GetErrorDetails("AutExcep");
        }
    }
    public class DeviceNotSupportedException : ConnectionException
    {
        public DeviceNotSupportedException()
        {
            GetErrorDetails("DevNotSupportedExcep");
        }
    }

    public class DeviceBusyException : ConnectionException
    {
        public DeviceBusyException()
        {
            GetErrorDetails("DevBusExcep");
        }
    }
    /// <summary>
    /// Unlike the three types above, which derive from ConnectionException, this one derives from
    /// SdkException.
    /// </summary>
    public class MethodNotFoundException : SdkException
    {
        public MethodNotFoundException()
        {
            GetErrorDetails("MetNotFouExcep");
        }
    }
}
