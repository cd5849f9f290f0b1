/*
 * Read-only record of one device event: IP address, camera index, event state and time, with
 * availability flags for the camera index and the time. All values are fixed in the constructor
 * and exposed through getter-only properties.
 */
using BridaFen.PelvetroSDK2.API;
using System;

namespace BridaFen.PelvetroSDK2.TeltaLin.Parameters
{
    internal class DeviceEventMetaData : IDeviceEventMetaData
    {
        private string _iPAddress;
        private bool _isCameraIndexAvaialble;
        private int _cameraIndex;
        private EventStateType _eventState;
        private bool _isDateTimeAvalialble;
        private DateTime _time;

        public DeviceEventMetaData(string ipAddress, bool isCameraIndex, int cameraIndex, EventStateType eventState,
                              bool isDateTime, DateTime time)
        {
            // Values are stored exactly as passed and are not checked against each other, so
            // CameraIndex and Time still return whatever was given when their flags are false;
            // callers must read the flags to know whether those values apply.
            _iPAddress = ipAddress;
            _isCameraIndexAvaialble = isCameraIndex;
            _cameraIndex = cameraIndex;
            _eventState = eventState;
            _isDateTimeAvalialble = isDateTime;
            _time = time;
        }

        public string IPAddress
        {
            get
            {
                return _iPAddress;
            }
        }

        public bool IsCameraIndexAvaialble
        {
            get
            {
                return _isCameraIndexAvaialble;
            }
        }

        public int CameraIndex
        {
            get
            {
                return _cameraIndex;
            }
        }

        public EventStateType EventState
        {
            get
            {
                return _eventState;
            }
        }

        public bool IsDateTimeAvalialble
        {
            get
            {
                return _isDateTimeAvalialble;
            }
        }

        public DateTime Time
        {
            get
            {
                return _time;
            }
        }
    }
}
