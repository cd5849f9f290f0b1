/*
 * Turns asynchronous replies from a unit into SDK events. ProcessResponse switches on the reply's
 * message class (0x69 or 0x74) and then on its message type, parses the payload with
 * ResponseParserUtility, passes the result with the request map and connection to
 * Utility.ConstructResponseMapping, and raises the matching event on the shared DeviceConnection.
 * Two helper switches turn numeric statuses from firmware and media-action replies into
 * DeviceCommandType values. Snapshot replies are cut out according to the originating request's
 * parameter. Class and type combinations not listed raise nothing.
 */
using System;

using BridaFen.PelvetroSDK2.API;
using BridaFen.PelvetroSDK2.TeltaLin.FilterCriteria;
using BridaFen.PelvetroSDK2.TeltaLin.Helpers;
using BridaFen.PelvetroSDK2.TeltaLin.Messages;
using BridaFen.PelvetroSDK2.TeltaLin.Parameters;


namespace BridaFen.PelvetroSDK2.TeltaLin.ResponseProcessors
{
 internal class AsynchronousResponseProcessor
 {

  /// <summary>
  /// Supplied by the constructor and shared by every branch: it provides the unit's IP address and
  /// type for parsing, receives every raised event, holds the user count, and is disconnected after
  /// a config upgrade acknowledgement.
  /// </summary>
  DeviceConnection deviceConnection;
  public AsynchronousResponseProcessor(DeviceConnection connection)
  {
   deviceConnection = connection;
  }

