/*
 * One chunk of log data: its bytes, their stated size and its index.
 */
using System;

namespace BridaFen.PelvetroSDK2.API
{
    using System;

    public interface ILogData
    {
        Int64 SizeInBytes { get; }
        byte[] Buffer { get; }
        Int64 Index { get; }       
    }
}
