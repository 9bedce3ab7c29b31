namespace DALLELOR.UI.Screens
{
    partial class ScreenTracking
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScreenTracking));
            this.fourthProfileDomain = new System.Windows.Forms.Label();
            this.thirdProfileDomain = new System.Windows.Forms.Label();
            this.secondProfileDomain = new System.Windows.Forms.Label();
            this.firstProfileDomain = new System.Windows.Forms.Label();
            this.lbBrowserExtensions = new System.Windows.Forms.Label();
            this.lbLineH = new System.Windows.Forms.Label();
            this.lbYour = new System.Windows.Forms.Label();
            this.pbGif = new System.Windows.Forms.PictureBox();
            this.lbLineBottom = new System.Windows.Forms.Label();
            this.lbLineTop = new System.Windows.Forms.Label();
            this.lbBlocked = new System.Windows.Forms.Label();
            this.lbTop = new System.Windows.Forms.Label();
            this.lbTitle = new System.Windows.Forms.Label();
            this.lbAsScanGif = new TransparentControl();
            this.transparentTableLayoutPanelEdge = new TransparentTableLayoutPanel();
            this.pbEdge = new System.Windows.Forms.PictureBox();
            this.lbStateEdge = new LabelState();
            this.btnStateEdge = new StateButtonTracking();
            this.transparentTableLayoutPanelChrome = new TransparentTableLayoutPanel();
            this.pbChrome = new System.Windows.Forms.PictureBox();
            this.lbStateChrome = new LabelState();
            this.btnStateChrome = new StateButtonTracking();
            this.fourthProfile = new LabelCtp();
            this.thirdProfile = new LabelCtp();
            this.secondProfile = new LabelCtp();
            this.firstProfile = new LabelCtp();
            this.transparentTableLayoutPanelFirefox = new TransparentTableLayoutPanel();
            this.pbFirefox = new System.Windows.Forms.PictureBox();
            this.lbStateFirefox = new LabelState();
            this.btnStateFirefox = new StateButtonTracking();
            this.btnScramble = new ImageButton();
            this.transparentTableLayoutPanelNumbers = new TransparentTableLayoutPanel();
            this.lbNum3 = new System.Windows.Forms.Label();
            this.lbNum2 = new System.Windows.Forms.Label();
            this.lbNum1 = new System.Windows.Forms.Label();
            this.lbNum5 = new System.Windows.Forms.Label();
            this.lbNum4 = new System.Windows.Forms.Label();
            this.transparentTableLayoutPanelTimeSpan = new TransparentTableLayoutPanel();
            this.lbThisYear = new System.Windows.Forms.Label();
            this.lbAllTime = new System.Windows.Forms.Label();
            this.lbThisMonth = new System.Windows.Forms.Label();
            this.lbToday = new System.Windows.Forms.Label();
            this.lbThisWeek = new System.Windows.Forms.Label();
            this.transparentTableLayoutPanelTracking = new TransparentTableLayoutPanel();
            this.btnTracking = new StateButtonTracking();
            this.lbState = new LabelState();
            ((System.ComponentModel.ISupportInitialize)(this.pbGif)).BeginInit();
            this.transparentTableLayoutPanelEdge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbEdge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStateEdge)).BeginInit();
            this.transparentTableLayoutPanelChrome.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbChrome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStateChrome)).BeginInit();
            this.transparentTableLayoutPanelFirefox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbFirefox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStateFirefox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnScramble)).BeginInit();
            this.transparentTableLayoutPanelNumbers.SuspendLayout();
            this.transparentTableLayoutPanelTimeSpan.SuspendLayout();
            this.transparentTableLayoutPanelTracking.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnTracking)).BeginInit();
            this.SuspendLayout();
            // 
            // fourthProfileDomain
            // 
            this.fourthProfileDomain.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fourthProfileDomain.Location = new System.Drawing.Point(766, 240);
            this.fourthProfileDomain.Name = "fourthProfileDomain";
            this.fourthProfileDomain.Size = new System.Drawing.Size(97, 18);
            this.fourthProfileDomain.TabIndex = 206;
            this.fourthProfileDomain.Text = "Domain*";
            this.fourthProfileDomain.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // thirdProfileDomain
            // 
            this.thirdProfileDomain.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.thirdProfileDomain.Location = new System.Drawing.Point(629, 240);
            this.thirdProfileDomain.Name = "thirdProfileDomain";
            this.thirdProfileDomain.Size = new System.Drawing.Size(99, 18);
            this.thirdProfileDomain.TabIndex = 205;
            this.thirdProfileDomain.Text = "Domain*";
            this.thirdProfileDomain.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // secondProfileDomain
            // 
            this.secondProfileDomain.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.secondProfileDomain.Location = new System.Drawing.Point(496, 240);
            this.secondProfileDomain.Name = "secondProfileDomain";
            this.secondProfileDomain.Size = new System.Drawing.Size(97, 18);
            this.secondProfileDomain.TabIndex = 204;
            this.secondProfileDomain.Text = "Domain*";
            this.secondProfileDomain.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // firstProfileDomain
            // 
            this.firstProfileDomain.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.firstProfileDomain.Location = new System.Drawing.Point(361, 240);
            this.firstProfileDomain.Name = "firstProfileDomain";
            this.firstProfileDomain.Size = new System.Drawing.Size(97, 18);
            this.firstProfileDomain.TabIndex = 203;
            this.firstProfileDomain.Text = "Domain*";
            this.firstProfileDomain.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbBrowserExtensions
            // 
            this.lbBrowserExtensions.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBrowserExtensions.Location = new System.Drawing.Point(28, 240);
            this.lbBrowserExtensions.Name = "lbBrowserExtensions";
            this.lbBrowserExtensions.Size = new System.Drawing.Size(275, 18);
            this.lbBrowserExtensions.TabIndex = 195;
            this.lbBrowserExtensions.Text = "Browser Extensions*";
            this.lbBrowserExtensions.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbLineH
            // 
            this.lbLineH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(225)))), ((int)(((byte)(245)))));
            this.lbLineH.Location = new System.Drawing.Point(318, 0);
            this.lbLineH.Name = "lbLineH";
            this.lbLineH.Size = new System.Drawing.Size(2, 405);
            this.lbLineH.TabIndex = 194;
            // 
            // lbYour
            // 
            this.lbYour.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbYour.Location = new System.Drawing.Point(28, 175);
            this.lbYour.Name = "lbYour";
            this.lbYour.Size = new System.Drawing.Size(275, 54);
            this.lbYour.TabIndex = 193;
            this.lbYour.Text = "Your digital fingerprint is automatically scrambled every session*";
            this.lbYour.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pbGif
            // 
            this.pbGif.BackColor = System.Drawing.Color.Transparent;
            this.pbGif.Image = DALLELOR.Properties.Resources.fingerprint;
            this.pbGif.Location = new System.Drawing.Point(135, 32);
            this.pbGif.Name = "pbGif";
            this.pbGif.Size = new System.Drawing.Size(60, 60);
            this.pbGif.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbGif.TabIndex = 191;
            this.pbGif.TabStop = false;
            // 
            // lbLineBottom
            // 
            this.lbLineBottom.BackColor = System.Drawing.Color.DodgerBlue;
            this.lbLineBottom.Location = new System.Drawing.Point(357, 380);
            this.lbLineBottom.Name = "lbLineBottom";
            this.lbLineBottom.Size = new System.Drawing.Size(515, 1);
            this.lbLineBottom.TabIndex = 188;
            // 
            // lbLineTop
            // 
            this.lbLineTop.BackColor = System.Drawing.Color.DodgerBlue;
            this.lbLineTop.Location = new System.Drawing.Point(357, 345);
            this.lbLineTop.Name = "lbLineTop";
            this.lbLineTop.Size = new System.Drawing.Size(515, 1);
            this.lbLineTop.TabIndex = 187;
            // 
            // lbBlocked
            // 
            this.lbBlocked.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBlocked.Location = new System.Drawing.Point(353, 280);
            this.lbBlocked.Name = "lbBlocked";
            this.lbBlocked.Size = new System.Drawing.Size(520, 18);
            this.lbBlocked.TabIndex = 186;
            this.lbBlocked.Text = "Blocked attempts*";
            this.lbBlocked.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbTop
            // 
            this.lbTop.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTop.Location = new System.Drawing.Point(353, 100);
            this.lbTop.Name = "lbTop";
            this.lbTop.Size = new System.Drawing.Size(520, 18);
            this.lbTop.TabIndex = 185;
            this.lbTop.Text = "Top tracking attempts sources*";
            this.lbTop.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbTitle
            // 
            this.lbTitle.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTitle.Location = new System.Drawing.Point(353, 20);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(520, 18);
            this.lbTitle.TabIndex = 183;
            this.lbTitle.Text = "Tracking blocker*";
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbAsScanGif
            // 
            this.lbAsScanGif.BackColor = System.Drawing.Color.Transparent;
            this.lbAsScanGif.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbAsScanGif.Image = DALLELOR.Properties.Resources.scan_gif1;
            this.lbAsScanGif.Location = new System.Drawing.Point(340, 92);
            this.lbAsScanGif.Margin = new System.Windows.Forms.Padding(0);
            this.lbAsScanGif.Name = "lbAsScanGif";
            this.lbAsScanGif.Size = new System.Drawing.Size(220, 220);
            this.lbAsScanGif.TabIndex = 207;
            this.lbAsScanGif.TabStop = false;
            // 
            // transparentTableLayoutPanelEdge
            // 
            this.transparentTableLayoutPanelEdge.AutoSize = true;
            this.transparentTableLayoutPanelEdge.ColumnCount = 3;
            this.transparentTableLayoutPanelEdge.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.transparentTableLayoutPanelEdge.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.transparentTableLayoutPanelEdge.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.transparentTableLayoutPanelEdge.Controls.Add(this.pbEdge, 0, 0);
            this.transparentTableLayoutPanelEdge.Controls.Add(this.lbStateEdge, 2, 0);
            this.transparentTableLayoutPanelEdge.Controls.Add(this.btnStateEdge, 1, 0);
            this.transparentTableLayoutPanelEdge.Location = new System.Drawing.Point(52, 355);
            this.transparentTableLayoutPanelEdge.Margin = new System.Windows.Forms.Padding(0);
            this.transparentTableLayoutPanelEdge.Name = "transparentTableLayoutPanelEdge";
            this.transparentTableLayoutPanelEdge.RowCount = 1;
            this.transparentTableLayoutPanelEdge.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.transparentTableLayoutPanelEdge.Size = new System.Drawing.Size(265, 30);
            this.transparentTableLayoutPanelEdge.TabIndex = 202;
            // 
            // pbEdge
            // 
            this.pbEdge.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pbEdge.BackColor = System.Drawing.Color.Transparent;
            this.pbEdge.Image = DALLELOR.Properties.Resources.tracking_edgium;
            this.pbEdge.Location = new System.Drawing.Point(0, 5);
            this.pbEdge.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.pbEdge.Name = "pbEdge";
            this.pbEdge.Size = new System.Drawing.Size(20, 20);
            this.pbEdge.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbEdge.TabIndex = 31;
            this.pbEdge.TabStop = false;
            // 
            // lbStateEdge
            // 
            this.lbStateEdge.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbStateEdge.BackColor = System.Drawing.Color.Transparent;
            this.lbStateEdge.ExtInstalled = false;
            this.lbStateEdge.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStateEdge.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))));
            this.lbStateEdge.Location = new System.Drawing.Point(136, 6);
            this.lbStateEdge.Margin = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.lbStateEdge.Name = "lbStateEdge";
            this.lbStateEdge.Size = new System.Drawing.Size(129, 18);
            this.lbStateEdge.State = false;
            this.lbStateEdge.TabIndex = 28;
            this.lbStateEdge.Text = "Disabled*";
            // 
            // btnStateEdge
            // 
            this.btnStateEdge.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnStateEdge.BackColor = System.Drawing.Color.Transparent;
            this.btnStateEdge.EnabledFake = true;
            this.btnStateEdge.ExtInstalled = false;
            this.btnStateEdge.Font = new System.Drawing.Font("Trebuchet MS", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStateEdge.ForeColor = System.Drawing.Color.White;
            this.btnStateEdge.HorizontalniPomakTexta = 0;
            this.btnStateEdge.Image = DALLELOR.Properties.Resources.switchON;
            this.btnStateEdge.ImageNormal = DALLELOR.Properties.Resources.switchON;
            this.btnStateEdge.ImageOff = DALLELOR.Properties.Resources.switchOFF;
            this.btnStateEdge.ImageOffDisabled = DALLELOR.Properties.Resources.switchOFFdisabled;
            this.btnStateEdge.ImageOn = DALLELOR.Properties.Resources.switchON;
            this.btnStateEdge.ImageOnDisabled = DALLELOR.Properties.Resources.switchONdisabled;
            this.btnStateEdge.ImageThirdState = null;
            this.btnStateEdge.Location = new System.Drawing.Point(36, 5);
            this.btnStateEdge.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.btnStateEdge.Name = "btnStateEdge";
            this.btnStateEdge.Size = new System.Drawing.Size(85, 20);
            this.btnStateEdge.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnStateEdge.State = false;
            this.btnStateEdge.TabIndex = 32;
            this.btnStateEdge.TabStop = false;
            this.btnStateEdge.TextOff = "Off";
            this.btnStateEdge.TextOn = "On";
            this.btnStateEdge.TextThirdState = null;
            this.btnStateEdge.WaitOnLoad = true;
            this.btnStateEdge.Click += new System.EventHandler(this.disabledEdge_Click);
            // 
            // transparentTableLayoutPanelChrome
            // 
            this.transparentTableLayoutPanelChrome.AutoSize = true;
            this.transparentTableLayoutPanelChrome.ColumnCount = 3;
            this.transparentTableLayoutPanelChrome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.transparentTableLayoutPanelChrome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.transparentTableLayoutPanelChrome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.transparentTableLayoutPanelChrome.Controls.Add(this.pbChrome, 0, 0);
            this.transparentTableLayoutPanelChrome.Controls.Add(this.lbStateChrome, 2, 0);
            this.transparentTableLayoutPanelChrome.Controls.Add(this.btnStateChrome, 1, 0);
            this.transparentTableLayoutPanelChrome.Location = new System.Drawing.Point(52, 275);
            this.transparentTableLayoutPanelChrome.Margin = new System.Windows.Forms.Padding(0);
            this.transparentTableLayoutPanelChrome.Name = "transparentTableLayoutPanelChrome";
            this.transparentTableLayoutPanelChrome.RowCount = 1;
            this.transparentTableLayoutPanelChrome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.transparentTableLayoutPanelChrome.Size = new System.Drawing.Size(265, 30);
            this.transparentTableLayoutPanelChrome.TabIndex = 201;
            // 
            // pbChrome
            // 
            this.pbChrome.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pbChrome.BackColor = System.Drawing.Color.Transparent;
            this.pbChrome.Image = DALLELOR.Properties.Resources.tracking_chrome;
            this.pbChrome.Location = new System.Drawing.Point(0, 5);
            this.pbChrome.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.pbChrome.Name = "pbChrome";
            this.pbChrome.Size = new System.Drawing.Size(20, 20);
            this.pbChrome.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbChrome.TabIndex = 31;
            this.pbChrome.TabStop = false;
            // 
            // lbStateChrome
            // 
            this.lbStateChrome.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbStateChrome.BackColor = System.Drawing.Color.Transparent;
            this.lbStateChrome.ExtInstalled = false;
            this.lbStateChrome.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStateChrome.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))));
            this.lbStateChrome.Location = new System.Drawing.Point(136, 6);
            this.lbStateChrome.Margin = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.lbStateChrome.Name = "lbStateChrome";
            this.lbStateChrome.Size = new System.Drawing.Size(129, 18);
            this.lbStateChrome.State = false;
            this.lbStateChrome.TabIndex = 28;
            this.lbStateChrome.Text = "Enabled*";
            // 
            // btnStateChrome
            // 
            this.btnStateChrome.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnStateChrome.BackColor = System.Drawing.Color.Transparent;
            this.btnStateChrome.EnabledFake = true;
            this.btnStateChrome.ExtInstalled = false;
            this.btnStateChrome.Font = new System.Drawing.Font("Trebuchet MS", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStateChrome.ForeColor = System.Drawing.Color.White;
            this.btnStateChrome.HorizontalniPomakTexta = 0;
            this.btnStateChrome.Image = DALLELOR.Properties.Resources.switchON;
            this.btnStateChrome.ImageNormal = DALLELOR.Properties.Resources.switchON;
            this.btnStateChrome.ImageOff = DALLELOR.Properties.Resources.switchOFF;
            this.btnStateChrome.ImageOffDisabled = DALLELOR.Properties.Resources.switchOFFdisabled;
            this.btnStateChrome.ImageOn = DALLELOR.Properties.Resources.switchON;
            this.btnStateChrome.ImageOnDisabled = DALLELOR.Properties.Resources.switchONdisabled;
            this.btnStateChrome.ImageThirdState = null;
            this.btnStateChrome.Location = new System.Drawing.Point(36, 5);
            this.btnStateChrome.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.btnStateChrome.Name = "btnStateChrome";
            this.btnStateChrome.Size = new System.Drawing.Size(85, 20);
            this.btnStateChrome.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnStateChrome.State = false;
            this.btnStateChrome.TabIndex = 32;
            this.btnStateChrome.TabStop = false;
            this.btnStateChrome.TextOff = "Off";
            this.btnStateChrome.TextOn = "On";
            this.btnStateChrome.TextThirdState = null;
            this.btnStateChrome.WaitOnLoad = true;
            this.btnStateChrome.Click += new System.EventHandler(this.disabledChrome_Click);
            // 
            // fourthProfile
            // 
            this.fourthProfile.BackColor = System.Drawing.Color.Transparent;
            this.fourthProfile.ErrorRange = 4;
            this.fourthProfile.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.fourthProfile.ForeColor = System.Drawing.Color.White;
            this.fourthProfile.Image = DALLELOR.Properties.Resources.tracking_bar4;
            this.fourthProfile.Images = ((System.Collections.Generic.List<System.Drawing.Image>)(resources.GetObject("fourthProfile.Images")));
            this.fourthProfile.IssueCount = 0;
            this.fourthProfile.Location = new System.Drawing.Point(763, 150);
            this.fourthProfile.Name = "fourthProfile";
            this.fourthProfile.OnlyNumbers = false;
            this.fourthProfile.ScannerType = 0;
            this.fourthProfile.Size = new System.Drawing.Size(100, 80);
            this.fourthProfile.TabIndex = 200;
            this.fourthProfile.Text = "-";
            this.fourthProfile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.fourthProfile.TextColor = System.Drawing.Color.White;
            this.fourthProfile.TextColorGreen = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(214)))), ((int)(((byte)(37)))));
            this.fourthProfile.TextColorOrange = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(175)))), ((int)(((byte)(20)))));
            this.fourthProfile.TextColorOrangeDark = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(129)))), ((int)(((byte)(51)))));
            this.fourthProfile.TextColorRed = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.fourthProfile.TextNovi = null;
            // 
            // thirdProfile
            // 
            this.thirdProfile.BackColor = System.Drawing.Color.Transparent;
            this.thirdProfile.ErrorRange = 4;
            this.thirdProfile.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.thirdProfile.ForeColor = System.Drawing.Color.White;
            this.thirdProfile.Image = DALLELOR.Properties.Resources.tracking_bar4;
            this.thirdProfile.Images = ((System.Collections.Generic.List<System.Drawing.Image>)(resources.GetObject("thirdProfile.Images")));
            this.thirdProfile.IssueCount = 0;
            this.thirdProfile.Location = new System.Drawing.Point(628, 150);
            this.thirdProfile.Name = "thirdProfile";
            this.thirdProfile.OnlyNumbers = false;
            this.thirdProfile.ScannerType = 0;
            this.thirdProfile.Size = new System.Drawing.Size(100, 80);
            this.thirdProfile.TabIndex = 199;
            this.thirdProfile.Text = "-";
            this.thirdProfile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.thirdProfile.TextColor = System.Drawing.Color.White;
            this.thirdProfile.TextColorGreen = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(214)))), ((int)(((byte)(37)))));
            this.thirdProfile.TextColorOrange = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(175)))), ((int)(((byte)(20)))));
            this.thirdProfile.TextColorOrangeDark = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(129)))), ((int)(((byte)(51)))));
            this.thirdProfile.TextColorRed = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.thirdProfile.TextNovi = null;
            // 
            // secondProfile
            // 
            this.secondProfile.BackColor = System.Drawing.Color.Transparent;
            this.secondProfile.ErrorRange = 4;
            this.secondProfile.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.secondProfile.ForeColor = System.Drawing.Color.White;
            this.secondProfile.Image = DALLELOR.Properties.Resources.tracking_bar4;
            this.secondProfile.Images = ((System.Collections.Generic.List<System.Drawing.Image>)(resources.GetObject("secondProfile.Images")));
            this.secondProfile.IssueCount = 0;
            this.secondProfile.Location = new System.Drawing.Point(493, 150);
            this.secondProfile.Name = "secondProfile";
            this.secondProfile.OnlyNumbers = false;
            this.secondProfile.ScannerType = 0;
            this.secondProfile.Size = new System.Drawing.Size(100, 80);
            this.secondProfile.TabIndex = 198;
            this.secondProfile.Text = "-";
            this.secondProfile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.secondProfile.TextColor = System.Drawing.Color.White;
            this.secondProfile.TextColorGreen = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(214)))), ((int)(((byte)(37)))));
            this.secondProfile.TextColorOrange = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(175)))), ((int)(((byte)(20)))));
            this.secondProfile.TextColorOrangeDark = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(129)))), ((int)(((byte)(51)))));
            this.secondProfile.TextColorRed = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.secondProfile.TextNovi = null;
            // 
            // firstProfile
            // 
            this.firstProfile.BackColor = System.Drawing.Color.Transparent;
            this.firstProfile.ErrorRange = 4;
            this.firstProfile.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.firstProfile.ForeColor = System.Drawing.Color.White;
            this.firstProfile.Image = DALLELOR.Properties.Resources.tracking_bar4;
            this.firstProfile.Images = ((System.Collections.Generic.List<System.Drawing.Image>)(resources.GetObject("firstProfile.Images")));
            this.firstProfile.IssueCount = 0;
            this.firstProfile.Location = new System.Drawing.Point(358, 150);
            this.firstProfile.Name = "firstProfile";
            this.firstProfile.OnlyNumbers = false;
            this.firstProfile.ScannerType = 0;
            this.firstProfile.Size = new System.Drawing.Size(100, 80);
            this.firstProfile.TabIndex = 197;
            this.firstProfile.Text = "-";
            this.firstProfile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.firstProfile.TextColor = System.Drawing.Color.White;
            this.firstProfile.TextColorGreen = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(214)))), ((int)(((byte)(37)))));
            this.firstProfile.TextColorOrange = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(175)))), ((int)(((byte)(20)))));
            this.firstProfile.TextColorOrangeDark = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(129)))), ((int)(((byte)(51)))));
            this.firstProfile.TextColorRed = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.firstProfile.TextNovi = null;
            // 
            // transparentTableLayoutPanelFirefox
            // 
            this.transparentTableLayoutPanelFirefox.AutoSize = true;
            this.transparentTableLayoutPanelFirefox.ColumnCount = 3;
            this.transparentTableLayoutPanelFirefox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.transparentTableLayoutPanelFirefox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.transparentTableLayoutPanelFirefox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.transparentTableLayoutPanelFirefox.Controls.Add(this.pbFirefox, 0, 0);
            this.transparentTableLayoutPanelFirefox.Controls.Add(this.lbStateFirefox, 2, 0);
            this.transparentTableLayoutPanelFirefox.Controls.Add(this.btnStateFirefox, 1, 0);
            this.transparentTableLayoutPanelFirefox.Location = new System.Drawing.Point(52, 315);
            this.transparentTableLayoutPanelFirefox.Margin = new System.Windows.Forms.Padding(0);
            this.transparentTableLayoutPanelFirefox.Name = "transparentTableLayoutPanelFirefox";
            this.transparentTableLayoutPanelFirefox.RowCount = 1;
            this.transparentTableLayoutPanelFirefox.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.transparentTableLayoutPanelFirefox.Size = new System.Drawing.Size(265, 30);
            this.transparentTableLayoutPanelFirefox.TabIndex = 196;
            // 
            // pbFirefox
            // 
            this.pbFirefox.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pbFirefox.BackColor = System.Drawing.Color.Transparent;
            this.pbFirefox.Image = DALLELOR.Properties.Resources.tracking_firefox;
            this.pbFirefox.Location = new System.Drawing.Point(0, 5);
            this.pbFirefox.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.pbFirefox.Name = "pbFirefox";
            this.pbFirefox.Size = new System.Drawing.Size(20, 20);
            this.pbFirefox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbFirefox.TabIndex = 31;
            this.pbFirefox.TabStop = false;
            // 
            // lbStateFirefox
            // 
            this.lbStateFirefox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbStateFirefox.BackColor = System.Drawing.Color.Transparent;
            this.lbStateFirefox.ExtInstalled = false;
            this.lbStateFirefox.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStateFirefox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))));
            this.lbStateFirefox.Location = new System.Drawing.Point(136, 6);
            this.lbStateFirefox.Margin = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.lbStateFirefox.Name = "lbStateFirefox";
            this.lbStateFirefox.Size = new System.Drawing.Size(129, 18);
            this.lbStateFirefox.State = false;
            this.lbStateFirefox.TabIndex = 28;
            this.lbStateFirefox.Text = "Not Installed*";
            // 
            // btnStateFirefox
            // 
            this.btnStateFirefox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnStateFirefox.BackColor = System.Drawing.Color.Transparent;
            this.btnStateFirefox.EnabledFake = true;
            this.btnStateFirefox.ExtInstalled = false;
            this.btnStateFirefox.Font = new System.Drawing.Font("Trebuchet MS", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStateFirefox.ForeColor = System.Drawing.Color.White;
            this.btnStateFirefox.HorizontalniPomakTexta = 0;
            this.btnStateFirefox.Image = DALLELOR.Properties.Resources.switchON;
            this.btnStateFirefox.ImageNormal = DALLELOR.Properties.Resources.switchON;
            this.btnStateFirefox.ImageOff = DALLELOR.Properties.Resources.switchOFF;
            this.btnStateFirefox.ImageOffDisabled = DALLELOR.Properties.Resources.switchOFFdisabled;
            this.btnStateFirefox.ImageOn = DALLELOR.Properties.Resources.switchON;
            this.btnStateFirefox.ImageOnDisabled = DALLELOR.Properties.Resources.switchONdisabled;
            this.btnStateFirefox.ImageThirdState = null;
            this.btnStateFirefox.Location = new System.Drawing.Point(36, 5);
            this.btnStateFirefox.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.btnStateFirefox.Name = "btnStateFirefox";
            this.btnStateFirefox.Size = new System.Drawing.Size(85, 20);
            this.btnStateFirefox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnStateFirefox.State = false;
            this.btnStateFirefox.TabIndex = 32;
            this.btnStateFirefox.TabStop = false;
            this.btnStateFirefox.TextOff = "Off";
            this.btnStateFirefox.TextOn = "On";
            this.btnStateFirefox.TextThirdState = null;
            this.btnStateFirefox.WaitOnLoad = true;
            this.btnStateFirefox.Click += new System.EventHandler(this.disabledFirefox_Click);
            // 
            // btnScramble
            // 
            this.btnScramble.BackColor = System.Drawing.Color.Transparent;
            this.btnScramble.GuideEventHandled = false;
            this.btnScramble.HeaderButton = false;
            this.btnScramble.HorizontalniPomakTexta = 0;
            this.btnScramble.Image = DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnScramble.ImageDisabled = DALLELOR.Properties.Resources.btn_disabled;
            this.btnScramble.ImageNormal = DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnScramble.ImagePressed = DALLELOR.Properties.Resources.btn_main_color1_pressed;
            this.btnScramble.ImageTracking = DALLELOR.Properties.Resources.btn_main_color1_hover;
            this.btnScramble.InitialImage = DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnScramble.IsPressed = false;
            this.btnScramble.Location = new System.Drawing.Point(85, 125);
            this.btnScramble.Name = "btnScramble";
            this.btnScramble.Size = new System.Drawing.Size(160, 35);
            this.btnScramble.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnScramble.TabIndex = 192;
            this.btnScramble.TabStop = false;
            this.btnScramble.Text = "Scramble Now*";
            this.btnScramble.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnScramble.TextAlternateColor = System.Drawing.Color.White;
            this.btnScramble.TextColor = System.Drawing.Color.White;
            this.btnScramble.TextDisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnScramble.TextFont = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnScramble.TextHoverColor = System.Drawing.Color.White;
            this.btnScramble.Click += new System.EventHandler(this.OnScrambleClick);
            // 
            // transparentTableLayoutPanelNumbers
            // 
            this.transparentTableLayoutPanelNumbers.AutoSize = true;
            this.transparentTableLayoutPanelNumbers.ColumnCount = 5;
            this.transparentTableLayoutPanelNumbers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.transparentTableLayoutPanelNumbers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.transparentTableLayoutPanelNumbers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.transparentTableLayoutPanelNumbers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.transparentTableLayoutPanelNumbers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.transparentTableLayoutPanelNumbers.Controls.Add(this.lbNum3, 2, 0);
            this.transparentTableLayoutPanelNumbers.Controls.Add(this.lbNum2, 1, 0);
            this.transparentTableLayoutPanelNumbers.Controls.Add(this.lbNum1, 0, 0);
            this.transparentTableLayoutPanelNumbers.Controls.Add(this.lbNum5, 4, 0);
            this.transparentTableLayoutPanelNumbers.Controls.Add(this.lbNum4, 3, 0);
            this.transparentTableLayoutPanelNumbers.Location = new System.Drawing.Point(357, 354);
            this.transparentTableLayoutPanelNumbers.Margin = new System.Windows.Forms.Padding(0);
            this.transparentTableLayoutPanelNumbers.Name = "transparentTableLayoutPanelNumbers";
            this.transparentTableLayoutPanelNumbers.RowCount = 1;
            this.transparentTableLayoutPanelNumbers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.transparentTableLayoutPanelNumbers.Size = new System.Drawing.Size(515, 18);
            this.transparentTableLayoutPanelNumbers.TabIndex = 190;
            // 
            // lbNum3
            // 
            this.lbNum3.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lbNum3.AutoSize = true;
            this.lbNum3.BackColor = System.Drawing.Color.Transparent;
            this.lbNum3.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNum3.ForeColor = System.Drawing.Color.Gainsboro;
            this.lbNum3.Location = new System.Drawing.Point(249, 0);
            this.lbNum3.Margin = new System.Windows.Forms.Padding(0);
            this.lbNum3.Name = "lbNum3";
            this.lbNum3.Size = new System.Drawing.Size(16, 18);
            this.lbNum3.TabIndex = 39;
            this.lbNum3.Text = "3";
            // 
            // lbNum2
            // 
            this.lbNum2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lbNum2.AutoSize = true;
            this.lbNum2.BackColor = System.Drawing.Color.Transparent;
            this.lbNum2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNum2.ForeColor = System.Drawing.Color.Gainsboro;
            this.lbNum2.Location = new System.Drawing.Point(146, 0);
            this.lbNum2.Margin = new System.Windows.Forms.Padding(0);
            this.lbNum2.Name = "lbNum2";
            this.lbNum2.Size = new System.Drawing.Size(16, 18);
            this.lbNum2.TabIndex = 36;
            this.lbNum2.Text = "2";
            // 
            // lbNum1
            // 
            this.lbNum1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lbNum1.AutoSize = true;
            this.lbNum1.BackColor = System.Drawing.Color.Transparent;
            this.lbNum1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNum1.ForeColor = System.Drawing.Color.Gainsboro;
            this.lbNum1.Location = new System.Drawing.Point(43, 0);
            this.lbNum1.Margin = new System.Windows.Forms.Padding(0);
            this.lbNum1.Name = "lbNum1";
            this.lbNum1.Size = new System.Drawing.Size(16, 18);
            this.lbNum1.TabIndex = 35;
            this.lbNum1.Text = "1";
            // 
            // lbNum5
            // 
            this.lbNum5.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lbNum5.AutoSize = true;
            this.lbNum5.BackColor = System.Drawing.Color.Transparent;
            this.lbNum5.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNum5.ForeColor = System.Drawing.Color.Gainsboro;
            this.lbNum5.Location = new System.Drawing.Point(455, 0);
            this.lbNum5.Margin = new System.Windows.Forms.Padding(0);
            this.lbNum5.Name = "lbNum5";
            this.lbNum5.Size = new System.Drawing.Size(16, 18);
            this.lbNum5.TabIndex = 38;
            this.lbNum5.Text = "5";
            // 
            // lbNum4
            // 
            this.lbNum4.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lbNum4.AutoSize = true;
            this.lbNum4.BackColor = System.Drawing.Color.Transparent;
            this.lbNum4.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNum4.ForeColor = System.Drawing.Color.Gainsboro;
            this.lbNum4.Location = new System.Drawing.Point(352, 0);
            this.lbNum4.Margin = new System.Windows.Forms.Padding(0);
            this.lbNum4.Name = "lbNum4";
            this.lbNum4.Size = new System.Drawing.Size(16, 18);
            this.lbNum4.TabIndex = 37;
            this.lbNum4.Text = "4";
            // 
            // transparentTableLayoutPanelTimeSpan
            // 
            this.transparentTableLayoutPanelTimeSpan.AutoSize = true;
            this.transparentTableLayoutPanelTimeSpan.ColumnCount = 5;
            this.transparentTableLayoutPanelTimeSpan.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.transparentTableLayoutPanelTimeSpan.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.transparentTableLayoutPanelTimeSpan.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.transparentTableLayoutPanelTimeSpan.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.transparentTableLayoutPanelTimeSpan.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.transparentTableLayoutPanelTimeSpan.Controls.Add(this.lbThisYear, 0, 0);
            this.transparentTableLayoutPanelTimeSpan.Controls.Add(this.lbAllTime, 0, 0);
            this.transparentTableLayoutPanelTimeSpan.Controls.Add(this.lbThisMonth, 2, 0);
            this.transparentTableLayoutPanelTimeSpan.Controls.Add(this.lbToday, 4, 0);
            this.transparentTableLayoutPanelTimeSpan.Controls.Add(this.lbThisWeek, 3, 0);
            this.transparentTableLayoutPanelTimeSpan.Location = new System.Drawing.Point(357, 319);
            this.transparentTableLayoutPanelTimeSpan.Margin = new System.Windows.Forms.Padding(0);
            this.transparentTableLayoutPanelTimeSpan.Name = "transparentTableLayoutPanelTimeSpan";
            this.transparentTableLayoutPanelTimeSpan.RowCount = 1;
            this.transparentTableLayoutPanelTimeSpan.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.transparentTableLayoutPanelTimeSpan.Size = new System.Drawing.Size(515, 18);
            this.transparentTableLayoutPanelTimeSpan.TabIndex = 189;
            // 
            // lbThisYear
            // 
            this.lbThisYear.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lbThisYear.AutoSize = true;
            this.lbThisYear.BackColor = System.Drawing.Color.Transparent;
            this.lbThisYear.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbThisYear.ForeColor = System.Drawing.Color.Gainsboro;
            this.lbThisYear.Location = new System.Drawing.Point(118, 0);
            this.lbThisYear.Margin = new System.Windows.Forms.Padding(0);
            this.lbThisYear.Name = "lbThisYear";
            this.lbThisYear.Size = new System.Drawing.Size(72, 18);
            this.lbThisYear.TabIndex = 36;
            this.lbThisYear.Text = "This Year*";
            // 
            // lbAllTime
            // 
            this.lbAllTime.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lbAllTime.AutoSize = true;
            this.lbAllTime.BackColor = System.Drawing.Color.Transparent;
            this.lbAllTime.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAllTime.ForeColor = System.Drawing.Color.Gainsboro;
            this.lbAllTime.Location = new System.Drawing.Point(19, 0);
            this.lbAllTime.Margin = new System.Windows.Forms.Padding(0);
            this.lbAllTime.Name = "lbAllTime";
            this.lbAllTime.Size = new System.Drawing.Size(64, 18);
            this.lbAllTime.TabIndex = 35;
            this.lbAllTime.Text = "All Time*";
            // 
            // lbThisMonth
            // 
            this.lbThisMonth.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lbThisMonth.AutoSize = true;
            this.lbThisMonth.BackColor = System.Drawing.Color.Transparent;
            this.lbThisMonth.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbThisMonth.ForeColor = System.Drawing.Color.Gainsboro;
            this.lbThisMonth.Location = new System.Drawing.Point(216, 0);
            this.lbThisMonth.Margin = new System.Windows.Forms.Padding(0);
            this.lbThisMonth.Name = "lbThisMonth";
            this.lbThisMonth.Size = new System.Drawing.Size(82, 18);
            this.lbThisMonth.TabIndex = 37;
            this.lbThisMonth.Text = "This Month*";
            // 
            // lbToday
            // 
            this.lbToday.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lbToday.AutoSize = true;
            this.lbToday.BackColor = System.Drawing.Color.Transparent;
            this.lbToday.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbToday.ForeColor = System.Drawing.Color.Gainsboro;
            this.lbToday.Location = new System.Drawing.Point(439, 0);
            this.lbToday.Margin = new System.Windows.Forms.Padding(0);
            this.lbToday.Name = "lbToday";
            this.lbToday.Size = new System.Drawing.Size(49, 18);
            this.lbToday.TabIndex = 38;
            this.lbToday.Text = "Today*";
            // 
            // lbThisWeek
            // 
            this.lbThisWeek.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lbThisWeek.AutoSize = true;
            this.lbThisWeek.BackColor = System.Drawing.Color.Transparent;
            this.lbThisWeek.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbThisWeek.ForeColor = System.Drawing.Color.Gainsboro;
            this.lbThisWeek.Location = new System.Drawing.Point(322, 0);
            this.lbThisWeek.Margin = new System.Windows.Forms.Padding(0);
            this.lbThisWeek.Name = "lbThisWeek";
            this.lbThisWeek.Size = new System.Drawing.Size(77, 18);
            this.lbThisWeek.TabIndex = 39;
            this.lbThisWeek.Text = "This Week*";
            // 
            // transparentTableLayoutPanelTracking
            // 
            this.transparentTableLayoutPanelTracking.AutoSize = true;
            this.transparentTableLayoutPanelTracking.ColumnCount = 3;
            this.transparentTableLayoutPanelTracking.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.transparentTableLayoutPanelTracking.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.transparentTableLayoutPanelTracking.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.transparentTableLayoutPanelTracking.Controls.Add(this.btnTracking, 0, 0);
            this.transparentTableLayoutPanelTracking.Controls.Add(this.lbState, 2, 0);
            this.transparentTableLayoutPanelTracking.Location = new System.Drawing.Point(533, 45);
            this.transparentTableLayoutPanelTracking.Margin = new System.Windows.Forms.Padding(0);
            this.transparentTableLayoutPanelTracking.Name = "transparentTableLayoutPanelTracking";
            this.transparentTableLayoutPanelTracking.RowCount = 1;
            this.transparentTableLayoutPanelTracking.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.transparentTableLayoutPanelTracking.Size = new System.Drawing.Size(244, 30);
            this.transparentTableLayoutPanelTracking.TabIndex = 184;
            // 
            // btnTracking
            // 
            this.btnTracking.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnTracking.BackColor = System.Drawing.Color.Transparent;
            this.btnTracking.EnabledFake = true;
            this.btnTracking.ExtInstalled = false;
            this.btnTracking.Font = new System.Drawing.Font("Trebuchet MS", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTracking.ForeColor = System.Drawing.Color.White;
            this.btnTracking.HorizontalniPomakTexta = 0;
            this.btnTracking.Image = DALLELOR.Properties.Resources.switchON;
            this.btnTracking.ImageNormal = DALLELOR.Properties.Resources.switchON;
            this.btnTracking.ImageOff = DALLELOR.Properties.Resources.switchOFF;
            this.btnTracking.ImageOffDisabled = DALLELOR.Properties.Resources.switchOFFdisabled;
            this.btnTracking.ImageOn = DALLELOR.Properties.Resources.switchON;
            this.btnTracking.ImageOnDisabled = DALLELOR.Properties.Resources.switchONdisabled;
            this.btnTracking.ImageThirdState = null;
            this.btnTracking.Location = new System.Drawing.Point(8, 5);
            this.btnTracking.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.btnTracking.Name = "btnTracking";
            this.btnTracking.Size = new System.Drawing.Size(85, 20);
            this.btnTracking.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnTracking.State = false;
            this.btnTracking.TabIndex = 35;
            this.btnTracking.TabStop = false;
            this.btnTracking.TextOff = "Off";
            this.btnTracking.TextOn = "On";
            this.btnTracking.TextThirdState = null;
            this.btnTracking.WaitOnLoad = true;
            this.btnTracking.Click += new System.EventHandler(this.EnableOnOff);
            // 
            // lbState
            // 
            this.lbState.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbState.BackColor = System.Drawing.Color.Transparent;
            this.lbState.ExtInstalled = false;
            this.lbState.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbState.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))));
            this.lbState.Location = new System.Drawing.Point(108, 6);
            this.lbState.Margin = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.lbState.Name = "lbState";
            this.lbState.Size = new System.Drawing.Size(136, 18);
            this.lbState.State = false;
            this.lbState.TabIndex = 34;
            this.lbState.Text = "Enable*";
            // 
            // ScreenTracking
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Controls.Add(this.lbAsScanGif);
            this.Controls.Add(this.fourthProfileDomain);
            this.Controls.Add(this.thirdProfileDomain);
            this.Controls.Add(this.secondProfileDomain);
            this.Controls.Add(this.firstProfileDomain);
            this.Controls.Add(this.transparentTableLayoutPanelEdge);
            this.Controls.Add(this.transparentTableLayoutPanelChrome);
            this.Controls.Add(this.fourthProfile);
            this.Controls.Add(this.thirdProfile);
            this.Controls.Add(this.secondProfile);
            this.Controls.Add(this.firstProfile);
            this.Controls.Add(this.transparentTableLayoutPanelFirefox);
            this.Controls.Add(this.lbBrowserExtensions);
            this.Controls.Add(this.lbLineH);
            this.Controls.Add(this.lbYour);
            this.Controls.Add(this.btnScramble);
            this.Controls.Add(this.pbGif);
            this.Controls.Add(this.transparentTableLayoutPanelNumbers);
            this.Controls.Add(this.transparentTableLayoutPanelTimeSpan);
            this.Controls.Add(this.lbLineBottom);
            this.Controls.Add(this.lbLineTop);
            this.Controls.Add(this.lbBlocked);
            this.Controls.Add(this.lbTop);
            this.Controls.Add(this.transparentTableLayoutPanelTracking);
            this.Controls.Add(this.lbTitle);
            this.DoubleBuffered = true;
            this.Name = "ScreenTracking";
            this.Size = new System.Drawing.Size(900, 405);
            ((System.ComponentModel.ISupportInitialize)(this.pbGif)).EndInit();
            this.transparentTableLayoutPanelEdge.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbEdge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStateEdge)).EndInit();
            this.transparentTableLayoutPanelChrome.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbChrome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStateChrome)).EndInit();
            this.transparentTableLayoutPanelFirefox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbFirefox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStateFirefox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnScramble)).EndInit();
            this.transparentTableLayoutPanelNumbers.ResumeLayout(false);
            this.transparentTableLayoutPanelNumbers.PerformLayout();
            this.transparentTableLayoutPanelTimeSpan.ResumeLayout(false);
            this.transparentTableLayoutPanelTimeSpan.PerformLayout();
            this.transparentTableLayoutPanelTracking.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnTracking)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label fourthProfileDomain;
        private System.Windows.Forms.Label thirdProfileDomain;
        private System.Windows.Forms.Label secondProfileDomain;
        private System.Windows.Forms.Label firstProfileDomain;
        private TransparentTableLayoutPanel transparentTableLayoutPanelEdge;
        private System.Windows.Forms.PictureBox pbEdge;
        private LabelState lbStateEdge;
        public StateButtonTracking btnStateEdge;
        private TransparentTableLayoutPanel transparentTableLayoutPanelChrome;
        private System.Windows.Forms.PictureBox pbChrome;
        private LabelState lbStateChrome;
        public StateButtonTracking btnStateChrome;
        private LabelCtp fourthProfile;
        private LabelCtp thirdProfile;
        private LabelCtp secondProfile;
        private LabelCtp firstProfile;
        private TransparentTableLayoutPanel transparentTableLayoutPanelFirefox;
        private System.Windows.Forms.PictureBox pbFirefox;
        private LabelState lbStateFirefox;
        public StateButtonTracking btnStateFirefox;
        private System.Windows.Forms.Label lbBrowserExtensions;
        private System.Windows.Forms.Label lbLineH;
        private System.Windows.Forms.Label lbYour;
        private ImageButton btnScramble;
        private System.Windows.Forms.PictureBox pbGif;
        private TransparentTableLayoutPanel transparentTableLayoutPanelNumbers;
        private System.Windows.Forms.Label lbNum3;
        private System.Windows.Forms.Label lbNum2;
        private System.Windows.Forms.Label lbNum1;
        private System.Windows.Forms.Label lbNum5;
        private System.Windows.Forms.Label lbNum4;
        private TransparentTableLayoutPanel transparentTableLayoutPanelTimeSpan;
        private System.Windows.Forms.Label lbThisYear;
        private System.Windows.Forms.Label lbAllTime;
        private System.Windows.Forms.Label lbThisMonth;
        private System.Windows.Forms.Label lbToday;
        private System.Windows.Forms.Label lbThisWeek;
        private System.Windows.Forms.Label lbLineBottom;
        private System.Windows.Forms.Label lbLineTop;
        private System.Windows.Forms.Label lbBlocked;
        private System.Windows.Forms.Label lbTop;
        private TransparentTableLayoutPanel transparentTableLayoutPanelTracking;
        public StateButtonTracking btnTracking;
        private LabelState lbState;
        private System.Windows.Forms.Label lbTitle;
        private TransparentControl lbAsScanGif;
    }
}
