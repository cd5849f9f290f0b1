using System;
using System.Collections.Generic;
using BridaFen.PelvetroSDK2.API;
using BridaFen.PelvetroSDK2.Utilities;
using BridaFen.PelvetroSDK2.WRDevSoft.Parameters;

namespace BridaFen.PelvetroSDK2.WRDevSoft.Helpers
{
    /// <summary>
    /// Turns what the WaveletReader control delivers into the API's objects. Times are seconds since
    /// 1 Jan 1970; numbers are most significant byte first.
    /// </summary>
    internal static class ResponseUtility
    {
        /// <summary>
        /// The status block of Get_Status_Info: 0 response version, 1 record status, 2-5 record
        /// duration, 6-9 record time left (seconds), 10 play status, 11 connections, 12-13 software
        /// version, 14-17 disk capacity, 29-32 device time, 43-46 current alarms, 47-50 current video
        /// loss, 51-54 alarms and 55-58 video loss since the last poll (bit maps, last byte first),
        /// 59-74 the model name.
        /// </summary>
        internal static IDiagnostics ParseStatusData(byte[] statusData, string ipAddress)
        {
            Diagnostics diagnostics = new Diagnostics();
            diagnostics.IPAddress = ipAddress;
            diagnostics.ResponseVersion = statusData[0];
            diagnostics.RecordStatus = statusData[1] != 0;
            diagnostics.RecordDuration = TimeSpan.FromSeconds(Utility.ConvertBytesToLong(statusData, 2, 4)).ToString();
            diagnostics.RecordTimeLeft = TimeSpan.FromSeconds(Utility.ConvertBytesToLong(statusData, 6, 4)).ToString();
            diagnostics.PlayStatus = statusData[10] != 0;
            diagnostics.NoOfConnections = statusData[11];
            diagnostics.SWVersion = statusData[12] + "." + statusData[13];
            diagnostics.DiskCapacity = (int)Utility.ConvertBytesToLong(statusData, 14, 4);
            diagnostics.CurrentTime = ByteOperationsUtil.ConvertLongToDateTime(Utility.ConvertBytesToLong(statusData, 29, 4)).ToString();
            diagnostics.CurrentAlarmMap = GetMap(statusData, 43);
            diagnostics.CurrentVideoLossMap = GetMap(statusData, 47);
            diagnostics.HistoryAlarmMap = GetMap(statusData, 51);
            diagnostics.HistoryVideoLossMap = GetMap(statusData, 55);
            diagnostics.ModelName = System.Text.Encoding.ASCII.GetString(statusData, 59, 16).TrimEnd('\0');
            return diagnostics;
        }

        private static string GetMap(byte[] statusData, int offset)
        {
            byte[] data = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                data[3 - i] = statusData[offset + i];
            }
            return ByteOperationsUtil.GetSetBitsString(data);
        }

        /// <summary>
        /// One record a string: "start;end;cameras;clip index;field index;flag;text", cameras
        /// separated by commas. itemIndex is set to the number of records read.
        /// </summary>
        internal static ISearchResult[] ParseSearchResultRawStrings(string[] rawData, ref int itemIndex)
        {
            ISearchResult[] results = new ISearchResult[rawData.Length];
            for (itemIndex = 0; itemIndex < rawData.Length; itemIndex++)
            {
                string[] fields = rawData[itemIndex].Split(';');
                results[itemIndex] = new SearchResult(ByteOperationsUtil.ConvertLongToDateTime(long.Parse(fields[0])),
                    ByteOperationsUtil.ConvertLongToDateTime(long.Parse(fields[1])),
                    Array.ConvertAll(fields[2].Split(','), int.Parse), long.Parse(fields[3]), byte.Parse(fields[4]),
                    (SearchFlag)int.Parse(fields[5]), fields[6]);
            }
            return results;
        }

        internal static IDeviceStorageSummary ParseVolumeInformation(WRControlDev.Volume_Info[] volumeInfo)
        {
            DeviceStorageSummary summary = new DeviceStorageSummary();
            List<IVolumeSummary> volumes = new List<IVolumeSummary>();
            foreach (WRControlDev.Volume_Info info in volumeInfo)
            {
                VolumeSummary volume = new VolumeSummary();
                volume.VolumeNumber = info.Volume_Number;
                volume.OldestDateTimeStamp = ByteOperationsUtil.ConvertLongToDateTime(info.OldestTime);
                volume.MostRecentDateTimeStamp = ByteOperationsUtil.ConvertLongToDateTime(info.RecentTime);
                volume.VideoBlocks = info.NumberOfVideoBlocks;
                summary.TotalVideoBlocks += info.NumberOfVideoBlocks;
                volumes.Add(volume);
            }
            summary.TotalVolumes = volumes.Count;
            summary.Volumes = volumes;
            return summary;
        }

        /// <summary>
        /// One clip header a miniheader; flag bits: 0 alarm, 1 motion, 2 video loss, 3 protected.
        /// </summary>
        internal static List<IClipHeader> ParseDiskAnalysisResult(WRControlDev.MINIHEADER_DATA[] headerData)
        {
            List<IClipHeader> headers = new List<IClipHeader>();
            foreach (WRControlDev.MINIHEADER_DATA data in headerData)
            {
                TeltaLin.Parameters.ClipHeader header = new TeltaLin.Parameters.ClipHeader();
                header.Sessiontime = ByteOperationsUtil.ConvertLongToDateTime(data.SessionTime);
                header.StartTime = ByteOperationsUtil.ConvertLongToDateTime(data.StartTime);
                header.EndTime = ByteOperationsUtil.ConvertLongToDateTime(data.EndTime);
                header.ClipIndex = data.Index;
                header.CameraNumber = data.Camera;
                header.VSRAlarm = (data.Flags & 1) != 0;
                header.VSRMotion = (data.Flags & 2) != 0;
                header.VideoLoss = (data.Flags & 4) != 0;
                header.ProtectedFlag = (data.Flags & 8) != 0;
                headers.Add(header);
            }
            return headers;
        }
    }
}
