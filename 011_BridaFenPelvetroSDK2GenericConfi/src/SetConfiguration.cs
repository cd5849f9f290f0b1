/*
 * Copies the values held in an XML template's modified groups into raw configuration block byte
 * arrays, and returns the template itself. SetConfig takes the modified groups from the
 * ConfigurationUtil and hands each to GenericGroupNodeSetter. That walks nested GroupElements
 * recursively, building an XPath into the device configuration document, whose attributes (block
 * number, byte list, value type, bit, group type) say where and how each value is stored. Single
 * params are dispatched by value type to the IP, string, byte, bit and grid-region setters, while
 * groups with a group type are bit-packed as a whole. Every setter writes into arrays obtained
 * from configUtil.GetBlockData and records the block through IsBlockModified and AddModifiedBlock,
 * so each block number is listed once.
 */
using System;
using System.Text;
using System.Xml;
using System.Collections;
using BridaFen.PelvetroSDK2.Utilities;
using BridaFen.PelvetroSDK2.Utilities.Xml;
namespace BridaFen.PelvetroSDK2.GenericConfigParser
{
    /// <summary>
    /// This class handles all the cases regarding setting of values in byte array and
    /// creation of modified xml file
    /// For all the scenarios there are seperate functions
    /// </summary>
    public class SetConfiguration
    {
        /// <summary>
        /// Every read of the template, the device configuration, the block byte arrays and the
        /// modified-block list goes through this one object, so the bookkeeping done here changes
        /// its state directly.
        /// </summary>
        ConfigurationUtil configUtil;

        /// <summary>
        /// The constructor gets the configuration utility object set by
        /// the getconfiguration class and stores it for use in the class
        /// </summary>
        /// <param name="configUtility"></param>
        public SetConfiguration( ConfigurationUtil configUtility )
        {
            // The reference is kept rather than copied, so SetConfig works on whatever documents
            // and block data the utility holds when it runs.
            configUtil = configUtility;
        }//end of setconfiguration constructor


        /// <summary>
        /// This method is called when byte array manipulation is required for modified nodes of configuration file
        /// The nodes I was speaking about are those nodes whose 'IsModified' attribute is set to true.
        /// It Iterates over all group elements marked 'IsModified' set true, handles them and passes the control to GenericGroupNodeSetter method
        /// </summary>
        /// <returns>XmlDocument - returns the xml template document containing modified value</returns>
        internal XmlDocument SetConfig()
        {
            // The list comes from configUtil.getModifiedGroupList; an empty list leaves every
            // block untouched and returns the template at once.
            XmlNodeList list = configUtil.getModifiedGroupList();

            foreach ( XmlNode groupNode in list )
            {
                // Groups are handled in list order, so if two groups map to the same bytes, the
                // later group's values are the ones left in the block.
                GenericGroupNodeSetter(groupNode);
            }
            // None of the setters edit XML, so the template comes back as it was; the new values
            // exist only in the arrays returned by configUtil.GetBlockData.
            return configUtil._xmlTemplate;
        }

        /// <summary>
        /// For every group node whose parents are to be changed, this method gets called up
        /// It computes the absolute xpath of the group element and figures out whether to call Generic GroupElement Setter or
        /// Generic Params Setter depending on whether its a commonly occouring case
        ///  i) group of params and not a group of other nested groups - particular group type Or 
        ///  ii) Nested group elements - more generic case
        ///  iii) contains param elements only - more generic case
        /// </summary>
        /// <param name="groupNode">The groupNode whose byte array elements are to be set</param>
        private void GenericGroupNodeSetter( XmlNode groupNode )
        {
            // Every group node must carry a name attribute; without one, Attributes["name"] is
            // null and this line throws NullReferenceException.
            string groupName = groupNode.Attributes["name"].InnerText;
            // The leading // matches a GroupElement of this name anywhere in the device
            // configuration. The name is placed between single quotes, so names must not contain
            // one.
            string groupNodeXPath = "//GroupElement[@name='" + groupName + "']";
            // Groups that nest other groups are walked down by GenericGroupElementSetter, which
            // starts by treating this node as a group; flat groups go straight to
            // GenericParamElementsSetter.
            if ( configUtil.HasInnerGroupNodes(groupNode) )
                GenericGroupElementSetter(groupNode, groupNodeXPath, true);
            else
                GenericParamElementsSetter(groupNode, groupName, groupNodeXPath);
        }//end of GenericGroupNodeSetter()

        /// <summary>
        /// This method is used to set the values of the subset of xml config file which has to be modified
        /// Hence this method is capable of cases, where subnodes can be groupelements and incase there
        /// is no subnode type is decided on whether the node is type group/param and then the request is
        /// forwarded to existing set methods GenericParamElementsSetter/GenericParamElementSetter
        /// </summary>
        /// <param name="groupNode"></param>
        /// <param name="aboluteXPath"></param>
        /// <param name="isGroupNode"></param>
        private void GenericGroupElementSetter( XmlNode groupNode, string aboluteXPath, bool isGroupNode )
        {
            // Used only when this node turns out to be a leaf, as the group name handed to the
            // leaf setters.
            string groupName = groupNode.Attributes["name"].InnerText;
            bool grpNode = isGroupNode;
            // When configUtil.HasInnerGroupNodes reports no inner groups, the recursion stops and
            // the node is written by a leaf setter.
            if ( configUtil.HasInnerGroupNodes(groupNode) )
            {
                string thisXPath;
                string innerGroupName;
                // Each child is addressed by its name attribute, so every child must have one. The
                // XPath grows by one step per level: group Net holding group Ip holding param Mask
                // gives
                // //GroupElement[@name='Net']/GroupElement[@name='Ip']/ParamElement[@name='Mask'].
                foreach ( XmlNode groupElementNode in groupNode.ChildNodes )
                {
                    innerGroupName = groupElementNode.Attributes["name"].InnerText;
                    // The element name is compared in lower case, so any casing of GroupElement
                    // counts as a group, and every other element name is addressed as a
                    // ParamElement.
                    if ( groupElementNode.Name.ToString().ToLower() == "groupelement" )
                    {
                        thisXPath = aboluteXPath + "/GroupElement[@name='" + innerGroupName + "']";
                        grpNode = true;
                    }
                    else
                    {
                        thisXPath = aboluteXPath + "/ParamElement[@name='" + innerGroupName + "']";
                        grpNode = false;

                    }
                    // The flag tells the leaf step whether this child should be written as a set
                    // of params or as a single param.
                    GenericGroupElementSetter(groupElementNode, thisXPath, grpNode);
                }

            }
            else
            {
                // A leaf group is written as a set of params and a leaf ParamElement as one param;
                // both look up absoluteXPath in the device configuration.
                if ( grpNode == true )
                    GenericParamElementsSetter(groupNode, groupName, aboluteXPath);
                else
                    GenericParamElementSetter(groupNode, groupName, aboluteXPath);
            }

        }

