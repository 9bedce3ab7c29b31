/*
 * Shows a borderless popup with a title, a message and a close button, styled with skin colors
 * after the designer defaults. Once shown, it fades in; if auto-close was requested, a one-second
 * timer then counts down the label and sets DialogResult to Cancel at zero, which ends the dialog
 * when it is shown modally.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DALLELOR.Properties;
using DALLELOR.Translation;

namespace DALLELOR.UI.Popups
{
    public partial class MessageDialogOk : Form
    {
        private int _tick;
        private readonly int _closeInSeconds;
        private readonly bool _autoClose;

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams baseParams = base.CreateParams;
                // Child controls are painted composited, which reduces flicker while the fade-in
                // repaints the form.
                baseParams.ExStyle |= (int)0x02000000L;       // WS_EX_COMPOSITED       
                return baseParams;
            }
        } 

        public MessageDialogOk(string message,  string title, int closeInSeconds, bool autoClose = false)
        {

            InitializeComponent();
            Icon = Resources.icon;
            lMessage.Text = message;
            lTitle.Text = title;
            btnOk.Text = Strings.CrashReporter_InitializeComponent_Close;

            _autoClose = autoClose;
            // The countdown starts at the full value, so 3 seconds shows "3 s" before the first
            // tick.
            _tick = closeInSeconds;
            _closeInSeconds = closeInSeconds;
            lClosingIn.Text = string.Format("{0} {1} s", Strings.Warning_CloseIn, _tick);
            SetSkin();
        }

        private void SetSkin()
        {
            lTitle.ForeColor = Skin.PopAboutTextColor;
            lMessage.ForeColor = Skin.GlobalTextColor;
            lClosingIn.ForeColor = Skin.GlobalTextColor;
           
            btnOk.TextColor = Skin.Button.ScanTextColor;

            btnClose.BackColor = Skin.BtnCloseColor;
            btnClose.FlatAppearance.MouseOverBackColor = Skin.FlatAppearanceMouseOverBackColor;
        }

        protected virtual void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void OnTick(object sender, EventArgs e)
        {
            _tick -= 1;
            lClosingIn.Text = string.Format("{0} {1} s", Strings.Warning_CloseIn, _tick);
            // With 3 seconds, the ticks show 2, 1 and then 0, and only the tick that reaches 0
            // continues past this check.
            if (_tick != 0)return;

            timer.Stop();
            // The starting count is restored after the timer stops.
            _tick = _closeInSeconds;
            DialogResult = DialogResult.Cancel;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            TopMost = true;
            BringToFront();
            // The designer starts Opacity at 0, so this runs about 20 steps of 30 ms on the UI
            // thread. Refresh forces each step to paint while messages are not being processed.
            while (Opacity != 1)
            {
                Opacity += 0.05;
                Refresh();
                Thread.Sleep(30);
            }

            // The countdown starts only after the fade-in has finished.
            if (_autoClose)
            {
                lClosingIn.Visible = true;
                timer.Start();
            }
        }

        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            Util.Window.Move(Handle, e.X, e.Y);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();

        }
    }
}
