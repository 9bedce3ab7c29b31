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
using DALLELOR.Translation;
using DALLELOR.UI.Popups;
using DALLELOR.UI.Screens;
using Setup;
using Update;
using Xunit;

namespace DALLELOR.Tests
{
    /// <summary>
    /// Safe browsing and definition updates as the main window starts them (its SafeBrowsingInstance
    /// and UpdMng), through avupdate.dll's stand-in, the update server's and the stand-in WebFilter;
    /// the application update check from the window's menu.
    /// </summary>
    [Collection("StubServer")]
    public class SafeBrowsingUpdatesTests : IDisposable
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
        private static readonly string[] Packs = { "1phishing.adb", "2malware.adb", "5fraud.adb" };
        private readonly StubServerFixture _app;
        private readonly MainWindow _main;
        private readonly bool _regged = LocalSettings.Regged, _safeBrowsing = LocalSettings.SafeBrowsing;
        private readonly int _interval = LocalSettings.DefinitionsUpdateInterval;
        private readonly DateTime _updateDate = LocalSettings.UpdateDate;
        private readonly string _server = Global.UpdateServerUrl;

        public SafeBrowsingUpdatesTests(StubServerFixture app)
        {
            _app = app;
            _main = app.Main;
            Helper.ErrorCanUpdateDefs = false;
            // The window loads the filter at its start: from the packs, or after downloading them.
            Until(() => Sites() != null && Sites().Count == 9);
        }

        public void Dispose()
        {
            Global.UpdateServerUrl = _server;
            Helper.ErrorCanUpdateDefs = false;
            if (FilterRunning())
                _main.SafeBrowsingInstance.SetBrowsingProtectionEnabled(false);
            LocalSettings.Regged = _regged;
            LocalSettings.SafeBrowsing = _safeBrowsing;
            LocalSettings.DefinitionsUpdateInterval = _interval;
            LocalSettings.UpdateDate = _updateDate;
        }

        private static void Until(Func<bool> condition)
        {
            Assert.True(StubServerFixture.Until(condition, 30));
        }

