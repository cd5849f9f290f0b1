using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using BridaFen.PelvetroSDK2.API;
using BridaFen.PelvetroSDK2.TeltaLin.Messages;
using BridaFen.PelvetroSDK2.TeltaLin.Parameters;
using BridaFen.PelvetroSDK2.Utilities.Logging;

namespace BridaFen.PelvetroSDK2.TeltaLin.Helpers
{
    /// <summary>
    /// Helpers shared by the plug-in: logging, byte and time conversions of the recorder protocol
    /// (numbers are sent most significant byte first, times as seconds since 1 Jan 1960), version
    /// rules, and the construction of requests, maps and responses.
    /// </summary>
    internal static class Utility
    {
        private static readonly DateTime Epoch = new DateTime(1960, 1, 1);

        // Playback speed multipliers by id; the last two need the additional speed firmware.
        private static readonly Single[] SpeedMultipliers = { 1, 2, 4, 8, 16, 32, 64 };

        internal static readonly ILoggerEnvironment Logging = new Logger();

        internal static void Log(VerboseLevel level, string ipAddress, string method, string message)
        {
            Logging.AddFormat(level, "{0} {1}: {2}", ipAddress, method, message);
        }

        internal static void Log(VerboseLevel level, string ipAddress, string method, string message, Exception ex)
        {
            Logging.AddFormat(level, ex, "{0} {1}: {2}", ipAddress, method, message);
        }

        #region Bytes, strings and times

        /// <summary>
        /// Reads count bytes from offset as one number, most significant byte first.
        /// </summary>
        internal static long ConvertBytesToLong(byte[] data, int offset, int count)
        {
            long value = 0;
            for (int i = 0; i < count; i++)
            {
                value = (value << 8) | data[offset + i];
            }
            return value;
        }

        /// <summary>
        /// Copies source[start..end] to the start of destination.
        /// </summary>
        internal static void CopyArray(byte[] destination, byte[] source, int start, int end)
        {
            Array.Copy(source, start, destination, 0, end - start + 1);
        }

        /// <summary>
        /// Copies source[high] down to source[low] to the start of destination, turning a number
        /// sent most significant byte first into BitConverter's order.
        /// </summary>
        internal static void CopyArrayRev(byte[] destination, byte[] source, int high, int low)
        {
            for (int i = high, j = 0; i >= low; i--, j++)
            {
                destination[j] = source[i];
            }
        }

        internal static DateTime DateAddCustom(long seconds)
        {
            return Epoch.AddSeconds(seconds);
        }

        /// <summary>
        /// Whole seconds from start to end.
        /// </summary>
        internal static long DateDiff(DateTime start, DateTime end)
        {
            return (long)(end - start).TotalSeconds;
        }

        internal static string ConvertToHMS(int seconds)
        {
            return string.Format("{0:00}:{1:00}:{2:00}", seconds / 3600, seconds / 60 % 60, seconds % 60);
        }

        /// <summary>
        /// The channels (1-based) whose bit is set in the map, comma separated.
        /// </summary>
        internal static string CreateDisplayString(int map)
        {
            StringBuilder channels = new StringBuilder();
            for (int bit = 0; bit < 32; bit++)
            {
                if ((map & (1 << bit)) != 0)
                {
                    channels.Append(channels.Length > 0 ? "," : "").Append(bit + 1);
                }
            }
            return channels.ToString();
        }

        internal static string GetMacAddr(byte[] data, int index)
        {
            return data[index].ToString("X2");
        }

        internal static string ExtractString(byte[] data, int offset, int length)
        {
            return Encoding.ASCII.GetString(data, offset, length).TrimEnd('\0');
        }

        /// <summary>
        /// The count bytes ending at data[high], sent most significant first, as bits (bit 0 is
        /// the lowest bit of data[high]).
        /// </summary>
        internal static System.Collections.BitArray GetBitArray(byte[] data, int high, int count)
        {
            byte[] bytes = new byte[count];
            CopyArrayRev(bytes, data, high, high - count + 1);
            return new System.Collections.BitArray(bytes);
        }

