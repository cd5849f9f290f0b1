// Stand-in for the video recorder (a device): the console start of Recorder.
using System;

namespace RecorderStandIn
{
    public static class Program
    {
        /// <summary>
        /// RecorderStandIn.exe --port N [--password P] [--mute] [--delay MS]
        /// </summary>
        public static int Main(string[] args)
        {
            Recorder recorder = new Recorder();
            int port = 5100;
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[++i]); break;
                    case "--password": recorder.Password = args[++i]; break;
                    case "--mute": recorder.Mute = true; break;
                    case "--delay": recorder.DataBlockDelay = int.Parse(args[++i]); break;
                    default:
                        Console.Error.WriteLine("usage: RecorderStandIn.exe --port N [--password P] [--mute] [--delay MS]");
                        return 2;
                }
            }
            recorder.Log = Console.WriteLine;
            recorder.Start(port);
            Console.WriteLine("recorder {0} listening on 127.0.0.1:{1}", recorder.Model, recorder.Port);
            // Lines "alarm|videoloss|motion CAMERA on|off" change a camera's state.
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Split(' ');
                int kind = Array.IndexOf(new[] { "alarm", "videoloss", "", "motion" }, words[0]);
                if (words.Length == 3 && kind >= 0)
                {
                    recorder.SetEvent(kind, int.Parse(words[1]), words[2] == "on");
                }
            }
            recorder.Stop();
            return 0;
        }
    }
}
