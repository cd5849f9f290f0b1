/*
 * Storage summary from disk analysis: format, volume and block totals, and for each volume its
 * block count, time span and a flag saying whether the span is available.
 */
using System;
using System.Collections.Generic;

namespace BridaFen.PelvetroSDK2.API
{
    public interface IDeviceStorageSummary
    {
        VideoType Format { get; }
        int TotalVolumes { get; }
        long TotalVideoBlocks { get; }
        IEnumerable<IVolumeSummary> Volumes { get; }
    }

    public interface IVolumeSummary
    {
        DateTime OldestDateTimeStamp { get; }
        DateTime MostRecentDateTimeStamp { get; }
        long VideoBlocks { get; }
        int VolumeNumber { get; }

        bool IsTimeRangeAvailable { get; }
    }
}
