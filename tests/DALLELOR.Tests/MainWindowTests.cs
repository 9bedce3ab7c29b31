using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DALLELOR.UI;
using DALLELOR.UI.Popups;
using DALLELOR.UI.Screens;
using Perpetuum;
using Setup;
using Xunit;

namespace DALLELOR.Tests
{
    /// <summary>The main window as Program.Main builds and runs it.</summary>
    [Collection("StubServer")]
    public class MainWindowTests : IDisposable
    {
        private readonly StubServerFixture _app;

        public MainWindowTests(StubServerFixture app)
        {
            _app = app;
            // The toast popups wait for their BackgroundWorker completions.
            app.TakeCompletions(true);
        }

        public void Dispose()
        {
            _app.TakeCompletions(false);
        }

        private int VisibleScreen()
        {
            return _app.OnMain(() => _app.Main.Screens.FindIndex(s => s.Visible));
        }

        [Fact]
        public void TheWindowOpensOnStatusAndEachHeaderButtonShowsItsScreen()
        {
            var main = _app.Main;
            Assert.True(main.IsLoaded);
            Assert.Equal((int)ScreenControls.Status, VisibleScreen());
            foreach (var screen in new[] { ScreenControls.UserPass, ScreenControls.Profile, ScreenControls.BrowserHist, ScreenControls.LocalDocuments, ScreenControls.Status })
            {
                _app.OnMain(() => Input.Click(main.HeaderButtons[(int)screen]));
                Assert.Equal((int)screen, VisibleScreen());
                Assert.True(_app.OnMain(() => main.HeaderButtons[(int)screen].IsPressed));
            }
            // The breach search button is the last header button; its screen follows the header slots.
            _app.OnMain(() => Input.Click(main.HeaderButtons.Last()));
            Assert.Equal((int)ScreenControls.PwnedSearch, VisibleScreen());
            _app.OnMain(() => main.ShowScreen(ScreenControls.Settings));
            Assert.Equal((int)ScreenControls.Settings, VisibleScreen());
            _app.OnMain(() => main.ShowScreen(ScreenControls.Status));
            Assert.Empty(_app.UiErrors);
        }

        private T Private<T>(string name)
        {
            const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
            var field = typeof(MainWindow).GetField(name, flags);
            return _app.OnMain(() => (T)(field != null ? field.GetValue(_app.Main) : typeof(MainWindow).GetProperty(name, flags).GetValue(_app.Main)));
        }

        private bool WaitFor(Func<bool> condition, int seconds = 30)
        {
            return StubServerFixture.Until(() => _app.OnMain(condition), seconds);
        }

        /// <summary>Waits for the modal dialog of type T on the main window's thread and closes it with the result.</summary>
        private void CloseDialog<T>(DialogResult result) where T : Form
        {
            T dialog = null;
            Assert.True(WaitFor(() => (dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.Modal)) != null), typeof(T).Name + " opens");
            _app.OnMain(() => dialog.DialogResult = result);
            Assert.True(WaitFor(() => !dialog.Visible), typeof(T).Name + " closes");
        }

        private bool InTray()
        {
            return !_app.Main.Visible && _app.Main.trayIcon.Visible && Private<bool>("IsMinimizedToTray");
        }

        private bool Restored()
        {
            return _app.Main.Visible && !_app.Main.trayIcon.Visible && !Private<bool>("IsMinimizedToTray");
        }

        private void ToTray()
        {
            _app.OnMain(() => _app.Main.SetWindowMinimized(true));
            Assert.True(WaitFor(InTray));
        }

