using System.Collections.Generic;
using BridaFen.PelvetroSDK2.API;

namespace BridaFen.PelvetroSDK2.TeltaLin.Parameters
{
  /// <summary>
  /// Internal class containing the storage summary for a device. This class holds summary about all volumes on the device
  /// </summary>
  internal class DeviceStorageSummary : IDeviceStorageSummary
  {

     /// <summary>
     /// Until Format is assigned, a new summary reports PAL rather than an unset value.
     /// </summary>
     VideoType _videoFormat = VideoType.Pal;
     int _numberOfVolumes = 0;
     /// <summary>
     /// TotalVideoBlocks is stored as given and is never summed from the Volumes here, so it
     /// matches them only if the code that fills this object keeps it in step.
     /// </summary>
     long _totalVideoBlocks = 0;
     /// <summary>
     /// Volumes stays null until it is assigned, and TotalVolumes is not derived from it, so
     /// callers should check for null before enumerating.
     /// </summary>
     IEnumerable<IVolumeSummary> _volumes = null;

    #region IDeviceStorageSummary Members

    /// <summary>
    /// Video format on the CIU. <seealso cref="VideoType"/>
    /// </summary>
    public VideoType Format
    {
      get { return _videoFormat; }
      set   {  _videoFormat = value; }
    }

    /// <summary>
    /// Number of active storage volumes on the device
    /// </summary>
    public int TotalVolumes
    {
      get { return _numberOfVolumes; }
      set{_numberOfVolumes = value;}
    }

    /// <summary>
    /// Sum of all active and protected storage blocks
    /// </summary>
    public long TotalVideoBlocks
    {
      get {return _totalVideoBlocks;}
      set {_totalVideoBlocks = value;}
    }

    /// <summary>
    /// Indexed collection of storage volume summaries as <seealso cref="IVolumeSummary"/>
    /// </summary>
    public IEnumerable<IVolumeSummary> Volumes
    {
      get {return _volumes;}
      set {_volumes = value;}
    }

    #endregion
  }
}
