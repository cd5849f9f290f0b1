/*
 * Reply contracts. A connect reply carries a status, and a device reply carries completion, error
 * code and details, with a typed payload in its generic form. Both repeat the unit address and
 * request token.
 */
using System;

namespace BridaFen.PelvetroSDK2.API
{
    public interface IConnectResponse
    {
        string UnitIPAddress { get; }

        ConnectResponseType ConnectStatus { get; }

        object RequestToken { get;}        
    }

    public interface IDeviceResponse
    {        
        Boolean Completed{get;}
        Boolean HasError{get;}
        Int32 ErrorCode{get;}
        String ErrorDetails{get;}
        string UnitIPAddress {get;}
        object RequestToken { get;}
    }

    
    public interface IDeviceResponse<T> : IDeviceResponse
    {       
        T ResponseData { get; }
    }
}
