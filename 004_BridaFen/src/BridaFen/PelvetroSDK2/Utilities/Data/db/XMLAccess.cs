#region Directives

using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Xml;
using System.Reflection;
using System.IO;

using BridaFen.PelvetroSDK2.Utilities.Exceptions.PelvetroSuiteExceptions;
#endregion

namespace BridaFen.PelvetroSDK2.Utilities.Data.db
{
    /// <summary>
    /// Provide the means to connect to and querry/update the database
    /// </summary>
    internal class XMLAccess : IDataManager
    {
        /// <summary>
        /// The name of the current folder location
        /// </summary>
        private static string strExeLocation = System.Reflection.Assembly.GetExecutingAssembly().Location;

        /// <summary>
        /// The path of the current folder location
        /// </summary>
        private static string strExePath = strExeLocation.Remove(strExeLocation.LastIndexOf("\\") + 1);

        /// <summary>
        /// The folder path of the XML definitions
        /// </summary>
        internal static string xmlFolderPath = strExePath + "XMLDefinitions\\";
        
        /// <summary>
        /// Reference to DBFacade
        /// </summary>
        private DBFacade DatabaseFacade;

        /// <summary>
        /// Initializes a new instance of the XMLAccess class.
        /// </summary>
        public XMLAccess()
        {
            //connect to the database for building the facade
            DatabaseFacade = new DBFacade();
        }

        /// <summary>
        /// Get the data of a specified device
        /// </summary>
        /// <param name="DeviceId">the ID of the device</param>
        /// <returns>the device data</returns>
        public DataSet GetDeviceData(int DeviceId)
        {
            // Both overloads read the Device file fresh on every call through the facade, so
            // changes on disk are seen without a restart.
            DataSet objDsDeviceData = new DataSet();
            DataSet objDsDeviceStaticData = new DataSet();
            DataRow[] arrDrDeviceData = null;
            //Call the XMLReader() of the facade for the device        
            objDsDeviceData = DatabaseFacade.XMLReader("Device");

            //Create a data set with the device columns
            objDsDeviceStaticData = objDsDeviceData.Clone();

            //Search for the device where Id = the id of the needed device
            arrDrDeviceData = objDsDeviceData.Tables["Device"].Select("Id=" + DeviceId + "");

            //Create a data table for the device fields
            DataTable objDtDeviceData = new DataTable();

            //put the fields of the device in the data table
            objDtDeviceData = objDsDeviceStaticData.Tables["Device"];

            //for each row found
            foreach (DataRow objDrDevice in arrDrDeviceData)
            {
                //Import the row found 
                objDtDeviceData.ImportRow(objDrDevice);
            }

            //Accept changes
            objDsDeviceStaticData.AcceptChanges();
            // The result holds only the matched rows, in a clone of the Device schema; with no
            // match the Device table is returned empty.
            return objDsDeviceStaticData;
        }

        /// <summary>
        /// Get the data of a specified device
        /// </summary>
        /// <param name="DeviceName">the name of the device</param>
        /// <returns>the device data</returns>
        public DataSet GetDeviceData(string DeviceName)
        {
            DataSet objDsDeviceData = new DataSet();
            DataSet objDsDeviceStaticData = new DataSet();
            DataRow[] arrDrDeviceData = null;
            //Call the XMLReader() of the facade for the device        
            objDsDeviceData = DatabaseFacade.XMLReader("Device");

            //Create a data set with the device columns
            objDsDeviceStaticData = objDsDeviceData.Clone();

            //Search for the device where the device name
            arrDrDeviceData = objDsDeviceData.Tables["Device"].Select("Name like " + "'%" + EscapeLikeValue(DeviceName) + "%'");

            //Create a data table for the device fields
            DataTable objDtDeviceData = new DataTable();

            //put the fields of the device in the data table
            objDtDeviceData = objDsDeviceStaticData.Tables["Device"];

            //for each row found
            foreach (DataRow objDrDevice in arrDrDeviceData)
            {
                //Import the row found 
                objDtDeviceData.ImportRow(objDrDevice);
            }

            //Accept changes
            objDsDeviceStaticData.AcceptChanges();
            return objDsDeviceStaticData;
        }

        /// <summary>
        /// Escape a value for use inside a LIKE filter expression
        /// </summary>
        /// <param name="value">the value to escape</param>
        /// <returns>the escaped value</returns>
        private static string EscapeLikeValue(string value)
        {
            // Null or empty gives an empty pattern, and "%%" then matches every device row.
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }
            StringBuilder sbEscaped = new StringBuilder(value.Length);
            foreach (char ch in value)
            {
                // Inside brackets these characters count as literals in a DataTable LIKE filter,
                // so "50%" matches only the text "50%".
                if (ch == '[' || ch == ']' || ch == '*' || ch == '%')
                {
                    sbEscaped.Append('[').Append(ch).Append(']');
                }
                else if (ch == '\'')
                {
                    // Doubling the quote keeps it inside the quoted filter literal, so O'Hare
                    // becomes O''Hare.
                    sbEscaped.Append("''");
                }
                else
                {
                    sbEscaped.Append(ch);
                }
            }
            return sbEscaped.ToString();
        }

