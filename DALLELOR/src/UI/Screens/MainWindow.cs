/*
 * Holds the state of the application's main window, split over many partial blocks of one Form
 * subclass. The fields cover scan and clean flags, browser status, cancellation sources, popups,
 * timers, Win32 power and shutdown hooks, and the designer's controls. Almost all of it is plain
 * storage. The only behaviour is in ScanState and PanelVisible: each keeps its value in a public
 * field, writes the new value, then raises its event only when the value really changed. Two
 * WPF-typed members are kept in object fields and cast on each read.
 */
using Perpetuum;
using Setup;
using Util;
using Util.Browser;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Interop;
using DALLELOR.UI.Popups;

namespace DALLELOR.UI.Screens
{
    public partial class MainWindow : Form
    {
        #region Variables
        #region Public

        /// <summary>
        /// Backing store for ScanState. Assigning this public field directly changes the state
        /// without raising ScanStateChanged, so subscribers miss that change.
        /// </summary>
        public ScanStates ScanStatesCurrent;

        #endregion Public

        #region Private

        /// <summary>
        /// Exposed read-only through the ForceClose property further down.
        /// </summary>
        private bool _forceClose;

        private bool _forceUpdate;

        private bool _isCleanInvoked;
        private bool _startScan;
        private bool _exportLogins;
        private bool _chromeClosed;
        private bool _firefoxClosed;
        private bool _edgeClosed;
        private bool _ieClosed;
        /// <summary>
        /// Exposed read-only through IsLoaded; nothing outside the class can set it.
        /// </summary>
        private bool _isLoaded;
        private bool _devMode;
        private bool _pushUpdate;
        private bool _decrypt;
        private bool _decryptuninstall;
        private Form _dim;
        /// <summary>
        /// Being readonly, this can only be assigned in a field initializer or a constructor of
        /// MainWindow.
        /// </summary>
        private readonly RecentLoginsPopup _recentLoginsPopup;
        public PasswordMonitor PasswordMonitor;
        private CommandWatcher _cmdWatcher;
        public CleaningPopup CleaningPopup;
        public readonly OverlayWindow Overlay;
        public Wizard Wizard;
        public DALLELOR.UI.Popups.AddEntryVault EntryMasterPassword;
        public Perpetuum.Manager.DatabaseDriver PasswordManager;
        public Util.Quarantine.Quarantine Quarantine;

        public DALLELOR.UI.Popups.PopUpAddCategory FilesCategory;

        public DALLELOR.UI.Popups.PopUpChangeCategory FilesCategoryChange;

        public DALLELOR.UI.Popups.PopUpSelectDirectory PopUpSelectDirectory;
        private SplashForm _splash;
        private SplashRenew _renew;
        private PopUp _popup;
        private System.Drawing.Size _screen;
        /// <summary>
        /// A System.Threading.Timer calls back on a thread-pool thread, not the UI thread, so any
        /// control touched from its callback has to be marshalled back, e.g. through Invoke.
        /// </summary>
        private System.Threading.Timer _autoupdateTimer;

        #endregion Private
        #endregion Variables
    }

    /// <summary>
    /// Browsers
    /// </summary>
    public partial class MainWindow : Form
    {
        #region Variables
        #region Public

        /// <summary>
        /// Returns true if Firefox is closed in this session
        /// </summary>
        public bool FirefoxClosed;

        /// <summary>
        /// Returns true if Firefox is currently running
        /// </summary>
        public bool IsFirefoxRunning;

        /// <summary>
        /// Returns true if Chrome is closed in this session
        /// </summary>
        public bool ChromeClosed;

        /// <summary>
        /// Returns true if Chrome is currently running
        /// </summary>
        public bool IsChromeRunning;

        /// <summary>
        /// Returns true if Edge is closed in this session
        /// </summary>
        public bool EdgiumClosed;

        /// <summary>
        /// Returns true if Edge is currently running
        /// </summary>
        public bool IsEdgiumRunning;

        #endregion Public
        #endregion Variables
    }

    public partial class MainWindow
    {
        #region Variables
        #region Private

        /// <summary>
        /// Each CancellationToken here pairs with the CancellationTokenSource declared beside it. A
        /// token taken from a source is signalled when that source's Cancel is called. A new source
        /// gives a new token, so the source and token fields must be replaced together.
        /// </summary>
        private System.Threading.CancellationToken _ct;
        /// <summary>
        /// This source and CtThreadsToken are both readonly, so both are fixed once construction
        /// ends and cannot be swapped for fresh ones later.
        /// </summary>
        private readonly System.Threading.CancellationTokenSource _ctsThreadsCancellationTokenSource;
        public readonly System.Threading.CancellationToken CtThreadsToken;
        private System.Threading.CancellationTokenSource _ctsMonitorCancellationTokenSource;
        private System.Threading.CancellationToken _ctsMonitor;
        private System.Threading.CancellationTokenSource _ctsForceUpdateCancellationTokenSource;

