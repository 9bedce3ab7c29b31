using DALLELOR.Properties;
using DALLELOR.UI.ListView;
using Newtonsoft.Json;
using Setup;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using Util;
using Util.Browser;
using DALLELOR;
using DALLELOR.UI.Popups;
using DALLELOR.Translation;

namespace DALLELOR.UI.Screens
{
    public class ScreenProfile2 : UserControl, ICentralized, IGuide
    {
        public int GuidePunchLocationX;
        public int GuidePunchLocationY;
        public int GuidePunchWidth;
        public int GuidePunchHeight;
        private System.ComponentModel.IContainer components;
        private ImageButton btnGoBack;
        private Label lPicture;
        private GlacialList list2;
        private GlacialList list1;
        private Label lName;
        private ImageButton btnDelete;
        public MainWindow Main { get; set; }

        public ScreenProfile2()
        {
            this.InitializeComponent();
            // Designer widths are in 96-DPI pixels and scaled once here; the cast truncates, e.g.
            // 190 at a ratio of 1.25 gives 237.
            this.list1.Columns[0].Width = (int) ((double) this.list1.Columns[0].Width * (double) MainWindow.DpiRatio);
            this.list1.Columns[1].Width = (int)((double)this.list1.Columns[1].Width * (double)MainWindow.DpiRatio);
            this.list1.Columns[2].Width = (int)((double)this.list1.Columns[2].Width * (double)MainWindow.DpiRatio);
            this.list1.Columns[3].Width = (int)((double)this.list1.Columns[3].Width * (double)MainWindow.DpiRatio);
            this.list1.Columns[4].Width = (int)((double)this.list1.Columns[4].Width * (double)MainWindow.DpiRatio);

            this.list1.HeaderHeight = (int)((double)this.list1.HeaderHeight * (double)MainWindow.DpiRatio);
            this.list1.ItemHeight = (int)((double)this.list1.ItemHeight * (double)MainWindow.DpiRatio);

            this.list2.Columns[0].Width = (int) ((double) this.list2.Columns[0].Width * (double) MainWindow.DpiRatio);
            this.list2.Columns[1].Width = (int)((double)this.list2.Columns[1].Width * (double)MainWindow.DpiRatio);
            this.list2.Columns[2].Width = (int)((double)this.list2.Columns[2].Width * (double)MainWindow.DpiRatio);

            this.list2.HeaderHeight = (int)((double)this.list2.HeaderHeight * (double)MainWindow.DpiRatio);
            this.list2.ItemHeight = (int)((double)this.list2.ItemHeight * (double)MainWindow.DpiRatio);

            this.btnDelete.Text = Strings.TxtDeleteProfile;
            this.btnGoBack.Text = Strings.TxtGoBack;
            this.GuidePunch();
            this.Load += new EventHandler(this.ScreenProfile2_Load);
        }

        /// <summary>
        /// Subscribed here and not in the constructor because Main is a settable property and is
        /// still null while the constructor runs.
        /// </summary>
        private void ScreenProfile2_Load(object sender, EventArgs e)
        {
            if (Main != null)
            {
                Main.GuidePanelVisibilityChanged += Main_GuidePanelVisibilityChanged;
            }
        }

        private void Main_GuidePanelVisibilityChanged(MainWindow.GuideVisiblePanel visiblePanel)
        {
            // The event reaches every subscribed screen, so only the screen currently shown
            // reacts.
            if (Main.ScreenQueue.Current == ScreenControls.Profile2)
            {
                btnDelete.GuideEventHandled = Main.CurrentVisibleGuidePanel == MainWindow.GuideVisiblePanel.GuidePanelProfile3Rd;
                this.Focus();
            }
        }

        private void GuidePunch()
        {
            this.GuidePunchLocationX = this.btnDelete.Location.X;
            this.GuidePunchLocationY = this.btnDelete.Location.Y;
            this.GuidePunchWidth = this.btnDelete.Width;
            this.GuidePunchHeight = this.btnDelete.Height;
        }

