using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DALLELOR.UI.Screens;
using Setup;
using Update;
using Xunit;

namespace DALLELOR.UI.Screens
{
    /// <summary>
    /// The members of MainWindow that SafeBrowsing calls, until MainWindow joins the build (issue
    /// 14); SafeBrowsing.cs is compiled into the tests until then.
    /// </summary>
    public class MainWindow : Form
    {
        public bool IsAvDriverServiceRunning;
        public int DefinitionUpdatesAsked;
        public readonly List<bool> ButtonStates = new List<bool>();

        public void SetSafeBrowsingButton(bool isActive, bool enable)
        {
            ButtonStates.Add(isActive);
        }

        public void UpdateSafeBrowsingDb()
        {
            DefinitionUpdatesAsked++;
        }
    }
}

namespace DALLELOR.Tests
{
    /// <summary>
    /// Definition updates through avupdate.dll's stand-in and the update server's, the web filter
    /// loaded from the packs (stand-in WebFilter), and the application update check.
    /// </summary>
    [Collection("StubServer")]
    public class SafeBrowsingUpdatesTests : IDisposable
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
        private static readonly string[] Packs = { "1phishing.adb", "2malware.adb", "5fraud.adb" };
        private readonly bool _regged = LocalSettings.Regged, _safeBrowsing = LocalSettings.SafeBrowsing;
        private readonly int _interval = LocalSettings.DefinitionsUpdateInterval;
        private readonly DateTime _updateDate = LocalSettings.UpdateDate;
        private readonly string _server = Global.UpdateServerUrl;
        private MainWindow _main;

        public SafeBrowsingUpdatesTests()
        {
            Directory.Delete(Helper.WebFilterDatabase, true);
            Helper.ErrorCanUpdateDefs = false;
            Global.IsLabelConfigSaved = true;
            typeof(SafeBrowsing).GetField("_webFilterDriver", Private).SetValue(null, null);
            typeof(SafeBrowsing).GetField("_instance", Private).SetValue(null, null);
        }

        public void Dispose()
        {
            ((SafeBrowsing)Static("_instance"))?.ShutDownWebFilter();
            _main?.Dispose();
            Global.UpdateServerUrl = _server;
            Helper.ErrorCanUpdateDefs = false;
            LocalSettings.Regged = _regged;
            LocalSettings.SafeBrowsing = _safeBrowsing;
            LocalSettings.DefinitionsUpdateInterval = _interval;
            LocalSettings.UpdateDate = _updateDate;
            Directory.Delete(Helper.WebFilterDatabase, true);
        }

        private static void Until(Func<bool> condition)
        {
            var start = DateTime.Now;
            while (!condition() && Helper.TimeoutNotExpired(start, 30))
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(condition());
        }

