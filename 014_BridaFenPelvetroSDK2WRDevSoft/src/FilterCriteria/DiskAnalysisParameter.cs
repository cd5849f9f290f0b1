/*
 * Carries the settings of one disk analysis request: volume and camera numbers, search type,
 * indexes, clip download type, target file path, file and audio options, and a progress counter.
 * ResponseHandler builds one from the volume numbers in a storage summary. It then passes the same
 * instance with every follow-up request, so the counter keeps advancing from one response to the
 * next.
 */
using BridaFen.PelvetroSDK2.API;

namespace BridaFen.PelvetroSDK2.WRDevSoft.FilterCriteria
{
    internal class DiskAnalysisParameter : GenericParameter
    {
        private int[] volumeNumbers;
        private int[] cameraNumbers;
        private SearchType searchType;
        private long[] indexes;
        private ClipDownloadType downloadType;
        private string filePath;
        private bool replaceFile;
        private bool includeAudio;
        /// <summary>
        /// Starts at 0 and counts the DiskAnalysis_Request responses handled so far. It is reached
        /// only through NoOfRequestsCompleted.
        /// </summary>
        private int volumeIndexPtr;

        public DiskAnalysisParameter()
            : base()
        {
            volumeIndexPtr = 0;
        }

        public int[] VolumeNumbers
        {
            set
            {
                volumeNumbers = value;
            }
            get
            {
                return volumeNumbers;
            }
        }

        public int[] CameraNumbers
        {
            get { return cameraNumbers; }
            set { cameraNumbers = value; }
        }

        public SearchType SearchingType
        {
            get { return searchType; }
            set { searchType = value; }
        }

        public long[] Indexes
        {
            get { return indexes; }
            set { indexes = value; }
        }

        public ClipDownloadType DownLoadType
        {
            get { return downloadType; }
            set { downloadType = value; }
        }

        public string FilePath
        {
            get { return filePath; }
            set { filePath = value; }
        }

        public bool ReplaceFile
        {
            get { return replaceFile; }
            set { replaceFile = value; }
        }

        public bool IncludeAudio
        {
            get { return includeAudio; }
            set { includeAudio = value; }
        }

        /// <summary>
        /// ResponseHandler adds one per response and compares the result with VolumeNumbers.Length.
        /// With 3 volumes, the values 1 and 2 queue another request and 3 ends the analysis.
        /// </summary>
        public int NoOfRequestsCompleted
        {
            get { return volumeIndexPtr; }
            set { volumeIndexPtr = value; }
        }
    }

}
