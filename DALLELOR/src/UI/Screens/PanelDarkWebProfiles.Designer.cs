namespace DALLELOR.UI.Screens
{
    partial class PanelDarkWebProfiles
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            pnlProfiles = new TransparentPanel();
            transparentTableLayoutPanel2 = new TransparentTableLayoutPanel();
            lbTxtDescriptionNewLine = new System.Windows.Forms.Label();
            lDescription = new System.Windows.Forms.Label();
            lTitle = new System.Windows.Forms.Label();
            transparentTableLayoutPanel1 = new TransparentTableLayoutPanel();
            tfpItems = new TransparentFlowPanel();
            pbPhone = new System.Windows.Forms.PictureBox();
            lPhone = new System.Windows.Forms.Label();
            pbEmail = new System.Windows.Forms.PictureBox();
            lEmail = new System.Windows.Forms.Label();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            lPassword = new System.Windows.Forms.Label();
            pbAddress = new System.Windows.Forms.PictureBox();
            lAddress = new System.Windows.Forms.Label();
            pbCreditCard = new System.Windows.Forms.PictureBox();
            lWebSite = new System.Windows.Forms.Label();
            tpProfiles = new TransparentTableLayoutPanel();
            fpProfiles = new TransparentFlowPanel();
            btnScan = new ImageButton();
            btnRight = new ImageButton();
            btnLeft = new ImageButton();
            pnlProfiles.SuspendLayout();
            transparentTableLayoutPanel2.SuspendLayout();
            transparentTableLayoutPanel1.SuspendLayout();
            tfpItems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbPhone).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbEmail).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbAddress).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbCreditCard).BeginInit();
            tpProfiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)btnScan).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnRight).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnLeft).BeginInit();
            SuspendLayout();
            // 
            // pnlProfiles
            // 
            pnlProfiles.BackColor = System.Drawing.Color.Transparent;
            pnlProfiles.Controls.Add(transparentTableLayoutPanel2);
            pnlProfiles.Controls.Add(lTitle);
            pnlProfiles.Controls.Add(transparentTableLayoutPanel1);
            pnlProfiles.Controls.Add(tpProfiles);
            pnlProfiles.Controls.Add(btnScan);
            pnlProfiles.Controls.Add(btnRight);
            pnlProfiles.Controls.Add(btnLeft);
            pnlProfiles.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlProfiles.Location = new System.Drawing.Point(0, 0);
            pnlProfiles.Margin = new System.Windows.Forms.Padding(0);
            pnlProfiles.Name = "pnlProfiles";
            pnlProfiles.Size = new System.Drawing.Size(900, 405);
            pnlProfiles.TabIndex = 0;
            // 
            // transparentTableLayoutPanel2
            // 
            transparentTableLayoutPanel2.ColumnCount = 3;
            transparentTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            transparentTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            transparentTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            transparentTableLayoutPanel2.Controls.Add(lbTxtDescriptionNewLine, 1, 1);
            transparentTableLayoutPanel2.Controls.Add(lDescription, 1, 0);
            transparentTableLayoutPanel2.Location = new System.Drawing.Point(109, 275);
            transparentTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            transparentTableLayoutPanel2.Name = "transparentTableLayoutPanel2";
            transparentTableLayoutPanel2.RowCount = 2;
            transparentTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            transparentTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            transparentTableLayoutPanel2.Size = new System.Drawing.Size(687, 72);
            transparentTableLayoutPanel2.TabIndex = 31;
            // 
            // lbTxtDescriptionNewLine
            // 
            lbTxtDescriptionNewLine.Anchor = System.Windows.Forms.AnchorStyles.Top;
            lbTxtDescriptionNewLine.AutoSize = true;
            lbTxtDescriptionNewLine.BackColor = System.Drawing.Color.Transparent;
            lbTxtDescriptionNewLine.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbTxtDescriptionNewLine.ForeColor = System.Drawing.Color.White;
            lbTxtDescriptionNewLine.Location = new System.Drawing.Point(219, 36);
            lbTxtDescriptionNewLine.Margin = new System.Windows.Forms.Padding(0);
            lbTxtDescriptionNewLine.Name = "lbTxtDescriptionNewLine";
            lbTxtDescriptionNewLine.Size = new System.Drawing.Size(248, 18);
            lbTxtDescriptionNewLine.TabIndex = 22;
            lbTxtDescriptionNewLine.Text = "Click each breach for more information.*";
            lbTxtDescriptionNewLine.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lDescription
            // 
            lDescription.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            lDescription.AutoSize = true;
            lDescription.BackColor = System.Drawing.Color.Transparent;
            lDescription.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lDescription.ForeColor = System.Drawing.Color.White;
            lDescription.Location = new System.Drawing.Point(126, 0);
            lDescription.Margin = new System.Windows.Forms.Padding(0);
            lDescription.Name = "lDescription";
            lDescription.Size = new System.Drawing.Size(435, 36);
            lDescription.TabIndex = 2;
            lDescription.Text = "The listed data breach/es have been found to contain your information.*";
            lDescription.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lTitle
            // 
            lTitle.BackColor = System.Drawing.Color.Transparent;
            lTitle.Font = new System.Drawing.Font("Trebuchet MS", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lTitle.ForeColor = System.Drawing.Color.White;
            lTitle.Location = new System.Drawing.Point(170, 250);
            lTitle.Margin = new System.Windows.Forms.Padding(9, 3, 0, 0);
            lTitle.Name = "lTitle";
            lTitle.Size = new System.Drawing.Size(560, 24);
            lTitle.TabIndex = 29;
            lTitle.Text = "Data breaches found:*";
            lTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // transparentTableLayoutPanel1
            // 
            transparentTableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            transparentTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            transparentTableLayoutPanel1.Controls.Add(tfpItems, 0, 0);
            transparentTableLayoutPanel1.Location = new System.Drawing.Point(0, 15);
            transparentTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            transparentTableLayoutPanel1.Name = "transparentTableLayoutPanel1";
            transparentTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            transparentTableLayoutPanel1.Size = new System.Drawing.Size(900, 36);
            transparentTableLayoutPanel1.TabIndex = 28;
            // 
            // tfpItems
            // 
            tfpItems.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            tfpItems.AutoSize = true;
            tfpItems.BackColor = System.Drawing.Color.Transparent;
            tfpItems.Controls.Add(pbPhone);
            tfpItems.Controls.Add(lPhone);
            tfpItems.Controls.Add(pbEmail);
            tfpItems.Controls.Add(lEmail);
            tfpItems.Controls.Add(pictureBox1);
            tfpItems.Controls.Add(lPassword);
            tfpItems.Controls.Add(pbAddress);
            tfpItems.Controls.Add(lAddress);
            tfpItems.Controls.Add(pbCreditCard);
            tfpItems.Controls.Add(lWebSite);
            tfpItems.Location = new System.Drawing.Point(224, 5);
            tfpItems.Margin = new System.Windows.Forms.Padding(33, 5, 0, 0);
            tfpItems.Name = "tfpItems";
            tfpItems.Size = new System.Drawing.Size(485, 31);
            tfpItems.TabIndex = 18;
            // 
            // pbPhone
            // 
            pbPhone.Image = Properties.Resources.profile_phone_normal;
            pbPhone.Location = new System.Drawing.Point(9, 3);
            pbPhone.Margin = new System.Windows.Forms.Padding(9, 3, 0, 3);
            pbPhone.Name = "pbPhone";
            pbPhone.Size = new System.Drawing.Size(13, 13);
            pbPhone.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pbPhone.TabIndex = 12;
            pbPhone.TabStop = false;
            // 
            // lPhone
            // 
            lPhone.AutoSize = true;
            lPhone.BackColor = System.Drawing.Color.Transparent;
            lPhone.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lPhone.ForeColor = System.Drawing.Color.White;
            lPhone.Location = new System.Drawing.Point(23, 1);
            lPhone.Margin = new System.Windows.Forms.Padding(1, 1, 8, 0);
            lPhone.Name = "lPhone";
            lPhone.Size = new System.Drawing.Size(95, 18);
            lPhone.TabIndex = 13;
            lPhone.Text = "Phone number*";
            // 
            // pbEmail
            // 
            pbEmail.Image = Properties.Resources.profile_email_normal;
            pbEmail.Location = new System.Drawing.Point(135, 3);
            pbEmail.Margin = new System.Windows.Forms.Padding(9, 3, 0, 3);
            pbEmail.Name = "pbEmail";
            pbEmail.Size = new System.Drawing.Size(13, 13);
            pbEmail.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pbEmail.TabIndex = 12;
            pbEmail.TabStop = false;
            // 
            // lEmail
            // 
            lEmail.AutoSize = true;
            lEmail.BackColor = System.Drawing.Color.Transparent;
            lEmail.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lEmail.ForeColor = System.Drawing.Color.White;
            lEmail.Location = new System.Drawing.Point(149, 1);
            lEmail.Margin = new System.Windows.Forms.Padding(1, 1, 8, 0);
            lEmail.Name = "lEmail";
            lEmail.Size = new System.Drawing.Size(50, 18);
            lEmail.TabIndex = 13;
            lEmail.Text = "E-mail*";
            // 
            // pictureBox1
            // 
            pictureBox1.Image = Properties.Resources.password_normal;
            pictureBox1.Location = new System.Drawing.Point(216, 3);
            pictureBox1.Margin = new System.Windows.Forms.Padding(9, 3, 0, 3);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(13, 13);
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 31;
            pictureBox1.TabStop = false;
            // 
            // lPassword
            // 
            lPassword.AutoSize = true;
            lPassword.BackColor = System.Drawing.Color.Transparent;
            lPassword.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lPassword.ForeColor = System.Drawing.Color.White;
            lPassword.Location = new System.Drawing.Point(230, 1);
            lPassword.Margin = new System.Windows.Forms.Padding(1, 1, 8, 0);
            lPassword.Name = "lPassword";
            lPassword.Size = new System.Drawing.Size(66, 18);
            lPassword.TabIndex = 32;
            lPassword.Text = "Password*";
            // 
            // pbAddress
            // 
            pbAddress.Image = Properties.Resources.profile_address_normal;
            pbAddress.Location = new System.Drawing.Point(313, 3);
            pbAddress.Margin = new System.Windows.Forms.Padding(9, 3, 0, 3);
            pbAddress.Name = "pbAddress";
            pbAddress.Size = new System.Drawing.Size(13, 13);
            pbAddress.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pbAddress.TabIndex = 12;
            pbAddress.TabStop = false;
            // 
            // lAddress
            // 
            lAddress.AutoSize = true;
            lAddress.BackColor = System.Drawing.Color.Transparent;
            lAddress.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lAddress.ForeColor = System.Drawing.Color.White;
            lAddress.Location = new System.Drawing.Point(327, 1);
            lAddress.Margin = new System.Windows.Forms.Padding(1, 1, 8, 0);
            lAddress.Name = "lAddress";
            lAddress.Size = new System.Drawing.Size(59, 18);
            lAddress.TabIndex = 13;
            lAddress.Text = "Address*";
            // 
            // pbCreditCard
            // 
            pbCreditCard.Image = Properties.Resources.website_normal;
            pbCreditCard.Location = new System.Drawing.Point(403, 3);
            pbCreditCard.Margin = new System.Windows.Forms.Padding(9, 3, 0, 3);
            pbCreditCard.Name = "pbCreditCard";
            pbCreditCard.Size = new System.Drawing.Size(13, 13);
            pbCreditCard.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pbCreditCard.TabIndex = 12;
            pbCreditCard.TabStop = false;
            // 
            // lWebSite
            // 
            lWebSite.AutoSize = true;
            lWebSite.BackColor = System.Drawing.Color.Transparent;
            lWebSite.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lWebSite.ForeColor = System.Drawing.Color.White;
            lWebSite.Location = new System.Drawing.Point(417, 1);
            lWebSite.Margin = new System.Windows.Forms.Padding(1, 1, 8, 0);
            lWebSite.Name = "lWebSite";
            lWebSite.Size = new System.Drawing.Size(60, 18);
            lWebSite.TabIndex = 13;
            lWebSite.Text = "Website*";
            // 
            // tpProfiles
            // 
            tpProfiles.BackColor = System.Drawing.Color.Transparent;
            tpProfiles.ColumnCount = 1;
            tpProfiles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tpProfiles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tpProfiles.Controls.Add(fpProfiles, 0, 0);
            tpProfiles.Location = new System.Drawing.Point(75, 65);
            tpProfiles.Margin = new System.Windows.Forms.Padding(0);
            tpProfiles.Name = "tpProfiles";
            tpProfiles.RowCount = 1;
            tpProfiles.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tpProfiles.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            tpProfiles.Size = new System.Drawing.Size(750, 180);
            tpProfiles.TabIndex = 26;
            // 
            // fpProfiles
            // 
            fpProfiles.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            fpProfiles.AutoSize = true;
            fpProfiles.Location = new System.Drawing.Point(375, 0);
            fpProfiles.Margin = new System.Windows.Forms.Padding(0);
            fpProfiles.Name = "fpProfiles";
            fpProfiles.Size = new System.Drawing.Size(0, 180);
            fpProfiles.TabIndex = 1;
            // 
            // btnScan
            // 
            btnScan.GuideEventHandled = false;
            btnScan.HeaderButton = false;
            btnScan.HorizontalniPomakTexta = 0;
            btnScan.Image = Properties.Resources.btn_main_color1_normal;
            btnScan.ImageDisabled = null;
            btnScan.ImageNormal = Properties.Resources.btn_main_color1_normal;
            btnScan.ImagePressed = Properties.Resources.btn_main_color1_pressed;
            btnScan.ImageTracking = Properties.Resources.btn_main_color1_hover;
            btnScan.InitialImage = Properties.Resources.btn_main_color1_normal;
            btnScan.IsPressed = false;
            btnScan.Location = new System.Drawing.Point(393, 350);
            btnScan.Name = "btnScan";
            btnScan.Size = new System.Drawing.Size(115, 30);
            btnScan.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            btnScan.TabIndex = 25;
            btnScan.TabStop = false;
            btnScan.Text = "Scan Now";
            btnScan.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            btnScan.TextAlternateColor = System.Drawing.Color.White;
            btnScan.TextColor = System.Drawing.Color.White;
            btnScan.TextDisabledColor = System.Drawing.Color.FromArgb(80, 255, 255, 255);
            btnScan.TextFont = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnScan.TextHoverColor = System.Drawing.Color.White;
            // 
            // btnRight
            // 
            btnRight.GuideEventHandled = false;
            btnRight.HeaderButton = false;
            btnRight.HorizontalniPomakTexta = 0;
            btnRight.Image = Properties.Resources.user_right;
            btnRight.ImageDisabled = null;
            btnRight.ImageNormal = Properties.Resources.user_right;
            btnRight.ImagePressed = Properties.Resources.user_right_pressed;
            btnRight.ImageTracking = Properties.Resources.user_right_hover;
            btnRight.IsPressed = false;
            btnRight.Location = new System.Drawing.Point(845, 145);
            btnRight.Name = "btnRight";
            btnRight.Size = new System.Drawing.Size(20, 20);
            btnRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            btnRight.TabIndex = 23;
            btnRight.TabStop = false;
            btnRight.Text = null;
            btnRight.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            btnRight.TextAlternateColor = System.Drawing.Color.White;
            btnRight.TextColor = System.Drawing.Color.Black;
            btnRight.TextDisabledColor = System.Drawing.Color.FromArgb(80, 255, 255, 255);
            btnRight.TextFont = new System.Drawing.Font("Trebuchet MS", 10F);
            btnRight.TextHoverColor = System.Drawing.Color.White;
            // 
            // btnLeft
            // 
            btnLeft.GuideEventHandled = false;
            btnLeft.HeaderButton = false;
            btnLeft.HorizontalniPomakTexta = 0;
            btnLeft.Image = Properties.Resources.user_left;
            btnLeft.ImageDisabled = null;
            btnLeft.ImageNormal = Properties.Resources.user_left;
            btnLeft.ImagePressed = Properties.Resources.user_left_pressed;
            btnLeft.ImageTracking = Properties.Resources.user_left_hover;
            btnLeft.IsPressed = false;
            btnLeft.Location = new System.Drawing.Point(35, 145);
            btnLeft.Name = "btnLeft";
            btnLeft.Size = new System.Drawing.Size(20, 20);
            btnLeft.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            btnLeft.TabIndex = 24;
            btnLeft.TabStop = false;
            btnLeft.Text = null;
            btnLeft.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            btnLeft.TextAlternateColor = System.Drawing.Color.White;
            btnLeft.TextColor = System.Drawing.Color.Black;
            btnLeft.TextDisabledColor = System.Drawing.Color.FromArgb(80, 255, 255, 255);
            btnLeft.TextFont = new System.Drawing.Font("Trebuchet MS", 10F);
            btnLeft.TextHoverColor = System.Drawing.Color.White;
            // 
            // PanelDarkWebProfiles
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            Controls.Add(pnlProfiles);
            Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Margin = new System.Windows.Forms.Padding(0);
            Name = "PanelDarkWebProfiles";
            Size = new System.Drawing.Size(900, 405);
            pnlProfiles.ResumeLayout(false);
            transparentTableLayoutPanel2.ResumeLayout(false);
            transparentTableLayoutPanel2.PerformLayout();
            transparentTableLayoutPanel1.ResumeLayout(false);
            transparentTableLayoutPanel1.PerformLayout();
            tfpItems.ResumeLayout(false);
            tfpItems.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pbPhone).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbEmail).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbAddress).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbCreditCard).EndInit();
            tpProfiles.ResumeLayout(false);
            tpProfiles.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)btnScan).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnRight).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnLeft).EndInit();
            ResumeLayout(false);
        }

        #endregion
        private TransparentPanel pnlProfiles;
        private System.Windows.Forms.Label lDescription;
        private System.Windows.Forms.Label lbTxtDescriptionNewLine;
        private System.Windows.Forms.Label lTitle;
        private TransparentTableLayoutPanel transparentTableLayoutPanel1;
        private TransparentFlowPanel tfpItems;
        private System.Windows.Forms.PictureBox pbPhone;
        private System.Windows.Forms.Label lPhone;
        private System.Windows.Forms.PictureBox pbEmail;
        private System.Windows.Forms.Label lEmail;
        private System.Windows.Forms.PictureBox pbAddress;
        private System.Windows.Forms.Label lAddress;
        private System.Windows.Forms.PictureBox pbCreditCard;
        private System.Windows.Forms.Label lWebSite;
        private TransparentTableLayoutPanel tpProfiles;
        private TransparentFlowPanel fpProfiles;
        public ImageButton btnScan;
        private ImageButton btnRight;
        private ImageButton btnLeft;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lPassword;
        private TransparentTableLayoutPanel transparentTableLayoutPanel2;
    }
}
