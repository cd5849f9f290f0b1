/*
 * Parameter object holding one device event type; the constructor sets it, but the field stays
 * publicly writable afterwards.
 */
using BridaFen.PelvetroSDK2.API;

namespace BridaFen.PelvetroSDK2.WRDevSoft.FilterCriteria
{
    internal class DeviceEventParameter : GenericParameter
    {

        public DeviceEventType asynchEventType;

        public DeviceEventParameter(DeviceEventType asynchEventFlag)
        {
            asynchEventType=asynchEventFlag;
        }

    }
}
