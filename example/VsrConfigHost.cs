using System.IO;
using System.Threading;
using System.Windows.Forms;
using BridaFen.PelvetroSuite.Config.PelvetroDec;

namespace Example
{
    /// <summary>
    /// The PelvetroDec configuration screen (012) in a form, showing a configuration's XML.
    /// </summary>
    public static class VsrConfigHost
    {
        public static void Run(string xml)
        {
            Form form = new Form { Text = "PelvetroDec configuration", Width = 640, Height = 720 };
            VSRConfigControl screen = new VSRConfigControl { Dock = DockStyle.Fill };
            form.Controls.Add(screen);
            screen.ShowConfiguration(xml);
            Application.Run(form);
        }

        /// <summary>
        /// Opens the screen on its own thread, so a command session goes on.
        /// </summary>
        public static string Open(string xml)
        {
            Thread screen = new Thread(() => Run(xml)) { IsBackground = true };
            screen.SetApartmentState(ApartmentState.STA);
            screen.Start();
            return "screen opened";
        }

        public static int Show(string file)
        {
            Run(File.ReadAllText(file));
            return 0;
        }
    }
}
