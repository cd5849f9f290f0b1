// Stand-in for the rest of the display control's type library (ValdeTo): the coclass interface
// and the event interface that the interop classes in 009 implement. The control itself is not
// here; on these machines no COM object can be created.
using System.Runtime.InteropServices;

namespace ValdeTo
{
    /// <summary>
    /// The control's events as a .NET event source. Left empty: the provider in 009 declares its
    /// events as add/remove methods, and nothing here raises them.
    /// </summary>
    [ComVisible(false)]
    public interface _IPelvetroDisplayCtlEvents_Event
    {
    }

    [ComImport, Guid("2E5F9C44-61A7-4B3D-9F08-3C1B7E0D5A21"), CoClass(typeof(PelvetroDisplayCtlClass))]
    public interface PelvetroDisplayCtl : IPelvetroDisplayCtl, _IPelvetroDisplayCtlEvents_Event
    {
    }
}
