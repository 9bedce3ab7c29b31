using DALLELOR.Translation;
using DALLELOR.UI;
using DALLELOR.UI.Popups;
using DALLELOR.UI.Screens;
using Microsoft.Win32.TaskScheduler;
using Newtonsoft.Json;
using Perpetuum;
using Perpetuum.Manager;
using Setup;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Util;

namespace DALLELOR
{
    internal class Program
    {
        #region Fields

        private static readonly string RegSubkey = $"SOFTWARE\\{LabelSetup.LabelNameNoSpace}\\StartupReg";
        private static readonly string SchdFilePath = Path.Combine(Helper.DocumentsFolder, "schedargs");
        private static Thread _getRegged;
        #endregion

        #region Methods

        public static void VpnRemoteConfigThread()
        {
            Thread ThreadMain = new Thread(new ThreadStart(VpnUserConfig.GetVpnRemoteConfig) + VpnRemoteConfig);
            ThreadMain.IsBackground = true;
            ThreadMain.Start();
        }

        public static void VpnRemoteConfig()
        {
            bool user = (VpnUserConfigValues.User != null) ? !string.IsNullOrWhiteSpace(VpnUserConfigValues.User) : false;
            bool pass = (VpnUserConfigValues.Pass != null) ? !string.IsNullOrWhiteSpace(VpnUserConfigValues.Pass) : false;
            bool result = (VpnUserConfigValues.Result != null) ? !string.IsNullOrWhiteSpace(VpnUserConfigValues.Result) : false;
            Global.RemoteVpnConfig = true;
            if (LoggerVpn.IsOpen) LoggerVpn.TraceMessage(" user: " + user.ToString() + " pass: " + pass.ToString() + " result: " + result.ToString());
          
        }

        [STAThread]
        private static void Main(string[] args)
        {
            // On "uninstall" this copy asks every other process with the same name to exit and
            // then ends, without opening the log or taking the single-instance mutex.
            if (args.Length != 0 && string.Compare(args[0], "uninstall", StringComparison.OrdinalIgnoreCase) == 0)
            {
                foreach (var proc in Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName))
                {
                    if (proc.Id == Process.GetCurrentProcess().Id) continue;
                    // Each running copy has its own manual-reset event named after its process id,
                    // so setting it reaches that copy alone.
                    var name = "ExitRequest" + proc.Id;
                    var eventWaitHandle = new EventWaitHandle(false, EventResetMode.ManualReset, name);
                    eventWaitHandle.Set();
                    // Waits up to 88888 ms per copy; if one copy does not exit in time, the
                    // remaining copies are not signalled.
                    if (!proc.WaitForExit(88888)) return;
                }
                return;
            }
            
            Application.ThreadException += OnAppThreadException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

            Logger.Open(Helper.DocumentsFolder + @"\debug.log", false);

            // "restarted" is added by the elevation relaunch below, together with "pid/<id>/", the
            // id of the process that launched it.
            if (args.Length != 0 && args.ContainsNekiDio("restarted"))
            {
                string se = string.Empty;
                for (int i = 0; i < args.Length; i++)
                {
                    string sa = args[i];
                    if (sa.Contains("pid"))
                    {
                        // The text between the two slashes of "pid/<id>/" is the id of the copy
                        // that started this one.
                        se = sa.ExtractString("/", "/");
                    }
                }
                if (!string.IsNullOrWhiteSpace(se) )
                {
                    // Waits up to 5 s for that copy to end and kills it if it is still running, so
                    // both never hold the mutex together.
                    IsAppClosed(Convert.ToInt32(se));
                }
            }
            // Give things priority
            try
            {
                using (var _currentProcess = Process.GetCurrentProcess())
                {
                    // A copy started by Task Scheduler can run below normal priority, so the class
                    // is set back to Normal.
                    _currentProcess.PriorityClass = ProcessPriorityClass.Normal;
                }
            }
            catch (Exception e)
            {
                Logger.Write(nameof(Program) + ".cs", 48, e.Message, e.StackTrace);
            }
            //restore mic and camera state from splash popup
            if (RestoreMicAndCamState(args))
            {
                // A "restorestate" start only restores the devices and ends, before the
                // single-instance check and the version logging.
                return;
            }

