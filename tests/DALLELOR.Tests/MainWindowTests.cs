using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DALLELOR.UI.Screens;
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
    }
}
