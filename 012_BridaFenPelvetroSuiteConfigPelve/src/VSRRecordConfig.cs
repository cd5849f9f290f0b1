/*
 * Fills a configuration user control from an XML parameter document by looking up one ParamElement
 * at a time through the control's GetNode, reading its value attribute and turning the stored code
 * into a control state. GetRecordConfiguration is the single entry point and runs the readers in a
 * fixed sequence: record mode, auto-delete mode, bit rate, frame rate, resolution and time-lapse
 * record rate. The only state is the control passed to the constructor, which supplies both the
 * XML lookup and every target control, so it must be set before any reader runs. Codes are matched
 * as exact strings, except bit-rate codes, which are parsed to integers and used as list indexes.
 */
using System;

namespace BridaFen.PelvetroSuite.Config.PelvetroDec
{
    public class VSRRecordConfig
    {
        /// <summary>
        /// This field is both the source of XML nodes, through GetNode, and the owner of every
        /// control written here. Only the one-argument constructor assigns it and nothing reassigns
        /// it, so an instance built with the default constructor keeps it null, and
        /// GetRecordConfiguration then throws NullReferenceException on its first lookup.
        /// </summary>
        private VSRConfigControl _vsrUserControl;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public VSRRecordConfig()
        {

        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="vsrUserControl">User Control</param>
        public VSRRecordConfig(VSRConfigControl vsrUserControl)
        {
            // The reference is stored without a check, so a null argument is not caught here and
            // only fails later, at the first GetNode call made by GetRecordConfiguration.
            _vsrUserControl = vsrUserControl;
        }

        /// <summary>
        /// Get Record Configuration
        /// </summary>
        internal void GetRecordConfiguration()
        {
            // Each reader finishes before the next one starts. An exception in any of them, such
            // as a missing value attribute or a non-numeric bit-rate code, stops the whole
            // sequence, so controls handled by later readers keep whatever they showed before the
            // call.
            this.GetRecordMode();
            // Auto-delete reads a second ParamElement of the same Record group. The two steps
            // write different controls, so swapping them changes no value written by this class.
            this.GetRecAutoDelMode();
            // Bit rate is the only group set by index rather than by text, so its result depends
            // on the item order inside each target control.
            this.GetBitRateSettings();
            // The frame-rate, resolution and time-lapse readers share one pattern: compare the
            // stored code with fixed strings and write a fixed label to the control's Text.
            this.GetFrameRateSettings();
            // Resolution codes use a four-entry table, against six entries for frame rate, so
            // codes 4 and 5 are valid only in the step above.
            this.GetResolutionSettings();
            // The time-lapse reader runs last, and its final block may return early; that is
            // harmless only because nothing follows it here.
            this.GetTimeLapseRecordRateSettings();
        }

        /// <summary>
        /// Get Record Mode
        /// </summary>
        private void GetRecordMode()
        {
            // The XPath selects the ParamElement named RecordMode under a GroupElement named
            // Record anywhere in the document. If that element has no value attribute,
            // GetNamedItem returns null and the .Value access below throws NullReferenceException.
            System.Xml.XmlNode recMode = _vsrUserControl.GetNode("//GroupElement[@name='Record']/ParamElement[@name='RecordMode']");

            // The test is ordinal string equality, so only exactly "0", "1" or "2" selects a
            // button. Values such as "00", " 1" or "3" match no branch and every radio button
            // keeps its current state. The else-if chain reads the attribute once per branch it
            // tests, so at most three times.
            if (recMode.Attributes.GetNamedItem("value").Value == "0")
            {
                // Code 0 maps to rdoNoOverwrite. This method only ever sets Checked to true and
                // never clears any button itself.
                _vsrUserControl.rdoNoOverwrite.Checked = true;
            }
            else if (recMode.Attributes.GetNamedItem("value").Value == "1")
            {
                // Code 1 maps to rdoWriteOnce and is reached only after the test for "0" has
                // failed.
                _vsrUserControl.rdoWriteOnce.Checked = true;
            }
            else if (recMode.Attributes.GetNamedItem("value").Value == "2")
            {
                // Code 2 maps to rdoContinuous, the last recognised code. Nothing runs after this
                // branch, so an unmatched value simply leaves the method.
                _vsrUserControl.rdoContinuous.Checked = true;
            }
        }

        /// <summary>
        /// Get Record Auto Delete Mode
        /// </summary>
        private void GetRecAutoDelMode()
        {
            // The AutoDeleteMode parameter sits in the same Record group as RecordMode; only the
            // ParamElement name differs.
            System.Xml.XmlNode autoDel = _vsrUserControl.GetNode("//GroupElement[@name='Record']/ParamElement[@name='AutoDeleteMode']");

            // Zero is the only code given a label of its own. Every other stored value is passed
            // through unchanged.
            if (autoDel.Attributes.GetNamedItem("value").Value == "0")
            {
                // For code 0 the list item is chosen by the string "OFF", so the list must hold
                // exactly that string for the zero code to appear selected.
                _vsrUserControl.lstAutoDelMode.SelectedItem = "OFF";
            }
            else
            {
                // Any non-zero value is used directly as the item. For example, a stored "5"
                // selects the item "5". Unlike the other readers there is no fixed set of accepted
                // codes here, so the list's own contents decide which stored values can be shown.
                _vsrUserControl.lstAutoDelMode.SelectedItem = autoDel.Attributes.GetNamedItem("value").Value;
            }
        }

        /// <summary>
        /// Get Bit Rate Settings
        /// </summary>
        private void GetBitRateSettings()
        {
            // Each bit-rate code is parsed with Convert.ToInt32 and used as a zero-based
            // SelectedIndex, so the control's item order defines what a code means: a stored "2"
            // selects the third item. Parsing accepts "02" or surrounding spaces, unlike the exact
            // string tests elsewhere in this class. Non-numeric text throws FormatException and
            // ends the whole configuration pass.
            System.Xml.XmlNode camera1To4 = _vsrUserControl.GetNode("//GroupElement[@name='DefaultBitRateforCamera']/ParamElement[@name='Defaultsettingforcamera1to4']");
            // The camera 1 to 4 default goes to cmbBitCamera1to4. The parsed number must lie
            // within that control's item count, because a stored "0" means the first item.
            _vsrUserControl.cmbBitCamera1to4.SelectedIndex = Convert.ToInt32(camera1To4.Attributes.GetNamedItem("value").Value);

            // The speed-stream default lives in the same DefaultBitRateforCamera group and differs
            // only in its ParamElement name.
            System.Xml.XmlNode speedStream = _vsrUserControl.GetNode("//GroupElement[@name='DefaultBitRateforCamera']/ParamElement[@name='DefaultsettingforSpeedStream']");
            // A stored "1" selects the second entry of cmbBitSpeedStream. The value is taken as an
            // index and never compared with the item text.
            _vsrUserControl.cmbBitSpeedStream.SelectedIndex = Convert.ToInt32(speedStream.Attributes.GetNamedItem("value").Value);

            // Parameters customersetting1 to customersetting14 follow, each paired with the
            // cmbBitSetting control of the same number. Renumbering one side alone would route
            // values to the wrong control.
            System.Xml.XmlNode setting1 = _vsrUserControl.GetNode("//GroupElement[@name='DefaultBitRateforCamera']/ParamElement[@name='customersetting1']");
            // A stored "4" selects the fifth item of cmbBitSetting1.
            _vsrUserControl.cmbBitSetting1.SelectedIndex = Convert.ToInt32(setting1.Attributes.GetNamedItem("value").Value);

            System.Xml.XmlNode setting2 = _vsrUserControl.GetNode("//GroupElement[@name='DefaultBitRateforCamera']/ParamElement[@name='customersetting2']");
            // The same index rule applies: "0" selects the first item of cmbBitSetting2.
            _vsrUserControl.cmbBitSetting2.SelectedIndex = Convert.ToInt32(setting2.Attributes.GetNamedItem("value").Value);

            System.Xml.XmlNode setting3 = _vsrUserControl.GetNode("//GroupElement[@name='DefaultBitRateforCamera']/ParamElement[@name='customersetting3']");
            // A stored "03" parses to 3 and selects the fourth item of cmbBitSetting3.
            _vsrUserControl.cmbBitSetting3.SelectedIndex = Convert.ToInt32(setting3.Attributes.GetNamedItem("value").Value);

            System.Xml.XmlNode setting4 = _vsrUserControl.GetNode("//GroupElement[@name='DefaultBitRateforCamera']/ParamElement[@name='customersetting4']");
            // Each line reads its own node, so customersetting4 being absent affects only this
            // step and the ones after it.
            _vsrUserControl.cmbBitSetting4.SelectedIndex = Convert.ToInt32(setting4.Attributes.GetNamedItem("value").Value);

            System.Xml.XmlNode setting5 = _vsrUserControl.GetNode("//GroupElement[@name='DefaultBitRateforCamera']/ParamElement[@name='customersetting5']");
            // A stored "7" selects the eighth item of cmbBitSetting5, provided the control has at
            // least eight items.
            _vsrUserControl.cmbBitSetting5.SelectedIndex = Convert.ToInt32(setting5.Attributes.GetNamedItem("value").Value);

            System.Xml.XmlNode setting6 = _vsrUserControl.GetNode("//GroupElement[@name='DefaultBitRateforCamera']/ParamElement[@name='customersetting6']");
            // As above, cmbBitSetting6 receives the parsed index directly.
            _vsrUserControl.cmbBitSetting6.SelectedIndex = Convert.ToInt32(setting6.Attributes.GetNamedItem("value").Value);

            System.Xml.XmlNode setting7 = _vsrUserControl.GetNode("//GroupElement[@name='DefaultBitRateforCamera']/ParamElement[@name='customersetting7']");
            // A stored "1" selects the second item of cmbBitSetting7.
            _vsrUserControl.cmbBitSetting7.SelectedIndex = Convert.ToInt32(setting7.Attributes.GetNamedItem("value").Value);

            System.Xml.XmlNode setting8 = _vsrUserControl.GetNode("//GroupElement[@name='DefaultBitRateforCamera']/ParamElement[@name='customersetting8']");
            // A stored "5" selects the sixth item of cmbBitSetting8.
            _vsrUserControl.cmbBitSetting8.SelectedIndex = Convert.ToInt32(setting8.Attributes.GetNamedItem("value").Value);

            System.Xml.XmlNode setting9 = _vsrUserControl.GetNode("//GroupElement[@name='DefaultBitRateforCamera']/ParamElement[@name='customersetting9']");
            // cmbBitSetting9 follows the same zero-based mapping.
            _vsrUserControl.cmbBitSetting9.SelectedIndex = Convert.ToInt32(setting9.Attributes.GetNamedItem("value").Value);

            System.Xml.XmlNode setting10 = _vsrUserControl.GetNode("//GroupElement[@name='DefaultBitRateforCamera']/ParamElement[@name='customersetting10']");
            // A stored "2" selects the third item of cmbBitSetting10.
            _vsrUserControl.cmbBitSetting10.SelectedIndex = Convert.ToInt32(setting10.Attributes.GetNamedItem("value").Value);

            System.Xml.XmlNode setting11 = _vsrUserControl.GetNode("//GroupElement[@name='DefaultBitRateforCamera']/ParamElement[@name='customersetting11']");
            // cmbBitSetting11 is fed from customersetting11 only.
            _vsrUserControl.cmbBitSetting11.SelectedIndex = Convert.ToInt32(setting11.Attributes.GetNamedItem("value").Value);

            System.Xml.XmlNode setting12 = _vsrUserControl.GetNode("//GroupElement[@name='DefaultBitRateforCamera']/ParamElement[@name='customersetting12']");
            // A stored "6" selects the seventh item of cmbBitSetting12.
            _vsrUserControl.cmbBitSetting12.SelectedIndex = Convert.ToInt32(setting12.Attributes.GetNamedItem("value").Value);

            System.Xml.XmlNode setting13 = _vsrUserControl.GetNode("//GroupElement[@name='DefaultBitRateforCamera']/ParamElement[@name='customersetting13']");
            // cmbBitSetting13 uses the same parse-and-index step.
            _vsrUserControl.cmbBitSetting13.SelectedIndex = Convert.ToInt32(setting13.Attributes.GetNamedItem("value").Value);

            System.Xml.XmlNode setting14 = _vsrUserControl.GetNode("//GroupElement[@name='DefaultBitRateforCamera']/ParamElement[@name='customersetting14']");
            // This is the last bit-rate assignment. A parse failure here still stops the
            // frame-rate, resolution and time-lapse readers that GetRecordConfiguration calls
            // afterwards.
            _vsrUserControl.cmbBitSetting14.SelectedIndex = Convert.ToInt32(setting14.Attributes.GetNamedItem("value").Value);
        }

        /// <summary>
        /// Get Frame Rate Settings
        /// </summary>
        private void GetFrameRateSettings()
        {
            //For Camera 1 To 4
            System.Xml.XmlNode camera1To4 = _vsrUserControl.GetNode("//GroupElement[@name='DefaultFrameRateforCamera']/ParamElement[@name='Defaultsettingforcamera1to4']");
            // Frame-rate codes are compared as strings against six labels: 0 gives 60pps, 1 gives
            // 30pps, 2 gives 20pps, 3 gives 15pps, 4 gives 10pps and 5 gives 5pps. The same table
            // is repeated for all sixteen parameters below. The tests are separate ifs rather than
            // else-if, so all six run even after a match, but one value can equal at most one of
            // them, so at most one assignment happens.
            if (camera1To4.Attributes.GetNamedItem("value").Value == "0")
            {
                // The label is written to Text, so the control is driven by its display string
                // rather than by an index, and these strings have to agree with the control's item
                // text.
                _vsrUserControl.cmbFrameCamera1to4.Text = "60pps";
            }
            // Code "1" lands here and shows 30pps. The remaining four tests still run and fail.
            if (camera1To4.Attributes.GetNamedItem("value").Value == "1")
            {
                _vsrUserControl.cmbFrameCamera1to4.Text = "30pps";
            }
            if (camera1To4.Attributes.GetNamedItem("value").Value == "2")
            {
                _vsrUserControl.cmbFrameCamera1to4.Text = "20pps";
            }
            // Code "3" shows 15pps.
            if (camera1To4.Attributes.GetNamedItem("value").Value == "3")
            {
                _vsrUserControl.cmbFrameCamera1to4.Text = "15pps";
            }
            if (camera1To4.Attributes.GetNamedItem("value").Value == "4")
            {
                _vsrUserControl.cmbFrameCamera1to4.Text = "10pps";
            }
            // Code 5 is the highest code this table recognises. A stored "6" matches none of the
            // six tests, and cmbFrameCamera1to4 keeps its previous text.
            if (camera1To4.Attributes.GetNamedItem("value").Value == "5")
            {
                _vsrUserControl.cmbFrameCamera1to4.Text = "5pps";
            }

            //For Speed Stream
            System.Xml.XmlNode speedStream = _vsrUserControl.GetNode("//GroupElement[@name='DefaultFrameRateforCamera']/ParamElement[@name='DefaultsettingforSpeedStream']");
            // The speed stream uses the same table and writes cmbFraneSpeedStream. For example, a
            // stored "3" shows 15pps.
            if (speedStream.Attributes.GetNamedItem("value").Value == "0")
            {
                _vsrUserControl.cmbFraneSpeedStream.Text = "60pps";
            }
            if (speedStream.Attributes.GetNamedItem("value").Value == "1")
            {
                _vsrUserControl.cmbFraneSpeedStream.Text = "30pps";
            }
            if (speedStream.Attributes.GetNamedItem("value").Value == "2")
            {
                _vsrUserControl.cmbFraneSpeedStream.Text = "20pps";
            }
            if (speedStream.Attributes.GetNamedItem("value").Value == "3")
            {
                _vsrUserControl.cmbFraneSpeedStream.Text = "15pps";
            }
            if (speedStream.Attributes.GetNamedItem("value").Value == "4")
            {
                _vsrUserControl.cmbFraneSpeedStream.Text = "10pps";
            }
            if (speedStream.Attributes.GetNamedItem("value").Value == "5")
            {
                _vsrUserControl.cmbFraneSpeedStream.Text = "5pps";
            }

            //For Setting1
            System.Xml.XmlNode setting1 = _vsrUserControl.GetNode("//GroupElement[@name='DefaultFrameRateforCamera']/ParamElement[@name='customersetting1']");
            // customersetting1 to customersetting14 of the DefaultFrameRateforCamera group feed
            // cmbFrameSetting1 to cmbFrameSetting14 in turn. A stored "2" here shows 20pps.
            if (setting1.Attributes.GetNamedItem("value").Value == "0")
            {
                _vsrUserControl.cmbFrameSetting1.Text = "60pps";
            }
            if (setting1.Attributes.GetNamedItem("value").Value == "1")
            {
                _vsrUserControl.cmbFrameSetting1.Text = "30pps";
            }
            if (setting1.Attributes.GetNamedItem("value").Value == "2")
            {
                _vsrUserControl.cmbFrameSetting1.Text = "20pps";
            }
            if (setting1.Attributes.GetNamedItem("value").Value == "3")
            {
                _vsrUserControl.cmbFrameSetting1.Text = "15pps";
            }
            if (setting1.Attributes.GetNamedItem("value").Value == "4")
            {
                _vsrUserControl.cmbFrameSetting1.Text = "10pps";
            }
            if (setting1.Attributes.GetNamedItem("value").Value == "5")
            {
                _vsrUserControl.cmbFrameSetting1.Text = "5pps";
            }

            //For Setting2
            System.Xml.XmlNode setting2 = _vsrUserControl.GetNode("//GroupElement[@name='DefaultFrameRateforCamera']/ParamElement[@name='customersetting2']");
            // For cmbFrameSetting2, a stored "4" shows 10pps.
            if (setting2.Attributes.GetNamedItem("value").Value == "0")
            {
                _vsrUserControl.cmbFrameSetting2.Text = "60pps";
            }
            if (setting2.Attributes.GetNamedItem("value").Value == "1")
            {
                _vsrUserControl.cmbFrameSetting2.Text = "30pps";
            }
            if (setting2.Attributes.GetNamedItem("value").Value == "2")
            {
                _vsrUserControl.cmbFrameSetting2.Text = "20pps";
            }
            if (setting2.Attributes.GetNamedItem("value").Value == "3")
            {
                _vsrUserControl.cmbFrameSetting2.Text = "15pps";
            }
            if (setting2.Attributes.GetNamedItem("value").Value == "4")
            {
                _vsrUserControl.cmbFrameSetting2.Text = "10pps";
            }
            if (setting2.Attributes.GetNamedItem("value").Value == "5")
            {
                _vsrUserControl.cmbFrameSetting2.Text = "5pps";
            }

            //For Setting3
            System.Xml.XmlNode setting3 = _vsrUserControl.GetNode("//GroupElement[@name='DefaultFrameRateforCamera']/ParamElement[@name='customersetting3']");
            // For cmbFrameSetting3, a stored "0" shows 60pps, the highest rate in the table.
            if (setting3.Attributes.GetNamedItem("value").Value == "0")
            {
                _vsrUserControl.cmbFrameSetting3.Text = "60pps";
            }
            if (setting3.Attributes.GetNamedItem("value").Value == "1")
            {
                _vsrUserControl.cmbFrameSetting3.Text = "30pps";
            }
            if (setting3.Attributes.GetNamedItem("value").Value == "2")
            {
                _vsrUserControl.cmbFrameSetting3.Text = "20pps";
            }
            if (setting3.Attributes.GetNamedItem("value").Value == "3")
            {
                _vsrUserControl.cmbFrameSetting3.Text = "15pps";
            }
            if (setting3.Attributes.GetNamedItem("value").Value == "4")
            {
                _vsrUserControl.cmbFrameSetting3.Text = "10pps";
            }
            if (setting3.Attributes.GetNamedItem("value").Value == "5")
            {
                _vsrUserControl.cmbFrameSetting3.Text = "5pps";
            }

            //For Setting4
            System.Xml.XmlNode setting4 = _vsrUserControl.GetNode("//GroupElement[@name='DefaultFrameRateforCamera']/ParamElement[@name='customersetting4']");
            // Because an unmatched code leaves the text alone, calling GetRecordConfiguration a
            // second time after the stored value becomes "9" would leave the label from the first
            // call on cmbFrameSetting4.
            if (setting4.Attributes.GetNamedItem("value").Value == "0")
            {
                _vsrUserControl.cmbFrameSetting4.Text = "60pps";
            }
            if (setting4.Attributes.GetNamedItem("value").Value == "1")
            {
                _vsrUserControl.cmbFrameSetting4.Text = "30pps";
            }
            if (setting4.Attributes.GetNamedItem("value").Value == "2")
            {
                _vsrUserControl.cmbFrameSetting4.Text = "20pps";
            }
            if (setting4.Attributes.GetNamedItem("value").Value == "3")
            {
                _vsrUserControl.cmbFrameSetting4.Text = "15pps";
            }
            if (setting4.Attributes.GetNamedItem("value").Value == "4")
            {
                _vsrUserControl.cmbFrameSetting4.Text = "10pps";
            }
            if (setting4.Attributes.GetNamedItem("value").Value == "5")
            {
                _vsrUserControl.cmbFrameSetting4.Text = "5pps";
            }

            //For Setting5
            System.Xml.XmlNode setting5 = _vsrUserControl.GetNode("//GroupElement[@name='DefaultFrameRateforCamera']/ParamElement[@name='customersetting5']");
            // For cmbFrameSetting5, a stored "5" shows 5pps.
            if (setting5.Attributes.GetNamedItem("value").Value == "0")
            {
                _vsrUserControl.cmbFrameSetting5.Text = "60pps";
            }
            if (setting5.Attributes.GetNamedItem("value").Value == "1")
            {
                _vsrUserControl.cmbFrameSetting5.Text = "30pps";
            }
            if (setting5.Attributes.GetNamedItem("value").Value == "2")
            {
                _vsrUserControl.cmbFrameSetting5.Text = "20pps";
            }
            if (setting5.Attributes.GetNamedItem("value").Value == "3")
            {
                _vsrUserControl.cmbFrameSetting5.Text = "15pps";
            }
            if (setting5.Attributes.GetNamedItem("value").Value == "4")
            {
                _vsrUserControl.cmbFrameSetting5.Text = "10pps";
            }
            if (setting5.Attributes.GetNamedItem("value").Value == "5")
            {
                _vsrUserControl.cmbFrameSetting5.Text = "5pps";
            }

            //For Setting6
            System.Xml.XmlNode setting6 = _vsrUserControl.GetNode("//GroupElement[@name='DefaultFrameRateforCamera']/ParamElement[@name='customersetting6']");
            // The comparison is exact, so "01" does not match "1" and leaves cmbFrameSetting6
            // unchanged. The bit-rate reader, by contrast, would parse "01" as 1.
            if (setting6.Attributes.GetNamedItem("value").Value == "0")
            {
                _vsrUserControl.cmbFrameSetting6.Text = "60pps";
            }
            if (setting6.Attributes.GetNamedItem("value").Value == "1")
            {
                _vsrUserControl.cmbFrameSetting6.Text = "30pps";
            }
            if (setting6.Attributes.GetNamedItem("value").Value == "2")
            {
                _vsrUserControl.cmbFrameSetting6.Text = "20pps";
            }
            if (setting6.Attributes.GetNamedItem("value").Value == "3")
            {
                _vsrUserControl.cmbFrameSetting6.Text = "15pps";
            }
            if (setting6.Attributes.GetNamedItem("value").Value == "4")
            {
                _vsrUserControl.cmbFrameSetting6.Text = "10pps";
            }
            if (setting6.Attributes.GetNamedItem("value").Value == "5")
            {
                _vsrUserControl.cmbFrameSetting6.Text = "5pps";
            }

            //For Setting7
            System.Xml.XmlNode setting7 = _vsrUserControl.GetNode("//GroupElement[@name='DefaultFrameRateforCamera']/ParamElement[@name='customersetting7']");
            // For cmbFrameSetting7, a stored "1" shows 30pps.
            if (setting7.Attributes.GetNamedItem("value").Value == "0")
            {
                _vsrUserControl.cmbFrameSetting7.Text = "60pps";
            }
            if (setting7.Attributes.GetNamedItem("value").Value == "1")
            {
                _vsrUserControl.cmbFrameSetting7.Text = "30pps";
            }
            if (setting7.Attributes.GetNamedItem("value").Value == "2")
            {
                _vsrUserControl.cmbFrameSetting7.Text = "20pps";
            }
            if (setting7.Attributes.GetNamedItem("value").Value == "3")
            {
                _vsrUserControl.cmbFrameSetting7.Text = "15pps";
            }
            if (setting7.Attributes.GetNamedItem("value").Value == "4")
            {
                _vsrUserControl.cmbFrameSetting7.Text = "10pps";
            }
            if (setting7.Attributes.GetNamedItem("value").Value == "5")
            {
                _vsrUserControl.cmbFrameSetting7.Text = "5pps";
            }

            //For Setting8
            System.Xml.XmlNode setting8 = _vsrUserControl.GetNode("//GroupElement[@name='DefaultFrameRateforCamera']/ParamElement[@name='customersetting8']");
            // For cmbFrameSetting8, a stored "3" shows 15pps.
            if (setting8.Attributes.GetNamedItem("value").Value == "0")
            {
                _vsrUserControl.cmbFrameSetting8.Text = "60pps";
            }
            if (setting8.Attributes.GetNamedItem("value").Value == "1")
            {
                _vsrUserControl.cmbFrameSetting8.Text = "30pps";
            }
            if (setting8.Attributes.GetNamedItem("value").Value == "2")
            {
                _vsrUserControl.cmbFrameSetting8.Text = "20pps";
            }
            if (setting8.Attributes.GetNamedItem("value").Value == "3")
            {
                _vsrUserControl.cmbFrameSetting8.Text = "15pps";
            }
            if (setting8.Attributes.GetNamedItem("value").Value == "4")
            {
                _vsrUserControl.cmbFrameSetting8.Text = "10pps";
            }
            if (setting8.Attributes.GetNamedItem("value").Value == "5")
            {
                _vsrUserControl.cmbFrameSetting8.Text = "5pps";
            }

            //For Setting9
            System.Xml.XmlNode setting9 = _vsrUserControl.GetNode("//GroupElement[@name='DefaultFrameRateforCamera']/ParamElement[@name='customersetting9']");
            // For cmbFrameSetting9, a stored "2" shows 20pps.
            if (setting9.Attributes.GetNamedItem("value").Value == "0")
            {
                _vsrUserControl.cmbFrameSetting9.Text = "60pps";
            }
            if (setting9.Attributes.GetNamedItem("value").Value == "1")
            {
                _vsrUserControl.cmbFrameSetting9.Text = "30pps";
            }
            if (setting9.Attributes.GetNamedItem("value").Value == "2")
            {
                _vsrUserControl.cmbFrameSetting9.Text = "20pps";
            }
            if (setting9.Attributes.GetNamedItem("value").Value == "3")
            {
                _vsrUserControl.cmbFrameSetting9.Text = "15pps";
            }
            if (setting9.Attributes.GetNamedItem("value").Value == "4")
            {
                _vsrUserControl.cmbFrameSetting9.Text = "10pps";
            }
            if (setting9.Attributes.GetNamedItem("value").Value == "5")
            {
                _vsrUserControl.cmbFrameSetting9.Text = "5pps";
            }

            //For Setting10
            System.Xml.XmlNode setting10 = _vsrUserControl.GetNode("//GroupElement[@name='DefaultFrameRateforCamera']/ParamElement[@name='customersetting10']");
            // For cmbFrameSetting10, a stored "4" shows 10pps.
            if (setting10.Attributes.GetNamedItem("value").Value == "0")
            {
                _vsrUserControl.cmbFrameSetting10.Text = "60pps";
            }
            if (setting10.Attributes.GetNamedItem("value").Value == "1")
            {
                _vsrUserControl.cmbFrameSetting10.Text = "30pps";
            }
            if (setting10.Attributes.GetNamedItem("value").Value == "2")
            {
                _vsrUserControl.cmbFrameSetting10.Text = "20pps";
            }
            if (setting10.Attributes.GetNamedItem("value").Value == "3")
            {
                _vsrUserControl.cmbFrameSetting10.Text = "15pps";
            }
            if (setting10.Attributes.GetNamedItem("value").Value == "4")
            {
                _vsrUserControl.cmbFrameSetting10.Text = "10pps";
            }
            if (setting10.Attributes.GetNamedItem("value").Value == "5")
            {
                _vsrUserControl.cmbFrameSetting10.Text = "5pps";
            }

            //For Setting11
            System.Xml.XmlNode setting11 = _vsrUserControl.GetNode("//GroupElement[@name='DefaultFrameRateforCamera']/ParamElement[@name='customersetting11']");
            // For cmbFrameSetting11, a stored "0" shows 60pps.
            if (setting11.Attributes.GetNamedItem("value").Value == "0")
            {
                _vsrUserControl.cmbFrameSetting11.Text = "60pps";
            }
            if (setting11.Attributes.GetNamedItem("value").Value == "1")
            {
                _vsrUserControl.cmbFrameSetting11.Text = "30pps";
            }
            if (setting11.Attributes.GetNamedItem("value").Value == "2")
            {
                _vsrUserControl.cmbFrameSetting11.Text = "20pps";
            }
            if (setting11.Attributes.GetNamedItem("value").Value == "3")
            {
                _vsrUserControl.cmbFrameSetting11.Text = "15pps";
            }
            if (setting11.Attributes.GetNamedItem("value").Value == "4")
            {
                _vsrUserControl.cmbFrameSetting11.Text = "10pps";
            }
            if (setting11.Attributes.GetNamedItem("value").Value == "5")
            {
                _vsrUserControl.cmbFrameSetting11.Text = "5pps";
            }

            //For Setting12
            System.Xml.XmlNode setting12 = _vsrUserControl.GetNode("//GroupElement[@name='DefaultFrameRateforCamera']/ParamElement[@name='customersetting12']");
            // For cmbFrameSetting12, a stored "5" shows 5pps.
            if (setting12.Attributes.GetNamedItem("value").Value == "0")
            {
                _vsrUserControl.cmbFrameSetting12.Text = "60pps";
            }
            if (setting12.Attributes.GetNamedItem("value").Value == "1")
            {
                _vsrUserControl.cmbFrameSetting12.Text = "30pps";
            }
            if (setting12.Attributes.GetNamedItem("value").Value == "2")
            {
                _vsrUserControl.cmbFrameSetting12.Text = "20pps";
            }
            if (setting12.Attributes.GetNamedItem("value").Value == "3")
            {
                _vsrUserControl.cmbFrameSetting12.Text = "15pps";
            }
            if (setting12.Attributes.GetNamedItem("value").Value == "4")
            {
                _vsrUserControl.cmbFrameSetting12.Text = "10pps";
            }
            if (setting12.Attributes.GetNamedItem("value").Value == "5")
            {
                _vsrUserControl.cmbFrameSetting12.Text = "5pps";
            }

            //For Setting13
            System.Xml.XmlNode setting13 = _vsrUserControl.GetNode("//GroupElement[@name='DefaultFrameRateforCamera']/ParamElement[@name='customersetting13']");
            // For cmbFrameSetting13, a stored "1" shows 30pps.
            if (setting13.Attributes.GetNamedItem("value").Value == "0")
            {
                _vsrUserControl.cmbFrameSetting13.Text = "60pps";
            }
            if (setting13.Attributes.GetNamedItem("value").Value == "1")
            {
                _vsrUserControl.cmbFrameSetting13.Text = "30pps";
            }
            if (setting13.Attributes.GetNamedItem("value").Value == "2")
            {
                _vsrUserControl.cmbFrameSetting13.Text = "20pps";
            }
            if (setting13.Attributes.GetNamedItem("value").Value == "3")
            {
                _vsrUserControl.cmbFrameSetting13.Text = "15pps";
            }
            if (setting13.Attributes.GetNamedItem("value").Value == "4")
            {
                _vsrUserControl.cmbFrameSetting13.Text = "10pps";
            }
            if (setting13.Attributes.GetNamedItem("value").Value == "5")
            {
                _vsrUserControl.cmbFrameSetting13.Text = "5pps";
            }

            //For Setting14
            System.Xml.XmlNode setting14 = _vsrUserControl.GetNode("//GroupElement[@name='DefaultFrameRateforCamera']/ParamElement[@name='customersetting14']");
            // This final block returns as soon as a test matches and skips the tests after it.
            // Nothing follows in the method, so the result is the same as with plain ifs. Any code
            // added after this block would run only when "5" or an unrecognised value is stored.
            if (setting14.Attributes.GetNamedItem("value").Value == "0")
            {
                _vsrUserControl.cmbFrameSetting14.Text = "60pps";
                return;
            }
            if (setting14.Attributes.GetNamedItem("value").Value == "1")
            {
                _vsrUserControl.cmbFrameSetting14.Text = "30pps";
                return;
            }
            if (setting14.Attributes.GetNamedItem("value").Value == "2")
            {
                _vsrUserControl.cmbFrameSetting14.Text = "20pps";
                return;
            }
            if (setting14.Attributes.GetNamedItem("value").Value == "3")
            {
                _vsrUserControl.cmbFrameSetting14.Text = "15pps";
                return;
            }
            if (setting14.Attributes.GetNamedItem("value").Value == "4")
            {
                _vsrUserControl.cmbFrameSetting14.Text = "10pps";
                return;
            }
            // Code 5 is the only match that reaches the end of the method without an explicit
            // return.
            if (setting14.Attributes.GetNamedItem("value").Value == "5")
            {
                _vsrUserControl.cmbFrameSetting14.Text = "5pps";
            }
        }

        /// <summary>
        /// Get Resolution Settings
        /// </summary>
        private void GetResolutionSettings()
        {
            //For Camera1 To 4
            System.Xml.XmlNode camera1To4 = _vsrUserControl.GetNode("//GroupElement[@name='Resolution']/ParamElement[@name='Defaultsettingforcamera1to4']");
            // Resolution codes map to four labels: 0 gives D1, 1 gives 2CIF, 2 gives CIF/SIF and 3
            // gives QCIF. Codes 4 and up, or anything else, leave the control's Text unchanged. As
            // with frame rate, separate ifs test every code, but at most one can match.
            if (camera1To4.Attributes.GetNamedItem("value").Value == "0")
            {
                // The label goes to cmbResCamera1o4 by text, so this string must agree with the
                // item as it is spelled in the control.
                _vsrUserControl.cmbResCamera1o4.Text = "D1";
            }
            if (camera1To4.Attributes.GetNamedItem("value").Value == "1")
            {
                _vsrUserControl.cmbResCamera1o4.Text = "2CIF";
            }
            // Code "2" writes the combined label CIF/SIF, including the slash, as a single string.
            if (camera1To4.Attributes.GetNamedItem("value").Value == "2")
            {
                _vsrUserControl.cmbResCamera1o4.Text = "CIF/SIF";
            }
            if (camera1To4.Attributes.GetNamedItem("value").Value == "3")
            {
                _vsrUserControl.cmbResCamera1o4.Text = "QCIF";
            }

            //For Speed Stream
            System.Xml.XmlNode speedStream = _vsrUserControl.GetNode("//GroupElement[@name='Resolution']/ParamElement[@name='DefaultsettingforSpeedStream']");
            // The speed-stream resolution uses the same table and writes cmbResSpeedStream. For
            // example, a stored "1" shows 2CIF.
            if (speedStream.Attributes.GetNamedItem("value").Value == "0")
            {
                _vsrUserControl.cmbResSpeedStream.Text = "D1";
            }
            if (speedStream.Attributes.GetNamedItem("value").Value == "1")
            {
                _vsrUserControl.cmbResSpeedStream.Text = "2CIF";
            }
            if (speedStream.Attributes.GetNamedItem("value").Value == "2")
            {
                _vsrUserControl.cmbResSpeedStream.Text = "CIF/SIF";
            }
            if (speedStream.Attributes.GetNamedItem("value").Value == "3")
            {
                _vsrUserControl.cmbResSpeedStream.Text = "QCIF";
            }

            //For Setting1
            System.Xml.XmlNode setting1 = _vsrUserControl.GetNode("//GroupElement[@name='Resolution']/ParamElement[@name='customersetting1']");
            // customersetting1 to customersetting14 of the Resolution group feed cmbResSetting1 to
            // cmbResSetting14. A stored "3" here shows QCIF.
            if (setting1.Attributes.GetNamedItem("value").Value == "0")
            {
                _vsrUserControl.cmbResSetting1.Text = "D1";
            }
            if (setting1.Attributes.GetNamedItem("value").Value == "1")
            {
                _vsrUserControl.cmbResSetting1.Text = "2CIF";
            }
            if (setting1.Attributes.GetNamedItem("value").Value == "2")
            {
                _vsrUserControl.cmbResSetting1.Text = "CIF/SIF";
            }
            if (setting1.Attributes.GetNamedItem("value").Value == "3")
            {
                _vsrUserControl.cmbResSetting1.Text = "QCIF";
            }

            //For Setting2
            System.Xml.XmlNode setting2 = _vsrUserControl.GetNode("//GroupElement[@name='Resolution']/ParamElement[@name='customersetting2']");
            // For cmbResSetting2, a stored "0" shows D1.
            if (setting2.Attributes.GetNamedItem("value").Value == "0")
            {
                _vsrUserControl.cmbResSetting2.Text = "D1";
            }
            if (setting2.Attributes.GetNamedItem("value").Value == "1")
            {
                _vsrUserControl.cmbResSetting2.Text = "2CIF";
            }
            if (setting2.Attributes.GetNamedItem("value").Value == "2")
            {
                _vsrUserControl.cmbResSetting2.Text = "CIF/SIF";
            }
            if (setting2.Attributes.GetNamedItem("value").Value == "3")
            {
                _vsrUserControl.cmbResSetting2.Text = "QCIF";
            }

            //For Setting3
            System.Xml.XmlNode setting3 = _vsrUserControl.GetNode("//GroupElement[@name='Resolution']/ParamElement[@name='customersetting3']");
            // For cmbResSetting3, a stored "2" shows CIF/SIF.
            if (setting3.Attributes.GetNamedItem("value").Value == "0")
            {
                _vsrUserControl.cmbResSetting3.Text = "D1";
            }
            if (setting3.Attributes.GetNamedItem("value").Value == "1")
            {
                _vsrUserControl.cmbResSetting3.Text = "2CIF";
            }
            if (setting3.Attributes.GetNamedItem("value").Value == "2")
            {
                _vsrUserControl.cmbResSetting3.Text = "CIF/SIF";
            }
            if (setting3.Attributes.GetNamedItem("value").Value == "3")
            {
                _vsrUserControl.cmbResSetting3.Text = "QCIF";
            }

            //For Setting4
            System.Xml.XmlNode setting4 = _vsrUserControl.GetNode("//GroupElement[@name='Resolution']/ParamElement[@name='customersetting4']");
            // A stored "4" is a valid frame-rate code but not a resolution code, so it leaves
            // cmbResSetting4 unchanged.
            if (setting4.Attributes.GetNamedItem("value").Value == "0")
            {
                _vsrUserControl.cmbResSetting4.Text = "D1";
            }
            if (setting4.Attributes.GetNamedItem("value").Value == "1")
            {
                _vsrUserControl.cmbResSetting4.Text = "2CIF";
            }
            if (setting4.Attributes.GetNamedItem("value").Value == "2")
            {
                _vsrUserControl.cmbResSetting4.Text = "CIF/SIF";
            }
            if (setting4.Attributes.GetNamedItem("value").Value == "3")
            {
                _vsrUserControl.cmbResSetting4.Text = "QCIF";
            }

            //For Setting5
            System.Xml.XmlNode setting5 = _vsrUserControl.GetNode("//GroupElement[@name='Resolution']/ParamElement[@name='customersetting5']");
            // For cmbResSetting5, a stored "1" shows 2CIF.
            if (setting5.Attributes.GetNamedItem("value").Value == "0")
            {
                _vsrUserControl.cmbResSetting5.Text = "D1";
            }
            if (setting5.Attributes.GetNamedItem("value").Value == "1")
            {
                _vsrUserControl.cmbResSetting5.Text = "2CIF";
            }
            if (setting5.Attributes.GetNamedItem("value").Value == "2")
            {
                _vsrUserControl.cmbResSetting5.Text = "CIF/SIF";
            }
            if (setting5.Attributes.GetNamedItem("value").Value == "3")
            {
                _vsrUserControl.cmbResSetting5.Text = "QCIF";
            }

            //For Setting6
            System.Xml.XmlNode setting6 = _vsrUserControl.GetNode("//GroupElement[@name='Resolution']/ParamElement[@name='customersetting6']");
            // For cmbResSetting6, a stored "3" shows QCIF.
            if (setting6.Attributes.GetNamedItem("value").Value == "0")
            {
                _vsrUserControl.cmbResSetting6.Text = "D1";
            }
            if (setting6.Attributes.GetNamedItem("value").Value == "1")
            {
                _vsrUserControl.cmbResSetting6.Text = "2CIF";
            }
            if (setting6.Attributes.GetNamedItem("value").Value == "2")
            {
                _vsrUserControl.cmbResSetting6.Text = "CIF/SIF";
            }
            if (setting6.Attributes.GetNamedItem("value").Value == "3")
            {
                _vsrUserControl.cmbResSetting6.Text = "QCIF";
            }

            //For Setting7
            System.Xml.XmlNode setting7 = _vsrUserControl.GetNode("//GroupElement[@name='Resolution']/ParamElement[@name='customersetting7']");
            // For cmbResSetting7, a stored "0" shows D1.
            if (setting7.Attributes.GetNamedItem("value").Value == "0")
            {
                _vsrUserControl.cmbResSetting7.Text = "D1";
            }
            if (setting7.Attributes.GetNamedItem("value").Value == "1")
            {
                _vsrUserControl.cmbResSetting7.Text = "2CIF";
            }
            if (setting7.Attributes.GetNamedItem("value").Value == "2")
            {
                _vsrUserControl.cmbResSetting7.Text = "CIF/SIF";
            }
            if (setting7.Attributes.GetNamedItem("value").Value == "3")
            {
                _vsrUserControl.cmbResSetting7.Text = "QCIF";
            }

            //For Setting8
            System.Xml.XmlNode setting8 = _vsrUserControl.GetNode("//GroupElement[@name='Resolution']/ParamElement[@name='customersetting8']");
            // For cmbResSetting8, a stored "2" shows CIF/SIF.
            if (setting8.Attributes.GetNamedItem("value").Value == "0")
            {
                _vsrUserControl.cmbResSetting8.Text = "D1";
            }
            if (setting8.Attributes.GetNamedItem("value").Value == "1")
            {
                _vsrUserControl.cmbResSetting8.Text = "2CIF";
            }
            if (setting8.Attributes.GetNamedItem("value").Value == "2")
            {
                _vsrUserControl.cmbResSetting8.Text = "CIF/SIF";
            }
            if (setting8.Attributes.GetNamedItem("value").Value == "3")
            {
                _vsrUserControl.cmbResSetting8.Text = "QCIF";
            }

            //For Setting9
            System.Xml.XmlNode setting9 = _vsrUserControl.GetNode("//GroupElement[@name='Resolution']/ParamElement[@name='customersetting9']");
            // For cmbResSetting9, a stored "1" shows 2CIF.
            if (setting9.Attributes.GetNamedItem("value").Value == "0")
            {
                _vsrUserControl.cmbResSetting9.Text = "D1";
            }
            if (setting9.Attributes.GetNamedItem("value").Value == "1")
            {
                _vsrUserControl.cmbResSetting9.Text = "2CIF";
            }
            if (setting9.Attributes.GetNamedItem("value").Value == "2")
            {
                _vsrUserControl.cmbResSetting9.Text = "CIF/SIF";
            }
            if (setting9.Attributes.GetNamedItem("value").Value == "3")
            {
                _vsrUserControl.cmbResSetting9.Text = "QCIF";
            }

            //For Setting10
            System.Xml.XmlNode setting10 = _vsrUserControl.GetNode("//GroupElement[@name='Resolution']/ParamElement[@name='customersetting10']");
            // For cmbResSetting10, a stored "3" shows QCIF.
            if (setting10.Attributes.GetNamedItem("value").Value == "0")
            {
                _vsrUserControl.cmbResSetting10.Text = "D1";
            }
            if (setting10.Attributes.GetNamedItem("value").Value == "1")
            {
                _vsrUserControl.cmbResSetting10.Text = "2CIF";
            }
            if (setting10.Attributes.GetNamedItem("value").Value == "2")
            {
                _vsrUserControl.cmbResSetting10.Text = "CIF/SIF";
            }
            if (setting10.Attributes.GetNamedItem("value").Value == "3")
            {
                _vsrUserControl.cmbResSetting10.Text = "QCIF";
            }

            //For Setting11
            System.Xml.XmlNode setting11 = _vsrUserControl.GetNode("//GroupElement[@name='Resolution']/ParamElement[@name='customersetting11']");
            // For cmbResSetting11, a stored "0" shows D1.
            if (setting11.Attributes.GetNamedItem("value").Value == "0")
            {
                _vsrUserControl.cmbResSetting11.Text = "D1";
            }
            if (setting11.Attributes.GetNamedItem("value").Value == "1")
            {
                _vsrUserControl.cmbResSetting11.Text = "2CIF";
            }
            if (setting11.Attributes.GetNamedItem("value").Value == "2")
            {
                _vsrUserControl.cmbResSetting11.Text = "CIF/SIF";
            }
            if (setting11.Attributes.GetNamedItem("value").Value == "3")
            {
                _vsrUserControl.cmbResSetting11.Text = "QCIF";
            }

            //For Setting12
            System.Xml.XmlNode setting12 = _vsrUserControl.GetNode("//GroupElement[@name='Resolution']/ParamElement[@name='customersetting12']");
            // For cmbResSetting12, a stored "2" shows CIF/SIF.
            if (setting12.Attributes.GetNamedItem("value").Value == "0")
            {
                _vsrUserControl.cmbResSetting12.Text = "D1";
            }
            if (setting12.Attributes.GetNamedItem("value").Value == "1")
            {
                _vsrUserControl.cmbResSetting12.Text = "2CIF";
            }
            if (setting12.Attributes.GetNamedItem("value").Value == "2")
            {
                _vsrUserControl.cmbResSetting12.Text = "CIF/SIF";
            }
            if (setting12.Attributes.GetNamedItem("value").Value == "3")
            {
                _vsrUserControl.cmbResSetting12.Text = "QCIF";
            }

            //For Setting13
            System.Xml.XmlNode setting13 = _vsrUserControl.GetNode("//GroupElement[@name='Resolution']/ParamElement[@name='customersetting13']");
            // For cmbResSetting13, a stored "1" shows 2CIF.
            if (setting13.Attributes.GetNamedItem("value").Value == "0")
            {
                _vsrUserControl.cmbResSetting13.Text = "D1";
            }
            if (setting13.Attributes.GetNamedItem("value").Value == "1")
            {
                _vsrUserControl.cmbResSetting13.Text = "2CIF";
            }
            if (setting13.Attributes.GetNamedItem("value").Value == "2")
            {
                _vsrUserControl.cmbResSetting13.Text = "CIF/SIF";
            }
            if (setting13.Attributes.GetNamedItem("value").Value == "3")
            {
                _vsrUserControl.cmbResSetting13.Text = "QCIF";
            }

            //For Setting14
            System.Xml.XmlNode setting14 = _vsrUserControl.GetNode("//GroupElement[@name='Resolution']/ParamElement[@name='customersetting14']");
            // The last block returns early after codes 0 to 2, the same pattern as the final
            // frame-rate block. Code 3 or an unmatched value falls through to the end of the
            // method.
            if (setting14.Attributes.GetNamedItem("value").Value == "0")
            {
                _vsrUserControl.cmbResSetting14.Text = "D1";
                return;
            }
            if (setting14.Attributes.GetNamedItem("value").Value == "1")
            {
                _vsrUserControl.cmbResSetting14.Text = "2CIF";
                return;
            }
            if (setting14.Attributes.GetNamedItem("value").Value == "2")
            {
                _vsrUserControl.cmbResSetting14.Text = "CIF/SIF";
                return;
            }
            if (setting14.Attributes.GetNamedItem("value").Value == "3")
            {
                _vsrUserControl.cmbResSetting14.Text = "QCIF";
            }
        }

        /// <summary>
        /// Get Time Lapse Record Rate Settings
        /// </summary>
        private void GetTimeLapseRecordRateSettings()
        {
            // Each time-lapse parameter stores a code from 0 to 15. Code 0 gives "Default Setting
            // For Camera 1o 4", code 1 gives "Default Speed Stream", and codes 2 to 15 give
            // "Custom Setting" followed by the code minus one. So "7" becomes "Custom Setting6"
            // and "15" becomes "Custom Setting14". The labels are used exactly as written.
            System.Xml.XmlNode Cam1 = _vsrUserControl.GetNode("//GroupElement[@name='TimeLapseRecordRate']/ParamElement[@name='Camera1']");
            // The else-if chain stops at the first match, so "0" costs one comparison while "15"
            // reads the attribute sixteen times. A value outside 0 to 15 matches nothing and
            // leaves cmbIndex1 unchanged.
            if (Cam1.Attributes.GetNamedItem("value").Value == "0")
            {
                // The label is written to Text exactly as spelled here, so the matching item in
                // the control must use the same spelling.
                _vsrUserControl.cmbIndex1.Text = "Default Setting For Camera 1o 4";
            }
            else if (Cam1.Attributes.GetNamedItem("value").Value == "1")
            {
                _vsrUserControl.cmbIndex1.Text = "Default Speed Stream";
            }
            else if (Cam1.Attributes.GetNamedItem("value").Value == "2")
            {
                // Code 2 is the first custom code. The label number is always one less than the
                // stored code.
                _vsrUserControl.cmbIndex1.Text = "Custom Setting1";
            }
            else if (Cam1.Attributes.GetNamedItem("value").Value == "3")
            {
                _vsrUserControl.cmbIndex1.Text = "Custom Setting2";
            }
            else if (Cam1.Attributes.GetNamedItem("value").Value == "4")
            {
                _vsrUserControl.cmbIndex1.Text = "Custom Setting3";
            }
            else if (Cam1.Attributes.GetNamedItem("value").Value == "5")
            {
                _vsrUserControl.cmbIndex1.Text = "Custom Setting4";
            }
            else if (Cam1.Attributes.GetNamedItem("value").Value == "6")
            {
                _vsrUserControl.cmbIndex1.Text = "Custom Setting5";
            }
            else if (Cam1.Attributes.GetNamedItem("value").Value == "7")
            {
                _vsrUserControl.cmbIndex1.Text = "Custom Setting6";
            }
            else if (Cam1.Attributes.GetNamedItem("value").Value == "8")
            {
                _vsrUserControl.cmbIndex1.Text = "Custom Setting7";
            }
            else if (Cam1.Attributes.GetNamedItem("value").Value == "9")
            {
                _vsrUserControl.cmbIndex1.Text = "Custom Setting8";
            }
            else if (Cam1.Attributes.GetNamedItem("value").Value == "10")
            {
                // Code 10 shows "Custom Setting9": 10 minus 1 gives 9.
                _vsrUserControl.cmbIndex1.Text = "Custom Setting9";
            }
            else if (Cam1.Attributes.GetNamedItem("value").Value == "11")
            {
                _vsrUserControl.cmbIndex1.Text = "Custom Setting10";
            }
            else if (Cam1.Attributes.GetNamedItem("value").Value == "12")
            {
                _vsrUserControl.cmbIndex1.Text = "Custom Setting11";
            }
            else if (Cam1.Attributes.GetNamedItem("value").Value == "13")
            {
                _vsrUserControl.cmbIndex1.Text = "Custom Setting12";
            }
            else if (Cam1.Attributes.GetNamedItem("value").Value == "14")
            {
                _vsrUserControl.cmbIndex1.Text = "Custom Setting13";
            }
            else if (Cam1.Attributes.GetNamedItem("value").Value == "15")
            {
                // Code 15 is the highest code recognised, and it shows "Custom Setting14".
                _vsrUserControl.cmbIndex1.Text = "Custom Setting14";
            }

            // Camera2 follows the same table and writes cmbIndex2. For example, a stored "1" shows
            // "Default Speed Stream".
            System.Xml.XmlNode Cam2 = _vsrUserControl.GetNode("//GroupElement[@name='TimeLapseRecordRate']/ParamElement[@name='Camera2']");
            if (Cam2.Attributes.GetNamedItem("value").Value == "0")
            {
                _vsrUserControl.cmbIndex2.Text = "Default Setting For Camera 1o 4";
            }
            else if (Cam2.Attributes.GetNamedItem("value").Value == "1")
            {
                _vsrUserControl.cmbIndex2.Text = "Default Speed Stream";
            }
            else if (Cam2.Attributes.GetNamedItem("value").Value == "2")
            {
                _vsrUserControl.cmbIndex2.Text = "Custom Setting1";
            }
            else if (Cam2.Attributes.GetNamedItem("value").Value == "3")
            {
                _vsrUserControl.cmbIndex2.Text = "Custom Setting2";
            }
            else if (Cam2.Attributes.GetNamedItem("value").Value == "4")
            {
                _vsrUserControl.cmbIndex2.Text = "Custom Setting3";
            }
            else if (Cam2.Attributes.GetNamedItem("value").Value == "5")
            {
                _vsrUserControl.cmbIndex2.Text = "Custom Setting4";
            }
            else if (Cam2.Attributes.GetNamedItem("value").Value == "6")
            {
                _vsrUserControl.cmbIndex2.Text = "Custom Setting5";
            }
            else if (Cam2.Attributes.GetNamedItem("value").Value == "7")
            {
                _vsrUserControl.cmbIndex2.Text = "Custom Setting6";
            }
            else if (Cam2.Attributes.GetNamedItem("value").Value == "8")
            {
                _vsrUserControl.cmbIndex2.Text = "Custom Setting7";
            }
            else if (Cam2.Attributes.GetNamedItem("value").Value == "9")
            {
                _vsrUserControl.cmbIndex2.Text = "Custom Setting8";
            }
            else if (Cam2.Attributes.GetNamedItem("value").Value == "10")
            {
                _vsrUserControl.cmbIndex2.Text = "Custom Setting9";
            }
            else if (Cam2.Attributes.GetNamedItem("value").Value == "11")
            {
                _vsrUserControl.cmbIndex2.Text = "Custom Setting10";
            }
            else if (Cam2.Attributes.GetNamedItem("value").Value == "12")
            {
                _vsrUserControl.cmbIndex2.Text = "Custom Setting11";
            }
            else if (Cam2.Attributes.GetNamedItem("value").Value == "13")
            {
                _vsrUserControl.cmbIndex2.Text = "Custom Setting12";
            }
            else if (Cam2.Attributes.GetNamedItem("value").Value == "14")
            {
                _vsrUserControl.cmbIndex2.Text = "Custom Setting13";
            }
            else if (Cam2.Attributes.GetNamedItem("value").Value == "15")
            {
                _vsrUserControl.cmbIndex2.Text = "Custom Setting14";
            }

            // Camera3 writes cmbIndex3. For example, a stored "4" shows "Custom Setting3".
            System.Xml.XmlNode Cam3 = _vsrUserControl.GetNode("//GroupElement[@name='TimeLapseRecordRate']/ParamElement[@name='Camera3']");
            if (Cam3.Attributes.GetNamedItem("value").Value == "0")
            {
                _vsrUserControl.cmbIndex3.Text = "Default Setting For Camera 1o 4";
            }
            else if (Cam3.Attributes.GetNamedItem("value").Value == "1")
            {
                _vsrUserControl.cmbIndex3.Text = "Default Speed Stream";
            }
            else if (Cam3.Attributes.GetNamedItem("value").Value == "2")
            {
                _vsrUserControl.cmbIndex3.Text = "Custom Setting1";
            }
            else if (Cam3.Attributes.GetNamedItem("value").Value == "3")
            {
                _vsrUserControl.cmbIndex3.Text = "Custom Setting2";
            }
            else if (Cam3.Attributes.GetNamedItem("value").Value == "4")
            {
                _vsrUserControl.cmbIndex3.Text = "Custom Setting3";
            }
            else if (Cam3.Attributes.GetNamedItem("value").Value == "5")
            {
                _vsrUserControl.cmbIndex3.Text = "Custom Setting4";
            }
            else if (Cam3.Attributes.GetNamedItem("value").Value == "6")
            {
                _vsrUserControl.cmbIndex3.Text = "Custom Setting5";
            }
            else if (Cam3.Attributes.GetNamedItem("value").Value == "7")
            {
                _vsrUserControl.cmbIndex3.Text = "Custom Setting6";
            }
            else if (Cam3.Attributes.GetNamedItem("value").Value == "8")
            {
                _vsrUserControl.cmbIndex3.Text = "Custom Setting7";
            }
            else if (Cam3.Attributes.GetNamedItem("value").Value == "9")
            {
                _vsrUserControl.cmbIndex3.Text = "Custom Setting8";
            }
            else if (Cam3.Attributes.GetNamedItem("value").Value == "10")
            {
                _vsrUserControl.cmbIndex3.Text = "Custom Setting9";
            }
            else if (Cam3.Attributes.GetNamedItem("value").Value == "11")
            {
                _vsrUserControl.cmbIndex3.Text = "Custom Setting10";
            }
            else if (Cam3.Attributes.GetNamedItem("value").Value == "12")
            {
                _vsrUserControl.cmbIndex3.Text = "Custom Setting11";
            }
            else if (Cam3.Attributes.GetNamedItem("value").Value == "13")
            {
                _vsrUserControl.cmbIndex3.Text = "Custom Setting12";
            }
            else if (Cam3.Attributes.GetNamedItem("value").Value == "14")
            {
                _vsrUserControl.cmbIndex3.Text = "Custom Setting13";
            }
            else if (Cam3.Attributes.GetNamedItem("value").Value == "15")
            {
                _vsrUserControl.cmbIndex3.Text = "Custom Setting14";
            }

            // Camera4 writes cmbIndex4. For example, a stored "12" shows "Custom Setting11".
            System.Xml.XmlNode Cam4 = _vsrUserControl.GetNode("//GroupElement[@name='TimeLapseRecordRate']/ParamElement[@name='Camera4']");
            if (Cam4.Attributes.GetNamedItem("value").Value == "0")
            {
                _vsrUserControl.cmbIndex4.Text = "Default Setting For Camera 1o 4";
            }
            else if (Cam4.Attributes.GetNamedItem("value").Value == "1")
            {
                _vsrUserControl.cmbIndex4.Text = "Default Speed Stream";
            }
            else if (Cam4.Attributes.GetNamedItem("value").Value == "2")
            {
                _vsrUserControl.cmbIndex4.Text = "Custom Setting1";
            }
            else if (Cam4.Attributes.GetNamedItem("value").Value == "3")
            {
                _vsrUserControl.cmbIndex4.Text = "Custom Setting2";
            }
            else if (Cam4.Attributes.GetNamedItem("value").Value == "4")
            {
                _vsrUserControl.cmbIndex4.Text = "Custom Setting3";
            }
            else if (Cam4.Attributes.GetNamedItem("value").Value == "5")
            {
                _vsrUserControl.cmbIndex4.Text = "Custom Setting4";
            }
            else if (Cam4.Attributes.GetNamedItem("value").Value == "6")
            {
                _vsrUserControl.cmbIndex4.Text = "Custom Setting5";
            }
            else if (Cam4.Attributes.GetNamedItem("value").Value == "7")
            {
                _vsrUserControl.cmbIndex4.Text = "Custom Setting6";
            }
            else if (Cam4.Attributes.GetNamedItem("value").Value == "8")
            {
                _vsrUserControl.cmbIndex4.Text = "Custom Setting7";
            }
            else if (Cam4.Attributes.GetNamedItem("value").Value == "9")
            {
                _vsrUserControl.cmbIndex4.Text = "Custom Setting8";
            }
            else if (Cam4.Attributes.GetNamedItem("value").Value == "10")
            {
                _vsrUserControl.cmbIndex4.Text = "Custom Setting9";
            }
            else if (Cam4.Attributes.GetNamedItem("value").Value == "11")
            {
                _vsrUserControl.cmbIndex4.Text = "Custom Setting10";
            }
            else if (Cam4.Attributes.GetNamedItem("value").Value == "12")
            {
                _vsrUserControl.cmbIndex4.Text = "Custom Setting11";
            }
            else if (Cam4.Attributes.GetNamedItem("value").Value == "13")
            {
                _vsrUserControl.cmbIndex4.Text = "Custom Setting12";
            }
            else if (Cam4.Attributes.GetNamedItem("value").Value == "14")
            {
                _vsrUserControl.cmbIndex4.Text = "Custom Setting13";
            }
            else if (Cam4.Attributes.GetNamedItem("value").Value == "15")
            {
                _vsrUserControl.cmbIndex4.Text = "Custom Setting14";
            }

            // Cam5 reads the SpeedStream parameter, not a fifth camera, and writes combIndex5.
            // This block uses ifs with early returns instead of an else-if chain, which still
            // yields at most one assignment per call.
            System.Xml.XmlNode Cam5 = _vsrUserControl.GetNode("//GroupElement[@name='TimeLapseRecordRate']/ParamElement[@name='SpeedStream']");
            if (Cam5.Attributes.GetNamedItem("value").Value == "0")
            {
                _vsrUserControl.combIndex5.Text = "Default Setting For Camera 1o 4";
                // Returning here ends both this block and the method, which is also the end of the
                // whole GetRecordConfiguration sequence.
                return;
            }
            if (Cam5.Attributes.GetNamedItem("value").Value == "1")
            {
                _vsrUserControl.combIndex5.Text = "Default Speed Stream";
                return;
            }
            if (Cam5.Attributes.GetNamedItem("value").Value == "2")
            {
                _vsrUserControl.combIndex5.Text = "Custom Setting1";
                return;
            }
            if (Cam5.Attributes.GetNamedItem("value").Value == "3")
            {
                _vsrUserControl.combIndex5.Text = "Custom Setting2";
                return;
            }
            if (Cam5.Attributes.GetNamedItem("value").Value == "4")
            {
                _vsrUserControl.combIndex5.Text = "Custom Setting3";
                return;
            }
            if (Cam5.Attributes.GetNamedItem("value").Value == "5")
            {
                _vsrUserControl.combIndex5.Text = "Custom Setting4";
                return;
            }
            if (Cam5.Attributes.GetNamedItem("value").Value == "6")
            {
                _vsrUserControl.combIndex5.Text = "Custom Setting5";
                return;
            }
            if (Cam5.Attributes.GetNamedItem("value").Value == "7")
            {
                _vsrUserControl.combIndex5.Text = "Custom Setting6";
                return;
            }
            if (Cam5.Attributes.GetNamedItem("value").Value == "8")
            {
                _vsrUserControl.combIndex5.Text = "Custom Setting7";
                return;
            }
            if (Cam5.Attributes.GetNamedItem("value").Value == "9")
            {
                _vsrUserControl.combIndex5.Text = "Custom Setting8";
                return;
            }
            // Code "10" shows "Custom Setting9" on combIndex5, following the same minus-one
            // numbering.
            if (Cam5.Attributes.GetNamedItem("value").Value == "10")
            {
                _vsrUserControl.combIndex5.Text = "Custom Setting9";
                return;
            }
            if (Cam5.Attributes.GetNamedItem("value").Value == "11")
            {
                _vsrUserControl.combIndex5.Text = "Custom Setting10";
                return;
            }
            if (Cam5.Attributes.GetNamedItem("value").Value == "12")
            {
                _vsrUserControl.combIndex5.Text = "Custom Setting11";
                return;
            }
            if (Cam5.Attributes.GetNamedItem("value").Value == "13")
            {
                _vsrUserControl.combIndex5.Text = "Custom Setting12";
                return;
            }
            if (Cam5.Attributes.GetNamedItem("value").Value == "14")
            {
                _vsrUserControl.combIndex5.Text = "Custom Setting13";
                return;
            }
            // Code 15 is the only matched value that reaches the end without a return. Unmatched
            // values also fall through and leave combIndex5 unchanged.
            if (Cam5.Attributes.GetNamedItem("value").Value == "15")
            {
                _vsrUserControl.combIndex5.Text = "Custom Setting14";
            }
        }
    }
}
