/*
 * Declares internal enumerations that tag exceptions, request commands, command groups, request
 * and message kinds, and events. They hold no logic, and several rely on implicit numbering from
 * zero.
 */
using System;



namespace BridaFen.PelvetroSDK2.TeltaLin.Helpers
{
	#region ExceptionTypes Enum

	/// <summary>
	/// Values are fixed explicitly at 0 through 5, so reordering the members does not change them.
	/// </summary>
	internal enum ExceptionTypes
	{
		TCP_CouldNotConnectToSocket = 0,
		TCP_SocketWasClosedByRemote = 1,
		TCP_GeneralSocketException = 2,
		TCP_MessageProcessing = 3,
		UDP_DatagramProcessing = 4,
		UDP_MessageProcessing = 5
	}

	
	#endregion

	#region  RequestCommandType Enum

	/// <summary>
	/// Members are numbered implicitly from 0: Device_Request_SingleBlock is 0, Open_Live_Stream is
	/// 26 and Video_CloseFile is 56, so inserting or moving a member renumbers every member after
	/// it.
	/// </summary>
	internal enum RequestCommandType
	{
		Device_Request_SingleBlock,
		Device_Connect,
		Device_DisConnect,
		Device_Status,
		Device_Advanced_Status,
		Device_Reboot,
		Device_Upgrade_Firmware,
		Device_FrontPanel_Command,
		Device_Get_Log,
		Device_MediaAction,
		Device_SnapShot_RawData,
		Device_AsyncVSRMask,
		Device_SetImageQuality,
		Device_GetConfiguration,
		Device_SetConfiguration,
		DiskAnalysis_StorageSummary,
		DiskAnalysis_Request,
		DiskAnalysis_DownloadClips,
		DiskAnalysis_StopAnalysis,
		DiskAnalysis_StopDownload,
		Device_Alarm_Search,
		Device_AlarmAndEvent_Search,
		Device_Motion_Search,
		Device_Text_Search,
		Device_SearchNext,
		Device_StopSearch,
		
		Open_Live_Stream,
		Open_Playback_Stream,
		PlayBack_PlayForward,
		PlayBack_PlayBackward,
		PlayBack_SingleStepForward,
		PlayBack_SingleStepBackward,
		PlayBack_Pause,
		PlayBack_UnPause,
		PlayBack_Stop,
		PlayBack_Seek,
		Close_Specific_Stream,
		Close_All_Streams,
		PTZ_StartPan,
		PTZ_StartTilt,
		PTZ_StartZoom,
		PTZ_StartFocus,
		PTZ_StartIris,
		PTZ_StopPan,
		PTZ_StopTilt,
		PTZ_StopZoom,
		PTZ_StopFocus,
		PTZ_StopIris,
		PTZ_GoToPreset,
		PTZ_SetPreset,
		PTZ_AutoPan,
		PTZ_RunTour,
		PTZ_RunMacro,
		Video_OpenFile,
		Video_StartRecording,
		Video_StopRecording,
		Video_CloseFile
			
	}
	/// <summary>
	/// Connection is 0, and the later members follow in order up to Recording = 12.
	/// </summary>
	internal enum CommandTypes
	{
		Connection = 0,
		Video ,
		PTZ ,
		AdvancedPTZ ,
		Search ,
		DiskAnalysis ,
		DeviceCommands ,
		AsynchronousCommands ,
		BiDirectional , 
		AdvancedHeath,
		DiskAction ,
		Configuration,
		Recording
	}

	#endregion
	#region RequestType Enum
	internal enum RequestType
	{
		DeviceCommands = 0,
		/// <summary>
		/// DeviceRequest is an alias for DeviceCommands, both 0, so Video gets 1 and ActiveRequest
		/// 2; ToString on 0 may return either name.
		/// </summary>
		DeviceRequest = DeviceCommands,
		Video ,
		ActiveRequest
	}
	#endregion
	#region MessageType Enum
	internal enum MessageType
	{
		DeviceResponse = 0 ,
		AckResponse
	}
	#endregion
	#region SDKEventType definition

	/// <summary>
	/// Numbered implicitly from ConnectStatus = 0 to RecordEvent = 15.
	/// </summary>
	internal enum SDKEventType
	{
		ConnectStatus = 0 ,
		GenericACKEventHandler ,			 
		StatusReceived ,
		AdvancedStatusReceived ,
		DisConnected ,
		LogDataReceived ,
		FrameRawDataReceived ,
		SearchResultsReceived ,
		ConfigurationDataReceived,
		StorageSummaryReceived,
		DiskAnalysisDataReceived,
		ClipReceived,
		TimeOut,
		DeviceEvent,
		VideoControlPortReceived,
		RecordEvent
	}

	#endregion
}