        /// <summary>
        /// Writes each child ParamElement of a group, finding its mapping as a ParamElement of the
        /// same name under absoluteXPath in the device configuration. If the group's device node
        /// has a group type, GroupTypeSetter packs the whole group instead.
        /// </summary>
        private void GenericParamElementsSetter( XmlNode groupNode, string groupName, string absoluteXPath )
        {
            string paramNodeXPath = absoluteXPath + "/ParamElement";
            string groupNodeXPath = "//GroupElement[@name='" + groupName + "']/ParamElement";


            // With no matching device node the group has no byte mapping, so nothing is written
            // and no block is recorded.
            XmlNode deviceParamNode = XMLUtil.GetNodeByXPath
                 (configUtil._xmlDeviceConfig, absoluteXPath);
            if ( deviceParamNode == null )
                return;
            string grouptype =
                XMLUtil.GetAttribute(deviceParamNode, configUtil.ATTR_GROUPTYPE);
            // A non-empty group type means the params share bytes and must be packed together, so
            // the per-param loop is skipped.
            if ( !string.IsNullOrEmpty(grouptype) )
                GroupTypeSetter(groupNode, absoluteXPath);
            else
            {
                // Children are walked in document order; a child with no device ParamElement of
                // the same name under this group is skipped without error.
                IEnumerator paramNodeEnum =
                    groupNode.ChildNodes.GetEnumerator();
                while ( paramNodeEnum.MoveNext() )
                {
                    //each paramElement in the ConfigTool view file
                    XmlNode settingParamNode = ( XmlNode ) paramNodeEnum.Current;
                    string settingParamNodeName =
                        XMLUtil.GetAttribute(settingParamNode, "name");
                    // For example, absoluteXPath //GroupElement[@name='Net'] and param Mask give
                    // //GroupElement[@name='Net']/ParamElement[@name='Mask'].
                    string parampath = paramNodeXPath + "[@name='" +
                        settingParamNodeName + "']";
                    string blockNumber = "";
                    string bytenumbers = "";
                    string valuetype = "";
                    string bit = "";
                    int blocknum = -1;
                    XmlNode deviceParamElementNode = XMLUtil.GetNodeByXPath
                        (configUtil._xmlDeviceConfig, parampath);
                    if ( deviceParamElementNode != null )
                    {

                        blockNumber =
                            XMLUtil.GetAttribute
                            (deviceParamElementNode, configUtil.ATTR_BLOCK_NUMBER);
                        bytenumbers =
                            XMLUtil.GetAttribute
                            (deviceParamElementNode, configUtil.ATTR_BYTE);
                        valuetype =
                            XMLUtil.GetAttribute
                            (deviceParamElementNode, configUtil.ATTR_VALUETYPE);
                        bit =
                            XMLUtil.GetAttribute
                            (deviceParamElementNode, configUtil.ATTR_BIT);
                        // A missing value type attribute falls back to Byte, which the switch
                        // handles in the same way as an unknown type.
                        if ( valuetype == null )
                            valuetype = "Byte";
                        // ToUpper makes the match case-insensitive. IP, byte and bit values need a
                        // single numeric block number, and Convert.ToInt32 throws FormatException
                        // on a list or on text. String and grid-region values receive the raw
                        // block string because they may span several blocks.
                        switch ( valuetype.ToUpper() )
                        {
                            case "IPADDRESS":
                                blocknum = Convert.ToInt32(blockNumber);
                                GenericIPAddressSetter(settingParamNode, blocknum,
                                    bytenumbers, parampath);
                                break;

                            case "STRING":
                                GenericStringTypeSetter(settingParamNode, blockNumber,
                                    bytenumbers, parampath);
                                break;
                            case "BYTE":
                                blocknum = Convert.ToInt32(blockNumber);
                                GenericDataBytesSetter(settingParamNode, blocknum,
                                    bytenumbers, parampath);
                                break;
                            case "BIT":
                                blocknum = Convert.ToInt32(blockNumber);
                                GenericDataBitSetter(settingParamNode,
                                        blocknum, bytenumbers, bit);
                                break;
                            case "GRIDREGION":
                                GenericActiveGridRegionSetter(settingParamNode,
                                        blockNumber, bytenumbers);
                                break;
                            default:
                                blocknum = Convert.ToInt32(blockNumber);
                                GenericDataBytesSetter(settingParamNode, blocknum,
                                    bytenumbers, parampath);
                                break;
                        }
                    }
                }
            }
        }//end of generic Params setter

