/*
 * Holds the data of one request as get/set pairs over private fields, with no validation or
 * behavior of its own. Readers get back exactly the references stored, since the byte arrays are
 * assigned and not copied.
 */
using BridaFen.PelvetroSDK2.TeltaLin.Helpers;
using BridaFen.PelvetroSDK2.TeltaLin.FilterCriteria;

namespace BridaFen.PelvetroSDK2.TeltaLin.Messages
{
    class MessageRequest
    {
        private byte[] protocolRawData;
        private byte[] protocolMapping;
        private RequestCommandType requestCommandType;
        private CommandTypes commandType;
        private bool internalRequest;
        /// <summary>
        /// Stored independently of Parameter; nothing here checks it against the parameter actually
        /// set.
        /// </summary>
        private int parameterCount;
        private GenericParameter filterCriteria;
        /// <summary>
        /// Defaults to an empty string rather than null, so a request whose token is never set
        /// still returns a non-null object.
        /// </summary>
        private object requestToken = string.Empty;
        /// <summary>
        /// Each request starts with its own new object here, so two requests compare unequal
        /// through this value until a caller assigns a shared one.
        /// </summary>
        private object instance = new object();

        #region properties

        public byte[] ProtocolRawData
        {
            get
            {
                return protocolRawData;
            }
            set
            {
                protocolRawData = value;
            }
        }

        public byte[] ProtocolMapping
        {
            get
            {
                return protocolMapping;
            }
            set
            {
                protocolMapping = value;
            }
        }

        public RequestCommandType RequestCommandType
        {
            get
            {
                return requestCommandType;
            }
            set
            {
                requestCommandType = value;
            }
        }

        public CommandTypes CommandType
        {
            get
            {
                return commandType;
            }
            set
            {
                commandType = value;
            }
        }

        public bool InternalRequest
        {
            get
            {
                return internalRequest;
            }
            set
            {
                internalRequest = value;
            }
        }

        public int ParameterCount
        {
            get
            {
                return parameterCount;
            }
            set
            {
                parameterCount = value;
            }
        }

        /// <summary>
        /// Backed by the field filterCriteria; the property and field names differ, but they hold
        /// the same value.
        /// </summary>
        public GenericParameter Parameter
        {
            get
            {
                return filterCriteria;
            }
            set
            {
                filterCriteria = value;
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

        public object Instance
        {
            get
            {
                return instance;
            }
            set
            {
                instance = value;
            }
        }

        #endregion
    }
}
