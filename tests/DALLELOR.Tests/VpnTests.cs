using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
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

namespace DALLELOR.UI.Screens
{
    /// <summary>
    /// The main window's VPN members as VpnClass and PopVpn use them, until MainWindow joins the
    /// build (issue 14). The constructor creates and wires them as MainWindow's must; what
    /// MainWindow's handlers get (the popup's results, the start-up's end) is collected instead.
    /// </summary>
    public partial class MainWindow : Form
    {
        public static float DpiRatio = 1.0f;
        public PopVpn PopVpn;
        public VpnClass VpnClass { get; }
        public ManualResetEvent VpnThreadFinishedEvent;
        public bool ForceClose => false;

        public readonly BlockingCollection<CustomEventArgs> Results = new BlockingCollection<CustomEventArgs>();
        public readonly ManualResetEvent Initialized = new ManualResetEvent(false);

        public MainWindow()
        {
            VpnClass = new VpnClass(this);
            PopVpn = new PopVpn(this);
            PopVpn.CallBackVpnResult += (sender, args) => Results.Add(args);
            VpnClass.VpnInitializedEvent += (sender, args) =>
            {
                Global.VpnThreadFinished = args.IsFinished;
                Initialized.Set();
            };
            VpnThreadFinishedEvent = new ManualResetEvent(false);
        }
    }
}

namespace DALLELOR.Tests
{
    /// <summary>
    /// The VPN jobs below MainWindow: VpnClass, Wrapper and PopVpn on the stand-in VPN library
    /// (stubs/native/vpnmgr.c), its control process (bin/vpnctrl.exe, found by name through PATH)
    /// and the stand-in server's VPN routes.
    /// </summary>
    [Collection("StubServer")]
    public class VpnTests
    {
        /// <summary>The main window on its own UI thread, with the VPN started as MainWindow.VpnStart does.</summary>
        private sealed class Session : IDisposable
        {
            /// <summary>
            /// Mono hands every WinForms completion (BackgroundWorker's) to the thread that made the
            /// process's first control: in a test run another test's, so this window's thread takes
            /// them while the session lasts, as the program's one UI thread does.
            /// </summary>
            private static readonly FieldInfo InvokeControl = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic);

            public MainWindow Main;
            private readonly Thread _ui;
            private readonly object _invokeControl = InvokeControl.GetValue(null);
            private Thread _vpn;

            public Session()
            {
                var path = Environment.GetEnvironmentVariable("PATH") ?? "";
                if (!path.Split(':').Contains(Helper.GetAssemblyFolder()))
                    Environment.SetEnvironmentVariable("PATH", Helper.GetAssemblyFolder() + ":" + path);
                // A fresh start of the program, as far as the VPN's static state goes.
                VpnClass.EventHandled = false;
                Global.VpnThreadFinished = false;

                var shown = new ManualResetEvent(false);
                _ui = new Thread(() =>
                {
                    Main = new MainWindow();
                    Main.Shown += (sender, e) => shown.Set();
                    Application.Run(Main);
                }) { IsBackground = true };
                _ui.SetApartmentState(ApartmentState.STA);
                _ui.Start();
                Assert.True(shown.WaitOne(30000));
                InvokeControl.SetValue(null, Main);
            }

            public PopVpn Pop => Main.PopVpn;

            public void Ui(Action action) => Main.Invoke(action);

            public T Ui<T>(Func<T> function) => (T)Main.Invoke(function);

            public T Control<T>(string name) where T : Control => Ui(() => (T)Pop.Controls.Find(name, true)[0]);

            public void Click(Control control) => Ui(() => Input.Call(control, typeof(Control), "OnClick", EventArgs.Empty));

            /// <summary>Program.VpnRemoteConfigThread's work, then MainWindow.VpnStart.</summary>
            public void Start()
            {
                VpnUserConfig.GetVpnRemoteConfig();
                Global.RemoteVpnConfig = true;
                _vpn = new Thread(Main.VpnClass.VpnControlConnectAndRun) { IsBackground = true };
                _vpn.Start();
            }