        /// <summary>
        /// Does the same lookup and value-type dispatch as the loop in GenericParamElementsSetter,
        /// but for one ParamElement reached by GenericGroupElementSetter.
        /// </summary>
        private void GenericParamElementSetter( XmlNode groupNode, string groupName, string absoluteXPath )
        {
            string paramNodeXPath = absoluteXPath;
            XmlNode deviceParamNode = XMLUtil.GetNodeByXPath
             (configUtil._xmlDeviceConfig, absoluteXPath);
            if ( deviceParamNode == null )
                return;
            XmlNode settingParamNode = groupNode;

            string settingParamNodeName =
                    XMLUtil.GetAttribute(settingParamNode, "name");
            // absoluteXPath already ends in the ParamElement step for this param, so no name is
            // appended, unlike in the group loop.
            string parampath = paramNodeXPath;
            string blockNumber = "";
            string bytenumbers = "";
            string valuetype = "";
            string bit = "";
            int blocknum = -1;
            XmlNode deviceParamElementNode = XMLUtil.GetNodeByXPath
                (configUtil._xmlDeviceConfig, parampath);
            if ( deviceParamElementNode != null )
            {

                blockNumber =
                    XMLUtil.GetAttribute
                    (deviceParamElementNode, configUtil.ATTR_BLOCK_NUMBER);
                bytenumbers =
                    XMLUtil.GetAttribute
                    (deviceParamElementNode, configUtil.ATTR_BYTE);
                valuetype =
                    XMLUtil.GetAttribute
                    (deviceParamElementNode, configUtil.ATTR_VALUETYPE);
                bit =
                    XMLUtil.GetAttribute
                    (deviceParamElementNode, configUtil.ATTR_BIT);
                // As in the group loop, a missing value type means Byte.
                if ( valuetype == null )
                    valuetype = "Byte";
                // This switch mirrors the one in GenericParamElementsSetter, so a new value type
                // has to be added to both to behave the same on either path.
                switch ( valuetype.ToUpper() )
                {
                    case "IPADDRESS":
                        blocknum = Convert.ToInt32(blockNumber);
                        GenericIPAddressSetter(settingParamNode, blocknum,
                            bytenumbers, parampath);
                        break;

                    case "STRING":
                        GenericStringTypeSetter(settingParamNode, blockNumber,
                            bytenumbers, parampath);
                        break;
                    case "BYTE":
                        blocknum = Convert.ToInt32(blockNumber);
                        GenericDataBytesSetter(settingParamNode, blocknum,
                            bytenumbers, parampath);
                        break;
                    case "BIT":
                        blocknum = Convert.ToInt32(blockNumber);
                        GenericDataBitSetter(settingParamNode,
                                blocknum, bytenumbers, bit);
                        break;
                    case "GRIDREGION":
                        GenericActiveGridRegionSetter(settingParamNode,
                                blockNumber, bytenumbers);
                        break;
                    default:
                        blocknum = Convert.ToInt32(blockNumber);
                        GenericDataBytesSetter(settingParamNode, blocknum,
                            bytenumbers, parampath);
                        break;
                }
            }
        }//end of generic Param Setter


        /// <summary>
        /// Packs all params of a group into shared bytes, choosing the layout from the group type
        /// attribute of the group's device node.
        /// </summary>
        private void GroupTypeSetter( XmlNode groupNode, string absoluteXPath )
        {
            string blockNumber = "";
            string bytenumbers = "";
            string bit = "";
            string groupType = "";
            XmlNode deviceParamNode = XMLUtil.GetNodeByXPath
                (configUtil._xmlDeviceConfig, absoluteXPath);
            if ( deviceParamNode != null )
            {

                blockNumber =
                    XMLUtil.GetAttribute
                    (deviceParamNode, configUtil.ATTR_BLOCK_NUMBER);
                bytenumbers =
                    XMLUtil.GetAttribute
                    (deviceParamNode, configUtil.ATTR_BYTE);
                groupType =
                    XMLUtil.GetAttribute
                    (deviceParamNode, configUtil.ATTR_GROUPTYPE);
                XMLUtil.GetAttribute
                    (deviceParamNode, configUtil.ATTR_VALUETYPE);
                bit =
                    XMLUtil.GetAttribute
                    (deviceParamNode, configUtil.ATTR_BIT);
                int blocknum = -1;
                // Matching is case-insensitive, and an unknown group type writes nothing and
                // records no block. The per-byte layouts take a start bit, while the BITS layouts
                // take the byte list and a field width.
                switch ( groupType.ToUpper() )
                {
                    case "BITPERBYTE":
                        blocknum = Convert.ToInt32(blockNumber);
                        // The bit attribute gives the position inside each byte that every param
                        // uses; bit 3 puts param k at bit 3 of byte k.
                        int bitNum = Convert.ToInt32(bit);
                        BlockGroupOneBitPerByteParamSetter(groupNode,
                                blocknum, bitNum);
                        break;
                    case "3BITSPERBYTE":
                        blocknum = Convert.ToInt32(blockNumber);
                        int bitNum2 = Convert.ToInt32(bit);
                        BlockGroupThreeBitsPerByteParamSetter(groupNode,
                                blocknum, bitNum2);
                        break;
                    case "BITS":
                        blocknum = Convert.ToInt32(blockNumber);
                        // The last argument is the field width in bits per child: 1 for BITS, 2
                        // for 2BITS and 4 for 4BITS.
                        GenericBlockGroupBitSetter(groupNode, blocknum, bytenumbers, 1);
                        break;
                    case "2BITS":
                        blocknum = Convert.ToInt32(blockNumber);
                        GenericBlockGroupBitSetter(groupNode, blocknum, bytenumbers, 2);
                        break;
                    case "4BITS":
                        blocknum = Convert.ToInt32(blockNumber);
                        GenericBlockGroupBitSetter(groupNode, blocknum, bytenumbers, 4);
                        break;
                    default:
                        break;
                }
            }

        }

