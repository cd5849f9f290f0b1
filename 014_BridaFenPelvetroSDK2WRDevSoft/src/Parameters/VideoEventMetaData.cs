/*
 * Describes one video event behind IVideoEventMetaData: where it came from, which camera, what
 * state and when. Camera index and time each travel with a flag saying whether they are present,
 * so a reader should check IsCameraIndexAvaialble before using CameraIndex and
 * IsDateTimeAvalialble before using Time; the class does not enforce this. Values come from the
 * six-argument constructor or the setters.
 */
using System;
using BridaFen.PelvetroSDK2.API;

namespace BridaFen.PelvetroSDK2.WRDevSoft.Parameters
{
    class VideoEventMetaData : IVideoEventMetaData
    {
        private string _iPAddress;
        private bool _isCameraIndexAvaialble;
        private int  _cameraIndex;
        private EventStateType _eventState;
        private bool _isDateTimeAvalialble;
        private DateTime _time;
        /// <summary>
        /// Leaves IPAddress null, both availability flags false, CameraIndex 0, Time at
        /// DateTime.MinValue and EventState at its enum default.
        /// </summary>
        public VideoEventMetaData()
        { 
        }

        /// <summary>
        /// Copies each argument straight into its field with no checks; when isCameraIndex or
        /// isDateTime is false, the matching cameraIndex or time is still stored but is not meant
        /// to be read.
        /// </summary>
        public VideoEventMetaData(string ipAddress, bool isCameraIndex, int cameraIndex, EventStateType eventState,
            bool isDateTime, DateTime time)
        {
            _iPAddress = ipAddress;
            _isCameraIndexAvaialble = isCameraIndex;
            _cameraIndex = cameraIndex;
            _eventState = eventState;
            _isDateTimeAvalialble = isDateTime;
            _time = time;
        }

        #region IVideoEventMetaData Members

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

        public EventStateType EventState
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

        #endregion
    }
}
