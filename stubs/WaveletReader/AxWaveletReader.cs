// Stand-in for the WaveletReader ActiveX control and the recorder behind it, as the aximp-style
// wrapper AxWRControlDev.AxWaveletReader that WRDevSoft (014) drives. Derived from Control: Mono's
// AxHost cannot create a control window.
using System;
using System.Windows.Forms;

namespace AxWRControlDev
{
    public class __WaveletReader_DNWaveletInfoexEvent
    {
        public Array waveletData;
        public short cameraNumber;
        public string cameraTitle;
        public string aTMTextString;
        public string timeStamp;
        public short videoStandard;
        public short flags;
        public int blockNumber;
        public short fieldNumber;
        public Array audioValue;
    }

    public delegate void __WaveletReader_DNWaveletInfoexEventHandler(object sender, __WaveletReader_DNWaveletInfoexEvent e);

    public class __WaveletReader_DNSearchEventEvent
    {
        public Array searchValue;
        public short recordCount;
        public bool hasError;
        public string error;
    }

    public delegate void __WaveletReader_DNSearchEventEventHandler(object sender, __WaveletReader_DNSearchEventEvent e);

    public class __WaveletReader_AudioRawDataEvent
    {
        public Array audioRawData;
        public short cameraNumber;
    }

    public delegate void __WaveletReader_AudioRawDataEventHandler(object sender, __WaveletReader_AudioRawDataEvent e);

    public class __WaveletReader_RecordsummaryEventEvent
    {
        public Array miniheaders;
        public bool hasError;
        public string error;
    }

    public delegate void __WaveletReader_RecordsummaryEventEventHandler(object sender, __WaveletReader_RecordsummaryEventEvent e);

    public class __WaveletReader_VolumeInfoEventEvent
    {
        public Array volumeInfo;
        public bool hasError;
        public string error;
    }

    public delegate void __WaveletReader_VolumeInfoEventEventHandler(object sender, __WaveletReader_VolumeInfoEventEvent e);

    public class __WaveletReader_ClipRecievedEvent
    {
        public int clipNumber;
        public Array data;
        public bool isCompleted;
        public bool hasError;
        public short errorCode;
    }

    public delegate void __WaveletReader_ClipRecievedEventHandler(object sender, __WaveletReader_ClipRecievedEvent e);

    public class __WaveletReader_StopClipDownLoadEvent
    {
        public string message;
        public short clipDownloadErrorCode;
    }

    public delegate void __WaveletReader_StopClipDownLoadEventHandler(object sender, __WaveletReader_StopClipDownLoadEvent e);

    public class __WaveletReader_MenuBlockEvent
    {
        public object data;
    }

    public delegate void __WaveletReader_MenuBlockEventHandler(object sender, __WaveletReader_MenuBlockEvent e);

    public class __WaveletReader_DNMenuBlockEvent
    {
        public Array data;
    }

    public delegate void __WaveletReader_DNMenuBlockEventHandler(object sender, __WaveletReader_DNMenuBlockEvent e);

    public class __WaveletReader_GenericStringDataCommandEvent
    {
        public short command;
        public string str;
        public int val1;
        public int val2;
        public int val3;
    }

    public delegate void __WaveletReader_GenericStringDataCommandEventHandler(object sender, __WaveletReader_GenericStringDataCommandEvent e);

    public class __WaveletReader_GenericStringCommandEvent
    {
        public short command;
        public string str;
    }

    public delegate void __WaveletReader_GenericStringCommandEventHandler(object sender, __WaveletReader_GenericStringCommandEvent e);

    public class __WaveletReader_GenericCommandEvent
    {
        public short command;
    }

    public delegate void __WaveletReader_GenericCommandEventHandler(object sender, __WaveletReader_GenericCommandEvent e);

    public class __WaveletReader_New2MBBlockLoadedEvent
    {
        public int value;
        public int min;
        public int max;
    }

    public delegate void __WaveletReader_New2MBBlockLoadedEventHandler(object sender, __WaveletReader_New2MBBlockLoadedEvent e);

