/*
 * Delegate types whose signatures mirror the methods of a COM source interface, so that managed
 * handlers can be attached to its events. Every parameter is passed by ref with In and Out, so
 * values reach the handler and any change it makes is marshaled back to the caller. Strings cross
 * as BSTRs, Array parameters as SAFEARRAYs, and object parameters marked Struct as VARIANTs.
 */
using System;
using System.Runtime.InteropServices;

namespace WRControlDev
{
    // The rest of the source interface's delegates, each with the signature of its method.
    public delegate void __WaveletReader_DNStatusInfoEventHandler([In][Out][MarshalAs(UnmanagedType.BStr)] ref string statusstr, [In][Out] ref Array RawData);
    /// <summary>
    /// Takes the same parameters as the WaveletInfo delegate below, except that WaveletData is a
    /// SAFEARRAY here rather than a VARIANT.
    /// </summary>
    public delegate void __WaveletReader_DNWaveletInfoEventHandler([In][Out] ref Array WaveletData, [In][Out] ref short CameraNumber, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string CameraTitle, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string ATMTextString, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string TimeStamp, [In][Out] ref short VideoStandard, [In][Out] ref short Flags, [In][Out] ref int BlockNumber, [In][Out] ref short FieldNumber);
    /// <summary>
    /// The ex form adds AudioValue, a second SAFEARRAY, after the nine parameters of the DN wavelet
    /// delegate, so a handler written for one cannot be attached to the other's event.
    /// </summary>
    public delegate void __WaveletReader_DNWaveletInfoexEventHandler([In][Out] ref Array WaveletData, [In][Out] ref short CameraNumber, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string CameraTitle, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string ATMTextString, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string TimeStamp, [In][Out] ref short VideoStandard, [In][Out] ref short Flags, [In][Out] ref int BlockNumber, [In][Out] ref short FieldNumber, [In][Out] ref Array AudioValue);
    public delegate void __WaveletReader_DisconnectedEventHandler([In][Out] ref short codeType, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string unitIDAddress);
    public delegate void __WaveletReader_DiskDiagnosticsInfoEventHandler([In][Out][MarshalAs(UnmanagedType.BStr)] ref string diagnostics, [In][Out] ref Array RawData);
    public delegate void __WaveletReader_DisplayMessageEventHandler([In][Out][MarshalAs(UnmanagedType.BStr)] ref string Message);
    public delegate void __WaveletReader_GenericErrorEventHandler([In][Out] ref int code, [In][Out] ref int data, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string Message);
    public delegate void __WaveletReader_GenericStringCommandEventHandler([In][Out] ref short Command, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string str);
    public delegate void __WaveletReader_MVDateEventHandler([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strdate);
    /// <summary>
    /// The menu block arrives as a VARIANT held in an object, so the handler has to test which type
    /// it holds before using it.
    /// </summary>
    public delegate void __WaveletReader_MenuBlockEventHandler([In][Out][MarshalAs(UnmanagedType.Struct)] ref object data);
    public delegate void __WaveletReader_RecordingErrorEventHandler([In][Out] ref short Number, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string Message);
    /// <summary>
    /// Miniheaders is a SAFEARRAY of MINIHEADER_DATA records, typed through the user-defined
    /// subtype; HasError and Error arrive with it in the same call.
    /// </summary>
    public delegate void __WaveletReader_RecordsummaryEventEventHandler([In][Out][MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(MINIHEADER_DATA))] ref Array Miniheaders, [In][Out] ref bool HasError, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string Error);
    /// <summary>
    /// Unlike the DN status delegate above, the raw data comes as a VARIANT rather than a
    /// SAFEARRAY.
    /// </summary>
    public delegate void __WaveletReader_StatusInfoEventHandler([In][Out][MarshalAs(UnmanagedType.BStr)] ref string statusstr, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object RawData);
    public delegate void __WaveletReader_StopClipDownLoadEventHandler([In][Out][MarshalAs(UnmanagedType.BStr)] ref string Message, [In][Out] ref short clipDownloadErrorCode);
    /// <summary>
    /// Same shape as the record summary delegate, with the records typed as Volume_Info.
    /// </summary>
    public delegate void __WaveletReader_VolumeInfoEventEventHandler([In][Out][MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(Volume_Info))] ref Array VolumeInfo, [In][Out] ref bool HasError, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string Error);
    public delegate void __WaveletReader_WaveletInfoEventHandler([In][Out][MarshalAs(UnmanagedType.Struct)] ref object WaveletData, [In][Out] ref short CameraNumber, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string CameraTitle, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string ATMTextString, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string TimeStamp, [In][Out] ref short VideoStandard, [In][Out] ref short Flags, [In][Out] ref int BlockNumber, [In][Out] ref short FieldNumber);
}