        private System.Threading.CancellationToken _ctsForceUpdate;

        private System.Threading.CancellationTokenSource _ctsCleanCancellationTokenSource;

        private System.Threading.CancellationToken _ctCleanToken;

        private System.Threading.Thread _runningTaskThread;

        #endregion Private
        #endregion Variables
    }
    public partial class MainWindow
    {
        #region Variables

        private TooltipForm _tooltipForm;

        /// <summary>
        /// Unlike the threading timer above, Windows Forms timers raise Tick on the UI thread
        /// through the message loop.
        /// </summary>
        private System.Windows.Forms.Timer _closeTimer;

        private System.Windows.Forms.Timer _fadeTimer;

        private List<string> _webcamInstances;

        private bool _cameraStarted;

        private bool _altF4Pressed;

        #region Browser Components

        public SafeBrowsing SafeBrowsingInstance;

        #endregion Browser Components

        #region Uninstallation Components

        public UpdateManager UpdMng;

        public NotifyBaloon _notificationTray;
        public NotifyBaloon _notificationDesktop;

        private Util.RegTools.RegistryMonitor _registryMonitorAvSafebrowsing;

        public bool IsAvDriverServiceRunning;

        #endregion

        #endregion Variables
    }
    public partial class MainWindow : Form
    {
        #region Variables

        private readonly string[] _args; //string array from command line

        private Mic _mic;
        private Camera.DeviceHelper _webCam;

        private MessageDialog _msgDlg;

        #endregion

        #region Properties

        #region Private

        // Held as object: a field of a WPF type stops the class from loading where WPF is missing.
        private OpacityWindowWpf.GuideMainMenu GuideMainMenu { get { return (OpacityWindowWpf.GuideMainMenu)_guideMainMenu; } set { _guideMainMenu = value; } }
        /// <summary>
        /// Backing field for GuideMainMenu. The getter casts on every read: it returns null while
        /// nothing is stored and throws InvalidCastException if an object of another type was
        /// stored.
        /// </summary>
        private object _guideMainMenu;
        #endregion Private

        #endregion Properties
    }
    public partial class MainWindow
    {
        #region Variables
        #region Public
        /// <summary>
        /// Backing store for PanelVisible. Writing it directly skips GuidePanelVisibilityChanged.
        /// </summary>
        public GuideVisiblePanel CurrentVisibleGuidePanel;
        #endregion Public
        #endregion Variables
    }

    public partial class MainWindow
    {
        /// <summary>
        /// Raised by the ScanState setter with this window as sender and the new state.
        /// </summary>
        public event ScanStateChangedEventHandler ScanStateChanged;

        /// <summary>
        /// The setter compares before assigning. Setting Scanning twice in a row, for example,
        /// raises the event once, on the first set only.
        /// </summary>
        public ScanStates ScanState
        {
            get
            {
                return ScanStatesCurrent;
            }

            set
            {
                if (value != ScanStatesCurrent)
                {
                    ScanStatesCurrent = value;

                    // The field is updated before the event fires, so a handler that reads
                    // ScanState back sees the new value.
                    ScanStatePropertyChanged(this, ScanStatesCurrent); //this signal will explicit be passed when the ScanState is set to its new value
                }
            }
        }


        private void ScanStatePropertyChanged(DALLELOR.UI.Screens.MainWindow main, ScanStates scanStatesCurrent)
        {
            // With no subscribers the event field is null, and the invocation is skipped.
            if (ScanStateChanged != null)
                ScanStateChanged(main, scanStatesCurrent);
        }
    }

    public partial class MainWindow
    {
        public event ScreenChangedAction ScreenChanged;

        public Setup.LabelConfig LabelConfiguration { get; set; }
        public Setup.TrialManager TrialConfiguration { get; set; }

        public Util.Browser.BrowserProfile CurrentProfile { get; set; }
        public Util.QueueOfTwo<ScreenControls> ScreenQueue { get; set; }
    }

    public partial class MainWindow
    {
        #region Properties

        #region Public

        /// <summary>
        /// Only code in MainWindow can replace this list; callers can still add to or remove from
        /// the list itself.
        /// </summary>
        public List<ImageButton> HeaderButtons { get; private set; }