    public class __WaveletReader_UserClickedControlEvent
    {
        public short button;
        public short shift;
        public float x;
        public float y;
    }

    public delegate void __WaveletReader_UserClickedControlEventHandler(object sender, __WaveletReader_UserClickedControlEvent e);

    public class __WaveletReader_DisplayMessageEvent
    {
        public string message;
    }

    public delegate void __WaveletReader_DisplayMessageEventHandler(object sender, __WaveletReader_DisplayMessageEvent e);

    public class __WaveletReader_DisconnectedEvent
    {
        public short codeType;
        public string unitIDAddress;
    }

    public delegate void __WaveletReader_DisconnectedEventHandler(object sender, __WaveletReader_DisconnectedEvent e);

    public class __WaveletReader_DisplayLEDEvent
    {
        public bool sTATE;
    }

    public delegate void __WaveletReader_DisplayLEDEventHandler(object sender, __WaveletReader_DisplayLEDEvent e);

    public class __WaveletReader_ChangedSizeEvent
    {
    }

    public delegate void __WaveletReader_ChangedSizeEventHandler(object sender, __WaveletReader_ChangedSizeEvent e);

    public class __WaveletReader_ClickEvent
    {
    }

    public delegate void __WaveletReader_ClickEventHandler(object sender, __WaveletReader_ClickEvent e);

    public class __WaveletReader_DblClickEvent
    {
    }

    public delegate void __WaveletReader_DblClickEventHandler(object sender, __WaveletReader_DblClickEvent e);

    public class __WaveletReader_KeyDownEvent
    {
        public short keyCode;
        public short shift;
    }

    public delegate void __WaveletReader_KeyDownEventHandler(object sender, __WaveletReader_KeyDownEvent e);

    public class __WaveletReader_KeyPressEvent
    {
        public short keyAscii;
    }

    public delegate void __WaveletReader_KeyPressEventHandler(object sender, __WaveletReader_KeyPressEvent e);

    public class __WaveletReader_KeyUpEvent
    {
        public short keyCode;
        public short shift;
    }

    public delegate void __WaveletReader_KeyUpEventHandler(object sender, __WaveletReader_KeyUpEvent e);

    public class __WaveletReader_MouseDownEvent
    {
        public short button;
        public short shift;
        public float x;
        public float y;
    }

    public delegate void __WaveletReader_MouseDownEventHandler(object sender, __WaveletReader_MouseDownEvent e);

    public class __WaveletReader_MouseMoveEvent
    {
        public short button;
        public short shift;
        public float x;
        public float y;
    }

    public delegate void __WaveletReader_MouseMoveEventHandler(object sender, __WaveletReader_MouseMoveEvent e);

    public class __WaveletReader_MouseUpEvent
    {
        public short button;
        public short shift;
        public float x;
        public float y;
    }

    public delegate void __WaveletReader_MouseUpEventHandler(object sender, __WaveletReader_MouseUpEvent e);

    public class __WaveletReader_UpLoadDataBlkEvent
    {
        public short cmdtype;
        public Array blkData;
    }

    public delegate void __WaveletReader_UpLoadDataBlkEventHandler(object sender, __WaveletReader_UpLoadDataBlkEvent e);

    public class __WaveletReader_WaveletInfoEvent
    {
        public object waveletData;
        public short cameraNumber;
        public string cameraTitle;
        public string aTMTextString;
        public string timeStamp;
        public short videoStandard;
        public short flags;
        public int blockNumber;
        public short fieldNumber;
    }

    public delegate void __WaveletReader_WaveletInfoEventHandler(object sender, __WaveletReader_WaveletInfoEvent e);

    public class __WaveletReader_DNWaveletInfoEvent
    {
        public Array waveletData;
        public short cameraNumber;
        public string cameraTitle;
        public string aTMTextString;
        public string timeStamp;
        public short videoStandard;
        public short flags;
        public int blockNumber;
        public short fieldNumber;
    }

