using System;
using System.Windows.Forms;
using DALLELOR.Translation;
using DALLELOR.UI.Popups;

namespace DALLELOR.UI.Screens
{
    /// <summary>
    /// The program's message box: MessageDialogOk owned by a window, with Yes and No buttons when
    /// yesNo is set. ShowDialog returns Yes or No as clicked (OK for the single button), Cancel
    /// when it closes by itself after autoCloseSeconds or by its close button.
    /// </summary>
    public class MessageDialog : MessageDialogOk
    {
        private readonly bool _yesNo;
        protected readonly ImageButton btnNo;

        /// <param name="showUpdateIcon">No caller sets it; the dialog has no update icon to show.</param>
        /// <param name="showCloseButton">Shows the close button in the top right corner.</param>
        public MessageDialog(Form owner, string text, string caption = "", bool yesNo = false, int autoCloseSeconds = 0,
            bool showUpdateIcon = false, bool showCloseButton = false)
            : base(text, caption, autoCloseSeconds, autoCloseSeconds > 0)
        {
            _yesNo = yesNo;
            Owner = owner;
            if (owner != null)
                StartPosition = FormStartPosition.CenterParent;
            btnClose.Visible = showCloseButton;
            if (!yesNo)
            {
                btnOk.Text = Strings.Warning_OKButton;
                return;
            }

            btnOk.Text = Strings.Warning_YesButton;
            btnNo = AddButton(Strings.Warning_NoButton, (s, e) => DialogResult = DialogResult.No);
            btnOk.Left = (ClientSize.Width - 2 * btnOk.Width) / 3;
            btnNo.Left = ClientSize.Width - btnOk.Left - btnNo.Width;
        }

        /// <summary>A button like btnOk, on its row, that runs onClick.</summary>
        protected ImageButton AddButton(string text, EventHandler onClick)
        {
            var button = new ImageButton
            {
                BackColor = btnOk.BackColor,
                Image = btnOk.ImageNormal,
                ImageNormal = btnOk.ImageNormal,
                ImagePressed = btnOk.ImagePressed,
                ImageTracking = btnOk.ImageTracking,
                Location = btnOk.Location,
                Size = btnOk.Size,
                SizeMode = btnOk.SizeMode,
                TabStop = false,
                Text = text,
                TextAlignment = btnOk.TextAlignment,
                TextColor = btnOk.TextColor,
                TextFont = btnOk.TextFont,
                TextHoverColor = btnOk.TextHoverColor
            };
            button.Click += onClick;
            Controls.Add(button);
            return button;
        }

        protected override void btnOk_Click(object sender, EventArgs e)
        {
            DialogResult = _yesNo ? DialogResult.Yes : DialogResult.OK;
        }
    }
}
