/*
 * Loads a device configuration held as XML into the controls of a VSRConfigControl form, using one
 * helper class per settings area: camera titles, sequencing, motion detection, date and time,
 * alarms and communications. Each helper keeps the control passed to its constructor and reads
 * each setting through that control's GetNode with an XPath that picks a ParamElement, usually
 * inside a named GroupElement, and then takes the element's "value" attribute. Coded values such
 * as "0", "1" or "2" become a checked radio button, a check box state or a combo box text, while
 * titles, addresses and ports are copied as text. GetDetectionConfig, GetAlarmConfig and
 * GetCommunicationConfig call their parts in a fixed order, and the helpers share nothing but the
 * control they fill.
 */
using System;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;

namespace BridaFen.PelvetroSuite.Config.PelvetroDec
{
	/// <summary>
	/// This cs file Contains all the Helper classes(Data Binding Business logic Classes) designed to display the PelvetroDec
    /// To group all the helper functionality into its respective file and functionality, Created classed with PelvetroDecType.
    /// Each Symdec Type has its own Data Binding Helper Classes
	/// </summary>
	public class VSRCameraConfig
	{
		/// <summary>
		/// The form whose controls are filled and whose GetNode answers the XPath queries; it stays
		/// null when the parameterless constructor is used, so GetCameraTitles would then throw
		/// NullReferenceException on its first access.
		/// </summary>
		private VSRConfigControl _vsrUserControl = null;

		/// <summary>
		/// The field is private and set only by the other constructor, so an instance built here
		/// has no control to fill; the same holds for the parameterless constructor of every helper
		/// in this file.
		/// </summary>
		public VSRCameraConfig()
		{
		}


        /// <summary>
        /// Stores the control for later Get calls without checking it, so a null argument only
        /// fails once a Get method runs.
        /// </summary>
        public VSRCameraConfig(VSRConfigControl vsrUserControl)
		{
			_vsrUserControl = vsrUserControl;
		}
		/// <summary>
		/// Function gets the Camera titles information for the selected device.
		/// </summary>
		/// <returns></returns>
		internal void GetCameraTitles()
		{
			//Get the Camera Titles from the Camera Setup Group
			XmlNode xmlNodeCameraTitle1 = _vsrUserControl.GetNode("//GroupElement[@name='CameraSetup']/ParamElement[@name='TitleofCamera1']");
			// XmlNamedNodeMap.GetNamedItem returns null when the element has no value attribute,
			// so a missing attribute throws NullReferenceException here and the later titles are
			// not loaded; the text is copied as is, and an empty value clears the box.
			_vsrUserControl.txtCameraTitle1.Text = xmlNodeCameraTitle1.Attributes.GetNamedItem("value").Value;
			
			// The four titles are read the same way and differ only in the camera number, so
			// TitleofCamera2 goes to txtCameraTitle2 and so on up to camera 4.
			XmlNode xmlNodeCameraTitle2 = _vsrUserControl.GetNode("//GroupElement[@name='CameraSetup']/ParamElement[@name='TitleofCamera2']");
			_vsrUserControl.txtCameraTitle2.Text = xmlNodeCameraTitle2.Attributes.GetNamedItem("value").Value;

			XmlNode xmlNodeCameraTitle3 = _vsrUserControl.GetNode("//GroupElement[@name='CameraSetup']/ParamElement[@name='TitleofCamera3']");
			_vsrUserControl.txtCameraTitle3.Text = xmlNodeCameraTitle3.Attributes.GetNamedItem("value").Value;

			XmlNode xmlNodeCameraTitle4 = _vsrUserControl.GetNode("//GroupElement[@name='CameraSetup']/ParamElement[@name='TitleofCamera4']");
			_vsrUserControl.txtCameraTitle4.Text = xmlNodeCameraTitle4.Attributes.GetNamedItem("value").Value;

		}
	}

	/// <summary>
	/// Fills the sequencing duration combo box from the FullScreenDwell setting of the Sequencing
	/// group.
	/// </summary>
	public class VSRSequncing
	{
		private VSRConfigControl _vsrUserControl = null;

		public VSRSequncing()
		{
		}


        public VSRSequncing(VSRConfigControl vsrUserControl)
		{
			_vsrUserControl = vsrUserControl;
		}
		/// <summary>
		/// Function gets the displays Sequencing duration information for the selected device.
		/// </summary>
		/// <returns></returns>
		internal void GetSequencingData()
		{
			//Get the Sequencing duration from the Sequencing Group
			XmlNode xmlNodeSeqDuration = _vsrUserControl.GetNode("//GroupElement[@name='Sequencing']/ParamElement[@name='FullScreenDwell']");
			// A value of "0" is skipped and leaves cmbDuration with the text it already shows; any
			// other value, such as "5", is written as the combo text without a range check.
			if(xmlNodeSeqDuration.Attributes.GetNamedItem("value").Value != "0")
			{
				_vsrUserControl.cmbDuration.Text = xmlNodeSeqDuration.Attributes.GetNamedItem("value").Value;
			}
        }
	}

	/// <summary>
	/// Fills the per-camera motion detection enable buttons and the indicate-detection switch, and
	/// picks a starting camera for the motion parameters.
	/// </summary>
	public class VSRMotionDetectionConfig
	{
        private VSRConfigControl _vsrUserControl = null;

		public VSRMotionDetectionConfig()
		{
		}

		public VSRMotionDetectionConfig(VSRConfigControl vsrUserControl)
		{
            _vsrUserControl = vsrUserControl;
		}

        /// <summary>
        /// Runs the three loaders in order: per-camera enable state, the indicate-detection switch,
        /// then the default camera choice; each reads on its own, so an exception in an earlier one
        /// stops the later ones.
        /// </summary>
        internal void GetDetectionConfig()
        {
            GetDetectionEnable();
            GetIndicateDetection();
            GetParameters(); 
        }

