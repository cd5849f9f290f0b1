using System;

namespace BridaFen.PelvetroSDK2.API
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// How a PTZ command is given: by mouse or by keyboard.
    /// </summary>
    public enum CommandType { Mouse, KeyBoard }

    public enum LeftRightMode{Left,Right,
        // The names the plug-ins use, and the members they add.
        LEFT = Left}
    public enum UpDownMode { Up, Down,
        // The names the plug-ins use, and the members they add.
        UP = Up }
    public enum InOutMode { In, Out,
        // The names the plug-ins use, and the members they add.
        IN = In }
    public enum NearFarMode { Near, Far,
        // The names the plug-ins use, and the members they add.
        NEAR = Near,
        FAR = Far }
    public enum OpenCloseMode { Open, Close,
        // The names the plug-ins use, and the members they add.
        OPEN = Open }

    /// <summary>
    /// Continuous moves run from a Start call until the matching Stop call.
    /// </summary>
    public interface IPTZ
    {
        /// <summary>
        /// These lists give the ids that LoadPreset, SavePreset, RunTour and RunMacro accept.
        /// </summary>
        IEnumerable<Int32> SupportedPresetIds { get; }
        IEnumerable<Int32> SupportedTourIds { get; }
        IEnumerable<Int32> SupportedMacroIds { get; }

        int LoadPreset(Int32 presetID);
        int SavePreset(Int32 presetID);
        int AutoPan();
        int RunTour(Int32 tourID);
        int RunMacro(Int32 macroId); 

        //Move Mode
        int StartPan(LeftRightMode mode, Int32 speed);
        int StartTilt(UpDownMode mode, Int32 speed);
        int StartZoom(InOutMode mode, Int32 speed);
        int StartFocus(NearFarMode mode, Int32 speed);
        int StartIris(OpenCloseMode mode, Int32 speed);

        //Stop Mode
        int StopPan();
        int StopTilt();
        int StopZoom();
        int StopFocus();
        int StopIris();
    }
}
