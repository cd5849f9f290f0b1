/*
 * Read-only contracts for raw byte payloads: snapshot frames marked as legacy or not, and clips
 * tagged with an index.
 */
using System;

namespace BridaFen.PelvetroSDK2.API
{
    using System;

    public interface ISnapShotRawData
    {
        byte[] RawData { get; }
        bool IsLegacy { get; }
    }

    public interface IClip
    {
        byte[] RawData { get; }
        Int64 ClipIndex { get; }
    }
}
