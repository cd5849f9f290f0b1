namespace BridaFen.PelvetroSDK2.WRDevSoft.Parameters
{
    /// <summary>
    /// A disk analysis response; the same as the TeltaLin plug-in's.
    /// </summary>
    internal class DiskAnalysisResponse<T> : TeltaLin.Parameters.DiskAnalysisResponse<T>
    {
    }

    /// <summary>
    /// A recording status; the same as the TeltaLin plug-in's.
    /// </summary>
    internal class RecordStatus : TeltaLin.Parameters.RecordStatus
    {
        public RecordStatus(API.RecordingStatusType status, int cameraNumber) : base(status, cameraNumber)
        {
        }
    }
}