    public delegate void __WaveletReader_DNWaveletInfoEventHandler(object sender, __WaveletReader_DNWaveletInfoEvent e);

    public class __WaveletReader_MVDateEvent
    {
        public string strdate;
    }

    public delegate void __WaveletReader_MVDateEventHandler(object sender, __WaveletReader_MVDateEvent e);

    public class __WaveletReader_RecordingStoppedEvent
    {
        public int numberOfRecordedImages;
    }

    public delegate void __WaveletReader_RecordingStoppedEventHandler(object sender, __WaveletReader_RecordingStoppedEvent e);

    public class __WaveletReader_Recorded60DBlockEvent
    {
        public int blockCount;
        public int total;
        public short beginHours;
        public short beginMinutes;
        public short beginSeconds;
        public short beginDay;
        public short beginMonth;
        public short beginYear;
        public short endHours;
        public short endMinutes;
        public short endSeconds;
        public short endDay;
        public short endMonth;
        public short endYear;
    }

    public delegate void __WaveletReader_Recorded60DBlockEventHandler(object sender, __WaveletReader_Recorded60DBlockEvent e);

    public class __WaveletReader_RecordingStopped60DEvent
    {
        public int numberOfRecordedBlocks;
    }

    public delegate void __WaveletReader_RecordingStopped60DEventHandler(object sender, __WaveletReader_RecordingStopped60DEvent e);

    public class __WaveletReader_RecordingErrorEvent
    {
        public short number;
        public string message;
    }

    public delegate void __WaveletReader_RecordingErrorEventHandler(object sender, __WaveletReader_RecordingErrorEvent e);

    public class __WaveletReader_StatusInfoEvent
    {
        public string statusstr;
        public object rawData;
    }

    public delegate void __WaveletReader_StatusInfoEventHandler(object sender, __WaveletReader_StatusInfoEvent e);

    public class __WaveletReader_DNStatusInfoEvent
    {
        public string statusstr;
        public Array rawData;
    }

    public delegate void __WaveletReader_DNStatusInfoEventHandler(object sender, __WaveletReader_DNStatusInfoEvent e);

    public class __WaveletReader_GenericErrorEvent
    {
        public int code;
        public int data;
        public string message;
    }

    public delegate void __WaveletReader_GenericErrorEventHandler(object sender, __WaveletReader_GenericErrorEvent e);

    public class __WaveletReader_DiskDiagnosticsInfoEvent
    {
        public string diagnostics;
        public Array rawData;
    }

    public delegate void __WaveletReader_DiskDiagnosticsInfoEventHandler(object sender, __WaveletReader_DiskDiagnosticsInfoEvent e);

