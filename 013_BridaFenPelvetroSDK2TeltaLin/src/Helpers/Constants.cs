/*
 * Holds fixed values used across the SDK. These are version strings named for the features they
 * relate to in two device variants, the configuration block number checked in
 * ConfigResponseProcessor, IP camera counts, config data layout sizes and a set of graded levels.
 */
namespace BridaFen.PelvetroSDK2.TeltaLin.Helpers
{
    internal static class Constants
    {
        internal static string ReverseIPSupportVersionForPelvetroDec16 = "1.38E";
        internal static string ReverseIPSupportVersionForPelvetroSafe = "1.22C";
        internal static string AdditionalSpeedSupportVersionForPelvetroDec16 = "1.39E";
        internal static string AdditionalSpeedSupportVersionForPelvetroSafe = "1.23E";
        internal static string AdvDiagnosticSupporVersionForPelvetroDec16 = "1.46G";
        internal static string AdvDiagnosticSupporVersionForPelvetroSafe = "1.26G";
        internal static string ChannelCountSupportVersionForPelvetroSafe = "1.24G";

        /// <summary>
        /// ConfigResponseProcessor compares the first data byte of a configuration Read reply with
        /// this number before it reads the video control port from that reply.
        /// </summary>
        internal static byte VideoControlBlockNumber = 228;
        internal static int PelvetroDec16IPCameraCount = 4;
        internal static int PelvetroSafeIPCameraCount = 2;
        internal static int PelvetroDec4ConfigDataLength = 3870; //3880 - 10
        internal static int PelvetroDec4StartIndex = 14;
        internal static int PelvetroDec4BlockCount = 242;
        internal static int PelvetroDec16ConfigDataLength = 4752; //4768 - 16
        internal static int PelvetroDec16StartIndex = 18;
        internal static int PelvetroDec16BlockCount = 297;
        /// <summary>
        /// C# has no octal literals, so the leading zeros change nothing: LOW is 15000, MEDIUM is
        /// 30000 and HIGH is 60000.
        /// </summary>
        internal static int LOW = 015000;
        internal static int MEDIUM = 030000;
        internal static int HIGH = 060000;
        internal static int VERY_HIGH = 300000;
        internal static int ResponseTimeOutTimerInterval = 10000;
    }
}