        public System.Collections.Generic.List<System.Windows.Forms.UserControl> Screens { get; private set; }

        public Perpetuum.PrivacyEngine Engine { get; private set; }

        public Perpetuum.ScanReport ScanReport { get; set; }

        public bool IsLoaded { get { return _isLoaded; } }

        public bool ForceClose { get { return _forceClose; } }

        #endregion Public
        #endregion Properties
    }

    public partial class MainWindow
    {

        public event GuidePanelVisibilityStateChangedEventHandler GuidePanelVisibilityChanged;
        /// <summary>
        /// Unlike ScanStateChanged, handlers receive only the panel and no sender.
        /// </summary>
        public delegate void GuidePanelVisibilityStateChangedEventHandler(GuideVisiblePanel visiblePanel);
        /// <summary>
        /// Same pattern as ScanState: the value is compared and stored first, and the event fires
        /// only on a real change.
        /// </summary>
        public GuideVisiblePanel PanelVisible
        {
            get
            {
                return CurrentVisibleGuidePanel;
            }

            set
            {
                if (value != CurrentVisibleGuidePanel)
                {
                    CurrentVisibleGuidePanel = value;

                    GuidePanelVisibilityStatePropertyChanged(CurrentVisibleGuidePanel);
                }
            }
        }
        private void GuidePanelVisibilityStatePropertyChanged(GuideVisiblePanel visiblePanel)
        {
            if (GuidePanelVisibilityChanged != null)
                GuidePanelVisibilityChanged(visiblePanel);
        }

    }
    public partial class MainWindow
    {
        #region PowerBroadcastListener
        /// <summary>
        /// WindowInteropHelper is a WPF type, so it is kept in an object field like the guide menu;
        /// the getter casts on each read.
        /// </summary>
        private WindowInteropHelper _helper { get { return (WindowInteropHelper)_interopHelper; } set { _interopHelper = value; } }
        private object _interopHelper;
        /// <summary>
        /// Passing 0 as the Flags argument of RegisterPowerSettingNotification marks the recipient
        /// as a window handle. Notifications then arrive as WM_POWERBROADCAST messages, with wParam
        /// set to PBT_POWERSETTINGCHANGE, in that window's message procedure.
        /// </summary>
        private const int DEVICE_NOTIFY_WINDOW_HANDLE = 0x00000000;
        private const int WM_POWERBROADCAST = 0x0218;
        private const int PBT_POWERSETTINGCHANGE = 0x8013;

        /// <summary>
        /// Nullable so that "nothing recorded yet" stays distinct from both true and false.
        /// </summary>
        private bool? _previousLidState;
        private FormWindowState? _lastWindowState;

