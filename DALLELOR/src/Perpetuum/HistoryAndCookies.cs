using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.Win32;
using Util.Browser;

namespace Perpetuum
{
    /// <summary>History of Chrome or Edge: the "History" store of each profile.</summary>
    public class ChromiumHistoryScanner : BrowserHistoryScanner
    {
        private readonly Func<string> _userData;

        public ChromiumHistoryScanner(Browsers browser, Func<string> userData)
        {
            Browser = browser;
            _userData = userData;
        }

        internal override void Scan(PrivacyEngine engine, CancellationToken token)
        {
            ScanStores<URL>(engine, token, BrowserStores.Stores(BrowserStores.ChromiumProfileFolders(_userData()), "History"),
                "SELECT title, url FROM urls");
        }

        internal override int Clean(PrivacyEngine engine, CancellationToken token)
        {
            return CleanStores(engine, token,
                "DELETE FROM visits WHERE url IN (SELECT id FROM urls WHERE url = $0)",
                "DELETE FROM urls WHERE url = $0");
        }
    }

    /// <summary>History of Firefox: the visited places of "places.sqlite"; bookmarked places stay.</summary>
    public class FirefoxHistoryScanner : BrowserHistoryScanner
    {
        public FirefoxHistoryScanner()
        {
            Browser = Browsers.Firefox;
        }

        internal override void Scan(PrivacyEngine engine, CancellationToken token)
        {
            ScanStores<URL>(engine, token, BrowserStores.Stores(BrowserStores.FirefoxProfileFolders(), "places.sqlite"),
                "SELECT title, url FROM moz_places WHERE visit_count > 0");
        }

        internal override int Clean(PrivacyEngine engine, CancellationToken token)
        {
            return CleanStores(engine, token,
                "DELETE FROM moz_historyvisits WHERE place_id IN (SELECT id FROM moz_places WHERE url = $0)",
                "DELETE FROM moz_places WHERE url = $0 AND id NOT IN (SELECT fk FROM moz_bookmarks WHERE fk IS NOT NULL)",
                "UPDATE moz_places SET visit_count = 0 WHERE url = $0");
        }
    }

    /// <summary>Cookies of Chrome or Edge: the "Cookies" store of each profile.</summary>
    public class ChromiumCookiesScanner : BrowserCookieScanner
    {
        private readonly Func<string> _userData;

        public ChromiumCookiesScanner(Browsers browser, Func<string> userData)
        {
            Browser = browser;
            _userData = userData;
        }

        internal override void Scan(PrivacyEngine engine, CancellationToken token)
        {
            var folders = BrowserStores.ChromiumProfileFolders(_userData());
            // Newer versions keep the store in the profile's "Network" folder.
            var stores = BrowserStores.Stores(folders, "Cookies").Concat(BrowserStores.Stores(folders, @"Network\Cookies"));
            ScanStores<CookieInfo>(engine, token, stores, "SELECT host_key, name FROM cookies");
        }

        internal override int Clean(PrivacyEngine engine, CancellationToken token)
        {
            return CleanStores(engine, token, "DELETE FROM cookies WHERE name = $0 AND host_key = $1");
        }
    }

    /// <summary>Cookies of Firefox: "cookies.sqlite" of each profile.</summary>
    public class FirefoxCookiesScanner : BrowserCookieScanner
    {
        public FirefoxCookiesScanner()
        {
            Browser = Browsers.Firefox;
        }

        internal override void Scan(PrivacyEngine engine, CancellationToken token)
        {
            ScanStores<CookieInfo>(engine, token, BrowserStores.Stores(BrowserStores.FirefoxProfileFolders(), "cookies.sqlite"),
                "SELECT host, name FROM moz_cookies");
        }

        internal override int Clean(PrivacyEngine engine, CancellationToken token)
        {
            return CleanStores(engine, token, "DELETE FROM moz_cookies WHERE name = $0 AND host = $1");
        }
    }

    /// <summary>
    /// Internet Explorer's typed addresses: the values of its TypedURLs registry key (Windows
    /// only; the key is absent under Mono).
    /// </summary>
    public class IeScanner : BrowserHistoryScanner
    {
        private const string TypedUrls = @"Software\Microsoft\Internet Explorer\TypedURLs";

        public IeScanner()
        {
            Browser = Browsers.Ie;
        }

        internal override void Scan(PrivacyEngine engine, CancellationToken token)
        {
            using (var key = Registry.CurrentUser.OpenSubKey(TypedUrls))
            {
                if (key == null) return;
                foreach (var name in key.GetValueNames())
                {
                    var record = new URL { Title = "TypedUrls", Source = key.Name, Value = name };
                    Rezultati.Add(record);
                    if (!engine.Found(this, record, token)) return;
                }
            }
        }

        internal override int Clean(PrivacyEngine engine, CancellationToken token)
        {
            var deleted = 0;
            using (var key = Registry.CurrentUser.OpenSubKey(TypedUrls, true))
            {
                foreach (var record in Rezultati.ToList())
                {
                    if (token.IsCancellationRequested) break;
                    key?.DeleteValue(record.Value, false);
                    Rezultati.Remove(record);
                    engine.OnItemCleaned(this, ++deleted);
                }
            }
            return deleted;
        }
    }

    /// <summary>Internet Explorer's cookie files, in the user's Cookies folder (Windows only).</summary>
    public class IeCookiesScanner : BrowserCookieScanner
    {
        public IeCookiesScanner()
        {
            Browser = Browsers.Ie;
        }

        internal override void Scan(PrivacyEngine engine, CancellationToken token)
        {
            var folder = Environment.GetFolderPath(Environment.SpecialFolder.Cookies);
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder)) return;
            foreach (var file in Directory.GetFiles(folder, "*.txt"))
            {
                var record = new CookieInfo { Title = "CookieFile", Source = folder, Value = Path.GetFileName(file) };
                Rezultati.Add(record);
                if (!engine.Found(this, record, token)) return;
            }
        }

        internal override int Clean(PrivacyEngine engine, CancellationToken token)
        {
            var deleted = 0;
            foreach (var record in Rezultati.ToList())
            {
                if (token.IsCancellationRequested) break;
                Util.FileOperation.SilentDelete(Path.Combine(record.Source, record.Value));
                Rezultati.Remove(record);
                engine.OnItemCleaned(this, ++deleted);
            }
            return deleted;
        }
    }
}
