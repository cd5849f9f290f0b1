/*
 * Declares the managed view of a COM dual interface so .NET code can call into an existing reader
 * component. Each member maps to one COM method identified by a dispatch ID. Strings are marshaled
 * as BSTRs, object parameters and results as VARIANTs, and Array parameters as SAFEARRAYs. Nothing
 * here has a body: the runtime builds a wrapper that forwards each call to a COM object obtained
 * elsewhere. Most parameters are passed by reference in both directions, so the component may
 * overwrite the caller's variables.
 */
namespace WRControlDev
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The GUID must equal the interface ID the component implements, or casting a COM object to
    /// this interface fails with an InvalidCastException. FDual and FDispatchable record that the
    /// interface is reachable both through its vtable and through IDispatch by the DispId values
    /// below.
    /// </summary>
    [Guid("48A9E656-3E63-4DEF-B61A-5CA4AEEEF458"), TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface _WaveletReader
    {
        /// <summary>
        /// ComImport interfaces default to dual, so early-bound calls use each member's slot
        /// position while late-bound calls use its DispId. Members must therefore stay in exactly
        /// this order, with none inserted, removed or reordered, and every DispId must keep
        /// matching the component.
        /// </summary>
        [DispId(0x6003053e)]
        void EraseBorder();
        [DispId(0x6003053f)]
        short OpenFile([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Filename);
        [DispId(0x60030557)]
        short Pause();
        [DispId(0x60030566)]
        int Find_Wavelet_At_TimeStamp([In, Out] ref int CameraMask, [In, Out] ref int Reset, [In, Out] ref short Hours, [In, Out] ref short Minutes, [In, Out] ref short Seconds, [In, Out] ref short Day, [In, Out] ref short Month, [In, Out] ref short Year);
        [DispId(0x6003057a)]
        int Custom([In, Out] ref short Command, [In, Out] ref int param1, [In, Out] ref int param2);
        [DispId(0x60030582)]
        int CustomWithString([In, Out] ref short Command, [In, Out] ref int param1, [In, Out] ref int param2, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string str);
        [DispId(0x60030586)]
        short Connect([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Host, [In, Out] ref int RemotePort);
        [DispId(0x60030589)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Search_Get_Result([In, Out] ref short Number);
        [DispId(0x6003058a)]
        void SendDataBlk([In, Out] ref short cmdtype, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object bvar);
        [DispId(0x6003058e)]
        void SaveFile([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Filename);
        [DispId(0x6003058f)]
        void Play();
        [DispId(0x60030590)]
        void AjustPalybackspeed();
        [DispId(0x60030591)]
        void Reverse_Play();
        [DispId(0x60030592)]
        void Fast_Forward();
        [DispId(0x60030593)]
        void Rewind();
        [DispId(0x60030594)]
        void Disconnect();
        [DispId(0x60030595)]
        void Field_Advance();
        [DispId(0x60030596)]
        void Field_Reverse();
        [DispId(0x60030599)]
        void Stop_Play();
        [DispId(0x6003059a)]
        void Set_Access_Level([In, Out] ref int level);
        [DispId(0x6003059b)]
        void Set_Play_Position([In, Out] ref int Value_Between_0_and_65535);
        [DispId(0x6003059c)]
        void Start_Alarm_Search();
        [DispId(0x6003059d)]
        void Start_Event_Search();
        [DispId(0x6003059e)]
        void Start_Text_Search();
        [DispId(0x6003059f)]
        void Search_Begin_Time([In, Out] ref short Hours, [In, Out] ref short Minutes, [In, Out] ref short Seconds, [In, Out] ref short Day, [In, Out] ref short Month, [In, Out] ref short Year);
        [DispId(0x600305a0)]
        void Search_End_Time([In, Out] ref short Hours, [In, Out] ref short Minutes, [In, Out] ref short Seconds, [In, Out] ref short Day, [In, Out] ref short Month, [In, Out] ref short Year);
        [DispId(0x600305a1)]
        void Search_Go_To_Result_Number([In, Out] ref int Number);
        [DispId(0x600305a2)]
        void Search_For_More_Results();
        [DispId(0x600305a3)]
        void Enter_Live_Look_In_Mode();
        [DispId(0x600305a4)]
        void Enter_Playback_Mode();
        [DispId(0x600305a5)]
        void Print_Image();
        [DispId(0x600305a6)]
        void DownloadClip([In] int BlockNumber);
        [DispId(0x600305a7)]
        void FileHeaderStructure();
        [DispId(0x600305a8)]
        bool SaveClipsToFile([In, Out] ref Array ClipIndex, [In, MarshalAs(UnmanagedType.BStr)] string FilePathValue, [In] bool Overwrite, [In] bool ExAudio, [In] bool EventRaise);
        [DispId(0x600305a9)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ProcessClipDownload([In, Out] ref short indexing);
        [DispId(0x600305aa)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SetSliderSpeedValue([In, Out] ref int Speed);
        [DispId(0x600305ab)]
        void Request_Record_Summary([In] int VolumeNumber);
        [DispId(0x600305ac)]
        void StopClipDownLoad();
        [DispId(0x600305ad)]
        void Request_Volume_Info();
        [DispId(0x600305ae)]
        void SET_IMAGE_QUALITY([In, Out] ref int Quality, [In, Out] ref int BW);
        [DispId(0x600305af)]
        void Send_Key_Code([In, Out] ref short Key);
        [DispId(0x600305b0)]
        void Send_ATM_Text([In, Out] ref short Camera, [In, Out] ref short EventCode, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string text);
        [DispId(0x600305b2)]
        void Set_Password([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Password);
        [DispId(0x600305b3)]
        int CustomWithVariant([In, Out] ref short Command, [In, Out] ref int param1, [In, Out] ref int param2, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object data);
        [DispId(0x600305c2)]
        void Send_PTZ_Command([In, Out] ref short ButtonState, [In, Out] ref short CommandType, [In, Out] ref short Number);
        [DispId(0x600305c3)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object CustomWithManyStrings([In, Out] ref int MessageType, [In, Out] ref int p1, [In, Out] ref int P2, [In, Out] ref int P3, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string str1, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string str2, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string str3, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Str4);
        [DispId(0x600305c8)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Get_Camera_Title([In, Out] ref short CameraNumber);
        [DispId(0x600305c9)]
        void GO_TO_TIME_DATE([In, Out] ref short Hours, [In, Out] ref short Minutes, [In, Out] ref short Seconds, [In, Out] ref short Day, [In, Out] ref short Month, [In, Out] ref short Year);
        [DispId(0x600305cc)]
        void EnableAudio([In, Out] ref bool Value);
        [DispId(0x600305cd)]
        void UseWithDotNet([In, Out] ref short Value);
        [DispId(0x600305ce)]
        void UseWithSlowConnection([In, Out] ref short Value);
        [DispId(0x600305cf)]
        void LoopPlaybackOf60DFiles([In, Out] ref short Value);
        [DispId(0x600305d4)]
        void ShowWaveStudio();
        [DispId(0x600305d8)]
        int Open_Record_File([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Filename, [In, Out] ref bool OverwriteIfExists);
        [DispId(0x600305d9)]
        int Start_Recording([In, Out] ref int NumberOfImages);
        [DispId(0x600305da)]
        int Stop_Recording();
        [DispId(0x600305db)]
        int Close_Record_File();
        [DispId(0x600305dc)]
        int Close_Record_File_60D_Custom();
        [DispId(0x600305dd)]
        int Insert_Text_60D_Custom([In, Out] ref int Camera, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Text_String);
        [DispId(0x600305de)]
        int Open_Record_File_60D_Custom([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Filename, [In, Out] ref bool OverwriteIfExists);
        [DispId(0x600305df)]
        int Open_Record_File_60D([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Filename, [In, Out] ref bool OverwriteIfExists);
        [DispId(0x600305e1)]
        int Start_Recording_60D([In, Out] ref int NumberOfBlocks, [In, Out] ref bool UseTimeRange);
        [DispId(0x600305e2)]
        int Start_Recording_60D_Custom([In, Out] ref int NumberOfImages);
        [DispId(0x600305e3)]
        int Stop_Recording_60D_Custom();
        [DispId(0x600305e4)]
        int Stop_Recording_60D_And_Close_File();
        [DispId(0x600305e8)]
        short GetChannelCount();
        [DispId(0x600305e9)]
        void Start_Motion_Search([In, Out, MarshalAs(UnmanagedType.BStr)] ref string MotionString);
        [DispId(0x600305ea)]
        short Connect_Live([In, Out, MarshalAs(UnmanagedType.BStr)] ref string IPAddr, [In, Out] ref int port);
        [DispId(0x600305eb)]
        short Connect_Generic([In, Out, MarshalAs(UnmanagedType.BStr)] ref string IpAddress, [In, Out] ref int PortNumber, [In, Out] ref short SocketType);
        [DispId(0x600305ec)]
        void Get_Status_Info();
        [DispId(0x600305ed)]
        void Get_Disk_Diagnostics();
        [DispId(0x600305ee)]
        void Set_Custom_Camera_Mask([In, Out] ref bool EnableMask, [In, Out] ref int Mask_16, [In, Out] ref int Mask_32);
        [DispId(0x600305ef)]
        void Set_Bandwidth_Limit([In, Out] ref int Chunksize, [In, Out] ref int DelayBetweenChunks);
        [DispId(0x600305f0)]
        void Get_Menu_Block([In, Out] ref short BlockNumber);
        [DispId(0x600305f1)]
        void Set_Menu_Block([In, Out, MarshalAs(UnmanagedType.Struct)] ref object data);
        [DispId(0x600305f2)]
        void SetVideoStandard([In, Out] ref short vs);
        [DispId(0x60030607)]
        int GetNoScreens([In, Out] ref int nway);
        [DispId(0x60030609)]
        void DisplayMCFSCameraTitle();
        [DispId(0x60030617)]
        void QuickSearchBurstSetup([In, Out] ref int Key, [In, Out] ref int Value, [In, Out] ref short Hours, [In, Out] ref short Minutes, [In, Out] ref short Seconds, [In, Out] ref short Day, [In, Out] ref short Month, [In, Out] ref short Year);
        [DispId(0x6003061d)]
        void Print_ImageWithText([In, Out, MarshalAs(UnmanagedType.BStr)] ref string txt);
        [DispId(0x6003061e)]
        int ConvertJPEG2000ToRGB([In, Out] ref Array JPEG2000Buffer, [In, Out] ref Array RGBBuffer, [In, Out] ref int JPEG2000ImageSize, [In, Out] ref int OutputSize);
    }
}
