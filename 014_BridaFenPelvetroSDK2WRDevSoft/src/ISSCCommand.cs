using System;

namespace BridaFen.PelvetroSDK2.WRDevSoft
{
    /// <summary>
    /// To be used with the VideoStream.SendCommand method.
    /// </summary>
    public enum ISSCCommand
    {
        /// <summary>
        /// Is the ISSC object valid.
        /// </summary>
        IsInterfaceValid,// = 0,

        /// <summary>
        /// Pauses a video render filter
        /// </summary>
        PauseStream,// = 1,

        /// <summary>
        /// Unpauses a video render filter
        /// </summary>
        UnPauseStream,// = 2,

        /// <summary>
        /// Gets the device type string.
        /// </summary>
        GetDeviceType,// = 3,

        /// <summary>
        /// Sets the video stream's bitrate to the target rate
        /// </summary>
        SetBitrate,// = 4

        /// <summary>
        /// Sets the video stream's framerate (in frames per second) to the target rate
        /// </summary>
        SetFrameRate,// = 5

        /// <summary>
        /// Sets the video resolution 
        /// </summary>
        SetResolution,// = 6

        /// <summary>
        /// Determines the graph building success or failure
        /// </summary>
        BuildGraphResult,// = 7

        /// <summary>
        /// Notice that Iframe arrived but needs to be displayed at next paint but not yet.
        /// </summary>
        IFrameDisplayed, // = 8

        /// <summary>
        /// Called when a stream is being closed.
        /// </summary>
        StreamIsBeingClosed = 100,//= 100

        /// <summary>
        /// Set todisplay live or playback. Also sets devices to receive video and audio by default.
        /// </summary>
        StreamMode,// = 101

        /// <summary>
        /// Request resolution, bitrate and framerate.
        /// </summary>
        RequestStreamSettings,// = 102

        /// <summary>
        /// Sets the audio volume
        /// </summary>
        SetVolume,// = 103

        /// <summary>
        /// Build DirectShow Url graph.
        /// </summary>
        BuildGraph,// = 104

        /// <summary>
        /// Causes a video render filter to switch streams.
        /// </summary>
        SwitchStream,// = 105

        /// <summary>
        /// Clears the overlay text.
        /// </summary>
        ClearText,// = 106

        /// <summary>
        /// Adds overlay text.
        /// </summary>
        ShowText,// = 107

        /// <summary>
        /// Instruct the video renderer next frame should get multicast stream ip:port
        /// </summary>
        SetMcastParams,// = 108

        /// <summary>
        /// Causes a video render filter to draw a white grid where there is motion.
        /// </summary>
        ShowMotionGrid,// = 109

        /// <summary>
        /// Gets data about which motion grid squares have motion in it.
        /// </summary>
        GetMotionGrid,// = 110

        /// <summary>
        /// Instruct to clear all motion data.
        /// </summary>
        ClearMotionGrid,// = 111

        /// <summary>
        /// Start recording to file
        /// </summary>
        StartRecordingToFile,// = 112

        /// <summary>
        /// Stop recording to file
        /// </summary>
        StopRecordingToFile,// = 113

        /// <summary>
        /// Get Current Stream Offset in ticks.
        /// </summary>
        GetTimeStamp,//= 114,

        /// <summary>
        /// Set custom stream ip address of the unit.
        /// </summary>
        SetUnitIPAddress,// = 115

        /// <summary>
        /// Forces audio on for the stream.
        /// </summary>
        SetForceAudio, // = 116

        /// <summary>
        /// Play (Forward).
        /// </summary>
        PlayForward = 200,

        /// <summary>
        /// Play (Backward).
        /// </summary>
        PlayBackward,

        /// <summary>
        /// Stop playing.
        /// </summary>
        StopPlay,//= 202

        /// <summary>
        /// Pause the stream.
        /// </summary>
        Pause,//= 203

        /// <summary>
        /// Single Step (Forward).
        /// </summary>
        SingleStepForward,//= 204

        /// <summary>
        /// Single Step (backward).
        /// </summary>
        SingleStepBackwards,// = 205
    }
}
