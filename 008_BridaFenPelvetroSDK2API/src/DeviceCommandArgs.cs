/*
 * Defines the command and reply codes a device reports, and the event argument that carries one of
 * them through the device's generic acknowledgment event. The first block runs from SENT_REBOOT at
 * 0 to RECORDING_STOPPED at 49, and a second block continues from 50. The remaining names are
 * aliases that reuse earlier values.
 */
using System;

namespace BridaFen.PelvetroSDK2.API
{
    public enum DeviceCommandType
    {
        SENT_REBOOT,
        ACK_REBOOT,
        SENT_FWUPGRADE,
        ACK_FWUPGRADE,
        FileTYPE_ERROR_FWUPGRADE,
        SUCCESS_FWUPGRADE,
        CHECKSUM_ERROR_FWUPGRADE,
        FILE_LARGE_FWUPGRADE,
        FLASHING_FILE_FAILED_FWUPGRADE,
        SENT_STATUS_REQUEST,
        ACK_STATUS,
        SENT_ADVSTATUS_REQUEST,
        SENT_FRONTPANEL_COMMAND,
        ACK_ADVANCEDSTATUS,
        ACK_ASYNC_VSR_EVENT,
        ACK_PLAYBACKCONTROL,
        SENT_REQUEST_CONFIG,
        ACK_CONFIG_DATA_RECEIVED,
        SENT_CONFIG_DATA,
        ACK_CONFIG_DATA_UPDATED,
        SENT_MULTI_VOLUME_INFO_REQEST,
        MULTI_VOLUME_INFO_REPLY,
        SENT_DISKMEDIA_ACTION,
        ACK_DISKMEDIA_ACTION,
        SUCCESS_DISKMEDIA_ACTION,
        NOTSUPPORTED_DISKMEDIA_ACTION,
        ERROR_DISKMEDIA_ACTION,
        STREAM_CLOSED,
        DEVICE_DISCONNECTED,
        SENT_IMAGE_QUALITY_REQUEST,
        SENT_SEARCH_REQUEST,
        SEARCH_CANCELLED,
        MOTION_SEARCH_INPROGRESS,
        TEXT_SEARCH_INPROGRESS,
        DEVICE_BUSY_CANNOT_PROCESS,
        DISKANALYSIS_STOPPED,
        DISKANALYSIS_CLIP_DOWNLOAD_STOPPED,
        ACK_DISKANALYSIS_CLIP_DOWNLOAD,
        OPEN_VIDEO_STRAM_REPLY,
        CLOSE_VIDEO_STRAM_REPLY,
        VIDEO_STREAM_CONTROL_REPLY,
        CMD_SEEK_SENT,
        ERROR_TIMEOUT,
        ERROR_QUEUEOVERLOAD,
        ERROR_SOCKET_DISCONNECTED,
        INVALID_OPERATION,
        ERROR_CONFIG_PARSER_ERROR,
        SENT_PTZ_COMMAND,
        RECORDING_STARTED,
        RECORDING_STOPPED,
        // The names the plug-ins use, and the members they add.
        AdvancedStatus = SENT_ADVSTATUS_REQUEST,
        Status = SENT_STATUS_REQUEST,
        FrontPanelCommand = SENT_FRONTPANEL_COMMAND,
        DeviceReboot = SENT_REBOOT,
        Disconnect = DEVICE_DISCONNECTED,
        DownloadClipStatus = ACK_DISKANALYSIS_CLIP_DOWNLOAD,
        /// <summary>
        /// Aliases of one value cannot be told apart. StopVideoSearch,
        /// DeviceCmdTypeTextSearchStopped and SearchStop all equal SEARCH_CANCELLED (31), so a
        /// received code matches each of them, and ToString may return any of those names.
        /// </summary>
        StopVideoSearch = SEARCH_CANCELLED,
        DeviceCmdTypeMotionSearchInProgress = MOTION_SEARCH_INPROGRESS,
        DeviceCmdTypeTextSearchInProgress = TEXT_SEARCH_INPROGRESS,
        DeviceCmdTypeTextSearchStopped = SEARCH_CANCELLED,
        DeviceCmdTypeSearch = SENT_SEARCH_REQUEST,
        StartTimeSearch = SENT_SEARCH_REQUEST,
        PelvetroDecDeviceData = ACK_CONFIG_DATA_UPDATED,
        UnitUpgrade = SUCCESS_FWUPGRADE,
        /// <summary>
        /// Counting restarts from the first block: RECORDING_STOPPED is 49, so ConfigUpgrade is 50
        /// and each following member adds one, giving UnSubscribeAlarms 66.
        /// </summary>
        ConfigUpgrade = RECORDING_STOPPED + 1,
        ResetUnit,
        LoadDefaults,
        LoadAddons,
        DeleteAddons,
        SetTime,
        SnapShot,
        PauseAllClipDownloads,
        StopAllClipDownloads,
        Undefined,
        Connect,
        DeleteClip,
        AddALLNotification,
        DiskAnalysisDataACK,
        ImageQuality,
        OldFrontPanel,
        UnSubscribeAlarms,
        /// <summary>
        /// From here the names are again aliases of first-block codes and add no new values.
        /// </summary>
        STOP_DOWNLOAD = DISKANALYSIS_CLIP_DOWNLOAD_STOPPED,
        SearchStop = SEARCH_CANCELLED,
        SeekRequestResponse = CMD_SEEK_SENT,
        SendPTZCommand = SENT_PTZ_COMMAND,
        SetConfigurationResponse = ACK_CONFIG_DATA_UPDATED
    }

    /// <summary>
    /// Generic Event for command responses from device
    /// </summary>
    public class DeviceCommandArgs : EventArgs
    {
        /// <summary>
        /// Each backing field is set in the constructor and can later be replaced through its
        /// property setter, with no check on the value.
        /// </summary>
        private string unitIPAddress;
        private DeviceCommandType message;
        private DateTime time;
        private object requestToken;

        /// <summary>
        /// Stores the four arguments exactly as given. A null address or token stays null, and
        /// requestHandle becomes RequestToken, so a handler can match the reply to the object
        /// passed with the request.
        /// </summary>
        public DeviceCommandArgs(string ipAddress, DeviceCommandType command, DateTime time, object requestHandle)
        {
            unitIPAddress = ipAddress;
            message = command;
            this.time = time;
            requestToken = requestHandle;
        }

        public string UnitIPAddress
        {
            get { return unitIPAddress; }
            set { unitIPAddress = value; }
        }

        public DeviceCommandType Message
        {
            get { return message; }
            set { message = value; }
        }

        public DateTime Time
        {
            get { return time; }
            set { time = value; }
        }

        /// <summary>
        /// The token is held as a plain object reference, and this class never reads or compares
        /// it.
        /// </summary>
        public object RequestToken
        {
            set { requestToken = value; }
            get { return requestToken; }
        }
    }
}
