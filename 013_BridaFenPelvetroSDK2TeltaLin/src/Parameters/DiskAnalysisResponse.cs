/*
 * Generic response for a disk analysis request: ResponseData holds a payload of type T, EventType
 * tells which disk-analysis event it reports, and the other properties give completion, error and
 * origin details. Each property is a plain get/set over its own field, so nothing links HasError
 * to ErrorCode or Completed, and the code that fills an instance must keep them consistent.
 */
using BridaFen.PelvetroSDK2.API;

namespace BridaFen.PelvetroSDK2.TeltaLin.Parameters
{
    internal class DiskAnalysisResponse<T> : IDiskAnalysisResponse<T>
    {
        private bool _completed;
        private bool _hasError;
        private int _errorCode;
        private string _errorDetails;
        /// <summary>
        /// Holds default(T), which is null for reference types, until ResponseData is set.
        /// </summary>
        private T _resonseData;
        private DiskAnalysisEventType _diskAnalysisEventType;
        private string deviceipAddress;
        /// <summary>
        /// Typed as object and returned unchanged, so the token that was set comes back as the same
        /// reference.
        /// </summary>
        private object requestToken;

        #region IDiskAnalysisResponse Members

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

        public DiskAnalysisEventType EventType
        {
            get
            {
                return _diskAnalysisEventType;
            }
            set
            {
                _diskAnalysisEventType = value;
            }
        }


        #endregion

        #region IDeviceResponse Members

        public bool Completed
        {
            get { return _completed; }
            set { _completed = value; }
        }

        public bool HasError
        {
            get { return _hasError; }
            set { _hasError = value; }
        }

        public int ErrorCode
        {
            get { return _errorCode; }
            set { _errorCode = value; }
        }

        public string ErrorDetails
        {
            get { return _errorDetails; }
            set { _errorDetails = value; }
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
        #endregion
    }
}
