using System.Xml;

namespace BridaFen.PelvetroSDK2.Utilities.Xml
{
    /// <summary>
    /// XPath and attribute helpers over System.Xml.
    /// </summary>
    public static class XMLUtil
    {
        public static XmlNode GetNodeByXPath(XmlNode node, string xpath)
        {
            return node.SelectSingleNode(xpath);
        }

        public static XmlNodeList GetNodeListByXPath(XmlNode node, string xpath)
        {
            return node.SelectNodes(xpath);
        }

        public static XmlNodeList GetNodeList(XmlDocument document, string tagName)
        {
            return document.GetElementsByTagName(tagName);
        }

        /// <summary>
        /// The attribute's value, or null where the node has no such attribute.
        /// </summary>
        public static string GetAttribute(XmlNode node, string name)
        {
            XmlAttribute attribute = node.Attributes[name];
            return attribute == null ? null : attribute.Value;
        }

        /// <summary>
        /// Sets the attribute, adding it where the node has none.
        /// </summary>
        public static void setAttribute(XmlNode node, string name, string value)
        {
            XmlAttribute attribute = node.Attributes[name];
            if (attribute == null)
            {
                attribute = node.OwnerDocument.CreateAttribute(name);
                node.Attributes.Append(attribute);
            }
            attribute.Value = value;
        }
    }
}
