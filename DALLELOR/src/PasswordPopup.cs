using System;
using DALLELOR.Translation;
using DALLELOR.UI;
using DALLELOR.UI.ListView;
using DALLELOR.UI.Screens;
using Util.Browser;

namespace DALLELOR
{
    /// <summary>
    /// The toast shown when the password monitor sees a login newly saved in a browser: the
    /// recent-logins toast showing that one login, its site on the popup's orange. "View all" opens
    /// the login in the logins screen; the box turns these toasts off. One popup is made per login
    /// and closes when it hides.
    /// </summary>
    public class PasswordPopup : RecentLoginsPopup
    {
        private Login _login;

        public PasswordPopup(MainWindow main) : base(main)
        {
        }

        public void SetVisibleFromBaseForm(Login login)
        {
            _login = login;
            SetVisibleFromBaseForm();
        }

        protected override void UpdateGui()
        {
            list.BeginUpdate();
            list.Items.Clear();

            if (AddItemToList(_login))
            {
                ((GLItem)list.Items[0]).SubItems[0].BackColor = Skin.Popup.PasswordPopupDomainBackColor;
            }

            list.EndUpdate();
            list.Invalidate();
        }

        protected override void SetText()
        {
            base.SetText();
            lbHeadLine.Text = Strings.lb_UserPass;

            chkDontShowPopup.CheckedChanged -= chkDontShowPopup_CheckedChanged;
            chkDontShowPopup.Checked = !LocalSettings.ShowPasswordPopup;
            chkDontShowPopup.CheckedChanged += chkDontShowPopup_CheckedChanged;
        }

        protected override void btnViewAll_Click(object sender, EventArgs e)
        {
            SetVisible(false);
            Main?.ViewUserPasswordScreen(_login);
        }

        protected override void chkDontShowPopup_CheckedChanged(object sender, EventArgs e)
        {
            LocalSettings.ShowPasswordPopup = !chkDontShowPopup.Checked;
            Main?.scrSettings?.UpdateGeneral();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            if (!Visible && _login != null)
            {
                BeginInvoke(new Action(Close));
            }
        }
    }
}
