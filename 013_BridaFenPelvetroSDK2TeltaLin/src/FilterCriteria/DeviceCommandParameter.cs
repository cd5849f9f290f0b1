/*-------------------------------------------------
 * 
 * Purpose:- This is a parameter class used to pass parameter
 * from application to SDK core with regard to Device Command
 * like Alarm Search, Alarm and event search, Motion search
 * and Text Search.
 * 
 *-------------------------------------------------*/
using BridaFen.PelvetroSDK2.API;

namespace BridaFen.PelvetroSDK2.TeltaLin.FilterCriteria
{
    /// <summary>
    /// Holds the numeric arguments of a device command as longs; their meaning depends on the
    /// command type.
    /// </summary>
    internal class DeviceCommandParameter : GenericParameter
    {
        #region Private Members

        /// <summary>
        /// May be null; this class neither allocates the array nor copies it.
        /// </summary>
        private long[] parameters;

        #endregion

        #region Property Members

        public long[] CommandParameter
        {
            get
            {
                return parameters;
            }
            set
            {
                parameters = value;
            }
        }

        #endregion
    }
}
