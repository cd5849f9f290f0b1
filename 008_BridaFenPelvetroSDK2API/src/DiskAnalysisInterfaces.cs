/*
 * Contracts for reading a recorder's storage: requesting volume information, analysing all volumes
 * or one, and downloading clips chosen by index. Each request returns an int. Three events carry a
 * storage summary, a list of clip headers or a single clip. Each payload is wrapped in a response
 * that adds an event kind to the common device response fields. Extraction status and download
 * status are reported separately.
 */
using System;
using System.Collections.Generic;

namespace BridaFen.PelvetroSDK2.API
{
    public enum ClipDownloadType
    {
        DOWNLOAD, PLAY, DOWNLOAD_AND_PLAY,
        // The names the plug-ins use, and the members they add.
        SaveToFile = DOWNLOAD,
        GetAsync = PLAY,
        /// <summary>
        /// SaveToDiskASF takes 3, the first value after DOWNLOAD_AND_PLAY (2). SaveToFile, GetAsync
        /// and Play only rename 0 and 1.
        /// </summary>
        SaveToDiskASF = 3,
        Play = PLAY
    }

    public enum StatusType
    {
        NONE = 0, 
        STARTED, 
        INPROGRESS, 
        COMPLETED, 
        ERROR,
        // The names the plug-ins use, and the members they add.
        None = NONE,
        NotStarted = NONE,
        InProgress = INPROGRESS,
        Completed = COMPLETED,
        Success = COMPLETED,
        Failed = ERROR,
        Failure = ERROR,
        /// <summary>
        /// Recieved (5), Stopped (6) and RECORDING_ALERT (7) are the only new values. Every other
        /// alias maps onto 0 to 4, so Success equals Completed and Failed equals Error.
        /// </summary>
        Recieved = 5,
        COMPLETE = COMPLETED,
        EXTRACTING = INPROGRESS,
        Error = ERROR,
        RequestSent = STARTED,
        Requested = STARTED,
        Started = STARTED,
        Stopped = 6,
        RECORDING_ALERT = 7
    }

    public enum DiskAnalysisEventType
    {
        NONE = 0,
        DISKANALYSIS_SUMMARY_RECEIVED,
        DISKANALYSIS_EXTRACTION_COMPLETED,
        CLIP_RECEIVED,
        CLIPDOWNLOAD_COMPLETED,
        CLIPDOWNLOAD_CANCELLED,
        // The names the plug-ins use, and the members they add.
        VOLUME_INFO = DISKANALYSIS_SUMMARY_RECEIVED,
        Completed = DISKANALYSIS_EXTRACTION_COMPLETED,
        AllClipsDownloaded = CLIPDOWNLOAD_COMPLETED,
        /// <summary>
        /// EncounteredNewClip opens a new value at 6, after CLIPDOWNLOAD_CANCELLED (5). That makes
        /// CIInfoForVolumeReceived 7, and ONE_REQUEST_COMPLETE is set to 8.
        /// </summary>
        EncounteredNewClip = 6,
        CIInfoForVolumeReceived,
        ALL_REQUEST_COMPLETE = DISKANALYSIS_EXTRACTION_COMPLETED,
        CLIP_DOWNLOADED = CLIPDOWNLOAD_COMPLETED,
        CLIP_READING = CLIP_RECEIVED,
        ONE_REQUEST_COMPLETE = 8
    }

    public interface IClipHeader
    {
        DateTime Sessiontime { get; }
        DateTime StartTime { get; }
        DateTime EndTime { get; }
        long ClipIndex { get; }
        byte CameraNumber { get; }
        Boolean VSRAlarm { get; }
        Boolean VSREvent { get; }
        Boolean VSRActivity { get; }
        Boolean VSRText { get; }
        Boolean VSRMotion { get; }
        Boolean VideoLoss { get; }
        Boolean ProtectedFlag { get; }
        Boolean IsPal { get; }
        int SizeinKB { get; }
        Boolean IsQuad { get; }
        long Epoch { get; }
        long IframeMap { get; }
    }

    public interface IDiskAnalysisResponse<T> : IDiskAnalysisResponse
    {        
        T ResponseData { get;}
    }

    public interface IDiskAnalysisResponse : IDeviceResponse
    {
        DiskAnalysisEventType EventType { get; }
    }

    /// <summary>
    /// Interface for the Disk Extraction and downloading clip functionality
    /// </summary>
    /// 
    public interface IDiskAnalysis
    {
        int GetRecorderVolumeInformation(Object requestToken);
        int StartDiskAnalysis(Object requestToken);
        int StartDiskAnalysis(int volumeNumber, Object requestToken);
        int StopDiskAnalysis(Object requestToken);
        StatusType ExtractionStatus { get;}       //Disk Extraction operations
        StatusType ClipDownLoadStatus { get;}        //Clip download operations

        /// <summary>
        /// Clips are chosen by the ClipIndex values that IClipHeader reports. This overload has no
        /// audio flag; the next one adds includeAudio.
        /// </summary>
        int StartClipDownload(Int64[] ClipIndexes, ClipDownloadType requestFlag,
                                String filePath, Boolean replaceFile, Object requestToken);

        int StartClipDownload(Int64[] ClipIndexes, ClipDownloadType requestFlag,
                              String filePath, Boolean replaceFile, Boolean includeAudio, Object requestToken);

        int StopClipDownload(Object requestToken);

        event Action<IDiskAnalysisResponse<IDeviceStorageSummary>> StorageSummaryReceived;
        event Action<IDiskAnalysisResponse<List<IClipHeader>>> DiskAnalysisDataReceived;
        event Action<IDiskAnalysisResponse<IClip>> ClipReceived;

    }
}