        /// <summary>
        /// True when any of the four flag bytes from offset is set.
        /// </summary>
        internal static bool IsDiskOrFanFailed(byte[] data, int offset)
        {
            return ConvertBytesToLong(data, offset, 4) != 0;
        }

        internal static string GetIPAddress(byte[] data, int offset)
        {
            return data[offset] + "." + data[offset + 1] + "." + data[offset + 2] + "." + data[offset + 3];
        }

        internal static byte StringToAsci(string text)
        {
            return (byte)text[0];
        }

        /// <summary>
        /// The numeric form in which the password goes on the wire: a 32-bit hash of its
        /// characters (0 for no password).
        /// </summary>
        internal static long EncodePassword(string password)
        {
            uint code = 0;
            foreach (char c in password ?? string.Empty)
            {
                code = unchecked(code * 31 + c);
            }
            return code;
        }

        #endregion

        #region Validation and version rules

        internal static bool ValidateIPAddress(string ipAddress)
        {
            IPAddress address;
            return ipAddress != null && ipAddress.Split('.').Length == 4 && IPAddress.TryParse(ipAddress, out address);
        }

        internal static bool ValidatePort(uint port)
        {
            return port > 0 && port <= 65535;
        }

        internal static bool IsValidTimeRange(TimeRange timeRange)
        {
            return timeRange != null && timeRange.StartTime < timeRange.EndTime;
        }

        /// <summary>
        /// Compares firmware versions such as "1.46G": the number first, then the letter.
        /// Returns a negative number, 0 or a positive number as version is older, the same or
        /// newer than reference.
        /// </summary>
        internal static int CompareVersion(string version, string reference)
        {
            if (string.IsNullOrEmpty(version) || version.Length < 4)
            {
                return -1;
            }
            int result = Convert.ToDouble(version.Substring(0, 4)).CompareTo(Convert.ToDouble(reference.Substring(0, 4)));
            if (result == 0)
            {
                result = string.Compare(version.Substring(4).ToUpper(), reference.Substring(4).ToUpper(), StringComparison.Ordinal);
            }
            return result;
        }

        internal static int GetAnalogChannelCount(string firmware, string modelName, DeviceType type, int channelCount)
        {
            return channelCount;
        }

        /// <summary>
        /// The analog channels the recorder reports, plus the IP cameras of hybrid ("IP") models.
        /// </summary>
        internal static int GetChannelCount(string firmware, string modelName, DeviceType type, int channelCount)
        {
            if (modelName != null && modelName.Contains("IP"))
            {
                if (type == DeviceType.PelvetroDec)
                {
                    return channelCount + Constants.PelvetroDec16IPCameraCount;
                }
                if (type == DeviceType.PelvetroSafe &&
                    CompareVersion(firmware, Constants.ChannelCountSupportVersionForPelvetroSafe) >= 0)
                {
                    return channelCount + Constants.PelvetroSafeIPCameraCount;
                }
            }
            return channelCount;
        }

        internal static List<int> GetSupportedIds(string firmware, string modelName, DeviceType type)
        {
            int count = 5;
            if ((type == DeviceType.PelvetroDec &&
                 CompareVersion(firmware, Constants.AdditionalSpeedSupportVersionForPelvetroDec16) >= 0) ||
                (type == DeviceType.PelvetroSafe &&
                 CompareVersion(firmware, Constants.AdditionalSpeedSupportVersionForPelvetroSafe) >= 0))
            {
                count = SpeedMultipliers.Length;
            }
            List<int> ids = new List<int>();
            for (int id = 0; id < count; id++)
            {
                ids.Add(id);
            }
            return ids;
        }

        internal static Single GetSpeedMultiplierAmount(int speedMultiplierId)
        {
            if (speedMultiplierId < 0 || speedMultiplierId >= SpeedMultipliers.Length)
            {
                return -1;
            }
            return SpeedMultipliers[speedMultiplierId];
        }

