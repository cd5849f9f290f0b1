/*
 * Holds one diagnostics reply as 21 settable values exposed through IDiagnostics. Each property
 * reads and writes its own backing field with no validation or conversion. Unset strings stay
 * null, and unset numbers and flags stay 0 and false.
 */
using BridaFen.PelvetroSDK2.API;

namespace BridaFen.PelvetroSDK2.WRDevSoft.Parameters
{
    internal class Diagnostics : IDiagnostics
    {
        /// <summary>
        /// _responseVersion
        /// </summary>
        private int _responseVersion;

        /// <summary>
        /// _recordStatus
        /// </summary>
        private bool _recordStatus;

        /// <summary>
        /// _recordDuration
        /// </summary>
        private string _recordDuration;

        /// <summary>
        /// _recordTimeLeft
        /// </summary>
        private string _recordTimeLeft;

        /// <summary>
        /// _archiveStatus
        /// </summary>
        private bool _archiveStatus;

        /// <summary>
        /// _archiveDuration
        /// </summary>
        private int _archiveDuration;

        /// <summary>
        /// _archiveTimeLeft
        /// </summary>
        private int _archiveTimeLeft;

        /// <summary>
        /// _currentTime
        /// </summary>
        private string _currentTime;

        /// <summary>
        /// _powerDuration
        /// </summary>
        private string _powerDuration;

        /// <summary>
        /// _softwareVersion
        /// </summary>
        private string _softwareVersion;

        /// <summary>
        /// _diskCapacity
        /// </summary>
        private int _diskCapacity;

        /// <summary>
        /// _currentAlarmMap
        /// </summary>
        private string _currentAlarmMap;

        /// <summary>
        /// _currentVideoLossMap
        /// </summary>
        private string _currentVideoLossMap;

        /// <summary>
        /// _historyAlarmMap
        /// </summary>
        private string _historyAlarmMap;

        /// <summary>
        /// _historyVideoLossMap
        /// </summary>
        private string _historyVideoLossMap;

        /// <summary>
        /// _playStatus
        /// </summary>
        private bool _playStatus;

        /// <summary>
        /// _numberOfConnections
        /// </summary>
        private int _numberOfConnections;

        /// <summary>
        /// _modelName
        /// </summary>
        private string _modelName;

        /// <summary>
        /// _ipAddress
        /// </summary>
        private string _ipAddress;

        /// <summary>
        /// _serialNumber
        /// </summary>
        private string _serialNumber;

        /// <summary>
        /// _macAddress
        /// </summary>
        private string _macAddress;

        /// <summary>ResponseVersion
        /// 
        /// </summary>
        public int ResponseVersion
        {
            get
            {
                // The version number is stored exactly as set; nothing here checks it against a
                // supported range.
                return _responseVersion;
            }
            set
            {
                // Like every setter in this class, this accepts any value, including negatives for
                // the int properties.
                _responseVersion = value;
            }
        }

        /// <summary>RecordStatus
        /// 
        /// </summary>
        public bool RecordStatus
        {
            get
            {
                return _recordStatus;
            }
            set
            {
                // RecordStatus and ArchiveStatus are independent flags; setting one changes
                // neither the other nor any duration.
                _recordStatus = value;
            }
        }

        /// <summary>RecordDuration
        /// 
        /// </summary>
        public string RecordDuration
        {
            get
            {
                // Record duration and time left are strings, while the archive duration and time
                // left below are ints, so the two pairs can't be compared without parsing the
                // strings.
                return _recordDuration;
            }
            set
            {
                _recordDuration = value;
            }
        }

        /// <summary>RecordTimeLeft
        /// 
        /// </summary>
        public string RecordTimeLeft
        {
            get
            {
                return _recordTimeLeft;
            }
            set
            {
                _recordTimeLeft = value;
            }
        }

        /// <summary>ArchiveStatus
        /// 
        /// </summary>
        public bool ArchiveStatus
        {
            get
            {
                return _archiveStatus;
            }
            set
            {
                _archiveStatus = value;
            }
        }

        /// <summary>ArchiveDuration
        /// 
        /// </summary>
        public int ArchiveDuration
        {
            get
            {
                // ArchiveDuration carries no unit here, so its meaning depends on whoever fills
                // it.
                return _archiveDuration;
            }
            set
            {
                _archiveDuration = value;
            }
        }

