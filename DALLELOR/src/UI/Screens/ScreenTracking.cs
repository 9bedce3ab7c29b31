/*
 * Shows the tracking blocker screen: per-browser extension switches for Chrome, Firefox and Edge,
 * a master tracking switch, four top-source counters with their domains, five blocked-attempt
 * totals, and a button that scrambles the fingerprint. The constructor fills the texts, reads the
 * current extension state, subscribes to TrackingController events and starts its extension
 * listener. Those events can arrive off the UI thread, so every handler that touches controls
 * marshals to the UI thread first. Per-browser status methods refresh one row each, and
 * UpdateMainTrackingSwitches then derives the master switch and LocalSettings.TrackingBlocker from
 * all three rows. Scrambling runs on a BackgroundWorker that plays a twelve-frame animation over
 * the scan overlay and blocks counter refreshes while it is busy.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Tracking;
using DALLELOR.Properties;
using DALLELOR.Translation;
using System.Threading;
using Setup;

namespace DALLELOR.UI.Screens
{
    public partial class ScreenTracking : UserControl, ICentralized
    {
        /// <summary>
        /// Owning window. Most handlers use it for guide-panel checks, notifications and
        /// navigation, and several only return early on null.
        /// </summary>
        public MainWindow Main { get; set; }
        /// <summary>
        /// Wizard step last requested through ShowStep. The constructor starts it at the Chrome
        /// step.
        /// </summary>
        private Wizard.Screens _activeScreen;

        /// <summary>
        /// First rectangle filled by GuidePunch, in DPI-scaled pixels, drawn around the master
        /// tracking switch panel.
        /// </summary>
        public int GuidePunchLocationX;
        public int GuidePunchLocationY;
        public int GuidePunchWidth;
        public int GuidePunchHeight;

        /// <summary>
        /// Second rectangle filled by GuidePunch: fixed coordinates scaled by the DPI ratio,
        /// covering the browser extension rows on the left.
        /// </summary>
        public int GuidePunchLocationX2Nd;
        public int GuidePunchLocationY2Nd;
        public int GuidePunchWidth2Nd;
        public int GuidePunchHeight2Nd;


        /// <summary>
        /// Runs the scramble and its animation. IsBusy on this worker also pauses counter refreshes
        /// and blocks a second scramble.
        /// </summary>
        readonly BackgroundWorker _bwScramble = new BackgroundWorker();
        public ScreenTracking()
        {

            // SetSkin must run after InitializeComponent, because it adds to the Images lists and
            // overrides fonts and colours that the designer has just set.
            InitializeComponent();
            SetSkin();
            // Domain labels start empty. UpdateData fills each one only when its counter rises
            // above the value already shown.
            firstProfileDomain.Text = secondProfileDomain.Text = thirdProfileDomain.Text = fourthProfileDomain.Text = string.Empty;
            lbTitle.Text = Strings.ScreenTracking_ScreenTracking_Tracking_blocker;
            lbTop.Text = Strings.ScreenTracking_ScreenTracking_Top_tracking_attempts_sources;
            lbBlocked.Text = Strings.ScreenTracking_ScreenTracking_Blocked_attempts;
            lbYour.Text = Strings.ScreenTracking_ScreenTracking_Your_digital_fingerprint_is_automatically_scrambled_every_session;
            lbBrowserExtensions.Text = Strings.ScreenTracking_ScreenTracking_Browser_Extensions;
            btnScramble.Text = Strings.ScreenTracking_ScreenTracking_Scramble_Now;
            // "-" is the placeholder that UpdateData tests with Int32.TryParse. Because it does
            // not parse, the first positive count always replaces it.
            firstProfile.Text = secondProfile.Text = thirdProfile.Text = fourthProfile.Text =
            lbNum1.Text = lbNum2.Text = lbNum3.Text = lbNum4.Text = lbNum5.Text = "-";
            // The same localized On/Off captions go on the master switch and on all three browser
            // switches.
            btnTracking.TextOff =
            btnStateFirefox.TextOff =
            btnStateChrome.TextOff =
            btnStateEdge.TextOff =
              Strings.Off;
            btnTracking.TextOn =
            btnStateFirefox.TextOn =
            btnStateChrome.TextOn =
            btnStateEdge.TextOn =
            Strings.On;
            // Every state label starts with the disabled text. The LabelState State and
            // ExtInstalled values set later decide what they show after that.
            lbState.Text =
            lbStateFirefox.Text =
            lbStateChrome.Text =
            lbStateEdge.Text =
              Strings.ScreenTracking_ScreenTracking_Disabled;
            lbThisWeek.Text = Strings.ScreenTracking_ScreenTracking_This_Week;
            lbThisYear.Text = Strings.ScreenTracking_ScreenTracking_This_Year;
            lbAllTime.Text = Strings.ScreenTracking_ScreenTracking_All_Time;
            lbToday.Text = Strings.ScreenTracking_ScreenTracking_Today;
            lbThisMonth.Text = Strings.ScreenTracking_ScreenTracking_This_Month;
            // Reads the live state of each browser row once. The connection events below keep the
            // rows current afterwards.
            SetExtensionButtons();
            // Counter updates from the extensions refresh the statistics. This subscription is
            // made before the early return below, so it exists even when the rest of the setup is
            // skipped.
            TrackingController.OnExtensionDataReceived += TrackingController_ExtensionDataRecived;



            if (_bwScramble == null || _bwScramble.IsBusy)
                return;
            // UpdateData fills the counters first. UpdateGui then sets the icons and state labels
            // from saved status and recomputes the master switch.
            UpdateData();
            UpdateGui();
            _activeScreen = Wizard.Screens.Chrome;
            TrackingController.OnChromeConnected += ChromeCurrentStatus;
            TrackingController.OnFirefoxConnected += FirefoxCurrentStatus;
            TrackingController.OnEdgeConnected += EdgeCurrentStatus;
            TrackingController.OnTrackingStatusChanged += TrackingController_TrackingStatusChanged;
            // Listening starts only after every handler is attached, so the first connection or
            // status event already has a subscriber.
            TrackingController.StartListeningExtensions();


            // The scan overlay stays hidden until OnScrambleClick shows it.
            lbAsScanGif.Visible = false;
            _bwScramble.DoWork += bwScramble_DoWork;
            _bwScramble.RunWorkerCompleted += bwScramble_RunWorkerCompleted;

            var lang = Helper.MyCultureInfo();
            // French and Spanish get an 11-point overlay font, and every other language gets 12
            // points. An exception while creating the smaller font is swallowed, which leaves the
            // designer's font in place.
            if (lang == "fr" || lang == "es")
            {
                try
                {
                    lbAsScanGif.Font = new Font("Trebuchet MS", 11, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
                }
                catch (Exception) { }
            }
            else
                lbAsScanGif.Font = new Font("Trebuchet MS", 12, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));

            // Computed once, at the DPI ratio current during construction.
            GuidePunch();

        }
        /// <summary>
        /// One lock per browser row. Each status method takes only its own lock, so the three rows
        /// never wait on each other.
        /// </summary>
        private readonly object _lockEdge = new object();
        private readonly object _lockChrome = new object();
        private readonly object _lockFirefox = new object();

        private void GuidePunch()
        {
            // One margin of 18 logical pixels, scaled by DPI. Suppose the ratio is 1 and the panel
            // keeps its designer bounds (533,45, 244 wide). Then the margin is 18, X = 515, Y = 45
            // - 36 = 9, width = 244 - 36 = 208 and height = 72.
            var plusMinus = (int)(18 * MainWindow.DpiRatio);
            GuidePunchLocationX = transparentTableLayoutPanelTracking.Location.X - plusMinus;
            GuidePunchLocationY = transparentTableLayoutPanelTracking.Location.Y - plusMinus - plusMinus;
            GuidePunchWidth = transparentTableLayoutPanelTracking.Width - plusMinus - plusMinus;
            GuidePunchHeight = plusMinus * 4;
            // Second rectangle at ratio 1.5: (int)(42*1.5) = 63, (int)(230*1.5) = 345, 360 wide
            // and (int)(247.5) = 247 high, since the cast truncates.
            GuidePunchLocationX2Nd = (int)(42 * MainWindow.DpiRatio);
            GuidePunchLocationY2Nd = (int)(230 * MainWindow.DpiRatio);
            GuidePunchWidth2Nd = (int)(240 * MainWindow.DpiRatio);
            GuidePunchHeight2Nd = (int)(165 * MainWindow.DpiRatio);
        }

        private void SetExtensionButtons()
        {
            // Each call marshals to the UI thread on its own and takes its own browser's lock.
            ChromeCurrentStatus();
            FirefoxCurrentStatus();
            EdgeCurrentStatus();
        }

        private void SetSkin()
        {
            // Each counter gets four copies of the same bar image, one for each image slot
            // LabelCtp keeps. OnlyNumbers = true overrides the designer's false.
            firstProfile.Images.Add(DALLELOR.Properties.Resources.tracking_bar4);
            firstProfile.Images.Add(DALLELOR.Properties.Resources.tracking_bar4);
            firstProfile.Images.Add(DALLELOR.Properties.Resources.tracking_bar4);
            firstProfile.Images.Add(DALLELOR.Properties.Resources.tracking_bar4);
            firstProfile.OnlyNumbers = true;


            secondProfile.Images.Add(DALLELOR.Properties.Resources.tracking_bar4);
            secondProfile.Images.Add(DALLELOR.Properties.Resources.tracking_bar4);
            secondProfile.Images.Add(DALLELOR.Properties.Resources.tracking_bar4);
            secondProfile.Images.Add(DALLELOR.Properties.Resources.tracking_bar4);
            secondProfile.OnlyNumbers = true;



            thirdProfile.Images.Add(DALLELOR.Properties.Resources.tracking_bar4);
            thirdProfile.Images.Add(DALLELOR.Properties.Resources.tracking_bar4);
            thirdProfile.Images.Add(DALLELOR.Properties.Resources.tracking_bar4);
            thirdProfile.Images.Add(DALLELOR.Properties.Resources.tracking_bar4);
            thirdProfile.OnlyNumbers = true;


            fourthProfile.Images.Add(DALLELOR.Properties.Resources.tracking_bar4);
            fourthProfile.Images.Add(DALLELOR.Properties.Resources.tracking_bar4);
            fourthProfile.Images.Add(DALLELOR.Properties.Resources.tracking_bar4);
            fourthProfile.Images.Add(DALLELOR.Properties.Resources.tracking_bar4);
            fourthProfile.OnlyNumbers = true;


            // All four severity colours are set to one neutral skin colour, so the counters look
            // the same whatever their value.
            firstProfile.TextColorGreen = secondProfile.TextColorGreen = thirdProfile.TextColorGreen = fourthProfile.TextColorGreen = Skin.LabelCtpColor.ColorNeutral;
            firstProfile.TextColorOrange = secondProfile.TextColorOrange = thirdProfile.TextColorOrange = fourthProfile.TextColorOrange = Skin.LabelCtpColor.ColorNeutral;
            firstProfile.TextColorOrangeDark = secondProfile.TextColorOrangeDark = thirdProfile.TextColorOrangeDark = fourthProfile.TextColorOrangeDark = Skin.LabelCtpColor.ColorNeutral;
            firstProfile.TextColorRed = secondProfile.TextColorRed = thirdProfile.TextColorRed = fourthProfile.TextColorRed = Skin.LabelCtpColor.ColorNeutral;

            // Counters use a 16-point font and domains an 8-point font, replacing the designer's
            // 10-point fonts.
            firstProfile.Font = secondProfile.Font = thirdProfile.Font = fourthProfile.Font = new Font("Trebuchet MS", 16, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            firstProfileDomain.Font = secondProfileDomain.Font = thirdProfileDomain.Font = fourthProfileDomain.Font = new Font("Trebuchet MS", 8, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));

            btnScramble.TextAlternateColor = Skin.OverLayButton;
            btnScramble.TextColor = Skin.OverLayButton;
            btnScramble.TextDisabledColor = Skin.Button.DisabledTextColor;
            btnScramble.TextFont = new System.Drawing.Font("Trebuchet MS", 11, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnScramble.TextHoverColor = Skin.OverLayButton;

            // Lines and text colours come from the current Skin, so a skin change only takes
            // effect when this runs, which is during construction.
            lbLineBottom.BackColor = lbLineTop.BackColor = Skin.LineColor;
            lbStateChrome.ForeColor = lbStateEdge.ForeColor = lbStateFirefox.ForeColor = Skin.GlobalTextColor;

            lbNum1.ForeColor = lbNum2.ForeColor = lbNum3.ForeColor = lbNum4.ForeColor = lbNum5.ForeColor = Skin.GlobalTextColor;
            lbTitle.ForeColor = lbTop.ForeColor = lbBlocked.ForeColor = lbBrowserExtensions.ForeColor = lbYour.ForeColor = lbThisYear.ForeColor = lbAllTime.ForeColor = lbThisWeek.ForeColor = lbToday.ForeColor = lbThisMonth.ForeColor = lbState.ForeColor = Skin.GlobalTextColor;

            firstProfileDomain.ForeColor = secondProfileDomain.ForeColor = thirdProfileDomain.ForeColor = fourthProfileDomain.ForeColor = Skin.GlobalTextColor;

            lbLineH.BackColor = lbLineBottom.BackColor = lbLineTop.BackColor = Skin.LineColor;
        }

        private void UpdateMainTrackingSwitches()
        {
            // True when the extension is installed in at least one of the three browsers.
            var extensionInstalled = (TrackingController.IsExtensionFirefoxInstalled || TrackingController.IsExtensionChromeInstalled) || (TrackingController.IsExtensionEdgeInstalled);
            // The persisted master flag becomes true as soon as any one browser has tracking
            // enabled. With all three off it becomes false.
            LocalSettings.TrackingBlocker = (TrackingController.ChromeTrackingEnabled || TrackingController.FirefoxTrackingEnabled || TrackingController.EdgeTrackingEnabled);
            // With no extension installed anywhere, the global block is turned off explicitly
            // through the controller.
            if (!extensionInstalled)
                TrackingController.GlobalAdBlockEnableDisable(false);

            lbState.ExtInstalled = extensionInstalled;
            lbState.State = LocalSettings.TrackingBlocker;

            btnTracking.ExtInstalled = extensionInstalled;
            // The switch's State is the inverse of the enabled flag, the same inversion the
            // per-browser buttons use. The label beside it takes the flag as is.
            btnTracking.State = !LocalSettings.TrackingBlocker;
            // The main window mirrors the new master state in its own controls. This is skipped
            // while Main is still null, as it is during construction.
            Main?.SetTrackingUiControls(LocalSettings.TrackingBlocker, true);

        }


        void TrackingController_TrackingStatusChanged(Browser browser)
        {
            // Sockets and file watchers raise the controller's events on their own threads.
            if (InvokeRequired) { BeginInvoke(new Action<Browser>(TrackingController_TrackingStatusChanged), browser); return; }
            // Refreshes only the row for the browser that reported a change. A Browser value other
            // than these three throws, and the master switch is then not recomputed.
            switch (browser)
            {
                case Browser.Chrome:
                    ChromeCurrentStatus();
                    break;
                case Browser.Firefox:
                    FirefoxCurrentStatus();
                    break;
                case Browser.EdgeChromium:
                    EdgeCurrentStatus();
                    break;
                default:
                    throw new ArgumentOutOfRangeException("browser", browser, null);
            }
            // Runs after the row refresh, so the master flag reflects the change just reported.
            UpdateMainTrackingSwitches();
        }


        void FirefoxCurrentStatus()
        {
            // Re-posts itself asynchronously on the UI thread when called from another thread. The
            // lock below is therefore taken on the UI thread.
            if (InvokeRequired) { BeginInvoke(new MethodInvoker(FirefoxCurrentStatus)); return; }
            lock (_lockFirefox)
            {
                var browserInstalled = Status.FirefoxBrowserInstalled;
                var extensionInstalled = TrackingController.IsExtensionFirefoxInstalled;
                var trackingEnabled = TrackingController.FirefoxTrackingEnabled;

                // The first icon is used when Firefox is installed and the second one when it is
                // not.
                pbFirefox.Image = browserInstalled ? DALLELOR.Properties.Resources.tracking_firefox : DALLELOR.Properties.Resources.tracking_firefox2;
                lbStateFirefox.ExtInstalled = extensionInstalled;
                lbStateFirefox.State = trackingEnabled;
                btnStateFirefox.ExtInstalled = extensionInstalled;
                // EnabledFake follows whether the browser is installed, while ExtInstalled follows
                // whether the extension is. The button gets both flags separately.
                btnStateFirefox.EnabledFake = browserInstalled;
                btnStateFirefox.State = !trackingEnabled;
                // The UI language is sent to the extensions every time a row refreshes.
                TrackingController.SetExtensionLanguage(Helper.MyCultureInfo());
            }

        }


        void ChromeCurrentStatus()
        {
            // Same flow as FirefoxCurrentStatus, reading the Chrome flags and swapping the Chrome
            // icons.
            if (InvokeRequired) { BeginInvoke(new MethodInvoker(ChromeCurrentStatus)); return; }
            lock (_lockChrome)
            {
                var browserInstalled = Status.ChromeBrowserInstalled;
                var extensionInstalled = TrackingController.IsExtensionChromeInstalled;
                var trackingEnabled = TrackingController.ChromeTrackingEnabled;

                pbChrome.Image = browserInstalled ? DALLELOR.Properties.Resources.tracking_chrome : DALLELOR.Properties.Resources.tracking_chrome2;
                lbStateChrome.ExtInstalled = extensionInstalled;
                lbStateChrome.State = trackingEnabled;
                btnStateChrome.ExtInstalled = extensionInstalled;
                btnStateChrome.EnabledFake = browserInstalled;
                btnStateChrome.State = !trackingEnabled;
                TrackingController.SetExtensionLanguage(Helper.MyCultureInfo());
            }

        }
        void EdgeCurrentStatus()
        {
            // Same flow as FirefoxCurrentStatus, using the Edge Chromium install flag and the Edge
            // extension state.
            if (InvokeRequired) { BeginInvoke(new MethodInvoker(EdgeCurrentStatus)); return; }
            lock (_lockEdge)
            {
                var browserInstalled = Status.EdgeChromiumBrowserInstalled;
                var extensionInstalled = TrackingController.IsExtensionEdgeInstalled;
                var trackingEnabled = TrackingController.EdgeTrackingEnabled;

                pbEdge.Image = browserInstalled ? DALLELOR.Properties.Resources.tracking_edgium : DALLELOR.Properties.Resources.tracking_edgium2;
                lbStateEdge.ExtInstalled = extensionInstalled;
                lbStateEdge.State = trackingEnabled;
                btnStateEdge.ExtInstalled = extensionInstalled;
                btnStateEdge.EnabledFake = browserInstalled;
                btnStateEdge.State = !trackingEnabled;
                TrackingController.SetExtensionLanguage(Helper.MyCultureInfo());
            }

        }

        private void TrackingController_ExtensionDataRecived()
        {

            // Counter updates are dropped while a scramble is running. The next data event after
            // it finishes refreshes the numbers.
            if (_bwScramble == null || _bwScramble.IsBusy) return;
            // BeginInvoke needs a window handle, so events that arrive before the control has one
            // are ignored.
            if (!IsHandleCreated) return;
            // Posted asynchronously so the listener thread does not wait for the UI. Refresh
            // repaints the counters right away.
            BeginInvoke(new MethodInvoker(() =>
            {
                UpdateData();
                Refresh();
            }));

        }

        private void disabledFirefox_Click(object sender, EventArgs e)
        {
            // Unregistered users are sent to the registration screen before anything else is
            // checked.
            if (!CheckIfRegged()) return;
            // While the second guide panel is showing, clicks on the browser switches do nothing.
            if (Main.CurrentVisibleGuidePanel == MainWindow.GuideVisiblePanel.GuidePanelTracking2Nd)
                return;

            // A real click on a missing extension opens the install wizard instead of toggling. A
            // call with a null sender skips this branch and goes on to toggle.
            if (!TrackingController.IsExtensionFirefoxInstalled && sender != null)
            {
                if (Main == null) return;
                ShowStep(Wizard.Screens.Firefox);
                return;
            }

            // Toggles against the controller's live flag, not the button image. For example, if
            // tracking is on, state becomes false and the extension is disabled.
            var state = !TrackingController.FirefoxTrackingEnabled;
            TrackingController.FirefoxTrackingEnableDisable(state);
            // A tray balloon is used while the tray icon is visible. Otherwise the previous
            // desktop notification is disposed and replaced by a new one.
            if (Main.trayIcon != null && !IsDisposed && Main.trayIcon.Visible)
            {
                Main._notificationTray = new NotifyBaloon(Main.trayIcon, true);
                Main._notificationTray.ShowNotify(state ? Strings.notification_Click_YourFirefoxExtensionIsNowActive : Strings.notification_Click_YourFirefoxExtensionIsNowInactive);
            }
            else
            {
                Main._notificationDesktop.DisposeIcon();
                Main._notificationDesktop = new NotifyBaloon(null, true);
                Main._notificationDesktop.ShowNotify(state ? Strings.notification_Click_YourFirefoxExtensionIsNowActive : Strings.notification_Click_YourFirefoxExtensionIsNowInactive);
            }
        }

        /// <summary>
        /// Same gates and toggle as the Firefox handler, using the Chrome flags, the Chrome wizard
        /// step and the Chrome notification texts.
        /// </summary>
        private void disabledChrome_Click(object sender, EventArgs e)
        {
            if (!CheckIfRegged())
                return;
            if (Main.CurrentVisibleGuidePanel == MainWindow.GuideVisiblePanel.GuidePanelTracking2Nd)
                return;
            if (!TrackingController.IsExtensionChromeInstalled && sender != null)
            {
                if (Main == null) return;
                ShowStep(Wizard.Screens.Chrome);
                return;
            }

            var state = !TrackingController.ChromeTrackingEnabled;
            TrackingController.ChromeTrackingEnableDisable(state);
            if (Main.trayIcon != null && !IsDisposed && Main.trayIcon.Visible)
            {
                Main._notificationTray = new NotifyBaloon(Main.trayIcon, true);
                Main._notificationTray.ShowNotify(state ? Strings.notification_Click_YourChromeExtensionIsNowActive : Strings.notification_Click_YourChromeExtensionIsNowInactive);
            }
            else
            {
                Main._notificationDesktop.DisposeIcon();
                Main._notificationDesktop = new NotifyBaloon(null, true);
                Main._notificationDesktop.ShowNotify(state ? Strings.notification_Click_YourChromeExtensionIsNowActive : Strings.notification_Click_YourChromeExtensionIsNowInactive);
            }

        }

        /// <summary>
        /// Same gates and toggle as the Firefox handler, for Edge. Unlike the other two handlers,
        /// the desktop branch here runs only when a desktop notification object already exists.
        /// </summary>
        private void disabledEdge_Click(object sender, EventArgs e)
        {
            if (!CheckIfRegged()) return;
            if (Main.CurrentVisibleGuidePanel == MainWindow.GuideVisiblePanel.GuidePanelTracking2Nd)
                return;

            if (!TrackingController.IsExtensionEdgeInstalled && sender != null)
            {
                if (Main == null) return;
                ShowStep(Wizard.Screens.Edge);
                return;
            }
            HelperLogging.TraceMessage("------------------------------------------------ ", "disabledEdge_Click");
            var state = !TrackingController.EdgeTrackingEnabled;
            TrackingController.EdgeTrackingEnableDisable(state);
            if (Main.trayIcon != null && !IsDisposed && Main.trayIcon.Visible)
            {
                Main._notificationTray = new NotifyBaloon(Main.trayIcon, true);
                Main._notificationTray.ShowNotify(state ? Strings.notification_Click_YourEdgeExtensionIsNowActive : Strings.notification_Click_YourEdgeExtensionIsNowInactive);
            }
            else if (Main._notificationDesktop != null)
            {
                Main._notificationDesktop.DisposeIcon();
                Main._notificationDesktop = new NotifyBaloon(null, true);
                Main._notificationDesktop.ShowNotify(state ? Strings.notification_Click_YourEdgeExtensionIsNowActive : Strings.notification_Click_YourEdgeExtensionIsNowInactive);
            }
        }

        public void UpdateData()
        {

            // A null result from the controller leaves every number as it is.
            var extensionStats = TrackingController.LoadCounters();
            if (extensionStats == null) return;

            // Each counter only grows. Its domain label changes only together with a higher count,
            // so an equal or lower count keeps the old domain on screen.
            if (extensionStats.Counter1 > firstProfile.IssueCount)
            {
                firstProfile.IssueCount = extensionStats.Counter1;
                firstProfileDomain.Text = extensionStats.Domain1;
            }
            if (extensionStats.Counter2 > secondProfile.IssueCount)
            {
                secondProfile.IssueCount = extensionStats.Counter2;
                secondProfileDomain.Text = extensionStats.Domain2;
            }
            if (extensionStats.Counter3 > thirdProfile.IssueCount)
            {
                thirdProfile.IssueCount = extensionStats.Counter3;
                thirdProfileDomain.Text = extensionStats.Domain3;
            }
            if (extensionStats.Counter4 > fourthProfile.IssueCount)
            {
                fourthProfile.IssueCount = extensionStats.Counter4;
                fourthProfileDomain.Text = extensionStats.Domain4;
            }

            // The totals read back their own label text. A "-" placeholder fails to parse, so the
            // first branch is skipped and any positive count is written. A count of 0 leaves the
            // label unchanged, whether it shows "-" or a number.
            int val;
            if (Int32.TryParse(lbNum1.Text, out val) && extensionStats.AllTime > val)
            {
                lbNum1.Text = extensionStats.AllTime.ToString();
            }
            else if (extensionStats.AllTime > 0)
            {
                lbNum1.Text = extensionStats.AllTime.ToString();
            }

            // Same rule for this year's total, shown in the second column.
            if (Int32.TryParse(lbNum2.Text, out val) && extensionStats.ThisYear > val)
            {
                lbNum2.Text = extensionStats.ThisYear.ToString();
            }
            else if (extensionStats.ThisYear > 0)
            {
                lbNum2.Text = extensionStats.ThisYear.ToString();
            }

            // Same rule for this month's total.
            if (Int32.TryParse(lbNum3.Text, out val) && extensionStats.ThisMonth > val)
            {
                lbNum3.Text = extensionStats.ThisMonth.ToString();
            }
            else if (extensionStats.ThisMonth > 0)
            {
                lbNum3.Text = extensionStats.ThisMonth.ToString();
            }

            // Same rule for this week's total.
            if (Int32.TryParse(lbNum4.Text, out val) && extensionStats.ThisWeek > val)
            {
                lbNum4.Text = extensionStats.ThisWeek.ToString();
            }
            else if (extensionStats.ThisWeek > 0)
            {
                lbNum4.Text = extensionStats.ThisWeek.ToString();
            }

            // Same rule for today's total, shown in the last column.
            if (Int32.TryParse(lbNum5.Text, out val) && extensionStats.ThisDay > val)
            {
                lbNum5.Text = extensionStats.ThisDay.ToString();
            }
            else if (extensionStats.ThisDay > 0)
            {
                lbNum5.Text = extensionStats.ThisDay.ToString();
            }


        }



        private void OnScrambleClick(object sender, EventArgs e)
        {

            // Gates are checked in order: a running scan, then registration or trial status, then
            // whether any extension is installed, then whether any browser is enabled, and finally
            // the worker state.
            if (Main.ScanState == ScanStates.InProgress)
            {
                return;
            }
            // An unregistered user whose trial has expired gets the registration screen, unless an
            // overlay is already showing.
            if ((!LocalSettings.Regged) && Main.IsTrialExpired)
            {
                if (!Main.Overlay.Visible)
                    Main.ShowScreen(ScreenControls.BeforeClean);
                return;
            }
            // With no extension installed anywhere, the wizard opens at the Chrome step.
            if (!(TrackingController.IsExtensionFirefoxInstalled || TrackingController.IsExtensionChromeInstalled || TrackingController.IsExtensionEdgeInstalled))
            {
                Main.ShowWizard(Wizard.Screens.Chrome);
                return;
            }


            // Extensions are installed but every browser is switched off. The click is ignored
            // without any message.
            if (!(TrackingController.FirefoxTrackingEnabled || TrackingController.ChromeTrackingEnabled || TrackingController.EdgeTrackingEnabled))
                return;

            if (_bwScramble == null || _bwScramble.IsBusy) return;

            // The localized text takes a line break as its {0} argument, so it spans two lines on
            // the overlay.
            lbAsScanGif.Invoke(new MethodInvoker(() =>
            {
                lbAsScanGif.Text = string.Format(Strings.ScreenTracking_ScanGif_Scrambling0Fingerprint, Environment.NewLine);
            }));

            lbAsScanGif.Visible = true;
            // Brought to the front so the overlay covers the counters it overlaps.
            lbAsScanGif.BringToFront();
            _bwScramble.RunWorkerAsync();
        }

        private void EnableOnOff(object sender, EventArgs e)
        {
            // Ignored while the guide panel for tracking is showing. Otherwise the toggle is left
            // entirely to the main window.
            if (Main.CurrentVisibleGuidePanel == MainWindow.GuideVisiblePanel.GuidePanelTracking)
                return;
            Main.OnSwitchTrackingClick(false);



        }
        //trackingController communication
        public bool? TrackingControllerSendMessageStateChanged(bool state)
        {

            // Returns null, with nothing changed, when there is no main window.
            if (Main == null) return null;

            if (state && (!LocalSettings.Regged) && Main.IsTrialExpired)
            {
                return null;
            }
            // Computed before the three enable calls, so it is true when at least one browser
            // differed from the requested state and false when all three already matched. Null
            // means there was no main window, or an unregistered user with an expired trial asked
            // to switch on, and nothing was changed.
            var returnValue = (state != TrackingController.ChromeTrackingEnabled
                               || state != TrackingController.FirefoxTrackingEnabled
                               || state != TrackingController.EdgeTrackingEnabled);

            TrackingController.ChromeTrackingEnableDisable(state);
            TrackingController.FirefoxTrackingEnableDisable(state);
            TrackingController.EdgeTrackingEnableDisable(state);
            // The persisted flag is set directly to the requested state, without recomputing it
            // from the three browsers.
            LocalSettings.TrackingBlocker = state;

            return returnValue;
        }
        /// <summary>
        /// Browser icons reflect current installs. The per-browser labels use persisted extension
        /// status from Locals, with different flag combinations for the installed and enabled
        /// values, instead of live controller values.
        /// </summary>
        public void UpdateGui()
        {
            pbFirefox.Image = Status.FirefoxBrowserInstalled ? DALLELOR.Properties.Resources.tracking_firefox : DALLELOR.Properties.Resources.tracking_firefox2;
            pbChrome.Image = Status.ChromeBrowserInstalled ? DALLELOR.Properties.Resources.tracking_chrome : DALLELOR.Properties.Resources.tracking_chrome2;
            pbEdge.Image = Status.EdgeChromiumBrowserInstalled ? DALLELOR.Properties.Resources.tracking_edgium : DALLELOR.Properties.Resources.tracking_edgium2;

            lbStateChrome.ExtInstalled = Locals.SavedExtensionStatus(Browser.Chrome, false, false, true);
            lbStateChrome.State = Locals.SavedExtensionStatus(Browser.Chrome, true, false, false);
            lbStateFirefox.ExtInstalled = Locals.SavedExtensionStatus(Browser.Firefox, false, false, true);
            lbStateFirefox.State = Locals.SavedExtensionStatus(Browser.Firefox, true, false, false);
            lbStateEdge.ExtInstalled = Locals.SavedExtensionStatus(Browser.EdgeChromium, false, false, true);
            lbStateEdge.State = Locals.SavedExtensionStatus(Browser.EdgeChromium, true, false, false);
            // Recomputes the master label and switch from live controller state. This may differ
            // from the saved values just used for the per-browser labels.
            UpdateMainTrackingSwitches();
        }
        /// <summary>
        /// Stops Enter from producing a key press on whichever control this handler is attached to.
        /// </summary>
        private void SupressEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                e.SuppressKeyPress = true;
        }

        public void ShowStep(Wizard.Screens i)
        {
            // The requested step is stored even when nothing is shown.
            _activeScreen = i;
            if (Main == null) return;

            // A wizard for a browser that is not installed is not opened. For example, asking for
            // Firefox without Firefox installed returns silently.
            if (_activeScreen == Wizard.Screens.Chrome && (!Status.ChromeBrowserInstalled)) { return; }
            if (_activeScreen == Wizard.Screens.Firefox && (!Status.FirefoxBrowserInstalled)) { return; }
            if (_activeScreen == Wizard.Screens.Edge && (!Status.EdgeChromiumBrowserInstalled)) { return; }

            Main.ShowWizard(_activeScreen);

        }

        /// <summary>
        /// Returns true for registered copies. Otherwise it returns false and opens the
        /// registration screen, unless an overlay is already showing.
        /// </summary>
        private bool CheckIfRegged()
        {
            if (LocalSettings.Regged)
                return true;
            if (!Main.Overlay.Visible)
                Main.ShowScreen(ScreenControls.BeforeClean);
            return false;
        }

        private void bwScramble_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Sets one of three results on the overlay text: cancelled, an error with its
            // exception message, or done.
            if (e.Cancelled)
            {
                lbAsScanGif.Invoke(new MethodInvoker(() =>
                {
                    lbAsScanGif.Text = Translation.Strings.ScreenRecords_bwExport_RunWorkerCompleted_Canceled + "!";
                }));
            }
            else if (e.Error != null)
            {

                lbAsScanGif.Invoke(new MethodInvoker(() =>
                {
                    lbAsScanGif.Text = Translation.Strings.Scheduler_WarningError + ": " + e.Error.Message;
                }));

            }
            else
            {

                lbAsScanGif.Invoke(new MethodInvoker(() =>
                {
                    lbAsScanGif.Text = Translation.Strings.WizardEdgeSteps_WizardChromeSteps_Done_ + "!";
                }));


            }
            // The overlay is hidden in every outcome, once the text has been set.
            lbAsScanGif.Visible = false;
        }


        private void bwScramble_DoWork(object sender, DoWorkEventArgs e)
        {
            // Registration is checked again (on the UI thread), so an unregistered copy scrambles
            // nothing and shows no frames.
            if (!(bool)Invoke(new Func<bool>(CheckIfRegged)))
                return;
            // The scramble itself runs before any animation. The frames therefore appear only
            // after the controller call returns.
            TrackingController.Scramble();
            var animation = new ImageAnimation();
            // Twelve frames at 200 ms each, about 2.4 seconds in total. Invoke blocks until each
            // frame is set, so frames never pile up. The animation must supply at least twelve
            // images.
            for (int i = 0; i < 12; ++i)
            {
                // Frames are skipped once the control has no handle, since Invoke would need one.
                // The loop keeps sleeping until it ends.
                if (IsHandleCreated)
                    Invoke(new Action<Image>((img) =>
            {
                lbAsScanGif.Image = img;
            }), animation.Images[i]);
                Thread.Sleep(200);
            }
        }


    }

}
