/*
 * Shows one dark web profile record: the constructor translates the field captions, gives captions
 * and values two different colors, blanks the values and sets the four run colors of the two
 * text-block hosts. UpdateValues runs on the control's UI thread through Invoke, clears the
 * values, fills each field that the profile supplies, and splits the source description around the
 * source name so the name can be drawn in the highlight color. OnPaint draws a separator line
 * across the spacer row of the details table. Clicks on the back button are passed to BackClicked
 * subscribers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DALLELOR.Translation;
using System.Text.RegularExpressions;
using Util;
using static DALLELOR.UI.Skin;

namespace DALLELOR.UI.Screens
{
    public partial class PanelDarkWebProfileSingleView : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Erases and initializes all the values on form
        /// </summary>
        public PanelDarkWebProfileSingleView()
        {
            // InitializeComponent creates every label and host used below, so it must run before
            // any of these assignments or they hit null fields.
            this.InitializeComponent();

            // The designer's placeholder captions ending in "*" are replaced with translated
            // strings, each passed through EnsureEndsWithTwoDots.
            lbPassword.Text = DALLELOR.Translation.Strings.UserPass_UserPass_Password.EnsureEndsWithTwoDots();
            lbAddress.Text = DALLELOR.Translation.Strings.TxtAddress.EnsureEndsWithTwoDots();
            lbEmail.Text = DALLELOR.Translation.Strings.TxtEmail.EnsureEndsWithTwoDots();
            lbCity.Text = DALLELOR.Translation.Strings.TxtCity.EnsureEndsWithTwoDots();
            lbPhone.Text = DALLELOR.Translation.Strings.TxtPhone.EnsureEndsWithTwoDots();
            lbState.Text = DALLELOR.Translation.Strings.TxtState.EnsureEndsWithTwoDots();
            lbZipCode.Text = DALLELOR.Translation.Strings.TxtZipCode.EnsureEndsWithTwoDots();
            lbCountry.Text = DALLELOR.Translation.Strings.TxtCountry.EnsureEndsWithTwoDots();
            lbName.Text = DALLELOR.Translation.Strings.TxtName.EnsureEndsWithTwoDots();
            lbDate.Text = DALLELOR.Translation.Strings.Date.EnsureEndsWithTwoDots();
            lbType.Text = DALLELOR.Translation.Strings.Type.EnsureEndsWithTwoDots();
            lbSource.Text = DALLELOR.Translation.Strings.ScreenRecords_ScreenRecords_Source.EnsureEndsWithTwoDots();
            btnGoBack.Text = Strings.TxtGoBack;

            // Captions use the gray color and values use the global text color. lbPasswordValue is
            // not in the value chain, so it keeps the White set in the designer.
            this.lbPassword.ForeColor = this.lbEmail.ForeColor = this.lbPhone.ForeColor = this.lbZipCode.ForeColor = this.lbCountry.ForeColor = this.lbState.ForeColor = this.lbCity.ForeColor = this.lbAddress.ForeColor
                = this.lbName.ForeColor = this.lbType.ForeColor = this.lbSource.ForeColor = this.lbDate.ForeColor = DarkWebVerifyProColors.GrayColor;

            this.lbNameValue.ForeColor = this.lbTypeValue.ForeColor = this.lbSourceValue.ForeColor = this.lbDateValue.ForeColor = this.lbAddressValue.ForeColor = this.lbCityValue.ForeColor
                = this.lbStateValue.ForeColor = this.lbCountryValue.ForeColor = this.lbZipCodeValue.ForeColor = this.lbPhoneValue.ForeColor = this.lbEmailValue.ForeColor
                    = Skin.GlobalTextColor;

            // This empties the designer's "Some value" placeholders, so a new control shows blank
            // values until UpdateValues runs. lbPasswordValue is not among them and keeps its
            // placeholder until then.
            this.ClearText();

                // Each host draws String1..String4 as separate runs with matching colors: String1
                // caption in gray, String2 body text, String3 highlight in orange, String4 body
                // text again. The System.Drawing colors are rebuilt channel by channel because the
                // hosts take System.Windows.Media.Color.
                this.wpfTextBlockDescription.TextColorString1 = this.wpfTextBlockRecommendations.TextColorString1 = System.Windows.Media.Color.FromArgb(DarkWebVerifyProColors.GrayColor.A, DarkWebVerifyProColors.GrayColor.R, DarkWebVerifyProColors.GrayColor.G, DarkWebVerifyProColors.GrayColor.B);
                this.wpfTextBlockDescription.TextColorString2 = this.wpfTextBlockRecommendations.TextColorString2 = System.Windows.Media.Color.FromArgb(Skin.GlobalTextColor.A, Skin.GlobalTextColor.R, Skin.GlobalTextColor.G, Skin.GlobalTextColor.B);
                this.wpfTextBlockDescription.TextColorString3 = this.wpfTextBlockRecommendations.TextColorString3 = System.Windows.Media.Color.FromArgb(DarkWebVerifyProColors.OrangeColor.A, DarkWebVerifyProColors.OrangeColor.R, DarkWebVerifyProColors.OrangeColor.G, DarkWebVerifyProColors.OrangeColor.B);
                this.wpfTextBlockDescription.TextColorString4 = this.wpfTextBlockRecommendations.TextColorString4 = System.Windows.Media.Color.FromArgb(Skin.GlobalTextColor.A, Skin.GlobalTextColor.R, Skin.GlobalTextColor.G, Skin.GlobalTextColor.B);

            this.btnGoBack.Click += BtnGoBack_Click;
        }


        /// <summary>
        /// Erases all the values on form
        /// </summary>
        private void ClearText()
        {
            // The password value and the two text-block hosts are not touched here.
            this.lbNameValue.Text = lbTypeValue.Text = lbSourceValue.Text = lbDateValue.Text = lbAddressValue.Text = lbCityValue.Text
                = lbStateValue.Text = lbCountryValue.Text = lbZipCodeValue.Text = lbPhoneValue.Text = lbEmailValue.Text = String.Empty;
        }

        /// <summary>
        /// BackClicked Event
        /// </summary>
        public event EventHandler BackClicked;

        /// <summary>
        /// Triggers BackClicked Event
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Arguments</param>
        private void BtnGoBack_Click(object sender, EventArgs e)
        {
            // The button is passed on as the sender, not this control. With no subscribers the
            // null-conditional call does nothing.
            this.BackClicked?.Invoke(sender, e);
        }

        /// <summary>
        /// Updates Profile Image / Data with new values
        /// </summary>
        /// <param name="image">Profile Image</param>
        /// <param name="profile">Dark Web Profile Information</param>
        /// <param name="searchValues">Search Values</param>
        public void UpdateValues(Image image, DarkWebProfile profile, SearchValues searchValues)
        {
            // Invoke runs the body synchronously on the thread that owns the control's handle, so
            // callers on worker threads are blocked until the labels are written. The handle must
            // already exist.
            this.Invoke((MethodInvoker)(() =>
            {
                // Clearing first keeps values from the previously shown profile out of fields this
                // profile leaves null.
                this.ClearText();

                // A null image leaves the image already on the profile button in place.
                if (image != null)
                {
                    this.profileButtonImage.ProfileImage = image;
                }

                // The button name falls back from Name to Email to the translated Unknown, and
                // whitespace-only values count as missing. searchValues itself is dereferenced
                // without a check.
                if (!String.IsNullOrWhiteSpace(searchValues.Name))
                {
                    this.profileButtonImage.ProfileName = searchValues.Name;
                }
                else if (!String.IsNullOrWhiteSpace(searchValues.Email))
                {
                    this.profileButtonImage.ProfileName = searchValues.Email;
                }
                else
                {
                    this.profileButtonImage.ProfileName = Strings.Unknown;
                }


                // Each field below is written only when its source value is non-null; otherwise it
                // keeps the empty text set by ClearText.
                if (profile?.Information?.Date != null)
                {
                    this.lbDateValue.Text = profile.Information.Date;
                }

                if (profile?.Source != null)
                {
                    if (profile.Source.Name != null)
                    {
                        this.lbNameValue.Text = profile.Source.Name;
                    }

                    if (profile.Source.Type != null)
                    {
                        this.lbTypeValue.Text = profile.Source.Type;
                    }

                    if (profile.Source.Source != null)
                    {
                        this.lbSourceValue.Text = profile.Source.Source;
                    }
                }

                if (profile?.Information?.Masked != null)
                {
                    if (profile.Information.Masked.Address != null)
                    {
                        this.lbAddressValue.Text = profile.Information.Masked.Address;
                    }

                    if (profile.Information.Masked.City != null)
                    {
                        this.lbCityValue.Text = profile.Information.Masked.City;
                    }

                    // Unlike Address and City, these four are assigned without a null check.
                    this.lbStateValue.Text = profile.Information.Masked.State;
                    this.lbCountryValue.Text = profile.Information.Masked.Country;
                    this.lbZipCodeValue.Text = profile.Information.Masked.Zip;
                    this.lbPhoneValue.Text = profile.Information.Masked.Telephone;
                }

                if (profile?.Information?.Email != null)
                {
                    this.lbEmailValue.Text = profile.Information.Email;
                }

                // A missing profile or Information counts as no password. Otherwise the Password
                // value goes through Convert.ToBoolean, and the result selects the Yes or No
                // button string.
                bool containsPassword = profile?.Information != null && Convert.ToBoolean(profile.Information.Password);


                this.lbPasswordValue.Text = containsPassword
                    ? Strings.Warning_YesButton
                    : Strings.Warning_NoButton;


                // Without a Source, both text hosts keep whatever the previous profile put in
                // them, since ClearText never resets them.
                if (profile?.Source != null)
                {
                    string searchValue = profile.Source.Name;
                    string desc = profile.Source.Description ?? string.Empty;

                    if (!String.IsNullOrWhiteSpace(searchValue))
                    {
                        // Regex.Escape makes the name match literally: a name "a.b" matches only
                        // "a.b", not "axb". The match is case-sensitive.
                        Match match = Regex.Match(desc, Regex.Escape(searchValue));

                        if (match.Success)
                        {
                            // A count of 2 splits only at the first occurrence. For desc "Leak on
                            // Foo forum, Foo users" and name "Foo", parts is ["Leak on ", " forum,
                            // Foo users"]. Because the match succeeded, parts[1] always exists.
                            string[] parts = new Regex(Regex.Escape(searchValue)).Split(desc, 2);

                            // The text before the first occurrence and all the text after it
                            // are used. String3 takes TextColorString3 (orange), so the
                            // name stands out between two runs of body text.
                            string str1 = parts[0];
                            // The matched text becomes String3, which takes the orange
                            // TextColorString3, so the name stands out between the two body runs.
                            string str2 = match.Value;
                            string str3 = parts[1];

                            this.wpfTextBlockDescription.String1 = Strings.Description.EnsureEndsWithTwoDots();
                            this.wpfTextBlockDescription.String2 = str1;
                            this.wpfTextBlockDescription.String3 = str2;
                            this.wpfTextBlockDescription.String4 = str3.EnsureEndsWithDot();
                        }
                        else 
                        {
                            // With no occurrence, the whole description goes into the body run,
                            // and the highlight and trailing runs are emptied so that earlier text
                            // does not remain.
                            this.wpfTextBlockDescription.String1 = Strings.Description.EnsureEndsWithTwoDots();
                            this.wpfTextBlockDescription.String2 = desc.EnsureEndsWithDot();
                            this.wpfTextBlockDescription.String3 = String.Empty;
                            this.wpfTextBlockDescription.String4 = String.Empty;
                        }
                    }
                    else 
                    {
                        // An empty or whitespace source name skips the search; Source.Description
                        // is used directly here rather than desc.
                        this.wpfTextBlockDescription.String1 = Strings.Description.EnsureEndsWithTwoDots();
                        this.wpfTextBlockDescription.String2 = profile.Source.Description.EnsureEndsWithDot();
                        this.wpfTextBlockDescription.String3 = String.Empty;
                        this.wpfTextBlockDescription.String4 = String.Empty;
                    }

                    this.wpfTextBlockRecommendations.String1 = Strings.Recommendations.EnsureEndsWithTwoDots();
                    this.wpfTextBlockRecommendations.String2 = profile.Source.Recommendations.EnsureEndsWithDot();
                    this.wpfTextBlockRecommendations.String3 = String.Empty;
                    this.wpfTextBlockRecommendations.String4 = String.Empty;

                    // Layout is held while both hosts rebuild their text. Each Size is taken from
                    // CustSize after UpdateText and rounded up to whole pixels, so 804.2 × 20.5
                    // becomes 805 × 21. The table then re-stacks description in row 0, the
                    // 10-pixel spacer in row 1 and recommendations in row 2.
                    this.transparentTableLayoutPanel2.SuspendLayout();
                    this.wpfTextBlockDescription.UpdateText();
                    this.wpfTextBlockDescription.Size = new Size((int)Math.Ceiling(this.wpfTextBlockDescription.CustSize.Width), (int)Math.Ceiling(this.wpfTextBlockDescription.CustSize.Height));
                    this.wpfTextBlockRecommendations.UpdateText();
                    this.wpfTextBlockRecommendations.Size = new Size((int)Math.Ceiling(this.wpfTextBlockRecommendations.CustSize.Width), (int)Math.Ceiling(this.wpfTextBlockRecommendations.CustSize.Height));
                    this.transparentTableLayoutPanel2.PerformLayout();
                    this.transparentTableLayoutPanel2.ResumeLayout(true);
                }
            }));
        }

        /// <summary>
        /// Paints a line
        /// </summary>
        /// <param name="e">On Paint Event Arguments</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Base painting runs first so the line is drawn over the background.
            base.OnPaint(e);
            int sum = 0;

            int[] rowHeights = this.transparentTableLayoutPanel1.GetRowHeights();

            // This adds the heights of rows 0 and 1 and half of row 2, the 30-pixel spacer row, so
            // the line lands in the middle of that gap. For runtime heights 23, 23 and 30, sum is
            // 23 + 23 + 15 = 61.
            for (int i = 0; i < 3; i++)
            {
                int rowHeight = i == 2 ? rowHeights[i] / 2 : rowHeights[i];
                sum += rowHeight;
            }

            Pen penBlack = new Pen(DarkWebVerifyProColors.BorderAndLinesColor, 1.5f);
            // With the designer location (220, 20) and width 660, the line runs from x 220 to 220
            // / 2 + 660 = 770, at y 20 + sum.
            Point p1 = new Point(this.transparentTableLayoutPanel1.Location.X, this.transparentTableLayoutPanel1.Location.Y + sum);
            Point p2 = new Point((this.transparentTableLayoutPanel1.Location.X / 2) + this.transparentTableLayoutPanel1.Width, this.transparentTableLayoutPanel1.Location.Y + (sum));
            e.Graphics.DrawLine(penBlack, p1, p2);
            // A new pen is made on every paint and disposed right after the single DrawLine call.
            penBlack.Dispose();
        }
    }
}
