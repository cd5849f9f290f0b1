namespace BridaFen.PelvetroSDK2.API
{
    /// <summary>
    /// Unit Types - All available unit type
    /// </summary>
    public enum DeviceType
    {
      /// <summary>
      /// UnKnown is 0, the default value of this type.
      /// </summary>
      UnKnown, PelvetroDec1, PelvetroDec4, PelvetroNet, PelvetroVeo, PelvetroDec16, LegendIP, PelvetroSafe,PelvetroNetFamily, VistaBlade,LegacyDVR,StoreSafe
    }

    public enum DeviceStreamingMode
    {
        /// <summary>
        /// Unknown is 0, the default for an unset mode.
        /// </summary>
        Unknown=0, Disable, Receiver, Sender, Codec
    }

    public enum ProductFamily
    {
        Recorder = 0, IPCamera, NVR
    }
}
