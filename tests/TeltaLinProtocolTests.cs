/*
 * Exercises the TeltaLin protocol below the command level: parsing the connect reply, reassembling
 * framed messages from a real loopback socket, and parsing volume information. The socket test
 * plays the device side itself, reading the client's messages and writing replies whose 8-byte
 * headers start 0xFF 0xFF 0x69 and end with the payload length. The connection must therefore
 * split messages joined in one read and join messages split across reads.
 */
using System.Net;
using System.Net.Sockets;
using BridaFen.PelvetroSDK2.API;
using BridaFen.PelvetroSDK2.TeltaLin;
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
        [InlineData(new byte[] { 1, 0, 0, 135 }, ConnectResponseType.Success, DeviceType.PelvetroSafe)]
        [InlineData(new byte[] { 1, 0, 0, 140 }, ConnectResponseType.Fail, DeviceType.UnKnown)]
        public void ConnectReplyGivesStatusAndFamily(byte[] reply, ConnectResponseType status, DeviceType type)
        {
            // The first byte gives the status and the last byte the device family; an unknown
            // family such as 140 turns even a first byte of 1 into Fail.
            ConnectResponse response = ResponseParserUtility.ParseConnectStatusBytes(reply);
            Assert.Equal(status, response.ConnectStatus);
            Assert.Equal(type, response.UnitType);
        }

        [Fact]
        public void FramesAreSplitAndJoinedAcrossReads()
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint for
            // Connect.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            IRecorder connection = new TeltaLin.TeltaLin().GetRecorderInterface();
            Events heard = new Events();
            connection.ConnectStatus += r => heard.Add("ConnectStatus " + r.ConnectStatus);
            connection.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, ConnectionType.Priority1, "t");
            using (TcpClient device = listener.AcceptTcpClient())
            {
                NetworkStream stream = device.GetStream();
                // The client's first 13 bytes are consumed without being checked.
                stream.Read(new byte[13], 0, 13);
                // A keep-alive and the connect reply in one write.
                byte[] first = { 0xFF, 0xFF, 0x69, 0x02, 0, 0, 0, 0, 0xFF, 0xFF, 0x69, 0x00, 0, 0, 0, 4, 1, 0, 0, 133 };
                stream.Write(first, 0, first.Length);
                // After the connect reply the client sends an 8-byte message, which is consumed
                // before the status reply is written.
                stream.Read(new byte[8], 0, 8);
                // The status reply that completes the connection, in two writes.
                byte[] status = new byte[8 + 152];
                new byte[] { 0xFF, 0xFF, 0x69, 0x01, 0, 0, 0, 152, 0x84 }.CopyTo(status, 0);
                status[8 + 27] = 1;
                status[8 + 28] = 46;
                status[8 + 99] = 4;
                // The first read ends inside the header.
                stream.Write(status, 0, 4);
                System.Threading.Thread.Sleep(200);
                // The second write completes the header and part of the payload, and the sleeps
                // keep the three writes from merging into one read.
                stream.Write(status, 4, 56);
                System.Threading.Thread.Sleep(200);
                stream.Write(status, 60, status.Length - 60);
                // Success is awaited once the whole 152-byte payload has been joined, and four
                // video inputs must then exist.
                heard.WaitFor("ConnectStatus " + ConnectResponseType.Success);
                Assert.Equal(4, connection.GetVideoInputEnum().Count);
                connection.Dispose();
            }
            listener.Stop();
        }

        [Fact]
        public void VolumeInfoCountsEveryVolume()
        {
            DeviceConnection connection = new DeviceConnection();
            // A zeroed buffer sized for one leading byte plus thirty 12-byte entries; the summary
            // must report all 30, so no entry is dropped.
            DiskAnalysisResponse<IDeviceStorageSummary> summary = ResponseParserUtility.ParseVolumeInfoData(new byte[1 + 12 * 30], null, connection);
            Assert.Equal(30, summary.ResponseData.TotalVolumes);
            connection.Dispose();
        }
    }
}
