namespace BridaFen.PelvetroSDK2.WRDevSoft
{
    using System;
    using System.Windows.Forms;
    using System.Resources;
    using BridaFen.PelvetroSDK2.API;

    #region Wavelet Event Handler
    /// <summary>
    /// Wavelet Event Handler manages all wavelet objects and publishes wavelet to the wavelet objects
    /// </summary>
    public class WaveletEventHandler
    {
        /// <summary>
        /// Wavelet event objects that require wavelets from the unit
        /// </summary>
        internal IWaveletEvent[] WaveletEventObjArray;

        /// <summary>
        /// States whether the SDK has subscribed for the wavelets
        /// </summary>
        bool subscribeStatus=false;
        public bool SubscribeFlag
        {
            get
            {
                return subscribeStatus;
            }
            set
            {
                subscribeStatus = value;
            }
        }

        /// <summary>
        /// Stays -1 only until the constructor runs; the loops below use it as the bound of the
        /// listener array.
        /// </summary>
        int _numInputs= -1;
        
        /// <summary>
        /// Constructor for the class having 'inputNum' event objects
        /// </summary>
        /// <param name="inputNum">number of wavelet event objects including for all audio/video channels</param>
        public WaveletEventHandler(int inputNum)
        {
            _numInputs = inputNum;
            // One slot per input, indexed from 0, so a camera number must be below inputNum or
            // indexing throws IndexOutOfRangeException.
            WaveletEventObjArray = new IWaveletEvent[inputNum];
        }

        /// <summary>
        /// Registers the wavelet object for the particular input
        /// </summary>
        /// <param name="waveletEvent">wavelet event object</param>
        /// <param name="inputNum">input number</param>
        /// <returns>success/failure</returns>
        public bool RegisterWaveletObj(IWaveletEvent waveletEvent, int inputNum)
        {
            // First registration wins; a second listener for a taken input is refused with false
            // rather than replacing the first.
            if (WaveletEventObjArray[inputNum] == null)
            {
                WaveletEventObjArray[inputNum] = waveletEvent;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Disconnects all the event objects
        /// </summary>
        public void OnDisconnect()
        {
            // Listeners are told of a closed stream only while not subscribed; with the flag set
            // this does nothing.
            if (!subscribeStatus) // For broadcasts
            {
                // Slots never registered stay null and are skipped.
                for (int camNum = 0; camNum < _numInputs; camNum++)
                {
                    if (WaveletEventObjArray[camNum] != null)
                        WaveletEventObjArray[camNum].OnStreamClosed();
                }
            }
        }

        /// <summary>
        /// Disconnects only the event object that has the camera number specified
        /// </summary>
        /// <param name="cameraNumber">camera number</param>
        public void OnDisconnect(int cameraNumber)
        {
            if (!subscribeStatus) // For broadcasts
            {
                if (WaveletEventObjArray[cameraNumber] != null)
                    WaveletEventObjArray[cameraNumber].OnStreamClosed();
            }
        }

        /// <summary>
        /// Removes all the event objects' registration
        /// </summary>
        public void UnRegisterAllWaveletObjs()
        {
            // Clears slots only while subscribed; with the flag unset the registrations are kept.
            for (int x = 0; x < _numInputs; x++)
            {
                if (subscribeStatus)
                    WaveletEventObjArray[x] = null;
            }  
        }
        /// <summary>
        /// Removes the event object registration for the particular input
        /// </summary>
        /// <param name="inputNum">input number</param>
        public void UnRegisterWaveletObj(int inputNum)
        {
            if (subscribeStatus)
            {
                WaveletEventObjArray[inputNum] = null;
            }
        }

        /// <summary>
        /// Is invoked when raw audio data is available for any input
        /// </summary>
        /// <param name="sender">activeX control object</param>
        /// <param name="e">wavelet event argument</param>
        public void _wrDevControl_AudioRawData(object sender, AxWRControlDev.__WaveletReader_AudioRawDataEvent e)
        {
            // Obtain the wavelet object for the corresponding camera number
            if (subscribeStatus)
            {
                // The camera number from the control indexes the array directly, so a number
                // outside 0 to inputNum-1 throws here.
                IWaveletEvent waveletEvent = WaveletEventObjArray[e.cameraNumber];

                if (waveletEvent != null)
                {
                    // Copies the COM array into a new byte array so the listener receives its own
                    // managed buffer of the same length.
                    System.Array dataArray = ((System.Array)(e.audioRawData));
                    int count = dataArray.Length;
                    byte[] bContainer = new byte[count];
                    dataArray.CopyTo(bContainer, 0);
                    waveletEvent.OnAudioData(bContainer);
                }
            }
        }

        /// <summary>
        /// Is invoked when the device sends a wavelet
        /// </summary>
        /// <param name="sender">activeX event</param>
        /// <param name="e">data packaged in wavelet args</param>
        public void _wrDevControl_DNWaveletInfo(object sender, AxWRControlDev.__WaveletReader_DNWaveletInfoexEvent e)
        {
            // Obtain the wavelet object for the corresponding camera number
            if (subscribeStatus)
            {
                // Frames for cameras with no registered listener are dropped.
                IWaveletEvent waveletEvent = WaveletEventObjArray[e.cameraNumber];
                if (waveletEvent != null)
                {
                    // Create a wavelet arg object and copy all the data before publishing it to wavelet object
                    WaveletEventArgs waveletArgs = new WaveletEventArgs();
                    // CameraID takes the camera number, which is also the slot index used above.
                    waveletArgs.CameraTitle = e.cameraTitle;
                    waveletArgs.CameraID = e.cameraNumber;
                    waveletArgs.ATMTextString = e.aTMTextString;
                    waveletArgs.BlockNumber = e.blockNumber;
                    waveletArgs.FieldNumber = e.fieldNumber;
                    waveletArgs.Flags = e.flags;
                    waveletArgs.TimeStamp = e.timeStamp;
                    waveletArgs.VideoStandard = e.videoStandard;

                    // Frame and audio bytes are each copied into fresh arrays before the args are
                    // passed on.
                    System.Array  dataArray = ((System.Array)(e.waveletData));
                    int count = dataArray.Length;
                    byte[] bContainer = new byte[count];
                    dataArray.CopyTo(bContainer, 0);
                    waveletArgs.WaveletInfo = bContainer;

                    dataArray = ((System.Array)(e.audioValue));
                    count = dataArray.Length;
                    bContainer = new byte[count];
                    dataArray.CopyTo(bContainer, 0);
                    
                    waveletArgs.AudioInfo = bContainer;
                    waveletArgs.BlockNumber = e.blockNumber;

                    waveletEvent.OnNewWavelet(waveletArgs);
                }
            }
        }
    }
    #endregion

}