        //this method is used to set value in blockgroups with one bit per byte
        //the block number and byte numbers are the respective block number to be set
        //groupname is used to extract the ParamElement node and modify the data byte
        private void BlockGroupOneBitPerByteParamSetter( XmlNode groupNode,
                    int blockNum, int bitNum )
        {
            int blockNumber = blockNum;
            string groupName =
                XMLUtil.GetAttribute(groupNode, "name");
            // Because of the leading //, the search covers the whole template document holding
            // groupNode, so the params of every GroupElement with this name are collected, in
            // document order.
            string settingParamNodeXpath =
                    "//GroupElement[@name='" + groupName + "']/ParamElement";
            XmlNodeList paramNodeList =
                XMLUtil.GetNodeListByXPath
                    (groupNode, settingParamNodeXpath);
            // The enumerator is advanced once here, but SetParamNodeOneBitPerByteParams resets it,
            // so writing still starts with the first param.
            IEnumerator paramNodeEnum = paramNodeList.GetEnumerator();
            paramNodeEnum.MoveNext();
            XmlNode paramNode = ( XmlNode ) paramNodeEnum.Current;
            string firstParamNodeName =
                    XMLUtil.GetAttribute(paramNode, "name");

            //Get blockdata
            byte[] blockData = configUtil.GetBlockData(blockNumber);
            //completeData is the entire requirement byte.Here we have to get only 16
            //bytes req since this method takes the entire byte array in which group
            //details are going to set. completedata is the subset of element required

            byte[] completeData = new byte[16];
            // The 16-byte window starts at the position GetValidByteNumber gives for byte 0. The
            // current bytes are read first, so every bit other than the chosen one keeps its
            // value.
            int arrayStart = configUtil.GetValidByteNumber(0);
            Array.Copy(blockData, arrayStart, completeData, 0, 16);
            //this method takes the paramNodeEnum and uses it to set the bytedata
            completeData = SetParamNodeOneBitPerByteParams(paramNodeEnum, completeData, bitNum);
            //set it back in its original position
            Array.Copy(completeData, 0, blockData, arrayStart, 16);
            // Each block number is recorded only once; see IsBlockModified and AddModifiedBlock.
            if ( !IsBlockModified(blockNumber) )
                AddModifiedBlock(blockNumber);
        }//end of bitsperbyte

        /// <summary>
        /// Follows the same flow as the one-bit layout, but each param is a 3-bit value, and the
        /// window is built from zeros instead of being read from the block.
        /// </summary>
        private void
            BlockGroupThreeBitsPerByteParamSetter
            ( XmlNode groupNode, int blockNumber, int bitNumber )
        {
            string groupName =
                XMLUtil.GetAttribute(groupNode, "name");
            string settingParamNodeXpath =
                "//GroupElement[@name='" + groupName + "']/ParamElement";
            XmlNodeList settingParamNodeList =
                XMLUtil.GetNodeListByXPath
                (groupNode, settingParamNodeXpath);
            IEnumerator paramNodeEnum = settingParamNodeList.GetEnumerator();
            paramNodeEnum.MoveNext();
            XmlNode paramNode = ( XmlNode ) paramNodeEnum.Current;
            string firstParamNodeName =
                    XMLUtil.GetAttribute(paramNode, "name");

            //Get blockdata
            byte[] blockData = configUtil.GetBlockData(blockNumber);
            //completeData is the entire requirement byte.Here we have to get only 16

            //bytes req since this method takes the entire byte array in which group
            //details are going to set. completedata is the subset of element required

            byte[] completeData;
            // completeData is built from zeroed bytes, so after the copy back, every bit of the
            // 16-byte window not written for a param is 0.
            completeData = SetParamNodeThreeBitsPerByteParams
                (paramNodeEnum, bitNumber);
            //set it back in its original position
            int arrayDestination =
                configUtil.GetValidByteNumber(0);
            Array.Copy(completeData, 0, blockData, arrayDestination, 16);
            if ( !IsBlockModified(blockNumber) )
                AddModifiedBlock(blockNumber);
        }//end of bitsperbyte


