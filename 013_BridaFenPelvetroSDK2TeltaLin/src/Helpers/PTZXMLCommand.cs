/*
 * Sends pan-tilt-zoom and camera commands to a device as XML over HTTP. ConstructCommand turns a
 * PTZCommandType and a numeric argument into one XML Command element. ExecuteCommand adds an XML
 * declaration in front of that text and POSTs it to the device's command.xml path. ExecuteCommand
 * reports only whether the exchange finished without an exception. The class keeps no state
 * between calls, so the two methods can be called in any order.
 */
using System;
using System.Net;
using System.IO;
using System.Text;
using System.Net.Sockets;

namespace BridaFen.PelvetroSDK2.TeltaLin.Helpers
{
    internal class PTZXMLCommand
    {

        /// <summary>
        /// Returns false when the request fails; any exception, including a timeout after
        /// 30000 ms, is swallowed.
        /// </summary>
        internal bool ExecuteCommand(string strCommand, string strDeviceIP)
        {
            string responseResult = null;
            Stream stream = null;
            string ptzURI;// http://<device ip>/command.xml
            HttpWebRequest httpWebRequest;
            StreamWriter streamWriter;
            HttpWebResponse response;
            StreamReader streamReader;
            int sizeofStream;
            System.Text.StringBuilder stringBuilder;
            char[] charBuffer = null;
           
            string strInput; // complete string with xml encoding charset

            try
            {
                 // The URI is built by plain concatenation, so strDeviceIP can also carry a port
                 // in host:port form, which then appears in the URI before the path.
                 ptzURI = "http://"+strDeviceIP + "/command.xml";
                 httpWebRequest = (HttpWebRequest)WebRequest.Create(ptzURI);

                // Optionally specify any request parameters. These settings
                // are related to sending request data and berforming the request
                // in a reliable way:
                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/x-www-form-urlencoded";
                httpWebRequest.AllowWriteStreamBuffering = true;
                httpWebRequest.Timeout = 30000;

                // DefaultCredentials supplies the credentials of the current security context, so
                // no user name or password is passed in.
                httpWebRequest.Credentials = CredentialCache.DefaultCredentials;

                // wrap with XML header info
                strInput = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + strCommand;
                httpWebRequest.ContentLength = strInput.Length;
                if (strInput.Length > 0)
                {
                    // The body is written and the writer closed before GetResponse, because
                    // GetResponse is what completes the request and waits for the reply.
                    streamWriter = new StreamWriter(httpWebRequest.GetRequestStream());
                    streamWriter.Write(strInput);
                    streamWriter.Flush();
                    streamWriter.Close();
                }
                // GetResponse throws a WebException for an error status or a timeout, and the
                // catch below turns that into a false result.
                response = (HttpWebResponse)httpWebRequest.GetResponse();
                stream = response.GetResponseStream();
                streamReader = new StreamReader(stream);
                // The buffer is one char longer than this initial count, so each Read asks for up
                // to 1025 chars.
                sizeofStream = 1024;
                stringBuilder = new System.Text.StringBuilder();
                charBuffer = new char[sizeofStream + 1];
                // Read returns how many chars it placed in the buffer and returns 0 only at the
                // end of the stream, which ends the loop.
                while (0 != (sizeofStream = streamReader.Read(charBuffer, 0, charBuffer.Length)))
                {
                    stringBuilder.Append(charBuffer, 0, sizeofStream);
                }
                streamReader.Close();
                response.Close();

                responseResult = new string(charBuffer);
                // True means the request was sent and the whole response was read. The result does
                // not depend on what the response says.
                return true;
            }
            catch (Exception)
            {
                // to prevent app from stopping
            }
            // This line is reached only after an exception has been caught.
            return false;
        }

        #region internal enum
        internal enum LegendCommands
        {
            AUTO_PAN,
            START_TOUR, 
            RUN_MACRO
        }
        #endregion

