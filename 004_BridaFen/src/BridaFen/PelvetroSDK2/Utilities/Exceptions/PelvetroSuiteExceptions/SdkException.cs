using System;
using System.Data;
using BridaFen.PelvetroSDK2.Utilities.Data;

namespace BridaFen.PelvetroSDK2.Utilities.Exceptions.PelvetroSuiteExceptions
{
    /// <summary>
    /// Base of the SDK's exceptions. A derived class may take its message from the
    /// ErrorMessages table of the SDK error definitions by key.
    /// </summary>
    public class SdkException : Exception
    {
        private string _errorMessage;

        public SdkException()
        {
        }

        public SdkException(string message) : base(message)
        {
            _errorMessage = message;
        }

        public override string Message
        {
            get { return _errorMessage ?? base.Message; }
        }

        /// <summary>
        /// Takes the message stored under the key in the SDK error definitions.
        /// </summary>
        protected void GetErrorDetails(string errorKey)
        {
            DataSet errors = DataAccessFactory.GetDataManager().GetSDKErrors();
            foreach (DataRow row in errors.Tables["ErrorMessages"].Rows)
            {
                if (errorKey.Equals(row["ErrorKey"]))
                {
                    _errorMessage = row["ErrorMessage"].ToString();
                }
            }
        }
    }

    public class ConnectionException : SdkException { }

    public class ResourceFileNotFoundException : SdkException { }

    public class SdkDBNotReachableException : SdkException { }

    public class InvalidArgumentException : SdkException { }

    public class MethodNotImplementedException : SdkException { }

    public class PropertyNotImplementedException : SdkException { }

    public class XmlFormattingException : SdkException { }
}
