using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DALLELOR.UI;
using DALLELOR.UI.Screens;
using DALLELOR.Translation;
using Setup;
using Util;
namespace DALLELOR.UI.Screens
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// Runs the scheduled-task and tray commands. While a forced update is pending, every
        /// command is dropped without being logged.
        /// </summary>
        private void ProcessCommand(string command)
        {
            if (_forceUpdate)
            {
                return;
            }


            switch (command)
            {

                // Matches any command that starts with "schedc". Its argument is the text after
                // the first ':'. With no colon, IndexOf returns -1, so Substring(0) yields
                // "schedc" itself. That fails the integer check and the command is logged and
                // ignored.
                case var command_ when command.StartsWith("schedc"):
                    {
                        // If scan is in progress or scan has not been performed at all we cannot start scan by default
                        if ((ScanState == ScanStates.InProgress) || (ScanState == ScanStates.Initial))
                        {
                            Logger.Write("Scheduled task cannot be performed while scan is in progress.");
                            break;
                        }
                        // Polls every 50 ms for up to 30 s, about 600 rounds. DoEvents keeps the
                        // message loop running during the wait. When the timeout ends, the command
                        // goes on even if TrialConfiguration is still null.
                        var watch = DateTime.Now; // wait for configuration until 30 sec. -> timeout
                        while ((TrialConfiguration == null) && TimeoutNotExpired(watch, 30))
                        {
                            Thread.Sleep(50);
                            Application.DoEvents();
                        }
                        var startscan = command.Substring(command.IndexOf(':') + 1);
                        var arg = TypeConversion.IntOrNull(startscan);
                        // Only checks that the argument is an int. ChoseSelection parses it again
                        // as a uint.
                        if (!arg.HasValue)
                        {
                            Logger.Write("Invalid argument", startscan);
                            break;
                        }

                        // Let's bring the window up so the user can see scan progress
                        ChoseSelection(startscan);
                        ShowScreen(ScreenControls.Status);
                        scrStatus?.StartScanWithArg();
                        break;
                    }

                // Restores the minimized and taskbar state saved in the state file, with Items[0]
                // = minimized and Items[1] = show in taskbar. The file is erased only after both
                // values are read and applied, so the saved state is used once. A missing file,
                // too few items or a non-boolean value restores the window and keeps the current
                // taskbar setting.
                case "show":
                    {
                        try
                        {
                            var suitcase = Suitcase.Load(WndStateFilePath3);
                            var minimized = Convert.ToBoolean(suitcase.Items[0]);
                            var showintaskbar = Convert.ToBoolean(suitcase.Items[1]);
                            SetWindowMinimized(minimized, showintaskbar);
                            suitcase.EraseFromDisk();
                        }
                        catch
                        {
                            SetWindowMinimized(false, ShowInTaskbar);
                        }
                        Window.BringToFront(this);
                        break;
                    }

                case "startscan":
                    {
                        SetWindowMinimized(false, true);
                        Window.BringToFront(this);
                        ShowScreen(ScreenControls.Status);
                        scrStatus.StartScanWithArg();
                        break;
                    }

                // Shown only if the scanners found at least one item and the window sits in the
                // tray. OK opens the register overlay. Yes opens Status when registered, otherwise
                // Configuration. Any other result does nothing.
                case "splash":
                    {
                        if (Engine.GetTotalItemCount(Engine.AllScanners) <= 0)
                        {
                            break;
                        }

                        if (IsMinimizedToTray)
                        {
                            _splash.SetConfig(null, LabelConfiguration);

                            var result = _splash.ShowDialog();
                            switch (result)
                            {
                                case DialogResult.OK:
                                    ShowOverlay(ScreenControls.Register);
                                    break;
                                case DialogResult.Yes:
                                    SetWindowMinimized(false, false);
                                    ShowScreen(LocalSettings.Regged ? ScreenControls.Status : ScreenControls.Configuration);
                                    break;
                            }
                        }
                        break;
                    }

                // Shown only to registered users whose licence ends in 0 to 14 days, inclusive. It
                // also needs the popup to be enabled and the window to be in the tray.
                // RenewPopupTime schedules the task for the start of this window.
                case "renew":
                    {
                        if ((LabelConfiguration != null)
                            && LocalSettings.Regged
                            && (LabelConfiguration.WillExpireInDays >= 0)
                            && (LabelConfiguration.WillExpireInDays <= 14)
                            && !LocalSettings.DisableRenewSplashPopup
                            && IsMinimizedToTray)
                        {
                            _renew.SetConfig(ScanReport, LabelConfiguration);

                            switch (_renew.ShowDialog())
                            {
                                case DialogResult.OK:
                                    ShowOverlay(ScreenControls.Register);
                                    break;
                                case DialogResult.Yes:
                                    SetWindowMinimized(false, false);
                                    ShowScreen(ScreenControls.Status);
                                    break;
                            }
                        }
                        break;
                    }

                case "popup":
                    {
                        // Only before any scan has been performed. Registering sets
                        // IsScanPerformed, so registered users never get this popup.
                        if (!LocalSettings.IsScanPerformed && IsMinimizedToTray)
                        {
                            if (_popup.ShowDialog() == DialogResult.OK)
                            {
                                SetWindowMinimized(false, false);
                                ShowScreen(ScreenControls.Status);
                            }
                        }
                        break;
                    }

                case "recentpopup":
                    if ((ScanState != ScanStates.Initial)
                        && (ScanState != ScanStates.InProgress)
                        && (LocalSettings.RecentLoginsPopupEnabled)
                        && (Engine.GetTotalItemCount(Engine.UserPassScanners) > 0))
                    {
                        ShowRecentLoginsPopup();
                    }

                    break;

                // Only sets the flag. OnShown starts showUpTimer when it is set, so it takes
                // effect only if the command arrives before the window is shown.
                case "exportuninstall":
                    _exportLogins = true;
                    break;

                case "contextmenu":
                    if ((CurrentVisibleGuidePanel == GuideVisiblePanel.None)
                    && (ScanState != ScanStates.Initial)
                    && (ScanState != ScanStates.InProgress)
                    )
                    {
                        // The window is dimmed under the prompt only when it is in the tray or in
                        // the taskbar.
                        if (ShowEnterMasterPrompt(LogonOptions.Export, IsMinimizedToTray || ShowInTaskbar))
                        {
                            ShowScreen(ScreenControls.FilesManager);
                            scrFilesManager.StartImportProgress();
                        }
                        else
                        {
                            // When the prompt is declined, queue.txt in Documents is deleted.
                            // Failed deletes retry every 50 ms. The loop has no limit and ends
                            // only once the file no longer exists.
                            var fpath = Path.Combine(Helper.DocumentsFolder, "queue.txt");
                            while (File.Exists(fpath))
                            {
                                if (!FileOperation.SilentDelete(fpath))
                                {
                                    Thread.Sleep(50);  // let the file gain its lock
                                }
                            }
                        }
                    }

                    break;
            }
        }
        
        /// <summary>
        /// Turns a BrowsingDataTypes bitmask into per-browser scan settings. Every setting is
        /// cleared first, so any group whose bit is absent stays off. Each test needs all bits of
        /// that enum value to be set.
        /// </summary>
        public void ChoseSelection(string arg)
        {
            LocalSettings.ScanFirefoxProfiles = false;
            LocalSettings.ScanEdgiumProfiles = false;
            LocalSettings.ScanChromeProfiles = false;
            LocalSettings.ScanIeUserPass = false;
            LocalSettings.ScanEdgiumUserPass = false;
            LocalSettings.ScanChromeUserPass = false;
            LocalSettings.ScanFirefoxUserPass = false;
            LocalSettings.ScanEdgiumCookies = false;
            LocalSettings.ScanIeCookies = false;
            LocalSettings.ScanFirefoxCookies = false;
            LocalSettings.ScanChromeCookies = false;
            LocalSettings.ScanEdgiumHistory = false;
            LocalSettings.ScanFirefox = false;
            LocalSettings.ScanChrome = false;
            LocalSettings.ScanIe = false;
            LocalSettings.LocalDocuments = false;

            // Convert.ToUInt32 throws FormatException on non-numeric text and OverflowException on
            // a negative number. It returns 0 for null. Since the settings are already cleared, a
            // throw or a 0 mask leaves every source off.
            var mask = Convert.ToUInt32(arg);
            if ((mask & (uint)BrowsingDataTypes.Profiles) == (uint)BrowsingDataTypes.Profiles)
            {
                LocalSettings.ScanFirefoxProfiles = true;
                LocalSettings.ScanEdgiumProfiles = true;
                LocalSettings.ScanChromeProfiles = true;
            }

            if ((mask & (uint)BrowsingDataTypes.Logins) == (uint)BrowsingDataTypes.Logins)
            {
                LocalSettings.ScanEdgiumUserPass = true;
                LocalSettings.ScanIeUserPass = true;
                LocalSettings.ScanChromeUserPass = true;
                LocalSettings.ScanFirefoxUserPass = true;
            }

            if ((mask & (uint)BrowsingDataTypes.Cookies) == (uint)BrowsingDataTypes.Cookies)
            {
                LocalSettings.ScanEdgiumCookies = true;
                LocalSettings.ScanIeCookies = true;
                LocalSettings.ScanFirefoxCookies = true;
                LocalSettings.ScanChromeCookies = true;
            }

            // The History bit also switches the general Firefox, Chrome and IE scans, not just
            // history.
            if ((mask & (uint)BrowsingDataTypes.History) == (uint)BrowsingDataTypes.History)
            {
                LocalSettings.ScanEdgiumHistory = true;
                LocalSettings.ScanFirefox = true;
                LocalSettings.ScanChrome = true;
                LocalSettings.ScanIe = true;
            }

            if ((mask & (uint)BrowsingDataTypes.LocalDocumentsScan) == (uint)BrowsingDataTypes.LocalDocumentsScan)
            {
                LocalSettings.LocalDocuments = true;
            }
        }
        
        /// <summary>
        /// Puts a login into its browser's scanner before the screen is shown, so ShowLogin finds
        /// it in the list. The scanner is marked Scanned as well. Browsers other than the four
        /// listed add nothing, but the screen is still shown.
        /// </summary>
        public void ViewUserPasswordScreen(Util.Browser.Login lastLogin)
        {
            lastLogin.Checked = true;

            switch (lastLogin.Browser)
            {

                case Util.Browser.Browsers.Chrome:
                    Engine.ChromeUserPassScanner.Logins.AddUnique(lastLogin);
                    Engine.ChromeUserPassScanner.Scanned = true;
                    break;
                case Util.Browser.Browsers.Firefox:
                    Engine.FirefoxUserPassScanner.Logins.AddUnique(lastLogin);
                    Engine.FirefoxUserPassScanner.Scanned = true;
                    break;
                case Util.Browser.Browsers.Ie:
                    Engine.IeUserPassScanner.Logins.AddUnique(lastLogin);
                    Engine.IeUserPassScanner.Scanned = true;
                    break;
                case Util.Browser.Browsers.Edgium:
                    Engine.EdgiumUserPassScanner.Logins.AddUnique(lastLogin);
                    Engine.EdgiumUserPassScanner.Scanned = true;
                    break;

            }

            SetWindowMinimized(false, WindowState == FormWindowState.Minimized);
            HideClicked();
            ShowScreen(ScreenControls.UserPass);
            scrUserPass.ShowLogin(lastLogin);
        }
        
        public void ViewUserPasswordScreenFromRecentLoginsPopup()
        {
            SetWindowMinimized(false, WindowState == FormWindowState.Minimized);
            HideClicked();
            ShowScreen(ScreenControls.UserPass);
        }

        private void OnRegisterClick(object sender, EventArgs e)
        {
            // Registration is not reachable before the first scan or while a scan runs.
            if ((ScanState == ScanStates.Initial) || (ScanState == ScanStates.InProgress))
            {
                return;
            }

            ShowScreen(ScreenControls.Register);
        }

        /// <summary>
        /// Rebuilds the trial from the current label config and registered key. Monitors stop only
        /// when the trial has expired and the user is not registered; otherwise they start.
        /// </summary>
        public void SetTrialAfterRegister()
        {
            TrialConfiguration = new TrialManager(LabelConfiguration, Helper.RegisteredKey);

            if (IsTrialExpired && (!LocalSettings.Regged))
            {
                StopMonitors();
            }
            else
            {
                StartMonitors();
            }

            // Marshals to the UI thread when needed. If the handle is not created yet,
            // SetTrialText runs on the calling thread.
            if (InvokeRequired && IsHandleCreated && !IsDisposed)
            {
                Invoke(new Action(SetTrialText));
            }
            else
            {
                SetTrialText();
            }
        }

        public void SetRegisteredSkin(bool regged, bool fromMain = false)
        {
            // Any exception, including one from Invoke, is logged and swallowed.
            try
            {
                if (InvokeRequired && IsHandleCreated && !IsDisposed)
                {
                    Invoke(new System.Action<bool, bool>(OnSetRegisteredSkin), new object[] { regged, fromMain });
                }
                else
                {
                    OnSetRegisteredSkin(regged, fromMain);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("MainWindow", 1458, ex.Message, ex.StackTrace);
                return;
            }
        }

        /// <summary>
        /// When unregistered and expired, close-after-clean and global ad blocking are turned off,
        /// and the tracking screen is told. Otherwise the first-run settings update runs once and
        /// FirstRun is then cleared.
        /// </summary>
        private void OnSetRegisteredSkin(bool isRegged, bool fromMain)
        {
            lVersion.Text = VersionString;

            if (!isRegged && IsTrialExpired)
            {
                LocalSettings.CloseAfterClean = false;
                Tracking.TrackingController.GlobalAdBlockEnableDisable(false);
                scrTracking.TrackingControllerSendMessageStateChanged(false);

            }
            else
            {
                if (LocalSettings.FirstRun)
                {
                    UpdateLocalSettingsValuesAfterRegistration();
                    LocalSettings.FirstRun = false;
                }
            }

            SetContextMenu(true);

            toolStripSeparatorUninstallInstructions.Visible = toolStripMenuItemLiceseInformation.Visible = isRegged;
            RegisterInStartup();

            if (isRegged)
            {
                // Marking the scan as performed also disables the "popup" command and the popup3
                // task.
                LocalSettings.IsScanPerformed = true;
            }

            // fromMain skips the hardware button refresh.
            if (!fromMain)
            {
                UpdateHardwareButtons();
            }


            btnRegister.Visible = !isRegged;

            if ((scrSettings != null))
            {
                scrSettings.EnableOptions(isRegged);
            }
        }

        /// <summary>
        /// The config is stored first because CheckForceUpdate and the new TrialManager both read
        /// LabelConfiguration. This handler only ever stops monitors. Global.IsLabelConfigSaved is
        /// set after the scheduled tasks are rebuilt.
        /// </summary>
        private void OnLabelConfigSaved(LabelConfig lConfig)
        {
            LabelConfiguration = lConfig;
            CheckForceUpdate();

            TrialConfiguration = new TrialManager(LabelConfiguration, Helper.RegisteredKey);
            var expiredBefore = IsTrialExpired;
            Tracking.TrackingController.WillExpireInDays = TrialConfiguration.DaysRemaining;

            if (expiredBefore && !LocalSettings.Regged)
            {
                StopMonitors();
            }

            // The fetch starts while the window is being built, and under Mono InvokeRequired is
            // still false while the window is first shown (Invoke then runs on this thread, and a
            // control shown from it is never painted): the text goes to the window's thread once
            // the window has its handle.
            while (!IsHandleCreated && !IsDisposed)
            {
                Thread.Sleep(50);
            }

            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new Action(SetTrialText));
            }
            else
            {
                SetTrialText();
            }

            UpdateScheduledTasks();
            Global.IsLabelConfigSaved = true;
            RegisterInStartup();
            UpdateScreens();
        }

        /// <summary>
        /// Days remaining map to messages: 0 with a non-zero TrialDays gives "today", 1 gives the
        /// singular text, and above 1 the plural. 0 with TrialDays 0, or a negative count, leaves
        /// the message empty, yet the label is still made visible.
        /// </summary>
        private void SetTrialText()
        {
            if (Helper.IsRegistered || LocalSettings.Regged)
            {
                lMessage.Visible = false;
                return;
            }

            String message = String.Empty;

            if (!IsTrialExpired)
            {
                if ((TrialConfiguration.DaysRemaining == 0) && (TrialConfiguration.TrialDays != 0))
                {
                    message = Strings.YourTrialWillExpireTODAY;
                }
                else
                {
                    if (TrialConfiguration.DaysRemaining == 1)
                    {
                        message = string.Format(Strings.YourTrialWillExpire, TrialConfiguration.DaysRemaining);
                    }
                    else
                    {
                        if (TrialConfiguration.DaysRemaining > 1)
                        {
                            message = string.Format(Strings.YourTrialWillExpireDays, TrialConfiguration.DaysRemaining);
                        }
                    }
                }
            }
            else
            {
                message = Strings.YourTrialExpired;
            }

            lMessage.Text = message;
            lMessage.Visible = true;
        }

        /// <summary>
        /// Each screen may not be created yet, hence the null checks. Failures are logged, not
        /// rethrown.
        /// </summary>
        public void UpdateScreens()
        {
            try
            {
                if (InvokeRequired && IsHandleCreated && !IsDisposed)
                {
                    Invoke(new Action(() =>
                    {
                        if ((scrUserPass != null))
                        { scrUserPass.UpdateGui(); }
                        if (scrLocalDocuments != null)
                        { scrLocalDocuments.UpdateGui(); }
                        if (scrSettings != null)
                        { scrSettings.UpdateGui(); }
                        if (scrFilesManager != null)
                        { scrFilesManager.UpdateGui(); }
                    }));
                }
                else
                {
                    if ((scrUserPass != null))
                    { scrUserPass.UpdateGui(); }
                    if (scrLocalDocuments != null)
                    { scrLocalDocuments.UpdateGui(); }
                    if (scrSettings != null)
                    { scrSettings.UpdateGui(); }
                    if (scrFilesManager != null)
                    { scrFilesManager.UpdateGui(); }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("MainWindow", 1546, ex.Message, ex.StackTrace);
             
            }
        }

        /// <summary>
        /// scrUserPass is not null-checked; a missing screen throws and is only logged.
        /// </summary>
        public void UpdateScreenUSerPass()
        {


            try
            {
                if (InvokeRequired && IsHandleCreated && !IsDisposed)
                {
                    Invoke(new Action(() =>
                    {
                        scrUserPass.UpdateGui();
                    }
                    ));
                }
                else
                {
                    scrUserPass.UpdateGui();
                }


            }
            catch (Exception ex)
            {
                Logger.Write("MainWindow: UpdateScreenUserPass",1841, ex.Message, ex.StackTrace);

            }

        }
        /// <summary>
        /// The lock keeps concurrent callers from interleaving task creation. All popup times
        /// derive from Splashpopuptime T: splash at T, renew at T+5 min (then shifted), recent
        /// logins at T+15 min. For example, T = 10:00 gives 10:05 and 10:15.
        /// </summary>
        public void UpdateScheduledTasks()
        {
            lock (LockScheduledTasks)
            {
                // With no label config, the splash and recent-logins tasks are created disabled at
                // DateTime.MinValue. The renew task's enabled flag does not depend on the config.
                var brSplashPopupEnabled = (LabelConfiguration != null) &&
                    (LabelConfiguration.ShowSplash && !LocalSettings.DisableScanNotificationPopup);

                Setup.ScheduledTasks.RunSkipUac(LocalSettings.DisableUacPreApproval);
                var brSplashPopupTime = LabelConfiguration?.Splashpopuptime ?? DateTime.MinValue;
                // The ?. covers the whole chain, so a null config yields MinValue rather than
                // MinValue plus 5 minutes.
                var renewPopUpTime = LabelConfiguration?.Splashpopuptime.AddMinutes(5) ?? DateTime.MinValue;
                var recentLoginsPopupTime = LabelConfiguration?.Splashpopuptime.AddMinutes(15) ?? DateTime.MinValue;

                renewPopUpTime = RenewPopupTime(renewPopUpTime);

                Setup.ScheduledTasks.CreatePopupTask(brSplashPopupTime, "splash", brSplashPopupEnabled);


                Setup.ScheduledTasks.CreatePopup3Task(!LocalSettings.IsScanPerformed && !LocalSettings.DisableScanNotificationPopup);


         
                Setup.ScheduledTasks.CreatePopupTaskRenew(renewPopUpTime, "renew", LocalSettings.Regged && !LocalSettings.DisableRenewSplashPopup);


                // Recent-logins reminders also need the splash popup to be enabled.
                Setup.ScheduledTasks.CreateRecentLoginsTask(recentLoginsPopupTime,
                    brSplashPopupEnabled && LocalSettings.RecentLoginsPopupEnabled);

                if (LabelConfiguration?.ForcePopupTime != null)
                {
                    // A push popup is scheduled only if its year is after 2000 and the guid, image
                    // and link are all non-empty. Otherwise none is created here.
                    if (LabelConfiguration.ForcePopupTime.Value.Year > 2000 && (!string.IsNullOrEmpty(LabelConfiguration.ForcePopupGuid)) && (!string.IsNullOrEmpty(LabelConfiguration.ForcePopupImage)) && (!string.IsNullOrEmpty(LabelConfiguration.ForcePopupLink)))
                    {
                        Setup.ScheduledTasks.CreatePushPopupTask(LabelConfiguration.ForcePopupTime.Value, LabelConfiguration.ForcePopupGuid, LabelConfiguration.ForcePopupImage, LabelConfiguration.ForcePopupLink);
                    }
                }

            }
        }

        /// <summary>
        /// Shifts the renew time so it lands 14 days before expiry. With 20 days left, it moves 6
        /// days later, to T+5 min+6 d. With 14 or fewer days, the time is unchanged. If the
        /// addition overflows DateTime, the exception is logged and the unshifted time is returned.
        /// </summary>
        private System.DateTime RenewPopupTime(System.DateTime renewPopupTime)
        {
            try
            {
                if (LabelConfiguration != null)
                {
                    int expDays = LabelConfiguration.WillExpireInDays;
                    if (expDays >= 14)
                    {
                        int leftDays = expDays - 14;
                        renewPopupTime = renewPopupTime + System.TimeSpan.FromDays(leftDays);
                    }
                }
             }
            catch (Exception ex)
            {
                Logger.Write("MainWindow.RenewPopupTime():", 3595 , ex.Message, ex.StackTrace);
            }

            return renewPopupTime;
        }

        private void OnHelpClick(object sender, EventArgs e)
        {
            if (contextMenuHelp != null)
            {
                contextMenuHelp.Show();
                contextMenuHelp.Location = new Point(Cursor.Position.X, Cursor.Position.Y);
            }
        }

        private void OnPhoneSupportClick(object sender, EventArgs e)
        {
            // Assumes LabelConfiguration is set.
            Reviver.OpenReviverUrl(ReviverType.Support, LabelConfiguration.Support,false);
        }

        public void OnLogoClick(object sender, EventArgs e)
        {

        }

        private void StopMonitors()
        {
            if (PasswordMonitor != null)
            {
                PasswordMonitor.Stop();
            }
        }

        private void StartMonitors()
        {
            if (PasswordMonitor != null)
            {
                PasswordMonitor.Start();
            }
        }

        protected override void OnShown(EventArgs e)
        {
            try
            {
                // Not brought to front when started for a decrypt or decrypt-uninstall run.
                if ((!_decryptuninstall) && (!_decrypt))
                {
                    if (this.InvokeRequired)
                    {
                        Invoke(new System.Action(() =>
                        {
                            Window.BringToFront(this);

                        }));

                    }
                    else
                    {
                        Window.BringToFront(this);
                    }

                }

                // The splash is closed before the fade-in starts.
                SplashScreen.CloseSplashScreen();

                FadeIn(this, 10);
                try
                {
                    // Any one of the four startup flags starts showUpTimer, and it is started only
                    // once.
                    if (_startScan && showUpTimer != null)
                    {
                        showUpTimer.Start();
                    }
                    else if (_exportLogins && showUpTimer != null)
                    {
                        showUpTimer.Start();
                    }
                    else if (_decrypt && showUpTimer != null)
                    {
                        showUpTimer.Start();
                    }
                    else if (_decryptuninstall && showUpTimer != null)
                    {
                        showUpTimer.Start();
                    }
                }
                catch (Exception)
                {

                }

                Logger.Write("OnShown");
                // base.OnShown raises Shown. An exception earlier in the block skips it, so Shown
                // subscribers are not called.
                base.OnShown(e);
            }
            catch (Exception ex)
            {
                Logger.Write("MainWindow.OnShown():", 1703 , ex.Message, ex.StackTrace);
            }

        }

        /// <summary>
        /// async void: the caller returns at once. Each step adds 0.1 opacity, so from 0 about 10
        /// steps, roughly 100 ms at interval 10. Any exception ends the loop, and opacity is then
        /// forced to 1.
        /// </summary>
        private async void FadeIn(Form form, int interval = 80)
        {
            while (form.Opacity < 1.0)
            {
                try
                {
                    await Task.Delay(interval);
                    if (this.IsHandleCreated && !this.IsDisposed)
                    {
                        Invoke(new Action(() =>
                        {
                            form.Opacity += 0.1;
                        }
                    ));
                    }
                    else
                    {
                        form.Opacity += 0.1;
                    }

                }
                catch (Exception)
                {

                    break;
                }

            }

            form.Opacity = 1;
        }

        /// <summary>
        /// Steps of 0.05: 20 steps from 1, about 1.6 s at the default 80 ms.
        /// </summary>
        private async void FadeOut(Form form, int interval = 80)
        {
            while (form.Opacity > 0)
            {
                await Task.Delay(interval);
                form.Opacity -= 0.05;
            }

            form.Opacity = 0;
        }

        /// <summary>
        /// Async completion callback. AsyncState must be the Operation that was invoked, since
        /// EndInvoke is called on it. Setting DialogResult on the progress dialog closes it if it
        /// was shown with ShowDialog. If the handle is gone, no message is shown and nothing is
        /// re-enabled.
        /// </summary>
        private void OnSessionSaved(IAsyncResult ar)
        {
            var res = ((Operation)ar.AsyncState).EndInvoke(ar);
            var message = res ? Strings.MsgSessionSaved : Strings.MsgSessionSavedWithErrors;
            if (IsHandleCreated && !IsDisposed)
            {
                Invoke(new Action(() =>
                {
                    _msgDlg.DialogResult = DialogResult.Abort;
                    if (IsMinimizedToTray)
                    {
                        trayIcon.BalloonTipText = message;
                        trayIcon.ShowBalloonTip(2);
                    }
                    else
                    {
                        var md = new MessageDialog(this, message, "");
                        DimAll();
                        md.ShowDialog();
                        UnDimAll();
                    }

                    SetContextMenu(true);
                    trayIcon.MouseDoubleClick += OnTrayIconDoubleClick;
                    cmiOpen.Enabled = true;
                }));
            }
        }

        private void OnSessionRestored(IAsyncResult ar)
        {
            var res = ((Operation)ar.AsyncState).EndInvoke(ar);
            var message = res ? Strings.MsgSessionRestored : Strings.MsgSessionRestoredWithErrors;

            // Unregistered users get no result message. This path returns early, so browsers are
            // not restarted and monitors are not started.
            if (!LocalSettings.Regged)
            {
                if (IsHandleCreated && !IsDisposed)
                {
                    Invoke(new Action(() =>
                    {
                        SetContextMenu(true);
                    }));
                    return;
                }
                else
                {
                    if (IsHandleCreated && !IsDisposed)
                    {
                        trayIcon.MouseDoubleClick += OnTrayIconDoubleClick;
                        cmiOpen.Enabled = true;
                    }
                }

            }

            if (IsHandleCreated && !IsDisposed)
            {
                Invoke(new Action(() =>
                {
                    if (LocalSettings.Regged)
                    {
                        _msgDlg.DialogResult = DialogResult.Abort;
                        if (IsMinimizedToTray)
                        {
                            trayIcon.BalloonTipText = message;
                            trayIcon.ShowBalloonTip(2);
                        }
                        else
                        {
                            var md = new MessageDialog(this, message, "");
                            DimAll();
                            md.ShowDialog();
                            UnDimAll();
                        }
                    }

                    SetContextMenu(true);

                    // Browsers closed for the restore are started again.
                    if (_chromeClosed)
                    {
                        Helper.StartChrome();
                    }

                    if (_firefoxClosed)
                    {
                        MainWindow.StartFirefox();
                    }

                    if (_ieClosed)
                    {
                        MainWindow.StartInternetExplorer();
                    }

                    if (_edgeClosed)
                    {
                        Helper.StartEdgium();
                    }
                }
                ));
            }
            trayIcon.MouseDoubleClick += OnTrayIconDoubleClick;
            Invoke(new Action(() =>
            {
                cmiOpen.Enabled = true;
            }));
            StartMonitors();
        }

        /// <summary>
        /// Launch failures are logged and never thrown.
        /// </summary>
        private static void StartEdge()
        {
            try
            {
                Process.Start("explorer.exe", "microsoft-edge:");
            }
            catch (Exception ex)
            {
                Logger.Write("", 1914 , ex.Message, ex.StackTrace);
                return;
            }
        }

        private static void StartInternetExplorer()
        {
            try
            {
                Process.Start("iexplore.exe");
            }
            catch (Exception ex)
            {
                Logger.Write("", 1904 , ex.Message, ex.StackTrace);
                return;
            }
        }

        private static void StartFirefox()
        {
            try
            {
                Process.Start(Helper.GetFirefoxPath().Item1);
            }
            catch (Exception ex)
            {
                Logger.Write("", 1894 , ex.Message, ex.StackTrace);
                return;
            }
        }

        public void SetTrackingUiControls(bool state, bool enable)
        {
            scrStatus.SetTrackingButton(state, enable);
        }

        public void OnStartScanClick(object sender, EventArgs e)
        {
            // An open overlay is closed first so the status screen is visible.
            if ((Overlay != null) && Overlay.Visible)
            {
                Overlay.OnCloseClick(null,null);
            }
            SetWindowMinimized(false,false);
            WindowState = FormWindowState.Normal;
            ShowScreen(ScreenControls.Status);
            StartScan();
        }

        /// <summary>
        /// Only existing devices are touched; controls for a missing camera or microphone keep
        /// their state.
        /// </summary>
        private void SetContextMenu(bool enable)
        {
            if (SettingsDevice.CameraExists)
            {
                if (cmiSwitchCamera != null)
                {
                    cmiSwitchCamera.Enabled = enable;
                }
                scrStatus.btnWebCam.Enabled = enable;
            }

            if (SettingsDevice.MicrophoneExists)
            {
                if (cmiSwitchMicrophone != null)
                {
                    cmiSwitchMicrophone.Enabled = enable;
                }
                scrStatus.btnMicrophone.Enabled = enable;
            }
        }

        private void SetMicrophone(bool isBlocked, bool exists)
        {
            cmiSwitchMicrophone.Enabled = exists;

            // Blocked shows the OFF label.
            if (isBlocked)
            {
                cmiSwitchMicrophone.Text = Strings.MainWindow_SetWebCam_Switch + " " + Strings.ScreenStatus_ScreenStatus_Microphone + " " + Strings.MainWindow_SetWebCam_OFF;
            }
            else
            {
                cmiSwitchMicrophone.Text = Strings.MainWindow_SetWebCam_Switch + " " + Strings.ScreenStatus_ScreenStatus_Microphone + " " + Strings.MainWindow_SetWebCam_ON;
            }

            scrStatus.SetMicrophoneButton(isBlocked, exists);
        }

        private void SetWebCam(bool isReleased, bool exists)
        {
            // Does nothing until both the menu item and the status screen exist.
            if (cmiSwitchCamera == null || scrStatus == null)
            {
                return;
            }
            cmiSwitchCamera.Enabled = exists;

            if (!isReleased)
            {
                cmiSwitchCamera.Text = Strings.MainWindow_SetWebCam_Switch + " " + Strings.ScreenStatus_ScreenStatus_Webcam + " " + Strings.MainWindow_SetWebCam_OFF;
            }
            else
            {
                cmiSwitchCamera.Text = Strings.MainWindow_SetWebCam_Switch + " " + Strings.ScreenStatus_ScreenStatus_Webcam + " " + Strings.MainWindow_SetWebCam_ON;
            }

            scrStatus.SetWebCamButton(isReleased, exists);
        }

        /// <summary>
        /// _cameraStarted blocks re-entry until the continuation clears it, about 3 s after the
        /// switch. With changeState false, the stored state is applied again without toggling.
        /// </summary>
        internal void OnSwitchWebcamClick(bool changeState)
        {
            if (_cameraStarted)
            {
                return;
            }

            if (scrStatus == null)
            {
                return;
            }

            _webcamInstances = Camera.DeviceHelper.ListCameras();

            // A null camera list keeps the previous CameraExists value.
            if (_webcamInstances != null)
            {
                SettingsDevice.CameraExists = _webcamInstances.Count > 0;
            }

            if (!SettingsDevice.CameraExists)
            {
                SetWebCam(LocalSettings.WebCamReleased, SettingsDevice.CameraExists);
                return;
            }
            // Hardware notifications are detached during the switch and re-attached afterwards.
            if (_webCam != null)
                _webCam.CutLooseHardwareNotifications(Handle);
            _cameraStarted = true;
            try
            {
                if (changeState)
                {
                    Cursor = Cursors.WaitCursor;
                }

                // Disable contextmenu and change cursor
                cmiSwitchCamera.Enabled = false;
                scrStatus.btnWebCam.Enabled = false;
                SetContextMenuFromCamera(false);

                trayIcon.MouseDoubleClick -= OnTrayIconDoubleClick;

                // The target state is toggled on a user switch; otherwise it is the stored state.
                var success = SetCameraState(changeState ? !LocalSettings.WebCamReleased : LocalSettings.WebCamReleased, out bool stateChanged);

                if (success && changeState)
                {
                    LocalSettings.RestartedForCameraDisable = false;
                    LocalSettings.WebCamReleased = !LocalSettings.WebCamReleased;
                    scrStatus.btnWebCam.State = !scrStatus.btnWebCam.State;

                    if (trayIcon != null && !IsDisposed && trayIcon.Visible && _notificationTray != null)
                    {
                        _notificationTray = new NotifyBaloon(trayIcon);
                        _notificationTray.ShowNotify(LocalSettings.WebCamReleased ? Strings.MainWindow_OnSwitchWebcamClick_YourWebcamIsNowUnblocked : Strings.MainWindow_OnSwitchWebcamClick_YourWebcamIsNowBlocked);
                    }
                    else
                    {
                        _notificationDesktop.DisposeIcon();

                        _notificationDesktop = new NotifyBaloon(null);
                        _notificationDesktop.ShowNotify(LocalSettings.WebCamReleased ? Strings.MainWindow_OnSwitchWebcamClick_YourWebcamIsNowUnblocked : Strings.MainWindow_OnSwitchWebcamClick_YourWebcamIsNowBlocked);
                    }
                }
                else if (stateChanged)
                {
                    LocalSettings.RestartedForCameraDisable = false;
                    LocalSettings.WebCamReleased = LocalSettings.StateBeforeRestart;
                    scrStatus.btnWebCam.State = LocalSettings.StateBeforeRestart;
                }
            }
            finally
            {
                SetContextMenuFromCamera(true);
                // Camera controls end up enabled only for registered users with a camera present.
                cmiSwitchCamera.Enabled = LocalSettings.Regged && SettingsDevice.CameraExists;
                scrStatus.btnWebCam.Enabled = LocalSettings.Regged && SettingsDevice.CameraExists;
                SetWebCam(LocalSettings.WebCamReleased, SettingsDevice.CameraExists);

                trayIcon.MouseDoubleClick += OnTrayIconDoubleClick;
                Task.Factory.StartNew(() =>
                {
                    try
                    {
                        // Notifications are hooked again only after 3 s. The cursor and guard are
                        // reset only after that.
                        Thread.Sleep(3000);
                        if (InvokeRequired)
                        {
                            Invoke(new System.Action(() =>
                            {
                                if (_webCam != null && Handle != IntPtr.Zero)
                                {
                                    _webCam.HookHardwareNotifications(Handle);
                                }

                            }));

                        }
                        else
                        {
                            if (_webCam != null && Handle != IntPtr.Zero)
                            {
                                _webCam.HookHardwareNotifications(Handle);
                            }
                        }
                    }
                    catch (Exception)
                    {

                        return;
                    }
                }, _ct).ContinueWith(task =>
                {
                    try
                    {
                        if (InvokeRequired)
                        {
                            Invoke(new System.Action(() =>
                            {
                                _cameraStarted = false;
                                Cursor = Cursors.Default;
                            }));
                        }
                        else
                        {
                            _cameraStarted = false;
                            Cursor = Cursors.Default;
                        }
                    }
                    catch (Exception)
                    {

                    }
                }, _ct);
            }
        }

        /// <summary>
        /// During a camera switch, the microphone and start-scan menu items are disabled as well.
        /// </summary>
        private void SetContextMenuFromCamera(bool enable)
        {
            if (SettingsDevice.MicrophoneExists && cmiSwitchMicrophone != null)
            {
                cmiSwitchMicrophone.Enabled = enable;
            }
            if (cmiStartScan != null)
            {
                cmiStartScan.Enabled = enable;
            }
        }
    }
}
