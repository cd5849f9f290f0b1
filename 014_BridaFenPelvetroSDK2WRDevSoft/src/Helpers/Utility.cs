/*
 * Static helpers for the plug-in. Log formats each entry as "address method: message" and writes
 * it to one shared Logger. Other helpers read big-endian byte runs, count seconds between times,
 * and serve a fixed table of playback speeds. The rest fill request, map and response objects in
 * place and return the same instance. A request carries the command type, parameter, token and
 * internal flag. ConstructProtocolMessageMap copies those onto a map with a 10 s time-out and a
 * creation time. The response builders then copy the map's token back onto the response, so the
 * caller receives the token it passed with the request.
 */
using System;
using System.Collections.Generic;
using BridaFen.PelvetroSDK2.API;
using BridaFen.PelvetroSDK2.Utilities.Logging;
using BridaFen.PelvetroSDK2.WRDevSoft.FilterCriteria;
using BridaFen.PelvetroSDK2.WRDevSoft.Messages;
using BridaFen.PelvetroSDK2.WRDevSoft.Parameters;

namespace BridaFen.PelvetroSDK2.WRDevSoft.Helpers
{
    /// <summary>
    /// Helpers shared by the plug-in: logging, byte and time conversions, and the construction of
    /// requests, maps and responses.
    /// </summary>
    internal static class Utility
    {
        // Playback speed multipliers by id.
        private static readonly Single[] SpeedMultipliers = { 1, 2, 4, 8, 16 };

        /// <summary>
        /// A single Logger for all connections; the IP address prefix in each entry tells units
        /// apart.
        /// </summary>
        internal static readonly Logger Logging = new Logger();

        internal static string ConstructLogMessage(string ipAddress, string method, string message)
        {
            return string.Format("{0} {1}: {2}", ipAddress, method, message);
        }

        internal static void Log(VerboseLevel level, string ipAddress, string method, string message)
        {
            Logging.Add(level, ConstructLogMessage(ipAddress, method, message));
        }

        internal static void Log(VerboseLevel level, string ipAddress, string method, string message, Exception ex)
        {
            Logging.Add(level, ex, ConstructLogMessage(ipAddress, method, message));
        }

        /// <summary>
        /// Reads count bytes from offset as one number, most significant byte first.
        /// </summary>
        internal static long ConvertBytesToLong(byte[] data, int offset, int count)
        {
            long value = 0;
            // The loop ends at the end of the array, so a count that runs past it reads fewer
            // bytes instead of throwing. A count above 8 shifts the earliest bytes out of the
            // 64-bit value.
            for (int i = offset; i < offset + count && i < data.Length; i++)
            {
                // Each step moves the value up one byte and ORs in the next one. Bytes are
                // unsigned, so nothing is sign-extended. For example, {0x01, 0x02} at offset 0
                // with count 2 gives 0x0102 = 258.
                value = (value << 8) | data[i];
            }
            return value;
        }

        internal static long DateDiff(DateTime start, DateTime end)
        {
            // Whole seconds, truncated toward zero: 90.7 s gives 90. The result is negative when
            // end is before start.
            return (long)(end - start).TotalSeconds;
        }

        internal static List<int> GetSupportedIds(string firmware, string modelName, DeviceType type)
        {
            List<int> ids = new List<int>();
            // One id per table entry, so the ids are 0 to 4. Id 2 maps to a 4x multiplier.
            for (int id = 0; id < SpeedMultipliers.Length; id++)
            {
                ids.Add(id);
            }
            return ids;
        }

        internal static Single GetSpeedMultiplierAmount(int speedMultiplierId)
        {
            // An id outside the table, such as 5 or -1, returns -1 rather than throwing.
            if (speedMultiplierId < 0 || speedMultiplierId >= SpeedMultipliers.Length)
            {
                return -1;
            }
            return SpeedMultipliers[speedMultiplierId];
        }

        internal static IVideoEventMetaData ConvertToVideoEventMetaData(IDeviceEventMetaData metaData)
        {
            // Null metadata gives null, not an empty object.
            if (metaData == null)
            {
                return null;
            }
            return new VideoEventMetaData(metaData.IPAddress, metaData.IsCameraIndexAvaialble, metaData.CameraIndex,
                metaData.EventState, metaData.IsDateTimeAvalialble, metaData.Time);
        }

