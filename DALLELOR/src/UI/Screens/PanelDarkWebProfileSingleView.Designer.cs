namespace DALLELOR.UI.Screens
{
    partial class PanelDarkWebProfileSingleView
    {
        private System.ComponentModel.IContainer components = null;
        private TransparentPanel pnlProfileSingleView;
        private ImageButton btnGoBack;
        private TransparentTableLayoutPanel transparentTableLayoutPanel1;
        private TransparentFlowPanel transparentFlowPanelName;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.Label lbNameValue;
        private TransparentFlowPanel transparentFlowPanelDate;
        private System.Windows.Forms.Label lbDate;
        private System.Windows.Forms.Label lbDateValue;
        private TransparentFlowPanel transparentFlowPanelType;
        private System.Windows.Forms.Label lbType;
        private System.Windows.Forms.Label lbTypeValue;
        private TransparentFlowPanel transparentFlowPanelSource;
        private System.Windows.Forms.Label lbSource;
        private System.Windows.Forms.Label lbSourceValue;
        private ProfileButtonDarkWebImage profileButtonImage;
        private System.Windows.Forms.Label lbPasswordValue;
        private System.Windows.Forms.Label lbPassword;
        private System.Windows.Forms.Label lbEmailValue;
        private System.Windows.Forms.Label lbEmail;
        private System.Windows.Forms.Label lbPhoneValue;
        private System.Windows.Forms.Label lbPhone;
        private System.Windows.Forms.Label lbZipCodeValue;
        private System.Windows.Forms.Label lbZipCode;
        private System.Windows.Forms.Label lbCountryValue;
        private System.Windows.Forms.Label lbCountry;
        private System.Windows.Forms.Label lbStateValue;
        private System.Windows.Forms.Label lbState;
        private System.Windows.Forms.Label lbCityValue;
        private System.Windows.Forms.Label lbCity;
        private System.Windows.Forms.Label lbAddressValue;
        private System.Windows.Forms.Label lbAddress;
        private TransparentFlowPanel transparentFlowPanelAddress;
        private TransparentFlowPanel transparentFlowPanelPassword;
        private TransparentFlowPanel transparentFlowPanelCity;
        private TransparentFlowPanel transparentFlowPanelEmail;
        private TransparentFlowPanel transparentFlowPanelState;
        private TransparentFlowPanel transparentFlowPanelPhone;
        private TransparentFlowPanel transparentFlowPanelCountry;
        private TransparentFlowPanel transparentFlowPanelZipCode;
        private WindowsFormsControlLibrary1.TextBlockWithGridWinFormsHost wpfTextBlockDescription;
        private TransparentTableLayoutPanel transparentTableLayoutPanel2;
        private WindowsFormsControlLibrary1.TextBlockWithGridWinFormsHost wpfTextBlockRecommendations;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelDarkWebProfileSingleView));
            this.pnlProfileSingleView = new TransparentPanel();
            this.transparentTableLayoutPanel2 = new TransparentTableLayoutPanel();
            this.wpfTextBlockRecommendations = new WindowsFormsControlLibrary1.TextBlockWithGridWinFormsHost();
            this.wpfTextBlockDescription = new WindowsFormsControlLibrary1.TextBlockWithGridWinFormsHost();
            this.profileButtonImage = new ProfileButtonDarkWebImage();
            this.transparentTableLayoutPanel1 = new TransparentTableLayoutPanel();
            this.transparentFlowPanelPassword = new TransparentFlowPanel();
            this.lbPassword = new System.Windows.Forms.Label();
            this.lbPasswordValue = new System.Windows.Forms.Label();
            this.transparentFlowPanelAddress = new TransparentFlowPanel();
            this.lbAddress = new System.Windows.Forms.Label();
            this.lbAddressValue = new System.Windows.Forms.Label();
            this.transparentFlowPanelEmail = new TransparentFlowPanel();
            this.lbEmail = new System.Windows.Forms.Label();
            this.lbEmailValue = new System.Windows.Forms.Label();
            this.transparentFlowPanelCity = new TransparentFlowPanel();
            this.lbCity = new System.Windows.Forms.Label();
            this.lbCityValue = new System.Windows.Forms.Label();
            this.transparentFlowPanelPhone = new TransparentFlowPanel();
            this.lbPhone = new System.Windows.Forms.Label();
            this.lbPhoneValue = new System.Windows.Forms.Label();
            this.transparentFlowPanelState = new TransparentFlowPanel();
            this.lbState = new System.Windows.Forms.Label();
            this.lbStateValue = new System.Windows.Forms.Label();
            this.transparentFlowPanelZipCode = new TransparentFlowPanel();
            this.lbZipCode = new System.Windows.Forms.Label();
            this.lbZipCodeValue = new System.Windows.Forms.Label();
            this.transparentFlowPanelCountry = new TransparentFlowPanel();
            this.lbCountry = new System.Windows.Forms.Label();
            this.lbCountryValue = new System.Windows.Forms.Label();
            this.transparentFlowPanelName = new TransparentFlowPanel();
            this.lbName = new System.Windows.Forms.Label();
            this.lbNameValue = new System.Windows.Forms.Label();
            this.transparentFlowPanelDate = new TransparentFlowPanel();
            this.lbDate = new System.Windows.Forms.Label();
            this.lbDateValue = new System.Windows.Forms.Label();
            this.transparentFlowPanelType = new TransparentFlowPanel();
            this.lbType = new System.Windows.Forms.Label();
            this.lbTypeValue = new System.Windows.Forms.Label();
            this.transparentFlowPanelSource = new TransparentFlowPanel();
            this.lbSource = new System.Windows.Forms.Label();
            this.lbSourceValue = new System.Windows.Forms.Label();
            this.btnGoBack = new ImageButton();
            this.pnlProfileSingleView.SuspendLayout();
            this.transparentTableLayoutPanel2.SuspendLayout();
            this.transparentTableLayoutPanel1.SuspendLayout();
            this.transparentFlowPanelPassword.SuspendLayout();
            this.transparentFlowPanelAddress.SuspendLayout();
            this.transparentFlowPanelEmail.SuspendLayout();
            this.transparentFlowPanelCity.SuspendLayout();
            this.transparentFlowPanelPhone.SuspendLayout();
            this.transparentFlowPanelState.SuspendLayout();
            this.transparentFlowPanelZipCode.SuspendLayout();
            this.transparentFlowPanelCountry.SuspendLayout();
            this.transparentFlowPanelName.SuspendLayout();
            this.transparentFlowPanelDate.SuspendLayout();
            this.transparentFlowPanelType.SuspendLayout();
            this.transparentFlowPanelSource.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnGoBack)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlProfileSingleView
            // 
            this.pnlProfileSingleView.Controls.Add(this.transparentTableLayoutPanel2);
            this.pnlProfileSingleView.Controls.Add(this.profileButtonImage);
            this.pnlProfileSingleView.Controls.Add(this.transparentTableLayoutPanel1);
            this.pnlProfileSingleView.Controls.Add(this.btnGoBack);
            this.pnlProfileSingleView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlProfileSingleView.Location = new System.Drawing.Point(0, 0);
            this.pnlProfileSingleView.Margin = new System.Windows.Forms.Padding(0);
            this.pnlProfileSingleView.Name = "pnlProfileSingleView";
            this.pnlProfileSingleView.Size = new System.Drawing.Size(900, 405);
            this.pnlProfileSingleView.TabIndex = 0;
            // 
            // transparentTableLayoutPanel2
            // 
            this.transparentTableLayoutPanel2.ColumnCount = 1;
            this.transparentTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.transparentTableLayoutPanel2.Controls.Add(this.wpfTextBlockRecommendations, 0, 2);
            this.transparentTableLayoutPanel2.Controls.Add(this.wpfTextBlockDescription, 0, 0);
            this.transparentTableLayoutPanel2.Location = new System.Drawing.Point(60, 210);
            this.transparentTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.transparentTableLayoutPanel2.Name = "transparentTableLayoutPanel2";
            this.transparentTableLayoutPanel2.RowCount = 3;
            this.transparentTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.transparentTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.transparentTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.transparentTableLayoutPanel2.Size = new System.Drawing.Size(820, 160);
            this.transparentTableLayoutPanel2.TabIndex = 57;
            // 
            // wpfTextBlockRecommendations
            // 
            this.wpfTextBlockRecommendations.CustSize = ((System.Windows.Size)(resources.GetObject("wpfTextBlockRecommendations.CustSize")));
            this.wpfTextBlockRecommendations.Location = new System.Drawing.Point(0, 36);
            this.wpfTextBlockRecommendations.Margin = new System.Windows.Forms.Padding(0, 0, 5, 5);
            this.wpfTextBlockRecommendations.Name = "wpfTextBlockRecommendations";
            this.wpfTextBlockRecommendations.Size = new System.Drawing.Size(805, 21);
            this.wpfTextBlockRecommendations.String1 = null;
            this.wpfTextBlockRecommendations.String2 = null;
            this.wpfTextBlockRecommendations.String3 = null;
            this.wpfTextBlockRecommendations.String4 = null;
            this.wpfTextBlockRecommendations.TabIndex = 57;
            this.wpfTextBlockRecommendations.Text = "textBlockWithGridWinFormsHost1";
            this.wpfTextBlockRecommendations.TextColorString1 = System.Windows.Media.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.wpfTextBlockRecommendations.TextColorString2 = System.Windows.Media.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.wpfTextBlockRecommendations.TextColorString3 = System.Windows.Media.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.wpfTextBlockRecommendations.TextColorString4 = System.Windows.Media.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.wpfTextBlockRecommendations.TextValue = "TextBlock";
            // 
            // wpfTextBlockDescription
            // 
            this.wpfTextBlockDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.wpfTextBlockDescription.CustSize = ((System.Windows.Size)(resources.GetObject("wpfTextBlockDescription.CustSize")));
            this.wpfTextBlockDescription.Location = new System.Drawing.Point(0, 0);
            this.wpfTextBlockDescription.Margin = new System.Windows.Forms.Padding(0, 0, 5, 5);
            this.wpfTextBlockDescription.Name = "wpfTextBlockDescription";
            this.wpfTextBlockDescription.Size = new System.Drawing.Size(805, 21);
            this.wpfTextBlockDescription.String1 = null;
            this.wpfTextBlockDescription.String2 = null;
            this.wpfTextBlockDescription.String3 = null;
            this.wpfTextBlockDescription.String4 = null;
            this.wpfTextBlockDescription.TabIndex = 56;
            this.wpfTextBlockDescription.Text = "textBlockWithGridWinFormsHost1";
            this.wpfTextBlockDescription.TextColorString1 = System.Windows.Media.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.wpfTextBlockDescription.TextColorString2 = System.Windows.Media.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.wpfTextBlockDescription.TextColorString3 = System.Windows.Media.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.wpfTextBlockDescription.TextColorString4 = System.Windows.Media.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(0)), ((byte)(0)));
            this.wpfTextBlockDescription.TextValue = "TextBlock";
            // 
            // profileButtonImage
            // 
            this.profileButtonImage.BackColor = System.Drawing.Color.Transparent;
            this.profileButtonImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.profileButtonImage.GuideEventHandled = false;
            this.profileButtonImage.Location = new System.Drawing.Point(60, 20);
            this.profileButtonImage.Margin = new System.Windows.Forms.Padding(0);
            this.profileButtonImage.Name = "profileButtonImage";
            this.profileButtonImage.ProfileName = "";
            this.profileButtonImage.Size = new System.Drawing.Size(140, 174);
            this.profileButtonImage.TabIndex = 28;
            // 
            // transparentTableLayoutPanel1
            // 
            this.transparentTableLayoutPanel1.AutoSize = true;
            this.transparentTableLayoutPanel1.ColumnCount = 3;
            this.transparentTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.transparentTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.transparentTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.transparentTableLayoutPanel1.Controls.Add(this.transparentFlowPanelPassword, 2, 6);
            this.transparentTableLayoutPanel1.Controls.Add(this.transparentFlowPanelAddress, 0, 3);
            this.transparentTableLayoutPanel1.Controls.Add(this.transparentFlowPanelEmail, 2, 5);
            this.transparentTableLayoutPanel1.Controls.Add(this.transparentFlowPanelCity, 0, 4);
            this.transparentTableLayoutPanel1.Controls.Add(this.transparentFlowPanelPhone, 2, 4);
            this.transparentTableLayoutPanel1.Controls.Add(this.transparentFlowPanelState, 0, 5);
            this.transparentTableLayoutPanel1.Controls.Add(this.transparentFlowPanelZipCode, 2, 3);
            this.transparentTableLayoutPanel1.Controls.Add(this.transparentFlowPanelCountry, 0, 6);
            this.transparentTableLayoutPanel1.Controls.Add(this.transparentFlowPanelName, 0, 0);
            this.transparentTableLayoutPanel1.Controls.Add(this.transparentFlowPanelDate, 2, 1);
            this.transparentTableLayoutPanel1.Controls.Add(this.transparentFlowPanelType, 0, 1);
            this.transparentTableLayoutPanel1.Controls.Add(this.transparentFlowPanelSource, 2, 0);
            this.transparentTableLayoutPanel1.Location = new System.Drawing.Point(220, 20);
            this.transparentTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.transparentTableLayoutPanel1.Name = "transparentTableLayoutPanel1";
            this.transparentTableLayoutPanel1.RowCount = 7;
            this.transparentTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.transparentTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.transparentTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.transparentTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.transparentTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.transparentTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.transparentTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.transparentTableLayoutPanel1.Size = new System.Drawing.Size(660, 174);
            this.transparentTableLayoutPanel1.TabIndex = 27;
            // 
            // transparentFlowPanelPassword
            // 
            this.transparentFlowPanelPassword.AutoSize = true;
            this.transparentFlowPanelPassword.Controls.Add(this.lbPassword);
            this.transparentFlowPanelPassword.Controls.Add(this.lbPasswordValue);
            this.transparentFlowPanelPassword.Location = new System.Drawing.Point(207, 145);
            this.transparentFlowPanelPassword.Margin = new System.Windows.Forms.Padding(0);
            this.transparentFlowPanelPassword.Name = "transparentFlowPanelPassword";
            this.transparentFlowPanelPassword.Size = new System.Drawing.Size(155, 18);
            this.transparentFlowPanelPassword.TabIndex = 52;
            // 
            // lbPassword
            // 
            this.lbPassword.AutoSize = true;
            this.lbPassword.BackColor = System.Drawing.Color.Transparent;
            this.lbPassword.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPassword.ForeColor = System.Drawing.Color.White;
            this.lbPassword.Location = new System.Drawing.Point(0, 0);
            this.lbPassword.Margin = new System.Windows.Forms.Padding(0);
            this.lbPassword.Name = "lbPassword";
            this.lbPassword.Size = new System.Drawing.Size(76, 18);
            this.lbPassword.TabIndex = 43;
            this.lbPassword.Text = "Password:*";
            // 
            // lbPasswordValue
            // 
            this.lbPasswordValue.AutoSize = true;
            this.lbPasswordValue.BackColor = System.Drawing.Color.Transparent;
            this.lbPasswordValue.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPasswordValue.ForeColor = System.Drawing.Color.White;
            this.lbPasswordValue.Location = new System.Drawing.Point(76, 0);
            this.lbPasswordValue.Margin = new System.Windows.Forms.Padding(0);
            this.lbPasswordValue.Name = "lbPasswordValue";
            this.lbPasswordValue.Size = new System.Drawing.Size(79, 18);
            this.lbPasswordValue.TabIndex = 44;
            this.lbPasswordValue.Text = "Some value";
            // 
            // transparentFlowPanelAddress
            // 
            this.transparentFlowPanelAddress.AutoSize = true;
            this.transparentFlowPanelAddress.Controls.Add(this.lbAddress);
            this.transparentFlowPanelAddress.Controls.Add(this.lbAddressValue);
            this.transparentFlowPanelAddress.Location = new System.Drawing.Point(0, 76);
            this.transparentFlowPanelAddress.Margin = new System.Windows.Forms.Padding(0);
            this.transparentFlowPanelAddress.Name = "transparentFlowPanelAddress";
            this.transparentFlowPanelAddress.Size = new System.Drawing.Size(147, 18);
            this.transparentFlowPanelAddress.TabIndex = 45;
            // 
            // lbAddress
            // 
            this.lbAddress.AutoSize = true;
            this.lbAddress.BackColor = System.Drawing.Color.Transparent;
            this.lbAddress.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAddress.ForeColor = System.Drawing.Color.White;
            this.lbAddress.Location = new System.Drawing.Point(0, 0);
            this.lbAddress.Margin = new System.Windows.Forms.Padding(0);
            this.lbAddress.Name = "lbAddress";
            this.lbAddress.Size = new System.Drawing.Size(68, 18);
            this.lbAddress.TabIndex = 29;
            this.lbAddress.Text = "Address:*";
            // 
            // lbAddressValue
            // 
            this.lbAddressValue.AutoSize = true;
            this.lbAddressValue.BackColor = System.Drawing.Color.Transparent;
            this.lbAddressValue.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAddressValue.ForeColor = System.Drawing.Color.White;
            this.lbAddressValue.Location = new System.Drawing.Point(68, 0);
            this.lbAddressValue.Margin = new System.Windows.Forms.Padding(0);
            this.lbAddressValue.Name = "lbAddressValue";
            this.lbAddressValue.Size = new System.Drawing.Size(79, 18);
            this.lbAddressValue.TabIndex = 30;
            this.lbAddressValue.Text = "Some value";
            // 
            // transparentFlowPanelEmail
            // 
            this.transparentFlowPanelEmail.AutoSize = true;
            this.transparentFlowPanelEmail.Controls.Add(this.lbEmail);
            this.transparentFlowPanelEmail.Controls.Add(this.lbEmailValue);
            this.transparentFlowPanelEmail.Location = new System.Drawing.Point(207, 122);
            this.transparentFlowPanelEmail.Margin = new System.Windows.Forms.Padding(0);
            this.transparentFlowPanelEmail.Name = "transparentFlowPanelEmail";
            this.transparentFlowPanelEmail.Size = new System.Drawing.Size(135, 18);
            this.transparentFlowPanelEmail.TabIndex = 51;
            // 
            // lbEmail
            // 
            this.lbEmail.AutoSize = true;
            this.lbEmail.BackColor = System.Drawing.Color.Transparent;
            this.lbEmail.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbEmail.ForeColor = System.Drawing.Color.White;
            this.lbEmail.Location = new System.Drawing.Point(0, 0);
            this.lbEmail.Margin = new System.Windows.Forms.Padding(0);
            this.lbEmail.Name = "lbEmail";
            this.lbEmail.Size = new System.Drawing.Size(56, 18);
            this.lbEmail.TabIndex = 41;
            this.lbEmail.Text = "E-mail:*";
            // 
            // lbEmailValue
            // 
            this.lbEmailValue.AutoSize = true;
            this.lbEmailValue.BackColor = System.Drawing.Color.Transparent;
            this.lbEmailValue.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbEmailValue.ForeColor = System.Drawing.Color.White;
            this.lbEmailValue.Location = new System.Drawing.Point(56, 0);
            this.lbEmailValue.Margin = new System.Windows.Forms.Padding(0);
            this.lbEmailValue.Name = "lbEmailValue";
            this.lbEmailValue.Size = new System.Drawing.Size(79, 18);
            this.lbEmailValue.TabIndex = 42;
            this.lbEmailValue.Text = "Some value";
            // 
            // transparentFlowPanelCity
            // 
            this.transparentFlowPanelCity.AutoSize = true;
            this.transparentFlowPanelCity.Controls.Add(this.lbCity);
            this.transparentFlowPanelCity.Controls.Add(this.lbCityValue);
            this.transparentFlowPanelCity.Location = new System.Drawing.Point(0, 99);
            this.transparentFlowPanelCity.Margin = new System.Windows.Forms.Padding(0);
            this.transparentFlowPanelCity.Name = "transparentFlowPanelCity";
            this.transparentFlowPanelCity.Size = new System.Drawing.Size(122, 18);
            this.transparentFlowPanelCity.TabIndex = 46;
            // 
            // lbCity
            // 
            this.lbCity.AutoSize = true;
            this.lbCity.BackColor = System.Drawing.Color.Transparent;
            this.lbCity.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCity.ForeColor = System.Drawing.Color.White;
            this.lbCity.Location = new System.Drawing.Point(0, 0);
            this.lbCity.Margin = new System.Windows.Forms.Padding(0);
            this.lbCity.Name = "lbCity";
            this.lbCity.Size = new System.Drawing.Size(43, 18);
            this.lbCity.TabIndex = 31;
            this.lbCity.Text = "City:*";
            // 
            // lbCityValue
            // 
            this.lbCityValue.AutoSize = true;
            this.lbCityValue.BackColor = System.Drawing.Color.Transparent;
            this.lbCityValue.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCityValue.ForeColor = System.Drawing.Color.White;
            this.lbCityValue.Location = new System.Drawing.Point(43, 0);
            this.lbCityValue.Margin = new System.Windows.Forms.Padding(0);
            this.lbCityValue.Name = "lbCityValue";
            this.lbCityValue.Size = new System.Drawing.Size(79, 18);
            this.lbCityValue.TabIndex = 32;
            this.lbCityValue.Text = "Some value";
            // 
            // transparentFlowPanelPhone
            // 
            this.transparentFlowPanelPhone.AutoSize = true;
            this.transparentFlowPanelPhone.Controls.Add(this.lbPhone);
            this.transparentFlowPanelPhone.Controls.Add(this.lbPhoneValue);
            this.transparentFlowPanelPhone.Location = new System.Drawing.Point(207, 99);
            this.transparentFlowPanelPhone.Margin = new System.Windows.Forms.Padding(0);
            this.transparentFlowPanelPhone.Name = "transparentFlowPanelPhone";
            this.transparentFlowPanelPhone.Size = new System.Drawing.Size(189, 18);
            this.transparentFlowPanelPhone.TabIndex = 50;
            // 
            // lbPhone
            // 
            this.lbPhone.AutoSize = true;
            this.lbPhone.BackColor = System.Drawing.Color.Transparent;
            this.lbPhone.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPhone.ForeColor = System.Drawing.Color.White;
            this.lbPhone.Location = new System.Drawing.Point(0, 0);
            this.lbPhone.Margin = new System.Windows.Forms.Padding(0);
            this.lbPhone.Name = "lbPhone";
            this.lbPhone.Size = new System.Drawing.Size(110, 18);
            this.lbPhone.TabIndex = 39;
            this.lbPhone.Text = "Phone Number:*";
            // 
            // lbPhoneValue
            // 
            this.lbPhoneValue.AutoSize = true;
            this.lbPhoneValue.BackColor = System.Drawing.Color.Transparent;
            this.lbPhoneValue.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPhoneValue.ForeColor = System.Drawing.Color.White;
            this.lbPhoneValue.Location = new System.Drawing.Point(110, 0);
            this.lbPhoneValue.Margin = new System.Windows.Forms.Padding(0);
            this.lbPhoneValue.Name = "lbPhoneValue";
            this.lbPhoneValue.Size = new System.Drawing.Size(79, 18);
            this.lbPhoneValue.TabIndex = 40;
            this.lbPhoneValue.Text = "Some value";
            // 
            // transparentFlowPanelState
            // 
            this.transparentFlowPanelState.AutoSize = true;
            this.transparentFlowPanelState.Controls.Add(this.lbState);
            this.transparentFlowPanelState.Controls.Add(this.lbStateValue);
            this.transparentFlowPanelState.Location = new System.Drawing.Point(0, 122);
            this.transparentFlowPanelState.Margin = new System.Windows.Forms.Padding(0);
            this.transparentFlowPanelState.Name = "transparentFlowPanelState";
            this.transparentFlowPanelState.Size = new System.Drawing.Size(131, 18);
            this.transparentFlowPanelState.TabIndex = 47;
            // 
            // lbState
            // 
            this.lbState.AutoSize = true;
            this.lbState.BackColor = System.Drawing.Color.Transparent;
            this.lbState.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbState.ForeColor = System.Drawing.Color.White;
            this.lbState.Location = new System.Drawing.Point(0, 0);
            this.lbState.Margin = new System.Windows.Forms.Padding(0);
            this.lbState.Name = "lbState";
            this.lbState.Size = new System.Drawing.Size(52, 18);
            this.lbState.TabIndex = 33;
            this.lbState.Text = "State:*";
            // 
            // lbStateValue
            // 
            this.lbStateValue.AutoSize = true;
            this.lbStateValue.BackColor = System.Drawing.Color.Transparent;
            this.lbStateValue.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStateValue.ForeColor = System.Drawing.Color.White;
            this.lbStateValue.Location = new System.Drawing.Point(52, 0);
            this.lbStateValue.Margin = new System.Windows.Forms.Padding(0);
            this.lbStateValue.Name = "lbStateValue";
            this.lbStateValue.Size = new System.Drawing.Size(79, 18);
            this.lbStateValue.TabIndex = 34;
            this.lbStateValue.Text = "Some value";
            // 
            // transparentFlowPanelZipCode
            // 
            this.transparentFlowPanelZipCode.AutoSize = true;
            this.transparentFlowPanelZipCode.Controls.Add(this.lbZipCode);
            this.transparentFlowPanelZipCode.Controls.Add(this.lbZipCodeValue);
            this.transparentFlowPanelZipCode.Location = new System.Drawing.Point(207, 76);
            this.transparentFlowPanelZipCode.Margin = new System.Windows.Forms.Padding(0);
            this.transparentFlowPanelZipCode.Name = "transparentFlowPanelZipCode";
            this.transparentFlowPanelZipCode.Size = new System.Drawing.Size(153, 18);
            this.transparentFlowPanelZipCode.TabIndex = 49;
            // 
            // lbZipCode
            // 
            this.lbZipCode.AutoSize = true;
            this.lbZipCode.BackColor = System.Drawing.Color.Transparent;
            this.lbZipCode.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbZipCode.ForeColor = System.Drawing.Color.White;
            this.lbZipCode.Location = new System.Drawing.Point(0, 0);
            this.lbZipCode.Margin = new System.Windows.Forms.Padding(0);
            this.lbZipCode.Name = "lbZipCode";
            this.lbZipCode.Size = new System.Drawing.Size(74, 18);
            this.lbZipCode.TabIndex = 37;
            this.lbZipCode.Text = "Zip Code:*";
            // 
            // lbZipCodeValue
            // 
            this.lbZipCodeValue.AutoSize = true;
            this.lbZipCodeValue.BackColor = System.Drawing.Color.Transparent;
            this.lbZipCodeValue.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbZipCodeValue.ForeColor = System.Drawing.Color.White;
            this.lbZipCodeValue.Location = new System.Drawing.Point(74, 0);
            this.lbZipCodeValue.Margin = new System.Windows.Forms.Padding(0);
            this.lbZipCodeValue.Name = "lbZipCodeValue";
            this.lbZipCodeValue.Size = new System.Drawing.Size(79, 18);
            this.lbZipCodeValue.TabIndex = 38;
            this.lbZipCodeValue.Text = "Some value";
            // 
            // transparentFlowPanelCountry
            // 
            this.transparentFlowPanelCountry.AutoSize = true;
            this.transparentFlowPanelCountry.Controls.Add(this.lbCountry);
            this.transparentFlowPanelCountry.Controls.Add(this.lbCountryValue);
            this.transparentFlowPanelCountry.Location = new System.Drawing.Point(0, 145);
            this.transparentFlowPanelCountry.Margin = new System.Windows.Forms.Padding(0);
            this.transparentFlowPanelCountry.Name = "transparentFlowPanelCountry";
            this.transparentFlowPanelCountry.Size = new System.Drawing.Size(147, 18);
            this.transparentFlowPanelCountry.TabIndex = 48;
            // 
            // lbCountry
            // 
            this.lbCountry.AutoSize = true;
            this.lbCountry.BackColor = System.Drawing.Color.Transparent;
            this.lbCountry.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCountry.ForeColor = System.Drawing.Color.White;
            this.lbCountry.Location = new System.Drawing.Point(0, 0);
            this.lbCountry.Margin = new System.Windows.Forms.Padding(0);
            this.lbCountry.Name = "lbCountry";
            this.lbCountry.Size = new System.Drawing.Size(68, 18);
            this.lbCountry.TabIndex = 35;
            this.lbCountry.Text = "Country:*";
            // 
            // lbCountryValue
            // 
            this.lbCountryValue.AutoSize = true;
            this.lbCountryValue.BackColor = System.Drawing.Color.Transparent;
            this.lbCountryValue.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCountryValue.ForeColor = System.Drawing.Color.White;
            this.lbCountryValue.Location = new System.Drawing.Point(68, 0);
            this.lbCountryValue.Margin = new System.Windows.Forms.Padding(0);
            this.lbCountryValue.Name = "lbCountryValue";
            this.lbCountryValue.Size = new System.Drawing.Size(79, 18);
            this.lbCountryValue.TabIndex = 36;
            this.lbCountryValue.Text = "Some value";
            // 
            // transparentFlowPanelName
            // 
            this.transparentFlowPanelName.AutoSize = true;
            this.transparentFlowPanelName.BackColor = System.Drawing.Color.Transparent;
            this.transparentFlowPanelName.Controls.Add(this.lbName);
            this.transparentFlowPanelName.Controls.Add(this.lbNameValue);
            this.transparentFlowPanelName.Location = new System.Drawing.Point(0, 0);
            this.transparentFlowPanelName.Margin = new System.Windows.Forms.Padding(0);
            this.transparentFlowPanelName.Name = "transparentFlowPanelName";
            this.transparentFlowPanelName.Size = new System.Drawing.Size(132, 18);
            this.transparentFlowPanelName.TabIndex = 23;
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.BackColor = System.Drawing.Color.Transparent;
            this.lbName.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbName.ForeColor = System.Drawing.Color.White;
            this.lbName.Location = new System.Drawing.Point(0, 0);
            this.lbName.Margin = new System.Windows.Forms.Padding(0);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(53, 18);
            this.lbName.TabIndex = 14;
            this.lbName.Text = "Name:*";
            // 
            // lbNameValue
            // 
            this.lbNameValue.AutoSize = true;
            this.lbNameValue.BackColor = System.Drawing.Color.Transparent;
            this.lbNameValue.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNameValue.ForeColor = System.Drawing.Color.White;
            this.lbNameValue.Location = new System.Drawing.Point(53, 0);
            this.lbNameValue.Margin = new System.Windows.Forms.Padding(0);
            this.lbNameValue.Name = "lbNameValue";
            this.lbNameValue.Size = new System.Drawing.Size(79, 18);
            this.lbNameValue.TabIndex = 19;
            this.lbNameValue.Text = "Some value";
            // 
            // transparentFlowPanelDate
            // 
            this.transparentFlowPanelDate.AutoSize = true;
            this.transparentFlowPanelDate.Controls.Add(this.lbDate);
            this.transparentFlowPanelDate.Controls.Add(this.lbDateValue);
            this.transparentFlowPanelDate.Location = new System.Drawing.Point(207, 23);
            this.transparentFlowPanelDate.Margin = new System.Windows.Forms.Padding(0);
            this.transparentFlowPanelDate.Name = "transparentFlowPanelDate";
            this.transparentFlowPanelDate.Size = new System.Drawing.Size(127, 18);
            this.transparentFlowPanelDate.TabIndex = 26;
            // 
            // lbDate
            // 
            this.lbDate.AutoSize = true;
            this.lbDate.BackColor = System.Drawing.Color.Transparent;
            this.lbDate.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDate.ForeColor = System.Drawing.Color.White;
            this.lbDate.Location = new System.Drawing.Point(0, 0);
            this.lbDate.Margin = new System.Windows.Forms.Padding(0);
            this.lbDate.Name = "lbDate";
            this.lbDate.Size = new System.Drawing.Size(48, 18);
            this.lbDate.TabIndex = 17;
            this.lbDate.Text = "Date:*";
            // 
            // lbDateValue
            // 
            this.lbDateValue.AutoSize = true;
            this.lbDateValue.BackColor = System.Drawing.Color.Transparent;
            this.lbDateValue.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDateValue.ForeColor = System.Drawing.Color.White;
            this.lbDateValue.Location = new System.Drawing.Point(48, 0);
            this.lbDateValue.Margin = new System.Windows.Forms.Padding(0);
            this.lbDateValue.Name = "lbDateValue";
            this.lbDateValue.Size = new System.Drawing.Size(79, 18);
            this.lbDateValue.TabIndex = 22;
            this.lbDateValue.Text = "Some value";
            // 
            // transparentFlowPanelType
            // 
            this.transparentFlowPanelType.AutoSize = true;
            this.transparentFlowPanelType.Controls.Add(this.lbType);
            this.transparentFlowPanelType.Controls.Add(this.lbTypeValue);
            this.transparentFlowPanelType.Location = new System.Drawing.Point(0, 23);
            this.transparentFlowPanelType.Margin = new System.Windows.Forms.Padding(0);
            this.transparentFlowPanelType.Name = "transparentFlowPanelType";
            this.transparentFlowPanelType.Size = new System.Drawing.Size(126, 18);
            this.transparentFlowPanelType.TabIndex = 24;
            // 
            // lbType
            // 
            this.lbType.AutoSize = true;
            this.lbType.BackColor = System.Drawing.Color.Transparent;
            this.lbType.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbType.ForeColor = System.Drawing.Color.White;
            this.lbType.Location = new System.Drawing.Point(0, 0);
            this.lbType.Margin = new System.Windows.Forms.Padding(0);
            this.lbType.Name = "lbType";
            this.lbType.Size = new System.Drawing.Size(47, 18);
            this.lbType.TabIndex = 15;
            this.lbType.Text = "Type:*";
            // 
            // lbTypeValue
            // 
            this.lbTypeValue.AutoSize = true;
            this.lbTypeValue.BackColor = System.Drawing.Color.Transparent;
            this.lbTypeValue.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTypeValue.ForeColor = System.Drawing.Color.White;
            this.lbTypeValue.Location = new System.Drawing.Point(47, 0);
            this.lbTypeValue.Margin = new System.Windows.Forms.Padding(0);
            this.lbTypeValue.Name = "lbTypeValue";
            this.lbTypeValue.Size = new System.Drawing.Size(79, 18);
            this.lbTypeValue.TabIndex = 20;
            this.lbTypeValue.Text = "Some value";
            // 
            // transparentFlowPanelSource
            // 
            this.transparentFlowPanelSource.AutoSize = true;
            this.transparentFlowPanelSource.Controls.Add(this.lbSource);
            this.transparentFlowPanelSource.Controls.Add(this.lbSourceValue);
            this.transparentFlowPanelSource.Location = new System.Drawing.Point(207, 0);
            this.transparentFlowPanelSource.Margin = new System.Windows.Forms.Padding(0);
            this.transparentFlowPanelSource.Name = "transparentFlowPanelSource";
            this.transparentFlowPanelSource.Size = new System.Drawing.Size(140, 18);
            this.transparentFlowPanelSource.TabIndex = 25;
            // 
            // lbSource
            // 
            this.lbSource.AutoSize = true;
            this.lbSource.BackColor = System.Drawing.Color.Transparent;
            this.lbSource.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSource.ForeColor = System.Drawing.Color.White;
            this.lbSource.Location = new System.Drawing.Point(0, 0);
            this.lbSource.Margin = new System.Windows.Forms.Padding(0);
            this.lbSource.Name = "lbSource";
            this.lbSource.Size = new System.Drawing.Size(61, 18);
            this.lbSource.TabIndex = 16;
            this.lbSource.Text = "Source:*";
            // 
            // lbSourceValue
            // 
            this.lbSourceValue.AutoSize = true;
            this.lbSourceValue.BackColor = System.Drawing.Color.Transparent;
            this.lbSourceValue.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSourceValue.ForeColor = System.Drawing.Color.White;
            this.lbSourceValue.Location = new System.Drawing.Point(61, 0);
            this.lbSourceValue.Margin = new System.Windows.Forms.Padding(0);
            this.lbSourceValue.Name = "lbSourceValue";
            this.lbSourceValue.Size = new System.Drawing.Size(79, 18);
            this.lbSourceValue.TabIndex = 21;
            this.lbSourceValue.Text = "Some value";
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
            this.btnGoBack.Location = new System.Drawing.Point(411, 370);
            this.btnGoBack.Margin = new System.Windows.Forms.Padding(34, 3, 3, 3);
            this.btnGoBack.Name = "btnGoBack";
            this.btnGoBack.Size = new System.Drawing.Size(79, 30);
            this.btnGoBack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnGoBack.TabIndex = 1;
            this.btnGoBack.TabStop = false;
            this.btnGoBack.Text = "Back*";
            this.btnGoBack.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGoBack.TextAlternateColor = System.Drawing.Color.White;
            this.btnGoBack.TextColor = System.Drawing.Color.White;
            this.btnGoBack.TextDisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnGoBack.TextFit = true;
            this.btnGoBack.TextFont = new System.Drawing.Font("Trebuchet MS", 10F);
            this.btnGoBack.TextHoverColor = System.Drawing.Color.White;
            // 
            // PanelDarkWebProfileSingleView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Controls.Add(this.pnlProfileSingleView);
            this.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Transparent;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PanelDarkWebProfileSingleView";
            this.Size = new System.Drawing.Size(900, 405);
            this.pnlProfileSingleView.ResumeLayout(false);
            this.pnlProfileSingleView.PerformLayout();
            this.transparentTableLayoutPanel2.ResumeLayout(false);
            this.transparentTableLayoutPanel2.PerformLayout();
            this.transparentTableLayoutPanel1.ResumeLayout(false);
            this.transparentTableLayoutPanel1.PerformLayout();
            this.transparentFlowPanelPassword.ResumeLayout(false);
            this.transparentFlowPanelPassword.PerformLayout();
            this.transparentFlowPanelAddress.ResumeLayout(false);
            this.transparentFlowPanelAddress.PerformLayout();
            this.transparentFlowPanelEmail.ResumeLayout(false);
            this.transparentFlowPanelEmail.PerformLayout();
            this.transparentFlowPanelCity.ResumeLayout(false);
            this.transparentFlowPanelCity.PerformLayout();
            this.transparentFlowPanelPhone.ResumeLayout(false);
            this.transparentFlowPanelPhone.PerformLayout();
            this.transparentFlowPanelState.ResumeLayout(false);
            this.transparentFlowPanelState.PerformLayout();
            this.transparentFlowPanelZipCode.ResumeLayout(false);
            this.transparentFlowPanelZipCode.PerformLayout();
            this.transparentFlowPanelCountry.ResumeLayout(false);
            this.transparentFlowPanelCountry.PerformLayout();
            this.transparentFlowPanelName.ResumeLayout(false);
            this.transparentFlowPanelName.PerformLayout();
            this.transparentFlowPanelDate.ResumeLayout(false);
            this.transparentFlowPanelDate.PerformLayout();
            this.transparentFlowPanelType.ResumeLayout(false);
            this.transparentFlowPanelType.PerformLayout();
            this.transparentFlowPanelSource.ResumeLayout(false);
            this.transparentFlowPanelSource.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnGoBack)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
