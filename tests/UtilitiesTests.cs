/*
 * Tests the data manager, which serves device rows, SDK error rows and per-model XML template,
 * file and schema text, and tests the exception types whose messages come from the error
 * definitions.
 */
using System;
using System.Data;
using System.Xml;
using BridaFen.PelvetroSDK2.Utilities.Data;
using BridaFen.PelvetroSDK2.Utilities.Exceptions.PelvetroSuiteExceptions;
using Xunit;

namespace BridaFen.PelvetroSDK2.Tests
{
    public class UtilitiesTests
    {
        [Fact]
        public void DataManagerReadsDevicesErrorsAndModelFiles()
        {
            IDataManager data = DataAccessFactory.GetDataManager();
            // Looks up the device row by id 1.
            DataSet byId = data.GetDeviceData(1);
            Assert.Equal("PelvetroDec4", byId.Tables["Device"].Rows[0]["Name"]);
            // Looks up the device by the name "Dec4", which yields one row.
            Assert.Single(data.GetDeviceData("Dec4").Tables["Device"].Rows);
            // An unknown id gives an empty Device table, not a missing one.
            Assert.Empty(data.GetDeviceData(99).Tables["Device"].Rows);
            Assert.Equal(4, data.GetSDKErrors().Tables["ErrorMessages"].Rows.Count);

            XmlDocument template = new XmlDocument();
            // The channel count passed in sets the ChannelCount attribute and the number of child
            // nodes of CameraEnable; 4 gives four of each.
            template.LoadXml(data.GetXMLDeviceConfigTemplate(1, "PelvetroDec4", 4));
            XmlNode cameras = template.SelectSingleNode("//GroupElement[@name='CameraEnable']");
            Assert.Equal("4", cameras.Attributes["ChannelCount"].Value);
            Assert.Equal(4, cameras.ChildNodes.Count);
            Assert.Contains("blockno", data.GetXMLDeviceConfigFile(1, "PelvetroDec4", 4));
            Assert.Contains("xs:schema", data.GetXMLDeviceConfigSchema(1, "PelvetroDec4", 4));

            // No device row: the path node is missing and the code fails on it.
            Assert.Throws<NullReferenceException>(() => data.GetXMLDeviceConfigTemplate(1, "NoSuchModel", 4));
        }

        [Fact]
        public void ErrorMessagesComeFromTheErrorDefinitions()
        {
            // Each exception built without arguments takes its message from the error definitions,
            // as the texts checked here show.
            Assert.Equal("The device refused the user name or password.", new AuthenticationException().Message);
            Assert.Equal("The device is busy.", new DeviceBusyException().Message);
            Assert.Equal("The device model is not supported.", new DeviceNotSupportedException().Message);
            Assert.Equal("The method is not available for this device.", new MethodNotFoundException().Message);
        }
    }
}
