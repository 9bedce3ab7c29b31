using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.Security.Principal;
using System.ServiceProcess;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using Perpetuum.Manager;
using Setup;
using Tracking;
using Util;
using Util.CryptoTools;
using Window = Util.Window;
using static Perpetuum.PrivacyEngine;

namespace DALLELOR.UI.Screens
{
    /// <summary>
    /// Represents the main window of application and is responsible for the base window operations.
    /// Adds support for the screens.
    /// </summary>
    /// <remarks>
    /// This is the main form of the application and there is no other way
    /// to perform the base window operations like maxmizing, minimizing
    /// and closing.
    /// </remarks>
    public partial class MainWindow : Form
    {

        private void SetSkin()
        {
            var skin = LabelSetup.GetCustom1Key();
            // A null skin key falls to 0, and every value reaches the single default branch. So
            // all skins currently get this layout.
            switch ( skin ?? default(int) )
            {
                default:
                    {
                        // Sizes and positions are in design pixels scaled by DpiRatio. For
                        // example, at 1.5 the logo becomes 270 x 75.
                        pbLogo.Size = new Size((int)(180f * DpiRatio),(int)(50f * DpiRatio));
                        pbLogo.Location = new Point((int)(25f * DpiRatio), (int)(25f * DpiRatio));
                        lVersion.ForeColor = Skin.TenebrisTextColor;
                        foreach (ImageButton button in HeaderButtons)
                        {
                            button.TextColor = Skin.Button.DarkTextColor;
                            button.TextAlternateColor = Skin.Button.PressedTextColor;
                            button.HeaderButton = true;
                        }
                        btnRegister.TextColor = Skin.RegisterButtonColor;

                        ImageList imageList = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size((int)(30f * DpiRatio), (int)(30f * DpiRatio)), TransparentColor = Color.Transparent };
                        imageList.Images.Add( Properties.Resources.main_settings );
                        imageList.Images.Add( Properties.Resources.main_about );
                        imageList.Images.Add( Properties.Resources.main_minimize );
                        imageList.Images.Add( Properties.Resources.main_close );

                        btnClose.ImageList = imageList;
                        btnMinimize.ImageList = imageList;
                        btnInfo.ImageList = imageList;
                        btnSettings.ImageList = imageList;

                        // The indexes follow the order of the Images.Add calls above: settings 0,
                        // about 1, minimize 2, close 3.
                        btnClose.ImageIndex = 3;
                        btnMinimize.ImageIndex = 2;
                        btnInfo.ImageIndex = 1;
                        btnSettings.ImageIndex = 0;

                        btnInfo.BackColor = btnSettings.BackColor = btnMinimize.BackColor = btnClose.BackColor = Skin.OverLayButton;
                        // The buttons are 30 px wide and placed 32 px apart from right to left:
                        // 869, 837, 805, 773. That leaves a 2 px gap between them.
                        btnClose.Location = new Point((int)(869f * DpiRatio), (int)(0f * DpiRatio));
                        btnClose.Size = new Size((int)(30f * DpiRatio), (int)(30f * DpiRatio));
                        btnMinimize.Location = new Point((int)(837f * DpiRatio), (int)(0f * DpiRatio));
                        btnMinimize.Size = new Size((int)(30f * DpiRatio), (int)(30f * DpiRatio));
                        btnInfo.Location = new Point((int)(805f * DpiRatio), (int)(0f * DpiRatio));
                        btnInfo.Size = new Size((int)(30f * DpiRatio), (int)(30f * DpiRatio));
                        btnSettings.Location = new Point((int)(773f * DpiRatio), (int)(0f * DpiRatio));
                        btnSettings.Size = new Size((int)(30f * DpiRatio), (int)(30f * DpiRatio));

                        btnClose.FlatAppearance.MouseOverBackColor = Color.Transparent;
                        btnMinimize.FlatAppearance.MouseOverBackColor = btnInfo.FlatAppearance.MouseOverBackColor = btnSettings.FlatAppearance.MouseOverBackColor = Skin.OverLayButton;

                        lCreditName.ForeColor = lCreditText.ForeColor = Skin.GlobalTextColor;
                        lMessage.ForeColor = Skin.Orange;

                        tpFooter.Location = new Point((int)(280f * DpiRatio),(int)(551f * DpiRatio));
                        toolStripMenuUpdate.BackColor = toolStripMenuItemHelp.BackColor = toolStripMenuAbout.BackColor = toolStripMenuItemLiceseInformation.BackColor = toolStripMenuItemUninstallInstructions.BackColor = Color.White;

                        toolStripMenuUpdate.Font = toolStripMenuItemHelp.Font = toolStripMenuAbout.Font = toolStripMenuItemLiceseInformation.Font = toolStripMenuItemUninstallInstructions.Font = new Font("Trebuchet MS", 9f, FontStyle.Regular, GraphicsUnit.Point,((byte)(238)));

                        toolStripSeparatorHelp.ForeColor = toolStripSeparatorAbout.ForeColor  = toolStripMenuUpdate.ForeColor = toolStripMenuItemHelp.ForeColor = toolStripMenuItemLiceseInformation.ForeColor = toolStripMenuAbout.ForeColor = toolStripMenuItemUninstallInstructions.ForeColor = Color.Black;
                        break;
                    }
            }
        }

