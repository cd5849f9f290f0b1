/*
 * Supplies fixed five-byte patterns, grouped by protocol area, each from a static property that
 * builds a new array on every read and returns it. Because the array is new each time, a caller
 * may change the bytes it receives without altering what the next read returns. Across all entries
 * the pair of bytes 0 and 1 is different, and byte 4 is zero, so no two properties return equal
 * contents.
 */
namespace BridaFen.PelvetroSDK2.TeltaLin.Messages
{
    // These are the values we use in the DeviceResponse
    static class MessageMapping
    {
        /// <summary>
        /// Each getter replaces this with a new array before filling and returning it, so no getter
        /// relies on what an earlier read left here.
        /// </summary>
        private static byte[] _data;
        #region USER INTERFACE PROTOCOL OPERATING MODES 
        // Search Response messages
        internal static byte[] EnterLiveLookInMode
        {
            // Bytes 2 and 3 are zero here, and the pattern differs from LeaveLiveLookInMode only
            // in byte 1.
            get
            {
                _data = new byte[5];
                _data[0] = 0x00;
                _data[1] = 0x02;
                _data[2] = 0x00;
                _data[3] = 0x00;
                _data[4] = 0x00;
                return _data;
            }
        }

        internal static byte[] LeaveLiveLookInMode
        {
            get
            {
                _data = new byte[5];
                _data[0] = 0x00;
                _data[1] = 0x03;
                _data[2] = 0x00;
                _data[3] = 0x00;
                _data[4] = 0x00;
                return _data;
            }
        }

        internal static byte[] SearchNextResultsBlockRequest
        {
            // Differs from SearchResultsBlockRequest32bit only in byte 1; its bytes 2 and 3 also
            // appear in SetMotionSearchGrid, so those two bytes alone do not single out an entry.
            get
            {
                _data = new byte[5];
                _data[0] = 0x00;
                _data[1] = 0x05;
                _data[2] = 0x64;
                _data[3] = 0x68;
                _data[4] = 0x00;
                return _data;
            }
        }

        internal static byte[] EventSearchProgressUpdateRequest
        {
            // Here byte 3 repeats byte 1, the layout also used by BandwidthSettingRequest and by
            // the keycode, connection and video stream entries below.
            get
            {
                _data = new byte[5];
                _data[0] = 0x00;
                _data[1] = 0x06;
                _data[2] = 0x64;
                _data[3] = 0x06;
                _data[4] = 0x00;
                return _data;
            }
        }

        internal static byte[] BandwidthSettingRequest
        {
            // Matches EventSearchProgressUpdateRequest except that bytes 1 and 3 are each one
            // higher.
            get
            {
                _data = new byte[5];
                _data[0] = 0x00;
                _data[1] = 0x07;
                _data[2] = 0x64;
                _data[3] = 0x07;
                _data[4] = 0x00;
                return _data;
            }
        }

        internal static byte[] SearchResultsBlockRequest32bit
        {
            // Shares bytes 0, 2, 3 and 4 with SearchNextResultsBlockRequest; only byte 1 tells the
            // two apart.
            get
            {
                _data = new byte[5];
                _data[0] = 0x00;
                _data[1] = 0x68;
                _data[2] = 0x64;
                _data[3] = 0x68;
                _data[4] = 0x00;
                return _data;
            }
        }

        internal static byte[] MultiscreenDisplayCameras
        {
            // First of three entries with byte 0 at 0x01; within these three only byte 1 varies,
            // and bytes 2 and 3 stay zero.
            get
            {
                _data = new byte[5];
                _data[0] = 0x01;
                _data[1] = 0x04;
                _data[2] = 0x00;
                _data[3] = 0x00;
                _data[4] = 0x00;
                return _data;
            }
        }

        internal static byte[] SetImagePlaybackQuality
        {
            // Sits between MultiscreenDisplayCameras and PositionReadPointeratSelectedTimeandDate
            // in byte 1 as well as in the file.
            get
            {
                _data = new byte[5];
                _data[0] = 0x01;
                _data[1] = 0x05;
                _data[2] = 0x00;
                _data[3] = 0x00;
                _data[4] = 0x00;
                return _data;
            }
        }

        // End of Search Response messages

        internal static byte[] PositionReadPointeratSelectedTimeandDate
        {
            get
            {
                // The single-digit 0x0 literals give the same byte value as the 0x00 used in the
                // other entries.
                _data = new byte[5];
                _data[0] = 0x01;
                _data[1] = 0x06;
                _data[2] = 0x0;
                _data[3] = 0x0;
                _data[4] = 0x0;
                return _data;
            }
        }

        #endregion

        #region KEYCODE PROTOCOL
        // Keycode Response messages
        internal static byte[] SendKeyCodeCommand
        {
            // In all four keycode entries byte 0 is 0x04, byte 2 is 0x68 and byte 3 equals byte 1.
            get
            {
                _data = new byte[5];
                _data[0] = 0x04;
                _data[1] = 0x02;
                _data[2] = 0x68;
                _data[3] = 0x02;
                _data[4] = 0x00;
                return _data;
            }
        }

