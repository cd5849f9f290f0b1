/*
 * Acts as the entry factory. The recorder, camera and codec getters each build a new
 * DeviceConnection, so interfaces obtained by separate calls never share one connection, and the
 * network getter returns null.
 */
using BridaFen.PelvetroSDK2.API;
using BridaFen.PelvetroSDK2.TeltaLin.Helpers;

namespace BridaFen.PelvetroSDK2.TeltaLin
{
    public class TeltaLin : ITeltaLin
    {
        #region ITeltaLin Members

              
        public IRecorder GetRecorderInterface()
        {
            return new BridaFen.PelvetroSDK2.TeltaLin.DeviceConnection();
        }

        public ICamera GetCameraInterface()
        {
            return new DeviceConnection();
        }

        public ICodec GetCodecInterface()
        {
            return new DeviceConnection();
        }

        public INetwork GetNetworkInterface()
        {
            // Callers receive null here and must check for it before use.
            INetwork network = null;  // *** network object has been depreciated ***
            return network;
        }

        #endregion

        /// <summary>
        /// Runs once, before first use of TeltaLin, seeding PortSelection with 8110.
        /// </summary>
        static TeltaLin()
        {
            PortSelection.Init(8110);
        }
    }    
}
