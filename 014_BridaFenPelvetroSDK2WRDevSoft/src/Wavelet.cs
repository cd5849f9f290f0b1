/*
 * Represents one camera input of a DVMRe device and works through three ActiveX reader-control
 * references taken from that device: a live control for live viewing and recording, and a normal
 * control for playback work and PTZ look-in. The current video mode decides which control and
 * which device-level event handler each call uses, so VideoMode should be set before Open,
 * Subscribe or the recording calls. Open sets this input's bit in the device's 16-camera and
 * 32-camera masks, stores the masks back on the device and applies them on the control's thread.
 * File recording runs OpenFileToRecord, then a StartRecordingToFile overload, then CloseFile, and
 * the record type saved by the first call decides the calls made later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using GES = BridaFen.PelvetroSDK2;
using APISDK2 = BridaFen.PelvetroSDK2.API;
using UtilitiesLib = BridaFen.PelvetroSDK2.Utilities;

using BridaFen.PelvetroSDK2.WRDevSoft.Parameters;
using BridaFen.PelvetroSDK2.WRDevSoft.Helpers;
using BridaFen.PelvetroSDK2.Utilities.Exceptions.PelvetroSuiteExceptions;


namespace BridaFen.PelvetroSDK2.WRDevSoft
{
  /// <summary>
  /// One instance is built for each camera input; the DVMRe passed in supplies the controls, the
  /// shared camera masks and the event handlers used here.
  /// </summary>
  public class Wavelet
  {
  
    /// <summary>
    /// Holds a value compared with APISDK2.VideoMode and is 0 until VideoMode is set; most branches
    /// in this class act only on the live or playback value.
    /// </summary>
    private int _videoMode;  
    private int _imageQuality;    
    private bool _isPTZCapable;

    private DVMRe _dvmre;

    private PTZ _ptz;
    private PlayBack _playBack;

    /// <summary>
    /// Control references obtained from the DVMRe in the constructor; live serves live viewing and
    /// recording, and normal serves playback work and PTZ look-in.
    /// </summary>
    private AxWRControlDev.AxWaveletReader _wrDevLiveConnect;
    private AxWRControlDev.AxWaveletReader _wrDevNormalConnect;
    private AxWRControlDev.AxWaveletReader _wrDevControlConnect;

    /// <summary>
    /// Bound in the constructor so that Open and Play can pass them to Control.Invoke, which runs
    /// them on the thread that owns the ActiveX control.
    /// </summary>
    private event ExecuteCommand _PlayVideoDel;
    private event SetCameraMask _CameraMaskDel;

    /// <summary>
    /// Set by StartRecordingToFile(IRecordParams) to the event object registered for this input and
    /// later used by StopRecordingToFile; null until then.
    /// </summary>
    private APISDK2.IWaveletEvent waveletEvent;

    public APISDK2.VideoType CodecType
    {
        get
        {
            // Reports the WV1 codec whatever the mode or input.
            return APISDK2.VideoType.WV1;
        }
    }
    
    // Store teh Video standard for this device while connection and store it
    private int m_VideoStandard;

    public int VideoStandard
    {
        get
        {
            return m_VideoStandard;
        }
    }

    /// <summary>
    /// Zero-based camera input index, -1 until the constructor assigns it; it keys every
    /// event-handler registration and chooses the bit set in the camera masks.
    /// </summary>
    private int _inputNum = -1;
    public int GetInputNum()
    {
        return _inputNum;
    }


    private string m_CameraTitle = "";
    public string CameraTitle
    {
        get { return m_CameraTitle; }
    }

    #region Delcarations


    /// <summary>
    /// Chosen by OpenFileToRecord and read by the StartRecordingToFile overloads and CloseFile to
    /// pick the matching family of control calls; AVI by default.
    /// </summary>
    private APISDK2.VideoRecordType _recordType = APISDK2.VideoRecordType.VIDEO_AVI;
    /// <summary>
    /// Path kept by OpenFileToRecord for the Wavelet and DVR types, whose file is opened only when
    /// recording starts in playback mode.
    /// </summary>
    private string strFileName = "";
    #endregion

    //Constructor
    public Wavelet(DVMRe dvmre, int cameraIndex)
    {    

        // The PTZ and PlayBack helpers are created per instance, and the PTZ helper also receives
        // this object.
        _dvmre = dvmre;

        _inputNum = cameraIndex;

        //instantiate PTZ object
        _ptz = new PTZ(_dvmre, this);
        _playBack = new PlayBack(_dvmre);

        //save references
        _wrDevNormalConnect = _dvmre.GetWRDevNormal();
        _wrDevLiveConnect = _dvmre.GetWRDevLive();
        _wrDevControlConnect = _dvmre.GetWRDevControl();

        _PlayVideoDel = new ExecuteCommand(PlayVideoImpl);
        _CameraMaskDel = new SetCameraMask(SetCamMaskImpl);

    }


    #region Private Methods

    //wrapper method to provide generic event signature
    private void _wrDevLiveConnect_RecordingError(object sender, AxWRControlDev.__WaveletReader_RecordingErrorEvent e)
    {
        // Wraps the control's error number and message in a DeviceResponse flagged as an error,
        // with an empty request token and an alert RecordStatus.
        DeviceResponse<RecordStatus> response = new DeviceResponse<RecordStatus>();
        RecordStatus status = new RecordStatus(APISDK2.RecordingStatusType.RECORDING_ALERT, 0);
        response.HasError = true;
        response.ErrorCode = e.number;
        response.ErrorDetails = e.message;
        response.RequestToken = "";
        int num = e.number;
    }

    public void PlayVideoImpl()
    {
        // Runs through Invoke on the control's thread; playback is started first and look-in mode
        // is entered after it.
        _wrDevLiveConnect.Play();
        //after play, change to look in mode
        _wrDevLiveConnect.Enter_Live_Look_In_Mode();        
    }

    private int GetNewCameraMask(int oldCamMask)
    {
        int newCameraMask = 0;
        try
        {


            // Only this input's bit is set and the other bits keep their values; the index is
            // taken modulo 16, so inputs 16 to 31 map to bits 0 to 15 of the second mask. Example
            // on a little-endian machine: input 3 with an old mask of 1 gives 9, and input 18 with
            // an old mask of 0 sets bit 2 and gives 4.
            int inputNum = GetInputNum();//0 based index
            inputNum = inputNum % 16;

            // The int is split into its four bytes, viewed as 32 bits, changed, then copied back
            // over the same bytes and rebuilt into an int.
            byte[] cmBytes = BitConverter.GetBytes(oldCamMask);
            BitArray b = new BitArray(cmBytes);                   
            b[inputNum] = true;            
            b.CopyTo(cmBytes, 0);
            newCameraMask = BitConverter.ToInt32(cmBytes, 0);
        }
        catch (FormatException fex)
        {
            // Only FormatException is caught here; on that path the method returns 0 and not the
            // old mask.
            Utility.Log(UtilitiesLib.Logging.VerboseLevel.DebugFailure, _dvmre.ConnectionInstance.UnitIPAddress, "Wavelet-GetNewCameraMask", "Error while constructing cameramask", fex);
        }
        return newCameraMask;
    }

        public void SetCamMaskImpl(bool enableMask, int cameraMaskNumber16, int cameraMaskNumber32)           
            {   
                // The control is chosen from the current mode: live mode uses the live control and
                // every other mode uses the normal control; the arguments go by ref as the control
                // method requires.
                if (VideoMode == (int)APISDK2.VideoMode.LiveMode)
                {
                    _wrDevLiveConnect.Set_Custom_Camera_Mask(ref enableMask, ref cameraMaskNumber16, ref cameraMaskNumber32);
                    return;
                }

                _wrDevNormalConnect.Set_Custom_Camera_Mask(ref enableMask, ref cameraMaskNumber16, ref cameraMaskNumber32);                     
 
            }

    internal void PTZClicked()
    {
        // Acts only in live mode, and then on the normal control: it enters look-in mode, turns
        // off full screen and selects this input as the camera to play.
        if (_videoMode == (int)APISDK2.VideoMode.LiveMode)
        {
            _wrDevNormalConnect.Enter_Live_Look_In_Mode();
            _wrDevNormalConnect.Full_Screen_Mode = (short)0;
            _wrDevNormalConnect.PlayCamera = (short)GetInputNum();
        }
     
    }


    #endregion

        public  void SetCamMask(bool enableMask, int cameraMaskNumber16, int cameraMaskNumber32)
        {
                // Unlike SetCamMaskImpl, this always targets the live control and runs on the
                // caller's thread without Invoke.
                _wrDevLiveConnect.Set_Custom_Camera_Mask(ref enableMask, ref cameraMaskNumber16, ref cameraMaskNumber32);

        }
        #region Implemented API Methods


        /// <summary>
      /// Method to subscribe to device events.
      /// </summary>
      /// <param name="WaveletEvent">reference of an object implementing an IPelvetroVideoEvent </param>
      public bool Subscribe(APISDK2.IWaveletEvent WaveletEvent)
      {          
          try
          {
              // Live mode registers with two handlers, the live handler keyed by input and the
              // general event handler, which is created on first use and kept on the DVMRe; only
              // the general handler's result is returned.
              if (_videoMode == (int)APISDK2.VideoMode.LiveMode)
              {
                  _dvmre._liveEventHandler.SubscribeFlag = true;
                  _dvmre._liveEventHandler.RegisterWaveletObj(WaveletEvent, GetInputNum());                  

                  // for live event, registering the implementer of event interface
                  if (_dvmre._eventHandler == null)
                      _dvmre._eventHandler = new DVMReEventHandler(_dvmre);
                  return _dvmre._eventHandler.SubscribeForEvents(WaveletEvent, GetInputNum());
              }
              else if (_videoMode == (int)APISDK2.VideoMode.PlaybackMode)
              {
                  // Playback mode registers only with the recorded-event handler and returns its
                  // result; any other mode skips registration and falls through to true.
                  _dvmre._recordedEventHandler.SubscribeFlag = true;
                  return _dvmre._recordedEventHandler.RegisterWaveletObj(WaveletEvent, GetInputNum());                  
              }                          
          }
          catch (Exception e)
          {
              // Any exception raised while registering is logged and reported as false.
              Utility.Log(UtilitiesLib.Logging.VerboseLevel.DebugFailure, _dvmre.ConnectionInstance.UnitIPAddress, "Wavelet-Subscribe", "Error in SubScribe method", e);
              return false;
          }
          return true;         
      }

      /// <summary>
      /// Method to Unsubscribe from device events
      /// </summary>      
      public bool UnSubscribe()
      {
          // Removes this input from every handler that exists, whatever the mode, and always
          // reports true.
          if (_dvmre._liveEventHandler != null)
              _dvmre._liveEventHandler.UnRegisterWaveletObj(GetInputNum());

          if(_dvmre._recordedEventHandler != null)
                _dvmre._recordedEventHandler.UnRegisterWaveletObj(GetInputNum());

          if (_dvmre._eventHandler != null)
                _dvmre._eventHandler.UnSubsscribeForEvents(GetInputNum());
                                          
          return true;
      }

      /// <summary>
      /// Method to close a device channel
      /// </summary>      
      public bool Close()
      {
          // Tells the live and recorded handlers, where present, that this input has disconnected;
          // no control is stopped here, and the result is false on every path.
          if(_dvmre._liveEventHandler != null)
            _dvmre._liveEventHandler.OnDisconnect(GetInputNum());
          if (_dvmre._recordedEventHandler != null)
            _dvmre._recordedEventHandler.OnDisconnect(GetInputNum());

          
          return false;
      }      

      /// <summary>
      /// Method to open a device channel.
      /// </summary>      
      public bool Open()
      {
          // Stays false unless the mode is live or playback.
          bool providermethodResult = false;
          //set the cameras to look in setmask mode                       

              bool mask = true;
              object[] args = new object[3];
              int camNumber = GetInputNum();

              if (_videoMode == (int)APISDK2.VideoMode.LiveMode)
              {
                  // Inputs 0 to 15 update the 16-camera mask and inputs above 15 update the
                  // 32-camera mask, leaving the other mask as it was. Example: input 18 with
                  // CameraMaskLive32 at 0 gives 4, and CameraMaskLive is unchanged.
                  int camMask = camNumber <= 15 ? GetNewCameraMask(_dvmre.CameraMaskLive) : _dvmre.CameraMaskLive;
                  int camMask32 = camNumber > 15 ? GetNewCameraMask(_dvmre.CameraMaskLive32) : _dvmre.CameraMaskLive32;
                  // The new masks are written back to the DVMRe, so inputs opened later add their
                  // bits to the same masks and do not replace them.
                  _dvmre.CameraMaskLive = camMask;
                  _dvmre.CameraMaskLive32 = camMask32;
                  //set custom camera mask                                  
                  args[0] = mask;
                  args[1] = camMask;
                  args[2] = camMask32;
                   // Marshals SetCamMaskImpl onto the control's thread; the arguments must stay in
                   // the order enable flag, 16-camera mask, 32-camera mask.
                   _wrDevLiveConnect.Invoke(_CameraMaskDel, args);
                  providermethodResult = true;                    
              }
              else if (VideoMode == (int)APISDK2.VideoMode.PlaybackMode)
              {
              //set custom camera mask                    

                  int camMask = camNumber <= 15 ? GetNewCameraMask(_dvmre.CameraMaskPlayback) : _dvmre.CameraMaskPlayback;
                  int camMask32 = camNumber > 15 ? GetNewCameraMask(_dvmre.CameraMaskPlayback32) : _dvmre.CameraMaskPlayback32;
                  // Playback keeps its own pair of masks on the DVMRe, apart from the live pair,
                  // and updates them the same way.
                  _dvmre.CameraMaskPlayback = camMask;
                  _dvmre.CameraMaskPlayback32 = camMask32;
                  args[0] = mask;
                  args[1] = camMask;
                  args[2] = camMask32;

                  // SetCamMaskImpl itself picks the normal control because the mode is playback;
                  // the control used here only decides the thread.
                  _wrDevNormalConnect.Invoke(_CameraMaskDel, args);
                  providermethodResult = true;
              }              
                       
          return providermethodResult;
      }

      /// <summary>
      /// Method to start playing the device channel
      /// </summary>      
      public void Play()
      {   
          
          // Does nothing outside live mode; in live mode PlayVideoImpl runs through Invoke on the
          // control's thread.
          if (_videoMode == (int)APISDK2.VideoMode.LiveMode)
          {
              _wrDevLiveConnect.Invoke(_PlayVideoDel);
          }
      }

      /// <summary>
      /// Method to pause on a device's live mode
      /// </summary>      
      public void Pause()
      {
          // Pause and StopPlay call the live control directly, in every mode and on the caller's
          // thread.
          _wrDevLiveConnect.Pause();
      }

      /// <summary>
      /// method to stop playing a device live mode
      /// </summary>      
      public void StopPlay()
      {
          _wrDevLiveConnect.Stop_Play();
      }

      public int ImageQuality
      {
          get { return _imageQuality; }
      }


      /// <summary>
      /// Method to start recording a device channel.
      /// </summary>      
      public bool StartLiveRecording()
      {
          throw new MethodNotImplementedException();
      }

      /// <summary>
      /// Method to stop recording 
      /// </summary>      
      public bool StopLiveRecording()
      {
          throw new MethodNotImplementedException();
      }

      /// <summary>
      /// Method to get reference to the current Object's PTZ class.
      /// </summary>      
      public PTZ GetPTZInterface()
      {
          // Returns the PTZ helper created in the constructor, the same instance on each call.
          return _ptz;
      }

      public int VideoMode
      {
          get { return _videoMode; }
          // Setting the mode removes this input from the handler of the other mode; registering
          // with the new mode's handler still needs Subscribe.
          set { _videoMode = value;
                if (_videoMode == (int)APISDK2.VideoMode.LiveMode)
                {
                        // Unregister this object in the PlayBack
                        if (_dvmre._recordedEventHandler != null)
                            _dvmre._recordedEventHandler.UnRegisterWaveletObj(GetInputNum());                   
                }

                if (_videoMode == (int)APISDK2.VideoMode.PlaybackMode)
                {
                    // Unsubscribe this from liveEvent)               
                    if (_dvmre._liveEventHandler != null)
                        _dvmre._liveEventHandler.UnRegisterWaveletObj(GetInputNum());
                }
          }
      }

      public bool IsPTZCapable
      {
          get
          {
              return _isPTZCapable;
          }
          set
          {
              _isPTZCapable = value;
          }
      }

      /// <summary>
      /// Method to get reference ot Curretn Object's PlayBackTour object.
      /// </summary>      
      public PlayBack GetPlayBackInterface()
      {
          return _playBack;
      }

        public bool OpenFileToRecord(APISDK2.VideoRecordType fileType, string filePath,bool overwriteIfExists)
        {
            int result = 1;
            // The type is stored before the switch, even if opening then fails, so later start and
            // close calls follow it.
            _recordType = fileType;
            switch (fileType)
            {
                // AVI opens on the control for the current mode; if the mode is neither live nor
                // playback, result stays 1 and the method returns false.
                case APISDK2.VideoRecordType.VIDEO_AVI:
                    if (_videoMode == (int)APISDK2.VideoMode.LiveMode)
                        result = _wrDevLiveConnect.Open_Record_File(ref filePath, ref overwriteIfExists);
                    else if(_videoMode == (int)APISDK2.VideoMode.PlaybackMode)
                        result = _wrDevNormalConnect.Open_Record_File(ref filePath, ref overwriteIfExists);
                    
                    break;
                // Wavelet and DVR only remember the path, and this branch always succeeds; the
                // file is opened by StartRecordingToFile(int, bool, TimeRange) in playback mode.
                case APISDK2.VideoRecordType.VIDEO_WAVELET:                                    
                case APISDK2.VideoRecordType.VIDEO_DVR:
                    //record in Wavelet, will call later
                    strFileName = filePath;
                    result = 0;
                    break;
                // Time-range types use the 60D_Custom open call on the control for the current
                // mode.
                case APISDK2.VideoRecordType.VIDEO_AVI_TIMERANGE:
                case APISDK2.VideoRecordType.VIDEO_WAVELET_TIMERANGE:
                    if (_videoMode == (int)APISDK2.VideoMode.LiveMode)
                        result = _wrDevLiveConnect.Open_Record_File_60D_Custom(ref filePath, ref overwriteIfExists);                    
                    else if (_videoMode == (int)APISDK2.VideoMode.PlaybackMode)
                        result = _wrDevNormalConnect.Open_Record_File_60D_Custom(ref filePath, ref overwriteIfExists);                    
                    break;
            }
            // Any non-zero control result counts as failure, and a record type outside these cases
            // leaves 1 and fails too.
            if (result != 0)
                return false; 
            return true;
        }

        public bool StartRecordingToFile()
        {
            // Uses the live control whatever the mode, with a count of 0 and no time range; a
            // record type not in the switch leaves 1 and returns false.
            int retval = 1;
           int numSec = 0;
           bool timeRange = false;

            switch (_recordType)
            {
                case APISDK2.VideoRecordType.VIDEO_AVI:
                    retval = _wrDevLiveConnect.Start_Recording(ref numSec);
                    break;
                case APISDK2.VideoRecordType.VIDEO_AVI_TIMERANGE:
                case APISDK2.VideoRecordType.VIDEO_WAVELET_TIMERANGE:
                    retval = _wrDevLiveConnect.Start_Recording_60D_Custom(ref numSec);
                    break;
                case APISDK2.VideoRecordType.VIDEO_WAVELET:
                case APISDK2.VideoRecordType.VIDEO_DVR:
                    retval = _wrDevLiveConnect.Start_Recording_60D(ref numSec, ref timeRange);
                    break;

            }
            if (retval != 0)
                return false;
             
            return true;
        }

        public bool StartRecordingToFile(int NumberOfImagesOrBlocks, bool useDateTimeRange, APISDK2.TimeRange dateTimeRange)        
        {
            int retval = 1;
           

            // The stored record type picks the call family and the mode picks the control, with
            // NumberOfImagesOrBlocks passed by ref; a mode other than live or playback leaves 1
            // and returns false.
            switch (_recordType)
            {
                case APISDK2.VideoRecordType.VIDEO_AVI:
                    if (_videoMode == (int)APISDK2.VideoMode.LiveMode)
                        retval = _wrDevLiveConnect.Start_Recording(ref NumberOfImagesOrBlocks);
                    else if(_videoMode == (int)APISDK2.VideoMode.PlaybackMode)
                        retval = _wrDevNormalConnect.Start_Recording(ref NumberOfImagesOrBlocks);
                       
                    
                    break;
                case APISDK2.VideoRecordType.VIDEO_AVI_TIMERANGE:
                case APISDK2.VideoRecordType.VIDEO_WAVELET_TIMERANGE:
                    if (_videoMode == (int)APISDK2.VideoMode.LiveMode)
                        retval = _wrDevLiveConnect.Start_Recording_60D_Custom(ref NumberOfImagesOrBlocks);
                    else if(_videoMode == (int)APISDK2.VideoMode.PlaybackMode)
                        retval = _wrDevNormalConnect.Start_Recording_60D_Custom(ref NumberOfImagesOrBlocks);                        

                    break;
                case APISDK2.VideoRecordType.VIDEO_WAVELET:
                case APISDK2.VideoRecordType.VIDEO_DVR:
                    // In live mode the time-range flag goes straight to the control and
                    // dateTimeRange is not read.
                    if (_videoMode == (int)APISDK2.VideoMode.LiveMode)
                    {
                        retval = _wrDevLiveConnect.Start_Recording_60D(ref NumberOfImagesOrBlocks, ref useDateTimeRange);
                    }
                    else if (_videoMode == (int)APISDK2.VideoMode.PlaybackMode)
                    {
                        short st_hour;
                        short st_min;
                        short st_sec;
                        short st_day;
                        short st_month;
                        short st_year;
                        short ed_hour;
                        short ed_min;
                        short ed_sec;
                        short ed_day;
                        short ed_month;
                        short ed_year;
                        bool newFile;


                        // Each time part is cast to short and handed to the control as search
                        // begin and end values before the file is opened; for example a start time
                        // of 14:05:30 gives 14, 5 and 30 for hour, minute and second.
                        if (useDateTimeRange)
                        {
                            //set the time range
                            st_hour = (short)dateTimeRange.StartTime.Hour;
                            st_min = (short)dateTimeRange.StartTime.Minute;
                            st_sec = (short)dateTimeRange.StartTime.Second;
                            st_day = (short)dateTimeRange.StartTime.Day;
                            st_month = (short)dateTimeRange.StartTime.Month;
                            st_year = (short)dateTimeRange.StartTime.Year;

                            ed_hour = (short)dateTimeRange.EndTime.Hour;
                            ed_min = (short)dateTimeRange.EndTime.Minute;
                            ed_sec = (short)dateTimeRange.EndTime.Second;
                            ed_day = (short)dateTimeRange.EndTime.Day;
                            ed_month = (short)dateTimeRange.EndTime.Month;
                            ed_year = (short)dateTimeRange.EndTime.Year;

                            _wrDevNormalConnect.Search_Begin_Time(ref st_hour, ref st_min, ref st_sec, ref st_day, ref st_month, ref st_year);
                            _wrDevNormalConnect.Search_End_Time(ref ed_hour, ref ed_min, ref ed_sec, ref ed_day, ref ed_month, ref ed_year);
                        }

                        //first create the file (overwrite set to true)
                        newFile = true;
                        // Opens the path stored by OpenFileToRecord with overwrite on; its return
                        // value is replaced by the start call's, so only starting decides the
                        // result.
                        retval = _wrDevNormalConnect.Open_Record_File_60D(ref strFileName, ref newFile);
                        //now start recording
                        retval = _wrDevNormalConnect.Start_Recording_60D(ref NumberOfImagesOrBlocks, ref useDateTimeRange);
                    }
                    break;
            }
            if (retval != 0)
                return false;
           
            return true;
        }
        
        public bool StartRecordingToFile(APISDK2.IRecordParams recordCriteria)        
        {


            try
            {
                
                // This overload calls no control: it prepares the file path and then raises
                // OnStartRecording on the event object registered for this input.
                String filePath = recordCriteria.PFilepath;

                bool overwriteFileIfExists = recordCriteria.POverwriteFileIfExists;

                // Fails when the file exists and overwrite is off, or when its directory cannot be
                // created.
                if (!CreateFiletoRecord(filePath, overwriteFileIfExists))
                    return false;

                int recordindex = GetInputNum();

                // Live mode reads the live handler's array and every other mode reads the recorded
                // handler's; the chosen object is kept in waveletEvent for StopRecordingToFile.
                if (_videoMode == (int)APISDK2.VideoMode.LiveMode)
                {
                        // posting event                                    

                       if (_dvmre._liveEventHandler.WaveletEventObjArray.Length >= GetInputNum())
                       {                        
                           waveletEvent = _dvmre._liveEventHandler.WaveletEventObjArray[recordindex];
                           waveletEvent.OnStartRecording(recordCriteria);                        
                       }                    
                }
                else
                {
                        // posting event                                               
                        if (_dvmre._recordedEventHandler.WaveletEventObjArray.Length >= GetInputNum())
                        {                        
                            waveletEvent = _dvmre._recordedEventHandler.WaveletEventObjArray[recordindex];
                            waveletEvent.OnStartRecording(recordCriteria);                        
                        }                    
                }                
                    
                return true;

            }
            catch (Exception ex)
            {
                // Exceptions, including those from deleting an existing file or from the event
                // object, are logged and reported as false.
                Utility.Log(UtilitiesLib.Logging.VerboseLevel.DebugFailure, _dvmre.ConnectionInstance.UnitIPAddress, "Wavelet-StartRecordingToFile", "Error while start of  recording to file", ex);
                return false;
            }
        }

        public bool StopRecordingToFile()
        {
            // poating event           
            if (waveletEvent != null)
            {                
                waveletEvent.OnStopRecording();
                return true;
            }
            return false;
        }

        public bool CloseFile()
        {
            int retval = 1;       

            // The stored record type picks the close call that matches how the file was opened,
            // and the mode picks the control; a mode other than live or playback leaves 1 and
            // returns false.
            switch (_recordType)
            {
                case APISDK2.VideoRecordType.VIDEO_AVI:
                    if (_videoMode == (int)APISDK2.VideoMode.LiveMode)
                        retval = _wrDevLiveConnect.Close_Record_File();
                    else if (_videoMode == (int)APISDK2.VideoMode.PlaybackMode)
                        retval = _wrDevNormalConnect.Close_Record_File();

                    break;
                case APISDK2.VideoRecordType.VIDEO_WAVELET:
                case APISDK2.VideoRecordType.VIDEO_DVR:
                    if (_videoMode == (int)APISDK2.VideoMode.LiveMode)
                        retval = _wrDevLiveConnect.Stop_Recording_60D_And_Close_File();
                    else if (_videoMode == (int)APISDK2.VideoMode.PlaybackMode)
                    {
                        retval = _wrDevNormalConnect.Stop_Recording_60D_And_Close_File();
                        
                    }
                    break;
                case APISDK2.VideoRecordType.VIDEO_AVI_TIMERANGE:
                case APISDK2.VideoRecordType.VIDEO_WAVELET_TIMERANGE:
                    if (_videoMode == (int)APISDK2.VideoMode.LiveMode)
                        retval = _wrDevLiveConnect.Close_Record_File_60D_Custom();
                    else if (_videoMode == (int)APISDK2.VideoMode.PlaybackMode)
                        retval = _wrDevNormalConnect.Close_Record_File_60D_Custom();
                    break;
            }

            if (retval != 0)
                return false;
            return true;
        }

        // Make sure to close all files open in order to avoid preexisting open file
        // which can cause Access Denied or Memory exception
        private void CleaupPreviousHandles()
        {
            // Live mode closes every kind of record file on the normal control and playback mode
            // does so on the live control; any other mode closes all kinds on both controls.
            // Return values are ignored.
            if (_videoMode == (int)APISDK2.VideoMode.LiveMode)
            {                
                _wrDevNormalConnect.Close_Record_File();
                _wrDevNormalConnect.Stop_Recording_60D_And_Close_File();
                _wrDevNormalConnect.Close_Record_File_60D_Custom();
            }
            else if (_videoMode == (int)APISDK2.VideoMode.PlaybackMode)
            {                
                _wrDevLiveConnect.Close_Record_File();
                _wrDevLiveConnect.Stop_Recording_60D_And_Close_File();
                _wrDevLiveConnect.Close_Record_File_60D_Custom();
            }
            else
            {                
                _wrDevNormalConnect.Close_Record_File();
                _wrDevLiveConnect.Close_Record_File_60D_Custom();
                _wrDevNormalConnect.Stop_Recording_60D_And_Close_File();

                _wrDevLiveConnect.Close_Record_File();
                _wrDevLiveConnect.Close_Record_File_60D_Custom();
                _wrDevLiveConnect.Stop_Recording_60D_And_Close_File();
            }
        }

        private bool CreateFiletoRecord(String filePath, bool overwriteIfExists)
        {
            //Create Directory if it isn't there
            if (System.IO.File.Exists(filePath))
                if (overwriteIfExists)
                    System.IO.File.Delete(filePath);
                else
                    return false;
            else
            {
                // The directory is everything before the last backslash, and forward slashes are
                // not treated as separators. Example: C:\rec\cam1.avi gives index 6 and directory
                // C:\rec, while a bare cam1.avi has no backslash and succeeds at once.
                int separatorIndex = filePath.LastIndexOf("\\");
                if (separatorIndex < 0)
                    return true;
                string destRelativlePath = filePath.Substring(0, separatorIndex);
                try
                {
                    if (!System.IO.Directory.Exists(destRelativlePath))
                        System.IO.Directory.CreateDirectory(destRelativlePath);
                }
                catch (Exception ex)
                {
                    // Directory errors are logged and reported as false; errors from the deletion
                    // above are not caught here and reach the caller.
                    Utility.Log(UtilitiesLib.Logging.VerboseLevel.DebugFailure, _dvmre.ConnectionInstance.UnitIPAddress, "Wavelet-CreateFiletoRecord", "Error while creation of file for recording", ex);
                    return false;
                }
            }
            return true;
        }
        #endregion

    }
}
