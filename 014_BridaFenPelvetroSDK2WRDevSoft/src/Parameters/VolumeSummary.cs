/*
 * Per-volume record holding the oldest and most recent timestamps, a video block count, the volume
 * number and a flag telling whether the time range is available. Every member is a plain get and
 * set with no checks.
 */
using System;
using BridaFen.PelvetroSDK2.API;

namespace BridaFen.PelvetroSDK2.WRDevSoft.Parameters
{
    class VolumeSummary : IVolumeSummary
    {
        #region IVolumeSummary Members
        /// <summary>
        /// Both DateTime fields hold DateTime.MinValue until set, and nothing here checks that the
        /// oldest stamp is not later than the most recent one.
        /// </summary>
        DateTime _oldestDateTime;
        public DateTime OldestDateTimeStamp
        {
            get { return _oldestDateTime; }
            set { _oldestDateTime = value; }
        }
        DateTime _recentDateTime;
        public DateTime MostRecentDateTimeStamp
        {
            get { return _recentDateTime; }
            set { _recentDateTime = value; }
        }
        Int64 _numberOfVideoBlocks;
        public Int64 VideoBlocks
        {
            get { return _numberOfVideoBlocks; }
            set { _numberOfVideoBlocks = value; }
        }
        Int32 _volumeNumber;
        public Int32 VolumeNumber
        {
            get { return _volumeNumber; }
            set { _volumeNumber = value; }
        }
        /// <summary>
        /// False by default, so a new summary reports no time range even though the two timestamps
        /// can be assigned independently of it.
        /// </summary>
        Boolean _isTimeRangeAvailable = false;
        public bool IsTimeRangeAvailable
        {
            get
            {
                return _isTimeRangeAvailable;
            }
            set
            {
                _isTimeRangeAvailable = value;
            }
        }
        #endregion
    }
}