		/// <summary>
		/// Function gets the Motion Detection settings information for the selected device.
		/// </summary>
		/// <returns></returns>
		internal void GetDetectionEnable()
		{
			//Get the Camera settings from the node.
			XmlNode xmlCam1 = _vsrUserControl.GetNode("//GroupElement[@name='DetectionEnable']/ParamElement[@name='Camera1']");
			// Only "1" and "0" select a button; any other value leaves both of camera 1's radio
			// buttons as they were.
			if(xmlCam1.Attributes.GetNamedItem("value").Value == "1")
				_vsrUserControl.rdoEnableCam1.Checked = true;
            else if(xmlCam1.Attributes.GetNamedItem("value").Value == "0")
                _vsrUserControl.rdoDisableCam1.Checked = true;

            // Cameras 2 to 4 repeat the same test against their own ParamElement and radio button
            // pair.
            XmlNode xmlCam2 = _vsrUserControl.GetNode("//GroupElement[@name='DetectionEnable']/ParamElement[@name='Camera2']");
            if (xmlCam2.Attributes.GetNamedItem("value").Value == "1")
                _vsrUserControl.rdoEnableCam2.Checked = true;
            else if(xmlCam2.Attributes.GetNamedItem("value").Value == "0")
                _vsrUserControl.rdoDisableCam2.Checked = true;

            XmlNode xmlCam3 = _vsrUserControl.GetNode("//GroupElement[@name='DetectionEnable']/ParamElement[@name='Camera3']");
			if(xmlCam3.Attributes.GetNamedItem("value").Value == "1")
                _vsrUserControl.rdoEnableCam3.Checked = true;
            else if (xmlCam3.Attributes.GetNamedItem("value").Value == "0")
                _vsrUserControl.rdoDisableCam3.Checked = true;

            XmlNode xmlCam4 = _vsrUserControl.GetNode("//GroupElement[@name='DetectionEnable']/ParamElement[@name='Camera4']");
            if (xmlCam4.Attributes.GetNamedItem("value").Value == "1")
                _vsrUserControl.rdoEnableCam4.Checked = true;
            else if (xmlCam4.Attributes.GetNamedItem("value").Value == "0")
                _vsrUserControl.rdoDisableCam4.Checked = true;
        }
        /// <summary>
        /// Function gets the motion Detection selection for the device.
        /// </summary>
        /// <returns></returns>
        internal void GetIndicateDetection()
        {
            //Get the Indicate Detection from the node.
            XmlNode xmlDetection = _vsrUserControl.GetNode("//GroupElement[@name='MotionDetection']/ParamElement[@name='IndicateDetection']");
            // "0" checks the off button and "1" the on button; any other value leaves both
            // unchanged.
            if(xmlDetection.Attributes.GetNamedItem("value").Value == "0")
                _vsrUserControl.rdoDetectionOff.Checked = true;
            else if (xmlDetection.Attributes.GetNamedItem("value").Value == "1")
                _vsrUserControl.rdoDetectionOn.Checked = true;
        }

        /// <summary>
        /// Function sets the default camera selection for the motion parameters.
        /// </summary>
        /// <returns></returns>
        internal void GetParameters()
        {
            //Set the Default camera selection.
            _vsrUserControl.cmbCamera.Text = "Camera1";
		}
	}

	/// <summary>
	/// Fills the time and date format, on-screen display, NTP and current date and time controls;
	/// unlike the other helpers, its XPath queries name only the ParamElement, with no GroupElement
	/// step.
	/// </summary>
	public class VSRDateTimeConfig
	{
		private VSRConfigControl _vsrUserControl = null;

		public VSRDateTimeConfig()
		{
		}


