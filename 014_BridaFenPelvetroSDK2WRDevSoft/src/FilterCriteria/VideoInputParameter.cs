using BridaFen.PelvetroSDK2.API;

namespace BridaFen.PelvetroSDK2.WRDevSoft.FilterCriteria
{
    /// <summary>
    /// Describes the source of a video feed. The setters store values as given, with no checks.
    /// </summary>
    internal class VideoInputParameter : GenericParameter
    {
        StreamingType videoStreamType;
        string unitIPAddress;
        int port;
        string multiCastIPAddress;


        /// <summary>
        /// Gets or sets the video input type.
        /// </summary>
        public StreamingType VideoStreamType
        {
            get { return videoStreamType; }
            set { videoStreamType = value; }
        }

        /// <summary>
        /// Gets or sets the video feed IP address
        /// </summary>
        public string UnitIPAddress
        {
            get { return unitIPAddress; }
            set { unitIPAddress = value; }
        }

        /// <summary>
        /// Gets or sets the video feed port
        /// </summary>
        public int Port
        {
            get { return port; }
            set { port = value; }
        }

        /// <summary>
        /// Gets or sets the multicast IP address for (S) connection. This will be NULL for others
        /// </summary>
        public string MultiCastIPAddress
        {
            get { return multiCastIPAddress; }
            set { multiCastIPAddress = value; }
        }

        /// <summary>
        /// All fields start at their defaults: null addresses, port 0 and the default
        /// StreamingType.
        /// </summary>
        public VideoInputParameter()
        {

        }
    }

}
