using System.Collections.Generic;

namespace BridaFen.PelvetroSDK2.WRDevSoft
{
    /// <summary>
    /// List of the commands that can be put in the Video command priority queue in VideoStream.
    /// </summary>
    public enum VideoQueueType
    {
        /// <summary>
        /// General queue contains: Clsoe stream commands, and
        /// media window opt.
        /// </summary>
        General,

        /// <summary>
        /// Control command queue contains: pause, unpause, 
        /// single step forward, single step reverse commands.
        /// </summary>
        ControlCommand,

        /// <summary>
        /// Upgrade or downgrade quality command queue...
        /// </summary>
        ThrottleCommand,

        /// <summary>
        /// Queue for commands that switch the stream.
        /// </summary>
        SwitchCommand
    }
}
