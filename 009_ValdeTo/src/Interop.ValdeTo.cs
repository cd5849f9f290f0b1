/*
 * Receives events from a COM source through the _IPelvetroDisplayCtlEvents interface and hands
 * each one to a managed delegate. The class keeps one public delegate field per event method, so
 * whoever sets a field decides which events reach managed code. Each event method checks its own
 * field and, when it is non-null, invokes it with the arguments unchanged; otherwise the event is
 * dropped. The internal constructor clears every field, so only code in this assembly can create a
 * sink, and a new sink forwards nothing until fields are assigned.
 */
namespace ValdeTo {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///ValdeTo.IPelvetroDisplayCtlEvents_SinkHelper
    ///</summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IPelvetroDisplayCtlEvents_SinkHelper : _IPelvetroDisplayCtlEvents {
        
        /// <summary>
        /// Assigning a delegate to one of these fields turns on forwarding for the matching event,
        /// and setting it back to null turns it off. The field is read when the event arrives, so a
        /// change applies from the next event. A multicast delegate stored here runs each of its
        /// handlers in order.
        /// </summary>
        public _IPelvetroDisplayCtlEvents_OnConnectResponseEventHandler m_OnConnectResponseDelegate;
        
        public _IPelvetroDisplayCtlEvents_OnErrorEventHandler m_OnErrorDelegate;
        
        public _IPelvetroDisplayCtlEvents_OnStreamSwitchedEventHandler m_OnStreamSwitchedDelegate;

        public _IPelvetroDisplayCtlEvents_OnLButtonDownEventHandler m_OnLButtonDownDelegate;

        public _IPelvetroDisplayCtlEvents_OnLButtonUpEventHandler m_OnLButtonUpDelegate;

        public _IPelvetroDisplayCtlEvents_OnRButtonUpEventHandler m_OnRButtonUpDelegate;

        public _IPelvetroDisplayCtlEvents_OnDisplayErrorEventHandler m_OnDisplayErrorDelegate;

        public _IPelvetroDisplayCtlEvents_OnMouseMoveEventHandler m_OnMouseMoveDelegate;

        public _IPelvetroDisplayCtlEvents_OnVideoStatusChangeEventHandler m_OnVideoStatusChangeDelegate;

        public _IPelvetroDisplayCtlEvents_OnATMTextChangeEventHandler m_OnATMTextChangeDelegate;

        public _IPelvetroDisplayCtlEvents_OnRButtonDownEventHandler m_OnRButtonDownDelegate;

        public _IPelvetroDisplayCtlEvents_OnVideoRecordingStartEventHandler m_OnVideoRecordingStartDelegate;

        public _IPelvetroDisplayCtlEvents_OnVideoRecordingStopEventHandler m_OnVideoRecordingStopDelegate;
        
        /// <summary>
        /// The constructor sets this to 0, and no other member of this class reads or writes it, so
        /// any other value must be assigned from outside the class.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        ///OnConnectResponse 
        ///</summary>
        ///<param name="a">eConnectResponse a</param>
        ///<param name="b">unsigned long b</param>
        public void OnConnectResponse(eConnectResponse a, uint b) {
            // The enum and uint arguments come straight from the COM caller and are not checked
            // here. The method does not catch exceptions, so one thrown by a handler propagates
            // out of this method to the caller that raised the event. The same holds for every
            // event method below.
            if ((this.m_OnConnectResponseDelegate != null)) {
                this.m_OnConnectResponseDelegate(a, b);
                return;
            }
        }
        
        /// <summary>
        ///OnError 
        ///</summary>
        ///<param name="a">eErrorCode a</param>
        ///<param name="b">BSTR b</param>
        ///<param name="c">unsigned long c</param>
        public void OnError(eErrorCode a, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string b, uint c) {
            // The InAttribute and MarshalAs(BStr) pair marks b as an input-only BSTR. The interop
            // layer converts it to a managed string before this method runs, so the handler
            // receives a string rather than a native pointer.
            if ((this.m_OnErrorDelegate != null)) {
                this.m_OnErrorDelegate(a, b, c);
                return;
            }
        }
        
        /// <summary>
        ///OnStreamSwitched 
        ///</summary>
        ///<param name="a">long a</param>
        ///<param name="b">eStreamType b</param>
        public void OnStreamSwitched(int a, eStreamType b) {
            // The type library's signed long maps to int here, while the unsigned longs in the
            // other events map to uint.
            if ((this.m_OnStreamSwitchedDelegate != null)) {
                this.m_OnStreamSwitchedDelegate(a, b);
                return;
            }
        }
        
        /// <summary>
        ///OnLButtonDown 
        ///</summary>
        ///<param name="a">unsigned long a</param>
        ///<param name="b">unsigned long b</param>
        ///<param name="c">unsigned long c</param>
        public void OnLButtonDown(uint a, uint b, uint c) {
            // The button methods and OnMouseMove share the same three-uint signature, but each has
            // its own delegate field. A handler set for one of them does not receive events raised
            // through the others.
            if ((this.m_OnLButtonDownDelegate != null)) {
                this.m_OnLButtonDownDelegate(a, b, c);
                return;
            }
        }
        