        /// <summary>
        /// True removes the handler and false adds it; adding it while it is already attached would
        /// run OnMouseMove twice per move.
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

        public void UpdateGui()
        {
            if (this.Main == null || this.Main.CurrentProfile == null)
                return;
            BrowserProfile currentProfile = this.Main.CurrentProfile;
            this.SetSeverityImage(currentProfile);
            this.list1.Columns[0].Text = Strings.TxtAddress;
            this.list1.Columns[1].Text = Strings.TxtCity;
            this.list1.Columns[2].Text = Strings.TxtState;
            this.list1.Columns[3].Text = Strings.TxtCountry;
            this.list1.Columns[4].Text = Strings.TxtZipCode;

            this.list2.Columns[0].Text = Strings.TxtPhone;
            this.list2.Columns[1].Text = Strings.TxtEmail;
            this.list2.Columns[2].Text = Strings.TxtCreditCard;

            this.list1.Items.Clear();
            this.list2.Items.Clear();

            this.lName.Text = currentProfile.Name;
            // Each list gets as many rows as its longest column list, so every FillListColumns
            // call below finds a row for each value. Example: 2 addresses and 3 cities give 3
            // rows, and the third address cell stays empty.
            int count1 = currentProfile.Addresses.Count;

            if (currentProfile.Cities.Count > count1)
                count1 = currentProfile.Cities.Count;
            if (currentProfile.States.Count > count1)
                count1 = currentProfile.States.Count;
            if (currentProfile.Countries.Count > count1)
                count1 = currentProfile.Countries.Count;
            if (currentProfile.ZipCodes.Count > count1)
                count1 = currentProfile.ZipCodes.Count;

            int num = currentProfile.Phones.Count;
            if (currentProfile.Emails.Count > num)
                num = currentProfile.Emails.Count;
            if (currentProfile.CreditCards.Count > num)
                num = currentProfile.CreditCards.Count;

            // Rows must be added before the columns are filled; FillListColumns indexes existing
            // rows and never adds any.
            for (int index = 0; index < count1; ++index)
                this.AddListRow(this.list1);
            for (int index = 0; index < num; ++index)
                this.AddListRow(this.list2);

            List<string> ss = CcStrings(currentProfile);
            List<string> CCmasked = new List<string>();
            // Card numbers are masked only when the custom key is 6 or 7; every other value,
            // including a missing key, shows the card strings as CcStrings returns them.
            if (Setup.LabelSetup.GetCustom1Key().GetValueOrDefault() == 6 || Setup.LabelSetup.GetCustom1Key().GetValueOrDefault() == 7)
            {
                if (ss != null)
                {
                    foreach (var cc in ss)
                    {
                        // Entries without a semicolon are dropped, so the masked list can be
                        // shorter than the card list and later cards move up a row.
                        if (!string.IsNullOrWhiteSpace(cc) && cc.Contains(";")) // check for valid data
                        {
                            string[] ccData = cc.Split(';');
                            // An entry that does not split into exactly two parts ends the loop,
                            // and no card after it is added to the masked list.
                            if (ccData.Length != 2)
                                break;
                            string masked = ccData[0].MaskString(true, 4, '●');
                            // The semicolon is not kept; the masked first part is joined directly
                            // to the second.
                            CCmasked.Add(masked + ccData[1]);
                        }
                    }
                }
                if (ss != null)
                {
                    // ss is a fresh list built by CcStrings, so clearing it and refilling it with
                    // the masked entries leaves the profile's own cards untouched.
                    ss.Clear();
                    ss.AddRange(CCmasked);
                }
            }
            this.FillListColumns(this.list1, 0, currentProfile.Addresses);
            this.FillListColumns(this.list1, 1, currentProfile.Cities);
            this.FillListColumns(this.list1, 2, currentProfile.States);
            this.FillListColumns(this.list1, 3, currentProfile.Countries);
            this.FillListColumns(this.list1, 4, currentProfile.ZipCodes);

            this.FillListColumns(this.list2, 0, currentProfile.Phones);
            this.FillListColumns(this.list2, 1, currentProfile.Emails);
            this.FillListColumns(this.list2, 2, ss);

            this.SetSkin();
        }

