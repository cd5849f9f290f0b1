using System;
using System.Net;
using BridaFen.PelvetroSDK2.API;
using BridaFen.PelvetroSDK2.TeltaLin.FilterCriteria;
using BridaFen.PelvetroSDK2.TeltaLin.Messages;
using BridaFen.PelvetroSDK2.Utilities.DeviceConfig;

namespace BridaFen.PelvetroSDK2.TeltaLin.Helpers
{
    /// <summary>
    /// Encodes the requests sent to the recorder. A request is framed like a reply:
    /// FF FF, the request class and type of its MessageMapping entry, the payload length in four
    /// bytes and the payload. Numbers go most significant byte first, times as seconds since
    /// 1 Jan 1960.
    /// </summary>
    internal static class ProtocolRawData
    {
        #region Framing

        private static byte[] Frame(byte[] mapping, params byte[] payload)
        {
            byte[] frame = new byte[8 + payload.Length];
            frame[0] = 0xFF;
            frame[1] = 0xFF;
            frame[2] = mapping[0];
            frame[3] = mapping[1];
            Array.Copy(Number(payload.Length, 4), 0, frame, 4, 4);
            Array.Copy(payload, 0, frame, 8, payload.Length);
            return frame;
        }

        private static byte[] Number(long value, int count)
        {
            byte[] bytes = new byte[count];
            for (int i = count - 1; i >= 0; i--, value >>= 8)
            {
                bytes[i] = (byte)value;
            }
            return bytes;
        }

        private static byte[] Time(DateTime time)
        {
            return Number(Utility.DateDiff(new DateTime(1960, 1, 1), time), 4);
        }

        private static byte[] Join(params byte[][] parts)
        {
            int length = 0;
            foreach (byte[] part in parts)
            {
                length += part.Length;
            }
            byte[] joined = new byte[length];
            length = 0;
            foreach (byte[] part in parts)
            {
                Array.Copy(part, 0, joined, length, part.Length);
                length += part.Length;
            }
            return joined;
        }

        /// <summary>
        /// A flag byte and the start and end of the range (zeros when no range is used).
        /// </summary>
        private static byte[] Range(bool useTimeRange, TimeRange timeRange)
        {
            if (!useTimeRange || timeRange == null)
            {
                return new byte[9];
            }
            return Join(new byte[] { 1 }, Time(timeRange.StartTime), Time(timeRange.EndTime));
        }

        /// <summary>
        /// Bit n-1 set for camera n; no cameras means all of them.
        /// </summary>
        private static byte[] CameraMask(int[] cameraNumbers)
        {
            long mask = cameraNumbers == null || cameraNumbers.Length == 0 ? 0xFFFFFFFF : 0;
            if (cameraNumbers != null)
            {
                foreach (int camera in cameraNumbers)
                {
                    mask |= 1L << (camera - 1);
                }
            }
            return Number(mask, 4);
        }

        #endregion

        #region Connection and status

        internal static byte[] ConnectionRequestofSpecificPriorityAndType(byte priority, long password)
        {
            return Frame(MessageMapping.ConnectionRequestofSpecificPriorityAndType, Join(new byte[] { priority }, Number(password, 4)));
        }

        internal static byte[] StatusRequest
        {
            get { return Frame(MessageMapping.StatusRequest); }
        }

        internal static byte[] AdvanceStatusMessage
        {
            get { return Frame(MessageMapping.AdvanceStatusMessage); }
        }

        internal static byte[] RebootVSRMessage
        {
            get { return Frame(MessageMapping.RebootVSRMessage); }
        }

        internal static byte[] GetLog(TimeRange timeRange, bool useTimeRange, long count, long index, DeviceType type)
        {
            return Frame(MessageMapping.GetLog, Join(Range(useTimeRange, timeRange), Number(count, 4), Number(index, 4)));
        }

        internal static byte[] MediaAction(MediaType media, MediaActionType action, bool useTimeRange, TimeRange timeRange)
        {
            return Frame(MessageMapping.MediaAction, Join(new byte[] { (byte)media, (byte)action }, Range(useTimeRange, timeRange)));
        }

        internal static byte[] IFrameSnapshotRecordedStreamsMessage(DateTime time)
        {
            return Frame(MessageMapping.IFrameSnapshotRecordedStreamsMessage, Time(time));
        }

        internal static byte[] SetAsynchronousMessagesMaskMessage(DeviceEventType flags)
        {
            return Frame(MessageMapping.SetAsynchronousMessagesMaskMessage, Number((long)flags, 4));
        }

        /// <summary>
        /// An empty mask: no asynchronous messages.
        /// </summary>
        internal static byte[] SetAsynchronousMessagesMaskMessage()
        {
            return Frame(MessageMapping.SetAsynchronousMessagesMaskMessage, new byte[4]);
        }

        internal static byte[] SendKeyCodeCommand(FrontPanelCommandType command)
        {
            return Frame(MessageMapping.SendKeyCodeCommand, Number((long)command, 4));
        }

        /// <summary>
        /// The whole firmware file as the payload; the file is closed once read.
        /// </summary>
        internal static byte[] UpgradeVSRSoftwareMessage(ClipFile firmwareFile)
        {
            byte[] frame = Frame(MessageMapping.UpgradeVSRSoftwareMessage, new byte[0]);
            Array.Copy(Number(firmwareFile.GetFileSize, 4), 0, frame, 4, 4);
            int offset = 8;
            firmwareFile.RetrieveWholeFile(ref frame, ref offset);
            firmwareFile.CloseFileUpload();
            return frame;
        }