        /// <summary>
        ///  Get the SDK errors
        /// </summary>
        /// <returns>Returns the error code/data table</returns>
        public DataSet GetSDKErrors()
        {
            DataSet objDsErrorData = new DataSet();
            DataSet objDsErrorStaticData = new DataSet();
            DataRow[] arrDrErrorData = null;
            //Call the XMLReader() of the facade for the SDK errors       
            objDsErrorData = DatabaseFacade.XMLReader("SDKErrorDefinitions");

            //Create a data set with the error columns
            objDsErrorStaticData = objDsErrorData.Clone();

            //Search all the data saved in the error database XML
            arrDrErrorData = objDsErrorData.Tables["ErrorMessages"].Select();

            //Create a data table for the error table
            DataTable objDtErrorData = new DataTable();

            //put the error table 
            objDtErrorData = objDsErrorStaticData.Tables["ErrorMessages"];

            //for each row found
            foreach (DataRow objDrError in arrDrErrorData)
            {
                //Import the row found 
                objDtErrorData.ImportRow(objDrError);
            }

            //Accept changes
            objDsErrorStaticData.AcceptChanges();
            return objDsErrorStaticData;
        }

        /// <summary>
        /// Get the XML for specified device Configuration schema
        /// </summary>
        /// <param name="deviceId">the Id of the device in the db</param>
        /// <param name="modelName">the AFS model name used</param>        
        /// <param name="channelCount">the channel count requested</param>
        /// <returns>The XML string of the specified device schema</returns>
        public string GetXMLDeviceConfigSchema(int deviceId, string modelName, int channelCount)
        {
            // The lookup goes through a new data manager from the factory, which always creates a
            // new XMLAccess with its own facade.
            IDataManager XMLDM = DataAccessFactory.GetDataManager();
            string strBaseModulePath = Path.GetDirectoryName(this.GetType().Assembly.Location);
            string deviceName = modelName;
            DataSet ds = XMLDM.GetDeviceData(deviceName);
            XmlDocument xDoc = new XmlDocument();
            // No resolver is set, so external entities and DTDs referenced by the files are not
            // fetched.
            xDoc.XmlResolver = null;
            // The device rows are turned back into XML so XPath can find the path column. If no
            // device matched, the node lookup is expected to come back null and InnerText then
            // throws.
            xDoc.LoadXml(ds.GetXml());
            XmlNode deviceSchemaPth = Utilities.Xml.XMLUtil.GetNodeByXPath(xDoc, "//DeviceSchemaFilePath");
            // The path stored in the device record is relative to this assembly's folder, not to
            // the XMLDefinitions folder.
            string devProfilePath = strBaseModulePath + "\\" + deviceSchemaPth.InnerText;
            XmlDocument xDocDevice = new XmlDocument();
            xDocDevice.XmlResolver = null;
            xDocDevice.Load(devProfilePath);
            return xDocDevice.OuterXml;
        }

        /// <summary>
        /// Get the XML for specified device Configuration
        /// </summary>
        /// <param name="deviceId">the Id of the device in the db</param>
        /// <param name="modelName">the AFS model name used</param>        
        /// <param name="channelCount">the channel count requested</param>
        /// <returns>The XML string of the specified device profile</returns>
        public string GetXMLDeviceConfigFile(int deviceId, string modelName,int channelCount)
        {
            IDataManager XMLDM = DataAccessFactory.GetDataManager();
            string strBaseModulePath = Path.GetDirectoryName(this.GetType().Assembly.Location);
            string deviceName = modelName;
            DataSet ds = XMLDM.GetDeviceData(deviceName);
            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            xDoc.LoadXml(ds.GetXml());
            XmlNode deviceProfilePath = Utilities.Xml.XMLUtil.GetNodeByXPath(xDoc, "//BlockConfigFilePath");
            string devProfilePath = strBaseModulePath + "\\" + deviceProfilePath.InnerText;
            XmlDocument xDocDevice = new XmlDocument();
            xDocDevice.XmlResolver = null;
            xDocDevice.Load(devProfilePath);
            return xDocDevice.OuterXml;
        }

