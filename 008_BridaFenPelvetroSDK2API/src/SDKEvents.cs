using System;

namespace BridaFen.PelvetroSDK2.API
{
    using System;

    /// <summary>
    /// ON is 0, so an unset state field reads as ON.
    /// </summary>
    public enum EventStateType    {
        ON=0, OFF,
        // The names the plug-ins use, and the members they add.
        Activated = ON,
        Deactivated = OFF,
        Start = ON,
        Stop = OFF }

        [Flags]
        public enum AsyncVideoEventType
        {
            /// <summary>
            /// Motion is 12, which is the bits 4 and 8 together. A bitwise test for Motion
            /// therefore needs both bits set.
            /// </summary>
            VideoLoss = 1, Alarm = 2, Motion = 12,
            // The names the plug-ins use, and the members they add.
            VIDEOLOSS = VideoLoss,
            ALARMS = Alarm,
            MOTION = Motion
        }

        
    public interface IVideoEventMetaData
    {
        //originates from
        string IPAddress { get;}
        //which camera
        bool IsCameraIndexAvaialble { get;}
        int CameraIndex { get;}
        //ON or OFF
        EventStateType EventState { get;}
        //Time Stamp of the Event
        bool IsDateTimeAvalialble { get;}
        DateTime Time { get;}
    }

    public interface IDeviceEventMetaData
    {
        //originates from
        string IPAddress { get;}
        //which camera
        bool IsCameraIndexAvaialble { get;}
        int CameraIndex { get;}
        //ON or OFF
        EventStateType EventState { get;}
        //Time Stamp of the Event
        bool IsDateTimeAvalialble { get;}
        DateTime Time { get;}
    }

    
    /* Camera index numbers are relative to where the unit’s cameras are
     * connected. E.g. for PelvetroDec’s they correspond to the quad index
     * from which these events came, for a PelvetroDec1 quad index 0 contains
     * cameras 1 through 4 and for quad index 7 cameras 29,30,31 & 32, and
     * so on. For other units it will correspond to the number 
     * of the inbound connector (ie. For PelvetroNet 1 and PelvetroVeo 1, just 1 camera,
     * for PelvetroNet 4 and PelvetroVeo 4 inbound connections 1 through 8).
     * Of course it also correspond directly to the camera number for
     * PelvetroDec4, like shown here.
     */

    [Flags]
    public enum DeviceEventType
    {
        /// <summary>
        /// Single bit values that can be combined. For example, VideoLoss | Motion gives 9.
        /// </summary>
        VideoLoss = 1 ,Alarm = 2,Record = 4, Motion = 8,
        // The names the plug-ins use, and the members they add.
        VIDEOLOSS = VideoLoss,
        ALARMS = Alarm,
        MOTION = Motion,
        FULL = VideoLoss | Alarm | Record | Motion,
        ALARM = Alarm,
        SEEKED = 16,
        SystemAlarm = 32
    }
}
