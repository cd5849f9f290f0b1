/*
 * The recorder device contract covers searching recorded video by filter, fetching further results
 * and stopping the search, seeking and pacing playback, requesting a snapshot frame, disk analysis
 * and front panel keys. Search results and snapshot bytes arrive through its two events.
 */
using System;

namespace BridaFen.PelvetroSDK2.API
{
    using System;
    using System.Collections.Generic;

    public interface IRecorder : IDevice, IConfiguration, IDisposable
    {
        int StartVideoSearch(FilterParameter searchParameter, Object requestToken);
        int GetNextSearchResults(Object requestToken);
        int StopVideoSearch(Object requestToken);

        int Seek(int position);
        int AdjustPlaybackTimerSpeed(int interval);

        int RequestSnapshotFrame(int cameraNumber, DateTime time, Object requestToken);

        IEnumerable<int> GetSupportedSpeedMultiplierIds();

        IDiskAnalysis GetDiskAnalysisInterface();

        int SendFrontPanelCommand(FrontPanelCommandType command, Object requestToken);

        event Action<IDeviceResponse<ISearchResult[]>> SearchResultsReceived;
        event Action<IDeviceResponse<ISnapShotRawData>> FrameRawDataReceived;
    }
}
