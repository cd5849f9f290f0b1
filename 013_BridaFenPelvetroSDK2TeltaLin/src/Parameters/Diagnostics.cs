/*
 * Holds a device's diagnostic snapshot for the IDiagnostics interface: recording and archive
 * status, timing, software version, disk capacity, alarm and video-loss maps, connection count,
 * and identity fields such as model, serial number and network addresses. Values are only stored
 * and returned, with no validation, conversion or change notification, so the code that fills an
 * instance decides their format.
 */
using BridaFen.PelvetroSDK2.API;

namespace BridaFen.PelvetroSDK2.TeltaLin.Parameters
{
    /// <summary>
    /// Each property has its own private field, so setting one never changes another; unset strings
    /// read as null, ints as 0 and bools as false.
    /// </summary>
    internal class Diagnostics : IDiagnostics
    {
        private int _responseVersion;
        public int ResponseVersion
        {
            set { _responseVersion = value; }
            get { return _responseVersion; }
        }

        private bool _recordStatus;
        public bool RecordStatus
        {
            set { _recordStatus = value; }
            get { return _recordStatus; }
        }

        /// <summary>
        /// The recording duration and time left are strings, while their archive counterparts
        /// ArchiveDuration and ArchiveTimeLeft are ints, so callers read the two groups
        /// differently.
        /// </summary>
        private string _recordDuration;
        public string RecordDuration
        {
            set { _recordDuration = value; }
            get { return _recordDuration; }
        }

        private string _recordTimeLeft;
        public string RecordTimeLeft
        {
            set { _recordTimeLeft = value; }
            get { return _recordTimeLeft; }
        }

        private bool _archiveStatus;
        public bool ArchiveStatus
        {
            set { _archiveStatus = value; }
            get { return _archiveStatus; }
        }

        private int _archiveDuration;
        public int ArchiveDuration
        {
            set { _archiveDuration = value; }
            get { return _archiveDuration; }
        }

        private int _archiveTimeLeft;
        public int ArchiveTimeLeft
        {
            set { _archiveTimeLeft = value; }
            get { return _archiveTimeLeft; }
        }

        /// <summary>
        /// Kept as text and not parsed into a date or time.
        /// </summary>
        private string _currentTime;
        public string CurrentTime
        {
            get { return _currentTime; }
            set { _currentTime = value; }
        }

        private string _powerDuration;
        public string PowerOnDuration
        {
            set { _powerDuration = value; }
            get { return _powerDuration; }
        }

        private string _softwareVersion;
        public string SWVersion
        {
            set { _softwareVersion = value; }
            get { return _softwareVersion; }
        }

        /// <summary>
        /// Held as a plain int; no unit is attached in this class.
        /// </summary>
        private int _diskCapacity;
        public int DiskCapacity
        {
            set { _diskCapacity = value; }
            get { return _diskCapacity; }
        }

        /// <summary>
        /// The current and history alarm and video-loss maps are all strings passed through
        /// unchanged.
        /// </summary>
        private string _currentAlarmMap;
        public string CurrentAlarmMap
        {
            set { _currentAlarmMap = value; }
            get { return _currentAlarmMap; }
        }

        private string _currentVideoLossMap;
        public string CurrentVideoLossMap
        {
            set { _currentVideoLossMap = value; }
            get { return _currentVideoLossMap; }
        }

        private string _historyAlarmMap;
        public string HistoryAlarmMap
        {
            set { _historyAlarmMap = value; }
            get { return _historyAlarmMap; }
        }

        private string _historyVideoLossMap;
        public string HistoryVideoLossMap
        {
            set { _historyVideoLossMap = value; }
            get { return _historyVideoLossMap; }
        }

        private bool _playStatus;
        public bool PlayStatus
        {
            set { _playStatus = value; }
            get { return _playStatus; }
        }

        /// <summary>
        /// Plain int; nothing here bounds it or ties it to ChannelCount.
        /// </summary>
        private int _numberOfConnections;
        public int NoOfConnections
        {
            set { _numberOfConnections = value; }
            get { return _numberOfConnections; }
        }

        private string _modelName;
        public string ModelName
        {
            set { _modelName = value; }
            get { return _modelName; }
        }

        /// <summary>
        /// IPAddress and MACAddress are stored as raw strings with no format check.
        /// </summary>
        private string _ipAddress;
        public string IPAddress
        {
            set { _ipAddress = value; }
            get { return _ipAddress; }
        }

        private string _serialNumber;
        public string SerialNumber
        {
            set { _serialNumber = value; }
            get { return _serialNumber; }
        }

        private string _macAddress;
        public string MACAddress
        {
            set { _macAddress = value; }
            get { return _macAddress; }
        }

        /// <summary>
        /// ChannelCount reads and writes this field, so both names refer to one value.
        /// </summary>
        private int numberOfCameras;
        public int ChannelCount
        {
            get { return this.numberOfCameras; }
            set { numberOfCameras = value; }
        }
       
    }//end Diagnostics

}//end namespace Parameters
