/*
 * Base parameter object carrying a time range, a flag for whether that range applies, and a
 * request token that is typed object and stored without inspection. ConnectionParameter and
 * VolumeSummaryParameter derive from it. Nothing ties the flag to the range: setting one leaves
 * the other unchanged, so a consumer must read IsTimeRangeAvailable before relying on
 * DateTimeRange.
 */
using BridaFen.PelvetroSDK2.API;

namespace BridaFen.PelvetroSDK2.TeltaLin.FilterCriteria
{
    internal class GenericParameter
    {
        private bool isTimeRangeAvailable;
        private TimeRange dateTimeRange;
        private object requestToken;

        /// <summary>
        /// Checks whether the time range is available.
        /// </summary>
        public bool IsTimeRangeAvailable
        {
            get
            {
                return isTimeRangeAvailable;
            }
            set
            {
                isTimeRangeAvailable = value;
            }
        }

        /// <summary>
        /// Date time range parameter.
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
        /// Request token object.
        /// </summary>
        public object RequestToken
        {
            get
            {
                return requestToken;
            }
            set
            {
                requestToken = value;
            }
        }
    }
}