            var labelId = Helper.ComputerId;
            Logger.Write(@"Windows version: " + SysInfo.OsVersion + " Is64: " + SysInfo.Is64BitOS);
            Logger.Write("Application version: " + Helper.VersionString);
            Helper.GetFilesVersion();
            Helper.GetRegistryValues();
            Logger.Write("Chrome version: " + Helper.GetChromeVersion());
            Logger.Write("Firefox version: " + Helper.GetFirefoxPath().Item2);
            Logger.Write("Edge version: " + Helper.GetEdgeChromiumVersion());
            Logger.Write("Started with params: ", args);
            Logger.Write("Params file exists: " + File.Exists(SchdFilePath));

            // An elevated copy removes the args file; a non-elevated copy removes it only once it
            // is more than 2.5 minutes old.
            if (Permissions.IsUserAdministrator)
            {
                DeleteSchdFile();
            }
            else if (File.Exists(SchdFilePath))
            {
                // Uses the creation time; for example, a file created 3 minutes ago is deleted and
                // this start goes on.
                DateTime lastWriteTime = File.GetCreationTime(SchdFilePath);

                if (DateTime.Now.Subtract(lastWriteTime).TotalMinutes > 2.5)
                {
                    DeleteSchdFile();
                }
            }

            // A recent args file means an elevated start was just requested, so this copy exits
            // instead of requesting another.
            if (File.Exists(SchdFilePath))
            {
                return;
            }

