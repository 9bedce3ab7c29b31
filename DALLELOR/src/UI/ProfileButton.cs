/*
 * Shows one browser profile as a tile: a large image button, the profile name under it, and four
 * small buttons that are enabled only when the profile has phones, emails, addresses or credit
 * cards. Clicks on the large button, the name label and the small buttons all go through OnClick,
 * which raises ItemClicked unless GuideEventHandled is set. A real tile keeps its profile in Tag,
 * where SetIcons reads it. The dummy constructor stores a string there instead and shows an empty
 * image. Blink swaps the card icon each time an outside timer calls it, and hovering the card
 * button pauses that timer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DALLELOR.Properties;
using DALLELOR.UI;
using Util;
using Util.Browser;

namespace DALLELOR.UI
{
    /// <summary>
    /// Profile details for one profile
    /// </summary>
    public partial class ProfileButton : UserControl
    {
        /// <summary>
        /// Which of the two card images Blink showed last. It flips on every call that gets past
        /// the enabled check.
        /// </summary>
        private bool _blink;
        /// <summary>
        /// The timer passed to Blink, kept so that hovering the card button can stop and restart
        /// it. It stays null until Blink receives a non-null timer.
        /// </summary>
        private Timer _timer;
        private bool _guideEventHandled;

        public event EventHandler ItemClicked;

        /// <summary>
        /// Creates new profile block in flow layout
        /// </summary>
        public ProfileButton(BrowserProfile profile)
        {
            InitializeComponent();
            AutoScaleMode = AutoScaleMode.Dpi;

            // SetIcons reads the profile back from Tag, so Tag must be set before SetIcons runs.
            Tag = profile;
            SetIcons();
            btnPhone.Click += OnClick;
            btnCard.Click += OnClick;
            btnEmail.Click += OnClick;
            btnAddress.Click += OnClick;

            lbDetails.ForeColor = Skin.CustomFields.TextColor;
            lbLineTop.BackColor = lbLineBottom.BackColor = Skin.LineColor;
        }

        /// <summary>
        /// Dummy profile
        /// </summary>
        public ProfileButton(bool dummy)
        {
            InitializeComponent();
            AutoScaleMode = AutoScaleMode.Dpi;

            // With a string Tag, SetIcons must not be called on a dummy tile, because its cast to
            // BrowserProfile would fail.
            Tag = "dummy";
            btnPhone.Enabled = btnEmail.Enabled = btnAddress.Enabled = btnCard.Enabled = false;
            lbDetails.ForeColor = Skin.CustomFields.TextColor;
            lbLineTop.BackColor = lbLineBottom.BackColor = Skin.LineColor;

            btnDetails.Image =
            btnDetails.ImageDisabled =
            btnDetails.ImageNormal = btnDetails.ImagePressed = btnDetails.ImageTracking = Resources.profile_1_empty;
        }

        [Category("Appearance")]
        [Description("Profile name")]
        public string ProfileName
        {
            get
            {
                return lbDetails.Text;
            }
            set
            {
                lbDetails.Text = value;
                Invalidate();
            }
        }

        public bool GuideEventHandled
        {
            get
            {
                return _guideEventHandled;
            }
            set
            {
                _guideEventHandled = value;
                // The flag is copied to the large button as well, so it and OnClick follow the
                // same setting.
                btnDetails.GuideEventHandled = value;
            }
        }

        private void OnClick(object sender, EventArgs e)
        {
            // While GuideEventHandled is true, clicks are swallowed and ItemClicked is not raised.
            if (GuideEventHandled)
            {
                return;
            }
            if (ItemClicked != null)
            {
                ItemClicked.Invoke(this, e);
            }
        }

        /// <summary>
        /// Init profile details
        /// </summary>
        public void SetIcons()
        {
            var profile = (BrowserProfile)Tag;
            btnPhone.Enabled = profile.Phones.Count > 0;
            btnCard.Enabled = profile.CreditCards.Count > 0;
            btnEmail.Enabled = profile.Emails.Count > 0;
            btnAddress.Enabled = profile.Addresses.Count > 0;
        }

        /// <summary>
        /// Swap blinking images
        /// </summary>
        public void Blink(Timer timer)
        {
            // If the card button is disabled because the profile has no cards, the card icon never
            // blinks and the timer is not stored.
            if (!btnCard.Enabled)
            {
                return;
            }
            // Passing a null timer keeps the timer stored by an earlier call.
            if (timer != null)
                _timer = timer;
            _blink = !_blink;
            btnCard.Image = _blink ? Resources.local_card1 : Resources.local_card2;
            Invalidate();
        }

        public void SetSeverityImage(BrowserProfile profile)
        {
            //find level of severity
            //severity 4
            if (profile.CreditCards.Count > 0)
            {
                // Any credit card decides the result at once, and the address, email and phone
                // checks below are skipped.
                SetImage(4);
                return;
            }

            //severity 1 - 3
            var severityLevel = new List<bool>();
            severityLevel.Clear();

            // Only entries longer than one character count as a match.
            var hasMatchAdresses = profile.Addresses.Any(i => i.Length > 1);
            severityLevel.Add(hasMatchAdresses);

            var hasMatchEmails = profile.Emails.Any(i => i.Length > 1);
            severityLevel.Add(hasMatchEmails);

            var hasMatchPhones = profile.Phones.Any(i => i.Length > 1);
            severityLevel.Add(hasMatchPhones);

            // For example, one real email with no usable addresses or phones gives a count of 1. A
            // count of 0 calls SetImage with nothing, so the image stays as it was.
            var count = severityLevel.Count(v => v);

            if (count == 1)
                SetImage(1);
            if (count == 2)
                SetImage(2);
            if (count == 3)
                SetImage(3);
        }

        private void SetImage(int severity)
        {
            // Assigns the normal, pressed and hover images from the profile_4 set, and no disabled
            // image.
            btnDetails.Image = Resources.profile_4_normal;
            btnDetails.ImageDisabled = null;
            btnDetails.ImageNormal = Resources.profile_4_normal;
            btnDetails.ImagePressed = Resources.profile_4_pressed;
            btnDetails.ImageTracking = Resources.profile_4_hover;
        }

        private void btnCard_MouseEnter(object sender, EventArgs e)
        {
            // Stopping the timer while the pointer is over the card button holds its image still.
            // MouseLeave starts the timer again.
            if (_timer != null)
                _timer.Stop();
        }

        private void btnCard_MouseLeave(object sender, EventArgs e)
        {
            if (_timer != null)
                _timer.Start();
        }
    }
}