        public VSRDateTimeConfig(VSRConfigControl vsrUserControl)
		{
			_vsrUserControl = vsrUserControl;
		}
		/// <summary>
		/// Function gets the Time and date settings information for the selected device.
		/// </summary>
		/// <returns></returns>
		internal void GetTimeDate()
		{
			//Get the Time Format information.
			XmlNode xmlTimeFormat = _vsrUserControl.GetNode("//ParamElement[@name='TimeFormat']");
			// "0" selects 12-hour and "1" selects 24-hour display; other values leave both buttons
			// unchanged.
			if(xmlTimeFormat.Attributes.GetNamedItem("value").Value == "0")
				_vsrUserControl.rdoTwelveHrFormat.Checked = true;
			else if(xmlTimeFormat.Attributes.GetNamedItem("value").Value == "1")
				_vsrUserControl.rdoTwentyFourHrFormat.Checked = true;
			//Get the Date Format information.
			XmlNode xmlDateFormat = _vsrUserControl.GetNode("//ParamElement[@name='DateFormat']");
			// Date order is coded 0 = MMDDYY, 1 = DDMMYY and 2 = YYMMDD, following the button each
			// code checks.
			if(xmlDateFormat.Attributes.GetNamedItem("value").Value == "0")
				_vsrUserControl.rdoMMDDYY.Checked = true;
			else if(xmlDateFormat.Attributes.GetNamedItem("value").Value == "1")
				_vsrUserControl.rdoDDMMYY.Checked = true;
			else if(xmlDateFormat.Attributes.GetNamedItem("value").Value == "2")
				_vsrUserControl.rdoYYMMDD.Checked = true;
			//Get the Time & Date Display Format information.
			XmlNode xmlTimeDateDisplay = _vsrUserControl.GetNode("//ParamElement[@name='TimeDateDisplay']");
			// Codes 2 and 3 check the same buttons as 0 and 1, so only whether the code is even or
			// odd matters: 0 or 2 checks rdoMonAOff, and 1 or 3 checks rdoMonAOn.
			if(xmlTimeDateDisplay.Attributes.GetNamedItem("value").Value == "0")
				_vsrUserControl.rdoMonAOff.Checked = true;
			else if(xmlTimeDateDisplay.Attributes.GetNamedItem("value").Value == "1")
				_vsrUserControl.rdoMonAOn.Checked = true;
			else if(xmlTimeDateDisplay.Attributes.GetNamedItem("value").Value == "2")
				_vsrUserControl.rdoMonAOff.Checked = true;
			else if(xmlTimeDateDisplay.Attributes.GetNamedItem("value").Value == "3")
				_vsrUserControl.rdoMonAOn.Checked = true;

			//Get NTP Region
			XmlNode xmlNTPRegion = _vsrUserControl.GetNode("//ParamElement[@name='SetRegion']");
			// Region codes 0 to 3 check rdoRegOff, rdoRegUSA, rdoRegEurope and rdoRegAus in that
			// order; any other code changes nothing.
			if(xmlNTPRegion.Attributes.GetNamedItem("value").Value == "0")
				_vsrUserControl.rdoRegOff.Checked = true;
			else if(xmlNTPRegion.Attributes.GetNamedItem("value").Value == "1")
				_vsrUserControl.rdoRegUSA.Checked = true;
			else if(xmlNTPRegion.Attributes.GetNamedItem("value").Value == "2")
				_vsrUserControl.rdoRegEurope.Checked = true;
			else if(xmlNTPRegion.Attributes.GetNamedItem("value").Value == "3")
				_vsrUserControl.rdoRegAus.Checked = true;

			//Get NTP Interval
			XmlNode xmlNTPInterval = _vsrUserControl.GetNode("//ParamElement[@name='NTPUpdateInterval']");
			// Interval codes 0 to 3 check rdoDisableUI, rdoOncePerDay, rdoTwicePerDay and
			// rdoOncePerHour in that order.
			if(xmlNTPInterval.Attributes.GetNamedItem("value").Value == "0")
				_vsrUserControl.rdoDisableUI.Checked = true;
			else if(xmlNTPInterval.Attributes.GetNamedItem("value").Value == "1")
				_vsrUserControl.rdoOncePerDay.Checked = true;
			else if(xmlNTPInterval.Attributes.GetNamedItem("value").Value == "2")
				_vsrUserControl.rdoTwicePerDay.Checked = true;
			else if(xmlNTPInterval.Attributes.GetNamedItem("value").Value == "3")
				_vsrUserControl.rdoOncePerHour.Checked = true;

			//Get NTP Primary Server IP address
			XmlNode xmlNTPPrimaryAddress = _vsrUserControl.GetNode("//ParamElement[@name='NTPPrimaryServerIPAdress']");
			// Both server addresses are copied as text with no format check.
			_vsrUserControl.txtNTPPrimaryIP.Text = xmlNTPPrimaryAddress.Attributes.GetNamedItem("value").Value;
			
			//Get NTP Backup Server IP address
			XmlNode xmlNTPBackupAddress = _vsrUserControl.GetNode("//ParamElement[@name='NTPBackupServerIPAdress']");
			_vsrUserControl.txtNTPBackupIP.Text = xmlNTPBackupAddress.Attributes.GetNamedItem("value").Value;

			//Get the Current Time information.
			XmlNode xmlCurtime1 = _vsrUserControl.GetNode("//ParamElement[@name='CurrentHour']");
			// Each date and time part is read as a decimal string; Convert.ToInt32 throws
			// FormatException on non-numeric text, so only the empty string gets a default.
			string hours = xmlCurtime1.Attributes.GetNamedItem("value").Value;
			// An empty hour, minute or second becomes 0.
			int ihour = (hours == "")? 0 : Convert.ToInt32(hours);

			XmlNode xmlCurtime2 = _vsrUserControl.GetNode("//ParamElement[@name='CurrentMinute']");
		    string minutes = xmlCurtime2.Attributes.GetNamedItem("value").Value;
			int iminute = (minutes == "") ? 0 :Convert.ToInt32(minutes);

			XmlNode xmlCurtime3 = _vsrUserControl.GetNode("//ParamElement[@name='CurrentSecond']");
		    string seconds = xmlCurtime3.Attributes.GetNamedItem("value").Value;
			int isecond = (seconds == "") ? 0 : Convert.ToInt32(seconds);

			XmlNode xmlCurdate1 = _vsrUserControl.GetNode("//ParamElement[@name='CurrentMonth']");
			string month = xmlCurdate1.Attributes.GetNamedItem("value").Value;
            // An empty month or day becomes 1, so the DateTime built below stays valid when those
            // parts are blank.
            int imonth = (month == "") ? 1 : Convert.ToInt32(month);

			XmlNode xmlCurdate2 = _vsrUserControl.GetNode("//ParamElement[@name='CurrentDate']");
			string day = xmlCurdate2.Attributes.GetNamedItem("value").Value;
			int iday = (day == "") ? 1 : Convert.ToInt32(day);

			XmlNode xmlCurdate3 = _vsrUserControl.GetNode("//ParamElement[@name='CurrentYear']");
			string year = xmlCurdate3.Attributes.GetNamedItem("value").Value;
			// The year is stored as an offset from 2000, and an empty value becomes 5, so the
			// built date falls in 2005; a stored "24" gives 2024.
			int iyear = (year == "") ? 5 : Convert.ToInt32(year);

			//set the to the Date and time control.
			_vsrUserControl.dtpTime.Value = new DateTime(iyear+2000, imonth, iday, ihour, iminute, isecond);
			// dtpTime gets the full date and time, while dtpDate gets the same date at midnight;
			// for example hour "14", minute "5", second "0", month "3", day "9" and year "24" give
			// 2024-03-09 14:05:00 and 2024-03-09 00:00:00. The DateTime constructor throws
			// ArgumentOutOfRangeException for parts such as month 13 or day 30 in February, and
			// because dtpTime is built first from the same parts, neither picker is updated then.
			_vsrUserControl.dtpDate.Value = new DateTime(iyear + 2000, imonth, iday);
		}
	}