            try
            {
                var start = DateTime.Now;

                var lockFilePath = Path.Combine(Helper.DocumentsFolder, "lock");
                // Read before the delete loop, because the loop removes the file that this flag
                // records.
                var needWaitForMutex = File.Exists(lockFilePath);
                // Keeps trying to delete the lock file for up to 10 s, pausing 100 ms after each
                // failed attempt.
                while (File.Exists(lockFilePath) && (DateTime.Now - start).TotalSeconds < 10)
                {

                    try
                    {
                        File.Delete(lockFilePath);
                    }
                    catch (Exception)
                    {
                        Thread.Sleep(100);
                    }
                }

                if (needWaitForMutex)
                {
                    using (var mutex = new Mutex(false, LabelSetup.LabelNameNoSpace))
                    {
                        try
                        {
                            // Waits up to 5 s for the named mutex. An AbandonedMutexException
                            // still gives this thread ownership; it only reports that the last
                            // owner ended without releasing it.
                            mutex.WaitOne(5000, true);
                        }
                        catch (AbandonedMutexException ame)
                        {
                            Logger.Write(ame.Message, "Mutex abandoned.");
                        }
                    }
                }

                foreach (var arg in args)
                {
                    // "ds+N" (or "ds+N.exe") delays the start by N minutes, for example "ds+3"
                    // waits 180 s, polling every 100 ms.
                    if (arg.Contains("ds+"))
                    {
                        var argsDelay = arg.Split('+');

                        int delayInMinutes;
                        // A malformed delay argument ends the scan, so later "ds+" arguments are
                        // not read.
                        if (argsDelay.Length != 2 || !int.TryParse(argsDelay[1].Replace(".exe", ""), out delayInMinutes)) break;

                        var startWait = DateTime.Now;
                        while (DateTime.Now.Subtract(startWait).TotalSeconds <= delayInMinutes * 60) Thread.Sleep(100);
                    }
                }
                using (var mutex = new Mutex(false, LabelSetup.LabelNameNoSpace))
                {
                    // If the mutex is already held, another copy is running and this one only
                    // forwards commands to it. The mutex stays held until Application.Run returns.
                    if (!mutex.WaitOne(0, false))
                    {
                        if (args == null || args.Length == 0)
                        {
                            CommandWatcher.CreateCommand("show");
                        }
                        else
                        {
                            foreach (var arg in args)
                            {
                                // An argument starting with "schedc" is forwarded as-is and stops
                                // forwarding of the arguments after it.
                                if (arg.StartsWith("schedc"))
                                {
                                    CommandWatcher.CreateCommand(arg);
                                    break;
                                }
                                switch (arg)
                                {
                                    case "fromscheduler":
                                    case "startscan":
                                        CommandWatcher.CreateCommand("startscan");
                                        break;
                                    case "splash":
                                        CommandWatcher.CreateCommand("splash");
                                        break;
                                    case "renew":
                                        CommandWatcher.CreateCommand("renew");
                                        break;
                                    case "popup":
                                        CommandWatcher.CreateCommand("popup");
                                        break;
                                    case "recentpopup":
                                        CommandWatcher.CreateCommand("recentpopup");
                                        break;
                                    case "decrypt":
                                        CommandWatcher.CreateCommand("decrypt");
                                        break;
                                    case "decryptuninstall":
                                        CommandWatcher.CreateCommand("decryptuninstall");
                                        break;
                                    case "exportuninstall":
                                        CommandWatcher.CreateCommand("exportuninstall");
                                        break;
                                    case "contextmenu":
                                        CommandWatcher.CreateCommand("contextmenu");
                                        break;
                                    // Every argument that is not listed sends its own "show"
                                    // command.
                                    default:
                                        CommandWatcher.CreateCommand("show");
                                        break;
                                }
                            }
                        }

                        return;
                    }
                    var isAdmin = Permissions.IsUserAdministrator;
                    Logger.Write("Run as administrator: " + isAdmin);

                    if (!isAdmin)
                    {
                        if (LocalSettings.DisableUacPreApproval)
                        {
                            var pInfo = new ProcessStartInfo();
                            pInfo.UseShellExecute = true;
                            pInfo.WorkingDirectory = Environment.CurrentDirectory;
                            pInfo.FileName = Application.ExecutablePath;
            
                            // The relaunched copy gets a "restarted pid/<id>/" prefix and then the
                            // original arguments, which are parsed at startup.
                            var aaa =
                                $"restarted pid/{Process.GetProcessesByName(LabelSetup.LabelNameNoSpace)[0].Id}/ " +
                                string.Join(" ", args);
                            Logger.Write("args: " + aaa);
                            pInfo.Arguments = aaa;

                            pInfo.Verb = "runas";
                            try
                            {
                             
                                // The shell starts the elevated copy, and this copy exits at once
                                // so the two do not run together.
                                Process.Start(pInfo);
                                Environment.Exit(0);
                                
                            }
                            catch (System.ComponentModel.Win32Exception)
                            {
                                var messageBoxAuthorization = new MessageDialogOk(
                                    "This utility requires elevated privileges to run correctly.",
                                    LabelSetup.LabelName + " " + "UAC Authorization Required", 0);
                                messageBoxAuthorization.ShowDialog();
                                return;
                            }
                            catch (Exception ex)
                            {
                                Logger.Write("DisableUacPreApproval: " + ex.StackTrace);
                                try
                                {
                                    // The args file is written before the elevated start is
                                    // requested, so that non-admin starts in the next 2.5 minutes
                                    // exit.
                                    File.WriteAllText(SchdFilePath, string.Join(" ", args));
                                }
                                catch (Exception e)
                                {
                                    Logger.Write(nameof(Program) + ".DisableUacPreApproval -> WriteAllText", 253, e.Message, e.StackTrace);
                                }
                                if (Perpetuum.EdgeHelper.RunTaskToolsEx("runTempSkipUac") == false) 
                                {
                                    // If the helper could not be started, the file is removed so
                                    // the next start is not blocked.
                                    DeleteSchdFile();
                                }

                                Environment.Exit(0);
                            }
                        }
                        else
                        {
                            using (var ts = new TaskService())
                            {
                                Task t = null;

                                try
                                {
                                    t = ts.GetTask(ScheduledTasks.SkipUac);
                                }
                                catch (Exception exception)
                                {
                                    Logger.Write(nameof(Program) + ".GetTask:", 156, exception.Message, exception.StackTrace);
                                }

                                try
                                {
                                    // Written before the task runs, for the same reason as in the
                                    // branch above.
                                    File.WriteAllText(SchdFilePath, string.Join(" ", args));
                                }
                                catch (Exception e)
                                {
                                    Logger.Write(nameof(Program) + ".cs -> WriteAllText", 181, e.Message, e.StackTrace);
                                }

                                if (t != null)
                                {
                                    t.Run();
                                }
                                else
                                {
                                    try
                                    {
                                        using (var current = System.Diagnostics.Process.GetCurrentProcess())
                                        {
                                            int _basePriority = current.BasePriority;
                                            // A base priority of 8 is the Normal class; raising it
                                            // to High applies only at Normal or lower.
                                            if (_basePriority <= 8)
                                            {
                                                current.PriorityClass = ProcessPriorityClass.High;
                                            }
                                            Logger.Write(nameof(Program) + ".cs -> RunTaskTools BasePriority = " + _basePriority);
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        Logger.Write(nameof(Program) + ".cs -> RunTaskTools", 197, e.Message, e.StackTrace);
                                    }
                                    if (EdgeHelper.RunTaskTools("run_program") == false)
                                    {
                                        Logger.Write("Failed to run program as admin using TaskTools.");
                                    }
                                }
                            }

                            // The non-elevated copy always ends here; the elevated copy started by
                            // the task or by the tool continues the work.
                            return;
                        }
                    }

                    // Delete the debug.log file if it exsists
                    Helper.DeleteFile(Helper.DebugLogPath);
                    Helper.DeleteFile(Helper.BlacklistPath);
                    RenameTrialRegistryKey();
                    CleanupPasswordManager();

                    if (string.IsNullOrWhiteSpace(LocalSettings.Ipa))
                    {
                        LocalSettings.Ipa = Helper.GetIpAddress();
                    }
                    Logger.Write("IP Address" + LocalSettings.Ipa);

                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);

                    var tMain = new Thread(SplashScreen.ShowSplashScreen)
                    {
                        IsBackground = true
                    };

                    // Splash is shown by default. The first argument that matches below decides,
                    // and "minimized" shows it only when ScanOnStart is set.
                    var loadSplash = !args.ContainsByContent("res");
                    Logger.Write("Show splash: " + loadSplash);

                    foreach (var arg in args)
                    {
                        if (arg == "minimized")
                        {
                            loadSplash = LocalSettings.ScanOnStart;
                            break;
                        }
                        else if (arg == "splash" || arg == "popup" || arg == "renew" || arg == "recentpopup" || arg == "contextmenu")
                        {
                            loadSplash = false;
                            break;
                        }
                    }

                    DeleteOldFiles();

                    if (loadSplash)
                    {
                        tMain.Start();
                    }
                    VpnRemoteConfigThread();
                    Helper.GetReviverConfig();

                    // A first value that GetLabelConfig replaces with the result of the key check
                    // before the main window is built.
                    LocalSettings.Regged = Helper.IsRegistered;

                    Strings.Culture = new CultureInfo(Helper.MyCultureInfo());

                    _getRegged = new Thread(GetLabelConfig);
                    _getRegged.Priority = ThreadPriority.Highest;
                    _getRegged.Start();
                    if (_getRegged.IsAlive)
                    {
                        // The join makes the licence check finish before MainWindow is created;
                        // the thread only gives the check its own priority.
                        _getRegged.Join();
                    }

                    var main = new MainWindow(args);

                    // Centres the window on the primary working area; for example, a 1920x1040
                    // area and an 800x600 window give (560, 220).
                    main.Location = new Point((Screen.PrimaryScreen.WorkingArea.Width - main.Width) / 2, (Screen.PrimaryScreen.WorkingArea.Height - main.Height) / 2);

                    Application.Run(main);
                }
            }
            catch (Exception ex)
            {
                Logger.Write(nameof(Program) + ".cs", 303, "Unhandled global exception", ex.ToString()); 
                new CrashReporter(ex);
                // Kill ends the process at once, so the finally block and Logger.Close do not run
                // on this path.
                Process.GetCurrentProcess().Kill();
            }
            finally
            {
                Logger.Close();
            }
        }