            /// <summary>MainWindow.CloseVpn, then the window closes.</summary>
            public Wrapper.DeinitResult Close()
            {
                Pop.ToggleVpnPropertyChange(false);
                Pop.ResetWaitEvents();
                if (_vpn != null && _vpn.IsAlive)
                    Main.VpnClass.StopVpnThread();
                else
                    Main.VpnThreadFinishedEvent.Set();
                Main.VpnThreadFinishedEvent.WaitOne(22222);
                Main.VpnThreadFinishedEvent.Close();
                Wrapper.VpnDeactivate();
                var result = Wrapper.DeinitVpnmgr();
                if (VpnClass.ProcessVpnCtrl != null)
                {
                    VpnClass.ProcessVpnCtrl.StandardInput.Write("quit\n");
                    VpnClass.ProcessVpnCtrl.StandardInput.Close();
                }
                else
                    VpnClass.EventHandled = true;
                SpinWait.SpinUntil(() => VpnClass.EventHandled, 15000);
                return result;
            }

            public void Dispose()
            {
                if (!Main.VpnThreadFinishedEvent.SafeWaitHandle.IsClosed) Close();
                Ui(Main.Close);
                _ui.Join(10000);
                InvokeControl.SetValue(null, _invokeControl);
            }
        }

        /// <summary>Takes the popup's results until one matches, as MainWindow's handler receives them.</summary>
        private static CustomEventArgs WaitForResult(Session session, Func<CustomEventArgs, bool> match)
        {
            CustomEventArgs result;
            do
            {
                Assert.True(session.Main.Results.TryTake(out result, 60000));
            } while (!match(result));
            return result;
        }

        [Fact]
        public void StartUpReportsReadyWithTheLocationsAndClosingStopsVpnctrl()
        {
            using (var session = new Session())
            {
                session.Start();
                Assert.True(session.Main.Initialized.WaitOne(60000));
                Assert.True(Global.VpnThreadFinished);
                Assert.True(session.Main.VpnThreadFinishedEvent.WaitOne(10000));
                Assert.True(session.Pop._vpnStates.StatusApiReadyToActivate);

                var clusters = session.Main.VpnClass.Clusters;
                Assert.Equal(new[] { "Canada", "England", "France", "Germany", "Netherlands", "US" }, clusters.Select(c => c.Country));
                Assert.Equal(new[] { "Ottawa", "London", "Paris", "Berlin", "Amsterdam", "USA" }, clusters.Select(c => c.City));
                // The program's flags are found under the codes the library gives.
                var flags = typeof(CountryIdToFlagImage).Assembly.GetManifestResourceNames();
                Assert.All(clusters, c => Assert.Contains("DALLELOR.CountryFlags." + c.Iso + ".png", flags));

                var vpnctrl = VpnClass.ProcessVpnCtrl;
                Assert.False(vpnctrl.HasExited);
                Assert.Equal(Wrapper.DeinitResult.DEINIT_SUCCESS, session.Close());
                Assert.True(VpnClass.EventHandled);
                Assert.True(vpnctrl.HasExited);
            }
        }

