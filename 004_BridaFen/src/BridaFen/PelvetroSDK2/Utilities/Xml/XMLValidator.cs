/*
 * Validate reads the whole XML through a schema-validating reader, and any validation error
 * reported clears the result flag. XML or schema text that is not well formed throws an exception
 * instead of returning false. With no resolver set, external references are not fetched.
 */
using System.IO;
using System.Xml;
using System.Xml.Schema;

namespace BridaFen.PelvetroSDK2.Utilities.Xml
{
    public static class XMLValidator
    {
        /// <summary>
        /// True when the XML text is valid against the schema text.
        /// </summary>
        public static bool Validate(string xml, string xsd)
        {
            bool valid = true;
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.XmlResolver = null;
            settings.ValidationType = ValidationType.Schema;
            settings.Schemas.Add(null, XmlReader.Create(new StringReader(xsd)));
            settings.ValidationEventHandler += delegate { valid = false; };
            using (XmlReader reader = XmlReader.Create(new StringReader(xml), settings))
            {
                while (reader.Read())
                {
                }
            }
            return valid;
        }
    }
}
