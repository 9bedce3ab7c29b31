using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using Perpetuum;
using Setup;
using Tracking;
using Util.Browser;
using Xunit;

namespace DALLELOR.Tests
{
    /// <summary>
    /// Chrome, Edge and Firefox as this machine shows them to the tracking blocker: installed
    /// (their registry values) with the extension in a profile. Restores what it changed.
    /// </summary>
    public class TrackingMachine : IDisposable
    {
        public static readonly string LocalAppData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        public static readonly string ChromeExtension = Path.Combine(LocalAppData, "Google", "Chrome", "User Data", "Default", "Extensions", LabelExtensions.ChromeFileName);
        public static readonly string EdgeExtension = Path.Combine(LocalAppData, "Microsoft", "Edge", "User Data", "Default", "Extensions", LabelExtensions.EdgeChromiumFileName);
        public static readonly string FirefoxExtension = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Mozilla", "Firefox", "Profiles", "test.default", "extensions", LabelExtensions.FirefoxFileName);
        public static readonly string Validity = $@"SOFTWARE\{LabelSetup.LabelNameNoSpace}Validity";

        private readonly List<Action> _undo = new List<Action>();

        public TrackingMachine()
        {
            SetValue(@"Software\Google\Chrome\BLBeacon", "version", "120.0");
            SetValue(@"Software\Microsoft\Edge\BLBeacon", "version", "120.0");
            SetValue(@"SOFTWARE\Mozilla\Mozilla Firefox", "CurrentVersion", "120.0");
            SetValue(@"SOFTWARE\Mozilla\Mozilla Firefox\120.0\Main", "PathToExe", "/nonexistent/firefox.exe");
            foreach (var name in new[] { "Chrome1stRun", "Edge1stRun", "Firefox1stRun", "RemoteWhitelist" })
                SetValue(Validity, name, null);
            MakeFolder(ChromeExtension);
            MakeFolder(EdgeExtension);
            MakeFolder(Path.GetDirectoryName(FirefoxExtension));
            File.WriteAllText(FirefoxExtension, "xpi");
            DeleteData();
        }

        /// <summary>The tracking blocker's files, and the statistics folder, which it must make.</summary>
        private static void DeleteData()
        {
            foreach (var file in new[] { "track.xml", "whitelist.data", Path.GetFileName(UrlExclusionsWhiteList.FileName) })
                File.Delete(Path.Combine(Helper.DocumentsFolder, file));
            var stats = Path.GetDirectoryName(TrackingController.DatabaseName(Browser.Chrome));
            if (Directory.Exists(stats)) Directory.Delete(stats, true);
        }

        /// <summary>Sets (or with null deletes) a HKCU value; Dispose puts the old one back.</summary>
        public void SetValue(string keyPath, string name, string value)
        {
            var top = keyPath;
            while (top.Contains('\\') && !KeyExists(top.Substring(0, top.LastIndexOf('\\')))) top = top.Substring(0, top.LastIndexOf('\\'));
            if (!KeyExists(top)) _undo.Add(() => Registry.CurrentUser.DeleteSubKeyTree(top, false));
            using (var key = Registry.CurrentUser.CreateSubKey(keyPath))
            {
                var old = key.GetValue(name) as string;
                _undo.Add(() => SetValue(keyPath, name, old, false));
            }
            SetValue(keyPath, name, value, false);
        }

        private static bool KeyExists(string keyPath)
        {
            using (var key = Registry.CurrentUser.OpenSubKey(keyPath)) return key != null;
        }

        private static void SetValue(string keyPath, string name, string value, bool _)
        {
            using (var key = Registry.CurrentUser.CreateSubKey(keyPath))
            {
                if (value == null) key.DeleteValue(name, false);
                else key.SetValue(name, value);
            }
        }

        private void MakeFolder(string path)
        {
            var top = path;
            while (!Directory.Exists(Path.GetDirectoryName(top))) top = Path.GetDirectoryName(top);
            if (!Directory.Exists(top)) _undo.Add(() => { if (Directory.Exists(top)) Directory.Delete(top, true); });
            Directory.CreateDirectory(path);
        }