        [Fact]
        public void TheBrowserHistoryScreenScansAndCleansTheBrowsersItsBoxesSelect()
        {
            var main = _app.Main;
            var profiles = new BrowserProfilesFixture();
            try
            {
                profiles.Build();
                var firefox = Directory.GetDirectories(profiles.Firefox)[0] + "/places.sqlite";
                var screen = main.scrBrowserHist;
                _app.OnMain(() => main.ShowScreen(ScreenControls.BrowserHist));
                _app.OnMain(() => Input.Click(screen.btnScan));
                Assert.True(WaitFor(() => main.ScanState == ScanStates.Done && screen.chkChromeHist.IssueCount > 0, 120), "the scan ends");
                // The boxes count each browser's history and tracking records: 2 pages and 3 cookies in each of two profiles.
                Assert.Equal(10, _app.OnMain(() => screen.chkChromeHist.IssueCount));

                // Firefox's box is cleared: its history stays, Chrome's goes; the popup closes by itself.
                _app.OnMain(() => screen.chkFirefoxHist.Checked = false);
                main.BeginInvoke((Action)(() => Input.Click(screen.btnClean)));
                Assert.True(WaitFor(() => Application.OpenForms.OfType<CleaningPopup>().Any(f => f.Visible)), "the cleaning popup opens");
                Assert.True(WaitFor(() => !Application.OpenForms.OfType<CleaningPopup>().Any(f => f.Visible) && screen.chkChromeHist.IssueCount == 0, 60), "the clean ends");
                Assert.Equal(0, BrowserProfilesFixture.Scalar(profiles.Chrome + "/Default/History", "SELECT count(*) FROM urls"));
                Assert.Equal(2, BrowserProfilesFixture.Scalar(firefox, "SELECT count(*) FROM moz_historyvisits"));
            }
            finally
            {
                _app.OnMain(() => main.scrBrowserHist.chkFirefoxHist.Checked = true);
                _app.OnMain(() => main.ShowScreen(ScreenControls.Status));
                profiles.Dispose();
            }
            Assert.Empty(_app.UiErrors);
        }

        /// <summary>
        /// The guides' decisions in MainWindow (their WPF pages don't run here): the help icon opens the
        /// current screen's first page unless a scan never ran; the pages' Next and Back step from it,
        /// never below None; Hide closes it.
        /// </summary>
        [Fact]
        public void TheHelpIconOpensTheScreensGuideWhoseStepsAndHideMoveThePage()
        {
            var main = _app.Main;
            var state = main.ScanState;
            var pbHelp = Private<PictureBox>("pbHelp");
            void Help() => Input.Call(pbHelp, typeof(Control), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            void Call(string handler, params object[] args) => typeof(MainWindow).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, args);
            // The icon lies over the last header button, and it takes the click there.
            var icon = pbHelp.Parent.Bounds;
            Assert.Same(pbHelp.Parent, _app.OnMain(() => main.GetChildAtPoint(new System.Drawing.Point(icon.X + icon.Width / 2, icon.Y + icon.Height / 2))));
            try
            {
                _app.OnMain(() => main.ScanState = ScanStates.Done);
                _app.OnMain(() => main.ShowScreen(ScreenControls.UserPass));
                _app.OnMain(() => main.ScanState = ScanStates.None);
                _app.OnMain(Help);
                Assert.Equal(MainWindow.GuideVisiblePanel.None, main.PanelVisible);

                _app.OnMain(() => main.ScanState = ScanStates.Done);
                _app.OnMain(Help);
                Assert.Equal(MainWindow.GuideVisiblePanel.GuidePanelUserPass, main.PanelVisible);
                _app.OnMain(() => Call("StepClicked", 1));
                Assert.Equal(MainWindow.GuideVisiblePanel.GuidePanelUserPass2Nd, main.PanelVisible);
                _app.OnMain(() => Call("StepClicked", -3));
                Assert.Equal(MainWindow.GuideVisiblePanel.None, main.PanelVisible);
                _app.OnMain(Help);
                _app.OnMain(() => Call("HideClicked"));
                Assert.Equal(MainWindow.GuideVisiblePanel.None, main.PanelVisible);

                // The status screen has no guide.
                _app.OnMain(() => main.ShowScreen(ScreenControls.Status));
                _app.OnMain(Help);
                Assert.Equal(MainWindow.GuideVisiblePanel.None, main.PanelVisible);
            }
            finally
            {
                _app.OnMain(() => main.ScanState = state);
                _app.OnMain(() => main.ShowScreen(ScreenControls.Status));
            }
            Assert.Empty(_app.UiErrors);
        }

