/*
 * Hosts a COM ActiveX player control inside Windows Forms by deriving from AxHost and forwarding
 * every property read, property write and method call to the control's dispatch interface, which
 * is held in ocx. AxHost drives the lifecycle: AttachInterfaces fills ocx from GetOcx, CreateSink
 * attaches a sink object to the control's event connection point, and DetachSink releases that
 * connection. Until ocx is set, each forwarding member throws InvalidActiveXStateException, so
 * callers must wait until the control has been created before using it. Notifications travel the
 * other way: the sink is constructed with a reference to this control, and the internal RaiseOn
 * methods fire the matching .NET events.
 */
namespace AxGVSINGLEPLAYERLib
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// ClsidAttribute names the COM class that AxHost instantiates, and it carries the same
    /// identifier as the string passed to the base constructor, so the two must be changed
    /// together. DefaultEvent makes LoginOK the event the Forms designer wires up on a
    /// double-click, and DesignTimeVisible lets the control appear on the design surface.
    /// </summary>
    [AxHost.ClsidAttribute("{b3da8307-568e-40fa-9415-6144c370d86b}"), DefaultEvent("LoginOK"), DesignTimeVisible(true)]
    public class AxGVSinglePlayer : AxHost
    {
        /// <summary>
        /// Typed reference to the control's dispatch interface. It is null from construction until
        /// AttachInterfaces succeeds, and it stays null if the cast there fails. Every property and
        /// method checks it first, so it is the single gate between "not yet created" and "usable".
        /// </summary>
        private GVSINGLEPLAYERLib._DGVSinglePlayer ocx;
        /// <summary>
        /// Sink object that receives the control's notifications. It is created in CreateSink with
        /// this control passed in, and this field keeps it reachable from the wrapper for as long
        /// as the connection exists.
        /// </summary>
        private AxGVSinglePlayerEventMulticaster eventMulticaster;
        /// <summary>
        /// Handle to the connection between the sink and the control's connection point. DetachSink
        /// calls Disconnect on it. It remains null if the attach step in CreateSink throws.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// Passes the class identifier to AxHost, which uses it to create the underlying ActiveX
        /// control later. Nothing is attached during construction, so ocx is still null here, and
        /// any member touched from this constructor would throw.
        /// </summary>
        public AxGVSinglePlayer() : base("b3da8307-568e-40fa-9415-6144c370d86b")
        {
        }

        /// <summary>
        /// DispId 1 is this property's dispatch ID. The 37 properties in this class carry IDs 1
        /// through 37 in declaration order, partly written in hex. Hidden serialization stops the
        /// designer from writing the value into its initialization code. That matters because the
        /// getter throws whenever ocx is null, for example while the designer is still setting up
        /// the form.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(1)]
        public virtual bool ShowTreeList
        {
            get
            {
                // The guard rejects use before AttachInterfaces has run, such as a read from a
                // form constructor before the control's handle exists. The exception names the
                // property so the failing member is visible in the message.
                if (this.ocx == null)
                {
                    // PropertyGet marks the failure as a read. The setter below reports
                    // PropertySet for the same property, which lets a handler tell the two cases
                    // apart.
                    throw new AxHost.InvalidActiveXStateException("ShowTreeList", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Each read is a fresh call into the control. The wrapper caches nothing, so two
                // reads can differ if the control changed the value in between.
                return this.ocx.ShowTreeList;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ShowTreeList", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The value goes through unchanged. Beyond requiring ocx to be set, the wrapper
                // enforces no rule on it.
                this.ocx.ShowTreeList = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(2)]
        public virtual bool ShowPlayBar
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ShowPlayBar", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ShowPlayBar;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ShowPlayBar", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ShowPlayBar = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(3)]
        public virtual bool AutoLogin
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AutoLogin", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AutoLogin;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AutoLogin", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AutoLogin = value;
            }
        }

        /// <summary>
        /// Sound and the SetAudio method further down both reach the control separately. The
        /// wrapper does not keep them in step; any link between them is decided by the control.
        /// </summary>
        [DispId(4), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool Sound
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Sound", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Sound;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Sound", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Sound = value;
            }
        }

        /// <summary>
        /// The four CanUse flags (Delete, Backup, Merge and Print) are plain bool pass-throughs
        /// with dispatch IDs 5 to 8. Setting one has no effect inside the wrapper itself.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(5)]
        public virtual bool CanUseDelete
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CanUseDelete", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CanUseDelete;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CanUseDelete", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CanUseDelete = value;
            }
        }

        [DispId(6), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool CanUseBackup
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CanUseBackup", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CanUseBackup;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CanUseBackup", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CanUseBackup = value;
            }
        }

        [DispId(7), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool CanUseMerge
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CanUseMerge", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CanUseMerge;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CanUseMerge", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CanUseMerge = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(8)]
        public virtual bool CanUsePrint
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CanUsePrint", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CanUsePrint;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CanUsePrint", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CanUsePrint = value;
            }
        }

        /// <summary>
        /// The int is forwarded as given. The wrapper does not limit it to the 0–65535 port range,
        /// so a negative or oversized value reaches the control unchanged.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(9)]
        public virtual int Port
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Port", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Port;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Port", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Port = value;
            }
        }

        /// <summary>
        /// Reads and writes the control's play-mode value. SetPlayMode is a separate COM method
        /// that returns a bool result, whereas this setter returns nothing, so only the method lets
        /// a caller see whether a change was accepted.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(10)]
        public virtual int PlayMode
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PlayMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PlayMode;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PlayMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PlayMode = value;
            }
        }

        /// <summary>
        /// Modify and SetModify(iRemove, iAdd) are separate calls into the control. The wrapper
        /// performs no arithmetic on this value; any combining of removed and added parts happens
        /// inside the control.
        /// </summary>
        [DispId(11), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int Modify
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Modify", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Modify;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Modify", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Modify = value;
            }
        }

        /// <summary>
        /// The address string is passed through without parsing or trimming. Login2, Login3 and the
        /// backup-server logins take their own address argument instead of reading this property in
        /// the wrapper.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(12)]
        public virtual string IPAddress
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("IPAddress", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.IPAddress;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("IPAddress", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.IPAddress = value;
            }
        }

        /// <summary>
        /// UserID and Password are forwarded as plain strings. The wrapper keeps no copy of either;
        /// each get asks the control again.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(13)]
        public virtual string UserID
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("UserID", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.UserID;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("UserID", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.UserID = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(14)]
        public virtual string Password
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Password", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Password;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Password", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Password = value;
            }
        }

        /// <summary>
        /// A property set returns no result, while SetCachePath below returns the control's bool.
        /// Use the method when the caller needs to know whether the path was accepted.
        /// </summary>
        [DispId(15), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string CachePath
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CachePath", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CachePath;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CachePath", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CachePath = value;
            }
        }

        /// <summary>
        /// 0x10 is 16, directly after CachePath's 15. BlueScreenFile and DisconnectFile mirror
        /// SetBlueScreenFile and SetDisconnectFile in the same way CachePath mirrors SetCachePath.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x10)]
        public virtual string BlueScreenFile
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("BlueScreenFile", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BlueScreenFile;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("BlueScreenFile", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BlueScreenFile = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x11)]
        public virtual string DisconnectFile
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DisconnectFile", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DisconnectFile;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DisconnectFile", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DisconnectFile = value;
            }
        }

        /// <summary>
        /// Dispatch ID 0x12 is 18. The int is forwarded without any range check; which positions
        /// are meaningful is defined by the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x12)]
        public virtual int ShowTreePos
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ShowTreePos", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ShowTreePos;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ShowTreePos", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ShowTreePos = value;
            }
        }

        /// <summary>
        /// From here the IDs continue in typed runs: two bool flags at 0x13 and 20 (that is, 19 and
        /// 20), five bools at 21–25, five ints at 26–30, five strings at 31–35, then the window
        /// size at 36–37.
        /// </summary>
        [DispId(0x13), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool bCompressID
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("bCompressID", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.bCompressID;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("bCompressID", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.bCompressID = value;
            }
        }

        [DispId(20), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool bCompressPwd
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("bCompressPwd", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.bCompressPwd;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("bCompressPwd", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.bCompressPwd = value;
            }
        }

        /// <summary>
        /// bReserve1 through bReserve5 occupy 0x15 through 0x19, which is 21 through 25. All are
        /// bool pass-throughs following the same null-check pattern.
        /// </summary>
        [DispId(0x15), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool bReserve1
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("bReserve1", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.bReserve1;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("bReserve1", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.bReserve1 = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x16)]
        public virtual bool bReserve2
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("bReserve2", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.bReserve2;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("bReserve2", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.bReserve2 = value;
            }
        }

        [DispId(0x17), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool bReserve3
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("bReserve3", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.bReserve3;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("bReserve3", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.bReserve3 = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x18)]
        public virtual bool bReserve4
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("bReserve4", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.bReserve4;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("bReserve4", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.bReserve4 = value;
            }
        }

        [DispId(0x19), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool bReserve5
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("bReserve5", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.bReserve5;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("bReserve5", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.bReserve5 = value;
            }
        }

        /// <summary>
        /// lReserve1 through lReserve5 carry IDs 0x1a through 30, which is 26 through 30. The last
        /// one is written in decimal even though its neighbours use hex.
        /// </summary>
        [DispId(0x1a), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int lReserve1
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("lReserve1", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.lReserve1;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("lReserve1", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.lReserve1 = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x1b)]
        public virtual int lReserve2
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("lReserve2", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.lReserve2;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("lReserve2", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.lReserve2 = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x1c)]
        public virtual int lReserve3
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("lReserve3", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.lReserve3;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("lReserve3", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.lReserve3 = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x1d)]
        public virtual int lReserve4
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("lReserve4", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.lReserve4;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("lReserve4", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.lReserve4 = value;
            }
        }

        [DispId(30), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int lReserve5
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("lReserve5", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.lReserve5;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("lReserve5", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.lReserve5 = value;
            }
        }

        /// <summary>
        /// strReserve1 through strReserve5 carry IDs 0x1f through 0x23, which is 31 through 35.
        /// Strings go to the control as given.
        /// </summary>
        [DispId(0x1f), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string strReserve1
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("strReserve1", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.strReserve1;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("strReserve1", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.strReserve1 = value;
            }
        }

        [DispId(0x20), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string strReserve2
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("strReserve2", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.strReserve2;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("strReserve2", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.strReserve2 = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x21)]
        public virtual string strReserve3
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("strReserve3", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.strReserve3;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("strReserve3", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.strReserve3 = value;
            }
        }

        [DispId(0x22), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string strReserve4
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("strReserve4", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.strReserve4;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("strReserve4", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.strReserve4 = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x23)]
        public virtual string strReserve5
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("strReserve5", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.strReserve5;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("strReserve5", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.strReserve5 = value;
            }
        }

        /// <summary>
        /// 0x24 is 36 and WndHeight's 0x25 is 37, the highest ID here. These set one dimension per
        /// call, while SetWndSize can change position and size together in a single call.
        /// </summary>
        [DispId(0x24), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int WndWidth
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("WndWidth", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.WndWidth;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("WndWidth", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.WndWidth = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x25)]
        public virtual int WndHeight
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("WndHeight", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.WndHeight;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("WndHeight", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.WndHeight = value;
            }
        }

        /// <summary>
        /// Seventeen events expose the control's notifications. LoginOK, Disconnect,
        /// KeyInLoginCancel and Merged use plain EventHandler with no payload; the others use
        /// delegate types whose argument objects carry data. Because these are field-like events,
        /// only this class can fire them, and it does so only in the RaiseOn methods.
        /// </summary>
        public event EventHandler LoginOK;

        public event _DGVSinglePlayerEvents_LoginFailEventHandler LoginFail;

        /// <summary>
        /// The Event suffix on SearchEvent and DownloadEvent is required because C# does not allow
        /// an event and a method of the same name in one class, and Search and Download are methods
        /// here.
        /// </summary>
        public event _DGVSinglePlayerEvents_SearchEventHandler SearchEvent;

        public event EventHandler Disconnect;

        public event _DGVSinglePlayerEvents_BitmapEventHandler Bitmap;

        public event _DGVSinglePlayerEvents_VideoInfoEventHandler VideoInfo;

        public event _DGVSinglePlayerEvents_DownloadEventHandler DownloadEvent;

        /// <summary>
        /// KeyInLoginOK carries an argument object, while its counterpart KeyInLoginCancel below
        /// uses plain EventHandler and so delivers no data.
        /// </summary>
        public event _DGVSinglePlayerEvents_KeyInLoginOKEventHandler KeyInLoginOK;

        public event EventHandler KeyInLoginCancel;

        public event _DGVSinglePlayerEvents_NowTimeEventHandler NowTime;

        public event _DGVSinglePlayerEvents_DownloadStartEventHandler DownloadStart;

        public event _DGVSinglePlayerEvents_DownloadSingleStartEventHandler DownloadSingleStart;

        public event _DGVSinglePlayerEvents_DownloadSingleEndEventHandler DownloadSingleEnd;

        public event _DGVSinglePlayerEvents_PictureEventHandler Picture;

        public event _DGVSinglePlayerEvents_SearchListEventHandler SearchList;

        public event _DGVSinglePlayerEvents_MergingEventHandler Merging;

        public event EventHandler Merged;

        /// <summary>
        /// Methods follow one pattern: check ocx, throw InvalidActiveXStateException naming the
        /// method with MethodInvoke if it is null, otherwise forward the arguments and return the
        /// control's bool. A false result is returned as a value, not converted to an exception, so
        /// callers must check it.
        /// </summary>
        public virtual bool SetAudio(bool bEnableAudio)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetAudio", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetAudio(bEnableAudio);
        }

        public virtual bool ShowAudioMenu()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ShowAudioMenu", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ShowAudioMenu();
        }

        /// <summary>
        /// The path string is forwarded unchanged. Neither this method nor the CachePath property
        /// checks that the directory exists.
        /// </summary>
        public virtual bool SetCachePath(string lpCachePath)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetCachePath", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetCachePath(lpCachePath);
        }

        public virtual bool SetBlueScreenFile(string lpBlueScreenFile)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetBlueScreenFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetBlueScreenFile(lpBlueScreenFile);
        }

        public virtual bool SetDisconnectFile(string lpDisconnectFile)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetDisconnectFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetDisconnectFile(lpDisconnectFile);
        }

        /// <summary>
        /// Home, End, Prev and Next take no arguments. The wrapper only chooses which COM method to
        /// call; how far each one moves is decided by the control.
        /// </summary>
        public virtual bool Home()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Home", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Home();
        }

        public virtual bool End()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("End", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.End();
        }

        public virtual bool Prev()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Prev", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Prev();
        }

        public virtual bool Next()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Next", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Next();
        }

        public virtual bool ShowSearchDlg()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ShowSearchDlg", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ShowSearchDlg();
        }

        /// <summary>
        /// Arguments are forwarded positionally, with host type first, then database type, camera
        /// and time string. SearchStorageSys puts nHostType third instead, so swapping one call for
        /// another while keeping the same int order still compiles but sends the values to
        /// different parameters.
        /// </summary>
        public virtual bool Search(int nHostType, int nDBType, int nCamera, string lpDateTime)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Search", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Search(nHostType, nDBType, nCamera, lpDateTime);
        }

        /// <summary>
        /// The numbered variants replace the single lpDateTime with a start string and an end
        /// string. The wrapper neither parses them nor checks that the start comes before the end.
        /// </summary>
        public virtual bool Search2(int nHostType, int nDBType, int nCamera, string lpStartTime, string lpEndTime)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Search2", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Search2(nHostType, nDBType, nCamera, lpStartTime, lpEndTime);
        }

        /// <summary>
        /// Next1Min, Next5Min, Prev1Min and Prev5Min are four distinct COM methods. The step size
        /// comes from which method is called, not from a parameter, so there is no way to pass
        /// another interval through this wrapper.
        /// </summary>
        public virtual bool Next1Min()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Next1Min", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Next1Min();
        }

        public virtual bool Next5Min()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Next5Min", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Next5Min();
        }

        public virtual bool Prev1Min()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Prev1Min", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Prev1Min();
        }

        public virtual bool Prev5Min()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Prev5Min", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Prev5Min();
        }

        /// <summary>
        /// Takes the same four arguments as Search but calls a separate COM method. The wrapper
        /// does not chain Search and Play itself.
        /// </summary>
        public virtual bool SearchAndPlay(int nHostType, int nDBType, int nCamera, string lpDateTime)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SearchAndPlay", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SearchAndPlay(nHostType, nDBType, nCamera, lpDateTime);
        }

        public virtual bool SearchAndPlay2(int nHostType, int nDBType, int nCamera, string lpStartTime, string lpEndTime)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SearchAndPlay2", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SearchAndPlay2(nHostType, nDBType, nCamera, lpStartTime, lpEndTime);
        }

        /// <summary>
        /// bShowDlg and the default file name are forwarded unchanged. Whatever the control does
        /// with them happens inside this synchronous call.
        /// </summary>
        public virtual bool GetBitmap(bool bShowDlg, string lpDefaultFileName)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetBitmap", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetBitmap(bShowDlg, lpDefaultFileName);
        }

        public virtual bool FullScreen()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("FullScreen", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.FullScreen();
        }

        /// <summary>
        /// Download2 below adds a bPopupDlg flag in front of the same bAllFiles and directory
        /// arguments. Both forward the values unchanged and return the control's bool.
        /// </summary>
        public virtual bool Download(bool bAllFiles, string lpDirectory)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Download", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Download(bAllFiles, lpDirectory);
        }

        /// <summary>
        /// Unlike Search, the DVR and video-server searches take no host type. Their first int is
        /// the database type, followed by the camera number.
        /// </summary>
        public virtual bool SearchDVR(int nDBType, int nCamera, string lpDateTime)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SearchDVR", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SearchDVR(nDBType, nCamera, lpDateTime);
        }

        public virtual bool SearchDVR2(int nDBType, int nCamera, string lpStartTime, string lpEndTime)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SearchDVR2", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SearchDVR2(nDBType, nCamera, lpStartTime, lpEndTime);
        }

        public virtual bool SearchVideoSvr(int nDBType, int nCamera, string lpDateTime)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SearchVideoSvr", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SearchVideoSvr(nDBType, nCamera, lpDateTime);
        }

        public virtual bool SearchVideoSvr2(int nDBType, int nCamera, string lpStartTime, string lpEndTime)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SearchVideoSvr2", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SearchVideoSvr2(nDBType, nCamera, lpStartTime, lpEndTime);
        }

        /// <summary>
        /// The order is database type, camera, host type, host name, then date-time. The host name
        /// string is forwarded without validation.
        /// </summary>
        public virtual bool SearchStorageSys(int nDBType, int nCamera, int nHostType, string lpHostName, string lpDateTime)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SearchStorageSys", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SearchStorageSys(nDBType, nCamera, nHostType, lpHostName, lpDateTime);
        }

        public virtual bool SearchStorageSys2(int nDBType, int nCamera, int nHostType, string lpHostName, string lpStartTime, string lpEndTime)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SearchStorageSys2", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SearchStorageSys2(nDBType, nCamera, nHostType, lpHostName, lpStartTime, lpEndTime);
        }

        /// <summary>
        /// This is the only method that returns nothing, so a failure inside the control cannot be
        /// observed here. Example: SetWndSize(false, 0, 0, true, 640, 480) forwards all six values,
        /// the zero coordinates included; the flags travel alongside them for the control to
        /// interpret.
        /// </summary>
        public virtual void SetWndSize(bool bChangePos, int iPosX, int iPosY, bool bChangeSize, int iWidth, int iHeight)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetWndSize", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetWndSize(bChangePos, iPosX, iPosY, bChangeSize, iWidth, iHeight);
        }

        /// <summary>
        /// The user ID and password arrive as one combined string. Its layout is defined by the
        /// control; the wrapper neither builds nor splits it.
        /// </summary>
        public virtual bool Login3(string lpAddress, int iPort, string lpIDandPWD)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Login3", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Login3(lpAddress, iPort, lpIDandPWD);
        }

        /// <summary>
        /// This form takes separate user ID and password strings. Login2BackupSvr2 below takes a
        /// single combined string, as Login3 does.
        /// </summary>
        public virtual bool Login2BackupSvr(string lpAddress, int iPort, string lpUserID, string lpPassword)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Login2BackupSvr", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Login2BackupSvr(lpAddress, iPort, lpUserID, lpPassword);
        }

        public virtual bool Login2BackupSvr2(string lpAddress, int iPort, string lpIDandPWD)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Login2BackupSvr2", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Login2BackupSvr2(lpAddress, iPort, lpIDandPWD);
        }

        public virtual bool ShowLoginDlg()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ShowLoginDlg", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ShowLoginDlg();
        }

        /// <summary>
        /// The time is passed as a string, and no format check happens here, so a malformed value
        /// surfaces only through the control's bool result.
        /// </summary>
        public virtual bool SeekTo(string lpTime)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SeekTo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SeekTo(lpTime);
        }

        /// <summary>
        /// Takes only a file name, whereas GetBitmap also takes a dialog flag. Both forward to
        /// separate COM methods.
        /// </summary>
        public virtual bool SnapShot(string lpFileName)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SnapShot", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SnapShot(lpFileName);
        }

        /// <summary>
        /// Directory and time range are forwarded unchanged. The wrapper does not check that the
        /// directory exists or that the range is ordered.
        /// </summary>
        public virtual bool SearchDirectory(string lpDirectory, string lpStartTime, string lpEndTime)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SearchDirectory", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SearchDirectory(lpDirectory, lpStartTime, lpEndTime);
        }

        /// <summary>
        /// The extra leading bPopupDlg flag distinguishes this from Download. The argument order is
        /// dialog flag, all-files flag, then directory.
        /// </summary>
        public virtual bool Download2(bool bPopupDlg, bool bAllFiles, string lpDirectory)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Download2", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Download2(bPopupDlg, bAllFiles, lpDirectory);
        }

        public virtual bool Set2GetEveryFrame(bool bEnable)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Set2GetEveryFrame", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Set2GetEveryFrame(bEnable);
        }

        /// <summary>
        /// ResetSpeed, Rewind and SetSpeed each make one COM call per invocation. The wrapper
        /// tracks no speed state, so repeated calls are all forwarded.
        /// </summary>
        public virtual bool ResetSpeed()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ResetSpeed", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ResetSpeed();
        }

        public virtual bool Rewind()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Rewind", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Rewind();
        }

        /// <summary>
        /// The int type, the string and the auto-play flag are forwarded as given. No value of
        /// lType is checked or mapped here.
        /// </summary>
        public virtual bool DecryptLandS(int lType, string lpDecrypt, bool bAutoPlay)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("DecryptLandS", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.DecryptLandS(lType, lpDecrypt, bAutoPlay);
        }

        /// <summary>
        /// The method name is used as it stands, and the call on ocx must keep the interface's own
        /// spelling for the binding to compile.
        /// </summary>
        public virtual bool GetSerachList(bool bEnable)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetSerachList", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetSerachList(bEnable);
        }

        /// <summary>
        /// The key string goes straight to the control alongside the enable flag. The wrapper
        /// stores no copy of it.
        /// </summary>
        public virtual bool EnableBlowFishKey(bool bEnable, string lpBlowFishKey)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("EnableBlowFishKey", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.EnableBlowFishKey(bEnable, lpBlowFishKey);
        }

        /// <summary>
        /// The export file name, all-files flag and both int arguments are forwarded unchanged,
        /// including iReserve1 and iReserve2, whatever their values.
        /// </summary>
        public virtual bool Merge(string lpExportFileName, bool bAllFiles, int iReserve1, int iReserve2)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Merge", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Merge(lpExportFileName, bAllFiles, iReserve1, iReserve2);
        }

        /// <summary>
        /// A bool bDST leads here in place of the database type the other searches start with.
        /// Camera, host type, host name and time follow it.
        /// </summary>
        public virtual bool SearchRecordingSvr(bool bDST, int iCamera, int iHostType, string lpHostName, string lpDateTime)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SearchRecordingSvr", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SearchRecordingSvr(bDST, iCamera, iHostType, lpHostName, lpDateTime);
        }

        public virtual bool SearchRecordingSvr2(bool bDST, int iCamera, int iHostType, string lpHostName, string lpStartTime, string lpEndTime)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SearchRecordingSvr2", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SearchRecordingSvr2(bDST, iCamera, iHostType, lpHostName, lpStartTime, lpEndTime);
        }

        public virtual bool SetModify(int iRemove, int iAdd)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetModify", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetModify(iRemove, iAdd);
        }

        /// <summary>
        /// No arguments pass through this call; whatever the login uses is taken from the control's
        /// side.
        /// </summary>
        public virtual bool Login()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Login", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Login();
        }

        /// <summary>
        /// Address, port, user ID and password go in separately and in this order. The IPAddress,
        /// Port, UserID and Password properties are neither read nor written by this wrapper
        /// method.
        /// </summary>
        public virtual bool Login2(string lpIPAddress, int iPort, string lpUserID, string lpPassword)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Login2", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Login2(lpIPAddress, iPort, lpUserID, lpPassword);
        }

        public virtual bool Logout()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Logout", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Logout();
        }

        /// <summary>
        /// Play, Stop and Pause take no arguments and return the control's bool. The wrapper keeps
        /// no playback state of its own.
        /// </summary>
        public virtual bool Play()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Play", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Play();
        }

        public virtual bool Stop()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Stop", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Stop();
        }

        public virtual bool Pause()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Pause", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Pause();
        }

        public virtual bool ShowLoginMenu()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ShowLoginMenu", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ShowLoginMenu();
        }

        public virtual bool SetPlayMode(int nPlayMode)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetPlayMode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetPlayMode(nPlayMode);
        }

        public virtual bool ShowPlayModeMenu()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ShowPlayModeMenu", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ShowPlayModeMenu();
        }

        /// <summary>
        /// The language ID is forwarded as a raw int. Which IDs are accepted is decided by the
        /// control, reported through the bool result.
        /// </summary>
        public virtual bool SetLanguage(int nLanguageID)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetLanguage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetLanguage(nLanguageID);
        }

        /// <summary>
        /// The bool picks the direction: true asks to speed up and false to slow down. Each call is
        /// forwarded individually, and ResetSpeed is the separate way back.
        /// </summary>
        public virtual bool SetSpeed(bool bSpeedUp)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetSpeed", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetSpeed(bSpeedUp);
        }

        /// <summary>
        /// AxHost calls this when it is time to hook up events. Any exception is caught and
        /// ignored, so if attaching fails, none of the events below will ever fire and nothing
        /// reports the failure.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                // The sink must exist before the cookie, because the cookie connects that specific
                // instance. It receives this control so it has a path back to the RaiseOn methods.
                this.eventMulticaster = new AxGVSinglePlayerEventMulticaster(this);
                // Connects the sink to the control's connection point for the
                // _DGVSinglePlayerEvents interface. This relies on ocx already referencing the
                // control; if construction throws, cookie stays null.
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(GVSINGLEPLAYERLib._DGVSinglePlayerEvents));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Called by AxHost when the event connection should be released. Any exception is caught
        /// and ignored.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                // If CreateSink never assigned cookie, this call on a null field throws
                // NullReferenceException, which the surrounding catch absorbs, so detaching
                // without a prior attach has no visible effect.
                this.cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// AxHost calls this once the ActiveX object exists, so the typed interface can be cached
        /// for all forwarding members.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                // Casting the COM object performs an interface query. If the object does not
                // support _DGVSinglePlayer, the cast throws InvalidCastException, the catch drops
                // it, and ocx stays null, so later calls fail with InvalidActiveXStateException
                // instead.
                this.ocx = (GVSINGLEPLAYERLib._DGVSinglePlayer) this.GetOcx();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Each RaiseOn method does the same thing: if the event has subscribers, it invokes them
        /// with the sender and arguments exactly as received; with no subscribers nothing happens.
        /// They are internal, so only code in this assembly can fire the public events.
        /// </summary>
        internal void RaiseOnLoginOK(object sender, EventArgs e)
        {
            if (this.LoginOK != null)
            {
                this.LoginOK(sender, e);
            }
        }

        /// <summary>
        /// LoginFail passes its argument object through untouched. Handlers see whatever values the
        /// caller placed in it.
        /// </summary>
        internal void RaiseOnLoginFail(object sender, _DGVSinglePlayerEvents_LoginFailEvent e)
        {
            if (this.LoginFail != null)
            {
                this.LoginFail(sender, e);
            }
        }

        internal void RaiseOnSearchEvent(object sender, _DGVSinglePlayerEvents_SearchEvent e)
        {
            if (this.SearchEvent != null)
            {
                this.SearchEvent(sender, e);
            }
        }

        /// <summary>
        /// Disconnect, like LoginOK, uses plain EventArgs, so handlers learn only that it happened.
        /// </summary>
        internal void RaiseOnDisconnect(object sender, EventArgs e)
        {
            if (this.Disconnect != null)
            {
                this.Disconnect(sender, e);
            }
        }

        internal void RaiseOnBitmap(object sender, _DGVSinglePlayerEvents_BitmapEvent e)
        {
            if (this.Bitmap != null)
            {
                this.Bitmap(sender, e);
            }
        }

        internal void RaiseOnVideoInfo(object sender, _DGVSinglePlayerEvents_VideoInfoEvent e)
        {
            if (this.VideoInfo != null)
            {
                this.VideoInfo(sender, e);
            }
        }

        internal void RaiseOnDownloadEvent(object sender, _DGVSinglePlayerEvents_DownloadEvent e)
        {
            if (this.DownloadEvent != null)
            {
                this.DownloadEvent(sender, e);
            }
        }

        internal void RaiseOnKeyInLoginOK(object sender, _DGVSinglePlayerEvents_KeyInLoginOKEvent e)
        {
            if (this.KeyInLoginOK != null)
            {
                this.KeyInLoginOK(sender, e);
            }
        }

        internal void RaiseOnKeyInLoginCancel(object sender, EventArgs e)
        {
            if (this.KeyInLoginCancel != null)
            {
                this.KeyInLoginCancel(sender, e);
            }
        }

        /// <summary>
        /// NowTime forwards its typed argument object unchanged. The wrapper does not interpret or
        /// convert any time it carries.
        /// </summary>
        internal void RaiseOnNowTime(object sender, _DGVSinglePlayerEvents_NowTimeEvent e)
        {
            if (this.NowTime != null)
            {
                this.NowTime(sender, e);
            }
        }

        internal void RaiseOnDownloadStart(object sender, _DGVSinglePlayerEvents_DownloadStartEvent e)
        {
            if (this.DownloadStart != null)
            {
                this.DownloadStart(sender, e);
            }
        }

        internal void RaiseOnDownloadSingleStart(object sender, _DGVSinglePlayerEvents_DownloadSingleStartEvent e)
        {
            if (this.DownloadSingleStart != null)
            {
                this.DownloadSingleStart(sender, e);
            }
        }

        internal void RaiseOnDownloadSingleEnd(object sender, _DGVSinglePlayerEvents_DownloadSingleEndEvent e)
        {
            if (this.DownloadSingleEnd != null)
            {
                this.DownloadSingleEnd(sender, e);
            }
        }

        internal void RaiseOnPicture(object sender, _DGVSinglePlayerEvents_PictureEvent e)
        {
            if (this.Picture != null)
            {
                this.Picture(sender, e);
            }
        }

        /// <summary>
        /// SearchList is raised only through this method. Nothing in this class connects it to the
        /// GetSerachList call.
        /// </summary>
        internal void RaiseOnSearchList(object sender, _DGVSinglePlayerEvents_SearchListEvent e)
        {
            if (this.SearchList != null)
            {
                this.SearchList(sender, e);
            }
        }

        internal void RaiseOnMerging(object sender, _DGVSinglePlayerEvents_MergingEvent e)
        {
            if (this.Merging != null)
            {
                this.Merging(sender, e);
            }
        }

        /// <summary>
        /// Merged is the last of the seventeen raisers and, like the others, is a no-op when nobody
        /// has subscribed.
        /// </summary>
        internal void RaiseOnMerged(object sender, EventArgs e)
        {
            if (this.Merged != null)
            {
                this.Merged(sender, e);
            }
        }
    }
}
