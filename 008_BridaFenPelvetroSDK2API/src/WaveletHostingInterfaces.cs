/*
 * Wavelet hosting by callback. A consumer implements IWaveletEvent and passes it to
 * IWavelet.Subscribe to receive new wavelets with their metadata, raw audio, stream closure, and
 * recording start and stop notices. IWaveletEventArgs carries camera, field, block, flags,
 * timestamp and title data plus the wavelet and audio bytes, and every property is settable.
 * Subscribe and UnSubscribe return a bool, and UnSubscribe takes no argument.
 */
using System;

namespace BridaFen.PelvetroSDK2.API
{
    public interface IWaveletEventArgs
    {

        string ATMTextString
        {
            get;
            set;
        }

        int BlockNumber
        {
            get;
            set;
        }

        short CameraID
        {
            get;
            set;
        }

        string CameraTitle
        {
            get;
            set;
        }

        short FieldNumber
        {
            get;
            set;
        }

        short Flags
        {
            get;
            set;
        }

        string TimeStamp
        {
            get;
            set;
        }

        short VideoStandard
        {
            get;
            set;
        }

        byte[] WaveletInfo
        {
            get;
            set;
        }

        byte[] AudioInfo
        {
            get;
            set;
        }

    }

    public interface IWaveletEvent
    {
        void OnNewWavelet(IWaveletEventArgs wavEventArgs);
        void OnAudioData(byte[] audioData);
        void OnStreamClosed();
        void OnStartRecording(IRecordParams recordingCriteria);
        void OnStopRecording();
    }

    public interface IWavelet : IVideoInput
    {
        bool Subscribe(IWaveletEvent waveletEvent);
        bool UnSubscribe();
    }
}
