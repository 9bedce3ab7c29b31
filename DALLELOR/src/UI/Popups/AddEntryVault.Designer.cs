namespace DALLELOR.UI.Popups
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using UI.ListView;

    public partial class AddEntryVault
    {
        private IContainer components;
        private TextBoxEx txtUserName;
        private TextBoxEx txtUrl;
        private TextBoxEx txtTitle;
        private Label lRepeat;
        private Label lPassword;
        private Label lUserName;
        private Label lUrl;
        private Label lTitle;
        private Label lCategory;
        private Label lbHeadLine;
        private PictureBox pbLogo;
        private Label lQuality;
        private PictureBox qualityBar;
        private PictureBox btnAdd;
        private TextBoxEx txtPassword;
        private TextBoxEx txtRepeatPassword;
        private PictureBox btnShow;
        private PictureBox btnGenerate;
        private ErrorProvider errorProvider;
        private CategoryCombo cbCategory;
        private GlacialList dropDownList;
        private ImageButton btnOk;
        private ImageButton btnCancel;
        private ToolTip toolTip;
        private Button btnClose;

        private void InitializeComponent()
        {
            this.components = new Container();
            var resources = new ComponentResourceManager(typeof(AddEntryVault));
            var glColumn1 = new GLColumn();
            this.lRepeat = new Label();
            this.lPassword = new Label();
            this.lUserName = new Label();
            this.lUrl = new Label();
            this.lTitle = new Label();
            this.lCategory = new Label();
            this.lbHeadLine = new Label();
            this.pbLogo = new PictureBox();
            this.lQuality = new Label();
            this.qualityBar = new PictureBox();
            this.btnAdd = new PictureBox();
            this.btnShow = new PictureBox();
            this.btnGenerate = new PictureBox();
            this.errorProvider = new ErrorProvider(this.components);
            this.toolTip = new ToolTip(this.components);
            this.btnClose = new Button();
            this.btnOk = new ImageButton();
            this.btnCancel = new ImageButton();
            this.dropDownList = new GlacialList();
            this.cbCategory = new CategoryCombo();
            this.txtRepeatPassword = new TextBoxEx();
            this.txtPassword = new TextBoxEx();
            this.txtUserName = new TextBoxEx();
            this.txtUrl = new TextBoxEx();
            this.txtTitle = new TextBoxEx();
            ((ISupportInitialize)this.pbLogo).BeginInit();
            ((ISupportInitialize)this.qualityBar).BeginInit();
            ((ISupportInitialize)this.btnAdd).BeginInit();
            ((ISupportInitialize)this.btnShow).BeginInit();
            ((ISupportInitialize)this.btnGenerate).BeginInit();
            ((ISupportInitialize)this.errorProvider).BeginInit();
            ((ISupportInitialize)this.btnOk).BeginInit();
            ((ISupportInitialize)this.btnCancel).BeginInit();
            this.SuspendLayout();

            // lRepeat
            this.lRepeat.BackColor = Color.Transparent;
            this.lRepeat.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.lRepeat.ForeColor = Color.White;
            this.lRepeat.Location = new Point(50, 309);
            this.lRepeat.Name = "lRepeat";
            this.lRepeat.Size = new Size(100, 36);
            this.lRepeat.TabIndex = 126;
            this.lRepeat.Text = "Repeat:";
            this.lRepeat.TextAlign = ContentAlignment.MiddleLeft;

            // lPassword
            this.lPassword.AutoSize = true;
            this.lPassword.BackColor = Color.Transparent;
            this.lPassword.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.lPassword.ForeColor = Color.White;
            this.lPassword.Location = new Point(50, 285);
            this.lPassword.Name = "lPassword";
            this.lPassword.Size = new Size(66, 18);
            this.lPassword.TabIndex = 125;
            this.lPassword.Text = "Password:";

            // lUserName
            this.lUserName.AutoSize = true;
            this.lUserName.BackColor = Color.Transparent;
            this.lUserName.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.lUserName.ForeColor = Color.White;
            this.lUserName.Location = new Point(50, 254);
            this.lUserName.Name = "lUserName";
            this.lUserName.Size = new Size(76, 18);
            this.lUserName.TabIndex = 124;
            this.lUserName.Text = "User Name:";

            // lUrl
            this.lUrl.AutoSize = true;
            this.lUrl.BackColor = Color.Transparent;
            this.lUrl.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.lUrl.ForeColor = Color.White;
            this.lUrl.Location = new Point(50, 222);
            this.lUrl.Name = "lUrl";
            this.lUrl.Size = new Size(36, 18);
            this.lUrl.TabIndex = 123;
            this.lUrl.Text = "URL:";

            // lTitle
            this.lTitle.AutoSize = true;
            this.lTitle.BackColor = Color.Transparent;
            this.lTitle.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.lTitle.ForeColor = Color.White;
            this.lTitle.Location = new Point(50, 191);
            this.lTitle.Name = "lTitle";
            this.lTitle.Size = new Size(39, 18);
            this.lTitle.TabIndex = 122;
            this.lTitle.Text = "Title:";

            // lCategory
            this.lCategory.AutoSize = true;
            this.lCategory.BackColor = Color.Transparent;
            this.lCategory.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.lCategory.ForeColor = Color.White;
            this.lCategory.Location = new Point(50, 158);
            this.lCategory.Name = "lCategory";
            this.lCategory.Size = new Size(65, 18);
            this.lCategory.TabIndex = 121;
            this.lCategory.Text = "Category:";

            // lbHeadLine
            this.lbHeadLine.BackColor = Color.Transparent;
            this.lbHeadLine.Font = new Font("Trebuchet MS", 15.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.lbHeadLine.ForeColor = Color.White;
            this.lbHeadLine.Location = new Point(0, 80);
            this.lbHeadLine.Name = "lbHeadLine";
            this.lbHeadLine.Size = new Size(450, 27);
            this.lbHeadLine.TabIndex = 120;
            this.lbHeadLine.Text = "Add Entry";
            this.lbHeadLine.TextAlign = ContentAlignment.MiddleCenter;

            // pbLogo
            this.pbLogo.BackColor = Color.Transparent;
            this.pbLogo.Image = Properties.Resources.logo_reg;
            this.pbLogo.Location = new Point(129, 9);
            this.pbLogo.Margin = new Padding(0);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new Size(200, 60);
            this.pbLogo.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbLogo.TabIndex = 119;
            this.pbLogo.TabStop = false;

            // lQuality
            this.lQuality.AutoSize = true;
            this.lQuality.BackColor = Color.Transparent;
            this.lQuality.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.lQuality.ForeColor = Color.White;
            this.lQuality.Location = new Point(50, 350);
            this.lQuality.Margin = new Padding(2, 0, 2, 0);
            this.lQuality.Name = "lQuality";
            this.lQuality.Size = new Size(54, 18);
            this.lQuality.TabIndex = 135;
            this.lQuality.Text = "Quality:";

            // qualityBar
            this.qualityBar.BackColor = Color.Transparent;
            this.qualityBar.BackgroundImage = Properties.Resources.quality_bar1;
            this.qualityBar.BackgroundImageLayout = ImageLayout.Stretch;
            this.qualityBar.Location = new Point(172, 357);
            this.qualityBar.Name = "qualityBar";
            this.qualityBar.Size = new Size(220, 5);
            this.qualityBar.TabIndex = 136;
            this.qualityBar.TabStop = false;

            // btnAdd
            this.btnAdd.BackColor = Color.Transparent;
            this.btnAdd.Image = Properties.Resources.icon_add;
            this.btnAdd.Location = new Point(363, 152);
            this.btnAdd.Margin = new Padding(0, 5, 0, 5);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(31, 30);
            this.btnAdd.SizeMode = PictureBoxSizeMode.Zoom;
            this.btnAdd.TabIndex = 199;
            this.btnAdd.TabStop = false;
            this.btnAdd.Click += this.btnAdd_Click;
            this.btnAdd.MouseHover += this.btnAdd_MouseHover;

            // btnShow
            this.btnShow.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.btnShow.BackColor = Color.Transparent;
            this.btnShow.Image = Properties.Resources.popup_pass_hide;
            this.btnShow.Location = new Point(382, 285);
            this.btnShow.Margin = new Padding(0, 5, 0, 5);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new Size(12, 21);
            this.btnShow.SizeMode = PictureBoxSizeMode.Zoom;
            this.btnShow.TabIndex = 202;
            this.btnShow.TabStop = false;
            this.btnShow.Click += this.toggleHide_Click;
            this.btnShow.MouseHover += this.btnShow_MouseHover;

            // btnGenerate
            this.btnGenerate.BackColor = Color.Transparent;
            this.btnGenerate.Image = Properties.Resources.popup_lock;
            this.btnGenerate.Location = new Point(371, 319);
            this.btnGenerate.Margin = new Padding(0, 5, 0, 5);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new Size(23, 21);
            this.btnGenerate.SizeMode = PictureBoxSizeMode.Zoom;
            this.btnGenerate.TabIndex = 203;
            this.btnGenerate.TabStop = false;
            this.btnGenerate.Click += this.btnGenerate_Click;
            this.btnGenerate.MouseEnter += this.btnGeneratePassword_MouseEnter;
            this.btnGenerate.MouseLeave += this.btnGeneratePassword_MouseLeave;
            this.btnGenerate.MouseHover += this.btnGeneratePassword_MouseHover;

            // errorProvider
            this.errorProvider.ContainerControl = this;
            this.errorProvider.Icon = (Icon)resources.GetObject("errorProvider.Icon");

            // btnClose
            this.btnClose.AutoSize = true;
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 64, 64);
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new Font("Trebuchet MS", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Image = Properties.Resources.close;
            this.btnClose.Location = new Point(424, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(25, 25);
            this.btnClose.TabIndex = 209;
            this.btnClose.TabStop = false;
            this.btnClose.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += this.btnCancel_Click;

            // btnOk
            this.btnOk.BackColor = Color.Transparent;
            this.btnOk.HeaderButton = false;
            this.btnOk.HorizontalniPomakTexta = 0;
            this.btnOk.Image = Properties.Resources.btn_main_color1_normal;
            this.btnOk.ImageDisabled = Properties.Resources.btn_disabled;
            this.btnOk.ImageNormal = Properties.Resources.btn_main_color1_normal;
            this.btnOk.ImagePressed = Properties.Resources.btn_main_color1_pressed;
            this.btnOk.ImageTracking = Properties.Resources.btn_main_color1_hover;
            this.btnOk.InitialImage = Properties.Resources.btn_main_color1_normal;
            this.btnOk.IsPressed = false;
            this.btnOk.Location = new Point(108, 413);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(115, 30);
            this.btnOk.SizeMode = PictureBoxSizeMode.StretchImage;
            this.btnOk.TabIndex = 208;
            this.btnOk.TabStop = false;
            this.btnOk.Text = "Ok*";
            this.btnOk.TextAlignment = ContentAlignment.MiddleCenter;
            this.btnOk.TextAlternateColor = Color.White;
            this.btnOk.TextColor = Color.White;
            this.btnOk.TextDisabledColor = Color.FromArgb(80, 255, 255, 255);
            this.btnOk.TextFont = new Font("Trebuchet MS", 10F, FontStyle.Bold);
            this.btnOk.TextHoverColor = Color.White;
            this.btnOk.Click += this.btnOk_Click;

            // btnCancel
            this.btnCancel.BackColor = Color.Transparent;
            this.btnCancel.HeaderButton = false;
            this.btnCancel.HorizontalniPomakTexta = 0;
            this.btnCancel.Image = Properties.Resources.btn_main_color3_normal;
            this.btnCancel.ImageDisabled = Properties.Resources.btn_disabled;
            this.btnCancel.ImageNormal = Properties.Resources.btn_main_color3_normal;
            this.btnCancel.ImagePressed = Properties.Resources.btn_main_color3_pressed;
            this.btnCancel.ImageTracking = Properties.Resources.btn_main_color3_hover;
            this.btnCancel.InitialImage = Properties.Resources.btn_main_color3_normal;
            this.btnCancel.IsPressed = false;
            this.btnCancel.Location = new Point(252, 413);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(115, 30);
            this.btnCancel.SizeMode = PictureBoxSizeMode.StretchImage;
            this.btnCancel.TabIndex = 207;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "Cancel*";
            this.btnCancel.TextAlignment = ContentAlignment.MiddleCenter;
            this.btnCancel.TextAlternateColor = Color.White;
            this.btnCancel.TextColor = Color.White;
            this.btnCancel.TextDisabledColor = Color.FromArgb(80, 255, 255, 255);
            this.btnCancel.TextFont = new Font("Trebuchet MS", 10F, FontStyle.Bold);
            this.btnCancel.TextHoverColor = Color.White;
            this.btnCancel.Click += this.btnCancel_Click;

            // dropDownList
            this.dropDownList.AllowColumnResize = true;
            this.dropDownList.AllowMultiselect = false;
            this.dropDownList.AlternateBackground = Color.DarkGreen;
            this.dropDownList.AlternatingColors = false;
            this.dropDownList.AutoHeight = false;
            this.dropDownList.BackColor = Color.Transparent;
            this.dropDownList.BackgroundStretchToFit = true;
            this.dropDownList.BorderColor = Color.FromArgb(120, 240, 240, 240);
            this.dropDownList.BorderStyle = FlatStyle.Flat;
            this.dropDownList.BorderWidth = 1;
            this.dropDownList.CheckBoxChecked = Properties.Resources.checkbox_check2;
            this.dropDownList.CheckBoxPenOffsetHorizontal = 0;
            this.dropDownList.CheckBoxUnchecked = Properties.Resources.checkbox_uncheck2;
            this.dropDownList.CheckBoxUncheckedDisabled = Properties.Resources.checkbox_uncheck2_disabled;
            this.dropDownList.CheckBoxUncheckedPen = null;
            glColumn1.ActivatedEmbeddedType = GLActivatedEmbeddedTypes.None;
            glColumn1.Asteriks = false;
            glColumn1.CheckBoxes = false;
            glColumn1.CheckBoxInHeader = false;
            glColumn1.Checked = false;
            glColumn1.Enabled = false;
            glColumn1.ImageAlignment = HorizontalAlignment.Left;
            glColumn1.MaxColumnWidth = 0;
            glColumn1.MinimumColumnWidth = 0;
            glColumn1.Name = "Column1";
            glColumn1.NumericSort = false;
            glColumn1.Text = "Column";
            glColumn1.TextAlignment = ContentAlignment.MiddleLeft;
            glColumn1.Width = 170;
            this.dropDownList.Columns.AddRange(new GLColumn[] { glColumn1 });
            this.dropDownList.ControlStyle = GLControlStyles.SuperFlat;
            this.dropDownList.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.dropDownList.ForeColor = Color.WhiteSmoke;
            this.dropDownList.FullRowSelect = true;
            this.dropDownList.GridColor = Color.FromArgb(120, 240, 240, 240);
            this.dropDownList.GridColorHorizontal = Color.LightBlue;
            this.dropDownList.GridLines = GLGridLines.gridBoth;
            this.dropDownList.GridLinesInHeader = true;
            this.dropDownList.GridLineStyle = GLGridLineStyles.gridNone;
            this.dropDownList.GridLineWidth = 1F;
            this.dropDownList.GridTypes = GLGridTypes.gridOnExists;
            this.dropDownList.HeaderContentAlignment = ContentAlignment.MiddleLeft;
            this.dropDownList.HeaderFont = new Font("Trebuchet MS", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.dropDownList.HeaderHeight = 0;
            this.dropDownList.HeaderVisible = false;
            this.dropDownList.HeaderWordWrap = false;
            this.dropDownList.HideHorizontalScroll = false;
            this.dropDownList.HotColumnTracking = false;
            this.dropDownList.HotItemTracking = true;
            this.dropDownList.HotTrackingColor = Color.LightGray;
            this.dropDownList.HoverEvents = false;
            this.dropDownList.HoverTime = 1;
            this.dropDownList.ImageColumnAccending = null;
            this.dropDownList.ImageColumnDescending = null;
            this.dropDownList.ImageList = null;
            this.dropDownList.ItemHeight = 24;
            this.dropDownList.ItemWordWrap = false;
            this.dropDownList.ListStates = ListStates.stateNone;
            this.dropDownList.Location = new Point(329, 449);
            this.dropDownList.MinimalnaSirinaKolone = 0;
            this.dropDownList.Name = "dropDownList";
            this.dropDownList.RadioButton = false;
            this.dropDownList.RadioChecked = null;
            this.dropDownList.RadioUnchecked = null;
            this.dropDownList.RadioUncheckedDisabled = null;
            this.dropDownList.Selectable = true;
            this.dropDownList.SelectedTextColor = Color.Black;
            this.dropDownList.SelectionColor = Color.SlateGray;
            this.dropDownList.ShowBorder = true;
            this.dropDownList.ShowFocusRect = false;
            this.dropDownList.Size = new Size(210, 117);
            this.dropDownList.SortType = SortTypes.InsertionSort;
            this.dropDownList.SuperFlatClickedColor = Color.FromArgb(80, 240, 240, 240);
            this.dropDownList.SuperFlatHeaderColor = Color.FromArgb(40, 240, 240, 240);
            this.dropDownList.TabIndex = 206;
            this.dropDownList.Click += this.sqList_Click;
            this.dropDownList.Leave += this.sqList_Leave;

            // cbCategory
            this.cbCategory.BackColor = Color.FromArgb(106, 116, 128);
            this.cbCategory.ForeColor = Color.White;
            this.cbCategory.List = this.dropDownList;
            this.cbCategory.Location = new Point(173, 154);
            this.cbCategory.Margin = new Padding(4);
            this.cbCategory.Name = "cbCategory";
            this.cbCategory.Size = new Size(184, 26);
            this.cbCategory.TabIndex = 204;
            this.cbCategory.TextFont = new Font("Trebuchet MS", 10F);

            // txtRepeatPassword
            this.txtRepeatPassword.BackColor = Color.White;
            this.txtRepeatPassword.BorderColor = Color.White;
            this.txtRepeatPassword.BorderStyle = BorderStyle.None;
            this.txtRepeatPassword.Font = new Font("Trebuchet MS", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.txtRepeatPassword.Location = new Point(172, 319);
            this.txtRepeatPassword.MaxLength = 500;
            this.txtRepeatPassword.Multiline = true;
            this.txtRepeatPassword.Name = "txtRepeatPassword";
            this.txtRepeatPassword.Size = new Size(220, 20);
            this.txtRepeatPassword.TabIndex = 201;
            this.txtRepeatPassword.TextChanged += this.txtRepeatPassword_TextChanged;
            this.txtRepeatPassword.KeyDown += this.txtRepeatPassword_KeyDown;
            this.txtRepeatPassword.Validating += this.ValidateAll_Validating;

            // txtPassword
            this.txtPassword.BackColor = Color.White;
            this.txtPassword.BorderColor = Color.White;
            this.txtPassword.BorderStyle = BorderStyle.None;
            this.txtPassword.Font = new Font("Trebuchet MS", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.txtPassword.Location = new Point(172, 285);
            this.txtPassword.MaxLength = 500;
            this.txtPassword.Multiline = true;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new Size(220, 20);
            this.txtPassword.TabIndex = 200;
            this.txtPassword.TextChanged += this.txtPassword_TextChanged;
            this.txtPassword.Validating += this.ValidateAll_Validating;

            // txtUserName
            this.txtUserName.BackColor = Color.White;
            this.txtUserName.BorderColor = Color.White;
            this.txtUserName.BorderStyle = BorderStyle.None;
            this.txtUserName.Font = new Font("Trebuchet MS", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.txtUserName.Location = new Point(173, 252);
            this.txtUserName.MaxLength = 500;
            this.txtUserName.Multiline = true;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new Size(220, 20);
            this.txtUserName.TabIndex = 130;
            this.txtUserName.TextChanged += this.OnTextChanged;
            this.txtUserName.Validating += this.ValidateAll_Validating;

            // txtUrl
            this.txtUrl.BackColor = Color.White;
            this.txtUrl.BorderColor = Color.White;
            this.txtUrl.BorderStyle = BorderStyle.None;
            this.txtUrl.Font = new Font("Trebuchet MS", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.txtUrl.Location = new Point(173, 220);
            this.txtUrl.MaxLength = 1000;
            this.txtUrl.Multiline = true;
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Size = new Size(220, 20);
            this.txtUrl.TabIndex = 129;
            this.txtUrl.TextChanged += this.OnTextChanged;
            this.txtUrl.Validating += this.ValidateAll_Validating;

            // txtTitle
            this.txtTitle.BackColor = Color.White;
            this.txtTitle.BorderColor = Color.White;
            this.txtTitle.BorderStyle = BorderStyle.None;
            this.txtTitle.Font = new Font("Trebuchet MS", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.txtTitle.Location = new Point(173, 189);
            this.txtTitle.MaxLength = 500;
            this.txtTitle.Multiline = true;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new Size(220, 20);
            this.txtTitle.TabIndex = 128;
            this.txtTitle.TextChanged += this.OnTextChanged;
            this.txtTitle.Validating += this.ValidateAll_Validating;

            // AddEntryVault
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(73, 85, 99);
            this.BackgroundImage = Properties.Resources.popup_entry;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(450, 500);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.dropDownList);
            this.Controls.Add(this.cbCategory);
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.txtRepeatPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.qualityBar);
            this.Controls.Add(this.lQuality);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.txtUrl);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.lRepeat);
            this.Controls.Add(this.lPassword);
            this.Controls.Add(this.lUserName);
            this.Controls.Add(this.lUrl);
            this.Controls.Add(this.lTitle);
            this.Controls.Add(this.lCategory);
            this.Controls.Add(this.lbHeadLine);
            this.Controls.Add(this.pbLogo);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddEntryVault";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "AddEntry";
            this.VisibleChanged += this.OnVisibleChanged;
            ((ISupportInitialize)this.pbLogo).EndInit();
            ((ISupportInitialize)this.qualityBar).EndInit();
            ((ISupportInitialize)this.btnAdd).EndInit();
            ((ISupportInitialize)this.btnShow).EndInit();
            ((ISupportInitialize)this.btnGenerate).EndInit();
            ((ISupportInitialize)this.errorProvider).EndInit();
            ((ISupportInitialize)this.btnOk).EndInit();
            ((ISupportInitialize)this.btnCancel).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