	/// <summary>
	/// Fills the alarm enable, input switching, alarm mode, buzzer, relay, video loss and e-mail
	/// notification controls from several configuration groups.
	/// </summary>
	public class VSRAlarmConfig
	{
		private VSRConfigControl _vsrUserControl = null;

		public VSRAlarmConfig()
		{
		}


        public VSRAlarmConfig(VSRConfigControl vsrUserControl)
		{
			_vsrUserControl = vsrUserControl;
		}
		/// <summary>
		/// Function gets the Alarm configration information for the selected device.
		/// </summary>
		/// <returns></returns>
		internal void GetAlarmConfig()
		{
            // Loads alarm enable, input switching, mode, buzzer and relay setup, then e-mail
            // notification; GetVideoLossAction is not part of this sequence because it needs a
            // camera name.
            GetAlarmEnable();
            GetAlarmInput();
			GetAlarmConfiguration();
			GetNotification();
		}
        internal void GetAlarmEnable()
        {
            //Get the Alarm Enabled information from the node.
            XmlNode xmlAlarm1 = _vsrUserControl.GetNode("//GroupElement[@name='AlarmEnable']/ParamElement[@name='Alarm1']");
            // "1" enables and "0" disables; other values leave that alarm's buttons unchanged, and
            // Alarm2 to Alarm4 follow the same rule.
            if(xmlAlarm1.Attributes.GetNamedItem("value").Value == "1")
                _vsrUserControl.rbnAlarm1Enable.Checked = true;
            else if(xmlAlarm1.Attributes.GetNamedItem("value").Value == "0")
                _vsrUserControl.rbnAlarm1Disable.Checked = true;

            XmlNode xmlAlarm2 = _vsrUserControl.GetNode("//GroupElement[@name='AlarmEnable']/ParamElement[@name='Alarm2']");
            if(xmlAlarm2.Attributes.GetNamedItem("value").Value == "1")
                _vsrUserControl.rbnAlarm2Enable.Checked = true;
            else if(xmlAlarm2.Attributes.GetNamedItem("value").Value == "0")
                _vsrUserControl.rbnAlarm2Disable.Checked = true;

            XmlNode xmlAlarm3 = _vsrUserControl.GetNode("//GroupElement[@name='AlarmEnable']/ParamElement[@name='Alarm3']");
            if (xmlAlarm3.Attributes.GetNamedItem("value").Value == "1")
                _vsrUserControl.rbnAlarm3Enable.Checked = true;
            else if (xmlAlarm3.Attributes.GetNamedItem("value").Value == "0")
                _vsrUserControl.rbnAlarm3Disable.Checked = true;

            XmlNode xmlAlarm4 = _vsrUserControl.GetNode("//GroupElement[@name='AlarmEnable']/ParamElement[@name='Alarm4']");
            if (xmlAlarm4.Attributes.GetNamedItem("value").Value == "1")
                _vsrUserControl.rbnAlarm4Enable.Checked = true;
            else if (xmlAlarm4.Attributes.GetNamedItem("value").Value == "0")
                _vsrUserControl.rbnAlarm4Disable.Checked = true;
        }
        /// <summary>
        /// Function gets the Alarm Input information for the selected device.
        /// </summary>
        /// <returns></returns>
        internal void GetAlarmInput()
        {
            //Get the Alarm Input switching information from the node.
            XmlNode xmlAlarm1 = _vsrUserControl.GetNode("//GroupElement[@name='InputConfiguration']/ParamElement[@name='Alarm1']");
            // Here "1" checks the Open button and "0" the Closed button for each alarm input;
            // these ParamElements share the names Alarm1 to Alarm4 with the AlarmEnable group, so
            // the group step in the XPath is what keeps the two sets apart.
            if (xmlAlarm1.Attributes.GetNamedItem("value").Value == "1")
                _vsrUserControl.rbnAlarm1Open.Checked = true;
            else if (xmlAlarm1.Attributes.GetNamedItem("value").Value == "0")
                _vsrUserControl.rbnAlarm1Closed.Checked = true;
		
			XmlNode xmlAlarm2 = _vsrUserControl.GetNode("//GroupElement[@name='InputConfiguration']/ParamElement[@name='Alarm2']");
			if(xmlAlarm2.Attributes.GetNamedItem("value").Value == "1")
				_vsrUserControl.rbnAlarm2Open.Checked = true;
			else if(xmlAlarm2.Attributes.GetNamedItem("value").Value == "0")
				_vsrUserControl.rbnAlarm2Closed.Checked = true;
		
			XmlNode xmlAlarm3 = _vsrUserControl.GetNode("//GroupElement[@name='InputConfiguration']/ParamElement[@name='Alarm3']");
			if(xmlAlarm3.Attributes.GetNamedItem("value").Value == "1")
                _vsrUserControl.rbnAlarm3Open.Checked = true;
			else if(xmlAlarm3.Attributes.GetNamedItem("value").Value == "0")
                _vsrUserControl.rbnAlarm3Closed.Checked = true;

			XmlNode xmlAlarm4 = _vsrUserControl.GetNode("//GroupElement[@name='InputConfiguration']/ParamElement[@name='Alarm4']");
			if(xmlAlarm4.Attributes.GetNamedItem("value").Value == "1")
                _vsrUserControl.rbnAlarm4Open.Checked = true;
			else if(xmlAlarm4.Attributes.GetNamedItem("value").Value == "0")
                _vsrUserControl.rbnAlarm4Closed.Checked = true;
        }

