/*
 * Holds one alarm record as plain settable fields behind IAlarmData, and wraps a list of such
 * records as IAlarmDataResults. Neither class checks or converts any value, so the code that fills
 * them decides what each value means and what range it has.
 */
using System;
using System.Collections.Generic;
using BridaFen.PelvetroSDK2.AlarmAPI;

namespace BridaFen.PelvetroSDK2.AlarmMonitor
{
    /// <summary>
    /// This class holds Alarm data
    /// </summary>
    class AlarmData : BridaFen.PelvetroSDK2.AlarmAPI.IAlarmData
    {

        /// <summary>
        /// String fields have no initializer, so they start as null rather than empty; readers of
        /// IPAddress, CameraTitle and AlarmState should allow for null on a record that was never
        /// filled.
        /// </summary>
        string ipAddress;
        int deviceType;  
        int connectionType;
        /// <summary>
        /// Byte fields such as this one, the offsets and the image counts hold 0 to 255; a caller
        /// passing a wider integer needs an explicit cast, which wraps or throws depending on the
        /// checked context.
        /// </summary>
        byte videoFormat;
        byte alarmCameraNumber;
        long alarmMask;
        string cameraTitle;
        string alarmState;
        /// <summary>
        /// An unset DateTime reads as DateTime.MinValue, so a missing alarm, pre-alarm or
        /// post-alarm time can be recognised by comparing against that value.
        /// </summary>
        DateTime alarmDateTime;
        DateTime preAlarmDateTime;
        DateTime postAlarmDateTime;
        /// <summary>
        /// Clip indexes and alarmMask default to 0 when never set.
        /// </summary>
        long alarmClipIndex;  
        long preAlarmClipIndex;
        long postAlarmClipIndex;
        byte alarmOffset;
        byte preAlarmOffset;
        byte postAlarmOffset;
        /// <summary>
        /// The four flags default to false; nothing here ties Alarm, PreAlarm or PostAlarm to the
        /// matching time, clip index, offset or image count, so each value must be set on its own.
        /// </summary>
        bool alarm;
        bool preAlarm;
        bool postAlarm;
        bool videoLoss;
        byte noOfAlarmImages;
        byte noOfPreAlarmImages;
        byte noOfPostAlarmImages;

       /// <summary>
       /// Every property passes straight through to its own field with no validation, so setting
       /// one never changes another.
       /// </summary>
       public string IPAddress
       {
           get { return ipAddress; }
           set { ipAddress = value; }
       }

       public int DeviceType
       {
           get { return deviceType; }
           set { deviceType = value; }
       }

       public int ConnectionType
       {
           get { return connectionType; }
           set { connectionType = value; }
       }

       public byte VideoFormat
       {
           get { return videoFormat; }
           set { videoFormat = value; }
       }

       public byte AlarmCameraNumber
       {
           get { return alarmCameraNumber; }
           set { alarmCameraNumber = value; }
       }

       public string CameraTitle
       {
           get { return cameraTitle; }
           set { cameraTitle = value; }
       }

       public string AlarmState
       {
           get { return alarmState; }
           set { alarmState = value; }
       }

       public DateTime AlarmDateTime
       {
           get { return alarmDateTime; }
           set { alarmDateTime = value; }
       }

       public long AlarmMask
       {
           get { return alarmMask; }
           set { alarmMask = value; }
       }

       public DateTime PreAlarmDateTime
       {
           get { return preAlarmDateTime; }
           set { preAlarmDateTime = value; }
       }

       public DateTime PostAlarmDateTime
       {
           get { return postAlarmDateTime; }
           set { postAlarmDateTime = value; }
       }

       public long AlarmClipIndex
       {
           get { return alarmClipIndex; }
           set { alarmClipIndex = value; }
       }

       public long PreAlarmClipIndex
       {
           get { return preAlarmClipIndex; }
           set { preAlarmClipIndex = value; }
       }

       public long PostAlarmClipIndex
       {
           get { return postAlarmClipIndex; }
           set { postAlarmClipIndex = value; }
       }

       public byte AlarmOffset
       {
           get { return alarmOffset; }
           set { alarmOffset = value; }
       }

       public byte PreAlarmOffset
       {
           get { return preAlarmOffset; }
           set { preAlarmOffset = value; }
       }

       public byte PostAlarmOffset
       {
           get { return postAlarmOffset; }
           set { postAlarmOffset = value; }
       }

       public bool Alarm
       {
           get { return alarm; }
           set { alarm = value; }
       }

       public bool PreAlarm
       {
           get { return preAlarm; }
           set { preAlarm = value; }
       }

       public bool PostAlarm
       {
           get { return postAlarm; }
           set { postAlarm = value; }
       }

       public bool VideoLoss
       {
           get { return videoLoss; }
           set { videoLoss = value; }
       }

       public byte NoOfAlarmImages
       {
           get { return noOfAlarmImages; }
           set { noOfAlarmImages = value; }
       }

       public byte NoOfPreAlarmImages
       {
           get { return noOfPreAlarmImages; }
           set { noOfPreAlarmImages = value; }
       }

       public byte NoOfPostAlarmImages
       {
           get { return noOfPostAlarmImages; }
           set { noOfPostAlarmImages = value; }
       }
    }

    /// <summary>
    /// This class holds the collection of alarm data
    /// </summary>
    class AlarmDataResults : BridaFen.PelvetroSDK2.AlarmAPI.IAlarmDataResults
    {

        /// <summary>
        /// Holds the caller's list by reference rather than a copy, so later changes to that list
        /// show through AlarmResults.
        /// </summary>
        private List<BridaFen.PelvetroSDK2.AlarmAPI.IAlarmData> alarmEvents;

        /// <summary>
        /// Parameterized constructor of AlarmDataResults
        /// </summary>
        /// <param name="ae"></param>
        internal AlarmDataResults(List<BridaFen.PelvetroSDK2.AlarmAPI.IAlarmData> ae)
        {
            // A null argument is stored as it is, and AlarmResults then returns null.
            alarmEvents = ae;
        }

        /// <summary>
        /// Returns list of alarm data
        /// </summary>
        public List<BridaFen.PelvetroSDK2.AlarmAPI.IAlarmData> AlarmResults
        {
            // Returns the same list instance on every call, so callers that add or remove records
            // change the stored results in place.
            get { return alarmEvents; }
        }
    }
}