        /// <summary>
        /// Returns a notification handle, or IntPtr.Zero on failure. SetLastError lets
        /// Marshal.GetLastWin32Error report why. The GUID is passed by ref because the native side
        /// takes a pointer to it.
        /// </summary>
        [DllImport("User32", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr RegisterPowerSettingNotification(IntPtr hRecipient, ref Guid PowerSettingGuid, Int32 Flags);
        #endregion
        #region Shutdown prevention
        /// <summary>
        /// Indicate Windows want to query end user session
        /// </summary>
        public const int WM_QUERYENDSESSION = 0x0011;
        /// <summary>
        /// The WM_ENDSESSION message is sent to an application after the system processes the results of the WM_QUERYENDSESSION message.
        /// See https://msdn.microsoft.com/en-us/library/windows/desktop/aa376889(v=vs.85).aspx
        /// </summary>
        public const int WM_ENDSESSION = 0x0016;
        /// <summary>
        /// Sets the text Windows shows beside this window on the shutdown screen while it is
        /// holding up the end of the session. It needs a top-level window handle.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool ShutdownBlockReasonCreate(IntPtr hWnd, [MarshalAs(UnmanagedType.LPWStr)] string reason);
        /// <summary>
        /// Removes the reason set by ShutdownBlockReasonCreate for the same window handle.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool ShutdownBlockReasonDestroy(IntPtr hWnd);
        /// <summary>
        /// dwLevel sets where this process falls in the system's shutdown order relative to other
        /// processes. dwFlags takes options such as SHUTDOWN_NORETRY.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern bool SetProcessShutdownParameters(uint dwLevel, uint dwFlags);
        /// <summary>
        /// With this flag set, the system ends the process at shutdown without showing the user a
        /// retry dialog.
        /// </summary>
        public const uint SHUTDOWN_NORETRY = 0x00000001;
        /// <summary>
        /// Static, so it is shared by every MainWindow instance. A ManualResetEvent stays signalled
        /// after Set until Reset is called, releasing every thread waiting on it.
        /// </summary>
        private static ManualResetEvent _endSessionResetEvent;
        #endregion
    }

    public partial class MainWindow
    {
        #region Properties
        #region Public
        public PopVpn PopVpn;
        /// <summary>
        /// Static, so every MainWindow instance shares one delegate.
        /// </summary>
        public static ThreadStart VpnThreadStart;
        #endregion Public
        #region Private
        private IntPtr _windowHandle;
        private IntPtr _intPtrMainHandle;
        #endregion Private
        #endregion Properties
    }

    public partial class MainWindow
    {
        #region Variables
        #region Private
        private Thread _threadVpnInitialization;
        #endregion Private
        #endregion Variables
    }

    public partial class MainWindow
    {
        #region Variables
        #region Private

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion Private
        #endregion Variables
    }
    public partial class MainWindow
    {
        #region Variables
        #region Private
        private System.Windows.Forms.Button lMessage;
        private ImageButton btnRegister;
        private System.Windows.Forms.Label lVersion;
        private ImageButton btnStatus;
        private ImageButton btnProfile ;
        private ImageButton btnUserPass;
        private ImageButton btnBrowserHist;
        private ImageButton btnLocalDocuments;
        private ImageButton btnTrackingBlocker;
        private System.Windows.Forms.FlowLayoutPanel fpFooter;
        private System.Windows.Forms.TableLayoutPanel tpFooter;
        internal ScreenProfile1 scrProfile;
        public ScreenBrowserHist scrBrowserHist;
        internal ScreenTracking scrTracking;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnMinimize;
        private ScreenProfile2 scrProfile2;
        /// <summary>
        /// A BackgroundWorker runs DoWork on a pool thread. It raises ProgressChanged and
        /// RunWorkerCompleted on the thread that started it when that thread has a synchronization
        /// context, such as this form's UI thread.
        /// </summary>
        private System.ComponentModel.BackgroundWorker scanWorker;
        /// <summary>
        /// Public, so code outside the form can change the tray icon, its text and its balloon
        /// tips.
        /// </summary>
        public System.Windows.Forms.NotifyIcon trayIcon;
        private System.Windows.Forms.ContextMenuStrip trayMenu;
        private System.Windows.Forms.ToolStripMenuItem cmiClose;
        private System.ComponentModel.BackgroundWorker cleanWorker;
        internal ScreenSettings scrSettings;
        internal ScreenRecords scrRecords;
        internal ScreenExtensionsWhiteList scrExtensionsWhiteList;
        private System.Windows.Forms.ToolStripMenuItem cmiStartScan;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorTrayMenu;
        private System.Windows.Forms.PictureBox pbLogo;
        private System.Windows.Forms.Timer showUpTimer;
        internal ScreenUserPass scrUserPass;
        internal ScreenLocalDocuments scrLocalDocuments;
        public ScreenStatus scrStatus;
        private DALLELOR.UI.TransparentFlowPanel tfpBtnSettings;
        private DALLELOR.UI.TransparentFlowPanel tfpBtnUpdate;
        private DALLELOR.UI.TransparentFlowPanel tfpBtnHelp;
        public System.Windows.Forms.ToolStripMenuItem cmiSwitchCamera;
        private System.Windows.Forms.ToolStripMenuItem cmiSwitchMicrophone;
        private System.Windows.Forms.ToolStripMenuItem cmiOpen;
        private System.Windows.Forms.ContextMenuStrip contextMenuHelp;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHelp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorHelp;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLiceseInformation;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuAbout;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorAbout;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUninstallInstructions;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorUninstallInstructions;
        public ScreenFilesManager scrFilesManager;
        public ScreenCredentialsManager scrCredentialsManager;
        private System.Windows.Forms.Button btnInfo;
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorUpdate;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuUpdate;
        private ImageButton btnPwnedSearch;
        private ScreenPwnedSearch scrPwnedSearch;

        private TransparentTableLayoutPanel transparentTableLayoutPanel4;
        private DALLELOR.UI.TransparentFlowPanel tpPwnedPanel;
        private DALLELOR.UI.LabelNoPadding lCreditText;
        private DALLELOR.UI.LabelNoPadding lCreditName;
        private System.Windows.Forms.PictureBox pbHelp;
        public TransparentTableLayoutPanel transparentTableLayoutPanelHelpImage;
        #endregion Private
        #endregion Variables
    }
}
