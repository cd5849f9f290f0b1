/*
 * Drives a camera recording unit through three hidden ActiveX reader controls: live, normal
 * (playback) and control. Each control sits on its own form, and each form runs its own message
 * loop on its own STA thread. Construction starts those threads one after another and binds the
 * private Impl methods to delegate fields. Public members then either marshal work onto a
 * control's owning thread with Invoke or call the control directly. ConnectLive or ConnectNormal
 * must run first: they bring up the controls, set the connected flags that later calls check, and
 * queue one connect response. Search, configuration, disk analysis and clip download use the
 * control connection, and configuration bytes are cached in _menuBlockGlobal by a fetch thread.
 * Disconnect releases controls, handlers and caches and closes the forms, which ends their
 * threads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BridaFen.PelvetroSDK2.API;
using BridaFen.PelvetroSDK2.WRDevSoft.Helpers;
using BridaFen.PelvetroSDK2.Utilities;
using BridaFen.PelvetroSDK2.Utilities.Data;
using BridaFen.PelvetroSDK2.GenericConfigParser;
using BridaFen.PelvetroSDK2.WRDevSoft.Parameters;
using System.Xml;
using AxWRControlDev;
using BridaFen.PelvetroSDK2.WRDevSoft.FilterCriteria;
using System.Reflection;
using BridaFen.PelvetroSDK2.Utilities.Exceptions.PelvetroSuiteExceptions;
using BridaFen.PelvetroSDK2.Utilities.Exceptions;
using BridaFen.PelvetroSDK2.Utilities.Logging;
using BridaFen.PelvetroSDK2.Utilities.Xml;



namespace BridaFen.PelvetroSDK2.WRDevSoft
{
    /// <summary>
    /// One instance serves one DeviceConnection. Its constructor does not return until the three
    /// form threads have been started and each has been waited on, for up to ten seconds apiece.
    /// </summary>
    public class DVMRe
    {
        #region Fields
        /// <summary>
        /// Defaults to 1024 until a connect call stores the caller's port. It is passed by ref to
        /// Connect_Generic, so the control may write back into it.
        /// </summary>
        private int _port = 1024;
        private string _password = "";
        private string _userName = "";
        /// <summary>
        /// Null until ConnectLive or ConnectNormal stores the address. It is passed by ref to
        /// Connect_Generic and copied into the deviceIP attribute of search result XML.
        /// </summary>
        private string _ipAddress;
        /// <summary>
        /// ConnectLive sets this true and ConnectNormal sets it false. Only the live control's
        /// GenericCommand handler reads it, to decide whether command 12 disconnects the whole
        /// connection.
        /// </summary>
        private bool isLiveLookInPriority = false;
        private bool _enableAudio;
        /// <summary>
        /// Obtained once per instance. It supplies the configuration template, schema and map
        /// strings, each looked up by DeviceType, model name and channel count.
        /// </summary>
        private readonly IDataManager _dbManager = DataAccessFactory.GetDataManager();

        /// <summary>
        /// Public properties expose these masks. Disconnect zeroes the live and playback masks but
        /// leaves the two 32 variants as they were.
        /// </summary>
        private int _cameraMaskLive;
        private int _cameraMaskPlayback;
        private int _cameraMaskLive32;
        private int _cameraMaskPlayback32;

        /// <summary>
        /// Written by the VideoStandard setter before being sent to the control. The property's
        /// getter throws, so this value is never read back through it.
        /// </summary>
        private int _videoStandard = 1;
        private DateTime _searchEndTime;
        private DateTime _searchBeginTime;
        private bool _useTimeAndDateRange;
        private bool searchPerformed;
        /// <summary>
        /// Nothing in this class assigns this private field after its initializer. The searchType
        /// attribute that ParseResults writes is therefore an empty string.
        /// </summary>
        private string _searchType = string.Empty;
        private bool _searchComplete;
        /// <summary>
        /// Set by code elsewhere in the assembly before StartSearch. SearchString becomes the
        /// motion query for MotionSearch and the Search_Text value for TextSearch, and the other
        /// search types ignore it.
        /// </summary>
        internal SearchType SearchVideoType;
        internal string SearchString = "";

        private WRDevControlFormLive _WRDevControlLiveForm;
        private WRDevControlFormNormal _WRDevControlNormalForm;
        private WRDevControlFormControl _WRDevControlControlForm;

        /// <summary>
        /// Each thread runs Application.Run for one form. The thread ends when CleanUp closes that
        /// form.
        /// </summary>
        private System.Threading.Thread _FormThreadLive;
        private System.Threading.Thread _FormThreadNormal;
        private System.Threading.Thread _FormThreadControl;

        /// <summary>
        /// Assigned from the form threads in the Create*Form methods. They stay null until each
        /// form is built and are set back to null by Disconnect. Invoke on one of them runs a
        /// delegate on the thread that owns its window handle.
        /// </summary>
        private AxWaveletReader _wrDevLiveConnect;
        private AxWaveletReader _wrDevNormalConnect;
        private AxWaveletReader _wrDevControlConnect;

        /// <summary>
        /// Created lazily by many methods as the first step before talking to the control.
        /// UnSubscribeEvents sets it back to null, so the next such method creates a fresh one.
        /// </summary>
        internal DVMReEventHandler _eventHandler;
        internal WaveletEventHandler _waveletEventHandler;
        /// <summary>
        /// Each wavelet handler is sized to the input count. ConnectLive creates only the live
        /// handler, while InitializeEventHandlers creates both.
        /// </summary>
        internal WaveletEventHandler _liveEventHandler;
        internal WaveletEventHandler _recordedEventHandler;

        private VideoInputEnumerator _videoInputEnumerator;

        internal bool subscribeAlarm;
        internal bool subscribeVideoloss;
        /// <summary>
        /// SubScribeToAsynEvents resets these counters: video loss back to 1 and alarm back to 0.
        /// </summary>
        internal int VideoLossEventCounter = 1;
        internal int AlarmEventCounter = 0;
        internal DVMReBlockFecthingThread dft;


        /// <summary>
        /// Four bytes give 32 bits. init copies these bytes into the BitArray caches below.
        /// </summary>
        public byte[] InitialVideoLossmap = new byte[4];
        public byte[] InitialAlarmMap = new byte[4];
        /// <summary>
        /// Raw configuration blocks indexed by block number. Null means nothing has been fetched,
        /// and StartExtractingConfigBlocks and SetConfiguration allocate 255 slots, for blocks 0 to
        /// 254. The array is handed to ConfigurationUtil by ref.
        /// </summary>
        public byte[][] _menuBlockGlobal;
        public BitArray _videoLossMapCache;
        public BitArray _alarmMapCache;
        private int _cameraMask = -1;
        private int _deviceType = 8;
        /// <summary>
        /// GetMenuBlock fills these only for block numbers 36, 38, 40 and 42. Each holds a fresh
        /// copy of the received data.
        /// </summary>
        public byte[] menuBlock36Data;
        public byte[] menuBlock38Data;
        public byte[] menuBlock40Data;
        public byte[] menuBlock42Data;

        /// <summary>
        /// Created empty on first use by GetCapabilities or GetDescription. Nothing in this class
        /// loads content into it.
        /// </summary>
        private XmlDocument DeviceCapabilitiesXml;

        private int _NumberOfInputs;

        private ConfigurationUtil _configUtil;
        /// <summary>
        /// Stored and returned through MaxResults only. GetSearchResult always asks for ten results
        /// whatever this value is.
        /// </summary>
        private int MaxSearchResults;

        public bool SearchResultsRecd = false;

        internal int NoOfSearchResultsReceived;

        internal ResponseHandler DeviceResponseHandler;
        internal DeviceConnection ConnectionInstance;
        /// <summary>
        /// Each flag is set true only after that control reports Connected, and reset by the start
        /// of a connect call and by CleanUp. Disconnect, EnableAudio, SetImageQuality and
        /// GetVideoInputEnum act on a control only when its flag is true.
        /// </summary>
        private bool isLiveOCXConnected = false;
        private bool isNormalOCXConnected = false;
        private bool isControlOCXConnected = false;

        /// <summary>
        /// Block numbers that ConfigurationUtil reports as changed by the last SetConfiguration
        /// call. DeviceMenuBlockSetter skips zero entries and uses the others to index
        /// _menuBlockGlobal.
        /// </summary>
        private int[] modifiedBytes;

        /// <summary>
        /// The device-type key passed to every template, schema and configuration-map lookup in
        /// _dbManager. It defaults to 8 until a caller sets it.
        /// </summary>
        public int DeviceType
        {
            get
            {
                return _deviceType;
            }
            set
            {
                _deviceType = value;
            }
        }

        public int CameraMaskLive
        {
            get { return _cameraMaskLive; }
            set { _cameraMaskLive = value; }
        }

        public int CameraMaskLive32
        {
            get { return _cameraMaskLive32; }
            set { _cameraMaskLive32 = value; }
        }

        public int CameraMaskPlayback
        {
            get { return _cameraMaskPlayback; }
            set { _cameraMaskPlayback = value; }
        }

        public int CameraMaskPlayback32
        {
            get { return _cameraMaskPlayback32; }
            set { _cameraMaskPlayback32 = value; }
        }

        /// <summary>
        /// Zero until ConnectLive or InitializeEventHandlers sets it. Both replace a zero count
        /// with 16, and StartDiskAnalysis also falls back to 16 when this is not positive.
        /// </summary>
        public int NumberOfInputs
        {
            get
            {
                return _NumberOfInputs;
            }
        }
        #endregion

        /// <summary>
        /// Takes the response handler from the connection before init runs, because ConnectLive and
        /// ConnectNormal queue their responses through it.
        /// </summary>
        internal DVMRe(DeviceConnection connection)
        {
            DeviceResponseHandler = connection.DeviceResponeHandler;
            ConnectionInstance = connection;
            init();
        }

        #region Delegates
        /// <summary>
        /// These events act as plain delegate holders. Passing one to a control's Invoke runs the
        /// bound Impl method on that control's STA thread.
        /// </summary>
        private event ExecuteCommand _StartSearchDel;
        private event ExecuteCommand _GetStatusInfoDel;
        private event GetPropertyValue _ResultsAvailableDel;
        private event GetValue _GetSearchResultDel;
        private event SetPropertyValueDateTime _SetSearchBeginTimeDel;
        private event SetPropertyValueDateTime _SetSearchEndTimeDel;
        private event SetPropertyValue _UseTimeDateRangeDel;
        private event SetPropertyValueBool _EnableAudioDel;
        private event SetPropertyValue _SetVideoStandardDel;
        private event SetPropertyValueString _SetPasswordLiveDel;
        private event SetPropertyValueString _SetPasswordNormalDel;
        private event SetPropertyValueString _SetPasswordControlDel;
        #endregion

        #region Private Methods

        /// <summary>
        /// Starts the live, normal and control form threads in that order and waits up to ten
        /// seconds for each one's control handle. It then seeds the bit caches and binds the Impl
        /// delegates. A SpinUntil that times out returns false, which is ignored, so construction
        /// continues with a control that may still be null.
        /// </summary>
        private void init()
        {
            ThreadStart formThreadMethodExecutorLive = new ThreadStart(CreateLiveForm);
            ThreadStart formThreadMethodExecutorNormal = new ThreadStart(CreateNormalForm);
            ThreadStart formThreadMethodExecutorControl = new ThreadStart(CreateControlForm);

            _FormThreadLive = new Thread(formThreadMethodExecutorLive);
            _FormThreadNormal = new Thread(formThreadMethodExecutorNormal);
            _FormThreadControl = new Thread(formThreadMethodExecutorControl);

            #region Cache Initialization
            // BitArray numbers a byte array's bits from the least significant bit of the first
            // byte. The video loss cache starts with bits 0 to 15 set and bits 16 to 31 clear, and
            // the alarm cache starts with all 32 bits clear.
            InitialVideoLossmap[0] = 0xff;
            InitialVideoLossmap[1] = 0xff;
            InitialVideoLossmap[2] = 0x00;
            InitialVideoLossmap[3] = 0x00;

            InitialAlarmMap[0] = 0x00;
            InitialAlarmMap[1] = 0x00;
            InitialAlarmMap[2] = 0x00;
            InitialAlarmMap[3] = 0x00;
            
            _videoLossMapCache = new BitArray(InitialVideoLossmap);
            _alarmMapCache = new BitArray(InitialAlarmMap);
            #endregion
            #region Thread Params
            // Each thread is set to STA before Start because ActiveX controls need a
            // single-threaded apartment. The threads are background threads, so they do not keep
            // the process alive.
            _FormThreadLive.IsBackground = true;
            _FormThreadLive.TrySetApartmentState(ApartmentState.STA);
            _FormThreadLive.Name = "FormControlThreadLive";
            _FormThreadLive.Start();
            // One form at a time, each until its control has a window to Invoke on: the font and
            // graphics set-up is not safe to run on several threads at once.
            SpinWait.SpinUntil(() => _wrDevLiveConnect != null && _wrDevLiveConnect.IsHandleCreated, 10000);

            _FormThreadNormal.IsBackground = true;
            _FormThreadNormal.TrySetApartmentState(ApartmentState.STA);
            _FormThreadNormal.Name = "FormControlThreadNormal";
            _FormThreadNormal.Start();
            SpinWait.SpinUntil(() => _wrDevNormalConnect != null && _wrDevNormalConnect.IsHandleCreated, 10000);

            _FormThreadControl.IsBackground = true;
            _FormThreadControl.TrySetApartmentState(ApartmentState.STA);
            _FormThreadControl.Name = "FormControlThreadControl";
            _FormThreadControl.Start();
            SpinWait.SpinUntil(() => _wrDevControlConnect != null && _wrDevControlConnect.IsHandleCreated, 10000);
            #endregion
            #region Delegates
            // The delegates are bound only after the threads are started. Nothing can Invoke them
            // before the constructor returns, so the order is harmless.
            _StartSearchDel = new ExecuteCommand(StartSearchImpl);
            _ResultsAvailableDel = new GetPropertyValue(ResultsAvailableImpl);
            _GetSearchResultDel = new GetValue(GetSearchResultImpl);
            _SetSearchBeginTimeDel = new SetPropertyValueDateTime(SetSearchBeginTimeImpl);
            _SetSearchEndTimeDel = new SetPropertyValueDateTime(SetSearchEndTimeImpl);
            _UseTimeDateRangeDel = new SetPropertyValue(UseTimeDateRangeImpl);
            _GetStatusInfoDel = new ExecuteCommand(GetStatusInfoImpl);
            _EnableAudioDel = new SetPropertyValueBool(EnableAudioImpl);
            _SetVideoStandardDel = new SetPropertyValue(SetVideoStandardImpl);
            _SetPasswordLiveDel = new SetPropertyValueString(SetPasswordLiveImpl);
            _SetPasswordNormalDel = new SetPropertyValueString(SetPasswordNormalImpl);
            _SetPasswordControlDel = new SetPropertyValueString(SetPasswordControlImpl);
            // ConfigurationUtil_execSetMenuBlock is attached to execSetMenuBlock here.
            // DeviceMenuBlockSetter passes that event to Invoke, so Set_Menu_Block runs on the
            // control's thread.
            execSetMenuBlock += new ExecuteParamCommand(ConfigurationUtil_execSetMenuBlock);
            #endregion 
        }

        /// <summary>
        /// Rebuilds form threads without waiting for window handles. It always starts the live
        /// thread, and starts the normal and control threads as well unless priority is
        /// LiveLook_Priority.
        /// </summary>
        private void InitializeOCXAndThreads(ConnectionType priority)
        {
            ThreadStart formThreadMethodExecutorLive = new ThreadStart(CreateLiveForm);

            _FormThreadLive = new Thread(formThreadMethodExecutorLive);

            _FormThreadLive.IsBackground = true;
            _FormThreadLive.TrySetApartmentState(ApartmentState.STA);
            _FormThreadLive.Name = "FormControlThreadLive";
            _FormThreadLive.Start();
            if (priority != ConnectionType.LiveLook_Priority)
            {
                ThreadStart formThreadMethodExecutorNormal = new ThreadStart(CreateNormalForm);
                ThreadStart formThreadMethodExecutorControl = new ThreadStart(CreateControlForm);

                _FormThreadNormal = new Thread(formThreadMethodExecutorNormal);
                _FormThreadControl = new Thread(formThreadMethodExecutorControl);
                _FormThreadNormal.IsBackground = true;
                _FormThreadNormal.TrySetApartmentState(ApartmentState.STA);
                _FormThreadNormal.Name = "FormControlThreadNormal";
                _FormThreadNormal.Start();
                _FormThreadControl.IsBackground = true;
                _FormThreadControl.TrySetApartmentState(ApartmentState.STA);
                _FormThreadControl.Name = "FormControlThreadControl";
                _FormThreadControl.Start();
            }
        }

        /// <summary>
        /// Runs on _FormThreadLive. The form is built on this thread so that the control and its
        /// window belong to it.
        /// </summary>
        private void CreateLiveForm()
        {
            _WRDevControlLiveForm = new WRDevControlFormLive();
            // init's SpinUntil polls this field together with IsHandleCreated, so the reference
            // must be published before the message loop starts.
            this._wrDevLiveConnect = _WRDevControlLiveForm._wrDevLiveConnect;
            _WRDevControlLiveForm.Visible = false;
            _WRDevControlLiveForm.Hide();
            _WRDevControlLiveForm.Enabled = false;
            _WRDevControlLiveForm.WindowState = FormWindowState.Minimized;
            // Application.Run shows its main form. This handler hides the form again whenever its
            // visibility changes.
            _WRDevControlLiveForm.VisibleChanged += new EventHandler(_WRDevControlFormLive_VisibleChanged);
            Application.DoEvents();
            // Blocks this thread in a message loop until the form is closed, which CleanUp does
            // through Invoke.
            Application.Run(_WRDevControlLiveForm);
        }

        private void CreateNormalForm()
        {
            _WRDevControlNormalForm = new WRDevControlFormNormal();
            this._wrDevNormalConnect = _WRDevControlNormalForm._wrDevNormalConnect;
            _WRDevControlNormalForm.Visible = false;
            _WRDevControlNormalForm.Hide();
            _WRDevControlNormalForm.Enabled = false;
            _WRDevControlNormalForm.WindowState = FormWindowState.Minimized;
            _WRDevControlNormalForm.VisibleChanged += new EventHandler(_WRDevControlFormNormal_VisibleChanged);
            Application.DoEvents();
            Application.Run(_WRDevControlNormalForm);
        }

        private void CreateControlForm()
        {
            _WRDevControlControlForm = new WRDevControlFormControl();
            this._wrDevControlConnect = _WRDevControlControlForm._wrDevControlConnect;
            _WRDevControlControlForm.Visible = false;
            _WRDevControlControlForm.Hide();
            _WRDevControlControlForm.Enabled = false;
            _WRDevControlControlForm.WindowState = FormWindowState.Minimized;
            _WRDevControlControlForm.VisibleChanged += new EventHandler(_WRDevControlFormControl_VisibleChanged);
            Application.DoEvents();
            Application.Run(_WRDevControlControlForm);
        }

        public AxWaveletReader GetWRDevLive()
        {
            return this._wrDevLiveConnect;
        }

        public AxWaveletReader GetWRDevNormal()
        {
            return this._wrDevNormalConnect;
        }

        public AxWaveletReader GetWRDevControl()
        {
            return this._wrDevControlConnect;
        }

        public string GetDeviceIPAddress()
        {
            return _ipAddress;
        }

        public int GetDevicePort()
        {
            return _port;
        }

        /// <summary>
        /// Setting Visible to false raises VisibleChanged again. The second call finds the value
        /// already false and changes nothing, so the handler does not loop.
        /// </summary>
        private void _WRDevControlFormLive_VisibleChanged(object sender, EventArgs e)
        {
            _WRDevControlLiveForm.Visible = false;
        }

        private void _WRDevControlFormNormal_VisibleChanged(object sender, EventArgs e)
        {
            _WRDevControlNormalForm.Visible = false;
        }

        private void _WRDevControlFormControl_VisibleChanged(object sender, EventArgs e)
        {
            _WRDevControlControlForm.Visible = false;
        }

        /// <summary>
        /// Runs on the control thread through _StartSearchDel. It writes the camera mask, then
        /// starts the search type chosen by SearchVideoType. Any exception is logged with the unit
        /// address and not rethrown.
        /// </summary>
        private void StartSearchImpl()
        {
            try
            {
                // The mask is routed by size. Values up to 0xff, including the initial -1, go
                // unchanged to Search_Camera_Mask_16. Values from 0x100 to 0xfffe are divided by
                // 256, so 0x0300 becomes 3, and that goes to Search_Camera_Mask_32. A value of
                // 0xffff or more sets neither property.
                if (CameraMask <= 0xff)
                {
                    int bitMask = _cameraMask;
                    this._wrDevControlConnect.Search_Camera_Mask_16 = bitMask;
                }
                else if (CameraMask > 0xff && CameraMask < 0xffff)
                {
                    int bitmask32 = _cameraMask / 256;
                    this._wrDevControlConnect.Search_Camera_Mask_32 = (bitmask32);
                }

                // Every started search sets searchPerformed, which SearchXMLHelper needs before it
                // emits any rows. VideoLossSearch starts nothing and leaves the flag unchanged.
                switch (SearchVideoType)
                {
                    case SearchType.AlarmSearch:
                        this.searchPerformed = true;
                        this._wrDevControlConnect.Start_Alarm_Search();
                        break;
                    case SearchType.EventSearch:
                        this.searchPerformed = true;
                        this._wrDevControlConnect.Start_Event_Search();
                        break;
                    case SearchType.MotionSearch:
                        this.searchPerformed = true;
                        string query = SearchString;
                        // The control takes the query by ref, so a local copy is passed and
                        // SearchString itself is not altered.
                        this._wrDevControlConnect.Start_Motion_Search(ref query);
                        break;
                    case SearchType.TextSearch:
                        this.searchPerformed = true;
                        this._wrDevControlConnect.Search_Text = SearchString;
                        this._wrDevControlConnect.Start_Text_Search();
                        break;
                    case SearchType.VideoLossSearch:
                        break;
                }
            }
            catch (Exception ex)
            {
                string message = Utility.ConstructLogMessage(ConnectionInstance.UnitIPAddress , "DVMRe -StartSearchImpl", "Error while initiating Search");
                Utility.Logging.Add(VerboseLevel.ERROR, ex, message);
            }
        }

        /// <summary>
        /// Both search readers run through Invoke from GetSearchResult or other callers.
        /// Search_Get_Result takes the 1-based result number by ref.
        /// </summary>
        private short ResultsAvailableImpl()
        {
            return this._wrDevControlConnect.Search_Results_Are_Available;
        }

        private string GetSearchResultImpl(short resultNumber)
        {
            return this._wrDevControlConnect.Search_Get_Result(ref resultNumber);
        }

        /// <summary>
        /// Splits the time into six shorts for the control. For example, 14:05:30 on the 9th day of
        /// month 3 becomes hours 14, minutes 5, seconds 30, day 9 and month 3.
        /// </summary>
        private void SetSearchBeginTimeImpl(DateTime searchBeginTime)
        {
            short searchBeginHours = (short)searchBeginTime.Hour;
            short searchBeginMinutes = (short)searchBeginTime.Minute;
            short searchBeginSeconds = (short)searchBeginTime.Second;
            short searchBeginDay = (short)searchBeginTime.Day;
            short searchBeginMonth = (short)searchBeginTime.Month;
            short searchBeginYear = (short)searchBeginTime.Year;

            _wrDevControlConnect.Search_Begin_Time(ref searchBeginHours,
                                      ref searchBeginMinutes,
                                      ref searchBeginSeconds,
                                      ref searchBeginDay,
                                      ref searchBeginMonth,
                                      ref searchBeginYear);
        }

        private void SetSearchEndTimeImpl(DateTime searchEndTime)
        {
            short searchEndHours = (short)searchEndTime.Hour;
            short searchEndMinutes = (short)searchEndTime.Minute;
            short searchEndSeconds = (short)searchEndTime.Second;
            short searchEndDay = (short)searchEndTime.Day;
            short searchEndMonth = (short)searchEndTime.Month;
            short searchEndYear = (short)searchEndTime.Year;

            _wrDevControlConnect.Search_End_Time(ref searchEndHours,
                                  ref searchEndMinutes,
                                  ref searchEndSeconds,
                                  ref searchEndDay, ref searchEndMonth,
                                  ref searchEndYear);
        }

        private void UseTimeDateRangeImpl(short canUse)
        {
            _wrDevControlConnect.Search_Using_Time_And_Date_Range = canUse;
        }

        private void GetStatusInfoImpl()
        {
            _wrDevControlConnect.Get_Status_Info();
        }

        /// <summary>
        /// The same delegate is invoked on up to three threads by the EnableAudio setter. The
        /// target is whichever control does not need Invoke from the current thread: on the live
        /// thread that is the live control, on the normal thread the normal control. On the control
        /// thread, both checks see InvokeRequired true, so the control connection is used.
        /// </summary>
        private void EnableAudioImpl(bool enableAudio)
        {
            AxWaveletReader target = _wrDevControlConnect;
            if (_wrDevLiveConnect != null && !_wrDevLiveConnect.InvokeRequired)
                target = _wrDevLiveConnect;
            else if (_wrDevNormalConnect != null && !_wrDevNormalConnect.InvokeRequired)
                target = _wrDevNormalConnect;
            target.EnableAudio(ref enableAudio);

        }

        private void SetVideoStandardImpl(short VideoStandard)
        {
            _wrDevControlConnect.SetVideoStandard(ref VideoStandard);
        }

        private void SetPasswordLiveImpl(string password)
        {
            _wrDevLiveConnect.Set_Password(ref password);
        }

        private void SetPasswordNormalImpl(string password)
        {
            _wrDevNormalConnect.Set_Password(ref password);
        }

        private void SetPasswordControlImpl(string password)
        {
            _wrDevControlConnect.Set_Password(ref password);
        }

        /// <summary>
        /// Polls once a second, up to three times for each control that is still null, so the worst
        /// case is about nine seconds. It returns false if any of the three references is still
        /// missing after that.
        /// </summary>
        private bool CheckIfActiveXCtlsInitialized()
        {
            if (_wrDevLiveConnect == null)
            {
                for (int i = 0; i < 3 && _wrDevLiveConnect == null; i++)
                {
                    Thread.Sleep(1000);
                }
            }
            if (this._wrDevNormalConnect == null)
            {
                for (int i = 0; i < 3 && this._wrDevNormalConnect == null; i++)
                {
                    Thread.Sleep(1000);
                }
            }
            if (this._wrDevControlConnect == null)
            {
                for (int i = 0; i < 3 && this._wrDevControlConnect == null; i++)
                {
                    Thread.Sleep(1000);
                }
            }
            if (this._wrDevLiveConnect == null || this._wrDevNormalConnect == null || this._wrDevControlConnect == null)
                return false;
            return true;
        }
      
        private void DiskAnalysisImpl()
        {
            
        }

        private void DiskAnalysisForVolumeNoImpl(int volumeNumber)
        {
            this._wrDevControlConnect.Request_Record_Summary(volumeNumber);
        }

        private void GetVolumeInformationImpl()
        {
            this._wrDevControlConnect.Request_Volume_Info();
        }

        private void DownloadClipImpl(int blockNumber)
        {
            this._wrDevControlConnect.DownloadClip(blockNumber);
        }

        private void DownloadClipToFileImpl(Array clipIndexes, string filePath,bool overwrite, bool excludeAudio, bool isEvent)
        {
            this._wrDevControlConnect.SaveClipsToFile(ref clipIndexes, filePath, overwrite, excludeAudio, isEvent);
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// The setter stores the value first, then invokes _EnableAudioDel on every control flagged
        /// as connected. Each invocation reaches EnableAudioImpl on that control's own thread,
        /// which applies the value to that control. An exception stops the remaining invocations
        /// and is logged.
        /// </summary>
        public bool EnableAudio
        {
            get { return _enableAudio; }
            set
            {
                _enableAudio = value;
                // Invoke takes arguments as objects, so the bool is boxed into a one-item array
                // that all three invocations share.
                object[] paramList = { (_enableAudio) };
                try
                {
                    if (isLiveOCXConnected)
                    {
                        _wrDevLiveConnect.Invoke(_EnableAudioDel, paramList);
                    }

                    if (isNormalOCXConnected)
                    {
                        _wrDevNormalConnect.Invoke(_EnableAudioDel, paramList);
                    }

                    if (isControlOCXConnected)
                    {
                        _wrDevControlConnect.Invoke(_EnableAudioDel, paramList);
                    }
                }
                catch (Exception ex)
                {
                    string message = Utility.ConstructLogMessage(ConnectionInstance.UnitIPAddress,  "DVMRe -EnableAudio", "Error while setting EnableAudio property");
                    Utility.Logging.Add(VerboseLevel.ERROR, ex, message);
                }
            }
        }

        /// <summary>
        /// Calls the control connection directly on the caller's thread, without Invoke, and logs
        /// any failure.
        /// </summary>
        public void SearchForMoreResults()
        {
            try
            {
                this._wrDevControlConnect.Search_For_More_Results();
            }
            catch (Exception ex)
            {
                string message = Utility.ConstructLogMessage(ConnectionInstance.UnitIPAddress , "DVMRe -SearchForMoreResults", "Error on ControlConnect SearchForMoreResults");
                Utility.Logging.Add(VerboseLevel.ERROR, ex, message);
            }
        }

        /// <summary>
        /// Read by StartSearchImpl when a search starts. The initial -1 falls into its up-to-0xff
        /// branch.
        /// </summary>
        public int CameraMask
        {
            get { return _cameraMask; }
            set { _cameraMask = value;}
        }
        /// <summary>
        /// The getter always throws PropertyNotImplementedException. The setter casts the value to
        /// short, because SetVideoStandardImpl's delegate takes a short, and invokes it on the
        /// control thread.
        /// </summary>
        public int VideoStandard
        {
            get
            {
                throw new PropertyNotImplementedException();
            }
            set
            {
                _videoStandard = value;
                short videoStandard = (short)_videoStandard;
                _wrDevControlConnect.Invoke(_SetVideoStandardDel, new object[] { videoStandard });
            }
        }

        /// <summary>
        /// Write-only. The stored time is sent to the control immediately on its own thread, and
        /// the begin and end setters are independent.
        /// </summary>
        public DateTime SearchBeginTime
        {
            set
            {
                this._searchBeginTime = value;
                object[] paramList = { this._searchBeginTime };
                _wrDevControlConnect.Invoke(_SetSearchBeginTimeDel, paramList);
            }
        }

        public DateTime SearchEndTime
        {
            set
            {
                this._searchEndTime = value;
                object[] paramList = { this._searchEndTime };
                _wrDevControlConnect.Invoke(_SetSearchEndTimeDel, paramList);
            }
        }

        /// <summary>
        /// Converted to the control's short flag before the invoke: true becomes 1 and false
        /// becomes 0.
        /// </summary>
        public bool UseTimeAndDateRange
        {
            set
            {
                this._useTimeAndDateRange = value;
                short useTimeNDateRange = (this._useTimeAndDateRange == true) ? (short)1 : (short)0;
                object[] paramList = { useTimeNDateRange };
                _wrDevControlConnect.Invoke(_UseTimeDateRangeDel, paramList);
            }
        }

        /// <summary>
        /// Nothing in this class assigns _searchComplete, so this property reads false.
        /// </summary>
        public bool SearchCompleted
        {
            get
            {
                return _searchComplete;
            }
        }

        /// <summary>
        /// Ensures the shared event handler exists, then runs StartSearchImpl on the control
        /// thread. It returns true even when the invoke threw and the error was only logged.
        /// </summary>
        public bool StartSearch()
        {
            try
            {
                if (_eventHandler == null)
                {
                    _eventHandler = new DVMReEventHandler(this);
                }
                _wrDevControlConnect.Invoke(_StartSearchDel);
            }
            catch (Exception ex)
            {
                string message = Utility.ConstructLogMessage(ConnectionInstance.UnitIPAddress , "DVMRe -SearchForMoreResults", "Error on ControlConnect SearchForMoreResults");
                Utility.Logging.Add(VerboseLevel.ERROR, ex, message);
            }
            return true;
        }

        public void StopSearch()
        {
        }

        /// <summary>
        /// Asks the control thread for results 1 to 10, one Invoke each, and wraps them in XML
        /// through ParseResults. An empty or null result produces no row.
        /// </summary>
        public string GetSearchResult()
        {
            string[] results = new string[10];
            short resultNumber = 1;
            object[] paramList = { resultNumber };
            for (short i = 0; i < 10; i++)
            {
                // The delegate's parameter is a short. Convert.ToInt16 boxes a short, so i = 0
                // sends result number 1.
                paramList[0] = Convert.ToInt16(i + 1);
                results[i] = (string)_wrDevControlConnect.Invoke(_GetSearchResultDel, paramList);
            }
            return ParseResults(results);
        }

        /// <summary>
        /// Convert.ToInt16 throws OverflowException for any part above 32767. The call goes
        /// directly to the normal control on the caller's thread.
        /// </summary>
        public void GoToTimeStamp(int hours, int minutes, int seconds, int day, int month, int year)
        {
            short newHours = Convert.ToInt16(hours);
            short newMinutes = Convert.ToInt16(minutes);
            short newSeconds = Convert.ToInt16(seconds);
            short newDay = Convert.ToInt16(day);
            short newMonth = Convert.ToInt16(month);
            short newYear = Convert.ToInt16(year);
            _wrDevNormalConnect.GO_TO_TIME_DATE(ref newHours, ref newMinutes, ref newSeconds, ref newDay, ref newMonth,
                                     ref newYear);
        }

        /// <summary>
        /// Passed by ref straight to the normal control on the caller's thread.
        /// </summary>
        public void Seek(int position)
        {
            _wrDevNormalConnect.Set_Play_Position(ref position);
        }

        /// <summary>
        /// Ensures the event handler exists, then sets the normal control's speed slider directly.
        /// Errors are logged, not thrown.
        /// </summary>
        public void PlaySpeed(int position)
        {
            try
            {
                if (_eventHandler == null)
                {
                    _eventHandler = new DVMReEventHandler(this);
                }
                _wrDevNormalConnect.SetSliderSpeedValue(ref position);
            }
            catch (Exception ex)
            {
                string message = Utility.ConstructLogMessage(ConnectionInstance.UnitIPAddress , "DVMRe -PlaySpeed", "Error while trying to modify play speed");
                Utility.Logging.Add(VerboseLevel.ERROR, ex, message);
            }
        }

        /// <summary>
        /// Convert.ToInt32 throws OverflowException for longs outside the int range, before either
        /// control is touched. The settings go to the normal control and then the live control,
        /// each only if connected.
        /// </summary>
        public void SetImageQuality(long quality, long color)
        {
            int newQuality = Convert.ToInt32(quality);
            int newColor = Convert.ToInt32(color);
            if (isNormalOCXConnected)
            {
                this._wrDevNormalConnect.SET_IMAGE_QUALITY(ref newQuality, ref newColor);
            }
            if (isLiveOCXConnected)
            {
                this._wrDevLiveConnect.SET_IMAGE_QUALITY(ref newQuality, ref newColor);
            }
        }

        /// <summary>
        /// Produces searchResults with searchType, deviceType and deviceIP attributes, wrapping one
        /// recordset of row elements. The values are written exactly as held: for example
        /// deviceType 8 gives deviceType='8'.
        /// </summary>
        private string ParseResults(string[] results)
        {
            StringBuilder xmlResult = new StringBuilder("<?xml version='1.0' encoding='utf-8'?>");
            xmlResult.Append("<searchResults  searchType='");
            xmlResult.Append(_searchType).Append("' ");
            xmlResult.Append("deviceType='");
            xmlResult.Append(_deviceType).Append("' ");
            xmlResult.Append("deviceIP='");
            xmlResult.Append(_ipAddress).Append("'>");
            xmlResult.Append("<recordset>");

            xmlResult = SearchXMLHelper(results, xmlResult);
            xmlResult.Append("</recordset>");
            xmlResult.Append("</searchResults>");
            return xmlResult.ToString();
        }

        /// <summary>
        /// Emits rows only after a search has started since the last call. Otherwise the recordset
        /// stays empty even when result strings are present.
        /// </summary>
        private StringBuilder SearchXMLHelper(string[] results, StringBuilder xmlResult)
        {
            int resultCount = results.Length;
            string[] eachResult = null;
            if (searchPerformed)
            {
                for (int i = 0; i < resultCount; i++)
                {
                    string temp = results[i];
                    if (temp != null && temp.Length > 0)
                    {
                        xmlResult.Append("<row>");
                        // Each result is split on '*' into fields. Fields 1, 2, 3 and 5 become
                        // starttime, endtime, cameramap and text, and fields 0 and 4 are dropped.
                        // A result with fewer than six fields raises IndexOutOfRangeException.
                        eachResult = temp.Split(new char[] { '*' });
                        xmlResult.Append("<starttime>");
                        xmlResult.Append(eachResult[1]);
                        xmlResult.Append("</starttime>");
                        xmlResult.Append("<endtime>");
                        xmlResult.Append(eachResult[2]);
                        xmlResult.Append("</endtime>");
                        xmlResult.Append("<cameramap>");
                        xmlResult.Append(eachResult[3]);
                        xmlResult.Append("</cameramap>");
                        xmlResult.Append("<text>");
                        xmlResult.Append(eachResult[5]);
                        xmlResult.Append("</text>");
                        xmlResult.Append("</row>");
                    }
                }
                // Cleared after one pass, so a second GetSearchResult without a new search returns
                // an empty recordset.
                searchPerformed = false;
            }
            return xmlResult;
        }

        /// <summary>
        /// Only stored and returned. Nothing else in this class reads it.
        /// </summary>
        private bool m_blnEnableAudioRecording = false;
        public bool EnableAudioRecording
        {
            get
            {
                return m_blnEnableAudioRecording;
            }
            set
            {
                m_blnEnableAudioRecording = value;
            }
        }

        public int MaxResults
        {
            get
            {
                return MaxSearchResults;
            }

            set
            {
                MaxSearchResults = value;
            }
        }
        /// <summary>
        /// The enum value becomes the key code sent directly to the control. The method returns
        /// true whatever the control does.
        /// </summary>
        public bool SendFrontPanelCommand(FrontPanelCommandType keyCode)
        {
            short keyValue = Convert.ToInt16(keyCode);
            _wrDevControlConnect.Send_Key_Code(ref keyValue);
            return true;
        }

        /// <summary>
        /// Ensures the event handler exists and returns false if neither flag bit is present. When
        /// both ALARM and VIDEOLOSS are set, SubscribeForEvents runs twice and only the second
        /// result is returned.
        /// </summary>
        public bool SubScribeToAsynEvents(DeviceEventType flag)
        {
            if (_eventHandler == null)
            {
                _eventHandler = new DVMReEventHandler(this);
            }

            bool isSuccess = false;
            // Tests each bit on its own, so a combined flag such as ALARM | VIDEOLOSS enables both
            // subscriptions and resets both counters.
            if (((int)flag & (int)DeviceEventType.ALARM) == (int)DeviceEventType.ALARM)
            {
                AlarmEventCounter = 0;
                _eventHandler.SubscribeAlarm = true;
                isSuccess = _eventHandler.SubscribeForEvents();
            }
            if (((int)flag & (int)DeviceEventType.VIDEOLOSS) == (int)DeviceEventType.VIDEOLOSS)
            {
                VideoLossEventCounter = 1;
                _eventHandler.SubscribeVideoloss = true;
                isSuccess = _eventHandler.SubscribeForEvents();
            }
            return isSuccess;
        }

        /// <summary>
        /// Unlike UnSubscribeEvents, this keeps _eventHandler, so later calls reuse the same
        /// handler. It returns false only when no handler was ever created.
        /// </summary>
        public bool UnSubScribeToAsyncEvents()
        {
            if (_eventHandler != null)
            {
                _eventHandler.UnSubsscribeForEvents();
                return true;
            }
            return false;
        }

        /// <summary>
        /// The setter waits for the controls as CheckIfActiveXCtlsInitialized does but ignores its
        /// result. If a control is still null, the next Set_Password throws NullReferenceException.
        /// The calls go directly on the caller's thread, in the order live, normal, control.
        /// </summary>
        public string Password
        {
            set
            {
                _password = value;

                CheckIfActiveXCtlsInitialized();

                _wrDevLiveConnect.Set_Password(ref this._password);
                _wrDevNormalConnect.Set_Password(ref this._password);
                _wrDevControlConnect.Set_Password(ref this._password);

            }
            get { return this._password; }

        }

        public string UnitIPAddress
        {
            get { return this._ipAddress; }
        }

        public string UserName
        {
            get { return this._userName; }
            set { this._userName = value; }
        }

        /// <summary>
        /// Connects only the live control with live-look priority. On success it enables audio,
        /// reads the channel count and creates the live wavelet handler and input enumerator.
        /// Success or failure, it queues exactly one connect response and returns whether the
        /// status was Connected.
        /// </summary>
        public bool ConnectLive(string ipAddress, int port, object requestToken)
        {
            isLiveOCXConnected = false;
            isNormalOCXConnected = false;
            isControlOCXConnected = false;
            isLiveLookInPriority = true;

            ConnectResponse response = new ConnectResponse();
            response.UnitIPAddress = ipAddress;
            response.UnitType = PelvetroSDK2.API.DeviceType.DVM_RE;
            response.RequestToken = requestToken;
            // The response and its message are built before the attempt so that both the success
            // and the failure paths can queue the same message.
            IDeviceResponse deviceReponse = Utility.ConstructResponseMapping(new DeviceResponse<ConnectResponse>(), response, ConnectionInstance, requestToken);

            MessageResponse messageResponse = new MessageResponse(RequestCommandType.Device_Connect, CommandTypes.Connection);
            messageResponse.SetAcknowledgement(SDKEventType.ConnectStatus, MessageType.AckResponse, deviceReponse, false);
            messageResponse.RequestToken = requestToken;

            bool isConnectLiveReturn = false;
            short connectStatus = -1;
            this._ipAddress = ipAddress;
            this._port = port;

            // Waits up to ten seconds, one second at a time, in case the live form thread has not
            // yet published its control.
            if (_wrDevLiveConnect == null)
            {
                for (int i = 0; i < 10 && _wrDevLiveConnect == null; i++)
                {
                    Thread.Sleep(1000);
                }
            }

            if (_wrDevLiveConnect != null)
            {
                short connectionType = (short)WRDevConnectionType.LiveLookPriority;
                connectStatus = _wrDevLiveConnect.Connect_Generic(ref this._ipAddress, ref this._port, ref connectionType);

                switch (connectStatus)
                {
                    case (short)WRDevConnectStatus.Connected:
                        isConnectLiveReturn = true;
                        response.ConnectStatus = ConnectResponseType.Connected;
                        break;
                    case (short)WRDevConnectStatus.CouldNotConnect:
                        isConnectLiveReturn = false;
                        response.ConnectStatus = ConnectResponseType.CouldNotConnect;
                        break;
                    case (short)WRDevConnectStatus.ModuleNotReady:
                        isConnectLiveReturn = false;
                        response.ConnectStatus = ConnectResponseType.ModuleNotReady;
                        break;
                    case (short)WRDevConnectStatus.NotEnoughFreeMemory:
                        isConnectLiveReturn = false;
                        response.ConnectStatus = ConnectResponseType.NotEnoughFreeMemory;
                        break;
                    case (short)WRDevConnectStatus.ConnectionFailed:
                        isConnectLiveReturn = false;
                        response.ConnectStatus = ConnectResponseType.NetworkUnavailable;
                        break;
                    case (short)WRDevConnectStatus.MultiOperatorLimitExceeded:
                        isConnectLiveReturn = false;
                        response.ConnectStatus = ConnectResponseType.MultiOperatorLimitExceeded;
                        break;
                    // An unlisted status returns false and leaves response.ConnectStatus unset by
                    // this method.
                    default:
                        isConnectLiveReturn = false;
                        break;
                }
            }
            // isLiveOCXConnected is set before EnableAudio because that setter invokes only on
            // controls whose flag is already true.
            if (connectStatus == (short)WRDevConnectStatus.Connected)
            {
                isLiveOCXConnected = true;

                EnableAudio = true;
                this._NumberOfInputs = this._wrDevLiveConnect.GetChannelCount();
                // The unit ID is read from the control connection even though only the live
                // control was connected here.
                ConnectionInstance.UnitID = _wrDevControlConnect.DeviceType;
                _wrDevLiveConnect.GenericCommand += new __WaveletReader_GenericCommandEventHandler(_wrDevLiveConnect_GenericCommand);
                // A reported channel count of 0 becomes 16, so the wavelet handler is never sized
                // to zero.
                if (_NumberOfInputs == 0)
                    this._NumberOfInputs = 16;

                _liveEventHandler = new WaveletEventHandler(_NumberOfInputs);
                _videoInputEnumerator = new VideoInputEnumerator(this);
                DeviceResponseHandler.AddToResponseQueue(messageResponse);
                isConnectLiveReturn = true;
            }
            else
            {
                DeviceResponseHandler.AddToResponseQueue(messageResponse);
                isConnectLiveReturn = false;
            }
            return isConnectLiveReturn;
        }

        /// <summary>
        /// Acts only while the live-look connection is active. Command code 12 then disconnects the
        /// whole connection through ConnectionInstance.
        /// </summary>
        void _wrDevLiveConnect_GenericCommand(object sender, __WaveletReader_GenericCommandEvent e)
        {
            if (e.command == 12 && isLiveLookInPriority)
            {
                ConnectionInstance.Disconnect(null);
            }
        }

        /// <summary>
        /// Brings up the three controls strictly in order: live, then normal, then control. Each
        /// stage runs only if the previous one reported Connected. A failure disconnects the
        /// controls already connected, records that stage's status and queues a single response.
        /// Only full success returns true.
        /// </summary>
        public bool ConnectNormal(string ipAddress, int port, object requestToken)
        {
            isLiveOCXConnected = false;
            isNormalOCXConnected = false;
            isControlOCXConnected = false;
            isLiveLookInPriority = false;

            int i = 0;
            ConnectResponseType connectStatus1 = ConnectResponseType.Connected;
            ConnectResponseType connectStatus2 = ConnectResponseType.Connected;
            ConnectResponseType connectStatus3 = ConnectResponseType.Connected;
            ConnectResponse response = new ConnectResponse();
            response.UnitIPAddress = ipAddress;
            response.UnitType = PelvetroSDK2.API.DeviceType.DVM_RE;
            response.RequestToken = requestToken;
            IDeviceResponse deviceReponse = Utility.ConstructResponseMapping(new DeviceResponse<ConnectResponse>(), response, ConnectionInstance, requestToken);
           
            MessageResponse messageResponse = new MessageResponse(RequestCommandType.Device_Connect, CommandTypes.Connection);
            messageResponse.SetAcknowledgement(SDKEventType.ConnectStatus, MessageType.AckResponse, deviceReponse, false);
            messageResponse.RequestToken = requestToken;

            try
            {
                short connectStatus = -1;
                this._ipAddress = ipAddress;
                this._port = port;

                if (_wrDevLiveConnect == null)
                {
                    for (i = 0; i < 10 && _wrDevLiveConnect == null; i++)
                    {
                        Thread.Sleep(1000);
                    }
                }

                if (_wrDevLiveConnect != null)
                {
                    short connectionType = (short)WRDevConnectionType.LiveLookPriority;
                    connectStatus = _wrDevLiveConnect.Connect_Generic(ref this._ipAddress, ref this._port, ref connectionType);

                    switch (connectStatus)
                    {
                        case (short)WRDevConnectStatus.Connected:
                            isLiveOCXConnected = true;
                            connectStatus1 = ConnectResponseType.Connected;
                            break;
                        case (short)WRDevConnectStatus.CouldNotConnect:
                            connectStatus1 = ConnectResponseType.CouldNotConnect;
                            break;
                        case (short)WRDevConnectStatus.ModuleNotReady:
                            connectStatus1 = ConnectResponseType.ModuleNotReady;
                            break;
                        case (short)WRDevConnectStatus.NotEnoughFreeMemory:
                            connectStatus1 = ConnectResponseType.NotEnoughFreeMemory;
                            break;
                        case (short)WRDevConnectStatus.ConnectionFailed:
                            connectStatus1 = ConnectResponseType.NetworkUnavailable;
                            break;
                        case (short)WRDevConnectStatus.MultiOperatorLimitExceeded:
                            connectStatus1 = ConnectResponseType.MultiOperatorLimitExceeded;
                            break;
                        default:
                            connectStatus1 = ConnectResponseType.UnknownError;
                            break;
                    }
                }

                if (connectStatus1 == ConnectResponseType.Connected)
                {

                    if (_wrDevNormalConnect == null)
                    {
                        for (i = 0; i < 10 && _wrDevNormalConnect == null; i++)
                        {
                            Thread.Sleep(1000);
                        }
                    }
                    if (_wrDevNormalConnect != null)
                    {
                        // The normal control is disconnected first, so any earlier session is
                        // dropped, and it is set to Normal access before connecting.
                        short useTimeRangePolicy = 0;
                        _wrDevNormalConnect.Disconnect();
                        int connectionType = (int)WRDevAccessLevel.Normal;
                        _wrDevNormalConnect.Set_Access_Level(ref connectionType);
                        connectStatus = _wrDevNormalConnect.Connect_Generic(ref this._ipAddress, ref this._port, ref useTimeRangePolicy);
                        switch (connectStatus)
                        {
                            case (short)WRDevConnectStatus.Connected:
                                isNormalOCXConnected = true;
                                connectStatus2 = ConnectResponseType.Connected;
                                break;
                            case (short)WRDevConnectStatus.CouldNotConnect:
                                connectStatus2 = ConnectResponseType.CouldNotConnect;
                                break;
                            case (short)WRDevConnectStatus.ModuleNotReady:
                                connectStatus2 = ConnectResponseType.ModuleNotReady;
                                break;
                            case (short)WRDevConnectStatus.NotEnoughFreeMemory:
                                connectStatus2 = ConnectResponseType.NotEnoughFreeMemory;
                                break;
                            case (short)WRDevConnectStatus.ConnectionFailed:
                                connectStatus2 = ConnectResponseType.NetworkUnavailable;
                                break;
                            case (short)WRDevConnectStatus.MultiOperatorLimitExceeded:
                                connectStatus2 = ConnectResponseType.MultiOperatorLimitExceeded;
                                break;
                            default:
                                connectStatus2 = ConnectResponseType.UnknownError;
                                break;
                        }
                    }

                    if (connectStatus2 == ConnectResponseType.Connected)
                    {

                        if (_wrDevControlConnect == null)
                        {
                            for (i = 0; i < 10 && _wrDevControlConnect == null; i++)
                            {
                                Thread.Sleep(1000);
                            }
                        }
                        if (_wrDevControlConnect != null)
                        {
                            // TryControlConnectToDevice connects at Administrator access with
                            // control priority.
                            connectStatus = TryControlConnectToDevice(this._ipAddress, this._port);
                        }

                        switch (connectStatus)
                        {
                            case (short)WRDevConnectStatus.Connected:
                                isControlOCXConnected = true;
                                connectStatus3 = ConnectResponseType.Connected;
                                break;
                            case (short)WRDevConnectStatus.CouldNotConnect:
                                connectStatus3 = ConnectResponseType.CouldNotConnect;
                                break;
                            case (short)WRDevConnectStatus.ModuleNotReady:
                                connectStatus3 = ConnectResponseType.ModuleNotReady;
                                break;
                            case (short)WRDevConnectStatus.NotEnoughFreeMemory:
                                connectStatus3 = ConnectResponseType.NotEnoughFreeMemory;
                                break;
                            case (short)WRDevConnectStatus.ConnectionFailed:
                                connectStatus3 = ConnectResponseType.NetworkUnavailable;
                                break;
                            case (short)WRDevConnectStatus.MultiOperatorLimitExceeded:
                                connectStatus3 = ConnectResponseType.MultiOperatorLimitExceeded;
                                break;
                        }

                        // EnableAudio runs after all three flags are set, so the invoke reaches
                        // every control.
                        if (connectStatus3 == ConnectResponseType.Connected)
                        {
                            EnableAudio = true;

                            ConnectionInstance.UnitID = _wrDevControlConnect.DeviceType;
                            response.ConnectStatus = ConnectResponseType.Connected;
                            DeviceResponseHandler.AddToResponseQueue(messageResponse);
                            return true;
                        }
                        else
                        {
                            // Only the live and normal controls are disconnected here, because
                            // these are the stages that succeeded.
                            _wrDevLiveConnect.Disconnect();
                            _wrDevNormalConnect.Disconnect();
                            response.ConnectStatus = connectStatus3;
                            DeviceResponseHandler.AddToResponseQueue(messageResponse);
                            return false;
                        }
                    }
                    else
                    {
                        _wrDevLiveConnect.Disconnect();
                        response.ConnectStatus = connectStatus2;
                        DeviceResponseHandler.AddToResponseQueue(messageResponse);
                        return false;
                    }
                }
                else
                {
                    // The live stage failed or its control never appeared, and nothing else was
                    // connected, so there is nothing to tear down.
                    response.ConnectStatus = connectStatus1;
                    DeviceResponseHandler.AddToResponseQueue(messageResponse);
                    return false;
                }
            }
            // A failed connect's teardown aborts this thread after its status is queued; the abort
            // must not overwrite that status.
            catch (Exception ex) when (!(ex is ThreadAbortException))
            {
                string message = Utility.ConstructLogMessage(ConnectionInstance.UnitIPAddress ,  "DVMRe -ConnectNormal", "Error on while trying to establish Normal connection");
                Utility.Logging.Add(VerboseLevel.ERROR, ex, message);
                response.ConnectStatus = ConnectResponseType.EstablishDeviceNormalConnectionFailed;
                DeviceResponseHandler.AddToResponseQueue(messageResponse);
            }
            // Reached only after a logged exception. That path has already queued the failure
            // status, so this just returns false.
            return false;
        }

        /// <summary>
        /// Releases everything in order: controls, menu cache, wavelet handlers, event
        /// subscriptions, the fetch thread reference and finally the forms. Failures in the control
        /// and form steps are logged separately, so later steps still run. It always returns true.
        /// </summary>
        public bool Disconnect()
        {
            _cameraMaskLive = 0;
            _cameraMaskPlayback = 0;
            try
            {
                // Disconnect is called only on controls flagged connected, but each reference is
                // dropped either way.
                if (_wrDevLiveConnect != null)
                {
                    if (isLiveOCXConnected)
                    {
                        _wrDevLiveConnect.Disconnect();
                    }
                    _wrDevLiveConnect = null;
                }
                if (_wrDevNormalConnect != null)
                {
                    if (isNormalOCXConnected)
                    {
                        _wrDevNormalConnect.Disconnect();
                    }
                    _wrDevNormalConnect = null;
                }
                if (_wrDevControlConnect != null)
                {
                    if (isControlOCXConnected)
                    {
                        _wrDevControlConnect.Disconnect();
                    }
                    _wrDevControlConnect = null;
                }
            }
            catch (Exception ex)
            {
                string message = Utility.ConstructLogMessage(ConnectionInstance.UnitIPAddress , "DVMRe -DisConnect", "Error on DisConnect");
                Utility.Logging.Add(VerboseLevel.ERROR, ex, message);
            }
            // Clearing the cache makes the next GetConfiguration fetch the blocks from the unit
            // again.
            this._menuBlockGlobal = null;
            
                 // Each wavelet handler is told about the disconnect before its objects are
                 // unregistered and the reference is dropped.
                 if (_liveEventHandler != null)
            {
                _liveEventHandler.OnDisconnect();
                _liveEventHandler.UnRegisterAllWaveletObjs();
                _liveEventHandler = null;
            }
            if (_recordedEventHandler != null)
            {
                _recordedEventHandler.OnDisconnect();
                _recordedEventHandler.UnRegisterAllWaveletObjs();
                _recordedEventHandler = null;
            }

            UnSubscribeEvents();
            if (dft != null)
            {
                dft.BlockFetchingThread = null;
            }

            if (_eventHandler != null)
            {
                _eventHandler.DestroyThread();
                _eventHandler = null;
            }
            
            // CleanUp closes the forms on their own threads, which ends their message loops and
            // their threads.
            try
            {
                CleanUp();
            }
            catch (Exception ex)
            {
                Utility.Log(VerboseLevel.ERROR, "", "DVMRE-Disconnect", "", ex);
            }

            return true;
        }

        /// <summary>
        /// Runs the status request on the control thread and returns null. The call only starts the
        /// request.
        /// </summary>
        public string GetStatusInfo()
        {
            _wrDevControlConnect.Invoke(_GetStatusInfoDel);
            return null;
        }

        /// <summary>
        /// Makes sure the event handler exists, requests status on the control thread, then calls
        /// Play directly. Both diagnostics methods return fixed values: "" here and 0 below.
        /// </summary>
        public string GetDeviceDiagnostics()
        {
            if (_eventHandler == null)
            {
                _eventHandler = new DVMReEventHandler(this);
            }
            _wrDevControlConnect.Invoke(_GetStatusInfoDel);
            _wrDevControlConnect.Play();
            return "";
        }

        public int GetDiagnostics()
        {
            if (_eventHandler == null)
            {
                _eventHandler = new DVMReEventHandler(this);
            }
            _wrDevControlConnect.Invoke(_GetStatusInfoDel);
            _wrDevControlConnect.Play();
            return 0;
        }

        public int SendMediaActionCmd(MediaType media, MediaActionType action, bool useTimeRange, DateTime startTime, DateTime endTime)
        {
            return -1;
        }

        /// <summary>
        /// Sets Administrator access before dropping any earlier session and connecting with
        /// control priority. UseWithDotNet(1) is set after the connect attempt whatever it
        /// returned. The connect status is returned unchanged.
        /// </summary>
        private short TryControlConnectToDevice(string ip, int port)
        {
            short connectionType = (short)WRDevConnectionType.ControlPriority;
            int accessLevel = (int)WRDevAccessLevel.Administrator;
            _wrDevControlConnect.Set_Access_Level(ref accessLevel);
            _wrDevControlConnect.Disconnect();
            short connectStatus = _wrDevControlConnect.Connect_Generic(ref ip, ref port, ref connectionType);
            short showOffline = 1;
            _wrDevControlConnect.UseWithDotNet(ref showOffline);
            return connectStatus;
        }

        /// <summary>
        /// The model-name tests run in order, "4" then "10" then "16". A name such as "X10" gives
        /// 10, but any name containing the character 4, even "X416", gives 4. A name matching none
        /// falls back to the normal control's channel count, and then to 16 if that is zero.
        /// </summary>
        internal int GetNoOfInputs()
        {
            string modelname = ConnectionInstance.ModelName;
            int NoOfInputs = (modelname.Contains("4"))? 4 :(modelname.Contains("10"))? 10:(modelname.Contains("16"))? 16:0;
            if (NoOfInputs == 0)
            {
                NoOfInputs = _wrDevNormalConnect.GetChannelCount();
            }
            if(NoOfInputs == 0)
                NoOfInputs = 16;
            
            return NoOfInputs;
        }

        /// <summary>
        /// Returns the document's markup. For the empty document created here that is an empty
        /// string.
        /// </summary>
        public string GetCapabilities()
        {
            if (this.DeviceCapabilitiesXml == null)
            {
                this.DeviceCapabilitiesXml = new XmlDocument();
            }
            return this.DeviceCapabilitiesXml.InnerXml;
        }

        /// <summary>
        /// If no General description node exists, an empty string is returned; on a fresh
        /// empty document that is always the case.
        /// </summary>
        public string GetDescription()
        {
            string path = "/Device/description/property[@name='General']";
            if (this.DeviceCapabilitiesXml == null)
            {
                this.DeviceCapabilitiesXml = new XmlDocument();
            }
            XmlNode node = this.DeviceCapabilitiesXml.SelectSingleNode(path);
            if (node == null)
                return string.Empty;
            // GetNamedItem returns null when the node has no value attribute, and reading Value
            // then throws NullReferenceException.
            return node.Attributes.GetNamedItem("value").Value;
        }

        /// <summary>
        /// Switches each connected control to .NET and SDK data delivery with display off and audio
        /// on, and attaches audio and wavelet-info handlers. The normal branch needs
        /// _recordedEventHandler, which only InitializeEventHandlers creates. Each call adds the
        /// handlers again, and += does not check for duplicates.
        /// </summary>
        public VideoInputEnumerator GetVideoInputEnum()
        {
            short useDev = 1;

            if (isNormalOCXConnected)
            {
                _wrDevNormalConnect.UseWithDotNet(ref useDev);
                _wrDevNormalConnect.UseForSDK2 = true;
                _wrDevNormalConnect.WaveletInfoEnable = true;
                _wrDevNormalConnect.WaveletDisplayEnable = false;
                bool a = true;
                _wrDevNormalConnect.EnableAudio(ref a);
                _wrDevNormalConnect.AudioRawData += new __WaveletReader_AudioRawDataEventHandler(_recordedEventHandler._wrDevControl_AudioRawData);
                _wrDevNormalConnect.DNWaveletInfoex += new __WaveletReader_DNWaveletInfoexEventHandler(_recordedEventHandler._wrDevControl_DNWaveletInfo);
            }

            if (isLiveOCXConnected)
            {
                _wrDevLiveConnect.UseWithDotNet(ref useDev);
                _wrDevLiveConnect.UseForSDK2 = true;
                _wrDevLiveConnect.WaveletInfoEnable = true;
                _wrDevLiveConnect.WaveletDisplayEnable = false;
                bool b = true;
                _wrDevLiveConnect.EnableAudio(ref b);
                _wrDevLiveConnect.AudioRawData += new __WaveletReader_AudioRawDataEventHandler(_liveEventHandler._wrDevControl_AudioRawData);
                _wrDevLiveConnect.DNWaveletInfoex += new __WaveletReader_DNWaveletInfoexEventHandler(_liveEventHandler._wrDevControl_DNWaveletInfo);
            }

            return _videoInputEnumerator;
        }

        /// <summary>
        /// Only "SendKeyCode" with at least one parameter is handled. The parameter is parsed as
        /// hexadecimal, so "1A" sends 26. Any other name, or an empty list, throws
        /// MethodNotImplementedException.
        /// </summary>
        public object InvokeVendorCustom(string methodName, string[] paramList)
        {
            if (methodName.Equals("SendKeyCode") && paramList.Length > 0)
            {
                short keyValue = Convert.ToInt16(paramList[0],16);
                _wrDevControlConnect.Send_Key_Code(ref keyValue);
            }
            else
            {
                throw new MethodNotImplementedException();
            }
            return null;
        }
        #endregion

        #region Private helper methods

        /// <summary>
        /// Disconnect relies on this to both unsubscribe and drop the handler. It returns true only
        /// if there was a handler to release.
        /// </summary>
        bool UnSubscribeEvents()
        {
            bool isUnSubscribe = false;
            if (_eventHandler != null)
            {
                _eventHandler.UnSubsscribeForEvents();
                _eventHandler = null;
                isUnSubscribe = true;
            }
            return isUnSubscribe;
        }

        /// <summary>
        /// Unsubscribes every non-null wavelet from the input enumerator. It returns true if at
        /// least one was found, and false when there is no enumerator.
        /// </summary>
        bool UnSubscribeWavlets()
        {
            bool returnVal = false;
            int numberOfWavelets = (_videoInputEnumerator == null) ? 0 : _videoInputEnumerator.Count;
            for (int cameraNumber = 0; cameraNumber < numberOfWavelets; cameraNumber++)
            {
                IWavelet wavelet = (IWavelet)_videoInputEnumerator.Get(cameraNumber);
                if(wavelet != null)
                {
                    wavelet.UnSubscribe();
                    returnVal = true;
                }
            }
            return returnVal;
        }

        /// <summary>
        /// Turns a count of seconds since 1960-01-01 into a DateTime, adding at most 2,000,000,000
        /// seconds per step. For example, 2,500,000,000 adds 2,000,000,000 first and then
        /// 500,000,000.
        /// </summary>
        private DateTime DateAddCustom(double Number)
        {
            //2 billion seconds - the max numbeer that can fit in an int. 
            if (Number <= 2000000000)
            {
                return new System.DateTime(1960, 1, 1).AddSeconds(Number);
            }
            else
            {
                //add 2 bil and then additional seconds left over.
                DateTime t = new System.DateTime(1960, 1, 1).AddSeconds(2000000000);
                return t.AddSeconds(Number - 2000000000);
            }

        }


        #endregion
        public string GetDataTemplate(string unitModelName, int channelCount)
        {
            string dataTemplate = _dbManager.GetXMLDeviceConfigTemplate(this.DeviceType, unitModelName, channelCount);
            return dataTemplate;

        }
        /// <summary>
        /// Loads the stored template for this device type, model and channel count, then delegates
        /// to the four-argument overload.
        /// </summary>
        public string GetConfiguration(string modelName, int channelcount, bool loadFromUnit)
        {
            string dataTemplate = _dbManager.GetXMLDeviceConfigTemplate(this.DeviceType, modelName, channelcount);
            return GetConfiguration(modelName, channelcount, loadFromUnit, dataTemplate);
        }
        
        /// <summary>
        /// Returns configuration XML built from the cached menu blocks. loadFromUnit drops the
        /// cache, forcing a fresh fetch from the unit. The model, channel count and template matter
        /// only on the first call, which builds _configUtil; later calls reuse it and only refresh
        /// its blocks.
        /// </summary>
        public string GetConfiguration(string modelName, int channelcount, bool loadFromUnit, string xmlDataTemplate)
        {
            if (loadFromUnit)
            {
                this._menuBlockGlobal = null;
            }

            if (_menuBlockGlobal == null)
            {
                StartExtractingConfigBlocks();
            }


            // Built once: the template must pass schema validation or XmlFormattingException is
            // thrown, and both it and the configuration map are parsed before ConfigurationUtil is
            // created.
            if (_configUtil == null)
            {
                string xsdFile = _dbManager.GetXMLDeviceConfigSchema(this.DeviceType, modelName, channelcount);
                Boolean dataValidation = XMLValidator.Validate(xmlDataTemplate, xsdFile);
                if (!dataValidation)
                {
                    throw new XmlFormattingException();
                }

                XmlDocument docConfigMap = new XmlDocument();
                XmlDocument docTemplate = new XmlDocument();
                string configTemplateStr = xmlDataTemplate;
                string configMapStr = _dbManager.GetXMLDeviceConfigFile(this.DeviceType, modelName, channelcount);
                docConfigMap.LoadXml(configMapStr);
                docTemplate.LoadXml(configTemplateStr);

                _configUtil = new ConfigurationUtil(docTemplate, docConfigMap, ref _menuBlockGlobal);
            }

            // If the fetch was abandoned because a control was missing, the cache is still null
            // and ConfigurationUtil keeps whatever blocks it already had.
            if (_menuBlockGlobal != null)
                _configUtil.SetMenuBlocks(ref _menuBlockGlobal);

            return _configUtil.GetConfiguration();
        }

        /// <summary>
        /// Waits as CheckIfActiveXCtlsInitialized does for all three controls and returns false if
        /// any is still missing. It then polls
        /// the fetch thread every two seconds. A status of 0 restarts the fetch, 1 ends the wait,
        /// and any other value keeps waiting.
        /// </summary>
        internal bool StartExtractingConfigBlocks()
        {
            bool bStatus = true;
            if (bStatus)
            {
                if (!CheckIfActiveXCtlsInitialized())
                {
                    return false;
                }
                if (_menuBlockGlobal == null)
                {
                    // Slots are indexed by block number. Allocating before the fetch means a
                    // non-null cache can still contain empty slots.
                    _menuBlockGlobal = new byte[255][];
                    // The fetch thread object is created once and reused by later fetches. The
                    // polling below restarts it when it reports status 0.
                    if (dft == null)
                    {
                        dft = new DVMReBlockFecthingThread(this);
                        dft.StartBlockThread();
                    }
                    bool isDone = false;
                    do
                    {
                        Thread.Sleep(2000);
                        int status = dft.CheckIfBlocksExist();
                        if (status == 0)
                        {
                            dft.BlockFetchingThread = null;
                            dft.StartBlockThread();
                        }
                        else if (status == 1)
                        {
                            isDone = true;
                        }
                    }
                    while (!isDone);
                }
            }
            return true;
        }

        /// <summary>
        /// Requests one block directly on the control, then polls the event handler's menuBlockData
        /// once a second, up to eight times. Received data is copied into a field only for blocks
        /// 36, 38, 40 and 42; other block numbers are requested but not stored.
        /// </summary>
        public void GetMenuBlock(short blockNumber)
        {
            if (_eventHandler == null)
            {
                _eventHandler = new DVMReEventHandler(this);
            }
            if (_wrDevControlConnect != null)
                _wrDevControlConnect.Get_Menu_Block(ref blockNumber);
            Array eventData = null;
            int iteration = 0;
            _eventHandler.menuBlockData = null;
            do
            {
                Thread.Sleep(1000);
                iteration++;
                eventData = _eventHandler.menuBlockData;
            }
            while(eventData == null && iteration < 8);
            if (iteration < 8)
            {
                switch (blockNumber)
                {
                    case 42:
                        menuBlock42Data = new byte[eventData.Length];
                        eventData.CopyTo(menuBlock42Data, 0);
                        break;
                    case 40:
                        menuBlock40Data = new byte[eventData.Length];
                        eventData.CopyTo(menuBlock40Data, 0);
                        break;
                    case 38:
                        menuBlock38Data = new byte[eventData.Length];
                        eventData.CopyTo(menuBlock38Data, 0);
                        break;
                    case 36:
                        menuBlock36Data = new byte[eventData.Length];
                        eventData.CopyTo(menuBlock36Data, 0);
                        break;
                }
            }
        }
        /// <summary>
        /// Validates the XML against the schema for this device, model and channel count, and
        /// throws XmlFormattingException on failure. ConfigurationUtil turns the XML into a list of
        /// changed block numbers, and DeviceMenuBlockSetter sends those blocks to the unit. It
        /// returns true once they have been sent.
        /// </summary>
        public bool SetConfiguration(string xmlConfigurationData, string modelName, int channelcount)
        {

            // When no cache exists, an empty one and a new fetch object are created, but the fetch
            // thread is not started.
            if (_menuBlockGlobal == null)
            {
                _menuBlockGlobal = new byte[255][];
                dft = new DVMReBlockFecthingThread(this);
            }
            string xsdFile = _dbManager.GetXMLDeviceConfigSchema(this.DeviceType, modelName, channelcount);
            Boolean dataValidation = XMLValidator.Validate(xmlConfigurationData, xsdFile);
            if (!dataValidation)
            {
                throw new XmlFormattingException();
            }
            
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xmlConfigurationData);
            // _configUtil must already exist from an earlier GetConfiguration call.
            modifiedBytes = _configUtil.SetConfiguration(xmlConfigurationData); 
            DeviceMenuBlockSetter();
            return true;
        }

        /// <summary>
        /// Bound in init to ConfigurationUtil_execSetMenuBlock and passed to Invoke by
        /// DeviceMenuBlockSetter.
        /// </summary>
        private event ExecuteParamCommand execSetMenuBlock;

        /// <summary>
        /// Runs on the control's thread and sends one raw block, boxed as an object, to
        /// Set_Menu_Block.
        /// </summary>
        private void ConfigurationUtil_execSetMenuBlock(object obj)
        {
            this.GetWRDevControl().Set_Menu_Block(ref obj);
        }

        /// <summary>
        /// Sends each changed block from the cache in list order. For modifiedBytes {0, 36, 40},
        /// the 0 is skipped and blocks 36 and 40 are sent if their slots are non-null, with a 500
        /// ms pause after each. A failed block is logged and the loop continues with the next.
        /// </summary>
        internal void DeviceMenuBlockSetter()
        {
            for (int i = 0; i < modifiedBytes.Length; i++)
            {
                if (modifiedBytes[i] != 0)
                {
                    object bytes = _menuBlockGlobal[modifiedBytes[i]];
                    if (bytes != null)
                    {
                        try
                        {
                            object[] paramList = new object[1];
                            paramList[0] = bytes;
                            GetWRDevControl().Invoke(execSetMenuBlock, paramList);
                            Thread.Sleep(500);
                        }
                        catch (Exception ex)
                        {
                            string message = Utility.ConstructLogMessage(ConnectionInstance.UnitIPAddress,  "DVMRe -DeviceMenuBlockSetter", "Error while setting Configuration blocks");
                            Utility.Logging.Add(VerboseLevel.ERROR, ex, message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Requests the record summary for the next volume on the control thread and returns 0
        /// whatever happens. With VolumeNumbers {2, 5} and NoOfRequestsCompleted 1 it asks for
        /// volume 5. Once NoOfRequestsCompleted reaches 2, volumeNumber stays 0.
        /// </summary>
        internal int StartDiskAnalysis(DiskAnalysisParameter parameter)
        {
            try
            {
                if (_eventHandler == null)
                {
                    _eventHandler = new DVMReEventHandler(this);
                }
                if (parameter != null && parameter.VolumeNumbers != null && parameter.VolumeNumbers.Length > 0)
                {
                    int volumeNumber = 0;
                    if (parameter.VolumeNumbers != null && parameter.VolumeNumbers.Length > 0 && parameter.NoOfRequestsCompleted < parameter.VolumeNumbers.Length)
                    {
                        volumeNumber = parameter.VolumeNumbers[parameter.NoOfRequestsCompleted];
                    }

                    // The channel count is set on the control before the request, using
                    // NumberOfInputs or 16 if that is not positive.
                    _wrDevControlConnect.Invoke(new MethodInvoker(delegate()
                    {
                        if (this.NumberOfInputs > 0)
                        {
                            this._wrDevControlConnect.Noofchannels = this.NumberOfInputs;
                        }
                        else
                        {
                            this._wrDevControlConnect.Noofchannels = 16;
                        }
                        _wrDevControlConnect.Request_Record_Summary(volumeNumber);
                    }));

                }
            }
            catch (Exception ex)
            {
                string message = Utility.ConstructLogMessage(ConnectionInstance.UnitIPAddress , "DVMRe -StartDiskAnalysis", "Error while initiating DiskAnalysis");
                Utility.Logging.Add(VerboseLevel.ERROR, ex, message);
            }
            return 0;
        }

        internal int StopDiskAnalysis()
        {
            return 0;
        }
      
        /// <summary>
        /// Ensures the event handler exists, then stops the download on the control thread. It
        /// returns 0 and logs any failure.
        /// </summary>
        internal int StopClipDownLoad()
        {
            try
            {
                if (_eventHandler == null)
                {
                    _eventHandler = new DVMReEventHandler(this);
                }

                this._wrDevControlConnect.Invoke(new MethodInvoker(delegate()
                {
                    this._wrDevControlConnect.StopClipDownLoad();
                }));
            }
            catch (Exception ex)
            {
                string message = Utility.ConstructLogMessage(ConnectionInstance.UnitIPAddress , "DVMRe -StopClipDownLoad", "Error while trying to invoke StopClipDownLoad");
                Utility.Logging.Add(VerboseLevel.ERROR, ex, message);
            }
            return 0;
        }

        /// <summary>
        /// Ensures the event handler exists and requests volume information on the control thread.
        /// It returns 0 and logs any failure.
        /// </summary>
        internal int RequestvolumeInformation()
        {
            try
            {
                if (_eventHandler == null)
                {
                    _eventHandler = new DVMReEventHandler(this);
                }

                this._wrDevControlConnect.Invoke(new MethodInvoker(delegate()
                {
                    this._wrDevControlConnect.Request_Volume_Info();

                }));
            }
            catch (Exception ex)
            {
                string message = Utility.ConstructLogMessage(ConnectionInstance.UnitIPAddress , "DVMRe -RequestvolumeInformation", "Error while trying to request volume Information.");
                Utility.Logging.Add(VerboseLevel.ERROR, ex, message);
            }
            return 0;
        }

        /// <summary>
        /// Requires at least one index. The indexes are converted to ints and saved on the control
        /// thread. It returns 0 and logs any failure.
        /// </summary>
        internal int StartClipDownload(DiskAnalysisParameter parameter)
        {
            try
            {
                if (_eventHandler == null)
                {
                    _eventHandler = new DVMReEventHandler(this);
                }

                if (parameter != null && parameter.Indexes != null && parameter.Indexes.Length > 0)
                {
                    this._wrDevControlConnect.Invoke(new MethodInvoker(delegate()
                    {
                        // The control takes an Array by ref, so the indexes are copied into an int
                        // array typed as Array.
                        Array arrayOfClipIndices = new int[parameter.Indexes.Length];
                        for (int i = 0; i < parameter.Indexes.Length; i++)
                        {
                            arrayOfClipIndices.SetValue(Convert.ToInt32(parameter.Indexes[i]), i);
                        }

                        bool excludeAudio = !parameter.IncludeAudio;
                        // A Play download passes an empty path and true as the last argument. Any
                        // other type passes FilePath and false. ReplaceFile and the inverted
                        // IncludeAudio are passed in both cases.
                        if (parameter.DownLoadType == ClipDownloadType.Play)
                        {
                            this._wrDevControlConnect.SaveClipsToFile(ref arrayOfClipIndices, "", parameter.ReplaceFile, excludeAudio, true);
                        }
                        else
                            this._wrDevControlConnect.SaveClipsToFile(ref arrayOfClipIndices, parameter.FilePath, parameter.ReplaceFile, excludeAudio, false);
                    }));
                }
            }
            catch (Exception ex)
            {
                string message = Utility.ConstructLogMessage(ConnectionInstance.UnitIPAddress , "DVMRe -StartClipDownload", "Error while trying to invoke StartClipDownload.");
                Utility.Logging.Add(VerboseLevel.ERROR, ex, message);
            }
            return 0;
        }

        /// <summary>
        /// Looks up the wavelet for one camera at the given time on the control thread, with the
        /// trigger value 1.
        /// </summary>
        public void GetSnapshotFrame(int cameraNumber, DateTime timeStamp)
        {
            if (_eventHandler == null)
            {
                _eventHandler = new DVMReEventHandler(this);
            }
            _wrDevControlConnect.Invoke(new MethodInvoker(delegate()
            {
                int triggerEvent = 1;
                short hour = (short)timeStamp.Hour;
                short minute = (short)timeStamp.Minute;
                short second = (short)timeStamp.Second;
                short day = (short)timeStamp.Day;
                short month = (short)timeStamp.Month;
                short year = (short)timeStamp.Year;
                // A one-bit mask from the camera number: camera 0 gives 1 and camera 3 gives 8.
                int cameramask = (int)(Math.Pow(2,cameraNumber));

                this._wrDevControlConnect.Find_Wavelet_At_TimeStamp(ref cameramask, ref triggerEvent, ref hour, ref minute, ref second, ref day, ref month, ref year);

            }));
        }

        /// <summary>
        /// Same lookup as the overload above, but with the trigger value 0 and a mask of 255, bits
        /// 0 to 7, covering cameras 0 to 7.
        /// </summary>
        public void GetSnapshotFrame(DateTime timeStamp)
        {
            if (_eventHandler == null)
            {
                _eventHandler = new DVMReEventHandler(this);
            }
            _wrDevControlConnect.Invoke(new MethodInvoker(delegate()
            {
                int triggerEvent = 0;
                short hour = (short)timeStamp.Hour;
                short minute = (short)timeStamp.Minute;
                short second = (short)timeStamp.Second;
                short day = (short)timeStamp.Day;
                short month = (short)timeStamp.Month;
                short year = (short)timeStamp.Year;
                int cameramask = 255;

                this._wrDevControlConnect.Find_Wavelet_At_TimeStamp(ref cameramask,ref triggerEvent,ref hour ,ref minute , ref second, ref day, ref month, ref year);

            }));
        }

        /// <summary>
        /// Closes the normal, control and live forms, each through Invoke on its own thread, and
        /// drops the references. Closing the form that Application.Run owns ends that thread's
        /// loop. Invoke waits until each Close has run before the next form is handled.
        /// </summary>
        internal void CleanUp()
        {
            if(_WRDevControlNormalForm != null )
            {
                _WRDevControlNormalForm.Invoke(new MethodInvoker(delegate()
                {
                    _WRDevControlNormalForm.Close();
                }));
                _WRDevControlNormalForm = null;
            }
            if (_WRDevControlControlForm != null)
            {
                _WRDevControlControlForm.Invoke(new MethodInvoker(delegate()
                {
                    _WRDevControlControlForm.Close();
                }));
                _WRDevControlControlForm = null;
            }
            if (_WRDevControlLiveForm != null)
            {
                _WRDevControlLiveForm.Invoke(new MethodInvoker(delegate()
                {
                    _WRDevControlLiveForm.Close();
                }));
                _WRDevControlLiveForm = null;
            }
            // The flags are cleared last so nothing treats a control as connected once its form
            // has gone.
            isLiveOCXConnected = false;
            isNormalOCXConnected = false;
            isControlOCXConnected = false;
        }

        /// <summary>
        /// Sizes both wavelet handlers and builds a fresh input enumerator from the input count.
        /// GetVideoInputEnum needs _recordedEventHandler from this method whenever the normal
        /// control is connected.
        /// </summary>
        internal void InitializeEventHandlers()
        {
            this._NumberOfInputs = GetNoOfInputs();
            if (_NumberOfInputs == 0)
                this._NumberOfInputs = 16;

            _liveEventHandler = new WaveletEventHandler(_NumberOfInputs);
            _recordedEventHandler = new WaveletEventHandler(_NumberOfInputs);
            _videoInputEnumerator = new VideoInputEnumerator(this);
        }
    }
}