        /// <summary>
        /// Handles <see cref="SystemEvents.DisplaySettingsChanged"/>: restarts the application if the screen resolution changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnResolutionChange(object sender, EventArgs e)
        {
            Logger.Write("Display settings changed");

            // _screen is the size captured by ScreenRez. If ScreenRez has not run, this compares
            // against an empty size, so the change counts as a resolution change.
            if (Screen.PrimaryScreen.WorkingArea.Size != _screen)
            {
                Logger.Write("Set Restart");
                Program.SetRestart(LocalSettings.Regged);
            }

            // The two items are written in a fixed order: first whether the window was hidden
            // (minimized or in the tray), then ShowInTaskbar. The restarted instance reads them by
            // position, so keep this order in step with OnSleepMode.
            Suitcase suitcase =  new Suitcase(WndStateFilePath2, false)
            {
                Items =
                {
                    (WindowState == FormWindowState.Minimized || IsMinimizedToTray).ToString(),                   
                    ShowInTaskbar.ToString()
                }
            };
            suitcase.SaveContent();
            // Restart runs on every display change, even when the working area size is unchanged.
            // Only the SetRestart call above depends on the size comparison.
            Restart("res");
        }

        /// <summary>
        /// Perform on switch tracking click.
        /// </summary>
        internal void OnSwitchAdBlockerClick(bool fromEvent = false)
        {
            // register wizard
            if (LocalSettings.RunWizard )
            {
                ShowScreen( ScreenControls.Tracking );
                // exit function, change mode after wizard done
                return;
            }

            // Flips the current global ad-block state. The notification reflects the new state.
            bool isEnabled = !TrackingController.GlobalAdBlock;
            TrackingController.GlobalAdBlockEnableDisable(isEnabled);
            if (trayIcon != null && !IsDisposed && trayIcon.Visible)
            {
                _notificationTray = new NotifyBaloon(trayIcon, true);
                _notificationTray.ShowNotify(isEnabled
                    ? Translation.Strings.MainWindow_OnSwitchTrackingClick_Your_installled_Extensions_are_now_active
                    : Translation.Strings.MainWindow_OnSwitchTrackingClick_Your_installled_Extensions_are_now_inactive);
            }
            else
            {
                _notificationDesktop?.DisposeIcon();
                _notificationDesktop = new NotifyBaloon(null, true);
                _notificationDesktop.ShowNotify(isEnabled
                    ? Translation.Strings.MainWindow_OnSwitchTrackingClick_Your_installled_Extensions_are_now_active
                    : Translation.Strings.MainWindow_OnSwitchTrackingClick_Your_installled_Extensions_are_now_inactive);
            }
        }

        /// <summary>
        /// Called when tracking switch is clicked.
        /// </summary>
        /// <param name="fromEvent">If set to <c>true</c> indicates that the method is called from timer event.</param>
        internal void OnSwitchTrackingClick(bool fromEvent = false)
        {
            // Unregistered users are sent to the BeforeClean screen, unless the overlay dialog is
            // already open. Tracking is not changed.
            if (!LocalSettings.Regged)
            {
                if (Overlay.Visible == false)
                {
                    ShowScreen(ScreenControls.BeforeClean);
                }
                return;
            }

            // extensions in browsers not installed
            var isChromeInstalled = TrackingController.IsExtensionChromeInstalled;
            var isFirefoxInstalled = TrackingController.IsExtensionFirefoxInstalled;
            var isEdgechromiumInstalled = TrackingController.IsExtensionEdgeInstalled;
            if (!(isChromeInstalled || isFirefoxInstalled || isEdgechromiumInstalled))
            {
                // When no browser has the extension installed, the wizard flag is set and kept, so
                // the wizard runs first.
                LocalSettings.RunWizard = true;
            }

            // register wizard
            if (LocalSettings.RunWizard && ScreenQueue.Current == ScreenControls.Main)
            {
                ShowScreen(ScreenControls.Tracking);
                // exit function, change mode after wizard done
                return;
            }

            // change mode if already registered
            if (LocalSettings.RunWizard && ScreenQueue.Current == ScreenControls.Tracking)
            {
                // Already on the tracking wizard, a second click jumps to the Chrome step instead
                // of toggling.
                scrTracking.ShowStep(DALLELOR.UI.Screens.Wizard.Screens.Chrome);
                return;
            }

            bool? newTrackingControllerStatus = scrTracking?.TrackingControllerSendMessageStateChanged(!LocalSettings.TrackingBlocker );

            // A null result leaves the state unchanged, and no notification is shown.
            if (newTrackingControllerStatus == null)
            {
                return;
            }

            // When the tray icon is visible, the balloon is attached to it. Otherwise a
            // stand-alone balloon is created, and the previous desktop one is disposed first.
            if (trayIcon != null && !IsDisposed && trayIcon.Visible)
            {
                _notificationTray = new NotifyBaloon(trayIcon, true);
                _notificationTray.ShowNotify((bool)newTrackingControllerStatus
                    ? Translation.Strings.MainWindow_OnSwitchTrackingClick_Your_installled_Extensions_are_now_active
                    : Translation.Strings.MainWindow_OnSwitchTrackingClick_Your_installled_Extensions_are_now_inactive);
            }
            else
            {
                _notificationDesktop.DisposeIcon();
                _notificationDesktop = new NotifyBaloon(null, true);
                _notificationDesktop.ShowNotify((bool)newTrackingControllerStatus
                    ? Translation.Strings.MainWindow_OnSwitchTrackingClick_Your_installled_Extensions_are_now_active
                    : Translation.Strings.MainWindow_OnSwitchTrackingClick_Your_installled_Extensions_are_now_inactive);
            }
        }