    public class AxWaveletReader : Control, System.ComponentModel.ISupportInitialize
    {
        public event __WaveletReader_DNWaveletInfoexEventHandler DNWaveletInfoex;
        public event __WaveletReader_DNSearchEventEventHandler DNSearchEvent;
        public event __WaveletReader_AudioRawDataEventHandler AudioRawData;
        public event __WaveletReader_RecordsummaryEventEventHandler RecordsummaryEvent;
        public event __WaveletReader_VolumeInfoEventEventHandler VolumeInfoEvent;
        public event __WaveletReader_ClipRecievedEventHandler ClipRecieved;
        public event __WaveletReader_StopClipDownLoadEventHandler StopClipDownLoadEvent;
        public event __WaveletReader_MenuBlockEventHandler MenuBlock;
        public event __WaveletReader_DNMenuBlockEventHandler DNMenuBlock;
        public event __WaveletReader_GenericStringDataCommandEventHandler GenericStringDataCommand;
        public event __WaveletReader_GenericStringCommandEventHandler GenericStringCommand;
        public event __WaveletReader_GenericCommandEventHandler GenericCommand;
        public event __WaveletReader_New2MBBlockLoadedEventHandler New2MBBlockLoaded;
        public event __WaveletReader_UserClickedControlEventHandler UserClickedControl;
        public event __WaveletReader_DisplayMessageEventHandler DisplayMessage;
        public event __WaveletReader_DisconnectedEventHandler Disconnected;
        public event __WaveletReader_DisplayLEDEventHandler DisplayLED;
        public event __WaveletReader_ChangedSizeEventHandler ChangedSize;
        public event __WaveletReader_ClickEventHandler Click;
        public event __WaveletReader_DblClickEventHandler DblClick;
        public event __WaveletReader_KeyDownEventHandler KeyDown;
        public event __WaveletReader_KeyPressEventHandler KeyPress;
        public event __WaveletReader_KeyUpEventHandler KeyUp;
        public event __WaveletReader_MouseDownEventHandler MouseDown;
        public event __WaveletReader_MouseMoveEventHandler MouseMove;
        public event __WaveletReader_MouseUpEventHandler MouseUp;
        public event __WaveletReader_UpLoadDataBlkEventHandler UpLoadDataBlk;
        public event __WaveletReader_WaveletInfoEventHandler WaveletInfo;
        public event __WaveletReader_DNWaveletInfoEventHandler DNWaveletInfo;
        public event __WaveletReader_MVDateEventHandler MVDate;
        public event __WaveletReader_RecordingStoppedEventHandler RecordingStopped;
        public event __WaveletReader_Recorded60DBlockEventHandler Recorded60DBlock;
        public event __WaveletReader_RecordingStopped60DEventHandler RecordingStopped60D;
        public event __WaveletReader_RecordingErrorEventHandler RecordingError;
        public event __WaveletReader_StatusInfoEventHandler StatusInfo;
        public event __WaveletReader_DNStatusInfoEventHandler DNStatusInfo;
        public event __WaveletReader_GenericErrorEventHandler GenericError;
        public event __WaveletReader_DiskDiagnosticsInfoEventHandler DiskDiagnosticsInfo;

        /// <summary>
        /// Empty in this stub, and so is EndInit below.
        /// </summary>
        public void BeginInit()
        {
        }

        /// <summary>
        /// AxHost's EndInit creates the ActiveX control once the host has a parent. Here it does
        /// nothing, so no control ever comes into being.
        /// </summary>
        public void EndInit()
        {
        }

        /// <summary>
        /// In this stub it is a plain stored value: setting it loads nothing into a control, and
        /// getting it returns whatever was last set. On AxHost, reading OcxState gives the live
        /// control's persisted state, and setting it applies that state to the control.
        /// </summary>
        public AxHost.State OcxState { get; set; }
        public bool WaveletInfoEnable { get; set; }
        public bool UseForSDK2 { get; set; }
        public int PlayBackSpeed { get; set; }
        public bool WaveletDisplayEnable { get; set; }
        public short Search_Using_Time_And_Date_Range { get; set; }
        public string Search_Text { get; set; }
        public short Search_Results_Are_Available { get; set; }
        public int Search_Camera_Mask_32 { get { return _cameras >> 8; } set { _cameras = value << 8; } }
        public int Search_Camera_Mask_16 { get { return _cameras; } set { _cameras = value; } }

        // The search under way: its kind (a SearchFlag), cameras (bit 0 camera 1; 0 or -1 all),
        // time range and the index of the next record to report.
        private int _searchFlag;
        private int _cameras;
        private DateTime _searchBegin;
        private DateTime _searchEnd;
        private int _next;

        private void Search(int flag)
        {
            _searchFlag = flag;
            _next = 0;
            Search_For_More_Results();
        }
        public int Noofchannels { get; set; }
        public short DeviceType { get { return WaveletRecorder.DeviceType; } }
        public short PlayCamera { get; set; }
        public short Full_Screen_Mode { get; set; }
        public short Close_Record_File()
        {
            return 0;
        }
        public short Close_Record_File_60D_Custom()
        {
            return 0;
        }
        public short Connect_Generic(ref string ip, ref int port, ref short conType)
        {
            return WaveletRecorder.Connect(this, ip);
        }

