#region Directives

using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data;
using System.Xml;
using System.Reflection;
using System.IO;

using BridaFen.PelvetroSDK2.Utilities.Xml;
using BridaFen.PelvetroSDK2.Utilities.Logging;
using BridaFen.PelvetroSDK2.Utilities.Exceptions.PelvetroSuiteExceptions;

#endregion


namespace BridaFen.PelvetroSDK2.Utilities.Data.db
{
    /// <summary>
    /// Provide the means to connect to and querry/update the XML
    /// </summary>
    public class DBFacade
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
        /// The folder path of the XML definition files
        /// </summary>
        internal static string folderPath = "XMLDefinitions\\";
        
        /// <summary>
        /// The xml data document object
        /// </summary>
        private XmlDataDocument myXmlDataDocument;

        /// <summary>
        /// Read the given xml file
        /// </summary>
        /// <param name="filename">The file name to be read</param>
        /// <returns>the string that represents the xml</returns>
        public string XMLStringReader(string filename)
        {
            //generate the file path relative to the resource location found for the file
            string strFilename = "XMLDefinitions\\" + filename;
            // Passing false makes the lookup test for the file itself rather than a folder.
            string strFilePath = GetResourceLocation(strFilename, false);
            if (string.IsNullOrEmpty(strFilePath))
            {
                // An empty result means none of the probed locations held the file.
                throw new ResourceFileNotFoundException();
            }
            strFilename = strFilePath + "\\" + strFilename;           

            XmlDocument xmlTemp = new XmlDocument();
            xmlTemp.XmlResolver = null;

            try
            {
                xmlTemp.Load(strFilename);
            }
            catch
            {
                // Any load failure, including malformed XML, is reported as the store being
                // unreachable.
                throw new SdkDBNotReachableException();
            }
            System.IO.StringWriter sw = new System.IO.StringWriter();
            System.Xml.XmlTextWriter xWriter = new System.Xml.XmlTextWriter(sw);
            xmlTemp.WriteTo(xWriter);
            // Returns the document as read, without the XML declaration written by Save.
            return sw.ToString();

        }

        /// <summary>
        /// Read the given xml file with corresponding schema file
        /// </summary>
        /// <param name="DataSetTableName">The file name</param>
        /// <returns>An XMLDataSet</returns>
        public DataSet XMLReader(string DataSetTableName)
        {
            string filename = DataSetTableName;
            string pathPortion = "XMLDefinitions\\";

            //generate the schema file path relative to the resource location found for the file

            string strFileScheme = pathPortion + filename + ".xsd";
            string strFilePath = GetResourceLocation(strFileScheme, false);
            if (string.IsNullOrEmpty(strFilePath))
            {
                throw new ResourceFileNotFoundException();
            }
            // The .xml data file must sit beside the .xsd in the same XMLDefinitions folder. Only
            // the schema's location is probed.
            strFileScheme = strFilePath + "\\" + pathPortion + filename + ".xsd";

            //generate the Data file path in the same location as the schema file
            string xmlFile = strFilePath + "\\" + pathPortion + filename + ".xml";

            myXmlDataDocument = new XmlDataDocument();
            myXmlDataDocument.XmlResolver = null;
            DataSet myDataSet = new DataSet();

            // The schema has to be read into the DataSet before Load, so the elements map to
            // tables and columns instead of staying plain nodes.
            try
            {
                //PARSE THE SCHEMA
                ParseSchema(strFileScheme);

                
                //read the data file
                myXmlDataDocument.Load(xmlFile);

                //SETUP THE DATASET,USING THE SHELL SCHEMA
                if (filename == "SDKErrorDefinitions")
                {
                    // These names are overwritten when myDataSet is replaced by the document's own
                    // DataSet below.
                    myDataSet.DataSetName = "ErrorDefinitions";
                }
                else
                {
                    myDataSet.DataSetName = DataSetTableName;
                }
                myDataSet = myXmlDataDocument.DataSet;
            }
            catch (Exception ex)
            {
                // Wrapping in a plain Exception keeps the message but drops the original exception
                // type and stack trace.
                throw new Exception("Error while reading Device Schema. Error Message:" + ex.Message);
            }

            //return the database
            return myDataSet;
        }

