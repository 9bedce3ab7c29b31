using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using Setup;
using Util;
using Util.Browser;

namespace Perpetuum
{
    /// <summary>
    /// The scan and clean engine: the scanners of every browser's history, cookies, logins and
    /// autofill profiles and of the user's documents, in groups; a scan runs the checked scanners
    /// group by group and reports what it finds through events, a clean deletes the selected
    /// items of the checked, scanned scanners. Results are kept between runs (SerializeResults).
    /// </summary>
    public class PrivacyEngine
    {
        private int _cleanedBefore;

        public PrivacyEngine()
        {
            ChromeUserPassScanner = new ChromiumUserPassScanner(Browsers.Chrome, () => BrowserStores.ChromeUserData);
            FirefoxUserPassScanner = new FirefoxUserPassScanner();
            IeUserPassScanner = new IeUserPassScanner();
            EdgiumUserPassScanner = new ChromiumUserPassScanner(Browsers.Edgium, () => BrowserStores.EdgeUserData);
            ChromeProfileScanner = new ChromiumProfileScanner(Browsers.Chrome, () => BrowserStores.ChromeUserData);
            EdgiumProfileScanner = new ChromiumProfileScanner(Browsers.Edgium, () => BrowserStores.EdgeUserData);
            FirefoxProfileScanner = new FirefoxProfileScanner();
            ChromeScanner = new ChromiumHistoryScanner(Browsers.Chrome, () => BrowserStores.ChromeUserData);
            FirefoxScanner = new FirefoxHistoryScanner();
            IeScanner = new IeScanner();
            EdgiumHistoryScanner = new ChromiumHistoryScanner(Browsers.Edgium, () => BrowserStores.EdgeUserData);
            ChromeCookiesScanner = new ChromiumCookiesScanner(Browsers.Chrome, () => BrowserStores.ChromeUserData);
            FirefoxCookiesScanner = new FirefoxCookiesScanner();
            IeCookiesScanner = new IeCookiesScanner();
            EdgiumCookiesScanner = new ChromiumCookiesScanner(Browsers.Edgium, () => BrowserStores.EdgeUserData);
            DocumentsScanner = new LocalDocumentsScanner();

            UserPassScanners = new Scanner[] { FirefoxUserPassScanner, ChromeUserPassScanner, IeUserPassScanner, EdgiumUserPassScanner };
            ProfileScanners = new Scanner[] { ChromeProfileScanner, EdgiumProfileScanner, FirefoxProfileScanner };
            BrowserHistoryScanners = new Scanner[] { ChromeScanner, FirefoxScanner, IeScanner, EdgiumHistoryScanner };
            CookieScanners = new Scanner[] { ChromeCookiesScanner, FirefoxCookiesScanner, IeCookiesScanner, EdgiumCookiesScanner };
            LocalDocumentsScanners = new Scanner[] { DocumentsScanner };
            AllScannersBezLocalDocuments = UserPassScanners.Concat(ProfileScanners).Concat(BrowserHistoryScanners).Concat(CookieScanners).ToArray();
            AllScanners = AllScannersBezLocalDocuments.Concat(LocalDocumentsScanners).ToArray();
            FirefoxScanners = AllScanners.Where(s => s.Browser == Browsers.Firefox).ToArray();
            ChromeScanners = AllScanners.Where(s => s.Browser == Browsers.Chrome).ToArray();
            EdgiumScanners = AllScanners.Where(s => s.Browser == Browsers.Edgium).ToArray();

            LoadResults();
        }

        #region Scanners

