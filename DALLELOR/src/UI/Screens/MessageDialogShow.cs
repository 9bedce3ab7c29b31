using System.Windows.Forms;

namespace DALLELOR.UI.Screens
{
    /// <summary>
    /// The three-way box of the webcam path: Yes returns Retry (try again), No returns Cancel and
    /// Restart returns Yes.
    /// </summary>
    public class MessageDialogShow : MessageDialog
    {
        private bool _retry;

        public MessageDialogShow(Form owner, string text, string caption, bool yesNo, int autoCloseSeconds)
            : base(owner, text, caption, yesNo, autoCloseSeconds)
        {
            var restart = AddButton("Restart", (s, e) => DialogResult = DialogResult.Yes);
            var gap = (ClientSize.Width - 3 * btnOk.Width) / 4;
            btnOk.Left = gap;
            restart.Left = 2 * gap + btnOk.Width;
            if (btnNo != null)
                btnNo.Left = 3 * gap + 2 * btnOk.Width;
            _retry = yesNo;
        }

        protected override void btnOk_Click(object sender, System.EventArgs e)
        {
            DialogResult = _retry ? DialogResult.Retry : DialogResult.OK;
        }
    }
}
