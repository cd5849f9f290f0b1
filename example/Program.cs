/*
 * The console entry point. The first argument chooses a part. Three parts build a table of command
 * words, and the "wrdevsoft" part reuses the recorder table with its own connection and extra
 * commands. The other parts run and return an exit code. Command lines are then read from standard
 * input until end of input or "quit". Each line is split into words and passed whole to its
 * handler, and the answer or exception is printed as "word -> text". Print serialises output under
 * one lock, because handlers raised on other threads print too.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Example
{
    /// <summary>
    /// Example.exe PART: reads one command per line from standard input and prints each result
    /// and each event as one line. "help" lists the commands of the part.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Command results and event handlers on other threads all print through this lock, so
        /// their lines never interleave.
        /// </summary>
        private static readonly object OutputLock = new object();

        public static int Main(string[] args)
        {
            Dictionary<string, Func<string[], string>> commands;
            // With no argument the switch sees "", falls to the usage text, and returns 2.
            switch (args.Length > 0 ? args[0] : "")
            {
                case "teltalin":
                    commands = new TeltaLinHost().Commands();
                    break;
                case "wrdevsoft":
                    // A different DeviceConnection drives the same recorder command table. The
                    // entries below change that table before the read loop starts.
                    commands = new TeltaLinHost(new BridaFen.PelvetroSDK2.WRDevSoft.DeviceConnection()).Commands();
                    // The PelvetroDec screens read groups a WRDevSoft (PelvetroRe16) configuration lacks.
                    commands.Remove("screen");
                    // The recorder stand-in behind the WaveletReader control: refuse CODE, mute on|off, drop,
                    // alarmmap HEX and lossmap HEX (bit 0 is camera 1); received lists the keys and PTZ commands it was sent.
                    commands["refuse"] = w => (AxWRControlDev.WaveletRecorder.ConnectStatus = short.Parse(w[1])).ToString();
                    commands["mute"] = w => (AxWRControlDev.WaveletRecorder.Mute = w[1] == "on").ToString();
                    commands["drop"] = w => { AxWRControlDev.WaveletRecorder.DropSessions(); return "dropped"; };
                    // The argument is read as hexadecimal and echoed in hexadecimal. For example,
                    // "alarmmap 5" sets bits 0 and 2, which are cameras 1 and 3.
                    commands["alarmmap"] = w => (AxWRControlDev.WaveletRecorder.AlarmMap = Convert.ToInt32(w[1], 16)).ToString("X");
                    commands["lossmap"] = w => (AxWRControlDev.WaveletRecorder.VideoLossMap = Convert.ToInt32(w[1], 16)).ToString("X");
                    commands["received"] = w =>
                    {
                        // The list is read and cleared inside one lock, so no entry added by code
                        // holding the same lock can fall between the join and the clear.
                        lock (AxWRControlDev.WaveletRecorder.Received)
                        {
                            string received = string.Join(" | ", AxWRControlDev.WaveletRecorder.Received);
                            AxWRControlDev.WaveletRecorder.Received.Clear();
                            return received;
                        }
                    };
                    break;
                case "audio":
                    commands = new AudioHost().Commands();
                    break;
                case "imageeditor":
                    ImageEditorHost.Run(args.Length > 1 ? args[1] : null);
                    return 0;
                case "vsrconfig":
                    // VsrConfigHost.Show's result becomes the process exit code.
                    return VsrConfigHost.Show(args[1]);
                case "alarms":
                    AlarmHost.Run(args[1], int.Parse(args[2]));
                    // Exits the whole process instead of returning; the following return is never
                    // reached.
                    Environment.Exit(0);
                    return 0;
                default:
                    Console.Error.WriteLine("usage: Example.exe teltalin  (then one command per line; help lists them)");
                    Console.Error.WriteLine("       Example.exe wrdevsoft  (the same commands as teltalin, connect IP PORT PASSWORD Normal)");
                    Console.Error.WriteLine("       Example.exe audio  (then one command per line; help lists them)");
                    Console.Error.WriteLine("       Example.exe alarms ADDRESS PORT");
                    Console.Error.WriteLine("       Example.exe imageeditor [FILE.bmp]");
                    Console.Error.WriteLine("       Example.exe vsrconfig CONFIGURATION.xml");
                    return 2;
            }
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                // Blank lines and lines whose first word starts with "#" are skipped, so a script
                // can carry notes.
                if (words.Length == 0 || words[0].StartsWith("#"))
                {
                    continue;
                }
                if (words[0] == "quit")
                {
                    break;
                }
                if (words[0] == "help")
                {
                    // The table's keys plus the two words handled here.
                    Print("commands: " + string.Join(", ", commands.Keys) + ", help, quit");
                    continue;
                }
                Func<string[], string> command;
                if (!commands.TryGetValue(words[0], out command))
                {
                    Print("unknown command " + words[0]);
                    continue;
                }
                try
                {
                    // The handler receives the full word array, command word included.
                    Print(words[0] + " -> " + command(words));
                }
                catch (Exception ex)
                {
                    // The exception is printed, not rethrown, so a bad argument ends only that
                    // command. When the exception wraps another, such as one raised through
                    // reflection, the innermost message is added in brackets.
                    Print(words[0] + " -> " + ex.GetType().Name + ": " + ex.Message +
                        (ex.GetBaseException() != ex ? " (" + ex.GetBaseException().Message + ")" : ""));
                }
            }
            // The SDK's worker threads keep running; the host ends with its input.
            Environment.Exit(0);
            return 0;
        }

        public static void Print(string text)
        {
            lock (OutputLock)
            {
                Console.WriteLine(text);
            }
        }

        /// <summary>
        /// "Name=value" for each readable property of the object (of the given interface).
        /// </summary>
        public static string Describe(object value, Type type)
        {
            // Properties come from the given type, not the runtime type, so only that interface's
            // members are listed.
            if (value == null)
            {
                return "null";
            }
            return string.Join(" ", type.GetProperties().Select(p => p.Name + "=" + Text(p.GetValue(value, null))));
        }

        private static string Text(object value)
        {
            // Any enumerable other than a string prints as "[a,b,c]" using each item's ToString.
            if (value is System.Collections.IEnumerable && !(value is string))
            {
                return "[" + string.Join(",", ((System.Collections.IEnumerable)value).Cast<object>()) + "]";
            }
            // Trailing NUL characters are trimmed, so text from fixed-size buffers prints without
            // padding.
            return value == null ? "null" : value.ToString().TrimEnd('\0');
        }
    }
}
