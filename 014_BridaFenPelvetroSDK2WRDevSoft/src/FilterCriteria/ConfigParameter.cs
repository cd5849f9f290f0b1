namespace BridaFen.PelvetroSDK2.WRDevSoft.FilterCriteria
{
    /// <summary>
    /// The parameters of a configuration request: whether to read it from the unit, and the XML.
    /// </summary>
    internal class ConfigParameter : GenericParameter
    {
        public ConfigParameter(bool loadFromUnit, string configurationInfo)
        {
            LoadFromUnit = loadFromUnit;
            ConfigurationInfo = configurationInfo;
        }

        public bool LoadFromUnit { get; private set; }

        public string ConfigurationInfo { get; private set; }
    }
}
