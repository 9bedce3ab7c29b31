using DALLELOR.UI.Popups;
using Microsoft.Win32;
using Perpetuum;
using Setup;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Management;
using System.Security;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Threading;
using Util;
using Util.Browser;
using Util.Quarantine;
using static Perpetuum.PrivacyEngine;

namespace DALLELOR.UI.Screens
{
    /// <summary>
    /// The main window of the application.
    /// </summary>
    public partial class MainWindow : Form
    {
        /// <summary>
        /// Show the user the custom logon prompt if the user has it enabled in preferences.
        /// </summary>
        public bool ShowEnterMasterPrompt(LogonOptions logonOptions, bool showDim = true)
        {
            // Preferences switch the prompt off, so the vault opens straight from the Windows
            // account without asking. BlankPassword needs no open call. Both cases report success.
            WindowsLogonUser user;

            if (!LocalSettings.VaultAskPassword)
            {
                // No password
                switch (logonOptions)
                {
                    case LogonOptions.credentials:
                    case LogonOptions.WindowsUsername:
                        //  Open the Data Base using the user name and password
                        user = new WindowsLogonUser();
                        PasswordManager.Open(user.SharedSecret, true);
                        break;
                    case LogonOptions.BlankPassword:
                        break;
                }

                // Return
                return true;
            }

            // We need to give the user a password prompt
            if (showDim)
            {
                // The dim overlay covers this window while the system credential dialog is up. It
                // is removed below whatever the prompt returns.
                DimAll();
            }

            user = new WindowsLogonUser();

            bool rc = user.CredUIPromptForWindowsCredentials(this, user.GetUserName(), LabelSetup.LabelName,
                Translation.Strings.PleaseEnterYourWindowsLoginPasswordToEnterTheVault);

            if (rc)
            {
                switch (logonOptions)
                {
                    case LogonOptions.credentials:
                    case LogonOptions.WindowsUsername:
                        //  Open the Data Base using the user name and password
                        PasswordManager.Open(user.SharedSecret, true);
                        break;
                    case LogonOptions.BlankPassword:
                        break;
                }
            }

            // With access option 1, a successful logon stops future prompts and a failed or
            // cancelled one keeps them on.
            if (LocalSettings.VaultPasswordAccessOptions == 1)
            {
                LocalSettings.VaultAskPassword = !rc;
            }

            if (showDim)
            {
                UnDimAll();
            }

            // Return
            return rc;
        }

        /// <summary>
        /// Show the Add Category popup
        /// </summary>
        /// <returns>True if we stays on the same place, false in case of navigations from Options</returns>
        public bool FilesCategoryEditPrompt()
        {
            // WinForms throws if ShowDialog is called on a form that is already visible, so an
            // open popup is hidden first. That case also counts as a navigation away.
            var stay = true;
            FilesCategory.Location = Window.CenterParentLoc(this, FilesCategory);
            if (FilesCategory.Visible)
            {
                FilesCategory.Hide();
                stay = false;
            }
            DimAll();
            DialogResult result = FilesCategory.ShowDialog();
            // Check the navigation Options
            if (result == DialogResult.Ignore)
            {
                ShowOverlay(ScreenControls.BeforeClean);
            }
            if (result == DialogResult.Cancel)
            {
                stay = false;
            }
            // Reset
            UnDimAll();

            // return
            return stay;
        }

        /// <summary>
        /// Show the Change Category popup
        /// </summary>
        /// <param name="selected">The category chosen in the popup.</param>
        /// <param name="deleteCategory">Whether the popup is used to delete a category.</param>
        /// <returns>True if we stays on the same place, otherwise false.</returns>
        public bool FilesCategoryChangePrompt(out QuarantineCategory selected, bool deleteCategory = false)
        {
            var stay = true;
            // The popup is centred on this window each time, because the main window may have
            // moved since the last call.
            FilesCategoryChange.Location = Window.CenterParentLoc(this, FilesCategoryChange);
            if (FilesCategoryChange.Visible)
            {
                FilesCategoryChange.Hide();
                stay = false;
            }
            FilesCategoryChange.DeleteCategoryBehavior(deleteCategory);
            DimAll();
            DialogResult result = FilesCategoryChange.ShowDialog();
            // This is read whatever the dialog result is, so callers should check the return value
            // before using it.
            selected = FilesCategoryChange.SelectedCategory;
            // Check the navigation Options
            if (result == DialogResult.Ignore)
            {
                ShowOverlay(ScreenControls.BeforeClean);
            }
            if (result == DialogResult.Cancel)
            {
                stay = false;
            }
            // Reset
            UnDimAll();

            // return
            return stay;
        }

