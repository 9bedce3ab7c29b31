using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DALLELOR.Properties;
using DALLELOR.Translation;
using DALLELOR.UI.Popups;
using Perpetuum;
using Perpetuum.Manager;
using Setup;
using Util;

namespace DALLELOR.UI.Screens
{
    public partial class MainWindow
    {
        /// <summary>The token source of the running scan; ScanDoWork makes a new one per scan.</summary>
        private CancellationTokenSource _cts;

        private readonly Stopwatch _stopWatch = new Stopwatch();

        /// <summary>The lid switch power setting (GUID_LIDSWITCH_STATE_CHANGE), passed by ref.</summary>
        private static Guid GUID_LIDSWITCH_STATE_CHANGE = new Guid("BA3E0F4D-B817-4094-A2D1-D56379E6A0F3");

        public MainWindow(string[] args)
        {
            _args = args;
            _ctsThreadsCancellationTokenSource = new CancellationTokenSource();
            CtThreadsToken = _ctsThreadsCancellationTokenSource.Token;

            ScreenQueue = new QueueOfTwo<ScreenControls>();
            ScreenQueue.Add(ScreenControls.None);
            Engine = new PrivacyEngine();
            ScanReport = ScanReport.Load();
            PasswordManager = new DatabaseDriver(new[] { "All" }, string.Empty, string.Empty, false);
            Quarantine = new Util.Quarantine.Quarantine(Helper.QuarantineFolder, null, null, null);

            InitializeComponent();

            HeaderButtons = new List<ImageButton> { btnStatus, btnUserPass, btnProfile, btnBrowserHist, btnLocalDocuments, btnTrackingBlocker, btnPwnedSearch };
            // The index of a screen is its ScreenControls value.
            Screens = new List<UserControl> { scrStatus, scrUserPass, scrProfile, scrBrowserHist, scrLocalDocuments, scrTracking, scrProfile2, scrPwnedSearch, scrSettings, scrFilesManager, scrCredentialsManager, scrRecords, scrExtensionsWhiteList };

            Overlay = new OverlayWindow(this);
            CleaningPopup = new CleaningPopup(this);
            Wizard = new Wizard(this);
            EntryMasterPassword = new AddEntryVault(this);
            FilesCategory = new PopUpAddCategory(this);
            FilesCategoryChange = new PopUpChangeCategory(this);
            PopUpSelectDirectory = new PopUpSelectDirectory(this);
            _recentLoginsPopup = new RecentLoginsPopup(this);
            _splash = new SplashForm(this);
            _renew = new SplashRenew();
            _popup = new PopUp();
            _tooltipForm = new TooltipForm(this);
            PopVpn = new PopVpn(this);
            PopVpn.CallBackVpnResult += OnCallBackFromVpnPopupResult;
            VpnClass = new VpnClass(this);
            VpnClass.VpnInitializedEvent += MainWindow_VpnInitializedEvent;
            VpnThreadFinishedEvent = new ManualResetEvent(false);
            _mic = new Mic();
            _mic.OnVolumeNotification += _mic_OnVolumeNotification;

            SetSkin();
            ScreenRez();
            TrayIconNotifications(trayIcon);
            InitializeGuides();

            LabelConfiguration = new Backoffice(Helper.RegisteredKey).RemoteConfig(OnLabelConfigSaved);
            SetRegisteredSkin(LocalSettings.Regged, true);
            InitPasswordMonitor();
            SchedulerEnumerateUserNames();
            HandleUninstallRequest();
            UpdateHardwareButtons();
            try
            {
                WatchAvSafeBrowsing();
            }
            catch (Exception ex)
            {
                Logger.Write("MainWindow.WatchAvSafeBrowsing", ex.Message);
            }
            VpnStart();
        }

        /// <summary>
        /// Creates the WPF guide window and hands its pages' clicks on. Where WPF is missing (Mono)
        /// this method cannot be compiled; the main window then runs without guides.
        /// </summary>
        private void InitializeGuides()
        {
            try
            {
                CreateGuides();
            }
            catch (Exception ex)
            {
                Logger.Write("MainWindow: guides not available", ex.Message);
            }
        }