        public BrowserLoginScanner FirefoxUserPassScanner { get; }
        public BrowserLoginScanner ChromeUserPassScanner { get; }
        public BrowserLoginScanner IeUserPassScanner { get; }
        public BrowserLoginScanner EdgiumUserPassScanner { get; }
        public BrowserProfileScanner ChromeProfileScanner { get; }
        public BrowserProfileScanner EdgiumProfileScanner { get; }
        public BrowserProfileScanner FirefoxProfileScanner { get; }
        public BrowserHistoryScanner ChromeScanner { get; }
        public BrowserHistoryScanner FirefoxScanner { get; }
        public BrowserHistoryScanner IeScanner { get; }
        public BrowserHistoryScanner EdgiumHistoryScanner { get; }
        public BrowserCookieScanner ChromeCookiesScanner { get; }
        public BrowserCookieScanner FirefoxCookiesScanner { get; }
        public BrowserCookieScanner IeCookiesScanner { get; }
        public BrowserCookieScanner EdgiumCookiesScanner { get; }
        public LocalDocumentsScanner DocumentsScanner { get; }

        public Scanner[] UserPassScanners { get; }
        public Scanner[] ProfileScanners { get; }
        public Scanner[] BrowserHistoryScanners { get; }
        public Scanner[] CookieScanners { get; }
        public Scanner[] LocalDocumentsScanners { get; }
        public Scanner[] AllScanners { get; }
        public Scanner[] AllScannersBezLocalDocuments { get; }
        public Scanner[] FirefoxScanners { get; }
        public Scanner[] ChromeScanners { get; }
        public Scanner[] EdgiumScanners { get; }

        #endregion

        #region Events

        public event Action<Scanner> ScanStarted;
        public event Func<Scanner, Login, bool> LoginFound;
        public event Func<Scanner, URL, bool> UrlFound;
        public event Func<Scanner, CookieInfo, bool> CookieFound;
        public event Func<Scanner, BrowserProfile, bool> ProfileFound;
        public event Func<Scanner, int, bool> LocalFound;
        public event Action<int> LoginScanCompleted;
        public event Action<int> BrowserHistoryScanCompleted;
        public event Action<int> CookieScanCompleted;
        public event Action<int> ProfileScanCompleted;
        public event Action<int> LocalDocumentsCompleted;
        public event Action<int> AllScansCompleted;
        public event Func<Scanner, int, bool> CleanScannerCompleted;
        public event Action<Scanner, int> ItemCleaned;
        public event Action CleanAllCompleted;

        #endregion

        /// <summary>Quick documents scan when true, the deep one when false.</summary>
        public bool IsLocalDocsStartedFromMainScreen { get; set; } = true;

        /// <summary>Set to stop a running scan.</summary>
        public bool ScanCancelled { get; set; }

        /// <summary>The passwords of the logins found, which the documents scanner looks for.</summary>
        public IEnumerable<string> EnginePasswords => UserPassScanners.Cast<BrowserLoginScanner>().SelectMany(s => s.Logins).Select(l => l.Password).ToList();

        private static string ResultsFile => Path.Combine(Helper.DocumentsFolder, "results.json");

        #region Selection and counts

        public void SetScannersChecked(Scanner[] group, bool isChecked)
        {
            foreach (var scanner in group) scanner.Checked = isChecked;
        }

        public void ResetScanners(Scanner[] group)
        {
            foreach (var scanner in group) scanner.Reset();
        }

        public void ResetCheckedScanners(Scanner[] group)
        {
            ResetScanners(group.Where(s => s.Checked).ToArray());
        }

        /// <summary>
        /// A found event is raised once per "every" items of each scanner of the group. The last
        /// value is -1 at every call and is not read.
        /// </summary>
        public void SetEventOnEvery(Scanner[] group, int every, int unused)
        {
            foreach (var scanner in group) scanner.SetEventOnEvery(every);
        }

        public int GetTotalItemCount(Scanner[] group)
        {
            return group.Sum(s => s.Count);
        }

        /// <summary>The total, or -1 when no scanner of the group has been scanned.</summary>
        public int GetTotalItemCountIfScanned(Scanner[] group)
        {
            return group.Any(s => s.Scanned) ? GetTotalItemCount(group) : -1;
        }

