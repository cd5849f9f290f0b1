using System;
using System.Collections;
using System.Xml;

namespace BridaFen.PelvetroSDK2.GenericConfigParser
{
    /// <summary>
    /// This is an Utility class for performing GET and SET operations on an XML Supplier 
    /// configuration template.
    /// </summary>
    public class ConfigurationUtil
    {

        #region Variables
        internal XmlDocument _xmlDeviceConfig; // XML storing generated supplier configuration.
        internal XmlDocument _xmlTemplate = new XmlDocument(); // XML storing supplier template.

        // Array of current value bytes read from access card supplier.
        internal byte[][] _blockConfig;
 

        //Array of current value bytes read from access card suppllier.
        internal BridaFen.PelvetroSDK2.Utilities.DeviceConfig.ConfigBlock[] _deviceConfig;

        internal int[] _modifiedBytes; //Array to hold old value of bytes modified after CONFIG operation.

        internal int _modifiedByteCount; //Modified Byte count.

        // Tag names and attribute names used in XML template.
        internal String ATTR_BLOCK_NUMBER = "blockno";
        internal String ATTR_BYTE = "byte";
        internal String ATTR_BIT = "bit";

        internal bool _isConfigBlockArray;

        internal string ATTR_VALUETYPE = "ValueType"; // Name of ValueType Attribute.
        internal string ATTR_GROUPTYPE = "GroupType";  // Name of GroupType Attribute.

        #endregion

        /// <summary>
        /// Parameterized Constructor 
        /// </summary>
        /// <param name="xmlTemplate">XmlDocument object representing XML(Configuration Template) 
        /// Supplier Configuration</param>
        /// <param name="xmlDeviceConfig">XmlDocument object representing XML (Device Configuration) 
        /// of  Supplier</param>
        /// <param name="BlockConfig">Current byte config of the Supplier</param>
        public ConfigurationUtil(XmlDocument xmlTemplate, XmlDocument xmlDeviceConfig, ref byte[][] BlockConfig)
        {
            this._xmlTemplate = xmlTemplate;
            this._xmlDeviceConfig = xmlDeviceConfig;
            this._blockConfig = new byte[BlockConfig.Length][];
            // One slot per block. The same array is returned by SetConfiguration and refilled on
            // each CONFIG, so its size follows the block count given here.
            this._modifiedBytes = new int[BlockConfig.Length];
            // The caller's jagged array is kept by reference, so SetConfiguration writes its
            // changes straight into the caller's block arrays. The array allocated just above is
            // replaced here.
            this._blockConfig = BlockConfig;
            this._isConfigBlockArray = false;

        }
        /// <summary>
        /// Parameterized Constructor 
        /// </summary>
        /// <param name="xmlTemplate">XmlDocument object representing XML(Configuration Template) 
        /// Supplier Configuration</param>
        /// <param name="xmlDeviceConfig">XmlDocument object representing XML (Device Configuration) 
        /// of Supplier</param>
        /// <param name="BlockConfig">Current byte config of the Supplier</param>
        public ConfigurationUtil(XmlDocument xmlTemplate, XmlDocument xmlDeviceConfig, ref BridaFen.PelvetroSDK2.Utilities.DeviceConfig.ConfigBlock[] BlockConfig)
        {
            this._xmlTemplate = xmlTemplate;
            this._xmlDeviceConfig = xmlDeviceConfig;
            // In this mode block bytes are read through _deviceConfig (see GetBlockData), not
            // through this array.
            this._blockConfig = new byte[BlockConfig.Length][];
            this._modifiedBytes = new int[BlockConfig.Length];
            // The ConfigBlock array is kept by reference, so BlockData edits made through
            // GetBlockData land in the caller's blocks.
            this._deviceConfig = BlockConfig;
            // Makes GetBlockData read from _deviceConfig instead of _blockConfig.
            this._isConfigBlockArray = true;

        }

        /// <summary>
        /// Replaces the current byte config of the Supplier.
        /// </summary>
        /// <param name="BlockConfig">Current byte config of the Supplier</param>
        public void SetMenuBlocks(ref byte[][] BlockConfig)
        {
            // As in the constructor, the caller's array replaces this allocation. _modifiedBytes
            // is resized to match the new block count.
            this._blockConfig = new byte[BlockConfig.Length][];
            this._modifiedBytes = new int[BlockConfig.Length];
            this._blockConfig = BlockConfig;
        }
      
