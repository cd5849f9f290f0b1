/*
 * Fetches a configured list of device menu blocks, one at a time, on a background STA thread. The
 * constructor reads the "BlocksToFetch" setting and hooks the control's DNMenuBlock event.
 * StartBlockThread calls init to parse the list and build the thread. The thread connects and
 * requests the first block, and each DNMenuBlock response stores its bytes in the recorder's
 * _menuBlockGlobal and requests the next one. The enumerator enur is shared between
 * PollDeviceStatus and the event handler, so it must be created before the first response arrives.
 */
namespace BridaFen.PelvetroSDK2.WRDevSoft
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using AxWRControlDev;
    using BridaFen.PelvetroSDK2.Utilities;
    using BridaFen.PelvetroSDK2.Utilities.conf;

    public class DVMReBlockFecthingThread
    {
        private DVMRe _Recorder;
        internal Thread BlockFetchingThread;
        private string _blocksToFetch;
        private AxWaveletReader _wrDevControlConnect;
        private byte[] _menuBlock;
        private ArrayList arr;
        private IEnumerator enur;

        internal event EventDelegateMenuBlock _delEveMenu;

        public DVMReBlockFecthingThread(DVMRe recorder)
        {
            // Settings are looked up for the currently executing assembly, and "BlocksToFetch" is
            // read from them below.
            this._dvmreassem = new AssemblySettings(System.Reflection.Assembly.GetExecutingAssembly());
            this._Recorder = recorder;
            this._wrDevControlConnect = recorder.GetWRDevControl();
            this._blocksToFetch = this._dvmreassem["BlocksToFetch"];
            short useState = 1;
            // The event handler is attached here, before any thread exists, so it is already in
            // place when the first block is requested.
            this._wrDevControlConnect.UseWithDotNet(ref useState);
            this._wrDevControlConnect.UseForSDK2 = true;
            this._wrDevControlConnect.DNMenuBlock += new __WaveletReader_DNMenuBlockEventHandler(this.DNMenuBlockEventHandler);
        }

        private AssemblySettings _dvmreassem;

        public void init()
        {
            // Splits the configured block list on commas; each entry is later turned into a block
            // number with Convert.ToInt16.
            this.arr = ByteOperationsUtil.ParseString(this._blocksToFetch, ',');
            this._delEveMenu = new EventDelegateMenuBlock(this.GetMenuBlock);
            ThreadStart threadInvoke = new ThreadStart(this.PollDeviceStatus);
            this.BlockFetchingThread = new Thread(threadInvoke);
            this.BlockFetchingThread.Name = "DeviceMenuBlockFetcherThread";
            this.BlockFetchingThread.IsBackground = true;
            // The apartment state must be chosen before Start. TrySetApartmentState returns false
            // instead of throwing if it cannot be applied.
            this.BlockFetchingThread.TrySetApartmentState(ApartmentState.STA);
        }

        /// <summary>
        /// init has to run first because it builds the list and the thread. Each call creates a
        /// fresh thread and list.
        /// </summary>
        public void StartBlockThread()
        {
            this.init();
            this.BlockFetchingThread.Start();
        }

        /// <summary>
        /// Returns 0 when neither block 1 nor block 217 is stored, 1 when both are, and 2 when
        /// exactly one is.
        /// </summary>
        public int CheckIfBlocksExist()
        {
            if ((this._Recorder._menuBlockGlobal[1] == null) && (this._Recorder._menuBlockGlobal[217] == null))
            {
                return 0;
            }
            if ((this._Recorder._menuBlockGlobal[1] != null) && (this._Recorder._menuBlockGlobal[217] != null))
            {
                return 1;
            }
            return 2;
        }

        private void ConnectToDevice(string ip, int port, int level, short conType)
        {
            // The access level is set and any existing link is dropped before reconnecting. The
            // .NET and SDK2 flags are then applied again after the new connection.
            this._wrDevControlConnect.Set_Access_Level(ref level);
            this._wrDevControlConnect.Disconnect();
            this._wrDevControlConnect.Connect_Generic(ref ip, ref port, ref conType);
            short useState = 1;
            this._wrDevControlConnect.UseWithDotNet(ref useState);
            this._wrDevControlConnect.UseForSDK2 = true;
        }

        public void PollDeviceStatus()
        {
            // Connects with access level 3 and connection type 2, then requests only the first
            // listed block. The remaining blocks are requested from the event handler.
            this.ConnectToDevice(this._Recorder.GetDeviceIPAddress(), this._Recorder.GetDevicePort(), 3, 2);
            this.enur = this.arr.GetEnumerator();
            this.enur.MoveNext();
            short blockNumber = Convert.ToInt16(this.enur.Current);
            // Invoke runs GetMenuBlock on the thread that owns the control, not on this background
            // thread.
            this._wrDevControlConnect.Invoke(this._delEveMenu, new object[] { blockNumber });
        }

        public void GetMenuBlock(short BlockNum)
        {
            this._wrDevControlConnect.Get_Menu_Block(ref BlockNum);
        }

        /// <summary>
        /// Each response is stored under the index given by its first byte, not by the number that
        /// was requested. With the list "1,217": block 1 arrives, MoveNext succeeds, so it is
        /// stored and 217 is requested. When 217 arrives, MoveNext fails, so it is stored and the
        /// chain stops.
        /// </summary>
        public void DNMenuBlockEventHandler(object sender, __WaveletReader_DNMenuBlockEvent e)
        {
            Array c = e.data;
            int i = c.Length;
            this._menuBlock = new byte[i];
            c.CopyTo(this._menuBlock, 0);
            short x = Convert.ToInt16(this._menuBlock[0]);
            if (this.enur.MoveNext())
            {
                this._Recorder._menuBlockGlobal[x] = this._menuBlock;
                x = Convert.ToInt16(this.enur.Current);
                this._wrDevControlConnect.Invoke(this._delEveMenu, new object[] { x });
            }
            else
            {
                this._Recorder._menuBlockGlobal[x] = this._menuBlock;
            }
        }
    }
}