        internal void RaiseGenericCommand(short command)
        {
            if (GenericCommand != null)
            {
                GenericCommand(this, new __WaveletReader_GenericCommandEvent { command = command });
            }
        }
        public void Set_Menu_Block(ref object data)
        {
            WaveletRecorder.SetMenuBlock((byte[])data);
        }

        public void StopClipDownLoad()
        {
            if (StopClipDownLoadEvent != null)
            {
                StopClipDownLoadEvent(this, new __WaveletReader_StopClipDownLoadEvent { message = "stopped", clipDownloadErrorCode = 1 });
            }
        }

        public void Disconnect()
        {
            WaveletRecorder.Disconnect(this);
            lock (_stream)
            {
                _playing = false;
                if (_timer != null)
                {
                    _timer.Dispose();
                    _timer = null;
                }
            }
        }

        // The stream of this control: one field of each camera in its custom mask per timer tick
        // while playing; live fields carry the recorder's clock, playback fields a position in the
        // recordings that each tick moves by the interval times the speed (1 << PlayBackSpeed),
        // forward or back.
        private readonly object _stream = new object();
        private System.Threading.Timer _timer;
        private int _interval = 500;
        private int _mask16;
        private int _mask32;
        private bool _live;
        private bool _playing;
        private int _direction = 1;
        private DateTime _position;
        private short _field;
        private bool _audio;
        private int _quality;

        private void Tick(object state)
        {
            lock (_stream)
            {
                if (!_playing)
                {
                    return;
                }
                Step(_direction << PlayBackSpeed);
            }
            SendFields();
        }

        private void Step(int fields)
        {
            _position = _position.AddMilliseconds((double)_interval * fields);
            _field += (short)Math.Sign(fields);
        }

        private void Playing(bool playing, int direction)
        {
            lock (_stream)
            {
                _playing = playing;
                _direction = direction;
                if (_timer == null)
                {
                    _timer = new System.Threading.Timer(Tick, null, _interval, _interval);
                }
            }
        }

