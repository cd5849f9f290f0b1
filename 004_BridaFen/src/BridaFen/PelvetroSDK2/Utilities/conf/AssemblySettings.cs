using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;

namespace BridaFen.PelvetroSDK2.Utilities.conf
{
    /// <summary>
    /// The appSettings of an assembly's own settings file (the assembly's path + ".config").
    /// </summary>
    public class AssemblySettings
    {
        private Dictionary<string, string> _settings = new Dictionary<string, string>();

        public AssemblySettings(Assembly assembly)
        {
            string file = assembly.Location + ".config";
            if (!File.Exists(file))
            {
                return;
            }
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.Load(file);
            foreach (XmlNode node in document.SelectNodes("//appSettings/add"))
            {
                _settings[node.Attributes["key"].Value] = node.Attributes["value"].Value;
            }
        }

        /// <summary>
        /// The value under the key, or null where the file has none.
        /// </summary>
        public string this[string key]
        {
            get
            {
                string value;
                return _settings.TryGetValue(key, out value) ? value : null;
            }
        }
    }
}
