/*
 * Recording criteria passed to StartRecordingToFile and OnStartRecording: a target file path,
 * overwrite and audio flags, and an optional time window. The class only stores these values.
 * Nothing checks that the path exists or that the begin time comes before the end time.
 */
using System;

namespace BridaFen.PelvetroSDK2.API
{
    public interface IRecordParams
    {
        string PFilepath { get; set; }
        bool POverwriteFileIfExists { get; set; }
        bool PIncludeAudio { get; set; }

        bool PUseDateTimeRange { get; set; }
        DateTime PBeginTime { get; set; }
        DateTime PEndTime { get; set; }
    }

    public class RecordParams : IRecordParams
    {
        public string PFilepath
        {
            get { return this.filePath; }
            set { this.filePath = value; }
        }

        public bool POverwriteFileIfExists
        {
            get { return this.overwriteIfExists; }
            set { this.overwriteIfExists = value; }
        }

        public bool PIncludeAudio
        {
            get { return this.includeAudio; }
            set { this.includeAudio = value; }
        }

        public bool PUseDateTimeRange
        {
            get { return this.useDatetimeRange; }
            set { this.useDatetimeRange = value; }
        }

        public DateTime PBeginTime
        {
            get { return this.beginTime; }
            set { this.beginTime = value; }
        }

        public DateTime PEndTime
        {
            get { return this.endTime; }
            set { this.endTime = value; }
        }


        /// <summary>
        /// The path defaults to empty and every flag to off. Both times start at DateTime.MinValue,
        /// so a caller that turns on PUseDateTimeRange without setting them passes MinValue for
        /// both.
        /// </summary>
        private string filePath = string.Empty;
        private bool overwriteIfExists = false;
        private bool includeAudio = false;
        private bool useDatetimeRange = false;
        private DateTime beginTime;
        private DateTime endTime;

    }
}
