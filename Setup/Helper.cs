/*
 * Gathers shared services for the program: per-user folders under the roaming application data
 * folder, string settings kept as values of one HKEY_CURRENT_USER key, browser discovery and
 * launch, diagnostic logging, timeout and Unix-time arithmetic, and a mouse sweep over the tray.
 * Settings pass through GetProgramValue and SetProgramValue, which MyCultureInfo, SaveLang and
 * SavedLogsLocations build on. Browser executables come from the App Paths registry key and Chrome
 * and Edge versions from the per-user BLBeacon key, returned as path and version pairs that the
 * Start methods use. Most methods catch their failures and either log them or return an empty or
 * null value.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Util;
using Util.CryptoTools;

namespace Setup
{
    /// <summary>
    /// Paths, browsers, language and small shared services of the program. Members of a job's own
    /// area stand in the other parts of this class.
    /// </summary>
    public static partial class Helper
    {
        /// <summary>
        /// The subkey under HKEY_CURRENT_USER that holds the program's settings; GetProgramValue,
        /// SetProgramValue and GetRegistryValues all open it, so they read and write the same
        /// values.
        /// </summary>
        private static readonly string ProgramKey = $"SOFTWARE\\{LabelSetup.LabelNameNoSpace}";
        /// <summary>
        /// Cache for ComputerId; null until the first read, then kept for the life of the process.
        /// </summary>
        private static string _computerId;

        /// <summary>
        /// The per-user data folder shared by the main program, Arguments.exe and the custom
        /// action: logs, queues, settings, track.xml, backups.
        /// </summary>
        public static string DocumentsFolder
        {
            get
            {
                var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), LabelSetup.LabelNameNoSpace);
                // CreateDirectory does nothing when the folder already exists, so every read of
                // this property guarantees the folder is there and callers can write under it
                // without checking; the cost is a file-system call on each access.
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        /// <summary>Where DeviceManagerControl.exe writes the camera status.</summary>
        public static string DocumentsFolderReport => DocumentsFolder;

        /// <summary>The encrypted files vault.</summary>
        public static string QuarantineFolder => Path.Combine(DocumentsFolder, "Quarantine");

        /// <summary>A debug log an older version kept beside the program; removed at start.</summary>
        public static string DebugLogPath => Path.Combine(GetAssemblyFolder(), "debug.log");

        public static string BlacklistPath => Path.Combine(DocumentsFolder, "blacklist.txt");

        public static string VersionString => Assembly.GetExecutingAssembly().GetName().Version.ToString();

        /// <summary>The machine id sent to the back office.</summary>
        public static string ComputerId
        {
            get
            {
                // Computed once: MachineGuid is preferred, and Uid is used only when MachineGuid
                // is null or empty.
                if (_computerId == null)
                {
                    var tags = new UnambiguousTags();
                    _computerId = !string.IsNullOrEmpty(tags.MachineGuid) ? tags.MachineGuid : tags.Uid;
                }
                return _computerId;
            }
        }

        public static string GetAssemblyFolder()
        {
            // Based on the executing assembly's location, not the working directory, so paths stay
            // the same whatever folder the process was started from.
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }

        public static void DeleteFile(string path)
        {
            try
            {
                // Errors such as access denied or a file in use are logged and swallowed, so
                // callers cannot tell whether the file is gone.
                if (File.Exists(path)) File.Delete(path);
            }
            catch (Exception ex)
            {
                Logger.Write("DeleteFile " + path, ex.Message);
            }
        }

        /// <summary>Remembers where an exported log was saved.</summary>
        public static void SavedLogsLocations(string path)
        {
            // Overwrites the previous location; a null path is stored as an empty string.
            SetProgramValue("SavedLogs", path);
        }

        /// <summary>Logs the versions of the program's files.</summary>
        public static void GetFilesVersion()
        {
            // Only files directly in the program folder are scanned; an error listing the folder
            // is not caught here and reaches the caller.
            foreach (var file in Directory.GetFiles(GetAssemblyFolder()))
            {
                var ext = Path.GetExtension(file).ToLowerInvariant();
                // The extension is lowercased first, so a name ending in .DLL or .Exe still
                // matches.
                if (ext != ".exe" && ext != ".dll") continue;
                try
                {
                    Logger.Write(Path.GetFileName(file) + " " + FileVersionInfo.GetVersionInfo(file).FileVersion);
                }
                catch (Exception ex)
                {
                    Logger.Write(Path.GetFileName(file), ex.Message);
                }
            }
        }

        /// <summary>Logs the program's own registry values.</summary>
        public static void GetRegistryValues()
        {
            try
            {
                using (var key = Registry.CurrentUser.OpenSubKey(ProgramKey))
                {
                    // A missing key means nothing has been saved yet, so nothing is logged.
                    if (key == null) return;
                    foreach (var name in key.GetValueNames())
                    {
                        Logger.Write("Registry " + name + ": " + key.GetValue(name));
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("GetRegistryValues", ex.Message);
            }
        }

        /// <summary>
        /// The saved UI language as a two-letter culture name; the system's language until one is
        /// saved.
        /// </summary>
        public static string MyCultureInfo()
        {
            var lang = GetProgramValue("Lang");
            // A saved value is returned as stored without any check; an empty or whitespace value
            // counts as unset, which matters because SetProgramValue stores null as an empty
            // string.
            if (!string.IsNullOrWhiteSpace(lang)) return lang;
            var system = System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
            // The invariant culture reports "iv", which is not a real language, so it is mapped to
            // English.
            return system == "iv" ? "en" : system;
        }

        public static void SaveLang(string code)
        {
            SetProgramValue("Lang", code);
        }

        public static Font GetDefaultFont(float size)
        {
            // Each call creates a new Font, which is IDisposable and owned by the caller.
            return new Font("Trebuchet MS", size, FontStyle.Regular, GraphicsUnit.Point, 0);
        }

        public static string GetChromeVersion()
        {
            // Read from HKEY_CURRENT_USER only; an empty string means the value was not found.
            return BeaconVersion(@"Software\Google\Chrome\BLBeacon");
        }

        public static string GetEdgeChromiumVersion()
        {
            return BeaconVersion(@"Software\Microsoft\Edge\BLBeacon");
        }

        public static Tuple<string, string> GetChromePath()
        {
            // The path and the version come from different keys, so either can be blank while the
            // other is filled.
            return AppPath("chrome.exe", GetChromeVersion());
        }

        /// <summary>The per-user install of older Chrome versions.</summary>
        public static Tuple<string, string> GetChromeOldPath()
        {
            // Item1 is empty when chrome.exe is not present in the per-user folder; the version
            // still comes from the beacon key.
            var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"Google\Chrome\Application\chrome.exe");
            return Tuple.Create(File.Exists(path) ? path : string.Empty, GetChromeVersion());
        }

        public static Tuple<string, string> GetEdgeChromiumPath()
        {
            return AppPath("msedge.exe", GetEdgeChromiumVersion());
        }

        /// <summary>Item1 is firefox.exe, Item2 its version; both blank when not installed.</summary>
        public static Tuple<string, string> GetFirefoxPath()
        {
            // HKEY_CURRENT_USER is tried before HKEY_LOCAL_MACHINE, and the first hive with a
            // CurrentVersion and a non-blank PathToExe wins; an exception in one hive is logged
            // and the next hive is tried.
            foreach (var hive in new[] { Registry.CurrentUser, Registry.LocalMachine })
            {
                try
                {
                    using (var key = hive.OpenSubKey(@"SOFTWARE\Mozilla\Mozilla Firefox"))
                    {
                        var version = key?.GetValue("CurrentVersion") as string;
                        if (string.IsNullOrWhiteSpace(version)) continue;
                        // The install details sit in a subkey named after the version string, so
                        // CurrentVersion V leads to V\Main.
                        using (var main = key.OpenSubKey(version + @"\Main"))
                        {
                            var exe = main?.GetValue("PathToExe") as string;
                            if (!string.IsNullOrWhiteSpace(exe)) return Tuple.Create(exe, version);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Write("GetFirefoxPath", ex.Message);
                }
            }
            return Tuple.Create(string.Empty, string.Empty);
        }

        public static void StartChrome()
        {
            // Does nothing when no path was found, since StartBrowser skips blank paths.
            StartBrowser(GetChromePath().Item1);
        }

        public static void StartEdgium()
        {
            StartBrowser(GetEdgeChromiumPath().Item1);
        }

        public static void GotoWeb(string url)
        {
            try
            {
                // Failures are logged and not rethrown, so callers get no sign that nothing
                // opened.
                Process.Start(url);
            }
            catch (Exception ex)
            {
                Logger.Write("GotoWeb " + url, ex.Message);
            }
        }

        /// <summary>
        /// Moves the pointer over the notification area so that the shell drops the icons of
        /// programs that have ended.
        /// </summary>
        public static void RefreshTrayArea()
        {
            try
            {
                // Walks the taskbar's window classes from the taskbar down to the toolbar that
                // holds the notification icons.
                var tray = FindWindow("Shell_TrayWnd", null);
                var notify = FindWindowEx(tray, IntPtr.Zero, "TrayNotifyWnd", null);
                var pager = FindWindowEx(notify, IntPtr.Zero, "SysPager", null);
                var area = FindWindowEx(pager, IntPtr.Zero, "ToolbarWindow32", null);
                RECT rect;
                // Stops when the toolbar was not found or its size could not be read; the client
                // rectangle starts at zero, so Right and Bottom are the width and height.
                if (area == IntPtr.Zero || !GetClientRect(area, out rect)) return;
                // Sends WM_MOUSEMOVE on a 5-pixel grid with the point packed as y in the high word
                // and x in the low word: x 10, y 20 gives 20*65536+10 = 1310730. A 200 by 40 area
                // takes 40 by 8 = 320 messages.
                for (var x = 0; x < rect.Right; x += 5)
                    for (var y = 0; y < rect.Bottom; y += 5)
                        SendMessage(area, 0x0200, IntPtr.Zero, (IntPtr)((y << 16) + x));
            }
            catch (Exception ex)
            {
                Logger.Write("RefreshTrayArea", ex.Message);
            }
        }

        public static bool TimeoutNotExpired(DateTime start, int seconds)
        {
            // True while fewer than the given seconds have passed on the local clock: with 30, it
            // is true 29.9 s after start and false at 30 s; zero or a negative limit is always
            // false.
            return DateTime.Now.Subtract(start).TotalSeconds < seconds;
        }

        public static bool TimeoutNotExpiredMiliSeconds(DateTime start, int miliSeconds)
        {
            return DateTime.Now.Subtract(start).TotalMilliseconds < miliSeconds;
        }

        public static long DateTimeToUnixTimestampLong(DateTime dateTime)
        {
            // ToUniversalTime treats an Unspecified kind as local time; the cast truncates, so a
            // UTC time 90.9 s after the epoch gives 90.
            return (long)(dateTime.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
        }

        /// <summary>Reads and decrypts the stored vault password; null when there is none.</summary>
        public static void ReadPasswordFromRegistry(out string password)
        {
            // Set before the try so the out value is defined even when reading or decrypting
            // throws; a decryption failure therefore leaves null.
            password = null;
            try
            {
                // A separate key, the program key name followed by "Validity", holds the password.
                using (var key = Registry.CurrentUser.OpenSubKey($"SOFTWARE\\{LabelSetup.LabelNameNoSpace}Validity"))
                {
                    var value = key?.GetValue("Password") as string;
                    // Only non-blank values are decrypted; an empty or whitespace value is
                    // returned unchanged, not as null.
                    password = !string.IsNullOrWhiteSpace(value) ? Crypto.DecryptStringAes(value) : value;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("ReadPasswordFromRegistry", ex.Message);
            }
        }

        internal static string GetProgramValue(string name)
        {
            try
            {
                using (var key = Registry.CurrentUser.OpenSubKey(ProgramKey))
                {
                    // A value of a non-string registry type yields null through the as cast, and
                    // any exception also yields null, so a missing value and a failed read look
                    // alike.
                    return key?.GetValue(name) as string;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        internal static void SetProgramValue(string name, string value)
        {
            try
            {
                // CreateSubKey opens the key writable, creating it on first use.
                using (var key = Registry.CurrentUser.CreateSubKey(ProgramKey))
                {
                    key.SetValue(name, value ?? string.Empty);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("SetProgramValue " + name, ex.Message);
            }
        }

        private static string BeaconVersion(string keyPath)
        {
            try
            {
                using (var key = Registry.CurrentUser.OpenSubKey(keyPath))
                {
                    // Returns an empty string, never null, whether the key, the value or the read
                    // is missing or fails.
                    return key?.GetValue("version") as string ?? string.Empty;
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        private static Tuple<string, string> AppPath(string exe, string version)
        {
            foreach (var hive in new[] { Registry.CurrentUser, Registry.LocalMachine })
            {
                try
                {
                    using (var key = hive.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\" + exe))
                    {
                        // A null name reads the key's default value, which holds the full
                        // executable path under App Paths.
                        var path = key?.GetValue(null) as string;
                        if (!string.IsNullOrWhiteSpace(path)) return Tuple.Create(path, version);
                    }
                }
                catch (Exception) { }
            }
            // The version is passed through even when no path was found.
            return Tuple.Create(string.Empty, version);
        }

        private static void StartBrowser(string path)
        {
            if (string.IsNullOrWhiteSpace(path)) return;
            try
            {
                Process.Start(path);
            }
            catch (Exception ex)
            {
                Logger.Write("StartBrowser " + path, ex.Message);
            }
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            /// <summary>
            /// Field order and int size match the Win32 RECT so GetClientRect can fill it directly.
            /// </summary>
            public int Left, Top, Right, Bottom;
        }

        /// <summary>
        /// The Unicode charset binds the wide-character entry points.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr FindWindow(string className, string windowName);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr FindWindowEx(IntPtr parent, IntPtr childAfter, string className, string windowName);

        [DllImport("user32.dll")]
        private static extern bool GetClientRect(IntPtr hWnd, out RECT rect);

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
    }
}