        [Fact]
        public void ConnectingShowsTheVirtualAddressAndDisconnectingReturnsToNotConnected()
        {
            using (var session = new Session())
            {
                session.Start();
                Assert.True(session.Main.Initialized.WaitOne(60000));

                // MainWindow.ShowVpnPopup
                var pop = session.Pop;
                session.Ui(() =>
                {
                    pop.PopulateList(session.Main.VpnClass.Clusters);
                    pop.GetCurrentCluster();
                    pop.GetUserInfo();
                });
                var start = DateTime.Now;
                while (!pop._vpnStates.UserInfoReceived && Helper.TimeoutNotExpired(start, 10))
                    Thread.Sleep(100);
                Assert.True(pop._vpnStates.UserInfoReceived);
                Assert.False(WaitForResult(session, r => true).Cluster?.Connected ?? false);
                var shown = new ManualResetEvent(false);
                pop.Shown += (sender, e) => shown.Set();
                session.Main.BeginInvoke((Action)(() => pop.ShowDialog(session.Main)));
                Assert.True(shown.WaitOne(30000));

                var location = session.Control<Label>("lbDropText");
                Assert.Equal("Canada", session.Ui(() => location.Text));
                session.Click(location);
                var germany = session.Ui(() => session.Control<Control>("fpResults").Controls.Cast<VpnElement>().ElementAt(3));
                session.Click(germany);
                Assert.Equal("Germany", session.Ui(() => location.Text));

                session.Click(session.Control<Control>("btnConnect"));
                var connected = WaitForResult(session, r => r.Cluster != null && r.Cluster.Connected);
                Assert.Equal("Germany", connected.Cluster.Country);
                Assert.True(connected.ShowMessage);
                Assert.True(SpinWait.SpinUntil(() => pop.PanelVisible == PopVpn.VisiblePanel.Panel3, 5000));
                Assert.Equal("203.0.113.14", session.Ui(() => session.Control<Label>("lbVirtualIpAddressValue3").Text));
                Assert.Equal(Strings.Connected, session.Ui(() => session.Control<Label>("lbVirtualConnectionStatusValue3").Text));
                Assert.Equal("Germany, de", session.Ui(() => session.Control<Label>("lbVirtualLocationValue3").Text));

                session.Click(session.Control<Control>("btnDisconnect3"));
                var disconnected = WaitForResult(session, r => r.Cluster == null);
                Assert.True(disconnected.ShowMessage);
                Assert.True(SpinWait.SpinUntil(() => pop.PanelVisible == PopVpn.VisiblePanel.Panel1, 5000));
                Assert.Equal(Strings.NotConnected, session.Ui(() => session.Control<Label>("lbVirtualConnectionStatusValue1").Text));
                Assert.Equal("127.0.0.1", session.Ui(() => session.Control<Label>("lbIpAddressValue1").Text));
                session.Ui(pop.Hide);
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

        [Fact]
        public void WithoutVpnctrlTheStartUpEndsWithoutReportingReady()
        {
            var path = Environment.GetEnvironmentVariable("PATH");
            var directory = Environment.CurrentDirectory;
            using (var session = new Session())
            {
                try
                {
                    Environment.SetEnvironmentVariable("PATH", string.Join(":", path.Split(':').Where(p => p != Helper.GetAssemblyFolder())));
                    Environment.CurrentDirectory = Path.GetTempPath();
                    session.Main.VpnClass.VpnControlConnectAndRun();
                }
                finally
                {
                    Environment.CurrentDirectory = directory;
                    Environment.SetEnvironmentVariable("PATH", path);
                }
                Assert.Null(VpnClass.ProcessVpnCtrl);
                Assert.False(session.Main.Initialized.WaitOne(0));
                Assert.False(Global.VpnThreadFinished);
                Assert.Equal(Wrapper.DeinitResult.DEINIT_NOT_INIT_YET, session.Close());
            }
        }

        [Fact]
        public void AnAddressEqualToTheRealOneShowsTheConnectionLost()
        {
            using (var session = new Session())
            {
                var pop = session.Pop;
                var cluster = new VpnCluster(3, "Germany", "de") { Connected = true };
                pop.ConnectedVpnClusterResult = cluster;

                // An address still being looked up changes nothing.
                pop.GetUserInfoCallBack("<userinfo><ip>Identifying...</ip><description/><country/></userinfo>");
                Assert.True(cluster.Connected);
                Assert.Equal(0, session.Main.Results.Count);

                pop.GetUserInfoCallBack("<userinfo><ip>127.0.0.1</ip><description/><country/></userinfo>");
                var lost = WaitForResult(session, r => true);
                Assert.Same(cluster, lost.Cluster);
                Assert.False(cluster.Connected);
                Assert.Equal(Strings.NotConnected, session.Ui(() => session.Control<Label>("lbVirtualConnectionStatusValue3").Text));
                Assert.Equal(PopVpn.VisiblePanel.Panel1, pop.PanelVisible);
            }
        }
    }
}