        private static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, Private).GetValue(owner);
        }

        private static object Static(string name)
        {
            return typeof(SafeBrowsing).GetField(name, Private).GetValue(null);
        }

        private static HashSet<string> Sites()
        {
            var filter = Static("_webFilterDriver");
            return filter == null ? null : (HashSet<string>)Field(filter, "_sites");
        }

        private static bool FilterRunning()
        {
            var filter = Static("_webFilterDriver");
            return (bool)filter.GetType().GetProperty("IsRunning").GetValue(filter);
        }

        private static string[] PackFiles(string folder)
        {
            return Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n).ToArray();
        }

        private static void Post(string path, string body)
        {
            using (var client = new WebClient())
            {
                client.UploadString(StubServerFixture.Url(path), body);
            }
        }

        /// <summary>
        /// Runs the action and waits until the saved setting has been applied to the status screen's
        /// switch (SetSafeBrowsingButton), which ends every load of the filter.
        /// </summary>
        private void AndSettingApplied(Action action)
        {
            var button = _main.scrStatus.btnSafeBrowsing;
            _app.OnMain(() => button.ExtInstalled = false);
            action();
            Until(() => _app.OnMain(() => button.ExtInstalled));
        }

        /// <summary>Starts the action on the window's thread and answers the modal form of type T it opens.</summary>
        private T Answer<T>(Action action, DialogResult answer) where T : Form
        {
            _main.BeginInvoke(action);
            T form = null;
            Until(() => (form = _app.OnMain(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible))) != null);
            _app.OnMain(() => form.DialogResult = answer);
            Until(() => _app.OnMain(() => !form.Visible));
            return form;
        }

        [Fact]
        public void AtStartTheWindowLoadsTheFilterFromThePacksAndBacksThemUp()
        {
            Assert.Same(SafeBrowsing.Instance, _main.SafeBrowsingInstance);
            Assert.NotNull(_main.UpdMng);
            Assert.False(Directory.Exists(Helper.WebFilterDatabaseUnpacked));
            Assert.Equal(Packs, PackFiles(Path.Combine(Helper.WebFilterDatabase, "12-7-30")));
        }

        [Fact]
        public void ADefinitionsUpdateDownloadsThePacksAndReloadsTheFilterThenFindsNothingToUpdate()
        {
            Directory.Delete(Helper.WebFilterDatabase, true);
            var run = typeof(UpdateManager).GetMethod("OnTimeElapsed", Private);

            AndSettingApplied(() => run.Invoke(_main.UpdMng, new object[] { null, null }));
            Assert.True(DateTime.Now - LocalSettings.UpdateDate < TimeSpan.FromMinutes(1));
            Assert.Equal(Packs, PackFiles(Helper.WebFilterDatabase));
            Assert.Equal(Packs, PackFiles(Path.Combine(Helper.WebFilterDatabase, "12-7-30")));

            var before = LocalSettings.UpdateDate = DateTime.Now.AddDays(-1);
            run.Invoke(_main.UpdMng, new object[] { null, null });
            Assert.Equal(before, LocalSettings.UpdateDate);
        }

        [Fact]
        public void AnUnreachableServerSetsTheAlertStateWhoseRunDownloadsEverythingAndReturnsToTheInterval()
        {
            Global.UpdateServerUrl = "http://127.0.0.1:1/update/definitions";
            _main.UpdateSafeBrowsingDb();
            Until(() => Helper.ErrorCanUpdateDefs);

            Global.UpdateServerUrl = _server;
            var manager = _main.UpdMng;
            AndSettingApplied(() => typeof(UpdateManager).GetMethod("OnAlertTimeElapsed", Private).Invoke(manager, new object[] { null, null }));
            Assert.False(Helper.ErrorCanUpdateDefs);
            var timer = (System.Timers.Timer)Field(manager, "_timer");
            Assert.Equal((int)Field(manager, "_updateInterval") * 60000, timer.Interval);
            Assert.True(timer.Enabled);
            Assert.True(((System.Timers.Timer)Field(manager, "_alertTimer")).Enabled);
        }

        [Fact]
        public void TheIntervalSettingChangesTheTimerUnlessTheStartUpRunIsPending()
        {
            var manager = _main.UpdMng;
            var timer = (System.Timers.Timer)Field(manager, "_timer");
            var pending = manager.GetType().GetField("_updateOnStartup", Private);
            var wasPending = pending.GetValue(manager);
            var interval = timer.Interval;
            try
            {
                // As the settings screen's Apply passes the new interval on.
                pending.SetValue(manager, false);
                LocalSettings.DefinitionsUpdateInterval = (int)Field(manager, "_updateInterval") == 1440 ? 720 : 1440;
                manager.OnChanged();
                Assert.Equal(LocalSettings.DefinitionsUpdateInterval * 60000, timer.Interval);
                Assert.True(timer.Enabled);
                // Updates off: the timer stops.
                LocalSettings.DefinitionsUpdateInterval = 0;
                manager.OnChanged();
                Assert.False(timer.Enabled);

                pending.SetValue(manager, true);
                var changed = timer.Interval;
                LocalSettings.DefinitionsUpdateInterval = 360;
                manager.OnChanged();
                Assert.Equal(changed, timer.Interval);
            }
            finally
            {
                LocalSettings.DefinitionsUpdateInterval = _interval;
                manager.OnChanged();
                pending.SetValue(manager, wasPending);
                timer.Interval = interval;
            }
        }

        [Fact]
        public void WithoutPacksTheBackupIsRestoredAndWithoutOneTheDefinitionsAreDownloaded()
        {
            var safeBrowsing = _main.SafeBrowsingInstance;
            Directory.Delete(Helper.WebFilterDatabase, true);
            AndSettingApplied(() => safeBrowsing.PrepareDefinitionsForLoad(Helper.WebFilterDatabase, false));
            Assert.Equal(Packs, PackFiles(Helper.WebFilterDatabase));

            var before = LocalSettings.UpdateDate = DateTime.Now.AddDays(-1);
            foreach (var pack in Packs) File.Delete(Path.Combine(Helper.WebFilterDatabase, pack));
            AndSettingApplied(() => safeBrowsing.PrepareDefinitionsForLoad(Helper.WebFilterDatabase, false));
            Assert.Equal(Packs, PackFiles(Helper.WebFilterDatabase));
            Assert.Equal(before, LocalSettings.UpdateDate);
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
            WritePack("9escape.adb", "../../escaped.txt");
            WritePack("misnamed.adb", "bad.txt");

            AndSettingApplied(() => _main.SafeBrowsingInstance.PrepareDefinitionsForLoad(Helper.WebFilterDatabase, false));
            Assert.Equal(Packs, Directory.GetFiles(Helper.WebFilterDatabase, "*.adb").Select(Path.GetFileName).OrderBy(n => n));
            Assert.False(File.Exists(Path.Combine(Helper.DocumentsFolder, "escaped.txt")));
            Assert.DoesNotContain("bad.example", Sites());
            Assert.Equal(9, Sites().Count);
        }

        [Fact]
        public void TheSwitchProtectsARegisteredCopyOnlyAndTheSettingFollowsThroughUpdates()
        {
            var button = _main.scrStatus.btnSafeBrowsing;
            LocalSettings.SafeBrowsing = false;
            LocalSettings.Regged = false;

            // Unregistered: the switch offers the upgrade and changes nothing.
            Answer<OverlayWindow>(() => Input.Click(button), DialogResult.Cancel);
            Assert.False(LocalSettings.SafeBrowsing);

            LocalSettings.Regged = true;
            _app.OnMain(() => Input.Click(button));
            Assert.True(LocalSettings.SafeBrowsing);
            Assert.True(FilterRunning());
            Assert.False(_app.OnMain(() => button.State));

            // A definitions update reloads the filter (MainWindow.OnUpdateFinished): it stays on.
            AndSettingApplied(() => typeof(MainWindow).GetMethod("OnUpdateFinished", Private).Invoke(_main, new object[] { true }));
            Assert.True(LocalSettings.SafeBrowsing);
            Assert.True(FilterRunning());

            _app.OnMain(() => Input.Click(button));
            Assert.False(LocalSettings.SafeBrowsing);
            Assert.False(FilterRunning());
            Assert.True(_app.OnMain(() => button.State));
            Assert.Empty(_app.UiErrors);
        }

        [Fact]
        public void ADriverErrorOrAnotherProgramsRequestSwitchesProtectionOff()
        {
            var safeBrowsing = _main.SafeBrowsingInstance;
            LocalSettings.Regged = true;
            Assert.True(safeBrowsing.SetBrowsingProtectionEnabled(LocalSettings.SafeBrowsing = true));

            ((Delegate)Static("_exceptionDelegate")).DynamicInvoke("driver failed");
            Assert.False(LocalSettings.SafeBrowsing);

            Assert.True(safeBrowsing.SetBrowsingProtectionEnabled(LocalSettings.SafeBrowsing = true));
            File.Create(safeBrowsing.WebFilterWatcherPath).Dispose();
            Until(() => !LocalSettings.SafeBrowsing);
        }

        [Fact]
        public void CheckForUpdateSaysUpToDateOrOffersTheNewerVersion()
        {
            var state = _main.ScanStatesCurrent;
            _app.OnMain(() => _main.ScanStatesCurrent = ScanStates.Done);
            try
            {
                var upToDate = Answer<MessageDialog>(() => _main.OnUpdateClick(null, null), DialogResult.OK);
                Assert.Equal(string.Format(Strings.BaseForm_UpdateApp_PC_Registry_Shield_is_up_to_date, LabelSetup.LabelName), ((Label)Field(upToDate, "lMessage")).Text);

                Post("update/app/latest", "9.0.0.0");
                var found = Answer<MessageDialog>(() => _main.OnUpdateClick(null, null), DialogResult.Yes);
                Assert.Equal(string.Format(Strings.BaseForm_UpdateApp_Update_found__do_you_want_to_update_PC_Registry_Shield, LabelSetup.LabelName), ((Label)Field(found, "lMessage")).Text);
                // No updater program beside this one here: the program keeps running.
                Assert.False(_app.OnMain(() => _main.IsDisposed));
                Assert.Empty(_app.UiErrors);
            }
            finally
            {
                Post("update/app/latest", "");
                _app.OnMain(() => _main.ScanStatesCurrent = state);
            }
        }
    }
}
