#region Using
using System;
using System.Collections;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using BridaFen.PelvetroSDK2.Utilities;
using BridaFen.PelvetroSDK2.Utilities.Xml;
#endregion
namespace BridaFen.PelvetroSDK2.GenericConfigParser
{
    /// <summary>
    /// This GetConfiguration parses the device configuration based on the group name and populates the UI 
    /// with corresponding values specified in the device configuration.
    /// </summary>
    public class GetConfiguration
    {
        /// <summary>
        /// Holds Configuration utility class instance.
        /// </summary>
        private ConfigurationUtil configUtil;

        /// <summary>
        /// Parametrized Constructor.
        /// </summary>
        /// <param name="configUtility">configUtility</param>
        public GetConfiguration(ConfigurationUtil configUtility)
        {
            configUtil = configUtility;
        }

        /// <summary>
        /// Method reads the device configuration and reads the Group and Sub Groups, passes the resultent Groups 
        /// to be parsed to type filler methods.
        /// </summary>
        /// <returns>XmlDocument object</returns>
        internal XmlDocument FillConfiguration()
        {
            XmlNodeList gtoupNodes;
            gtoupNodes = configUtil.getDoFetchGroupList();
            foreach (XmlNode groupNode in gtoupNodes)
            {
                GenericGroupNodeFiller(groupNode);
            }

            // The template is filled in place, and that same instance is returned.
            return configUtil._xmlTemplate;
        }

        #region getConfiguration helper methods
        /// <summary>
        /// Fills the group node based on whether it holds inner group nodes.
        /// </summary>
        /// <param name="groupNode">Xml node containing group info node</param>
        private void GenericGroupNodeFiller(XmlNode groupNode)
        {
            string groupName = groupNode.Attributes["name"].InnerText;
            // The group name is placed between quotes without escaping, so a name containing an
            // apostrophe gives an invalid XPath.
            string absoluteXPath = "//GroupElement[@name='" + groupName + "']";

            bool hasInnerGroupNodes = configUtil.HasInnerGroupNodes(groupNode);
            if (hasInnerGroupNodes)
            {
                GenericGroupElementFiller(groupNode, absoluteXPath, true);
            }
            else
            {
                GenericParamElementsFiller(groupNode, groupName, absoluteXPath);
            }
        }

        /// <summary>
        /// Method parses the Group Node that are inner to the current Group Node and populates the configuration
        /// </summary>
        /// <param name="groupNode">Configuration group node</param>
        /// <param name="aboluteXPath">Location of the node in the configuration</param>
        /// <param name="isGroupNode">True, if it is a group node</param>
        private void GenericGroupElementFiller(XmlNode groupNode, string aboluteXPath, bool isGroupNode)
        {            
            string groupName = groupNode.Attributes["name"].InnerText;                
            bool hasInnerGroupNodes = configUtil.HasInnerGroupNodes(groupNode);

            if (hasInnerGroupNodes)
            {
                foreach (XmlNode childNode in groupNode.ChildNodes)
                {
                    // Children without a name attribute, such as comments or text, are skipped.
                    if (childNode.Attributes != null && childNode.Attributes["name"] != null)
                    {
                        string childGroupName = childNode.Attributes["name"].InnerText;
                        string childAbsoluteXPath;
                        // Children are told apart by element name, compared without case:
                        // GroupElement nodes recurse as groups and every other named node is taken
                        // as a ParamElement.
                        if (childNode.Name.ToString().ToLower() == "groupelement")
                        {
                            childAbsoluteXPath = aboluteXPath + "/GroupElement[@name='" + childGroupName + "']";
                            isGroupNode = true;
                        }
                        else
                        {
                            childAbsoluteXPath = aboluteXPath + "/ParamElement[@name='" + childGroupName + "']";
                            isGroupNode = false;
                        }
                        GenericGroupElementFiller(childNode, childAbsoluteXPath, isGroupNode);
                    }
                }
            }
            else
            {
                if (isGroupNode)
                {                    
                    GenericParamElementsFiller(groupNode, groupName, aboluteXPath);
                }
                else
                {                    
                    GenericParamElementFiller(groupNode, groupName, aboluteXPath);
                }
            }
        }

