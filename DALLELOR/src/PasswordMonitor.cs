using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using DALLELOR.UI.Screens;
using Microsoft.Win32;
using Perpetuum;
using Util;
using Util.Browser;

namespace DALLELOR
{
    /// <summary>
    /// Watches the browsers' login stores and calls back, from a pool thread, with each login
    /// saved while it runs. Chrome and Edge keep logins in "Login Data" and Firefox in logins.json:
    /// a file watcher per store, added by the process watcher once that browser runs. Internet
    /// Explorer keeps them in the registry: the registry monitor looks at its key. The logins are
    /// read by the login scanners of a private engine, so the screens' scan results stay as they
    /// are; a login is new when no login seen before Equals it.
    /// </summary>
    public class PasswordMonitor : IDisposable
    {
        private const int Interval = 5000;
        private const string IeStorageKey = @"Software\Microsoft\Internet Explorer\IntelliForms\Storage2";

        private static readonly string LocalAppData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        private static readonly string AppData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

        /// <summary>
        /// Process name, store folder and store file of the browsers that keep logins in a file.
        /// </summary>
        private static readonly Dictionary<Browsers, string[]> Stores = new Dictionary<Browsers, string[]>
        {
            { Browsers.Chrome, new[] { "chrome", Path.Combine(LocalAppData, "Google", "Chrome", "User Data"), "Login Data" } },
            { Browsers.Edgium, new[] { "msedge", Path.Combine(LocalAppData, "Microsoft", "Edge", "User Data"), "Login Data" } },
            { Browsers.Firefox, new[] { "firefox", Path.Combine(AppData, "Mozilla", "Firefox", "Profiles"), "logins.json" } }
        };

        private readonly MainWindow _owner;
        private readonly Action<Login> _onNewLogin;
        private readonly object _sync = new object();
        private readonly PrivacyEngine _engine = new PrivacyEngine();
        private readonly List<Login> _seen = new List<Login>();
        private readonly Dictionary<Browsers, FileSystemWatcher> _storeWatchers = new Dictionary<Browsers, FileSystemWatcher>();
        private string _ieValues = string.Empty;
        private Timer _regMonitor;
        private Timer _processWatcher;
        private bool _running;

        public PasswordMonitor(MainWindow owner, Action<Login> onNewLogin)
        {
            _owner = owner;
            _onNewLogin = onNewLogin;
        }

        /// <summary>
        /// What the stores hold now counts as seen; the watching starts after that.
        /// </summary>
        public void Start()
        {
            lock (_sync)
            {
                if (_running) return;
                _running = true;
            }

            ThreadPool.QueueUserWorkItem(_ =>
            {
                lock (_sync)
                {
                    if (!_running) return;
                    TakeBaseline();
                    _regMonitor = new Timer(OnRegistryTick, null, Interval, Interval);
                    _processWatcher = new Timer(OnProcessTick, null, 0, Interval);
                }
            });
        }

        public void Stop()
        {
            lock (_sync)
            {
                _running = false;
                StopRegMonitor();
                DisposeProcessWatcher();
                foreach (var watcher in _storeWatchers.Values)
                {
                    watcher.Dispose();
                }
                _storeWatchers.Clear();
            }
        }

        public void StopRegMonitor()
        {
            _regMonitor?.Dispose();
            _regMonitor = null;
        }

        public void DisposeProcessWatcher()
        {
            _processWatcher?.Dispose();
            _processWatcher = null;
        }

        /// <summary>
        /// After a clean removed logins: what the stores hold now is all that counts as seen, so a
        /// removed login saved again is reported again.
        /// </summary>
        public void Reset()
        {
            ThreadPool.QueueUserWorkItem(_ =>
            {
                lock (_sync)
                {
                    if (_running) TakeBaseline();
                }
            });
        }

        public void Dispose()
        {
            Stop();
        }

        private void TakeBaseline()
        {
            _seen.Clear();
            foreach (var browser in new[] { Browsers.Chrome, Browsers.Firefox, Browsers.Ie, Browsers.Edgium })
            {
                _seen.AddRange(Scan(browser));
            }
            _ieValues = ReadIeValues();
        }

        private List<Login> Scan(Browsers browser)
        {
            var scanner = browser == Browsers.Chrome ? _engine.ChromeUserPassScanner
                : browser == Browsers.Firefox ? _engine.FirefoxUserPassScanner
                : browser == Browsers.Ie ? (BrowserLoginScanner)_engine.IeUserPassScanner
                : _engine.EdgiumUserPassScanner;

            try
            {
                _engine.SetScannersChecked(_engine.AllScanners, false);
                scanner.Checked = true;
                _engine.ResetCheckedScanners(_engine.UserPassScanners);
                _engine.Scan(new[] { _engine.UserPassScanners }, new CancellationTokenSource());
                return scanner.Logins.Cast<Login>().ToList();
            }
            catch (Exception ex)
            {
                Logger.Write("PasswordMonitor.Scan " + browser, ex.Message);
                return new List<Login>();
            }
        }

        private void Check(Browsers browser)
        {
            var fresh = new List<Login>();
            lock (_sync)
            {
                if (!_running || _owner.IsDisposed) return;

                foreach (var login in Scan(browser))
                {
                    if (!_seen.Any(seen => seen.Equals(login)))
                    {
                        _seen.Add(login);
                        fresh.Add(login);
                    }
                }
            }

            fresh.ForEach(_onNewLogin);
        }

        private static string ReadIeValues()
        {
            using (var key = Registry.CurrentUser.OpenSubKey(IeStorageKey))
            {
                return key == null ? string.Empty : string.Join("|", key.GetValueNames());
            }
        }

        private void OnRegistryTick(object state)
        {
            var values = ReadIeValues();
            if (values != _ieValues)
            {
                _ieValues = values;
                Check(Browsers.Ie);
            }
        }

        /// <summary>
        /// A browser's store may not exist before the browser first runs, so its watcher is added
        /// once the browser is seen running.
        /// </summary>
        private void OnProcessTick(object state)
        {
            foreach (var store in Stores)
            {
                lock (_sync)
                {
                    if (!_running || _storeWatchers.ContainsKey(store.Key) || !Directory.Exists(store.Value[1]))
                    {
                        continue;
                    }
                }

                if (Process.GetProcessesByName(store.Value[0]).Length == 0)
                {
                    continue;
                }

                var browser = store.Key;
                var watcher = new FileSystemWatcher(store.Value[1], store.Value[2])
                {
                    IncludeSubdirectories = true,
                    NotifyFilter = NotifyFilters.FileName | NotifyFilters.LastWrite | NotifyFilters.Size
                };
                watcher.Changed += (sender, e) => Check(browser);
                watcher.Created += (sender, e) => Check(browser);
                watcher.Renamed += (sender, e) => Check(browser);

                lock (_sync)
                {
                    if (!_running)
                    {
                        watcher.Dispose();
                        return;
                    }

                    _storeWatchers[browser] = watcher;
                    watcher.EnableRaisingEvents = true;
                }
            }
        }
    }
}
