/*
 * Tests video search and the reading and writing of configuration through a connection. The
 * constructor subscribes handlers that keep only the latest search block and the latest
 * configuration XML, then mark Heard. Each test waits for the marker before reading the field.
 * Search wraps a FilterParameter around its arguments. Value pulls one parameter value out of
 * configuration XML by group and parameter name.
 */
using System;
using System.Linq;
using System.Xml;
using BridaFen.PelvetroSDK2.API;
using RecorderStandIn;
using Xunit;

namespace BridaFen.PelvetroSDK2.Tests
{
    public class TeltaLinSearchConfigTests : TeltaLinTestBase
    {
        /// <summary>
        /// Each new block replaces the previous one, so only the block just waited for can be
        /// inspected.
        /// </summary>
        private IDeviceResponse<ISearchResult[]> _results;
        private string _configuration;

        /// <summary>
        /// xUnit makes a new instance for each test, so these handlers are attached again for every
        /// test.
        /// </summary>
        public TeltaLinSearchConfigTests()
        {
            Connection.SearchResultsReceived += r => { _results = r; Heard.Add("Results"); };
            Connection.ConfigurationDataReceived += r => { _configuration = r.ResponseData; Heard.Add("Config"); };
        }

        private int Search(SearchType type, TimeRange range, int[] cameras, string parameters)
        {
            // UseTimeRange is true only when a range is given. Null cameras or parameters are
            // passed through unchanged.
            FilterParameter filter = new FilterParameter
            {
                Type = type, UseTimeRange = range != null, DateTimeRange = range, CameraNumbers = cameras, Parameters = parameters
            };
            return Connection.StartVideoSearch(filter, "s");
        }

        [Fact]
        public void SearchResultsComeInBlocksOfTenUntilCompleted()
        {
            Connect();
            // Results come ten at a time. For example, with 13 event recordings the first block
            // holds 10 and is not Completed. GetNextSearchResults then delivers the other 3 with
            // Completed set.
            Assert.Equal(0, Search(SearchType.Events, new TimeRange(DateTime.Now.AddDays(-1), DateTime.Now), null, null));
            Heard.WaitFor("Results");
            Assert.Equal(10, _results.ResponseData.Length);
            Assert.False(_results.Completed);
            Recorder.Recording first = Recorder.Recordings.First(r => r.Event);
            // The first result must be the first event recording in Recordings order, with its
            // single camera and its start time to the second.
            Assert.Equal(first.Index, _results.ResponseData[0].ClipIndex);
            Assert.Equal(new[] { first.Camera }, _results.ResponseData[0].CameraNumbers);
            Assert.Equal(first.Start.ToString("s"), _results.ResponseData[0].StartTime.ToString("s"));
            Assert.Equal(0, Connection.GetNextSearchResults("n"));
            Heard.WaitFor("Results");
            Assert.Equal(Recorder.Recordings.Count(r => r.Event) - 10, _results.ResponseData.Length);
            Assert.True(_results.Completed);
        }

        [Fact]
        public void SearchFiltersByTypeCameraTextAndMotionGrid()
        {
            Connect();
            // Every result must come from camera 3 and be an alarm recording.
            Search(SearchType.Alarms, null, new[] { 3 }, null);
            Heard.WaitFor("Results");
            Assert.Equal(Recorder.Recordings.Count(r => r.Alarm && r.Camera == 3), _results.ResponseData.Length);
            Assert.All(_results.ResponseData, r => Assert.Equal(new[] { 3 }, r.CameraNumbers));

            Search(SearchType.Text, null, null, "ATM 1008");
            Heard.WaitFor("Results");
            Assert.Equal("ATM 1008", _results.ResponseData.Single().Text);

            // The motion search passes a grid string as Parameters. It must send the Recorder a
            // "0D/00" request.
            Search(SearchType.Motion, null, new[] { 2 }, "1,1,0,1");
            Heard.WaitFor("Results");
            Assert.Equal(Recorder.Recordings.Count(r => r.Motion && r.Camera == 2), _results.ResponseData.Length);
            Assert.Contains("0D/00", Recorder.Received);
        }