        #region Public Methods
        /// <summary>
        /// This method returns XML representing supplier configuration (Device Configuration)
        /// derived from "XmlDeviceConfig" object.
        /// </summary>
        /// <returns>XML representing supplier configuration (Device Configuration) as a string object</returns>
        public string GetConfiguration()
        {
            GetConfiguration config = new GetConfiguration(this); // Create GetConfiguration object.
            XmlDocument xmldoc = config.FillConfiguration(); // Fill Configuration Template with supplier 
            // config.
            return xmldoc.OuterXml; // return XML as the configuration document.
        }

        /// <summary>
        ///  This method returns XML representing supplier configuration (Device Configuration)
        /// derived from "XmlDeviceConfig" object
        /// </summary>
        /// <param name="xmlTemplate">XML representing Configuration Template as a string object</param>
        /// <returns>XML representing supplier configuration (Device Configuration) as a string object</returns>
        public string GetConfiguration(string xmlTemplate)
        {
            // LoadXml replaces the content of the XmlDocument passed to the constructor, so the
            // caller's template object changes as well.
            this._xmlTemplate.LoadXml(xmlTemplate);//Load Configuration Template.
            return GetConfiguration();//Return Configuratio.
        }

        /// <summary>
        /// This method stores user modification(CONFIG) on supplier configuration in 
        /// "blockConfig" array and returns array of old values of modified bytes.
        /// </summary>
        /// <param name="xmlTemplate">XML representing Configuration Template as a string object</param>
        /// <returns>Array of Bytes showing modified byte numbers</returns>
        public int[] SetConfiguration(string xmlTemplate)
        {
            // The template is reloaded on every call, so ismodified flags from an earlier string
            // do not carry over.
            this._xmlTemplate.LoadXml(xmlTemplate);//Load Configuration Template.

            SetConfiguration config = new SetConfiguration(this); // Create object of  SetConfiguration.
            config.SetConfig(); // Perform CONFIG
            // This is the shared field, not a copy. A later SetConfiguration or SetMenuBlocks call
            // changes or replaces what the caller holds.
            return _modifiedBytes; // Return old values of modified bytes.
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Returns a Node List containing Group Tags with attribute DOFETCH equals to 
        /// YES of supplier Configuration Template.
        /// </summary>
        /// <returns>XmlNodeList object having DOFETCH="Yes" as attribute</returns>
        internal XmlNodeList getDoFetchGroupList()
        {
            // XPath expression to locate Group tags which are to fetched from supplier configuration.
            string strQuery = "//Device/GroupElement[@dofetch='Yes']";
            //Return all nodes with DOFETCH="Yes"
            return BridaFen.PelvetroSDK2.Utilities.Xml.XMLUtil.GetNodeListByXPath(_xmlTemplate, strQuery);
        }

        /// <summary>
        /// Returns a Node List containing Group Tags with attribute ISMODIFIED="Yes" in 
        /// supplier Configuration Template.
        /// </summary>
        /// <returns>XmlNodeList object having ISMODIFIED="Yes" as attribute</returns>
        internal XmlNodeList getModifiedGroupList()
        {
            //Xpath expression to locate Group tags"ISMODIFIED=YES" which are to be configured 
            // in supplier.
            string strQuery = "//Device/GroupElement[@ismodified='Yes']";
            // Return all Group Tags with ISMODIFIED="Yes"
            return BridaFen.PelvetroSDK2.Utilities.Xml.XMLUtil.GetNodeListByXPath(_xmlTemplate, strQuery);
        }

        /// <summary>
        /// Returns a string containing byte numbers of the parameter tag specified by paramName 
        /// in comma separated format or in format block-byte. Searches tag in the supplier 
        /// configuration (Device Configuration).
        /// </summary>
        /// <param name="paramName">Name of the parameter</param>
        /// <returns> Byte numbers as string</returns>
        internal string getByteNumbers(string paramName)
        {
            // Xpath expression to get parameter element tag which is a child of 
            // Device tag.
            string strQuery = "//ParamElement[@name='" + paramName + "']";
            // XPath takes the first ParamElement with this name anywhere in the device
            // configuration. If two groups share a parameter name, use getByteNumbersByGroup.
            XmlNode eTag = BridaFen.PelvetroSDK2.Utilities.Xml.XMLUtil.GetNodeByXPath(_xmlDeviceConfig, strQuery);

            // Retruns a string containing byte numbers in Comma Separated or Block-Byte(n-n)format.
            if (eTag != null)
            {
                return BridaFen.PelvetroSDK2.Utilities.Xml.XMLUtil.GetAttribute(eTag, ATTR_BYTE);
            }
            else
            {
                // A missing parameter gives an empty string. ParseString turns "" into a one-item
                // list holding an empty string, not an empty list.
                return "";
            }
        }

        /// <summary>
        /// Returns a string containing byte numbers of the parameter tag specified by paramName 
        /// in comma separated format or in format block-byte. Searches tag in the supplier 
        /// configuration (Device Configuration).
        /// </summary>
        /// <param name="groupName">Name of the Group tag.</param>
        /// <param name="paramName">Name of the parameter</param>
        /// <returns>Byte numbers as string</returns>
        internal string getByteNumbersByGroup(string groupName, string paramName)
        {
            // Xpath expression to get parameter element tag which is a child of group 
            // specified in groupName.
            string strQuery = "//GroupElement[@name='" + groupName +
               "']/ParamElement[@name='" + paramName + "']";

            // The parameter must be a direct child of the named GroupElement.
            XmlNode eTag = BridaFen.PelvetroSDK2.Utilities.Xml.XMLUtil.GetNodeByXPath(_xmlDeviceConfig, strQuery);

            // Retruns a string containing byte numbers in Comma Separated or Block-Byte(n-n)format.
            if (eTag != null)
            {
                return BridaFen.PelvetroSDK2.Utilities.Xml.XMLUtil.GetAttribute(eTag, ATTR_BYTE);
            }
            else
            {
                // An empty string marks a parameter that was not found, as in getByteNumbers.
                return "";
            }
        }

        /// <summary>
        /// Utility method to parse string according to delimeters. Utility method to 
        /// split a string based on delimeters. String is split in to ArrayList containig 
        /// integers and strings.
        /// </summary>
        /// <param name="source">Source string to be splitted.</param>
        /// <param name="delimiters">Delimeter used for splitting."-"</param>
        /// <returns>ArrayList</returns>
        internal ArrayList ParseString(string source, params char[] delimiters)
        {
            // ArrayList to hold list onf element obtained from split method.
            ArrayList eTagDataList = new ArrayList();

            // A dash at index 0 does not count as a range, so text like "-3" goes to the delimiter
            // split instead.
            if (source.IndexOf("-") > 0)
            {
                // range of elements to be added are specified
                String[] data = source.Split('-');
                // A range gives int items and the delimiter path gives string items, so callers
                // must handle both types in the list.
                int startNum;
                int endNum;
                // Only a well-formed "start-end" pair is expanded. Text such as "1-2-3" or "a-5"
                // gives an empty list.
                if (data.Length == 2 && int.TryParse(data[0], out startNum) && int.TryParse(data[1], out endNum))
                {
                    // Bounds are inclusive: "3-6" gives 3, 4, 5, 6. If start is greater than end,
                    // nothing is added.
                    for (int loop = startNum; loop <= endNum; loop++)
                    {
                        eTagDataList.Add(loop);//Add to arraylist.
                    }
                }
            }
            else if (source != null)
            {
                // Source data obtained in Comma Separated format.
                foreach (string data in source.Split(delimiters))
                {
                    //Add to arraylist
                    eTagDataList.Add(data);
                }
            }
            // The list is never null. It may be empty after a malformed range.
            return eTagDataList;  // Return ArrayList
        }

        /// <summary>
        /// Utility method to check if the Group Node has child nodes
        /// </summary>
        /// <param name="groupNode">GroupNode</param>
        /// <returns>true if the groupNode has child groups; false, otherwise.</returns>
        internal bool HasInnerGroupNodes(XmlNode groupNode)
        {
            //check for group node children
            XmlNodeList childNodes = groupNode.ChildNodes;
            foreach (XmlNode childNode in childNodes)
            {
                // The match ignores case, so "GroupElement" and "groupelement" both count. Only
                // direct children are checked.
                if (childNode.Name.ToLower() == "groupelement")
                {
                    return true;
                }
            }
            // A group with no children, or only ParamElement children, returns false.
            return false;
        }

        /// <summary>
        /// Utility method to fetch the actual byte number from the current byte
        /// </summary>
        /// <param name="byteNumber">byte number used for GC calculations</param>
        /// <returns>byte number that will be used while fetching or configuring actual supplier</returns>
        internal int GetValidByteNumber(int byteNumber)
        {
            // Turns the zero-based number used in GC calculations into the number used on the
            // supplier, for example 0 becomes 1 and 15 becomes 16.
            return (byteNumber + 1);
        }
        internal byte[] GetBlockData(int blockNumber)
        {
            // The constructor that was used decides the source: a ConfigBlock array reads from
            // _deviceConfig, and a byte[][] reads from _blockConfig.
            if (_isConfigBlockArray == true)
            {
                // Returns the block's own BlockData, so writes to the result change the device
                // block.
                return _deviceConfig[blockNumber].BlockData;
            }
            return _blockConfig[blockNumber];
        }

        #endregion

    }
}
