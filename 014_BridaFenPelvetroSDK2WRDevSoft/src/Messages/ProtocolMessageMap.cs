/*
 * Two plain data holders that describe a protocol request. ProtocolMessageMap keeps a request's
 * command kind, request kind, filter parameters, timeout, caller token, internal and delete flags
 * and creation time behind properties, and ToString gives a one-line summary of them.
 * MessageRequest carries much the same command and token data as public fields, set through one of
 * three internal constructors or directly. Neither class validates values or locks anything, so
 * callers assign and read fields freely.
 */
using System;
using BridaFen.PelvetroSDK2.WRDevSoft.FilterCriteria;
using BridaFen.PelvetroSDK2.WRDevSoft.Helpers;

namespace BridaFen.PelvetroSDK2.WRDevSoft.Messages
{
    class ProtocolMessageMap
    {
     
        private CommandTypes commandType;
        private RequestCommandType requestCommandType;
        private GenericParameter filterParams;
        /// <summary>
        /// Starts at Constants.HIGH and keeps that value until TimeOut is set; no unit is fixed by
        /// this class.
        /// </summary>
        private int timeOut = Constants.HIGH;
        private object requestToken;
        private object instance;
        /// <summary>
        /// Taken as local time when the object is constructed; the CreatedTime setter can overwrite
        /// it.
        /// </summary>
        private DateTime createdTimeStamp = DateTime.Now;
        private bool isInternalRequest = false;
        private bool isDelete;
      
        public ProtocolMessageMap()
        {
            instance = new object();
        }
        
        public GenericParameter FilterParams
        {
            get { return filterParams; }
            set { filterParams = value; }
        }

        public int TimeOut
        {
            get { return timeOut; }
            set { timeOut = value; }
        }     

        public RequestCommandType RequestCommandType
        {
            get { return requestCommandType; }
            set { requestCommandType = value; }
        }


        public CommandTypes CommandType
        {
            get { return commandType; }
            set { commandType = value; }
        }

        public object RequestToken
        {
            get { return requestToken; }
            set { requestToken = value; }
        }

        public bool IsInternalRequest
        {
            get { return isInternalRequest; }
            set { isInternalRequest = value; }
        }

        public bool IsDelete
        {
            get { return isDelete; }
            set { isDelete = value; }
        }

        public DateTime CreatedTime
        {
            get { return createdTimeStamp; }
            set { createdTimeStamp = value; }
        }

        /// <summary>
        /// This method gives the summary of the ProtocolMessageMap object
        /// </summary>
        public override string ToString()
        {
            // A null token is written as "No Request Token", so the summary works before a token
            // is assigned; FilterParams, TimeOut and IsDelete are not part of the text.
            return string.Format("CommandType: {0}, RequestType: {1}, IsInternalRequest:{2},RequestToken: {3}, CreatedTimeStamp {4}", 
            commandType.ToString(), requestCommandType.ToString(), isInternalRequest.ToString(),
                                  requestToken == null ? "No Request Token" : requestToken.ToString(), 
                                  createdTimeStamp.ToString());
        }
    }

    /// <summary>
    /// Public-field request record; no constructor sets ParameterCount or Parameter, so callers
    /// assign those directly.
    /// </summary>
    class MessageRequest
    {      
        public RequestCommandType RequestCommandType;
        public CommandTypes CommandType;
        public bool   InternalRequest;
        public int   ParameterCount;
        public object RequestToken;
        public   GenericParameter Parameter;

        public MessageRequest()
        {
        }

        /// <summary>
        /// The only constructor that sets all four of command kind, category, token and internal
        /// flag.
        /// </summary>
        internal MessageRequest(RequestCommandType requestType, CommandTypes requestCategory, object requestToken, bool isInternalRequest)
        {
            this.RequestCommandType = requestType;
            this.CommandType = requestCategory;
            this.RequestToken = requestToken;
            this.InternalRequest = isInternalRequest;
        }

        /// <summary>
        /// Leaves RequestToken null and InternalRequest false.
        /// </summary>
        internal MessageRequest(RequestCommandType requestType, CommandTypes requestCategory)
        {
            this.RequestCommandType = requestType;
            this.CommandType = requestCategory;
        }

        /// <summary>
        /// InternalRequest stays false, so a request built here counts as external.
        /// </summary>
        internal MessageRequest(RequestCommandType requestType, CommandTypes requestCategory, object requestToken)
        {
            this.RequestCommandType = requestType;
            this.CommandType = requestCategory;
            this.RequestToken = requestToken;
        }
    }
}