  /// <summary>
  /// The map links the reply to the request that caused it and supplies the request token, the
  /// filter parameters and the IsInternalRequest flag passed on to RaiseEvents.
  /// </summary>
  public void ProcessResponse(SocketMessage message, ProtocolMessageMap map)
  {
      Byte[] data = message.MessageData;

      switch (message.ResponseMessageClass)
      {
          // Type 0x00 is parsed as connect status and type 0x01 as status data; other types of
          // this class fall through without an event.
          case 0x69:
                  {
                      switch (message.ResponseMessageType)
                      {
                          case 0x00:
                              {
                                 
                                  ConnectResponse s;
                                  
                                  s = ResponseParserUtility.ParseConnectStatusBytes(data);
                                  Parameters.DeviceResponse<ConnectResponse> deviceresponse = Utility.ConstructResponseMapping<ConnectResponse>(new Parameters.DeviceResponse<ConnectResponse>(), s, map, deviceConnection);
                                  deviceConnection.RaiseEvents(SDKEventType.ConnectStatus, deviceresponse, map.IsInternalRequest);

                              }
                              break;
                          case 0x01:
                              {
                                  Diagnostics status;
                                  // Status parsing uses the connection's UnitIPAddress and
                                  // UnitType together with the payload.
                                  status = ResponseParserUtility.ParseStatusData(message.MessageData, deviceConnection.UnitIPAddress, deviceConnection.UnitType);
                                  Parameters.DeviceResponse<IDiagnostics> deviceresponse = Utility.ConstructResponseMapping<IDiagnostics>(new Parameters.DeviceResponse<IDiagnostics>(), status, map, deviceConnection);
                                  deviceConnection.RaiseEvents(SDKEventType.StatusReceived, deviceresponse, map.IsInternalRequest);
                              }
                              break;
                      }
                  }
                  break;
          case 0x74:
                  {
                      switch (message.ResponseMessageType)
                      {
                           
                          case 0x05:
                                {
                                    
                                    ILogData logData;
                                    
                                    logData = ResponseParserUtility.ParseLogFileData(message.MessageData, deviceConnection.UnitType );

                                    DeviceResponse<ILogData> deviceresponse = Utility.ConstructResponseMapping<ILogData>(new DeviceResponse<ILogData>(), logData, map, deviceConnection);
                                    // The internal flag is computed as map != null &&
                                    // map.IsInternalRequest, so a null map yields false here.
                                    deviceConnection.RaiseEvents(SDKEventType.LogDataReceived, deviceresponse, map != null && map.IsInternalRequest);
                                }
                               break;
                          case 0x08:
                                {
                                    // The payload is not read; the event reports
                                    // DeviceCommandType.SetTime, stamped with the local time of
                                    // receipt and the request's token.
                                    DeviceCommandArgs requestDeviceCommndArgs = new DeviceCommandArgs(deviceConnection.UnitIPAddress, DeviceCommandType.SetTime, DateTime.Now, map.RequestToken);
                                    DeviceResponse<DeviceCommandArgs> requestResponse = Utility.ConstructResponseMapping<DeviceCommandArgs>(new DeviceResponse<DeviceCommandArgs>(), requestDeviceCommndArgs, map, deviceConnection);
                                    deviceConnection.RaiseEvents(SDKEventType.GenericACKEventHandler, requestResponse, map != null && map.IsInternalRequest);
                                }
                                break;
                          case 0x09:
                                {
                                    Int64 status;
                                    // The parsed numeric status picks which command is
                                    // acknowledged through CheckCommandType; for example 1 becomes
                                    // ResetUnit.
                                    status = ResponseParserUtility.ParseFirmWareData(message.MessageData);
                                    
                                    DeviceCommandType type = CheckCommandType(status);

                                    DeviceCommandArgs requestDeviceCommndArgs = new DeviceCommandArgs(deviceConnection.UnitIPAddress, type, DateTime.Now, map.RequestToken);
                                    DeviceResponse<DeviceCommandArgs> requestResponse = Utility.ConstructResponseMapping<DeviceCommandArgs>(new DeviceResponse<DeviceCommandArgs>(), requestDeviceCommndArgs, map, deviceConnection);
                                    deviceConnection.RaiseEvents(SDKEventType.GenericACKEventHandler, requestResponse, map != null && map.IsInternalRequest);
                                }
                                break;
                          case 0x0A:
                                {
                                    DeviceCommandArgs requestDeviceCommndArgs = new DeviceCommandArgs(deviceConnection.UnitIPAddress, DeviceCommandType.ConfigUpgrade, DateTime.Now, map.RequestToken);
                                    DeviceResponse<DeviceCommandArgs> requestResponse = Utility.ConstructResponseMapping<DeviceCommandArgs>(new DeviceResponse<DeviceCommandArgs>(), requestDeviceCommndArgs, map, deviceConnection);
                                    deviceConnection.RaiseEvents(SDKEventType.GenericACKEventHandler, requestResponse, map != null && map.IsInternalRequest);
                                    // The acknowledgement event is raised first, so listeners
                                    // receive it before the connection is closed with false and
                                    // the request token.
                                    deviceConnection.Disconnect(false, map.RequestToken);
                                }
                                break;

                          case 0x0B:
                                {
                                    SnapShotRawData rawData = new SnapShotRawData();
                                    // The cast requires the originating request to have been built
                                    // with a DeviceCommandParameter; any other filter type throws
                                    // InvalidCastException.
                                    DeviceCommandParameter filter = (DeviceCommandParameter)map.FilterParams;
                                    Byte[] responseData;
                                    responseData = GetSnapShotData(filter, data); 
                                    
                                    rawData.RawData = responseData;
                                    rawData.IsLegacy = false;
                                    DeviceResponse<ISnapShotRawData> requestResponse = Utility.ConstructResponseMapping<ISnapShotRawData>(new DeviceResponse<ISnapShotRawData>(), rawData, map, deviceConnection);
                                    deviceConnection.RaiseEvents(SDKEventType.FrameRawDataReceived, requestResponse, map != null && map.IsInternalRequest);
                                }
                                break;

                          case 0x13:
                              {
                                  // For internal requests this reply only refreshes the
                                  // connection's user count; for external ones the full advanced
                                  // status is parsed and raised as an event.
                                  if (map.IsInternalRequest)
                                  {
                                      
                                      Int32 dataLength = message.MessageData.Length;
                                      // The byte at index 0x3f (63) is copied into
                                      // deviceUsersCount only when the payload has at least 64
                                      // bytes; shorter payloads leave the count unchanged.
                                      if (dataLength > 0x3f)
                                      {
                                          deviceConnection.deviceUsersCount = message.MessageData[0x3f];
                                      }
                                  }
                                  else
                                  {
                                      AdvancedDignostics advanced;
                                      advanced = ResponseParserUtility.ParseAdvancedStatusData(message.MessageData, deviceConnection.UnitType);
                                      Parameters.DeviceResponse<IAdvancedDignostics> deviceresponse = Utility.ConstructResponseMapping<IAdvancedDignostics>(new Parameters.DeviceResponse<IAdvancedDignostics>(), advanced, map, deviceConnection);
                                      deviceConnection.RaiseEvents(SDKEventType.AdvancedStatusReceived, deviceresponse, map != null && map.IsInternalRequest);
                                  }
                              }
                              break;
                          case 0x14:
                                {
                                    Int64 status;
                                    status = ResponseParserUtility.ParseMediaActionData(message.MessageData);
                                    
                                    // GetMediaActionType turns the parsed status into a command
                                    // type; for example 2 becomes StopAllClipDownloads.
                                    DeviceCommandType type = GetMediaActionType(status);

                                    DeviceCommandArgs requestDeviceCommndArgs = new DeviceCommandArgs(deviceConnection.UnitIPAddress, type, DateTime.Now, map.RequestToken);
                                    DeviceResponse<DeviceCommandArgs> requestResponse = Utility.ConstructResponseMapping<DeviceCommandArgs>(new DeviceResponse<DeviceCommandArgs>(), requestDeviceCommndArgs, map, deviceConnection);
                                    deviceConnection.RaiseEvents(SDKEventType.GenericACKEventHandler, requestResponse, map != null && map.IsInternalRequest);
                                }
                               break;
                          // Any other type in class 0x74 is dropped without an event.
                          default:

                               break;
                      }
                  }
                  break;
      }
  }

