using System;

using System.Windows.Forms;

namespace BridaFen.PelvetroSDK2.WRDevSoft
{
    /// <summary>
    /// Parameterless callback for running a deferred command.
    /// </summary>
    internal delegate void ExecuteCommand();
    /// <summary>
    /// Callback that runs a command with one untyped argument.
    /// </summary>
    internal delegate void ExecuteParamCommand(object obj);
    /// <summary>
    /// Thus delegate is used in the contextmenu event of device....
    /// </summary>
    internal delegate void EventDelegateMenuBlock(short blockNum);
    /// <summary>
    /// Delegate for changing the camera mask
    /// </summary>
    internal delegate void SetCameraMask(bool EnableMask, int CameraMaskNumber16, int CameraMaskNumber32);
    /// <summary>
    /// Getter and setter callbacks for short, bool, date and string property values.
    /// </summary>
    internal delegate short GetPropertyValue();
    internal delegate string GetValue(short s);
    internal delegate void SetPropertyValue(short s);
    internal delegate void SetPropertyValueBool(bool bln);
    internal delegate void SetPropertyValueDateTime(DateTime d);
    internal delegate void SetPropertyValueString(string s);
}
