using System;

namespace BridaFen.PelvetroSDK2.AlarmMonitor
{
    /// <summary>
    /// Exception Types used by the alarm monitor
    /// </summary>
    public enum ExceptionTypes
    {
        /// <summary>
        /// Inserting a member here shifts the numeric values of every member after it.
        /// </summary>
        TCP_CouldNotConnectToSocket,
        TCP_SocketWasClosedByRemote,
        TCP_GeneralSocketException,
        TCP_MessageProcessing,
        UDP_DatagramProcessing,
        UDP_MessageProcessing,
    }
}