        public static bool RestoreMicAndCamState(string[] args)
        {
            try
            {
                foreach (var e in args)
                {
                    // Any argument containing "restorestate" turns the microphone off and runs the
                    // device tool with "true"; errors are swallowed and give false.
                    if (e.Contains("restorestate"))
                    {
                        Microphone.Microphone.SetMicStateTo(false);

                        var _mic = new Mic();
                        _mic.SetMicStateTo(false);

                        var assemblyFolder = Helper.GetAssemblyFolder();

                        string args1 = "true";
                        var filePath1 = Path.Combine(assemblyFolder, "DeviceManagerControl.exe");
                        RunProcessStartInfo(args1, filePath1);

                        return true;
                    }
                }
            }
            catch (Exception) { }
          
            return false;
        }

        private static void DeleteSchdFile()
        {
            if (File.Exists(SchdFilePath))
            {
                // Up to 4 delete attempts 200 ms apart; if all of them fail, the file is left in
                // place and the error is only logged.
                for (var i = 0; i < 4; i++)
                {
                    try
                    {
                        File.Delete(SchdFilePath);
                    }
                    catch (Exception e)
                    {
                        Logger.Write(nameof(Program) + ": DeleteSchdFile attempt: " + i, 234, e.Message, e.StackTrace);
                        Thread.Sleep(200);
                        continue;
                    }
                    break;
                }
            }
        }

