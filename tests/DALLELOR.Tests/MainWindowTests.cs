using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DALLELOR.UI.Popups;
using DALLELOR.UI.Screens;
using Setup;
using Xunit;

namespace DALLELOR.Tests
{
    /// <summary>The main window as Program.Main builds and runs it.</summary>
    [Collection("StubServer")]
    public class MainWindowTests
    {
        private readonly StubServerFixture _app;

        public MainWindowTests(StubServerFixture app)
        {
            _app = app;
        }

        private static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        private int VisibleScreen()
        {
            return _app.OnMain(() => _app.Main.Screens.FindIndex(s => s.Visible));
        }

        [Fact]
        public void TheWindowOpensOnStatusAndEachHeaderButtonShowsItsScreen()
        {
            var main = _app.Main;
            Assert.True(main.IsLoaded);
            Assert.Equal((int)ScreenControls.Status, VisibleScreen());
            foreach (var screen in new[] { ScreenControls.UserPass, ScreenControls.Profile, ScreenControls.BrowserHist, ScreenControls.LocalDocuments, ScreenControls.Status })
            {
                _app.OnMain(() => Click(main.HeaderButtons[(int)screen]));
                Assert.Equal((int)screen, VisibleScreen());
                Assert.True(_app.OnMain(() => main.HeaderButtons[(int)screen].IsPressed));
            }
            // The breach search button is the last header button; its screen follows the header slots.
            _app.OnMain(() => Click(main.HeaderButtons.Last()));
            Assert.Equal((int)ScreenControls.PwnedSearch, VisibleScreen());
            _app.OnMain(() => main.ShowScreen(ScreenControls.Settings));
            Assert.Equal((int)ScreenControls.Settings, VisibleScreen());
            _app.OnMain(() => main.ShowScreen(ScreenControls.Status));
            Assert.Empty(_app.UiErrors);
        }

        private T Private<T>(string name)
        {
            const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
            var field = typeof(MainWindow).GetField(name, flags);
            return _app.OnMain(() => (T)(field != null ? field.GetValue(_app.Main) : typeof(MainWindow).GetProperty(name, flags).GetValue(_app.Main)));
        }

        private bool WaitFor(Func<bool> condition, int seconds = 30)
        {
            var start = DateTime.Now;
            while (!_app.OnMain(condition))
            {
                if ((DateTime.Now - start).TotalSeconds > seconds) return false;
                System.Threading.Thread.Sleep(50);
            }
            return true;
        }

        /// <summary>Waits for the modal dialog of type T on the main window's thread and closes it with the result.</summary>
        private void CloseDialog<T>(DialogResult result) where T : Form
        {
            Assert.True(WaitFor(() => Application.OpenForms.OfType<T>().Any(f => f.Visible && f.Modal)));
            _app.OnMain(() => Application.OpenForms.OfType<T>().First(f => f.Visible && f.Modal).DialogResult = result);
            Assert.True(WaitFor(() => !Application.OpenForms.OfType<T>().Any(f => f.Visible)));
        }

        private bool InTray()
        {
            return !_app.Main.Visible && _app.Main.trayIcon.Visible && Private<bool>("IsMinimizedToTray");
        }

        private bool Restored()
        {
            return _app.Main.Visible && !_app.Main.trayIcon.Visible && !Private<bool>("IsMinimizedToTray");
        }

        private void ToTray()
        {
            _app.OnMain(() => _app.Main.SetWindowMinimized(true));
            Assert.True(WaitFor(InTray));
        }

        [Fact]
        public void MinimiseToTrayAndOpenFromTheTrayMenu()
        {
            ToTray();
            _app.OnMain(() => Private<ToolStripMenuItem>("cmiOpen").PerformClick());
            Assert.True(WaitFor(Restored));
            Assert.Empty(_app.UiErrors);
        }

        [Fact]
        public void SettingsButtonAndHelpMenuOpenTheirScreenAndPopups()
        {
            var main = _app.Main;
            _app.OnMain(() => Click(Private<Button>("btnSettings")));
            Assert.Equal((int)ScreenControls.Settings, VisibleScreen());
            var help = Private<ContextMenuStrip>("contextMenuHelp");
            _app.OnMain(() => Click(Private<Button>("btnInfo")));
            Assert.True(_app.OnMain(() => help.Visible));
            // About and licence information open their popups over the dimmed window.
            main.BeginInvoke((Action)(() => Private<ToolStripMenuItem>("toolStripMenuAbout").PerformClick()));
            CloseDialog<PopAboutStandard>(DialogResult.OK);
            main.BeginInvoke((Action)(() => Private<ToolStripMenuItem>("toolStripMenuItemLiceseInformation").PerformClick()));
            CloseDialog<PopAbout>(DialogResult.OK);
            _app.OnMain(() => help.Close());
            _app.OnMain(() => main.ShowScreen(ScreenControls.Status));
            Assert.Empty(_app.UiErrors);
        }
    }
}
