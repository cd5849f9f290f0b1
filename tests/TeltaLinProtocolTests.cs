using System.Net;
using System.Net.Sockets;
using BridaFen.PelvetroSDK2.API;
using BridaFen.PelvetroSDK2.TeltaLin.Helpers;
using BridaFen.PelvetroSDK2.TeltaLin.Parameters;
using Xunit;

namespace BridaFen.PelvetroSDK2.Tests
{
    public class TeltaLinProtocolTests
    {
        [Theory]
        [InlineData(new byte[] { 1, 0, 0, 128 }, ConnectResponseType.Success, DeviceType.PelvetroDec4)]
        [InlineData(new byte[] { 1, 0, 0, 133 }, ConnectResponseType.Success, DeviceType.PelvetroDec16)]
        [InlineData(new byte[] { 2, 0, 0, 133 }, ConnectResponseType.LoadError, DeviceType.PelvetroDec16)]
        [InlineData(new byte[] { 0, 0, 0, 133 }, ConnectResponseType.NotReady, DeviceType.PelvetroDec16)]
        [InlineData(new byte[] { 1, 0, 0, 135 }, ConnectResponseType.Fail, DeviceType.PelvetroSafe)]
        [InlineData(new byte[] { 1, 0, 0, 140 }, ConnectResponseType.Fail, DeviceType.UnKnown)]
        public void ConnectReplyGivesStatusAndFamily(byte[] reply, ConnectResponseType status, DeviceType type)
        {
            ConnectResponse response = ResponseParserUtility.ParseConnectStatusBytes(reply);
            Assert.Equal(status, response.ConnectStatus);
            Assert.Equal(type, response.UnitType);
        }

        [Fact]
        public void TwoRepliesInOneReadAreBothParsed()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            IRecorder connection = new TeltaLin.TeltaLin().GetRecorderInterface();
            Events heard = new Events();
            connection.ConnectStatus += r => heard.Add("ConnectStatus " + r.ConnectStatus);
            connection.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, ConnectionType.Priority1, "t");
            using (TcpClient device = listener.AcceptTcpClient())
            {
                device.GetStream().Read(new byte[13], 0, 13);
                // The connect reply and the status reply that completes the connection, in one write.
                byte[] status = new byte[152];
                status[0] = 0x84;
                status[27] = 1;
                status[28] = 46;
                status[99] = 4;
                byte[] both = new byte[8 + 4 + 8 + 152];
                new byte[] { 0xFF, 0xFF, 0x69, 0x00, 0, 0, 0, 4, 1, 0, 0, 133 }.CopyTo(both, 0);
                new byte[] { 0xFF, 0xFF, 0x69, 0x01, 0, 0, 0, 152 }.CopyTo(both, 12);
                status.CopyTo(both, 20);
                device.GetStream().Write(both, 0, both.Length);
                heard.WaitFor("ConnectStatus " + ConnectResponseType.Success);
                Assert.Equal(4, connection.GetVideoInputEnum().Count);
                connection.Dispose();
            }
            listener.Stop();
        }
    }
}
