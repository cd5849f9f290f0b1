/*
 * Holds a storage report made of the video format, a volume count, a total video block count and a
 * sequence of per-volume summaries. All properties are plain read/write. TotalVolumes and
 * TotalVideoBlocks are stored apart from Volumes and are not computed from it, so they agree only
 * if whoever fills the object sets them to match.
 */
using System;
using System.Collections.Generic;
using BridaFen.PelvetroSDK2.API;

namespace BridaFen.PelvetroSDK2.WRDevSoft.Parameters
{
    class DeviceStorageSummary : IDeviceStorageSummary
    {
        /// <summary>
        /// Starts as VideoType.DVD until Format is assigned.
        /// </summary>
        VideoType _videoFormat = VideoType.DVD;
        Int32 _numberOfVolumes;
        Int64 _totalVideoBlocks;
        /// <summary>
        /// Null until assigned, so enumerating Volumes on an unfilled summary hits null rather than
        /// an empty sequence.
        /// </summary>
        IEnumerable<IVolumeSummary> _volumes = null;
        public VideoType Format
        {
            get
            {
                return _videoFormat;
            }
            set
            {
                _videoFormat = value;
            }
        }
        public Int32 TotalVolumes
        {
            get
            {
                return _numberOfVolumes;
            }
            set
            {
                _numberOfVolumes = value;
            }
        }

        public Int64 TotalVideoBlocks
        {
            get
            {
                return _totalVideoBlocks;
            }
            set
            {
                _totalVideoBlocks = value;
            }
        }

        public IEnumerable<IVolumeSummary> Volumes
        {
            get
            {
                return _volumes;
            }
            set
            {
                _volumes = value;
            }
        }
    }
}