        /// <summary>
        /// Function gets the Alarm Configuration information for the selected device.
        /// </summary>
        /// <returns></returns>
        internal void GetAlarmConfiguration()
        {
            //Get the Alarm Mode.
            XmlNode xmlAlarmMode = _vsrUserControl.GetNode("//GroupElement[@name='AlarmSetup']/ParamElement[@name='AlarmMode']");
            // Mode codes 0, 1 and 2 check rdoLatched, rdoTransparent and rdoTimeout; other values
            // change nothing.
            if (xmlAlarmMode.Attributes.GetNamedItem("value").Value == "0")
                _vsrUserControl.rdoLatched.Checked = true;
            else if (xmlAlarmMode.Attributes.GetNamedItem("value").Value == "1")
                _vsrUserControl.rdoTransparent.Checked = true;
            else if (xmlAlarmMode.Attributes.GetNamedItem("value").Value == "2")
                _vsrUserControl.rdoTimeout.Checked = true;

            //Get the Buzzer Configuation - Global Buzzer.
            XmlNode xmlGlbBuzzer = _vsrUserControl.GetNode("//GroupElement[@name='BuzzerSetup']/ParamElement[@name='GlobalBuzzer']");
            // Each buzzer flag maps "0" to unchecked and "1" to checked; any other value is
            // ignored, so the box keeps its previous state.
            if (xmlGlbBuzzer.Attributes.GetNamedItem("value").Value == "0")
                _vsrUserControl.chkGlbBuzzer.Checked = false;
            else if (xmlGlbBuzzer.Attributes.GetNamedItem("value").Value == "1")
                _vsrUserControl.chkGlbBuzzer.Checked = true;

            //Get the Buzzer Configuation - Live Buzzer.
            XmlNode xmlLiveBuzzer = _vsrUserControl.GetNode("//GroupElement[@name='BuzzerSetup']/ParamElement[@name='LiveAlarmBuzzer']");
            if (xmlLiveBuzzer.Attributes.GetNamedItem("value").Value == "0")
                _vsrUserControl.chkLiveBuzzer.Checked = false;
            else if (xmlLiveBuzzer.Attributes.GetNamedItem("value").Value == "1")
                _vsrUserControl.chkLiveBuzzer.Checked = true;

            //Get the Buzzer Configuation - Video Loss Buzzer.
            XmlNode xmlVideoLossBuzzer = _vsrUserControl.GetNode("//GroupElement[@name='BuzzerSetup']/ParamElement[@name='VideoLossBuzzer']");
            if (xmlVideoLossBuzzer.Attributes.GetNamedItem("value").Value == "0")
                _vsrUserControl.chkVideoLossBuzzer.Checked = false;
            else if (xmlVideoLossBuzzer.Attributes.GetNamedItem("value").Value == "1")
                _vsrUserControl.chkVideoLossBuzzer.Checked = true;

            //Get the Buzzer Configuation - Playback Buzzer.
            XmlNode xmlPlaybackBuzzer = _vsrUserControl.GetNode("//GroupElement[@name='BuzzerSetup']/ParamElement[@name='PlaybackBuzzer']");
            if (xmlPlaybackBuzzer.Attributes.GetNamedItem("value").Value == "0")
                _vsrUserControl.chkPlaybackBuzzer.Checked = false;
            else if (xmlPlaybackBuzzer.Attributes.GetNamedItem("value").Value == "1")
                _vsrUserControl.chkPlaybackBuzzer.Checked = true;

            //Get the Buzzer Configuation - Disk Failure Buzzer.
            XmlNode xmlDiskfailureBuzzer = _vsrUserControl.GetNode("//GroupElement[@name='BuzzerSetup']/ParamElement[@name='DiskFailureBuzzer']");
            if (xmlDiskfailureBuzzer.Attributes.GetNamedItem("value").Value == "0")
                _vsrUserControl.chkDiskfailureBuzzer.Checked = false;
            else if (xmlDiskfailureBuzzer.Attributes.GetNamedItem("value").Value == "1")
                _vsrUserControl.chkDiskfailureBuzzer.Checked = true;

            //Set the Video Loss Action camera to Camera1.
            _vsrUserControl.cmbVidLossCamera.Text = "Camera1";

            //Get the Pre alarm duration.
            XmlNode xmlPreAlarmDuration = _vsrUserControl.GetNode("//GroupElement[@name='AlarmSetup']/ParamElement[@name='PreAlarmDuration']");
            // The pre-alarm and post-alarm durations are copied straight into the combo box text.
            _vsrUserControl.cmbPreDuration.Text = xmlPreAlarmDuration.Attributes.GetNamedItem("value").Value;

            //Get the Post alarm duration.
            XmlNode xmlPostAlarmDuration = _vsrUserControl.GetNode("//GroupElement[@name='AlarmSetup']/ParamElement[@name='PostAlarmDuration']");
            _vsrUserControl.cmbPostDuration.Text = xmlPostAlarmDuration.Attributes.GetNamedItem("value").Value;

            //Get the Alarm Relays switching.
            XmlNode xmlAlarmConfig = _vsrUserControl.GetNode("//GroupElement[@name='AlarmSetup']/ParamElement[@name='AlarmRelays']");
            // AlarmRelays is a two-bit code: bit value 1 set means relay 1 is open, and bit value
            // 2 set means relay 2 is open. So 3 opens both, 1 opens relay 1 and closes relay 2, 2
            // closes relay 1 and opens relay 2, and 0 closes both; any other value leaves both
            // relays' buttons unchanged.
            if (xmlAlarmConfig.Attributes.GetNamedItem("value").Value == "3")
            {
                _vsrUserControl.rbnRelay1Open.Checked = true;	//AlarmRelay1 - Open,AlarmRelay2 - Open
                _vsrUserControl.rbnRelay2Open.Checked = true;
            }
            else if (xmlAlarmConfig.Attributes.GetNamedItem("value").Value == "1")
            {
                _vsrUserControl.rbnRelay2Closed.Checked = true;	//AlarmRelay1 - Open,AlarmRelay2 - Closed
                _vsrUserControl.rbnRelay1Open.Checked = true;
            }
            else if (xmlAlarmConfig.Attributes.GetNamedItem("value").Value == "2")
            {
                _vsrUserControl.rbnRelay2Open.Checked = true;	//AlarmRelay1 - Closed,AlarmRelay2 - Open
                _vsrUserControl.rbnRelay1Closed.Checked = true;
            }
            else if (xmlAlarmConfig.Attributes.GetNamedItem("value").Value == "0")
            {
                _vsrUserControl.rbnRelay1Closed.Checked = true;	//AlarmRelay1 - Closed,AlarmRelay2 - Closed
                _vsrUserControl.rbnRelay2Closed.Checked = true;
            }
        }

