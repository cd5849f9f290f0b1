/*
 * Holds the settings of one video input: the stream type, the unit and multicast IP addresses and
 * a port, each behind a plain get/set with no checking, so any value, null or negative, is kept as
 * given. Because it derives from GenericParameter it can be carried in
 * ProtocolMessageMap.FilterParams.
 */
using BridaFen.PelvetroSDK2.API;
namespace BridaFen.PelvetroSDK2.TeltaLin.FilterCriteria
{
    internal class VideoInputParameter: GenericParameter
    {
        #region Property
        /// <summary>
        /// Stream Type Property
        /// </summary>
        public StreamingType VideoStreamType {
            get {
                return videoStreamType;
            }
            set
            {
                videoStreamType = value;
            }
        }
        public string UnitIPAddress {
            get {
                return unitIPAddress;
            }
            set
            {
                unitIPAddress = value;
            }
        }
        public int Port {
            get {
                return port;
            }
            set
            {
                port = value;
            }
        }

        public string MultiCastIPAddress {
            get {
                return multiCastIPAddress;
            }
            set
            {
                multiCastIPAddress = value;
            }
        }
        #endregion
        #region Implementation
        /// <summary>
        /// Until set, the fields keep their defaults: StreamingType's zero value, null strings and
        /// port 0.
        /// </summary>
        private StreamingType videoStreamType; 
        private string unitIPAddress,multiCastIPAddress;    
        private int port;    
        #endregion
    }
}