        internal static AsyncVideoEventType GetVideoInputEventType(DeviceEventType eventType)
        {
            switch (eventType)
            {
                case DeviceEventType.VideoLoss: return AsyncVideoEventType.VideoLoss;
                case DeviceEventType.Motion: return AsyncVideoEventType.Motion;
                // Every event type other than VideoLoss and Motion, Alarm included, is reported as
                // Alarm.
                default: return AsyncVideoEventType.Alarm;
            }
        }

        internal static MessageRequest ConstructMessageRequest(MessageRequest request, CommandTypes commandType,
            RequestCommandType requestCommandType, int parameterCount, bool isInternal, object requestToken,
            GenericParameter parameter)
        {
            // Fields are set on the instance passed in, and that same instance is returned, so a
            // call can be nested inside another.
            request.CommandType = commandType;
            request.RequestCommandType = requestCommandType;
            request.ParameterCount = parameterCount;
            request.InternalRequest = isInternal;
            request.RequestToken = requestToken;
            request.Parameter = parameter;
            return request;
        }

        /// <summary>
        /// The form with raw data and mapping: the control builds the frames, so both are unused.
        /// </summary>
        internal static MessageRequest ConstructMessageRequest(MessageRequest request, byte[] rawData, byte[] mapping,
            CommandTypes commandType, RequestCommandType requestCommandType, int parameterCount, bool isInternal,
            object requestToken)
        {
            // Passes a null parameter, so a map built from this request gets null FilterParams.
            return ConstructMessageRequest(request, commandType, requestCommandType, parameterCount, isInternal,
                requestToken, null);
        }

        internal static ProtocolMessageMap ConstructProtocolMessageMap(ProtocolMessageMap map, MessageRequest request)
        {
            // The map keeps the request's token and internal flag so that the response builders
            // can hand the token back to the caller.
            map.FilterParams = request.Parameter;
            map.TimeOut = Constants.ResponseTimeOutTimerInterval;
            map.RequestCommandType = request.RequestCommandType;
            map.CommandType = request.CommandType;
            map.RequestToken = request.RequestToken;
            map.IsInternalRequest = request.InternalRequest;
            // Local time at the moment the map is built.
            map.CreatedTime = DateTime.Now;
            return map;
        }

        internal static DeviceResponse<T> ConstructResponseMapping<T>(DeviceResponse<T> response, T data,
            ProtocolMessageMap map, DeviceConnection connection)
        {
            // A null map gives a response with a null token.
            return ConstructResponseMapping(response, data, connection, map != null ? map.RequestToken : null);
        }

        internal static DeviceResponse<T> ConstructResponseMapping<T>(DeviceResponse<T> response, T data,
            DeviceConnection connection, object requestToken)
        {
            response.ResponseData = data;
            response.RequestToken = requestToken;
            // Reads connection.UnitIPAddress, so the connection must not be null.
            response.UnitIPAddress = connection.UnitIPAddress;
            return response;
        }

        internal static DiskAnalysisResponse<T> ConstructDiskAnalysisResponseMapping<T>(DiskAnalysisResponse<T> response,
            T data, ProtocolMessageMap map, DeviceConnection connection)
        {
            response.ResponseData = data;
            // The same copy as ConstructResponseMapping, written out because DiskAnalysisResponse
            // has its own type.
            response.RequestToken = map != null ? map.RequestToken : null;
            response.UnitIPAddress = connection.UnitIPAddress;
            return response;
        }

        internal static DeviceResponse<T> ConstructTimeOutResponse<T>(object requestToken, string ipAddress)
        {
            DeviceResponse<T> response = new DeviceResponse<T>();
            response.RequestToken = requestToken;
            response.UnitIPAddress = ipAddress;
            // ResponseData stays at its default. Only the token, the address and the time-out
            // fields are filled.
            SetTimedOut(response);
            return response;
        }

        internal static DeviceResponse ConstructGenericTimeOutResponse(object requestToken, string ipAddress)
        {
            // The non-generic response takes its address and token through the constructor, then
            // gets the same four time-out fields as SetTimedOut.
            DeviceResponse response = new DeviceResponse(ipAddress, requestToken);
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

        private static void SetTimedOut<T>(DeviceResponse<T> response)
        {
            // Completed together with HasError marks the request as finished with a failure. Error
            // code 1001 is ErrorCodes.TIMEDOUT.
            response.Completed = true;
            response.HasError = true;
            response.ErrorCode = ErrorCodes.TIMEDOUT;
            response.ErrorDetails = "The device did not answer in time";
        }
    }
}
