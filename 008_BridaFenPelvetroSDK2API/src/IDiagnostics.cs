/*
 * A basic status report: recording and archive state, clock, uptime, software version, disk
 * capacity, current and historical alarm and video-loss maps, playback state, connection count and
 * identity. Recording durations are strings, while archive durations are integers.
 */
namespace BridaFen.PelvetroSDK2.API
{
    public interface IDiagnostics
    {
        int ResponseVersion { get; }
        bool RecordStatus { get; }
        string RecordDuration { get; }
        string RecordTimeLeft { get; }
        bool ArchiveStatus { get; }
        int ArchiveDuration { get; }
        int ArchiveTimeLeft { get; }
        string CurrentTime { get; }
        string PowerOnDuration { get; }
        string SWVersion { get; }
        int DiskCapacity { get; }
        string CurrentAlarmMap { get; }
        string CurrentVideoLossMap { get; }
        string HistoryAlarmMap { get; }
        string HistoryVideoLossMap { get; }
        bool PlayStatus { get; }
        int NoOfConnections { get; }
        string ModelName { get; }
        string IPAddress { get; }
        string SerialNumber { get; }
        string MACAddress { get; }
    }
}
