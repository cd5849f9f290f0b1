using System;

namespace BridaFen.PelvetroSDK2.API
{
    /// <summary>
    /// Search Flags
    /// </summary>   
    public enum SearchFlag
    {
        /// <summary>
        /// Single values, not flags: one result has exactly one kind.
        /// </summary>
        Normal=0, Alarm=1, Motion=2, Event=3
    }

    /// <summary>
    /// Search Type
    /// </summary>
    [Flags]
    public enum SearchType
    {
        /// <summary>
        /// Flags that can be combined. For example, Events | Text gives 9.
        /// </summary>
        Events=1, Alarms=2, Motion=4, Text=8
    }

    public enum MediaType
    {
        /// <summary>
        /// DISK works with every MediaActionType, while the capabilities list only a factory reset
        /// for FLASH.
        /// </summary>
        DISK, FLASH
    }

    public enum MediaActionType
    {
        DELETE,UNDELETE,PROTECT,UNPROTECT,ERASE,FACTORYRESET
    }
}