        /// <summary>
        /// Write the given xml file
        /// </summary>
        /// <param name="filename">The file name</param>
        /// <returns>Nothing</returns>
        public string XMLWriter(string filename)
        {
            string strFilename = filename;
            
            //generate the file path relative to the resource location found for the file
            string strFilePath = "XMLDefinitions\\";
            string strAbsoluteBackUpFilePath = strFilePath + strFilename;
            strAbsoluteBackUpFilePath = GetResourceLocation(strAbsoluteBackUpFilePath, false);
            if (string.IsNullOrEmpty(strAbsoluteBackUpFilePath))
            {
                throw new ResourceFileNotFoundException();
            }
            strFilename = strAbsoluteBackUpFilePath + "\\" + strFilePath + strFilename;        
            DataSet dsDevice = new DataSet();
            // The file is opened here and WriteXml writes through that stream, which is
            // closed in finally.
            FileStream fs = new FileStream(strFilename, FileMode.Create);
            try
            {
                // An empty DataSet is written, so whatever the file held is replaced.
                dsDevice.WriteXml(fs);
            }
            catch { throw new SdkDBNotReachableException(); }
            finally
            { fs.Close(); }
            // Always returns null.
            return null;
        }

        /// <summary>
        /// Parse the schema
        /// </summary>
        /// <param name="schema">The schema file</param>
        public void ParseSchema(string schema)
        {
            StreamReader stmSchema = null;
            try
            {
                stmSchema = new StreamReader(schema);
                // Reads into myXmlDataDocument, so it must be called after that field is set, as
                // XMLReader does.
                myXmlDataDocument.DataSet.ReadXmlSchema(stmSchema);
            }
            catch (Exception ex)
            {
                // Any schema failure becomes a plain Exception carrying the original message.
                throw new Exception("Error while Reading Schema File. Please make sure that the Xml files are in place. The Error message is " + ex.Message);
            }
            finally
            {
                if (stmSchema != null)
                    stmSchema.Close();
            }
        }

