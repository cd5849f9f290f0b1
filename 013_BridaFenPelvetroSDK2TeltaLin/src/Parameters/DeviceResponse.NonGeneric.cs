/*
 * Mutable result of a device request: completed and error flags, an error code and text, the
 * unit's IP address and the caller's request token. The class computes nothing; whoever builds the
 * response sets every value.
 */
using System;

using BridaFen.PelvetroSDK2.API;

namespace BridaFen.PelvetroSDK2.TeltaLin.Parameters
{
 internal class DeviceResponse : IDeviceResponse
 {
  private Boolean _completed = false;
  private Boolean _hasError = false;
  /// <summary>
  /// Stays 0 until assigned, so a zero code alone does not show success; check HasError.
  /// </summary>
  private Int32 _errorCode;
  private String _errorDetails;
  private String deviceipAddress;
  private Object requestToken;

  public Boolean Completed
  {
   get
   {
    return _completed;
   }
   set
   {
    _completed = value;
   }
  }

  public Boolean HasError
  {
   get
   {
    return _hasError;
   }
   set
   {
    _hasError = value;
   }
  }

  public Int32 ErrorCode
  {
   get
   {
    return _errorCode;
   }
   set
   {
    _errorCode = value;
   }
  }

  public String ErrorDetails
  {
   get
   {
    return _errorDetails;
   }
   set
   {
    _errorDetails = value;
   }
  }
  public String UnitIPAddress
  {
   get
   {
    return deviceipAddress;
   }
   set
   {
    deviceipAddress = value;
   }
  }

  public Object RequestToken
  {
   get
   {
    return requestToken;
   }
   set
   {
    requestToken = value;
   }
  }



 }


}