        [Fact]
        public void AnInvertedRangeFindsNothingAndStopIsAcknowledged()
        {
            Connect();
            // Start is after end, so the search completes at once with an empty block.
            Search(SearchType.Events, new TimeRange(DateTime.Now, DateTime.Now.AddDays(-1)), null, null);
            Heard.WaitFor("Results");
            Assert.Empty(_results.ResponseData);
            Assert.True(_results.Completed);
            Assert.Equal(0, Connection.StopVideoSearch("stop"));
            Heard.WaitFor("ACK " + DeviceCommandType.StopVideoSearch);
        }

        /// <summary>
        /// SelectSingleNode returns null when no node matches, so a missing group or parameter
        /// makes the Attributes access throw NullReferenceException.
        /// </summary>
        private static string Value(string xml, string group, string param)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(xml);
            return document.SelectSingleNode("//GroupElement[@name='" + group + "']/ParamElement[@name='" + param + "']")
                .Attributes["value"].Value;
        }

        [Fact]
        public void ConfigurationIsReadChangedAndReadBack()
        {
            Connect();
            // The user count comes with a follow-up status the connect queues.
            System.Threading.Thread.Sleep(500);
            // Passing true reads the configuration from the unit, as the read back further down
            // shows.
            Assert.Equal(0, Connection.GetConfiguration(true, "g"));
            Heard.WaitFor("Config");
            Assert.Equal("192.168.1.20", Value(_configuration, "Network", "IPAddress"));
            Assert.Equal("FRONT DOOR UNIT1", Value(_configuration, "Identity", "UnitName"));
            // The template is trimmed to the four users the recorder reported.
            Assert.Equal("0", Value(_configuration, "UserManagement", "User4"));

            XmlDocument changed = new XmlDocument();
            changed.LoadXml(_configuration);
            XmlElement network = (XmlElement)changed.SelectSingleNode("//GroupElement[@name='Network']");
            // Only the group marked ismodified="Yes" is expected to be written. Its Port is
            // changed to 6000 before the whole document is sent.
            network.SetAttribute("ismodified", "Yes");
            ((XmlElement)network.SelectSingleNode("ParamElement[@name='Port']")).SetAttribute("value", "6000");
            Assert.Equal(0, Connection.SetConfiguration(changed.OuterXml, "s"));
            // The write is acknowledged as a PelvetroDecDeviceData command.
            Heard.WaitFor("ACK " + DeviceCommandType.PelvetroDecDeviceData);
            // The new port must land as a 2-byte number at offset 4 of block 1 in the Recorder's
            // configuration bytes.
            Assert.Equal(6000, Recorder.Number(Recorder.Config, Recorder.BlockOffset(1) + 4, 2));

            // Read back from the unit, and from what the connection keeps.
            Assert.Equal(0, Connection.GetConfiguration(true, "g"));
            Heard.WaitFor("Config");
            Assert.Equal("6000", Value(_configuration, "Network", "Port"));
            // Passing false with the template reads from what the connection keeps, and the kept
            // copy must already show 6000.
            Assert.Equal(0, Connection.GetConfiguration(Connection.GetDataTemplate(), false, "g"));
            Heard.WaitFor("Config");
            Assert.Equal("6000", Value(_configuration, "Network", "Port"));
        }

        [Fact]
        public void TemplateAndVideoControlPortComeFromTheModel()
        {
            // 6100 is written as a 2-byte number at offset 9 of block 228 before connecting.
            Recorder.Put(Recorder.Config, Recorder.BlockOffset(228) + 9, 2, 6100);
            Connect();
            Assert.Contains("name=\"UserManagement\"", Connection.GetDataTemplate());
            // The port is set after the connect reports success, so the test pauses before reading
            // it. It reads it through the concrete DeviceConnection class.
            System.Threading.Thread.Sleep(500);
            Assert.Equal(6100, ((TeltaLin.DeviceConnection)Connection).VideoControlPort);
        }
    }
}