        private static void GetLabelConfig()
        {
            string message;
            // Runs on the _getRegged thread; its result is written both to LocalSettings and
            // through SetUserRegistered.
            var isValid = Helper.KeyValid(true, true, out message);

            LocalSettings.Regged = isValid;
            Helper.SetUserRegistered(isValid);
        }

        private static bool TimeoutNotExpired(DateTime start, int seconds)
        {
            // Strict comparison, so exactly the given number of seconds counts as expired.
            if (DateTime.Now.Subtract(start).TotalSeconds < seconds)
            {
                return true;
            }
            return false;
        }

        private static void DeleteOldFiles()
        {
            try
            {
                // Removes the files and then the folder named after the label under Documents; a
                // folder that still holds subfolders is left and logged.
                var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                    LabelSetup.LabelNameNoSpace);
                if (Directory.Exists(path))
                {
                    var files = Directory.GetFiles(path);
                    foreach (var fileName in files)
                    {
                        FileOperation.SilentDelete(fileName);
                    }
                    try
                    {
                        Directory.Delete(path);
                    }
                    catch (Exception ex)
                    {
                        Logger.Write("Old data directory not removed", ex.ToString());
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Write(nameof(Program) + ": DeleteOldFiles", 618, e.Message, e.StackTrace);
            }
        }


        private static void OnAppThreadException(object sender, ThreadExceptionEventArgs e)
        {
            Logger.Write("OnAppThreadException: " + e.Exception.Message, e.Exception.StackTrace);
            new CrashReporter(e.Exception);
            // Ends the process after reporting, so no later handler or finally block runs.
            Process.GetCurrentProcess().Kill();
        }
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject can be something other than an Exception; then ex is null.
            var ex = e?.ExceptionObject as Exception;
            Logger.Write(ex?.Message, ex?.StackTrace);
            Logger.Write(" IsTerminating: " + e.IsTerminating);
            new CrashReporter(ex);
            Process.GetCurrentProcess().Kill();
        }

        public static bool SetRestart(bool isRegged)
        {
            // CreateSubKey opens the key if it exists, so repeated calls overwrite Time and
            // Regged.
            var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(RegSubkey);
            if (key == null) return false;

            try
            {
                // Time is written in the current culture format, so it must be read back with the
                // same culture.
                key.SetValue("Time", DateTime.Now.ToString(), Microsoft.Win32.RegistryValueKind.String);
                key.SetValue("Regged", isRegged, Microsoft.Win32.RegistryValueKind.String);
                key.Close();
            }
            catch (Exception e)
            {
                Logger.Write(nameof(Program) + ".SetRestart(): ", 551, e.Message, e.StackTrace);
                return false;
            }

            return true;
        }

