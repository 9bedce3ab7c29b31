/*
 * Builds a 140 by 174 tile for one dark-web profile: a large icon chosen by a count, a title label
 * and a row of five small indicators (phone, e-mail, password, address, website), each enabled or
 * disabled by whether the profile or search holds that kind of data. The main constructor builds
 * the controls, stores the profile and search values, wires the click handlers, then calls
 * SetProfileValues to set indicators, icon and title. Clicks go to OnClick, which raises
 * ProfileClicked with the icon kept in Tag unless GuideEventHandled is set. A second constructor
 * builds a disabled placeholder tile.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DALLELOR.Properties;
using DALLELOR.Translation;

namespace DALLELOR.UI
{
    public class ProfileButtonDarkWeb : UserControl
    {
        /// <summary>
        /// Only decides whether the e-mail indicator is enabled.
        /// </summary>
        private readonly string _email;
        private SearchValues _searchValues;
        private DarkWebProfile _profile;
        private ImageButton btnPhone;
        private ImageButton btnEmail;
        private ImageButton btnAddress;
        private ImageButton btnWebSite;
        private Label lbDetails;
        private ImageButton btnDetails;
        private IContainer components;
        /// <summary>
        /// Pushed to btnDetails as well; the five indicators keep the false value set in
        /// InitializeComponent.
        /// </summary>
        private bool _guideEventHandled;
        /// <summary>
        /// Chooses the large icon; GetImageFromCount wraps it over the five icons.
        /// </summary>
        private int _imageCount;
        private ImageButton btnPassword;
        /// <summary>
        /// Holds the indicator row beneath the title label.
        /// </summary>
        private TransparentTableLayoutPanel transparentTableLayoutPanel1;

        /// <summary>
        /// Subscribers receive the profile and search values given to the constructor.
        /// </summary>
        public event ProfileClickedDelegate ProfileClicked;

        public ProfileButtonDarkWeb(DarkWebProfile profile, SearchValues searchValues, int imageCount)
        {
            InitializeComponent();
            AutoScaleMode = AutoScaleMode.Dpi;

            _profile = profile;
            _searchValues = searchValues;
            // The e-mail indicator uses this value, read once here, while the title reads
            // _searchValues.Email later; a null searchValues throws here.
            _email = _searchValues.Email;
            _imageCount = imageCount;

            // Together with the handlers wired in InitializeComponent, a click anywhere on the
            // tile (icon, label, indicator row, background) reaches OnClick.
            btnPhone.Click += OnClick;
            btnWebSite.Click += OnClick;
            btnEmail.Click += OnClick;
            btnPassword.Click += OnClick;
            btnAddress.Click += OnClick;
            lbDetails.ForeColor = Skin.DarkWebVerifyProColors.OrangeColor;

            // Must run after _email and _imageCount are assigned, because it reads both.
            SetProfileValues();
        }

        /// <summary>
        /// Placeholder tile: the argument is ignored, and with no profile or search values OnClick
        /// always returns early, so ProfileClicked never fires.
        /// </summary>
        public ProfileButtonDarkWeb(bool dummy)
        {
            InitializeComponent();
            AutoScaleMode = AutoScaleMode.Dpi;
            // In this tile the indicators also get no Click handler, because only the main
            // constructor wires them.
            btnWebSite.Enabled = btnPhone.Enabled = btnEmail.Enabled = btnAddress.Enabled = btnPassword.Enabled = false;
            lbDetails.ForeColor = Skin.CustomFields.TextColor;
            btnDetails.Image = btnDetails.ImageDisabled = btnDetails.ImageNormal = btnDetails.ImagePressed = btnDetails.ImageTracking = Properties.Resources.darkweb_icon1;
            ProfileName = Strings.ScreenProfile1_UpdateDummyProfile_No_Profiles_Found;
        }

        [Category("Appearance"), Description("Profile name")]
        public string ProfileName
        {
            get => lbDetails.Text;
            set
            {
                lbDetails.Text = value;
                // Repaints the tile surface, including the border drawn in OnPaint.
                Invalidate();
            }
        }

        public bool GuideEventHandled
        {
            get => _guideEventHandled;
            set
            {
                _guideEventHandled = value;
                btnDetails.GuideEventHandled = value;
            }
        }

        private void OnClick(object sender, EventArgs e)
        {
            // No event while the guide flag is set, nor on a tile built without profile or search
            // values.
            if (GuideEventHandled)
                return;
            if (_profile == null)
                return;
            if (_searchValues == null)
                return;

            Image image = null;

            // Tag carries the icon chosen in SetProfileValues; if something else replaces Tag, the
            // event gets a null image.
            if (Tag != null)
            {
                image = Tag as Image;
            }

            // With no subscribers the click is ignored.
            ProfileClicked?.Invoke(image, _profile, _searchValues);
        }

        /// <summary>
        /// Can be called again; it reads only fields set in the constructor and overwrites the
        /// indicators, icon, Tag and title each time.
        /// </summary>
        public void SetProfileValues()
        {
            // A null profile leaves the tile as InitializeComponent built it.
            if (_profile == null)
                return;

            string name = string.Empty;
            string address = string.Empty;
            string phone = string.Empty;

            // Without masked data all three stay empty, which disables the phone, website and
            // address indicators.
            if (_profile.Information?.Masked != null)
            {
                name = _profile.Information.Masked.Name;
                address = _profile.Information.Masked.Address;
                phone = _profile.Information.Masked.Telephone;
            }

            // Whitespace-only data counts as absent, so a phone of "  " leaves the indicator
            // disabled.
            btnPhone.Enabled = !string.IsNullOrWhiteSpace(phone);
            // The website indicator follows the masked name, not the source name.
            btnWebSite.Enabled = !string.IsNullOrWhiteSpace(name);
            btnEmail.Enabled = !string.IsNullOrWhiteSpace(_email);
            // This reads Information.Password rather than masked data, so the password indicator
            // can be enabled while Masked is null.
            btnPassword.Enabled = _profile?.Information != null && Convert.ToBoolean(_profile.Information.Password);

            btnAddress.Enabled = !string.IsNullOrWhiteSpace(address);
            Image image = GetImageFromCount();
            // The same image goes into every state, so the icon does not change when the button is
            // disabled, pressed or hovered.
            btnDetails.Image = btnDetails.ImageDisabled = btnDetails.ImageNormal = btnDetails.ImagePressed = btnDetails.ImageTracking = image;
            // OnClick reads the icon back from Tag to pass it with ProfileClicked.
            Tag = image;
            string nameString = string.Empty;
            // Title fallback order is source name, masked name, searched e-mail, searched name,
            // then "Unknown"; whitespace-only values count as empty.
            if (_profile?.Source?.Name != null && !string.IsNullOrWhiteSpace(_profile.Source.Name))
            {
                nameString = _profile.Source.Name;
            }
            if (string.IsNullOrWhiteSpace(nameString))
            {
                if (_profile?.Information?.Masked != null && !string.IsNullOrWhiteSpace(_profile.Information.Masked.Name))
                {
                    nameString = _profile.Information.Masked.Name;
                }
            }
            if (string.IsNullOrWhiteSpace(nameString))
            {
                if (!string.IsNullOrWhiteSpace(_searchValues?.Email))
                {
                    nameString = _searchValues.Email;
                }
            }
            if (string.IsNullOrWhiteSpace(nameString))
            {
                if (!string.IsNullOrWhiteSpace(_searchValues?.Name))
                {
                    nameString = _searchValues.Name;
                }
            }
            // When all four sources are null or whitespace, the title is the literal "Unknown".
            ProfileName = string.IsNullOrWhiteSpace(nameString) ? "Unknown" : nameString;
        }

        private Image GetImageFromCount()
        {
            Bitmap[] profilesImages = { Properties.Resources.darkweb_icon1, Properties.Resources.darkweb_icon2, Properties.Resources.darkweb_icon3, Properties.Resources.darkweb_icon4, Properties.Resources.darkweb_icon5 };
            Bitmap resImage;
            try
            {
                // The index wraps modulo the five icons, e.g. count 7 gives 7 % 5 = 2,
                // darkweb_icon3. A negative count takes the else branch, throws
                // IndexOutOfRangeException and falls back to darkweb_icon1 below.
                if (_imageCount >= profilesImages.Length)
                {
                    int index = _imageCount % profilesImages.Length;
                    resImage = profilesImages[index];
                }
                else
                {
                    // Counts 0 to 4 index directly, e.g. count 3 gives darkweb_icon4.
                    resImage = profilesImages[_imageCount];
                }
            }
            catch (Exception ex)
            {
                Util.Logger.Write("ProfileButtonDarkWeb GetImageFromCount: " + ex.Message, false);
                resImage = Properties.Resources.darkweb_icon1;
            }
            return resImage;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The one-pixel solid border is drawn after base painting, so it sits on top of the
            // background.
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Skin.DarkWebVerifyProColors.BorderAndLinesColor, ButtonBorderStyle.Solid);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base call also disposes the child controls added in InitializeComponent.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the child controls. BeginInit and SuspendLayout at the start, matched by EndInit
        /// and ResumeLayout at the end, batch the property changes so layout is done once. The
        /// indicators fill a five-column table at 20% each, in the order phone, e-mail, password,
        /// address, website. The title label uses AutoEllipsis, so a long title is cut off with an
        /// ellipsis. Click handlers for the label, large icon, table panel and tile are wired here.
        /// The indicator handlers are added in the main constructor.
        /// </summary>
        private void InitializeComponent()
        {
            lbDetails = new Label();
            btnPhone = new ImageButton();
            btnEmail = new ImageButton();
            btnWebSite = new ImageButton();
            btnPassword = new ImageButton();
            btnAddress = new ImageButton();
            btnDetails = new ImageButton();
            transparentTableLayoutPanel1 = new TransparentTableLayoutPanel();
            ((ISupportInitialize)btnPhone).BeginInit();
            ((ISupportInitialize)btnEmail).BeginInit();
            ((ISupportInitialize)btnWebSite).BeginInit();
            ((ISupportInitialize)btnPassword).BeginInit();
            ((ISupportInitialize)btnAddress).BeginInit();
            ((ISupportInitialize)btnDetails).BeginInit();
            transparentTableLayoutPanel1.SuspendLayout();
            SuspendLayout();

            // 
            // lbDetails
            // 
            lbDetails.AutoEllipsis = true;
            lbDetails.BackColor = Color.Transparent;
            lbDetails.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 238);
            lbDetails.Location = new Point(5, 100);
            lbDetails.Name = "lbDetails";
            lbDetails.Size = new Size(130, 36);
            lbDetails.TabIndex = 3;
            lbDetails.TextAlign = ContentAlignment.MiddleCenter;
            lbDetails.Click += OnClick;
            // 
            // btnPhone
            // 
            btnPhone.Anchor = AnchorStyles.Top;

            btnPhone.GuideEventHandled = false;
            btnPhone.HeaderButton = false;
            btnPhone.HorizontalniPomakTexta = 0;
            btnPhone.Image = Resources.profile_phone_normal;
            btnPhone.ImageDisabled = Resources.profile_phone_disabled;
            btnPhone.ImageNormal = Resources.profile_phone_normal;
            btnPhone.ImagePressed = Resources.profile_phone_normal;
            btnPhone.ImageTracking = Resources.profile_phone_normal;
            btnPhone.IsPressed = false;
            btnPhone.Location = new Point(4, 0);
            btnPhone.Margin = new Padding(0);
            btnPhone.Name = "btnPhone";
            btnPhone.Size = new Size(13, 13);
            btnPhone.SizeMode = PictureBoxSizeMode.StretchImage;
            btnPhone.TabIndex = 1;
            btnPhone.TabStop = false;
            btnPhone.Text = null;
            btnPhone.TextAlignment = ContentAlignment.MiddleCenter;
            btnPhone.TextAlternateColor = Color.White;
            btnPhone.TextColor = Color.Black;
            btnPhone.TextDisabledColor = Color.FromArgb(80, 255, 255, 255);
            btnPhone.TextFont = new Font("Trebuchet MS", 10F);
            btnPhone.TextHoverColor = Color.White;

            // 
            // btnEmail
            // 
            btnEmail.Anchor = AnchorStyles.Top;

            btnEmail.GuideEventHandled = false;
            btnEmail.HeaderButton = false;
            btnEmail.HorizontalniPomakTexta = 0;
            btnEmail.Image = Resources.profile_email_normal;
            btnEmail.ImageDisabled = Resources.profile_email_disabled;
            btnEmail.ImageNormal = Resources.profile_email_normal;
            btnEmail.ImagePressed = Resources.profile_email_normal;
            btnEmail.ImageTracking = Resources.profile_email_normal;
            btnEmail.IsPressed = false;
            btnEmail.Location = new Point(26, 0);
            btnEmail.Margin = new Padding(0);
            btnEmail.Name = "btnEmail";
            btnEmail.Size = new Size(13, 13);
            btnEmail.SizeMode = PictureBoxSizeMode.StretchImage;
            btnEmail.TabIndex = 1;
            btnEmail.TabStop = false;
            btnEmail.Text = null;
            btnEmail.TextAlignment = ContentAlignment.MiddleCenter;
            btnEmail.TextAlternateColor = Color.White;
            btnEmail.TextColor = Color.Black;
            btnEmail.TextDisabledColor = Color.FromArgb(80, 255, 255, 255);
            btnEmail.TextFont = new Font("Trebuchet MS", 10F);
            btnEmail.TextHoverColor = Color.White;

            // 
            // btnWebSite
            // 
            btnWebSite.Anchor = AnchorStyles.Top;
            btnWebSite.GuideEventHandled = false;
            btnWebSite.HeaderButton = false;
            btnWebSite.HorizontalniPomakTexta = 0;
            btnWebSite.Image = Resources.website_normal;
            btnWebSite.ImageDisabled = Resources.website_disabled;
            btnWebSite.ImageNormal = Resources.website_normal;
            btnWebSite.ImagePressed = Resources.website_normal;
            btnWebSite.ImageTracking = Resources.website_normal;
            btnWebSite.IsPressed = false;
            btnWebSite.Location = new Point(92, 0);
            btnWebSite.Margin = new Padding(0);
            btnWebSite.Name = "btnWebSite";
            btnWebSite.Size = new Size(13, 13);
            btnWebSite.SizeMode = PictureBoxSizeMode.StretchImage;
            btnWebSite.TabIndex = 1;
            btnWebSite.TabStop = false;
            btnWebSite.Text = null;
            btnWebSite.TextAlignment = ContentAlignment.MiddleCenter;
            btnWebSite.TextAlternateColor = Color.White;
            btnWebSite.TextColor = Color.Black;
            btnWebSite.TextDisabledColor = Color.FromArgb(80, 255, 255, 255);
            btnWebSite.TextFont = new Font("Trebuchet MS", 10F);
            btnWebSite.TextHoverColor = Color.White;

            // 
            // btnPassword
            // 
            btnPassword.Anchor = AnchorStyles.Top;

            btnPassword.GuideEventHandled = false;
            btnPassword.HeaderButton = false;
            btnPassword.HorizontalniPomakTexta = 0;
            btnPassword.Image = Resources.password_normal;
            btnPassword.ImageDisabled = Resources.password_disabled;
            btnPassword.ImageNormal = Resources.password_normal;
            btnPassword.ImagePressed = Resources.password_normal;
            btnPassword.ImageTracking = Resources.password_normal;
            btnPassword.IsPressed = false;
            btnPassword.Location = new Point(48, 0);
            btnPassword.Margin = new Padding(0);
            btnPassword.Name = "btnPassword";
            btnPassword.Size = new Size(13, 13);
            btnPassword.SizeMode = PictureBoxSizeMode.StretchImage;
            btnPassword.TabIndex = 128;
            btnPassword.TabStop = false;
            btnPassword.Text = null;
            btnPassword.TextAlignment = ContentAlignment.MiddleCenter;
            btnPassword.TextAlternateColor = Color.White;
            btnPassword.TextColor = Color.Black;
            btnPassword.TextDisabledColor = Color.FromArgb(80, 255, 255, 255);
            btnPassword.TextFont = new Font("Trebuchet MS", 10F);
            btnPassword.TextHoverColor = Color.White;

            // 
            // btnAddress
            // 
            btnAddress.Anchor = AnchorStyles.Top;

            btnAddress.GuideEventHandled = false;
            btnAddress.HeaderButton = false;
            btnAddress.HorizontalniPomakTexta = 0;
            btnAddress.Image = Resources.profile_address_normal;
            btnAddress.ImageDisabled = Resources.profile_address_disabled;
            btnAddress.ImageNormal = Resources.profile_address_normal;
            btnAddress.ImagePressed = Resources.profile_address_normal;
            btnAddress.ImageTracking = Resources.profile_address_normal;
            btnAddress.IsPressed = false;
            btnAddress.Location = new Point(70, 0);
            btnAddress.Margin = new Padding(0);
            btnAddress.Name = "btnAddress";
            btnAddress.Size = new Size(13, 13);
            btnAddress.SizeMode = PictureBoxSizeMode.StretchImage;
            btnAddress.TabIndex = 1;
            btnAddress.TabStop = false;
            btnAddress.Text = null;
            btnAddress.TextAlignment = ContentAlignment.MiddleCenter;
            btnAddress.TextAlternateColor = Color.White;
            btnAddress.TextColor = Color.Black;
            btnAddress.TextDisabledColor = Color.FromArgb(80, 255, 255, 255);
            btnAddress.TextFont = new Font("Trebuchet MS", 10F);
            btnAddress.TextHoverColor = Color.White;

            // 
            // btnDetails
            // 
            btnDetails.BackColor = System.Drawing.Color.Transparent;
            btnDetails.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            btnDetails.GuideEventHandled = false;
            btnDetails.HeaderButton = false;
            btnDetails.HorizontalniPomakTexta = 0;
            btnDetails.Image = Properties.Resources.darkweb_icon1;
            btnDetails.ImageDisabled = null;
            btnDetails.ImageNormal = Properties.Resources.darkweb_icon1;
            btnDetails.ImagePressed = Properties.Resources.darkweb_icon1;
            btnDetails.ImageTracking = Properties.Resources.darkweb_icon1;
            btnDetails.IsPressed = false;
            btnDetails.Location = new System.Drawing.Point(35, 20);
            btnDetails.Margin = new System.Windows.Forms.Padding(0);
            btnDetails.Name = "btnDetails";
            btnDetails.Size = new System.Drawing.Size(70, 70);
            btnDetails.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            btnDetails.TabIndex = 0;
            btnDetails.TabStop = false;
            btnDetails.Text = null;
            btnDetails.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            btnDetails.TextAlternateColor = System.Drawing.Color.White;
            btnDetails.TextColor = System.Drawing.Color.White;
            btnDetails.TextDisabledColor = System.Drawing.Color.FromArgb(80, 255, 255, 255);
            btnDetails.TextFont = new Font("Trebuchet MS", 10F);
            btnDetails.TextHoverColor = System.Drawing.Color.White;
            btnDetails.Click += OnClick;

            transparentTableLayoutPanel1.ColumnCount = 5;
            transparentTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            transparentTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            transparentTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            transparentTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            transparentTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            transparentTableLayoutPanel1.Controls.Add(btnEmail, 1, 0);
            transparentTableLayoutPanel1.Controls.Add(btnPhone, 0, 0);
            transparentTableLayoutPanel1.Controls.Add(btnPassword, 2, 0);
            transparentTableLayoutPanel1.Controls.Add(btnWebSite, 4, 0);
            transparentTableLayoutPanel1.Controls.Add(btnAddress, 3, 0);
            transparentTableLayoutPanel1.Location = new Point(15, 140);
            transparentTableLayoutPanel1.Margin = new Padding(0);
            transparentTableLayoutPanel1.Name = "transparentTableLayoutPanel1";
            transparentTableLayoutPanel1.RowCount = 1;
            transparentTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            transparentTableLayoutPanel1.Size = new Size(110, 20);
            transparentTableLayoutPanel1.TabIndex = 4;
            transparentTableLayoutPanel1.Click += OnClick;

            // 
            // ProfileButtonDarkWeb
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.FromArgb(64, 64, 64);
            BackgroundImageLayout = ImageLayout.Stretch;
            Controls.Add(transparentTableLayoutPanel1);
            Controls.Add(lbDetails);
            Controls.Add(btnDetails);
            Margin = new Padding(0);
            Name = "ProfileButtonDarkWeb";
            Size = new Size(140, 174);
            Click += OnClick;
            ((ISupportInitialize)btnPhone).EndInit();
            ((ISupportInitialize)btnEmail).EndInit();
            ((ISupportInitialize)btnWebSite).EndInit();
            ((ISupportInitialize)btnPassword).EndInit();
            ((ISupportInitialize)btnAddress).EndInit();
            ((ISupportInitialize)btnDetails).EndInit();
            transparentTableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// image is null when Tag does not hold an Image.
        /// </summary>
        public delegate void ProfileClickedDelegate(Image image, DarkWebProfile profile, SearchValues searchValues);
    }
}
