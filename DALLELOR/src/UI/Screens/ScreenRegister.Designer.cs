using DALLELOR.UI;

namespace DALLELOR.UI.Screens
{
    partial class ScreenRegister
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lLicenceKey = new System.Windows.Forms.Label();
            this.lIfAlreadyHave = new System.Windows.Forms.Label();
            this.lNeedLicence = new System.Windows.Forms.Label();
            this.lUpgradeWillAllow = new System.Windows.Forms.Label();
            this.pbWhiteLine = new System.Windows.Forms.PictureBox();
            this.lAward = new System.Windows.Forms.Label();
            this.tpTitle = new TransparentTableLayoutPanel();
            this.htmlThankYou = new System.Windows.Forms.HtmlLabel();
            this.tpPleaseRegister = new TransparentTableLayoutPanel();
            this.transparentTableLayoutPanel3 = new TransparentTableLayoutPanel();
            this.transparentFlowPanel2 = new TransparentFlowPanel();
            this.transparentFlowPanel3 = new TransparentFlowPanel();
            this.pbCheck = new System.Windows.Forms.PictureBox();
            this.lItem1 = new System.Windows.Forms.Label();
            this.transparentFlowPanel4 = new TransparentFlowPanel();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.lItem2 = new System.Windows.Forms.Label();
            this.transparentFlowPanel5 = new TransparentFlowPanel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.lItem3 = new System.Windows.Forms.Label();
            this.fpItem4 = new TransparentFlowPanel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.lItem4 = new System.Windows.Forms.Label();
            this.txtLic4 = new TextBoxExClipboard();
            this.txtLic3 = new TextBoxExClipboard();
            this.txtLic2 = new TextBoxExClipboard();
            this.txtLic1 = new TextBoxExClipboard();
            this.btnUpgradeNow = new ImageButton();
            this.btnActivate = new ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.pbWhiteLine)).BeginInit();
            this.tpTitle.SuspendLayout();
            this.transparentTableLayoutPanel3.SuspendLayout();
            this.transparentFlowPanel2.SuspendLayout();
            this.transparentFlowPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCheck)).BeginInit();
            this.transparentFlowPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.transparentFlowPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.fpItem4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUpgradeNow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnActivate)).BeginInit();
            this.SuspendLayout();
            // 
            // lLicenceKey
            // 
            this.lLicenceKey.AutoEllipsis = true;
            this.lLicenceKey.BackColor = System.Drawing.Color.Transparent;
            this.lLicenceKey.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lLicenceKey.ForeColor = System.Drawing.Color.White;
            this.lLicenceKey.Location = new System.Drawing.Point(250, 154);
            this.lLicenceKey.Name = "lLicenceKey";
            this.lLicenceKey.Size = new System.Drawing.Size(400, 22);
            this.lLicenceKey.TabIndex = 13;
            this.lLicenceKey.Text = "Licence key*";
            this.lLicenceKey.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lIfAlreadyHave
            // 
            this.lIfAlreadyHave.AutoEllipsis = true;
            this.lIfAlreadyHave.BackColor = System.Drawing.Color.Transparent;
            this.lIfAlreadyHave.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lIfAlreadyHave.ForeColor = System.Drawing.Color.White;
            this.lIfAlreadyHave.Location = new System.Drawing.Point(22, 102);
            this.lIfAlreadyHave.Name = "lIfAlreadyHave";
            this.lIfAlreadyHave.Size = new System.Drawing.Size(840, 54);
            this.lIfAlreadyHave.TabIndex = 14;
            this.lIfAlreadyHave.Text = "If you already have a licence key, please enter it in a form below and click \"Activate\"";
            this.lIfAlreadyHave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lNeedLicence
            // 
            this.lNeedLicence.AutoEllipsis = true;
            this.lNeedLicence.BackColor = System.Drawing.Color.Transparent;
            this.lNeedLicence.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lNeedLicence.ForeColor = System.Drawing.Color.FromArgb(255, 117, 117);
            this.lNeedLicence.Location = new System.Drawing.Point(22, 270);
            this.lNeedLicence.Name = "lNeedLicence";
            this.lNeedLicence.Size = new System.Drawing.Size(856, 35);
            this.lNeedLicence.TabIndex = 16;
            this.lNeedLicence.Text = "Need a license key?";
            this.lNeedLicence.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lUpgradeWillAllow
            // 
            this.lUpgradeWillAllow.AutoEllipsis = true;
            this.lUpgradeWillAllow.BackColor = System.Drawing.Color.Transparent;
            this.lUpgradeWillAllow.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lUpgradeWillAllow.ForeColor = System.Drawing.Color.White;
            this.lUpgradeWillAllow.Location = new System.Drawing.Point(43, 309);
            this.lUpgradeWillAllow.Name = "lUpgradeWillAllow";
            this.lUpgradeWillAllow.Size = new System.Drawing.Size(814, 40);
            this.lUpgradeWillAllow.TabIndex = 53;
            this.lUpgradeWillAllow.Text = "Upgrading your licence to the premium version will allow you to:*";
            this.lUpgradeWillAllow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbWhiteLine
            // 
            this.pbWhiteLine.Image = DALLELOR.Properties.Resources.popupwhiteline;
            this.pbWhiteLine.Location = new System.Drawing.Point(350, 351);
            this.pbWhiteLine.Name = "pbWhiteLine";
            this.pbWhiteLine.Size = new System.Drawing.Size(201, 1);
            this.pbWhiteLine.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbWhiteLine.TabIndex = 52;
            this.pbWhiteLine.TabStop = false;
            // 
            // lAward
            // 
            this.lAward.AutoEllipsis = true;
            this.lAward.BackColor = System.Drawing.Color.Transparent;
            this.lAward.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lAward.ForeColor = System.Drawing.Color.White;
            this.lAward.Location = new System.Drawing.Point(152, 543);
            this.lAward.Name = "lAward";
            this.lAward.Size = new System.Drawing.Size(596, 40);
            this.lAward.TabIndex = 57;
            this.lAward.Text = "{0} is your ultimate privacy maintenance software!";
            this.lAward.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tpTitle
            // 
            this.tpTitle.AutoSize = true;
            this.tpTitle.BackColor = System.Drawing.Color.Transparent;
            this.tpTitle.BackgroundImage = DALLELOR.Properties.Resources.popup_line2;
            this.tpTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tpTitle.ColumnCount = 1;
            this.tpTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tpTitle.Controls.Add(this.htmlThankYou, 0, 0);
            this.tpTitle.Location = new System.Drawing.Point(205, 31);
            this.tpTitle.Margin = new System.Windows.Forms.Padding(0);
            this.tpTitle.Name = "tpTitle";
            this.tpTitle.RowCount = 1;
            this.tpTitle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tpTitle.Size = new System.Drawing.Size(490, 41);
            this.tpTitle.TabIndex = 58;
            // 
            // htmlThankYou
            // 
            this.htmlThankYou.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            this.htmlThankYou.AutoScroll = true;
            this.htmlThankYou.AutoScrollMinSize = new System.Drawing.Size(206, 30);
            this.htmlThankYou.BackColor = System.Drawing.Color.Transparent;
            this.htmlThankYou.Font = new System.Drawing.Font("Trebuchet MS", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.htmlThankYou.ForeColor = System.Drawing.Color.White;
            this.htmlThankYou.Location = new System.Drawing.Point(142, 3);
            this.htmlThankYou.Name = "htmlThankYou";
            this.htmlThankYou.Size = new System.Drawing.Size(206, 30);
            this.htmlThankYou.TabIndex = 22;
            this.htmlThankYou.Text = "<font face=\"Trebuchet MS, sans-serif\" color = \"#ffffff\" size=\"3\" style=\"font-size: 13pt\"><b>Thank you for trying <font color=\"#ffff00\">{0}</font></b></font>";
            // 
            // tpPleaseRegister
            // 
            this.tpPleaseRegister.AutoSize = true;
            this.tpPleaseRegister.BackColor = System.Drawing.Color.Transparent;
            this.tpPleaseRegister.BackgroundImage = DALLELOR.Properties.Resources.popup_line2;
            this.tpPleaseRegister.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tpPleaseRegister.ColumnCount = 1;
            this.tpPleaseRegister.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tpPleaseRegister.Location = new System.Drawing.Point(80, 245);
            this.tpPleaseRegister.Margin = new System.Windows.Forms.Padding(0);
            this.tpPleaseRegister.Name = "tpPleaseRegister";
            this.tpPleaseRegister.RowCount = 1;
            this.tpPleaseRegister.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tpPleaseRegister.Size = new System.Drawing.Size(740, 2);
            this.tpPleaseRegister.TabIndex = 58;
            // 
            // transparentTableLayoutPanel3
            // 
            this.transparentTableLayoutPanel3.ColumnCount = 1;
            this.transparentTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.transparentTableLayoutPanel3.Controls.Add(this.transparentFlowPanel2, 0, 0);
            this.transparentTableLayoutPanel3.Location = new System.Drawing.Point(43, 354);
            this.transparentTableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.transparentTableLayoutPanel3.Name = "transparentTableLayoutPanel3";
            this.transparentTableLayoutPanel3.RowCount = 1;
            this.transparentTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.transparentTableLayoutPanel3.Size = new System.Drawing.Size(814, 121);
            this.transparentTableLayoutPanel3.TabIndex = 54;
            // 
            // transparentFlowPanel2
            // 
            this.transparentFlowPanel2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            this.transparentFlowPanel2.AutoSize = true;
            this.transparentFlowPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.transparentFlowPanel2.Controls.Add(this.transparentFlowPanel3);
            this.transparentFlowPanel2.Controls.Add(this.transparentFlowPanel4);
            this.transparentFlowPanel2.Controls.Add(this.transparentFlowPanel5);
            this.transparentFlowPanel2.Controls.Add(this.fpItem4);
            this.transparentFlowPanel2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.transparentFlowPanel2.Location = new System.Drawing.Point(281, 0);
            this.transparentFlowPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.transparentFlowPanel2.Name = "transparentFlowPanel2";
            this.transparentFlowPanel2.Size = new System.Drawing.Size(252, 121);
            this.transparentFlowPanel2.TabIndex = 41;
            // 
            // transparentFlowPanel3
            // 
            this.transparentFlowPanel3.AutoSize = true;
            this.transparentFlowPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.transparentFlowPanel3.BackColor = System.Drawing.Color.Transparent;
            this.transparentFlowPanel3.Controls.Add(this.pbCheck);
            this.transparentFlowPanel3.Controls.Add(this.lItem1);
            this.transparentFlowPanel3.Location = new System.Drawing.Point(0, 0);
            this.transparentFlowPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.transparentFlowPanel3.Name = "transparentFlowPanel3";
            this.transparentFlowPanel3.Size = new System.Drawing.Size(252, 21);
            this.transparentFlowPanel3.TabIndex = 33;
            // 
            // pbCheck
            // 
            this.pbCheck.BackColor = System.Drawing.Color.Transparent;
            this.pbCheck.Image = DALLELOR.Properties.Resources.check;
            this.pbCheck.Location = new System.Drawing.Point(3, 3);
            this.pbCheck.Name = "pbCheck";
            this.pbCheck.Size = new System.Drawing.Size(15, 15);
            this.pbCheck.TabIndex = 34;
            this.pbCheck.TabStop = false;
            // 
            // lItem1
            // 
            this.lItem1.AutoSize = true;
            this.lItem1.BackColor = System.Drawing.Color.Transparent;
            this.lItem1.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lItem1.ForeColor = System.Drawing.Color.White;
            this.lItem1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lItem1.Location = new System.Drawing.Point(21, 0);
            this.lItem1.Margin = new System.Windows.Forms.Padding(0);
            this.lItem1.Name = "lItem1";
            this.lItem1.Size = new System.Drawing.Size(231, 18);
            this.lItem1.TabIndex = 20;
            this.lItem1.Text = "Maintain a minimal digital exposure";
            this.lItem1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // transparentFlowPanel4
            // 
            this.transparentFlowPanel4.AutoSize = true;
            this.transparentFlowPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.transparentFlowPanel4.BackColor = System.Drawing.Color.Transparent;
            this.transparentFlowPanel4.Controls.Add(this.pictureBox5);
            this.transparentFlowPanel4.Controls.Add(this.lItem2);
            this.transparentFlowPanel4.Location = new System.Drawing.Point(0, 21);
            this.transparentFlowPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.transparentFlowPanel4.Name = "transparentFlowPanel4";
            this.transparentFlowPanel4.Size = new System.Drawing.Size(252, 21);
            this.transparentFlowPanel4.TabIndex = 35;
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox5.Image = DALLELOR.Properties.Resources.check;
            this.pictureBox5.Location = new System.Drawing.Point(3, 3);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(15, 15);
            this.pictureBox5.TabIndex = 34;
            this.pictureBox5.TabStop = false;
            // 
            // lItem2
            // 
            this.lItem2.AutoSize = true;
            this.lItem2.BackColor = System.Drawing.Color.Transparent;
            this.lItem2.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lItem2.ForeColor = System.Drawing.Color.White;
            this.lItem2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lItem2.Location = new System.Drawing.Point(21, 0);
            this.lItem2.Margin = new System.Windows.Forms.Padding(0);
            this.lItem2.Name = "lItem2";
            this.lItem2.Size = new System.Drawing.Size(231, 18);
            this.lItem2.TabIndex = 20;
            this.lItem2.Text = "Maintain a minimal digital exposure";
            this.lItem2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // transparentFlowPanel5
            // 
            this.transparentFlowPanel5.AutoSize = true;
            this.transparentFlowPanel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.transparentFlowPanel5.BackColor = System.Drawing.Color.Transparent;
            this.transparentFlowPanel5.Controls.Add(this.pictureBox4);
            this.transparentFlowPanel5.Controls.Add(this.lItem3);
            this.transparentFlowPanel5.Location = new System.Drawing.Point(0, 42);
            this.transparentFlowPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.transparentFlowPanel5.Name = "transparentFlowPanel5";
            this.transparentFlowPanel5.Size = new System.Drawing.Size(252, 21);
            this.transparentFlowPanel5.TabIndex = 35;
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox4.Image = DALLELOR.Properties.Resources.check;
            this.pictureBox4.Location = new System.Drawing.Point(3, 3);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(15, 15);
            this.pictureBox4.TabIndex = 34;
            this.pictureBox4.TabStop = false;
            // 
            // lItem3
            // 
            this.lItem3.AutoSize = true;
            this.lItem3.BackColor = System.Drawing.Color.Transparent;
            this.lItem3.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lItem3.ForeColor = System.Drawing.Color.White;
            this.lItem3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lItem3.Location = new System.Drawing.Point(21, 0);
            this.lItem3.Margin = new System.Windows.Forms.Padding(0);
            this.lItem3.Name = "lItem3";
            this.lItem3.Size = new System.Drawing.Size(231, 18);
            this.lItem3.TabIndex = 20;
            this.lItem3.Text = "Maintain a minimal digital exposure";
            this.lItem3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // fpItem4
            // 
            this.fpItem4.AutoSize = true;
            this.fpItem4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fpItem4.BackColor = System.Drawing.Color.Transparent;
            this.fpItem4.Controls.Add(this.pictureBox3);
            this.fpItem4.Controls.Add(this.lItem4);
            this.fpItem4.Location = new System.Drawing.Point(0, 63);
            this.fpItem4.Margin = new System.Windows.Forms.Padding(0);
            this.fpItem4.Name = "fpItem4";
            this.fpItem4.Size = new System.Drawing.Size(252, 21);
            this.fpItem4.TabIndex = 35;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.Image = DALLELOR.Properties.Resources.check;
            this.pictureBox3.Location = new System.Drawing.Point(3, 3);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(15, 15);
            this.pictureBox3.TabIndex = 34;
            this.pictureBox3.TabStop = false;
            // 
            // lItem4
            // 
            this.lItem4.AutoSize = true;
            this.lItem4.BackColor = System.Drawing.Color.Transparent;
            this.lItem4.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lItem4.ForeColor = System.Drawing.Color.White;
            this.lItem4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lItem4.Location = new System.Drawing.Point(21, 0);
            this.lItem4.Margin = new System.Windows.Forms.Padding(0);
            this.lItem4.Name = "lItem4";
            this.lItem4.Size = new System.Drawing.Size(231, 18);
            this.lItem4.TabIndex = 20;
            this.lItem4.Text = "Maintain a minimal digital exposure";
            this.lItem4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtLic4
            // 
            this.txtLic4.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.txtLic4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLic4.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLic4.Location = new System.Drawing.Point(563, 182);
            this.txtLic4.MaxLength = 5;
            this.txtLic4.Multiline = true;
            this.txtLic4.Name = "txtLic4";
            this.txtLic4.Size = new System.Drawing.Size(100, 25);
            this.txtLic4.TabIndex = 19;
            this.txtLic4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtLic3
            // 
            this.txtLic3.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.txtLic3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLic3.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLic3.Location = new System.Drawing.Point(451, 182);
            this.txtLic3.MaxLength = 5;
            this.txtLic3.Multiline = true;
            this.txtLic3.Name = "txtLic3";
            this.txtLic3.Size = new System.Drawing.Size(100, 25);
            this.txtLic3.TabIndex = 18;
            this.txtLic3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtLic2
            // 
            this.txtLic2.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.txtLic2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLic2.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLic2.Location = new System.Drawing.Point(338, 182);
            this.txtLic2.MaxLength = 5;
            this.txtLic2.Multiline = true;
            this.txtLic2.Name = "txtLic2";
            this.txtLic2.Size = new System.Drawing.Size(100, 25);
            this.txtLic2.TabIndex = 17;
            this.txtLic2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtLic1
            // 
            this.txtLic1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.txtLic1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLic1.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLic1.Location = new System.Drawing.Point(225, 182);
            this.txtLic1.MaxLength = 5;
            this.txtLic1.Multiline = true;
            this.txtLic1.Name = "txtLic1";
            this.txtLic1.Size = new System.Drawing.Size(100, 25);
            this.txtLic1.TabIndex = 12;
            this.txtLic1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnUpgradeNow
            // 
            this.btnUpgradeNow.BackColor = System.Drawing.Color.Transparent;
            this.btnUpgradeNow.HeaderButton = false;
            this.btnUpgradeNow.HorizontalniPomakTexta = 0;
            this.btnUpgradeNow.Image = DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnUpgradeNow.ImageDisabled = null;
            this.btnUpgradeNow.ImageNormal = DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnUpgradeNow.ImagePressed = DALLELOR.Properties.Resources.btn_main_color1_pressed;
            this.btnUpgradeNow.ImageTracking = DALLELOR.Properties.Resources.btn_main_color1_hover;
            this.btnUpgradeNow.InitialImage = DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnUpgradeNow.IsPressed = false;
            this.btnUpgradeNow.Location = new System.Drawing.Point(385, 486);
            this.btnUpgradeNow.Name = "btnUpgradeNow";
            this.btnUpgradeNow.Size = new System.Drawing.Size(130, 40);
            this.btnUpgradeNow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnUpgradeNow.TabIndex = 21;
            this.btnUpgradeNow.TabStop = false;
            this.btnUpgradeNow.Text = "Buy Now*";
            this.btnUpgradeNow.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnUpgradeNow.TextAlternateColor = System.Drawing.Color.White;
            this.btnUpgradeNow.TextColor = System.Drawing.Color.White;
            this.btnUpgradeNow.TextDisabledColor = System.Drawing.Color.FromArgb(80, 255, 255, 255);
            this.btnUpgradeNow.TextFont = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Bold);
            this.btnUpgradeNow.TextHoverColor = System.Drawing.Color.White;
            this.btnUpgradeNow.Click += new System.EventHandler(this.OnRegisterClick);
            // 
            // btnActivate
            // 
            this.btnActivate.BackColor = System.Drawing.Color.Transparent;
            this.btnActivate.HeaderButton = false;
            this.btnActivate.HorizontalniPomakTexta = 0;
            this.btnActivate.Image = DALLELOR.Properties.Resources.btn_main_color2_normal;
            this.btnActivate.ImageDisabled = null;
            this.btnActivate.ImageNormal = DALLELOR.Properties.Resources.btn_main_color2_normal;
            this.btnActivate.ImagePressed = DALLELOR.Properties.Resources.btn_main_color2_pressed;
            this.btnActivate.ImageTracking = DALLELOR.Properties.Resources.btn_main_color2_hover;
            this.btnActivate.InitialImage = DALLELOR.Properties.Resources.btn_main_color2_normal;
            this.btnActivate.IsPressed = false;
            this.btnActivate.Location = new System.Drawing.Point(690, 174);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(130, 40);
            this.btnActivate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnActivate.TabIndex = 20;
            this.btnActivate.TabStop = false;
            this.btnActivate.Text = "Activate*";
            this.btnActivate.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnActivate.TextAlternateColor = System.Drawing.Color.White;
            this.btnActivate.TextColor = System.Drawing.Color.White;
            this.btnActivate.TextDisabledColor = System.Drawing.Color.FromArgb(80, 255, 255, 255);
            this.btnActivate.TextFont = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnActivate.TextHoverColor = System.Drawing.Color.White;
            this.btnActivate.Click += new System.EventHandler(this.OnActivateClick);
            // 
            // ScreenRegister
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = DALLELOR.Properties.Resources.overlay;
            this.Controls.Add(this.tpTitle);
            this.Controls.Add(this.tpPleaseRegister);
            this.Controls.Add(this.lAward);
            this.Controls.Add(this.transparentTableLayoutPanel3);
            this.Controls.Add(this.lUpgradeWillAllow);
            this.Controls.Add(this.pbWhiteLine);
            this.Controls.Add(this.lLicenceKey);
            this.Controls.Add(this.txtLic4);
            this.Controls.Add(this.lIfAlreadyHave);
            this.Controls.Add(this.txtLic3);
            this.Controls.Add(this.txtLic2);
            this.Controls.Add(this.lNeedLicence);
            this.Controls.Add(this.txtLic1);
            this.Controls.Add(this.btnUpgradeNow);
            this.Controls.Add(this.btnActivate);
            this.DoubleBuffered = true;
            this.Name = "ScreenRegister";
            this.Size = new System.Drawing.Size(900, 600);
            this.VisibleChanged += new System.EventHandler(this.OnVisibleChanged);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.pbWhiteLine)).EndInit();
            this.tpTitle.ResumeLayout(false);
            this.tpTitle.PerformLayout();
            this.transparentTableLayoutPanel3.ResumeLayout(false);
            this.transparentTableLayoutPanel3.PerformLayout();
            this.transparentFlowPanel2.ResumeLayout(false);
            this.transparentFlowPanel2.PerformLayout();
            this.transparentFlowPanel3.ResumeLayout(false);
            this.transparentFlowPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCheck)).EndInit();
            this.transparentFlowPanel4.ResumeLayout(false);
            this.transparentFlowPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.transparentFlowPanel5.ResumeLayout(false);
            this.transparentFlowPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.fpItem4.ResumeLayout(false);
            this.fpItem4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUpgradeNow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnActivate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.HtmlLabel htmlThankYou;
        private System.Windows.Forms.Label lLicenceKey;
        private TextBoxExClipboard txtLic4;
        private System.Windows.Forms.Label lIfAlreadyHave;
        private TextBoxExClipboard txtLic3;
        private TextBoxExClipboard txtLic2;
        private System.Windows.Forms.Label lNeedLicence;
        private TextBoxExClipboard txtLic1;
        private ImageButton btnUpgradeNow;
        private ImageButton btnActivate;
        private TransparentTableLayoutPanel transparentTableLayoutPanel3;
        private TransparentFlowPanel transparentFlowPanel2;
        private TransparentFlowPanel transparentFlowPanel3;
        private System.Windows.Forms.PictureBox pbCheck;
        private System.Windows.Forms.Label lItem1;
        private TransparentFlowPanel transparentFlowPanel4;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.Label lItem2;
        private TransparentFlowPanel transparentFlowPanel5;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label lItem3;
        private TransparentFlowPanel fpItem4;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label lItem4;
        private System.Windows.Forms.Label lUpgradeWillAllow;
        private System.Windows.Forms.PictureBox pbWhiteLine;
        private System.Windows.Forms.Label lAward;
        private TransparentTableLayoutPanel tpTitle;
        private TransparentTableLayoutPanel tpPleaseRegister;
    }
}
