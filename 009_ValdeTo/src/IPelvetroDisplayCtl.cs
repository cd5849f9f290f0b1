namespace ValdeTo {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The runtime binds this interface to the native control by the GUID above. Its members have
    /// no managed bodies, so every call goes straight to the COM object. Declaration order sets the
    /// vtable slot of each member, so inserting, removing or reordering members sends calls to the
    /// wrong native method. Every DispId must also stay equal to the id in the control's type
    /// library, or late-bound calls reach the wrong member or fail.
    /// </summary>
    [ComImport()]
    [GuidAttribute("9AB811BD-1954-4E28-B18B-DADAC49E82F8")]
    [TypeLibTypeAttribute(((short)(4288)))]
    public interface IPelvetroDisplayCtl {
        
        /// <summary>
        /// -523 is the standard dispatch id for a stock Picture property. The let_ name marks a
        /// property setter that assigns an object reference rather than a value, so the control
        /// receives the IPictureDisp object itself. Keeping the member here holds its vtable slot,
        /// so the members after it stay in place even when nothing sets a picture.
        /// </summary>
        [DispId(-523)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        [TypeLibFunc((short)12)]
        void let_Picture([In] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IPictureDisp")]  stdole.IPictureDisp ppPicture);
        
        /// <summary>
        /// -512 is the standard dispatch id for a stock Font property. Like the picture setter, it
        /// passes the IFontDisp object by reference instead of copying a value.
        /// </summary>
        [DispId(-512)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        [TypeLibFunc((short)12)]
        void let_Font([In] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")]  stdole.IFontDisp ppFont);
        
        // 
        // Represents the IDL method Connect:	[id(0x00000001)] void(in BSTR strIPAddress, in USHORT nPort, in USHORT localPort, in BSTR strStreaminIP, in eStreamType strmtype, in BSTR strpwd)
        // 
        
        [DispId(1)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Connect([In] [MarshalAs(UnmanagedType.BStr)] string strIPAddress, [In] ushort nPort, [In] ushort localPort, [In] [MarshalAs(UnmanagedType.BStr)] string strStreaminIP, [In] [ComAliasName("ValdeTo.eStreamType")] eStreamType strmtype, [In] [MarshalAs(UnmanagedType.BStr)] string strpwd);
        
        // 
        // Represents the IDL method ConnectToStream:	[id(0x00000002)] void(in BSTR strIPAddress, in USHORT nPort, in USHORT localPort, in BSTR strStreaminIP, in eStreamType strmtype, in BSTR strpwd, in BYTE streamNo)
        // 
        
        [DispId(2)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ConnectToStream([In] [MarshalAs(UnmanagedType.BStr)] string strIPAddress, [In] ushort nPort, [In] ushort localPort, [In] [MarshalAs(UnmanagedType.BStr)] string strStreaminIP, [In] [ComAliasName("ValdeTo.eStreamType")] eStreamType strmtype, [In] [MarshalAs(UnmanagedType.BStr)] string strpwd, [In] byte streamNo);
        
        // 
        // Represents the IDL method Disconnect:	[id(0x00000003)] void()
        // 
        
        [DispId(3)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Disconnect();
        
        // 
        // Represents the IDL method InitFile:	[id(0x00000004)] void(in BSTR filename, in BSTR strURL)
        // 
        
        [DispId(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void InitFile([In] [MarshalAs(UnmanagedType.BStr)] string filename, [In] [MarshalAs(UnmanagedType.BStr)] string strURL);
        
        // 
        // Represents the IDL method StartMulticastReceive:	[id(0x00000005)] void(in BSTR mcastip, in USHORT mcastport, in BSTR localip, in BSTR unitip, in USHORT rport)
        // 
        
        [DispId(5)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void StartMulticastReceive([In] [MarshalAs(UnmanagedType.BStr)] string mcastip, [In] ushort mcastport, [In] [MarshalAs(UnmanagedType.BStr)] string localip, [In] [MarshalAs(UnmanagedType.BStr)] string unitip, [In] ushort rport);
        
        // 
        // Represents the IDL method Play:	[id(0x00000006)] void(in ULONG starttime)
        // 
        
        [DispId(6)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Play([In] uint starttime);
        
        // 
        // Represents the IDL method Stop:	[id(0x00000007)] void()
        // 
        
        [DispId(7)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Stop();
        
        // 
        // Represents the IDL method Pause:	[id(0x00000008)] void()
        // 
        
        [DispId(8)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Pause();
        
        // 
        // Represents the IDL method SingleStepBackward:	[id(0x00000009)] void(in ULONG speed, in ULONG starttime)
        // 
        
        [DispId(9)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SingleStepBackward([In] uint speed, [In] uint starttime);
        
        // 
        // Represents the IDL method Rewind:	[id(0x0000000a)] void(in ULONG speed, in ULONG starttime)
        // 
        
        [DispId(10)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Rewind([In] uint speed, [In] uint starttime);
        
        // 
        // Represents the IDL method FastForward:	[id(0x0000000b)] void(in ULONG speed, in ULONG starttime)
        // 
        
        [DispId(11)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void FastForward([In] uint speed, [In] uint starttime);
        
        // 
        // Represents the IDL method SingleStepForward:	[id(0x0000000c)] void(in ULONG speed, in ULONG starttime)
        // 
        
        [DispId(12)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SingleStepForward([In] uint speed, [In] uint starttime);
        
        // 
        // Represents the IDL method SwitchMode:	[id(0x0000000d)] void(in eStreamType imode)
        // 
        
        [DispId(13)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SwitchMode([In] [ComAliasName("ValdeTo.eStreamType")] eStreamType imode);
        
        // 
        // Represents the IDL method SwitchStream:	[id(0x0000000e)] void(in LONG streamNo)
        // 
        
        [DispId(14)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SwitchStream([In] int streamNo);
        
        // 
        // Represents the IDL method TakeIVideoInputInterface:	[id(0x0000000f)] void(in IUnknown* pUnk)
        // 
        
        [DispId(15)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void TakeIVideoInputInterface([In] [MarshalAs(UnmanagedType.IUnknown)] object pUnk);
        
        // 
        // Represents the IDL method SetTraceLevel:	[id(0x00000011)] void(in eLogLevel ctltrace, in eLogLevel CITrace, in eLogLevel PCTrace, in eLogLevel OSDTrace)
        // 
        
        [DispId(17)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetTraceLevel([In] [ComAliasName("ValdeTo.eLogLevel")] eLogLevel ctltrace, [In] [ComAliasName("ValdeTo.eLogLevel")] eLogLevel CITrace, [In] [ComAliasName("ValdeTo.eLogLevel")] eLogLevel PCTrace, [In] [ComAliasName("ValdeTo.eLogLevel")] eLogLevel OSDTrace);
        
        // 
        // Represents the IDL method EnableAudio:	[id(0x00000012)] void(in VARIANT_BOOL bAudio)
        // 
        
        [DispId(18)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void EnableAudio([In] bool bAudio);
        
        // 
        // Represents the IDL method EnableRenderer:	[id(0x00000013)] void(in VARIANT_BOOL bUseRenderer)
        // 
        
        [DispId(19)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void EnableRenderer([In] bool bUseRenderer);
        
        // 
        // Represents the IDL method UseGDIMode:	[id(0x00000014)] void()
        // 
        
        [DispId(20)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void UseGDIMode();
        
        // 
        // Represents the IDL method GetBitmapAsVariant:	[id(0x00000015)] void([out] VARIANT* pVar)
        // 
        
        [DispId(21)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetBitmapAsVariant([MarshalAs(UnmanagedType.Struct)] out object pVar);
        
        // 
        // Represents the IDL method GetVideoCardInfo:	[id(0x00000016)] void(in BSTR strin, [out] BSTR* strout)
        // 
        
        [DispId(22)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetVideoCardInfo([In] [MarshalAs(UnmanagedType.BStr)] string strin, [Out] [MarshalAs(UnmanagedType.BStr)] out string strout);
        
        // 
        // Represents the IDL method EnableAVSync:	[id(0x00000017)] void(in VARIANT_BOOL bAVSync)
        // 
        
        [DispId(23)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void EnableAVSync([In] bool bAVSync);
        
        // 
        // Represents the IDL method ShowMs:	[id(0x00000018)] void(in VARIANT_BOOL bShow)
        // 
        
        [DispId(24)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ShowMs([In] bool bShow);
        
        // 
        // Represents the IDL method ShowMotionGrid:	[id(0x0000001a)] void(in BSTR strGrid)
        // 
        
        [DispId(26)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ShowMotionGrid([In] [MarshalAs(UnmanagedType.BStr)] string strGrid);
        
        // 
        // Represents the IDL method GetMotionGrid:	[id(0x0000001b)] BSTR()
        // 
        
        [DispId(27)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return : MarshalAsAttribute(UnmanagedType.BStr)]
        string GetMotionGrid();
        
        // 
        // Represents the IDL method ClearMotionGrid:	[id(0x0000001c)] void()
        // 
        
        [DispId(28)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ClearMotionGrid();
        
        // 
        // Represents the IDL method SetFullScreenMode:	[id(0x0000001d)] void(in VARIANT_BOOL bFS)
        // 
        
        [DispId(29)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetFullScreenMode([In] bool bFS);
        
        // 
        // Represents the IDL method EnableOSD:	[id(0x0000001e)] void(in VARIANT_BOOL bOSD)
        // 
        
        [DispId(30)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void EnableOSD([In] bool bOSD);
        
        // 
        // Represents the IDL method EnablePixelShader:	[id(0x0000001f)] void(in VARIANT_BOOL bPixelShader)
        // 
        
        [DispId(31)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void EnablePixelShader([In] bool bPixelShader);
        
        // 
        // Represents the IDL method SetTextInfo:	[id(0x00000020)] void(in eTextInfo __MIDL___MIDL_itf_valdeto_0000_0000_0011, in eTextDisplay __MIDL___MIDL_itf_valdeto_0000_0000_0012)
        // 
        
        [DispId(32)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetTextInfo([In] [ComAliasName("ValdeTo.eTextInfo")] eTextInfo __MIDL_0011, [In] [ComAliasName("ValdeTo.eTextDisplay")] eTextDisplay __MIDL_0012);
        
        // 
        // Represents the IDL method SetTextInfoAt:	[id(0x00000021)] void(in eTextInfo __MIDL___MIDL_itf_valdeto_0000_0000_0013, in eTextDisplay __MIDL___MIDL_itf_valdeto_0000_0000_0014, in DOUBLE percentxval, in DOUBLE percentyval, in eTextAlign talign)
        // 
        
        [DispId(33)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetTextInfoAt([In] [ComAliasName("ValdeTo.eTextInfo")] eTextInfo __MIDL_0013, [In] [ComAliasName("ValdeTo.eTextDisplay")] eTextDisplay __MIDL_0014, [In] double percentxval, [In] double percentyval, [In] [ComAliasName("ValdeTo.eTextAlign")] eTextAlign talign);
        
        // 
        // Represents the IDL method SetDeviceListenPort:	[id(0x00000022)] void(in USHORT remoteport)
        // 
        
        [DispId(34)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetDeviceListenPort([In] ushort remoteport);
        
        // 
        // Represents the IDL method GetZoom:	[id(0x00000023)] void([out] DOUBLE* dleft, [out] DOUBLE* dright, [out] DOUBLE* dtop, [out] DOUBLE* dbottom)
        // 
        
        [DispId(35)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetZoom(out double dleft, out double dright, out double dtop, out double dbottom);
        
        // 
        // Represents the IDL method SetZoom:	[id(0x00000024)] void(in DOUBLE dleft, in DOUBLE dright, in DOUBLE dtop, in DOUBLE dbottom)
        // 
        
        [DispId(36)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetZoom([In] double dleft, [In] double dright, [In] double dtop, [In] double dbottom);
        
        // 
        // Represents the IDL method GetPlaybackTimes:	[id(0x00000026)] void([in,out] DATE* dtStart, [in,out] DATE* dtEnd)
        // 
        
        [DispId(38)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetPlaybackTimes([In] [Out] ref DateTime dtStart, [In] [Out] ref DateTime dtEnd);
        
        /// <summary>
        /// Unlike its neighbours, this member carries no IDL line, so the only rule shown for it is
        /// DispId 39, which must stay in step with the type library. The frame goes across as a
        /// System.Array, which default COM interop marshals as a SAFEARRAY. Its element type and
        /// layout must therefore match what the native side reads.
        /// </summary>
        [DispId(39)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void DisplaySnapshot([In] Array InpFrame, [In] ushort Flg);
        
        // 
        // Represents the IDL method GetCameraList:	[id(0x00000029)] void([out] VARIANT* pVar)
        // 
        
        [DispId(41)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetCameraList([MarshalAs(UnmanagedType.Struct)] out object pVar);
        
        // 
        // Represents the IDL method SetCameraIndex:	[id(0x0000002a)] void(in USHORT cam_index)
        // 
        
        [DispId(42)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetCameraIndex([In] ushort cam_index);
        
        // 
        // Represents the IDL method EnableVideoStatusTimer:	[id(0x0000002b)] void(in VARIANT_BOOL Flg, in USHORT time_interval)
        // 
        
        [DispId(43)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void EnableVideoStatusTimer([In] bool Flg, [In] ushort time_interval);
        
        // 
        // Represents the IDL method StartRecording:	[id(0x0000002c)] void(in BSTR filename, in VARIANT_BOOL bRaw)
        // 
        
        [DispId(44)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void StartRecording([In] [MarshalAs(UnmanagedType.BStr)] string filename, bool bRaw);
        
        // 
        // Represents the IDL method StopRecording:	[id(0x0000002d)] void()
        // 
        
        [DispId(45)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void StopRecording();
        
        // 
        // Represents the IDL method ScheduleRecording:	[id(0x0000002e)] void(in BSTR filename, in DATE start_time, in DATE end_time, in VARIANT_BOOL bRaw)
        // 
        
        [DispId(46)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ScheduleRecording([In] [MarshalAs(UnmanagedType.BStr)] string filename, [In] System.DateTime start_time, [In] System.DateTime end_time, [In] bool bRaw);
    }
}