  /// <summary>
  /// Maps a firmware reply status to the acknowledged command: 0 UnitUpgrade, 1 ResetUnit, 2
  /// LoadDefaults, 3 LoadAddons, 4 DeleteAddons. Any other value, negative ones included, returns
  /// ConfigUpgrade, the value assigned before the switch, so an unexpected status is reported as a
  /// config upgrade acknowledgement.
  /// </summary>
  private DeviceCommandType CheckCommandType(Int64 status)
  {
      DeviceCommandType type = DeviceCommandType.ConfigUpgrade;

      switch (status)
      {
          case 0:
              {
                  type = DeviceCommandType.UnitUpgrade;
              }
              break;

          case 1:
              {
                  type = DeviceCommandType.ResetUnit;
              }
              break;

          case 2:
              {
                  type = DeviceCommandType.LoadDefaults;
              }
              break;

          case 3:
              {
                  type = DeviceCommandType.LoadAddons;
              }
              break;

          case 4:
              {
                  type = DeviceCommandType.DeleteAddons;
              }
              break;
      }

      return type;
  }
  /// <summary>
  /// If the request carried a parameter array, its first element is passed to ParseSnapShotData
  /// with true; otherwise -1 and false are passed. For example, CommandParameter {2} gives
  /// ParseSnapShotData(data, 2, true). An empty but non-null array throws IndexOutOfRangeException
  /// at element 0.
  /// </summary>
  private Byte[] GetSnapShotData(DeviceCommandParameter filter, Byte[] data)
  {
      Byte[] responseData;
      if (filter.CommandParameter != null)
          responseData = ResponseParserUtility.ParseSnapShotData(data, (Int32)(filter.CommandParameter[0]), true);
      else
          responseData = ResponseParserUtility.ParseSnapShotData(data, -1, false);

      return responseData;
  }

  /// <summary>
  /// Maps a media-action status: 0 SnapShot, 1 PauseAllClipDownloads, 2 StopAllClipDownloads. Any
  /// other value returns ConfigUpgrade, the initial value, so the event then reports a config
  /// upgrade acknowledgement.
  /// </summary>
  private DeviceCommandType GetMediaActionType(Int64 actionStatus)
  {
      DeviceCommandType actionType = DeviceCommandType.ConfigUpgrade;

      switch (actionStatus)
      {
          case 0:
              {
                  actionType = DeviceCommandType.SnapShot;
              }
              break;

          case 1:
              {
                  actionType = DeviceCommandType.PauseAllClipDownloads;
              }
              break;

          case 2:
              {
                  actionType = DeviceCommandType.StopAllClipDownloads;
              }
              break;
      }

      return actionType;
  }

 }
}
