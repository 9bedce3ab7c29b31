using System.Diagnostics;
using System.Linq;
using System.Threading;
using Perpetuum;

namespace DALLELOR
{
    /// <summary>The scan flags applied to the engine's scanners, and the browsers' processes.</summary>
    public static partial class LocalSettings
    {
        public static void SelectBrowserHist(PrivacyEngine engine)
        {
            engine.ChromeScanner.Checked = ScanChrome;
            engine.FirefoxScanner.Checked = ScanFirefox;
            engine.IeScanner.Checked = ScanIe;
            engine.EdgiumHistoryScanner.Checked = ScanEdgiumHistory;
        }

        public static void SelectCookies(PrivacyEngine engine)
        {
            engine.ChromeCookiesScanner.Checked = ScanChromeCookies;
            engine.FirefoxCookiesScanner.Checked = ScanFirefoxCookies;
            engine.IeCookiesScanner.Checked = ScanIeCookies;
            engine.EdgiumCookiesScanner.Checked = ScanEdgiumCookies;
        }

        public static void SelectPasswords(PrivacyEngine engine)
        {
            engine.ChromeUserPassScanner.Checked = ScanChromeUserPass;
            engine.FirefoxUserPassScanner.Checked = ScanFirefoxUserPass;
            engine.IeUserPassScanner.Checked = ScanIeUserPass;
            engine.EdgiumUserPassScanner.Checked = ScanEdgiumUserPass;
        }

        public static void SelectProfile(PrivacyEngine engine)
        {
            engine.ChromeProfileScanner.Checked = ScanChromeProfiles;
            engine.FirefoxProfileScanner.Checked = ScanFirefoxProfiles;
            engine.EdgiumProfileScanner.Checked = ScanEdgiumProfiles;
        }

        /// <summary>fromMainScreen: the status screen's quick scan rather than the deep one.</summary>
        public static void SelectLocalDocuments(PrivacyEngine engine, bool fromMainScreen)
        {
            engine.DocumentsScanner.Checked = LocalDocuments;
            engine.IsLocalDocsStartedFromMainScreen = fromMainScreen;
        }

        public static bool IfRunningAtAll(string processName)
        {
            return Process.GetProcessesByName(processName).Length > 0;
        }

        /// <summary>
        /// Closes the processes of that name (their windows first, then by force) and waits up to
        /// 10 s for them to end; true when none is left. The title and last value are not read.
        /// </summary>
        public static bool KillApps(string processName, string windowTitle, object unused = null)
        {
            foreach (var process in Process.GetProcessesByName(processName))
            {
                try
                {
                    if (!process.CloseMainWindow() || !process.WaitForExit(2000)) process.Kill();
                }
                catch (System.Exception ex)
                {
                    Util.Logger.Write("LocalSettings.KillApps: " + processName, ex.Message);
                }
            }
            for (var i = 0; i < 100 && IfRunningAtAll(processName); i++) Thread.Sleep(100);
            return !IfRunningAtAll(processName);
        }
    }
}
