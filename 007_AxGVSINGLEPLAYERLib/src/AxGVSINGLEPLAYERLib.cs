/*
 * Turns callbacks from the COM player control into .NET events. AxGVSinglePlayerEventMulticaster
 * implements the COM event interface `_DGVSinglePlayerEvents`, and COM calls its methods. Each
 * method packs the callback's arguments into a small argument class, or a plain EventArgs when
 * there are none, and passes it to the matching RaiseOn method of the AxGVSinglePlayer it was
 * built with. The delegates at the end pair each argument class with an `(object sender, args)`
 * signature. No state is shared between callbacks: every call builds a new argument object and
 * keeps nothing.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using AxHost = System.Windows.Forms.AxHost;

namespace AxGVSINGLEPLAYERLib
{
    /// <summary>
    /// Carries the integer status from a failed login exactly as the control reports it; nothing
    /// here checks or maps its value.
    /// </summary>
    public class _DGVSinglePlayerEvents_LoginFailEvent
    {
        public int nStatus;

        /// <summary>
        /// Like every argument class here, the constructor copies each parameter into the public
        /// field of the same name in callback order. Fields stay writable, so a handler can change
        /// what later readers see on the same instance.
        /// </summary>
        public _DGVSinglePlayerEvents_LoginFailEvent(int nStatus)
        {
            this.nStatus = nStatus;
        }
    }

    /// <summary>
    /// Holds a success flag and three time strings for a search result. The strings are stored
    /// unparsed, so any date parsing and any handling of null or empty values falls to the handler.
    /// </summary>
    public class _DGVSinglePlayerEvents_SearchEvent
    {
        public bool bOK;

        public string lpStartTime;

        public string lpEndTime;

        public string lpNowTime;

        public _DGVSinglePlayerEvents_SearchEvent(bool bOK, string lpStartTime, string lpEndTime, string lpNowTime)
        {
            this.bOK = bOK;
            this.lpStartTime = lpStartTime;
            this.lpEndTime = lpEndTime;
            this.lpNowTime = lpNowTime;
        }
    }

    /// <summary>
    /// Describes a frame as width, height, bits per pixel and a data string. The constructor does
    /// not validate the values and does not check that the data length fits the size, e.g. 640×480
    /// at 24 bits.
    /// </summary>
    public class _DGVSinglePlayerEvents_BitmapEvent
    {
        public int nWidth;

        public int nHeight;

        public int nBitCount;

        public string lpData;

        public _DGVSinglePlayerEvents_BitmapEvent(int nWidth, int nHeight, int nBitCount, string lpData)
        {
            this.nWidth = nWidth;
            this.nHeight = nHeight;
            this.nBitCount = nBitCount;
            this.lpData = lpData;
        }
    }

    /// <summary>
    /// Holds video width and height plus two extra integers that are passed through untouched.
    /// </summary>
    public class _DGVSinglePlayerEvents_VideoInfoEvent
    {
        public int iWidth;

        public int iHeight;

        public int iReserve1;

        public int iReserve2;

        public _DGVSinglePlayerEvents_VideoInfoEvent(int iWidth, int iHeight, int iReserve1, int iReserve2)
        {
            this.iWidth = iWidth;
            this.iHeight = iHeight;
            this.iReserve1 = iReserve1;
            this.iReserve2 = iReserve2;
        }
    }

    /// <summary>
    /// Reports the outcome of a download as a success flag, a file count and a file name.
    /// </summary>
    public class _DGVSinglePlayerEvents_DownloadEvent
    {
        public bool bSuccess;

        public int nFiles;

        public string lpFileName;

        public _DGVSinglePlayerEvents_DownloadEvent(bool bSuccess, int nFiles, string lpFileName)
        {
            this.bSuccess = bSuccess;
            this.nFiles = nFiles;
            this.lpFileName = lpFileName;
        }
    }

    /// <summary>
    /// Passes on the address, port, ID and password exactly as the control sends them, as plain
    /// fields. A handler receives the credentials in readable form.
    /// </summary>
    public class _DGVSinglePlayerEvents_KeyInLoginOKEvent
    {
        public string strAddress;

        public int iPort;

        public string strID;

        public string strPassword;

        public _DGVSinglePlayerEvents_KeyInLoginOKEvent(string strAddress, int iPort, string strID, string strPassword)
        {
            this.strAddress = strAddress;
            this.iPort = iPort;
            this.strID = strID;
            this.strPassword = strPassword;
        }
    }

    /// <summary>
    /// Wraps a single time string from the control, stored without parsing.
    /// </summary>
    public class _DGVSinglePlayerEvents_NowTimeEvent
    {
        public string lpNowTime;

        public _DGVSinglePlayerEvents_NowTimeEvent(string lpNowTime)
        {
            this.lpNowTime = lpNowTime;
        }
    }

    /// <summary>
    /// Opens a download sequence with the file count and total size. DownloadSingleStart and
    /// DownloadSingleEnd report per-file progress, but this code does not enforce any order among
    /// the three.
    /// </summary>
    public class _DGVSinglePlayerEvents_DownloadStartEvent
    {
        public int iTotalFiles;

        public int iTotalSize;

        public _DGVSinglePlayerEvents_DownloadStartEvent(int iTotalFiles, int iTotalSize)
        {
            this.iTotalFiles = iTotalFiles;
            this.iTotalSize = iTotalSize;
        }
    }

    /// <summary>
    /// Gives per-file progress: the file's number, a size so far, a total size and the file name.
    /// Nothing checks that the size so far stays within the total.
    /// </summary>
    public class _DGVSinglePlayerEvents_DownloadSingleStartEvent
    {
        public int iFileNumber;

        public int iDownloadSize;

        public int iTotalSize;

        public string lpFileName;

        public _DGVSinglePlayerEvents_DownloadSingleStartEvent(int iFileNumber, int iDownloadSize, int iTotalSize, string lpFileName)
        {
            this.iFileNumber = iFileNumber;
            this.iDownloadSize = iDownloadSize;
            this.iTotalSize = iTotalSize;
            this.lpFileName = lpFileName;
        }
    }

    /// <summary>
    /// Marks the end of one file's download with only a success flag, so handlers must remember
    /// which file it belongs to from the preceding single-start event.
    /// </summary>
    public class _DGVSinglePlayerEvents_DownloadSingleEndEvent
    {
        public bool bSuccess;

        public _DGVSinglePlayerEvents_DownloadSingleEndEvent(bool bSuccess)
        {
            this.bSuccess = bSuccess;
        }
    }

    /// <summary>
    /// Stores the picture reference the callback handed over, together with separate date and time
    /// strings.
    /// </summary>
    public class _DGVSinglePlayerEvents_PictureEvent
    {
        public stdole.StdPicture lpPicture;

        public string lpDate;

        public string lpTime;

        /// <summary>
        /// The picture is kept as the `stdole.StdPicture` reference it was given. A handler needs a
        /// conversion step before using it as a System.Drawing image.
        /// </summary>
        public _DGVSinglePlayerEvents_PictureEvent(stdole.StdPicture lpPicture, string lpDate, string lpTime)
        {
            this.lpPicture = lpPicture;
            this.lpDate = lpDate;
            this.lpTime = lpTime;
        }
    }


    /// <summary>
    /// Extends the search result with an integer status (unlike Search's bool), an event list
    /// string and a separate length. Nothing here checks that the length agrees with the string.
    /// </summary>
    public class _DGVSinglePlayerEvents_SearchListEvent
    {
        public int iStatus;

        public string lpStartTime;

        public string lpEndTime;

        public string lpNowTime;

        public string lpEventList;

        public int lpEventLength;

        public _DGVSinglePlayerEvents_SearchListEvent(int iStatus, string lpStartTime, string lpEndTime, string lpNowTime, string lpEventList, int lpEventLength)
        {
            this.iStatus = iStatus;
            this.lpStartTime = lpStartTime;
            this.lpEndTime = lpEndTime;
            this.lpNowTime = lpNowTime;
            this.lpEventList = lpEventList;
            this.lpEventLength = lpEventLength;
        }
    }


    /// <summary>
    /// Reports merge progress as an integer; no range is enforced here.
    /// </summary>
    public class _DGVSinglePlayerEvents_MergingEvent
    {
        public int iPercent;

        public _DGVSinglePlayerEvents_MergingEvent(int iPercent)
        {
            this.iPercent = iPercent;
        }
    }


    /// <summary>
    /// `ClassInterfaceType.None` stops COM interop from generating a class interface, so COM sees
    /// this object only through `_DGVSinglePlayerEvents`. Its methods therefore must keep the names
    /// and signatures that interface declares.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxGVSinglePlayerEventMulticaster : GVSINGLEPLAYERLib._DGVSinglePlayerEvents
    {
        /// <summary>
        /// The single target for every forwarded event, set once in the constructor and never
        /// null-checked. Constructing with null makes the first callback throw
        /// NullReferenceException.
        /// </summary>
        private AxGVSinglePlayer parent;

        public AxGVSinglePlayerEventMulticaster(AxGVSinglePlayer parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// Callbacks without arguments (LoginOK, Disconnect, KeyInLoginCancel, Merged) send a new
        /// plain EventArgs rather than a custom class.
        /// </summary>
        public virtual void LoginOK()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnLoginOK(parent, e);
        }

        /// <summary>
        /// Every method passes the parent as both the target and the sender, so handlers see the
        /// parent as the source rather than this multicaster.
        /// </summary>
        public virtual void LoginFail(int nStatus)
        {
            _DGVSinglePlayerEvents_LoginFailEvent e = new _DGVSinglePlayerEvents_LoginFailEvent(nStatus);
            parent.RaiseOnLoginFail(parent, e);
        }

        /// <summary>
        /// Forwards to RaiseOnSearchEvent, not RaiseOnSearch. This method name and the raise method
        /// name do not match one to one, so check the exact name when adding or renaming callbacks.
        /// </summary>
        public virtual void Search(bool bOK, string lpStartTime, string lpEndTime, string lpNowTime)
        {
            _DGVSinglePlayerEvents_SearchEvent e = new _DGVSinglePlayerEvents_SearchEvent(bOK, lpStartTime, lpEndTime, lpNowTime);
            parent.RaiseOnSearchEvent(parent, e);
        }

        public virtual void Disconnect()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnDisconnect(parent, e);
        }

        public virtual void Bitmap(int nWidth, int nHeight, int nBitCount, string lpData)
        {
            _DGVSinglePlayerEvents_BitmapEvent e = new _DGVSinglePlayerEvents_BitmapEvent(nWidth, nHeight, nBitCount, lpData);
            parent.RaiseOnBitmap(parent, e);
        }

        public virtual void VideoInfo(int iWidth, int iHeight, int iReserve1, int iReserve2)
        {
            _DGVSinglePlayerEvents_VideoInfoEvent e = new _DGVSinglePlayerEvents_VideoInfoEvent(iWidth, iHeight, iReserve1, iReserve2);
            parent.RaiseOnVideoInfo(parent, e);
        }

        /// <summary>
        /// Forwards to RaiseOnDownloadEvent, with the same naming mismatch as Search.
        /// </summary>
        public virtual void Download(bool bSuccess, int nFiles, string lpFileName)
        {
            _DGVSinglePlayerEvents_DownloadEvent e = new _DGVSinglePlayerEvents_DownloadEvent(bSuccess, nFiles, lpFileName);
            parent.RaiseOnDownloadEvent(parent, e);
        }

        /// <summary>
        /// Puts the caller-entered login details into the argument object unchanged.
        /// </summary>
        public virtual void KeyInLoginOK(string strAddress, int iPort, string strID, string strPassword)
        {
            _DGVSinglePlayerEvents_KeyInLoginOKEvent e = new _DGVSinglePlayerEvents_KeyInLoginOKEvent(strAddress, iPort, strID, strPassword);
            parent.RaiseOnKeyInLoginOK(parent, e);
        }

        public virtual void KeyInLoginCancel()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnKeyInLoginCancel(parent, e);
        }

        public virtual void NowTime(string lpNowTime)
        {
            _DGVSinglePlayerEvents_NowTimeEvent e = new _DGVSinglePlayerEvents_NowTimeEvent(lpNowTime);
            parent.RaiseOnNowTime(parent, e);
        }

        public virtual void DownloadStart(int iTotalFiles, int iTotalSize)
        {
            _DGVSinglePlayerEvents_DownloadStartEvent e = new _DGVSinglePlayerEvents_DownloadStartEvent(iTotalFiles, iTotalSize);
            parent.RaiseOnDownloadStart(parent, e);
        }

        public virtual void DownloadSingleStart(int iFileNumber, int iDownloadSize, int iTotalSize, string lpFileName)
        {
            _DGVSinglePlayerEvents_DownloadSingleStartEvent e = new _DGVSinglePlayerEvents_DownloadSingleStartEvent(iFileNumber, iDownloadSize, iTotalSize, lpFileName);
            parent.RaiseOnDownloadSingleStart(parent, e);
        }

        public virtual void DownloadSingleEnd(bool bSuccess)
        {
            _DGVSinglePlayerEvents_DownloadSingleEndEvent e = new _DGVSinglePlayerEvents_DownloadSingleEndEvent(bSuccess);
            parent.RaiseOnDownloadSingleEnd(parent, e);
        }

        /// <summary>
        /// The picture and its date and time strings go to the parent in the order the callback
        /// received them.
        /// </summary>
        public virtual void Picture(stdole.StdPicture lpPicture, string lpDate, string lpTime)
        {
            _DGVSinglePlayerEvents_PictureEvent e = new _DGVSinglePlayerEvents_PictureEvent(lpPicture, lpDate, lpTime);
            parent.RaiseOnPicture(parent, e);
        }

        /// <summary>
        /// Keeps all six SearchList arguments in callback order; the constructor's parameter order
        /// must match the interface method's order.
        /// </summary>
        public virtual void SearchList(int iStatus, string lpStartTime, string lpEndTime, string lpNowTime, string lpEventList, int lpEventLength)
        {
            _DGVSinglePlayerEvents_SearchListEvent e = new _DGVSinglePlayerEvents_SearchListEvent(iStatus, lpStartTime, lpEndTime, lpNowTime, lpEventList, lpEventLength);
            parent.RaiseOnSearchList(parent, e);
        }

        public virtual void Merging(int iPercent)
        {
            _DGVSinglePlayerEvents_MergingEvent e = new _DGVSinglePlayerEvents_MergingEvent(iPercent);
            parent.RaiseOnMerging(parent, e);
        }

        /// <summary>
        /// Last callback of the merge pair; unlike Merging it carries no percentage.
        /// </summary>
        public virtual void Merged()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnMerged(parent, e);
        }
    }

    /// <summary>
    /// The handler delegates take the argument classes directly; none of these classes derives from
    /// EventArgs.
    /// </summary>
    public delegate void _DGVSinglePlayerEvents_BitmapEventHandler(object sender, _DGVSinglePlayerEvents_BitmapEvent e);

    public delegate void _DGVSinglePlayerEvents_DownloadEventHandler(object sender, _DGVSinglePlayerEvents_DownloadEvent e);

    public delegate void _DGVSinglePlayerEvents_DownloadSingleEndEventHandler(object sender, _DGVSinglePlayerEvents_DownloadSingleEndEvent e);

    public delegate void _DGVSinglePlayerEvents_DownloadSingleStartEventHandler(object sender, _DGVSinglePlayerEvents_DownloadSingleStartEvent e);

    public delegate void _DGVSinglePlayerEvents_DownloadStartEventHandler(object sender, _DGVSinglePlayerEvents_DownloadStartEvent e);

    public delegate void _DGVSinglePlayerEvents_KeyInLoginOKEventHandler(object sender, _DGVSinglePlayerEvents_KeyInLoginOKEvent e);

    public delegate void _DGVSinglePlayerEvents_LoginFailEventHandler(object sender, _DGVSinglePlayerEvents_LoginFailEvent e);

    public delegate void _DGVSinglePlayerEvents_MergingEventHandler(object sender, _DGVSinglePlayerEvents_MergingEvent e);

    public delegate void _DGVSinglePlayerEvents_NowTimeEventHandler(object sender, _DGVSinglePlayerEvents_NowTimeEvent e);

    public delegate void _DGVSinglePlayerEvents_PictureEventHandler(object sender, _DGVSinglePlayerEvents_PictureEvent e);

    public delegate void _DGVSinglePlayerEvents_SearchEventHandler(object sender, _DGVSinglePlayerEvents_SearchEvent e);

    public delegate void _DGVSinglePlayerEvents_SearchListEventHandler(object sender, _DGVSinglePlayerEvents_SearchListEvent e);

    /// <summary>
    /// Handler type for VideoInfo, whose argument class carries the two pass-through integers as
    /// well as the size.
    /// </summary>
    public delegate void _DGVSinglePlayerEvents_VideoInfoEventHandler(object sender, _DGVSinglePlayerEvents_VideoInfoEvent e);
}
