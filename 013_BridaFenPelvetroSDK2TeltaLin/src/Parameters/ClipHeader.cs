using System;
using BridaFen.PelvetroSDK2.API;

namespace BridaFen.PelvetroSDK2.TeltaLin.Parameters
{
	/// <summary>
	/// ClipHeader holds the information of the ClipHeader issued in response to a GetClipHeader query
	/// </summary>
	internal class ClipHeader : IClipHeader
	{
		/// <summary>
		/// The three times have no ordering check, so EndTime may be earlier than StartTime if it
		/// is set that way.
		/// </summary>
		DateTime _sessionTime;
		DateTime _startTime;
		DateTime _endTime;
		long     _clipIndex;
		/// <summary>
		/// As a byte this holds camera numbers 0 to 255 only, unlike the int camera number in
		/// RecordStatus.
		/// </summary>
		byte     _cameraNumber;
		/// <summary>
		/// The trigger flags are independent of each other, so several can be true at once, or
		/// none.
		/// </summary>
		bool     _vsrAlarm;
		bool     _vsrEvent;
		bool     _vsrActivity;
		bool     _vsrMotion;
		bool     _videoLoss;
		bool     _vsrText;
		/// <summary>
		/// ProtectedFlag is only a stored value here and does not by itself stop a clip from being
		/// overwritten.
		/// </summary>
		bool     _protected;
		/// <summary>
		/// IsPal and IsQuad are independent flags, and nothing here ties IsPal to the VideoType in
		/// the storage summary.
		/// </summary>
		bool     _IsPal;
		bool     _IsQuad;
		/// <summary>
		/// The size is in kilobytes, so a clip of 2,500,000 bytes is stored as about 2441 when
		/// divided by 1024.
		/// </summary>
		int      _sizeInKB;
		/// <summary>
		/// Epoch and ClipIndex are stored as given, with no conversion to or from the DateTime
		/// fields.
		/// </summary>
		long     _epoch;
		/// <summary>
		/// One bit per I-frame position, so a 64-bit long can mark at most 64 positions. For
		/// example, 0b101 marks positions 0 and 2.
		/// </summary>
		long     _iFrameMap;

		#region IClipHeader Members

		/// <summary>
		/// Start time of the session on the CIU
		/// </summary>
		public DateTime Sessiontime
		{
			get { return _sessionTime; }
			set  { _sessionTime = value; }
		}

		/// <summary>
		/// Absolute time of the start of the stored clip
		/// </summary>
		public DateTime StartTime
		{
			get { return _startTime; }
			set	 { _startTime = value; }
		}

		/// <summary>
		/// Absolute time of the end of the stored clip
		/// </summary>
		public DateTime EndTime
		{
			get { return _endTime; }
			set { _endTime = value; }
		}

		/// <summary>
		/// Internal index used by PelvetroSDK2 to query the stored clip
		/// </summary>
		public long ClipIndex
		{
			get { return _clipIndex; }
			set { _clipIndex = value; }
		}

		/// <summary>
		/// Camera Number on the CIU
		/// </summary>
		public byte CameraNumber
		{
			get { return _cameraNumber; }
			set { _cameraNumber = value; }
		}

		/// <summary>
		/// Indicates an alarm event that triggered the recording
		/// </summary>
		public bool VSRAlarm
		{
			get { return _vsrAlarm; }
			set { _vsrAlarm = value; }
		}

		/// <summary>
		/// Indicates an general event that triggered the recording
		/// </summary>
		public bool VSREvent
		{
			get { return _vsrEvent; }
			set { _vsrEvent = value; }
		}

		/// <summary>
		/// Indicates an activity event that triggered the recording
		/// </summary>
		public bool VSRActivity
		{
			get { return _vsrActivity; }
			set { _vsrActivity = value; }
		}

		/// <summary>
		/// Indicates an text overlay event that triggered the recording
		/// </summary>
		public bool VSRText
		{
			get { return _vsrText; }
			set { _vsrText = value; }
		}

		/// <summary>
		/// Indicates an motion event that triggered the recording
		/// </summary>
		public bool VSRMotion
		{
			get { return _vsrMotion; }
			set { _vsrMotion = value; }
		}

		/// <summary>
		/// Indicates a camera video loss at the time of recording
		/// </summary>
		public bool VideoLoss
		{
			get { return _videoLoss; }
			set { _videoLoss = value; }
		}

		/// <summary>
		/// Indicates whether the clip is protected from being overwritten
		/// </summary>
		public bool ProtectedFlag
		{
			get { return _protected; }
			set { _protected = value; }
		}

		/// <summary>
		/// Indicates is the clip is in PAL format
		/// </summary>
		public bool IsPal
		{
			get { return _IsPal; }
			set { _IsPal =value; }
		}

		/// <summary>
		/// Size of the clip in KBytes
		/// </summary>
		public int SizeinKB
		{
			get { return _sizeInKB; }
			set { _sizeInKB = value; }
		}

		/// <summary>
		/// Indicates is the clip is collect from a Quad camera
		/// </summary>
		public bool IsQuad
		{
			get { return _IsQuad; }
			set { _IsQuad = value; }
		}

		/// <summary>
		/// Epoch on the CIU
		/// </summary>
		public long Epoch
		{
			get { return _epoch; }
			set { _epoch = value; }
		}

		/// <summary>
		/// Bit-wise mask of the IFrames contained in the clip
		/// </summary>
		public long IframeMap
		{
			get { return _iFrameMap; }
			set { _iFrameMap = value; }
		}

		#endregion
	}
}
