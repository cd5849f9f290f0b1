/*
 * Two plain parameter holders: GenericParameter carries a time range, a flag for whether that
 * range applies, and an untyped request handle, while ClipParameter adds clip indexes, an optional
 * file path with its own flag, and download, record, codec and audio settings. Every property
 * reads or writes its backing field with no checks.
 */
using SysEvent = System.Windows.Forms;
using Negs = BridaFen.PelvetroSDK2.API;

namespace BridaFen.PelvetroSDK2.WRDevSoft.FilterCriteria
{
    internal class GenericParameter
    {
        /// <summary>
        /// The flag and DateTimeRange are set separately, so the range keeps its last value even
        /// while this is false.
        /// </summary>
        private bool isTimeRangeAvailable;
        public bool IsTimeRangeAvailable
        {
            get { return isTimeRangeAvailable; }
            set { isTimeRangeAvailable = value; }
        }

        private Negs.TimeRange dateTimeRange;
        public Negs.TimeRange DateTimeRange
        {
            get { return dateTimeRange; }
            set { dateTimeRange = value; }
        }

        /// <summary>
        /// Typed as object, so any handle fits; it stays null until set.
        /// </summary>
        private object requestHandle;
        public object RequestHandle
        {
            get { return requestHandle; }
            set { requestHandle = value; }
        }
    }

    internal class ClipParameter : GenericParameter
    {
        /// <summary>
        /// Stored by reference, so later changes the caller makes to the array show here.
        /// </summary>
        private long[] clipIndexes;
        public long[] ClipIndexes
        {
            get { return clipIndexes; }
            set { clipIndexes = value; }
        }

        /// <summary>
        /// Paired with FilePath the same way IsTimeRangeAvailable pairs with DateTimeRange;
        /// FilePath is null until set.
        /// </summary>
        private bool isFilePathAvailable;
        public bool IsFilePathAvailable
        {
            get { return isFilePathAvailable; }
            set { isFilePathAvailable = value; }
        }

        private string filePath;
        public string FilePath
        {
            get { return filePath; }
            set { filePath = value; }
        }

        private Negs.ClipDownloadType requestFlag;
        public Negs.ClipDownloadType RequestFlag
        {
            get { return requestFlag; }
            set { requestFlag = value; }
        }

        private Negs.VideoRecordType recordType;
        public Negs.VideoRecordType RecordType
        {
            get { return recordType; }
            set { recordType = value; }
        }

        private Negs.VideoType codecType;
        public Negs.VideoType CodecType
        {
            get { return codecType; }
            set { codecType = value; }
        }

        private bool excludeAudio;
        public bool ExcludeAudio
        {
            get { return excludeAudio; }
            set { excludeAudio = value; }
        }
    }
}
