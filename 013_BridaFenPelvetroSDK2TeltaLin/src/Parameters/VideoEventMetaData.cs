/*
 * Read-only record of a video event: the unit's IP address, an event state, and a camera index and
 * a timestamp, each paired with a flag telling whether that value is present. The constructor
 * stores all six values and the getters only return them.
 */
using System;


using BridaFen.PelvetroSDK2.API;


namespace BridaFen.PelvetroSDK2.TeltaLin.Parameters
{
 internal class VideoEventMetaData : IVideoEventMetaData
 {
  private  String _iPAddress;
  private Boolean _isCameraIndexAvaialble;
  private Int32 _cameraIndex;
  private EventStateType _eventState;
  private Boolean _isDateTimeAvalialble;
  private DateTime _time;


  /// <summary>
  /// Each availability flag directly precedes the value it guards; nothing is checked, so when a
  /// flag is false its value is whatever the caller passed.
  /// </summary>
  public VideoEventMetaData(string ipAddress,
                            Boolean isCameraIndex,
                            Int32 cameraIndex,
                            EventStateType eventState,
                            Boolean isDateTime,
                            DateTime time)
  {
    _iPAddress = ipAddress;
    _isCameraIndexAvaialble = isCameraIndex;
    _cameraIndex = cameraIndex;
    _eventState = eventState;
    _isDateTimeAvalialble = isDateTime;
    _time = time;
  }

  public String IPAddress
  {
    get
    {
      return _iPAddress;
    }
  }

  public Boolean IsCameraIndexAvaialble
  {
    get
    {
      return _isCameraIndexAvaialble;
    }
  }

  public Int32 CameraIndex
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

  public Boolean IsDateTimeAvalialble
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