        private static void RunProcessStartInfo(string args, string filePath)
        {
            try
            {
                var p = Process.Start(new ProcessStartInfo
                {
                    Verb = "runas",
                    Arguments = args,
                    WindowStyle = ProcessWindowStyle.Hidden,
                    CreateNoWindow = true,
                    FileName = filePath
                });
                // Waits at most 22222 ms for the tool; Start can return null, which skips the
                // wait.
                p?.WaitForExit(22222);
            }
            catch (Exception e)
            {
                Logger.Write(nameof(MainWindow) + ".PSIdmc():", 2081, e.Message, e.StackTrace);
            }
        }

        
        private static void UninstallOldVersionWithDifferentUpgradeCode()
        {
            try
            {
                var assemblyFolder = Helper.GetAssemblyFolder(); 

                var filePath = Path.Combine(assemblyFolder, "EnumerateRelatedProducts.exe");
   
                RunProcessStartInfo(string.Empty, filePath);
            }
            catch (Exception e)
            {
                Logger.Write(nameof(Program) + ".cs -> UninstallOldVersionWithDifferentUpgradeCode", 470, e.Message, e.StackTrace);
            }
        }

        private static bool RenameTrialRegistryKey()
        {
            // The key is moved only when its "default" value exists; otherwise it returns false
            // and changes nothing.
            if (RegistryUtilities.RegistryValueExists("HKCU",
                $"Software\\{LabelSetup.CompanyName}\\{LabelSetup.LabelName}", "default"))
            {
                try
                {
                    return RegistryUtilities.RenameSubKey(
                        Microsoft.Win32.Registry.CurrentUser,
                        $"Software\\{LabelSetup.CompanyName}\\{LabelSetup.LabelName}",
                        $"Software\\{LabelSetup.LabelNameNoSpace}Validity"
                    );
                }
                catch (Exception e)
                {
                    Logger.Write(nameof(Program) + ".RenameTrialRegistryKey(): ", 418, e.Message, e.StackTrace);
                }
            }
            return false;
        }


        private static void CleanupPasswordManager()
        {
            string masterPassword;
            Helper.ReadPasswordFromRegistry(out masterPassword);

            // A registry password with no data file means there is nothing to open, so the stored
            // key is removed.
            var hasPasswordInRegistry = masterPassword != null;
            var hasDataFile = File.Exists(DatabaseDriver.DatabaseFile);

            if (hasPasswordInRegistry && !hasDataFile)
            {
                DeletePasswordFromRegistry();
            }

            var db = new DatabaseDriver(new[] { "All" }, string.Empty, string.Empty, false);
            var password = string.Empty;

            if (masterPassword != null)
            {
                var logonNoCredUi = new WindowsLogonUser();

                //opened just to change to winlogon secret
                if (db.Open(masterPassword, false))
                {
                    db.ChangePassword(logonNoCredUi.SharedSecret, password);
                }

                // Runs whether or not Open succeeded.
                MainWindow.DeleteMasterPassword();
            }

            db.Close();
        }

        private static bool DeletePasswordFromRegistry()
        {
            try
            {
                var subkey = $"SOFTWARE\\{LabelSetup.LabelNameNoSpace}Validity";
                // Only the password goes: the key also holds the trial's data. A missing key or
                // value throws, which is logged and gives false.
                Microsoft.Win32.Registry.CurrentUser.OpenSubKey(subkey, true).DeleteValue("Password");
                Logger.Write("Removed Password key from Registry, Missing Data File");
                return true;
            }
            catch (Exception e)
            {
                Logger.Write(e.ToString());
            }

            return false;
        }

        private static bool IsAppClosed(int pid)
        {
            var start = DateTime.Now;
            // Polls every 50 ms for up to 5 s; GetProcessById throws once the process is gone,
            // which ends the wait.
            while (TimeoutNotExpired(start, 5))
            {
                Thread.Sleep(50);
                try
                {
                    Process.GetProcessById(pid);
                }
                catch (Exception)
                {
                    break;
                }
            }
            try
            {
                // Kills the process if it is still there after the wait; both outcomes return
                // true.
                Process.GetProcessById(pid).Kill();
            }
            catch (Exception)
            {
                return true;
            }
            return true;
        }

        #endregion
    }
}
