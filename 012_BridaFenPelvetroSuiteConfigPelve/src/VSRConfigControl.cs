/*
 * Builds a scrollable WinForms screen for a device configuration and fills it from XML. The
 * constructor gives the bit combo boxes and the auto-delete list their fixed items. It puts each
 * set of radio buttons that form one choice into a row of its own, and gives the other controls a
 * row each with a label cut from the control's name. ShowConfiguration loads the XML into the
 * single document the control keeps, which GetNode queries, then runs the configuration classes in
 * a fixed order, each built around this control. The controls are internal fields, so code in the
 * same assembly can read and set them directly.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace BridaFen.PelvetroSuite.Config.PelvetroDec
{
    /// <summary>
    /// The PelvetroDec configuration screen: the controls the configuration classes fill, laid
    /// out one under another with their names, and the configuration they are filled from.
    /// ShowConfiguration takes the XML that a device connection's GetConfiguration delivers.
    /// </summary>
    public class VSRConfigControl : UserControl
    {
        /// <summary>
        /// Being readonly, this field always refers to the same instance. LoadXml in
        /// ShowConfiguration replaces its contents, and GetNode queries whatever it last loaded.
        /// Until the first ShowConfiguration it holds no elements, so an XPath for an element finds
        /// nothing.
        /// </summary>
        private readonly XmlDocument _configuration = new XmlDocument();

        /// <summary>
        /// AutoSize lets each check box size itself to its Text, so the row built for it in the
        /// constructor fits it without a fixed width.
        /// </summary>
        internal CheckBox chkDiskfailureBuzzer = new CheckBox { Name = "chkDiskfailureBuzzer", Text = "DiskfailureBuzzer", AutoSize = true };
        internal CheckBox chkGlbBuzzer = new CheckBox { Name = "chkGlbBuzzer", Text = "GlbBuzzer", AutoSize = true };
        internal CheckBox chkLiveBuzzer = new CheckBox { Name = "chkLiveBuzzer", Text = "LiveBuzzer", AutoSize = true };
        internal CheckBox chkPlaybackBuzzer = new CheckBox { Name = "chkPlaybackBuzzer", Text = "PlaybackBuzzer", AutoSize = true };
        internal CheckBox chkVideoLossBuzzer = new CheckBox { Name = "chkVideoLossBuzzer", Text = "VideoLossBuzzer", AutoSize = true };
        /// <summary>
        /// Combo boxes are created with only a Name, and the constructor labels each one from that
        /// Name. Only the cmbBit boxes get items in this class.
        /// </summary>
        internal ComboBox cmbBitCamera1to4 = new ComboBox { Name = "cmbBitCamera1to4" };
        internal ComboBox cmbBitSetting1 = new ComboBox { Name = "cmbBitSetting1" };
        internal ComboBox cmbBitSetting10 = new ComboBox { Name = "cmbBitSetting10" };
        internal ComboBox cmbBitSetting11 = new ComboBox { Name = "cmbBitSetting11" };
        internal ComboBox cmbBitSetting12 = new ComboBox { Name = "cmbBitSetting12" };
        internal ComboBox cmbBitSetting13 = new ComboBox { Name = "cmbBitSetting13" };
        internal ComboBox cmbBitSetting14 = new ComboBox { Name = "cmbBitSetting14" };
        internal ComboBox cmbBitSetting2 = new ComboBox { Name = "cmbBitSetting2" };
        internal ComboBox cmbBitSetting3 = new ComboBox { Name = "cmbBitSetting3" };
        internal ComboBox cmbBitSetting4 = new ComboBox { Name = "cmbBitSetting4" };
        internal ComboBox cmbBitSetting5 = new ComboBox { Name = "cmbBitSetting5" };
        internal ComboBox cmbBitSetting6 = new ComboBox { Name = "cmbBitSetting6" };
        internal ComboBox cmbBitSetting7 = new ComboBox { Name = "cmbBitSetting7" };
        internal ComboBox cmbBitSetting8 = new ComboBox { Name = "cmbBitSetting8" };
        internal ComboBox cmbBitSetting9 = new ComboBox { Name = "cmbBitSetting9" };
        internal ComboBox cmbBitSpeedStream = new ComboBox { Name = "cmbBitSpeedStream" };
        internal ComboBox cmbCamera = new ComboBox { Name = "cmbCamera" };
        internal ComboBox cmbDuration = new ComboBox { Name = "cmbDuration" };
        internal ComboBox cmbFrameCamera1to4 = new ComboBox { Name = "cmbFrameCamera1to4" };
        internal ComboBox cmbFrameSetting1 = new ComboBox { Name = "cmbFrameSetting1" };
        internal ComboBox cmbFrameSetting10 = new ComboBox { Name = "cmbFrameSetting10" };
        internal ComboBox cmbFrameSetting11 = new ComboBox { Name = "cmbFrameSetting11" };
        internal ComboBox cmbFrameSetting12 = new ComboBox { Name = "cmbFrameSetting12" };
        internal ComboBox cmbFrameSetting13 = new ComboBox { Name = "cmbFrameSetting13" };
        internal ComboBox cmbFrameSetting14 = new ComboBox { Name = "cmbFrameSetting14" };
        internal ComboBox cmbFrameSetting2 = new ComboBox { Name = "cmbFrameSetting2" };
        internal ComboBox cmbFrameSetting3 = new ComboBox { Name = "cmbFrameSetting3" };
        internal ComboBox cmbFrameSetting4 = new ComboBox { Name = "cmbFrameSetting4" };
        internal ComboBox cmbFrameSetting5 = new ComboBox { Name = "cmbFrameSetting5" };
        internal ComboBox cmbFrameSetting6 = new ComboBox { Name = "cmbFrameSetting6" };
        internal ComboBox cmbFrameSetting7 = new ComboBox { Name = "cmbFrameSetting7" };
        internal ComboBox cmbFrameSetting8 = new ComboBox { Name = "cmbFrameSetting8" };
        internal ComboBox cmbFrameSetting9 = new ComboBox { Name = "cmbFrameSetting9" };
        internal ComboBox cmbFraneSpeedStream = new ComboBox { Name = "cmbFraneSpeedStream" };
        internal ComboBox cmbIndex1 = new ComboBox { Name = "cmbIndex1" };
        internal ComboBox cmbIndex2 = new ComboBox { Name = "cmbIndex2" };
        internal ComboBox cmbIndex3 = new ComboBox { Name = "cmbIndex3" };
        internal ComboBox cmbIndex4 = new ComboBox { Name = "cmbIndex4" };
        internal ComboBox cmbPostDuration = new ComboBox { Name = "cmbPostDuration" };
        internal ComboBox cmbPreDuration = new ComboBox { Name = "cmbPreDuration" };
        internal ComboBox cmbProtocol = new ComboBox { Name = "cmbProtocol" };
        internal ComboBox cmbResCamera1o4 = new ComboBox { Name = "cmbResCamera1o4" };
        internal ComboBox cmbResSetting1 = new ComboBox { Name = "cmbResSetting1" };
        internal ComboBox cmbResSetting10 = new ComboBox { Name = "cmbResSetting10" };
        internal ComboBox cmbResSetting11 = new ComboBox { Name = "cmbResSetting11" };
        internal ComboBox cmbResSetting12 = new ComboBox { Name = "cmbResSetting12" };
        internal ComboBox cmbResSetting13 = new ComboBox { Name = "cmbResSetting13" };
        internal ComboBox cmbResSetting14 = new ComboBox { Name = "cmbResSetting14" };
        internal ComboBox cmbResSetting2 = new ComboBox { Name = "cmbResSetting2" };
        internal ComboBox cmbResSetting3 = new ComboBox { Name = "cmbResSetting3" };
        internal ComboBox cmbResSetting4 = new ComboBox { Name = "cmbResSetting4" };
        internal ComboBox cmbResSetting5 = new ComboBox { Name = "cmbResSetting5" };
        internal ComboBox cmbResSetting6 = new ComboBox { Name = "cmbResSetting6" };
        internal ComboBox cmbResSetting7 = new ComboBox { Name = "cmbResSetting7" };
        internal ComboBox cmbResSetting8 = new ComboBox { Name = "cmbResSetting8" };
        internal ComboBox cmbResSetting9 = new ComboBox { Name = "cmbResSetting9" };
        internal ComboBox cmbResSpeedStream = new ComboBox { Name = "cmbResSpeedStream" };
        /// <summary>
        /// Like most combo boxes here, it gets no items and keeps the default DropDown style, so it
        /// also accepts typed text.
        /// </summary>
        internal ComboBox cmbRs232BaudRate = new ComboBox { Name = "cmbRs232BaudRate" };
        internal ComboBox cmbSenderEnable = new ComboBox { Name = "cmbSenderEnable" };
        internal ComboBox cmbVidLossCamera = new ComboBox { Name = "cmbVidLossCamera" };
        internal ComboBox cmbreceiverEnable = new ComboBox { Name = "cmbreceiverEnable" };
        internal ComboBox cmbstreamingMode = new ComboBox { Name = "cmbstreamingMode" };
        internal ComboBox combIndex5 = new ComboBox { Name = "combIndex5" };
        /// <summary>
        /// Short format shows only the date and Time format only the time, so the date and the time
        /// of day are picked in two controls. Both start at the current date and time until
        /// something sets their Value.
        /// </summary>
        internal DateTimePicker dtpDate = new DateTimePicker { Name = "dtpDate", Format = DateTimePickerFormat.Short };
        internal DateTimePicker dtpTime = new DateTimePicker { Name = "dtpTime", Format = DateTimePickerFormat.Time };
        /// <summary>
        /// The constructor fills it with OFF followed by 1 to 31, so index 0 is OFF and index n
        /// holds the text of n; for example, index 7 is 7. Nothing is selected until a value is
        /// set.
        /// </summary>
        internal ListBox lstAutoDelMode = new ListBox { Name = "lstAutoDelMode" };
        /// <summary>
        /// Radio buttons carry their own Text, so unlike the other controls they get no Label;
        /// instead the constructor groups them by the choice they belong to.
        /// </summary>
        internal RadioButton rbnAlarm1Closed = new RadioButton { Name = "rbnAlarm1Closed", Text = "Alarm1Closed", AutoSize = true };
        internal RadioButton rbnAlarm1Disable = new RadioButton { Name = "rbnAlarm1Disable", Text = "Alarm1Disable", AutoSize = true };
        internal RadioButton rbnAlarm1Enable = new RadioButton { Name = "rbnAlarm1Enable", Text = "Alarm1Enable", AutoSize = true };
        internal RadioButton rbnAlarm1Open = new RadioButton { Name = "rbnAlarm1Open", Text = "Alarm1Open", AutoSize = true };
        internal RadioButton rbnAlarm2Closed = new RadioButton { Name = "rbnAlarm2Closed", Text = "Alarm2Closed", AutoSize = true };
        internal RadioButton rbnAlarm2Disable = new RadioButton { Name = "rbnAlarm2Disable", Text = "Alarm2Disable", AutoSize = true };
        internal RadioButton rbnAlarm2Enable = new RadioButton { Name = "rbnAlarm2Enable", Text = "Alarm2Enable", AutoSize = true };
        internal RadioButton rbnAlarm2Open = new RadioButton { Name = "rbnAlarm2Open", Text = "Alarm2Open", AutoSize = true };
        internal RadioButton rbnAlarm3Closed = new RadioButton { Name = "rbnAlarm3Closed", Text = "Alarm3Closed", AutoSize = true };
        internal RadioButton rbnAlarm3Disable = new RadioButton { Name = "rbnAlarm3Disable", Text = "Alarm3Disable", AutoSize = true };
        internal RadioButton rbnAlarm3Enable = new RadioButton { Name = "rbnAlarm3Enable", Text = "Alarm3Enable", AutoSize = true };
        internal RadioButton rbnAlarm3Open = new RadioButton { Name = "rbnAlarm3Open", Text = "Alarm3Open", AutoSize = true };
        internal RadioButton rbnAlarm4Closed = new RadioButton { Name = "rbnAlarm4Closed", Text = "Alarm4Closed", AutoSize = true };
        internal RadioButton rbnAlarm4Disable = new RadioButton { Name = "rbnAlarm4Disable", Text = "Alarm4Disable", AutoSize = true };
        internal RadioButton rbnAlarm4Enable = new RadioButton { Name = "rbnAlarm4Enable", Text = "Alarm4Enable", AutoSize = true };
        internal RadioButton rbnAlarm4Open = new RadioButton { Name = "rbnAlarm4Open", Text = "Alarm4Open", AutoSize = true };
        /// <summary>
        /// rbnAlarmEnable and rbnAlmDisable are paired as one choice in the constructor, even
        /// though their names are formed differently.
        /// </summary>
        internal RadioButton rbnAlarmEnable = new RadioButton { Name = "rbnAlarmEnable", Text = "AlarmEnable", AutoSize = true };
        internal RadioButton rbnAlmDisable = new RadioButton { Name = "rbnAlmDisable", Text = "AlmDisable", AutoSize = true };
        internal RadioButton rbnArchiveDisable = new RadioButton { Name = "rbnArchiveDisable", Text = "ArchiveDisable", AutoSize = true };
        internal RadioButton rbnArchiveEnable = new RadioButton { Name = "rbnArchiveEnable", Text = "ArchiveEnable", AutoSize = true };
        internal RadioButton rbnConnectionDisable = new RadioButton { Name = "rbnConnectionDisable", Text = "ConnectionDisable", AutoSize = true };
        internal RadioButton rbnConnectionEnable = new RadioButton { Name = "rbnConnectionEnable", Text = "ConnectionEnable", AutoSize = true };
        internal RadioButton rbnMenuAccessDisable = new RadioButton { Name = "rbnMenuAccessDisable", Text = "MenuAccessDisable", AutoSize = true };
        internal RadioButton rbnMenuAccessEnable = new RadioButton { Name = "rbnMenuAccessEnable", Text = "MenuAccessEnable", AutoSize = true };
        internal RadioButton rbnPowerupDisable = new RadioButton { Name = "rbnPowerupDisable", Text = "PowerupDisable", AutoSize = true };
        internal RadioButton rbnPowerupEnable = new RadioButton { Name = "rbnPowerupEnable", Text = "PowerupEnable", AutoSize = true };
        internal RadioButton rbnRecordDisable = new RadioButton { Name = "rbnRecordDisable", Text = "RecordDisable", AutoSize = true };
        internal RadioButton rbnRecordEnable = new RadioButton { Name = "rbnRecordEnable", Text = "RecordEnable", AutoSize = true };
        /// <summary>
        /// Each relay's Closed and Open buttons form a choice of their own.
        /// </summary>
        internal RadioButton rbnRelay1Closed = new RadioButton { Name = "rbnRelay1Closed", Text = "Relay1Closed", AutoSize = true };
        internal RadioButton rbnRelay1Open = new RadioButton { Name = "rbnRelay1Open", Text = "Relay1Open", AutoSize = true };
        internal RadioButton rbnRelay2Closed = new RadioButton { Name = "rbnRelay2Closed", Text = "Relay2Closed", AutoSize = true };
        internal RadioButton rbnRelay2Open = new RadioButton { Name = "rbnRelay2Open", Text = "Relay2Open", AutoSize = true };
        /// <summary>
        /// Each video loss action, the buzzer and both relays, is its own Off/On choice.
        /// </summary>
        internal RadioButton rbnVidLossActionBuzzOff = new RadioButton { Name = "rbnVidLossActionBuzzOff", Text = "VidLossActionBuzzOff", AutoSize = true };
        internal RadioButton rbnVidLossActionBuzzOn = new RadioButton { Name = "rbnVidLossActionBuzzOn", Text = "VidLossActionBuzzOn", AutoSize = true };
        internal RadioButton rbnVidLossRelay1Off = new RadioButton { Name = "rbnVidLossRelay1Off", Text = "VidLossRelay1Off", AutoSize = true };
        internal RadioButton rbnVidLossRelay1On = new RadioButton { Name = "rbnVidLossRelay1On", Text = "VidLossRelay1On", AutoSize = true };
        internal RadioButton rbnVidLossRelay2Off = new RadioButton { Name = "rbnVidLossRelay2Off", Text = "VidLossRelay2Off", AutoSize = true };
        internal RadioButton rbnVidLossRelay2On = new RadioButton { Name = "rbnVidLossRelay2On", Text = "VidLossRelay2On", AutoSize = true };
        internal RadioButton rbnVideoLossEnable = new RadioButton { Name = "rbnVideoLossEnable", Text = "VideoLossEnable", AutoSize = true };
        internal RadioButton rbnVideolossDisable = new RadioButton { Name = "rbnVideolossDisable", Text = "VideolossDisable", AutoSize = true };
        /// <summary>
        /// The rdo buttons are grouped the same way as the rbn ones, in rows of two to four buttons
        /// per choice.
        /// </summary>
        internal RadioButton rdoCapacityOff = new RadioButton { Name = "rdoCapacityOff", Text = "CapacityOff", AutoSize = true };
        internal RadioButton rdoCapacityOn = new RadioButton { Name = "rdoCapacityOn", Text = "CapacityOn", AutoSize = true };
        /// <summary>
        /// Continuous, NoOverwrite and WriteOnce are grouped as one three-way choice, so checking
        /// one clears the other two.
        /// </summary>
        internal RadioButton rdoContinuous = new RadioButton { Name = "rdoContinuous", Text = "Continuous", AutoSize = true };
        /// <summary>
        /// The three date orders form one choice in a single row.
        /// </summary>
        internal RadioButton rdoDDMMYY = new RadioButton { Name = "rdoDDMMYY", Text = "DDMMYY", AutoSize = true };
        internal RadioButton rdoDateTimeOff = new RadioButton { Name = "rdoDateTimeOff", Text = "DateTimeOff", AutoSize = true };
        internal RadioButton rdoDateTimeOn = new RadioButton { Name = "rdoDateTimeOn", Text = "DateTimeOn", AutoSize = true };
        internal RadioButton rdoDetectionOff = new RadioButton { Name = "rdoDetectionOff", Text = "DetectionOff", AutoSize = true };
        internal RadioButton rdoDetectionOn = new RadioButton { Name = "rdoDetectionOn", Text = "DetectionOn", AutoSize = true };
        /// <summary>
        /// Each camera has its own disable/enable pair in a row of its own, so the four cameras are
        /// set independently.
        /// </summary>
        internal RadioButton rdoDisableCam1 = new RadioButton { Name = "rdoDisableCam1", Text = "DisableCam1", AutoSize = true };
        internal RadioButton rdoDisableCam2 = new RadioButton { Name = "rdoDisableCam2", Text = "DisableCam2", AutoSize = true };
        internal RadioButton rdoDisableCam3 = new RadioButton { Name = "rdoDisableCam3", Text = "DisableCam3", AutoSize = true };
        internal RadioButton rdoDisableCam4 = new RadioButton { Name = "rdoDisableCam4", Text = "DisableCam4", AutoSize = true };
        /// <summary>
        /// DisableUI shares its row with OncePerDay, OncePerHour and TwicePerDay, so it is one
        /// option of that four-way choice.
        /// </summary>
        internal RadioButton rdoDisableUI = new RadioButton { Name = "rdoDisableUI", Text = "DisableUI", AutoSize = true };
        internal RadioButton rdoEnableCam1 = new RadioButton { Name = "rdoEnableCam1", Text = "EnableCam1", AutoSize = true };
        internal RadioButton rdoEnableCam2 = new RadioButton { Name = "rdoEnableCam2", Text = "EnableCam2", AutoSize = true };
        internal RadioButton rdoEnableCam3 = new RadioButton { Name = "rdoEnableCam3", Text = "EnableCam3", AutoSize = true };
        internal RadioButton rdoEnableCam4 = new RadioButton { Name = "rdoEnableCam4", Text = "EnableCam4", AutoSize = true };
        internal RadioButton rdoLastAlarmOff = new RadioButton { Name = "rdoLastAlarmOff", Text = "LastAlarmOff", AutoSize = true };
        internal RadioButton rdoLastAlarmOn = new RadioButton { Name = "rdoLastAlarmOn", Text = "LastAlarmOn", AutoSize = true };
        /// <summary>
        /// Latched, Timeout and Transparent make up one three-way choice.
        /// </summary>
        internal RadioButton rdoLatched = new RadioButton { Name = "rdoLatched", Text = "Latched", AutoSize = true };
        internal RadioButton rdoMMDDYY = new RadioButton { Name = "rdoMMDDYY", Text = "MMDDYY", AutoSize = true };
        internal RadioButton rdoMonAOff = new RadioButton { Name = "rdoMonAOff", Text = "MonAOff", AutoSize = true };
        internal RadioButton rdoMonAOn = new RadioButton { Name = "rdoMonAOn", Text = "MonAOn", AutoSize = true };
        internal RadioButton rdoNoOverwrite = new RadioButton { Name = "rdoNoOverwrite", Text = "NoOverwrite", AutoSize = true };
        internal RadioButton rdoOncePerDay = new RadioButton { Name = "rdoOncePerDay", Text = "OncePerDay", AutoSize = true };
        internal RadioButton rdoOncePerHour = new RadioButton { Name = "rdoOncePerHour", Text = "OncePerHour", AutoSize = true };
        /// <summary>
        /// The four region buttons, RegOff included, share one row and so form one choice.
        /// </summary>
        internal RadioButton rdoRegAus = new RadioButton { Name = "rdoRegAus", Text = "RegAus", AutoSize = true };
        internal RadioButton rdoRegEurope = new RadioButton { Name = "rdoRegEurope", Text = "RegEurope", AutoSize = true };
        internal RadioButton rdoRegOff = new RadioButton { Name = "rdoRegOff", Text = "RegOff", AutoSize = true };
        internal RadioButton rdoRegUSA = new RadioButton { Name = "rdoRegUSA", Text = "RegUSA", AutoSize = true };
        internal RadioButton rdoSpeedOff = new RadioButton { Name = "rdoSpeedOff", Text = "SpeedOff", AutoSize = true };
        internal RadioButton rdoSpeedOn = new RadioButton { Name = "rdoSpeedOn", Text = "SpeedOn", AutoSize = true };
        internal RadioButton rdoTimeout = new RadioButton { Name = "rdoTimeout", Text = "Timeout", AutoSize = true };
        internal RadioButton rdoTitleOff = new RadioButton { Name = "rdoTitleOff", Text = "TitleOff", AutoSize = true };
        internal RadioButton rdoTitleOn = new RadioButton { Name = "rdoTitleOn", Text = "TitleOn", AutoSize = true };
        internal RadioButton rdoTransparent = new RadioButton { Name = "rdoTransparent", Text = "Transparent", AutoSize = true };
        /// <summary>
        /// The two hour formats share a row, so only one of them can be checked.
        /// </summary>
        internal RadioButton rdoTwelveHrFormat = new RadioButton { Name = "rdoTwelveHrFormat", Text = "TwelveHrFormat", AutoSize = true };
        internal RadioButton rdoTwentyFourHrFormat = new RadioButton { Name = "rdoTwentyFourHrFormat", Text = "TwentyFourHrFormat", AutoSize = true };
        internal RadioButton rdoTwicePerDay = new RadioButton { Name = "rdoTwicePerDay", Text = "TwicePerDay", AutoSize = true };
        internal RadioButton rdoWriteOnce = new RadioButton { Name = "rdoWriteOnce", Text = "WriteOnce", AutoSize = true };
        internal RadioButton rdoYYMMDD = new RadioButton { Name = "rdoYYMMDD", Text = "YYMMDD", AutoSize = true };
        /// <summary>
        /// Text boxes start empty. Like the combo boxes, each is labeled from its Name with the txt
        /// prefix dropped; for example, txtSMTPServer shows as SMTPServer.
        /// </summary>
        internal TextBox txtCameraTitle1 = new TextBox { Name = "txtCameraTitle1" };
        internal TextBox txtCameraTitle2 = new TextBox { Name = "txtCameraTitle2" };
        internal TextBox txtCameraTitle3 = new TextBox { Name = "txtCameraTitle3" };
        internal TextBox txtCameraTitle4 = new TextBox { Name = "txtCameraTitle4" };
        internal TextBox txtEmailDomain1 = new TextBox { Name = "txtEmailDomain1" };
        internal TextBox txtEmailDomain2 = new TextBox { Name = "txtEmailDomain2" };
        internal TextBox txtEmailUser1 = new TextBox { Name = "txtEmailUser1" };
        internal TextBox txtEmailUser2 = new TextBox { Name = "txtEmailUser2" };
        internal TextBox txtIPAddress = new TextBox { Name = "txtIPAddress" };
        internal TextBox txtNTPBackupIP = new TextBox { Name = "txtNTPBackupIP" };
        internal TextBox txtNTPPrimaryIP = new TextBox { Name = "txtNTPPrimaryIP" };
        internal TextBox txtNetworkCameraIP = new TextBox { Name = "txtNetworkCameraIP" };
        internal TextBox txtSMTPPort = new TextBox { Name = "txtSMTPPort" };
        internal TextBox txtSMTPServer = new TextBox { Name = "txtSMTPServer" };
        internal TextBox txtSenderPort = new TextBox { Name = "txtSenderPort" };
        internal TextBox txtStreamPort = new TextBox { Name = "txtStreamPort" };
        internal TextBox txtreceiverPort = new TextBox { Name = "txtreceiverPort" };

        /// <summary>
        /// Lays everything out once: first the fixed items, then the radio rows, then the labeled
        /// rows, all into one panel that is added last. The order in which rows are added is the
        /// order they appear on screen.
        /// </summary>
        public VSRConfigControl()
        {
            // Top-down flow stacks the rows in the order they are added. Dock Fill makes the panel
            // take up the whole control, and AutoScroll adds scroll bars once the rows run past
            // its height.
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown };
            // Only these sixteen combo boxes get items here: the fourteen setting boxes, the
            // camera 1 to 4 box and the speed stream box. The frame and resolution boxes get none.
            foreach (ComboBox indexed in new[] { cmbBitCamera1to4, cmbBitSetting1, cmbBitSetting10, cmbBitSetting11, cmbBitSetting12, cmbBitSetting13, cmbBitSetting14, cmbBitSetting2, cmbBitSetting3, cmbBitSetting4, cmbBitSetting5, cmbBitSetting6, cmbBitSetting7, cmbBitSetting8, cmbBitSetting9, cmbBitSpeedStream })
            {
                // DropDownList lets the user pick only one of the listed items, so free text
                // cannot be typed into these boxes.
                indexed.DropDownStyle = ComboBoxStyle.DropDownList;
                // Range(0, 16) gives 0 to 15, added as the strings "0" to "15", so index i holds
                // the text of i. A lookup by item must use the string, for example "7" rather than
                // the number 7.
                indexed.Items.AddRange(Enumerable.Range(0, 16).Select(i => (object)i.ToString()).ToArray());
            }
            // OFF is added first so that it takes index 0, ahead of the numbers.
            lstAutoDelMode.Items.Add("OFF");
            // Range(1, 31) adds "1" to "31", making 32 items in all with OFF.
            lstAutoDelMode.Items.AddRange(Enumerable.Range(1, 31).Select(i => (object)i.ToString()).ToArray());
            // Each set of radio buttons that the configuration chooses between shares a row.
            foreach (RadioButton[] choice in new[]
            {
                new[] { rbnAlarm1Closed, rbnAlarm1Open },
                new[] { rbnAlarm1Disable, rbnAlarm1Enable },
                new[] { rbnAlarm2Closed, rbnAlarm2Open },
                new[] { rbnAlarm2Disable, rbnAlarm2Enable },
                new[] { rbnAlarm3Closed, rbnAlarm3Open },
                new[] { rbnAlarm3Disable, rbnAlarm3Enable },
                new[] { rbnAlarm4Closed, rbnAlarm4Open },
                new[] { rbnAlarm4Disable, rbnAlarm4Enable },
                new[] { rbnAlarmEnable, rbnAlmDisable },
                new[] { rbnArchiveDisable, rbnArchiveEnable },
                new[] { rbnConnectionDisable, rbnConnectionEnable },
                new[] { rbnMenuAccessDisable, rbnMenuAccessEnable },
                new[] { rbnPowerupDisable, rbnPowerupEnable },
                new[] { rbnRecordDisable, rbnRecordEnable },
                new[] { rbnRelay1Closed, rbnRelay1Open },
                new[] { rbnRelay2Closed, rbnRelay2Open },
                new[] { rbnVidLossActionBuzzOff, rbnVidLossActionBuzzOn },
                new[] { rbnVidLossRelay1Off, rbnVidLossRelay1On },
                new[] { rbnVidLossRelay2Off, rbnVidLossRelay2On },
                new[] { rbnVideoLossEnable, rbnVideolossDisable },
                new[] { rdoContinuous, rdoNoOverwrite, rdoWriteOnce },
                new[] { rdoDDMMYY, rdoMMDDYY, rdoYYMMDD },
                new[] { rdoDetectionOff, rdoDetectionOn },
                new[] { rdoDisableCam1, rdoEnableCam1 },
                new[] { rdoDisableCam2, rdoEnableCam2 },
                new[] { rdoDisableCam3, rdoEnableCam3 },
                new[] { rdoDisableCam4, rdoEnableCam4 },
                new[] { rdoDisableUI, rdoOncePerDay, rdoOncePerHour, rdoTwicePerDay },
                new[] { rdoLatched, rdoTimeout, rdoTransparent },
                new[] { rdoMonAOff, rdoMonAOn },
                new[] { rdoRegAus, rdoRegEurope, rdoRegOff, rdoRegUSA },
                new[] { rdoTwelveHrFormat, rdoTwentyFourHrFormat },
                new[] { rdoCapacityOff, rdoCapacityOn },
                new[] { rdoDateTimeOff, rdoDateTimeOn },
                new[] { rdoLastAlarmOff, rdoLastAlarmOn },
                new[] { rdoSpeedOff, rdoSpeedOn },
                new[] { rdoTitleOff, rdoTitleOn }
            })
            {
                // Each choice gets its own row panel because WinForms lets only one radio button
                // be checked per container; if they all shared the outer panel, every button here
                // would be one single choice. AutoSize shrinks the row to fit its buttons, which
                // flow left to right.
                FlowLayoutPanel row = new FlowLayoutPanel { AutoSize = true };
                // A control has only one parent, so adding a button here places it in this row.
                // Each button is listed in one choice only; listing it a second time would move it
                // out of the first row.
                row.Controls.AddRange(choice);
                // Rows are appended in the listed order, so on screen all the radio choices come
                // before the labeled rows.
                panel.Controls.Add(row);
            }
            // Each control in this array, including the sixteen cmbBit boxes filled above, gets a
            // row with a label in front of it; the rows follow the order of this array.
            foreach (Control control in new Control[] { chkDiskfailureBuzzer, chkGlbBuzzer, chkLiveBuzzer, chkPlaybackBuzzer, chkVideoLossBuzzer, cmbBitCamera1to4, cmbBitSetting1, cmbBitSetting10, cmbBitSetting11, cmbBitSetting12, cmbBitSetting13, cmbBitSetting14, cmbBitSetting2, cmbBitSetting3, cmbBitSetting4, cmbBitSetting5, cmbBitSetting6, cmbBitSetting7, cmbBitSetting8, cmbBitSetting9, cmbBitSpeedStream, cmbCamera, cmbDuration, cmbFrameCamera1to4, cmbFrameSetting1, cmbFrameSetting10, cmbFrameSetting11, cmbFrameSetting12, cmbFrameSetting13, cmbFrameSetting14, cmbFrameSetting2, cmbFrameSetting3, cmbFrameSetting4, cmbFrameSetting5, cmbFrameSetting6, cmbFrameSetting7, cmbFrameSetting8, cmbFrameSetting9, cmbFraneSpeedStream, cmbIndex1, cmbIndex2, cmbIndex3, cmbIndex4, cmbPostDuration, cmbPreDuration, cmbProtocol, cmbResCamera1o4, cmbResSetting1, cmbResSetting10, cmbResSetting11, cmbResSetting12, cmbResSetting13, cmbResSetting14, cmbResSetting2, cmbResSetting3, cmbResSetting4, cmbResSetting5, cmbResSetting6, cmbResSetting7, cmbResSetting8, cmbResSetting9, cmbResSpeedStream, cmbRs232BaudRate, cmbSenderEnable, cmbVidLossCamera, cmbreceiverEnable, cmbstreamingMode, combIndex5, dtpDate, dtpTime, lstAutoDelMode, txtCameraTitle1, txtCameraTitle2, txtCameraTitle3, txtCameraTitle4, txtEmailDomain1, txtEmailDomain2, txtEmailUser1, txtEmailUser2, txtIPAddress, txtNTPBackupIP, txtNTPPrimaryIP, txtNetworkCameraIP, txtSMTPPort, txtSMTPServer, txtSenderPort, txtStreamPort, txtreceiverPort })
            {
                // A fresh AutoSize row for each control keeps the label and the control side by
                // side.
                FlowLayoutPanel row = new FlowLayoutPanel { AutoSize = true };
                // The label is the name minus its first three characters; for example,
                // cmbRs232BaudRate becomes Rs232BaudRate and dtpDate becomes Date. A name shorter
                // than three characters would throw, so any control added to this list needs such
                // a prefix.
                row.Controls.Add(new Label { Text = control.Name.Substring(3), AutoSize = true });
                // The control is added after its label, so the label sits to its left.
                row.Controls.Add(control);
                panel.Controls.Add(row);
            }
            // Only the outer panel is added to the user control; every row and control reaches the
            // screen through it.
            Controls.Add(panel);
        }

        /// <summary>
        /// The node at the XPath in the configuration shown.
        /// </summary>
        public XmlNode GetNode(string xpath)
        {
            // Returns the first node that matches the XPath, or null when none matches; an XPath
            // that cannot be parsed throws. The nodes returned belong to the loaded document and
            // are replaced when ShowConfiguration loads new XML.
            return _configuration.SelectSingleNode(xpath);
        }

        /// <summary>
        /// Shows a configuration: every configuration class fills its controls from it, the video
        /// loss actions for the camera chosen in cmbVidLossCamera (Camera1 when none is).
        /// </summary>
        public void ShowConfiguration(string xml)
        {
            // Loading comes first so that every class below reads the new configuration. Malformed
            // XML throws XmlException here, and then none of the steps below run.
            _configuration.LoadXml(xml);
            // Each class is built around this control and used once. This control keeps no
            // instance of any of them between calls.
            new VSRCameraConfig(this).GetCameraTitles();
            new VSRSequncing(this).GetSequencingData();
            new VSRMotionDetectionConfig(this).GetDetectionConfig();
            new VSRDateTimeConfig(this).GetTimeDate();
            // The alarm class is kept in a local because two calls use it: first the alarm
            // configuration, then the video loss action.
            VSRAlarmConfig alarms = new VSRAlarmConfig(this);
            alarms.GetAlarmConfig();
            // cmbVidLossCamera is read at this point, after GetAlarmConfig has run. An empty Text
            // falls back to Camera1, while a choice such as Camera2 is passed as it stands.
            alarms.GetVideoLossAction(cmbVidLossCamera.Text == "" ? "Camera1" : cmbVidLossCamera.Text);
            // The remaining classes follow in turn, each created and used once like those above.
            new VSRCommunicationsConfig(this).GetCommunicationConfig();
            new VSRDisplaySettingsConfig(this).GetDisplaySettings();
            new VSRRecordConfig(this).GetRecordConfiguration();
        }
    }
}
