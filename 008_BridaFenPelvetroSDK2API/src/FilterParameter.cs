using System;

namespace BridaFen.PelvetroSDK2.API
{
    using System;

    /// <summary>
    /// Parameter for the SearchVideo Method in Recordable Interface
    /// </summary>    
    public struct FilterParameter
    {
        /// <summary>
        /// The time range is used only when UseTimeRange is true. As a struct, the array reference
        /// is copied on assignment, but the array itself is shared.
        /// </summary>
        public int[] CameraNumbers;
        public Boolean UseTimeRange;
        public TimeRange DateTimeRange;
        public SearchType Type;
        public string Parameters;
        public Byte[] WeekParameters;
    }
}
