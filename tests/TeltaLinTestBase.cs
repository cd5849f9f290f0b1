using System;
using BridaFen.PelvetroSDK2.API;
using RecorderStandIn;

namespace BridaFen.PelvetroSDK2.Tests
{
    /// <summary>
    /// A recorder stand-in on a free loopback port and a TeltaLin connection to it, with every
    /// event it raises recorded.
    /// </summary>
    public abstract class TeltaLinTestBase : IDisposable
    {
        protected readonly Recorder Recorder = new Recorder();
        protected readonly Events Heard = new Events();
        protected readonly IRecorder Connection;

        protected TeltaLinTestBase()
        {
            Recorder.Password = "1234";
            Recorder.Start(0);
            Connection = new TeltaLin.TeltaLin().GetRecorderInterface();
            Connection.ConnectStatus += r => Heard.Add("ConnectStatus " + r.ConnectStatus);
            Connection.DisConnected += r => Heard.Add("DisConnected " + r.HasError);
            Connection.TimedOut += r => Heard.Add("TimedOut " + r.ErrorCode);
            Connection.GenericACKEventHandler += (s, a) => Heard.Add("ACK " + a.Message);
        }

        /// <summary>
        /// Connects and waits until the connection is reported.
        /// </summary>
        protected void Connect()
        {
            Connection.Password = "1234";
            Connection.Connect("127.0.0.1", Recorder.Port, ConnectionType.Priority1, "token");
            Heard.WaitFor("ConnectStatus " + ConnectResponseType.Success);
        }

        public void Dispose()
        {
            Connection.Dispose();
            Recorder.Stop();
        }
    }
}
