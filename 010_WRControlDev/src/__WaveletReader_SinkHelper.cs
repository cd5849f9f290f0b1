/*
 * Receives event calls through the __WaveletReader members it implements and passes each one to
 * the delegate field of the same name, with one field per event method. Code outside the class
 * fills these public fields. A method whose field is still null returns without doing anything, so
 * an event with no handler is dropped. Every argument is passed by ref straight through to the
 * delegate, so any value the handler writes back reaches the original caller once the method
 * returns. The internal constructor starts all delegate fields at null and the cookie at zero, so
 * a new instance ignores every event until handlers are assigned.
 */
namespace WRControlDev
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterfaceType.None stops COM interop from generating a class interface, so COM clients
    /// reach the object only through the interfaces it implements. FHidden marks the type as hidden
    /// in type library browsers.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __WaveletReader_SinkHelper : __WaveletReader
    {
        /// <summary>
        /// Each public delegate field holds the handler for the event method of the same name, and
        /// null means no handler. A field may hold a combined multicast delegate. In that case
        /// every handler in its list runs in order on each event, and a later handler sees ref
        /// values already changed by an earlier one.
        /// </summary>
        public __WaveletReader_DNWaveletInfoexEventHandler m_DNWaveletInfoexDelegate;
        public __WaveletReader_DNSearchEventEventHandler m_DNSearchEventDelegate;
        public __WaveletReader_AudioRawDataEventHandler m_AudioRawDataDelegate;
        public __WaveletReader_RecordsummaryEventEventHandler m_RecordsummaryEventDelegate;
        public __WaveletReader_VolumeInfoEventEventHandler m_VolumeInfoEventDelegate;
        public __WaveletReader_ClipRecievedEventHandler m_ClipRecievedDelegate;
        public __WaveletReader_StopClipDownLoadEventHandler m_StopClipDownLoadDelegate;
        public __WaveletReader_MenuBlockEventHandler m_MenuBlockDelegate;
        public __WaveletReader_DNMenuBlockEventHandler m_DNMenuBlockDelegate;
        public __WaveletReader_GenericStringDataCommandEventHandler m_GenericStringDataCommandDelegate;
        public __WaveletReader_GenericStringCommandEventHandler m_GenericStringCommandDelegate;
        public __WaveletReader_GenericCommandEventHandler m_GenericCommandDelegate;
        public __WaveletReader_New2MBBlockLoadedEventHandler m_New2MBBlockLoadedDelegate;
        public __WaveletReader_UserClickedControlEventHandler m_UserClickedControlDelegate;
        public __WaveletReader_DisplayMessageEventHandler m_DisplayMessageDelegate;
        public __WaveletReader_DisconnectedEventHandler m_DisconnectedDelegate;
        public __WaveletReader_DisplayLEDEventHandler m_DisplayLEDDelegate;
        public __WaveletReader_ChangedSizeEventHandler m_ChangedSizeDelegate;
        public __WaveletReader_ClickEventHandler m_ClickDelegate;
        public __WaveletReader_DblClickEventHandler m_DblClickDelegate;
        public __WaveletReader_KeyDownEventHandler m_KeyDownDelegate;
        public __WaveletReader_KeyPressEventHandler m_KeyPressDelegate;
        public __WaveletReader_KeyUpEventHandler m_KeyUpDelegate;
        public __WaveletReader_MouseDownEventHandler m_MouseDownDelegate;
        public __WaveletReader_MouseMoveEventHandler m_MouseMoveDelegate;
        public __WaveletReader_MouseUpEventHandler m_MouseUpDelegate;
        public __WaveletReader_UpLoadDataBlkEventHandler m_UpLoadDataBlkDelegate;
        public __WaveletReader_WaveletInfoEventHandler m_WaveletInfoDelegate;
        public __WaveletReader_DNWaveletInfoEventHandler m_DNWaveletInfoDelegate;
        public __WaveletReader_MVDateEventHandler m_MVDateDelegate;
        public __WaveletReader_RecordingStoppedEventHandler m_RecordingStoppedDelegate;
        public __WaveletReader_Recorded60DBlockEventHandler m_Recorded60DBlockDelegate;
        public __WaveletReader_RecordingStopped60DEventHandler m_RecordingStopped60DDelegate;
        public __WaveletReader_RecordingErrorEventHandler m_RecordingErrorDelegate;
        public __WaveletReader_StatusInfoEventHandler m_StatusInfoDelegate;
        public __WaveletReader_DNStatusInfoEventHandler m_DNStatusInfoDelegate;
        public __WaveletReader_GenericErrorEventHandler m_GenericErrorDelegate;
        public __WaveletReader_DiskDiagnosticsInfoEventHandler m_DiskDiagnosticsInfoDelegate;
        /// <summary>
        /// Set to zero in the constructor and not read or written again inside this class, so any
        /// other value it takes comes from code outside the class.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Forwards all ten arguments, a through j, to the handler in the same order. Because each
        /// one is ref, a handler that replaces an array or changes a string or number also changes
        /// the caller's variable. With no handler, every value comes back untouched.
        /// </summary>
        public void DNWaveletInfoex(ref System.Array a, ref short b, ref string c, ref string d, ref string e, ref short f, ref short g, ref int h, ref short i, ref System.Array j)
        {
            // The null check is the only guard here. An exception thrown by the handler is not
            // caught and propagates back to whoever raised the event.
            if (this.m_DNWaveletInfoexDelegate != null)
            {
                this.m_DNWaveletInfoexDelegate(ref a, ref b, ref c, ref d, ref e, ref f, ref g, ref h, ref i, ref j);
                return;
            }
        }

        /// <summary>
        /// Passes its array, short, bool and string by reference. For example, if the handler sets
        /// c to false, the caller sees false after the method returns.
        /// </summary>
        public void DNSearchEvent(ref System.Array a, ref short b, ref bool c, ref string d)
        {
            if (this.m_DNSearchEventDelegate != null)
            {
                this.m_DNSearchEventDelegate(ref a, ref b, ref c, ref d);
                return;
            }
        }

        /// <summary>
        /// The array and the short go to the handler as references, not copies of the variables, so
        /// a handler that assigns a new array to a replaces the caller's array reference.
        /// </summary>
        public void AudioRawData(ref System.Array a, ref short b)
        {
            if (this.m_AudioRawDataDelegate != null)
            {
                this.m_AudioRawDataDelegate(ref a, ref b);
                return;
            }
        }

        /// <summary>
        /// Same forwarding shape as VolumeInfoEvent below: an array, a bool and a string, each
        /// passed back and forth by ref.
        /// </summary>
        public void RecordsummaryEvent(ref System.Array a, ref bool b, ref string c)
        {
            if (this.m_RecordsummaryEventDelegate != null)
            {
                this.m_RecordsummaryEventDelegate(ref a, ref b, ref c);
                return;
            }
        }

        public void VolumeInfoEvent(ref System.Array a, ref bool b, ref string c)
        {
            if (this.m_VolumeInfoEventDelegate != null)
            {
                this.m_VolumeInfoEventDelegate(ref a, ref b, ref c);
                return;
            }
        }

        /// <summary>
        /// Argument order is int, array, bool, bool, short. The delegate is called with exactly
        /// that order, so the delegate type's signature must keep it.
        /// </summary>
        public void ClipRecieved(ref int a, ref System.Array b, ref bool c, ref bool d, ref short e)
        {
            if (this.m_ClipRecievedDelegate != null)
            {
                this.m_ClipRecievedDelegate(ref a, ref b, ref c, ref d, ref e);
                return;
            }
        }

        /// <summary>
        /// Forwards a string and a short. If the handler assigns a new string to a, the caller's
        /// string variable now refers to it.
        /// </summary>
        public void StopClipDownLoad(ref string a, ref short b)
        {
            if (this.m_StopClipDownLoadDelegate != null)
            {
                this.m_StopClipDownLoadDelegate(ref a, ref b);
                return;
            }
        }

        /// <summary>
        /// Unlike DNMenuBlock, which takes a typed System.Array, this takes a plain object, so
        /// whatever the caller passed reaches the handler unconverted.
        /// </summary>
        public void MenuBlock(ref object a)
        {
            if (this.m_MenuBlockDelegate != null)
            {
                this.m_MenuBlockDelegate(ref a);
                return;
            }
        }

        public void DNMenuBlock(ref System.Array a)
        {
            if (this.m_DNMenuBlockDelegate != null)
            {
                this.m_DNMenuBlockDelegate(ref a);
                return;
            }
        }

        /// <summary>
        /// Passes a short, a string and three ints by ref. If the handler writes c = 10, the caller
        /// reads 10 in c after return.
        /// </summary>
        public void GenericStringDataCommand(ref short a, ref string b, ref int c, ref int d, ref int e)
        {
            if (this.m_GenericStringDataCommandDelegate != null)
            {
                this.m_GenericStringDataCommandDelegate(ref a, ref b, ref c, ref d, ref e);
                return;
            }
        }

        public void GenericStringCommand(ref short a, ref string b)
        {
            if (this.m_GenericStringCommandDelegate != null)
            {
                this.m_GenericStringCommandDelegate(ref a, ref b);
                return;
            }
        }

        /// <summary>
        /// With a single short argument, a handler that changes a is the only way this event hands
        /// a value back.
        /// </summary>
        public void GenericCommand(ref short a)
        {
            if (this.m_GenericCommandDelegate != null)
            {
                this.m_GenericCommandDelegate(ref a);
                return;
            }
        }

        /// <summary>
        /// Three ints go through unchanged unless a handler writes to them. With no handler, all
        /// three keep their incoming values.
        /// </summary>
        public void New2MBBlockLoaded(ref int a, ref int b, ref int c)
        {
            if (this.m_New2MBBlockLoadedDelegate != null)
            {
                this.m_New2MBBlockLoadedDelegate(ref a, ref b, ref c);
                return;
            }
        }

        /// <summary>
        /// Argument order is two shorts, then two floats, the same shape as the MouseDown,
        /// MouseMove and MouseUp events below.
        /// </summary>
        public void UserClickedControl(ref short a, ref short b, ref float c, ref float d)
        {
            if (this.m_UserClickedControlDelegate != null)
            {
                this.m_UserClickedControlDelegate(ref a, ref b, ref c, ref d);
                return;
            }
        }

        public void DisplayMessage(ref string a)
        {
            if (this.m_DisplayMessageDelegate != null)
            {
                this.m_DisplayMessageDelegate(ref a);
                return;
            }
        }

        /// <summary>
        /// Forwards a short and a string. Any handler exception escapes to the caller because
        /// nothing here catches it.
        /// </summary>
        public void Disconnected(ref short a, ref string b)
        {
            if (this.m_DisconnectedDelegate != null)
            {
                this.m_DisconnectedDelegate(ref a, ref b);
                return;
            }
        }

        public void DisplayLED(ref bool a)
        {
            if (this.m_DisplayLEDDelegate != null)
            {
                this.m_DisplayLEDDelegate(ref a);
                return;
            }
        }

        /// <summary>
        /// Takes no arguments, so nothing flows back to the caller. The method either calls the
        /// handler once (or each entry of a combined delegate) or does nothing.
        /// </summary>
        public void ChangedSize()
        {
            if (this.m_ChangedSizeDelegate != null)
            {
                this.m_ChangedSizeDelegate();
                return;
            }
        }

        /// <summary>
        /// Same no-argument pattern as ChangedSize: invoke if set, otherwise return.
        /// </summary>
        public void Click()
        {
            if (this.m_ClickDelegate != null)
            {
                this.m_ClickDelegate();
                return;
            }
        }

        public void DblClick()
        {
            if (this.m_DblClickDelegate != null)
            {
                this.m_DblClickDelegate();
                return;
            }
        }

        /// <summary>
        /// The key events forward their shorts by ref, so a handler that writes 0 into a hands 0
        /// back to the code that raised the event.
        /// </summary>
        public void KeyDown(ref short a, ref short b)
        {
            if (this.m_KeyDownDelegate != null)
            {
                this.m_KeyDownDelegate(ref a, ref b);
                return;
            }
        }

        public void KeyPress(ref short a)
        {
            if (this.m_KeyPressDelegate != null)
            {
                this.m_KeyPressDelegate(ref a);
                return;
            }
        }

        public void KeyUp(ref short a, ref short b)
        {
            if (this.m_KeyUpDelegate != null)
            {
                this.m_KeyUpDelegate(ref a, ref b);
                return;
            }
        }

        /// <summary>
        /// MouseDown, MouseMove and MouseUp share one shape: two shorts followed by two floats, all
        /// forwarded in order.
        /// </summary>
        public void MouseDown(ref short a, ref short b, ref float c, ref float d)
        {
            if (this.m_MouseDownDelegate != null)
            {
                this.m_MouseDownDelegate(ref a, ref b, ref c, ref d);
                return;
            }
        }

        public void MouseMove(ref short a, ref short b, ref float c, ref float d)
        {
            if (this.m_MouseMoveDelegate != null)
            {
                this.m_MouseMoveDelegate(ref a, ref b, ref c, ref d);
                return;
            }
        }

        public void MouseUp(ref short a, ref short b, ref float c, ref float d)
        {
            if (this.m_MouseUpDelegate != null)
            {
                this.m_MouseUpDelegate(ref a, ref b, ref c, ref d);
                return;
            }
        }

        /// <summary>
        /// The short comes first and the array second, the reverse of AudioRawData's order, and the
        /// delegate call keeps that order.
        /// </summary>
        public void UpLoadDataBlk(ref short a, ref System.Array b)
        {
            if (this.m_UpLoadDataBlkDelegate != null)
            {
                this.m_UpLoadDataBlkDelegate(ref a, ref b);
                return;
            }
        }

        /// <summary>
        /// Differs from DNWaveletInfo only in its first argument: here it is a plain object, while
        /// DNWaveletInfo uses a System.Array. The remaining eight arguments are forwarded the same
        /// way.
        /// </summary>
        public void WaveletInfo(ref object a, ref short b, ref string c, ref string d, ref string e, ref short f, ref short g, ref int h, ref short i)
        {
            if (this.m_WaveletInfoDelegate != null)
            {
                this.m_WaveletInfoDelegate(ref a, ref b, ref c, ref d, ref e, ref f, ref g, ref h, ref i);
                return;
            }
        }

        /// <summary>
        /// Matches DNWaveletInfoex without its final array argument j, so nine values pass through
        /// rather than ten.
        /// </summary>
        public void DNWaveletInfo(ref System.Array a, ref short b, ref string c, ref string d, ref string e, ref short f, ref short g, ref int h, ref short i)
        {
            if (this.m_DNWaveletInfoDelegate != null)
            {
                this.m_DNWaveletInfoDelegate(ref a, ref b, ref c, ref d, ref e, ref f, ref g, ref h, ref i);
                return;
            }
        }

        public void MVDate(ref string a)
        {
            if (this.m_MVDateDelegate != null)
            {
                this.m_MVDateDelegate(ref a);
                return;
            }
        }

        public void RecordingStopped(ref int a)
        {
            if (this.m_RecordingStoppedDelegate != null)
            {
                this.m_RecordingStoppedDelegate(ref a);
                return;
            }
        }

        /// <summary>
        /// Forwards fourteen ref arguments, a through n: two ints followed by twelve shorts. The
        /// call lists them in the same order, so a handler writing to f changes the caller's f and
        /// no other argument.
        /// </summary>
        public void Recorded60DBlock(ref int a, ref int b, ref short c, ref short d, ref short e, ref short f, ref short g, ref short h, ref short i, ref short j, ref short k, ref short l, ref short m, ref short n)
        {
            if (this.m_Recorded60DBlockDelegate != null)
            {
                this.m_Recorded60DBlockDelegate(ref a, ref b, ref c, ref d, ref e, ref f, ref g, ref h, ref i, ref j, ref k, ref l, ref m, ref n);
                return;
            }
        }

        /// <summary>
        /// Same single-int shape as RecordingStopped. Each has its own delegate field, so setting
        /// one does not handle the other.
        /// </summary>
        public void RecordingStopped60D(ref int a)
        {
            if (this.m_RecordingStopped60DDelegate != null)
            {
                this.m_RecordingStopped60DDelegate(ref a);
                return;
            }
        }

        /// <summary>
        /// Forwards a short and a string. If no handler is set, the event is ignored and nothing
        /// signals that it arrived.
        /// </summary>
        public void RecordingError(ref short a, ref string b)
        {
            if (this.m_RecordingErrorDelegate != null)
            {
                this.m_RecordingErrorDelegate(ref a, ref b);
                return;
            }
        }

        /// <summary>
        /// The second argument is a plain object here, while DNStatusInfo and DiskDiagnosticsInfo
        /// take a typed System.Array in that position.
        /// </summary>
        public void StatusInfo(ref string a, ref object b)
        {
            if (this.m_StatusInfoDelegate != null)
            {
                this.m_StatusInfoDelegate(ref a, ref b);
                return;
            }
        }

        public void DNStatusInfo(ref string a, ref System.Array b)
        {
            if (this.m_DNStatusInfoDelegate != null)
            {
                this.m_DNStatusInfoDelegate(ref a, ref b);
                return;
            }
        }

        /// <summary>
        /// Passes two ints and a string. For example, if a handler changes a from 5 to 0, the
        /// caller reads 0 after return.
        /// </summary>
        public void GenericError(ref int a, ref int b, ref string c)
        {
            if (this.m_GenericErrorDelegate != null)
            {
                this.m_GenericErrorDelegate(ref a, ref b, ref c);
                return;
            }
        }

        /// <summary>
        /// Last of the forwarding methods, with the same string-then-array shape as DNStatusInfo.
        /// </summary>
        public void DiskDiagnosticsInfo(ref string a, ref System.Array b)
        {
            if (this.m_DiskDiagnosticsInfoDelegate != null)
            {
                this.m_DiskDiagnosticsInfoDelegate(ref a, ref b);
                return;
            }
        }

        /// <summary>
        /// Internal, so only code in the same assembly can create a sink. Assigning zero and null
        /// repeats the default values a new object already has, so every event method is a no-op
        /// until some handler field is set.
        /// </summary>
        internal __WaveletReader_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_DNWaveletInfoexDelegate = null;
            this.m_DNSearchEventDelegate = null;
            this.m_AudioRawDataDelegate = null;
            this.m_RecordsummaryEventDelegate = null;
            this.m_VolumeInfoEventDelegate = null;
            this.m_ClipRecievedDelegate = null;
            this.m_StopClipDownLoadDelegate = null;
            this.m_MenuBlockDelegate = null;
            this.m_DNMenuBlockDelegate = null;
            this.m_GenericStringDataCommandDelegate = null;
            this.m_GenericStringCommandDelegate = null;
            this.m_GenericCommandDelegate = null;
            this.m_New2MBBlockLoadedDelegate = null;
            this.m_UserClickedControlDelegate = null;
            this.m_DisplayMessageDelegate = null;
            this.m_DisconnectedDelegate = null;
            this.m_DisplayLEDDelegate = null;
            this.m_ChangedSizeDelegate = null;
            this.m_ClickDelegate = null;
            this.m_DblClickDelegate = null;
            this.m_KeyDownDelegate = null;
            this.m_KeyPressDelegate = null;
            this.m_KeyUpDelegate = null;
            this.m_MouseDownDelegate = null;
            this.m_MouseMoveDelegate = null;
            this.m_MouseUpDelegate = null;
            this.m_UpLoadDataBlkDelegate = null;
            this.m_WaveletInfoDelegate = null;
            this.m_DNWaveletInfoDelegate = null;
            this.m_MVDateDelegate = null;
            this.m_RecordingStoppedDelegate = null;
            this.m_Recorded60DBlockDelegate = null;
            this.m_RecordingStopped60DDelegate = null;
            this.m_RecordingErrorDelegate = null;
            this.m_StatusInfoDelegate = null;
            this.m_DNStatusInfoDelegate = null;
            this.m_GenericErrorDelegate = null;
            this.m_DiskDiagnosticsInfoDelegate = null;
        }
    }
}