        /// <summary>
        /// Selects the clicked tab, setting the border, unselecting the rest, and creating the Screen.
        /// </summary>
        private void OnHeadingClick(object sender, EventArgs e)
        {
            CloseTooltipForm();

            // Don't proceed if pressing in current or restricted screens
            if (ScreenQueue.Current != ScreenControls.None && ScreenQueue.Current != ScreenControls.Tracking &&
                ScreenQueue.Current != ScreenControls.Profile2 &&
                (int)ScreenQueue.Current < HeaderButtons.Count &&
                sender == HeaderButtons[(int)ScreenQueue.Current])
                return;

            if (sender == btnTrackingBlocker)
            {
                // No navigation is allowed before a scan has finished or while one runs. The
                // button is released again so it does not stay drawn as pressed.
                if (ScanState == ScanStates.None || ScanState == ScanStates.InProgress)
                {
                    HeaderButtons[5].IsPressed = false;
                    HeaderButtons[5].Invalidate();
                    return;
                }

                // Unregistered users get the purchase overlay instead of the tracking screen.
                if (!LocalSettings.Regged)
                {
                    ShowOverlay(ScreenControls.BeforeClean);
                    HeaderButtons[5].IsPressed = false;
                    HeaderButtons[5].Invalidate();
                    return;
                }

                if (ScreenQueue.Current == ScreenControls.Tracking)
                    return;

                ShowTrackingScreen();
            }

            // The pwned search button is taken to be the last header button.
            if (sender == btnPwnedSearch)
            {
                if (ScanState == ScanStates.None || ScanState == ScanStates.InProgress)
                {
                     HeaderButtons[HeaderButtons.Count - 1].IsPressed = false;
                     HeaderButtons[HeaderButtons.Count - 1].Invalidate();
                     return;
                }
                
                ShowScreen(ScreenControls.PwnedSearch);
                HeaderButtons[HeaderButtons.Count - 1].IsPressed = true;
                HeaderButtons[HeaderButtons.Count - 1].Invalidate();

                return;

            }

            // Header button positions match screen values, so the clicked button's index is passed
            // straight to ShowScreen. Every other button is released.
            for (int i = 0; i < HeaderButtons.Count; i++)
            {
                if (sender != HeaderButtons[i])
                {
                    HeaderButtons[i].IsPressed = false;
                    HeaderButtons[i].Invalidate();
                    continue;
                }

                if (sender == HeaderButtons[i])
                {
                    if (ScanState == ScanStates.None || ScanState == ScanStates.InProgress)
                    {
                        HeaderButtons[i].IsPressed = false;
                        HeaderButtons[i].Invalidate();
                        return;
                    }
                }
                ShowScreen(i);
            }
        }

        private void ShowTrackingScreen()
        {
            ScreenQueue.Add(ScreenControls.Tracking);
            // The last queued screen is used as a header index only after the bounds check below.
            int index = (int)ScreenQueue.Last;
            if (index >= 0 && index < HeaderButtons.Count)
            {
                HeaderButtons[index].IsPressed = false;
            }

            // The wizard is shown once and the flag cleared, so later visits open the tracking
            // screen directly.
            if (LocalSettings.RunWizard && scrTracking != null)
            {
                if (ScanState != ScanStates.InProgress || ScanState != ScanStates.None)
                {
                    ShowWizard(Wizard.Screens.Chrome);
                    LocalSettings.RunWizard = false;
                    return;
                }
            }

            if (!LocalSettings.Regged && IsTrialExpired)
            {
                ShowOverlay(ScreenControls.BeforeClean);
            }
            
            btnTrackingBlocker.IsPressed = false; 
                
            if (index < HeaderButtons.Count && index != 5)
                HeaderButtons[index].IsPressed = true;

            ScreenQueue.Add((ScreenControls)index);
        }