        /// <summary>
        /// Called this function when the laptop go to sleep mode
        /// and come out of sleep mode.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSleepMode(object sender, PowerModeChangedEventArgs e)
        {
            Util.LoggerVpn.TraceMessage( e.Mode.ToString( ) );

            Logger.Write( "Sleep mode state: " + e.Mode.ToString( ) );

            //Write window state so we can restore it if app crash in sleep mode
            Suitcase suitcase =  new Suitcase(WndStateFilePath3, false);
            // The file is cleared and then rewritten with the same two items in the same order as
            // OnResolutionChange. This happens on every power mode event, both suspend and resume.
            suitcase.Items.Clear();
            suitcase.Items.Add((WindowState == FormWindowState.Minimized || IsMinimizedToTray).ToString());
            suitcase.Items.Add(ShowInTaskbar.ToString());
            suitcase.SaveContent();
            
        }

        /// <summary>
        /// Save the current screen resolution.
        /// </summary>
        private void ScreenRez()
        {
            // Kept for comparison in OnResolutionChange.
            _screen = Screen.PrimaryScreen.WorkingArea.Size;
        }

        /// <summary>
        /// For show version text in main window
        /// </summary>
        public string VersionString => string.Format("{2} {0} {1}", Helper.VersionString, LocalSettings.Regged ? string.Empty : Translation.Strings.BaseForm_BottomVersionString_Trial, LabelSetup.LabelName);

        public void DeleteCurrentProfile()
        {
            if (CurrentProfile == null)
            {
                return;
            }

            // The same steps are used for each browser. If the browser is running, the user must
            // confirm and the browser must be closed, or nothing is deleted. After deletion, the
            // browser is started again only if it was running before.
            switch (CurrentProfile.Browser)
            {
                #region Chrome

                case Util.Browser.Browsers.Chrome:
                    var chromeRunning = LocalSettings.IfRunningAtAll("chrome");
                    bool chromeClosed;
                    if (chromeRunning)
                    {
                        if (!MessageUserConfirmationFeedback())
                        {
                            return;
                        }

                        chromeClosed = LocalSettings.KillApps("chrome", "Google Chrome");
                    }
                    else
                    {
                        chromeClosed = true;
                    }

                    if (!chromeClosed)
                    {
                        return;
                    }

                    // For Chrome and Edge, sync is turned off before the profile is deleted, and
                    // the result is stored in LocalSettings. Firefox has no such step.
                    LocalSettings.DisableChromeSync = global::Perpetuum.PrivacyEngine.Chrome.DisableSync();

                    Engine.ChromeProfileScanner.DeleteProfile(CurrentProfile);
                    if (chromeRunning)
                    {
                        Helper.StartChrome();
                    }
                    break;

                #endregion Chrome

                #region Edge Chromium

                case Util.Browser.Browsers.EdgeChromium:
                    var isRunningEdgeChromium = LocalSettings.IfRunningAtAll("msedge");
                    bool isClosedEdgeChromium;
                    if (isRunningEdgeChromium)
                    {
                        if (!MessageUserConfirmationFeedback())
                        {
                            return;
                        }

                        isClosedEdgeChromium = LocalSettings.KillApps("msedge", "Microsoft Edge");
                    }
                    else
                    {
                        isClosedEdgeChromium = true;
                    }

                    if (!isClosedEdgeChromium)
                    {
                        return;
                    }

                    LocalSettings.DisableEdgiumSync = Edgium.DisableSync();

                    Engine.EdgiumProfileScanner.DeleteProfile(CurrentProfile);
                    if (isRunningEdgeChromium)
                    {
                        Helper.StartEdgium();
                    }
                    break;

                #endregion Edge Chromium

                #region Firefox

                case Util.Browser.Browsers.Firefox:
                    var firefoxRunning = LocalSettings.IfRunningAtAll("firefox");
                    bool firefoxClosed;
                    if (firefoxRunning)
                    {
                        if (!MessageUserConfirmationFeedback())
                        {
                            return;
                        }

                        firefoxClosed = LocalSettings.KillApps("firefox", "Mozilla Firefox");
                    }
                    else
                    {
                        firefoxClosed = true;
                    }

                    if (!firefoxClosed)
                    {
                        return;
                    }
                    Engine.FirefoxProfileScanner.DeleteProfile(CurrentProfile);
                    if (firefoxRunning)
                    {
                        StartFirefox();
                    }

                    break;
                    #endregion Firefox
            }

            // This runs after any handled browser, and also for a browser value the switch does
            // not list. CurrentProfile is cleared only after the GUI update and the screen change.
            scrProfile.UpdateGuiAfterClean();
            ShowScreen(ScreenControls.Profile);
            CurrentProfile = null;

            if (LocalSettings.CloseAfterClean)
            {
                // Minimizes to the tray rather than the taskbar, because visibleInTaskbar is left
                // false.
                SetWindowMinimized(true);
            }
        }

