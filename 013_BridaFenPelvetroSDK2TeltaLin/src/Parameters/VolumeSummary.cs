using System;
using BridaFen.PelvetroSDK2.API;

namespace BridaFen.PelvetroSDK2.TeltaLin.Parameters
{
  /// <summary>
  /// Internal class that holds the storage volume summary
  /// </summary>
  internal class VolumeSummary : IVolumeSummary
  {

    /// <summary>
    /// Both timestamps stay at DateTime.MinValue until assigned, so read them only when
    /// IsTimeRangeAvailable is true.
    /// </summary>
    DateTime _oldestDateTime;
    DateTime _recentDateTime;
    /// <summary>
    /// Stored as given with no range check, so a negative count is accepted.
    /// </summary>
    long _numberOfVideoBlocks = 0;
    int _volumeNumber;
    /// <summary>
    /// Nothing here sets this flag from the timestamps; whoever fills the object sets it, and it
    /// starts as false.
    /// </summary>
    bool _isTimeRangeAvailable = false;

    #region IVolumeSummary Members

    /// <summary>
    /// DateTime of the oldest clip on the volume
    /// </summary>
    public DateTime OldestDateTimeStamp
    {
      get { return _oldestDateTime; }
      set {_oldestDateTime = value;}
    }

    /// <summary>
    /// DateTime of the most recent clip on the volume
    /// </summary>
    public DateTime MostRecentDateTimeStamp
    {
      get { return _recentDateTime; }
      set { _recentDateTime = value;}
    }

    /// <summary>
    /// Number of clips in the volume
    /// </summary>
    public long VideoBlocks
    {
      get { return _numberOfVideoBlocks; }
      set { _numberOfVideoBlocks = value;}
    }

    /// <summary>
    /// Internal number of the volume
    /// </summary>
    public int VolumeNumber
    {
      get { return _volumeNumber; }
      set { _volumeNumber = value;}
    }

    /// <summary>
    /// True if valid timestamp data is present
    /// </summary>
    public bool IsTimeRangeAvailable
    {
      get { return _isTimeRangeAvailable; }
      set { _isTimeRangeAvailable = value; }
    }
    #endregion
  }
}