        [Fact]
        public void MinimiseToTrayAndOpenFromTheTrayMenu()
        {
            ToTray();
            _app.OnMain(() => Private<ToolStripMenuItem>("cmiOpen").PerformClick());
            Assert.True(WaitFor(Restored));
            Assert.Empty(_app.UiErrors);
        }

        [Fact]
        public void SettingsButtonAndHelpMenuOpenTheirScreenAndPopups()
        {
            var main = _app.Main;
            _app.OnMain(() => Input.Click(Private<Button>("btnSettings")));
            Assert.Equal((int)ScreenControls.Settings, VisibleScreen());
            var help = Private<ContextMenuStrip>("contextMenuHelp");
            _app.OnMain(() => Input.Click(Private<Button>("btnInfo")));
            Assert.True(_app.OnMain(() => help.Visible));
            // About and licence information open their popups over the dimmed window.
            main.BeginInvoke((Action)(() => Private<ToolStripMenuItem>("toolStripMenuAbout").PerformClick()));
            CloseDialog<PopAboutStandard>(DialogResult.OK);
            main.BeginInvoke((Action)(() => Private<ToolStripMenuItem>("toolStripMenuItemLiceseInformation").PerformClick()));
            CloseDialog<PopAbout>(DialogResult.OK);
            _app.OnMain(() => help.Close());
            _app.OnMain(() => main.ShowScreen(ScreenControls.Status));
            Assert.Empty(_app.UiErrors);
        }

        /// <summary>Hands the command on as a second start does and waits until the running copy has run it.</summary>
        private void Command(string command)
        {
            CommandWatcher.CreateCommand(command);
            var folder = Path.Combine(Helper.DocumentsFolder, "commands");
            Assert.True(WaitFor(() => Directory.GetFiles(folder, "*.cmd").Length == 0));
            _app.OnMain(() => { });
        }

        private static readonly PropertyInfo[] ScanSettings = typeof(LocalSettings).GetProperties(BindingFlags.Public | BindingFlags.Static)
            .Where(p => p.Name.StartsWith("Scan") && p.PropertyType == typeof(bool) || p.Name == "LocalDocuments").ToArray();

        private bool[] SavedScanSettings()
        {
            return ScanSettings.Select(p => (bool)p.GetValue(null)).ToArray();
        }

        private void RestoreScanSettings(bool[] saved)
        {
            for (var i = 0; i < saved.Length; i++) ScanSettings[i].SetValue(null, saved[i]);
        }

        private bool ScanDone()
        {
            return _app.Main.ScanState == ScanStates.Done;
        }

        [Fact]
        public void SecondStartCommandsShowTheWindowAndStartScans()
        {
            var main = _app.Main;
            var saved = SavedScanSettings();
            try
            {
                // No arguments: "show" brings the copy in the tray back.
                ToTray();
                Command("show");
                Assert.True(WaitFor(Restored));

                // "startscan" scans with the user's selection, from the tray too.
                ToTray();
                Command("startscan");
                Assert.True(WaitFor(() => main.Visible && main.ScanState != ScanStates.Canceled));
                Assert.True(WaitFor(ScanDone, 120));
                Assert.Equal((int)ScreenControls.Status, VisibleScreen());

                // "schedc:<mask>" scans exactly the areas of the mask.
                Command("schedc:" + (uint)(BrowsingDataTypes.Cookies | BrowsingDataTypes.Logins));
                Assert.True(WaitFor(ScanDone, 120));
                var engine = main.Engine;
                Assert.Equal(engine.CookieScanners.Concat(engine.UserPassScanners).OrderBy(s => s.GetHashCode()),
                    _app.OnMain(() => engine.AllScanners.Where(s => s.Checked).OrderBy(s => s.GetHashCode()).ToArray()));
                Assert.True(LocalSettings.ScanChromeCookies && LocalSettings.ScanFirefoxUserPass);
                Assert.False(LocalSettings.ScanChrome || LocalSettings.ScanChromeProfiles || LocalSettings.LocalDocuments);
            }
            finally
            {
                RestoreScanSettings(saved);
            }
            Assert.Empty(_app.UiErrors);
        }

