using System.Xml;
using BridaFen.PelvetroSDK2.GenericConfigParser;
using BridaFen.PelvetroSDK2.Utilities.Data;
using Xunit;

namespace BridaFen.PelvetroSDK2.Tests
{
    public class GenericConfigParserTests
    {
        private byte[][] _blocks;
        private ConfigurationUtil _util;

        public GenericConfigParserTests()
        {
            IDataManager data = DataAccessFactory.GetDataManager();
            XmlDocument template = new XmlDocument();
            template.LoadXml(data.GetXMLDeviceConfigTemplate(1, "PelvetroDec4", 4));
            XmlDocument map = new XmlDocument();
            map.LoadXml(data.GetXMLDeviceConfigFile(1, "PelvetroDec4", 4));
            // Five blocks of 17 bytes. Byte 0 of each stays 0 and the data written below starts at
            // byte 1.
            _blocks = new byte[5][];
            for (int i = 0; i < _blocks.Length; i++)
            {
                _blocks[i] = new byte[17];
            }
            // Block 1: IP address, port (most significant byte first), DHCP bit.
            new byte[] { 192, 168, 1, 20, 0x13, 0x88, 0x01 }.CopyTo(_blocks[1], 1);
            // Exactly 16 characters, filling bytes 1 to 16 with no padding.
            System.Text.Encoding.ASCII.GetBytes("FRONT DOOR UNIT1").CopyTo(_blocks[2], 1);
            // Block 3: camera bits 0 and 2 set; record modes 1,2,3,0 two bits each.
            _blocks[3][1] = 0x05;
            // 0x39 is 0b00111001: from bit 0 up, the pairs read 01, 10, 11, 00, which are modes 1,
            // 2, 3, 0.
            _blocks[3][3] = 0x39;
            // Block 4: bit 1 of each byte is one alarm input.
            _blocks[4][2] = 0x02;
            // Bit 1 of bytes 2 and 4 sets Input2 and Input4; Input1 is byte 1 and stays 0.
            _blocks[4][4] = 0x02;
            // Tests read _blocks after SetConfiguration to see what was written, and a block
            // replaced in _blocks is read by the next GetConfiguration.
            _util = new ConfigurationUtil(template, map, ref _blocks);
        }

        private static string Value(XmlDocument doc, string group, string param)
        {
            return doc.SelectSingleNode("//GroupElement[@name='" + group + "']/ParamElement[@name='" + param + "']")
                .Attributes["value"].Value;
        }

        private XmlDocument Read()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(_util.GetConfiguration());
            return doc;
        }

        [Fact]
        public void GetConfigurationFillsTheTemplateFromTheBlocks()
        {
            XmlDocument doc = Read();
            Assert.Equal("192.168.1.20", Value(doc, "Network", "IPAddress"));
            // 0x13 * 256 + 0x88 = 4864 + 136 = 5000.
            Assert.Equal("5000", Value(doc, "Network", "Port"));
            Assert.Equal("1", Value(doc, "Network", "DHCP"));
            Assert.Equal("FRONT DOOR UNIT1", Value(doc, "Identity", "UnitName"));
        }

        [Fact]
        public void AShortStringLosesItsPadding()
        {
            // A fresh zeroed block, so the 7 characters are followed by zero bytes that must not
            // appear in the value.
            _blocks[2] = new byte[17];
            System.Text.Encoding.ASCII.GetBytes("REC-ONE").CopyTo(_blocks[2], 1);
            Assert.Equal("REC-ONE", Value(Read(), "Identity", "UnitName"));
        }

        [Fact]
        public void GroupTypesReadOneTwoAndPerByteBits()
        {
            XmlDocument doc = Read();
            Assert.Equal(new[] { "1", "0", "1", "0" }, new[] { Value(doc, "CameraEnable", "Camera1"),
                Value(doc, "CameraEnable", "Camera2"), Value(doc, "CameraEnable", "Camera3"), Value(doc, "CameraEnable", "Camera4") });
            Assert.Equal(new[] { "1", "2", "3", "0" }, new[] { Value(doc, "RecordMode", "Camera1"),
                Value(doc, "RecordMode", "Camera2"), Value(doc, "RecordMode", "Camera3"), Value(doc, "RecordMode", "Camera4") });
            Assert.Equal(new[] { "0", "1", "0", "1" }, new[] { Value(doc, "AlarmInput", "Input1"),
                Value(doc, "AlarmInput", "Input2"), Value(doc, "AlarmInput", "Input3"), Value(doc, "AlarmInput", "Input4") });
        }

        private static void Set(XmlDocument doc, string group, string param, string value)
        {
            doc.SelectSingleNode("//GroupElement[@name='" + group + "']").Attributes.Append(doc.CreateAttribute("ismodified")).Value = "Yes";
            doc.SelectSingleNode("//GroupElement[@name='" + group + "']/ParamElement[@name='" + param + "']")
                .Attributes["value"].Value = value;
        }

        [Fact]
        public void SetConfigurationWritesValuesAndReturnsModifiedBlocks()
        {
            XmlDocument doc = Read();
            Set(doc, "Network", "IPAddress", "10.0.0.7");
            Set(doc, "Network", "Port", "8080");
            Set(doc, "Network", "DHCP", "0");
            Set(doc, "AlarmInput", "Input1", "1");
            int[] modified = _util.SetConfiguration(doc.OuterXml);

            // 8080 is written high byte first: 0x1F * 256 + 0x90 = 7936 + 144.
            Assert.Equal(new byte[] { 10, 0, 0, 7, 0x1F, 0x90, 0x00 }, new[] { _blocks[1][1], _blocks[1][2], _blocks[1][3],
                _blocks[1][4], _blocks[1][5], _blocks[1][6], _blocks[1][7] });
            // The address changed, so the reserved bit (byte 15, bit 0) is raised.
            Assert.Equal(0x01, _blocks[1][16]);
            // Input1 set to 1 raises bit 1 of byte 1, and Input2 in byte 2 keeps its bit.
            Assert.Equal(0x02, _blocks[4][1]);
            Assert.Equal(0x02, _blocks[4][2]);
            // The modified blocks, 1 and 4, come first and the rest of the five entries are 0.
            Assert.Equal(new[] { 1, 4, 0, 0, 0 }, modified);
        }

        [Fact]
        public void AShorterStringWrittenOverALongerOneReadsBackExactly()
        {
            XmlDocument doc = Read();
            // A 6-character name over a 16-character one. It reads back exactly only if the old
            // tail is not left behind.
            Set(doc, "Identity", "UnitName", "YARD 9");
            _util.SetConfiguration(doc.OuterXml);
            Assert.Equal("YARD 9", Value(Read(), "Identity", "UnitName"));
        }

        [Fact]
        public void UnchangedAddressLeavesTheReservedBitAndGroupWritesKeepOtherBits()
        {
            XmlDocument doc = Read();
            // Writing the address it already has must not raise the reserved bit.
            Set(doc, "Network", "IPAddress", "192.168.1.20");
            Set(doc, "CameraEnable", "Camera2", "1");
            Set(doc, "RecordMode", "Camera4", "3");
            _util.SetConfiguration(doc.OuterXml);
            Assert.Equal(0x00, _blocks[1][16]);
            // Camera2 adds bit 1 to 0x05, giving 0x07; bits 0 and 2 stay set.
            Assert.Equal(0x07, _blocks[3][1]);
            // Camera4 mode 3 sets bits 6 and 7: 0x39 | 0xC0 = 0xF9, with the other pairs
            // unchanged.
            Assert.Equal(0xF9, _blocks[3][3]);
        }
    }
}