        internal static byte[] RequestComboBlockdata
        {
            // Byte 1 of 0x03 sits between SendKeyCodeCommand and SendComboBlockData.
            get
            {
                _data = new byte[5];
                _data[0] = 0x04;
                _data[1] = 0x03;
                _data[2] = 0x68;
                _data[3] = 0x03;
                _data[4] = 0x00;
                return _data;
            }
        }

        internal static byte[] RequestSpecificBlockdata
        {
            // Listed out of byte-1 order: its byte 1 of 0x00 is the lowest in the keycode region.
            get
            {
                _data = new byte[5];
                _data[0] = 0x04;
                _data[1] = 0x00;
                _data[2] = 0x68;
                _data[3] = 0x00;
                _data[4] = 0x00;
                return _data;
            }
        }

        internal static byte[] SendComboBlockData
        {
            // Holds the highest byte 1 in the keycode region; a further keycode entry needs a byte
            // 1 not yet used with byte 0 of 0x04 to stay distinct.
            get
            {
                _data = new byte[5];
                _data[0] = 0x04;
                _data[1] = 0x04;
                _data[2] = 0x68;
                _data[3] = 0x04;
                _data[4] = 0x00;
                return _data;
            }
        }
        //End of Keycode Response messages
        #endregion

        #region MULTIPLE CONNECTIONS MANAGEMENT PROTOCOL

        internal static byte[] ConnectionRequestofSpecificPriorityAndType
        {
            get
            {
                // Both connection entries share byte 0 of 0x05 and byte 2 of 0x69, and repeat byte
                // 1 in byte 3.
                _data = new byte[5];
                _data[0] = 0x05;
                _data[1] = 0x00;
                _data[2] = 0x69;
                _data[3] = 0x00;
                _data[4] = 0x00;
                return _data;
            }
        }

        internal static byte[] StatusRequest
        {
            get
            {
                // Differs from ConnectionRequestofSpecificPriorityAndType only in bytes 1 and 3.
                _data = new byte[5];
                _data[0] = 0x05;
                _data[1] = 0x01;
                _data[2] = 0x69;
                _data[3] = 0x01;
                _data[4] = 0x00;
                return _data;
            }
        }
        //End of MULTIPLE CONNECTIONS MANAGEMENT PROTOCOL
        #endregion

        #region PTZ CONTROL PROTOCOL
        // PTZ Response messages
        internal static byte[] PTZGeneralMessages
        {
            get
            {
                // The two PTZ entries share byte 0 and leave bytes 2 to 4 at zero, so byte 1 alone
                // separates them.
                _data = new byte[5];
                _data[0] = 0x07;
                _data[1] = 0x00;
                _data[2] = 0x00;
                _data[3] = 0x00;
                _data[4] = 0x00;
                return _data;
            }
        }

        internal static byte[] PTZSpecialMouseTrakMessages
        {
            get
            {
                _data = new byte[5];
                _data[0] = 0x07;
                _data[1] = 0x01;
                _data[2] = 0x00;
                _data[3] = 0x00;
                _data[4] = 0x00;
                return _data;
            }
        }
        //End of PTZ CONTROL PROTOCOL
        #endregion

        #region MULTI-VOLUME HEADER PROTOCOL
        // MULTI-VOLUME HEADER Response messages
        //For byte 1
        internal static byte[] MultiVolumeInfoRequest
        {
            // Shares byte 0 of 0x0A with MultiVolumeMiniHeaderRequest but differs from it in bytes
            // 1 and 2.
            get
            {
                _data = new byte[5];
                _data = new byte[5];
                _data[0] = 0x0A;
                _data[1] = 0x00;
                _data[2] = 0x6E;
                _data[3] = 0x00;
                _data[4] = 0x00;
                return _data;
            }
        }
        //For byte 5
        internal static byte[] MultiVolumeMiniHeaderRequest
        {
            // Byte 3 stays zero here although byte 1 is 0x04, unlike the entries whose byte 3
            // repeats byte 1.
            get
            {
                _data = new byte[5];
                _data[0] = 0x0A;
                _data[1] = 0x04;
                _data[2] = 0x64;
                _data[3] = 0x00;
                _data[4] = 0x00;
                return _data;
            }
        }
        // End of MULTI-VOLUME HEADER Response messages
        #endregion

        #region OTHER VRM CONTROL PROTOCOL

        // Motion Response messages
        internal static byte[] SetMotionSearchGrid
        {
            // The only entry with byte 0 of 0x0D; its bytes 2 and 3 match those of
            // SearchNextResultsBlockRequest.
            get
            {
                _data = new byte[5];
                _data[0] = 0x0D;
                _data[1] = 0x00;
                _data[2] = 0x64;
                _data[3] = 0x68;
                _data[4] = 0x00;
                return _data;
            }
        }
        // End of Motion Response messages
        #endregion

