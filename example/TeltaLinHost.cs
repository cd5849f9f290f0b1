using System;
using System.Collections.Generic;
using System.Linq;
using BridaFen.PelvetroSDK2.API;
using BridaFen.PelvetroSDK2.TeltaLin;

namespace Example
{
    /// <summary>
    /// The TeltaLin plug-in (013) as a host uses it: one recorder connection and its events.
    /// </summary>
    public class TeltaLinHost
    {
        private readonly IRecorder _recorder = new TeltaLin().GetRecorderInterface();

        public TeltaLinHost()
        {
            _recorder.ConnectStatus += r => Program.Print("event ConnectStatus " + r.ConnectStatus + " unit=" + r.UnitIPAddress);
            _recorder.DisConnected += r => Program.Print("event DisConnected " + Response(r));
            _recorder.TimedOut += r => Program.Print("event TimedOut " + Response(r));
            _recorder.GenericACKEventHandler += (sender, a) => Program.Print("event GenericACK " + a.Message + " unit=" + a.UnitIPAddress);
            _recorder.StatusReceived += r => Program.Print("event StatusReceived " + Response(r) + " " +
                Program.Describe(r.ResponseData, typeof(IDiagnostics)));
        }

        private static string Response(IDeviceResponse r)
        {
            return "error=" + (r.HasError ? r.ErrorCode + " " + r.ErrorDetails : "none");
        }

        public Dictionary<string, Func<string[], string>> Commands()
        {
            return new Dictionary<string, Func<string[], string>>
            {
                { "connect", w => Connect(w) },
                { "status", w => _recorder.GetDiagnostics("status").ToString() },
                { "capabilities", w => Capabilities() },
                { "inputs", w => Inputs() },
                { "disconnect", w => _recorder.Disconnect("disconnect").ToString() },
                { "wait", w => { System.Threading.Thread.Sleep(int.Parse(w[1])); return "waited"; } },
            };
        }

        /// <summary>
        /// connect IP PORT [PASSWORD]
        /// </summary>
        private string Connect(string[] w)
        {
            _recorder.Password = w.Length > 3 ? w[3] : "";
            return _recorder.Connect(w[1], int.Parse(w[2]), ConnectionType.Priority1, "connect").ToString();
        }

        private string Capabilities()
        {
            IDeviceCapabilites capabilities = _recorder.GetCapabilities();
            if (capabilities == null)
            {
                return "none";
            }
            return string.Join(" ", typeof(IDeviceCapabilites).GetProperties()
                .Where(p => p.PropertyType == typeof(bool) && (bool)p.GetValue(capabilities, null)).Select(p => p.Name));
        }

        private string Inputs()
        {
            IVideoInputEnum<IVideoInput> inputs = _recorder.GetVideoInputEnum();
            return inputs.Count + " video inputs: " + string.Join(" ", Enumerable.Range(0, inputs.Count)
                .Select(i => i + ":" + inputs.Get(i).VideoMode + "/" + inputs.Get(i).CodecType));
        }
    }
}
