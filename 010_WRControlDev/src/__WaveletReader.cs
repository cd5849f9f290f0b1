/*
 * Declares a COM dispatch interface of callbacks, each identified by a dispatch number, and then
 * delegate types that copy the parameter lists of some of those callbacks. The component invokes a
 * callback by its DispId, and the runtime marshals the BSTR, SAFEARRAY, VARIANT and scalar
 * arguments into the managed parameters. Every parameter is passed by reference in both
 * directions, so a handler's changes to an argument are marshaled back to the caller. Each
 * delegate has the same parameters and marshaling attributes as the interface member of the same
 * name.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace WRControlDev
{
	/// <summary>
	/// The GUID names this dispinterface to COM and must equal the interface identifier the
	/// component uses. With ComImport the runtime provides no managed implementation. The type
	/// library flags mark the interface hidden, non-extensible and dispatchable, and
	/// InterfaceIsIDispatch routes calls through IDispatch rather than a vtable.
	/// </summary>
	[Guid("E50B7538-68A8-4B53-B58A-4BD86D33E8F1")]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComImport]
	public interface __WaveletReader
	{
		/// <summary>
		/// The dispatch number, not the method name or its declaration order, selects the member
		/// that is invoked, so each DispId must stay equal to the number the component fires.
		/// PreserveSig with InternalCall leaves every member without a managed body. This member
		/// takes the same arguments as DNWaveletInfo at DispId 29, plus a trailing AudioValue
		/// array.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void DNWaveletInfoex([In][Out] ref Array WaveletData, [In][Out] ref short CameraNumber, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string CameraTitle, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string ATMTextString, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string TimeStamp, [In][Out] ref short VideoStandard, [In][Out] ref short Flags, [In][Out] ref int BlockNumber, [In][Out] ref short FieldNumber, [In][Out] ref Array AudioValue);
		[DispId(2)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void DNSearchEvent([In][Out] ref Array SearchValue, [In][Out] ref short RecordCount, [In][Out] ref bool HasError, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string Error);
		[DispId(3)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void AudioRawData([In][Out] ref Array AudioRawData, [In][Out] ref short CameraNumber);
		/// <summary>
		/// The SAFEARRAY is declared with VT_RECORD elements of type MINIHEADER_DATA, so each
		/// element is converted through that structure's layout. That structure must stay
		/// compatible with the record the component stores in the array. The error flag and error
		/// text arrive in the same call as the array.
		/// </summary>
		[DispId(4)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void RecordsummaryEvent([In][Out][MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(MINIHEADER_DATA))] ref Array Miniheaders, [In][Out] ref bool HasError, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string Error);
		/// <summary>
		/// Uses the same record-array marshaling as RecordsummaryEvent, with Volume_Info as the
		/// element structure.
		/// </summary>
		[DispId(5)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void VolumeInfoEvent([In][Out][MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(Volume_Info))] ref Array VolumeInfo, [In][Out] ref bool HasError, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string Error);
		[DispId(6)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void ClipRecieved([In][Out] ref int ClipNumber, [In][Out] ref Array data, [In][Out] ref bool IsCompleted, [In][Out] ref bool HasError, [In][Out] ref short ErrorCode);
		[DispId(7)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void StopClipDownLoad([In][Out][MarshalAs(UnmanagedType.BStr)] ref string Message, [In][Out] ref short clipDownloadErrorCode);
		/// <summary>
		/// MarshalAs Struct passes data as a VARIANT, so the managed object holds whatever type the
		/// component stores in it. DNMenuBlock at DispId 9 receives its data typed as a SAFEARRAY
		/// instead. The same split between VARIANT and array separates WaveletInfo from
		/// DNWaveletInfo, and StatusInfo from DNStatusInfo.
		/// </summary>
		[DispId(8)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void MenuBlock([In][Out][MarshalAs(UnmanagedType.Struct)] ref object data);
		[DispId(9)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void DNMenuBlock([In][Out] ref Array data);
		[DispId(10)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void GenericStringDataCommand([In][Out] ref short Command, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string str, [In][Out] ref int val1, [In][Out] ref int val2, [In][Out] ref int val3);
		[DispId(11)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void GenericStringCommand([In][Out] ref short Command, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string str);
		[DispId(12)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void GenericCommand([In][Out] ref short Command);
		[DispId(13)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void New2MBBlockLoaded([In][Out] ref int Value, [In][Out] ref int min, [In][Out] ref int max);
		[DispId(14)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void UserClickedControl([In][Out] ref short Button, [In][Out] ref short Shift, [In][Out] ref float x, [In][Out] ref float y);
		[DispId(15)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void DisplayMessage([In][Out][MarshalAs(UnmanagedType.BStr)] ref string Message);
		[DispId(16)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void Disconnected([In][Out] ref short codeType, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string unitIDAddress);
		[DispId(17)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void DisplayLED([In][Out] ref bool STATE);
		/// <summary>
		/// ChangedSize, Click and DblClick take no arguments, so nothing is marshaled in either
		/// direction when they fire.
		/// </summary>
		[DispId(18)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void ChangedSize();
		[DispId(19)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void Click();
		[DispId(20)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void DblClick();
		[DispId(21)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void KeyDown([In][Out] ref short KeyCode, [In][Out] ref short Shift);
		[DispId(22)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void KeyPress([In][Out] ref short KeyAscii);
		[DispId(23)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void KeyUp([In][Out] ref short KeyCode, [In][Out] ref short Shift);
		[DispId(24)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void MouseDown([In][Out] ref short Button, [In][Out] ref short Shift, [In][Out] ref float x, [In][Out] ref float y);
		[DispId(25)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void MouseMove([In][Out] ref short Button, [In][Out] ref short Shift, [In][Out] ref float x, [In][Out] ref float y);
		[DispId(26)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void MouseUp([In][Out] ref short Button, [In][Out] ref short Shift, [In][Out] ref float x, [In][Out] ref float y);
		[DispId(27)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void UpLoadDataBlk([In][Out] ref short cmdtype, [In][Out] ref Array BlkData);
		/// <summary>
		/// WaveletData is a VARIANT here, while DNWaveletInfo at DispId 29 declares the same
		/// parameter list with WaveletData typed as an Array. In both members the three string
		/// arguments are BSTRs, converted to and from managed strings on each call.
		/// </summary>
		[DispId(28)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void WaveletInfo([In][Out][MarshalAs(UnmanagedType.Struct)] ref object WaveletData, [In][Out] ref short CameraNumber, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string CameraTitle, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string ATMTextString, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string TimeStamp, [In][Out] ref short VideoStandard, [In][Out] ref short Flags, [In][Out] ref int BlockNumber, [In][Out] ref short FieldNumber);
		[DispId(29)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void DNWaveletInfo([In][Out] ref Array WaveletData, [In][Out] ref short CameraNumber, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string CameraTitle, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string ATMTextString, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string TimeStamp, [In][Out] ref short VideoStandard, [In][Out] ref short Flags, [In][Out] ref int BlockNumber, [In][Out] ref short FieldNumber);
		[DispId(30)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void MVDate([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strdate);
		[DispId(31)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void RecordingStopped([In][Out] ref int NumberOfRecordedImages);
		/// <summary>
		/// The begin and end moments arrive as six separate short fields each, hours through year,
		/// alongside two int counts, for fourteen by-reference arguments in all. The interface
		/// applies no range checks to any of these fields.
		/// </summary>
		[DispId(32)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void Recorded60DBlock([In][Out] ref int BlockCount, [In][Out] ref int Total, [In][Out] ref short BeginHours, [In][Out] ref short BeginMinutes, [In][Out] ref short BeginSeconds, [In][Out] ref short BeginDay, [In][Out] ref short BeginMonth, [In][Out] ref short BeginYear, [In][Out] ref short EndHours, [In][Out] ref short EndMinutes, [In][Out] ref short EndSeconds, [In][Out] ref short EndDay, [In][Out] ref short EndMonth, [In][Out] ref short EndYear);
		[DispId(33)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void RecordingStopped60D([In][Out] ref int NumberOfRecordedBlocks);
		[DispId(34)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void RecordingError([In][Out] ref short Number, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string Message);
		/// <summary>
		/// RawData is a VARIANT here and a SAFEARRAY in DNStatusInfo at DispId 36, which otherwise
		/// has the same BSTR status string.
		/// </summary>
		[DispId(35)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void StatusInfo([In][Out][MarshalAs(UnmanagedType.BStr)] ref string statusstr, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object RawData);
		[DispId(36)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void DNStatusInfo([In][Out][MarshalAs(UnmanagedType.BStr)] ref string statusstr, [In][Out] ref Array RawData);
		[DispId(37)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void GenericError([In][Out] ref int code, [In][Out] ref int data, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string Message);
		[DispId(38)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void DiskDiagnosticsInfo([In][Out][MarshalAs(UnmanagedType.BStr)] ref string diagnostics, [In][Out] ref Array RawData);
	}
	/// <summary>
	/// The delegates are hidden from COM and copy the parameter lists of the interface members they
	/// are named after, argument for argument. They keep [In][Out] ref on every parameter, so a
	/// handler invoked through one can still write values back.
	/// </summary>
	[ComVisible(false)]
	public delegate void __WaveletReader_AudioRawDataEventHandler([In][Out] ref Array AudioRawData, [In][Out] ref short CameraNumber);
	[ComVisible(false)]
	public delegate void __WaveletReader_ChangedSizeEventHandler();
	[ComVisible(false)]
	public delegate void __WaveletReader_ClickEventHandler();
	/// <summary>
	/// Like its interface counterpart at DispId 6, this delegate delivers the clip number, data
	/// array, completion flag and error values together, so a single handler invocation sees all of
	/// them.
	/// </summary>
	[ComVisible(false)]
	public delegate void __WaveletReader_ClipRecievedEventHandler([In][Out] ref int ClipNumber, [In][Out] ref Array data, [In][Out] ref bool IsCompleted, [In][Out] ref bool HasError, [In][Out] ref short ErrorCode);
	[ComVisible(false)]
	public delegate void __WaveletReader_DNMenuBlockEventHandler([In][Out] ref Array data);
	/// <summary>
	/// The Error parameter keeps its BStr marshaling attribute, as in DNSearchEvent, so a call
	/// through this delegate converts the error string the same way as the interface member.
	/// </summary>
	[ComVisible(false)]
	public delegate void __WaveletReader_DNSearchEventEventHandler([In][Out] ref Array SearchValue, [In][Out] ref short RecordCount, [In][Out] ref bool HasError, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string Error);
	[ComVisible(false)]
	public delegate void __WaveletReader_DblClickEventHandler();
}