        /// <summary>
        /// Function gets the Video Loss Action switching information for the selected device.
        /// </summary>
        /// <returns></returns>
        internal void GetVideoLossAction(string camera)
        {
            //Get the Relay1 switching values, based on the selected Camera.
            XmlNode xmlRelay1 = _vsrUserControl.GetNode("//GroupElement[@name='VideoLossRelay1']/ParamElement[@name='" + camera + "']");
            // camera is placed between single quotes in the XPath, so it must match a ParamElement
            // name exactly, such as the "Camera1" that GetAlarmConfiguration puts in
            // cmbVidLossCamera, and must not contain a single quote; "0" checks Off and "1" checks
            // On.
            if(xmlRelay1.Attributes.GetNamedItem("value").Value == "0")
                _vsrUserControl.rbnVidLossRelay1Off.Checked = true;
            else if(xmlRelay1.Attributes.GetNamedItem("value").Value == "1")
                _vsrUserControl.rbnVidLossRelay1On.Checked = true;

            //Get the Relay2 switching values, based on the selected Camera. 
            XmlNode xmlRelay2 = _vsrUserControl.GetNode("//GroupElement[@name='VideoLossRelay2']/ParamElement[@name='" + camera + "']");
            // Relay 2 is looked up in its own VideoLossRelay2 group under the same camera name,
            // with the same 0 and 1 coding.
            if(xmlRelay2.Attributes.GetNamedItem("value").Value == "0")
                _vsrUserControl.rbnVidLossRelay2Off.Checked = true;
            else if(xmlRelay2.Attributes.GetNamedItem("value").Value == "1")
                _vsrUserControl.rbnVidLossRelay2On.Checked = true;

            //Get the Buzzer switching values, based on the selected Camera.
            XmlNode xmlBuzzer = _vsrUserControl.GetNode("//GroupElement[@name='VideoLossBuzzer']/ParamElement[@name='" + camera + "']");
            // This per-camera VideoLossBuzzer group is separate from the VideoLossBuzzer flag in
            // BuzzerSetup, which GetAlarmConfiguration uses for the chkVideoLossBuzzer check box
            // and not for these buttons.
            if (xmlBuzzer.Attributes.GetNamedItem("value").Value == "0")
                _vsrUserControl.rbnVidLossActionBuzzOff.Checked = true;
            else if (xmlBuzzer.Attributes.GetNamedItem("value").Value == "1")
                _vsrUserControl.rbnVidLossActionBuzzOn.Checked = true;
		}