        private bool MessageUserConfirmationFeedback()
        {
            var popup = new MessageDialog(this, Translation.Strings.ScreenUserPass_ShowDialogBeforeEncryprOrDelete_AllSelectedItemsWillBeDeletedAreYouSure, "", true, 0, false, true);
            DimAll();
            var result = popup.ShowDialog();
            UnDimAll();
            // Only Yes confirms. Closing the dialog or any other result counts as No.
            if (result != DialogResult.Yes)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// For check update button
        /// </summary>
        public void OnUpdateClick(object sender, EventArgs e)
        {
            // Manual update checks are ignored before the first scan and while a scan is running.
            if (ScanState == ScanStates.NotScanned || ScanState == ScanStates.InProgress)
            {
                return;
            }
            UpdateApp( LocalSettings.UpdateAvailable(true) );
        }

        public void UpdateAppFromTimer( bool updateFound )
        {
            // When no update is found, the timer path stays silent. UpdateApp instead tells the
            // user the app is up to date.
            if ( updateFound )
            {
                var popupText = string.Format(Translation.Strings.BaseForm_UpdateApp_Update_found__do_you_want_to_update_PC_Registry_Shield, LabelSetup.LabelName);
                MessageDialog popup = new MessageDialog( this, popupText, Translation.Strings.BaseForm_UpdateApp_Update, true, 10, showUpdateIcon:false);
                Window.CenterParentLoc( this, popup );
                DimAll();
                var result = popup.ShowDialog();
                UnDimAll();
                if ( result != DialogResult.Yes )
                    return;

                // The app closes only when LocalSettings.Update reports true. Otherwise it keeps
                // running.
                if (LocalSettings.Update("/checknow", true))
                    CloseUnconditionally();
            }
        }

        /// <summary>
        /// For check for Update Function
        /// </summary>
        /// <param name="updateFound"></param>
        public void UpdateApp(bool updateFound)
        {
            if (!updateFound)
            {
                var popupText = string.Format(Translation.Strings.BaseForm_UpdateApp_PC_Registry_Shield_is_up_to_date, LabelSetup.LabelName);
                var popup = new MessageDialog(this, popupText, Translation.Strings.BaseForm_UpdateApp_Update, false);
                DimAll();
                popup.ShowDialog();
                UnDimAll();

                return;
            }

            var popupText2 = string.Format(Translation.Strings.BaseForm_UpdateApp_Update_found__do_you_want_to_update_PC_Registry_Shield, LabelSetup.LabelName);
            var popup2 = new MessageDialog(this, popupText2, Translation.Strings.BaseForm_UpdateApp_Update, true);
            DimAll();
            var result = popup2.ShowDialog();
            UnDimAll();
            if (result != DialogResult.Yes)
            {
                return;
            }

            if (LocalSettings.Update("/checknow", true))
            {
                CloseUnconditionally();
            }
        }

        private void CheckForUpdatesTick(object sender, EventArgs e)
        {
            // Unlike the manual button, the timer also checks when no scan has been performed yet.
            // It skips only while a scan is in progress or when update checks are disabled.
            if (ScanState == ScanStates.InProgress || !LocalSettings.CheckForUpdate)
            {
                return;
            }

            UpdateAppFromTimer( LocalSettings.UpdateAvailable( true ) );
        }

        private void CheckForceUpdate()
        {
            _ctsForceUpdateCancellationTokenSource = new CancellationTokenSource();

            _ctsForceUpdate = new CancellationToken();
            _ctsForceUpdate = _ctsForceUpdateCancellationTokenSource.Token;

            Task.Factory.StartNew(() =>
            {
                try
                {
                    // These flags are computed off the UI thread. If any call throws, the
                    // exception is swallowed and the flags keep whatever values they had before.
                    _forceUpdate = LabelConfiguration.ForceUpdate && LocalSettings.UpdateAvailable(true);

                    // Whole days from PushUpdateDateTime to today. For example, a date 10 days ago
                    // gives 10, which passes the "> 7" test; 7 days does not.
                    int daysBetween = (int)(DateTime.Now.Date - LocalSettings.PushUpdateDateTime).TotalDays;
                    _pushUpdate = LabelConfiguration.PushUpdate && LocalSettings.UpdateAvailable( true ) && daysBetween > 7;
                }
                catch (Exception)
                {
                }
               
            }, _ctsForceUpdate).ContinueWith(task =>
            {
                try
                {
                    if (InvokeRequired)
                    {
                        // A forced update takes precedence: the method returns before a push
                        // update or the periodic timer is considered.
                        if (_forceUpdate)
                        {
                            ForceUpdate();
                            return;
                        }
                        else if (_pushUpdate)
                        {
                            PushUpdate();
                        }

                        if (LocalSettings.CheckForUpdate && LocalSettings.IsScanPerformed && !_forceUpdate && _autoupdateTimer == null)
                        {
                            // This is a one-shot timer: it fires once after 15000 ms, because the
                            // period is Timeout.Infinite. The null check stops a second timer from
                            // being created.
                            _autoupdateTimer = new System.Threading.Timer(OnTimerCheckForUpdates, DateTime.Now, 15000, Timeout.Infinite);
                        }
                    }
                    else
                    {
                        if (_forceUpdate)
                        {
                            ForceUpdate();
                            return;
                        }
                        else if (_pushUpdate)
                        {
                            PushUpdate();
                        }

                        if (LocalSettings.CheckForUpdate && LocalSettings.IsScanPerformed && !_forceUpdate && _autoupdateTimer == null)
                        {
                            _autoupdateTimer = new System.Threading.Timer(OnTimerCheckForUpdates, DateTime.Now, 15000, Timeout.Infinite);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }, _ctsForceUpdate);
        }

        private void OnCloseClick(object sender, EventArgs e)
        {
            Close();
        }

        private void OnMinimizeClick(object sender, EventArgs e)
        {
            SetWindowMinimized(true, true);
        }

        /// <summary>
        /// Sets the window minimized or restores it back.
        /// </summary>
        public void SetWindowMinimized(bool setToMinimized, bool visibleInTaskbar = false)
        {
            //make trayicon visible so widget can open later, before main window was made visible at least once
            try
            {
                // The tray icon is visible only when minimizing to the tray. Minimizing to the
                // taskbar or restoring hides it.
                if (trayIcon != null && !IsDisposed && trayIcon.Icon != null)
                {
                    trayIcon.Visible = setToMinimized && !visibleInTaskbar;
                }
            }
            catch (Exception x)
            {
                Logger.Write(x.Message, x.StackTrace);
            }

            if (setToMinimized)
            {
                // If we are trying to to set windows to minimized then dispose scan if in progress.
                if (scrStatus._dimscan != null && ScanState == ScanStates.InProgress && scrStatus._dimscan.Visible)
					scrStatus.CloseDimScan();
                HideClicked();
                if (visibleInTaskbar)
                {
                    WindowState = FormWindowState.Minimized;
                }
                else
                {
                    // Hide is posted through BeginInvoke, so it runs after the current message
                    // finishes. The tray icon is then shown again in case the first block did not
                    // set it.
                    BeginInvoke(new MethodInvoker(() =>
                    {
                        Hide();
                        try
                        {
                            if (trayIcon?.Icon != null)
                            {
                                trayIcon.Visible = true;
                            }
                        }
                        catch (Exception x)
                        {
                            Logger.Write(x.Message, x.StackTrace);
                        }
                    }));
                }
                // Opacity is set to 0 on both minimize paths. The restore path brings the window
                // back with FadeIn.
                Opacity = 0;
            }
            else
            {
                BeginInvoke(new MethodInvoker(() =>
                {
                    Show();
                    WindowState = FormWindowState.Normal;
                    Window.BringToFront(this);
                    FadeIn(this, 10);
                }));
            }

            try
            {
                // Header buttons are refreshed only on restore, and only when the app is not being
                // force-closed.
                if(!setToMinimized&&!_forceClose)
                {
                    //Refresh header buttons so their images show up after restoring the main window from minimize/trayIcon click.
                    foreach (var btn in HeaderButtons)
                    {
                        ImageButton btn1 = btn;
                        if (btn1 != null && !btn1.IsDisposed)
                        {
                            if (btn1.InvokeRequired)
                            {
                                btn1.Invoke(new MethodInvoker(() => btn1.Refresh()));
                            }
                            else
                            {
                                btn1.Refresh();
                            }
                        }
                    }
                    //When a scan is in mid-process, minimize the app and restore it.
                    //There is a slim chance that the animated icon might disappear.
                    //Calling scrStatus.ScanGif will fix that cosmetic issue.
                    if (scrStatus._dimscan == null && ScanState == ScanStates.InProgress)
                        scrStatus.ScanGif();
                }
            }
            catch
            {
            }
            // Records whether the tray icon is visible after this call. IsMinimizedToTray reads
            // this back.
            WriteWindowState((trayIcon != null && trayIcon.Visible));
        }

        /// <summary>
        /// Saves the window minimized/restored state.
        /// </summary>
        /// <param name="isInTray">If set to <c>true</c> [is in tray].</param>
        private void WriteWindowState( bool isInTray )
        {
            try
            {
                // Convert.ToString(bool) writes "True" or "False". Convert.ToBoolean in
                // IsMinimizedToTray parses either one.
                File.WriteAllText( WndStateFilePath, Convert.ToString(isInTray) );
            }
            catch (Exception x)
            {
                Logger.Write("Failed to write windows state to file: ", 502, x.Message, x.StackTrace);
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is minimized to tray.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is minimized to tray; otherwise, <c>false</c>.
        /// </value>
        private bool IsMinimizedToTray
        {
            get
            {
                // If no state file exists, the window counts as not in the tray.
                if ( !File.Exists( WndStateFilePath ) )
                    return false;
                var lastWndState = "true";
                try
                {
                    lastWndState = File.ReadAllText( WndStateFilePath );
                }
                catch (Exception)
                {
                    // If the file exists but cannot be read, the tray icon is shown and the window
                    // counts as minimized to the tray. This keeps the app reachable from the tray.
                    trayIcon.Visible = true;
                    return true;
                }
                // Any text other than "True" or "False" makes Convert.ToBoolean throw a
                // FormatException to the caller.
                return Convert.ToBoolean( lastWndState );
            }
        }

        public void Restart(string arg = null)
        {
            Logger.Write("Restart application");

            //if restart too early (after setting settings), write to lock file preventing app start
            var filePath = Path.Combine(Helper.DocumentsFolder, "lock");

            // Tries to delete a leftover lock file up to 20 times, 100 ms apart, so it waits at
            // most about 2 seconds. If the file still cannot be deleted, File.Create below is
            // attempted anyway.
            int trying = 20;
            while (File.Exists(filePath) && trying>0)
            {              
                if(FileOperation.SilentDelete(filePath))
                {
                    break;
                }

                trying--;
                Thread.Sleep(100);
            }

            try
            {
                File.Create(filePath);
            }
            catch (Exception x)
            {
                Logger.Write("MainWindow.Restart(): Failed to create lock file before restart", 542, x.Message, x.StackTrace);
            }
            finally
            {
                Logger.Write("Restart finally Close");
                // The window is closed before the new process starts, and Process.Start below
                // still runs if creating the lock file failed.
                CloseUnconditionally();
            }

            // With no argument, the new instance starts with no command-line arguments.
            // OnResolutionChange passes "res".
            if (arg == null)
            {
                Process.Start(Application.ExecutablePath);
            }
            else
            {
                Process.Start(Application.ExecutablePath, arg);
            }
        }

        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            // Dragging anywhere that uses this handler moves the whole window.
            Window.Move(Handle, e.X, e.Y);
        }

        /// <summary>
        /// Shows the screen specified by index.
        /// </summary>
        /// <param name="screenIndex">Index of the screen.</param>
        private void ShowScreen(int screenIndex)
        {
            ScreenQueue.Add((ScreenControls)screenIndex);

            if (ScreenChanged != null)
            {
                var arg = new ScreenChangeEventArgs(ScreenQueue.Last, ScreenQueue.Current);
                ScreenChanged(this,arg);
            }

            for (int i = 0; i < Screens.Count; i++)
            {
                Screens[i].BringToFront();
                Screens[i].Visible = (screenIndex == i);
                // Header buttons are updated only for indexes below the button count, excluding
                // Helpdesk, Status, Password and Profile2. These screens leave the header selection
                // as it was.
                if (screenIndex < HeaderButtons.Count && screenIndex != (int)ScreenControls.Helpdesk && screenIndex != (int)ScreenControls.Status && screenIndex != (int)ScreenControls.Password && screenIndex != (int)ScreenControls.Profile2)
                {
                    foreach (var button in HeaderButtons)
                    {
                        button.IsPressed = false;
                    }
                    HeaderButtons[screenIndex].IsPressed = true;
                }
            }
        }

        /// <summary>
        /// Shows the screen specified by index.
        /// </summary>
        /// <param name="screen">Screen to show.</param>
        public void ShowScreen(ScreenControls screen)
        {
            CloseTooltipForm();
            // These screens open as a modal overlay dialog instead of a page, and they are not
            // added to ScreenQueue.
            if (screen == ScreenControls.Register ||
                screen == ScreenControls.Conect_with_your_internet ||
                screen == ScreenControls.Purchase ||
                screen == ScreenControls.BeforeClean ||
                screen == ScreenControls.Closing)
            {
                ShowOverlay(screen);
                return;
            }

            foreach (var button in HeaderButtons)
            {
                button.IsPressed = false;
            }

            //set pressed or not for button. Since settings without button
            var p = (int)screen;
            // These screens have no header button of their own, so a related header button is
            // shown as pressed: Profile2 uses 2, CredentialsManager 1, ScreenRecords 3 and
            // FilesManager 4.
            if (screen == ScreenControls.Profile2)
            {
                HeaderButtons[2].IsPressed = true;
            }

            if (screen == ScreenControls.FilesManager)
            {
                HeaderButtons[4].IsPressed = true;
            }

            if (screen == ScreenControls.CredentialsManager)
            {
                HeaderButtons[1].IsPressed = true;
            }

            if (screen == ScreenControls.ScreenRecords)
            {
                HeaderButtons[3].IsPressed = true;
            }
            // Screens without their own header button, and Profile2, are shown directly. Only the
            // others go through OnHeadingClick.
            if (p >= HeaderButtons.Count || screen == ScreenControls.Profile2)
            {
                ShowScreen(p);
                return;
            }

            HeaderButtons[p].IsPressed = true;
            OnHeadingClick(HeaderButtons[p], null);
        }

        public void ShowOverlay(ScreenControls screen)
        {
            // Guarded so that a second overlay is never opened while one is showing.
            if (!Overlay.Visible)
            {
                Overlay.Location = Location;
                Overlay.SetScreen(screen);

                var result = Overlay.ShowDialog();

                switch (result)
                {
                    case DialogResult.Retry:
                        ActionOnExit();
                        break;

                    case DialogResult.No: //I registered, but do not have the registration key
                        SetWindowMinimized(false);
                        // Re-enters ShowOverlay after the dialog has closed, so the Visible guard
                        // lets the register overlay open again.
                        ShowOverlay(ScreenControls.Register);
                        break;
                }
            }
        }

        private void ActionOnExit()
        {
            if (!LocalSettings.ExitOnClose)
            {
                SetWindowMinimized(true);
                ShowBackgroundNotify();
            }
            else
            {
                // After the Closing overlay this runs inside OnMainClosing, where Mono ignores a
                // Close: the forced close follows once the handler has returned.
                BeginInvoke(new Action(CloseUnconditionally));
            }
        }

        public void ShowWizard(Screens.Wizard.Screens wizscreen)
        {
            if (!Wizard.Visible)
            {
                Wizard.Location = Window.CenterParentLoc(this, Wizard);
                Wizard.SetScreen(wizscreen);
                // If there is nothing to install, the wizard returns without showing anything and
                // without dimming.
                if (Wizard.NothingToInstall)
                {
                    //no need to show wizard if boh components already installed,
                    return;
                }

                if (Wizard.Visible == false || !Wizard.NothingToInstall)
                {
                    DimAll();
                    var result = Wizard.ShowDialog();
                    UnDimAll();
                    if (result == DialogResult.Ignore)
                    {
                        // Ignore from the wizard leads to the BeforeClean overlay, and UnDimAll
                        // has already run at that point.
                        ShowOverlay(ScreenControls.BeforeClean);
                    }
                }
                else if (Wizard.Visible && Wizard.NothingToInstall)
                {
                    Wizard.Hide();
                }
            }
        }

        public void SavePasswordToRegistry(string password, string email, string question, string answer)
        {
            try
            {
                // All registry methods here use HKCU\SOFTWARE\<LabelNameNoSpace>Validity. The key
                // is only opened, never created. If it is missing, OpenSubKey returns null, and
                // the write ends in the failure dialog below.
                string reg = "SOFTWARE\\" + LabelSetup.LabelNameNoSpace + "Validity";
                using (var key = Registry.CurrentUser.OpenSubKey(reg, true))
                {
                    var passw = password;
                    var emal = email;
                    var quest = question;
                    var ans = answer;
                    // Empty or whitespace values are stored as they are, unencrypted. A null value
                    // makes SetValue throw, which also ends in the failure dialog.
                    if (!string.IsNullOrWhiteSpace(password))
                    {
                        passw = Crypto.EncryptStringAes(passw);
                    }
                    if (!string.IsNullOrWhiteSpace(email))
                    {
                        emal = Crypto.EncryptStringAes(emal);
                    }
                    if (!string.IsNullOrWhiteSpace(question))
                    {
                        quest = Crypto.EncryptStringAes(quest);
                    }
                    if (!string.IsNullOrWhiteSpace(answer))
                    {
                        ans = Crypto.EncryptStringAes(ans);
                    }
                    // The values are written in order. A failure part-way leaves the earlier
                    // values already written.
                    key.SetValue("Password", passw, RegistryValueKind.String);
                    key.SetValue("Email", emal, RegistryValueKind.String);
                    key.SetValue("Question", quest, RegistryValueKind.String);
                    key.SetValue("Answer", ans, RegistryValueKind.String);
                    key.Close();
                }
            }
            catch (Exception)
            {
                var popup = new MessageDialog(this, string.Format(Translation.Strings.MsgFailedRegistryWrite, LabelSetup.CompanyName), Translation.Strings.CaptionImportantNotice, false);
                popup.ShowDialog();
            }
        }

        public void SavePasswordToRegistry(string password)
        {
            try
            {
                string reg = "SOFTWARE\\" + LabelSetup.LabelNameNoSpace + "Validity";
                using (var key = Registry.CurrentUser.OpenSubKey(reg, true))
                {
                    var passw = password;
                    if (!string.IsNullOrWhiteSpace(password))
                    {
                        passw = Crypto.EncryptStringAes(passw);
                    }
                    key.SetValue("Password", passw, RegistryValueKind.String);
                    key.Close();
                }
            }
            catch (Exception)
            {
                var popup = new MessageDialog(this, string.Format(Translation.Strings.MsgFailedRegistryWrite, LabelSetup.CompanyName), Translation.Strings.CaptionImportantNotice, false); 
                popup.ShowDialog();
            }
        }

        public bool ReadPasswordFromRegistry(out string password, out string email, out string question, out string answer)
        {
            password = null;
            email = null;
            question = null;
            answer = null;
            try
            {
                string reg = "SOFTWARE\\" + LabelSetup.LabelNameNoSpace + "Validity";
                using (var key = Registry.CurrentUser.OpenSubKey(reg))
                {
                    if (key == null)
                    {
                        return false;
                    }

                    //legacy
                    password = !string.IsNullOrWhiteSpace((string) key.GetValue("Password"))
                        ? Crypto.DecryptStringAes((string) key.GetValue("Password"))
                        : (string)key.GetValue("Password");

                    if (!string.IsNullOrWhiteSpace((string)key.GetValue("Email")))
                    {
                        email = Crypto.DecryptStringAes((string)key.GetValue("Email"));
                    }

                    if (!string.IsNullOrWhiteSpace((string)key.GetValue("Question")))
                    {
                        question = Crypto.DecryptStringAes((string)key.GetValue("Question"));
                    }

                    if (!string.IsNullOrWhiteSpace((string)key.GetValue("Answer")))
                    {
                        answer = Crypto.DecryptStringAes((string)key.GetValue("Answer"));
                    }
                    key.Close();
                    // True means the key exists. It does not mean a password is stored.
                    return true; //legacy
                }
            }
            catch (Exception)
            {
                // If decryption or a cast fails, this returns false. Fields decrypted before the
                // failure keep their values.
                var popup = new MessageDialog(this, string.Format(Translation.Strings.MsgFailedRegistryRead, LabelSetup.CompanyName), Translation.Strings.CaptionImportantNotice, false); 
                popup.ShowDialog();                
            }
            return false;
        }

        private bool CreateNewDatabase(string password, string email, string question, string answer)
        {
            // The current database is closed before a new one is created with this password.
            PasswordManager.Close(false, false);
            //Create new database file with empty DataSet in it (no connection is open)
            if (!global::Perpetuum.Manager.DatabaseDriver.CreateDatabase(password))
            {
                var popup = new MessageDialog(this, Translation.Strings.MsgOpenFailed, Translation.Strings.CaptionImportantNotice, false);
                popup.ShowDialog();
                return false;
            }

            //Open and keep the connection
            if (!PasswordManager.Open(password, true))
            {
                var popup = new MessageDialog(this, Translation.Strings.MsgOpenFailed, Translation.Strings.CaptionImportantNotice, false);
                popup.ShowDialog();
                return false;
            }

            //Save password, email etc to registry
            SavePasswordToRegistry(password, email, question, answer);

            // Null fields leave the existing PasswordManager values unchanged.
            if (email != null)
            {
                PasswordManager.RescueEmail = email;
            }
            if (question != null)
            {
                PasswordManager.Question = question;
            }
            if (answer != null)
            {
                PasswordManager.Answer = answer;
            }
            return true;
        }

        public bool CheckMasterPassword()
        {
            var reg = "SOFTWARE\\" + LabelSetup.LabelNameNoSpace + "Validity";
            using (var key = Registry.CurrentUser.OpenSubKey(reg))
            {
                // Only checks that the value exists. It may be blank or fail to decrypt.
                if (key.GetValue("Password") == null)
                {
                    return false;
                }

                return true;
            }
        }

        public static bool DeleteMasterPassword()
        {
            var reg = "SOFTWARE\\" + LabelSetup.LabelNameNoSpace + "Validity";
            using (var key = Registry.CurrentUser.OpenSubKey(reg, true))
            {
                if (key != null && key.GetValue("Password") != null)
                {
                    // Removes only Password. Email, Question and Answer stay in the registry.
                    key.DeleteValue("Password",false);
                    return true;
                }

                return false;
            }
        }

        public bool ShowEntryMasterPassword()
        {
            bool success = true;
            EntryMasterPassword.Location = Window.CenterParentLoc(this, EntryMasterPassword);
            // If the dialog is already visible, it is hidden and shown again. In that case the
            // result is false, whatever the user chooses.
            if (EntryMasterPassword.Visible)
            {
                EntryMasterPassword.Hide();
                success = false;
            }

            DimAll();
            var result = EntryMasterPassword.ShowDialog();

            if (result == DialogResult.Ignore)
            {
                // The BeforeClean overlay opens while the main window is still dimmed. UnDimAll
                // runs only after the overlay closes.
                ShowOverlay(ScreenControls.BeforeClean);
            }

            if (result == DialogResult.Cancel)
            {
                success = false;
            }

            UnDimAll();
            return success;
        }
    }
}