        public void Dispose()
        {
            Thread.Sleep(300); // lets the last Locals.Save tasks finish
            DeleteData();
            for (var i = _undo.Count - 1; i >= 0; i--) _undo[i]();
        }
    }

    [Collection("StubServer")]
    public class TrackingTests : IClassFixture<TrackingMachine>, IDisposable
    {
        private static readonly ConcurrentDictionary<int, BlockingCollection<string>> Sockets =
            (ConcurrentDictionary<int, BlockingCollection<string>>)typeof(WebSocketServer)
                .GetField("_broadcastQueues", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

        private readonly TrackingMachine _machine;
        private readonly BlockingCollection<string> _socket = new BlockingCollection<string>();

        public TrackingTests(TrackingMachine machine)
        {
            _machine = machine;
            TrackingController.IsExtensionChromeInstalled = TrackingController.IsExtensionFirefoxInstalled = TrackingController.IsExtensionEdgeInstalled = true;
            // The main window, when another test made it first, sets the trial's remaining days.
            TrackingController.WillExpireInDays = 0;
            // A connected extension: what the server broadcasts lands in this queue.
            Sockets[-1] = _socket;
        }

        public void Dispose()
        {
            Sockets.TryRemove(-1, out _);
        }

        /// <summary>A text frame from an extension, handed on as the server hands it on.</summary>
        private static void Receive(string browser, string command, string value)
        {
            var server = typeof(TrackingController).GetField("_server", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var handler = (WebSocketServer.TextRecvd)typeof(WebSocketServer).GetField("OnTextMsgRecvd", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(server);
            handler($"{{\"Browser\":\"{browser}\",\"Command\":\"{command}\",\"Value\":{value}}}");
        }

        private List<string> Sent()
        {
            var sent = new List<string>();
            // The main window's tracking screen, when another test made it, sends its language on each refresh.
            while (_socket.TryTake(out var message))
                if (message != Message("NOTSPECIFIED", "SETLANGUAGE", Helper.MyCultureInfo())) sent.Add(message);
            return sent;
        }

        private static string Message(string browser, string command, string value) =>
            $"{{\"Browser\": \"{browser}\", \"Command\": \"{command}\", \"Value\": \"{value}\"}}";

        /// <summary>Waits until the condition holds (track.xml is saved on a task).</summary>
        private static void WaitFor(Func<bool> condition)
        {
            bool holds;
            var start = DateTime.Now;
            while (!(holds = condition()) && DateTime.Now - start < TimeSpan.FromSeconds(10)) Thread.Sleep(50);
            Assert.True(holds);
        }

        private static long Now => Helper.DateTimeToUnixTimestampLong(DateTime.Now);

        [Fact]
        public void ConnectedExtensionIsMarkedInstalledAndGetsLicenceWhitelistAndSavedStates()
        {
            UrlExclusionsWhiteList.Save(new List<UrlExt> { new UrlExt("mine.example", 2, 100) });
            TrackingController.ChromeTrackingEnableDisable(false);
            TrackingController.GlobalAdBlockEnableDisable(false);
            WaitFor(() => !Locals.SavedExtensionStatus(Browser.Chrome, true) && !Locals.SavedExtensionStatus(Browser.NotSpecified, false, true));
            Sent();
            TrackingController.IsExtensionChromeInstalled = false;
            var connected = 0;
            TrackingController.ChromeConnected handler = () => connected++;
            TrackingController.OnChromeConnected += handler;
            try
            {
                Receive("CHROME", "CONNECTED", "\"\"");
                Assert.True(TrackingController.IsExtensionChromeInstalled);
                Assert.Equal(1, connected);
                var sent = Sent();
                var trial = JObject.Parse(sent[0]);
                Assert.Equal("TRIALPRO", (string)trial["Command"]);
                Assert.Equal("0xa", (string)trial["Regged"]);
                Assert.InRange((long)trial["Expire"], Now - 60, Now + 60);
                Assert.Equal("{\"Browser\": \"NOTSPECIFIED\", \"Command\": \"WHITELIST\", \"Value\": [{\"Url\":\"mine.example\",\"WhiteListType\":2,\"Removed\":false,\"Timestamp\":100}]}", sent[1]);
                // First connection of this browser: both switched off, then the saved states (off).
                Assert.Equal(new[]
                {
                    Message("NOTSPECIFIED", "ADBLOCKERONOFF", "OFF"), Message("CHROME", "TRACKINGONOFF", "OFF"),
                    Message("CHROME", "TRACKINGONOFF", "OFF"), Message("NOTSPECIFIED", "ADBLOCKERONOFF", "OFF")
                }, sent.Skip(2));
                using (var key = Registry.CurrentUser.OpenSubKey(TrackingMachine.Validity))
                    Assert.Equal("True", key.GetValue("Chrome1stRun"));

                // Later connections restore the saved states, and the trial's end is sent.
                Receive("CHROME", "TRACKINGONOFF", "\"ON\"");
                WaitFor(() => Locals.SavedExtensionStatus(Browser.Chrome, true));
                Sent();
                TrackingController.WillExpireInDays = 3;
                Receive("CHROME", "CONNECTED", "\"\"");
                sent = Sent();
                Assert.InRange((long)JObject.Parse(sent[0])["Expire"], Now + 3 * 86400 - 60, Now + 3 * 86400 + 60);
                Assert.Equal(new[] { Message("CHROME", "TRACKINGONOFF", "ON"), Message("NOTSPECIFIED", "ADBLOCKERONOFF", "OFF") }, sent.Skip(2));
                Assert.True(TrackingController.ChromeTrackingEnabled);
            }
            finally
            {
                TrackingController.OnChromeConnected -= handler;
                TrackingController.WillExpireInDays = 0;
            }
        }

        [Fact]
        public void ExtensionSwitchesTrackingAndAdBlockingAndTheStatesAreSaved()
        {
            var changed = new List<Browser>();
            var adBlock = new List<bool>();
            TrackingController.TrackingStatusChanged onTracking = changed.Add;
            TrackingController.AdBlockStateChanged onAdBlock = adBlock.Add;
            TrackingController.OnTrackingStatusChanged += onTracking;
            TrackingController.OnAdBlockStateChanged += onAdBlock;
            try
            {
                Receive("EDGE", "TRACKINGONOFF", "\"ON\"");
                Receive("FIREFOX", "ADBLOCKONOFF", "\"ON\"");
                Assert.True(TrackingController.EdgeTrackingEnabled);
                Assert.True(TrackingController.GlobalAdBlock);
                Assert.Equal(Browser.EdgeChromium, Assert.Single(changed));
                Assert.Equal(new[] { true }, adBlock);
                Assert.Equal(new[] { Message("EDGECHROMIUM", "TRACKINGONOFF", "ON"), Message("NOTSPECIFIED", "ADBLOCKERONOFF", "ON") }, Sent());
                WaitFor(() => Locals.SavedExtensionStatus(Browser.EdgeChromium, true) && Locals.SavedExtensionStatus(Browser.NotSpecified, false, true));

                // Anything but "ON" is off.
                Receive("EDGE", "TRACKINGONOFF", "\"off\"");
                Receive("CHROME", "ADBLOCKONOFF", "\"\"");
                Assert.False(TrackingController.EdgeTrackingEnabled);
                Assert.False(TrackingController.GlobalAdBlock);
                WaitFor(() => !Locals.SavedExtensionStatus(Browser.EdgeChromium, true) && !Locals.SavedExtensionStatus(Browser.NotSpecified, false, true));
            }
            finally
            {
                TrackingController.OnTrackingStatusChanged -= onTracking;
                TrackingController.OnAdBlockStateChanged -= onAdBlock;
            }
        }

        [Fact]
        public void TrackingStateFollowsTheExtensionAndTheBrowser()
        {
            var changed = new List<Browser>();
            TrackingController.TrackingStatusChanged onTracking = changed.Add;
            TrackingController.OnTrackingStatusChanged += onTracking;
            try
            {
                // Without the extension nothing is switched or sent, but the change is still told.
                TrackingController.IsExtensionFirefoxInstalled = false;
                Receive("FIREFOX", "TRACKINGONOFF", "\"ON\"");
                Assert.False(TrackingController.FirefoxTrackingEnabled);
                Assert.Empty(Sent());
                Assert.Equal(Browser.Firefox, Assert.Single(changed));

                // A browser that is gone has no extension, and its tracking is off.
                TrackingController.ChromeTrackingEnableDisable(true);
                Assert.True(TrackingController.ChromeTrackingEnabled);
                _machine.SetValue(@"Software\Google\Chrome\BLBeacon", "version", null);
                Assert.False(TrackingController.IsExtensionChromeInstalled);
                Assert.False(TrackingController.ChromeTrackingEnabled);
            }
            finally
            {
                TrackingController.OnTrackingStatusChanged -= onTracking;
                _machine.SetValue(@"Software\Google\Chrome\BLBeacon", "version", "120.0");
            }
        }

        [Fact]
        public void StatisticsFromTheExtensionsAreSavedAndSummedForTheCounters()
        {
            var received = 0;
            TrackingController.ExtensionDataReceived handler = () => Interlocked.Increment(ref received);
            TrackingController.OnExtensionDataReceived += handler;
            try
            {
                var chrome = "{\"all_time\":10,\"this_year\":8,\"this_month\":6,\"this_week\":4,\"this_day\":2,\"domain1\":\"ads.example\",\"counter1\":7,\"domain2\":\"t.example\",\"counter2\":3}";
                var firefox = "{\"all_time\":5,\"this_day\":1,\"domain1\":\"px.example\",\"counter1\":9,\"domain2\":\"u.example\",\"counter2\":3}";
                Receive("CHROME", "DATA", Newtonsoft.Json.JsonConvert.ToString(chrome));
                Receive("FIREFOX", "DATA", Newtonsoft.Json.JsonConvert.ToString(firefox));
                WaitFor(() => received == 2);
                Assert.Equal(chrome, File.ReadAllText(TrackingController.DatabaseName(Browser.Chrome)));

                var counters = TrackingController.LoadCounters();
                Assert.Equal(new[] { 15, 8, 6, 4, 3 }, new[] { counters.AllTime, counters.ThisYear, counters.ThisMonth, counters.ThisWeek, counters.ThisDay });
                Assert.Equal(16, counters.Counter1);
                Assert.Equal("px.example", counters.Domain1);
                // On a tie the first browser (Chrome, Firefox, Edge) names the domain.
                Assert.Equal("t.example", counters.Domain2);

                // The statistics must come as a JSON string: an object is not a message.
                Receive("EDGE", "DATA", "{\"all_time\":99}");
                Thread.Sleep(300);
                Assert.Equal(2, received);
                Assert.False(File.Exists(TrackingController.DatabaseName(Browser.EdgeChromium)));
            }
            finally
            {
                TrackingController.OnExtensionDataReceived -= handler;
            }
        }

        [Fact]
        public void WhitelistsFromTheExtensionsReachTheExclusionList()
        {
            List<UrlExt> merge = null, replace = null;
            TrackingController.WhitelistReceived onMerge = list => merge = list;
            TrackingController.MergedWitelistReceived onReplace = list => replace = list;
            TrackingController.OnWitelistReceived += onMerge;
            TrackingController.OnMergedWitelistReceived += onReplace;
            try
            {
                Receive("NOTSPECIFIED", "WHITELIST", "[{\"Url\":\"a.example\",\"WhiteListType\":3,\"Removed\":true,\"Timestamp\":42}]");
                Receive("CHROME", "MERGEDWHITELIST", "[{\"Url\":\"b.example\",\"WhiteListType\":1}]");
                Assert.Equal(new object[] { "a.example", 3, true, 42L }, new object[] { merge[0].Url, merge[0].WhiteListType, merge[0].Removed, merge[0].Timestamp });
                Assert.Equal("b.example", replace.Single().Url);
            }
            finally
            {
                TrackingController.OnWitelistReceived -= onMerge;
                TrackingController.OnMergedWitelistReceived -= onReplace;
            }
        }

        [Fact]
        public void ExclusionListIsKeptWithItsRemovedEntriesAndSent()
        {
            var list = new List<UrlExt> { new UrlExt("a.example", 0, 10), new UrlExt("b.example", 1, 20) { Removed = true } };
            UrlExclusionsWhiteList.Save(list);
            var loaded = UrlExclusionsWhiteList.Load();
            Assert.Equal(new[] { "a.example", "b.example" }, loaded.Select(u => u.Url));
            Assert.True(loaded[1].Removed);

            TrackingController.SendNewWhitelist();
            TrackingController.SendMergedWhitelist();
            var sent = Sent().Select(JObject.Parse).ToList();
            Assert.Equal(new[] { "WHITELIST", "MERGEDWHITELIST" }, sent.Select(m => (string)m["Command"]));
            Assert.Equal(20L, (long)sent[0]["Value"][1]["Timestamp"]);
            Assert.True((bool)sent[1]["Value"][1]["Removed"]);
        }

        [Fact]
        public void ScreenCommandsAreBroadcastToTheExtensions()
        {
            TrackingController.Scramble();
            TrackingController.SetExtensionLanguage("fr");
            TrackingController.FirefoxTrackingEnableDisable(true);
            TrackingController.GlobalAdBlockEnableDisable(false);
            Assert.Equal(new[]
            {
                Message("NOTSPECIFIED", "SCRAMBLE", ""), Message("NOTSPECIFIED", "SETLANGUAGE", "fr"),
                Message("FIREFOX", "TRACKINGONOFF", "ON"), Message("NOTSPECIFIED", "ADBLOCKERONOFF", "OFF")
            }, Sent());
        }

        [Fact]
        public void SavedStatesNeedTheExtensionInTheProfile()
        {
            TrackingController.ChromeTrackingEnableDisable(true);
            TrackingController.GlobalAdBlockEnableDisable(true);
            WaitFor(() => Locals.SavedExtensionStatus(Browser.Chrome, true) && Locals.SavedExtensionStatus(Browser.Chrome, false, false, true));
            Directory.Delete(TrackingMachine.ChromeExtension);
            try
            {
                Assert.False(Locals.SavedExtensionStatus(Browser.Chrome, true));
                Assert.False(Locals.SavedExtensionStatus(Browser.Chrome, false, false, true));
                Assert.True(Locals.SavedExtensionStatus(Browser.NotSpecified, false, true));
            }
            finally
            {
                Thread.Sleep(500); // the profile's watcher, if any, handles the removal
                Directory.CreateDirectory(TrackingMachine.ChromeExtension);
            }
        }

        [Fact]
        public void ExtensionRemovedInTheBrowserSwitchesItsTrackingOff()
        {
            var folder = Path.Combine(Path.GetTempPath(), "dallelor-extensions");
            Directory.CreateDirectory(Path.Combine(folder, LabelExtensions.ChromeFileName));
            try
            {
                var watcher = new FileWatcher(folder, Browser.Chrome);
                TrackingController.ChromeTrackingEnableDisable(true);
                Directory.Delete(Path.Combine(folder, LabelExtensions.ChromeFileName));
                WaitFor(() => !TrackingController.IsExtensionChromeInstalled);
                Assert.False(TrackingController.ChromeTrackingEnabled);
                GC.KeepAlive(watcher);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void InstallLinksSkipAnInstalledExtensionAndTellAMissingBrowser()
        {
            Assert.Equal(ExtensionInstallStateReturnValue.Skip, ChromeHelpers.OpenChromeUriExtensionPage(true));
            Assert.Equal(ExtensionInstallStateReturnValue.Skip, EdgeChromiumHelpers.OpenEdgeChromiumUriExtensionPage());
            TrackingController.IsExtensionEdgeInstalled = false;
            var programFiles = Path.Combine(Path.GetTempPath(), "dallelor-programfiles");
            Directory.CreateDirectory(programFiles);
            Environment.SetEnvironmentVariable("programfiles", programFiles);
            try
            {
                Assert.Equal(ExtensionInstallStateReturnValue.BrowserNotInstalled, EdgeChromiumHelpers.OpenEdgeChromiumUriExtensionPage());
            }
            finally
            {
                Environment.SetEnvironmentVariable("programfiles", null);
                Directory.Delete(programFiles);
            }
        }

        private static void PutCloudWhitelist(string sites, DateTime modified)
        {
            using (var client = new WebClient())
            {
                client.UploadValues(StubServerFixture.Url("tracking/whitelist"), new System.Collections.Specialized.NameValueCollection
                {
                    { "sites", sites }, { "modified", modified.ToString("o") }
                });
            }
        }

        [Fact]
        public void ListeningStartsWithTheCloudWhitelist()
        {
            File.Delete(Path.Combine(Helper.DocumentsFolder, "whitelist.data"));
            UrlExclusionsWhiteList.Save(new List<UrlExt> { new UrlExt("mine.example", 2, 100) });
            PutCloudWhitelist("Cloud.example\nads.example", DateTime.UtcNow);
            TrackingController.StartListeningExtensions();

            // The first download adds the cloud sites to the user's list.
            Assert.Equal(new[] { "mine.example", "cloud.example", "ads.example" }, UrlExclusionsWhiteList.Load().Select(u => u.Url));
            Assert.True(File.Exists(Path.Combine(Helper.DocumentsFolder, "whitelist.data")));
            // The extensions' listener is up; a plain HTTP request is refused.
            var error = Assert.Throws<WebException>(() => new WebClient().DownloadString(LabelSetup.ExtensionEndpoint));
            Assert.Equal(HttpStatusCode.InternalServerError, ((HttpWebResponse)error.Response).StatusCode);
        }

        [Fact]
        public void CloudWhitelistIsMergedOnlyWhenNewer()
        {
            var helper = new WhitelistHelper();
            File.Delete(helper.WhitelistFile);
            var threeDaysAgo = DateTime.UtcNow.Date.AddDays(-3).AddHours(12);
            PutCloudWhitelist("old.example", threeDaysAgo);
            helper.GetRemoteWhitelist();
            Assert.NotEqual(0, helper.GetLastModified());

            var removed = new UrlExt("mine.example", 2, 100) { Removed = true };
            UrlExclusionsWhiteList.Save(new List<UrlExt> { new UrlExt("old.example", 1, 100), removed });
            // Not newer than the last download: the list stays.
            PutCloudWhitelist("old.example\nnew.example", threeDaysAgo);
            helper.GetRemoteWhitelist();
            Assert.Equal(new[] { "old.example", "mine.example" }, UrlExclusionsWhiteList.Load().Select(u => u.Url));

            // Newer, later the same day: the new cloud site joins.
            PutCloudWhitelist("old.example\nsame.example", threeDaysAgo.AddHours(1));
            helper.GetRemoteWhitelist();
            Assert.Equal(new[] { "old.example", "mine.example", "same.example" }, UrlExclusionsWhiteList.Load().Select(u => u.Url));

            // Newer: the local sites keep what they hold, and the new cloud ones join as exempt from both.
            PutCloudWhitelist("old.example\nnew.example", DateTime.UtcNow);
            helper.GetRemoteWhitelist();
            var list = UrlExclusionsWhiteList.Load();
            Assert.Equal(new[] { "old.example", "mine.example", "same.example", "new.example" }, list.Select(u => u.Url));
            Assert.Equal(new[] { 1, 2, 0, 0 }, list.Select(u => u.WhiteListType));
            Assert.True(list[1].Removed && list[1].Timestamp == 100 && list[3].Timestamp > 100);
            Assert.Equal(new[] { "old.example", "same.example", "new.example" }, File.ReadAllLines(helper.WhitelistFile));
        }
    }
}