        #region VIDEO STREAM CONTROL PROTOCOL

        // Video Stream Response messages
        internal static byte[] OpenVideoStream
        {
            // Every video stream entry has byte 0 of 0x10 and byte 2 of 0x74, with byte 3 equal to
            // byte 1.
            get
            {
                _data = new byte[5];
                _data[0] = 0x10;
                _data[1] = 0x00;
                _data[2] = 0x74;
                _data[3] = 0x00;
                _data[4] = 0x00;
                return _data;
            }
        }

        internal static byte[] CloseVideoStream
        {
            // Byte 1 counts up by one from OpenVideoStream through SendCameraTitles.
            get
            {
                _data = new byte[5];
                _data[0] = 0x10;
                _data[1] = 0x01;
                _data[2] = 0x74;
                _data[3] = 0x01;
                _data[4] = 0x00;
                return _data;
            }
        }

        internal static byte[] VideoStreamControlMessage
        {
            get
            {
                _data = new byte[5];
                _data[0] = 0x10;
                _data[1] = 0x02;
                _data[2] = 0x74;
                _data[3] = 0x02;
                _data[4] = 0x00;
                return _data;
            }
        }

        internal static byte[] SendDataBlock
        {
            get
            {
                _data = new byte[5];
                _data[0] = 0x10;
                _data[1] = 0x03;
                _data[2] = 0x74;
                _data[3] = 0x03;
                _data[4] = 0x00;
                return _data;
            }
        }

        internal static byte[] SendCameraTitles
        {
            get
            {
                _data = new byte[5];
                _data[0] = 0x10;
                _data[1] = 0x04;
                _data[2] = 0x74;
                _data[3] = 0x04;
                _data[4] = 0x00;
                return _data;
            }
        }

        internal static byte[] VideoStreamSourceSelectMessage
        {
            // Byte 1 jumps from 0x04 to 0x06 here; the value 0x05 belongs to GetLog at the end of
            // the region.
            get
            {
                _data = new byte[5];
                _data[0] = 0x10;
                _data[1] = 0x06;
                _data[2] = 0x74;
                _data[3] = 0x06;
                _data[4] = 0x00;
                return _data;
            }
        }

        internal static byte[] ListOfAvailableRecordedCamerasMessage
        {
            get
            {
                _data = new byte[5];
                _data[0] = 0x10;
                _data[1] = 0x07;
                _data[2] = 0x74;
                _data[3] = 0x07;
                _data[4] = 0x00;
                return _data;
            }
        }

        internal static byte[] SetAsynchronousMessagesMaskMessage
        {
            get
            {
                _data = new byte[5];
                _data[0] = 0x10;
                _data[1] = 0x08;
                _data[2] = 0x74;
                _data[3] = 0x08;
                _data[4] = 0x00;
                return _data;
            }
        }

        internal static byte[] UpgradeVSRSoftwareMessage
        {
            get
            {
                _data = new byte[5];
                _data[0] = 0x10;
                _data[1] = 0x09;
                _data[2] = 0x74;
                _data[3] = 0x09;
                _data[4] = 0x00;
                return _data;
            }
        }

        internal static byte[] RebootVSRMessage
        {
            get
            {
                _data = new byte[5];
                _data[0] = 0x10;
                _data[1] = 0x0A;
                _data[2] = 0x74;
                _data[3] = 0x0A;
                _data[4] = 0x00;
                return _data;
            }
        }

        internal static byte[] IFrameSnapshotRecordedStreamsMessage
        {
            get
            {
                _data = new byte[5];
                _data[0] = 0x10;
                _data[1] = 0x0B;
                _data[2] = 0x74;
                _data[3] = 0x0B;
                _data[4] = 0x00;
                return _data;
            }
        }

        internal static byte[] AdvanceStatusMessage
        {
            // Byte 1 jumps from 0x0B to 0x13 between IFrameSnapshotRecordedStreamsMessage and this
            // entry.
            get
            {
                _data = new byte[5];
                _data[0] = 0x10;
                _data[1] = 0x13;
                _data[2] = 0x74;
                _data[3] = 0x13;
                _data[4] = 0x00;
                return _data;
            }
        }

        internal static byte[] MediaAction
        {
            // Holds the highest byte 1 in the video stream region.
            get
            {
                _data = new byte[5];
                _data[0] = 0x10;
                _data[1] = 0x14;
                _data[2] = 0x74;
                _data[3] = 0x14;
                _data[4] = 0x00;
                return _data;
            }
        }

        internal static byte[] GetLog
        {
            // Placed last, but its byte 1 of 0x05 fills the gap between SendCameraTitles and
            // VideoStreamSourceSelectMessage.
            get
            {
                _data = new byte[5];
                _data[0] = 0x10;
                _data[1] = 0x05;
                _data[2] = 0x74;
                _data[3] = 0x05;
                _data[4] = 0x00;
                return _data;
            }
        }

        // End of Video Stream Response messages
        #endregion
    }
}
