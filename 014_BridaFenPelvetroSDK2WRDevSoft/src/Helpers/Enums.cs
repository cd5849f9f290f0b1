/*
 * Declares two enumerations: one with two request kinds, and one with sixty-one numbered command
 * codes. The command names are grouped by prefix into device, disk analysis, search, stream and
 * video, and PTZ operations.
 */
namespace BridaFen.PelvetroSDK2.WRDevSoft.Helpers
{
    /// <summary>
    /// Members take implicit values, so DeviceCommands is 0 and ActiveRequest is 1.
    /// </summary>
    public enum RequestType
    {
        DeviceCommands,
        ActiveRequest,
        /// <summary>
        /// Alias sharing the value 0 with DeviceCommands; formatting 0 may yield either name, and a
        /// switch cannot list both as separate cases.
        /// </summary>
        INPUT_REQUEST = DeviceCommands,
    }

    /// <summary>
    /// Every value is written out and they run from 0 to 60 without gaps, so adding a member
    /// elsewhere cannot shift existing numbers.
    /// </summary>
    public enum RequestCommandType
    {
        /// <summary>
        /// Being 0, this is the value of any unassigned or default RequestCommandType.
        /// </summary>
        Device_Request_SingleBlock = 0,

        Device_Connect = 1,
        Device_DisConnect = 2,
        Device_Status = 3,
        Device_Advanced_Status = 4,
        Device_Reboot = 5,
        Device_Upgrade_Firmware = 6,
        Device_FrontPanel_Command = 7,
        Device_Get_Log = 8,
        Device_MediaAction = 9,
        Device_SnapShot_RawData = 10,
        Device_SnapShot_NotFound = 11,
        Device_AsyncVSRMask = 12,
        Device_EventNotifications = 13,
        Device_SetImageQuality = 14,
        Device_GetConfiguration = 15,
        Device_SetConfiguration = 16,
        DiskAnalysis_StorageSummary = 17,
        DiskAnalysis_Request = 18,
        DiskAnalysis_DownloadClips = 19,
        DiskAnalysis_StopAnalysis = 20,
        Diskanalysis_ClipReceived = 21,
        DiskAnalysis_StopDownload = 22,
        Search_Video = 23,
        Search_Next_Results = 24,
        Search_Stop = 25,
        OCX_Speed_Value_Adjust = 26,
        Open_Live_Stream = 27,
        Open_Playback_Stream = 28,
        Video_Play = 29,
        Video_Pause = 30,
        Video_UnPause = 31,
        Video_Stop = 32,
        Video_PlayForward = 33,
        Video_PlayBackward = 34,
        Video_SingleStepForward = 35,
        Video_SingleStepBackward = 36,
        Video_Seek = 37,
        Video_GoToTimeStamp = 38,
        Video_Close_Stream = 39,
        Video_Close_All_Streams = 40,
        PTZRequests = 41,
        PTZ_StartPan = 42,
        PTZ_StartTilt = 43,
        PTZ_StartZoom = 44,
        PTZ_StartFocus = 45,
        PTZ_StartIris = 46,
        PTZ_StopPan = 47,
        PTZ_StopTilt = 48,
        PTZ_StopZoom = 49,
        PTZ_StopFocus = 50,
        PTZ_StopIris = 51,
        PTZ_GoToPreset = 52,
        PTZ_SetPreset = 53,
        PTZ_AutoPan = 54,
        PTZ_RunTour = 55,
        PTZ_RunMacro = 56,
        Video_OpenFile = 57,
        Video_StartRecording = 58,
        Video_StopRecording = 59,
        /// <summary>
        /// Highest defined value; casting a larger int still compiles and yields an unnamed value.
        /// </summary>
        Video_CloseFile = 60,
    }
}