        private static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, Private).GetValue(owner);
        }

        private static object Static(string name)
        {
            return typeof(SafeBrowsing).GetField(name, Private).GetValue(null);
        }

        private static void Post(string path, string body)
        {
            using (var client = new WebClient())
            {
                client.UploadString(StubServerFixture.Url(path), body);
            }
        }

        /// <summary>SafeBrowsing with MainWindow's start-up calls, the saved setting applied.</summary>
        private SafeBrowsing StartSafeBrowsing()
        {
            _main = new MainWindow();
            Assert.NotEqual(IntPtr.Zero, _main.Handle);
            var safeBrowsing = SafeBrowsing.Instance;
            safeBrowsing.SetMainWindow(_main);
            safeBrowsing.PrepareDefinitionsForLoad(Helper.WebFilterDatabase, false);
            return safeBrowsing;
        }

        [Fact]
        public void DefinitionsUpdateDownloadsThePacksThenFindsNothingToUpdate()
        {
            var updater = new Updater();
            var progress = new List<string>();
            UpdateFinishedEventArgs finished = null;
            updater.UpdateProgress += (s, e) => progress.Add(Path.GetFileName(e.FileName) + " " + e.PercentDone);
            updater.UpdateFinished += (s, e) => finished = e;

            Assert.True(updater.IsUpdateAvailable());
            Assert.Equal(UpdateResult.Success, updater.UpdateDatabase(false));
            Assert.True(finished.IsUpdated);
            Assert.Equal(Packs, finished.Result.Keys.Select(Path.GetFileName).OrderBy(n => n));
            Assert.All(finished.Result.Values, r => Assert.Equal(UpdateResult.Success, r));
            Assert.Contains("5fraud.adb 100", progress);
            Assert.Equal(Packs, Directory.GetFiles(Helper.WebFilterDatabase).Select(Path.GetFileName).OrderBy(n => n));

            var again = new Updater();
            again.UpdateFinished += (s, e) => finished = e;
            Assert.False(again.IsUpdateAvailable());
            Assert.Equal(UpdateResult.NothingToUpdate, again.UpdateDatabase(false));
            Assert.False(finished.IsUpdated || finished.IsError);
        }

        [Fact]
        public void AnUnreachableUpdateServerFinishesWithAnError()
        {
            Global.UpdateServerUrl = "http://127.0.0.1:1/update/definitions";
            var updater = new Updater();
            UpdateFinishedEventArgs finished = null;
            updater.UpdateFinished += (s, e) => finished = e;

            Assert.Equal(UpdateResult.Error, updater.UpdateDatabase(false));
            Assert.True(finished.IsError);
            Assert.False(finished.IsUpdated);
        }

        [Fact]
        public void AScheduledRunUpdatesTheDefinitionsAndCallsBackOnlyWhenSomethingChanged()
        {
            LocalSettings.UpdateDate = DateTime.Now;
            var calls = new List<bool>();
            using (var manager = new UpdateManager(calls.Add))
            {
                var run = typeof(UpdateManager).GetMethod("OnTimeElapsed", Private);
                run.Invoke(manager, new object[] { null, null });
                Assert.Equal(new[] { true }, calls);
                Assert.True(DateTime.Now - LocalSettings.UpdateDate < TimeSpan.FromMinutes(1));
                Assert.True(File.Exists(Path.Combine(Helper.WebFilterDatabase, Packs[0])));

                run.Invoke(manager, new object[] { null, null });
                Assert.Single(calls);
            }
        }

        [Fact]
        public void AfterAFailedDownloadTheAlertStateDownloadsEverythingAndReturnsToTheInterval()
        {
            LocalSettings.DefinitionsUpdateInterval = 720;
            LocalSettings.UpdateDate = DateTime.Now;
            new Updater().UpdateDatabase(false);
            var calls = new List<bool>();
            using (var manager = new UpdateManager(calls.Add))
            {
                typeof(UpdateManager).GetMethod("OnAlertTimeElapsed", Private).Invoke(manager, new object[] { null, null });
                Assert.Empty(calls);

                Helper.ErrorCanUpdateDefs = true;
                typeof(UpdateManager).GetMethod("OnAlertTimeElapsed", Private).Invoke(manager, new object[] { null, null });
                Assert.Equal(new[] { true }, calls);
                Assert.False(Helper.ErrorCanUpdateDefs);
                var timer = (System.Timers.Timer)Field(manager, "_timer");
                Assert.Equal(720 * 60000, timer.Interval);
                Assert.True(timer.Enabled);
                Assert.True(((System.Timers.Timer)Field(manager, "_alertTimer")).Enabled);
            }
        }

        [Fact]
        public void TheIntervalSettingChangesTheTimerUnlessTheStartUpRunIsPending()
        {
            LocalSettings.DefinitionsUpdateInterval = 360;
            LocalSettings.UpdateDate = DateTime.Now;
            using (var manager = new UpdateManager(r => { }))
            {
                var timer = (System.Timers.Timer)Field(manager, "_timer");
                Assert.Equal(360 * 60000, timer.Interval);
                LocalSettings.DefinitionsUpdateInterval = 1440;
                manager.OnChanged();
                Assert.Equal(1440 * 60000, timer.Interval);
                Assert.True(timer.Enabled);
            }

            // Last update longer ago than the interval: the first run comes after 15 minutes.
            LocalSettings.UpdateDate = DateTime.Now.AddDays(-2);
            using (var manager = new UpdateManager(r => { }))
            {
                var timer = (System.Timers.Timer)Field(manager, "_timer");
                LocalSettings.DefinitionsUpdateInterval = 720;
                manager.OnChanged();
                Assert.Equal(900000, timer.Interval);
            }
        }

        [Fact]
        public void PacksAreUnpackedLoadedIntoTheFilterAndBackedUp()
        {
            new Updater().UpdateDatabase(false);
            LocalSettings.Regged = false;
            LocalSettings.SafeBrowsing = true;

            StartSafeBrowsing();

            // The start-up apply keeps an unregistered copy unprotected.
            Until(() => _main.ButtonStates.Count == 1);
            Assert.False(LocalSettings.SafeBrowsing);
            Assert.False(Directory.Exists(Helper.WebFilterDatabaseUnpacked));
            var backup = Path.Combine(Helper.WebFilterDatabase, "12-7-30");
            Assert.Equal(Packs, Directory.GetFiles(backup).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Equal(3 + 2 + 4, ((HashSet<string>)Field(Static("_webFilterDriver"), "_sites")).Count);
        }

        [Fact]
        public void WithoutPacksTheBackupIsRestoredAndWithoutOneAnUpdateIsAsked()
        {
            var safeBrowsing = StartSafeBrowsing();
            Assert.Equal(1, _main.DefinitionUpdatesAsked);

            new Updater().UpdateDatabase(false);
            SafeBrowsing.ConditionalDefsBackup(Helper.WebFilterDatabase);
            foreach (var pack in Packs) File.Delete(Path.Combine(Helper.WebFilterDatabase, pack));
            safeBrowsing.PrepareDefinitionsForLoad(Helper.WebFilterDatabase, false);
            Assert.Equal(1, _main.DefinitionUpdatesAsked);
            Assert.Equal(Packs, Directory.GetFiles(Helper.WebFilterDatabase).Select(Path.GetFileName).OrderBy(n => n));
            Until(() => _main.ButtonStates.Count == 1);
        }

        /// <summary>A pack as the update server builds one, its zip holding the entry.</summary>
        private static void WritePack(string fileName, string entry)
        {
            byte[] zip;
            using (var memory = new MemoryStream())
            {
                using (var archive = new ZipArchive(memory, ZipArchiveMode.Create, true))
                using (var writer = new StreamWriter(archive.CreateEntry(entry).Open()))
                {
                    writer.WriteLine("bad.example");
                }
                zip = memory.ToArray();
            }
            using (var writer = new BinaryWriter(File.Create(Path.Combine(Helper.WebFilterDatabase, fileName))))
            {
                writer.Write(Encoding.ASCII.GetBytes("ADB1"));
                writer.Write(1);
                writer.Write(1);
                writer.Write(1);
                writer.Write(7);
                writer.Write(Encoding.UTF8.GetBytes("bad.zip"));
                writer.Write(zip.Select(b => (byte)(b ^ 0x5A)).ToArray());
            }
        }

        [Fact]
        public void PacksNamedWrongOrReachingOutsideTheFolderAreDeletedAndNotLoaded()
        {
            new Updater().UpdateDatabase(false);
            WritePack("9escape.adb", "../../escaped.txt");
            WritePack("misnamed.adb", "bad.txt");

            StartSafeBrowsing();

            Until(() => _main.ButtonStates.Count == 1);
            Assert.False(File.Exists(Path.Combine(Helper.WebFilterDatabase, "9escape.adb")));
            Assert.False(File.Exists(Path.Combine(Helper.WebFilterDatabase, "misnamed.adb")));
            Assert.False(File.Exists(Path.Combine(Helper.DocumentsFolder, "escaped.txt")));
            Assert.DoesNotContain("bad.example", (HashSet<string>)Field(Static("_webFilterDriver"), "_sites"));
        }

        [Fact]
        public void TheSwitchProtectsARegisteredCopyOnlyAndTheSettingFollows()
        {
            new Updater().UpdateDatabase(false);
            LocalSettings.SafeBrowsing = false;
            LocalSettings.Regged = false;
            var safeBrowsing = StartSafeBrowsing();
            Until(() => _main.ButtonStates.Count == 1);

            // As MainWindow.OnSwitchSafeBrowsingClick switches.
            Func<bool> click = () =>
            {
                LocalSettings.SafeBrowsing = !LocalSettings.SafeBrowsing;
                return safeBrowsing.SetBrowsingProtectionEnabled(LocalSettings.SafeBrowsing && LocalSettings.Regged);
            };
            Assert.False(click());
            Assert.False(LocalSettings.SafeBrowsing);

            LocalSettings.Regged = true;
            Assert.True(click());
            Assert.True(LocalSettings.SafeBrowsing);

            // A definitions update reloads the filter (MainWindow.OnUpdateFinished): it stays on.
            safeBrowsing.PrepareDefinitionsForLoad(Helper.WebFilterDatabase, false);
            Until(() => _main.ButtonStates.Count == 4);
            Assert.True(LocalSettings.SafeBrowsing);

            Assert.False(click());
            Assert.False(LocalSettings.SafeBrowsing);
            Assert.Equal(new[] { false, false, true, true, false }, _main.ButtonStates);
        }

        [Fact]
        public void ADriverErrorOrAnotherProgramsRequestSwitchesProtectionOff()
        {
            new Updater().UpdateDatabase(false);
            LocalSettings.SafeBrowsing = true;
            LocalSettings.Regged = true;
            var safeBrowsing = StartSafeBrowsing();
            Until(() => _main.ButtonStates.Count == 1 && LocalSettings.SafeBrowsing);

            ((Delegate)Static("_exceptionDelegate")).DynamicInvoke("driver failed");
            Assert.False(LocalSettings.SafeBrowsing);

            Assert.True(safeBrowsing.SetBrowsingProtectionEnabled(LocalSettings.SafeBrowsing = true));
            File.Create(safeBrowsing.WebFilterWatcherPath).Dispose();
            Until(() => !LocalSettings.SafeBrowsing);
        }

        [Fact]
        public void CheckForUpdateSaysUpToDateOrOffersTheNewerVersion()
        {
            try
            {
                Assert.False(LocalSettings.UpdateAvailable(true));
                Post("update/app/latest", "9.0.0.0");
                Assert.True(LocalSettings.UpdateAvailable(true));
                // No updater program beside this one here: the program keeps running.
                Assert.False(LocalSettings.Update("/checknow", true));
            }
            finally
            {
                Post("update/app/latest", "");
            }
        }
    }
}