        private static List<string> CcStrings(BrowserProfile profile)
        {
            var list = new List<string>(profile.CreditCards.Count);
            foreach (CreditCardInfo info in profile.CreditCards)
            {
                list.Add(info.ToString());
            }
            return list;
        }

        private void SetSkin()
        {
            foreach (var uiElements in new[] { list1, list2 })
            {
                uiElements.ForeColor = Skin.List.ItemColor;
                uiElements.BackColor = Skin.List.BackgroundColor;
                uiElements.SuperFlatClickedColor = Skin.List.HeaderClickedColor;
                uiElements.SuperFlatHeaderColor = Skin.List.HeaderColor;
                uiElements.GridColor = Skin.List.GridColor;
                uiElements.GridLineWidth = Skin.List.GridLineWidth;
                uiElements.BorderColor = Skin.List.BorderColor;
                uiElements.SelectionColor = Skin.List.SelectionColor;
                uiElements.SelectedTextColor = Skin.List.SelectedTextColor;
                uiElements.GridColorHorizontal = Skin.List.ColorGridColorHorizontal;
                uiElements.HeaderContentAlignment = ContentAlignment.MiddleCenter;
            }

            btnDelete.TextColor = Skin.Button.CleanTextColor;
            lName.BackColor = Color.Transparent;
            lName.ForeColor = Skin.GlobalTextColor;
            btnGoBack.TextColor = Skin.Button.DarkTextColor;
            // Picture size is set again on every refresh, e.g. 150 x 120 at a ratio of 1.5.
            lPicture.Size = new Size((int)(100*MainWindow.DpiRatio), (int)(80*MainWindow.DpiRatio));
        }

        private void AddListRow(GlacialList list)
        {
            var glItem = new GLItem();
            glItem.ForeColor = Skin.List.ItemColor;
            for (int index = 0; index < list.Columns.Count; ++index)
                glItem.SubItems.Add(new GLSubItem());
            list.Items.Add(glItem);
        }

        /// <summary>
        /// Precondition: the list holds at least values.Count rows and values is not null,
        /// otherwise the indexer throws.
        /// </summary>
        private void FillListColumns(GlacialList list, int column, List<string> values)
        {
            for (int index = 0; index < values.Count; ++index)
                list.Items[index].SubItems[column].Text = values[index];
        }

        public void OnGoBack(object sender, EventArgs e)
        {
            this.Main.ShowScreen(ScreenControls.Profile);
        }