        /// <summary>
        /// Get the XML for specified device template
        /// </summary>
        /// <param name="deviceId">the Id of the device in the db</param>
        /// <param name="modelName">the AFS model name used</param>        
        /// <param name="channelCount">the channel count requested</param>
        /// <returns>The XML string of the specified device profile</returns>
        public string GetXMLDeviceConfigTemplate(int deviceId, string modelName, int channelCount)
        {
            IDataManager XMLDM = DataAccessFactory.GetDataManager();
            string strBaseModulePath = Path.GetDirectoryName(this.GetType().Assembly.Location);
            string deviceName = modelName;
            DataSet ds = XMLDM.GetDeviceData(deviceName);
            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            xDoc.LoadXml(ds.GetXml());
            XmlNode deviceProfilePath = Utilities.Xml.XMLUtil.GetNodeByXPath(xDoc, "//DataTemplateFilePath");
            string devProfilePath = strBaseModulePath + "\\" + deviceProfilePath.InnerText;
            XmlDocument xDocDevice = new XmlDocument();
            xDocDevice.XmlResolver = null;
            xDocDevice.Load(devProfilePath);
            // Only the data template is trimmed to the channel count. The schema and config file
            // are returned as stored.
            return AdjustChannelCount(xDocDevice,channelCount);
        }

        /// <summary>
        /// Walks GroupElement nodes from last to first and trims each one that has a ChannelCount
        /// down to the requested count. It returns early at the first node whose count already
        /// matches, so any earlier nodes are left as they are.
        /// </summary>
        private string AdjustChannelCount(XmlDocument deviceTemplate, int channelCount)
        {            
            XmlDocument xDevice = deviceTemplate;
            int intChannelCount = channelCount;
            int startChannel = 1;
            string GroupElement = "GroupElement";
            XmlNodeList nlDevice = Utilities.Xml.XMLUtil.GetNodeList(xDevice, GroupElement);
            int intLastIndex = nlDevice.Count - 1;
            for (int intIndex = intLastIndex; intIndex >= 0; intIndex--)
            {
                XmlNode node = nlDevice[intIndex];
                // Nodes without a ChannelCount attribute are skipped unchanged.
                if (Utilities.Xml.XMLUtil.GetAttribute(node, "ChannelCount") != null)
                {
                    // A non-numeric attribute makes Convert.ToInt32 throw a FormatException.
                    Int32 intChannelCountNode = Convert.ToInt32(Utilities.Xml.XMLUtil.GetAttribute(node, "ChannelCount"));
                    if (intChannelCountNode == intChannelCount)
                    {
                        return xDevice.OuterXml;
                    }
                    else
                    {
                        // The attribute is set to the request even when the request is larger than
                        // the node's count; in that case no children are added.
                        Utilities.Xml.XMLUtil.setAttribute(node, "ChannelCount", intChannelCount.ToString());
                        XmlNodeList nlChildNodes = node.ChildNodes;
                        while (startChannel <= intChannelCountNode)
                        {
                            if (startChannel > channelCount && startChannel <= intChannelCountNode)
                            {
                                // The child at index channelCount is removed repeatedly, because
                                // each removal shifts later children down. For example, 8 channels
                                // trimmed to 3 removes index 3 five times and keeps children 0
                                // through 2.
                                XmlNode tmpnode = nlChildNodes[intChannelCount];
                                node.RemoveChild(tmpnode);
                                // The child list is fetched again after each removal before it is
                                // indexed.
                                nlChildNodes = node.ChildNodes;
                            }
                            startChannel += 1;
                        }
                        startChannel = 1;
                    }
                }
                
            }
            
            return xDevice.OuterXml;
        }

        /// <summary>
        /// Same trimming as the channel version, but only for the single UserManagement group
        /// element, driven by its UserCount attribute.
        /// </summary>
        public string AdjustUserCount(string deviceTemplate, int usersCount)
        {
            XmlDocument xDevice = new XmlDocument();
            xDevice.XmlResolver = null;
            xDevice.LoadXml(deviceTemplate);
            int intUsersCount = usersCount;
            int startCount = 1;
            string xPath = "//GroupElement[@name='UserManagement']";
            XmlNode userManagement = Utilities.Xml.XMLUtil.GetNodeByXPath(xDevice, xPath);
            if (null == userManagement)
            {
                // A template without a UserManagement group is returned unchanged, apart from the
                // reserialisation.
                return xDevice.OuterXml;
            }
            if (Utilities.Xml.XMLUtil.GetAttribute(userManagement, "UserCount") != null)
            {
                Int32 intUsersCountNode = Convert.ToInt32(Utilities.Xml.XMLUtil.GetAttribute(userManagement, "UserCount"));
                if (intUsersCountNode == intUsersCount)
                {
                    return xDevice.OuterXml;                    
                }
                else
                {
                    Utilities.Xml.XMLUtil.setAttribute(userManagement, "UserCount", intUsersCount.ToString());
                    XmlNodeList nlChildNodes = userManagement.ChildNodes;
                    while (startCount <= intUsersCountNode)
                    {
                        if (startCount > usersCount && startCount <= intUsersCountNode)
                        {
                            // Removes the first child past the kept users each pass. For example,
                            // 10 users trimmed to 4 removes index 4 six times.
                            XmlNode tmpnode = nlChildNodes[intUsersCount];
                            userManagement.RemoveChild(tmpnode);
                            nlChildNodes = userManagement.ChildNodes;
                        }
                        startCount += 1;
                    }
                    startCount = 1;
                    
                }
            }
            return xDevice.OuterXml;
        }
    }
}
