/*
 * Exposes a COM display control to managed code. PelvetroDisplayCtlClass can be created with new,
 * which activates the COM class by its Guid. Its extern methods forward each call through COM
 * interop to the native object, marshalling strings as BSTRs, DateTime as OLE DATE, System.Array
 * as SAFEARRAY and out objects as VARIANTs. The control calls back through the dispatch interface
 * _IPelvetroDisplayCtlEvents, and every event there has a delegate with the same parameter list
 * for managed subscribers. The enums hold the codes passed both ways, and several of them appear
 * twice, under a plain and a __MIDL___ name, with identical values, so a cast through the integer
 * converts between a pair.
 */
namespace ValdeTo {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// PelvetroDisplayCtlClass
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("9EE8672A-2CF2-4B27-BD38-5CACB73471E5")]
    [ComSourceInterfaces("ValdeTo._IPelvetroDisplayCtlEvents\0\0")]
    public class PelvetroDisplayCtlClass : ValdeTo.IPelvetroDisplayCtl, ValdeTo.PelvetroDisplayCtl, _IPelvetroDisplayCtlEvents_Event {
        
        /// <summary>
        /// DispId -523 is the standard OLE dispatch id for a Picture property, so containers that
        /// set a picture by that id reach this member. The bindable and request-edit flags let the
        /// control ask its container before the value changes and notify it afterwards. The
        /// argument crosses as an IPictureDisp interface pointer.
        /// </summary>
        [DispId(-523)]
        [TypeLibFunc(TypeLibFuncFlags.FBindable | TypeLibFuncFlags.FRequestEdit)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void let_Picture([In, MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IPictureDisp")] stdole.IPictureDisp ppPicture);
        
        /// <summary>
        /// DispId -512 is the standard OLE id for a Font property, with the same binding flags as
        /// the picture member; the argument must implement stdole's IFontDisp.
        /// </summary>
        [DispId(-512)]
        [TypeLibFunc(TypeLibFuncFlags.FBindable | TypeLibFuncFlags.FRequestEdit)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void let_Font([In, MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppFont);
        
        /// <summary>
        /// No method here sets PreserveSig, so a failing HRESULT from the native side surfaces as
        /// an exception rather than a return code; this holds for every call in the class. Ports
        /// are ushort, so only 0–65535 fit, and a wider value cast down wraps, for example 70000
        /// becomes 4464.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Connect([In, MarshalAs(UnmanagedType.BStr)] string strIPAddress, [In] ushort nPort, [In] ushort localPort, [In, MarshalAs(UnmanagedType.BStr)] string strStreaminIP, [In, ComAliasName("ValdeTo.eStreamType")] ValdeTo.eStreamType strmtype, [In, MarshalAs(UnmanagedType.BStr)] string strpwd);
        
        /// <summary>
        /// Takes the same six arguments in the same order as Connect, plus a byte stream number, so
        /// only 0–255 can be passed.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ConnectToStream([In, MarshalAs(UnmanagedType.BStr)] string strIPAddress, [In] ushort nPort, [In] ushort localPort, [In, MarshalAs(UnmanagedType.BStr)] string strStreaminIP, [In, ComAliasName("ValdeTo.eStreamType")] ValdeTo.eStreamType strmtype, [In, MarshalAs(UnmanagedType.BStr)] string strpwd, [In] byte streamNo);
        
        /// <summary>
        /// Takes and returns nothing, but a native failure is still thrown as an exception.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Disconnect();
        
        /// <summary>
        /// Both names cross as BSTRs; a null string is sent as a null BSTR.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void InitFile([In, MarshalAs(UnmanagedType.BStr)] string filename, [In, MarshalAs(UnmanagedType.BStr)] string strURL);
        
        /// <summary>
        /// Takes three address strings and two unsigned 16-bit ports, with the multicast port
        /// second and rport last.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StartMulticastReceive([In, MarshalAs(UnmanagedType.BStr)] string mcastip, [In] ushort mcastport, [In, MarshalAs(UnmanagedType.BStr)] string localip, [In, MarshalAs(UnmanagedType.BStr)] string unitip, [In] ushort rport);
        
        /// <summary>
        /// starttime is unsigned, so a negative int must be cast and then arrives as a large value,
        /// for example -1 becomes 4294967295.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Play([In] uint starttime);
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Stop();
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Pause();
        
        /// <summary>
        /// This and the next three trick-play methods share one shape: speed first, then starttime,
        /// both unsigned 32-bit.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SingleStepBackward([In] uint speed, [In] uint starttime);
        
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Rewind([In] uint speed, [In] uint starttime);
        
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FastForward([In] uint speed, [In] uint starttime);
        
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SingleStepForward([In] uint speed, [In] uint starttime);
        
        /// <summary>
        /// eStreamType values are not sequential, so pass named members rather than computed
        /// integers; eStreamTypeInvalid is -1.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SwitchMode([In, ComAliasName("ValdeTo.eStreamType")] ValdeTo.eStreamType imode);
        
        /// <summary>
        /// The stream number here is a signed int, while ConnectToStream takes a byte.
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SwitchStream([In] int streamNo);
        
        /// <summary>
        /// The object crosses as its IUnknown pointer, so any COM object or runtime-callable
        /// wrapper can be passed without a cast.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void TakeIVideoInputInterface([In, MarshalAs(UnmanagedType.IUnknown)] object pUnk);
        
        /// <summary>
        /// Takes four separate levels, all of type eLogLevel. A value held in the __MIDL___ twin
        /// enum needs a cast first.
        /// </summary>
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetTraceLevel([In, ComAliasName("ValdeTo.eLogLevel")] ValdeTo.eLogLevel ctltrace, [In, ComAliasName("ValdeTo.eLogLevel")] ValdeTo.eLogLevel CITrace, [In, ComAliasName("ValdeTo.eLogLevel")] ValdeTo.eLogLevel PCTrace, [In, ComAliasName("ValdeTo.eLogLevel")] ValdeTo.eLogLevel OSDTrace);
        
        /// <summary>
        /// In COM interop a bool parameter marshals as VARIANT_BOOL by default, and this applies to
        /// every bool argument in the class.
        /// </summary>
        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EnableAudio([In] bool bAudio);
        
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EnableRenderer([In] bool bUseRenderer);
        
        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UseGDIMode();
        
        /// <summary>
        /// UnmanagedType.Struct makes the out parameter a VARIANT, which the marshaller turns into
        /// a managed object; the caller casts it to whatever the VARIANT held, such as an array for
        /// a SAFEARRAY.
        /// </summary>
        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetBitmapAsVariant([MarshalAs(UnmanagedType.Struct)] out object pVar);
        
        /// <summary>
        /// The returned BSTR is copied into a managed string, and the marshaller releases the
        /// native copy.
        /// </summary>
        [DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetVideoCardInfo([In, MarshalAs(UnmanagedType.BStr)] string strin, [MarshalAs(UnmanagedType.BStr)] out string strout);
        
        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EnableAVSync([In] bool bAVSync);
        
        [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ShowMs([In] bool bShow);
        
        /// <summary>
        /// The motion grid travels as one string. GetMotionGrid returns a string in the same form,
        /// and ClearMotionGrid takes no arguments.
        /// </summary>
        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ShowMotionGrid([In, MarshalAs(UnmanagedType.BStr)] string strGrid);
        
        /// <summary>
        /// The native out value is mapped to the return value, so a failure throws instead of
        /// returning null.
        /// </summary>
        [DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetMotionGrid();
        
        [DispId(28)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ClearMotionGrid();
        
        [DispId(29)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetFullScreenMode([In] bool bFS);
        
        [DispId(30)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EnableOSD([In] bool bOSD);
        
        [DispId(31)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EnablePixelShader([In] bool bPixelShader);
        
        /// <summary>
        /// Pairs one eTextInfo item with an eTextDisplay show or hide flag.
        /// </summary>
        [DispId(32)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetTextInfo([In, ComAliasName("ValdeTo.eTextInfo")] ValdeTo.eTextInfo __MIDL_0011, [In, ComAliasName("ValdeTo.eTextDisplay")] ValdeTo.eTextDisplay __MIDL_0012);
        
        /// <summary>
        /// Adds two double position values and an alignment to SetTextInfo's pair. eTextAlign only
        /// names 0, 2 and 6, so pass named members.
        /// </summary>
        [DispId(33)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetTextInfoAt([In, ComAliasName("ValdeTo.eTextInfo")] ValdeTo.eTextInfo __MIDL_0013, [In, ComAliasName("ValdeTo.eTextDisplay")] ValdeTo.eTextDisplay __MIDL_0014, [In] double percentxval, [In] double percentyval, [In, ComAliasName("ValdeTo.eTextAlign")] ValdeTo.eTextAlign talign);
        
        /// <summary>
        /// The port is unsigned 16-bit, like every port in this class.
        /// </summary>
        [DispId(34)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetDeviceListenPort([In] ushort remoteport);
        
        /// <summary>
        /// The four values come out in the order left, right, top, bottom, not the left, top,
        /// right, bottom order of a RECT. SetZoom takes the same order, so values read here can be
        /// passed back unchanged.
        /// </summary>
        [DispId(35)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetZoom(out double dleft, out double dright, out double dtop, out double dbottom);
        
        [DispId(36)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetZoom([In] double dleft, [In] double dright, [In] double dtop, [In] double dbottom);
        
        /// <summary>
        /// Both arguments are in/out: the caller's values are sent, and the same variables are then
        /// overwritten. DateTime crosses as an OLE Automation DATE.
        /// </summary>
        [DispId(38)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetPlaybackTimes([In] [Out] ref System.DateTime dtStart, [In] [Out] ref System.DateTime dtEnd);
        
        /// <summary>
        /// The frame array marshals as a SAFEARRAY, and the flag is an unsigned 16-bit value.
        /// </summary>
        [DispId(39)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DisplaySnapshot([In] System.Array InpFrame, [In] ushort Flg);
        
        /// <summary>
        /// Like GetBitmapAsVariant, returns a VARIANT as a managed object that the caller casts.
        /// </summary>
        [DispId(41)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetCameraList([MarshalAs(UnmanagedType.Struct)] out object pVar);
        
        [DispId(42)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetCameraIndex([In] ushort cam_index);
        
        /// <summary>
        /// Takes an on/off flag and an unsigned 16-bit interval.
        /// </summary>
        [DispId(43)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EnableVideoStatusTimer([In] bool Flg, [In] ushort time_interval);
        
        /// <summary>
        /// bRaw lacks [In], but by-value parameters are input-only by default, so it marshals the
        /// same as the other bools.
        /// </summary>
        [DispId(44)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StartRecording([In, MarshalAs(UnmanagedType.BStr)] string filename, bool bRaw);
        
        [DispId(45)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StopRecording();
        
        /// <summary>
        /// Both times cross as OLE DATE values; bRaw comes last here, unlike in StartRecording.
        /// </summary>
        [DispId(46)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ScheduleRecording([In, MarshalAs(UnmanagedType.BStr)] string filename, [In] System.DateTime start_time, [In] System.DateTime end_time, [In] bool bRaw);
    }
    
    /// <summary>
    /// _IPelvetroDisplayCtlEvents
    /// </summary>
    [ComImport]
    [Guid("96A7FFAD-814B-4CFD-AC34-8FF247B33CD4")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IPelvetroDisplayCtlEvents {
        
        /// <summary>
        /// Events arrive through IDispatch::Invoke and are matched by DispId, not by name. Renaming
        /// a member keeps delivery working, but changing its DispId stops it. The response is an
        /// eConnectResponse paired with an unsigned socket error value.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnConnectResponse([In] ValdeTo.eConnectResponse resp, [In] uint sockErr);
        
        /// <summary>
        /// Carries an eErrorCode, a message string and an unsigned code.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnError([In] ValdeTo.eErrorCode ei, [In, MarshalAs(UnmanagedType.BStr)] string eErrorMsg, [In] uint nSpecificCode);
        
        /// <summary>
        /// Reports a signed camera number and the new eStreamType.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnStreamSwitched([In] int camno, [In, ComAliasName("ValdeTo.eStreamType")] ValdeTo.eStreamType newtype);
        
        /// <summary>
        /// This and the other button and mouse-move events share the shape wparam, x, y, all
        /// unsigned 32-bit.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnLButtonDown([In] uint wparam, [In] uint x, [In] uint y);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnLButtonUp([In] uint wparam, [In] uint x, [In] uint y);
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnRButtonUp([In] uint wparam, [In] uint x, [In] uint y);
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnDisplayError([In, ComAliasName("ValdeTo.eDisplayErr")] ValdeTo.eDisplayErr err);
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnMouseMove([In] uint wparam, [In] uint x, [In] uint y);
        
        /// <summary>
        /// All four values arrive as BSTR strings, so any numbers or dates in them must be parsed
        /// by the receiver.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnVideoStatusChange([In, MarshalAs(UnmanagedType.BStr)] string CamTitle, [In, MarshalAs(UnmanagedType.BStr)] string DataSpeed, [In, MarshalAs(UnmanagedType.BStr)] string date_time, [In, MarshalAs(UnmanagedType.BStr)] string flgs);
        
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnATMTextChange([In, MarshalAs(UnmanagedType.BStr)] string CamTitle);
        
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnRButtonDown([In] uint wparam, [In] uint x, [In] uint y);
        
        /// <summary>
        /// This and OnVideoRecordingStop carry no arguments.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnVideoRecordingStart();
        
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnVideoRecordingStop();
    }
    
    /// <summary>
    /// _IPelvetroDisplayCtlEvents_OnConnectResponseEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPelvetroDisplayCtlEvents_OnConnectResponseEventHandler([In] ValdeTo.eConnectResponse resp, [In] uint sockErr);
    
    /// <summary>
    /// _IPelvetroDisplayCtlEvents_OnErrorEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPelvetroDisplayCtlEvents_OnErrorEventHandler([In] ValdeTo.eErrorCode ei, [In, MarshalAs(UnmanagedType.BStr)] string eErrorMsg, [In] uint nSpecificCode);
    
    /// <summary>
    /// _IPelvetroDisplayCtlEvents_OnStreamSwitchedEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPelvetroDisplayCtlEvents_OnStreamSwitchedEventHandler([In] int camno, [In, ComAliasName("ValdeTo.eStreamType")] ValdeTo.eStreamType newtype);
    
    /// <summary>
    /// _IPelvetroDisplayCtlEvents_OnLButtonDownEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPelvetroDisplayCtlEvents_OnLButtonDownEventHandler([In] uint wparam, [In] uint x, [In] uint y);
    
    /// <summary>
    /// _IPelvetroDisplayCtlEvents_OnLButtonUpEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPelvetroDisplayCtlEvents_OnLButtonUpEventHandler([In] uint wparam, [In] uint x, [In] uint y);
    
    /// <summary>
    /// _IPelvetroDisplayCtlEvents_OnRButtonUpEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPelvetroDisplayCtlEvents_OnRButtonUpEventHandler([In] uint wparam, [In] uint x, [In] uint y);
    
    /// <summary>
    /// _IPelvetroDisplayCtlEvents_OnDisplayErrorEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPelvetroDisplayCtlEvents_OnDisplayErrorEventHandler([In, ComAliasName("ValdeTo.eDisplayErr")] ValdeTo.eDisplayErr err);
    
    /// <summary>
    /// _IPelvetroDisplayCtlEvents_OnMouseMoveEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPelvetroDisplayCtlEvents_OnMouseMoveEventHandler([In] uint wparam, [In] uint x, [In] uint y);
    
    /// <summary>
    /// _IPelvetroDisplayCtlEvents_OnVideoStatusChangeEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPelvetroDisplayCtlEvents_OnVideoStatusChangeEventHandler([In, MarshalAs(UnmanagedType.BStr)] string CamTitle, [In, MarshalAs(UnmanagedType.BStr)] string DataSpeed, [In, MarshalAs(UnmanagedType.BStr)] string date_time, [In, MarshalAs(UnmanagedType.BStr)] string flgs);
    
    /// <summary>
    /// _IPelvetroDisplayCtlEvents_OnATMTextChangeEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPelvetroDisplayCtlEvents_OnATMTextChangeEventHandler([In, MarshalAs(UnmanagedType.BStr)] string CamTitle);
    
    /// <summary>
    /// _IPelvetroDisplayCtlEvents_OnRButtonDownEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPelvetroDisplayCtlEvents_OnRButtonDownEventHandler([In] uint wparam, [In] uint x, [In] uint y);
    
    /// <summary>
    /// _IPelvetroDisplayCtlEvents_OnVideoRecordingStartEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPelvetroDisplayCtlEvents_OnVideoRecordingStartEventHandler();
    
    /// <summary>
    /// _IPelvetroDisplayCtlEvents_OnVideoRecordingStopEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPelvetroDisplayCtlEvents_OnVideoRecordingStopEventHandler();
    
    /// <summary>
    /// eConnectResponse
    /// </summary>
    public enum eConnectResponse {
        
        /// <summary>
        /// eRspConnected is 0, so default(eConnectResponse), an uninitialised field, reads as
        /// connected. Compare against received values, not defaults.
        /// </summary>
        eRspConnected = 0,
        
        eRspSocketConnectFailed = 1,
        
        eRspRejected = 2,
        
        eRspBadPwd = 3,
        
        eRspVidLoss = 4,
        
        eRspMaxStreams = 5,
        
        eRspNoData = 6,
        
        eRspRemoteSocketFailure = 7,
        
        eRspBandwidthExceeded = 8,
    }
    
    /// <summary>
    /// __MIDL___MIDL_itf_PelvetroDisplay_0000_0001
    /// </summary>
    public enum __MIDL___MIDL_itf_PelvetroDisplay_0000_0001 {
        
        /// <summary>
        /// Holds the same values as eStreamType under another name; a value moves between the two
        /// with a cast through int.
        /// </summary>
        eLive = 30,
        
        ePlayback = 11,
        
        eTCPLive = 20,
        
        eTCPPlayback = 21,
        
        eTCPPlaybackReverse = 22,
        
        eTCPLiveReverse = 42,
        
        eTCPSlowLive = 50,
        
        eTCPSlowPlayback = 51,
        
        eTCPSlowLiveReverse = 52,
        
        eTCPSlowPlaybackReverse = 53,
        
        /// <summary>
        /// The only negative member; no member equals 0, so default of this enum has no name.
        /// </summary>
        eStreamTypeInvalid = -1,
    }
    
    /// <summary>
    /// eLogLevel
    /// </summary>
    public enum eLogLevel {
        
        /// <summary>
        /// Values rise from eLogNone at 0 to eLogAll at 4 with no gaps.
        /// </summary>
        eLogNone = 0,
        
        eLogErrors = 1,
        
        eLogWarning = 2,
        
        eLogInfo = 3,
        
        eLogAll = 4,
    }
    
    /// <summary>
    /// __MIDL___MIDL_itf_PelvetroDisplay_0000_0002
    /// </summary>
    public enum __MIDL___MIDL_itf_PelvetroDisplay_0000_0002 {
        
        /// <summary>
        /// Mirrors eLogLevel value for value.
        /// </summary>
        eLogNone = 0,
        
        eLogErrors = 1,
        
        eLogWarning = 2,
        
        eLogInfo = 3,
        
        eLogAll = 4,
    }
    
    /// <summary>
    /// eErrorCode
    /// </summary>
    public enum eErrorCode {
        
        /// <summary>
        /// Numbering starts at 1, so default(eErrorCode) is 0, which no member names, and
        /// Enum.IsDefined returns false for it.
        /// </summary>
        SocketClosed = 1,
        
        ControlStreamFailed = 2,
        
        SwitchStreamFailed = 3,
        
        FileOpenFailed = 4,
    }
    
    /// <summary>
    /// eTextInfo
    /// </summary>
    public enum eTextInfo {
        
        /// <summary>
        /// Six items numbered 0 to 5, with eCameraTitle as the default.
        /// </summary>
        eCameraTitle = 0,
        
        eResolution = 1,
        
        eFrameRate = 2,
        
        eBitRate = 3,
        
        eFlags = 4,
        
        eDateTime = 5,
    }
    
    /// <summary>
    /// __MIDL___MIDL_itf_PelvetroDisplay_0000_0003
    /// </summary>
    public enum __MIDL___MIDL_itf_PelvetroDisplay_0000_0003 {
        
        /// <summary>
        /// Mirrors eTextInfo value for value.
        /// </summary>
        eCameraTitle = 0,
        
        eResolution = 1,
        
        eFrameRate = 2,
        
        eBitRate = 3,
        
        eFlags = 4,
        
        eDateTime = 5,
    }
    
    /// <summary>
    /// eTextDisplay
    /// </summary>
    public enum eTextDisplay {
        
        /// <summary>
        /// eHide is 0, so a zeroed eTextDisplay means hide.
        /// </summary>
        eHide = 0,
        
        eShow = 1,
    }
    
    /// <summary>
    /// __MIDL___MIDL_itf_PelvetroDisplay_0000_0004
    /// </summary>
    public enum __MIDL___MIDL_itf_PelvetroDisplay_0000_0004 {
        
        /// <summary>
        /// Mirrors eTextDisplay value for value.
        /// </summary>
        eHide = 0,
        
        eShow = 1,
    }
    
    /// <summary>
    /// eTextAlign
    /// </summary>
    public enum eTextAlign {
        
        /// <summary>
        /// Only 0, 2 and 6 are named, so values such as 1 or 3 cast from integers match no member;
        /// the default is eAlignLeft.
        /// </summary>
        eAlignLeft = 0,
        
        eAlignRight = 2,
        
        eAlignCenter = 6,
    }
    
    /// <summary>
    /// __MIDL___MIDL_itf_PelvetroDisplay_0000_0005
    /// </summary>
    public enum __MIDL___MIDL_itf_PelvetroDisplay_0000_0005 {
        
        /// <summary>
        /// Mirrors eTextAlign value for value.
        /// </summary>
        eAlignLeft = 0,
        
        eAlignRight = 2,
        
        eAlignCenter = 6,
    }
    
    /// <summary>
    /// eDisplayErr
    /// </summary>
    public enum eDisplayErr {
        
        /// <summary>
        /// Zero is eDisplayErr_DirectX, so a zeroed field reads as a real error kind rather than as
        /// no error.
        /// </summary>
        eDisplayErr_DirectX = 0,
        
        eDisplayErr_GDI = 1,
        
        eDisplayErr_Unknown = 2,
        
        eDisplayErr_DecoderNotFound = 3,
    }
    
    /// <summary>
    /// __MIDL___MIDL_itf_PelvetroDisplay_0000_0006
    /// </summary>
    public enum __MIDL___MIDL_itf_PelvetroDisplay_0000_0006 {
        
        /// <summary>
        /// Mirrors eDisplayErr value for value.
        /// </summary>
        eDisplayErr_DirectX = 0,
        
        eDisplayErr_GDI = 1,
        
        eDisplayErr_Unknown = 2,
        
        eDisplayErr_DecoderNotFound = 3,
    }
    
    /// <summary>
    /// eStreamType
    /// </summary>
    public enum eStreamType {
        
        /// <summary>
        /// This is the enum the class methods and the events use. No member is 0, so
        /// default(eStreamType) names no stream; assign eStreamTypeInvalid explicitly when a "none"
        /// value is needed.
        /// </summary>
        eLive = 30,
        
        ePlayback = 11,
        
        eTCPLive = 20,
        
        eTCPPlayback = 21,
        
        eTCPPlaybackReverse = 22,
        
        eTCPLiveReverse = 42,
        
        eTCPSlowLive = 50,
        
        eTCPSlowPlayback = 51,
        
        eTCPSlowLiveReverse = 52,
        
        eTCPSlowPlaybackReverse = 53,
        
        eStreamTypeInvalid = -1,
    }
}