        /// <summary>
        /// Builds 16 bytes in which param k occupies bits bitNum+8k to bitNum+8k+2, that is, the
        /// same three bit positions in byte k.
        /// </summary>
        private byte[] SetParamNodeThreeBitsPerByteParams( IEnumerator paramEnum,
                                int bitNum )
        {
            byte[] reqb = new byte[16];
            // A BitArray built from bytes numbers its bits least significant first: index i is bit
            // i%8 of byte i/8.
            BitArray bit4src = new BitArray(reqb);
            int bitnum = bitNum;
            // Reset makes the caller's earlier MoveNext irrelevant, so the first param is
            // included.
            paramEnum.Reset();
            while ( paramEnum.MoveNext() )
            {
                XmlNode param = ( XmlNode ) paramEnum.Current;
                string src =
                    XMLUtil.GetAttribute(param, "value");
                int innerbitnum;
                innerbitnum = bitnum;
                // Values 0 to 7 are stored in binary, low bit first. With bitNum 2 and value 5,
                // bits 2 and 4 are set, so byte 0 becomes 20 (0x14). Any other value leaves the
                // three bits at 0.
                if ( src.Equals("0") )
                {
                    bit4src[innerbitnum] = false;
                    innerbitnum++;
                    bit4src[innerbitnum] = false;
                    innerbitnum++;
                    bit4src[innerbitnum] = false;
                }
                else if ( src.Equals("1") )
                {
                    bit4src[innerbitnum] = true;
                    innerbitnum++;
                    bit4src[innerbitnum] = false;
                    innerbitnum++;
                    bit4src[innerbitnum] = false;

                }
                else if ( src.Equals("2") )
                {
                    bit4src[innerbitnum] = false;
                    innerbitnum++;
                    bit4src[innerbitnum] = true;
                    innerbitnum++;
                    bit4src[innerbitnum] = false;
                }
                else if ( src.Equals("3") )
                {
                    bit4src[innerbitnum] = true;
                    innerbitnum++;
                    bit4src[innerbitnum] = true;
                    innerbitnum++;
                    bit4src[innerbitnum] = false;
                }

                else if ( src.Equals("4") )
                {
                    bit4src[innerbitnum] = false;
                    innerbitnum++;
                    bit4src[innerbitnum] = false;
                    innerbitnum++;
                    bit4src[innerbitnum] = true;
                }
                else if ( src.Equals("5") )
                {
                    bit4src[innerbitnum] = true;
                    innerbitnum++;
                    bit4src[innerbitnum] = false;
                    innerbitnum++;
                    bit4src[innerbitnum] = true;

                }
                else if ( src.Equals("6") )
                {
                    bit4src[innerbitnum] = false;
                    innerbitnum++;
                    bit4src[innerbitnum] = true;
                    innerbitnum++;
                    bit4src[innerbitnum] = true;
                }
                else if ( src.Equals("7") )
                {
                    bit4src[innerbitnum] = true;
                    innerbitnum++;
                    bit4src[innerbitnum] = true;
                    innerbitnum++;
                    bit4src[innerbitnum] = true;
                }
                // Stepping by 8 moves the next param into the next byte. A 17th param would index
                // past bit 127, and BitArray throws ArgumentOutOfRangeException.
                bitnum += 8;
            }
            bit4src.CopyTo(reqb, 0);
            return reqb;
        }
        /// <summary>
        /// Packs one bit per param, with param k going to bit k%8 of byte k/8. Only "1" sets the
        /// bit; every other value clears it. The BitArray has eight bits per byte of reqb, so more
        /// params than that throw ArgumentOutOfRangeException.
        /// </summary>
        private byte[] SetParamNodeBits( IEnumerator paramEnum, byte[] reqb )
        {
            BitArray bit4src = new BitArray(reqb);
            int startIndex = 0;
            paramEnum.Reset();
            while ( paramEnum.MoveNext() )
            {
                XmlNode param = ( XmlNode ) paramEnum.Current;
                string src = XMLUtil.GetAttribute(param, "value");
                if ( src.Equals("1") )
                {
                    bit4src[startIndex] = true;
                }
                else
                {
                    bit4src[startIndex] = false;
                }
                startIndex++;
            }
            bit4src.CopyTo(reqb, 0);
            return reqb;
        }
        /// <summary>
        /// Packs two bits per param, with param k going to bits 2k and 2k+1 of reqb, low bit first;
        /// value 2 clears bit 2k and sets bit 2k+1. Values other than 0 to 3 leave the two bits as
        /// they were read from the block.
        /// </summary>
        private byte[] SetParamNodeTwoBitParams( IEnumerator paramEnum, byte[] reqb )
        {
            BitArray bit2src = new BitArray(reqb);
            int startIndex = 0;
            paramEnum.Reset();
            while ( paramEnum.MoveNext() )
            {
                XmlNode param = ( XmlNode ) paramEnum.Current;
                int innerindex = startIndex;
                string src = XMLUtil.GetAttribute(param, "value");
                if ( src.Equals("0") )
                {
                    bit2src[innerindex] = false;
                    innerindex++;
                    bit2src[innerindex] = false;
                }
                else if ( src.Equals("1") )
                {
                    bit2src[innerindex] = true;
                    innerindex++;
                    bit2src[innerindex] = false;
                }
                else if ( src.Equals("2") )
                {
                    bit2src[innerindex] = false;
                    innerindex++;
                    bit2src[innerindex] = true;
                }
                else if ( src.Equals("3") )
                {
                    bit2src[innerindex] = true;
                    innerindex++;
                    bit2src[innerindex] = true;
                }
                startIndex += 2;
            }
            bit2src.CopyTo(reqb, 0);
            return reqb;
        }
        /// <summary>
        /// Packs four bits per param starting at bitNum, low bit first. GenericBlockGroupBitSetter
        /// passes 0, so param k lands in the low nibble of byte k/2 when k is even and in the high
        /// nibble when k is odd.
        /// </summary>
        private byte[] SetParamNodeFourBitParams( IEnumerator paramEnum,
                                    byte[] reqb, int bitNum )
        {
            BitArray bit4src = new BitArray(reqb);
            int startindex = bitNum;
            paramEnum.Reset();
            while ( paramEnum.MoveNext() )
            {
                XmlNode param = ( XmlNode ) paramEnum.Current;
                string src = XMLUtil.GetAttribute(param, "value");
                // Values 0 to 10 are written as 4-bit binary; value 9 sets the first and fourth
                // bit of its nibble. Each branch moves the index three times and the step after
                // the chain moves it once more, so a matched value advances four bits.
                if ( src.Equals("0") )
                {
                    bit4src[startindex] = false;
                    startindex++;
                    bit4src[startindex] = false;
                    startindex++;
                    bit4src[startindex] = false;
                    startindex++;
                    bit4src[startindex] = false;
                }
                else if ( src.Equals("1") )
                {
                    bit4src[startindex] = true;
                    startindex++;
                    bit4src[startindex] = false;
                    startindex++;
                    bit4src[startindex] = false;
                    startindex++;
                    bit4src[startindex] = false;

                }
                else if ( src.Equals("2") )
                {
                    bit4src[startindex] = false;
                    startindex++;
                    bit4src[startindex] = true;
                    startindex++;
                    bit4src[startindex] = false;
                    startindex++;
                    bit4src[startindex] = false;
                }
                else if ( src.Equals("3") )
                {
                    bit4src[startindex] = true;
                    startindex++;
                    bit4src[startindex] = true;
                    startindex++;
                    bit4src[startindex] = false;
                    startindex++;
                    bit4src[startindex] = false;
                }

                else if ( src.Equals("4") )
                {
                    bit4src[startindex] = false;
                    startindex++;
                    bit4src[startindex] = false;
                    startindex++;
                    bit4src[startindex] = true;
                    startindex++;
                    bit4src[startindex] = false;
                }
                else if ( src.Equals("5") )
                {
                    bit4src[startindex] = true;
                    startindex++;
                    bit4src[startindex] = false;
                    startindex++;
                    bit4src[startindex] = true;
                    startindex++;
                    bit4src[startindex] = false;

                }
                else if ( src.Equals("6") )
                {
                    bit4src[startindex] = false;
                    startindex++;
                    bit4src[startindex] = true;
                    startindex++;
                    bit4src[startindex] = true;
                    startindex++;
                    bit4src[startindex] = false;
                }
                else if ( src.Equals("7") )
                {
                    bit4src[startindex] = true;
                    startindex++;
                    bit4src[startindex] = true;
                    startindex++;
                    bit4src[startindex] = true;
                    startindex++;
                    bit4src[startindex] = false;
                }
                else if ( src.Equals("8") )
                {
                    bit4src[startindex] = false;
                    startindex++;
                    bit4src[startindex] = false;
                    startindex++;
                    bit4src[startindex] = false;
                    startindex++;
                    bit4src[startindex] = true;
                }
                else if ( src.Equals("9") )
                {
                    bit4src[startindex] = true;
                    startindex++;
                    bit4src[startindex] = false;
                    startindex++;
                    bit4src[startindex] = false;
                    startindex++;
                    bit4src[startindex] = true;
                }
                else if ( src.Equals("10") )
                {
                    bit4src[startindex] = false;
                    startindex++;
                    bit4src[startindex] = true;
                    startindex++;
                    bit4src[startindex] = false;
                    startindex++;
                    bit4src[startindex] = true;
                }
                startindex++;
            }
            bit4src.CopyTo(reqb, 0);
            return reqb;
        }