        private void CreateGuides()
        {
            OpacityWindowWpf.GuideMainMenu.Lang = Helper.MyCultureInfo();
            GuideMainMenu = new OpacityWindowWpf.GuideMainMenu();
            GuideMainMenu.StepClicked += StepClicked;
            GuideMainMenu.HideClicked += HideClicked;
            GuideMainMenu.SupportClicked += SupportClicked;
            GuidePanelVisibilityChanged += MainWindow_GuidePanelVisibilityChanged;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            pbLogo = new PictureBox();
            btnClose = new Button();
            btnMinimize = new Button();
            btnInfo = new Button();
            btnSettings = new Button();
            btnStatus = new ImageButton();
            btnUserPass = new ImageButton();
            btnProfile = new ImageButton();
            btnBrowserHist = new ImageButton();
            btnLocalDocuments = new ImageButton();
            btnTrackingBlocker = new ImageButton();
            btnPwnedSearch = new ImageButton();
            scrStatus = new ScreenStatus();
            scrUserPass = new ScreenUserPass();
            scrProfile = new ScreenProfile1();
            scrBrowserHist = new ScreenBrowserHist();
            scrLocalDocuments = new ScreenLocalDocuments();
            scrTracking = new ScreenTracking();
            scrProfile2 = new ScreenProfile2();
            scrPwnedSearch = new ScreenPwnedSearch();
            scrSettings = new ScreenSettings();
            scrFilesManager = new ScreenFilesManager();
            scrCredentialsManager = new ScreenCredentialsManager();
            scrRecords = new ScreenRecords();
            scrExtensionsWhiteList = new ScreenExtensionsWhiteList();
            tpFooter = new TableLayoutPanel();
            lVersion = new Label();
            lMessage = new Button();
            btnRegister = new ImageButton();
            transparentTableLayoutPanel4 = new TransparentTableLayoutPanel();
            lCreditText = new LabelNoPadding();
            lCreditName = new LabelNoPadding();
            transparentTableLayoutPanelHelpImage = new TransparentTableLayoutPanel();
            pbHelp = new PictureBox();
            scanWorker = new System.ComponentModel.BackgroundWorker();
            cleanWorker = new System.ComponentModel.BackgroundWorker();
            showUpTimer = new System.Windows.Forms.Timer(components);
            trayIcon = new NotifyIcon(components);
            trayMenu = new ContextMenuStrip(components);
            cmiOpen = new ToolStripMenuItem();
            cmiStartScan = new ToolStripMenuItem();
            cmiSwitchCamera = new ToolStripMenuItem();
            cmiSwitchMicrophone = new ToolStripMenuItem();
            toolStripSeparatorTrayMenu = new ToolStripSeparator();
            cmiClose = new ToolStripMenuItem();
            contextMenuHelp = new ContextMenuStrip(components);
            toolStripMenuItemHelp = new ToolStripMenuItem();
            toolStripSeparatorHelp = new ToolStripSeparator();
            toolStripMenuItemLiceseInformation = new ToolStripMenuItem();
            toolStripSeparatorAbout = new ToolStripSeparator();
            toolStripMenuAbout = new ToolStripMenuItem();
            toolStripSeparatorUninstallInstructions = new ToolStripSeparator();
            toolStripMenuItemUninstallInstructions = new ToolStripMenuItem();
            toolStripSeparatorUpdate = new ToolStripSeparator();
            toolStripMenuUpdate = new ToolStripMenuItem();
            SuspendLayout();

            // logo and caption buttons (placed by SetSkin)
            pbLogo.BackColor = Color.Transparent;
            pbLogo.Image = Resources.logo_reg;
            pbLogo.SizeMode = PictureBoxSizeMode.Zoom;
            pbLogo.Click += OnLogoClick;
            foreach (var button in new[] { btnClose, btnMinimize, btnInfo, btnSettings })
            {
                button.FlatStyle = FlatStyle.Flat;
                button.FlatAppearance.BorderSize = 0;
                button.Cursor = Cursors.Hand;
                button.TabStop = false;
            }
            btnClose.Click += OnCloseClick;
            btnMinimize.Click += OnMinimizeClick;
            btnInfo.Click += OnHelpClick;
            btnSettings.Click += OnSettingsClick;

            // header: the index of a button is the ScreenControls value of its screen
            var headerTexts = new[] { Strings.ScanStatus, Strings.lb_UserPass, Strings.MainWindow_MainWindow_Personal_Information, Strings.lb_Browser, Strings.MainWindow_MainWindow_Documents, Strings.TrackingProtection, Strings.BreachedAccounts };
            var headerButtons = new[] { btnStatus, btnUserPass, btnProfile, btnBrowserHist, btnLocalDocuments, btnTrackingBlocker, btnPwnedSearch };
            for (var i = 0; i < headerButtons.Length; i++)
            {
                var button = headerButtons[i];
                button.BackColor = Color.Transparent;
                button.Bounds = new Rectangle(2 + i * 128, 75, 126, 70);
                button.Cursor = Cursors.Hand;
                button.HoldPress = true;
                button.ImageNormal = Resources.btn_main_color1_normal;
                button.ImageTracking = Resources.btn_main_color1_hover;
                button.ImagePressed = Resources.btn_main_color1_pressed;
                button.Image = button.ImageNormal;
                button.SizeMode = PictureBoxSizeMode.StretchImage;
                button.Text = headerTexts[i];
                button.Click += OnHeadingClick;
            }

            // screens
            foreach (var screen in new UserControl[] { scrStatus, scrUserPass, scrProfile, scrBrowserHist, scrLocalDocuments, scrTracking, scrProfile2, scrPwnedSearch, scrSettings, scrFilesManager, scrCredentialsManager, scrRecords, scrExtensionsWhiteList })
            {
                screen.Location = new Point(0, 145);
                screen.Size = new Size(900, 405);
                screen.Visible = false;
                Controls.Add(screen);
            }
            scrStatus.Main = this;
            scrUserPass.Main = this;
            scrProfile.Main = this;
            scrBrowserHist.Main = this;
            scrLocalDocuments.Main = this;
            scrTracking.Main = this;
            scrProfile2.Main = this;
            scrPwnedSearch.Main = this;
            scrSettings.Main = this;
            scrFilesManager.Main = this;
            scrCredentialsManager.Main = this;
            scrRecords.Main = this;
            scrExtensionsWhiteList.Main = this;

            // footer (placed by SetSkin)
            tpFooter.BackColor = Color.Transparent;
            tpFooter.ColumnCount = 3;
            tpFooter.RowCount = 1;
            tpFooter.Size = new Size(610, 45);
            tpFooter.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tpFooter.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tpFooter.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            lVersion.AutoSize = true;
            lVersion.Anchor = AnchorStyles.Left;
            lVersion.BackColor = Color.Transparent;
            lVersion.Font = new Font("Trebuchet MS", 9F);
            lMessage.FlatStyle = FlatStyle.Flat;
            lMessage.FlatAppearance.BorderSize = 0;
            lMessage.BackColor = Color.Transparent;
            lMessage.Dock = DockStyle.Fill;
            lMessage.Font = new Font("Trebuchet MS", 9F);
            lMessage.TabStop = false;
            lMessage.Visible = false;
            btnRegister.Anchor = AnchorStyles.Right;
            btnRegister.Cursor = Cursors.Hand;
            btnRegister.Size = new Size(140, 34);
            btnRegister.ImageNormal = Resources.btn_main_color2_normal;
            btnRegister.ImageTracking = Resources.btn_main_color2_hover;
            btnRegister.ImagePressed = Resources.btn_main_color2_pressed;
            btnRegister.Image = btnRegister.ImageNormal;
            btnRegister.SizeMode = PictureBoxSizeMode.StretchImage;
            btnRegister.Text = Strings.Btn_Activate;
            btnRegister.Click += OnRegisterClick;
            tpFooter.Controls.Add(lVersion, 0, 0);
            tpFooter.Controls.Add(lMessage, 1, 0);
            tpFooter.Controls.Add(btnRegister, 2, 0);

            // the breach search's credit line, shown with its results
            transparentTableLayoutPanel4.BackColor = Color.Transparent;
            transparentTableLayoutPanel4.ColumnCount = 2;
            transparentTableLayoutPanel4.Bounds = new Rectangle(20, 560, 250, 25);
            transparentTableLayoutPanel4.Visible = false;
            lCreditText.AutoSize = true;
            lCreditText.Font = new Font("Trebuchet MS", 8F);
            lCreditText.Text = "Source:";
            lCreditName.AutoSize = true;
            lCreditName.Cursor = Cursors.Hand;
            lCreditName.Font = new Font("Trebuchet MS", 8F, FontStyle.Underline);
            lCreditName.Text = "haveibeenpwned.com";
            lCreditName.Click += OnCreditNameClick;
            transparentTableLayoutPanel4.Controls.Add(lCreditText, 0, 0);
            transparentTableLayoutPanel4.Controls.Add(lCreditName, 1, 0);

            // help icon of the guides
            transparentTableLayoutPanelHelpImage.BackColor = Color.Transparent;
            transparentTableLayoutPanelHelpImage.Bounds = new Rectangle(858, 100, 36, 36);
            pbHelp.BackColor = Color.Transparent;
            pbHelp.Cursor = Cursors.Hand;
            pbHelp.Image = Resources.help_icon1;
            pbHelp.Size = new Size(30, 30);
            pbHelp.SizeMode = PictureBoxSizeMode.Zoom;
            pbHelp.MouseClick += PbHelp_MouseClick;
            pbHelp.MouseEnter += PbHelp_MouseEnter;
            pbHelp.MouseLeave += PbHelp_MouseLeave;
            transparentTableLayoutPanelHelpImage.Controls.Add(pbHelp, 0, 0);

            // workers and timers
            scanWorker.WorkerSupportsCancellation = true;
            scanWorker.DoWork += ScanDoWork;
            scanWorker.RunWorkerCompleted += WorkerCompleted;
            cleanWorker.WorkerSupportsCancellation = true;
            cleanWorker.DoWork += CleanDoWork;
            cleanWorker.RunWorkerCompleted += WorkerCompleted;
            showUpTimer.Interval = 500;
            showUpTimer.Tick += OnShowUp;

            // tray icon and its menu
            cmiOpen.Text = LabelSetup.LabelName;
            cmiOpen.Click += cmiOpen_Click;
            cmiStartScan.Text = Strings.Btn_Scan;
            cmiStartScan.Click += OnStartCancelFromTray;
            cmiSwitchCamera.Click += cmiSwitchCamera_Click;
            cmiSwitchMicrophone.Click += cmiSwitchMicrophone_Click;
            cmiClose.Text = Strings.ExitClose;
            cmiClose.Click += OnTrayMenuClose;
            trayMenu.Items.AddRange(new ToolStripItem[] { cmiOpen, cmiStartScan, cmiSwitchCamera, cmiSwitchMicrophone, toolStripSeparatorTrayMenu, cmiClose });
            trayMenu.Opening += trayMenu_Opening;
            trayIcon.ContextMenuStrip = trayMenu;
            trayIcon.Icon = Resources.icon;
            trayIcon.Text = LabelSetup.LabelName;
            trayIcon.MouseDoubleClick += OnTrayIconDoubleClick;

            // help menu
            toolStripMenuItemHelp.Text = "Help";
            toolStripMenuItemHelp.Click += toolStripMenuItemHelp_Click;
            toolStripMenuItemLiceseInformation.Text = "License information";
            toolStripMenuItemLiceseInformation.Click += toolStripMenuItemLicenseInformation_Click;
            toolStripMenuAbout.Text = "About";
            toolStripMenuAbout.Click += toolStripMenuAbout_Click;
            toolStripMenuItemUninstallInstructions.Text = "Uninstall instructions";
            toolStripMenuItemUninstallInstructions.Click += toolStripMenuItemUninstallInstructions_Click;
            toolStripMenuUpdate.Text = "Check for update";
            toolStripMenuUpdate.Click += OnUpdateClick;
            contextMenuHelp.Items.AddRange(new ToolStripItem[] { toolStripMenuItemHelp, toolStripSeparatorHelp, toolStripMenuItemLiceseInformation, toolStripSeparatorAbout, toolStripMenuAbout, toolStripSeparatorUninstallInstructions, toolStripMenuItemUninstallInstructions, toolStripSeparatorUpdate, toolStripMenuUpdate });

            // the window
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.Black;
            BackgroundImage = Resources.background;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(900, 600);
            // the help icon lies over the last header button, so it comes first (on top)
            Controls.Add(transparentTableLayoutPanelHelpImage);
            Controls.Add(pbLogo);
            Controls.Add(btnSettings);
            Controls.Add(btnInfo);
            Controls.Add(btnMinimize);
            Controls.Add(btnClose);
            foreach (var button in headerButtons) Controls.Add(button);
            Controls.Add(tpFooter);
            Controls.Add(transparentTableLayoutPanel4);
            FormBorderStyle = FormBorderStyle.None;
            Icon = Resources.icon;
            KeyPreview = true;
            MaximizeBox = false;
            Name = "MainWindow";
            StartPosition = FormStartPosition.Manual;
            Text = LabelSetup.LabelName;
            Load += OnMainLoad;
            FormClosing += OnMainClosing;
            FormClosed += OnMainClosed;
            KeyDown += MainWindow_KeyDown;
            Resize += MainWindow_Resize;
            MouseMove += OnMouseMove;
            ResumeLayout(false);
        }
    }
}