        /// <summary>ArchiveTimeLeft
        /// 
        /// </summary>
        public int ArchiveTimeLeft
        {
            get
            {
                return _archiveTimeLeft;
            }
            set
            {
                _archiveTimeLeft = value;
            }
        }

        /// <summary>CurrentTime
        /// 
        /// </summary>
        public string CurrentTime
        {
            get
            {
                // CurrentTime is kept as a string rather than a DateTime, so no parsing or time
                // zone handling happens in this class.
                return _currentTime;
            }
            set
            {
                _currentTime = value;
            }
        }

        /// <summary>PowerOnDuration
        /// 
        /// </summary>
        public string PowerOnDuration
        {
            get
            {
                // PowerOnDuration is backed by _powerDuration; the names differ, so trace it by
                // the field name.
                return _powerDuration;
            }
            set
            {
                _powerDuration = value;
            }
        }

        /// <summary>SWVersion
        /// 
        /// </summary>
        public string SWVersion
        {
            get
            {
                // SWVersion is backed by _softwareVersion and holds any text, with no version
                // format imposed.
                return _softwareVersion;
            }
            set
            {
                _softwareVersion = value;
            }
        }

        /// <summary>DiskCapacity
        /// 
        /// </summary>
        public int DiskCapacity
        {
            get
            {
                // DiskCapacity is a plain int with no unit attached in this class.
                return _diskCapacity;
            }
            set
            {
                _diskCapacity = value;
            }
        }

        /// <summary>CurrentAlarmMap
        /// 
        /// </summary>
        public string CurrentAlarmMap
        {
            get
            {
                // The current and history alarm and video-loss maps are all plain strings, and
                // their layout is not interpreted here.
                return _currentAlarmMap;
            }
            set
            {
                _currentAlarmMap = value;
            }
        }

        /// <summary>CurrentVideoLossMap
        /// 
        /// </summary>
        public string CurrentVideoLossMap
        {
            get
            {
                return _currentVideoLossMap;
            }
            set
            {
                _currentVideoLossMap = value;
            }
        }

        /// <summary>HistoryAlarmMap
        /// 
        /// </summary>
        public string HistoryAlarmMap
        {
            get
            {
                return _historyAlarmMap;
            }
            set
            {
                _historyAlarmMap = value;
            }
        }

        /// <summary>HistoryVideoLossMap
        /// 
        /// </summary>
        public string HistoryVideoLossMap
        {
            get
            {
                return _historyVideoLossMap;
            }
            set
            {
                _historyVideoLossMap = value;
            }
        }

        /// <summary>PlayStatus
        /// 
        /// </summary>
        public bool PlayStatus
        {
            get
            {
                // PlayStatus is a separate flag and is not derived from RecordStatus or
                // ArchiveStatus.
                return _playStatus;
            }
            set
            {
                _playStatus = value;
            }
        }

        /// <summary>NumberOfConnections
        /// 
        /// </summary>
        public int NoOfConnections
        {
            get
            {
                // The property is named NoOfConnections, while its field is _numberOfConnections
                // and its summary says NumberOfConnections.
                return _numberOfConnections;
            }
            set
            {
                _numberOfConnections = value;
            }
        }

        /// <summary>ModelName
        /// 
        /// </summary>
        public string ModelName
        {
            get
            {
                // ModelName and SerialNumber are stored as given and are not tied to SWVersion or
                // to each other.
                return _modelName;
            }
            set
            {
                _modelName = value;
            }
        }

        /// <summary>IPAddress
        /// 
        /// </summary>
        public string IPAddress
        {
            get
            {
                // IPAddress and MACAddress are strings with no format check, so any text,
                // including an empty string, is accepted.
                return _ipAddress;
            }
            set
            {
                _ipAddress = value;
            }
        }

        /// <summary>SerialNumber
        /// 
        /// </summary>
        public string SerialNumber
        {
            get
            {
                return _serialNumber;
            }
            set
            {
                _serialNumber = value;
            }
        }

        /// <summary>MACAddress
        /// 
        /// </summary>
        public string MACAddress
        {
            get
            {
                return _macAddress;
            }
            set
            {
                _macAddress = value;
            }
        }
    }
}