        /// <summary>
        /// Writes a dotted IP value as four consecutive bytes into one block, starting at the first
        /// entry of the byte list.
        /// </summary>
        private void GenericIPAddressSetter( XmlNode param, int blockNumber,
                            string byteNumbers, string blockXPath )
        {
            string bytenums = byteNumbers;

            // Only the first parsed entry is used below; the four bytes are written contiguously
            // from it.
            ArrayList bytenumlist =
                configUtil.ParseString(bytenums, new char[] { '-', ',' });

            IEnumerator bytenumenum = bytenumlist.GetEnumerator();
            bytenumenum.MoveNext();

            int startbyte = Convert.ToInt32(bytenumenum.Current);

            startbyte = configUtil.GetValidByteNumber(startbyte);

            // A block number of -1 skips the write, but the block bookkeeping after this branch
            // still runs.
            if ( blockNumber != -1 )
            {
                string xmlValue =
                    XMLUtil.GetAttribute(param, "value");


                // Exactly four bytes are copied from this array below, so ConvertIPToByteArray's
                // result must hold at least four.
                byte[] modbytes =
                    ByteOperationsUtil.ConvertIPToByteArray(xmlValue);
                byte[] blockdata = configUtil.GetBlockData(blockNumber);
                // The comparison runs before the copy, so it sees the old bytes. Only a real
                // change of value triggers SetReservedBits, which may flip a flag bit in the same
                // block according to the device node's attributes.
                if ( !CompareBytes(blockdata, modbytes, startbyte) )
                    SetReservedBits(blockXPath, blockNumber);
                System.Array.Copy(modbytes, 0, blockdata, startbyte, 4);
            }
            if ( !IsBlockModified(blockNumber) )
                AddModifiedBlock(blockNumber);
        }//end of generic IP address setter

        /// <summary>
        /// Writes a numeric value either into one byte or spread over several bytes of a block,
        /// depending on how many byte numbers are listed.
        /// </summary>
        private void GenericDataBytesSetter( XmlNode paramNode, int blockNumber,
                                    string byteNumbers, string blockXPath )
        {
            ArrayList bytenumlist =
                configUtil.ParseString(byteNumbers, new char[] { '-', ',' });
            // The number of parsed entries decides the path: one entry means a single byte, and
            // more entries mean a multi-byte value.
            int numbytesinData = bytenumlist.Count;
            int bytenumber = 0;

            byte[] blockData = configUtil.GetBlockData(blockNumber);
            string tipValue =
                XMLUtil.GetAttribute(paramNode, "value");
            if ( numbytesinData == 1 )
            {
                // With one entry, the whole attribute string is converted, so it must be a plain
                // number.
                bytenumber =
                    configUtil.GetValidByteNumber(Convert.ToInt32(byteNumbers));
                // An empty value leaves the byte unchanged. Convert.ToByte accepts 0 to 255 and
                // throws OverflowException outside that range.
                if ( !( tipValue.Equals("") ) )
                {
                    byte value = Convert.ToByte(tipValue);
                    // As for IP addresses, the reserved bit is updated only when the byte actually
                    // changes, and before the byte is overwritten.
                    if ( !CompareBytes(blockData, new byte[] { value }, bytenumber) )
                        SetReservedBits(blockXPath, blockNumber);
                    blockData[bytenumber] = value;
                }
            }
            else
            {
                // For multi-byte values, block numbers -1 and 0 and empty values are skipped; the
                // single-byte path has no block number check.
                if ( ( ( blockNumber != -1 ) & ( blockNumber != 0 ) ) &&
                                    ( !( tipValue.Equals("") ) ) )
                {
                    // BitConverter returns the 8 bytes of the long in machine order; on a
                    // little-endian machine bytes[0] is the lowest.
                    byte[] bytes = BitConverter.GetBytes(Convert.ToInt64(tipValue));
                    for ( int i = 0; i < bytenumlist.Count; i++ )
                    {
                        bytenumber = configUtil.GetValidByteNumber
                            (Convert.ToInt32(bytenumlist[i]));
                        // The first listed byte receives the most significant of the used bytes.
                        // With two bytes and value 258 (0x0102) on a little-endian machine, the
                        // first gets 1 and the second gets 2. Only the low Count bytes of the long
                        // are kept.
                        blockData[bytenumber] = bytes[numbytesinData - ( i + 1 )];
                    }
                }
            }
            if ( !IsBlockModified(blockNumber) )
                AddModifiedBlock(blockNumber);
        }

