/*
 * A read-only health report: system and per-disk temperature and health, fan states, recording
 * span, and DHCP and DDNS status, all as text except the days stored.
 */
namespace BridaFen.PelvetroSDK2.API
{
    public interface IAdvancedDignostics
    {
        string SystemHealth { get; }
        string SystemTemperature { get; }
        string[] DiskTemperatures { get; }
        string[] DiskHealth { get; }
        string[] FanStatus { get; }
        int NoOfDaysStored { get; }
        string RecordStartTime { get; }
        string RecordEndTime { get; }
        string DHCPExpirationDate { get; }
        string DDNSUpdateStatus { get; }
        string DDNSUpdateDate { get; }        
    }
}