        /// <summary>
        /// To format specified commands into valid xml format for sending to the specified device.
        /// </summary>
        /// <param name="ptzCommand">Command to be formatted into xml format.</param>
        /// <param name="index">Based upon value of ptzCommand this can be used for any additional information.. ex: 
        /// index can be used to specify the PTZ command type like AUTO_PAN/START_TOUR/RUN_MACRO.
        /// limit of valid indexes avaialble; 0 --> 2; </param>
        /// <returns></returns>
        public string ConstructCommand(PTZCommandType ptzCommand, int index)
        {
            // The value stays null for any enum value that has no case below, and that null is
            // what the method returns.
            string commandtStr = null;
            
            switch (ptzCommand)
            {
                case PTZCommandType.AUTOPAN:
                    // AUTOPAN ignores index and always starts macro 3.
                    commandtStr = "<Command issue=\"macroStart\"><macroStart macro=\"3\"/></Command>";
                    break;
                case PTZCommandType.RUNMACRO:
                    // The index is used directly as the macro number, so index 2 gives macro="2";
                    // RUNTOUR uses index the same way for the tour number.
                    commandtStr = "<Command issue=\"macroStart\"><macroStart macro=\"" + index +"\"/></Command>";
                    break;
                case PTZCommandType.RUNTOUR:
                    commandtStr = "<Command issue=\"tourStart\"><tourStart tour=\"" + index + "\" /></Command>";
                    break;
                case PTZCommandType.PANLEFT:
                    // The minus sign is part of the literal and the index is appended after it. So
                    // PANLEFT with index 5 gives pan="-5", while PANRIGHT gives pan="5". The tilt,
                    // zoom, focus and iris cases below set their direction the same way.
                    commandtStr = "<Command issue=\"move\"><move pan=\"-" + index.ToString() + "\" zoom=\"0\" tilt=\"0\" /></Command>";
                    break;
                case PTZCommandType.PANRIGHT:
                    commandtStr = "<Command issue=\"move\"><move pan=\"" + index.ToString() + "\" zoom=\"0\" tilt=\"0\" /></Command>";
                    break;
                case PTZCommandType.TILTDOWN:
                    commandtStr = "<Command issue=\"move\"><move pan=\"0\" zoom=\"0\" tilt=\"-" + index.ToString() + "\" /></Command>";
                    break;
                case PTZCommandType.TILTUP:
                    commandtStr = "<Command issue=\"move\"><move pan=\"0\" zoom=\"0\" tilt=\"" + index.ToString() + "\" /></Command>";
                    break;
                case PTZCommandType.ZOOMIN:
                    commandtStr = "<Command issue=\"move\"><move pan=\"0\" zoom=\"" + index.ToString() + "\" tilt=\"0\" /></Command>";
                    break;
                case PTZCommandType.ZOOMOUT:
                    commandtStr = "<Command issue=\"move\"><move pan=\"0\" zoom=\"-" + index.ToString() + "\" tilt=\"0\" /></Command>";
                    break;
                case PTZCommandType.FOCUSFAR:
                    // Camera commands set one of iris and focus from index and hold the other at
                    // 0.
                    commandtStr = "<Command issue=\"camera\"><camera iris=\"0\"  focus=\"-" + index.ToString() + "\" /></Command>";
                    break;
                case PTZCommandType.FOCUSNEAR:
                    commandtStr = "<Command issue=\"camera\"><camera iris=\"0\"  focus=\"" + index.ToString() + "\" /></Command>";
                    break;
                case PTZCommandType.IRISOPEN:
                    commandtStr = "<Command issue=\"camera\"><camera iris=\"" + index.ToString() + "\"  focus=\"0\" /></Command>";
                    break;
                case PTZCommandType.IRISCLOSE:
                    commandtStr = "<Command issue=\"camera\"><camera iris=\"-" + index.ToString() + "\"  focus=\"0\" /></Command>";
                    break;

                // All three stop cases send zero on every move axis, so each of them halts pan,
                // tilt and zoom together.
                case PTZCommandType.STOPPAN:
                case PTZCommandType.STOPTILT:
                case PTZCommandType.STOPZOOM:
                    commandtStr = "<Command issue=\"move\"><move pan=\"0\" zoom=\"0\" tilt=\"0\" /></Command>";
                    break;
                // Both stop cases zero iris and focus together in a single camera element.
                case PTZCommandType.STOPFOUCS:
                case PTZCommandType.STOPIRIS:
                    commandtStr = "<Command issue=\"camera\"><camera iris=\"0\"  focus=\"0\" /></Command>";
                    break;
            }
            return commandtStr;
        }


    }
}