        #endregion

        #region Search

        /// <summary>
        /// Search type, time range, camera mask, then the search text (text search) or the week
        /// parameters, where given.
        /// </summary>
        internal static byte[] SearchResultsBlockRequest32bit(SearchParameter search)
        {
            return Frame(MessageMapping.SearchResultsBlockRequest32bit, SearchPayload(search, new byte[0]));
        }

        internal static byte[] SetMotionSearchGrid(SearchParameter search, byte[] motionGrid)
        {
            return Frame(MessageMapping.SetMotionSearchGrid, SearchPayload(search, motionGrid));
        }

        private static byte[] SearchPayload(SearchParameter search, byte[] grid)
        {
            byte[] text = search.SearchingType == SearchType.Text && search.Parameters != null
                ? System.Text.Encoding.ASCII.GetBytes(search.Parameters) : search.WeekParameters ?? new byte[0];
            return Join(new byte[] { (byte)search.SearchingType }, Range(search.IsTimeRangeAvailable, search.DateTimeRange),
                CameraMask(search.CameraNumbers), grid, text);
        }

        internal static byte[] SearchNextResultsBlockRequest
        {
            get { return Frame(MessageMapping.SearchNextResultsBlockRequest); }
        }

        #endregion

        #region Configuration

        internal static byte[] RequestComboBlockdata
        {
            get { return Frame(MessageMapping.RequestComboBlockdata); }
        }

        internal static byte[] RequestSpecific16ByteBlock(byte blockNumber)
        {
            return Frame(MessageMapping.RequestSpecificBlockdata, blockNumber);
        }

        /// <summary>
        /// The configuration data as read, with the 16 data bytes of each block written back at
        /// its place (block n at startIndex + 16 * (n - 1)), so the data kept for the next read
        /// holds the values sent.
        /// </summary>
        internal static byte[] SendComboBlockData(ConfigBlock[] blocks, byte[] configData, int length, int startIndex)
        {
            foreach (ConfigBlock block in blocks)
            {
                if (block != null)
                {
                    Array.Copy(block.BlockData, 1, configData, startIndex + 16 * (block.BlockNumber - 1), 16);
                }
            }
            return Frame(MessageMapping.SendComboBlockData, configData);
        }

        #endregion

        #region Disk analysis

        internal static byte[] MultiVolumeInfoRequest
        {
            get { return Frame(MessageMapping.MultiVolumeInfoRequest); }
        }

        internal static byte[] MultiVolumeMiniheaderBlockRequest(byte volumeNumber)
        {
            return Frame(MessageMapping.MultiVolumeMiniHeaderRequest, volumeNumber);
        }

        internal static byte[] SendDataBlock(long blockIndex)
        {
            return Frame(MessageMapping.SendDataBlock, Number(blockIndex, 4));
        }

        #endregion

        #region Video

        /// <summary>
        /// Stream type, camera, the port and IPv4 address where the stream is to be sent.
        /// </summary>
        internal static byte[] OpenVideoStream(byte streamType, byte cameraNumber, int port, string destinationIPAddress)
        {
            IPAddress address;
            byte[] ip = IPAddress.TryParse(destinationIPAddress ?? "", out address) ? address.GetAddressBytes() : new byte[4];
            return Frame(MessageMapping.OpenVideoStream, Join(new byte[] { streamType, cameraNumber }, Number(port, 2), ip));
        }

        /// <summary>
        /// closeAll 1 closes every stream; otherwise the stream with the ID.
        /// </summary>
        internal static byte[] CloseVideoStream(int closeAll, long streamID)
        {
            return Frame(MessageMapping.CloseVideoStream, Join(new byte[] { (byte)closeAll }, Number(streamID, 2)));
        }

        internal static byte[] VideoStreamControlMessage(long streamID, long searchTime, int command, int speed)
        {
            return Frame(MessageMapping.VideoStreamControlMessage,
                Join(Number(streamID, 2), new byte[] { (byte)command }, Number(speed, 2), Number(searchTime, 4)));
        }

        internal static byte[] ThrottleStreamMessage(long streamID, int direction)
        {
            return Frame(MessageMapping.VideoStreamControlMessage, Join(Number(streamID, 2), new byte[] { 0xFE, (byte)direction }));
        }

        internal static byte[] VideoStreamSourceSelectMessage(long streamID, byte cameraNumber, byte streamType)
        {
            return Frame(MessageMapping.VideoStreamSourceSelectMessage, Join(Number(streamID, 2), new byte[] { cameraNumber, streamType }));
        }

        /// <summary>
        /// Camera, PTZ command, speed and the command's parameter (a preset, tour or macro).
        /// </summary>
        internal static byte[] PTZGeneralMessage(VideoControlParameter ptz)
        {
            return Frame(MessageMapping.PTZGeneralMessages,
                new byte[] { (byte)ptz.CameraNumber, (byte)ptz.PTZCommand, (byte)ptz.Speed, (byte)ptz.Param1 });
        }

        #endregion
    }
}