        /// <summary>Items the next clean deletes, in the checked scanners (in all with includeUnchecked).</summary>
        public int GetSeletedItemsCount(Scanner[] group, bool includeUnchecked)
        {
            return group.Where(s => includeUnchecked || s.Checked).Sum(s => s.CountSelected());
        }

        public bool IsAnyScannerChecked(Scanner[] group)
        {
            return group.Any(s => s.Checked);
        }

        public bool IsAnyScannerScannedAndChecked(Scanner[] group)
        {
            return group.Any(s => s.Checked && s.Scanned);
        }

        #endregion

        #region Scan

        /// <summary>Detaches every handler of the scan events; each scan attaches its own again.</summary>
        public void ResetEvents()
        {
            ScanStarted = null;
            LoginFound = null;
            UrlFound = null;
            CookieFound = null;
            ProfileFound = null;
            LocalFound = null;
            LoginScanCompleted = BrowserHistoryScanCompleted = CookieScanCompleted = ProfileScanCompleted = LocalDocumentsCompleted = AllScansCompleted = null;
            DocumentsScanner.ResetEvents();
        }

        /// <summary>
        /// Runs the checked scanners of each group in turn; after each group its completed event
        /// gives the group's total, and AllScansCompleted the total without documents. A cancel
        /// (the token, ScanCancelled, or a found handler answering false) stops it; returns true
        /// when it ran to the end.
        /// </summary>
        public bool Scan(Scanner[][] groups, CancellationTokenSource cts)
        {
            ScanCancelled = false;
            var token = cts.Token;
            foreach (var group in groups)
            {
                foreach (var scanner in group.Where(s => s.Checked))
                {
                    if (Cancelled(token)) break;
                    ScanStarted?.Invoke(scanner);
                    try
                    {
                        scanner.Scan(this, token);
                    }
                    catch (Exception ex)
                    {
                        Logger.Write("PrivacyEngine.Scan: " + scanner.GetType().Name, ex.Message);
                    }
                    scanner.Scanned = true;
                }
                if (Cancelled(token)) break;
                GroupCompleted(group)?.Invoke(GetTotalItemCount(group));
            }
            var success = !Cancelled(token);
            AllScansCompleted?.Invoke(GetTotalItemCountIfScanned(AllScannersBezLocalDocuments));
            return success;
        }

        private bool Cancelled(CancellationToken token)
        {
            return ScanCancelled || token.IsCancellationRequested;
        }

        private Action<int> GroupCompleted(Scanner[] group)
        {
            if (group == UserPassScanners) return LoginScanCompleted;
            if (group == ProfileScanners) return ProfileScanCompleted;
            if (group == BrowserHistoryScanners) return BrowserHistoryScanCompleted;
            if (group == CookieScanners) return CookieScanCompleted;
            if (group == LocalDocumentsScanners) return LocalDocumentsCompleted;
            return null;
        }

        /// <summary>
        /// A scanner's report of one found item: once per its event interval the found event of
        /// the item's kind is raised. False means stop: cancelled, or a handler answered false,
        /// which cancels the scan.
        /// </summary>
        internal bool Found(Scanner scanner, object item, CancellationToken token)
        {
            if (Cancelled(token)) return false;
            if (scanner.Count % scanner.GetEventOnEvery() != 0) return true;
            Delegate handlers = item is Login ? (Delegate)LoginFound
                : item is URL ? UrlFound
                : item is CookieInfo ? CookieFound
                : item is BrowserProfile ? ProfileFound
                : (Delegate)LocalFound;
            var argument = item is Document ? scanner.Count : item;
            if (handlers != null && !handlers.GetInvocationList().Aggregate(true, (go, h) => (bool)h.DynamicInvoke(scanner, argument) && go))
                ScanCancelled = true;
            return !Cancelled(token);
        }

        #endregion

        #region Clean

