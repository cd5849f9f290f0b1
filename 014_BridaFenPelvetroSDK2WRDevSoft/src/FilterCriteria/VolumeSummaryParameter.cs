/*
 * Parameter object with a single flag: DiskAnalysis sets it false for a storage summary alone and
 * true to start disk analysis.
 */
namespace BridaFen.PelvetroSDK2.WRDevSoft.FilterCriteria
{
    internal class VolumeSummaryParameter : GenericParameter
    {
        private bool requestDiskAnalysis;

        public bool IsDiskAnalysisRequested
        {
            get { return requestDiskAnalysis; }
            set { requestDiskAnalysis = value; }
        }
    }

}
