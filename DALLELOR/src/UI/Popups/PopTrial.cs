/*
 * Shows a borderless trial-version popup with a headline, a description, five check-marked benefit
 * bullets and three buttons. The constructor builds the designer controls. When an owner is given,
 * it then centres the popup over that owner, fills the texts from the caller's arguments and the
 * translation strings, sets the first bullet from the chosen offer, sets a smaller bullet font for
 * some cultures and applies skin colours. Each button sets its own DialogResult and closes the
 * form, so the caller tells the choices apart by the result of showing it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DALLELOR.UI.Screens;
using Skin = DALLELOR.UI.Skin;

namespace DALLELOR.UI.Popups
{
    public partial class PopTrial : Form
    {
        /// <summary>
        /// Only the first bullet, lbDesc1, depends on this value; the other four bullets always get
        /// the same texts.
        /// </summary>
        public enum TrialOffer
        {
            UserPass,
            Profile,
            BrowserHistory,
            ImHistory,
            Tracking,
            LocalTraceFiles
        }

        public PopTrial(MainWindow owner, string btnText, string descriptionText, TrialOffer trialOffer)
        {
            InitializeComponent();

            // A null owner skips every later step, so the form keeps the designer's default texts,
            // fonts and colours.
            if (owner == null)
                return;

            StartPosition = FormStartPosition.CenterParent;
            Util.Window.CenterParentLoc(owner, this);

            SetText(btnText, descriptionText, trialOffer);

            // For "de" and "fr", all five bullet labels become 9-point Trebuchet MS instead of the
            // designer's 10 point; any other culture string leaves them unchanged.
            switch (Setup.Helper.MyCultureInfo())
            {
                case "de":
                    lbDesc1.Font = lbDesc2.Font = lbDesc3.Font = lbDesc4.Font = lbDesc5.Font = new Font("Trebuchet MS", 9);
                    break;
                case "fr":
                    lbDesc1.Font = lbDesc2.Font = lbDesc3.Font = lbDesc4.Font = lbDesc5.Font = new Font("Trebuchet MS", 9);
                    break;
            }

            SetSkin();
        }

        private void SetText(string btnText, string descriptionText, TrialOffer trialOffer)
        {
            lbDescription.Text = descriptionText;
            btnAction.Text = btnText;
            // The caller's arguments fill the description and action button, while the headline,
            // upgrade line and upgrade button always come from the translation strings.
            lbHeadLine.Text = Translation.Strings.PopTrial_SetText_YOUAREUSINGATRIALVERSION;
            lUpgradeWillAllow.Text = Translation.Strings.PopTrial_SetText_Upgrading_your_licence_releases_all_premium_features_and_future_updates;
            btnUpgradeNow.Text = Translation.Strings.Btn_Upgrade_Now;
            SetOffer(trialOffer);
            lbDesc2.Text = Translation.Strings.TxtMaintainDigitalExposureAtAllTimes;
            lbDesc3.Text = Translation.Strings.TxtAutomaticallyClean;
            lbDesc4.Text = Translation.Strings.TxtReceiveFreeUpdates;
            lbDesc5.Text = Translation.Strings.TxtDisguiseOnlineActivity;
        }

        private void SetOffer(TrialOffer trialOffer)
        {
            switch (trialOffer)
            {
                case TrialOffer.UserPass:
                    lbDesc1.Text = Translation.Strings.PopTrial_PopTrial_ProtectYourLoginCredentialsAtAllTimes;
                    break;
                case TrialOffer.BrowserHistory:
                    lbDesc1.Text = Translation.Strings.PopTrial_SetOffer_AutomaticallyDeleteAllBrowsingActivity;
                    break;
                case TrialOffer.ImHistory:
                    lbDesc1.Text = Translation.Strings.PopTrial_SetOffer_ChatRecords;
                    break;
                case TrialOffer.LocalTraceFiles:
                    lbDesc1.Text = Translation.Strings.PopTrial_SetOffer_DeleteYourOldAndNewActivitySoItCannotBeTraced;
                    // This case alone moves the bullet column, adding 20 to its current X, so the
                    // designer's 98 becomes 118.
                    transparentFlowPanel5.Location = new Point(transparentFlowPanel5.Location.X + 20, transparentFlowPanel5.Location.Y);
                    break;
                case TrialOffer.Profile:
                    lbDesc1.Text = Translation.Strings.PopTrial_SetOffer_DeleteAllFoundProfilesAllTheTime;
                    break;
                case TrialOffer.Tracking:
                    lbDesc1.Text = Translation.Strings.PopTrial_SetOffer_DeleteAllTrackingCookiesEveryDay;
                    break;
            }
        }

        private void SetSkin()
        {
            lbHeadLine.ForeColor = Skin.GlobalTextColor;
            btnClose.BackColor = Skin.BtnCloseColor;
            btnClose.FlatAppearance.MouseOverBackColor = Skin.FlatAppearanceMouseOverBackColor;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Close button result, distinct from OK and Ignore below.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnAction_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnUpgradeNow_Click(object sender, EventArgs e)
        {
            // The upgrade button returns Ignore rather than OK, so callers must check for it apart
            // from the action button's OK.
            DialogResult = DialogResult.Ignore;
            Close();
        }
    }
}