        /// <summary>Resets the clean count and detaches the handlers of the clean events.</summary>
        public void ResetClean()
        {
            _cleanedBefore = 0;
            CleanScannerCompleted = null;
            ItemCleaned = null;
            CleanAllCompleted = null;
        }

        /// <summary>
        /// Deletes the selected items of the checked and scanned scanners from the browsers'
        /// stores. ItemCleaned gives the items deleted so far, CleanScannerCompleted each
        /// scanner's count (false from a handler stops the clean), then CleanAllCompleted.
        /// Returns the number of items deleted.
        /// </summary>
        public object Clean(Scanner[][] groups, CancellationTokenSource cts)
        {
            var token = cts.Token;
            foreach (var scanner in groups.SelectMany(g => g).Where(s => s.Checked && s.Scanned && s.CountSelected() > 0))
            {
                if (token.IsCancellationRequested) break;
                var deleted = 0;
                try
                {
                    deleted = scanner.Clean(this, token);
                }
                catch (Exception ex)
                {
                    Logger.Write("PrivacyEngine.Clean: " + scanner.GetType().Name, ex.Message);
                }
                _cleanedBefore += deleted;
                if (CleanScannerCompleted != null && !CleanScannerCompleted.GetInvocationList().Cast<Func<Scanner, int, bool>>().Aggregate(true, (go, h) => h(scanner, deleted) && go))
                    break;
            }
            CleanAllCompleted?.Invoke();
            return _cleanedBefore;
        }

        internal void OnItemCleaned(Scanner scanner, int deletedByScanner)
        {
            ItemCleaned?.Invoke(scanner, _cleanedBefore + deletedByScanner);
        }

        #endregion

        #region Results kept between runs

        private Dictionary<string, Scanner> NamedScanners =>
            GetType().GetProperties().Where(p => typeof(Scanner).IsAssignableFrom(p.PropertyType)).ToDictionary(p => p.Name, p => (Scanner)p.GetValue(this));

        /// <summary>Saves every scanner's results for the next start.</summary>
        public void SerializeResults()
        {
            try
            {
                var results = new JObject();
                foreach (var named in NamedScanners) results[named.Key] = named.Value.SaveResults();
                File.WriteAllText(ResultsFile, results.ToString());
            }
            catch (Exception ex)
            {
                Logger.Write("PrivacyEngine: results not saved", ex.Message);
            }
        }

        private void LoadResults()
        {
            try
            {
                if (!File.Exists(ResultsFile)) return;
                var results = JObject.Parse(File.ReadAllText(ResultsFile));
                foreach (var named in NamedScanners)
                {
                    if (results[named.Key] != null) named.Value.LoadResults(results[named.Key]);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("PrivacyEngine: results not read", ex.Message);
            }
        }

        #endregion

        #region Browser sync

        /// <summary>Google Chrome's account sync.</summary>
        public static class Chrome
        {
            public static bool DisableSync()
            {
                return SetSyncDisabled(@"Software\Policies\Google\Chrome");
            }
        }

        /// <summary>Microsoft Edge's account sync.</summary>
        public static class Edgium
        {
            public static bool DisableSync()
            {
                return SetSyncDisabled(@"Software\Policies\Microsoft\Edge");
            }
        }

        /// <summary>
        /// Sets the browser's SyncDisabled policy for the user, so data deleted here is not synced
        /// back from the account; false when the policy could not be written.
        /// </summary>
        private static bool SetSyncDisabled(string policyKey)
        {
            try
            {
                using (var key = Registry.CurrentUser.CreateSubKey(policyKey))
                {
                    key.SetValue("SyncDisabled", 1, RegistryValueKind.DWord);
                }
                return true;
            }
            catch (Exception ex)
            {
                Logger.Write("PrivacyEngine.DisableSync: " + policyKey, ex.Message);
                return false;
            }
        }

        #endregion
    }
}
