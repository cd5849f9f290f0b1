// Stand-in for the audio control's type library (GalsaVel): the event interface, its delegate and
// sink that the event provider in 005 connects. The control itself is not here; on these machines
// no COM connection point exists.
using System.Runtime.InteropServices;

namespace GalsaVel
{
    public delegate void _IBriraDorDeviceCtrlEvents_OnErrorEventHandler(int errorCode);

    [ComImport, Guid("521AAA63-3BD9-421F-B87F-ADF421B90DAB"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IBriraDorDeviceCtrlEvents
    {
        void OnError(int errorCode);
    }

    [ComVisible(false)]
    public interface _IBriraDorDeviceCtrlEvents_Event
    {
        event _IBriraDorDeviceCtrlEvents_OnErrorEventHandler OnError;
    }

    /// <summary>
    /// The sink advised on the control's connection point: forwards OnError to its delegate.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IBriraDorDeviceCtrlEvents_SinkHelper : _IBriraDorDeviceCtrlEvents
    {
        public int m_dwCookie;
        public _IBriraDorDeviceCtrlEvents_OnErrorEventHandler m_OnErrorDelegate;

        public void OnError(int errorCode)
        {
            if (m_OnErrorDelegate != null)
            {
                m_OnErrorDelegate(errorCode);
            }
        }
    }
}
