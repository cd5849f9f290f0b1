/*
 * Reads five display-setting flags from the XML held by the owning configuration control and shows
 * each as a checked On or Off radio button. GetDisplaySettings runs one reader per flag; each
 * reader finds its ParamElement under the DisplaySettings group by XPath through the control's
 * GetNode, compares the "value" attribute with "0" and "1", and checks the matching button. The
 * control reference comes only from the second constructor, so GetDisplaySettings needs an
 * instance built with it.
 */
using System.Xml;

namespace BridaFen.PelvetroSuite.Config.PelvetroDec
{
    public class VSRDisplaySettingsConfig
    {
        /// <summary>
        /// Supplies both the XML lookup and the radio buttons that the readers set; the
        /// parameterless constructor leaves it null.
        /// </summary>
        VSRConfigControl _vsrUserControl;

        public VSRDisplaySettingsConfig()
        {
        }

        public VSRDisplaySettingsConfig(VSRConfigControl vsrUserControl)
        {
            _vsrUserControl = vsrUserControl;
        }

        /// <summary>
        /// The readers are independent, as each one touches only its own pair of buttons.
        /// </summary>
        internal void GetDisplaySettings()
        {
            GetRecordCapacity();
            GetLastAlarm();
            GetRecPlayBackSpeed();
            GetPlayBackDateTime();
            GetCameraTitle();
        }

        private void GetRecordCapacity()
        {
            XmlNode recordCapacity = _vsrUserControl.GetNode("//GroupElement[@name='DisplaySettings']/ParamElement[@name='DisplayRecordCapacity']");
            // Any value other than "0" or "1", such as "2", checks neither button and leaves the
            // pair as it was.
            if (recordCapacity.Attributes.GetNamedItem("value").Value == "0")
            {
                _vsrUserControl.rdoCapacityOff.Checked = true;
            }
            if (recordCapacity.Attributes.GetNamedItem("value").Value == "1")
            {
                _vsrUserControl.rdoCapacityOn.Checked = true;
            }
        }

        private void GetLastAlarm()
        {
            XmlNode lastAlarm = _vsrUserControl.GetNode("//GroupElement[@name='DisplaySettings']/ParamElement[@name='DisplayLastAlarm']");
            if (lastAlarm.Attributes.GetNamedItem("value").Value == "0")
            {
                _vsrUserControl.rdoLastAlarmOff.Checked = true;
            }
            if (lastAlarm.Attributes.GetNamedItem("value").Value == "1")
            {
                _vsrUserControl.rdoLastAlarmOn.Checked = true;
            }
        }

        private void GetRecPlayBackSpeed()
        {
            // The record playback speed flag uses the same "0" for Off and "1" for On mapping.
            XmlNode recSpeed = _vsrUserControl.GetNode("//GroupElement[@name='DisplaySettings']/ParamElement[@name='DisplayRecordPlaybackSpeed']");
            if (recSpeed.Attributes.GetNamedItem("value").Value == "0")
            {
                _vsrUserControl.rdoSpeedOff.Checked = true;
            }
            if (recSpeed.Attributes.GetNamedItem("value").Value == "1")
            {
                _vsrUserControl.rdoSpeedOn.Checked = true;
            }
        }

        private void GetPlayBackDateTime()
        {
            XmlNode playbackDateTime = _vsrUserControl.GetNode("//GroupElement[@name='DisplaySettings']/ParamElement[@name='DisplayPlaybackDateTime']");
            if (playbackDateTime.Attributes.GetNamedItem("value").Value == "0")
            {
                _vsrUserControl.rdoDateTimeOff.Checked = true;
            }
            if (playbackDateTime.Attributes.GetNamedItem("value").Value == "1")
            {
                _vsrUserControl.rdoDateTimeOn.Checked = true;
            }
        }

        private void GetCameraTitle()
        {
            // The DisplayTitle parameter drives the camera title buttons.
            XmlNode cameraTitle = _vsrUserControl.GetNode("//GroupElement[@name='DisplaySettings']/ParamElement[@name='DisplayTitle']");
            if (cameraTitle.Attributes.GetNamedItem("value").Value == "0")
            {
                _vsrUserControl.rdoTitleOff.Checked = true;
            }
            if (cameraTitle.Attributes.GetNamedItem("value").Value == "1")
            {
                _vsrUserControl.rdoTitleOn.Checked = true;
            }
        }
    }
}
