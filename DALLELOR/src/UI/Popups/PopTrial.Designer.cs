namespace DALLELOR.UI.Popups
{
    partial class PopTrial
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lbHeadLine = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.lUpgradeWillAllow = new System.Windows.Forms.Label();
            this.lbDescription = new System.Windows.Forms.Label();
            this.btnUpgradeNow = new ImageButton();
            this.btnAction = new ImageButton();
            this.transparentFlowPanel5 = new TransparentFlowPanel();
            this.transparentFlowPanel1 = new TransparentFlowPanel();
            this.pbCheck = new System.Windows.Forms.PictureBox();
            this.lbDesc1 = new System.Windows.Forms.Label();
            this.transparentFlowPanel2 = new TransparentFlowPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lbDesc2 = new System.Windows.Forms.Label();
            this.transparentFlowPanel3 = new TransparentFlowPanel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lbDesc3 = new System.Windows.Forms.Label();
            this.transparentFlowPanel4 = new TransparentFlowPanel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.lbDesc4 = new System.Windows.Forms.Label();
            this.transparentFlowPanel6 = new TransparentFlowPanel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.lbDesc5 = new System.Windows.Forms.Label();
            this.transparentTableLayoutPanel1 = new TransparentTableLayoutPanel();
            this.transparentTableLayoutPanel2 = new TransparentTableLayoutPanel();
            this.transparentTableLayoutPanel3 = new TransparentTableLayoutPanel();
            this.transparentTableLayoutPanel4 = new TransparentTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.btnUpgradeNow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAction)).BeginInit();
            this.transparentFlowPanel5.SuspendLayout();
            this.transparentFlowPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCheck)).BeginInit();
            this.transparentFlowPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.transparentFlowPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.transparentFlowPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.transparentFlowPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.transparentTableLayoutPanel1.SuspendLayout();
            this.transparentTableLayoutPanel2.SuspendLayout();
            this.transparentTableLayoutPanel3.SuspendLayout();
            this.transparentTableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbHeadLine
            // 
            this.lbHeadLine.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lbHeadLine.BackColor = System.Drawing.Color.Transparent;
            this.lbHeadLine.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHeadLine.ForeColor = System.Drawing.Color.White;
            this.lbHeadLine.Location = new System.Drawing.Point(20, 0);
            this.lbHeadLine.Margin = new System.Windows.Forms.Padding(0);
            this.lbHeadLine.Name = "lbHeadLine";
            this.lbHeadLine.Size = new System.Drawing.Size(386, 60);
            this.lbHeadLine.TabIndex = 90;
            this.lbHeadLine.Text = "YOU ARE USING A TRIAL VERSION";
            this.lbHeadLine.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnClose
            // 
            this.btnClose.AutoSize = true;
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 64, 64);
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Image = Properties.Resources.close;
            this.btnClose.Location = new System.Drawing.Point(424, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(25, 25);
            this.btnClose.TabIndex = 215;
            this.btnClose.TabStop = false;
            this.btnClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lUpgradeWillAllow
            // 
            this.lUpgradeWillAllow.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lUpgradeWillAllow.AutoEllipsis = true;
            this.lUpgradeWillAllow.AutoSize = true;
            this.lUpgradeWillAllow.BackColor = System.Drawing.Color.Transparent;
            this.lUpgradeWillAllow.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lUpgradeWillAllow.ForeColor = System.Drawing.Color.White;
            this.lUpgradeWillAllow.Location = new System.Drawing.Point(23, 11);
            this.lUpgradeWillAllow.Name = "lUpgradeWillAllow";
            this.lUpgradeWillAllow.Size = new System.Drawing.Size(379, 44);
            this.lUpgradeWillAllow.TabIndex = 219;
            this.lUpgradeWillAllow.Text = "Upgrading your licence releases all premium features and future updates";
            this.lUpgradeWillAllow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbDescription
            // 
            this.lbDescription.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lbDescription.AutoSize = true;
            this.lbDescription.BackColor = System.Drawing.Color.Transparent;
            this.lbDescription.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDescription.ForeColor = System.Drawing.Color.White;
            this.lbDescription.Location = new System.Drawing.Point(23, 13);
            this.lbDescription.Name = "lbDescription";
            this.lbDescription.Size = new System.Drawing.Size(380, 54);
            this.lbDescription.TabIndex = 220;
            this.lbDescription.Text = "The trial version protect your login credentials for X days only, after which your usernames and passwords will not be protected and can be exposed.";
            this.lbDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnUpgradeNow
            // 
            this.btnUpgradeNow.BackColor = System.Drawing.Color.Transparent;
            this.btnUpgradeNow.HeaderButton = false;
            this.btnUpgradeNow.HorizontalniPomakTexta = 0;
            this.btnUpgradeNow.Image = Properties.Resources.btn_main_color3_normal;
            this.btnUpgradeNow.ImageDisabled = null;
            this.btnUpgradeNow.ImageNormal = Properties.Resources.btn_main_color3_normal;
            this.btnUpgradeNow.ImagePressed = Properties.Resources.btn_main_color3_pressed;
            this.btnUpgradeNow.ImageTracking = Properties.Resources.btn_main_color3_hover;
            this.btnUpgradeNow.IsPressed = false;
            this.btnUpgradeNow.Location = new System.Drawing.Point(234, 433);
            this.btnUpgradeNow.Name = "btnUpgradeNow";
            this.btnUpgradeNow.Size = new System.Drawing.Size(130, 40);
            this.btnUpgradeNow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnUpgradeNow.TabIndex = 218;
            this.btnUpgradeNow.TabStop = false;
            this.btnUpgradeNow.Text = "UpgradeNow*";
            this.btnUpgradeNow.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnUpgradeNow.TextAlternateColor = System.Drawing.Color.White;
            this.btnUpgradeNow.TextColor = System.Drawing.Color.White;
            this.btnUpgradeNow.TextDisabledColor = System.Drawing.Color.FromArgb(80, 255, 255, 255);
            this.btnUpgradeNow.TextFont = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpgradeNow.TextHoverColor = System.Drawing.Color.White;
            this.btnUpgradeNow.Click += new System.EventHandler(this.btnUpgradeNow_Click);
            // 
            // btnAction
            // 
            this.btnAction.BackColor = System.Drawing.Color.Transparent;
            this.btnAction.HeaderButton = false;
            this.btnAction.HorizontalniPomakTexta = 0;
            this.btnAction.Image = Properties.Resources.btn_main_color1_normal;
            this.btnAction.ImageDisabled = null;
            this.btnAction.ImageNormal = Properties.Resources.btn_main_color1_normal;
            this.btnAction.ImagePressed = Properties.Resources.btn_main_color1_pressed;
            this.btnAction.ImageTracking = Properties.Resources.btn_main_color1_hover;
            this.btnAction.IsPressed = false;
            this.btnAction.Location = new System.Drawing.Point(87, 433);
            this.btnAction.Name = "btnAction";
            this.btnAction.Size = new System.Drawing.Size(130, 40);
            this.btnAction.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnAction.TabIndex = 217;
            this.btnAction.TabStop = false;
            this.btnAction.Text = "UpgradeNow*";
            this.btnAction.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAction.TextAlternateColor = System.Drawing.Color.White;
            this.btnAction.TextColor = System.Drawing.Color.White;
            this.btnAction.TextDisabledColor = System.Drawing.Color.FromArgb(80, 255, 255, 255);
            this.btnAction.TextFont = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAction.TextHoverColor = System.Drawing.Color.White;
            this.btnAction.Click += new System.EventHandler(this.btnAction_Click);
            // 
            // transparentFlowPanel5
            // 
            this.transparentFlowPanel5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.transparentFlowPanel5.AutoSize = true;
            this.transparentFlowPanel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.transparentFlowPanel5.BackColor = System.Drawing.Color.Transparent;
            this.transparentFlowPanel5.Controls.Add(this.transparentFlowPanel1);
            this.transparentFlowPanel5.Controls.Add(this.transparentFlowPanel2);
            this.transparentFlowPanel5.Controls.Add(this.transparentFlowPanel3);
            this.transparentFlowPanel5.Controls.Add(this.transparentFlowPanel4);
            this.transparentFlowPanel5.Controls.Add(this.transparentFlowPanel6);
            this.transparentFlowPanel5.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.transparentFlowPanel5.ForeColor = System.Drawing.Color.Transparent;
            this.transparentFlowPanel5.Location = new System.Drawing.Point(98, 0);
            this.transparentFlowPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.transparentFlowPanel5.Name = "transparentFlowPanel5";
            this.transparentFlowPanel5.Size = new System.Drawing.Size(252, 105);
            this.transparentFlowPanel5.TabIndex = 216;
            // 
            // transparentFlowPanel1
            // 
            this.transparentFlowPanel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.transparentFlowPanel1.AutoSize = true;
            this.transparentFlowPanel1.Controls.Add(this.pbCheck);
            this.transparentFlowPanel1.Controls.Add(this.lbDesc1);
            this.transparentFlowPanel1.Location = new System.Drawing.Point(0, 0);
            this.transparentFlowPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.transparentFlowPanel1.Name = "transparentFlowPanel1";
            this.transparentFlowPanel1.Size = new System.Drawing.Size(252, 21);
            this.transparentFlowPanel1.TabIndex = 66;
            // 
            // pbCheck
            // 
            this.pbCheck.BackColor = System.Drawing.Color.Transparent;
            this.pbCheck.Image = Properties.Resources.check;
            this.pbCheck.Location = new System.Drawing.Point(3, 3);
            this.pbCheck.Name = "pbCheck";
            this.pbCheck.Size = new System.Drawing.Size(15, 15);
            this.pbCheck.TabIndex = 34;
            this.pbCheck.TabStop = false;
            // 
            // lbDesc1
            // 
            this.lbDesc1.AutoSize = true;
            this.lbDesc1.BackColor = System.Drawing.Color.Transparent;
            this.lbDesc1.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDesc1.ForeColor = System.Drawing.Color.White;
            this.lbDesc1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbDesc1.Location = new System.Drawing.Point(21, 0);
            this.lbDesc1.Margin = new System.Windows.Forms.Padding(0);
            this.lbDesc1.Name = "lbDesc1";
            this.lbDesc1.Size = new System.Drawing.Size(231, 18);
            this.lbDesc1.TabIndex = 20;
            this.lbDesc1.Text = "Maintain a minimal digital exposure";
            this.lbDesc1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // transparentFlowPanel2
            // 
            this.transparentFlowPanel2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.transparentFlowPanel2.AutoSize = true;
            this.transparentFlowPanel2.Controls.Add(this.pictureBox1);
            this.transparentFlowPanel2.Controls.Add(this.lbDesc2);
            this.transparentFlowPanel2.Location = new System.Drawing.Point(0, 21);
            this.transparentFlowPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.transparentFlowPanel2.Name = "transparentFlowPanel2";
            this.transparentFlowPanel2.Size = new System.Drawing.Size(252, 21);
            this.transparentFlowPanel2.TabIndex = 67;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = Properties.Resources.check;
            this.pictureBox1.Location = new System.Drawing.Point(3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(15, 15);
            this.pictureBox1.TabIndex = 34;
            this.pictureBox1.TabStop = false;
            // 
            // lbDesc2
            // 
            this.lbDesc2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbDesc2.AutoSize = true;
            this.lbDesc2.BackColor = System.Drawing.Color.Transparent;
            this.lbDesc2.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDesc2.ForeColor = System.Drawing.Color.White;
            this.lbDesc2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbDesc2.Location = new System.Drawing.Point(21, 1);
            this.lbDesc2.Margin = new System.Windows.Forms.Padding(0);
            this.lbDesc2.Name = "lbDesc2";
            this.lbDesc2.Size = new System.Drawing.Size(231, 18);
            this.lbDesc2.TabIndex = 20;
            this.lbDesc2.Text = "Maintain a minimal digital exposure";
            this.lbDesc2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // transparentFlowPanel3
            // 
            this.transparentFlowPanel3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.transparentFlowPanel3.AutoSize = true;
            this.transparentFlowPanel3.Controls.Add(this.pictureBox2);
            this.transparentFlowPanel3.Controls.Add(this.lbDesc3);
            this.transparentFlowPanel3.Location = new System.Drawing.Point(0, 42);
            this.transparentFlowPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.transparentFlowPanel3.Name = "transparentFlowPanel3";
            this.transparentFlowPanel3.Size = new System.Drawing.Size(252, 21);
            this.transparentFlowPanel3.TabIndex = 68;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = Properties.Resources.check;
            this.pictureBox2.Location = new System.Drawing.Point(3, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(15, 15);
            this.pictureBox2.TabIndex = 34;
            this.pictureBox2.TabStop = false;
            // 
            // lbDesc3
            // 
            this.lbDesc3.AutoSize = true;
            this.lbDesc3.BackColor = System.Drawing.Color.Transparent;
            this.lbDesc3.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDesc3.ForeColor = System.Drawing.Color.White;
            this.lbDesc3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbDesc3.Location = new System.Drawing.Point(21, 0);
            this.lbDesc3.Margin = new System.Windows.Forms.Padding(0);
            this.lbDesc3.Name = "lbDesc3";
            this.lbDesc3.Size = new System.Drawing.Size(231, 18);
            this.lbDesc3.TabIndex = 20;
            this.lbDesc3.Text = "Maintain a minimal digital exposure";
            this.lbDesc3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // transparentFlowPanel4
            // 
            this.transparentFlowPanel4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.transparentFlowPanel4.AutoSize = true;
            this.transparentFlowPanel4.Controls.Add(this.pictureBox3);
            this.transparentFlowPanel4.Controls.Add(this.lbDesc4);
            this.transparentFlowPanel4.Location = new System.Drawing.Point(0, 63);
            this.transparentFlowPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.transparentFlowPanel4.Name = "transparentFlowPanel4";
            this.transparentFlowPanel4.Size = new System.Drawing.Size(252, 21);
            this.transparentFlowPanel4.TabIndex = 69;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.Image = Properties.Resources.check;
            this.pictureBox3.Location = new System.Drawing.Point(3, 3);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(15, 15);
            this.pictureBox3.TabIndex = 34;
            this.pictureBox3.TabStop = false;
            // 
            // lbDesc4
            // 
            this.lbDesc4.AutoSize = true;
            this.lbDesc4.BackColor = System.Drawing.Color.Transparent;
            this.lbDesc4.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDesc4.ForeColor = System.Drawing.Color.White;
            this.lbDesc4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbDesc4.Location = new System.Drawing.Point(21, 0);
            this.lbDesc4.Margin = new System.Windows.Forms.Padding(0);
            this.lbDesc4.Name = "lbDesc4";
            this.lbDesc4.Size = new System.Drawing.Size(231, 18);
            this.lbDesc4.TabIndex = 20;
            this.lbDesc4.Text = "Maintain a minimal digital exposure";
            this.lbDesc4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // transparentFlowPanel6
            // 
            this.transparentFlowPanel6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.transparentFlowPanel6.AutoSize = true;
            this.transparentFlowPanel6.Controls.Add(this.pictureBox4);
            this.transparentFlowPanel6.Controls.Add(this.lbDesc5);
            this.transparentFlowPanel6.Location = new System.Drawing.Point(0, 84);
            this.transparentFlowPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.transparentFlowPanel6.Name = "transparentFlowPanel6";
            this.transparentFlowPanel6.Size = new System.Drawing.Size(252, 21);
            this.transparentFlowPanel6.TabIndex = 70;
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox4.Image = Properties.Resources.check;
            this.pictureBox4.Location = new System.Drawing.Point(3, 3);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(15, 15);
            this.pictureBox4.TabIndex = 34;
            this.pictureBox4.TabStop = false;
            // 
            // lbDesc5
            // 
            this.lbDesc5.AutoSize = true;
            this.lbDesc5.BackColor = System.Drawing.Color.Transparent;
            this.lbDesc5.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDesc5.ForeColor = System.Drawing.Color.White;
            this.lbDesc5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbDesc5.Location = new System.Drawing.Point(21, 0);
            this.lbDesc5.Margin = new System.Windows.Forms.Padding(0);
            this.lbDesc5.Name = "lbDesc5";
            this.lbDesc5.Size = new System.Drawing.Size(231, 18);
            this.lbDesc5.TabIndex = 20;
            this.lbDesc5.Text = "Maintain a minimal digital exposure";
            this.lbDesc5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // transparentTableLayoutPanel1
            // 
            this.transparentTableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.transparentTableLayoutPanel1.ColumnCount = 3;
            this.transparentTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.transparentTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.transparentTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.transparentTableLayoutPanel1.Controls.Add(this.lbHeadLine, 1, 0);
            this.transparentTableLayoutPanel1.Location = new System.Drawing.Point(12, 51);
            this.transparentTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.transparentTableLayoutPanel1.Name = "transparentTableLayoutPanel1";
            this.transparentTableLayoutPanel1.RowCount = 1;
            this.transparentTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.transparentTableLayoutPanel1.Size = new System.Drawing.Size(426, 60);
            this.transparentTableLayoutPanel1.TabIndex = 221;
            // 
            // transparentTableLayoutPanel2
            // 
            this.transparentTableLayoutPanel2.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.transparentTableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            this.transparentTableLayoutPanel2.ColumnCount = 3;
            this.transparentTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.transparentTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.transparentTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.transparentTableLayoutPanel2.Controls.Add(this.transparentFlowPanel5, 1, 0);
            this.transparentTableLayoutPanel2.Location = new System.Drawing.Point(1, 264);
            this.transparentTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.transparentTableLayoutPanel2.Name = "transparentTableLayoutPanel2";
            this.transparentTableLayoutPanel2.RowCount = 1;
            this.transparentTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.transparentTableLayoutPanel2.Size = new System.Drawing.Size(448, 166);
            this.transparentTableLayoutPanel2.TabIndex = 222;
            // 
            // transparentTableLayoutPanel3
            // 
            this.transparentTableLayoutPanel3.BackColor = System.Drawing.Color.Transparent;
            this.transparentTableLayoutPanel3.ColumnCount = 3;
            this.transparentTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.transparentTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.transparentTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.transparentTableLayoutPanel3.Controls.Add(this.lbDescription, 1, 0);
            this.transparentTableLayoutPanel3.ForeColor = System.Drawing.Color.Transparent;
            this.transparentTableLayoutPanel3.Location = new System.Drawing.Point(12, 115);
            this.transparentTableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.transparentTableLayoutPanel3.Name = "transparentTableLayoutPanel3";
            this.transparentTableLayoutPanel3.RowCount = 1;
            this.transparentTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.transparentTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.transparentTableLayoutPanel3.Size = new System.Drawing.Size(426, 81);
            this.transparentTableLayoutPanel3.TabIndex = 223;
            // 
            // transparentTableLayoutPanel4
            // 
            this.transparentTableLayoutPanel4.BackColor = System.Drawing.Color.Transparent;
            this.transparentTableLayoutPanel4.ColumnCount = 3;
            this.transparentTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.transparentTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.transparentTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.transparentTableLayoutPanel4.Controls.Add(this.lUpgradeWillAllow, 1, 0);
            this.transparentTableLayoutPanel4.Location = new System.Drawing.Point(13, 197);
            this.transparentTableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.transparentTableLayoutPanel4.Name = "transparentTableLayoutPanel4";
            this.transparentTableLayoutPanel4.RowCount = 1;
            this.transparentTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.transparentTableLayoutPanel4.Size = new System.Drawing.Size(425, 66);
            this.transparentTableLayoutPanel4.TabIndex = 224;
            // 
            // PopTrial
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(73, 85, 99);
            this.BackgroundImage = Properties.Resources.popup_entry;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(450, 500);
            this.Controls.Add(this.transparentTableLayoutPanel4);
            this.Controls.Add(this.transparentTableLayoutPanel3);
            this.Controls.Add(this.transparentTableLayoutPanel2);
            this.Controls.Add(this.transparentTableLayoutPanel1);
            this.Controls.Add(this.btnUpgradeNow);
            this.Controls.Add(this.btnAction);
            this.Controls.Add(this.btnClose);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PopTrial";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PopNotice";
            ((System.ComponentModel.ISupportInitialize)(this.btnUpgradeNow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAction)).EndInit();
            this.transparentFlowPanel5.ResumeLayout(false);
            this.transparentFlowPanel5.PerformLayout();
            this.transparentFlowPanel1.ResumeLayout(false);
            this.transparentFlowPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCheck)).EndInit();
            this.transparentFlowPanel2.ResumeLayout(false);
            this.transparentFlowPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.transparentFlowPanel3.ResumeLayout(false);
            this.transparentFlowPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.transparentFlowPanel4.ResumeLayout(false);
            this.transparentFlowPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.transparentFlowPanel6.ResumeLayout(false);
            this.transparentFlowPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.transparentTableLayoutPanel1.ResumeLayout(false);
            this.transparentTableLayoutPanel2.ResumeLayout(false);
            this.transparentTableLayoutPanel2.PerformLayout();
            this.transparentTableLayoutPanel3.ResumeLayout(false);
            this.transparentTableLayoutPanel3.PerformLayout();
            this.transparentTableLayoutPanel4.ResumeLayout(false);
            this.transparentTableLayoutPanel4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbHeadLine;
        private System.Windows.Forms.Button btnClose;
        private TransparentFlowPanel transparentFlowPanel5;
        private TransparentFlowPanel transparentFlowPanel1;
        private System.Windows.Forms.PictureBox pbCheck;
        private System.Windows.Forms.Label lbDesc1;
        private TransparentFlowPanel transparentFlowPanel2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lbDesc2;
        private TransparentFlowPanel transparentFlowPanel3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label lbDesc3;
        private TransparentFlowPanel transparentFlowPanel4;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label lbDesc4;
        private TransparentFlowPanel transparentFlowPanel6;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label lbDesc5;
        private ImageButton btnAction;
        private ImageButton btnUpgradeNow;
        private System.Windows.Forms.Label lUpgradeWillAllow;
        private System.Windows.Forms.Label lbDescription;
        private TransparentTableLayoutPanel transparentTableLayoutPanel1;
        private TransparentTableLayoutPanel transparentTableLayoutPanel2;
        private TransparentTableLayoutPanel transparentTableLayoutPanel3;
        private TransparentTableLayoutPanel transparentTableLayoutPanel4;
    }
}
