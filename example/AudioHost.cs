/*
 * Maps command words to calls on one BiDirectionalAudio instance: list devices, choose a source,
 * open or close a stream, set quality, and check busy. Each handler gets the whole word array, so
 * w[1] is the first argument. "listen PORT" opens a loopback TCP listener on a background thread.
 * The listener accepts one connection, prints the text before the first newline it receives, and
 * prints the total byte count when the sender closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using BridaFen.PelvetroSDK2.API;
using BridaFen.PelvetroSDK2.BiDirectionalAudioPlugin;

namespace Example
{
    /// <summary>
    /// Bi-directional audio (002): the host's audio devices and a stream to a unit. "listen PORT"
    /// starts a loopback listener that stands for the unit and reports what it receives.
    /// </summary>
    public class AudioHost
    {
        /// <summary>
        /// One audio object serves every command, so open, quality and close all act on the same
        /// stream.
        /// </summary>
        private readonly BiDirectionalAudio _audio = new BiDirectionalAudio();

        public Dictionary<string, Func<string[], string>> Commands()
        {
            // "source MIXER LINE" uses the two-argument form. "source MIXER LINE A B C" passes
            // three more integers. "open ADDRESS PORT [TYPE]" parses TYPE as a DeviceType name,
            // matching case exactly. "quality" ignores case and prints the value it assigned.
            return new Dictionary<string, Func<string[], string>>
            {
                { "devices", w => string.Join(" | ", _audio.GetAudioDevicesInfo().AudioSources.Select(d => d.MixerDevice + ": " + string.Join(", ", d.MixerLines))) },
                { "source", w => (w.Length > 3 ? _audio.SetAudioSource(w[1], w[2], int.Parse(w[3]), int.Parse(w[4]), int.Parse(w[5]))
                    : _audio.SetAudioSource(w[1], w[2])).ToString() },
                { "open", w => (w.Length > 3 ? _audio.OpenAudioStream(w[1], int.Parse(w[2]), (DeviceType)Enum.Parse(typeof(DeviceType), w[3]))
                    : _audio.OpenAudioStream(w[1], int.Parse(w[2]))).ToString() },
                { "quality", w => (_audio.AudioQuality = (AudioQualityType)Enum.Parse(typeof(AudioQualityType), w[1], true)).ToString() },
                { "busy", w => _audio.IsBusy.ToString() },
                { "close", w => _audio.CloseAudioStream().ToString() },
                { "listen", w => Listen(int.Parse(w[1])) },
                { "wait", w => { Thread.Sleep(int.Parse(w[1])); return "waited"; } },
            };
        }

        private static string Listen(int port)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            // Runs as a background thread so it does not keep the process alive. The command
            // returns at once, before any connection.
            new Thread(() =>
            {
                // Accepts a single client. The listener stops after that client's stream ends, so
                // a second "listen" on the same port is needed for another stream.
                using (TcpClient unit = listener.AcceptTcpClient())
                {
                    byte[] buffer = new byte[65536];
                    int read, total = 0;
                    string header = null;
                    while ((read = unit.GetStream().Read(buffer, 0, buffer.Length)) > 0)
                    {
                        if (header == null)
                        {
                            // Only the first read is searched for a newline. The header is its
                            // bytes up to, not including, that newline.
                            header = Encoding.ASCII.GetString(buffer, 0, Array.IndexOf(buffer, (byte)'\n'));
                            Program.Print("listener: " + header);
                        }
                        // The total includes the header bytes.
                        total += read;
                    }
                    Program.Print("listener: stream closed after " + total + " bytes");
                }
                listener.Stop();
            }) { IsBackground = true }.Start();
            return "listening on 127.0.0.1:" + port;
        }
    }
}