        [Fact]
        public void CommandsAreDroppedDuringAForcedUpdateAndSchedcNeedsAnIdleWindowAndANumber()
        {
            var main = _app.Main;
            var saved = SavedScanSettings();
            var forceUpdate = typeof(MainWindow).GetField("_forceUpdate", BindingFlags.NonPublic | BindingFlags.Instance);
            var state = _app.OnMain(() => main.ScanState);
            try
            {
                ToTray();
                _app.OnMain(() => forceUpdate.SetValue(main, true));
                Command("show");
                Assert.True(_app.OnMain(InTray));
                _app.OnMain(() => forceUpdate.SetValue(main, false));
                Command("show");
                Assert.True(WaitFor(Restored));

                var mask = "schedc:" + (uint)BrowsingDataTypes.Cookies;
                foreach (var refused in new[] { ScanStates.InProgress, ScanStates.Initial })
                {
                    _app.OnMain(() => main.ScanStatesCurrent = refused);
                    Command(mask);
                    Assert.Equal(refused, _app.OnMain(() => main.ScanState));
                }
                _app.OnMain(() => main.ScanStatesCurrent = state);
                Command("schedc:cookies");
                Command("schedc");
                Assert.Equal(state, _app.OnMain(() => main.ScanState));
                Assert.Equal(saved, SavedScanSettings());
            }
            finally
            {
                _app.OnMain(() => forceUpdate.SetValue(main, false));
                _app.OnMain(() => main.ScanStatesCurrent = state);
                RestoreScanSettings(saved);
            }
            Assert.Empty(_app.UiErrors);
        }

        private static T Page<T>(OverlayWindow overlay, string name)
        {
            return (T)typeof(OverlayWindow).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(overlay);
        }

        [Fact]
        public void ShowScreenOpensTheOverlayPagesAndPressesTheHeaderButtonOfSubScreens()
        {
            var main = _app.Main;
            var overlay = main.Overlay;
            // Register, Purchase, BeforeClean and Closing open as overlay pages, not as screens.
            foreach (var page in new[] { ScreenControls.Register, ScreenControls.Purchase, ScreenControls.BeforeClean, ScreenControls.Closing })
            {
                main.BeginInvoke((Action)(() => main.ShowScreen(page)));
                Assert.True(WaitFor(() => overlay.Visible), page + " opens");
                Assert.True(WaitFor(() => Page<Control>(overlay, "scrRegister").Visible == (page == ScreenControls.Register)
                    && Page<Control>(overlay, "btnExit").Visible == (page == ScreenControls.Closing), 5), page + " page");
                Assert.Equal((int)ScreenControls.Status, VisibleScreen());
                if (page == ScreenControls.BeforeClean)
                {
                    // Activate (No) opens the Register page next.
                    _app.OnMain(() => Input.Click(Page<Control>(overlay, "btnActivate")));
                    Assert.True(WaitFor(() => overlay.Visible && Page<Control>(overlay, "scrRegister").Visible), "Register after Activate");
                }
                CloseDialog<OverlayWindow>(page == ScreenControls.Closing ? DialogResult.Retry : DialogResult.Cancel);
            }
            // Exit on the Closing page sends the window to the tray (ExitOnClose is off).
            Assert.True(WaitFor(InTray), "tray after Exit");
            _app.OnMain(() => main.SetWindowMinimized(false));
            Assert.True(WaitFor(Restored));

            var pressed = new[] { (ScreenControls.Profile2, 2), (ScreenControls.FilesManager, 4), (ScreenControls.CredentialsManager, 1), (ScreenControls.ScreenRecords, 3) };
            foreach (var (screen, button) in pressed)
            {
                _app.OnMain(() => main.ShowScreen(screen));
                Assert.Equal((int)screen, VisibleScreen());
                Assert.Equal(new[] { button }, _app.OnMain(() => Enumerable.Range(0, main.HeaderButtons.Count).Where(i => main.HeaderButtons[i].IsPressed).ToArray()));
            }
            _app.OnMain(() => main.ShowScreen(ScreenControls.Status));
            Assert.Empty(_app.UiErrors);
        }

