namespace BridaFen.PelvetroSDK2.Utilities.DeviceConfig
{
    /// <summary>
    /// One raw configuration block of a device.
    /// </summary>
    public class ConfigBlock
    {
        public byte[] BlockData;

        public int BlockNumber;
    }
}