        /// <summary>
        /// Function gets the Notification Varibles information associated with the Email server.
        /// </summary>
        /// <returns></returns>
        internal void GetNotification()
        {
            //Get the Notify Alarm selection.
            XmlNode xmlRdoAlarm= _vsrUserControl.GetNode("//GroupElement[@name='EmailNotification']/ParamElement[@name='NotifyAlarm']");
            // Each notify flag maps "1" to its Enable button and "0" to its Disable button; all
            // seven flags in this method follow that pattern and ignore other values.
            if (xmlRdoAlarm.Attributes.GetNamedItem("value").Value == "1")
                _vsrUserControl.rbnAlarmEnable.Checked = true;
            else if (xmlRdoAlarm.Attributes.GetNamedItem("value").Value == "0")
                _vsrUserControl.rbnAlmDisable.Checked = true;

            //Get the Notify Video Loss selection.
            XmlNode xmlRdoVidLoss = _vsrUserControl.GetNode("//GroupElement[@name='EmailNotification']/ParamElement[@name='NotifyVidLoss']");
            if (xmlRdoVidLoss.Attributes.GetNamedItem("value").Value == "1")
                _vsrUserControl.rbnVideoLossEnable.Checked = true;
            else if (xmlRdoVidLoss.Attributes.GetNamedItem("value").Value == "0")
                _vsrUserControl.rbnVideolossDisable.Checked = true;

            //Get the Notify Record selection.
            XmlNode xmlRdoRecord = _vsrUserControl.GetNode("//GroupElement[@name='EmailNotification']/ParamElement[@name='NotifyRecord']");
            if (xmlRdoRecord.Attributes.GetNamedItem("value").Value == "1")
                _vsrUserControl.rbnRecordEnable.Checked = true;
            else if (xmlRdoRecord.Attributes.GetNamedItem("value").Value == "0")
                _vsrUserControl.rbnRecordDisable.Checked = true;

            //Get the Notify Arcive selection.
            XmlNode xmlRdoArchive = _vsrUserControl.GetNode("//GroupElement[@name='EmailNotification']/ParamElement[@name='NotifyArchive']");
            if (xmlRdoArchive.Attributes.GetNamedItem("value").Value == "1")
                _vsrUserControl.rbnArchiveEnable.Checked = true;
            else if (xmlRdoArchive.Attributes.GetNamedItem("value").Value == "0")
                _vsrUserControl.rbnArchiveDisable.Checked = true;

            //Get the Notify Menu Access selection.
            XmlNode xmlRdoMenu = _vsrUserControl.GetNode("//GroupElement[@name='EmailNotification']/ParamElement[@name='NotifyMenuAccess']");
            if (xmlRdoMenu.Attributes.GetNamedItem("value").Value == "1")
                _vsrUserControl.rbnMenuAccessEnable.Checked = true;
            else if (xmlRdoMenu.Attributes.GetNamedItem("value").Value == "0")
                _vsrUserControl.rbnMenuAccessDisable.Checked = true;

            //Get the Notify Powerup selection.
            XmlNode xmlRdoPowerup = _vsrUserControl.GetNode("//GroupElement[@name='EmailNotification']/ParamElement[@name='NotifyPowerup']");
            if (xmlRdoPowerup.Attributes.GetNamedItem("value").Value == "1")
                _vsrUserControl.rbnPowerupEnable.Checked = true;
            else if (xmlRdoPowerup.Attributes.GetNamedItem("value").Value == "0")
                _vsrUserControl.rbnPowerupDisable.Checked = true;

            //Get the Notify Connection selection.
            XmlNode xmlRdoConnection = _vsrUserControl.GetNode("//GroupElement[@name='EmailNotification']/ParamElement[@name='NotifyConnection']");
            if (xmlRdoConnection.Attributes.GetNamedItem("value").Value == "1")
                _vsrUserControl.rbnConnectionEnable.Checked = true;
            else if (xmlRdoConnection.Attributes.GetNamedItem("value").Value == "0")
                _vsrUserControl.rbnConnectionDisable.Checked = true;

            //Set the user information
            XmlNode xmlEmailUser1 = _vsrUserControl.GetNode("//GroupElement[@name='EmailNotification']/ParamElement[@name='EMailPrimaryUser']");
            // The primary and backup addresses are stored as separate user and domain parts and
            // shown in separate boxes; the parts are copied without being joined or checked.
            _vsrUserControl.txtEmailUser1.Text = xmlEmailUser1.Attributes.GetNamedItem("value").Value;

            //Domian info
            XmlNode xmlEmailDomain1 = _vsrUserControl.GetNode("//GroupElement[@name='EmailNotification']/ParamElement[@name='EMailPrimaryDomain']");
            _vsrUserControl.txtEmailDomain1.Text = xmlEmailDomain1.Attributes.GetNamedItem("value").Value;

            //User2 info
            XmlNode xmlEmailUser2 = _vsrUserControl.GetNode("//GroupElement[@name='EmailNotification']/ParamElement[@name='EMailBackupUser']");
            _vsrUserControl.txtEmailUser2.Text = xmlEmailUser2.Attributes.GetNamedItem("value").Value;

            //Domain2 info
            XmlNode xmlEmailDomain2 = _vsrUserControl.GetNode("//GroupElement[@name='EmailNotification']/ParamElement[@name='EMailBackupDomain']");
            _vsrUserControl.txtEmailDomain2.Text = xmlEmailDomain2.Attributes.GetNamedItem("value").Value;

            //get SMTP Server info
            XmlNode xmlSMTPServer = _vsrUserControl.GetNode("//GroupElement[@name='EmailNotification']/ParamElement[@name='EMailSMTPServer']");
            _vsrUserControl.txtSMTPServer.Text = xmlSMTPServer.Attributes.GetNamedItem("value").Value;

            //get SMTP Port info
            XmlNode xmlSMTPPort = _vsrUserControl.GetNode("//GroupElement[@name='EmailNotification']/ParamElement[@name='SMTPPort']");
            // The SMTP port is shown as text, and nothing here checks that it is numeric.
            _vsrUserControl.txtSMTPPort.Text = xmlSMTPPort.Attributes.GetNamedItem("value").Value;
        }
    }

    /// <summary>
    /// Fills the serial port baud rate and the streaming mode, protocol, address, port and control
    /// settings.
    /// </summary>
    public class VSRCommunicationsConfig
    {
        private VSRConfigControl _vsrUserControl = null;

        public VSRCommunicationsConfig()
        {
        }


        public VSRCommunicationsConfig(VSRConfigControl vsrUserControl)
        {
            _vsrUserControl = vsrUserControl;
        }
        internal void GetCommunicationConfig()
        {
            // Serial settings are loaded before streaming settings; they read separate groups and
            // don't depend on each other, but an exception in the first stops the second.
            GetBaudRrateSettings();
            GetStreamingSettings();
        }