        /// <summary>
        /// The trailer written at the end of a clip file saved without audio: a marker and the
        /// audio flag cleared.
        /// </summary>
        internal static byte[] GetDisableAudioSDKHeader()
        {
            return new byte[] { 0x53, 0x44, 0x4B, 0x41, 0x00 };
        }

        #endregion

        #region Requests, maps and responses

        internal static MessageRequest ConstructMessageRequest(MessageRequest request, byte[] rawData, byte[] mapping,
            CommandTypes commandType, RequestCommandType requestCommandType, int parameterCount, bool isInternal,
            object requestToken)
        {
            request.ProtocolRawData = rawData;
            request.ProtocolMapping = mapping;
            request.CommandType = commandType;
            request.RequestCommandType = requestCommandType;
            request.ParameterCount = parameterCount;
            request.InternalRequest = isInternal;
            request.RequestToken = requestToken;
            return request;
        }

        /// <summary>
        /// The map of a sent request: the reply class and type it waits for and its time-out.
        /// </summary>
        internal static ProtocolMessageMap ConstructProtocolMessageMap(ProtocolMessageMap map, MessageRequest request)
        {
            if (request.ProtocolMapping != null)
            {
                map.RequestMessageClass = request.ProtocolMapping[0];
                map.RequestMessageType = request.ProtocolMapping[1];
                map.ResponseMessageClass = request.ProtocolMapping[2];
                map.ResponseMessageType = request.ProtocolMapping[3];
            }
            map.FilterParams = request.Parameter;
            map.TimeOut = Constants.ResponseTimeOutTimerInterval;
            map.RequestCommandType = request.RequestCommandType;
            map.CommandType = request.CommandType;
            map.RequestToken = request.RequestToken;
            map.Instance = request.Instance;
            map.IsInternalRequest = request.InternalRequest;
            map.CreatedTime = DateTime.Now;
            return map;
        }

        internal static DeviceResponse<T> ConstructResponseMapping<T>(DeviceResponse<T> response, T data,
            ProtocolMessageMap map, DeviceConnection connection)
        {
            response.ResponseData = data;
            response.RequestToken = map != null ? map.RequestToken : null;
            response.UnitIPAddress = connection.UnitIPAddress;
            return response;
        }

        internal static DiskAnalysisResponse<T> ConstructDiskAnalysisResponseMapping<T>(DiskAnalysisResponse<T> response,
            T data, ProtocolMessageMap map, DeviceConnection connection)
        {
            response.ResponseData = data;
            response.RequestToken = map != null ? map.RequestToken : null;
            response.UnitIPAddress = connection.UnitIPAddress;
            return response;
        }

        internal static DeviceResponse<T> ConstructTimeOutResponse<T>(object requestToken, string ipAddress)
        {
            DeviceResponse<T> response = new DeviceResponse<T>(default(T), ipAddress, requestToken);
            response.Completed = true;
            response.HasError = true;
            response.ErrorCode = ErrorCodes.TIMEDOUT;
            response.ErrorDetails = "The device did not answer in time";
            return response;
        }

        internal static DeviceResponse ConstructGenericTimeOutResponse(object requestToken, string ipAddress)
        {
            DeviceResponse response = new DeviceResponse();
            response.RequestToken = requestToken;
            response.UnitIPAddress = ipAddress;
            response.Completed = true;
            response.HasError = true;
            response.ErrorCode = ErrorCodes.TIMEDOUT;
            response.ErrorDetails = "The device did not answer in time";
            return response;
        }

        internal static DiskAnalysisResponse<T> ConstructDiskAnalysisTimeOutResponse<T>(object requestToken, string ipAddress)
        {
            DiskAnalysisResponse<T> response = new DiskAnalysisResponse<T>();
            response.RequestToken = requestToken;
            response.UnitIPAddress = ipAddress;
            response.Completed = true;
            response.HasError = true;
            response.ErrorCode = ErrorCodes.TIMEDOUT;
            response.ErrorDetails = "The device did not answer in time";
            return response;
        }

        #endregion
    }
}
