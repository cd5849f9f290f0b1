/*
 * Turns configuration replies into SDK events on the DeviceConnection. A Read of the video control
 * block sets VideoControlPort, an Update is parsed into a string and raised as configuration data,
 * and a Write is reported as an acknowledgement carrying the request token. Replies of any other
 * class or type are ignored.
 */
using System;
using BridaFen.PelvetroSDK2.TeltaLin.Messages;
using BridaFen.PelvetroSDK2.TeltaLin.Helpers;
using BridaFen.PelvetroSDK2.TeltaLin.Parameters;
using BridaFen.PelvetroSDK2.API;

namespace BridaFen.PelvetroSDK2.TeltaLin.ResponseProcessors
{
    class ConfigResponseProcessor
    {

        #region Private Members

        private DeviceConnection deviceConnection;

        #endregion

        #region Ctor
        /// <summary>
        /// ConfigResponseProcessor initializes an instance of ConfigResponseProcessor.
        /// </summary>
        /// <param name="connection"> current device connection.</param>
        public ConfigResponseProcessor(DeviceConnection connection)
        {
            deviceConnection = connection;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// map may be null. The Update and Write events are then raised as not internal, and the
        /// Write arguments carry a default request token.
        /// </summary>
        public void ProcessResponse(SocketMessage message, ProtocolMessageMap map)
        {
            byte[] data = message.MessageData;           
                       
            switch (message.ResponseMessageClass)
            {
                case (byte)ProtocolMessageClasses.ConfigurationResponses:
                switch (message.ResponseMessageType)
                {
                    case (byte)ResponseMessageTypes.Read:

                    // Twelve bytes are required because the port is read from the two bytes at
                    // offsets 10 and 11. A Read reply for any other block, or a shorter one,
                    // raises nothing.
                    if (data != null && data.Length >= 12 && message.MessageData[0] == Constants.VideoControlBlockNumber)
                    {
                        deviceConnection.VideoControlPort = (int)Utility.ConvertBytesToLong(message.MessageData, 10, 2);
                        // Passes true and no payload, where the other branches pass
                        // map.IsInternalRequest and a response object.
                        deviceConnection.RaiseEvents(SDKEventType.VideoControlPortReceived, null, true);
                    }

                    break;

                    case (byte)ResponseMessageTypes.Update:
                    {
                        string configData = ResponseParserUtility.ParseConfigBlockData(data, deviceConnection);
                        DeviceResponse<string> response = Utility.ConstructResponseMapping(new DeviceResponse<string>(), configData, map, deviceConnection);
                        deviceConnection.RaiseEvents(SDKEventType.ConfigurationDataReceived, response, map != null && map.IsInternalRequest);
                    }
                    break;

                    case (byte)ResponseMessageTypes.Write:

                    //This writes configuration succeed or failure event to listeners.
                    //Serialize the data and pass it in command specific success event

                    DeviceCommandArgs args = new DeviceCommandArgs(deviceConnection.UnitIPAddress, DeviceCommandType.PelvetroDecDeviceData, DateTime.Now, map != null ? map.RequestToken : default);
                    DeviceResponse<DeviceCommandArgs> responseobj = Utility.ConstructResponseMapping(new DeviceResponse<DeviceCommandArgs>(), args, map, deviceConnection);
          
                    deviceConnection.RaiseEvents(SDKEventType.GenericACKEventHandler, responseobj, map != null && map.IsInternalRequest);                  
                    break;
                }
                break;
            }     
        }
        #endregion
    }
}
