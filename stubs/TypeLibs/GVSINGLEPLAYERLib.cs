// Stand-in for the type library of the GV single-player ActiveX control (GVSINGLEPLAYERLib):
// the interfaces the AxGVSinglePlayer wrapper (007) calls, as its members use them. The control
// itself is not here; on these machines no COM object can be created.
using System.Runtime.InteropServices;

namespace GVSINGLEPLAYERLib
{
    /// <summary>
    /// Unlike an interop assembly imported from a control's type library, which marks each
    /// dispinterface member with the DispId the control expects, this stub gives none of its
    /// members a DispId attribute.
    /// </summary>
    [ComImport, Guid("7A6C3F1E-2B84-4D55-9E31-5C0D8B2F4A10"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DGVSinglePlayer
    {
        bool ShowTreeList { get; set; }
        bool ShowPlayBar { get; set; }
        bool AutoLogin { get; set; }
        bool Sound { get; set; }
        bool CanUseDelete { get; set; }
        bool CanUseBackup { get; set; }
        bool CanUseMerge { get; set; }
        bool CanUsePrint { get; set; }
        int Port { get; set; }
        int PlayMode { get; set; }
        int Modify { get; set; }
        string IPAddress { get; set; }
        string UserID { get; set; }
        string Password { get; set; }
        string CachePath { get; set; }
        string BlueScreenFile { get; set; }
        string DisconnectFile { get; set; }
        int ShowTreePos { get; set; }
        bool bCompressID { get; set; }
        bool bCompressPwd { get; set; }
        bool bReserve1 { get; set; }
        bool bReserve2 { get; set; }
        bool bReserve3 { get; set; }
        bool bReserve4 { get; set; }
        bool bReserve5 { get; set; }
        int lReserve1 { get; set; }
        int lReserve2 { get; set; }
        int lReserve3 { get; set; }
        int lReserve4 { get; set; }
        int lReserve5 { get; set; }
        string strReserve1 { get; set; }
        string strReserve2 { get; set; }
        string strReserve3 { get; set; }
        string strReserve4 { get; set; }
        string strReserve5 { get; set; }
        int WndWidth { get; set; }
        int WndHeight { get; set; }
        bool SetAudio(bool bEnableAudio);
        bool ShowAudioMenu();
        bool SetCachePath(string lpCachePath);
        bool SetBlueScreenFile(string lpBlueScreenFile);
        bool SetDisconnectFile(string lpDisconnectFile);
        bool Home();
        bool End();
        bool Prev();
        bool Next();
        bool ShowSearchDlg();
        bool Search(int nHostType, int nDBType, int nCamera, string lpDateTime);
        bool Search2(int nHostType, int nDBType, int nCamera, string lpStartTime, string lpEndTime);
        bool Next1Min();
        bool Next5Min();
        bool Prev1Min();
        bool Prev5Min();
        bool SearchAndPlay(int nHostType, int nDBType, int nCamera, string lpDateTime);
        bool SearchAndPlay2(int nHostType, int nDBType, int nCamera, string lpStartTime, string lpEndTime);
        bool GetBitmap(bool bShowDlg, string lpDefaultFileName);
        bool FullScreen();
        bool Download(bool bAllFiles, string lpDirectory);
        bool SearchDVR(int nDBType, int nCamera, string lpDateTime);
        bool SearchDVR2(int nDBType, int nCamera, string lpStartTime, string lpEndTime);
        bool SearchVideoSvr(int nDBType, int nCamera, string lpDateTime);
        bool SearchVideoSvr2(int nDBType, int nCamera, string lpStartTime, string lpEndTime);
        bool SearchStorageSys(int nDBType, int nCamera, int nHostType, string lpHostName, string lpDateTime);
        bool SearchStorageSys2(int nDBType, int nCamera, int nHostType, string lpHostName, string lpStartTime, string lpEndTime);
        void SetWndSize(bool bChangePos, int iPosX, int iPosY, bool bChangeSize, int iWidth, int iHeight);
        bool Login3(string lpAddress, int iPort, string lpIDandPWD);
        bool Login2BackupSvr(string lpAddress, int iPort, string lpUserID, string lpPassword);
        bool Login2BackupSvr2(string lpAddress, int iPort, string lpIDandPWD);
        bool ShowLoginDlg();
        bool SeekTo(string lpTime);
        bool SnapShot(string lpFileName);
        bool SearchDirectory(string lpDirectory, string lpStartTime, string lpEndTime);
        bool Download2(bool bPopupDlg, bool bAllFiles, string lpDirectory);
        bool Set2GetEveryFrame(bool bEnable);
        bool ResetSpeed();
        bool Rewind();
        bool DecryptLandS(int lType, string lpDecrypt, bool bAutoPlay);
        bool GetSerachList(bool bEnable);
        bool EnableBlowFishKey(bool bEnable, string lpBlowFishKey);
        bool Merge(string lpExportFileName, bool bAllFiles, int iReserve1, int iReserve2);
        bool SearchRecordingSvr(bool bDST, int iCamera, int iHostType, string lpHostName, string lpDateTime);
        bool SearchRecordingSvr2(bool bDST, int iCamera, int iHostType, string lpHostName, string lpStartTime, string lpEndTime);
        bool SetModify(int iRemove, int iAdd);
        bool Login();
        bool Login2(string lpIPAddress, int iPort, string lpUserID, string lpPassword);
        bool Logout();
        bool Play();
        bool Stop();
        bool Pause();
        bool ShowLoginMenu();
        bool SetPlayMode(int nPlayMode);
        bool ShowPlayModeMenu();
        bool SetLanguage(int nLanguageID);
        bool SetSpeed(bool bSpeedUp);
    }

    [ComImport, Guid("7A6C3F1E-2B84-4D55-9E31-5C0D8B2F4A11"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DGVSinglePlayerEvents
    {
        void LoginOK();
        void LoginFail(int nStatus);
        void Search(bool bOK, string lpStartTime, string lpEndTime, string lpNowTime);
        void Disconnect();
        void Bitmap(int nWidth, int nHeight, int nBitCount, string lpData);
        void VideoInfo(int iWidth, int iHeight, int iReserve1, int iReserve2);
        void Download(bool bSuccess, int nFiles, string lpFileName);
        void KeyInLoginOK(string strAddress, int iPort, string strID, string strPassword);
        void KeyInLoginCancel();
        void NowTime(string lpNowTime);
        void DownloadStart(int iTotalFiles, int iTotalSize);
        void DownloadSingleStart(int iFileNumber, int iDownloadSize, int iTotalSize, string lpFileName);
        void DownloadSingleEnd(bool bSuccess);
        void Picture(stdole.StdPicture lpPicture, string lpDate, string lpTime);
        void SearchList(int iStatus, string lpStartTime, string lpEndTime, string lpNowTime, string lpEventList, int lpEventLength);
        void Merging(int iPercent);
        void Merged();
    }
}