        /// <summary>
        /// One field of each camera in the mask (DNWaveletInfoex, cameras from 0), and its audio
        /// (AudioRawData, half a second of 8 kHz 8-bit silence) when audio is enabled.
        /// </summary>
        private void SendFields()
        {
            if (!WaveletRecorder.IsConnected(this))
            {
                return;
            }
            DateTime time;
            short field;
            lock (_stream)
            {
                time = _live ? DateTime.Now : _position;
                field = _field;
            }
            string stamp = time.ToString("yyyy-MM-dd HH:mm:ss.fff");
            for (short camera = 0; camera < 32; camera++)
            {
                if ((((camera < 16 ? _mask16 : _mask32) >> (camera % 16)) & 1) == 0)
                {
                    continue;
                }
                byte[] data = System.Text.Encoding.ASCII.GetBytes("WAVELET camera " + camera + " field " + field + " " + stamp + " quality " + _quality + "\n");
                if (DNWaveletInfoex != null)
                {
                    DNWaveletInfoex(this, new __WaveletReader_DNWaveletInfoexEvent { waveletData = data, cameraNumber = camera,
                        cameraTitle = "Camera " + (camera + 1), aTMTextString = "", timeStamp = stamp, fieldNumber = field,
                        audioValue = new byte[0] });
                }
                if (_audio && AudioRawData != null)
                {
                    byte[] audio = new byte[4000];
                    for (int i = 0; i < audio.Length; i++)
                    {
                        audio[i] = 0x80;
                    }
                    AudioRawData(this, new __WaveletReader_AudioRawDataEvent { audioRawData = audio, cameraNumber = camera });
                }
            }
        }
        public void DownloadClip(int blockNumber)
        {
        }
        public void EnableAudio(ref bool enableAudio)
        {
            _audio = enableAudio;
        }
        public void Enter_Live_Look_In_Mode()
        {
            _live = true;
        }
        public void Enter_Playback_Mode()
        {
            lock (_stream)
            {
                _live = false;
                if (_position == default(DateTime))
                {
                    _position = WaveletRecorder.FirstRecording;
                }
            }
        }
        public void Fast_Forward()
        {
            Playing(true, 1);
        }
        public void Field_Advance()
        {
            lock (_stream)
            {
                _playing = false;
                Step(1);
            }
            SendFields();
        }
        public void Field_Reverse()
        {
            lock (_stream)
            {
                _playing = false;
                Step(-1);
            }
            SendFields();
        }
        public void Find_Wavelet_At_TimeStamp(ref int cameramask, ref int triggerEvent, ref short hour, ref short minute, ref short second, ref short day, ref short month, ref short year)
        {
        }
        public void GO_TO_TIME_DATE(ref short newHours, ref short newMinutes, ref short newSeconds, ref short newDay, ref short newMonth, ref short newYear)
        {
            lock (_stream)
            {
                _position = new DateTime(newYear, newMonth, newDay, newHours, newMinutes, newSeconds);
            }
            SendFields();
        }
        public int GetChannelCount()
        {
            return WaveletRecorder.Channels;
        }
        public void Get_Menu_Block(ref short BlockNum)
        {
            if (DNMenuBlock != null && WaveletRecorder.IsConnected(this))
            {
                DNMenuBlock(this, new __WaveletReader_DNMenuBlockEvent { data = WaveletRecorder.MenuBlock(BlockNum) });
            }
        }
        public void Get_Status_Info()
        {
            if (DNStatusInfo != null && WaveletRecorder.IsConnected(this) && !WaveletRecorder.Mute)
            {
                DNStatusInfo(this, new __WaveletReader_DNStatusInfoEvent { statusstr = "", rawData = WaveletRecorder.Status() });
            }
        }
        public short Open_Record_File(ref string filePath, ref bool overwriteIfExists)
        {
            if (System.IO.File.Exists(filePath) && !overwriteIfExists)
            {
                return 1;
            }
            System.IO.File.Create(filePath).Dispose();
            return 0;
        }
        public short Open_Record_File_60D(ref string strFileName, ref bool newFile)
        {
            return 0;
        }
        public short Open_Record_File_60D_Custom(ref string filePath, ref bool overwriteIfExists)
        {
            return 0;
        }
        public void Pause()
        {
            Playing(false, 1);
        }
        public void Play()
        {
            Playing(true, 1);
        }
        public void Request_Record_Summary(int volumeNumber)
        {
            if (RecordsummaryEvent != null)
            {
                RecordsummaryEvent(this, new __WaveletReader_RecordsummaryEventEvent { miniheaders = WaveletRecorder.Miniheaders(volumeNumber), error = "" });
            }
        }
        public void Request_Volume_Info()
        {
            if (VolumeInfoEvent != null)
            {
                VolumeInfoEvent(this, new __WaveletReader_VolumeInfoEventEvent { volumeInfo = WaveletRecorder.Volumes(), error = "" });
            }
        }
        public void Reverse_Play()
        {
        }
        public void Rewind()
        {
            Playing(true, -1);
        }
        public void SET_IMAGE_QUALITY(ref int newQuality, ref int newColor)
        {
            _quality = newQuality;
        }
        /// <summary>
        /// Writes the clips one after another into the file (none for an empty path) and reports
        /// each in chunks of 1024 bytes through ClipRecieved; the last chunk of the last clip is
        /// marked completed.
        /// </summary>
        public void SaveClipsToFile(ref Array clipIndexes, string filePath, bool overwrite, bool excludeAudio, bool isEvent)
        {
            using (System.IO.Stream file = filePath == "" ? System.IO.Stream.Null :
                new System.IO.FileStream(filePath, overwrite ? System.IO.FileMode.Create : System.IO.FileMode.Append))
            {
                for (int i = 0; i < clipIndexes.Length; i++)
                {
                    int clip = Convert.ToInt32(clipIndexes.GetValue(i));
                    byte[] data = WaveletRecorder.Clip(clip);
                    file.Write(data, 0, data.Length);
                    for (int offset = 0; offset < data.Length && ClipRecieved != null; offset += 1024)
                    {
                        byte[] chunk = new byte[Math.Min(1024, data.Length - offset)];
                        Array.Copy(data, offset, chunk, 0, chunk.Length);
                        ClipRecieved(this, new __WaveletReader_ClipRecievedEvent { clipNumber = clip, data = chunk,
                            isCompleted = i == clipIndexes.Length - 1 && offset + 1024 >= data.Length });
                    }
                }
            }
        }
        public void Search_Begin_Time(ref short searchBeginHours, ref short searchBeginMinutes, ref short searchBeginSeconds, ref short searchBeginDay, ref short searchBeginMonth, ref short searchBeginYear)
        {
            _searchBegin = new DateTime(searchBeginYear, searchBeginMonth, searchBeginDay, searchBeginHours, searchBeginMinutes, searchBeginSeconds);
        }
        public void Search_End_Time(ref short searchEndHours, ref short searchEndMinutes, ref short searchEndSeconds, ref short searchEndDay, ref short searchEndMonth, ref short searchEndYear)
        {
            _searchEnd = new DateTime(searchEndYear, searchEndMonth, searchEndDay, searchEndHours, searchEndMinutes, searchEndSeconds);
        }

