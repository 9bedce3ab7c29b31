using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DALLELOR.Translation;
using DALLELOR.UI;
using DALLELOR.UI.Screens;
using Setup;
using Xunit;

namespace DALLELOR.Tests
{
    /// <summary>
    /// The VPN through the main window: the start-up the window runs (VpnClass on the stand-in VPN
    /// library stubs/native/vpnmgr.c, its control process bin/vpnctrl.exe found by name through
    /// PATH, and the stand-in server's VPN routes), the status screen's switch and the location
    /// popup.
    /// </summary>
    [Collection("StubServer")]
    public class VpnTests
    {
        private readonly StubServerFixture _app;

        public VpnTests(StubServerFixture app)
        {
            _app = app;
        }

        private MainWindow Main => _app.Main;

        /// <summary>
        /// The text of the balloon notice on screen, or null (Mono draws it as a form of its theme,
        /// for the second the program asks).
        /// </summary>
        private static string Notice()
        {
            var theme = typeof(Form).Assembly.GetType("System.Windows.Forms.ThemeEngine").GetProperty("Current", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null);
            var type = theme.GetType();
            while (type.GetField("balloon_window", BindingFlags.Instance | BindingFlags.NonPublic) == null)
                type = type.BaseType;
            return ((Control)type.GetField("balloon_window", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(theme))?.Text;
        }

        private static string NoticeText(string status) =>
            string.Format(status == Strings.Connected ? "{0} {1} {2}: {3}" : "{0}{1}{2}: {3}", Strings.VirtualPrivateNetwork, Environment.NewLine, Strings.VirtualConnectionStatus, status);

        /// <summary>The VPN start-up the window began (MainWindow.VpnStart) has ended.</summary>
        private void StartedUp()
        {
            Assert.True(Main.VpnThreadFinishedEvent.WaitOne(150000));
        }

        private T Find<T>(string name) where T : Control
        {
            return _app.OnMain(() => (T)Main.PopVpn.Controls.Find(name, true)[0]);
        }

        private string TextOf(string label)
        {
            var control = Find<Label>(label);
            return _app.OnMain(() => control.Text);
        }

        private void Click(Control control)
        {
            _app.OnMain(() => Input.Click(control));
        }

        /// <summary>The status screen's VPN switch shows "not connected" (StateButtonVpn.State true shows ImageOff).</summary>
        private bool SwitchOff => _app.OnMain(() => Main.scrStatus.btnVpn.State);

        [Fact]
        public void TheStartUpEnablesTheSwitchWithTheLocationsAndTheirFlags()
        {
            StartedUp();
            Assert.True(Global.VpnThreadFinished);
            Assert.True(_app.OnMain(() => Main.scrStatus.btnVpn.Enabled));
            Assert.True(SwitchOff);

            var clusters = Main.VpnClass.Clusters;
            Assert.Equal(new[] { "Canada", "England", "France", "Germany", "Netherlands", "US" }, clusters.Select(c => c.Country));
            Assert.Equal(new[] { "Ottawa", "London", "Paris", "Berlin", "Amsterdam", "USA" }, clusters.Select(c => c.City));
            // The program's flags are found under the codes the library gives.
            var flags = typeof(CountryIdToFlagImage).Assembly.GetManifestResourceNames();
            Assert.All(clusters, c => Assert.Contains("DALLELOR.CountryFlags." + c.Iso + ".png", flags));
            Assert.False(VpnClass.ProcessVpnCtrl.HasExited);
        }

        [Fact]
        public void TheSwitchOpensThePopupWhereALocationIsPickedConnectedAndDisconnected()
        {
            StartedUp();
            var regged = LocalSettings.Regged;
            LocalSettings.Regged = true;
            var pop = Main.PopVpn;
            _app.TakeCompletions(true);
            // Every notice shown while the test runs (each stays about a second).
            var notices = new ConcurrentQueue<string>();
            var sampling = true;
            new Thread(() =>
            {
                for (string last = null; sampling; Thread.Sleep(20))
                    if (Notice() is string text && text != last) notices.Enqueue(last = text);
            }) { IsBackground = true }.Start();
            try
            {
                var shown = new ManualResetEvent(false);
                EventHandler onShown = (s, e) => shown.Set();
                pop.Shown += onShown;
                Main.BeginInvoke((Action)(() => Input.Click(Main.scrStatus.btnVpn)));
                Assert.True(shown.WaitOne(30000));
                pop.Shown -= onShown;

                var location = Find<Label>("lbDropText");
                Assert.Equal("Canada", TextOf("lbDropText"));
                Click(location);
                var germany = _app.OnMain(() => Find<Control>("fpResults").Controls.Cast<VpnElement>().ElementAt(3));
                Click(germany);
                Assert.Equal("Germany", TextOf("lbDropText"));

                // Until the library reports it is ready to activate, the click waits and the
                // window's thread stays free.
                typeof(VpnStates).GetField("_statusApiReadyToActivate", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(pop._vpnStates, false);
                Click(Find<Control>("btnConnect"));
                Assert.Equal(Cursors.WaitCursor, _app.OnMain(() => pop.Cursor));
                pop.SdkApiStatusCallback(Wrapper.VpnApiStatus.VPN_READY_TO_ACTIVATE);
                Assert.True(StubServerFixture.Until(() => !SwitchOff, 60));
                Assert.True(StubServerFixture.Until(() => pop.PanelVisible == PopVpn.VisiblePanel.Panel3, 5));
                Assert.Equal("203.0.113.14", TextOf("lbVirtualIpAddressValue3"));
                Assert.Equal(Strings.Connected, TextOf("lbVirtualConnectionStatusValue3"));
                Assert.Equal("Germany, de", TextOf("lbVirtualLocationValue3"));
                Assert.True(StubServerFixture.Until(() => notices.Contains(NoticeText(Strings.Connected)), 3));

                // The worker clears the connected location, then the window's thread reports it.
                Click(Find<Control>("btnDisconnect3"));
                Assert.True(StubServerFixture.Until(() => pop.ConnectedVpnClusterResult == null, 60));
                Assert.True(StubServerFixture.Until(() => SwitchOff && pop.PanelVisible == PopVpn.VisiblePanel.Panel1, 5));
                Assert.Equal(Strings.NotConnected, TextOf("lbVirtualConnectionStatusValue1"));
                Assert.Equal("127.0.0.1", TextOf("lbIpAddressValue1"));
                Assert.True(StubServerFixture.Until(() => notices.Last() == NoticeText(Strings.NotConnected), 3));
            }
            finally
            {
                sampling = false;
                if (_app.OnMain(() => pop.Visible))
                    Click(Find<Control>("btnClose"));
                LocalSettings.Regged = regged;
                _app.TakeCompletions(false);
            }
            Assert.Empty(_app.UiErrors);
        }

        [Fact]
        public void TheStartAgainAfterRegisteringKeepsTheLibrarysStateReports()
        {
            StartedUp();
            var thread = typeof(MainWindow).GetField("_threadVpnInitialization", BindingFlags.NonPublic | BindingFlags.Instance);
            var control = VpnClass.ProcessVpnCtrl;
            try
            {
                Main.UpdateVpnAfterRegistration();
                Assert.True(((Thread)thread.GetValue(Main)).Join(150000));
                Assert.True(StubServerFixture.Until(() => _app.OnMain(() => Main.scrStatus.btnVpn.Enabled), 30));

                // The library reports through the handlers of the second start (the first
                // start's are gone), each a single delegate (Mono dies on a combined one).
                GC.Collect();
                GC.WaitForPendingFinalizers();
                Wrapper.VpnActivate();
                Thread.Sleep(2000);
                Wrapper.VpnDeactivate();
                Thread.Sleep(1000);
            }
            finally
            {
                // The second start's vpnctrl ends at once (the first one holds the port).
                VpnClass.ProcessVpnCtrl = control;
            }
            Assert.Empty(_app.UiErrors);
        }

        [Fact]
        public void AnAddressEqualToTheRealOneShowsTheConnectionLost()
        {
            StartedUp();
            var pop = Main.PopVpn;
            var before = pop.ConnectedVpnClusterResult;
            var results = new BlockingCollection<CustomEventArgs>();
            EventHandler<CustomEventArgs> onResult = (s, e) => results.Add(e);
            pop.CallBackVpnResult += onResult;
            try
            {
                // The library's user-info callback while a location is connected.
                var cluster = new VpnCluster(3, "Germany", "de") { Connected = true };
                pop.ConnectedVpnClusterResult = cluster;

                // An address still being looked up changes nothing.
                pop.GetUserInfoCallBack("<userinfo><ip>Identifying...</ip><description/><country/></userinfo>");
                Assert.True(cluster.Connected);
                Assert.Empty(results);

                pop.GetUserInfoCallBack("<userinfo><ip>127.0.0.1</ip><description/><country/></userinfo>");
                Assert.True(results.TryTake(out var lost, 10000));
                Assert.Same(cluster, lost.Cluster);
                Assert.False(cluster.Connected);
                Assert.True(SwitchOff);
                Assert.Equal(Strings.NotConnected, TextOf("lbVirtualConnectionStatusValue3"));
                Assert.True(StubServerFixture.Until(() => pop.PanelVisible == PopVpn.VisiblePanel.Panel1, 5));
            }
            finally
            {
                pop.CallBackVpnResult -= onResult;
                pop.ConnectedVpnClusterResult = before;
            }
        }

        [Fact]
        public void TheAccountServerDecidesWhetherTheLibraryGetsAnAccount()
        {
            const string key = "VPNAC-12345-FGHIJ-67890";
            var before = Helper.GetProgramValue("Key");
            try
            {
                Helper.RegisteredKey = null;
                VpnUserConfig.GetVpnRemoteConfig();
                Assert.Equal("1", VpnUserConfigValues.Result);
                Assert.Null(VpnUserConfigValues.User);

                using (var client = new WebClient())
                    client.UploadString(StubServerFixture.Url("vpn/accounts"), "key=" + key + "&user=vpn%40example.com&pass=secret");
                Helper.RegisteredKey = key;
                VpnUserConfig.GetVpnRemoteConfig();
                Assert.Equal("0", VpnUserConfigValues.Result);
                Assert.Equal("vpn@example.com", VpnUserConfigValues.User);
                Assert.Equal("secret", VpnUserConfigValues.Pass);
            }
            finally
            {
                Helper.SetProgramValue("Key", before);
            }
        }
    }
}
