/*
 * Parameter object carrying a single front-panel command type for device commands.
 */
using BridaFen.PelvetroSDK2.API;

namespace BridaFen.PelvetroSDK2.WRDevSoft.FilterCriteria
{
    internal class DeviceCommandParameter : GenericParameter
    {
        public FrontPanelCommandType Command;
    }
}