        /// <summary>
        /// Reports the next ten matching records through DNSearchEvent.
        /// </summary>
        public void Search_For_More_Results()
        {
            string[] found = WaveletRecorder.Search(_searchFlag, _cameras, Search_Using_Time_And_Date_Range != 0, _searchBegin,
                _searchEnd, _searchFlag == 4 ? Search_Text : null, _next, 10);
            _next += found.Length;
            if (DNSearchEvent != null)
            {
                DNSearchEvent(this, new __WaveletReader_DNSearchEventEvent { searchValue = found, recordCount = (short)found.Length, error = "" });
            }
        }
        public string Search_Get_Result(ref short resultNumber)
        {
            return default(string);
        }
        public void Send_Key_Code(ref short keyValue)
        {
            WaveletRecorder.Receive("key " + keyValue);
        }
        public void Send_PTZ_Command(ref short motor, ref short command, ref short _speed)
        {
            WaveletRecorder.Receive("ptz camera " + PlayCamera + " motor " + motor + " command " + command + " speed " + _speed);
        }
        public void SetSliderSpeedValue(ref int position)
        {
            lock (_stream)
            {
                _interval = position;
                if (_timer != null)
                {
                    _timer.Change(position, position);
                }
            }
        }
        public void SetVideoStandard(ref short VideoStandard)
        {
        }
        public void Set_Access_Level(ref int level)
        {
        }
        public void Set_Custom_Camera_Mask(ref bool enableMask, ref int cameraMaskNumber16, ref int cameraMaskNumber32)
        {
            _mask16 = enableMask ? cameraMaskNumber16 : -1;
            _mask32 = enableMask ? cameraMaskNumber32 : -1;
        }
        public void Set_Password(ref string password)
        {
        }
        public void Set_Play_Position(ref int position)
        {
            lock (_stream)
            {
                _position = WaveletRecorder.FirstRecording.AddSeconds(position);
            }
            SendFields();
        }
        public void Start_Alarm_Search()
        {
            Search(1);
        }
        public void Start_Event_Search()
        {
            Search(3);
        }
        public void Start_Motion_Search(ref string query)
        {
            Search(2);
        }
        public short Start_Recording(ref int numSec)
        {
            return 0;
        }
        public short Start_Recording_60D(ref int numSec, ref bool timeRange)
        {
            return 0;
        }
        public short Start_Recording_60D_Custom(ref int numSec)
        {
            return 0;
        }
        public void Start_Text_Search()
        {
            Search(4);
        }
        public void Stop_Play()
        {
            lock (_stream)
            {
                _playing = false;
                _position = WaveletRecorder.FirstRecording;
            }
        }
        public short Stop_Recording_60D_And_Close_File()
        {
            return 0;
        }
        public void UseWithDotNet(ref short useState)
        {
        }
    }
}
