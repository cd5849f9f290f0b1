using System;
using System.Collections.Generic;

using BridaFen.PelvetroSDK2.API;

namespace BridaFen.PelvetroSDK2.TeltaLin.Parameters
{
    /// <summary>
    /// Plain holder for search filters; no property checks its value or keeps it consistent with
    /// the others.
    /// </summary>
    internal class FilterCriteria
    {
        private int clipIndex;
        /// <summary>
        /// Clip and camera numbers are bytes here, so each entry is limited to 0 through 255.
        /// </summary>
        private byte[] clipIndexes;
        private byte[] cameraNumbers;
        /// <summary>
        /// When false, DateTimeRange is expected to be ignored, but this class does not enforce
        /// that.
        /// </summary>
        private bool useTimeRange;
        private TimeRange dateTimeRange;
        private SearchType type;
        /// <summary>
        /// Extended search parameters are free strings; their count and format are not checked
        /// here.
        /// </summary>
        private string[] parammeters;
        

        /// <summary>
        /// Clip Index in the storage
        /// </summary>
        public int ClipIndex
        {
            get
            {
                return clipIndex;
            }
            set
            {
                clipIndex = value;
            }
        }

        /// <summary>
        /// List of clip numbers 
        /// </summary>
        public byte[] ClipIndexes
        {
            get
            {
                return clipIndexes;
            }
            set
            {
                clipIndexes = value;
            }
        }

        /// <summary>
        /// List of camera numbers supported by the device
        /// </summary>
        public byte[] CameraNumbers
        {
            get
            {
                return cameraNumbers;
            }
            set
            {
                cameraNumbers = value;
            }
        }

        /// <summary>
        /// Specifies whether the search is on time Range.
        /// </summary>
        public bool UseTimeRange
        {
            get
            {
                return useTimeRange;
            }
            set
            {
                useTimeRange = value;
            }
        }

        /// <summary>
        /// Time range structure stating about the starttime and end time.
        /// </summary>
        public TimeRange DateTimeRange
        {
            get
            {
                return dateTimeRange;
            }
            set
            {
                dateTimeRange = value;
            }
        }

        /// <summary>
        /// Type of the search to be performed.
        /// </summary>
        public SearchType SearchType
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }

        /// <summary>
        /// Extended search parameters.
        /// </summary>
        public string[] Parammeters
        {
            get
            {
                return parammeters;
            }
            set
            {
                parammeters = value;
            }
        }
    }
}
