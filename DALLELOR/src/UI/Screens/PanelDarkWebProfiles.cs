/*
 * Shows breach profiles from a search result as a strip of buttons, five at a time, with arrows to
 * page through the rest. UpdateControls runs on the UI thread: it discards the old buttons,
 * deserializes the search JSON, and builds one button per profile (or a single placeholder when
 * there are none) into ProfileButtons. UpdateControlsPosition then copies the window starting at
 * _currentIndex into fpProfiles, and OnArrowClick moves that window by one. Clicks on the scan
 * button and on each profile button are passed outward as ScanAgainClicked and ProfileClicked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DALLELOR.Properties;
using DALLELOR.Translation;
using Newtonsoft.Json;
using Setup;
using Util;

namespace DALLELOR.UI.Screens
{
    public partial class PanelDarkWebProfiles : UserControl
    {
        /// <summary>
        /// Same signature as the profile buttons' own click event, so OnProfileClick can be
        /// attached to each button and forward its arguments unchanged.
        /// </summary>
        public delegate void ProfileClickedDelegate(Image image, DarkWebProfile profile, SearchValues searchValues);

        /// <summary>
        /// Counts the buttons built since the last reset; each new button receives the current
        /// value, so the first gets 0.
        /// </summary>
        private int _imageCount;
        /// <summary>
        /// Index in ProfileButtons of the first visible button; while paging it stays between 0 and
        /// Count - 5.
        /// </summary>
        private int _currentIndex;

        /// <summary>
        /// Holds every button for the current results, including hidden ones; fpProfiles only ever
        /// contains the visible slice of this list.
        /// </summary>
        public readonly List<ProfileButtonDarkWeb> ProfileButtons = new List<ProfileButtonDarkWeb>();

        public PanelDarkWebProfiles()
        {
            InitializeComponent();

            // Replaces the designer's placeholder texts with translated strings.
            btnScan.Text = Strings.ScanAgain;
            btnScan.TextFont = Helper.GetDefaultFont(10);
            lTitle.Text = Strings.DataBreachesFound;
            lPhone.Text = Strings.TxtPhone;
            lAddress.Text = Strings.TxtAddress;
            lPassword.Text = Strings.UserPass_UserPass_Password;
            lEmail.Text = Strings.TxtEmail;
            lWebSite.Text = Strings.UserPass_UserPass_Website;
            lDescription.Text = Strings.TheListedDataBreachEsHaveBeenFoundToContainYourInformation;
            lbTxtDescriptionNewLine.Text = Strings.ClickEachBreachForMoreInformation;

            btnScan.Click += BtnScan_Click;

            btnLeft.Click += OnArrowClick;
            btnRight.Click += OnArrowClick;

            // Runs after the designer setup so the skin colours replace the white set there.
            SetSkin();
        }

        public event EventHandler ScanAgainClicked;
        public event ProfileClickedDelegate ProfileClicked;

        private void BtnScan_Click(object sender, EventArgs e)
        {
            ScanAgainClicked?.Invoke(this, e);
        }

        private void SetSkin()
        {
            lTitle.ForeColor = Skin.GlobalTextColor;
            lPhone.ForeColor = Skin.GlobalTextColor;
            lAddress.ForeColor = Skin.GlobalTextColor;
            lPassword.ForeColor = Skin.GlobalTextColor;
            lEmail.ForeColor = Skin.GlobalTextColor;
            lWebSite.ForeColor = Skin.GlobalTextColor;
            lbTxtDescriptionNewLine.ForeColor = lDescription.ForeColor = Skin.GlobalTextColor;
            btnScan.TextColor = Skin.OverLayButton;
        }

        public void UpdateControls(SearchValues searchValues)
        {
            // The whole rebuild goes through Invoke, so callers on other threads block until the
            // UI thread has finished; the returned true is not used.
            Invoke(new Func<bool>(() =>
            {
                try
                {
                    btnLeft.Visible = false;
                    btnRight.Visible = false;

                    // Old buttons are disposed and both counters reset, so paging always starts
                    // again at the first profile.
                    foreach (var oldButton in ProfileButtons)
                        oldButton.Dispose();
                    ProfileButtons.Clear();
                    _imageCount = 0;
                    _currentIndex = 0;

                    try
                    {
                        var d = JsonConvert.DeserializeObject<DarkWebRootData>(searchValues.Json);
                        var count = d.Data.Profiles.Count;

                        // With no profiles a single placeholder is shown, and the title still
                        // reads the found count, 0.
                        if (count == 0)
                        {
                            AddDummyProfile();
                        }
                        else
                        {
                            foreach (var profile in d.Data.Profiles)
                            {
                                try
                                {
                                    // Fills the search name only while it is blank and only from a
                                    // profile whose email matches the searched one, so the first
                                    // such profile with a masked name wins and later ones leave it
                                    // alone.
                                    if (profile != null)
                                        if (profile.Information?.Email != null &&
                                            profile.Information.Email.Equals(searchValues.Email) &&
                                            string.IsNullOrWhiteSpace(searchValues.Name))
                                            if (profile != null)
                                                if (profile.Information?.Masked?.Name != null)
                                                    searchValues.Name = profile.Information.Masked.Name;
                                }
                                catch (Exception ex)
                                {
                                    Logger.Write($"PanelDarkWebProfiles AddProfileName: {ex.Message}", false);
                                }

                                // The profile is added even if the name lookup above threw.
                                AddProfile(profile, searchValues);
                            }
                        }

                        lTitle.Text = $@"{Strings.DataBreachesFound} {count}";
                    }
                    catch (Exception ex)
                    {
                        // If parsing fails, the list stays empty and the title keeps its previous
                        // text; layout below still runs and shows no buttons.
                        Logger.Write($"PanelDarkWebProfiles AddProfile: {ex.Message}", false);
                    }

                    UpdateControlsPosition();

                    tpProfiles.BringToFront();
                    fpProfiles.BringToFront();
                    Refresh();
                }
                catch (Exception ex)
                {
                    Logger.Write($"PanelDarkWebProfiles UpdateControls: {ex.Message}", false);
                }

                return true;
            }));
        }

        private void AddProfile(DarkWebProfile profileSearchValues, SearchValues values)
        {
            var button = new ProfileButtonDarkWeb(profileSearchValues, values, _imageCount)
            {
                BackColor = Skin.CustomFields.BackColor,
                Margin = new Padding(10, 0, 0, 0)
            };

            button.ProfileClicked += OnProfileClick;

            _imageCount++;

            Invoke(new Action(() =>
            {
                try
                {
                    ProfileButtons.Add(button);
                }
                catch (Exception ex)
                {
                    Logger.Write($@"PanelDarkWebProfiles AddControls: {ex.Message}", false);
                }
            }));
        }

        private void OnArrowClick(object sender, EventArgs e)
        {
            // The right arrow stops at Count - 5: with 7 buttons the index can go 0, 1, 2, and at
            // 2 buttons 2 to 6 are shown.
            if (sender == btnLeft)
            {
                if (_currentIndex == 0)
                    return;

                _currentIndex--;
            }
            else
            {
                if (_currentIndex == ProfileButtons.Count - 5)
                    return;

                _currentIndex++;
            }

            UpdateControlsPosition();
        }

        private void UpdateControlsPosition()
        {
            var count = ProfileButtons.Count;

            // The right arrow stays visible whenever there are more than five buttons, even at the
            // last page, where its clicks are ignored.
            btnLeft.Visible = count > 5 && _currentIndex > 0;
            btnRight.Visible = count > 5;

            fpProfiles.SuspendLayout();
            fpProfiles.Controls.Clear();

            // With five or fewer buttons all of them are shown; _currentIndex is 0 here because it
            // only changes while paging.
            if (count > 5)
                for (var i = _currentIndex; i < _currentIndex + 5; i++)
                    fpProfiles.Controls.Add(ProfileButtons[i]);
            else
                for (var i = _currentIndex; i < ProfileButtons.Count; i++)
                    fpProfiles.Controls.Add(ProfileButtons[i]);

            fpProfiles.PerformLayout();
            fpProfiles.ResumeLayout();
        }

        private void AddDummyProfile()
        {
            // The placeholder gets no margin, no click handler and no index, and does not advance
            // _imageCount.
            var button = new ProfileButtonDarkWeb(true)
            {
                BackColor = Skin.CustomFields.BackColor,
                Margin = new Padding(0, 0, 0, 0)
            };

            Invoke(new Action(() =>
            {
                try
                {
                    ProfileButtons.Add(button);
                }
                catch (Exception ex)
                {
                    Logger.Write($@"PanelDarkWebProfiles AddDummyProfile: {ex.Message}", false);
                }
            }));
        }

        private void OnProfileClick(Image image, DarkWebProfile profile, SearchValues searchValues)
        {
            ProfileClicked?.Invoke(image, profile, searchValues);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                // Sets WS_EX_COMPOSITED, so Windows double-buffers the painting of this control
                // and its children, which reduces flicker when the buttons are swapped.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
    }
}
