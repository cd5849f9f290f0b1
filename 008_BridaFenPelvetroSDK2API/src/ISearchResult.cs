/*
 * One search hit: its time span, cameras, flag, text, and the clip index and field it points to.
 */
using System;

namespace BridaFen.PelvetroSDK2.API
{
    using System;

    public interface ISearchResult
    {
        DateTime StartTime { get; }
        DateTime EndTime { get;}
        int[] CameraNumbers { get; }
        SearchFlag Flag { get; }
        string Text { get; }
        long ClipIndex { get; }
        byte FieldIndex { get; }
    }
}
