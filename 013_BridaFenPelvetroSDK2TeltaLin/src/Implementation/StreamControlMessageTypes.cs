using System;
using BridaFen.PelvetroSDK2.API;

namespace BridaFen.PelvetroSDK2.TeltaLin.Implementation
{
    /// <summary>
    /// Sub typed enumeration used to store state of streams
    /// in the MMS
    /// </summary>
    internal enum StreamControlMessageTypes
    {
        /// <summary>
        /// The first seven values equal the matching StreamControlCommand values: pause 3, single
        /// steps 4 and 5, unpause 6.
        /// </summary>
        eS_PlayForward = 0 ,               // Play Forward
        eS_PlayBackward  ,                 // Play BackWard
        eS_Stop,                           // Stop Play
        eS_Pause,	                       // Pause - Trick mode
        eS_SingleStepForwards,		       // Single step forward
        eS_SingleStepBackwards,		       // Single Step backwards - Causes a complete reload of the system
        eS_UnPause,                        // UnPause the stream
        /// <summary>
        /// Stream management messages start at 100, so eS_NoMessage is 104 and stays clear of the
        /// playback values.
        /// </summary>
        eS_CloseStream = 100,
        eS_ThrottleStream,
        eS_SwitchStream,
        eS_CloseAllStreams,
        eS_NoMessage
    }
}
