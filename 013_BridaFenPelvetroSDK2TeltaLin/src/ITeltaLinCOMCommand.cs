using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace BridaFen.PelvetroSDK2.TeltaLin
{

	// List of commands
	public enum ISSCCommand
	{
		// System Commands
		IsInterfaceValid = 0,
		/// <summary>
		/// Values count up from IsInterfaceValid, so PauseStream is 1. Inserting a member here
		/// renumbers every later system command.
		/// </summary>
		PauseStream,
		UnPauseStream,
		GetDeviceType,
		SetBitrate,
		SetFrameRate,
		SetResolution,
		BuildGraphResult,
		IFrameDisplayed,

		// Communication from the activeX components
		StreamIsBeingClosed = 100,
		/// <summary>
		/// Counting restarts at 100 for this group, so StreamMode is 101 and SetForceAudio is 116.
		/// </summary>
		StreamMode,
		RequestStreamSettings,
		SetVolume,
		BuildGraph,
		SwitchStream,
		ClearText,
		ShowText,
		SetMcastParams,
		ShowMotionGrid,
		GetMotionGrid,
		ClearMotionGrid,
		StartRecordingToFile,
		StopRecordingToFile,
		GetTimeStamp,
		SetUnitIPAddress,
		SetForceAudio,

		// Commands from the accord service for playback
		PlayForward = 200,
		/// <summary>
		/// Playback commands start at 200, so PlayBackward is 201 and RecordingComplete is 206.
		/// </summary>
		PlayBackward,
		StopPlay,
		Pause,
		SingleStepForward,
		SingleStepBackwards,
		RecordingComplete
	}

	public interface IStreamComms
	{
		#region Public Method
	
		/// <summary>
		/// The int, string and Int64 variants take the same command set with different argument
		/// types.
		/// </summary>
		int GenFunction(ISSCCommand Command, int Value1, int Value2);

		int GenFunctionNew(ISSCCommand Command, string Value1, string Value2);
		
		int GenFunctionLong(ISSCCommand Command, Int64 Value1, Int64 Value2);

		clsStreamCOMEventSource GetEventObject();

		#endregion
	}

	#region StreamCommsEvents Interface definition

	// define events for signalling
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch), GuidAttribute("D55BF096-F269-4a54-BD21-0C93DCDFB870")]
	public interface IStreamCommsEvent
	{
		// data change types
		// General event function for the StreamComms object
		void GenEvent(ISSCCommand Command, int Value1, int Value2);

		// General event function for the StreamComms object, extended for Mcast IP Addresses
		void GenEventNew(ISSCCommand Command, string Value1, string Value2);

		// Events for pause playback
		void GenEventPlayback(ISSCCommand Command, UInt32 Value1, UInt32 Value2);

		// Events for start recording
		void GenEventRecordParams(ISSCCommand Command, string Value1, double Value2, double Value3, bool Value4);
	};

	#endregion
}
