/*
 * Declares the managed face of a COM control: a dispatch interface listing the control's members,
 * a class that binds those members to a live COM object, and two empty interfaces linked to it by
 * attributes. A caller creates or receives a WaveletReaderClass and calls its methods; none has a
 * managed body, so the runtime turns each call into a COM call on the underlying object. Strings
 * are marshaled as BSTR, object parameters as VARIANT and System.Array as SAFEARRAY. Most
 * parameters are ref with In and Out, so values go to the control and whatever it writes back
 * lands in the caller's variables. The class and _WaveletReader carry matching DispIds that must
 * stay in step with each other and with the control.
 */
#pragma warning disable CS1591

namespace WRControlDev
{
    /// <summary>
    /// ComImport means constructing this class asks COM for an object by the Guid below instead of
    /// running managed code, and ClassInterfaceType.None keeps the runtime from exposing a class
    /// interface, so COM sees only the listed interfaces. FControl flags the type as a control, and
    /// ComSourceInterfaces names __WaveletReader as its event source, written in the
    /// double-null-terminated list form that attribute expects. The class keeps no fields, so every
    /// bit of state lives in the COM object.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("450DA420-8575-4E63-9685-4D49403FE0E7")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FControl)]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("WRControlDev.__WaveletReader" + "\0" + "\0")]
    public class WaveletReaderClass : _WaveletReader, WRControlDev.WaveletReader, WRControlDev.__WaveletReader_Event
    {
        
        /// <summary>
        /// Every extern member here pairs InternalCall with ComImport, so the runtime forwards the
        /// call to the COM object; the DispId is what binds it to the same member on
        /// _WaveletReader, not the method name.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810686)]
        public virtual extern void EraseBorder();
        
        /// <summary>
        /// Filename is converted to a new BSTR on the way in and, being ref with In and Out, is
        /// replaced by a new managed string built from whatever BSTR the control leaves behind; the
        /// short result is passed back exactly as the control returns it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810687)]
        public virtual extern short OpenFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Filename);
        
        /// <summary>
        /// The short status comes straight from the control and nothing on the managed side
        /// inspects it, so a caller that ignores it gets no other sign of how the pause went unless
        /// the control signals failure through an HRESULT, which the runtime raises as an
        /// exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810711)]
        public virtual extern short Pause();
        
