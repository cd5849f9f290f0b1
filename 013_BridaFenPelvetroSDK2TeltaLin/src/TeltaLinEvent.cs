using System;
using BridaFen.PelvetroSDK2.TeltaLin.Helpers;
using BridaFen.PelvetroSDK2.API;
using BridaFen.PelvetroSDK2.TeltaLin;

namespace BridaFen.PelvetroSDK2.TeltaLin
{
    /// <summary>
    /// This is the internal callback type for events, which carry an integer, a message and a local
    /// IP string.
    /// </summary>
    internal delegate void EventDelegate(int i, string Message, string localip);

    /// <summary>
    /// This is the internal callback type used to report exceptions, together with a message and an
    /// exception type.
    /// </summary>
    internal delegate void ExceptionDelgate(Exception e, string Message, ExceptionTypes et);

    /// <summary>
    /// Gets called whenever a SDK command is progressed.
    /// </summary>
    /// <param name="Command">Command which will be executed</param>
    /// <param name="Value1">Value 1 which corresponds to the event type (Param2)</param>
    /// <param name="Value2">Value 2 which correspond to the camera number.</param>
    public delegate void GenEventDelegate(ISSCCommand Command, int Value1, int Value2);

    /// <summary>
    /// Gets called whenever a SDK command is progressed.
    /// </summary>
    /// <param name="Command">Command which will be executed</param>
    /// <param name="Value1">Starting time</param>
    /// <param name="Value2">End Time</param>
    public delegate void GenEventDelegateNew(ISSCCommand Command, string Value1, string Value2);

    /// <summary>
    /// Gets called whenever a SDK command is progressed.
    /// </summary>
    /// <param name="Command">Command which will be executed</param>
    /// <param name="Value1">Starting time</param>
    /// <param name="Value2">End Time</param>
    public delegate void GenEventDelegatePlayback(ISSCCommand Command, uint Value1, uint Value2);

    /// <summary>
    /// Gets called whenever a SDK command is progressed.
    /// </summary>
    /// <param name="Command">Command which will be executed</param>
    /// <param name="Value1">Starting time</param>
    /// <param name="Value2">End Time</param>
    /// <param name="Value3">Bookmark detail</param>
    /// <param name="Value4">Bookmark operation</param>
    public delegate void GenEventDelegateRecordParams (ISSCCommand Command, string Value1, double Value2, double Value3, bool Value4);  
}