        [Fact]
        public void TrayCommandsShowTheirPopupsWhenTheirConditionsHold()
        {
            var main = _app.Main;
            var scanned = LocalSettings.IsScanPerformed;
            var regged = LocalSettings.Regged;
            var askPassword = LocalSettings.VaultAskPassword;
            Assert.True(WaitFor(() => main.LabelConfiguration != null));
            var days = main.LabelConfiguration.WillExpireInDays;
            var logins = main.Engine.ChromeUserPassScanner.Logins;
            try
            {
                // "popup": the first-scan reminder, from the tray before any scan; OK opens Status.
                LocalSettings.IsScanPerformed = false;
                ToTray();
                Command("popup");
                CloseDialog<PopUp>(DialogResult.OK);
                Assert.True(WaitFor(Restored));
                Assert.Equal((int)ScreenControls.Status, VisibleScreen());

                // "renew": registered with 0-14 days left, from the tray; Yes opens Status.
                LocalSettings.Regged = true;
                main.LabelConfiguration.WillExpireInDays = 14;
                ToTray();
                Command("renew");
                CloseDialog<SplashRenew>(DialogResult.Yes);
                Assert.True(WaitFor(Restored));

                // "splash" needs found items and the tray; "recentpopup" found logins.
                _app.OnMain(() => logins.Add(new Util.Browser.Login { Url = "https://example.com/", UserName = "user" }));
                ToTray();
                Command("splash");
                CloseDialog<SplashForm>(DialogResult.Cancel);
                Assert.True(_app.OnMain(InTray));
                Command("recentpopup");
                var popup = Private<RecentLoginsPopup>("_recentLoginsPopup");
                Assert.True(WaitFor(() => popup.Visible));
                _app.OnMain(() => ((Button)popup.Controls.Find("btnClose", true)[0]).PerformClick());
                Assert.True(WaitFor(() => !popup.Visible));
                Assert.True(_app.OnMain(InTray));

                // "contextmenu": a refused vault prompt removes the queued files.
                LocalSettings.VaultAskPassword = true;
                var queue = Path.Combine(Helper.DocumentsFolder, "queue.txt");
                File.WriteAllText(queue, "/tmp/file.txt");
                Command("contextmenu");
                Assert.False(File.Exists(queue));

                // "exportuninstall" only sets its flag; "decrypt" and "decryptuninstall" have no case.
                Command("decrypt");
                Command("decryptuninstall");
                Command("exportuninstall");
                Assert.Equal(new[] { false, false, true }, new[] { "_decrypt", "_decryptuninstall", "_exportLogins" }.Select(Private<bool>).ToArray());
            }
            finally
            {
                _app.OnMain(() => logins.Clear());
                typeof(MainWindow).GetField("_exportLogins", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main, false);
                main.LabelConfiguration.WillExpireInDays = days;
                LocalSettings.Regged = regged;
                LocalSettings.IsScanPerformed = scanned;
                LocalSettings.VaultAskPassword = askPassword;
                _app.OnMain(() => main.SetWindowMinimized(false));
                Assert.True(WaitFor(Restored));
            }
            Assert.Empty(_app.UiErrors);
        }

        [Fact]
        public void TheVaultPromptAcceptsOnlyTheAccountsPasswordAndEverySessionAsksOnce()
        {
            var main = _app.Main;
            var accounts = Path.GetTempFileName();
            var askPassword = LocalSettings.VaultAskPassword;
            var access = LocalSettings.VaultPasswordAccessOptions;
            Environment.SetEnvironmentVariable("STUB_ACCOUNTS", accounts);
            try
            {
                // The defaults: ask for the password, "Every session".
                LocalSettings.VaultAskPassword = true;
                LocalSettings.VaultPasswordAccessOptions = 1;
                var user = Environment.UserName;
                File.WriteAllText(accounts, $"account {user} right\ntyped {user} wrong\n");
                Assert.False(_app.OnMain(() => main.ShowEnterMasterPrompt(Util.LogonOptions.credentials)));
                Assert.True(LocalSettings.VaultAskPassword);

                File.WriteAllText(accounts, $"account {user} right\ntyped {user} right\n");
                Assert.True(_app.OnMain(() => main.ShowEnterMasterPrompt(Util.LogonOptions.credentials)));
                Assert.False(LocalSettings.VaultAskPassword);
            }
            finally
            {
                Environment.SetEnvironmentVariable("STUB_ACCOUNTS", null);
                File.Delete(accounts);
                LocalSettings.VaultAskPassword = askPassword;
                LocalSettings.VaultPasswordAccessOptions = access;
            }
            Assert.Empty(_app.UiErrors);
        }

