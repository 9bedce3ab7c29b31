/*
 * Lists the browser profiles found by the engine's profile scanners as ProfileButtons and pages
 * through them five at a time with the arrow buttons. The scan path starts in OnScanClick, which
 * prepares the engine and this screen; OnProfileFound then keeps the title count current while
 * scanning, and OnAllScansCompleted rebuilds the sorted button list and shows the first page.
 * _profileButtons holds every button in order, while fpProfiles holds only the visible window
 * starting at _currentIndex. GuidePunch works out where the guide overlay should point at the
 * middle visible profile icon, and Main must be set before Load for the guide and engine calls to
 * work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DALLELOR.Translation;
using DALLELOR.Properties;
using Perpetuum;
using Setup;
using Util;
using Util.Browser;

namespace DALLELOR.UI.Screens
{
    public partial class ScreenProfile1 : UserControl, ICentralized, IScannable, IGuide
    {
        /// <summary>
        /// First position in _profileButtons shown in fpProfiles; UpdateProfiles keeps it within
        /// 0..Count-5.
        /// </summary>
        private int _currentIndex;
        /// <summary>
        /// Per-scanner counts taken from scanner.Count in OnProfileFound and summed into
        /// _totalFound; PrepareGui zeroes all four.
        /// </summary>
        private int _chromeProfileCount;
        private int _edgiumProfileCount;
        private int _firefoxProfileCount;
        private int _totalFound;

        /// <summary>
        /// Centre and size of the guide highlight, computed by GuidePunch in the coordinate space
        /// of this control's parent.
        /// </summary>
        public int GuidePunchLocationX;
        public int GuidePunchLocationY;
        public int GuidePunchWidth;
        public int GuidePunchHeight;

        public ScreenProfile1()
        {
            InitializeComponent();

            btnScan.Text = Strings.Btn_Scan_Now;
            btnScan.TextFont = Helper.GetDefaultFont(10f);

            lTitle.Text = Strings.ScreenProfile1_ScreenProfile1_Profiles + ":";

            lPhone.Text = Strings.TxtPhone;
            lAddress.Text = Strings.TxtAddress;
            lEmail.Text = Strings.TxtEmail;
            lCreditCard.Text = Strings.TxtCreditCard;
            lDescription.Text = Strings.TxtProfileDescription;
            lbTxtDescriptionNewLine.Text = Strings.TxtProfileDescriptionNewLine;

            progressGif.Visible = false;

            SetSkin();
            // No profile buttons exist yet, so this call returns early and leaves the guide fields
            // at zero.
            GuidePunch();

            Load += ScreenProfile1_Load;
        }

        /// <summary>
        /// Subscribing here rather than in the constructor lets Main be assigned after
        /// construction; if it is still null at Load, guide visibility changes are never received.
        /// </summary>
        private void ScreenProfile1_Load(object sender, EventArgs e)
        {
            if (Main != null)
            {
                Main.GuidePanelVisibilityChanged += Main_GuidePanelVisibilityChanged;
            }
        }

        /// <summary>
        /// Acts only while the profile screen is current, and marks just the buttons currently in
        /// fpProfiles (at most five), not every button in _profileButtons.
        /// </summary>
        private void Main_GuidePanelVisibilityChanged(MainWindow.GuideVisiblePanel visiblePanel)
        {
            if (Main.ScreenQueue.Current == ScreenControls.Profile)
            {
                if (Main.CurrentVisibleGuidePanel == MainWindow.GuideVisiblePanel.GuidePanelProfile)
                {
                    foreach (ProfileButton item in fpProfiles.Controls.OfType<ProfileButton>())
                    {
                        item.GuideEventHandled = true;
                    }
                }
                else
                {
                    foreach (ProfileButton item in fpProfiles.Controls.OfType<ProfileButton>())
                    {
                        item.GuideEventHandled = false;
                    }
                }
            }
        }

        private void GuidePunch()
        {
            //return if there aren't any profiles
            var profileButtons = fpProfiles.Controls.OfType<ProfileButton>();
            // Materialises the filtered query once so that counting and indexing do not enumerate
            // the controls again.
            var profileButtonsArr = profileButtons as ProfileButton[] ?? profileButtons.ToArray();
            if (!profileButtonsArr.Any()) return;

            //get middle of list of profile buttons
            int middleProfile = profileButtonsArr.Count() / 2;

            //get middle profile
            ProfileButton profileButton = profileButtonsArr.ElementAtOrDefault(middleProfile);
            if (profileButton == null) return;

            //get icon
            ImageButton imageButton = null;
            imageButton = profileButton.Controls.OfType<ImageButton>().FirstOrDefault();
            if (imageButton == null) return;

            // Adds the offsets of each nested container, from this control down to the icon, to
            // turn the icon's position into the parent's coordinates.
            int positionX1 = Location.X;
            int positionX2 = tpProfiles.Location.X;
            int positionX3 = fpProfiles.Location.X;
            int positionX4 = profileButton.Location.X;
            int positionX5 = imageButton.Location.X;

            int calculatedX = positionX1 + positionX2 + positionX3 + positionX4 + positionX5;

            int positionY1 = Location.Y;
            int positionY2 = tpProfiles.Location.Y;
            int positionY3 = fpProfiles.Location.Y;
            int positionY4 = profileButton.Location.Y;
            int positionY5 = imageButton.Location.Y;

            int calculatedY = positionY1 + positionY2 + positionY3 + positionY4 + positionY5;

            GuidePunchLocationX = calculatedX + imageButton.Width / 2;

            // Scales the 13-pixel offset by DPI and truncates it, so a ratio of 1.5 gives
            // (int)19.5 = 19.
            int punchYOffset = (int)(13f * MainWindow.DpiRatio);

            GuidePunchLocationY = calculatedY + imageButton.Height / 2 + punchYOffset;

            // Height and width both come from the icon width; a 60-pixel icon at ratio 1.0 gives
            // 30 + 13 = 43 for each.
            GuidePunchHeight = imageButton.Width / 2 + punchYOffset;
            GuidePunchWidth = imageButton.Width / 2 + punchYOffset;
        }

        /// <summary>
        /// Passing true detaches the mouse-move handler while the guide is active and false
        /// reattaches it; removing a handler that is not attached has no effect.
        /// </summary>
        public void ToggleMouseMoveEventHandlerForGuide(bool isActive)
        {
            if (isActive)
            {
                MouseMove -= OnMouseMove;
            }
            else
            {
                MouseMove += OnMouseMove;
            }
        }

        /// <summary>
        /// Full ordered list of buttons for the current results; only a slice of it is ever placed
        /// in fpProfiles.
        /// </summary>
        private readonly List<ProfileButton> _profileButtons = new List<ProfileButton>();
        public MainWindow Main { get; set; }

        private void SetSkin()
        {
            lTitle.ForeColor = Skin.GlobalTextColor;

            lPhone.ForeColor = Skin.GlobalTextColor;
            lAddress.ForeColor = Skin.GlobalTextColor;
            lEmail.ForeColor = Skin.GlobalTextColor;
            lCreditCard.ForeColor = Skin.GlobalTextColor;

            lbTxtDescriptionNewLine.ForeColor = lDescription.ForeColor = Skin.GlobalTextColor;

            btnScan.TextColor = Skin.OverLayButton;

            progressBar.BackColor = Skin.ProgressBar.BackColor;
            progressBar.BorderColor = Skin.ProgressBar.BorderColor;
            progressBar.ProgressColor = Skin.ProgressBar.ProgressColor;
        }

        /// <summary>
        /// Rebuilds the buttons from the scanners' current Profiles without sorting them; if an
        /// exception is thrown, the buttons added so far remain, the error is logged, and
        /// UpdateControls still runs.
        /// </summary>
        public void UpdateGui()
        {
            _profileButtons.Clear();
            fpProfiles.Controls.Clear();
            try
            {
                foreach (Scanner scanner in Main.Engine.ProfileScanners)
                {
                    foreach (BrowserProfile sProfile in ((BrowserProfileScanner)scanner).Profiles)
                    {
                        AddProfile(sProfile);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write(nameof(ScreenProfile1) + ": ", 56, ex.Message, ex.StackTrace);
            }
            UpdateControls();
        }

        public void UpdateControls()
        {
            // With no real profiles, a placeholder button goes into fpProfiles but not into
            // _profileButtons, so the timer below stays off and the title shows "-".
            if (_profileButtons != null && _profileButtons.Count == 0)
            {
                UpdateDummyProfile(true);
            }
            // Arrows appear only when there are more than five buttons; with 8 buttons, left shows
            // when the index is above 0 and right when it is below 3.
            btnLeft.Visible = _profileButtons.Count > 5 && _currentIndex > 0;
            btnRight.Visible = _profileButtons.Count > 5 && _currentIndex < _profileButtons.Count - 5;
            timer.Enabled = _profileButtons != null && _profileButtons.Count > 0;

            if (_profileButtons.Count > 0)
            {
                lTitle.Text =
                    string.Format("{0} {1}", Strings.ScreenProfile1_ScreenProfile1_Profiles + ":", 
                    Main.Engine.GetTotalItemCount(Main.Engine.ProfileScanners));
            }
            else
            {
                lTitle.Text =
                    string.Format("{0} {1}", Strings.ScreenProfile1_ScreenProfile1_Profiles + ":", "-");
            }

            GuidePunch();
        }

        /// <summary>
        /// The placeholder has no ItemClicked handler attached, so clicking it does nothing on this
        /// screen.
        /// </summary>
        private void UpdateDummyProfile(bool dummy)
        {
            fpProfiles.SuspendLayout();
            ProfileButton pb = new ProfileButton(dummy)
            {
                BackColor = Skin.CustomFields.BackColor,
                Margin = new Padding(0, 0, 0, 0),
                ProfileName = Strings.ScreenProfile1_UpdateDummyProfile_No_Profiles_Found
            };
            fpProfiles.Controls.Add(pb);

            fpProfiles.ResumeLayout();
        }

        private int CompareProfileButtons(ProfileButton pba, ProfileButton pbb)
        {
            int a = ((BrowserProfile)pba.Tag).GetValue();
            int b = ((BrowserProfile)pbb.Tag).GetValue();
            if (a == b) return 0;
            if (a > b) return -1;
            return 1;
        }

        /// <summary>
        /// Orders profiles by descending GetValue: a=7, b=3 returns -1, so 7 sorts first.
        /// </summary>
        private int CompareProfiles(BrowserProfile bpa, BrowserProfile bpb)
        {
            int a = bpa.GetValue();
            int b = bpb.GetValue();
            if (a == b) return 0;
            if (a > b) return -1;
            return 1;
        }

        /// <summary>
        /// Removes the button whose Tag is the same object as Main.CurrentProfile; the break leaves
        /// the foreach immediately, because continuing to enumerate a List after Remove would
        /// throw.
        /// </summary>
        public void UpdateGuiAfterClean()
        {
            foreach (ProfileButton profileButton in _profileButtons)
            {
                if (profileButton.Tag == Main.CurrentProfile)
                {
                    _profileButtons.Remove(profileButton);
                    profileButton.Dispose();
                    break;
                }
            }
            // Re-clamps _currentIndex, since removing a button can leave it past Count-5.
            UpdateProfiles();
            UpdateControls();
        }

        /// <summary>
        /// Any sender other than btnLeft is treated as the right arrow.
        /// </summary>
        private void OnArrowClick(object sender, EventArgs e)
        {
            if (sender == btnLeft)
            {
                MoveLeft();
                return;
            }
            MoveRight();
        }

        private void MoveRight()
        {
            // Stops at the last full page; with 8 buttons the index cannot go past 3.
            if (_currentIndex == _profileButtons.Count - 5)
            {
                return;
            }
            _currentIndex++;
            UpdateProfiles();
            UpdateControls();
        }

        private void MoveLeft()
        {
            if (_currentIndex == 0)
            {
                return;
            }
            _currentIndex--;
            UpdateProfiles();
            UpdateControls();
        }

        /// <summary>
        /// Clamps the index and then shows up to five buttons starting at it; with 8 buttons and an
        /// index of 5 it is cut to 3, showing buttons 3..7, and with 3 buttons it is reset to 0 and
        /// all three are shown.
        /// </summary>
        private void UpdateProfiles()
        {
            if (_profileButtons.Count > 5 && _currentIndex >= _profileButtons.Count - 5)
            {
                _currentIndex = _profileButtons.Count - 5;
            }
            if (_profileButtons.Count <= 5)
            {
                _currentIndex = 0;
            }
            if (_currentIndex < 0)
            {
                _currentIndex = 0;
            }
            fpProfiles.SuspendLayout();
            fpProfiles.Controls.Clear();
            for (int i = 0; i < _profileButtons.Count && i < 5; i++)
            {
                fpProfiles.Controls.Add(_profileButtons[i + _currentIndex]);
            }
            fpProfiles.ResumeLayout();
        }

        private void OnProfileClick(object sender, EventArgs e)
        {
            // The clicked profile is stored before the screen switch, so Main.CurrentProfile is
            // already set when Profile2 is shown.
            Main.CurrentProfile = (BrowserProfile)((ProfileButton)sender).Tag;
            Main.ShowScreen(ScreenControls.Profile2);
        }

        public void PrepareForScan()
        {
            Main.Engine.AllScansCompleted += OnAllScansCompleted;
            Main.Engine.ProfileFound += OnProfileFound;
        }

        /// <summary>
        /// Returns false once cancellation is pending and true otherwise. Each scanner's latest
        /// Count replaces only its own field, so the repeated events do not add up twice; counts of
        /// 2, 0 and 1 give a title total of 3.
        /// </summary>
        private bool OnProfileFound(Scanner scanner, BrowserProfile profile)
        {
            if (Main.ScanCancellationPending) return false;

            // The cast to object makes these checks compare references.
            if ((object)scanner == Main.Engine.ChromeProfileScanner) _chromeProfileCount = scanner.Count;

            if ((object)scanner == Main.Engine.EdgiumProfileScanner) _edgiumProfileCount = scanner.Count;

            if ((object)scanner == Main.Engine.FirefoxProfileScanner) _firefoxProfileCount = scanner.Count;

            _totalFound = _chromeProfileCount + _firefoxProfileCount + _edgiumProfileCount;

            lTitle.Text = string.Format("{0} {1}", Strings.ScreenProfile1_ScreenProfile1_Profiles + ":", _totalFound);
            return true;
        }

        private void PrepareGui()
        {
            _chromeProfileCount = _firefoxProfileCount = _edgiumProfileCount = _totalFound = 0;

            lTitle.Text = Strings.ScreenProfile1_ScreenProfile1_Profiles + ":";

            btnScan.Text = Strings.Btn_Cancel;
            btnLeft.Visible = false;
            btnRight.Visible = false;

            _profileButtons.Clear();
            fpProfiles.Controls.Clear();

            _currentIndex = 0;

            progressGif.Visible = true;
            progressBar.Visible = false;
        }

        /// <summary>
        /// Three cases: an unregistered, expired trial is sent to the BeforeClean screen; an idle
        /// state (Done or Canceled) starts a profile-only scan; any other state cancels the running
        /// scan.
        /// </summary>
        private void OnScanClick(object sender, EventArgs e)
        {
            if (!LocalSettings.Regged && Main.IsTrialExpired)
            {
                Main.ShowScreen(ScreenControls.BeforeClean);
            }
            else if (Main.ScanState == ScanStates.Done || Main.ScanState == ScanStates.Canceled)
            {
                // Setting Invoked first means a second click while the scan runs takes the cancel
                // branch.
                Main.ScanState = ScanStates.Invoked;
                // Unchecks every scanner and then checks only the profile scanners, so the scan
                // covers profiles alone.
                Main.Engine.SetScannersChecked(Main.Engine.AllScanners, false);
                Main.Engine.SetScannersChecked(Main.Engine.ProfileScanners, true);
                Main.Engine.ResetCheckedScanners(Main.Engine.ProfileScanners);
                Main.PrepareForScan();
                PrepareGui();
                Main.StartScan();
            }
            else
            {
                Main.CancelScan();
            }
        }

        private void AddProfile(BrowserProfile profile)
        {
            fpProfiles.SuspendLayout();

            ProfileButton pb = new ProfileButton(profile)
            {
                BackColor = Skin.CustomFields.BackColor,
                Margin = new Padding(0, 0, 0, 0),
                ProfileName = profile.Name
            };

            pb.ItemClicked += OnProfileClick;
            pb.SetSeverityImage(profile);

            _profileButtons.Add(pb);

            // Only while the list holds five or fewer buttons is fpProfiles rebuilt from the whole
            // list; later buttons stay off screen until UpdateProfiles shows another window.
            if (_profileButtons.Count < 6)
            {
                fpProfiles.Controls.Clear();
                _profileButtons.ForEach(
                    fpProfileButton =>
                    {
                        if (fpProfileButton != null)
                        {
                            fpProfiles.Controls.Add(fpProfileButton);
                        }
                    }
                );
            }

            fpProfiles.ResumeLayout();
        }

        /// <summary>
        /// Puts the first name on its own line ahead of the text left after splitting Name on it:
        /// Name "Ann Smith" with FirstName "Ann" splits into "" and " Smith", giving "Ann", a
        /// newline, then " Smith". If FirstName is missing from Name, the whole Name follows the
        /// newline.
        /// </summary>
        private static string ProfileButtonProfileName(BrowserProfile profile)
        {
            var profileName = profile.Name;
            if (!string.IsNullOrWhiteSpace(profile.FirstName))
            {
                var splitByName = profile.Name.Split(new[] { profile.FirstName }, StringSplitOptions.None);
                profileName = string.Empty;
                if (splitByName.Length > 0)
                {
                    profileName = profile.FirstName;
                    for (int i = 0; i < splitByName.Length; i++)
                    {
                        var splitPart = splitByName[i];
                        if (i == 0) profileName = profileName + Environment.NewLine;
                        profileName = profileName + splitPart;
                    }
                }
            }
            return profileName;
        }

        /// <summary>
        /// The order matters: UpdateValues rebuilds the sorted list, UpdateProfiles fills the first
        /// page, and UpdateControls then sets the arrows, timer and title from that list.
        /// </summary>
        private void OnAllScansCompleted(int totalFound)
        {
            UpdateValues();
            UpdateProfiles();
            UpdateControls();
            Main.scrStatus.UpdateProfileStatusField();
            btnScan.Text = Strings.Btn_Scan_again;

        }

        private void OnScanCompleted(int totalFound)
        {
        }

        /// <summary>
        /// Strips empty entries from each profile, sorts every scanner's Profiles by descending
        /// value, and then creates one button per profile in scanner order, with SetIcons called on
        /// each new button.
        /// </summary>
        private void UpdateValues()
        {
            _profileButtons.Clear();
            fpProfiles.Controls.Clear();
            foreach (Scanner scanner in Main.Engine.ProfileScanners)
            {
                BrowserProfileScanner bs = scanner as BrowserProfileScanner;
                if (bs != null)
                {
                    foreach (var browserProfile in bs.Profiles)
                        browserProfile.RemoveEmptyEntries();

                    bs.Profiles.Sort(CompareProfiles);
                }
            }

            progressBar.Value = 0;
            progressBar.Maximum = _totalFound;
            progressGif.Visible = false;
            progressBar.Visible = false;

            _currentIndex = 0;

            // This loop casts each scanner directly to BrowserProfileScanner and takes its bound
            // from bs.Count.
            foreach (BrowserProfileScanner bs in Main.Engine.ProfileScanners)
            {
                for (int i = 0; i < bs.Count; i++)
                {
                    AddProfile(bs.Profiles[i]);
                    _profileButtons[_profileButtons.Count - 1].SetIcons();
                    progressBar.Value++;
                }
            }
            progressGif.Visible = false;
            progressBar.Visible = false;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                var createParams = base.CreateParams;
                // Adds one extended window style bit to the parameters that WinForms uses to
                // create this control's window.
                createParams.ExStyle |= 0x02000000;
                return createParams;
            }
        }

        /// <summary>
        /// Hooked to this control and to lDescription, so moving the mouse over either one passes
        /// the main window handle to Window.Move.
        /// </summary>
        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            Window.Move(Main.Handle);
        }

        /// <summary>
        /// Runs on each timer tick while there are real profile buttons and calls Blink on every
        /// control currently in fpProfiles; any exception is logged rather than allowed to escape
        /// the timer.
        /// </summary>
        private void OnTick(object sender, EventArgs e)
        {
            try
            {
                if (fpProfiles != null)
                {
                    Control.ControlCollection cc = fpProfiles.Controls;
                    if (cc.Count > 0)
                    {
                        foreach (ProfileButton profileButton in cc)
                        {
                            if (profileButton != null && timer != null)
                            {
                                profileButton.Blink(timer);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write(nameof(ScreenProfile1) + ": " + nameof(OnTick) + ": ", 378, ex.Message, ex.StackTrace);
            }
        }
    }
}
