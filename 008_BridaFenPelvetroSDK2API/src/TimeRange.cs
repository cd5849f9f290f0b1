/*
 * A mutable start and end pair for searches, log reads and media actions. The empty constructor
 * leaves both at DateTime.MinValue, and nothing keeps the start before the end.
 */
using System;

namespace BridaFen.PelvetroSDK2.API
{
    [Serializable]
    public class TimeRange
    {
        private DateTime _startTime;
        private DateTime _endTime;

        public TimeRange()
        {

        }

        public TimeRange(DateTime startTime, DateTime endTime)
        {
            _startTime = startTime;
            _endTime = endTime;
        }

        public DateTime StartTime
        {
            get { return _startTime; }
            set { _startTime = value; }
        }

        public DateTime EndTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }
    }
}