        /// <summary>
        /// Method reads the Configuration for the Params.
        /// </summary>
        ///<param name="groupNode">Group Node for which the Paramter to be filled with the configuration value</param>
        ///<param name="groupName">Group Name of the current Group Node</param>
        ///<param name="absoluteXPath">configuration location string</param>
        private void GenericParamElementsFiller(XmlNode groupNode, string groupName, string absoluteXPath)
        {   
            string groupParamAbsoluteXPath = absoluteXPath + "/ParamElement";

            //Fetching  device configuration information.
            XmlNode groupNodeConfig = XMLUtil.GetNodeByXPath(configUtil._xmlDeviceConfig, absoluteXPath);

            if (groupNodeConfig == null)
            {
                return;
            }

            string groupType = XMLUtil.GetAttribute(groupNodeConfig, configUtil.ATTR_GROUPTYPE);

            // A group with a group type is read as one bitmap that covers all its children, and
            // the per-parameter attributes are not looked at.
            if (!String.IsNullOrEmpty(groupType))
            {
                GroupTypeFiller(groupNode, absoluteXPath);
                return;
            }

            IEnumerator paramEnum = groupNode.ChildNodes.GetEnumerator();
            while (paramEnum.MoveNext())
            {
                string paramName;
                XmlNode paramNode = (XmlNode)paramEnum.Current;
                string name = XMLUtil.GetAttribute(paramNode, "name");

                if (name != null)
                {
                    paramName = groupParamAbsoluteXPath + "[@name='" + name + "']";

                    string blockNumberStr = string.Empty;
                    string byteNumberStr = string.Empty;
                    string valueType = string.Empty;
                    string bitNumberStr = string.Empty;
                    int blockNumber = -1;

                    XmlNode pNode = XMLUtil.GetNodeByXPath(configUtil._xmlDeviceConfig, paramName);
                    if (pNode != null)
                    {
                        blockNumberStr = XMLUtil.GetAttribute(pNode, configUtil.ATTR_BLOCK_NUMBER);
                        byteNumberStr = XMLUtil.GetAttribute(pNode, configUtil.ATTR_BYTE);
                        valueType = XMLUtil.GetAttribute(pNode, configUtil.ATTR_VALUETYPE);
                        bitNumberStr = XMLUtil.GetAttribute(pNode, configUtil.ATTR_BIT);

                        // A parameter with no value type is read as plain bytes.
                        if (valueType == null)
                        {
                            valueType = "Byte";
                        }

                        switch (valueType.ToUpper())
                        {
                            case "IPADDRESS":
                                blockNumber = Convert.ToInt32(blockNumberStr);

                                GenericIPAddressFiller(paramNode, blockNumber, byteNumberStr);
                                break;

                            case "STRING":
                                GenericStringTypeFiller(paramNode, blockNumberStr, byteNumberStr);
                                break;

                            case "BYTE":
                                blockNumber = Convert.ToInt32(blockNumberStr);
                                GenericDataBytesFiller(paramNode, blockNumber, byteNumberStr);
                                break;

                            case "BIT":
                                blockNumber = Convert.ToInt32(blockNumberStr);
                                GenericDataBitFiller(paramNode, blockNumber, byteNumberStr, bitNumberStr);
                                break;

                            case "GRIDREGION":
                                GenericActiveGridRegionFiller(paramNode, blockNumberStr, byteNumberStr);
                                break;

                            default:
                                blockNumber = Convert.ToInt32(blockNumberStr);
                                GenericDataBytesFiller(paramNode, blockNumber, byteNumberStr);
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Method reads the Configuration for the Params.
        /// </summary>
        ///<param name="groupNode">Group Node for which the Paramter to be filled with the configuration value</param>
        ///<param name="groupName">Group Name of the current Group Node</param>
        ///<param name="absoluteXPath">configuration location string</param>
        private void GenericParamElementFiller(XmlNode groupNode, string groupName, string absoluteXPath)
        {
            string paramXPath = absoluteXPath;

            //Fetching  device configuration information.
            XmlNode paramNode = XMLUtil.GetNodeByXPath(configUtil._xmlDeviceConfig, absoluteXPath);

            if (paramNode == null)
            {
                return;
            }

            XmlNode pNode = groupNode;

            string name = XMLUtil.GetAttribute(pNode, "name");

            string paramName = paramXPath;

            string blockNumberStr = string.Empty;
            string byteNumberStr = string.Empty;
            string valueType = string.Empty;
            string bitNumberStr = string.Empty;
            int blockNumber = -1;

            XmlNode pNodesConfig = XMLUtil.GetNodeByXPath(configUtil._xmlDeviceConfig, paramName);
            if (pNodesConfig != null)
            {
                blockNumberStr = XMLUtil.GetAttribute(pNodesConfig, configUtil.ATTR_BLOCK_NUMBER);
                byteNumberStr = XMLUtil.GetAttribute(pNodesConfig, configUtil.ATTR_BYTE);
                valueType = XMLUtil.GetAttribute(pNodesConfig, configUtil.ATTR_VALUETYPE);
                bitNumberStr = XMLUtil.GetAttribute(pNodesConfig, configUtil.ATTR_BIT);

                if (valueType == null)
                {
                    valueType = "Byte";
                }

                switch (valueType.ToUpper())
                {
                    case "IPADDRESS":
                        blockNumber = Convert.ToInt32(blockNumberStr);

                        GenericIPAddressFiller(pNode, blockNumber, byteNumberStr);
                        break;

                    case "STRING":
                        GenericStringTypeFiller(pNode, blockNumberStr, byteNumberStr);
                        break;

                    case "BYTE":
                        blockNumber = Convert.ToInt32(blockNumberStr);

                        GenericDataBytesFiller(pNode, blockNumber, byteNumberStr);
                        break;

                    case "BIT":
                        blockNumber = Convert.ToInt32(blockNumberStr);

                        GenericDataBitFiller(pNode, blockNumber, byteNumberStr, bitNumberStr);
                        break;

                    case "GRIDREGION":
                        GenericActiveGridRegionFiller(pNode, blockNumberStr, byteNumberStr);
                        break;

                    default:
                        blockNumber = Convert.ToInt32(blockNumberStr);

                        GenericDataBytesFiller(pNode, blockNumber, byteNumberStr);
                        break;
                }
            }
        }

        /// <summary>
        /// Method populates the Group Types with configuration values.
        /// </summary>
        /// <param name="groupNode">Group Node whose Group Type is to be filled with Configuration values</param>
        /// <param name="absoluteXPath">path to the configuration</param>
        private void GroupTypeFiller(XmlNode groupNode, string absoluteXPath)
        {
            string blockNumberStr = string.Empty;
            string byteNumberStr = string.Empty;
            string byteCountStr = string.Empty;
            string bitNumberStr = string.Empty;
            string groupType = string.Empty;

            //Fetching  device configuration information.
            XmlNode shcedule = XMLUtil.GetNodeByXPath(configUtil._xmlDeviceConfig, absoluteXPath);
            if (shcedule != null)
            {
                blockNumberStr = XMLUtil.GetAttribute(shcedule, configUtil.ATTR_BLOCK_NUMBER);
                byteNumberStr = XMLUtil.GetAttribute(shcedule, configUtil.ATTR_BYTE);
                groupType = XMLUtil.GetAttribute(shcedule, configUtil.ATTR_GROUPTYPE);
                string valueType = XMLUtil.GetAttribute(shcedule, configUtil.ATTR_VALUETYPE);
                bitNumberStr = XMLUtil.GetAttribute(shcedule, configUtil.ATTR_BIT);

                int blockNum;
                // Group types are compared without regard to case; an unknown type fills nothing.
                // The block and bit attributes must be numeric for the types that use them.
                switch (groupType.ToUpper())
                {
                    case "BITPERBYTE":
                        blockNum = Convert.ToInt32(blockNumberStr);
                        GenericBlockGroupBitPerByteFiller(groupNode, blockNum, byteNumberStr, Convert.ToInt16(bitNumberStr), 1);
                        break;

                    case "3BITSPERBYTE":
                        blockNum = Convert.ToInt32(blockNumberStr);
                        GenericBlockGroupBitPerByteFiller(groupNode, blockNum, byteNumberStr, Convert.ToInt16(bitNumberStr), 3);
                        break;

                    case "BITS":
                        blockNum = Convert.ToInt32(blockNumberStr);
                        GenericBlockGroupBitFiller(groupNode, blockNum, byteNumberStr,1);
                        break;

                    case "2BITS":
                        blockNum = Convert.ToInt32(blockNumberStr);
                        GenericBlockGroupBitFiller(groupNode, blockNum, byteNumberStr,2);
                        break;

                    case "4BITS":
                        blockNum = Convert.ToInt32(blockNumberStr);
                        GenericBlockGroupBitFiller(groupNode, blockNum, byteNumberStr,4);
                        break;
                }
            }
        }

        /// <summary>
        /// Method populates IP address into the param node.
        /// </summary>
        /// <param name="paramNode">param node to be filled</param>
        /// <param name="blockNumber">Block number for the required ip address for the current node</param>
        /// <param name="ipBytes">valid byte number range for the required ip address for the current node</param>
        private void GenericIPAddressFiller(XmlNode paramNode, int blockNumber, string ipBytes)
        {
            ArrayList ipByteNumbers = configUtil.ParseString(ipBytes, '-',',');
            IEnumerator iterateEnum = ipByteNumbers.GetEnumerator();
            // The -1 check lets a block-less parameter leave its template value unchanged, but the
            // caller always converts the attribute first, so a missing block attribute becomes 0
            // here.
            if (blockNumber != -1)
            {
                byte[] data = configUtil.GetBlockData(blockNumber);
                byte[] resultByteArray = new byte[4];

                int i = 0;
                while (iterateEnum.MoveNext())
                {
                    // The IP buffer has four slots, so the byte list must give exactly four byte
                    // numbers in the order of the address octets; a fifth would overflow.
                    int byteNum = configUtil.GetValidByteNumber(Convert.ToInt32(iterateEnum.Current));
                    resultByteArray[i] = data[byteNum];
                    i++;
                }

                string ipAddressStr = ByteOperationsUtil.ConvertByteArrayToIP(resultByteArray);
                XMLUtil.setAttribute(paramNode, "value", ipAddressStr);
            }
        }

        /// <summary>
        /// Method populates ascii data types into the Param Node.
        /// </summary>
        /// <param name="paramNode">param node to be filled</param>
        /// <param name="blockNumbers">block numbers for the required ascii value for the current param node as comma separated string</param>
        /// <param name="byteNumbers">valid byte number range for the required ascii value for the current node</param>
        private void GenericStringTypeFiller(XmlNode paramNode, string blockNumbers, string byteNumbers)
        {
            ArrayList blockArray = configUtil.ParseString(blockNumbers, ',','-');
            ArrayList byteArray = configUtil.ParseString(byteNumbers, ',','-');

            int byteLength = blockArray.Count;
            // The buffer holds 16 bytes per listed block, so two blocks give 32 bytes; offsets
            // into it come from the byte range, not from this size.
            byte[] resultByteArray = new byte[(byteLength * 16)];

            if (blockArray.Count > 0)
            {
                IEnumerator blockEnum = blockArray.GetEnumerator();
                // Only the first and last entries of the byte list are read, so the range is taken
                // as contiguous and ascending.
                int destBeginByte = Convert.ToInt32(byteArray[0]); 
                int destEndByte = Convert.ToInt32(byteArray[byteArray.Count -1])+1;  
                int copyLength = destEndByte - destBeginByte;
                int blockNumber = 0;
                String asciiBlockData = "";
                byte[] data = null;
                while (blockEnum.MoveNext())
                {
                    blockNumber = Convert.ToInt32(blockEnum.Current);
                    data = configUtil.GetBlockData(blockNumber);                   
                    // Byte 0 of each block is skipped and copying starts at block byte 1; the last
                    // argument is a length, so a byte range of 0-15 copies 16 bytes. Each later
                    // block is placed 16 bytes further on in the result.
                    Array.Copy(data, 1, resultByteArray, destBeginByte, copyLength);
                    destBeginByte = destBeginByte + 16;
                }
                // Unused tail bytes stay zero and are decoded as NUL characters, which are not
                // white space and cannot stand in XML, so they are cut off before the Trim.
                asciiBlockData = Encoding.UTF8.GetString(resultByteArray);
                XMLUtil.setAttribute(paramNode, "value", asciiBlockData.TrimEnd('\0').Trim());
            }
        }

        /// <summary>
        /// Method populates  equity data types into the Param Node.
        /// For example String, integer and short int.
        /// </summary>
        /// <param name="paramNode">param node to be filled</param>
        /// <param name="blockNumbers">block number for the required ascii value for the current node</param>
        /// <param name="byteNumbers">valid byte number range for the required ascii value for the current node</param>
        private void GenericDataBytesFiller(XmlNode paramNode, int blockNumber, string byteNumbers)
        {
            ArrayList byteArray = configUtil.ParseString(byteNumbers, '-', ',');

            if (byteArray.Count > 0)
            {
                // A single byte number is parsed again from the raw string rather than from the
                // list, so this branch expects the attribute to be a plain number.
                if (byteArray.Count == 1)
                {
                    int byteNum = configUtil.GetValidByteNumber(Convert.ToInt32(byteNumbers));
                    BlockDataFillerForSubGroupParams(paramNode, blockNumber, byteNum);
                    return;
                }
                byte[] resultByteArray = new byte[byteArray.Count];
                IEnumerator byteEnum = byteArray.GetEnumerator();
                int paramByteCount = byteArray.Count;
                // Block 0 and the -1 placeholder are both treated as no data for values of two or
                // more bytes, while the single-byte path below only rejects -1.
                if (blockNumber != -1 && blockNumber != 0)
                {
                    byte[] data = configUtil.GetBlockData(blockNumber);

                    int i = 1;
                    int byteNum = 0;
                    String strValue = "";
                    while (byteEnum.MoveNext())
                    {
                        byteNum = Convert.ToInt32(byteEnum.Current);
                        byteNum = configUtil.GetValidByteNumber(byteNum);
                        // Bytes are stored in reverse order, so the first listed byte lands in the
                        // highest index. With bytes 3,4 holding 0x01,0x02 the array becomes
                        // {0x02,0x01}, and the little-endian BitConverter reads this as 0x0102 =
                        // 258, meaning the device stores the value most significant byte first.
                        resultByteArray[paramByteCount - (i)] = data[byteNum];
                        i++;
                    }

                    // One or two bytes are read as a signed 16-bit value and three or four as a
                    // signed 32-bit value. Three bytes are given a zero high byte before ToInt32,
                    // and more than four leave the value empty.
                    if (resultByteArray.Length <= 2)
                    {
                        strValue = BitConverter.ToInt16(resultByteArray, 0).ToString();
                    }
                    else if (resultByteArray.Length <= 4)
                    {
                        byte[] intBytes = new byte[4];
                        Array.Copy(resultByteArray, intBytes, resultByteArray.Length);
                        strValue = BitConverter.ToInt32(intBytes, 0).ToString();
                    }
                    XMLUtil.setAttribute(paramNode, "value", strValue);
                }
            }
        }

        /// <summary>
        /// Method to populate the param node with valid byte and block values.
        /// </summary>
        /// <param name="paramNode">param node to be filled</param>
        /// <param name="blockNumber">block number for the required ascii value for the current node</param>
        /// <param name="byteNum">byte number for the required ascii value for the current node</param>
        private void BlockDataFillerForSubGroupParams(XmlNode paramNode, int blockNumber, int byteNum)
        {
            if (blockNumber != -1 && byteNum != -1)
            {
                byte[] arrayData = configUtil.GetBlockData(blockNumber);
                byte result = arrayData[byteNum];
                XMLUtil.setAttribute(paramNode, "value", result.ToString());
            }
        }

        /// <summary>
        /// Method to populate the param node with value from bits
        /// </summary>
        /// <param name="paramNode">param node to be filled</param>
        /// <param name="blockNumber">block number for the required ascii value for the current node</param>
        /// <param name="byteNumbers">valid byte number range for the required ascii value for the current node</param>
        /// <param name="bitNumbers">The bit number at which the property value resides</param>
        private void GenericDataBitFiller(XmlNode paramNode, int blockNumber, string byteNumbers, string bitNumbers)
        {
            BitArray bitMaskValue;
            int valueByteNumber = int.Parse(byteNumbers);
            int valueBitNumber = int.Parse(bitNumbers);

            byte[] blockData = configUtil.GetBlockData(blockNumber);

            byte[] resultByte = new byte[1];
            valueByteNumber = configUtil.GetValidByteNumber(valueByteNumber);
            Array.Copy(blockData, valueByteNumber, resultByte, 0, 1);

            // BitArray numbers bits from the least significant bit of the byte, so bit 0 is the
            // 0x01 mask and bit 7 is 0x80.
            bitMaskValue = new BitArray(resultByte);
            if (bitMaskValue.Get(valueBitNumber))
            {
                XMLUtil.setAttribute(paramNode, "value", "1");
            }
            else if (!bitMaskValue.Get(valueBitNumber))
            {
                XMLUtil.setAttribute(paramNode, "value", "0");
            }
        }

        #region method to fill blockgroup
        /// <summary>
        /// Method to populate the Page and Exception List blocks.
        /// </summary>
        /// <param name="groupNode">Page List and Exception List group nodes</param>
        /// <param name="blockNumber">block number for the required ascii value for the current node</param>
        /// <param name="byteNumbers">valid byte number range for the required ascii value for the current node</param>
        /// <param name="bitNum">Bit from which Bit Mask Evaluation should start</param>
        /// <param name="bitCount">bit count for the number of bits per byte for this Group, 1, 3</param>
        private void GenericBlockGroupBitPerByteFiller(XmlNode groupNode, int blockNumber, String byteNumbers, int bitNum, int bitCount)
        {
            IEnumerator groupNodeEnum = groupNode.ChildNodes.GetEnumerator();
            byte[] resultByte = new byte[16];

            byte[] data = configUtil.GetBlockData(blockNumber);
            // Group bitmaps always take the 16 bytes after byte 0 of the block, whatever byte
            // numbers the description gives, which are ignored here.
            Array.Copy(data, 1, resultByte, 0, 16);

            switch (bitCount)
            {
                case 1:
                    FillParamNodeBitsPerByte(resultByte, groupNodeEnum, bitNum);
                    break;
                case 3:
                    FillParamNodeThreeBitsPerByte(resultByte, groupNodeEnum, bitNum);
                    break;
            }
        }

        /// <summary>
        /// Method to populate the groups that have one bit per block. 
        /// </summary>
        /// <param name="groupNode">groupNode for the group to be filled</param>
        /// <param name="blockNumber">block number for the required ascii value for the current node</param>
        /// <param name="byteNumbers">valid byte number range for the required ascii value for the current node</param>
        /// <param name="bitCount">bit count for the number of bits per byte for this Group, 1, 2, 4</param>
        private void GenericBlockGroupBitFiller(XmlNode groupNode, int blockNumber, string byteNumbers, int bitCount)
        {
            IEnumerator groupNodeEnum = groupNode.ChildNodes.GetEnumerator();

            //Parse for byte number       
            ArrayList nodeBytesParsed = configUtil.ParseString(byteNumbers, '-',',');

            //Get block data for current block
            if (nodeBytesParsed != null)
            {
                if (nodeBytesParsed.Count > 0)
                {
                    // The enumerator is advanced here, but every fill helper calls Reset first, so
                    // all child nodes are visited, starting from the first.
                    groupNodeEnum.MoveNext();
                    byte[] data = configUtil.GetBlockData(blockNumber);

                    byte[] resultByte = new byte[nodeBytesParsed.Count];
                    int byteval = configUtil.GetValidByteNumber(Convert.ToInt32(nodeBytesParsed[0]));
                    // The copy takes as many bytes as the list has entries, starting at the first
                    // one, so the listed bytes must be consecutive.
                    Array.Copy(data, byteval, resultByte, 0, nodeBytesParsed.Count);

                    switch (bitCount)
                    {
                        case 1:
                            FillParamNodeBits(resultByte, groupNodeEnum);
                            break;
                        case 2:
                            FillParamNodeTwoBits(resultByte, groupNodeEnum);
                            break;
                        // A 3-bit group is accepted here but writes nothing; 3-bit values are
                        // handled only by the per-byte path.
                        case 3:
                            break;
                        case 4:
                            FillParamNodeFourBitParams(resultByte, groupNodeEnum, 0);
                            break;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Method to populate the param node that has the value of active grid Region.
        /// </summary>
        /// <param name="paramNode">param node to be filled</param>
        /// <param name="blockNumbers">block numbers for the required ascii value for the current node</param>
        /// <param name="byteNumbers">valid byte number range for the required ascii value for the current node</param>
        private void GenericActiveGridRegionFiller(XmlNode paramNode, string blockNumbers, string byteNumbers)
        {
            ArrayList blockArray = configUtil.ParseString(blockNumbers, '-', ',');

            int blockNumber = 0;
            string activeGridRegionStr = "";
            int sizeOfByteArray = blockArray.Count;
            byte[] data = null;

            if (blockArray.Count > 0)
            {
                IEnumerator blockEnum = blockArray.GetEnumerator();

                while (blockEnum.MoveNext())
                {
                    blockNumber = Convert.ToInt32(blockEnum.Current);

                    data = configUtil.GetBlockData(blockNumber);
                    // Indexes 1 to 16 skip byte 0 of each block; two blocks give 32
                    // comma-separated decimal byte values.
                    for (int i = 1; i <= 16; i++)
                    {
                        activeGridRegionStr = activeGridRegionStr + data[i].ToString() + ",";
                    }
                }
            }
            // The trailing comma is dropped. With no blocks the value is written as an empty
            // string instead of being left unchanged.
            if (activeGridRegionStr.Length > 1)
                activeGridRegionStr = activeGridRegionStr.Substring(0, (activeGridRegionStr.Length - 1));
            XMLUtil.setAttribute(paramNode, "value", activeGridRegionStr);
        }

        #region helper methods for the groups representing bit maps
        /// <summary>
        /// Method populates the Param Node with values by comparing the value of the bit with 1 or 
        /// 0 based on that value the actual value (mapped with the value)is populated in the Param Node.
        /// </summary>
        /// <param name="blockdata">Block data</param>
        /// <param name="paramEnum">param node value</param>
        private void FillParamNodeBits(byte[] blockdata, IEnumerator paramEnum)
        {
            int bitImmediate = 0;
            paramEnum.Reset();
            while (paramEnum.MoveNext())
            {
                XmlNode paramNode = (XmlNode)paramEnum.Current;

                // Bit n means bit n across the whole array as CheckBitSet numbers it, with one
                // child node per bit, in document order.
                bool paramNodeBitValue = ByteOperationsUtil.CheckBitSet(blockdata, bitImmediate);

                XMLUtil.setAttribute(paramNode, "value", paramNodeBitValue ? "1" : "0");

                bitImmediate++;
            }
        }

        /// <summary>
        /// Method populates the Param Node with values by comparing the value of the bit with 11, 01, 10 or 
        /// 00 based on that value the actual value(mapped with the value) is populated in the Param Node.
        /// </summary>
        /// <param name="blockdata">Block Data</param>
        /// <param name="paramEnum">param node value</param>
        private void FillParamNodeTwoBits(byte[] blockdata, IEnumerator paramEnum)
        {
            int bitImmediate = 0;
            BitArray paramNodeValue = new BitArray(blockdata);
            paramEnum.Reset();

            while (paramEnum.MoveNext())
            {
                XmlNode paramNode = (XmlNode)paramEnum.Current;

                int nextBit = bitImmediate;

                // Two bits per node with the lower bit weighted 1 and the higher 2, so bits 1,0
                // give "1" and bits 0,1 give "2". Node k uses bits 2k and 2k+1, so the nodes may
                // use no more than 4 bits per copied byte.
                if (paramNodeValue[nextBit] == false && paramNodeValue[(nextBit + 1)] == false)
                {
                    XMLUtil.setAttribute(paramNode, "value", "0");
                }
                else if (paramNodeValue[nextBit] == true && paramNodeValue[(nextBit + 1)] == false)
                {
                    XMLUtil.setAttribute(paramNode, "value", "1");
                }
                else if (paramNodeValue[nextBit] == false && paramNodeValue[(nextBit + 1)] == true)
                {
                    XMLUtil.setAttribute(paramNode, "value", "2");
                }
                else if (paramNodeValue[nextBit] == true && paramNodeValue[(nextBit + 1)] == true)
                {
                    XMLUtil.setAttribute(paramNode, "value", "3");
                }

                bitImmediate = bitImmediate + 2;
            }
        }

        /// <summary>
        /// Method populates the Param Node with values by comparing the value of the bit with 4 bit patterns 
        /// based on that value the actual value(mapped with the value) is populated in the Param Node.
        /// </summary>
        /// <param name="blockdata">Block Data</param>
        /// <param name="paramEnum">param node value</param>
        /// <param name="bitNum">Start bit of the params in the block data</param>
        private void FillParamNodeFourBitParams(byte[] blockdata, IEnumerator paramEnum, int bitNum)
        {
            int bitImmediate = bitNum;
            BitArray paramNodeValue = new BitArray(blockdata);
            paramEnum.Reset();
            while (paramEnum.MoveNext())
            {
                XmlNode paramNode = (XmlNode)paramEnum.Current;

                int nextBit = bitImmediate;

                // Four bits per node, lowest weighted 1. Only codes 0 to 10 are mapped; codes 11
                // to 15 write nothing and leave the template value as it was.
                if (paramNodeValue[nextBit] == false && paramNodeValue[(nextBit + 1)] == false && paramNodeValue[(nextBit + 2)] == false && paramNodeValue[(nextBit + 3)] == false)
                {
                    XMLUtil.setAttribute(paramNode, "value", "0");
                }
                else if (paramNodeValue[nextBit] == true && paramNodeValue[(nextBit + 1)] == false && paramNodeValue[(nextBit + 2)] == false && paramNodeValue[(nextBit + 3)] == false)
                {
                    XMLUtil.setAttribute(paramNode, "value", "1");
                }
                else if (paramNodeValue[nextBit] == false && paramNodeValue[(nextBit + 1)] == true && paramNodeValue[(nextBit + 2)] == false && paramNodeValue[(nextBit + 3)] == false)
                {
                    XMLUtil.setAttribute(paramNode, "value", "2");
                }
                else if (paramNodeValue[nextBit] == true && paramNodeValue[(nextBit + 1)] == true && paramNodeValue[(nextBit + 2)] == false && paramNodeValue[(nextBit + 3)] == false)
                {
                    XMLUtil.setAttribute(paramNode, "value", "3");
                }
                else if (paramNodeValue[nextBit] == false && paramNodeValue[(nextBit + 1)] == false && paramNodeValue[(nextBit + 2)] == true && paramNodeValue[(nextBit + 3)] == false)
                {
                    XMLUtil.setAttribute(paramNode, "value", "4");
                }
                else if (paramNodeValue[nextBit] == true && paramNodeValue[(nextBit + 1)] == false && paramNodeValue[(nextBit + 2)] == true && paramNodeValue[(nextBit + 3)] == false)
                {
                    XMLUtil.setAttribute(paramNode, "value", "5");
                }
                else if (paramNodeValue[nextBit] == false && paramNodeValue[(nextBit + 1)] == true && paramNodeValue[(nextBit + 2)] == true && paramNodeValue[(nextBit + 3)] == false)
                {
                    XMLUtil.setAttribute(paramNode, "value", "6");
                }
                else if (paramNodeValue[nextBit] == true && paramNodeValue[(nextBit + 1)] == true && paramNodeValue[(nextBit + 2)] == true && paramNodeValue[(nextBit + 3)] == false)
                {
                    XMLUtil.setAttribute(paramNode, "value", "7");
                }
                else if (paramNodeValue[nextBit] == false && paramNodeValue[(nextBit + 1)] == false && paramNodeValue[(nextBit + 2)] == false && paramNodeValue[(nextBit + 3)] == true)
                {
                    XMLUtil.setAttribute(paramNode, "value", "8");
                }
                else if (paramNodeValue[nextBit] == true && paramNodeValue[(nextBit + 1)] == false && paramNodeValue[(nextBit + 2)] == false && paramNodeValue[(nextBit + 3)] == true)
                {
                    XMLUtil.setAttribute(paramNode, "value", "9");
                }
                else if (paramNodeValue[nextBit] == false && paramNodeValue[(nextBit + 1)] == true && paramNodeValue[(nextBit + 2)] == false && paramNodeValue[(nextBit + 3)] == true)
                {
                    XMLUtil.setAttribute(paramNode, "value", "10");
                }

                bitImmediate = bitImmediate + 4;
            }
        }

        /// <summary>
        /// Method populates the Param Node with values by comparing the value of two different bits with 1 or 
        /// 0 based on that value the actual value(mapped with the value) is populated in the Param Node.
        /// </summary>
        /// <param name="blockdata">BLock data</param>
        /// <param name="paramEnum">param node</param>
        /// <param name="bitNum">bits per block</param>
        private void FillParamNodeBitsPerByte(byte[] blockdata, IEnumerator paramEnum,int bitNum)
        {
            int bitImmediate = bitNum;
            BitArray paramNodeValue = new BitArray(blockdata);
            paramEnum.Reset();
            while (paramEnum.MoveNext())
            {
                int nextBit = bitImmediate;
                XmlNode paramNode = (XmlNode)paramEnum.Current;

                // Each node takes the same bit position from the next byte: with a start bit of 2,
                // nodes use bits 2, 10, 18..., which is bit 2 of bytes 0, 1, 2 and so on. More
                // than 16 nodes run past the 16-byte buffer.
                if (paramNodeValue[nextBit] == true)
                {
                    XMLUtil.setAttribute(paramNode, "value", "1");
                }
                else if (paramNodeValue[nextBit] == false)
                {
                    XMLUtil.setAttribute(paramNode, "value", "0");
                }

                bitImmediate = bitImmediate + 8;
            }
        }

        /// <summary>
        /// Method populates the Param Node with values by comparing the value of three different bits with 1 or 
        /// 0 based on that value the actual value(mapped with the value) is populated in the Param Node.
        /// </summary>
        /// <param name="blockdata">Block Data</param>
        /// <param name="paramEnum">param node value</param>
        /// <param name="bitNum">Start bit of the params in the block data</param>
        private void FillParamNodeThreeBitsPerByte(byte[] blockdata, IEnumerator paramEnum, int bitNum)
        {
            int bitImmediate = bitNum;
            BitArray paramNodeValue = new BitArray(blockdata);
            paramEnum.Reset();

            while (paramEnum.MoveNext())
            {
                XmlNode paramNode = (XmlNode)paramEnum.Current;

                int nextBit = bitImmediate;

                // Three bits per byte starting at bitNum, lowest weighted 1, so the pattern 110
                // gives 3. Each node moves to the next byte, so bitNum must be 5 or less to stay
                // inside one byte.
                if (paramNodeValue[nextBit] == false && paramNodeValue[(nextBit + 1)] == false && paramNodeValue[(nextBit + 2)] == false)
                {//000
                    XMLUtil.setAttribute(paramNode, "value", "0");
                }
                else if (paramNodeValue[nextBit] == true && paramNodeValue[(nextBit + 1)] == false && paramNodeValue[(nextBit + 2)] == false)
                {//100
                    XMLUtil.setAttribute(paramNode, "value", "1");
                }
                else if (paramNodeValue[nextBit] == false && paramNodeValue[(nextBit + 1)] == true && paramNodeValue[(nextBit + 2)] == false)
                {//010
                    XMLUtil.setAttribute(paramNode, "value", "2");
                }
                else if (paramNodeValue[nextBit] == true && paramNodeValue[(nextBit + 1)] == true && paramNodeValue[(nextBit + 2)] == false)
                {//110
                    XMLUtil.setAttribute(paramNode, "value", "3");
                }
                else if (paramNodeValue[nextBit] == false && paramNodeValue[(nextBit + 1)] == false && paramNodeValue[(nextBit + 2)] == true)
                {//001
                    XMLUtil.setAttribute(paramNode, "value", "4");
                }
                else if (paramNodeValue[nextBit] == true && paramNodeValue[(nextBit + 1)] == false && paramNodeValue[(nextBit + 2)] == true)
                {//101
                    XMLUtil.setAttribute(paramNode, "value", "5");
                }
                else if (paramNodeValue[nextBit] == false && paramNodeValue[(nextBit + 1)] == true && paramNodeValue[(nextBit + 2)] == true)
                {//011
                    XMLUtil.setAttribute(paramNode, "value", "6");
                }
                else if (paramNodeValue[nextBit] == true && paramNodeValue[(nextBit + 1)] == true && paramNodeValue[(nextBit + 2)] == true)
                {//111
                    XMLUtil.setAttribute(paramNode, "value", "7");
                }

                bitImmediate = bitImmediate + 8;
            }
        }
        #endregion
        #endregion
        #region getConfig helper methods End.
        #endregion
    }
}
