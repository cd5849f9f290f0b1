/*
 * Declares the event handler delegate types of the live-view control wrapper, the fields that hold
 * one delegate of each type, and the constructor that passes the control's class id to the base
 * class. All the handler types share one signature, so the events differ only in which delegate
 * type, and so which field, a handler goes through.
 */
namespace AxLIVEXLib
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// The rest of the live-view control wrapper: the fields behind its events and its constructor.
    /// </summary>
    public partial class AxLiveX
    {
        /// <summary>
        /// Each field is typed by one of the delegate types declared below. Because those are
        /// distinct types, a delegate made for one event cannot be stored in another event's field
        /// even though the signatures match; it has to be wrapped in a new delegate of the right
        /// type.
        /// </summary>
        private _DLiveXEvents_ScheduleActiveChangeEventHandler au;
        private _DLiveXEvents_CamMotionStatusEventHandler av;
        private _DLiveXEvents_v82CamMonitorEventHandler ba;
        private _DLiveXEvents_v82CurrentImageSizeEventHandler bk;
        private _DLiveXEvents_v82ExtraEventEventHandler bc;
        private _DLiveXEvents_v82GUIWindowSizeUpdateEventHandler bb;
        private _DLiveXEvents_v82ImgDefogStatusEventHandler bd;
        private _DLiveXEvents_v82ImgStabilizerStatusEventHandler be;
        private _DLiveXEvents_ChangeVideoCodecStatusEventHandler bf;
        private _DLiveXEvents_ChangeVideoResolutionStatusEventHandler bg;
        private _DLiveXEvents_GPSDataEventHandler bh;
        private _DLiveXEvents_GPSConvertDataEventHandler bi;
        private _DLiveXEvents_WeigandDataEventHandler bj;
        private _DLiveXEvents_v82SVRCfgChangedEventHandler bl;
        private _DLiveXEvents_OpenGoogleMapEventHandler bm;
        private _DLiveXEvents_GPSData2EventHandler bn;
        private _DLiveXEvents_v82IntruderEventHandler bo;
        private _DLiveXEvents_v82ObjectLostEventHandler bp;
        private _DLiveXEvents_v82SuspiciousEventHandler bq;
        private _DLiveXEvents_V82InPinDisableUpdateEventHandler ay;
        private _DLiveXEvents_v82InPinStatusUpdateEventHandler ax;
        private _DLiveXEvents_v82OutPinStatusUpdateEventHandler aw;
        private _DLiveXEvents_V82OutPinDisableUpdateEventHandler az;
        private _DLiveXEvents_GPSDataStoreInDeviceEventHandler br;

        /// <summary>
        /// Hosts the control by the class id it is registered under.
        /// </summary>
        public AxLiveX() : base("3c7d8b5e-6a1f-4f2e-9b0d-8e4c2a7f5d13")
        {
        }
    }

    /// <summary>
    /// Every handler type takes only a sender and a plain EventArgs. A handler learns which event
    /// fired from the delegate type it was attached through, and it gets event data only when the
    /// sender passes an EventArgs subclass, which the handler must cast to.
    /// </summary>
    public delegate void _DLiveXEvents_ScheduleActiveChangeEventHandler(object sender, EventArgs e);
    public delegate void _DLiveXEvents_CamMotionStatusEventHandler(object sender, EventArgs e);
    public delegate void _DLiveXEvents_v82CamMonitorEventHandler(object sender, EventArgs e);
    public delegate void _DLiveXEvents_v82CurrentImageSizeEventHandler(object sender, EventArgs e);
    public delegate void _DLiveXEvents_v82ExtraEventEventHandler(object sender, EventArgs e);
    public delegate void _DLiveXEvents_v82GUIWindowSizeUpdateEventHandler(object sender, EventArgs e);
    public delegate void _DLiveXEvents_v82ImgDefogStatusEventHandler(object sender, EventArgs e);
    public delegate void _DLiveXEvents_v82ImgStabilizerStatusEventHandler(object sender, EventArgs e);
    public delegate void _DLiveXEvents_ChangeVideoCodecStatusEventHandler(object sender, EventArgs e);
    public delegate void _DLiveXEvents_ChangeVideoResolutionStatusEventHandler(object sender, EventArgs e);
    public delegate void _DLiveXEvents_GPSDataEventHandler(object sender, EventArgs e);
    public delegate void _DLiveXEvents_GPSConvertDataEventHandler(object sender, EventArgs e);
    public delegate void _DLiveXEvents_WeigandDataEventHandler(object sender, EventArgs e);
    public delegate void _DLiveXEvents_v82SVRCfgChangedEventHandler(object sender, EventArgs e);
    public delegate void _DLiveXEvents_OpenGoogleMapEventHandler(object sender, EventArgs e);
    public delegate void _DLiveXEvents_GPSData2EventHandler(object sender, EventArgs e);
    public delegate void _DLiveXEvents_v82IntruderEventHandler(object sender, EventArgs e);
    public delegate void _DLiveXEvents_v82ObjectLostEventHandler(object sender, EventArgs e);
    public delegate void _DLiveXEvents_v82SuspiciousEventHandler(object sender, EventArgs e);
    public delegate void _DLiveXEvents_V82InPinDisableUpdateEventHandler(object sender, EventArgs e);
    public delegate void _DLiveXEvents_v82InPinStatusUpdateEventHandler(object sender, EventArgs e);
    public delegate void _DLiveXEvents_v82OutPinStatusUpdateEventHandler(object sender, EventArgs e);
    public delegate void _DLiveXEvents_V82OutPinDisableUpdateEventHandler(object sender, EventArgs e);
    public delegate void _DLiveXEvents_GPSDataStoreInDeviceEventHandler(object sender, EventArgs e);
}
