namespace BridaFen.PelvetroSDK2.WRDevSoft.Parameters
{
    /// <summary>
    /// A plain holder for clip search filters; nothing here validates the fields or relates them to
    /// each other, and the arrays are stored by reference.
    /// </summary>
    internal class FilterCriteria
    {
        /// <summary>
        /// To store the clip index
        /// </summary>
        private int clipIndex;
        public int ClipIndex
        {
            get { return clipIndex; }
            set { clipIndex = value; }
        }

        /// <summary>
        /// To store the clip indexes
        /// </summary>
        private byte[] clipIndexes;
        public byte[] ClipIndexes
        {
            get { return clipIndexes; }
            set { clipIndexes = value; }
        }

        /// <summary>
        /// To store the camera numbers
        /// </summary>
        private byte[] cameraNumbers;
        public byte[] CameraNumbers
        {
            get { return cameraNumbers; }
            set { cameraNumbers = value; }
        }

        /// <summary>
        /// To store the bool value to use the time range
        /// </summary>
        private bool useTimeRange;
        public bool UseTimeRange
        {
            get { return useTimeRange; }
            set { useTimeRange = value; }
        }
        
        /// <summary>
        /// To store the parammeters
        /// </summary>
        private string[] parammeters;
        public string[] Parammeters
        {
            get { return parammeters; }
            set { parammeters = value; }
        }
    }
}