        private void OnDeleteProfile(object sender, EventArgs e)
        {
            if (this.Main == null)
                return;
            // Deleting is ignored while the guide page over the delete button is shown.
            if (Main.CurrentVisibleGuidePanel == MainWindow.GuideVisiblePanel.GuidePanelProfile3Rd)
                return;
            // Only an unregistered user whose trial has not expired sees the offer first.
            if ((!this.Main.IsTrialExpired && !LocalSettings.Regged))
            {
                var popTrial = new PopTrial(this.Main, Strings.ProtectedList_ProtectedList_Delete,
                                            string.Format(
                                                Strings.
                                                    ScreenScanCleanTheTrialVersionProtectYourProfilesAndPersonalDetails,
                                                this.Main.TrialConfiguration.DaysRemaining.ToString()),
                                            PopTrial.TrialOffer.Profile);
                // The main window is dimmed only while the modal dialog is open.
                this.Main.DimAll();
                popTrial.ShowDialog();
                this.Main.UnDimAll();
                // Ignore leads to registration and Cancel aborts; any other result falls through
                // and deletes the profile.
                if (popTrial.DialogResult == DialogResult.Ignore)
                {
                    this.Main.ShowScreen(ScreenControls.Register);
                    return;
                }
                else if (popTrial.DialogResult == DialogResult.Cancel)
                {
                    return;
                }
            }
            this.Main.DeleteCurrentProfile();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // 0x02000000 is WS_EX_COMPOSITED, which has Windows paint this control and all its
                // children double-buffered together.
                createParams.ExStyle |= 0x02000000;
                return createParams;
            }
        }

        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            Window.Move(this.Main.Handle);
        }

        private void OnVisibleChanged(object sender, EventArgs e)
        {
            // The screen is refreshed each time it becomes visible, so it always shows Main's
            // current profile; it is brought to front on hide as well.
            if (Visible)
                UpdateGui();
            BringToFront();
        }

        /// <summary>
        /// Any credit card gives severity 4. Otherwise severity counts how many of addresses,
        /// e-mails and phones hold an entry longer than one character, with 0 treated as 1.
        /// Example: an address and a phone but no e-mail give 2.
        /// </summary>
        public void SetSeverityImage(BrowserProfile profile)
        {
            if (profile.CreditCards.Count > 0)
            {
                SetImage(4);
                return;
            }
            List<bool> list = new List<bool>();
            list.Clear();
            var boolAddresses = profile.Addresses.Any(i => i.Length > 1);
            list.Add(boolAddresses);
            var boolEmails = profile.Emails.Any(i => i.Length > 1);
            list.Add(boolEmails);
            var boolPhones = profile.Phones.Any(i => i.Length > 1);
            list.Add(boolPhones);
            var t = list.Count(v => v);
            if (t == 0) SetImage(1);
            if (t == 1) SetImage(1);
            if (t == 2) SetImage(2);
            if (t == 3) SetImage(3);
        }

        private void SetImage(int severity)
        {
            switch (severity)
            {
                case 1:
                    this.lPicture.Image = Resources.profile_4_normal;
                    break;
                case 2:
                    this.lPicture.Image = Resources.profile_4_normal;
                    break;
                case 3:
                    this.lPicture.Image = Resources.profile_4_normal;
                    break;
                case 4:
                    this.lPicture.Image = Resources.profile_4_normal;
                    break;
            }
            
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var glColumn1 = new DALLELOR.UI.ListView.GLColumn();
            var glColumn2 = new DALLELOR.UI.ListView.GLColumn();
            var glColumn3 = new DALLELOR.UI.ListView.GLColumn();
            var glColumn4 = new DALLELOR.UI.ListView.GLColumn();
            var glColumn5 = new DALLELOR.UI.ListView.GLColumn();
            var glColumn6 = new DALLELOR.UI.ListView.GLColumn();
            var glColumn7 = new DALLELOR.UI.ListView.GLColumn();
            var glColumn8 = new DALLELOR.UI.ListView.GLColumn();
            this.lName = new Label();
            this.lPicture = new Label();
            this.btnDelete = new ImageButton();
            this.list1 = new DALLELOR.UI.ListView.GlacialList();
            this.list2 = new DALLELOR.UI.ListView.GlacialList();
            this.btnGoBack = new ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnGoBack)).BeginInit();
            SuspendLayout();
            // 
            // lName
            // 
            this.lName.BackColor = System.Drawing.Color.Transparent;
            this.lName.Font = new System.Drawing.Font("Trebuchet MS", 11.25F);
            this.lName.ForeColor = System.Drawing.Color.White;
            this.lName.Location = new System.Drawing.Point(20, 115);
            this.lName.Name = "lName";
            this.lName.Size = new System.Drawing.Size(130, 40);
            this.lName.TabIndex = 7;
            this.lName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lPicture
            // 
            this.lPicture.BackColor = System.Drawing.Color.Transparent;
            this.lPicture.Font = new System.Drawing.Font("Trebuchet MS", 11.25F);
            this.lPicture.ForeColor = System.Drawing.Color.White;
            this.lPicture.Image = global::DALLELOR.Properties.Resources.profile_4_normal;
            this.lPicture.Location = new System.Drawing.Point(35, 20);
            this.lPicture.Name = "lPicture";
            this.lPicture.Size = new System.Drawing.Size(100, 80);
            this.lPicture.TabIndex = 1;
            this.lPicture.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnDelete
            // 
            this.btnDelete.GuideEventHandled = false;
            this.btnDelete.HeaderButton = false;
            this.btnDelete.HorizontalniPomakTexta = 0;
            this.btnDelete.Image = DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnDelete.ImageDisabled = null;
            this.btnDelete.ImageNormal = global::DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnDelete.ImagePressed = global::DALLELOR.Properties.Resources.btn_main_color1_pressed;
            this.btnDelete.ImageTracking = global::DALLELOR.Properties.Resources.btn_main_color1_hover;
            this.btnDelete.InitialImage = DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnDelete.IsPressed = false;
            this.btnDelete.Location = new System.Drawing.Point(358, 332);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(185, 40);
            this.btnDelete.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnDelete.TabIndex = 11;
            this.btnDelete.TabStop = false;
            this.btnDelete.Text = "Scan Now";
            this.btnDelete.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDelete.TextAlternateColor = System.Drawing.Color.White;
            this.btnDelete.TextColor = System.Drawing.Color.White;
            this.btnDelete.TextDisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnDelete.TextFont = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Bold);
            this.btnDelete.TextHoverColor = System.Drawing.Color.White;
            this.btnDelete.Click += new System.EventHandler(this.OnDeleteProfile);
            // 
            // list1
            // 
            this.list1.AllowColumnResize = false;
            this.list1.AllowMultiselect = false;
            this.list1.AlternateBackground = System.Drawing.Color.DarkGreen;
            this.list1.AlternatingColors = false;
            this.list1.AutoHeight = false;
            this.list1.BackColor = System.Drawing.Color.Transparent;
            this.list1.BackgroundStretchToFit = true;
            this.list1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.list1.BorderStyle = System.Windows.Forms.FlatStyle.Standard;
            this.list1.BorderWidth = 0;
            this.list1.CheckBoxChecked = global::DALLELOR.Properties.Resources.checkbox_check2;
            this.list1.CheckBoxPenOffsetHorizontal = 0;
            this.list1.CheckBoxUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2;
            this.list1.CheckBoxUncheckedDisabled = global::DALLELOR.Properties.Resources.checkbox_uncheck2_disabled;
            this.list1.CheckBoxUncheckedPen = null;
            glColumn1.ActivatedEmbeddedType = DALLELOR.UI.ListView.GLActivatedEmbeddedTypes.None;
            glColumn1.Asteriks = false;
            glColumn1.CheckBoxes = false;
            glColumn1.CheckBoxInHeader = false;
            glColumn1.Checked = false;
            glColumn1.Enabled = false;
            glColumn1.ImageAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            glColumn1.MaxColumnWidth = 0;
            glColumn1.MinimumColumnWidth = 0;
            glColumn1.Name = "Address";
            glColumn1.NumericSort = false;
            glColumn1.Text = "Address*";
            glColumn1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            glColumn1.Width = 190;
            glColumn2.ActivatedEmbeddedType = DALLELOR.UI.ListView.GLActivatedEmbeddedTypes.None;
            glColumn2.Asteriks = false;
            glColumn2.CheckBoxes = false;
            glColumn2.CheckBoxInHeader = false;
            glColumn2.Checked = false;
            glColumn2.Enabled = false;
            glColumn2.ImageAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            glColumn2.MaxColumnWidth = 0;
            glColumn2.MinimumColumnWidth = 0;
            glColumn2.Name = "City";
            glColumn2.NumericSort = false;
            glColumn2.Text = "City*";
            glColumn2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            glColumn2.Width = 130;
            glColumn3.ActivatedEmbeddedType = DALLELOR.UI.ListView.GLActivatedEmbeddedTypes.None;
            glColumn3.Asteriks = false;
            glColumn3.CheckBoxes = false;
            glColumn3.CheckBoxInHeader = false;
            glColumn3.Checked = false;
            glColumn3.Enabled = false;
            glColumn3.ImageAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            glColumn3.MaxColumnWidth = 0;
            glColumn3.MinimumColumnWidth = 0;
            glColumn3.Name = "State";
            glColumn3.NumericSort = false;
            glColumn3.Text = "State*";
            glColumn3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            glColumn3.Width = 130;
            glColumn4.ActivatedEmbeddedType = DALLELOR.UI.ListView.GLActivatedEmbeddedTypes.None;
            glColumn4.Asteriks = false;
            glColumn4.CheckBoxes = false;
            glColumn4.CheckBoxInHeader = false;
            glColumn4.Checked = false;
            glColumn4.Enabled = false;
            glColumn4.ImageAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            glColumn4.MaxColumnWidth = 0;
            glColumn4.MinimumColumnWidth = 0;
            glColumn4.Name = "Country";
            glColumn4.NumericSort = false;
            glColumn4.Text = "Country*";
            glColumn4.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            glColumn4.Width = 130;
            glColumn5.ActivatedEmbeddedType = DALLELOR.UI.ListView.GLActivatedEmbeddedTypes.None;
            glColumn5.Asteriks = false;
            glColumn5.CheckBoxes = false;
            glColumn5.CheckBoxInHeader = false;
            glColumn5.Checked = false;
            glColumn5.Enabled = false;
            glColumn5.ImageAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            glColumn5.MaxColumnWidth = 0;
            glColumn5.MinimumColumnWidth = 0;
            glColumn5.Name = "Zip Code";
            glColumn5.NumericSort = false;
            glColumn5.Text = "Zip Code*";
            glColumn5.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            glColumn5.Width = 130;
            this.list1.Columns.AddRange(new DALLELOR.UI.ListView.GLColumn[] {
            glColumn1,
            glColumn2,
            glColumn3,
            glColumn4,
            glColumn5});
            this.list1.ControlStyle = DALLELOR.UI.ListView.GLControlStyles.SuperFlat;
            this.list1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F);
            this.list1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.list1.FullRowSelect = true;
            this.list1.GridColor = System.Drawing.Color.Transparent;
            this.list1.GridColorHorizontal = System.Drawing.Color.LightBlue;
            this.list1.GridLines = DALLELOR.UI.ListView.GLGridLines.gridHorizontal;
            this.list1.GridLinesInHeader = false;
            this.list1.GridLineStyle = DALLELOR.UI.ListView.GLGridLineStyles.gridSolid;
            this.list1.GridLineWidth = 1F;
            this.list1.GridTypes = DALLELOR.UI.ListView.GLGridTypes.gridNormal;
            this.list1.HeaderContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.list1.HeaderFont = new System.Drawing.Font("Trebuchet MS", 9.75F);
            this.list1.HeaderHeight = 24;
            this.list1.HeaderVisible = true;
            this.list1.HeaderWordWrap = false;
            this.list1.HideHorizontalScroll = true;
            this.list1.HotColumnTracking = false;
            this.list1.HotItemTracking = false;
            this.list1.HotTrackingColor = System.Drawing.Color.LightSkyBlue;
            this.list1.HoverEvents = false;
            this.list1.HoverTime = 1;
            this.list1.ImageColumnAccending = null;
            this.list1.ImageColumnDescending = null;
            this.list1.ImageList = null;
            this.list1.ItemHeight = 24;
            this.list1.ItemWordWrap = false;
            this.list1.ListStates = DALLELOR.UI.ListView.ListStates.stateNone;
            this.list1.Location = new System.Drawing.Point(170, 20);
            this.list1.MinimalnaSirinaKolone = 0;
            this.list1.MouseEventHandled = false;
            this.list1.Name = "list1";
            this.list1.RadioButton = false;
            this.list1.RadioChecked = null;
            this.list1.RadioUnchecked = null;
            this.list1.RadioUncheckedDisabled = null;
            this.list1.Selectable = true;
            this.list1.SelectedTextColor = System.Drawing.Color.White;
            this.list1.SelectionColor = System.Drawing.Color.SlateGray;
            this.list1.ShowBorder = false;
            this.list1.ShowFocusRect = false;
            this.list1.Size = new System.Drawing.Size(710, 145);
            this.list1.SortType = DALLELOR.UI.ListView.SortTypes.InsertionSort;
            this.list1.SuperFlatClickedColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.list1.SuperFlatHeaderColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.list1.TabIndex = 2;
            // 
            // list2
            // 
            this.list2.AllowColumnResize = false;
            this.list2.AllowMultiselect = false;
            this.list2.AlternateBackground = System.Drawing.Color.DarkGreen;
            this.list2.AlternatingColors = false;
            this.list2.AutoHeight = false;
            this.list2.BackColor = System.Drawing.Color.Transparent;
            this.list2.BackgroundStretchToFit = true;
            this.list2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.list2.BorderStyle = System.Windows.Forms.FlatStyle.Standard;
            this.list2.BorderWidth = 0;
            this.list2.CheckBoxChecked = global::DALLELOR.Properties.Resources.checkbox_check2;
            this.list2.CheckBoxPenOffsetHorizontal = 0;
            this.list2.CheckBoxUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2;
            this.list2.CheckBoxUncheckedDisabled = global::DALLELOR.Properties.Resources.checkbox_uncheck2_disabled;
            this.list2.CheckBoxUncheckedPen = null;
            glColumn6.ActivatedEmbeddedType = DALLELOR.UI.ListView.GLActivatedEmbeddedTypes.None;
            glColumn6.Asteriks = false;
            glColumn6.CheckBoxes = false;
            glColumn6.CheckBoxInHeader = false;
            glColumn6.Checked = false;
            glColumn6.Enabled = false;
            glColumn6.ImageAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            glColumn6.MaxColumnWidth = 0;
            glColumn6.MinimumColumnWidth = 0;
            glColumn6.Name = "Phone";
            glColumn6.NumericSort = false;
            glColumn6.Text = "Phone*";
            glColumn6.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            glColumn6.Width = 288;
            glColumn7.ActivatedEmbeddedType = DALLELOR.UI.ListView.GLActivatedEmbeddedTypes.None;
            glColumn7.Asteriks = false;
            glColumn7.CheckBoxes = false;
            glColumn7.CheckBoxInHeader = false;
            glColumn7.Checked = false;
            glColumn7.Enabled = false;
            glColumn7.ImageAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            glColumn7.MaxColumnWidth = 0;
            glColumn7.MinimumColumnWidth = 0;
            glColumn7.Name = "Email";
            glColumn7.NumericSort = false;
            glColumn7.Text = "e-mail*";
            glColumn7.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            glColumn7.Width = 286;
            glColumn8.ActivatedEmbeddedType = DALLELOR.UI.ListView.GLActivatedEmbeddedTypes.None;
            glColumn8.Asteriks = false;
            glColumn8.CheckBoxes = false;
            glColumn8.CheckBoxInHeader = false;
            glColumn8.Checked = false;
            glColumn8.Enabled = false;
            glColumn8.ImageAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            glColumn8.MaxColumnWidth = 0;
            glColumn8.MinimumColumnWidth = 0;
            glColumn8.Name = "CreditCard";
            glColumn8.NumericSort = false;
            glColumn8.Text = "Credit Card*";
            glColumn8.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            glColumn8.Width = 286;
            this.list2.Columns.AddRange(new DALLELOR.UI.ListView.GLColumn[] {
            glColumn6,
            glColumn7,
            glColumn8});
            this.list2.ControlStyle = DALLELOR.UI.ListView.GLControlStyles.SuperFlat;
            this.list2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F);
            this.list2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.list2.FullRowSelect = true;
            this.list2.GridColor = System.Drawing.Color.Transparent;
            this.list2.GridColorHorizontal = System.Drawing.Color.LightBlue;
            this.list2.GridLines = DALLELOR.UI.ListView.GLGridLines.gridHorizontal;
            this.list2.GridLinesInHeader = false;
            this.list2.GridLineStyle = DALLELOR.UI.ListView.GLGridLineStyles.gridSolid;
            this.list2.GridLineWidth = 2F;
            this.list2.GridTypes = DALLELOR.UI.ListView.GLGridTypes.gridOnExists;
            this.list2.HeaderContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.list2.HeaderFont = new System.Drawing.Font("Trebuchet MS", 9.75F);
            this.list2.HeaderHeight = 24;
            this.list2.HeaderVisible = true;
            this.list2.HeaderWordWrap = false;
            this.list2.HideHorizontalScroll = true;
            this.list2.HotColumnTracking = false;
            this.list2.HotItemTracking = false;
            this.list2.HotTrackingColor = System.Drawing.Color.LightGray;
            this.list2.HoverEvents = false;
            this.list2.HoverTime = 1;
            this.list2.ImageColumnAccending = null;
            this.list2.ImageColumnDescending = null;
            this.list2.ImageList = null;
            this.list2.ItemHeight = 24;
            this.list2.ItemWordWrap = false;
            this.list2.ListStates = DALLELOR.UI.ListView.ListStates.stateNone;
            this.list2.Location = new System.Drawing.Point(20, 176);
            this.list2.MinimalnaSirinaKolone = 0;
            this.list2.MouseEventHandled = false;
            this.list2.Name = "list2";
            this.list2.RadioButton = false;
            this.list2.RadioChecked = null;
            this.list2.RadioUnchecked = null;
            this.list2.RadioUncheckedDisabled = null;
            this.list2.Selectable = true;
            this.list2.SelectedTextColor = System.Drawing.Color.White;
            this.list2.SelectionColor = System.Drawing.Color.SlateGray;
            this.list2.ShowBorder = false;
            this.list2.ShowFocusRect = false;
            this.list2.Size = new System.Drawing.Size(860, 145);
            this.list2.SortType = DALLELOR.UI.ListView.SortTypes.InsertionSort;
            this.list2.SuperFlatClickedColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.list2.SuperFlatHeaderColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.list2.TabIndex = 2;
            // 
            // btnGoBack
            // 
            this.btnGoBack.GuideEventHandled = false;
            this.btnGoBack.HeaderButton = false;
            this.btnGoBack.HorizontalniPomakTexta = 0;
            this.btnGoBack.Image = global::DALLELOR.Properties.Resources.go_back;
            this.btnGoBack.ImageDisabled = null;
            this.btnGoBack.ImageNormal = global::DALLELOR.Properties.Resources.go_back;
            this.btnGoBack.ImagePressed = global::DALLELOR.Properties.Resources.go_back_pressed;
            this.btnGoBack.ImageTracking = global::DALLELOR.Properties.Resources.go_back_hover;
            this.btnGoBack.IsPressed = false;
            this.btnGoBack.Location = new System.Drawing.Point(20, 337);
            this.btnGoBack.Margin = new System.Windows.Forms.Padding(34, 3, 3, 3);
            this.btnGoBack.Name = "btnGoBack";
            this.btnGoBack.Size = new System.Drawing.Size(79, 30);
            this.btnGoBack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnGoBack.TabIndex = 0;
            this.btnGoBack.TabStop = false;
            this.btnGoBack.Text = "Back*";
            this.btnGoBack.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGoBack.TextAlternateColor = System.Drawing.Color.White;
            this.btnGoBack.TextColor = System.Drawing.Color.White;
            this.btnGoBack.TextDisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnGoBack.TextFit = true;
            this.btnGoBack.TextFont = new System.Drawing.Font("Trebuchet MS", 10F);
            this.btnGoBack.TextHoverColor = System.Drawing.Color.White;
            this.btnGoBack.Click += new System.EventHandler(this.OnGoBack);
            // 
            // ScreenProfile2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lName);
            this.Controls.Add(this.list1);
            this.Controls.Add(this.list2);
            this.Controls.Add(this.lPicture);
            this.Controls.Add(this.btnGoBack);
            this.DoubleBuffered = true;
            this.Name = "ScreenProfile2";
            this.Size = new System.Drawing.Size(900, 405);
            this.VisibleChanged += new System.EventHandler(this.OnVisibleChanged);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnGoBack)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