        /// <summary>
        /// Takes a camera mask, a reset value and a time split into six shorts; all eight are ref,
        /// so callers must pass variables, not constants or properties, and should expect any of
        /// them to hold values written back by the control once the call returns.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810726)]
        public virtual extern int Find_Wavelet_At_TimeStamp([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int CameraMask, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int Reset, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short Hours, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short Minutes, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short Seconds, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short Day, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short Month, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short Year);
        
        /// <summary>
        /// A general command entry point: a short command and two ints travel both ways and an int
        /// comes back. Because all three arguments are copied back after the call, the control can
        /// use param1 and param2 as outputs as well as inputs, and a caller reusing the same
        /// variables for a second call will send whatever the first call left in them.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810746)]
        public virtual extern int Custom([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short Command, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int param1, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int param2);
        
        /// <summary>
        /// Same shape as Custom with one more argument, a string sent as a BSTR; after the call str
        /// refers to a new string built from the BSTR the control returns, even if the control did
        /// not change it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810754)]
        public virtual extern int CustomWithString([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short Command, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int param1, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int param2, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string str);
        
        /// <summary>
        /// Host goes out as a BSTR and RemotePort as a 32-bit int, so a port such as 8080 fits with
        /// room to spare; both are ref and may be rewritten, and the short result is handed back
        /// unread.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810758)]
        public virtual extern short Connect([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Host, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int RemotePort);
        
        /// <summary>
        /// The return value is converted from the control's BSTR into a managed string; Number is a
        /// short here, so only result numbers from -32768 to 32767 can be asked for through this
        /// member.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810761)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string Search_Get_Result([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short Number);
        
        /// <summary>
        /// bvar is marshaled as a VARIANT whose type the runtime chooses from the managed value, so
        /// a byte[] arrives as a SAFEARRAY of bytes and an int as a 32-bit integer; being ref, bvar
        /// may hold a different object of a different type after the call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810762)]
        public virtual extern void SendDataBlk([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short cmdtype, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object bvar);
        
        /// <summary>
        /// SaveFile returns nothing, so the only sign of failure on the managed side is an
        /// exception the runtime raises when the control reports a failing HRESULT.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810766)]
        public virtual extern void SaveFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Filename);
        
        /// <summary>
        /// This class keeps no state of its own, so it enforces no order between Play and the other
        /// playback or connection calls; any sequencing they need is checked, if at all, by the
        /// control.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810767)]
        public virtual extern void Play();
        
        /// <summary>
        /// Carries no speed argument, so the call sends only its DispId and any speed it applies
        /// must already be held by the control; the name is used exactly as declared, and renaming
        /// it here would not change which member is reached.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810768)]
        public virtual extern void AjustPalybackspeed();
        
        /// <summary>
        /// A parameterless void call whose whole effect happens inside the control; nothing comes
        /// back to show whether reverse play started.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810769)]
        public virtual extern void Reverse_Play();
        
        /// <summary>
        /// Like the other transport calls it passes no arguments, so repeated calls send identical
        /// requests and any stepping of speed is the control's own doing.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810770)]
        public virtual extern void Fast_Forward();
        
        /// <summary>
        /// No arguments and no result; the caller learns nothing from the call itself about the
        /// position reached.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810771)]
        public virtual extern void Rewind();
        
        /// <summary>
        /// Ends a connection made through Connect, Connect_Live or Connect_Generic only in the
        /// sense that it reaches the control's member of this DispId; the managed object stays
        /// alive and its COM reference is not released by this call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810772)]
        public virtual extern void Disconnect();
        
        /// <summary>
        /// Paired with Field_Reverse below; both are argument-free, so the step size is fixed by
        /// the control, not chosen here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810773)]
        public virtual extern void Field_Advance();
        
        /// <summary>
        /// The mirror of Field_Advance with its own DispId; swapping the two DispId values would
        /// silently swap the directions without any compile error.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810774)]
        public virtual extern void Field_Reverse();
        
        /// <summary>
        /// Takes nothing and returns nothing, so a caller cannot tell from this call alone whether
        /// playback was running.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810777)]
        public virtual extern void Stop_Play();
        
        /// <summary>
        /// level is a 32-bit int passed by reference, so the control can both read the requested
        /// level and write a different value back into the caller's variable.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810778)]
        public virtual extern void Set_Access_Level([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int level);
        
        /// <summary>
        /// The parameter name states a range of 0 to 65535, but no check happens on the managed
        /// side; the int is passed as given, so a value such as 70000 or -1 reaches the control
        /// unchanged and may come back rewritten.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810779)]
        public virtual extern void Set_Play_Position([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int Value_Between_0_and_65535);
        
        /// <summary>
        /// Starts a search with no arguments, so whatever bounds it uses must already be held by
        /// the control when it is called.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810780)]
        public virtual extern void Start_Alarm_Search();
        
        /// <summary>
        /// Same parameterless form as Start_Alarm_Search, reached through its own DispId.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810781)]
        public virtual extern void Start_Event_Search();
        
        /// <summary>
        /// No search text is passed here, so any text criterion has to reach the control some other
        /// way before this call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810782)]
        public virtual extern void Start_Text_Search();
        
        /// <summary>
        /// Each of the six fields is a 16-bit short passed by reference, so a four-digit year fits
        /// under short's maximum of 32767, but nothing on the managed side rejects an hour of 25 or
        /// a month of 13.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810783)]
        public virtual extern void Search_Begin_Time([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short Hours, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short Minutes, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short Seconds, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short Day, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short Month, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short Year);
        
        /// <summary>
        /// Mirrors Search_Begin_Time field for field; the six shorts must be passed in hours,
        /// minutes, seconds, day, month, year order, since the compiler only checks that each is a
        /// short and cannot catch two swapped fields.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810784)]
        public virtual extern void Search_End_Time([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short Hours, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short Minutes, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short Seconds, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short Day, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short Month, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short Year);
        
        /// <summary>
        /// Number is an int here but a short in Search_Get_Result, so a result number above 32767
        /// can be sent to this member yet cannot be read back through that one.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810785)]
        public virtual extern void Search_Go_To_Result_Number([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int Number);
        
        /// <summary>
        /// No arguments and no result; any further results it gathers are read back through
        /// Search_Get_Result.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810786)]
        public virtual extern void Search_For_More_Results();
        
        /// <summary>
        /// Switches mode by DispId only; the class holds no mode flag, so it cannot say which mode
        /// the control is in afterwards.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810787)]
        public virtual extern void Enter_Live_Look_In_Mode();
        
        /// <summary>
        /// The counterpart to Enter_Live_Look_In_Mode, likewise parameterless, so the control
        /// decides what happens to a live connection when this is called.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810788)]
        public virtual extern void Enter_Playback_Mode();
        
        /// <summary>
        /// Prints without taking any text or settings; Print_ImageWithText is the variant that
        /// sends a string along.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810789)]
        public virtual extern void Print_Image();
        
        /// <summary>
        /// BlockNumber is In only and passed by value, so unlike most members a literal can be
        /// passed and nothing is copied back to the caller.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810790)]
        public virtual extern void DownloadClip([global::System.Runtime.InteropServices.InAttribute()] int BlockNumber);
        
        /// <summary>
        /// Takes and returns nothing despite its name, so any header data it produces is not
        /// delivered through this call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810791)]
        public virtual extern void FileHeaderStructure();
        
        /// <summary>
        /// ClipIndex travels as a SAFEARRAY by reference and may be replaced by the control, while
        /// FilePathValue and the three flags go by value only. By default each bool is marshaled as
        /// a VARIANT_BOOL, so true reaches the control as -1 and false as 0, and the bool result is
        /// converted back the same way.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810792)]
        public virtual extern bool SaveClipsToFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref System.Array ClipIndex, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string FilePathValue, [global::System.Runtime.InteropServices.InAttribute()] bool Overwrite, [global::System.Runtime.InteropServices.InAttribute()] bool ExAudio, [global::System.Runtime.InteropServices.InAttribute()] bool EventRaise);
        
        /// <summary>
        /// The result is a VARIANT turned into an object, so its runtime type depends on what the
        /// control returns; callers must check or cast it, and indexing is ref and may change.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810793)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object ProcessClipDownload([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short indexing);
        
        /// <summary>
        /// Like ProcessClipDownload it returns a VARIANT as object, so the caller has to test the
        /// type before using it; Speed is a 32-bit int that the control may overwrite.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810794)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object SetSliderSpeedValue([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int Speed);
        
        /// <summary>
        /// VolumeNumber is an In-only int passed by value, so the caller's variable is never
        /// touched and a constant can be used.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810795)]
        public virtual extern void Request_Record_Summary([global::System.Runtime.InteropServices.InAttribute()] int VolumeNumber);
        
        /// <summary>
        /// A parameterless call; stopping is left wholly to the control, and no count of what was
        /// downloaded comes back.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810796)]
        public virtual extern void StopClipDownLoad();
        
        /// <summary>
        /// The signature carries nothing back, so any volume information the control gathers has to
        /// be read through other members.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810797)]
        public virtual extern void Request_Volume_Info();
        
        /// <summary>
        /// Quality and BW are two separate 32-bit ints, both by reference; the managed side neither
        /// limits nor pairs them, so each goes to the control as given.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810798)]
        public virtual extern void SET_IMAGE_QUALITY([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int Quality, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int BW);
        
        /// <summary>
        /// Key is a short passed by reference, so key codes from -32768 to 32767 can be sent and
        /// the caller's variable may hold a changed value afterwards.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810799)]
        public virtual extern void Send_Key_Code([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short Key);
        
        /// <summary>
        /// Camera and EventCode go as shorts and text as a BSTR, all by reference, so a caller
        /// sending the same text repeatedly should not assume the string is still the one it
        /// passed.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810800)]
        public virtual extern void Send_ATM_Text([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short Camera, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short EventCode, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string text);
        
        /// <summary>
        /// Password is marshaled to a BSTR for the call and a new managed string is built from the
        /// BSTR left after it, so the caller's variable always ends up referring to a new string.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810802)]
        public virtual extern void Set_Password([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Password);
        
        /// <summary>
        /// Extends CustomWithString by taking a VARIANT instead of a string, so data can carry
        /// arrays or numbers; after the call data may refer to an object of a different type.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810803)]
        public virtual extern int CustomWithVariant([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short Command, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int param1, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int param2, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object data);
        
        /// <summary>
        /// All three arguments are shorts by reference; ButtonState, CommandType and Number are
        /// sent in that fixed order, and the compiler cannot catch two of them swapped because they
        /// share a type.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810818)]
        public virtual extern void Send_PTZ_Command([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short ButtonState, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short CommandType, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short Number);
        
        /// <summary>
        /// Carries four ints and four BSTRs by reference and returns a VARIANT as object, so up to
        /// eight caller variables and the result may all hold new values after the call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810819)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object CustomWithManyStrings([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int MessageType, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int p1, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int P2, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int P3, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string str1, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string str2, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string str3, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Str4);
        
        /// <summary>
        /// CameraNumber is a short by reference and the title comes back as a new managed string
        /// built from the control's BSTR.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810824)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string Get_Camera_Title([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short CameraNumber);
        
        /// <summary>
        /// Takes the same six-short time layout as Search_Begin_Time, so the same field order and
        /// the same lack of range checks apply.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810825)]
        public virtual extern void GO_TO_TIME_DATE([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short Hours, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short Minutes, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short Seconds, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short Day, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short Month, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short Year);
        
        /// <summary>
        /// Value is a bool by reference, marshaled as a VARIANT_BOOL both ways, so the control can
        /// write a different setting back into the caller's variable.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810828)]
        public virtual extern void EnableAudio([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref bool Value);
        
        /// <summary>
        /// Value is a short, not a bool, so the caller chooses the numeric value the control
        /// expects; any nonzero short is sent as that exact number, not folded to one.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810829)]
        public virtual extern void UseWithDotNet([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short Value);
        
        /// <summary>
        /// Uses the same short-valued switch form as UseWithDotNet, with its own DispId.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810830)]
        public virtual extern void UseWithSlowConnection([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short Value);
        
        /// <summary>
        /// Another short-valued setting by reference; the control alone decides how it reads values
        /// other than zero and one.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810831)]
        public virtual extern void LoopPlaybackOf60DFiles([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short Value);
        
        /// <summary>
        /// Parameterless and void; whatever it shows is the control's concern, and the managed side
        /// gets no handle or result.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810836)]
        public virtual extern void ShowWaveStudio();
        
        /// <summary>
        /// Filename goes as a BSTR and OverwriteIfExists as a VARIANT_BOOL, both by reference; the
        /// int result is returned as the control gives it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810840)]
        public virtual extern int Open_Record_File([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Filename, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref bool OverwriteIfExists);
        
        /// <summary>
        /// NumberOfImages is an int by reference, so the control can adjust the count and the
        /// caller sees the adjusted value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810841)]
        public virtual extern int Start_Recording([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int NumberOfImages);
        
        /// <summary>
        /// Returns the control's int result with no managed check; the class holds no recording
        /// flag, so it does not stop a call made while nothing is recording.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810842)]
        public virtual extern int Stop_Recording();
        
        /// <summary>
        /// Reaches the control by its own DispId; calls on this class bind by DispId, so keeping it
        /// distinct from Close_Record_File_60D_Custom is what keeps the two apart.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810843)]
        public virtual extern int Close_Record_File();
        
        /// <summary>
        /// Parameterless with an int result, like Close_Record_File, but a separate member of the
        /// control.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810844)]
        public virtual extern int Close_Record_File_60D_Custom();
        
        /// <summary>
        /// Camera is an int here, while Send_ATM_Text takes a short camera, so the two members
        /// accept different ranges for the same kind of value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810845)]
        public virtual extern int Insert_Text_60D_Custom([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int Camera, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Text_String);
        
        /// <summary>
        /// Has exactly the same signature as Open_Record_File_60D and Open_Record_File, so only the
        /// DispId tells them apart, and a wrong DispId would route the call to another of them
        /// without any compile or load error.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810846)]
        public virtual extern int Open_Record_File_60D_Custom([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Filename, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref bool OverwriteIfExists);
        
        /// <summary>
        /// Same parameter list as Open_Record_File_60D_Custom; pairing it with Start_Recording_60D
        /// and the closing calls is up to the caller, since nothing here links them.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810847)]
        public virtual extern int Open_Record_File_60D([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Filename, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref bool OverwriteIfExists);
        
        /// <summary>
        /// NumberOfBlocks is an int and UseTimeRange a VARIANT_BOOL, both by reference, so both may
        /// be rewritten by the control before the int result comes back.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810849)]
        public virtual extern int Start_Recording_60D([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int NumberOfBlocks, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref bool UseTimeRange);
        
        /// <summary>
        /// Takes the same single ref int as Start_Recording, reached through a different DispId.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810850)]
        public virtual extern int Start_Recording_60D_Custom([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int NumberOfImages);
        
        /// <summary>
        /// Parameterless with an int result; it does not close any file on the managed side, since
        /// the class owns no file handle.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810851)]
        public virtual extern int Stop_Recording_60D_Custom();
        
        /// <summary>
        /// Another argument-free member returning the control's int result unread; whatever it
        /// stops and closes happens inside the control, as this class owns nothing to close.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810852)]
        public virtual extern int Stop_Recording_60D_And_Close_File();
        
        /// <summary>
        /// The count comes back as a short, so the managed side can represent at most 32767
        /// channels through this member.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810856)]
        public virtual extern short GetChannelCount();
        
        /// <summary>
        /// MotionString is sent as a BSTR by reference; its format is defined by the control, and
        /// no parsing or checking happens here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810857)]
        public virtual extern void Start_Motion_Search([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string MotionString);
        
        /// <summary>
        /// Same shape as Connect, a BSTR address and an int port by reference with a short result,
        /// but a separate DispId and member.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810858)]
        public virtual extern short Connect_Live([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string IPAddr, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int port);
        
        /// <summary>
        /// Adds a short SocketType to the address and port; all three are by reference, and the
        /// short result is passed back unread.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810859)]
        public virtual extern short Connect_Generic([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string IpAddress, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int PortNumber, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short SocketType);
        
        /// <summary>
        /// Void and parameterless, so any status the control collects is not returned by this call
        /// itself.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810860)]
        public virtual extern void Get_Status_Info();
        
        /// <summary>
        /// Same pattern as Get_Status_Info: the call only sends its DispId and carries no
        /// diagnostics back in its signature.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810861)]
        public virtual extern void Get_Disk_Diagnostics();
        
        /// <summary>
        /// EnableMask is a VARIANT_BOOL and Mask_16 and Mask_32 are two 32-bit ints, each holding
        /// 32 bits, all passed by reference and sent without any managed check of which bits are
        /// set.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810862)]
        public virtual extern void Set_Custom_Camera_Mask([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref bool EnableMask, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int Mask_16, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int Mask_32);
        
        /// <summary>
        /// Chunksize and DelayBetweenChunks are plain ints by reference; their units belong to the
        /// control, and zero or negative values are passed on unchecked.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810863)]
        public virtual extern void Set_Bandwidth_Limit([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int Chunksize, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int DelayBetweenChunks);
        
        /// <summary>
        /// Returns void and takes only a short BlockNumber by reference, so the only data the call
        /// itself can hand back is a changed BlockNumber.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810864)]
        public virtual extern void Get_Menu_Block([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short BlockNumber);
        
        /// <summary>
        /// data is a VARIANT by reference, so a managed array or number is converted to its COM
        /// form for the call and the caller's variable may refer to a new object afterwards.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810865)]
        public virtual extern void Set_Menu_Block([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object data);
        
        /// <summary>
        /// vs is a short by reference; the numbering of standards belongs to the control.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810866)]
        public virtual extern void SetVideoStandard([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short vs);
        
        /// <summary>
        /// nway goes by reference and an int comes back, so the control can report through both the
        /// result and the argument.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810887)]
        public virtual extern int GetNoScreens([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int nway);
        
        /// <summary>
        /// No arguments and no result; it acts only on the control's display.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810889)]
        public virtual extern void DisplayMCFSCameraTitle();
        
        /// <summary>
        /// Combines two ints, Key and Value, with the six-short time layout used by the search
        /// members; all eight go by reference in that order.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810903)]
        public virtual extern void QuickSearchBurstSetup([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int Key, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int Value, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short Hours, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short Minutes, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short Seconds, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short Day, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short Month, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref short Year);
        
        /// <summary>
        /// Like Print_Image but sends txt as a BSTR by reference, so txt may refer to a new string
        /// once the call returns.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810909)]
        public virtual extern void Print_ImageWithText([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string txt);
        
        /// <summary>
        /// Both buffers travel as SAFEARRAYs by reference, so after the call RGBBuffer may refer to
        /// a different array than the one passed in. JPEG2000ImageSize and OutputSize are ints by
        /// reference, so the caller reads OutputSize and the int result after the call rather than
        /// relying on values it set.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610810910)]
        public virtual extern int ConvertJPEG2000ToRGB([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref System.Array JPEG2000Buffer, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref System.Array RGBBuffer, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int JPEG2000ImageSize, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int OutputSize);
    }
}
namespace WRControlDev
{
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Declares no members, so a WaveletReaderClass can be cast to it but no call can be made
    /// through it; its Guid and FControl flag are all it carries.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FControl)]
    [System.Runtime.InteropServices.GuidAttribute("B390BDD2-C07E-4BDD-AB55-2DBDE6395B37")]
    [System.Runtime.InteropServices.ComImport()]
    public interface WaveletReader
    {
    }
    
    
    /// <summary>
    /// Declares no events, so there is nothing to subscribe to through it; ComEventInterface names
    /// _WaveletReader as the source interface and this interface as the provider type, and
    /// FDispatchable marks it as callable through IDispatch.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("450DA420-8575-4E63-9685-4D49403FE0E7")]
    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(WRControlDev._WaveletReader), typeof(WRControlDev.__WaveletReader_Event))]
    [System.Runtime.InteropServices.ComImport()]
    public interface __WaveletReader_Event
    {
    }
    
    /// <summary>
    /// InterfaceIsIDispatch means every call through this interface goes through IDispatch::Invoke
    /// with the member's DispId, so declaration order does not matter but DispIds and parameter
    /// types do; FHidden keeps it out of normal browsing in tools that honour that flag.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("69B31F94-E8C2-4B21-8DBC-61A597D2AF7D")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.ComImport()]
    public interface _WaveletReader
    {
        /// <summary>
        /// Invoked with an empty argument list, so only the DispId identifies the member; renaming
        /// the method changes nothing at run time, while changing the DispId would reach a
        /// different member or fail.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810686)]
        void EraseBorder();
        
        /// <summary>
        /// Filename is packed as a by-reference BSTR VARIANT and the short result is unpacked from
        /// the returned VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810687)]
        short OpenFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Filename);
        
        /// <summary>
        /// With no arguments, only the returned VARIANT matters here; the runtime converts it to
        /// short before the caller sees it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810711)]
        short Pause();
        
        /// <summary>
        /// The runtime packs the eight arguments into DISPPARAMS itself, reversing them as
        /// IDispatch requires, so callers list them in the declared order: two by-reference 32-bit
        /// ints, then six by-reference 16-bit shorts.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810726)]
        int Find_Wavelet_At_TimeStamp([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int CameraMask, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int Reset, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short Hours, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short Minutes, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short Seconds, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short Day, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short Month, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short Year);
        
        /// <summary>
        /// Three by-reference VARIANTs go out, a 16-bit one for Command and 32-bit ones for param1
        /// and param2, and the control writes into them in place.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810746)]
        int Custom([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short Command, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int param1, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int param2);
        
        /// <summary>
        /// The string becomes a by-reference BSTR VARIANT alongside the three numeric arguments, so
        /// the control can replace the BSTR and the runtime builds a new string from it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810754)]
        int CustomWithString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short Command, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int param1, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int param2, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string str);
        
        /// <summary>
        /// Host and RemotePort travel as a by-reference BSTR and a by-reference 32-bit integer, and
        /// the result is read back as a short.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810758)]
        short Connect([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Host, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int RemotePort);
        
        /// <summary>
        /// The returned VARIANT holds a BSTR that the runtime turns into a managed string; Number
        /// goes as a by-reference 16-bit integer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810761)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string Search_Get_Result([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short Number);
        
        /// <summary>
        /// bvar is sent as a by-reference VARIANT, so the control sees the managed value's COM form
        /// and may store a value of another type in it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810762)]
        void SendDataBlk([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short cmdtype, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object bvar);
        
        /// <summary>
        /// The one BSTR argument goes by reference; a failing HRESULT from Invoke is raised by the
        /// runtime as an exception, since there is no result to check.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810766)]
        void SaveFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Filename);
        
        /// <summary>
        /// Invoked by DispId with no arguments; the same DispId on the class member makes both
        /// routes reach one control method.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810767)]
        void Play();
        
        /// <summary>
        /// Parameterless; its DispId sits between Play and Reverse_Play, and keeping it unchanged
        /// is what keeps the call reaching the same control member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810768)]
        void AjustPalybackspeed();
        
        /// <summary>
        /// Argument-free call reached only through its DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810769)]
        void Reverse_Play();
        
        /// <summary>
        /// Argument-free, like Rewind below; the two differ only in DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810770)]
        void Fast_Forward();
        
        /// <summary>
        /// Another empty-argument dispatch call; nothing is returned.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810771)]
        void Rewind();
        
        /// <summary>
        /// Sends only the DispId; the COM object stays referenced after the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810772)]
        void Disconnect();
        
        /// <summary>
        /// Empty argument list, dispatched by DispId only.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810773)]
        void Field_Advance();
        
        /// <summary>
        /// Same empty-argument form as Field_Advance under a neighbouring DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810774)]
        void Field_Reverse();
        
        /// <summary>
        /// Empty argument list with no result; a failing HRESULT is the only report the caller can
        /// get.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810777)]
        void Stop_Play();
        
        /// <summary>
        /// level goes as a by-reference 32-bit integer VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810778)]
        void Set_Access_Level([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int level);
        
        /// <summary>
        /// A by-reference 32-bit integer; the stated range in the name is not enforced anywhere on
        /// this side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810779)]
        void Set_Play_Position([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int Value_Between_0_and_65535);
        
        /// <summary>
        /// Parameterless dispatch call; any search bounds come from the control's existing state.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810780)]
        void Start_Alarm_Search();
        
        /// <summary>
        /// Parameterless, reached through its own DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810781)]
        void Start_Event_Search();
        
        /// <summary>
        /// Parameterless; nothing here carries search text.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810782)]
        void Start_Text_Search();
        
        /// <summary>
        /// Six by-reference 16-bit integers in hours, minutes, seconds, day, month, year order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810783)]
        void Search_Begin_Time([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short Hours, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short Minutes, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short Seconds, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short Day, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short Month, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short Year);
        
        /// <summary>
        /// The same six by-reference shorts as Search_Begin_Time, in the same order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810784)]
        void Search_End_Time([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short Hours, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short Minutes, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short Seconds, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short Day, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short Month, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short Year);
        
        /// <summary>
        /// A by-reference 32-bit integer, wider than the 16-bit Number taken by Search_Get_Result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810785)]
        void Search_Go_To_Result_Number([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int Number);
        
        /// <summary>
        /// Empty argument list with no result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810786)]
        void Search_For_More_Results();
        
        /// <summary>
        /// Empty argument list; the mode change happens only inside the control.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810787)]
        void Enter_Live_Look_In_Mode();
        
        /// <summary>
        /// Same empty-argument form, reached by its own DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810788)]
        void Enter_Playback_Mode();
        
        /// <summary>
        /// No arguments and no result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810789)]
        void Print_Image();
        
        /// <summary>
        /// BlockNumber is passed by value, so the VARIANT is not by-reference and the caller's
        /// value cannot change.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810790)]
        void DownloadClip([System.Runtime.InteropServices.InAttribute()] int BlockNumber);
        
        /// <summary>
        /// Empty argument list with no result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810791)]
        void FileHeaderStructure();
        
        /// <summary>
        /// ClipIndex goes as a by-reference SAFEARRAY while the path and three flags go by value,
        /// the flags as VARIANT_BOOL, where true is -1 and false is 0.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810792)]
        bool SaveClipsToFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref System.Array ClipIndex, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FilePathValue, [System.Runtime.InteropServices.InAttribute()] bool Overwrite, [System.Runtime.InteropServices.InAttribute()] bool ExAudio, [System.Runtime.InteropServices.InAttribute()] bool EventRaise);
        
        /// <summary>
        /// The result stays a VARIANT unpacked to object, and indexing is a by-reference 16-bit
        /// integer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810793)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object ProcessClipDownload([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short indexing);
        
        /// <summary>
        /// Returns a VARIANT as object; Speed is a by-reference 32-bit integer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810794)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object SetSliderSpeedValue([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int Speed);
        
        /// <summary>
        /// VolumeNumber is a by-value 32-bit integer, so it is never written back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810795)]
        void Request_Record_Summary([System.Runtime.InteropServices.InAttribute()] int VolumeNumber);
        
        /// <summary>
        /// Empty argument list with no result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810796)]
        void StopClipDownLoad();
        
        /// <summary>
        /// Empty argument list; no data returns through the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810797)]
        void Request_Volume_Info();
        
        /// <summary>
        /// Two by-reference 32-bit integers, Quality first and BW second.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810798)]
        void SET_IMAGE_QUALITY([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int Quality, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int BW);
        
        /// <summary>
        /// Key is a by-reference 16-bit integer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810799)]
        void Send_Key_Code([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short Key);
        
        /// <summary>
        /// Two by-reference 16-bit integers followed by a by-reference BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810800)]
        void Send_ATM_Text([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short Camera, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short EventCode, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string text);
        
        /// <summary>
        /// The password is packed as a by-reference BSTR VARIANT for Invoke.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810802)]
        void Set_Password([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Password);
        
        /// <summary>
        /// Three numeric by-reference arguments plus a by-reference VARIANT that can carry any type
        /// the runtime can convert.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810803)]
        int CustomWithVariant([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short Command, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int param1, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int param2, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object data);
        
        /// <summary>
        /// Three by-reference 16-bit integers, in ButtonState, CommandType, Number order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810818)]
        void Send_PTZ_Command([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short ButtonState, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short CommandType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short Number);
        
        /// <summary>
        /// Eight by-reference arguments, four 32-bit integers then four BSTRs, with a VARIANT
        /// result unpacked to object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810819)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object CustomWithManyStrings([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int MessageType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int p1, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int P2, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int P3, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string str1, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string str2, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string str3, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Str4);
        
        /// <summary>
        /// CameraNumber is a by-reference 16-bit integer and the title returns as a BSTR turned
        /// into a managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810824)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string Get_Camera_Title([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short CameraNumber);
        
        /// <summary>
        /// The same six by-reference 16-bit time fields used by the search members.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810825)]
        void GO_TO_TIME_DATE([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short Hours, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short Minutes, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short Seconds, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short Day, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short Month, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short Year);
        
        /// <summary>
        /// Value is a by-reference VARIANT_BOOL, so the control can write back a different setting.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810828)]
        void EnableAudio([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool Value);
        
        /// <summary>
        /// A by-reference 16-bit integer, not a boolean.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810829)]
        void UseWithDotNet([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short Value);
        
        /// <summary>
        /// Same by-reference 16-bit switch form as UseWithDotNet.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810830)]
        void UseWithSlowConnection([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short Value);
        
        /// <summary>
        /// Also a by-reference 16-bit integer setting.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810831)]
        void LoopPlaybackOf60DFiles([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short Value);
        
        /// <summary>
        /// Empty argument list with no result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810836)]
        void ShowWaveStudio();
        
        /// <summary>
        /// A by-reference BSTR and a by-reference VARIANT_BOOL, with an int result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810840)]
        int Open_Record_File([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Filename, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool OverwriteIfExists);
        
        /// <summary>
        /// NumberOfImages is a by-reference 32-bit integer, and an int comes back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810841)]
        int Start_Recording([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int NumberOfImages);
        
        /// <summary>
        /// No arguments; an int result comes back unread by this code.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810842)]
        int Stop_Recording();
        
        /// <summary>
        /// No arguments and an int result, reached by its own DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810843)]
        int Close_Record_File();
        
        /// <summary>
        /// Same empty-argument, int-result form as Close_Record_File.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810844)]
        int Close_Record_File_60D_Custom();
        
        /// <summary>
        /// Camera is a by-reference 32-bit integer and Text_String a by-reference BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810845)]
        int Insert_Text_60D_Custom([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int Camera, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Text_String);
        
        /// <summary>
        /// Identical in signature to Open_Record_File_60D and Open_Record_File, so the DispId alone
        /// picks the member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810846)]
        int Open_Record_File_60D_Custom([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Filename, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool OverwriteIfExists);
        
        /// <summary>
        /// Same signature as the two other open members; only the DispId separates them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810847)]
        int Open_Record_File_60D([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Filename, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool OverwriteIfExists);
        
        /// <summary>
        /// A by-reference 32-bit integer and a by-reference VARIANT_BOOL, with an int result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810849)]
        int Start_Recording_60D([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int NumberOfBlocks, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool UseTimeRange);
        
        /// <summary>
        /// One by-reference 32-bit integer and an int result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810850)]
        int Start_Recording_60D_Custom([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int NumberOfImages);
        
        /// <summary>
        /// Empty argument list with an int result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810851)]
        int Stop_Recording_60D_Custom();
        
        /// <summary>
        /// Empty argument list with an int result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810852)]
        int Stop_Recording_60D_And_Close_File();
        
        /// <summary>
        /// The VARIANT result is converted to short.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810856)]
        short GetChannelCount();
        
        /// <summary>
        /// MotionString is a by-reference BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810857)]
        void Start_Motion_Search([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string MotionString);
        
        /// <summary>
        /// A by-reference BSTR address and a by-reference 32-bit port, with a short result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810858)]
        short Connect_Live([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string IPAddr, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int port);
        
        /// <summary>
        /// Adds a by-reference 16-bit SocketType after the address and port.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810859)]
        short Connect_Generic([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string IpAddress, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int PortNumber, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short SocketType);
        
        /// <summary>
        /// Empty argument list with no result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810860)]
        void Get_Status_Info();
        
        /// <summary>
        /// Empty argument list with no result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810861)]
        void Get_Disk_Diagnostics();
        
        /// <summary>
        /// A by-reference VARIANT_BOOL followed by two by-reference 32-bit integers.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810862)]
        void Set_Custom_Camera_Mask([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool EnableMask, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int Mask_16, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int Mask_32);
        
        /// <summary>
        /// Two by-reference 32-bit integers, sent unchecked.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810863)]
        void Set_Bandwidth_Limit([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int Chunksize, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int DelayBetweenChunks);
        
        /// <summary>
        /// BlockNumber is a by-reference 16-bit integer and nothing else comes back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810864)]
        void Get_Menu_Block([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short BlockNumber);
        
        /// <summary>
        /// data is a by-reference VARIANT whose type follows the managed value passed in.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810865)]
        void Set_Menu_Block([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object data);
        
        /// <summary>
        /// vs is a by-reference 16-bit integer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810866)]
        void SetVideoStandard([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short vs);
        
        /// <summary>
        /// nway is a by-reference 32-bit integer and the result is an int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810887)]
        int GetNoScreens([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int nway);
        
        /// <summary>
        /// Empty argument list with no result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810889)]
        void DisplayMCFSCameraTitle();
        
        /// <summary>
        /// Two by-reference 32-bit integers followed by the six by-reference 16-bit time fields.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810903)]
        void QuickSearchBurstSetup([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int Key, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int Value, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short Hours, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short Minutes, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short Seconds, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short Day, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short Month, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short Year);
        
        /// <summary>
        /// txt is a by-reference BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810909)]
        void Print_ImageWithText([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string txt);
        
        /// <summary>
        /// Two by-reference SAFEARRAYs and two by-reference 32-bit sizes, with an int result; every
        /// one of the four arguments may differ after the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810910)]
        int ConvertJPEG2000ToRGB([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref System.Array JPEG2000Buffer, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref System.Array RGBBuffer, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int JPEG2000ImageSize, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int OutputSize);
    }
}
