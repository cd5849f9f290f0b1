using System;
using System.Collections.Generic;

namespace BridaFen.PelvetroSDK2.AlarmAPI
{
    /// <summary>
    /// The steps of an alarm monitoring sequence. The response side names the state it reached;
    /// each of those names stands for the step that follows it.
    /// </summary>
    public enum State
    {
        Start,
        Connected,
        SendStatusRequest,
        SendUnitActionsReqeust,
        CheckUnitActions,
        SendHistoryRequest,
        ReceivedHistoryOrClipInformation,
        ConnectionRejected,
        ConnectionRejectedInvalidPassword,
        Completed,
        ConnectionEstablished = SendStatusRequest,
        StatusReceived = SendUnitActionsReqeust,
        UnitActionReceived = CheckUnitActions,
        ConnectionHistoryReceived = SendHistoryRequest,
        AlarmReceived = ReceivedHistoryOrClipInformation,
        UnitActionCompleted = Completed,
        ResponseTimeOut = ConnectionRejected,
        IP_AlreadyConnected = ConnectionRejected
    }

    /// <summary>
    /// Units of model family 128 to 135 are Legacy; all others DVR3000.
    /// </summary>
    public enum UnitType
    {
        Legacy,
        DVR3000
    }

    /// <summary>
    /// How long each step of the sequence waits for its answer, in milliseconds.
    /// </summary>
    public enum Timeouts
    {
        DefaultTimeouts = 3000,
        ConnectionTimeout = 3000,
        DeviceSearchTimeout = 3000,
        StatusRequestTimeout = 3000,
        UnitActionRequestTimeOut = 3000,
        HistoryRequestTimeOut = 5000
    }

    public enum UnitActionType
    {
        ChangedUnitConfig,
        ChangedDisksFans,
        EncodeFormatModeChange,
        F5_ButOnPanel,
        UnitShutdown,
        UnitRestart,
        EventLogAvailable,
        RestoreColdStart,
        FrontSwitchMuxSingle,
        FrontSwitchMuxQuad,
        FrontSwitchMux3,
        FrontSwitchMuxSingleView,
        FrontSwitchMuxQuadView,
        FrontSwitchMux3View,
        FrontSwitchEventView,
        FrontSwitchF4VideoLoss,
        FrontSwitchShutdown,
        AlarmHistoryAvailable,
        CameraDiskActivity,
        RetryInitDisks,
        RealTimeClockError,
        RTC_BatteryLow,
        MotherboardTempFail,
        FanFailure,
        DiskFailure
    }

    public interface IDeviceResponse
    {
        bool Completed { get; }
        bool HasError { get; }
        int ErrorCode { get; }
        string ErrorDetails { get; }
        string UnitIPAddress { get; }
        DateTime UnitTime { get; }
        object RequestToken { get; }
    }

    public interface IDeviceResponse<T> : IDeviceResponse
    {
        T ResponseData { get; }
    }

    /// <summary>
    /// One alarm record of the recorder's alarm history.
    /// </summary>
    public interface IAlarmData
    {
        string IPAddress { get; }
        int DeviceType { get; }
        int ConnectionType { get; }
        byte VideoFormat { get; }
        byte AlarmCameraNumber { get; }
        string CameraTitle { get; }
        string AlarmState { get; }
        DateTime AlarmDateTime { get; }
        long AlarmMask { get; }
        DateTime PreAlarmDateTime { get; }
        DateTime PostAlarmDateTime { get; }
        long AlarmClipIndex { get; }
        long PreAlarmClipIndex { get; }
        long PostAlarmClipIndex { get; }
        byte AlarmOffset { get; }
        byte PreAlarmOffset { get; }
        byte PostAlarmOffset { get; }
        bool Alarm { get; }
        bool PreAlarm { get; }
        bool PostAlarm { get; }
        bool VideoLoss { get; }
        byte NoOfAlarmImages { get; }
        byte NoOfPreAlarmImages { get; }
        byte NoOfPostAlarmImages { get; }
    }

    public interface IAlarmDataResults
    {
        List<IAlarmData> AlarmResults { get; }
    }

    /// <summary>
    /// One connection or disconnection of a client, as the recorder keeps them.
    /// </summary>
    public interface IConnectionHistoryData
    {
        string DeviceIPAddress { get; }
        string IPAddress { get; }
        string Status { get; }
        DateTime TimeofConnectionOrDisconnection { get; }
    }

    public interface IConnectionHistoryDataResults
    {
        List<IConnectionHistoryData> ConnectionHistoryResults { get; }
    }

    /// <summary>
    /// One action the unit reports, with the cameras, fans or disks it concerns where it has them.
    /// </summary>
    public interface IUnitActionData
    {
        UnitActionType ActionType { get; }
        bool HasIndexes { get; }
        int[] Indexes { get; }
    }

    public interface IUnitActionDataResults
    {
        List<IUnitActionData> UnitActionResults { get; }
    }
}
