using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using BridaFen.PelvetroSDK2.API;
using BridaFen.PelvetroSDK2.BiDirectionalAudioPlugin;
using Xunit;

namespace BridaFen.PelvetroSDK2.Tests
{
    public class BiDirectionalAudioTests
    {
        private readonly BiDirectionalAudio _audio = new BiDirectionalAudio();

        [Fact]
        public void DevicesAreTheMixersRecordingLines()
        {
            AudioDevice device = _audio.GetAudioDevicesInfo().AudioSources[0];
            Assert.Equal("StandInCard", device.MixerDevice);
            Assert.Equal(new[] { "Microphone", "LineIn", "CD" }, device.MixerLines);
        }

        [Fact]
        public void SourceIsValidated()
        {
            // Returns 0 when the card and line are among those GetAudioDevicesInfo lists and the
            // rates are accepted.
            Assert.Equal(0, _audio.SetAudioSource("StandInCard", "CD", 48000, 128, 1));
            Exception unknown = Assert.Throws<Exception>(() => _audio.SetAudioSource("StandInCard", "Speaker"));
            // The message is read from GetBaseException, the innermost exception, so it still
            // matches if the thrown one wraps it.
            Assert.Equal("Validation Error:Audio Device/Input Source combination not found", unknown.GetBaseException().Message);
            // A sample rate of 0 is refused even with a known card and line.
            Exception rate = Assert.Throws<Exception>(() => _audio.SetAudioSource("StandInCard", "CD", 0, 128, 1));
            Assert.Equal("Validation Error:Invalid Sample Rate", rate.GetBaseException().Message);
        }

        [Fact]
        public void StreamReachesTheUnitUntilClosed()
        {
            // Port 0 lets the system pick a free port; the real one is read back from
            // LocalEndpoint.
            TcpListener unit = new TcpListener(IPAddress.Loopback, 0);
            unit.Start();
            _audio.AudioQuality = AudioQualityType.Low;
            _audio.SetAudioSource("StandInCard", "LineIn");
            // The listener is already started, so this connection waits in its queue until
            // AcceptTcpClient below takes it.
            Assert.Equal(0, _audio.OpenAudioStream("127.0.0.1", ((IPEndPoint)unit.LocalEndpoint).Port));
            using (TcpClient connection = unit.AcceptTcpClient())
            {
                Assert.True(_audio.IsBusy);
                byte[] buffer = new byte[64];
                int read = connection.GetStream().Read(buffer, 0, buffer.Length);
                // With AudioQuality Low the stream opens with this header; the next test shows the
                // header when no quality is set.
                Assert.StartsWith("AUDIO 1 44100 64 1 1\n", Encoding.ASCII.GetString(buffer, 0, read));
                Assert.Equal(0, _audio.CloseAudioStream());
                Assert.False(_audio.IsBusy);
                // Read returns 0 once the other end closes, so this drains until the stream is
                // shut.
                while (connection.GetStream().Read(buffer, 0, buffer.Length) > 0)
                {
                }
            }
            unit.Stop();
        }

        [Fact]
        public void WithNoQualitySetTheStreamTakesTheDefaultRates()
        {
            TcpListener unit = new TcpListener(IPAddress.Loopback, 0);
            unit.Start();
            _audio.SetAudioSource("StandInCard", "CD");
            Assert.Equal(0, _audio.OpenAudioStream("127.0.0.1", ((IPEndPoint)unit.LocalEndpoint).Port));
            using (TcpClient connection = unit.AcceptTcpClient())
            {
                byte[] buffer = new byte[64];
                int read = connection.GetStream().Read(buffer, 0, buffer.Length);
                Assert.StartsWith("AUDIO 2 48000 256 1 1\n", Encoding.ASCII.GetString(buffer, 0, read));
                _audio.CloseAudioStream();
            }
            unit.Stop();
        }

        [Fact]
        public void AnInvalidAddressIsRefused()
        {
            Exception invalid = Assert.Throws<Exception>(() => _audio.OpenAudioStream("300.1.2.3", 5000));
            Assert.Equal("Validation Error:Invalid IP address, format xxx.xxx.xxx.xxx", invalid.GetBaseException().Message);
            // A well-formed address still throws for DeviceType.LegendIP.
            Assert.Throws<Exception>(() => _audio.OpenAudioStream("127.0.0.1", 5000, DeviceType.LegendIP));
        }
    }
}
