/*
 * Bundles what belongs to one protocol request: request and response class and type bytes, filter
 * parameters, timeout, command kinds, a caller token, flags and a creation time.
 * GenericRequestProcessor reads RequestToken and IsInternalRequest from it when building
 * acknowledgements.
 */
using System;
using BridaFen.PelvetroSDK2.TeltaLin.FilterCriteria;
using BridaFen.PelvetroSDK2.TeltaLin.Helpers;

namespace BridaFen.PelvetroSDK2.TeltaLin.Messages
{
    internal class ProtocolMessageMap
    {
        #region Properties
        public byte RequestMessageClass{ get; set; }
        public byte RequestMessageType{ get; set; }
        public byte ResponseMessageClass{ get; set; }
        public byte ResponseMessageType{ get; set; }
        public GenericParameter FilterParams{ get; set; }

        public int TimeOut { get; set; }

        public RequestCommandType RequestCommandType { get; set; }

        public CommandTypes CommandType { get; set; }

        public object RequestToken { get; set; }

        public object Instance
        {
            get { return instance; }
            set { instance = value; }
        }

        public bool IsInternalRequest { get; set; }
        public bool IsDelete { get; set; }
        private object instance;
        #endregion

        #region Constructor
        public ProtocolMessageMap()
        {
            // Instance starts as a new object, so it is non-null until a caller assigns null.
            instance = new object();
        }
        #endregion

        public DateTime CreatedTime { get; set; }
        public override string ToString()
        {
            // A null RequestToken prints a fixed placeholder text instead of throwing, and a
            // CreatedTime that was never set prints as the default DateTime.
            return string.Format("CommandType: {0}, RequestType: {1}, IsInternalRequest:{2},RequestToken: {3}, CreatedTimeStamp {4}", CommandType.ToString(), RequestCommandType.ToString(), IsInternalRequest.ToString(),RequestToken==null?"No Request Token":RequestToken.ToString() , CreatedTime.ToString());
        }
    }
}
