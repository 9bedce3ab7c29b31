using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DALLELOR.UI.Screens;
using Setup;
using Xunit;

namespace DALLELOR.Tests
{
    /// <summary>Starts stubs/server (bin/StubServer.exe) on the port of the tests' App.config.</summary>
    public class StubServerFixture : IDisposable
    {
        public const int Port = 18081;
        private readonly Process _server;

        public StubServerFixture()
        {
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StubServer.exe");
            _server = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + Port)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            });
            _server.StandardOutput.ReadLine();
            Thread.Sleep(200);
        }

        public static string Url(string path) => $"http://127.0.0.1:{Port}/{path}";

        private MainWindow _main;
        public readonly System.Collections.Concurrent.ConcurrentBag<Exception> UiErrors = new System.Collections.Concurrent.ConcurrentBag<Exception>();
        private Thread _ui;

        /// <summary>
        /// The program's main window as Program.Main builds and runs it, on a UI thread of its own,
        /// made at the first use and shown until the collection ends.
        /// </summary>
        public MainWindow Main
        {
            get
            {
                if (_main != null) return _main;
                var path = Environment.GetEnvironmentVariable("PATH") ?? "";
                if (!path.Split(':').Contains(Helper.GetAssemblyFolder()))
                    Environment.SetEnvironmentVariable("PATH", Helper.GetAssemblyFolder() + ":" + path);
                // As Program.Main, an error on the UI thread is caught: here it is kept for the tests.
                Application.ThreadException += (s, e) => UiErrors.Add(e.Exception);
                // As Program.Main, the VPN account is asked for before the window starts the VPN.
                Program.VpnRemoteConfigThread();
                var ready = new ManualResetEvent(false);
                Exception failure = null;
                _ui = new Thread(() =>
                {
                    try
                    {
                        _main = new MainWindow(new string[0]);
                        _main.Shown += (s, e) => ready.Set();
                        Application.Run(_main);
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                        ready.Set();
                    }
                });
                _ui.SetApartmentState(ApartmentState.STA);
                _ui.IsBackground = true;
                _ui.Start();
                ready.WaitOne(120000);
                if (failure != null) throw failure;
                var start = DateTime.Now;
                while (!_main.IsLoaded && (DateTime.Now - start).TotalSeconds < 60) Thread.Sleep(50);
                return _main;
            }
        }

        /// <summary>
        /// Mono hands every WinForms completion (BackgroundWorker's) to the thread that made the
        /// process's first control: in a test run another test's, so the window's thread takes them
        /// while a test needs them (true), as the program's one UI thread does, and gives them back
        /// after (false).
        /// </summary>
        public void TakeCompletions(bool take)
        {
            if (take) _completionsBefore = InvokeControl.GetValue(null);
            InvokeControl.SetValue(null, take ? Main : _completionsBefore);
        }

        private static readonly FieldInfo InvokeControl = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic);
        private object _completionsBefore;

        /// <summary>Polls the condition until it holds (true) or the seconds have passed (false).</summary>
        public static bool Until(Func<bool> condition, int seconds)
        {
            var start = DateTime.Now;
            while (!condition())
            {
                if (!Helper.TimeoutNotExpired(start, seconds)) return false;
                Thread.Sleep(50);
            }
            return true;
        }

        /// <summary>Runs the action on the main window's thread.</summary>
        public void OnMain(Action action)
        {
            Main.Invoke(action);
        }

        public T OnMain<T>(Func<T> func)
        {
            return (T)Main.Invoke(func);
        }

        public void Dispose()
        {
            if (_main != null)
            {
                try
                {
                    _main.Invoke(new Action(_main.CloseUnconditionally));
                    _ui.Join(70000);
                }
                catch (Exception) { }
            }
            try
            {
                _server.StandardInput.Close();
                if (!_server.WaitForExit(3000)) _server.Kill();
            }
            catch (Exception) { }
        }
    }

    [CollectionDefinition("StubServer")]
    public class StubServerCollection : ICollectionFixture<StubServerFixture> { }
}