        /// <summary>
        /// The vault screen's context-menu import, as the "contextmenu" command starts it once the
        /// prompt is passed: a path skipped before a later one moves is still reported, and a failed
        /// import shows its error.
        /// </summary>
        [Fact]
        public void TheContextMenuImportReportsEarlierSkippedPathsAndAFailedImport()
        {
            var screen = _app.Main.scrFilesManager;
            var queue = Path.Combine(Helper.DocumentsFolder, "queue.txt");
            var dir = Path.Combine(Path.GetTempPath(), "import-" + Guid.NewGuid().ToString("N"));
            var regged = LocalSettings.Regged;
            var status = _app.OnMain(() => screen.Controls.Find("lbAsScanGif", true)[0]);
            try
            {
                LocalSettings.Regged = true;
                // A folder holding a link to nothing: the link is skipped, the folder stays.
                Directory.CreateDirectory(Path.Combine(dir, "tree"));
                using (var ln = Process.Start("ln", $"-s \"{Path.Combine(dir, "missing")}\" \"{Path.Combine(dir, "tree", "broken")}\""))
                    ln.WaitForExit();
                var file = Path.Combine(dir, "a.txt");
                File.WriteAllText(file, "a");
                File.WriteAllLines(queue, new[] { "a0;" + Path.Combine(dir, "tree"), "a0;" + file });
                // Written a while ago, so the import does not wait for more lines.
                File.SetLastWriteTime(queue, DateTime.Now.AddMinutes(-1));
                _app.Main.BeginInvoke(new Action(screen.StartImportProgress));
                CloseDialog<MessageDialogClickAble>(DialogResult.OK);
                Assert.False(File.Exists(file));

                // A line without ';' ends the worker with an error. Mono keeps what a posted
                // completion throws, so the completion is called here with what the worker gives.
                var failed = new System.ComponentModel.RunWorkerCompletedEventArgs(null, new IndexOutOfRangeException(), false);
                _app.OnMain(() => Input.Call(screen, typeof(ScreenFilesManager), "bwImport_RunWorkerCompleted", null, failed));
                Assert.StartsWith(DALLELOR.Translation.Strings.Scheduler_WarningError, _app.OnMain(() => status.Text));
            }
            finally
            {
                LocalSettings.Regged = regged;
                Directory.Delete(dir, true);
            }
            Assert.Empty(_app.UiErrors);
        }

        [Fact]
        public void ARestartedStartEndsTheCopyNamedInItsArguments()
        {
            // Program.Main's own steps for "restarted pid/<id>/": the id between the slashes, then
            // IsAppClosed waits up to 5 s for that copy and kills it.
            using (var copy = Process.Start(new ProcessStartInfo("sleep", "60") { UseShellExecute = false }))
            {
                var args = ("restarted pid/" + copy.Id + "/ startscan").Split(' ');
                Assert.True(Util.StringExtensions.ContainsNekiDio(args, "restarted"));
                var pid = Util.StringExtensions.ExtractString(args.First(a => a.Contains("pid")), "/", "/");
                var isAppClosed = typeof(MainWindow).Assembly.GetType("DALLELOR.Program").GetMethod("IsAppClosed", BindingFlags.NonPublic | BindingFlags.Static);
                Assert.True((bool)isAppClosed.Invoke(null, new object[] { Convert.ToInt32(pid) }));
                Assert.True(copy.WaitForExit(2000));
            }
        }
    }
}
