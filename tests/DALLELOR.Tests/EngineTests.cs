using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Microsoft.Data.Sqlite;
using Perpetuum;
using Setup;
using Util.Browser;
using Xunit;

namespace DALLELOR.Tests
{
    /// <summary>
    /// Lays out small Chrome, Edge and Firefox profile folders (SQLite stores made here) and a
    /// folder of documents on the Desktop, where the engine looks for them; removes them after.
    /// </summary>
    public class BrowserProfilesFixture : IDisposable
    {
        private const string Marker = "made-by-dallelor-tests";
        private readonly List<string> _made = new List<string>();

        public string Chrome => Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "/Google/Chrome/User Data";
        public string Edge => Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "/Microsoft/Edge/User Data";
        public string Firefox => Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "/Mozilla/Firefox/Profiles";
        public string Documents => Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "/dallelor-tests";

        public void Build()
        {
            Clear();
            foreach (var folder in new[] { Chrome, Edge, Firefox, Documents })
            {
                // What a stopped run left behind goes; a folder of a real browser is never touched.
                if (File.Exists(folder + "/" + Marker)) Directory.Delete(folder, true);
                if (Directory.Exists(folder) && !File.Exists(folder + "/" + Marker)) throw new InvalidOperationException(folder + " exists");
                // What is made here goes again, from the first folder that was not there.
                var made = folder;
                while (!Directory.Exists(Path.GetDirectoryName(made))) made = Path.GetDirectoryName(made);
                Directory.CreateDirectory(folder);
                File.WriteAllText(folder + "/" + Marker, string.Empty);
                _made.Add(made);
            }
            foreach (var profile in new[] { Chrome + "/Default", Chrome + "/Profile 1", Edge + "/Default" })
            {
                Directory.CreateDirectory(profile);
                Sql(profile + "/History",
                    "CREATE TABLE urls(id INTEGER PRIMARY KEY, url TEXT, title TEXT, visit_count INTEGER)",
                    "CREATE TABLE visits(id INTEGER PRIMARY KEY, url INTEGER, visit_time INTEGER)",
                    "INSERT INTO urls VALUES(1, 'https://news.example/', 'News', 2), (2, 'https://shop.example/', 'Shop', 1)",
                    "INSERT INTO visits VALUES(1, 1, 0), (2, 1, 0), (3, 2, 0)");
                Sql(profile + "/Cookies",
                    "CREATE TABLE cookies(host_key TEXT, name TEXT, value TEXT)",
                    "INSERT INTO cookies VALUES('.ads.example', 'id', '1'), ('.shop.example', 'cart', '2'), ('.shop.example', 'id', '3')");
                Sql(profile + "/Login Data",
                    "CREATE TABLE logins(origin_url TEXT, username_value TEXT, password_value BLOB, date_created INTEGER)");
                Sql(profile + "/Web Data",
                    "CREATE TABLE autofill_profiles(guid TEXT, company_name TEXT, street_address TEXT, city TEXT, state TEXT, zipcode TEXT, country_code TEXT)",
                    "CREATE TABLE autofill_profile_names(guid TEXT, first_name TEXT, middle_name TEXT, last_name TEXT, full_name TEXT)",
                    "CREATE TABLE autofill_profile_emails(guid TEXT, email TEXT)",
                    "CREATE TABLE autofill_profile_phones(guid TEXT, number TEXT)",
                    "CREATE TABLE credit_cards(guid TEXT, name_on_card TEXT, expiration_month INTEGER, expiration_year INTEGER, card_number_encrypted BLOB)");
            }
            // 13000000000000000 µs after 1601 is 2012-12-15.
            Sql(Chrome + "/Default/Login Data", "INSERT INTO logins VALUES('https://mail.example/', 'ann', NULL, 13000000000000000), ('https://bank.example/', 'ann.lee', NULL, 13000000000000000)");
            Sql(Chrome + "/Default/Web Data",
                "INSERT INTO autofill_profiles VALUES('g1', '', '1 Main St', 'Springfield', 'IL', '62701', 'US'), ('g2', '', '', '', '', '', '')",
                "INSERT INTO autofill_profile_names VALUES('g1', 'Ann', '', 'Lee', 'Ann Lee'), ('g2', 'Bob', '', 'Roe', 'Bob Roe')",
                "INSERT INTO autofill_profile_emails VALUES('g1', 'ann@mail.example'), ('g2', 'bob@mail.example')",
                "INSERT INTO autofill_profile_phones VALUES('g1', '555-0100')",
                "INSERT INTO credit_cards VALUES('c1', 'Ann Lee', 4, 2031, NULL), ('c2', 'Carl Poe', 1, 2030, NULL)");

            var firefox = Firefox + "/abcd.default-release";
            Directory.CreateDirectory(firefox);
            Sql(firefox + "/places.sqlite",
                "CREATE TABLE moz_places(id INTEGER PRIMARY KEY, url TEXT, title TEXT, visit_count INTEGER)",
                "CREATE TABLE moz_historyvisits(id INTEGER PRIMARY KEY, place_id INTEGER)",
                "CREATE TABLE moz_bookmarks(id INTEGER PRIMARY KEY, fk INTEGER)",
                "INSERT INTO moz_places VALUES(1, 'https://news.example/', 'News', 1), (2, 'https://docs.example/', 'Docs', 3), (3, 'https://never.example/', 'Bookmark only', 0)",
                "INSERT INTO moz_historyvisits VALUES(1, 1), (2, 2)",
                "INSERT INTO moz_bookmarks VALUES(1, 2), (2, 3)");
            Sql(firefox + "/cookies.sqlite",
                "CREATE TABLE moz_cookies(host TEXT, name TEXT, value TEXT)",
                "INSERT INTO moz_cookies VALUES('.ads.example', 'id', '1')");
            Sql(firefox + "/formhistory.sqlite",
                "CREATE TABLE moz_formhistory(id INTEGER PRIMARY KEY, fieldname TEXT, value TEXT)",
                "INSERT INTO moz_formhistory VALUES(1, 'given-name', 'Dan'), (2, 'email', 'dan@mail.example'), (3, 'tel', '555-0199'), (4, 'cc-number', '4111111111111111'), (5, 'searchbar-history', 'weather')");
            File.WriteAllText(firefox + "/logins.json",
                "{\"nextId\":3,\"logins\":[{\"id\":1,\"hostname\":\"https://mail.example\",\"encryptedUsername\":\"MDo=\",\"encryptedPassword\":\"MDo=\",\"guid\":\"{a}\",\"timeCreated\":1600000000000}," +
                "{\"id\":2,\"hostname\":\"https://shop.example\",\"encryptedUsername\":\"MDo=\",\"encryptedPassword\":\"MDo=\",\"guid\":\"{b}\",\"timeCreated\":1600000000000}],\"version\":3}");

            File.WriteAllText(Documents + "/tax.txt", "Name: Ann Lee  SSN 123-45-6789");
            File.WriteAllText(Documents + "/card.csv", "card,4111 1111 1111 1111");
            File.WriteAllText(Documents + "/notes.txt", "mail password: Hunter22!");
            File.WriteAllText(Documents + "/list.txt", "order 4111 1111 1111 1112 (not a card) and the shopping list");
            File.WriteAllText(Documents + "/photo.jpg", "SSN 123-45-6789");
        }