        /// <summary>
        /// Dims all.
        /// </summary>
        public void DimAll()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() =>
                {
                    // The overlay is made lazily and made again after Close has disposed it. Owner
                    // keeps it above this window, and its size comes from the window when it is
                    // created.
                    if (_dim == null || _dim.IsDisposed)
                    {
                        _dim = new Form
                        {
                            StartPosition = FormStartPosition.Manual,
                            Size = Size,
                            BackColor = Skin.DimForm.DimColor,
                            ShowIcon = false,
                            ShowInTaskbar = false,
                            AutoScaleMode = AutoScaleMode.Font,
                            FormBorderStyle = FormBorderStyle.None,
                            Owner = this,
                            Opacity = .6
                        };
                    }

                    // The location is copied on every show, so the overlay follows the window
                    // after a move.
                    _dim.Location = Location;
                    _dim.Show();
                }));

                return;
            }

            if (_dim == null || _dim.IsDisposed)
            {
                _dim = new Form
                {
                    StartPosition = FormStartPosition.Manual,
                    Size = Size,
                    BackColor = Skin.DimForm.DimColor,
                    ShowIcon = false,
                    ShowInTaskbar = false,
                    AutoScaleMode = AutoScaleMode.Font,
                    FormBorderStyle = FormBorderStyle.None,
                    Owner = this,
                    Opacity = .6
                };
            }

            _dim.Location = Location;
            _dim.Show();
        }

        /// <summary>
        /// Uns dim all.
        /// </summary>
        public void UnDimAll()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() =>
                {
                    // A null overlay means nothing is dimmed, so unbalanced calls are harmless.
                    // The field is cleared so the next DimAll makes a new form.
                    if (_dim == null) return;

                    _dim.Close();
                    _dim = null;
                    Window.BringToFront(this);
                }));

                return;
            }

            if (_dim == null) return;
            _dim.Close();
            _dim = null;
            Window.BringToFront(this);
        }

        /// <summary>
        /// Called when [settings click].
        /// </summary>
        public void OnSettingsClick(object sender, EventArgs e)
        {
            if (ScanState == ScanStates.None || ScanState == ScanStates.InProgress)
                return;

            // The window is restored from minimized or tray state before the settings screen is
            // shown.
            SetWindowMinimized(false, true);

            WindowState = FormWindowState.Normal;

            foreach (ImageButton ib in HeaderButtons)
            {
                ib.IsPressed = false;
            }
            scrSettings.ShowGeneral();
            ShowScreen(ScreenControls.Settings);

            BringToFront();
        }

        /// <summary>
        /// Called when [scheduled tasks click].
        /// </summary>
        public void OnScheduledTasksClick()
        {
            if (ScanState == ScanStates.None || ScanState == ScanStates.InProgress)
                return;

            scrSettings.rbScheduler.Checked = true;
            scrSettings.OpenScheduler();
            ShowScreen(ScreenControls.Settings);

            BringToFront();
        }

        /// <summary>
        /// Registers the app to run on startup.
        /// </summary>
        public static void RegisterInStartup()
        {
            try
            {
                // The per-user Run key is used, so no elevation is needed. A missing key leaves
                // startup registration unchanged.
                using (RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(
                "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true))
                {
                    if (key != null)
                    {
                        if (!LocalSettings.LaunchAtStartup)
                        {
                            // DeleteValue throws when the value is absent, so it is checked first.
                            if (key.GetValue(LabelSetup.LabelNameNoSpace) != null)
                                key.DeleteValue(LabelSetup.LabelNameNoSpace);
                        }
                        else
                        {
                            // Allways register, just in case
                            key.SetValue(LabelSetup.LabelNameNoSpace, string.Format("\"{0}\" {1}", Application.ExecutablePath, "minimized"));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged and never reach the caller.
                Logger.Write("RegisterInStartup: " + ex, false);
            }
        }

        private static List<Login> SortAscending(List<Login> list)
        {
            // Comparing b to a orders the list newest first. The list is sorted in place, and the
            // same instance is returned.
            list.Sort((a, b) => b.DateTimeCreated.CompareTo(a.DateTimeCreated));
            return list;
        }

        /// <summary>
        /// Shows the password popup.
        /// </summary>
        private void ShowPasswordPopup(Login last)
        {
            // No popup appears when it is turned off in settings or while a clean is running.
            if (!LocalSettings.ShowPasswordPopup) return;

            if (_isCleanInvoked) return;

            Task.Factory.StartNew(() =>
            {
                if (InvokeRequired && IsHandleCreated && !IsDisposed)
                {
                    Invoke(new Action(delegate
                    {
                        PasswordPopup passwordPopUp = new PasswordPopup(this);
                        passwordPopUp.SetVisibleFromBaseForm(last);
                    }));
                }
                else
                {
                    PasswordPopup passwordPopUp = new PasswordPopup(this);
                    passwordPopUp.SetVisibleFromBaseForm(last);
                }
            }, _ctsMonitor);
        }

        /// <summary>
        /// Shows the RecentLoginsPopup.
        /// </summary>
        private void ShowRecentLoginsPopup()
        {
            Task.Factory.StartNew(() =>
            {
                if (InvokeRequired && IsHandleCreated && !IsDisposed)
                {
                    Invoke(new Action(delegate { if (_recentLoginsPopup != null) _recentLoginsPopup.SetVisibleFromBaseForm(); }));
                }
                else
                {
                    if (_recentLoginsPopup != null) _recentLoginsPopup.SetVisibleFromBaseForm();
                }
            });
        }

        /// <summary>
        /// Prepares for scan.
        /// </summary>
        public void PrepareForScan()
        {
            // Engine events are reset before each screen that implements IScannable prepares
            // itself.
            Engine.ResetEvents();

            foreach (var ctrl in Screens)
            {
                var scannable = ctrl as IScannable;

                if (scannable != null)
                {
                    scannable.PrepareForScan();
                }
            }
        }

        /// <summary>
        /// Starts the scanning.
        /// </summary>
        public void StartScan()
        {
            // A second run is refused while the worker is busy or a cancel is still pending.
            if (scanWorker.IsBusy || ScanCancellationPending) return;
            scrStatus.btnMicrophone.Cursor = scrStatus.btnWebCam.Cursor = scrStatus.btnTracking.Cursor = Cursors.Default;
            CloseTooltipForm();
            // Monitors stay stopped for the whole scan and are started again in WorkerCompleted.
            StopMonitors();
            SetContextMenu(false);
            _startScan = false;
            scanWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Starts the cleaning.
        /// </summary>
        public void StartClean(ICleanable sender, bool encrypting = false)
        {
            CloseTooltipForm();

            // With an expired trial and no registration, the purchase screen replaces the clean.
            if (!LocalSettings.Regged && IsTrialExpired)
            {
                ShowScreen(ScreenControls.BeforeClean);
                return;
            }

            if (cleanWorker.IsBusy) return;
            
            SetContextMenu(false);

            bool firefoxSelectedItemsCount, chromeSelectedItemsCount, edgiumSelectedItemsCount;

            // When encrypting, browsers are neither checked nor closed.
            if (!encrypting && !CloseBrowsersMessage(out firefoxSelectedItemsCount, out chromeSelectedItemsCount, out edgiumSelectedItemsCount))
                return;

            if (Engine.IsAnyScannerScannedAndChecked(Engine.AllScanners))
            {
                CleaningPopup.Credentials = false;
                DialogResult result;

                if (encrypting)
                {
                    // In credentials mode the popup is shown without the dim overlay, and its
                    // Cancel does not run the post-clean refresh below.
                    CleaningPopup.Credentials = true;
                    result = CleaningPopup.ShowDialog();
                }
                else
                {
                    DimAll();
                    result = CleaningPopup.ShowDialog();
                    UnDimAll();
                }

                if (result == DialogResult.OK)
                {
                    sender.OnScanClick(this, EventArgs.Empty);
                }
                else if (result == DialogResult.Cancel && !CleaningPopup.Credentials)
                {
                    if (LocalSettings.CloseAfterClean)
                        SetWindowMinimized(true, false);

                    foreach (var ctrl in Screens)
                    {
                        if (ctrl is ICleanable)
                        {
                            ((ICleanable)ctrl).UpdateGuiAfterClean();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Close browsers if we want to delete from them while running
        /// </summary>
        public bool CloseBrowsersMessage(out bool firefoxSelectedItemsCount, out bool chromeSelectedItemsCount, out bool edgiumSelectedItemsCount)
        {
            // These out values are true when any item for that browser is selected, not a count.
            // Running state is only looked up for browsers with a selection.
            firefoxSelectedItemsCount = Engine.GetSeletedItemsCount(Engine.FirefoxScanners, false) > 0;
            // The flags are reset on every call, so StartBrowsers only acts on what this call
            // closed.
            FirefoxClosed = false;
            IsFirefoxRunning = false;
            if (firefoxSelectedItemsCount)
                IsFirefoxRunning = LocalSettings.IfRunningAtAll("firefox");

            chromeSelectedItemsCount = Engine.GetSeletedItemsCount(Engine.ChromeScanners, false) > 0;
            ChromeClosed = false;
            IsChromeRunning = false;
            if (chromeSelectedItemsCount)
                IsChromeRunning = LocalSettings.IfRunningAtAll("chrome");

            edgiumSelectedItemsCount = Engine.GetSeletedItemsCount(Engine.EdgiumScanners, false) > 0;
            EdgiumClosed = false;
            IsEdgiumRunning = false;
            if (edgiumSelectedItemsCount)
                IsEdgiumRunning = LocalSettings.IfRunningAtAll("msedge");

            if (IsChromeRunning || IsFirefoxRunning || IsEdgiumRunning)
            {
                var md = new MessageDialog(this, Translation.Strings.ToApplyTheSelectedChangesYourBrowsersNeedToBeRestarted, "", true, 0, false, true);

                DimAll();
                var result = md.ShowDialog();
                UnDimAll();

                // Any answer other than Yes aborts before anything is stopped or killed.
                if (result != DialogResult.Yes)
                    return false;
            }

            // Do at least once before close and regardlessly
            StopMonitors();

            // try to kill
            FirefoxClosed = !IsFirefoxRunning || LocalSettings.KillApps("firefox", string.Empty, null);
            // A browser that was not running counts as closed.
            ChromeClosed = !IsChromeRunning || LocalSettings.KillApps("chrome", string.Empty, null);
            EdgiumClosed = !IsEdgiumRunning || LocalSettings.KillApps("msedge", string.Empty, null);

            // before we start cleaning check if browsers are closed and in not so uncheck them
            if (firefoxSelectedItemsCount && !FirefoxClosed)
            {
                // The scanners of a browser that could not be closed are unchecked, so the clean
                // skips its data.
                Engine.SetScannersChecked(Engine.FirefoxScanners, false);
            }
            if (chromeSelectedItemsCount && !ChromeClosed)
            {
                Engine.SetScannersChecked(Engine.ChromeScanners, false);
            }
            if (edgiumSelectedItemsCount && !EdgiumClosed)
            {
                Engine.SetScannersChecked(Engine.EdgiumScanners, false);
            }


            // try to disable the synchronization
            if (chromeSelectedItemsCount && ChromeClosed)
            {
                // Sync is turned off only for a browser that was closed, and the outcome is kept
                // in settings.
                LocalSettings.DisableChromeSync = Chrome.DisableSync();
            }

            if (edgiumSelectedItemsCount && EdgiumClosed)
            {
                LocalSettings.DisableEdgiumSync = Edgium.DisableSync();
            }

            // The non short-circuit & makes this true only when all three browsers had selections
            // and none of them could be closed.
            if ((firefoxSelectedItemsCount && !FirefoxClosed) &
                (chromeSelectedItemsCount && !ChromeClosed) &
                (edgiumSelectedItemsCount && !EdgiumClosed))
            {
                // The clean will not run, so the monitors stopped above are started again here
                // instead of in WorkerCompleted.
                StartMonitors();
                // stop the clean
                return false;
            }

            // return true if furter clean is allowed and blocking
            return true;
        }

        /// <summary>
        /// Startups the closed browsers after clean.
        /// </summary>
        public void StartBrowsers()
        {
            // Closed is also true for browsers that were never running, so only those that this
            // call closed are restarted.
            if (FirefoxClosed && IsFirefoxRunning)
                StartFirefox();

            if (ChromeClosed && IsChromeRunning)
                Helper.StartChrome();

            if (EdgiumClosed && IsEdgiumRunning)
                Helper.StartEdgium();
        }

        /// <summary>
        /// Runs the cleaner.
        /// </summary>
        public void RunCleaner()
        {
            ScanState = ScanStates.InProgress;
            // The handler is attached before the worker starts so the Done state cannot be missed.
            // It removes itself, giving one browser restart per clean.
            ScanStateChanged += MainWindow_ScanStateChanged;
            _isCleanInvoked = true;
            cleanWorker.RunWorkerAsync();
        }

        private void MainWindow_ScanStateChanged(object sender, ScanStates state)
        {
            if (state == ScanStates.Done)
            {
                ScanStateChanged -= MainWindow_ScanStateChanged;

                if (sender != null)
                {
                    StartBrowsers();
                }
            }
        }

        /// <summary>
        /// Starts the replace.
        /// </summary>
        public void StartReplace(BrowserHistoryScanner scanner)
        {
            if (scanWorker.IsBusy) return;
            // A non-null argument makes ScanDoWork skip the full scan.
            scanWorker.RunWorkerAsync(scanner);
        }

        /// <summary>
        /// Cancels the scan.
        /// </summary>
        public void CancelScan()
        {
            if (!scanWorker.IsBusy || ScanCancellationPending) return;

            try
            {
                if (_cts != null)
                {
                    // The engine's token is cancelled first, then the worker itself is flagged.
                    _cts.Cancel();
                }
            }
            catch (Exception exc)
            {
                Logger.Write("Main:CancelScan: ", 958, exc.Message, exc.StackTrace);
            }

            scanWorker.CancelAsync();
            ScanState = ScanStates.CancellationPending;
            Engine.ScanCancelled = true;

            if (scrStatus != null)
                scrStatus.btnCleanMain.Enabled = false;

            Logger.Write("CancelScan: ScanState:" + ScanState, false);
            // The wait cursor stays until WorkerCompleted sets it back.
            Cursor = Cursors.WaitCursor;
        }

        /// <summary>
        /// Cancels the cleaning.
        /// </summary>
        public void CancelClean()
        {
            if (ScanState == ScanStates.CancellationPending) return;

            if (cleanWorker.IsBusy)
            {
                try
                {
                    if (_ctsCleanCancellationTokenSource != null)
                    {
                        _ctsCleanCancellationTokenSource.Cancel();
                    }
                }
                catch (Exception)
                {
                }
                cleanWorker.CancelAsync();

                ScanState = ScanStates.CancellationPending;
            }
            else
            {
                // No clean is running, so the handler is removed and the closed browsers are not
                // restarted through it.
                ScanStateChanged -= MainWindow_ScanStateChanged;
                ScanState = ScanStates.Canceled;
            }
        }

        /// <summary>
        /// Runs the scanning in the background.
        /// </summary>
        private void ScanDoWork(object sender, DoWorkEventArgs e)
        {
            Logger.Write("___________________________________S C A N  S T A R T E D ____________________________________________________________", false);

            ScanState = ScanStates.InProgress;

            // Null means a full scan from StartScan. Otherwise, from StartReplace, the result only
            // reports whether the current scan source was cancelled.
            if (e.Argument == null)
            {
                var scannersCollection = new[]
                {
                    Engine.UserPassScanners,
                    Engine.ProfileScanners,
                    Engine.BrowserHistoryScanners,
                    Engine.CookieScanners,
                    Engine.LocalDocumentsScanners
                };

                // A new source is made for each full scan and disposed in WorkerCompleted.
                _cts = new CancellationTokenSource();
                _ct = default(CancellationToken);
                _ct = _cts.Token;

                // DoWork runs off the UI thread, so the menu text is changed through Invoke.
                if (cmiStartScan != null && InvokeRequired && !IsDisposed)
                {
                    Invoke(new Action(delegate
                    {
                        cmiStartScan.Text = Translation.Strings.ScreenStatus_PrepareForScan_Cancel_scan;
                    }));
                }

                var success = Engine.Scan(scannersCollection, _cts);

                // The report is saved even when the scan failed or was cancelled.
                if (!ScanReport.Save(Engine))
                {
                    Logger.Write("Error saving scan report", ScanReport.LastError.ToString());
                }

                // The flag is set only after the first successful scan.
                if (!LocalSettings.IsScanPerformed & success)
                {
                    ScheduledTasks.CreatePopup3Task(!LocalSettings.IsScanPerformed && !LocalSettings.DisableScanNotificationPopup, false);
                    LocalSettings.IsScanPerformed = true;
                }

                e.Result = success;
            }
            else
                e.Result = _cts != null && _cts.IsCancellationRequested;
        }

        /// <summary>
        /// Runs the cleaning in the background.
        /// </summary>
        private void CleanDoWork(object sender, DoWorkEventArgs e)
        {
            ScanState = ScanStates.InProgress;
            
            var scannersCollection = new[]
                {
                    Engine.UserPassScanners,
                    Engine.ProfileScanners,
                    Engine.BrowserHistoryScanners,
                    Engine.CookieScanners,
                    Engine.LocalDocumentsScanners
                };

            // A new source is made for each clean so CancelClean can stop it. It is disposed in
            // WorkerCompleted.
            _ctsCleanCancellationTokenSource = new CancellationTokenSource();
            _ctCleanToken = default(CancellationToken);
            _ctCleanToken = _ctsCleanCancellationTokenSource.Token;

            e.Result = Engine.Clean(scannersCollection, _ctsCleanCancellationTokenSource);
        }

        /// <summary>
        /// Called after cleaning or scanning.
        /// </summary>
        private void WorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                Logger.Write(e.Error.Message, e.Error.ToString());
                ScanState = ScanStates.Done;
            }
            else
            {
                ScanState = ScanStates.Done;
            }

            _ct = CancellationToken.None;

            try
            {
                if (_cts != null && !IsDisposed)
                {
                    _cts.Dispose();
                    _cts = null;
                }
            }
            catch (Exception exc)
            {
                Logger.Write("WorkerCompleted: ", 1099, exc.Message, exc.StackTrace);
            }

            _ctCleanToken = CancellationToken.None;

            try
            {
                // Both sources are disposed here whichever worker finished. A null field or a
                // disposed form skips this step.
                if (_ctsCleanCancellationTokenSource != null && !IsDisposed)
                {
                    _ctsCleanCancellationTokenSource.Dispose();
                    _ctsCleanCancellationTokenSource = null;
                }
            }
            catch (Exception exc)
            {
                Logger.Write("WorkerCompleted: ", 2399, exc.Message, exc.StackTrace);
            }

            // Password popups may show again once the clean is over.
            _isCleanInvoked = false;

            SetContextMenu(true);
            
            // This pairs with StopMonitors in StartScan and CloseBrowsersMessage.
            StartMonitors();

            if (scrStatus != null)
            {
                scrStatus.btnScanMain.Visible = true;
                scrStatus.btnScanMain.Text = Translation.Strings.ScreenStatus_ScreenStatus_Run_Scan;
            }

            if (scrBrowserHist != null)
            {
                // Initialize chkBoxes
                scrBrowserHist.chkChromeHist.SetEnabled(true);
                scrBrowserHist.chkFirefoxHist.SetEnabled(true);
                scrBrowserHist.chkEdgeHist.SetEnabled(true);
                scrBrowserHist.chkIeHist.SetEnabled(true);
            }

            if (cmiStartScan != null)
            {
                cmiStartScan.Text = Translation.Strings.Btn_Scan;
            }

           
            // Initialize UserPass as normal.
            if (scrUserPass != null)
            {
                scrUserPass.UpdateGuiAfterClean();
            }


            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Gets a value indicating whether [scan cancellation pending].
        /// </summary>
        /// <value><c>true</c> if [scan cancellation pending]; otherwise, <c>false</c>.</value>
        /// <returns><c>true</c> if [scan cancellation pending]; otherwise, <c>false</c>.</returns>
        public bool ScanCancellationPending
        {
            get { return scanWorker.CancellationPending; }
        }

        /// <summary>
        /// Gets a value indicating whether [clean cancellation pending].
        /// </summary>
        /// <value><c>true</c> if [clean cancellation pending]; otherwise, <c>false</c>.</value>
        /// <returns><c>true</c> if [clean cancellation pending]; otherwise, <c>false</c>.</returns>
        public bool CleanCancellationPending
        {
            get { return cleanWorker.CancellationPending; }
        }

        /// <summary>
        /// Cleanup after the program stops.
        /// </summary>
        private void OnMainClosed(object sender, FormClosedEventArgs e)
        {
            _isLoaded = false;
            SerializeStatic.Save(typeof(SettingsDevice), "");
            if (Engine != null)
            {
                Engine.SerializeResults();
            }
            if (Quarantine != null)
            {
                Quarantine.Dispose();
            }
            // SystemEvents are static and hold this form through its handlers until the handlers
            // are removed.
            SystemEvents.DisplaySettingsChanged -= OnResolutionChange;
            SystemEvents.PowerModeChanged -= OnSleepMode;

            trayIcon = null;
        }
    }
}
