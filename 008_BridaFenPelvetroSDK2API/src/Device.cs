/*
 * Enumerations that classify a device by hardware type, by the streaming role it reports and by
 * product family. DeviceType gives many alias names to the same values. One numeric value can
 * therefore print under any of its names, and two aliases of one value cannot both label cases in
 * the same switch.
 */
namespace BridaFen.PelvetroSDK2.API
{
    /// <summary>
    /// Unit Types - All available unit type
    /// </summary>
    public enum DeviceType
    {
      UnKnown, PelvetroDec1, PelvetroDec4, PelvetroNet, PelvetroVeo, PelvetroDec16, LegendIP, PelvetroSafe,PelvetroNetFamily, VistaBlade,LegacyDVR,StoreSafe,
      // The names the plug-ins use, and the members they add.
      SYMDEC1 = PelvetroDec1,
      SYMDEC4 = PelvetroDec4,
      SYMDEC16 = PelvetroDec16,
      SYMSAFE = PelvetroSafe,
      SYMVEO = PelvetroVeo,
      SYMNET = PelvetroNet,
      LEGENDIP = LegendIP,
      PelvetroDec = PelvetroDec16,
      None = UnKnown,
      sDVR_JPEG = PelvetroDec4,
      sDVR_H264 = PelvetroDec1,
      SGATE_NVR = PelvetroDec16,
      MobilePro = PelvetroSafe,
      SGATE_ARCHIVE = StoreSafe,
      SGATE_DVR = LegacyDVR,
      s8216_JPEG = PelvetroVeo,
      s8216_H264 = PelvetroNet,
      s9000D = VistaBlade,
      /// <summary>
      /// Numbering resumes at 12, directly after StoreSafe (11), so the new members take 12 to 37,
      /// ending at EncoderWaveletQuad, and none of them collides with an earlier value.
      /// </summary>
      PelvetroEdgeA4 = 12,
      PelvetroEdgeV4,
      PelvetroEdgeA16,
      PelvetroEdgeV16,
      PelvetroLiveRadPlus,
      PelvetroLivePlus,
      PelvetroIDECSF,
      DVM2400,
      DVM2482FRe,
      DVM5,
      DVMRe5,
      DVMRe6,
      DVMRe7,
      DVMRe8,
      DVMRe9,
      DVMRe10,
      VideoCard,
      PanTiltZoomCamera,
      CustomEncoderWavelet,
      DVM_RE,
      EncoderMpeg16,
      EncoderMpegQuad,
      EncoderMpegSingle,
      EncoderWavelet,
      EncoderWavelet16,
      EncoderWaveletQuad,
      NONE = UnKnown
    }

    public enum DeviceStreamingMode
    {
        Unknown=0, Disable, Receiver, Sender, Codec
    }

    public enum ProductFamily
    {
        Recorder = 0, IPCamera, NVR
    }
}
