/*
 * Read-only yes/no flags a device reports about the features it supports. Several flags share
 * names with operations elsewhere in the SDK, such as GetDiagnostics, SetConfiguration,
 * RebootDevice and SendFrontPanelCommand. The device contract offers a second GetCapabilities
 * overload that takes a connection priority.
 */
namespace BridaFen.PelvetroSDK2.API
{
    public interface IDeviceCapabilites
    {
        bool IsImageQualitySupported { get; }
        //---Status
        bool GetDiagnostics { get; }
        bool GetAdvancedDiagnostics { get; }

        // Recorded Media
        bool GetDiskSummary { get; }
        bool GetDiskAnalysis { get; }

        bool DownloadClips { get; }

        bool SearchMotion { get; }
        bool SearchEvent { get; }
        bool SearchText { get; }
        bool SearchAlarm { get; }

        // Configuration
        bool GetConfiguration { get; }
        bool SetConfiguration { get; }

        bool BiDirectionalAudio { get; }

        //---Firmware
        bool UploadFirmware { get; }

        bool GetSingleIFrame { get; }
        bool GetSingleWavelet { get; }


        bool GetLogEntries { get; }

        bool GetLogEntryTypes { get; }
        //----Recording
        bool SetRecordWithAudio { get; }
        bool AudioPlayback { get; }
        bool RecordingToFile { get; }
        //---Reboot
        bool RebootDevice { get; }
        //---FrontPanelControl
        bool SendFrontPanelCommand { get; }


        /// <summary>
        /// There is one flag for each of the six MediaActionType values applied to disk media,
        /// matching the media and action pair that SendMediaActionCmd takes.
        /// </summary>
        bool DiskMedia_Protect { get; }
        bool DiskMedia_UnProtect { get; }
        bool DiskMedia_Delete { get; }
        bool DiskMedia_UnDelete { get; }
        bool DiskMedia_Erase { get; }
        bool DiskMedia_FactoryReset { get; }

        bool FlashMedia_FactoryReset { get; }

        //Async Events
        bool AsyncronousEvent { get; }

        //---Stream Settings

        bool MPGE4UniCast { get; }
        /// <summary>
        /// These stream flags name the same delivery modes as the StreamingType members UDP,
        /// MULTICAST, TCPIFRAME, REVERSETCP and REVERSETCPIFRAME.
        /// </summary>
        bool MPGE4MultiCast { get; }
        bool MPEG4IFRAME { get; }
        bool MPEG4ReverseTCP { get; }
        bool MPEG4ReverseTCPIFRAME { get; }

        bool WAVELET { get; }
        bool JPEG2000 { get; }


        //Live
        bool LivePlay { get; }
        bool LivePause { get; }
        bool LiveStop { get; }

        //Recorded
        bool RecordedPlay { get; }
        bool RecordedPause { get; }
        bool RecordedStop { get; }
        bool RecordedRewind { get; }
        bool RecordedFastForward { get; }
        bool RecordedFrameAdvance { get; }
        bool RecordedFrameReverse { get; }
        bool RecordedSeek { get; }
        bool RecordedSpeed { get; }

        //PTZ
        bool CameraPan { get; }
        /// <summary>
        /// This flag, CameraPan above it and the flags after it line up with IPTZ: pan, tilt, zoom,
        /// focus and iris with its Start and Stop methods, presets with LoadPreset and SavePreset,
        /// and tours, auto pan and macros with RunTour, AutoPan and RunMacro.
        /// </summary>
        bool CameraTilt { get; }
        bool CameraFocus { get; }
        bool CameraZoom { get; }
        bool CameraIris { get; }
        bool CameraLoadPreset { get; }
        bool CameraSavePreset { get; }
        bool CameraExecuteTour { get; }
        bool CameraAutoPan { get; }
        bool CameraRunMacro { get; }

    }
}
