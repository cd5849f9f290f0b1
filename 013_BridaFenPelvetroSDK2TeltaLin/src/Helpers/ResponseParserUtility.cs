/*
 * Turns raw byte replies from the recorder units into SDK result objects: snapshot images,
 * diagnostics, advanced status, connect results, volume summaries, search results, clip headers,
 * log data, configuration text and asynchronous alarm, video-loss, motion and disk-full events.
 * Each parser reads fields at fixed byte offsets, often picking the layout from a version byte or
 * from the DeviceType of the unit. The class keeps no state of its own; the only shared state is
 * the DeviceConnection passed in. ParseConfigBlockData stores raw bytes and 16-byte blocks on it
 * before ParseConfigData builds the configuration from them, and ParseAsynchronousEventData raises
 * events through it. ParseSnapShotData and ParseAsynchronousEventData swallow every exception,
 * while the volume and clip-header parsers wrap failures in a new Exception.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.Xml;

using BridaFen.PelvetroSDK2.API;
using BridaFen.PelvetroSDK2.TeltaLin.Parameters;
using BridaFen.PelvetroSDK2.TeltaLin.Messages;
using BridaFen.PelvetroSDK2.Utilities;
using BridaFen.PelvetroSDK2.Utilities.Logging;
using BridaFen.PelvetroSDK2.Utilities.Data;
using BridaFen.PelvetroSDK2.Utilities.DeviceConfig;
using BridaFen.PelvetroSDK2.Utilities.Exceptions.PelvetroSuiteExceptions;
using BridaFen.PelvetroSDK2.GenericConfigParser;
using BridaFen.PelvetroSDK2.TeltaLin.Implementation;


namespace BridaFen.PelvetroSDK2.TeltaLin.Helpers
{
    /// <summary>
    /// Static holder for the response parsers; it has no fields, so each call depends only on its
    /// arguments and on the DeviceConnection it is given.
    /// </summary>
    static class ResponseParserUtility
    {

        /// <summary>
        /// Reads a count byte at data[0], then that many records, each being a camera byte, a
        /// 4-byte length read by Utility.ConvertBytesToLong and that many image bytes. With camera
        /// set it returns the record whose camera byte equals cameraNumber - 1; otherwise it
        /// returns the last record. Example: data = [2, 0, len 3, a b c, 1, len 2, d e] and
        /// cameraNumber 2: the first record has camera 0, so j jumps from 2 to 9; the second has
        /// camera 1, so bytes 14..15 (d, e) are returned.
        /// </summary>
        internal static byte[] ParseSnapShotData(byte[] data, int cameraNumber, bool camera)
        {
            byte[] image = null;
            // j is the read cursor; it starts at 1 because data[0] holds the record count.
            int j = 1;
            try
            {
                if (camera)
                {
                    // The loop runs data[0] times, so a count of zero skips it and the method
                    // returns null.
                    for (int i = 0; i <= data[0] - 1; i++)
                    {
                        byte cn = data[j]; j++;
                        long len = Utility.ConvertBytesToLong(data, j, 4);
                        // The camera byte in the reply is zero-based, while cameraNumber is
                        // one-based.
                        if (cn == cameraNumber - 1)
                        {
                            image = new byte[len]; j = j + 4;
                            Array.Copy(data, j, image, 0, (long)len); j = j + (int)len;
                            break;
                        }
                        else
                        {
                            // Skips the 4 length bytes and the image bytes of a record that
                            // belongs to another camera.
                            j = j + (int)len + 4;
                        }
                    }
                   
                }
                else
                {
                    // No camera filter here: each record overwrites image, so only the last one
                    // survives.
                    for (int i = 0; i <= data[0] - 1; i++)
                    {
                        byte cn = data[j]; j++;
                        long len = Utility.ConvertBytesToLong(data, j, 4);
                        image = new byte[len]; j = j + 4;
                        Array.Copy(data, j, image, 0, (long)len); j = j + (int)len;
                    }
                }
            }
            catch { }
            // Null comes back when no record matched, when the count is zero, or when an exception
            // was thrown before image was assigned.
            return image;
        }

        /// <summary>
        /// Builds a Diagnostics object from a status reply whose first byte selects the layout:
        /// 0x84 and 0x83 place the same fields at different offsets, and any other value fills
        /// neither block. The IP address comes from the caller, not from the bytes.
        /// </summary>
        internal static Diagnostics ParseStatusData(byte[] byteArr, string ipAddress, DeviceType deviceType)
        {
            Diagnostics diag = new Diagnostics();
            // arr is a 50-byte scratch buffer shared by every field. Each CopyArrayRev or
            // CopyArray call overwrites its leading bytes, and BitConverter.ToInt32 then reads
            // arr[0..3].
            byte[] arr = new byte[50];
            int secs;
            DateTime dt;
            ASCIIEncoding asc = new ASCIIEncoding();

            diag.ResponseVersion = Convert.ToInt32(byteArr[0]);

            // In the 0x84 layout, byte 1 is the record flag, bytes 2..5, 6..9, 11..14, 15..18,
            // 19..22 and 23..26 are 4-byte values, and byte 10 is the archive flag.
            if (diag.ResponseVersion == 0x84)
            {
                diag.RecordStatus = Convert.ToBoolean(byteArr[1]);
                // Each CopyArrayRev call names a field by its last and first byte index, here
                // bytes 2..5, before the integer is taken from arr.
                Utility.CopyArrayRev(arr, byteArr, 5, 2);
                diag.RecordDuration = Utility.ConvertToHMS(BitConverter.ToInt32(arr, 0));
                Utility.CopyArrayRev(arr, byteArr, 9, 6);
                diag.RecordTimeLeft = Utility.ConvertToHMS(BitConverter.ToInt32(arr, 0));
                diag.ArchiveStatus = Convert.ToBoolean(byteArr[10]);
                Utility.CopyArrayRev(arr, byteArr, 14, 11);
                diag.ArchiveDuration = BitConverter.ToInt32(arr, 0);
                Utility.CopyArrayRev(arr, byteArr, 18, 15);
                diag.ArchiveTimeLeft = BitConverter.ToInt32(arr, 0);
                Utility.CopyArrayRev(arr, byteArr, 22, 19);

                // tempsec, the current-time value, is kept because PowerOnDuration is derived from
                // it for some unit types.
                int tempsec = BitConverter.ToInt32(arr, 0);
                dt = Utility.DateAddCustom(tempsec);
                diag.CurrentTime = dt.ToString();

                Utility.CopyArrayRev(arr, byteArr, 26, 23);
                secs = BitConverter.ToInt32(arr, 0);

                // These six unit types report the power-on value itself in bytes 23..26. Every
                // other type (for example SGATE_NVR or MobilePro) reports a value that is
                // subtracted from tempsec: with tempsec 1000 and secs 400, ConvertToHMS receives
                // 600.
                if (deviceType == DeviceType.SGATE_DVR || deviceType == DeviceType.sDVR_JPEG ||
                    deviceType == DeviceType.SGATE_ARCHIVE || deviceType == DeviceType.s8216_JPEG ||
                    deviceType == DeviceType.s8216_H264 ||deviceType == DeviceType.sDVR_H264)
                {
                    diag.PowerOnDuration = Utility.ConvertToHMS(secs);
                }
                else
                {
                    diag.PowerOnDuration = Utility.ConvertToHMS((tempsec - secs));
                }

                // The version is formed as "major.minor" from two bytes; bytes 3 and 12 give
                // "3.12".
                diag.SWVersion = byteArr[27].ToString() + "." + byteArr[28].ToString();

                // Bytes 29..30 are not read; the disk capacity occupies bytes 31..34.
                Utility.CopyArrayRev(arr, byteArr, 34, 31);
                diag.DiskCapacity = BitConverter.ToInt32(arr, 0);

                Utility.CopyArrayRev(arr, byteArr, 38, 35);
                diag.CurrentAlarmMap = Utility.CreateDisplayString(BitConverter.ToInt32(arr, 0));

                Utility.CopyArrayRev(arr, byteArr, 42, 39);
                diag.CurrentVideoLossMap = Utility.CreateDisplayString(BitConverter.ToInt32(arr, 0));

                Utility.CopyArrayRev(arr, byteArr, 46, 43);
                diag.HistoryAlarmMap = Utility.CreateDisplayString(BitConverter.ToInt32(arr, 0));

                Utility.CopyArrayRev(arr, byteArr, 50, 47);
                diag.HistoryVideoLossMap = Utility.CreateDisplayString(BitConverter.ToInt32(arr, 0));

                diag.PlayStatus = Convert.ToBoolean(byteArr[51]);

                // The model name is copied from bytes 52..71 and the serial number from bytes
                // 72..91. GetString decodes the whole 50-byte buffer, so trailing characters are
                // cut later by Trim and by the NUL check at the end.
                Utility.CopyArray(arr, byteArr, 52, 71);
                diag.IPAddress = ipAddress;
                diag.ModelName = asc.GetString(arr).Trim();

                Utility.CopyArray(arr, byteArr, 72, 91);
                diag.SerialNumber = asc.GetString(arr).Trim();
                // The MAC address is the six bytes 92..97, each formatted by Utility.GetMacAddr
                // and joined with "-".
                diag.MACAddress = Utility.GetMacAddr(byteArr, 92) + "-" + Utility.GetMacAddr(byteArr, 93) + "-" + Utility.GetMacAddr(byteArr, 94) +
                                    "-" + Utility.GetMacAddr(byteArr, 95) + "-" + Utility.GetMacAddr(byteArr, 96) + "-" + Utility.GetMacAddr(byteArr, 97);
                // Only the 0x84 layout carries a channel count (byte 99); the connection count
                // sits at byte 104.
                diag.NoOfConnections = byteArr[104];
                diag.ChannelCount = byteArr[99];
            }
            else if (diag.ResponseVersion == 0x83)
            {

                // The 0x83 layout starts its fields at byte 11 rather than byte 1, so most offsets
                // are about ten higher than in the 0x84 block above.
                diag.RecordStatus = Convert.ToBoolean(byteArr[11]);
                Utility.CopyArrayRev(arr, byteArr, 15, 12);
                diag.RecordDuration = Utility.ConvertToHMS(BitConverter.ToInt32(arr, 0));
                Utility.CopyArrayRev(arr, byteArr, 19, 16);
                diag.RecordTimeLeft = Utility.ConvertToHMS(BitConverter.ToInt32(arr, 0));
                diag.ArchiveStatus = Convert.ToBoolean(byteArr[20]);
                Utility.CopyArrayRev(arr, byteArr, 24, 21);
                diag.ArchiveDuration = BitConverter.ToInt32(arr, 0);
                Utility.CopyArrayRev(arr, byteArr, 28, 25);
                diag.ArchiveTimeLeft = BitConverter.ToInt32(arr, 0);
                // Bytes 29..32 hold the current time. In this layout the power-on value in bytes
                // 33..36 is used directly, with no subtraction and no unit-type check.
                Utility.CopyArrayRev(arr, byteArr, 32, 29);

                secs = BitConverter.ToInt32(arr, 0);
                dt = Utility.DateAddCustom(secs);
                diag.CurrentTime = dt.ToString();

                Utility.CopyArrayRev(arr, byteArr, 36, 33);
                secs = BitConverter.ToInt32(arr, 0);
                diag.PowerOnDuration = Utility.ConvertToHMS(BitConverter.ToInt32(arr, 0));
                diag.SWVersion = byteArr[39].ToString() + "." + byteArr[40].ToString();

                // Disk capacity is only two bytes here (41..42), read as Int16, whereas the 0x84
                // layout uses four.
                Utility.CopyArrayRev(arr, byteArr, 42, 41);
                diag.DiskCapacity = BitConverter.ToInt16(arr, 0);

                Utility.CopyArrayRev(arr, byteArr, 46, 43);
                diag.CurrentAlarmMap = Utility.CreateDisplayString(BitConverter.ToInt32(arr, 0));

                Utility.CopyArrayRev(arr, byteArr, 50, 47);
                diag.CurrentVideoLossMap = Utility.CreateDisplayString(BitConverter.ToInt32(arr, 0));

                Utility.CopyArrayRev(arr, byteArr, 54, 51);
                diag.HistoryAlarmMap = Utility.CreateDisplayString(BitConverter.ToInt32(arr, 0));

                Utility.CopyArrayRev(arr, byteArr, 58, 55);
                diag.HistoryVideoLossMap = Utility.CreateDisplayString(BitConverter.ToInt32(arr, 0));

                diag.PlayStatus = Convert.ToBoolean(byteArr[59]);

                Utility.CopyArray(arr, byteArr, 60, 79);
                diag.ModelName = asc.GetString(arr).Trim();

                Utility.CopyArray(arr, byteArr, 80, 99);
                diag.SerialNumber = asc.GetString(arr).Trim();
                // The MAC address comes from bytes 100..105 and the connection count from byte
                // 107; ChannelCount is not set for 0x83.
                diag.MACAddress = Utility.GetMacAddr(byteArr, 100) + "-" + Utility.GetMacAddr(byteArr, 101) +
                                  "-" + Utility.GetMacAddr(byteArr, 102) + "-" + Utility.GetMacAddr(byteArr, 103) +
                                  "-" + Utility.GetMacAddr(byteArr, 104) + "-" + Utility.GetMacAddr(byteArr, 105);
                diag.NoOfConnections = byteArr[107];

            }

            // Replies longer than 151 bytes carry one extra character at byte 151, which is
            // appended to the version: "3.12" becomes "3.12b" when that byte is 0x62.
            if (byteArr.Length > 151)
                diag.SWVersion = diag.SWVersion + Convert.ToChar(byteArr[151]);

            // Trim does not remove NUL characters, so the model name is cut at the first "\0" left
            // by the fixed-width buffer.
            if (diag.ModelName.Contains("\0"))
                diag.ModelName = diag.ModelName.Substring(0, diag.ModelName.IndexOf("\0"));

            return diag;
        }

        /// <summary>
        /// Decodes the advanced status reply at fixed offsets: 12 system health, 13 system
        /// temperature, 14.. disk temperatures, 18.. disk health, 22.. fan status, 27..28 days
        /// stored, 29..32 DHCP expiry, 33 DDNS status, and, in longer replies, 34..45 the DDNS date
        /// and record times.
        /// </summary>
        internal static AdvancedDignostics ParseAdvancedStatusData(byte[] data, DeviceType type)
        {
            AdvancedDignostics advanced = new AdvancedDignostics();
            // MobilePro units report 2 disks and 4 fans; every other type reports 4 disks and 5
            // fans. The arrays below are sized to match, so the loops fill each slot.
            int disk = 4;
            int fan = 5;

            if (type == DeviceType.MobilePro)
            {
                disk = 2;
                fan = 4;
            }

            // Health code 0 maps to "Normal" and 1 to "Failed"; any other value leaves an empty
            // string.
            byte sysInfo = data[12];

            switch (sysInfo)
            {
                case 0:
                    advanced.SystemHealth = "Normal";
                    break;
                case 1:
                    advanced.SystemHealth = "Failed";
                    break;
                default:
                    advanced.SystemHealth = String.Empty;
                    break;
            }

            // The raw byte is shown as degrees, so 42 becomes "42 C".
            advanced.SystemTemperature = data[13] + " C";

            if (type == DeviceType.MobilePro)
                advanced.DiskTemperatures = new string[] { "", "" };
            else
                advanced.DiskTemperatures = new string[] { "", "", "", "" };

            // The disk temperatures start at byte 14 whatever the disk count, so a MobilePro reads
            // bytes 14 and 15.
            for (int x = 0; x <= disk - 1; x++)
            {
                advanced.DiskTemperatures[x] = data[14 + x] + " C";
            }

            byte disk1;
            if (type == DeviceType.MobilePro)
                advanced.DiskHealth = new string[] { "", "" };
            else
                advanced.DiskHealth = new string[] { "", "", "", "" };
            for (int x = 0; x <= disk - 1; x++)
            {
                // Disk health codes start at byte 18. Code 3 means no drive, so the temperature
                // already stored for that slot is blanked as well.
                disk1 = data[18 + x];
                switch (disk1)
                {
                    case 0:
                        advanced.DiskHealth[x] = "Normal";
                        break;
                    case 1:
                        advanced.DiskHealth[x] = "Unhealth";
                        break;
                    case 2:
                        advanced.DiskHealth[x] = "Failed";
                        break;
                    case 3:
                        advanced.DiskHealth[x] = "NO-HDD";
                        advanced.DiskTemperatures[x] = "";
                        break;
                    default:
                        advanced.DiskHealth[x] = "";
                        break;
                }
            }

            if (type == DeviceType.MobilePro)
                advanced.FanStatus = new string[] { "", "", "", "" };
            else
                advanced.FanStatus = new string[] { "", "", "", "", "" };

            byte fan1;
            for (int x = 0; x <= fan - 1; x++)
            {
                // Fan codes start at byte 22: bytes 22..25 for MobilePro, 22..26 for other units.
                fan1 = data[22 + x];
                switch (fan1)
                {
                    case 0:
                        advanced.FanStatus[x] = "Normal";
                        break;
                    case 1:
                        advanced.FanStatus[x] = "Failed";
                        break;
                    default:
                        advanced.FanStatus[x] = "";
                        break;
                }
            }

            // The bytes are swapped before BitConverter.ToInt16, so on a little-endian host
            // data[27] is the high byte: 0x01 followed by 0x2C gives 300 days.
            byte[] b1 = new byte[] { data[28], data[27] };
            advanced.NoOfDaysStored = BitConverter.ToInt16(b1, 0);

            // Four zero bytes mean no DHCP lease date, and the text "None" is used instead of a
            // converted time.
            if (data[29] == 0 & data[30] == 0 & data[31] == 0 & data[32] == 0)
            {
                advanced.DHCPExpirationDate = "None";
            }
            else
            {
                // The reversed order turns bytes 29..32 into a big-endian integer on a
                // little-endian host before Utility.DateAddCustom converts it.
                byte[] time1 = new byte[] { data[32], data[31], data[30], data[29] };
                DateTime dt11 = Utility.DateAddCustom(BitConverter.ToInt32(time1, 0));
                advanced.DHCPExpirationDate = dt11.ToString();
            }
            // DDNS status 0 is "Success", 1 "Failed" and 2 "None"; any other value gives an empty
            // string.
            switch (data[33])
            {
                case 0x00:
                    advanced.DDNSUpdateStatus = "Success";
                    break;
                case 0x01:
                    advanced.DDNSUpdateStatus = "Failed";
                    break;
                case 0x02:
                    advanced.DDNSUpdateStatus = "None";
                    break;
                default:
                    advanced.DDNSUpdateStatus = "";
                    break;
            }
            // The DDNS date and record times are only parsed when the reply is longer than 43
            // bytes; shorter replies leave those properties at their defaults.
            if (data.Length > 43)
            {
                if (data[34] == 0 & data[35] == 0 & data[36] == 0 & data[37] == 0)
                {
                    advanced.DDNSUpdateDate = "None";
                }
                else
                {
                    byte[] time2 = new byte[] { data[37], data[36], data[35], data[34] };
                    DateTime dt12 = Utility.DateAddCustom(BitConverter.ToInt32(time2, 0));
                    advanced.DDNSUpdateDate = dt12.ToString();
                }

                // Unlike the DHCP and DDNS dates there is no all-zero check here, so zero bytes go
                // through DateAddCustom like any other value.
                byte[] time3 = new byte[] { data[41], data[40], data[39], data[38] };
                DateTime dt21 = Utility.DateAddCustom(BitConverter.ToInt32(time3, 0));
                advanced.RecordStartTime = dt21.ToString();

                byte[] time4 = new byte[] { data[45], data[44], data[43], data[42] };
                DateTime dt22 = Utility.DateAddCustom(BitConverter.ToInt32(time4, 0));
                advanced.RecordEndTime = dt22.ToString();

            }

            return advanced;
        }

        //Parsing Connect Response
        internal static ConnectResponse ParseConnectStatusBytes(byte[] data)
        {
            // Reads a connect reply in which data[3] is the unit type code (128..137) and data[0]
            // is the status byte.
            ConnectResponse result = new ConnectResponse();
            // The reply must be exactly four bytes (upper bound 3) and carry a known code range,
            // or Fail is recorded. The status-byte check below can still replace Fail with
            // LoadError or NotReady.
            if ((data.GetUpperBound(0) != 3) || (data[3] < 128 || data[3] > 137))
            {
                result.ConnectStatus = ConnectResponseType.Fail;
            }
          
            // Maps the type code to a DeviceType, for example 135 to MobilePro. Code 132 and any
            // value outside the table give DeviceType.None.
            if (data[3] == 128)
            {
                result.UnitType = DeviceType.sDVR_JPEG;
            }
            else if (data[3] == 129)
            {
                result.UnitType = DeviceType.SGATE_ARCHIVE;
            }
            else if (data[3] == 130)
            {
                result.UnitType = DeviceType.s8216_JPEG;
            }
            else if (data[3] == 131)
            {
                result.UnitType = DeviceType.sDVR_H264;
            }
            else if (data[3] == 133)
            {
                result.UnitType = DeviceType.SGATE_NVR;
            }
            else if (data[3] == 134)
            {
                result.UnitType = DeviceType.SGATE_DVR;
            }
            else if (data[3] == 135)
            {
                result.UnitType = DeviceType.MobilePro;
            }
            else if (data[3] == 136)
            {
                result.UnitType = DeviceType.s8216_H264;
            }
            else if (data[3] == 137)
            {
                result.UnitType = DeviceType.s9000D;
            }
            else
            {
                result.UnitType = DeviceType.None;
            }

            // A status byte of 0x01 keeps whatever ConnectStatus already holds, 0x02 means
            // LoadError, and any other value means NotReady.
            if (data[0] != 0x01)
            {
                if (data[0] == 0x02)
                {
                    result.ConnectStatus = ConnectResponseType.LoadError;
                }
                else
                {
                    result.ConnectStatus = ConnectResponseType.NotReady;
                }
            }

            return result;
        }

        // Parsing DiskAnalysis response
        internal static DiskAnalysisResponse<IDeviceStorageSummary> ParseVolumeInfoData
           (byte[] data, ProtocolMessageMap map, DeviceConnection connection)
        {
            // Any failure while building the summary is rethrown wrapped with the "LoadVolumeInfo:
            // " message.
            try
            {
                DeviceStorageSummary deviceStorageSummary = new DeviceStorageSummary();
                // Each volume takes 12 bytes: video blocks, oldest time and newest time, 4 bytes
                // each. Integer division drops the trailing byte, so a 37-byte reply gives 3
                // volumes.
                int cnt = (data.Length - 1) / 12;
                deviceStorageSummary.TotalVolumes = (int)cnt;
                deviceStorageSummary.Format = VideoType.Analog;
                VolumeSummary[] volumeSummaryColl = null;
                // Only 1..64 volumes are parsed. Zero, or more than 64, produces one placeholder
                // volume, while TotalVolumes keeps the computed count.
                if (cnt > 0 & cnt < 65)
                {
                    volumeSummaryColl = new VolumeSummary[cnt];
                    for (int i = 0; i <= cnt - 1; i++)
                    {
                        volumeSummaryColl[i] = new VolumeSummary();
                        volumeSummaryColl[i].VolumeNumber = i;
                        volumeSummaryColl[i].VideoBlocks = Utility.ConvertBytesToLong(data, i * 12, 4);
                        long oldest = Utility.ConvertBytesToLong(data, i * 12 + 4, 4);
                        long newest = Utility.ConvertBytesToLong(data, i * 12 + 8, 4);
                        // A time range is reported only when both the oldest and the newest values
                        // are nonzero; otherwise the timestamps are left unset.
                        if (oldest > 0 && newest > 0)
                        {
                            volumeSummaryColl[i].IsTimeRangeAvailable = true;
                            volumeSummaryColl[i].MostRecentDateTimeStamp = Utility.DateAddCustom(newest);
                            volumeSummaryColl[i].OldestDateTimeStamp = Utility.DateAddCustom(oldest);
                        }
                        // The device total is the sum of the block counts of all parsed volumes;
                        // the placeholder path adds nothing.
                        deviceStorageSummary.TotalVideoBlocks = deviceStorageSummary.TotalVideoBlocks + volumeSummaryColl[i].VideoBlocks;
                    }
                }
                else
                {
                    cnt = 1;
                    volumeSummaryColl = new VolumeSummary[cnt];
                    volumeSummaryColl[0] = new VolumeSummary();
                    volumeSummaryColl[0].IsTimeRangeAvailable = false;
                    volumeSummaryColl[0].VolumeNumber = 0;
                }
                deviceStorageSummary.Volumes = volumeSummaryColl;
                // The summary is wrapped by Utility.ConstructDiskAnalysisResponseMapping with the
                // message map and connection, and then tagged as a VOLUME_INFO event.
                DiskAnalysisResponse<IDeviceStorageSummary> response = Utility.
                    ConstructDiskAnalysisResponseMapping<IDeviceStorageSummary>(
                    new DiskAnalysisResponse<IDeviceStorageSummary>(), deviceStorageSummary, map, connection);
                response.EventType = DiskAnalysisEventType.VOLUME_INFO;
                return response;
            }
            catch (Exception ex)
            {
                throw new Exception("LoadVolumeInfo: ", ex);
            }
        }

        // Search Result Parser
        internal static SearchResult[] ParseSearchResult(byte[] data)
        {
            // Parses search results. data[0] is the record count and record i starts at i *
            // EventStructureLength + 2. From that start r: key-frame map r..r+3, type r+4, flag
            // r+5, camera map r+6..r+9, process time r+10, snapshot time r+14, ID length
            // r+18..r+19, ID text from r+20.
            SearchResult[] searchResults = null;
            int[] cameraMap = new int[1];
            List<int> propCamNumber = new List<int>();
            byte totalSearchSessions = 0;
            int offset = 0;
            int[] camList;
            // An empty array leaves the count at 0, so the else branch returns an empty array
            // rather than reading data[0].
            if (data != null && data.Length != 0) { totalSearchSessions = data[0]; }
            long keyFrameMap;
            byte type = 0;

            // A null reply yields a single placeholder result dated 1 January 1960 with camera 0
            // and the Search_No_Events flag.
            if (data == null)
            {
                searchResults = new SearchResult[1];
                cameraMap[0] = 0;
                searchResults[0] = new SearchResult(new DateTime(1960, 1, 1), new DateTime(1960, 1, 1),
                    cameraMap, SearchFlag.Search_No_Events, string.Empty, 0, 0);
            }
            else
            {
                searchResults = new SearchResult[totalSearchSessions];

                for (int i = 0; i <= totalSearchSessions - 1; i++)
                {
                    keyFrameMap = Utility.ConvertBytesToLong(data, i * GenericConstants.EventStructureLength + 2, 4);
                    type = data[i * GenericConstants.EventStructureLength + 2 + 4];
                    byte seType = data[i * GenericConstants.EventStructureLength + 2 + 5];
                    SearchFlag flag;

                    // Flag values 0, 1 and 2 map to No_Events, No_Protected and Protected; any
                    // other value is treated as Search_Finished.
                    if (seType == 0) { flag = SearchFlag.Search_No_Events; }
                    else if (seType == 1) { flag = SearchFlag.Search_No_Protected; }
                    else if (seType == 2) { flag = SearchFlag.Search_Protected; }
                    else { flag = SearchFlag.Search_Finished; }

                    long cameraMap1 = Utility.ConvertBytesToLong(data, i * GenericConstants.EventStructureLength + 2 + 6, 4);
                    // GetBytes gives 8 bytes, so the BitArray holds 64 bits. The loop keeps only
                    // the lowest set bit, made one-based, so each result names at most one camera:
                    // a map of 12 (bits 2 and 3) gives camera 3, and a map of 0 gives an empty
                    // list.
                    BitArray bitarray = new BitArray(BitConverter.GetBytes(cameraMap1));
                    propCamNumber.Clear();
                    for (int j = 0; j <= bitarray.Count - 1; j++)
                    {
                        if (bitarray[j] == true)
                        {
                            propCamNumber.Add(j + 1);
                            break;
                        }
                    }

                    camList = new int[propCamNumber.Count];
                    for (int l = 0; l < propCamNumber.Count; l++)
                    {
                        camList[l] = propCamNumber[l];
                    }

                    long processDate = Utility.ConvertBytesToLong(data, i * GenericConstants.EventStructureLength + 2 + 10 + offset, 4);
                    long snapShotDate = Utility.ConvertBytesToLong(data, i * GenericConstants.EventStructureLength + 2 + 14 + offset, 4);

                    DateTime tempProcTime = Utility.DateAddCustom(processDate);
                    DateTime temSnapTime = Utility.DateAddCustom(snapShotDate);

                    // The ID length is read from the 2-byte field, and Utility.ExtractString takes
                    // that many bytes starting at r+20.
                    string uID = Utility.ExtractString(data, 2 + i * GenericConstants.EventStructureLength
                        + 20 + offset,
                        (int)Utility.ConvertBytesToLong(data, 2 + i * GenericConstants.EventStructureLength + 18
                        + offset, 2));

                    searchResults[i] = new SearchResult(tempProcTime, temSnapTime, camList, flag, uID, keyFrameMap, type);

                }
            }
            return searchResults;
        }


        // Clip Header Parser
        internal static DiskAnalysisResponse<List<IClipHeader>> ProcessClipHeader(byte[] clipHeaders, ProtocolMessageMap map, DeviceConnection connection)
        {
            // Splits the buffer into 32-byte clip records and decodes each with FillClipHeader,
            // using the connection's unit type. An empty buffer gives an empty list.
            List<IClipHeader> clips = new List<IClipHeader>();
            try
            {
                if (clipHeaders.Length != 0)
                {
                    // The index steps by 32, so each record starts at a multiple of 32.
                    for (int CurrentIndex = 0; CurrentIndex <= clipHeaders.Length - 1; CurrentIndex = CurrentIndex + 32)
                    {
                        clips.Add(FillClipHeader(clipHeaders, CurrentIndex, connection.UnitType));
                    }
                }
            }
            catch (Exception e)
            {
                // An exception from any record is logged and rethrown wrapped, so one bad record
                // fails the whole list instead of shortening it.
                Utility.Logging.Add(VerboseLevel.CRITICAL, e, "Error in processing Clip Header @ ResponseParserUtility");
                throw new Exception("Error in process mini header", e);
            }
            // The response is built outside the try, so it is only reached once every record has
            // been parsed.
            DiskAnalysisResponse<List<IClipHeader>> response = Utility.
                ConstructDiskAnalysisResponseMapping<List<IClipHeader>>(
                new DiskAnalysisResponse<List<IClipHeader>>(), clips, map, connection);
            return response;
        }

        // Method to Parse Clip Header Buffer
        private static ClipHeader FillClipHeader(byte[] Arr, int Offset, DeviceType unitType)
        {
            // Decodes one 32-byte clip record at Offset: 0..3 session time, 4..7 start, 8..11 end,
            // 14..17 clip index, 18..19 camera number, size and flags, 20..23 epoch, 24 motion and
            // protection flags, 25..27 video-loss bits, 28..31 I-frame map. Bytes 12..13 are not
            // read.
            ClipHeader clipHeader = new ClipHeader();
            BitArray vidLoss;
            try
            {
                clipHeader.Sessiontime = Utility.DateAddCustom(Utility.ConvertBytesToLong(Arr, Offset, 4));
                clipHeader.StartTime = Utility.DateAddCustom(Utility.ConvertBytesToLong(Arr, Offset + 4, 4));
                clipHeader.EndTime = Utility.DateAddCustom(Utility.ConvertBytesToLong(Arr, Offset + 8, 4));
                clipHeader.ClipIndex = Utility.ConvertBytesToLong(Arr, Offset + 14, 4);
                // The size is the low six bits of byte 19 times 64: 0x45 & 0x3F = 5 gives 320 KB,
                // and the 0x40 bit of the same byte sets IsPal.
                clipHeader.SizeinKB = Convert.ToInt32(Arr[Offset + 19] & 0x3F) * 64;
                // The camera number is the top five bits of byte 18 (0..31). For 0xA5, 0xA0 / 8 =
                // 20, and the low bits 0x04 and 0x01 also set VSRAlarm and VSRActivity.
                clipHeader.CameraNumber = Convert.ToByte((Arr[Offset + 18] & 0xF8) / 8);
                clipHeader.Epoch = Utility.ConvertBytesToLong(Arr, Offset + 20, 4);

                // Each flag is isolated with a mask; dividing by the mask value only scales the
                // result to 0 or 1, and any nonzero result sets the flag.
                if (((Arr[Offset + 18] & 0x04) / 4) != 0)
                    clipHeader.VSRAlarm = true;
                else
                    clipHeader.VSRAlarm = false;

                if (((Arr[Offset + 18] & 0x02) / 2) != 0)
                    clipHeader.VSREvent = true;
                else
                    clipHeader.VSREvent = false;

                if (((Arr[Offset + 18] & 0x01)) != 0)
                    clipHeader.VSRActivity = true;
                else
                    clipHeader.VSRActivity = false;

                if (((Arr[Offset + 19] & 0x80) / 128) != 0)
                    clipHeader.VSRText = true;
                else
                    clipHeader.VSRText = false;

                if (((Arr[Offset + 19] & 0x40) / 64) != 0)
                    clipHeader.IsPal = true;
                else
                    clipHeader.IsPal = false;

                // Byte 24 carries motion in bit 3 and the protected marker in bit 7.
                if (((Arr[Offset + 24] & 0x08) / 8) != 0)
                    clipHeader.VSRMotion = true;
                else
                    clipHeader.VSRMotion = false;

                if (((Arr[Offset + 24] & 0x80) / 128) != 0)
                    clipHeader.ProtectedFlag = true;
                else
                    clipHeader.ProtectedFlag = false;

                vidLoss = null;
                // For SGATE_NVR and MobilePro, cameras 0..15 use a 16-bit map whose bits 0..7 come
                // from byte 26 and 8..15 from byte 25, so camera 9 reads bit 1 of byte 25. Cameras
                // 16..23 use byte 27, and higher numbers leave VideoLoss unset.
                if (unitType == DeviceType.SGATE_NVR || unitType == DeviceType.MobilePro)
                {
                    if (clipHeader.CameraNumber < 16)
                    {
                        vidLoss = new BitArray(new byte[] { Arr[Offset + 26], Arr[Offset + 25] });
                        clipHeader.VideoLoss = vidLoss[clipHeader.CameraNumber];
                    }
                    else if (clipHeader.CameraNumber < 24)
                    {
                        vidLoss = new BitArray(new byte[] { Arr[Offset + 27] });
                        clipHeader.VideoLoss = vidLoss[clipHeader.CameraNumber - 16];
                    }
                }
                else if (unitType == DeviceType.SGATE_ARCHIVE)
                {
                    // SGATE_ARCHIVE keeps a single video-loss byte at 25, indexed directly by
                    // camera number. Other unit types do not set VideoLoss.
                    vidLoss = new BitArray(new byte[] { Arr[Offset + 25] });
                    clipHeader.VideoLoss = vidLoss[clipHeader.CameraNumber];
                }

                clipHeader.IframeMap = Utility.ConvertBytesToLong(Arr, Offset + 28, 4);
                return clipHeader;
            }
            catch (Exception e)
            {
                Utility.Logging.Add(VerboseLevel.CRITICAL, e, "Error in parsing Clip Header Main Method @ResponseParserUtility");
                throw new Exception("Error in Fill Mini Header", e);
            }
        }

        // Firmware Revision Number from Firmware Download Response.
        internal static long ParseFirmWareData(byte[] data)
        {
            // The firmware revision is the single byte at offset 8, read with a length of 1.
            long result = Utility.ConvertBytesToLong(data, 8, 1);
            return result;
        }

        // Last Media Action Response from Media Action
        internal static long ParseMediaActionData(byte[] data)
        {
            // Returns the first byte widened to a number from 0 to 255.
            return (int)data[0];
        }

        /// <summary>
        /// The log reply has a 16-byte header for SGATE_NVR and MobilePro: bytes 0..3 are an
        /// all-0xFF marker, 4..7 the last log index, 8..11 the index and 12..15 the size, followed
        /// by the log bytes. For sDVR_JPEG and SGATE_ARCHIVE the log follows byte 8. Any other type
        /// returns an empty LogData.
        /// </summary>
        internal static ILogData ParseLogFileData(byte[] data, DeviceType type)
        {
            long index = 0;
            long lastLogIndex = 0;
            byte[] buffer;
            long bufferSize = 0;
            LogData result = new LogData();

            lastLogIndex = Utility.ConvertBytesToLong(data, 4, 4);
            // This full-length zeroed buffer is what the NVR branch returns when the last log
            // index is 0; Index and SizeInBytes then stay 0.
            buffer = new byte[data.Length];

            if (type == DeviceType.SGATE_NVR || type == DeviceType.MobilePro)
            {
                if (lastLogIndex != 0)
                {
                    // The copy length is the last log index plus 8, minus the 16 header bytes,
                    // capped by the bytes actually present and clamped at 0. With index 100 and a
                    // 200-byte reply, min(92, 184) copies 92 bytes from data[16].
                    lastLogIndex = lastLogIndex + 8;
                    long copyLength = Math.Min(lastLogIndex - 16, (long)data.Length - 16);
                    if (copyLength < 0)
                    {
                        copyLength = 0;
                    }
                    buffer = new byte[copyLength];
                    // All four marker bytes at 0xFF mean no index, reported as -1; otherwise the
                    // index comes from bytes 8..11.
                    if (data[0] == 255 & data[1] == 255 & data[2] == 255 & data[3] == 255)
                    {
                        index = -1;
                    }
                    else
                    {
                        index = Utility.ConvertBytesToLong(data, 8, 4);
                    }

                    bufferSize = Utility.ConvertBytesToLong(data, 12, 4);

                    if (lastLogIndex > 8 && copyLength > 0)
                    {
                        Array.Copy(data, 16, buffer, 0, copyLength);
                    }
                }

                result.Buffer = buffer;
                result.Index = index;
                result.SizeInBytes = bufferSize;
            }
            else if (type == DeviceType.sDVR_JPEG || type == DeviceType.SGATE_ARCHIVE)
            {
                if (lastLogIndex != 0)
                {
                    // The whole tail after byte 8 is copied into an array as long as the reply, so
                    // its last 8 bytes stay zero, while SizeInBytes reports the real length minus
                    // 8.
                    buffer = new byte[data.Length];
                    Array.Copy(data, 8, buffer, 0, data.Length - 8);

                    result.Buffer = buffer;
                    result.Index = -1;
                    result.SizeInBytes = data.Length - 8;
                }
            }

            return result;
        }      

        internal static string ParseConfigBlockData(byte[] configData, DeviceConnection deviceConnection)
        {
            // Keeps a copy of the raw bytes on the connection, then cuts the region from the start
            // index up to the expected length into 16-byte blocks. Each block is placed at offset
            // 1 of a 17-byte array and numbered from 1, so configblock[0] stays null.
            // ParseConfigData then builds the configuration from these blocks.
            deviceConnection.configdata = new byte[configData.Length];
            Array.Copy(configData, deviceConnection.configdata, configData.Length);

            int block = 1;
            int sBLOCK;
            int bytearraylength;

            // SGATE_NVR and MobilePro use the Dec16 constants and accept replies at least that
            // long, ignoring extra bytes. Every other type needs exactly the Dec4 length, or an
            // SdkException is thrown before any block is built.
            if (deviceConnection.UnitType == DeviceType.SGATE_NVR || deviceConnection.UnitType == DeviceType.MobilePro)
            {
                deviceConnection.configblock = new ConfigBlock[Constants.PelvetroDec16BlockCount];
                sBLOCK = Constants.PelvetroDec16StartIndex;
                bytearraylength = Constants.PelvetroDec16ConfigDataLength;
                if (configData.Length < bytearraylength)
                {
                    throw new SdkException("Incorrect byte array length for device blocks");
                }
            }
            else
            {
                deviceConnection.configblock = new ConfigBlock[Constants.PelvetroDec4BlockCount];
                sBLOCK = Constants.PelvetroDec4StartIndex;
                bytearraylength = Constants.PelvetroDec4ConfigDataLength;
                if (configData.Length != Constants.PelvetroDec4ConfigDataLength)
                {
                    throw new SdkException("Incorrect byte array length for device blocks");
                }

            }

            // The start index and length are stored on the connection next to the blocks, so the
            // block layout can be recovered later.
            deviceConnection.startIndex = sBLOCK;
            deviceConnection.byteArraylength = bytearraylength;

            try
            {
                // Because numbering starts at 1, the block array has to be longer than the number
                // of 16-byte blocks between the start index and the length.
                while (sBLOCK < bytearraylength)
                {
                    byte[] tempArray = new byte[17];
                    Array.Copy(configData, sBLOCK, tempArray, 1, 16);
                    deviceConnection.configblock[block] = new ConfigBlock(); 
                    deviceConnection.configblock[block].BlockData = tempArray;
                    deviceConnection.configblock[block].BlockNumber = block; 
                    sBLOCK = sBLOCK + 16;
                    block++;
                }
            }
            catch
            {
                // The bare throw rethrows the original exception unchanged.
                throw;
            }
            return ParseConfigData(deviceConnection);
        }

        private static string ParseConfigData(DeviceConnection deviceConnection)
        {
            // Loads the device's XML configuration file and its template through the data manager,
            // keyed by unit type, model name and analog channel count, and builds a
            // ConfigurationUtil from them and the connection's blocks.
            IDataManager dm = DataAccessFactory.GetDataManager();
            string confFile = dm.GetXMLDeviceConfigFile((int)deviceConnection.UnitType,deviceConnection.ModelName,deviceConnection.analogChannelCount);
            // The template is cached on the connection and fetched only while it is still an empty
            // string. For MobilePro and SGATE_NVR it is adjusted for the unit's user count first.
            if (deviceConnection.deviceTemplate == string.Empty)
            {
                deviceConnection.deviceTemplate = dm.GetXMLDeviceConfigTemplate((int)deviceConnection.UnitType,deviceConnection.ModelName, 
                    deviceConnection.analogChannelCount);
                if (deviceConnection.UnitType == DeviceType.MobilePro || deviceConnection.UnitType == DeviceType.SGATE_NVR)
                {
                    deviceConnection.deviceTemplate = dm.AdjustUserCount(deviceConnection.deviceTemplate,deviceConnection.deviceUsersCount);
                }
            }
            XmlDocument configXML = new XmlDocument();
            XmlDocument templateXML = new XmlDocument();
            // A null XmlResolver stops XmlDocument from resolving external resources referenced
            // inside either XML text.
            configXML.XmlResolver = null;
            templateXML.XmlResolver = null;
            templateXML.LoadXml(deviceConnection.deviceTemplate);
            configXML.LoadXml(confFile);
            // The blocks are passed by ref, and the ConfigurationUtil is kept on the connection as
            // pelvetroConf after its configuration string is returned.
            deviceConnection.pelvetroConf = new ConfigurationUtil(templateXML, configXML, ref deviceConnection.configblock);
            return deviceConnection.pelvetroConf.GetConfiguration();
        }

        internal static void ParseAsynchronousEventData(byte[] data, DeviceConnection connection)
        {
            // Reads an event batch: a 2-byte count, then events made of a 2-byte type, a 2-byte
            // length, a 4-byte state mask and, for types 0, 1 and 3, a 4-byte camera map. Each
            // event is raised on the connection and, for camera events, on the matching video
            // input. Any exception ends processing silently, and events raised before it stay
            // raised.
            long iterator;
            long eventCnt = 0;
            long evtType, cameraMap, evtlength;
            int offset = 0;

            try
            {
                eventCnt = Utility.ConvertBytesToLong(data, 0, 2);
                offset = 2;

                for (long i = 0; i <= eventCnt - 1; i++)
                {
                    evtType = Utility.ConvertBytesToLong(data, 0 + offset, 2);
                    long tmp = Utility.ConvertBytesToLong(data, 0 + 4 + offset, 4);
                    // Only the alarm (0), video-loss (1) and motion (3) types carry a camera map;
                    // the other types use 0.
                    if (evtType == 0 | evtType == 1 | evtType == 3)
                    {
                        cameraMap = Utility.ConvertBytesToLong(data, 0 + 8 + offset, 4);
                    }
                    else
                    {
                        cameraMap = 0;
                    }
                    // The length counts the bytes after the 4-byte type and length header, so an
                    // event with length 8 places the next event 12 bytes later.
                    evtlength = Utility.ConvertBytesToLong(data, 0 + 2 + offset, 2);

                    offset = offset + 4 + (int)evtlength;

                    DeviceEventMetaData deviceEventMetaData;
                    VideoEventMetaData videoEventMetaData;
                    VideoStream device;

                    switch (evtType)
                    {
                        case 0:
                            // Bits 0..16 are checked, which covers 17 cameras. A set camera-map
                            // bit selects the camera, and the matching state bit picks Activated
                            // or Deactivated: with a map of 0b101 and a state of 0b001, camera 0
                            // is activated, camera 2 deactivated and camera 1 skipped.
                            for (iterator = 0; iterator <= 16; iterator++)
                            {
                                if ((cameraMap & (long)Math.Pow(2, iterator)) != 0)
                                {
                                    if ((tmp & (long)Math.Pow(2, iterator)) != 0)
                                    {
                                        deviceEventMetaData = new DeviceEventMetaData(
                                                          connection.UnitIPAddress, true, (int)iterator,
                                                          EventStateType.Activated, true, System.DateTime.Now);
                                        connection.RaiseAsynEvents(DeviceEventType.ALARMS, deviceEventMetaData);

                                        videoEventMetaData = new VideoEventMetaData(
                                                     connection.UnitIPAddress, true, (int)iterator,
                                                    EventStateType.Activated, true, System.DateTime.Now);

                                        // The bit index is also the position in VideoInputList. An
                                        // index past the end of that list throws, and the catch
                                        // then drops the rest of the batch.
                                        device = connection.StreamInterfaces.VideoInputList[(int)iterator];
                                        device.RaiseAsyncEvent(AsyncVideoEventType.ALARMS, videoEventMetaData);

                                    }
                                    else
                                    {
                                        deviceEventMetaData = new DeviceEventMetaData(
                                                          connection.UnitIPAddress, true, (int)iterator,
                                                          EventStateType.Deactivated, true, System.DateTime.Now);
                                        connection.RaiseAsynEvents(DeviceEventType.ALARMS, deviceEventMetaData);

                                        videoEventMetaData = new VideoEventMetaData(
                                                    connection.UnitIPAddress, true, (int)iterator,
                                                   EventStateType.Deactivated, true, System.DateTime.Now);


                                        device = connection.StreamInterfaces.VideoInputList[(int)iterator];
                                        device.RaiseAsyncEvent(AsyncVideoEventType.ALARMS, videoEventMetaData);

                                    }
                                }
                            }
                            break;
                        case 1:
                            for (iterator = 0; iterator <= 16; iterator++)
                            {
                                if ((cameraMap & (long)Math.Pow(2, iterator)) != 0)
                                {
                                    if ((tmp & (long)Math.Pow(2, iterator)) != 0)
                                    {
                                        deviceEventMetaData = new DeviceEventMetaData(
                                                          connection.UnitIPAddress, true, (int)iterator,
                                                          EventStateType.Activated, true, System.DateTime.Now);
                                        connection.RaiseAsynEvents(DeviceEventType.VIDEOLOSS, deviceEventMetaData);

                                        videoEventMetaData = new VideoEventMetaData(
                                                    connection.UnitIPAddress, true, (int)iterator,
                                                   EventStateType.Activated, true, System.DateTime.Now);

                                        device = connection.StreamInterfaces.VideoInputList[(int)iterator];
                                        device.RaiseAsyncEvent(AsyncVideoEventType.VIDEOLOSS, videoEventMetaData);
                                    }
                                    else
                                    {
                                        deviceEventMetaData = new DeviceEventMetaData(
                                                          connection.UnitIPAddress, true, (int)iterator,
                                                          EventStateType.Deactivated, true, System.DateTime.Now);
                                        connection.RaiseAsynEvents(DeviceEventType.VIDEOLOSS, deviceEventMetaData);

                                        videoEventMetaData = new VideoEventMetaData(
                                                    connection.UnitIPAddress, true, (int)iterator,
                                                   EventStateType.Deactivated, true, System.DateTime.Now);

                                        device = connection.StreamInterfaces.VideoInputList[(int)iterator];
                                        device.RaiseAsyncEvent(AsyncVideoEventType.VIDEOLOSS, videoEventMetaData);
                                    }
                                }
                            }
                            break;
                        case 2:
                            // The disk-full event is raised only for SGATE_ARCHIVE units, with
                            // camera -1. A state value of 0 is reported as Deactivated and any
                            // other value as Activated.
                            if (connection.UnitType == DeviceType.SGATE_ARCHIVE)
                            {
                                if (tmp == 0)
                                {
                                    deviceEventMetaData = new DeviceEventMetaData(
                                                      connection.UnitIPAddress, false, -1,
                                                      EventStateType.Deactivated, true, System.DateTime.Now);
                                }
                                else
                                {
                                    deviceEventMetaData = new DeviceEventMetaData(
                                                      connection.UnitIPAddress, false, -1,
                                                      EventStateType.Activated, true, System.DateTime.Now);
                                }
                                connection.RaiseAsynEvents(DeviceEventType.FULL, deviceEventMetaData);
                            }
                            break;
                        case 3:

                            for (iterator = 0; iterator <= 16; iterator++)
                            {
                                if ((cameraMap & (long)Math.Pow(2, iterator)) != 0)
                                {
                                    if ((tmp & (long)Math.Pow(2, iterator)) != 0)
                                    {
                                        deviceEventMetaData = new DeviceEventMetaData(
                                                          connection.UnitIPAddress, true, (int)iterator,
                                                          EventStateType.Activated, true, System.DateTime.Now);
                                        connection.RaiseAsynEvents(DeviceEventType.MOTION, deviceEventMetaData);


                                        videoEventMetaData = new VideoEventMetaData(
                                                   connection.UnitIPAddress, true, (int)iterator,
                                                  EventStateType.Activated, true, System.DateTime.Now);

                                        device = connection.StreamInterfaces.VideoInputList[(int)iterator];
                                        device.RaiseAsyncEvent(AsyncVideoEventType.MOTION, videoEventMetaData);

                                    }
                                    else
                                    {
                                        deviceEventMetaData = new DeviceEventMetaData(
                                                          connection.UnitIPAddress, true, (int)iterator,
                                                          EventStateType.Deactivated, true, System.DateTime.Now);
                                        connection.RaiseAsynEvents(DeviceEventType.MOTION, deviceEventMetaData);


                                        videoEventMetaData = new VideoEventMetaData(
                                                   connection.UnitIPAddress, true, (int)iterator,
                                                  EventStateType.Deactivated, true, System.DateTime.Now);

                                        device = connection.StreamInterfaces.VideoInputList[(int)iterator];
                                        device.RaiseAsyncEvent(AsyncVideoEventType.MOTION, videoEventMetaData);
                                    }
                                }
                            }
                            break;
                        // Unknown event types are skipped. Their length has already advanced the
                        // offset, so the events after them are still read at the right position.
                        default:

                            break;
                    }
                }
            }
            catch { }
        }
    }
}