        /// <summary>
        /// Writes a text value into one or more blocks, each block taking its share of the UTF-8
        /// bytes, placed from byte 1 onward.
        /// </summary>
        private void GenericStringTypeSetter( XmlNode param, string blockNumbers,
                                string byteNumbers, string blockXPath )
        {
            string startbytenumber = byteNumbers;
            string tipValue =
                XMLUtil.GetAttribute(param, "value");
            // Leading and trailing spaces are removed before encoding.
            tipValue = tipValue.Trim();
            byte[] strBytes = System.Text.Encoding.UTF8.GetBytes(tipValue);
            // strLength counts characters while strBytes holds UTF-8 bytes; the copy lengths below
            // are based on the character count, which equals the byte count only for ASCII text.
            int strLength = tipValue.Length;
            int strindex = 0;

            ArrayList list =
                    configUtil.ParseString(blockNumbers, new char[] { '-', ',' });

            IEnumerator blockenum = list.GetEnumerator();
            // Blocks are filled in the order listed. A 5-character value whose last byte is 15
            // fits in the first block, landing in bytes 1 to 5.
            while ( blockenum.MoveNext() )
            {
                int blocknum = Convert.ToInt32(blockenum.Current);
                byte[] temp = new byte[16];

                byte[] blockdata = configUtil.GetBlockData(blocknum);
                // The last entry of the byte attribute is the last text byte of each block
                // (0-15 gives 15). It defaults to 15 when the list is empty.
                ArrayList bytearrayList =
                    configUtil.ParseString(startbytenumber, new char[] { ',' });
                int bytenum = 15;
                if ( bytearrayList.Count > 0 )
                    bytenum = Convert.ToInt32(bytearrayList[bytearrayList.Count - 1]);
                // Before the text is copied in, the bytes from byte 1 up to that last byte are
                // cleared with zeros, so leftover characters from a longer old string do not remain.
                System.Array.Copy(temp, 0, blockdata, 1, configUtil.GetValidByteNumber(bytenum));
                int length;
                // If the remaining characters fit within bytenum, only they are copied; otherwise
                // the block takes as many bytes as GetValidByteNumber gives for bytenum.
                if ( strLength <= ( strindex + bytenum ) )
                    length = strLength - strindex;
                else
                    length = configUtil.GetValidByteNumber(bytenum);
                // Once the text is used up, length drops to zero or below, so later blocks are
                // only cleared.
                if ( length > 0 )
                    System.Array.Copy(strBytes, strindex, blockdata, 1, length);
                // The text offset advances by 16 per block, whatever amount was actually copied.
                strindex += 16;
                if ( !IsBlockModified(blocknum) )
                    AddModifiedBlock(blocknum);
            }
        }

        /// <summary>
        /// Sets or clears a single bit in one byte of a block.
        /// </summary>
        private void GenericDataBitSetter( XmlNode paramNode, int blockNumber,
                                string byteNumber, string bitNumber )
        {
            int blockNum = 0;
            int bitNum = 0;
            int byteNum = 0;
            blockNum = blockNumber;
            // Both the byte and bit attributes must be plain integers; Int32.Parse throws on a
            // list, empty text or null.
            byteNum = Int32.Parse(byteNumber);
            bitNum = Int32.Parse(bitNumber);
            byte[] data = configUtil.GetBlockData(blockNum);
            byte[] result = new byte[1];
            byteNum = configUtil.GetValidByteNumber(byteNum);
            System.Array.Copy(data, byteNum, result, 0, 1);
            // Only one byte is copied out, so bitNum must be 0 to 7. BitArray counts from the
            // least significant bit, so byte 5 with bit 1 set to "1" becomes 7.
            BitArray array = new BitArray(result);
            string tipValue = XMLUtil.GetAttribute(paramNode, "value");
            // Values other than "0" and "1" leave the bit as it was, but the block is still
            // recorded as modified.
            if ( tipValue.Equals("0") )
            {
                array[bitNum] = false;
            }
            else if ( tipValue.Equals("1") )
            {
                array[bitNum] = true;
            }
            array.CopyTo(result, 0);
            System.Array.Copy(result, 0, data, byteNum, 1);
            if ( !IsBlockModified(blockNum) )
                AddModifiedBlock(blockNum);
        }

        //this method is used to set value in blockgroups with one, two or four bits per value
        //the block number and byte numbers are the respective block number to be set
        //the child nodes of the group node are used to modify the data bytes

        private void GenericBlockGroupBitSetter( XmlNode groupNode,
                            int blockNumber, string byteNumbers, int bitCount )
        {

            // The byte list fixes the window size: one byte per parsed entry, starting at the
            // first entry's position, and the bytes are taken as consecutive.
            ArrayList bytenumbers =
                    configUtil.ParseString(byteNumbers, new char[] { '-', ',' });
            // An empty list writes nothing and records no block.
            if ( bytenumbers != null && bytenumbers.Count > 0 )
            {
                // Unlike the per-byte layouts, the params here are the group's own children, not
                // the result of an XPath search.
                IEnumerator paramNodeEnum =
                    groupNode.ChildNodes.GetEnumerator();
                // This MoveNext is undone by the Reset inside each packing helper.
                paramNodeEnum.MoveNext();

                //Get blockdata
                byte[] blockData = configUtil.GetBlockData(blockNumber);

                byte[] completeData = new byte[bytenumbers.Count];
                int arrayStart = configUtil.GetValidByteNumber
                    (Convert.ToInt32(bytenumbers[0]));
                // The current bytes are read first, so bits not covered by a param keep their
                // value.
                Array.Copy(blockData, arrayStart, completeData, 0, bytenumbers.Count);
                // Widths other than 1, 2 and 4 copy the bytes back unchanged, and the block is
                // still recorded.
                switch ( bitCount )
                {
                    case 1:
                        completeData = SetParamNodeBits(paramNodeEnum, completeData);
                        break;

                    case 2:
                        completeData = SetParamNodeTwoBitParams(paramNodeEnum, completeData);
                        break;

                    case 4:
                        completeData = SetParamNodeFourBitParams(paramNodeEnum, completeData, 0);
                        break;

                    default:
                        break;
                }
                //set it back in its original position
                Array.Copy(completeData, 0, blockData, arrayStart, bytenumbers.Count);
                if ( !IsBlockModified(blockNumber) )
                    AddModifiedBlock(blockNumber);
            }
        }

