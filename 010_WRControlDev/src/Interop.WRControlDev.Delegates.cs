/*
 * Declares the delegate types that handlers for the WaveletReader events must match; each returns
 * void and takes every argument by reference. Every parameter is marked both In and Out, so a
 * value a handler assigns is marshalled back to the code that raised the event, letting handlers
 * read and also change arguments. Each delegate carries ComVisible(false), which keeps these types
 * out of what COM clients see of the assembly.
 */
namespace WRControlDev
{

    /// <summary>
    /// STATE is the only argument; if a handler assigns it, that bool goes back to the caller
    /// instead of the value passed in.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __WaveletReader_DisplayLEDEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref bool STATE);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __WaveletReader_GenericCommandEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref short Command);
    
    /// <summary>
    /// The string is marshalled as a BSTR. Command, str and all three ints are round-tripped, so
    /// one handler call can send back a changed command, a string and up to three integers
    /// together.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __WaveletReader_GenericStringDataCommandEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref short Command, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string str, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int val1, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int val2, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int val3);
    
    /// <summary>
    /// KeyDown and KeyUp share this two-short shape (KeyCode, Shift), while KeyPress takes a single
    /// KeyAscii. Instances of two delegate types are not interchangeable even when their signatures
    /// match, so each event needs a handler of its own type.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __WaveletReader_KeyDownEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref short KeyCode, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref short Shift);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __WaveletReader_KeyPressEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref short KeyAscii);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __WaveletReader_KeyUpEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref short KeyCode, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref short Shift);
    
    /// <summary>
    /// MouseDown, MouseMove, MouseUp and UserClickedControl all use this shape: Button and Shift as
    /// shorts, then x and y as floats, so one method can be bound to any of them through
    /// method-group conversion.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __WaveletReader_MouseDownEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref short Button, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref short Shift, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref float x, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref float y);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __WaveletReader_MouseMoveEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref short Button, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref short Shift, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref float x, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref float y);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __WaveletReader_MouseUpEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref short Button, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref short Shift, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref float x, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref float y);
    
    /// <summary>
    /// Value, min and max arrive as three separate ints; nothing in the signature ties them
    /// together or checks their order.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __WaveletReader_New2MBBlockLoadedEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int Value, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int min, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int max);
    
    /// <summary>
    /// Two ints come first, then the begin and end times as six shorts each, in the order hours,
    /// minutes, seconds, day, month, year. A handler that builds a DateTime from them must cope
    /// with any values that arrive, since nothing here checks their ranges.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __WaveletReader_Recorded60DBlockEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int BlockCount, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int Total, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref short BeginHours, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref short BeginMinutes, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref short BeginSeconds, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref short BeginDay, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref short BeginMonth, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref short BeginYear, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref short EndHours, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref short EndMinutes, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref short EndSeconds, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref short EndDay, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref short EndMonth, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref short EndYear);
    
    /// <summary>
    /// This delegate and the next have the same signature, a single ref int, and differ only in the
    /// parameter name.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __WaveletReader_RecordingStopped60DEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int NumberOfRecordedBlocks);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __WaveletReader_RecordingStoppedEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int NumberOfRecordedImages);
    
    /// <summary>
    /// BlkData is a ref System.Array with no MarshalAs attribute, so the signature fixes neither
    /// element type nor rank; a handler should check both before casting. Because it is passed by
    /// ref, a handler may also replace the whole array.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __WaveletReader_UpLoadDataBlkEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref short cmdtype, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref System.Array BlkData);
    
    /// <summary>
    /// Same Button, Shift, x, y shape as the three mouse delegates above.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __WaveletReader_UserClickedControlEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref short Button, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref short Shift, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref float x, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref float y);
}
