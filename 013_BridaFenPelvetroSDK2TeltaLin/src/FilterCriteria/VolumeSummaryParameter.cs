/*
 * Adds one flag, IsDiskAnalysisRequested, to the inherited time range and request token; the
 * property only reads and writes requestDiskAnalysis.
 */
using BridaFen.PelvetroSDK2.API;

namespace BridaFen.PelvetroSDK2.TeltaLin.FilterCriteria
{
    internal class VolumeSummaryParameter : GenericParameter
    {
        #region Private Members
        private bool requestDiskAnalysis;

        #endregion

        public bool IsDiskAnalysisRequested
        {
            get
            {
                return requestDiskAnalysis;
            }
            set
            {
                requestDiskAnalysis = value;
            }
        }
    }
}
