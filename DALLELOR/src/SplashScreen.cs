using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DALLELOR.Properties;
using DALLELOR.UI;
using Setup;

namespace DALLELOR
{
    /// <summary>
    /// The start-up window: shown on a thread of its own (ShowSplashScreen is that thread's start)
    /// with its own message loop while the main window is built, closed from the main window.
    /// </summary>
    public static class SplashScreen
    {
        private static Form _form;
        private static readonly ManualResetEvent Shown = new ManualResetEvent(false);

        public static bool IsActive => _form != null;

        public static void ShowSplashScreen()
        {
            // Mono's WinForms is not safe with a second UI thread: fontconfig aborts when both
            // threads draw text at once, and every BackgroundWorker completion goes to the thread
            // that made the first control. There the window starts without the splash.
            if (Type.GetType("Mono.Runtime") != null) return;
            var form = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                StartPosition = FormStartPosition.CenterScreen,
                ShowInTaskbar = false,
                TopMost = true,
                Size = new Size(400, 200),
                BackColor = Skin.LineColor
            };
            form.Controls.Add(new PictureBox { Image = Resources.logo_reg, SizeMode = PictureBoxSizeMode.Zoom, Bounds = new Rectangle(100, 40, 200, 80) });
            form.Controls.Add(new Label { Text = LabelSetup.LabelName, ForeColor = Skin.GlobalTextColor, TextAlign = ContentAlignment.MiddleCenter, Bounds = new Rectangle(0, 130, 400, 30) });
            form.Shown += (s, e) => Shown.Set();
            _form = form;
            Application.Run(form);
            _form = null;
        }

        /// <summary>Closes the window on its own thread; nothing happens when none is shown.</summary>
        public static void CloseSplashScreen()
        {
            var form = _form;
            if (form == null) return;
            Shown.WaitOne(5000);
            try
            {
                form.BeginInvoke(new Action(form.Close));
            }
            catch (InvalidOperationException)
            {
            }
            _form = null;
        }
    }
}
