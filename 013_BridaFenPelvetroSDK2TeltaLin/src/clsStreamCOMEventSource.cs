/*
 * Raises four COM-visible events, each with its own argument types, through SendEvent methods that
 * do nothing when no handler is attached. Subscribing and unsubscribing run under
 * MethodImplOptions.Synchronized, which locks the instance, so concurrent += and -= on the same
 * delegate field cannot lose a handler.
 */
using System;
using System.Runtime.CompilerServices;

namespace BridaFen.PelvetroSDK2.TeltaLin
{
    /// <summary>
    /// ComSourceInterfaces lets COM clients sink these events through IStreamCommsEvent; COM
    /// matches events to that interface's methods by name, so renaming an event breaks the COM
    /// link.
    /// </summary>
    [System.Runtime.InteropServices.ComSourceInterfaces(typeof(IStreamCommsEvent))]
    public class clsStreamCOMEventSource
    {
        #region Internal Members

        /// <summary>
        /// Each field is null until the first handler is added and becomes null again when the last
        /// one is removed.
        /// </summary>
        private GenEventDelegate _evtGenEvent;
        private GenEventDelegateNew _evtGenEventNew;
        private GenEventDelegatePlayback _evtGenEventPlayback;
        private GenEventDelegateRecordParams _evtGenEventRecordParams;

        #endregion

        #region Public Members

        public event GenEventDelegate GenEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                _evtGenEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                _evtGenEvent -= value;
            }
        }

        public event GenEventDelegateNew GenEventNew
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                _evtGenEventNew += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                _evtGenEventNew -= value;
            }
        }

        public event GenEventDelegatePlayback GenEventPlayback
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                _evtGenEventPlayback += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                _evtGenEventPlayback -= value;
            }
        }

        public event GenEventDelegateRecordParams GenEventRecordParams
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                _evtGenEventRecordParams += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                _evtGenEventRecordParams -= value;
            }
        }

        #endregion

        #region Methods

        #region Public Methods
        /// <summary>
        /// Handlers run on the calling thread in the order they were added; an exception from one
        /// reaches the caller and skips the handlers after it.
        /// </summary>
        public void SendEvent(ISSCCommand Command, Int32 Value1, Int32 Value2)
        {
            if (_evtGenEvent != null)
                // Invoke the event
                _evtGenEvent(Command, Value1, Value2);
        }

        public void SendEventNew(ISSCCommand Command, string Value1, string Value2)
        {
            if (_evtGenEventNew != null)
                // Invoke the event
                _evtGenEventNew(Command, Value1, Value2);
        }

        /// <summary>
        /// Carries unsigned 32-bit values, unlike the signed ones passed by SendEvent.
        /// </summary>
        public void SendEventPlayback(ISSCCommand Command, UInt32 Value1, UInt32 Value2)
        {
            if (_evtGenEventPlayback != null)
                // Invoke the event
                _evtGenEventPlayback(Command, Value1, Value2);
        }

        /// <summary>
        /// Passes one string, two doubles and a flag to every GenEventRecordParams handler.
        /// </summary>
        public void SendEventRecordParams(ISSCCommand Command, string Value1, double Value2, double Value3, bool Value4)
        {
            if (_evtGenEventRecordParams != null)
                // Invoke the event
                _evtGenEventRecordParams(Command, Value1, Value2, Value3, Value4);
        }
        #endregion
        #endregion
    }
}
