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
        Normal=0, Alarm=1, Motion=2, Event=3,
        // The names the plug-ins use, and the members they add.
        Search_No_Events = 4,
        Search_No_Protected,
        Search_Protected,
        Search_Finished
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
        Events=1, Alarms=2, Motion=4, Text=8,
        // The names the plug-ins use, and the members they add.
        Alarm = Alarms,
        Event = Events,
        AlarmSearch = Alarms,
        EventSearch = Events,
        MotionSearch = Motion,
        TextSearch = Text,
        VideoLossSearch = 16
    }

    public enum MediaType
    {
        /// <summary>
        /// DISK works with every MediaActionType, while the capabilities list only a factory reset
        /// for FLASH.
        /// </summary>
        DISK, FLASH,
        // The names the plug-ins use, and the members they add.
        Disk = DISK
    }

    public enum MediaActionType
    {
        DELETE,UNDELETE,PROTECT,UNPROTECT,ERASE,FACTORYRESET,
        // The names the plug-ins use, and the members they add.
        Delete = DELETE,
        UnDelete = UNDELETE,
        Protect = PROTECT,
        UnProtect = UNPROTECT,
        Erase = ERASE,
        FactoryReset = FACTORYRESET
    }
}
