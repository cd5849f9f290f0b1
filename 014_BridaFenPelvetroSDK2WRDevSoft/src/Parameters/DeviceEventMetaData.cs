using System;
using negs = BridaFen.PelvetroSDK2.API;
using vdms2devsoft = BridaFen.PelvetroSDK2.WRDevSoft;
using DevSoft = BridaFen.PelvetroSDK2.WRDevSoft;

namespace BridaFen.PelvetroSDK2.WRDevSoft.Parameters
{
    /// <summary>
    /// Data carrier for a device event. The two availability flags mark whether CameraIndex and
    /// Time hold real values; they are not checked against those values here.
    /// </summary>
    internal class DeviceEventMetaData : BridaFen.PelvetroSDK2.API.IDeviceEventMetaData
    {
        private negs.DeviceEventType _eventType;

        private string _iPAddress;

        /// <summary>
        /// To check Camera index is available or not
        /// </summary>
        private bool _isCameraIndexAvaialble;
        
        /// <summary>
        /// To store camera index
        /// </summary>
        private int _cameraIndex;

        /// <summary>
        /// To store Event state type
        /// </summary>
        private negs.EventStateType _eventState;

        /// <summary>
        /// To check wheather DateTime is avalialble or not
        /// </summary>
        private bool _isDateTimeAvalialble;

        /// <summary>
        /// To store DateTime
        /// </summary>
        private DateTime _time;


        #region Constructor

        /// <summary>
        /// Leaves every field at its default: null address, index 0, both flags false and
        /// DateTime.MinValue.
        /// </summary>
        public DeviceEventMetaData()
        { 
        }

        /// <summary>
        /// Constructor to intialize DeviceEventMetaData
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="eventType"></param>
        /// <param name="isCameraIndex"></param>
        /// <param name="cameraIndex"></param>
        /// <param name="eventState"></param>
        /// <param name="isDateTime"></param>
        /// <param name="time"></param>
        public DeviceEventMetaData(string ipAddress, negs.DeviceEventType eventType, bool isCameraIndex, int cameraIndex,
            negs.EventStateType eventState, bool isDateTime, DateTime time)
        {
            _eventType = eventType;
            _iPAddress = ipAddress;
            _isCameraIndexAvaialble = isCameraIndex;
            // Stored even when isCameraIndex is false, so readers should check the flag before
            // trusting it.
            _cameraIndex = cameraIndex;
            _eventState = eventState;
            _isDateTimeAvalialble = isDateTime;
            // Stored even when isDateTime is false, so readers should check the flag first.
            _time = time;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// To store IPAddress
        /// </summary>
        public string IPAddress
        {
            get
            {
                return _iPAddress;
            }
            set
            {
                _iPAddress = value;
            }
        }

        /// <summary>
        /// To store,
        /// to check Camera index exists or not
        /// </summary>
        public bool IsCameraIndexAvaialble
        {
            get
            {
                return _isCameraIndexAvaialble;
            }
            set
            {
                _isCameraIndexAvaialble = value;
            }
        }

        /// <summary>
        /// To store Camera Index
        /// </summary>
        public int CameraIndex
        {
            get
            {
                return _cameraIndex;
            }
            set
            {
                _cameraIndex = value;
            }
        }
        
        /// <summary>
        /// To store Event state
        /// </summary>
        public negs.EventStateType EventState
        {
            get
            {
                return _eventState;
            }
            set
            {
                _eventState = value;
            }
        }

        /// <summary>
        /// To check wheather DateTime is avalilable or not
        /// </summary>
        public bool IsDateTimeAvalialble
        {
            get
            {
                return _isDateTimeAvalialble;
            }
            set
            {
                _isDateTimeAvalialble = value;
            }
        }

        /// <summary>
        /// To set and get DateTime
        /// </summary>
        public DateTime Time
        {
            get
            {
                return _time;
            }
            set
            {
                _time = value;
            }
        }

        /// <summary>
        /// To store Event type
        /// </summary>
        public negs.DeviceEventType EventType
        {
            get
            {
                return _eventType;
            }
            set
            {
                _eventType = value;
            }
        }

        #endregion
    }

}
