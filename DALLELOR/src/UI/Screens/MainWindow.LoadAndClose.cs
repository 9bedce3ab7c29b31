/*
 * Runs the main form's load and close. On load it selects the Status screen, refreshes the
 * screens, and acts on each startup argument in turn, which can start a scan, show a dialog, set a
 * flag or exit. It then starts a command watcher and subscribes to system events. On close, a
 * normal close is cancelled and the window is minimized, a notice is shown or a deferred forced
 * exit is queued. A forced close sets `_forceClose` (through `CloseUnconditionally`) and calls
 * `Close` again. That forced close stops the monitors, the VPN, the tray icons, the token sources
 * and the hardware state in parallel tasks, waiting up to 60 seconds for them. Smaller handlers
 * cover the tray menu, lid power notifications, update prompts and keyboard suppression while a
 * guide panel is visible.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;


using DALLELOR.Translation;

using Newtonsoft.Json;

using Perpetuum;

using Setup;

using Tracking;


using Util;

using Console = System.Console;
using Ctrl = System.Windows.Forms.Control;
using Logger = Util.Logger;

using static DALLELOR.Wrapper;

namespace DALLELOR.UI.Screens
{
    /// <summary>
    /// Form as the main screen that consists of full screen stack with layers of grid + content
    /// </summary>
    public partial class MainWindow : Form
    {
        #region Closing

        /// <summary>
        /// `_altF4Pressed` makes the next close a one-shot special case. A user close is cancelled,
        /// while any other close reason returns without the cleanup below; in both cases the flag
        /// is cleared, so the following close is handled normally.
        /// </summary>
        private void OnMainClosing(object sender, FormClosingEventArgs e)
        {
            Logger.Write("Closing application reason => " + e.CloseReason, false);
            if (_altF4Pressed)
            {
                if (e.CloseReason == CloseReason.UserClosing) e.Cancel = true;
                _altF4Pressed = false;
                return;
            }
            try
            {
                // These UI steps run on every close that gets past the Alt+F4 check, forced or
                // not. They share one try block, so an exception in one of them skips the steps
                // after it.
                CloseTooltipForm();
                ClosePopVpn();
                CloseModelessForms();
                HideClicked();
            }
            catch (Exception ex) { Logger.Write("OnMainClosing: ", 2339, ex.StackTrace, ex.Message); }
            // A close from Windows shutdown, or a close while the form is hidden, always takes the
            // forced path.
            if (e.CloseReason == CloseReason.WindowsShutDown) _forceClose = true;
            if (!Visible) _forceClose = true;
            if (_forceClose)
            {
                try
                {
                    Logger.Write("Closing all processes", false);
                    // The window is minimized first so it is out of sight while the teardown below
                    // runs, which can take up to the 60 second wait.
                    SetWindowMinimized(true, false);
                    try
                    {
                        // The monitor is stopped in this order: registry monitor, process watcher,
                        // `Stop`, `Dispose`. Setting it to null makes any later forced close skip
                        // this block.
                        if (PasswordMonitor != null)
                        {
                            PasswordMonitor.StopRegMonitor();
                            PasswordMonitor.DisposeProcessWatcher();
                            PasswordMonitor.Stop();
                            PasswordMonitor.Dispose();
                            PasswordMonitor = null;
                        }
                    }
                    catch (Exception ex) { Logger.Write("OnMainClosing PasswordMonitor: ", 2505, ex.StackTrace, ex.Message); }
                    try
                    {
                        if (_cmdWatcher != null)
                        {
                            _cmdWatcher.Dispose();
                            _cmdWatcher = null;
                        }
                    }
                    catch (Exception ex) { Logger.Write("OnMainClosing _cmdWatcher: ", 2518, ex.StackTrace, ex.Message); }
                    // Option values 0 and 1 make `VaultAskPassword` true and any other value makes
                    // it false; for example, 2 gives false.
                    LocalSettings.VaultAskPassword = LocalSettings.VaultPasswordAccessOptions == 0 || LocalSettings.VaultPasswordAccessOptions == 1;

                    try
                    {
                        // Unregistering needs the window handle, so this is skipped when the
                        // handle is zero.
                        if (_webCam != null && Handle != IntPtr.Zero)
                        {
                            _webCam.CutLooseHardwareNotifications(Handle);
                            _webCam = null;
                        }
                    }
                    catch (Exception ex) { Logger.Write("OnMainClosing: ", 2363, ex.StackTrace, ex.Message); }

                    // The list is replaced with the seven tasks further down; this initial empty
                    // value is never waited on.
                    List<Task> taskList = [];

                    // Each variable holds the `ContinueWith` continuation, not the body. `WaitAll`
                    // therefore waits until the "finished" log line has run, and by default that
                    // continuation runs even when the body faulted. `CloseVpn` can block for
                    // roughly 22 plus 15 seconds, hence `LongRunning`.
                    var taskVPN = Task.Factory.StartNew(CloseVpn, TaskCreationOptions.LongRunning)
                        .ContinueWith((logger) => Logger.Write("Task Vpn is finished", false));
                    var taskSocket = Task.Factory.StartNew(() => TrackingController.StopListeningExtensions(), TaskCreationOptions.LongRunning)
                       .ContinueWith((logger) => Logger.Write("Task Socket is finished", false));
                    // The save runs before the watchers are disposed. Both share one try block, so
                    // a failed save also skips `DisposeWatchers`.
                    var taskDisposeWatchers = Task.Factory.StartNew(() =>
                    {
                        try
                        {
                            TrackingController.LocalsSave();
                            TrackingController.DisposeWatchers();
                        }

                        catch (Exception ex) { Logger.Write("OnMainClosing disposeWatchers: " + ex.StackTrace, false); }
                    }).ContinueWith((logger) => Logger.Write("Dispose watchers is finished", false));
                    // Handlers are detached and the icons disposed in separate try blocks, so a
                    // failure in one step does not stop the next. `RefreshTrayArea` runs outside
                    // them all, once the icons are gone.
                    var taskEvents = Task.Factory.StartNew(() =>
                    {
                        try
                        {
                            if (trayIcon != null) trayIcon.MouseDoubleClick -= OnTrayIconDoubleClick;
                        }

                        catch (Exception) { }

                        try
                        {
                            if (cmiStartScan != null) cmiStartScan.Click -= OnStartCancelFromTray;
                            if (cmiSwitchCamera != null) cmiSwitchCamera.Click -= cmiSwitchCamera_Click;
                            if (cmiSwitchMicrophone != null) cmiSwitchMicrophone.Click -= cmiSwitchMicrophone_Click;
                            if (cmiClose != null) cmiClose.Click -= OnTrayMenuClose;
                            if (cmiOpen != null) cmiOpen.Click -= cmiOpen_Click;
                        }

                        catch (Exception) { }

                        try
                        {
                            trayIcon?.Dispose();
                        }

                        catch (Exception) { }

                        try
                        {
                            _notificationDesktop?.DisposeIcon();
                        }

                        catch (Exception) { }

                        try
                        {
                            _notificationTray?.DisposeIcon();
                        }

                        catch (Exception) { }
                        Setup.Helper.RefreshTrayArea();
                    }, TaskCreationOptions.LongRunning)
                    .ContinueWith((logger) => Logger.Write("Task Events is finished", false));

                    // All sources are cancelled inside one try block. If one `Cancel` throws, for
                    // example on an already disposed source, the sources after it are not
                    // cancelled.
                    var taskTokens = Task.Factory.StartNew(() => {
                        try
                        {
                            if (_ctsThreadsCancellationTokenSource != null)
                                _ctsThreadsCancellationTokenSource.Cancel();
                            if (_ctsMonitorCancellationTokenSource != null)
                                _ctsMonitorCancellationTokenSource.Cancel();
                            if (_cts != null)
                                _cts.Cancel();
                            if (_ctsForceUpdateCancellationTokenSource != null)
                                _ctsForceUpdateCancellationTokenSource.Cancel();
                            if (_ctsCleanCancellationTokenSource != null)
                                _ctsCleanCancellationTokenSource.Cancel();
                        }

                        catch (Exception ex) { Logger.Write("OnMainClosing: ", 2426, ex.StackTrace, ex.Message); }
                    }, TaskCreationOptions.LongRunning)
                        .ContinueWith((logger) => Logger.Write("Task Tokens is finished", false));
                    // A registered install always restores the mic and camera state. An
                    // unregistered one restores it only once, because `WebCamReleased` is set to
                    // true before the call.
                    var taskHwr = Task.Factory.StartNew(() =>
                    {
                        try
                        {
                            _cameraStarted = true;

                            if (LocalSettings.Regged)
                                Program.RestoreMicAndCamState(new string[] { "restorestate" });
                            else
                            {
                                if (!LocalSettings.Regged && LocalSettings.WebCamReleased == false)
                                {
                                    LocalSettings.WebCamReleased = true;
                                    Program.RestoreMicAndCamState(new string[] { "restorestate" });
                                }
                            }
                        }

                        catch (Exception) { }
                    }, TaskCreationOptions.LongRunning)
                        .ContinueWith((logger) => Logger.Write("Task Hardware is finished", false));

                    // The web filter and the update manager are shut down separately, so a failure
                    // in the first does not keep the second from being disposed.
                    var taskWf = Task.Factory.StartNew(() =>
                    {
                        try
                        {
                            SafeBrowsingInstance?.ShutDownWebFilter();
                        }

                        catch (Exception) { }

                        try
                        {
                            UpdMng?.Dispose();
                        }

                        catch (Exception) { }
                    }, TaskCreationOptions.LongRunning)
                        .ContinueWith((logger) => Logger.Write("Task WebFilter is finished", false));

                    // The order here gives the indices logged below: 0 VPN, 1 socket, 2 watchers,
                    // 3 events, 4 tokens, 5 hardware, 6 web filter. For example, "2 is completed:
                    // False" means the watcher task was still running at the timeout.
                    taskList = [taskVPN, taskSocket, taskDisposeWatchers, taskEvents, taskTokens, taskHwr, taskWf];

                    try
                    {
                        // With a timeout, `WaitAll` returns after 60000 ms even if tasks are still
                        // running. The loop then records which ones finished.
                        Task.WaitAll([.. taskList], 60000);
                        if (taskList.Count > 0)
                        {
                            for (var x = 0; x < taskList.Count; x++)
                            {
                                var isOk = taskList[x].IsCompleted;
                                Logger.Write($"Task status result: {x} is completed: {isOk}", false);
                            }
                        }
                        Logger.Write("Tasks are completed or timeout occured", false);
                    }
                    catch (Exception ex) { Logger.Write("OnMainClosing: ", 2182, ex.StackTrace, ex.Message); }

                }

                catch (Exception ex) { Logger.Write("OnMainClosing: ", 2471, ex.StackTrace, ex.Message); }
                finally
                {
                    // Runs even when the teardown threw. On a system end of session it clears
                    // `SystemEndSession` and sets `_endSessionResetEvent`, releasing whatever
                    // waits on it, but only if that handle has not been closed.
                    if (e.CloseReason == CloseReason.WindowsShutDown || Global.SystemEndSession)
                    {
                        Global.SystemEndSession = false;
                        if (_endSessionResetEvent != null && !_endSessionResetEvent.SafeWaitHandle.IsClosed)
                        {
                            _endSessionResetEvent.Set();
                            Logger.Write("Continue shutting down the system", false);
                        }
                    }
                }
            }
            else
            {
                // A Windows shutdown is never cancelled here. Every other close is cancelled and
                // turned into minimizing, a notice or a deferred forced exit.
                if (e.CloseReason != CloseReason.WindowsShutDown)
                {
                    e.Cancel = true;
                    WindowState = FormWindowState.Normal;
                    // Registered with `ExitOnClose`: a deferred forced exit. Registered without
                    // it: minimize and show the background notice. Unregistered: the Closing
                    // screen is shown, followed by the notice unless `ExitOnClose` is set or the
                    // overlay ended with Cancel.
                    if (LocalSettings.Regged)
                    {
                        if (LocalSettings.ExitOnClose)
                        {
                            // This close stays cancelled and the forced path follows it:
                            // CloseUnconditionally sets _forceClose and calls Close again once
                            // this handler has returned (Mono ignores a Close made inside it).
                            SetWindowMinimized(true, false);
                            BeginInvoke(new Action(CloseUnconditionally));
                        }
                        else
                        {
                            e.Cancel = true;
                            SetWindowMinimized(true, false);
                            ShowBackgroundNotify();
                        }
                    }
                    else
                    {
                        e.Cancel = true;
                        SetWindowMinimized(false, true);
                        ShowScreen(ScreenControls.Closing);
                        // The overlay's `DialogResult` is read after `ShowScreen` returns, so a
                        // Cancel chosen there suppresses the background notice.
                        if (!LocalSettings.ExitOnClose && Overlay.DialogResult != DialogResult.Cancel)
                            ShowBackgroundNotify();
                    }
                }
            }
        }

        private void ShowBackgroundNotify()
        {
            // The tray balloon is used only when the tray icon exists, is visible, the form is not
            // disposed and a tray notifier already exists; the notifier is then replaced by a new
            // one bound to the icon. Otherwise the desktop notifier's icon is disposed and a new
            // one with no tray icon is created, so only one desktop notifier is live at a time.
            try
            {
                var message = string.Format(Strings.ShowBackgroundNotify_0IsRunningInTheBackground, LabelSetup.LabelName);
                if (trayIcon != null && !IsDisposed && trayIcon.Visible == true && _notificationTray != null)
                {
                    _notificationTray = new NotifyBaloon(trayIcon, true);
                    _notificationTray.ShowNotify(message);
                }

                else
                {
                    _notificationDesktop?.DisposeIcon();
                    _notificationDesktop = new NotifyBaloon(null, true);
                    _notificationDesktop.ShowNotify(message);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("OnMainClosing: ", 2451, ex.StackTrace, ex.Message);
            }
        }

        private void CloseModelessForms()
        {
            try
            {
                // The loop runs backwards because `Close` removes the form from `OpenForms`, which
                // shifts later indices; a forward loop would skip forms. Forms are matched by
                // their `Name`, so any form whose `Name` is "MainWindow" is kept open.
                for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
                {
                    if (Application.OpenForms[i].Name != "MainWindow")
                        Application.OpenForms[i].Close();
                }
            }
            catch (Exception) { }
        }

        private void ClosePopVpn()
        {
            // `OpenForms` is used only to detect a form named "PopVpn". The form that gets hidden
            // is the `PopVpn` field, after which the dimming over the main window is removed.
            for (int i = 0; i < Application.OpenForms.Count; i++)
            {
                if (Application.OpenForms[i].Name == "PopVpn" && PopVpn != null)
                {
                    try
                    {
                        PopVpn.Hide();
                        UnDimAll();
                    }

                    catch (Exception ex)
                    {
                        Logger.Write("ClosePopVpn : ", ex.StackTrace);
                    }
                }
            }
        }

        public void CloseVpn()
        {
            // The order matters. The VPN UI is released, the init thread is stopped or marked
            // finished, that signal is waited for, the VPN is deactivated, the manager is
            // deinitialized, and finally the control process is told to quit. Each stage catches
            // its own exceptions so the later stages still run.
            try
            {
                try
                {
                    PopVpn?.ToggleVpnPropertyChange(false);
                    PopVpn?.ResetWaitEvents();//wait event starts from the Sdk API , but popvpn allows for example connect to close when failure has occured while the api waits
                                              //so theoretically the API should stop waiting without delay

                    if (VpnClass != null)
                    {
                        VpnClass.VpnInitializedEvent -= MainWindow_VpnInitializedEvent;
                        // When the init thread is not alive, the event is set here so the wait
                        // below returns at once. Otherwise the wait lasts until the event is
                        // signalled or 22222 ms pass.
                        if (_threadVpnInitialization is { IsAlive: true })
                        {
                            VpnClass.StopVpnThread();
                        }
                        else
                            VpnThreadFinishedEvent.Set();
                    }
                }
                catch (Exception ex)
                {

                    LoggerVpn.TraceMessageEx(ex.Message, ex.StackTrace);
                }

                // The event is closed right after the wait. The handle checks let a second call to
                // `CloseVpn` skip the wait instead of using a closed handle.
                if (VpnThreadFinishedEvent != null && !VpnThreadFinishedEvent.SafeWaitHandle.IsClosed && !VpnThreadFinishedEvent.SafeWaitHandle.IsInvalid)
                {
                    VpnThreadFinishedEvent.WaitOne(22222);
                    VpnThreadFinishedEvent.Close();
                    LoggerVpn.TraceMessage("Vpn event closed");
                }

                try
                {
                    LoggerVpn.TraceMessage("VpnDeactivate =>");

                    VpnDeactivate();
                }
                catch (Exception ex) { LoggerVpn.TraceMessageEx(ex.Message, ex.StackTrace); }

                var res = DeinitVpnmgr();
                LoggerVpn.TraceMessage("DeinitResult =>" + res);
            }
            catch (Exception ex) { LoggerVpn.TraceMessageEx(ex.Message, ex.StackTrace); }

            try
            {
                // The control process is asked to exit by writing "quit" and a newline to its
                // standard input and then closing it. With no process, `EventHandled` is set so
                // the polling loop below is skipped.
                if (VpnClass.ProcessVpnCtrl != null)
                {
                    var stdin = VpnClass.ProcessVpnCtrl.StandardInput;
                    var quitStr = "quit\n";

                    stdin.Write(quitStr);
                    stdin.Close();
                }
                else
                    VpnClass.EventHandled = true;

                // The loop polls every 100 ms and adds 100 to `ElapsedTime`, leaving once
                // `EventHandled` is true or the total exceeds 15000. Starting from 0, that is 151
                // passes, or about 15 s. `ElapsedTime` is not reset here, so the limit counts from
                // whatever value it already holds.
                while (!VpnClass.EventHandled)
                {
                    VpnClass.ElapsedTime += 100;
                    if (VpnClass.ElapsedTime > 15000)
                        break;
                    Thread.Sleep(100);
                }

                // A process that has not exited is released with `Close` and `Dispose`. `Close`
                // frees the component's resources; it does not terminate the process.
                if (VpnClass.ProcessVpnCtrl != null && !VpnClass.ProcessVpnCtrl.HasExited)
                {
                    VpnClass.ProcessVpnCtrl.Close();
                    VpnClass.ProcessVpnCtrl.Dispose();
                }
            }
            catch (Exception ex) { LoggerVpn.TraceMessageEx(ex.Message, ex.StackTrace); }

            // The VPN logs are closed last because every step above may still write to them.
            if (LoggerVpn.IsOpen) LoggerVpn.Close();
            if (LoggerVpnSdk.IsOpen) LoggerVpnSdk.Close();
        }

        #endregion
        #region Events

        #region ------------- TRAYICON CONTEXT MENU

        private void OnTrayIconDoubleClick(object sender, MouseEventArgs e)
        {
            // The handler is detached while the window is restored, so a double click processed
            // during `OpenFromTray` does not start it again. It is reattached afterwards.
            trayIcon.MouseDoubleClick -= OnTrayIconDoubleClick;
            OpenFromTray();
            trayIcon.MouseDoubleClick += OnTrayIconDoubleClick;
        }

        private void cmiOpen_Click(object sender, EventArgs e)
        {
            OpenFromTray();
        }

        private void OpenFromTray()
        {
            // A visible overlay is dismissed through its own close handler, with null arguments,
            // before the window is restored, so the main screen shows without it.
            if (Overlay != null)
            {
                if (Overlay.Visible)
                {
                    Overlay.OnCloseClick(null, null);
                }
            }
            SetWindowMinimized(false, false);
            WindowState = FormWindowState.Normal;
        }

        private void OnTrayMenuClose(object sender, EventArgs e)
        {
            CloseUnconditionally();
        }

        #endregion

        #region Main

        public void CloseUnconditionally()
        {
            // `_forceClose` must be set before `Close`, so that `OnMainClosing` takes the teardown
            // branch instead of cancelling the close. Any running scan and clean are cancelled
            // first.
            _forceClose = true;
            CancelScan();
            CancelClean();
            Close();
        }

        private void OnMainLoad(object sender, EventArgs e)
        {
            // This Win32 call sets this process's place in the system shutdown order and its
            // shutdown flags. Power notifications are registered next, and both need the window
            // handle.
            SetProcessShutdownParameters(1023, 1);
            RegisterForPowerNotifications();
            var dummy = Handle;                                 // Needed to prevent cross threading later
            SafeBrowsing();
            // The Status heading is pressed programmatically so the Status screen is active before
            // any argument below switches screens. Each screen implementing `ICentralized` then
            // refreshes its GUI.
            btnStatus.IsPressed = true;
            OnHeadingClick(btnStatus, null);
            foreach (Ctrl ctrl in Screens)
            {
                if (ctrl is ICentralized)
                    ((ICentralized)ctrl).UpdateGui();
            }
            if (_args != null && _args.Length > 0)
            {
                #region
                // Arguments are handled in order. A case that calls `CloseUnconditionally` and
                // returns stops the loop and skips everything after it in `OnMainLoad`.
                foreach (string argument in _args)
                {
                    if (argument.StartsWith("schedc"))
                    {
                        // A scheduled task is ignored while a scan is in progress or none has ever
                        // run, and the next argument is processed.
                        if (ScanState == ScanStates.InProgress || ScanState == ScanStates.NotStarted)
                        {
                            Logger.Write("Scheduled task cannot be performed while scan is in progress.", false);
                            continue;
                        }
                        // The selection is the text after the first ':'; for example "schedc:3"
                        // gives "3". Without a ':', `IndexOf` returns -1 and the whole argument is
                        // kept, which then fails the integer check.
                        var selection = argument.Substring(argument.IndexOf(':') + 1);
                        var check = TypeConversion.IntOrNull(selection);

                        // A selection that is not an integer returns from `OnMainLoad`. The
                        // remaining arguments, the command watcher and the system event
                        // subscriptions below are then not set up.
                        if (!check.HasValue)
                        {
                            Logger.Write("Invalid argument", selection);
                            return;
                        }
                        ChoseSelection(selection);
                        ShowScreen(ScreenControls.Status);
                        scrStatus.StartScanWithArg();
                        continue;
                    }
                    switch (argument)
                    {
                        #region Previous Size and Location
                        case "res":
                            // The saved window state is applied once: item 0 says whether the
                            // window was minimized, and the file is then erased from disk.
                            if (File.Exists(WndStateFilePath2))
                            {
                                var suitcase = Util.Suitcase.Load(WndStateFilePath2, false);
                                bool isMinimized = Convert.ToBoolean(suitcase.Items[0]);

                                SetWindowMinimized(isMinimized, false);
                                suitcase.EraseFromDisk();
                            }
                            break;
                        #endregion

                        #region Start scan
                        case "startscan":
                            var startTicks = DateTime.Now;
                            // The loop waits for the label configuration to be saved, sleeping 50
                            // ms and pumping messages with `DoEvents` so the UI stays responsive.
                            // It gives up after 30 s, and `_startScan` is set either way.
                            while (!Global.IsLabelConfigSaved)
                            {
                                Thread.Sleep(50);
                                Application.DoEvents();
                                if (!TimeoutNotExpired(startTicks, 30))
                                    break;
                            }
                            _startScan = true;
                            break;
                        #endregion

                        #region Minimized Start
                        case "minimized":
                            var startTicksMinimize = DateTime.Now;
                            while (!Global.IsLabelConfigSaved)
                            {
                                Thread.Sleep(50);
                                Application.DoEvents();
                                if (!TimeoutNotExpired(startTicksMinimize, 6))
                                    break;
                            }
                            // With `ScanOnStart` the window is shown as `SetWindowMinimized(false,
                            // true)` and a scan is queued; otherwise it is minimized with `(true,
                            // false)`. The background notice is shown in both cases.
                            SetWindowMinimized(!LocalSettings.ScanOnStart, LocalSettings.ScanOnStart);
                            ShowBackgroundNotify();
                            if (LocalSettings.ScanOnStart)
                                _startScan = true;

                            break;
                        #endregion

                        #region Splash
                        case "splash":
                            var startTicksSplash = DateTime.Now;
                            while (!Global.IsLabelConfigSaved)
                            {
                                Thread.Sleep(50);
                                Application.DoEvents();
                                if (!TimeoutNotExpired(startTicksSplash, 180))
                                    break;
                            }
                            // When the scan report found nothing or scanned nothing, the splash is
                            // not shown and the application exits.
                            if (ScanReport.NothingFound || ScanReport.NothingScanned)
                            {
                                CloseUnconditionally();
                                return;
                            }
                            _splash.SetConfig(ScanReport, LabelConfiguration);
                            var userAnswerSplash = _splash.ShowDialog();
                            // OK opens the Register overlay. Yes opens Files Manager when
                            // registered, or Status otherwise. Any other answer, such as closing
                            // the dialog, exits the application.
                            switch (userAnswerSplash)
                            {
                                case DialogResult.OK:
                                    ShowOverlay(ScreenControls.Register);
                                    break;

                                case DialogResult.Yes:
                                    ShowScreen(LocalSettings.Regged ? ScreenControls.FilesManager : ScreenControls.Status);
                                    break;

                                default:
                                    CloseUnconditionally();
                                    return;
                            }
                            break;
                        #endregion

                        #region Renew
                        case "renew":
                            var startTicksRenew = DateTime.Now;
                            while (!Global.IsLabelConfigSaved)
                            {
                                Thread.Sleep(50);
                                Application.DoEvents();
                                if (!TimeoutNotExpired(startTicksRenew, 180))
                                    break;
                            }
                            // The renew dialog shows only when a configuration exists, the install
                            // is registered, `WillExpireInDays` is between 0 and 14 inclusive, and
                            // the popup is not disabled. For example, 15 days or -1 days both
                            // exit.
                            if (LabelConfiguration == null || !LocalSettings.Regged || LabelConfiguration.WillExpireInDays < 0 || LabelConfiguration.WillExpireInDays > 14 || LocalSettings.DisableRenewSplashPopup)
                            {
                                CloseUnconditionally();
                                return;
                            }
                            _renew.SetConfig(ScanReport, LabelConfiguration);
                            var userAnswerRenew = _renew.ShowDialog();
                            switch (userAnswerRenew)
                            {
                                case DialogResult.OK:
                                    ShowOverlay(ScreenControls.Register);
                                    break;

                                case DialogResult.Yes:
                                    ShowScreen(ScreenControls.Status);
                                    break;

                                default:
                                    CloseUnconditionally();
                                    return;
                            }
                            break;
                        #endregion

                        #region Popup
                        case "popup":
                            // When a scan was already performed, the popup is never shown and the
                            // application exits. Otherwise any answer other than OK also exits.
                            if (LocalSettings.IsScanPerformed || _popup.ShowDialog() != DialogResult.OK)
                            {
                                CloseUnconditionally();
                                return;
                            }

                            ShowScreen(ScreenControls.Status);
                            break;
                        #endregion

                        #region Recent Popup

                        case "recentpopup":

                            // While a scan is running or has never run, this argument is ignored.
                            if ((ScanState == ScanStates.NotStarted) || (ScanState == ScanStates.InProgress))
                                break;

                            if(!LocalSettings.RecentLoginsPopupEnabled)
                            {
                                Application.DoEvents();
                                CloseUnconditionally();
                                return;
                            }
                            else if (Engine.GetTotalItemCount(Engine.UserPassScanners) > 0)
                            {
                                WindowState = FormWindowState.Minimized;
                                if (trayIcon != null && !IsDisposed)
                                    trayIcon.Visible = false;

                                _recentLoginsPopup.ShutdownOnExit = true;
                                // Once shown, as on Windows: under Mono the first showing goes on
                                // after Load (OnShown restores the window), ShowInTaskbar inside
                                // it recreates the window and waits for ever, and the popup's
                                // slide would end on another thread.
                                Shown += (s, a) =>
                                {
                                    ShowInTaskbar = false;
                                    Hide();
                                    ShowRecentLoginsPopup();
                                };
                            }
                            else
                            {
                                CloseUnconditionally();
                                return;
                            }
                            break;

                        #endregion

                        #region Decrypt

                        case "decrypt":
                            // These three cases only set flags; the work they request happens
                            // after load, elsewhere in the form.
                            _decrypt = true;
                            break;
                            
                        #endregion Decrypt

                        #region DecryptUninstall

                        case "decryptuninstall":
                            _decryptuninstall = true;
                            break;
                            
                        #endregion DecryptUninstall                       

                        #region ExportUninstall

                        case "exportuninstall":
                            _exportLogins = true;
                            break;
                            
                        #endregion ExportUninstall

                        #region OpenContextMenu

                        case "contextmenu":
                            // This case is skipped while a guide panel is visible or a scan is in
                            // progress or has never run.
                            if (CurrentVisibleGuidePanel != default || ScanState == ScanStates.NotStarted || ScanState == ScanStates.InProgress)
                            {
                                break;
                            }
                            var startTicksAppShortcut = DateTime.Now;
                            while (!Global.IsLabelConfigSaved)
                            {
                                Thread.Sleep(50);
                                Application.DoEvents();
                                if (!TimeoutNotExpired(startTicksAppShortcut, 180))
                                    break;
                            }
                            // If the master password prompt succeeds, import starts on the Files
                            // Manager screen. Otherwise the queue file in the Documents folder is
                            // deleted, retrying every 50 ms until it no longer exists.
                            if(ShowEnterMasterPrompt(Util.LogonOptions.StartImport, false))
                            {
                                ShowScreen(ScreenControls.FilesManager);
                                scrFilesManager.StartImportProgress();
                                break;
                            }
                            else
                            {
                                var queueFile = Path.Combine(Setup.Helper.DocumentsFolder, "queue.txt");
                                while (File.Exists(queueFile))
                                {
                                    if (!FileOperation.SilentDelete(queueFile))
                                        Thread.Sleep(50);
                                }
                                break;
                            }
                            
                        #endregion OpenContextMenu
                        default:
                            break;
                    }
                }
                #endregion
            }
            // The command watcher is created only once, and not while the form is being disposed.
            if (_cmdWatcher == null && !Disposing)
                _cmdWatcher = new CommandWatcher(this, ProcessCommand, true);

            // These are static system-wide events. They are subscribed only when `OnMainLoad` gets
            // this far, and `_isLoaded` is set only after them.
            Microsoft.Win32.SystemEvents.DisplaySettingsChanged += OnResolutionChange;
            Microsoft.Win32.SystemEvents.PowerModeChanged += OnSleepMode;
            Microsoft.Win32.SystemEvents.SessionEnding += SystemEvents_SessionEnding;
            Microsoft.Win32.SystemEvents.SessionEnded += SystemEvents_SessionEnded;
            Microsoft.Win32.SystemEvents.SessionSwitch += SystemEvents_SessionSwitch;

            _isLoaded = true;
            Logger.Write("IsLoaded: " + _isLoaded, false);
        }

        private void SystemEvents_SessionSwitch(object sender, Microsoft.Win32.SessionSwitchEventArgs e)
        {
            // The switch reason goes to both logs. Logoff and lock are logged as a suspend, logon
            // and unlock as a resume, and no other action is taken.
            LoggerVpn.TraceMessage(e.Reason.ToString());

            var reason = e.Reason;
            Logger.Write("SystemEvents_SessionSwitch " + reason.ToString(), false);
            if (reason == Microsoft.Win32.SessionSwitchReason.SessionLogoff || reason == Microsoft.Win32.SessionSwitchReason.SessionLock)
            {
                Logger.Write("System suspended", false);
            }
            if (reason == Microsoft.Win32.SessionSwitchReason.SessionLogon || reason == Microsoft.Win32.SessionSwitchReason.SessionUnlock)
            {
                Logger.Write("System resumed", false);
            }
        }

        private void SystemEvents_SessionEnded(object sender, Microsoft.Win32.SessionEndedEventArgs e)
        {
            LoggerVpn.TraceMessage(e.Reason.ToString());

            Logger.Write("SystemEvents_SessionEnded " + e.Reason.ToString(), false);
        }

        private void SystemEvents_SessionEnding(object sender, Microsoft.Win32.SessionEndingEventArgs e)
        {
            LoggerVpn.TraceMessage(e.Reason.ToString());

            Logger.Write("SystemEvents_SessionEnding " + e.Reason.ToString(), false);
        }

        #endregion Main

        #region Lid

        private void RegisterForPowerNotifications()
        {
            // Lid change notifications are sent to this window's handle and arrive through
            // `OnPowerBroadcast`. A failure is only logged, which leaves lid tracking off.
            try
            {
                RegisterPowerSettingNotification(Handle, ref GUID_LIDSWITCH_STATE_CHANGE, DEVICE_NOTIFY_WINDOW_HANDLE);
            }
            catch (Exception ex)
            {
                Logger.Write(ex.StackTrace, false);
            }
        }

        /// <summary> Lid of smart device opened or closed </summary>
        private void OnPowerBroadcast(nint wParam, nint lParam)
        {
            try
            {
                // Only power-setting changes for the lid GUID are handled; the structure is read
                // from `lParam`. `Data` nonzero means the lid is open. `LidStatusChanged` runs
                // only when the new state is the opposite of `_previousLidState`; for example,
                // previous false and now open fires it.
                if ((int)wParam == PBT_POWERSETTINGCHANGE)
                {
                    POWERBROADCAST_SETTING ps = (POWERBROADCAST_SETTING)Marshal.PtrToStructure(lParam, typeof(POWERBROADCAST_SETTING));
                    _ = (int)Marshal.PtrToStructure(lParam + Marshal.SizeOf(ps), typeof(int));
                    if (ps.PowerSetting == GUID_LIDSWITCH_STATE_CHANGE)
                    {
                        var isLidOpen = ps.Data != 0;

                        if (_previousLidState == !isLidOpen)
                            LidStatusChanged(isLidOpen);

                        _previousLidState = isLidOpen;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerVpn.TraceMessageEx(ex.Message, ex.StackTrace);
            }
        }

        private void LidStatusChanged(bool isLidOpen)
        {
            if (isLidOpen)
                Logger.Write($"{DateTime.Now}: Lid opened!", false);
            else
                Logger.Write($"{DateTime.Now}: Lid closed!", false);
        }

        private static bool TimeoutNotExpired(DateTime start, int seconds)
        {
            // The result is true while less than the given number of seconds has passed since
            // `start`. For example, with 30 seconds it is true at 29.9 s and false at 30.0 s.
            // `DateTime.Now` is used, so a change of the system clock shifts the result.
            var now = DateTime.Now;
            if (now.Subtract(start).TotalSeconds < seconds)
                return true;
            return false;
        }

        public bool TimeoutNotExpiredMiliSeconds(DateTime start, int miliseconds)
        {
            // Same rule as `TimeoutNotExpired`, measured in milliseconds; for example, with 500 it
            // is true at 499 ms and false at 500 ms.
            var now = DateTime.Now;
            if (now.Subtract(start).TotalMilliseconds < miliseconds)
                return true;
            return false;
        }
        #endregion

        #region AutoUpdate

        private void ForceUpdate()
        {
            // Updating here is mandatory. Any answer other than Yes exits the application. Yes
            // runs the update, and the application exits only when `Update` returns true;
            // otherwise it keeps running on the current version.
            var message = string.Format(Strings.TxtForceUpdate, LabelSetup.LabelName);
            var dlg = new MessageDialog(this, message, "", true, 10);
            DimAll();
            var answer = dlg.ShowDialog();
            UnDimAll();
            if (answer != DialogResult.Yes)
                CloseUnconditionally();
            else
            {
                if (LocalSettings.Update("/checknow", true))    //this method is allowed to reinstall it if the latest version is already installed
                    CloseUnconditionally();
            }
        }

        private void PushUpdate()
        {
            // The prompt time is recorded before the user answers, so a declined prompt also
            // counts as shown. Declining just returns and the application keeps running.
            LocalSettings.PushUpdateDateTime = DateTime.Now;
            var message = string.Format(Strings.BaseForm_UpdateApp_Update_found__do_you_want_to_update_PC_Registry_Shield, LabelSetup.LabelName);
            var dlg = new MessageDialog(this, message, "", true, 10);
            DimAll();
            var answer = dlg.ShowDialog();
            UnDimAll();
            if (answer != DialogResult.Yes)
                return;
            else
            {
                if (LocalSettings.Update("/checknow", true))    //this method is allowed to reinstall it if the latest version is already installed
                    CloseUnconditionally();
            }
        }
        #endregion

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // While a guide panel is visible, Tab and Shift+Tab are swallowed, which keeps focus
            // from leaving the panel. Back (8) with LButton (1) gives 9, which is Tab, so the
            // first value is Shift+Tab. Returning true marks the key as handled.
            if(PanelVisible != GuideVisiblePanel.None)
            {
                if (keyData == (Keys.Back | Keys.Shift | Keys.LButton) || keyData == (Keys.Tab))
                    return true;
            }
            
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion Events
    }
}
