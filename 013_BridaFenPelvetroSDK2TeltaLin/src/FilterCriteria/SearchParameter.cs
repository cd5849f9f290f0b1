/*
 * Carries the filters for a device search request: camera numbers, a search type, a parameter
 * string and a byte array of week settings. Each one is a plain get/set property over its own
 * field, and weekParameters is also public as a field.
 */
using BridaFen.PelvetroSDK2.API;
using BridaFen.PelvetroSDK2.TeltaLin.FilterCriteria;
using BridaFen.PelvetroSDK2.TeltaLin.Helpers;

namespace BridaFen.PelvetroSDK2.TeltaLin.FilterCriteria
{
    class SearchParameter : GenericParameter
    {
        private int[] cameraNumbers;
        private SearchType searchType;
        private string parameters;
        public byte[] weekParameters;

        public int[] CameraNumbers
        {
            get { return cameraNumbers; }
            set { cameraNumbers = value; }
        }

        public SearchType SearchingType
        {
            get { return searchType; }
            set { searchType = value; }
        }

        public string Parameters
        {
            get { return parameters; }
            set { parameters = value; }
        }

        public byte[] WeekParameters
        { 
            get { return weekParameters; }
            set { weekParameters = value; }
        }
    }
}
