/*
 * Lists the machine's mixers, each with the names of the inputs that feed its recording
 * destination, through the winmm mixer functions. For each mixer index it reads the device caps to
 * get the product name and finds the wave-in destination line by component type. It then asks for
 * each of that line's source connections by index and collects their names. Each mixer becomes an
 * AudioDevice in the returned AudioSource. A mixer whose caps cannot be read is left out, and one
 * with no wave-in destination is added with an empty line list.
 */
using System;
using System.Runtime.InteropServices;
using BridaFen.PelvetroSDK2.API;

namespace BridaFen.PelvetroSDK2.BiDirectionalAudioPlugin
{
    /// <summary>
    /// The audio devices of the machine, read through the multimedia mixer functions: each mixer
    /// with the source lines of its recording (wave-in) destination.
    /// </summary>
    public partial class BiDirectionalAudio
    {
        /// <summary>
        /// These are mixer API values: the source flag selects a line by destination and source
        /// index, the component-type flag finds a line by dwComponentType, and the wave-in type is
        /// the destination base value 0 plus 7.
        /// </summary>
        private const uint MIXER_GETLINEINFOF_SOURCE = 1;
        private const uint MIXER_GETLINEINFOF_COMPONENTTYPE = 3;
        private const uint MIXERLINE_COMPONENTTYPE_DST_WAVEIN = 7;

        /// <summary>
        /// These layouts must match the native ANSI structures field for field, because the native
        /// side fills them by offset and each call's size comes from Marshal.SizeOf. Each SizeConst
        /// is the length of an inline character buffer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct MIXERCAPS
        {
            public ushort wMid;
            public ushort wPid;
            public uint vDriverVersion;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string szPname;
            public uint fdwSupport;
            public uint cDestinations;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct MIXERLINE
        {
            public uint cbStruct;
            public uint dwDestination;
            public uint dwSource;
            public uint dwLineID;
            public uint fdwLine;
            public IntPtr dwUser;
            public uint dwComponentType;
            public uint cChannels;
            public uint cConnections;
            public uint cControls;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string szShortName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string szName;
            public uint dwType;
            public uint dwDeviceID;
            public ushort wMid;
            public ushort wPid;
            public uint vDriverVersion;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string szPname;
        }

        [DllImport("winmm.dll")]
        private static extern uint mixerGetNumDevs();

        [DllImport("winmm.dll", CharSet = CharSet.Ansi, EntryPoint = "mixerGetDevCapsA")]
        private static extern uint mixerGetDevCaps(UIntPtr deviceId, ref MIXERCAPS caps, uint size);

        [DllImport("winmm.dll", CharSet = CharSet.Ansi, EntryPoint = "mixerGetLineInfoA")]
        private static extern uint mixerGetLineInfo(IntPtr mixer, ref MIXERLINE line, uint flags);

        public IAudioSource GetAudioDevicesInfo()
        {
            uint count = mixerGetNumDevs();
            AudioSource sources = new AudioSource((int)count);
            for (uint device = 0; device < count; device++)
            {
                MIXERCAPS caps = new MIXERCAPS();
                // A nonzero return is an error code, so the result can hold fewer devices than
                // mixerGetNumDevs reported.
                if (mixerGetDevCaps((UIntPtr)device, ref caps, (uint)Marshal.SizeOf(typeof(MIXERCAPS))) != 0)
                {
                    continue;
                }
                MIXERLINE destination = new MIXERLINE();
                // cbStruct must hold the structure size before the call, and dwComponentType is
                // the key the component-type query searches by.
                destination.cbStruct = (uint)Marshal.SizeOf(typeof(MIXERLINE));
                destination.dwComponentType = MIXERLINE_COMPONENTTYPE_DST_WAVEIN;
                string[] lines = new string[0];
                // With no object-type flag, the handle argument is read as a mixer index, which is
                // why the loop counter is cast to IntPtr.
                if (mixerGetLineInfo((IntPtr)device, ref destination, MIXER_GETLINEINFOF_COMPONENTTYPE) == 0)
                {
                    lines = new string[destination.cConnections];
                    for (uint source = 0; source < destination.cConnections; source++)
                    {
                        MIXERLINE line = new MIXERLINE();
                        line.cbStruct = destination.cbStruct;
                        line.dwDestination = destination.dwDestination;
                        line.dwSource = source;
                        mixerGetLineInfo((IntPtr)device, ref line, MIXER_GETLINEINFOF_SOURCE);
                        lines[source] = line.szName;
                    }
                }
                AudioDevice audioDevice = new AudioDevice();
                audioDevice.MixerDevice = caps.szPname;
                audioDevice.MixerLines = lines;
                sources.Add(audioDevice);
            }
            return sources;
        }
    }
}