        //used to set values of grid region which is stored in byte within 256 byte
        private void GenericActiveGridRegionSetter( XmlNode paramNode, string blockNumbers,
                                string byteNumbers )
        {
            // The list parsed here holds block numbers. The value is a comma-separated list of
            // decimal bytes, consumed across those blocks in order.
            ArrayList bytenumbers =
                    configUtil.ParseString(blockNumbers, new char[] { '-', ',' });
            int blockNumber = 0;
            string tipValue = XMLUtil.GetAttribute(paramNode, "value");

            int count = bytenumbers.Count;
            byte[] blockData = null;
            string splitter = ",";
            char[] delim = splitter.ToCharArray();
            String[] retVal = tipValue.Split(delim);
            int retValIndex = 0;
            if ( bytenumbers.Count > 0 )
            {

                IEnumerator bytenumberenum = bytenumbers.GetEnumerator();
                while ( bytenumberenum.MoveNext() )
                {
                    blockNumber = Convert.ToInt32(bytenumberenum.Current);
                    blockData = configUtil.GetBlockData(blockNumber);
                    // Each block is filled from GetValidByteNumber(0) up to, but not including,
                    // GetValidByteNumber(16). Once the values run out, the remaining bytes are
                    // left unchanged. Convert.ToByte throws on items that are not numeric or fall
                    // outside 0 to 255.
                    int bytenumber = configUtil.GetValidByteNumber(0);
                    int maxbyte = configUtil.GetValidByteNumber(16);
                    for ( int i = bytenumber; i < maxbyte; i++ )
                    {
                        if ( ( retValIndex ) < ( retVal.Length ) )
                        {
                            blockData[i] = Convert.ToByte(retVal[retValIndex]);
                            retValIndex++;
                        }
                    }
                    if ( !IsBlockModified(blockNumber) )
                        AddModifiedBlock(blockNumber);
                }
            }
        }

        /// <summary>
        /// Sets one bit per byte: param k writes bit bitNum + 8k, which is bit bitNum of byte k,
        /// and every other bit keeps the value read from the block. Only "1" sets the bit; "0" and
        /// anything else clear it.
        /// </summary>
        private byte[] SetParamNodeOneBitPerByteParams( IEnumerator paramEnum,
                            byte[] modifiedByteData, int bitNum )
        {
            BitArray bit4src = new BitArray(modifiedByteData);
            int startIndex = bitNum;
            paramEnum.Reset();
            while ( paramEnum.MoveNext() )
            {
                XmlNode param = ( XmlNode ) paramEnum.Current;
                string src = XMLUtil.GetAttribute
                                (param, "value");
                if ( src.Equals("1") )
                {
                    bit4src[startIndex] = true;
                }
                else if ( src.Equals("0") )
                {
                    bit4src[startIndex] = false;
                }
                else
                {
                    bit4src[startIndex] = false;
                }
                // With bitNum 3 and values 1, 0, 1, bit 3 is set in bytes 0 and 2 and cleared in
                // byte 1. Over 16 bytes, a 17th param throws ArgumentOutOfRangeException.
                startIndex += 8;
            }
            bit4src.CopyTo(modifiedByteData, 0);
            return modifiedByteData;
        }
        //this method compares the source bytes starting at sourceIndex with the
        //modified bytes; it returns true if all of them are equal and false if
        //any of them differs
        private bool CompareBytes( byte[] blockdata, byte[] modifieddata, int sourceIndex )
        {
            // Stops at the first difference. sourceIndex plus the length of modifieddata must stay
            // inside blockdata, or an IndexOutOfRangeException follows.
            for ( int i = 0; i < modifieddata.Length; i++ )
            {
                if ( blockdata[sourceIndex] != modifieddata[i] )
                {
                    return false;
                }
                else
                    sourceIndex++;
            }
            return true;
        }
        /// <summary>
        /// Updates one flag bit in a block after a value mapped at groupNodeXPath has changed. The
        /// flag's byte, bit and new state come from the ReserveByte, ReservedBit and OnChange
        /// attributes of that device node.
        /// </summary>
        private void SetReservedBits( string groupNodeXPath, int blockNumber )
        {
            XmlNode blockXpathNode = XMLUtil.GetNodeByXPath
                (configUtil._xmlDeviceConfig, groupNodeXPath);
            string reserveBytestr = XMLUtil.GetAttribute
                    (blockXpathNode, "ReserveByte");
            string reserveBitstr = XMLUtil.GetAttribute
                (blockXpathNode, "ReservedBit");
            string onChange =
                XMLUtil.GetAttribute(blockXpathNode, "OnChange");
            //This section of code sets the reserved bits for Ip address block
            //or any blocks which needs to be handled specially such as red up and red dwn nat status
            if ( reserveBytestr != null && reserveBitstr != null &&
                reserveBytestr.Trim() != "" && reserveBitstr.Trim() != "" )
            {
                int reserveByte = Convert.ToInt32(reserveBytestr);
                int reserveIntBit = Convert.ToInt32(reserveBitstr);
                if ( reserveIntBit < 8 && reserveByte < 16 )
                {
                    byte[] blockdata = configUtil.GetBlockData(blockNumber);
                    // The byte is located through GetValidByteNumber, like every other byte offset
                    // in this class.
                    reserveByte = configUtil.GetValidByteNumber(reserveByte);
                    byte[] reservedBytes = new byte[1];
                    reservedBytes[0] = blockdata[reserveByte];
                    BitArray reserverdBit = new BitArray(reservedBytes);
                    // OnChange "1" sets the bit; any other or missing OnChange value clears it.
                    if ( "1".Equals(onChange) )
                        reserverdBit[reserveIntBit] = true;
                    else
                        reserverdBit[reserveIntBit] = false;
                    reserverdBit.CopyTo(reservedBytes, 0);
                    blockdata[reserveByte] = reservedBytes[0];
                }
            }
        }

        //This method determines whether the particulat blockNumber has already been
        //modified or not by looking into the array of modified byte elements
        private bool IsBlockModified( int blockNumber )
        {
            // Only the first _modifiedByteCount entries are scanned, so values stored beyond the
            // count are ignored.
            if ( configUtil._modifiedByteCount == 0 )
                return false;
            for ( int i = 0; i < configUtil._modifiedByteCount; i++ )
            {
                if ( configUtil._modifiedBytes[i] == blockNumber )
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Nothing is recorded while _isConfigBlockArray is set. Otherwise the block number is
        /// appended, so the array in configUtil must have room for the next entry; every caller
        /// checks IsBlockModified first, so each block appears once.
        /// </summary>
        private void AddModifiedBlock( int blockNumber )
        {
            if ( configUtil._isConfigBlockArray )
                return;
            // The cast to byte keeps only the low 8 bits of the block number.
            configUtil._modifiedBytes[configUtil._modifiedByteCount] = ( byte ) blockNumber;
            configUtil._modifiedByteCount++;
        }
    }//end of configuration setter class
}//end of namespace
