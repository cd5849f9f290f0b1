/*
 * Camera and codec contracts build on the device, configuration and disposal contracts, and add a
 * read-write video standard or an integer codec mode.
 */
using System;

namespace BridaFen.PelvetroSDK2.API
{
    using System;

    public interface ICamera : IDevice, IConfiguration, IDisposable
    {
        VideoStandardType VideoStandard { get; set; }
    }

    public interface ICodec : IDevice, IConfiguration, IDisposable
    {
        int CodecMode { get; set; }
    }
}
