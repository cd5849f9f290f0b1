/*
 * Holds advanced diagnostic readings as a plain property bag behind IAdvancedDignostics. Every
 * property returns or replaces its own backing field, with no checks, conversion or events. Times,
 * dates and statuses are kept as strings exactly as assigned. The array properties store the
 * caller's array reference, so later changes to that array show through the getter.
 */
using BridaFen.PelvetroSDK2.API;
using BridaFen.PelvetroSDK2.TeltaLin.Helpers;

namespace BridaFen.PelvetroSDK2.TeltaLin.Parameters
{
    internal class AdvancedDignostics : IAdvancedDignostics
    {

        #region member variable declaration
        private string _systemHealth;
        private string _systemTemperature;
        /// <summary>
        /// The array fields are null until assigned. Nothing here ties their lengths to one another
        /// or to a disk count.
        /// </summary>
        private string[] _diskTemperatures;
        private string[] _diskHealth;
        private string[] _fanStatus;
        /// <summary>
        /// This field defaults to 0, so an object whose NoOfDaysStored was never set reports zero
        /// days.
        /// </summary>
        private int _numberOfDaysStored;
        /// <summary>
        /// The start and end times are separate strings; nothing checks that they are in order or
        /// parse as times.
        /// </summary>
        private string _recordStartTime;
        private string _recordEndTime;
        /// <summary>
        /// The expiration date is stored unparsed, so its format is whatever the assigning code
        /// supplies.
        /// </summary>
        private string _dhcpExpDate;
        private string _ddnsUpdateStatus;
        private string _ddnsUpdateDate;
        #endregion

        #region IAdvancedDignostics Members

        public string SystemHealth
        {
            get
            {
                return _systemHealth;
            }
            set
            {
                _systemHealth = value;
            }
        }

        public string SystemTemperature
        {
            get
            {
                return _systemTemperature;
            }
            set
            {
                _systemTemperature = value;
            }
        }

        public string[] DiskTemperatures
        {
            get
            {
                return _diskTemperatures;
            }
            // The setter stores the given reference as is, null included; no copy is made.
            set
            {
                _diskTemperatures = value;
            }
        }

        public string[] DiskHealth
        {
            get
            {
                return _diskHealth;
            }
            set
            {
                _diskHealth = value;
            }
        }

        public string[] FanStatus
        {
            get
            {
                return _fanStatus;
            }
            // The fan statuses are stored the same way, so editing the assigned array later
            // changes what FanStatus returns.
            set
            {
                _fanStatus = value;
            }
        }

        public int NoOfDaysStored
        {
            get
            {
                return _numberOfDaysStored;
            }
            set
            {
                _numberOfDaysStored = value;
            }
        }

        public string RecordStartTime
        {
            get
            {
                return _recordStartTime;
            }
            set
            {
                _recordStartTime = value;
            }
        }

        public string RecordEndTime
        {
            get
            {
                return _recordEndTime;
            }
            set
            {
                _recordEndTime = value;
            }
        }

        public string DHCPExpirationDate
        {
            get
            {
                return _dhcpExpDate;
            }
            set
            {
                _dhcpExpDate = value;
            }
        }

        public string DDNSUpdateStatus
        {
            get
            {
                return _ddnsUpdateStatus;
            }
            set
            {
                _ddnsUpdateStatus = value;
            }
        }

        public string DDNSUpdateDate
        {
            get
            {
                return _ddnsUpdateDate;
            }
            set
            {
                _ddnsUpdateDate = value;
            }
        }
        #endregion
    }
}