        #region ---RS232-Port---
        /// <summary>
        /// Function gets the Serial Port Settings info.
        /// </summary>
        /// <returns></returns>
        private void GetBaudRrateSettings()
        {
            //Get the Baud rate information.
            XmlNode xmlBaudRate = _vsrUserControl.GetNode("//GroupElement[@name='Communication']/ParamElement[@name='BaudRate']");
            // Baud codes 0 to 6 index the rates 1200, 2400, 4800, 9600, 19200, 38400 and 57600, so
            // "3" shows "9600"; a code outside that range leaves the combo text unchanged.
            if (xmlBaudRate.Attributes.GetNamedItem("value").Value == "0")
                _vsrUserControl.cmbRs232BaudRate.Text = "1200";
            else if (xmlBaudRate.Attributes.GetNamedItem("value").Value == "1")
                _vsrUserControl.cmbRs232BaudRate.Text = "2400";
            else if (xmlBaudRate.Attributes.GetNamedItem("value").Value == "2")
                _vsrUserControl.cmbRs232BaudRate.Text = "4800";
            else if (xmlBaudRate.Attributes.GetNamedItem("value").Value == "3")
                _vsrUserControl.cmbRs232BaudRate.Text = "9600";
            else if (xmlBaudRate.Attributes.GetNamedItem("value").Value == "4")
                _vsrUserControl.cmbRs232BaudRate.Text = "19200";
            else if (xmlBaudRate.Attributes.GetNamedItem("value").Value == "5")
                _vsrUserControl.cmbRs232BaudRate.Text = "38400";
            else if (xmlBaudRate.Attributes.GetNamedItem("value").Value == "6")
                _vsrUserControl.cmbRs232BaudRate.Text = "57600";
        }
        #endregion
        #region ---StreamSettings---
        /// <summary>
        /// Function gets the Stream Setting info.
        /// </summary>
        /// <returns></returns>
        private void GetStreamingSettings()
        {
            //-------Streaming mode ------
            XmlNode xmlStreamMode = _vsrUserControl.GetNode("//GroupElement[@name='StreamSetup']/ParamElement[@name='StreamMode']");
            // Mode codes 0, 1 and 2 show "Disabled", "Receiver" and "Sender".
            if (xmlStreamMode.Attributes.GetNamedItem("value").Value == "0")
                _vsrUserControl.cmbstreamingMode.Text = "Disabled";
            else if (xmlStreamMode.Attributes.GetNamedItem("value").Value == "1")
                _vsrUserControl.cmbstreamingMode.Text = "Receiver";
            else if (xmlStreamMode.Attributes.GetNamedItem("value").Value == "2")
                _vsrUserControl.cmbstreamingMode.Text = "Sender";
            //-------Streaming Protocol ------
            XmlNode xmlStreamProtocol = _vsrUserControl.GetNode("//GroupElement[@name='StreamSetup']/ParamElement[@name='StreamingProtocol']");
            // "0" shows UDP and "1" shows TCP; any other value leaves cmbProtocol unchanged.
            if (xmlStreamProtocol.Attributes.GetNamedItem("value").Value == "0")
                _vsrUserControl.cmbProtocol.Text = "UDP";
            else if (xmlStreamProtocol.Attributes.GetNamedItem("value").Value == "1")
                _vsrUserControl.cmbProtocol.Text = "TCP";
            //-------Streaming Port -----
            XmlNode xmlStreamPort = _vsrUserControl.GetNode("//GroupElement[@name='StreamSetup']/ParamElement[@name='Port']");
            // The stream port and IP address are copied as text with no range or format check.
            _vsrUserControl.txtStreamPort.Text = xmlStreamPort.Attributes.GetNamedItem("value").Value.ToString();
            //-------Streaming IPAddress ------
            XmlNode xmlStreamIPAddress = _vsrUserControl.GetNode("//GroupElement[@name='StreamSetup']/ParamElement[@name='IPAddress']");
            _vsrUserControl.txtIPAddress.Text = xmlStreamIPAddress.Attributes.GetNamedItem("value").Value.ToString();

            // The IPMapForCamera5 value is what the network camera IP box shows.
            XmlNode xmlIPMapCam5 = _vsrUserControl.GetNode("//GroupElement[@name='StreamSetup']/ParamElement[@name='IPMapForCamera5']");
            _vsrUserControl.txtNetworkCameraIP.Text = xmlIPMapCam5.Attributes.GetNamedItem("value").Value.ToString();
            //-------Streaming Receiver Control Enable
            XmlNode xmlStreamReceiverControlEnable = _vsrUserControl.GetNode("//GroupElement[@name='StreamSetup']/ParamElement[@name='ReceiverControlEnable']");
            // ReceiverControlEnable writes both the receiver and the sender combo, and the
            // SenderControlEnable check further down writes both again; when the sender value is
            // "0" or "1" it decides the final text of both, so a receiver value of "1" with a
            // sender value of "0" shows Disable in both.
            if (xmlStreamReceiverControlEnable.Attributes.GetNamedItem("value").Value == "0")
            {
                _vsrUserControl.cmbreceiverEnable.Text = "Disable";
                _vsrUserControl.cmbSenderEnable.Text = "Disable";
            }
            // This is a separate if rather than an else if, but both tests can't hold for the same
            // value.
            if (xmlStreamReceiverControlEnable.Attributes.GetNamedItem("value").Value == "1")
            {
                _vsrUserControl.cmbreceiverEnable.Text = "Enable";
                _vsrUserControl.cmbSenderEnable.Text = "Enable";
            }
            //-------Streaming Receiver Control Port
            XmlNode xmlStreamReceiverControlPort = _vsrUserControl.GetNode("//GroupElement[@name='StreamSetup']/ParamElement[@name='ReceiverControlPort']");
            _vsrUserControl.txtreceiverPort.Text = xmlStreamReceiverControlPort.Attributes.GetNamedItem("value").Value.ToString();
            //--------Streaming Sender Control Enable
            XmlNode xmlStreamSndControlEnable = _vsrUserControl.GetNode("//GroupElement[@name='StreamSetup']/ParamElement[@name='SenderControlEnable']");
            // Because this block runs after the receiver block, it overrides both combos whenever
            // its value is "0" or "1".
            if (xmlStreamSndControlEnable.Attributes.GetNamedItem("value").Value == "0")
            {
                _vsrUserControl.cmbSenderEnable.Text = "Disable";
                _vsrUserControl.cmbreceiverEnable.Text = "Disable";
            }
            if (xmlStreamSndControlEnable.Attributes.GetNamedItem("value").Value == "1")
            {
                _vsrUserControl.cmbSenderEnable.Text = "Enable";
                _vsrUserControl.cmbreceiverEnable.Text = "Enable";
            }
            //---------Streaming Sender Control Port
            XmlNode xmlStreamSenderControlPort = _vsrUserControl.GetNode("//GroupElement[@name='StreamSetup']/ParamElement[@name='SenderControlPort']");
            // The sender control port is copied as text like the other ports.
            _vsrUserControl.txtSenderPort.Text = xmlStreamSenderControlPort.Attributes.GetNamedItem("value").Value.ToString();
        }
        #endregion
    }

    /// <summary>
    /// Describes a method that takes an XML string and reports its outcome as a bool.
    /// </summary>
    public delegate bool SaveXmlToDevice( string dataXml );
    
}
