/*
 * Fills a VSRConfigControl with the configuration text the connected recorder returns, then reads
 * the screen's private controls by reflection to check each shown value. xUnit builds a new
 * instance for every test, so the constructor connects, fetches and fills the screen again before
 * each test, and the tests only read controls and never change them.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using BridaFen.PelvetroSuite.Config.PelvetroDec;
using Xunit;

namespace BridaFen.PelvetroSDK2.Tests
{
    /// <summary>
    /// The configuration screen filled from the configuration the recorder stand-in reports.
    /// </summary>
    public class VsrConfigControlTests : TeltaLinTestBase
    {
        private readonly VSRConfigControl _screen = new VSRConfigControl();

        public VsrConfigControlTests()
        {
            // The handler is attached before the request is sent so the reply cannot be missed,
            // and WaitFor blocks until it arrives, so ShowConfiguration never gets the local's
            // starting null.
            string configuration = null;
            Connection.ConfigurationDataReceived += r => { configuration = r.ResponseData; Heard.Add("Config"); };
            Connect();
            Connection.GetConfiguration(true, "g");
            Heard.WaitFor("Config");
            _screen.ShowConfiguration(configuration);
        }

        /// <summary>
        /// Looks up a non-public instance field of VSRConfigControl by name and casts its value to
        /// T. A misspelled name makes GetField return null and the call throw, and a wrong T throws
        /// InvalidCastException.
        /// </summary>
        private T Control<T>(string name)
        {
            return (T)typeof(VSRConfigControl).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(_screen);
        }

        [Fact]
        public void CameraAlarmAndDisplayControlsShowTheirValues()
        {
            Assert.Equal("Camera 1", Control<TextBox>("txtCameraTitle1").Text);
            Assert.Equal("Camera 4", Control<TextBox>("txtCameraTitle4").Text);
            Assert.True(Control<RadioButton>("rbnAlarm2Enable").Checked);
            Assert.False(Control<RadioButton>("rbnAlarm1Enable").Checked);
            Assert.True(Control<CheckBox>("chkGlbBuzzer").Checked);
            Assert.False(Control<CheckBox>("chkLiveBuzzer").Checked);
            Assert.True(Control<RadioButton>("rdoTitleOff").Checked);
        }

        [Fact]
        public void RecordCommunicationAndDateTimeControlsShowTheirValues()
        {
            // Combo boxes are checked by SelectedIndex, the position in the item list, not by the
            // shown text, so reordering the items changes what 3 and 0 select.
            Assert.Equal(3, Control<ComboBox>("cmbBitSetting1").SelectedIndex);
            Assert.Equal(0, Control<ComboBox>("cmbBitCamera1to4").SelectedIndex);
            Assert.Equal("7", Control<ListBox>("lstAutoDelMode").SelectedItem);
            Assert.Equal("127.0.0.1", Control<TextBox>("txtIPAddress").Text);
            Assert.Equal("8000", Control<TextBox>("txtStreamPort").Text);
            Assert.Equal("127.0.0.2", Control<TextBox>("txtNTPPrimaryIP").Text);
            // The pickers are compared with the clock while the test runs: the date must match
            // today exactly, and the time only within two minutes.
            Assert.Equal(DateTime.Today, Control<DateTimePicker>("dtpDate").Value.Date);
            Assert.True(Math.Abs((Control<DateTimePicker>("dtpTime").Value.TimeOfDay - DateTime.Now.TimeOfDay).TotalMinutes) < 2);
        }
    }
}
