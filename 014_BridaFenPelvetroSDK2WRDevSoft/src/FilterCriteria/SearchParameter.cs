/*
 * Carries search filter criteria through get/set properties that read and write their backing
 * fields directly: camera numbers, a search type, a parameter string, and a week parameter byte
 * array.
 */
namespace BridaFen.PelvetroSDK2.WRDevSoft.FilterCriteria
{
    using BridaFen.PelvetroSDK2.API;

    internal class SearchParameter : GenericParameter
    {
        private int[] cameraNumbers;
        private SearchType searchType;
        private string parameters;

        /// <summary>
        /// This field is public, so it can be read or written either directly or through
        /// WeekParameters. Both paths refer to the same array reference.
        /// </summary>
        public byte[] weekParameters;

        public int[] CameraNumbers
        {
            get
            {
                return this.cameraNumbers;
            }
            set
            {
                this.cameraNumbers = value;
            }
        }

        public SearchType SearchingType
        {
            get
            {
                return this.searchType;
            }
            set
            {
                this.searchType = value;
            }
        }

        public string Parameters
        {
            get
            {
                return this.parameters;
            }
            set
            {
                this.parameters = value;
            }
        }

        public byte[] WeekParameters
        {
            get
            {
                return this.weekParameters;
            }
            set
            {
                this.weekParameters = value;
            }
        }
    }
}