        public static void Sql(string file, params object[] statementsAndValue)
        {
            using (var connection = new SqliteConnection("Data Source=" + file + ";Pooling=False"))
            {
                connection.Open();
                foreach (var sql in statementsAndValue.OfType<string>())
                {
                    using (var command = connection.CreateCommand())
                    {
                        command.CommandText = sql;
                        if (sql.Contains("$0")) command.Parameters.AddWithValue("$0", statementsAndValue.OfType<byte[]>().First());
                        command.ExecuteNonQuery();
                    }
                }
            }
        }

        public static long Scalar(string file, string sql)
        {
            using (var connection = new SqliteConnection("Data Source=" + file + ";Pooling=False"))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    return (long)command.ExecuteScalar();
                }
            }
        }

        private void Clear()
        {
            foreach (var folder in _made.Where(Directory.Exists)) Directory.Delete(folder, true);
            _made.Clear();
            File.Delete(Path.Combine(Helper.DocumentsFolder, "results.json"));
        }

        public void Dispose()
        {
            Clear();
        }
    }

    [CollectionDefinition("BrowserProfiles")]
    public class BrowserProfilesCollection : ICollectionFixture<BrowserProfilesFixture>
    {
    }

    [Collection("BrowserProfiles")]
    public class EngineTests
    {
        private readonly BrowserProfilesFixture _profiles;
        private readonly PrivacyEngine _engine;

        public EngineTests(BrowserProfilesFixture profiles)
        {
            _profiles = profiles;
            profiles.Build();
            // The Chrome login's password, sealed for the user as Chrome did before version 80.
            BrowserProfilesFixture.Sql(profiles.Chrome + "/Default/Login Data", "UPDATE logins SET password_value = $0 WHERE username_value = 'ann'",
                ProtectedData.Protect(Encoding.UTF8.GetBytes("s3cret"), null, DataProtectionScope.CurrentUser));
            _engine = new PrivacyEngine();
        }

        private Scanner[][] Groups => new[] { _engine.UserPassScanners, _engine.ProfileScanners, _engine.BrowserHistoryScanners, _engine.CookieScanners, _engine.LocalDocumentsScanners };

        /// <summary>As the status screen's scan with every scan area on (the quick documents scan).</summary>
        private bool ScanAll(CancellationTokenSource cts = null)
        {
            _engine.SetScannersChecked(_engine.AllScanners, true);
            _engine.ResetScanners(_engine.AllScanners);
            _engine.IsLocalDocsStartedFromMainScreen = true;
            return _engine.Scan(Groups, cts ?? new CancellationTokenSource());
        }

        [Fact]
        public void ScanFindsWhatTheProfilesHold()
        {
            var completed = new Dictionary<string, int>();
            var found = new List<object>();
            _engine.LoginScanCompleted += n => completed["logins"] = n;
            _engine.ProfileScanCompleted += n => completed["profiles"] = n;
            _engine.BrowserHistoryScanCompleted += n => completed["history"] = n;
            _engine.CookieScanCompleted += n => completed["cookies"] = n;
            _engine.LocalDocumentsCompleted += n => completed["documents"] = n;
            _engine.AllScansCompleted += n => completed["all"] = n;
            _engine.UrlFound += (s, u) => { found.Add(u); return true; };
            _engine.SetEventOnEvery(_engine.BrowserHistoryScanners, 2, -1);

            Assert.True(ScanAll());

            // History: 2 urls in each of 3 Chromium profiles, 2 visited Firefox places.
            Assert.Equal(4, _engine.ChromeScanner.Count);
            Assert.Equal(2, _engine.EdgiumHistoryScanner.Count);
            Assert.Equal(new[] { "https://docs.example/", "https://news.example/" }, _engine.FirefoxScanner.Rezultati.Select(r => r.Value).OrderBy(v => v));
            Assert.Equal(8, completed["history"]);
            // One found event per two urls of a scanner.
            Assert.Equal(4, found.Count);
            Assert.Equal(10, completed["cookies"]);
            Assert.Contains(_engine.ChromeCookiesScanner.Rezultati, r => r.Title == ".shop.example" && r.Value == "cart");

            Assert.Equal(4, completed["logins"]);
            var ann = _engine.ChromeUserPassScanner.Logins.Single(l => l.UserName == "ann");
            Assert.Equal(("https://mail.example/", "s3cret", Browsers.Chrome, 2012), (ann.Url, ann.Password, ann.Browser, ann.DateTimeCreated.Year));
            Assert.Equal(string.Empty, _engine.ChromeUserPassScanner.Logins.Single(l => l.UserName == "ann.lee").Password);
            Assert.Equal(2, _engine.FirefoxUserPassScanner.Count);

            // Chrome: Ann (with her card), Bob, and Carl made from his card alone; Firefox: Dan.
            Assert.Equal(4, completed["profiles"]);
            var annProfile = _engine.ChromeProfileScanner.Profiles.Single(p => p.Name == "Ann Lee");
            Assert.Equal(("Ann", "1 Main St", "Springfield", "555-0100", "ann@mail.example", 1), (annProfile.FirstName, annProfile.Addresses[0], annProfile.Cities[0], annProfile.Phones[0], annProfile.Emails[0], annProfile.CreditCards.Count));
            Assert.Contains(_engine.ChromeProfileScanner.Profiles, p => p.Name == "Carl Poe" && p.CreditCards.Count == 1);
            var dan = _engine.FirefoxProfileScanner.Profiles.Single();
            Assert.Equal(("Dan", "dan@mail.example", "555-0199", "4111111111111111"), (dan.Name, dan.Emails[0], dan.Phones[0], dan.CreditCards[0].Number));

            // The documents: SSN, a card number that passes the check digit; the other file's
            // number fails it, and pictures are not read.
            var documents = _engine.DocumentsScanner.FoundDocuments.Where(d => d.FileName.StartsWith(_profiles.Documents)).ToDictionary(d => Path.GetFileName(d.FileName), d => d.Type);
            Assert.Equal(Document.DocType.SSN, documents["tax.txt"]);
            Assert.Equal(Document.DocType.CC, documents["card.csv"]);
            Assert.False(documents.ContainsKey("list.txt") || documents.ContainsKey("photo.jpg"));
            Assert.Equal(".csv", _engine.DocumentsScanner.FoundDocuments.Single(d => d.FileName.EndsWith("card.csv")).FileExtension);

            // The headline total leaves the documents out.
            Assert.Equal(8 + 10 + 4 + 4, completed["all"]);
            Assert.Equal(completed["all"], _engine.GetTotalItemCountIfScanned(_engine.AllScannersBezLocalDocuments));
        }

        [Fact]
        public void UnscannedGroupCountsAsDash()
        {
            Assert.Equal(-1, _engine.GetTotalItemCountIfScanned(_engine.AllScanners));
            _engine.SetScannersChecked(_engine.AllScanners, false);
            _engine.ChromeScanner.Checked = true;
            _engine.Scan(Groups, new CancellationTokenSource());
            Assert.Equal(4, _engine.GetTotalItemCountIfScanned(_engine.BrowserHistoryScanners));
            Assert.Equal(-1, _engine.GetTotalItemCountIfScanned(_engine.CookieScanners));
        }

        [Fact]
        public void DocumentsHoldingAFoundPasswordAreFoundAndIgnoredOnesStayOut()
        {
            ScanAll();
            Assert.DoesNotContain(_engine.DocumentsScanner.FoundDocuments, d => d.FileName.EndsWith("notes.txt"));
            var tax = _engine.DocumentsScanner.FoundDocuments.Single(d => d.FileName.EndsWith("tax.txt"));
            _engine.DocumentsScanner.FoundDocuments.Remove(tax);
            _engine.DocumentsScanner.Excluded.Add(tax);
            _engine.ChromeUserPassScanner.Logins[1].Password = "Hunter22!";

            _engine.ResetCheckedScanners(_engine.LocalDocumentsScanners);
            _engine.DocumentsScanner.EnginePasswords = _engine.EnginePasswords;
            _engine.Scan(new[] { _engine.LocalDocumentsScanners }, new CancellationTokenSource());

            Assert.Equal(Document.DocType.Data, _engine.DocumentsScanner.FoundDocuments.Single(d => d.FileName.EndsWith("notes.txt")).Type);
            Assert.DoesNotContain(_engine.DocumentsScanner.FoundDocuments, d => d.FileName.EndsWith("tax.txt"));
        }

        [Fact]
        public void CleanRemovesTheCheckedItemsAndLeavesTheRest()
        {
            ScanAll();
            // Firefox's scanners are left out, as for a browser that could not be closed; of the
            // logins only the checked one goes, as the logins screen ticks them.
            _engine.SetScannersChecked(_engine.FirefoxScanners, false);
            _engine.ChromeUserPassScanner.Logins.Single(l => l.UserName == "ann").Checked = true;
            var progress = new List<int>();
            var perScanner = new Dictionary<Scanner, int>();
            var allDone = false;
            _engine.ResetClean();
            _engine.ItemCleaned += (s, n) => progress.Add(n);
            _engine.CleanScannerCompleted += (s, n) => { perScanner[s] = n; return true; };
            _engine.CleanAllCompleted += () => allDone = true;
            var selected = _engine.GetSeletedItemsCount(_engine.AllScanners, false);

            var deleted = (int)_engine.Clean(Groups, new CancellationTokenSource());

            // 6 Chromium urls, 9 Chromium cookies, 1 login, 3 Chrome profiles: the documents stay.
            Assert.Equal(19, selected);
            Assert.Equal(19, deleted);
            Assert.True(allDone);
            Assert.Equal(19, progress.Last());
            Assert.Equal(3, perScanner[_engine.ChromeProfileScanner]);
            Assert.False(perScanner.ContainsKey(_engine.DocumentsScanner));
            Assert.True(File.Exists(_profiles.Documents + "/tax.txt"));
            foreach (var profile in new[] { _profiles.Chrome + "/Default", _profiles.Chrome + "/Profile 1", _profiles.Edge + "/Default" })
            {
                Assert.Equal(0, BrowserProfilesFixture.Scalar(profile + "/History", "SELECT count(*) FROM urls") + BrowserProfilesFixture.Scalar(profile + "/History", "SELECT count(*) FROM visits"));
                Assert.Equal(0, BrowserProfilesFixture.Scalar(profile + "/Cookies", "SELECT count(*) FROM cookies"));
            }
            Assert.Equal(1, BrowserProfilesFixture.Scalar(_profiles.Chrome + "/Default/Login Data", "SELECT count(*) FROM logins WHERE username_value = 'ann.lee'"));
            Assert.Equal(1, BrowserProfilesFixture.Scalar(_profiles.Chrome + "/Default/Login Data", "SELECT count(*) FROM logins"));
            Assert.Equal(0, BrowserProfilesFixture.Scalar(_profiles.Chrome + "/Default/Web Data", "SELECT count(*) FROM credit_cards"));
            Assert.Equal(3, BrowserProfilesFixture.Scalar(Directory.GetDirectories(_profiles.Firefox)[0] + "/places.sqlite", "SELECT count(*) FROM moz_places"));
            // Of Chrome's results only the unchecked login is left.
            Assert.Equal(1, _engine.GetTotalItemCount(_engine.ChromeScanners));
            Assert.Equal(1, _engine.ChromeUserPassScanner.Count);
        }

        [Fact]
        public void CleanOfFirefoxKeepsBookmarkedPlacesAndOtherLogins()
        {
            ScanAll();
            _engine.SetScannersChecked(_engine.AllScanners, false);
            _engine.SetScannersChecked(_engine.FirefoxScanners, true);
            _engine.FirefoxUserPassScanner.Logins[0].Checked = true;
            _engine.Clean(Groups, new CancellationTokenSource());

            var firefox = Directory.GetDirectories(_profiles.Firefox)[0];
            // The bookmarked places stay, unvisited; the other place and all visits go.
            Assert.Equal(0, BrowserProfilesFixture.Scalar(firefox + "/places.sqlite", "SELECT count(*) FROM moz_historyvisits"));
            Assert.Equal(2, BrowserProfilesFixture.Scalar(firefox + "/places.sqlite", "SELECT count(*) FROM moz_places WHERE visit_count = 0"));
            Assert.Equal(0, BrowserProfilesFixture.Scalar(firefox + "/places.sqlite", "SELECT count(*) FROM moz_places WHERE url = 'https://news.example/'"));
            Assert.Equal(0, BrowserProfilesFixture.Scalar(firefox + "/cookies.sqlite", "SELECT count(*) FROM moz_cookies"));
            // The search entry was never part of the profile.
            Assert.Equal(1, BrowserProfilesFixture.Scalar(firefox + "/formhistory.sqlite", "SELECT count(*) FROM moz_formhistory"));
            var logins = File.ReadAllText(firefox + "/logins.json");
            Assert.DoesNotContain("{a}", logins);
            Assert.Contains("{b}", logins);
            Assert.Equal(4, _engine.ChromeScanner.Count);
        }

        [Fact]
        public void DeletingAProfileRemovesOnlyItsEntries()
        {
            ScanAll();
            var ann = _engine.ChromeProfileScanner.Profiles.Single(p => p.Name == "Ann Lee");

            _engine.ChromeProfileScanner.DeleteProfile(ann);

            var webData = _profiles.Chrome + "/Default/Web Data";
            Assert.Equal(0, BrowserProfilesFixture.Scalar(webData, "SELECT count(*) FROM autofill_profile_names WHERE guid = 'g1'"));
            Assert.Equal(0, BrowserProfilesFixture.Scalar(webData, "SELECT count(*) FROM autofill_profile_phones"));
            Assert.Equal(1, BrowserProfilesFixture.Scalar(webData, "SELECT count(*) FROM autofill_profiles"));
            Assert.Equal(1, BrowserProfilesFixture.Scalar(webData, "SELECT count(*) FROM credit_cards WHERE name_on_card = 'Carl Poe'"));
            Assert.Equal(2, _engine.ChromeProfileScanner.Count);
            Assert.DoesNotContain(ann, _engine.ChromeProfileScanner.Profiles);
        }

        [Fact]
        public void CancellingStopsTheScan()
        {
            var cts = new CancellationTokenSource();
            var groupsDone = 0;
            var allDone = false;
            _engine.LoginScanCompleted += n => groupsDone++;
            _engine.CookieScanCompleted += n => groupsDone++;
            _engine.AllScansCompleted += n => allDone = true;
            _engine.ProfileFound += (s, p) => { cts.Cancel(); return true; };

            Assert.False(ScanAll(cts));

            // Logins were done; the profile scan stopped at its first profile, and nothing after it ran.
            Assert.Equal(1, groupsDone);
            Assert.True(allDone);
            Assert.Equal(1, _engine.GetTotalItemCount(_engine.ProfileScanners));
            Assert.Equal(0, _engine.GetTotalItemCount(_engine.BrowserHistoryScanners));
        }

        [Fact]
        public void AFoundHandlerAnsweringFalseOrScanCancelledStopsTheScan()
        {
            _engine.UrlFound += (s, u) => false;
            Assert.False(ScanAll());
            Assert.Equal(1, _engine.ChromeScanner.Count);
            Assert.Equal(0, _engine.GetTotalItemCount(_engine.CookieScanners));

            _engine.ResetEvents();
            _engine.LoginFound += (s, l) => { _engine.ScanCancelled = true; return true; };
            Assert.False(ScanAll());
            Assert.Equal(1, _engine.GetTotalItemCount(_engine.UserPassScanners));
            _engine.ResetEvents();
            Assert.True(ScanAll());
        }

        [Fact]
        public void ScanReportKeepsTheSumsForTheSplash()
        {
            ScanAll();
            Assert.True(ScanReport.Save(_engine));

            var report = ScanReport.Load();
            Assert.Equal((4, 4, 8, 10), (report.SumUserPass, report.SumProfile, report.SumBrowser, report.SumCookies));
            Assert.Equal(_engine.GetTotalItemCount(_engine.LocalDocumentsScanners), report.SumLocalDocuments);
            Assert.False(report.NothingFound || report.NothingScanned);

            var unscanned = new PrivacyEngine();
            unscanned.ResetScanners(unscanned.AllScanners);
            ScanReport.Save(unscanned);
            Assert.True(ScanReport.Load().NothingScanned);
            Assert.True(ScanReport.Load().NothingFound);
        }

        [Fact]
        public void ResultsAreReadBackAtTheNextStartWithSecretsSealed()
        {
            ScanAll();
            _engine.SerializeResults();

            var file = File.ReadAllText(Path.Combine(Helper.DocumentsFolder, "results.json"));
            Assert.DoesNotContain("s3cret", file);
            Assert.DoesNotContain("4111111111111111", file);
            var next = new PrivacyEngine();
            Assert.Equal(_engine.GetTotalItemCountIfScanned(_engine.AllScannersBezLocalDocuments), next.GetTotalItemCountIfScanned(next.AllScannersBezLocalDocuments));
            Assert.Equal("s3cret", next.ChromeUserPassScanner.Logins.Single(l => l.UserName == "ann").Password);
            Assert.Equal("4111111111111111", next.FirefoxProfileScanner.Profiles[0].CreditCards[0].Number);
            Assert.True(next.CookieScanners.All(s => s.Scanned));

            // What was read back can be cleaned.
            next.SetScannersChecked(next.AllScanners, false);
            next.ChromeCookiesScanner.Checked = true;
            next.Clean(new[] { next.CookieScanners }, new CancellationTokenSource());
            Assert.Equal(0, BrowserProfilesFixture.Scalar(_profiles.Chrome + "/Default/Cookies", "SELECT count(*) FROM cookies"));
        }

        [Fact]
        public void HandlersAttachedAgainAreDetachedByTheResets()
        {
            var calls = 0;
            _engine.CleanAllCompleted += () => calls++;
            _engine.ResetClean();
            _engine.CleanAllCompleted += () => calls++;
            _engine.AllScansCompleted += n => calls += 10;
            _engine.ResetEvents();
            _engine.Clean(Groups, new CancellationTokenSource());
            _engine.Scan(Groups, new CancellationTokenSource());
            Assert.Equal(1, calls);
        }

        [Fact]
        public void ScheduledMaskReadsBackAsTheAreasTheSchedulerWrote()
        {
            var written = Selection.BrowserHistory | Selection.Password | Selection.Documents;
            var mask = Convert.ToUInt32(Convert.ToString((uint)written));
            Assert.Equal(BrowsingDataTypes.History | BrowsingDataTypes.Logins | BrowsingDataTypes.LocalDocumentsScan, (BrowsingDataTypes)mask);
            Assert.Equal((uint)Selection.Cookies, (uint)BrowsingDataTypes.Cookies);
            Assert.Equal((uint)Selection.Profiles, (uint)BrowsingDataTypes.Profiles);
        }

        [Fact]
        public void ScanAreasTickTheScannersAndEdgeHasOneValue()
        {
            var before = LocalSettings.ScanFirefoxCookies;
            try
            {
                LocalSettings.ScanFirefoxCookies = false;
                _engine.SetScannersChecked(_engine.AllScanners, true);
                LocalSettings.SelectCookies(_engine);
                LocalSettings.SelectLocalDocuments(_engine, false);
                Assert.False(_engine.FirefoxCookiesScanner.Checked);
                Assert.Equal(LocalSettings.ScanChromeCookies, _engine.ChromeCookiesScanner.Checked);
                Assert.False(_engine.IsLocalDocsStartedFromMainScreen);
            }
            finally
            {
                LocalSettings.ScanFirefoxCookies = before;
            }
            Assert.Equal(Browsers.Edgium, Browsers.EdgeChromium);
            Assert.True(_engine.EdgiumScanners.All(s => s.Browser == Browsers.EdgeChromium));
            Assert.Equal(new[] { 0, 1, 2, 3 }, new[] { (int)Browsers.Chrome, (int)Browsers.Firefox, (int)Browsers.Ie, (int)Browsers.Edgium });
        }
    }
}