        /// <summary>
        ///OnLButtonUp 
        ///</summary>
        ///<param name="a">unsigned long a</param>
        ///<param name="b">unsigned long b</param>
        ///<param name="c">unsigned long c</param>
        public void OnLButtonUp(uint a, uint b, uint c) {
            if ((this.m_OnLButtonUpDelegate != null)) {
                this.m_OnLButtonUpDelegate(a, b, c);
                return;
            }
        }
        
        /// <summary>
        ///OnRButtonUp 
        ///</summary>
        ///<param name="a">unsigned long a</param>
        ///<param name="b">unsigned long b</param>
        ///<param name="c">unsigned long c</param>
        public void OnRButtonUp(uint a, uint b, uint c) {
            if ((this.m_OnRButtonUpDelegate != null)) {
                this.m_OnRButtonUpDelegate(a, b, c);
                return;
            }
        }
        
        /// <summary>
        ///OnDisplayError 
        ///</summary>
        ///<param name="a">eDisplayErr a</param>
        public void OnDisplayError(eDisplayErr a) {
            // The single enum value is passed through without validation, so any value the source
            // sends is forwarded, including one that eDisplayErr does not name.
            if ((this.m_OnDisplayErrorDelegate != null)) {
                this.m_OnDisplayErrorDelegate(a);
                return;
            }
        }
        
        /// <summary>
        ///OnMouseMove 
        ///</summary>
        ///<param name="a">unsigned long a</param>
        ///<param name="b">unsigned long b</param>
        ///<param name="c">unsigned long c</param>
        public void OnMouseMove(uint a, uint b, uint c) {
            if ((this.m_OnMouseMoveDelegate != null)) {
                this.m_OnMouseMoveDelegate(a, b, c);
                return;
            }
        }
        
        /// <summary>
        ///OnVideoStatusChange 
        ///</summary>
        ///<param name="a">BSTR a</param>
        ///<param name="b">BSTR b</param>
        ///<param name="c">BSTR c</param>
        ///<param name="d">BSTR d</param>
        public void OnVideoStatusChange([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string a, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string b, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string c, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string d) {
            // Each of the four BSTR arguments is marshaled to a separate string, and they are
            // forwarded in the same order they arrive.
            if ((this.m_OnVideoStatusChangeDelegate != null)) {
                this.m_OnVideoStatusChangeDelegate(a, b, c, d);
                return;
            }
        }
        
        /// <summary>
        ///OnATMTextChange 
        ///</summary>
        ///<param name="a">BSTR a</param>
        public void OnATMTextChange([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string a) {
            // The single BSTR is marshaled to a string the same way as in OnError and forwarded as
            // is.
            if ((this.m_OnATMTextChangeDelegate != null)) {
                this.m_OnATMTextChangeDelegate(a);
                return;
            }
        }
        
        /// <summary>
        ///OnRButtonDown 
        ///</summary>
        ///<param name="a">unsigned long a</param>
        ///<param name="b">unsigned long b</param>
        ///<param name="c">unsigned long c</param>
        public void OnRButtonDown(uint a, uint b, uint c) {
            if ((this.m_OnRButtonDownDelegate != null)) {
                this.m_OnRButtonDownDelegate(a, b, c);
                return;
            }
        }
        
        /// <summary>
        ///OnVideoRecordingStart 
        ///</summary>
        public void OnVideoRecordingStart() {
            // The recording start and stop events carry no arguments, so a handler learns only
            // that the event happened.
            if ((this.m_OnVideoRecordingStartDelegate != null)) {
                this.m_OnVideoRecordingStartDelegate();
                return;
            }
        }
        
        /// <summary>
        ///OnVideoRecordingStop 
        ///</summary>
        public void OnVideoRecordingStop() {
            if ((this.m_OnVideoRecordingStopDelegate != null)) {
                this.m_OnVideoRecordingStopDelegate();
                return;
            }
        }
        
        /// <summary>
        /// The constructor sets the cookie to 0 and every delegate field to null explicitly. An
        /// event that arrives before any field is assigned is ignored.
        /// </summary>
        internal _IPelvetroDisplayCtlEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnConnectResponseDelegate = null;
            this.m_OnErrorDelegate = null;
            this.m_OnStreamSwitchedDelegate = null;
            this.m_OnLButtonDownDelegate = null;
            this.m_OnLButtonUpDelegate = null;
            this.m_OnRButtonUpDelegate = null;
            this.m_OnDisplayErrorDelegate = null;
            this.m_OnMouseMoveDelegate = null;
            this.m_OnVideoStatusChangeDelegate = null;
            this.m_OnATMTextChangeDelegate = null;
            this.m_OnRButtonDownDelegate = null;
            this.m_OnVideoRecordingStartDelegate = null;
            this.m_OnVideoRecordingStopDelegate = null;
        }
    }
}