        /// <summary>
        /// Open the destination folder path and fetch the absolute path of the resource file.
        /// </summary>
        /// <param name="fileName">File with path to be searched in various places</param>        
        /// <param name="checkFolder">True if configurartion files</param>
        /// <returns>The absolute folder path of the file being fetched</returns>
        public string GetResourceLocation(string fileName, bool checkFolder)
        { 
            // Both branches probe in the same order: this type's assembly Location, its CodeBase,
            // the executing assembly, then PrivateBinPathProbe. The first hit wins.
            string strAbsoluteFilePath = string.Empty;
            string absolutefolderPath = string.Empty;
            // When true, fileName is tested as a directory. When false, it is tested as a file.
            if (checkFolder == true)
            {
                //Try 1 : As this method is being currently used by all the modules, so it
                //will be first searched in the local folder of the calling modules.
                strAbsoluteFilePath = Path.GetDirectoryName(this.GetType().Assembly.Location);
                strAbsoluteFilePath = string.Format("{0}{1}{2}", strAbsoluteFilePath, @"\", fileName);
                if (Directory.Exists(strAbsoluteFilePath))
                {
                    absolutefolderPath = Path.GetDirectoryName(this.GetType().Assembly.Location);
                    return absolutefolderPath;
                }

                //Try 2 : As this method is being currently used by all the modules, so it
                //will be first searched in the local folder of the calling modules.
                strAbsoluteFilePath = Path.GetDirectoryName(this.GetType().Assembly.CodeBase);
                // CodeBase is a URI, so the folder keeps a "file:" prefix here. Unlike the file
                // branch, this branch does not strip it.
                strAbsoluteFilePath = string.Format("{0}{1}{2}", strAbsoluteFilePath, @"\", fileName);
                if (Directory.Exists(strAbsoluteFilePath))
                {
                    absolutefolderPath = Path.GetDirectoryName(this.GetType().Assembly.CodeBase);
                    return absolutefolderPath;
                }

                //Try 3 :If the folder is not found in the current folder location, checking it in the main
                //application folder assts as a root location for all its sockets
                strAbsoluteFilePath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                strAbsoluteFilePath = string.Format("{0}{1}{2}", strAbsoluteFilePath, @"\", fileName);
                if (Directory.Exists(strAbsoluteFilePath))
                {
                    absolutefolderPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                    return absolutefolderPath;
                }

                //Try 4 : If it is not found in application folder , checking it in the PrivateBinPathProbe folder of 
                //Application domain.
                strAbsoluteFilePath = Path.GetDirectoryName(AppDomain.CurrentDomain.SetupInformation.PrivateBinPathProbe);
                // PrivateBinPathProbe is often null or empty, and Path.GetDirectoryName then does
                // not give a usable folder.
                strAbsoluteFilePath = string.Format("{0}{1}{2}", strAbsoluteFilePath, @"\", fileName);
                if (Directory.Exists(strAbsoluteFilePath))
                {
                    absolutefolderPath = Path.GetDirectoryName(AppDomain.CurrentDomain.SetupInformation.PrivateBinPathProbe);
                    return absolutefolderPath;
                }
            }
            else
            {
                //Try 1 : As this method is being currently used by all the modules, so it
                //will be first searched in the local folder of the calling modules.               
                strAbsoluteFilePath = Path.GetDirectoryName(this.GetType().Assembly.Location);
                strAbsoluteFilePath = string.Format("{0}{1}{2}", strAbsoluteFilePath, @"\", fileName);
                if (File.Exists(strAbsoluteFilePath))
                {
                    absolutefolderPath = Path.GetDirectoryName(this.GetType().Assembly.Location);

                    //Need To Remove The File:// From Start Of The String
                    absolutefolderPath = absolutefolderPath.Replace("file:\\", string.Empty);
                    return absolutefolderPath;
                }

                //Try 2 : As this method is being currently used by all the modules, so it
                //will be first searched in the local folder of the calling modules.                
                strAbsoluteFilePath = Path.GetDirectoryName(this.GetType().Assembly.CodeBase);
                //Need To Remove The File:// From Start Of The String
                strAbsoluteFilePath = strAbsoluteFilePath.Replace("file:\\", string.Empty);
                strAbsoluteFilePath = string.Format("{0}{1}{2}", strAbsoluteFilePath, @"\", fileName);
                if (File.Exists(strAbsoluteFilePath))
                {
                    absolutefolderPath = Path.GetDirectoryName(this.GetType().Assembly.CodeBase);

                    //Need To Remove The File:// From Start Of The String
                    absolutefolderPath = absolutefolderPath.Replace("file:\\", string.Empty);
                    return absolutefolderPath;
                }

                //Try 3 :If the folder is not found in the current folder location, checking it in the main
                //application folder assts as a root location for all its sockets                
                strAbsoluteFilePath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                strAbsoluteFilePath = string.Format("{0}{1}{2}", strAbsoluteFilePath, @"\", fileName);
                if (File.Exists(strAbsoluteFilePath))
                {
                    absolutefolderPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

                    //Need To Remove The File:// From Start Of The String
                    absolutefolderPath = absolutefolderPath.Replace("file:\\", string.Empty);
                    return absolutefolderPath;
                }

                //Try 4 : If it is not found in application folder , checking it in the PrivateBinPathProbe folder of 
                //Application domain.
                strAbsoluteFilePath = Path.GetDirectoryName(AppDomain.CurrentDomain.SetupInformation.PrivateBinPathProbe);
                strAbsoluteFilePath = string.Format("{0}{1}{2}", strAbsoluteFilePath, @"\", fileName);
                if (File.Exists(strAbsoluteFilePath))
                {
                    absolutefolderPath = Path.GetDirectoryName(AppDomain.CurrentDomain.SetupInformation.PrivateBinPathProbe);
                    
                    //Need To Remove The File:// From Start Of The String
                    absolutefolderPath = absolutefolderPath.Replace("file:\\", string.Empty);
                    return absolutefolderPath;
                }
            }
            // Returns an empty string when nothing is found, and callers test for this.
            return absolutefolderPath;
        }
    }
}
