using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using Setup;
using Util;

namespace DALLELOR
{
    /// <summary>
    /// The program's settings and state, kept between runs in settings.json in the data folder.
    /// Every change is saved at once, unless it falls between BeginUpdate and EndUpdate.
    /// </summary>
    public static partial class LocalSettings
    {
        private static readonly object Sync = new object();
        private static Dictionary<string, string> _values;
        private static int _updateDepth;

        public static string SettingsFile => Path.Combine(Helper.DocumentsFolder, "settings.json");

        public static bool Regged { get { return Get(false); } set { Set(value); } }

        public static bool ScanFirefox { get { return Get(true); } set { Set(value); } }
        public static bool ScanChrome { get { return Get(true); } set { Set(value); } }
        public static bool ScanIe { get { return Get(true); } set { Set(value); } }
        public static bool ScanEdgiumHistory { get { return Get(true); } set { Set(value); } }
        public static bool ScanFirefoxCookies { get { return Get(true); } set { Set(value); } }
        public static bool ScanChromeCookies { get { return Get(true); } set { Set(value); } }
        public static bool ScanIeCookies { get { return Get(true); } set { Set(value); } }
        public static bool ScanEdgiumCookies { get { return Get(true); } set { Set(value); } }
        public static bool ScanFirefoxUserPass { get { return Get(true); } set { Set(value); } }
        public static bool ScanChromeUserPass { get { return Get(true); } set { Set(value); } }
        public static bool ScanIeUserPass { get { return Get(true); } set { Set(value); } }
        public static bool ScanEdgiumUserPass { get { return Get(true); } set { Set(value); } }
        public static bool ScanFirefoxProfiles { get { return Get(true); } set { Set(value); } }
        public static bool ScanChromeProfiles { get { return Get(true); } set { Set(value); } }
        public static bool ScanEdgiumProfiles { get { return Get(true); } set { Set(value); } }
        public static bool LocalDocuments { get { return Get(true); } set { Set(value); } }

        public static bool ExitOnClose { get { return Get(false); } set { Set(value); } }
        public static bool LaunchAtStartup { get { return Get(true); } set { Set(value); } }
        public static bool CheckForUpdate { get { return Get(true); } set { Set(value); } }
        public static bool ScanOnStart { get { return Get(false); } set { Set(value); } }
        public static bool ShowPasswordPopup { get { return Get(true); } set { Set(value); } }
        public static bool ShowPassword { get { return Get(false); } set { Set(value); } }
        public static bool DisableScanNotificationPopup { get { return Get(false); } set { Set(value); } }
        public static bool RecentLoginsPopupEnabled { get { return Get(true); } set { Set(value); } }
        public static bool DisableUacPreApproval { get { return Get(false); } set { Set(value); } }
        public static bool DisableRenewSplashPopup { get { return Get(false); } set { Set(value); } }

        public static bool CloseAfterClean { get { return Get(false); } set { Set(value); } }
        public static bool IsScanPerformed { get { return Get(false); } set { Set(value); } }
        public static bool FirstRun { get { return Get(true); } set { Set(value); } }
        public static bool RunWizard { get { return Get(true); } set { Set(value); } }
        public static bool TrackingBlocker { get { return Get(false); } set { Set(value); } }
        public static bool SafeBrowsing { get { return Get(false); } set { Set(value); } }

        public static bool VaultAskPassword { get { return Get(true); } set { Set(value); } }
        /// <summary>0 every time, 1 every session, 2 never.</summary>
        public static int VaultPasswordAccessOptions { get { return Get(1); } set { Set(value); } }

        public static bool MicrophoneBlocked { get { return Get(false); } set { Set(value); } }
        public static bool WebCamReleased { get { return Get(true); } set { Set(value); } }
        public static bool RestartedForCameraDisable { get { return Get(false); } set { Set(value); } }
        public static bool StateBeforeRestart { get { return Get(false); } set { Set(value); } }

        public static bool DisableChromeSync { get { return Get(false); } set { Set(value); } }
        public static bool DisableEdgiumSync { get { return Get(false); } set { Set(value); } }

        public static string Ipa { get { return Get(string.Empty); } set { Set(value); } }
        /// <summary>Minutes between definition updates; 0 or less is off.</summary>
        public static int DefinitionsUpdateInterval { get { return Get(360); } set { Set(value); } }
        public static DateTime UpdateDate { get { return Get(DateTime.MinValue); } set { Set(value); } }
        public static DateTime LastScanDate { get { return Get(DateTime.MinValue); } set { Set(value); } }
        public static DateTime PushUpdateDateTime { get { return Get(DateTime.MinValue); } set { Set(value); } }

        public static void BeginUpdate()
        {
            lock (Sync) _updateDepth++;
        }

        public static void EndUpdate()
        {
            lock (Sync)
            {
                if (_updateDepth > 0) _updateDepth--;
                if (_updateDepth == 0) Save();
            }
        }

        private static T Get<T>(T defaultValue, [CallerMemberName] string name = "")
        {
            lock (Sync)
            {
                string text;
                if (!Values.TryGetValue(name, out text)) return defaultValue;
                try
                {
                    return (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture);
                }
                catch (Exception)
                {
                    return defaultValue;
                }
            }
        }

        private static void Set<T>(T value, [CallerMemberName] string name = "")
        {
            lock (Sync)
            {
                Values[name] = value is DateTime
                    ? ((DateTime)(object)value).ToString("o", CultureInfo.InvariantCulture)
                    : Convert.ToString(value, CultureInfo.InvariantCulture);
                if (_updateDepth == 0) Save();
            }
        }

        private static Dictionary<string, string> Values
        {
            get
            {
                if (_values != null) return _values;
                try
                {
                    if (File.Exists(SettingsFile))
                        _values = JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(SettingsFile));
                }
                catch (Exception ex)
                {
                    Logger.Write("LocalSettings: settings not read", ex.Message);
                }
                return _values ?? (_values = new Dictionary<string, string>());
            }
        }

        private static void Save()
        {
            try
            {
                File.WriteAllText(SettingsFile, JsonConvert.SerializeObject(Values, Formatting.Indented));
            }
            catch (Exception ex)
            {
                Logger.Write("LocalSettings: settings not saved", ex.Message);
            }
        }
    }
}
