using DALLELOR.Properties;
using Perpetuum;
using Setup;
using Util;
using Util.Browser;

namespace DALLELOR.UI.Screens
{
    partial class ScreenProfile1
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
            this.components = new System.ComponentModel.Container();
            this.lDescription = new System.Windows.Forms.Label();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.progressGif = new System.Windows.Forms.PictureBox();
            this.lTitle = new System.Windows.Forms.Label();
            this.transparentTableLayoutPanel1 = new TransparentTableLayoutPanel();
            this.tfpItems = new TransparentFlowPanel();
            this.pbPhone = new System.Windows.Forms.PictureBox();
            this.lPhone = new System.Windows.Forms.Label();
            this.pbEmail = new System.Windows.Forms.PictureBox();
            this.lEmail = new System.Windows.Forms.Label();
            this.pbAddress = new System.Windows.Forms.PictureBox();
            this.lAddress = new System.Windows.Forms.Label();
            this.pbCreditCard = new System.Windows.Forms.PictureBox();
            this.lCreditCard = new System.Windows.Forms.Label();
            this.progressBar = new ProgressBarEx();
            this.tpProfiles = new TransparentTableLayoutPanel();
            this.fpProfiles = new TransparentFlowPanel();
            this.btnScan = new ImageButton();
            this.btnRight = new ImageButton();
            this.btnLeft = new ImageButton();
            this.lbTxtDescriptionNewLine = new System.Windows.Forms.Label();
            this.transparentFlowPanel1 = new TransparentFlowPanel();
            ((System.ComponentModel.ISupportInitialize)(this.progressGif)).BeginInit();
            this.transparentTableLayoutPanel1.SuspendLayout();
            this.tfpItems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCreditCard)).BeginInit();
            this.tpProfiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnScan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLeft)).BeginInit();
            this.transparentFlowPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lDescription
            // 
            this.lDescription.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lDescription.BackColor = System.Drawing.Color.Transparent;
            this.lDescription.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lDescription.ForeColor = System.Drawing.Color.White;
            this.lDescription.Location = new System.Drawing.Point(0, 0);
            this.lDescription.Margin = new System.Windows.Forms.Padding(0);
            this.lDescription.Name = "lDescription";
            this.lDescription.Size = new System.Drawing.Size(580, 36);
            this.lDescription.TabIndex = 2;
            this.lDescription.Text = "Profiles that are found in your system may include sensitive login credentials,\r\ncredit card information and more!";
            this.lDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lDescription.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
            // 
            // timer
            // 
            this.timer.Interval = 500;
            this.timer.Tick += new System.EventHandler(this.OnTick);
            // 
            // progressGif
            // 
            this.progressGif.Image = global::DALLELOR.Properties.Resources.progress_gif;
            this.progressGif.Location = new System.Drawing.Point(109, 244);
            this.progressGif.Name = "progressGif";
            this.progressGif.Size = new System.Drawing.Size(687, 3);
            this.progressGif.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.progressGif.TabIndex = 15;
            this.progressGif.TabStop = false;
            // 
            // lTitle
            // 
            this.lTitle.BackColor = System.Drawing.Color.Transparent;
            this.lTitle.Font = new System.Drawing.Font("Trebuchet MS", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lTitle.ForeColor = System.Drawing.Color.White;
            this.lTitle.Location = new System.Drawing.Point(170, 250);
            this.lTitle.Margin = new System.Windows.Forms.Padding(9, 3, 0, 0);
            this.lTitle.Name = "lTitle";
            this.lTitle.Size = new System.Drawing.Size(560, 24);
            this.lTitle.TabIndex = 19;
            this.lTitle.Text = "USER PROFILE*";
            this.lTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // transparentTableLayoutPanel1
            // 
            this.transparentTableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.transparentTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.transparentTableLayoutPanel1.Controls.Add(this.tfpItems, 0, 0);
            this.transparentTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.transparentTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.transparentTableLayoutPanel1.Name = "transparentTableLayoutPanel1";
            this.transparentTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.transparentTableLayoutPanel1.Size = new System.Drawing.Size(900, 36);
            this.transparentTableLayoutPanel1.TabIndex = 17;
            // 
            // tfpItems
            // 
            this.tfpItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.tfpItems.AutoSize = true;
            this.tfpItems.BackColor = System.Drawing.Color.Transparent;
            this.tfpItems.Controls.Add(this.pbPhone);
            this.tfpItems.Controls.Add(this.lPhone);
            this.tfpItems.Controls.Add(this.pbEmail);
            this.tfpItems.Controls.Add(this.lEmail);
            this.tfpItems.Controls.Add(this.pbAddress);
            this.tfpItems.Controls.Add(this.lAddress);
            this.tfpItems.Controls.Add(this.pbCreditCard);
            this.tfpItems.Controls.Add(this.lCreditCard);
            this.tfpItems.Location = new System.Drawing.Point(273, 5);
            this.tfpItems.Margin = new System.Windows.Forms.Padding(33, 5, 0, 0);
            this.tfpItems.Name = "tfpItems";
            this.tfpItems.Size = new System.Drawing.Size(386, 31);
            this.tfpItems.TabIndex = 18;
            // 
            // pbPhone
            // 
            this.pbPhone.Image = global::DALLELOR.Properties.Resources.profile_phone_normal;
            this.pbPhone.Location = new System.Drawing.Point(9, 3);
            this.pbPhone.Margin = new System.Windows.Forms.Padding(9, 3, 0, 3);
            this.pbPhone.Name = "pbPhone";
            this.pbPhone.Size = new System.Drawing.Size(13, 13);
            this.pbPhone.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbPhone.TabIndex = 12;
            this.pbPhone.TabStop = false;
            // 
            // lPhone
            // 
            this.lPhone.AutoSize = true;
            this.lPhone.BackColor = System.Drawing.Color.Transparent;
            this.lPhone.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lPhone.ForeColor = System.Drawing.Color.White;
            this.lPhone.Location = new System.Drawing.Point(23, 1);
            this.lPhone.Margin = new System.Windows.Forms.Padding(1, 1, 3, 0);
            this.lPhone.Name = "lPhone";
            this.lPhone.Size = new System.Drawing.Size(95, 18);
            this.lPhone.TabIndex = 13;
            this.lPhone.Text = "Phone number*";
            // 
            // pbEmail
            // 
            this.pbEmail.Image = global::DALLELOR.Properties.Resources.profile_email_normal;
            this.pbEmail.Location = new System.Drawing.Point(130, 3);
            this.pbEmail.Margin = new System.Windows.Forms.Padding(9, 3, 0, 3);
            this.pbEmail.Name = "pbEmail";
            this.pbEmail.Size = new System.Drawing.Size(13, 13);
            this.pbEmail.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbEmail.TabIndex = 12;
            this.pbEmail.TabStop = false;
            // 
            // lEmail
            // 
            this.lEmail.AutoSize = true;
            this.lEmail.BackColor = System.Drawing.Color.Transparent;
            this.lEmail.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lEmail.ForeColor = System.Drawing.Color.White;
            this.lEmail.Location = new System.Drawing.Point(144, 1);
            this.lEmail.Margin = new System.Windows.Forms.Padding(1, 1, 3, 0);
            this.lEmail.Name = "lEmail";
            this.lEmail.Size = new System.Drawing.Size(50, 18);
            this.lEmail.TabIndex = 13;
            this.lEmail.Text = "E-mail*";
            // 
            // pbAddress
            // 
            this.pbAddress.Image = global::DALLELOR.Properties.Resources.profile_address_normal;
            this.pbAddress.Location = new System.Drawing.Point(206, 3);
            this.pbAddress.Margin = new System.Windows.Forms.Padding(9, 3, 0, 3);
            this.pbAddress.Name = "pbAddress";
            this.pbAddress.Size = new System.Drawing.Size(13, 13);
            this.pbAddress.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbAddress.TabIndex = 12;
            this.pbAddress.TabStop = false;
            // 
            // lAddress
            // 
            this.lAddress.AutoSize = true;
            this.lAddress.BackColor = System.Drawing.Color.Transparent;
            this.lAddress.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lAddress.ForeColor = System.Drawing.Color.White;
            this.lAddress.Location = new System.Drawing.Point(220, 1);
            this.lAddress.Margin = new System.Windows.Forms.Padding(1, 1, 3, 0);
            this.lAddress.Name = "lAddress";
            this.lAddress.Size = new System.Drawing.Size(59, 18);
            this.lAddress.TabIndex = 13;
            this.lAddress.Text = "Address*";
            // 
            // pbCreditCard
            // 
            this.pbCreditCard.Image = global::DALLELOR.Properties.Resources.profile_card_normal;
            this.pbCreditCard.Location = new System.Drawing.Point(291, 3);
            this.pbCreditCard.Margin = new System.Windows.Forms.Padding(9, 3, 0, 3);
            this.pbCreditCard.Name = "pbCreditCard";
            this.pbCreditCard.Size = new System.Drawing.Size(13, 13);
            this.pbCreditCard.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbCreditCard.TabIndex = 12;
            this.pbCreditCard.TabStop = false;
            // 
            // lCreditCard
            // 
            this.lCreditCard.AutoSize = true;
            this.lCreditCard.BackColor = System.Drawing.Color.Transparent;
            this.lCreditCard.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCreditCard.ForeColor = System.Drawing.Color.White;
            this.lCreditCard.Location = new System.Drawing.Point(305, 1);
            this.lCreditCard.Margin = new System.Windows.Forms.Padding(1, 1, 3, 0);
            this.lCreditCard.Name = "lCreditCard";
            this.lCreditCard.Size = new System.Drawing.Size(78, 18);
            this.lCreditCard.TabIndex = 13;
            this.lCreditCard.Text = "Credit card*";
            // 
            // progressBar
            // 
            this.progressBar.BackColor = System.Drawing.Color.FromArgb(0, 25, 65);
            this.progressBar.BorderColor = System.Drawing.Color.FromArgb(0, 25, 65);
            this.progressBar.GradiantPosition = ProgressBarEx.GradiantArea.None;
            this.progressBar.Image = null;
            this.progressBar.ImageLayout = ProgressBarEx.ImageLayoutType.Stretch;
            this.progressBar.Location = new System.Drawing.Point(117, 244);
            this.progressBar.Maximum = 1000;
            this.progressBar.Name = "progressBar";
            this.progressBar.ProgressColor = System.Drawing.Color.White;
            this.progressBar.Size = new System.Drawing.Size(668, 3);
            this.progressBar.Step = 0;
            this.progressBar.Visible = false;
            // 
            // tpProfiles
            // 
            this.tpProfiles.BackColor = System.Drawing.Color.Transparent;
            this.tpProfiles.ColumnCount = 1;
            this.tpProfiles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tpProfiles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tpProfiles.Controls.Add(this.fpProfiles, 0, 0);
            this.tpProfiles.Location = new System.Drawing.Point(109, 68);
            this.tpProfiles.Margin = new System.Windows.Forms.Padding(0);
            this.tpProfiles.Name = "tpProfiles";
            this.tpProfiles.RowCount = 1;
            this.tpProfiles.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tpProfiles.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 174F));
            this.tpProfiles.Size = new System.Drawing.Size(687, 174);
            this.tpProfiles.TabIndex = 11;
            // 
            // fpProfiles
            // 
            this.fpProfiles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.fpProfiles.AutoSize = true;
            this.fpProfiles.Location = new System.Drawing.Point(343, 0);
            this.fpProfiles.Margin = new System.Windows.Forms.Padding(0);
            this.fpProfiles.Name = "fpProfiles";
            this.fpProfiles.Size = new System.Drawing.Size(0, 174);
            this.fpProfiles.TabIndex = 1;
            // 
            // btnScan
            // 
            this.btnScan.GuideEventHandled = false;
            this.btnScan.HeaderButton = false;
            this.btnScan.HorizontalniPomakTexta = 0;
            this.btnScan.Image = global::DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnScan.ImageDisabled = null;
            this.btnScan.ImageNormal = global::DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnScan.ImagePressed = global::DALLELOR.Properties.Resources.btn_main_color1_pressed;
            this.btnScan.ImageTracking = global::DALLELOR.Properties.Resources.btn_main_color1_hover;
            this.btnScan.InitialImage = global::DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnScan.IsPressed = false;
            this.btnScan.Location = new System.Drawing.Point(393, 345);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new System.Drawing.Size(115, 30);
            this.btnScan.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnScan.TabIndex = 10;
            this.btnScan.TabStop = false;
            this.btnScan.Text = "Scan Now";
            this.btnScan.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnScan.TextAlternateColor = System.Drawing.Color.White;
            this.btnScan.TextColor = System.Drawing.Color.White;
            this.btnScan.TextDisabledColor = System.Drawing.Color.FromArgb(80, 255, 255, 255);
            this.btnScan.TextFont = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnScan.TextHoverColor = System.Drawing.Color.White;
            this.btnScan.Click += new System.EventHandler(this.OnScanClick);
            // 
            // btnRight
            // 
            this.btnRight.GuideEventHandled = false;
            this.btnRight.HeaderButton = false;
            this.btnRight.HorizontalniPomakTexta = 0;
            this.btnRight.Image = global::DALLELOR.Properties.Resources.user_right;
            this.btnRight.ImageDisabled = null;
            this.btnRight.ImageNormal = global::DALLELOR.Properties.Resources.user_right;
            this.btnRight.ImagePressed = global::DALLELOR.Properties.Resources.user_right_pressed;
            this.btnRight.ImageTracking = global::DALLELOR.Properties.Resources.user_right_hover;
            this.btnRight.IsPressed = false;
            this.btnRight.Location = new System.Drawing.Point(811, 142);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(20, 20);
            this.btnRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnRight.TabIndex = 3;
            this.btnRight.TabStop = false;
            this.btnRight.Text = null;
            this.btnRight.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRight.TextAlternateColor = System.Drawing.Color.White;
            this.btnRight.TextColor = System.Drawing.Color.Black;
            this.btnRight.TextDisabledColor = System.Drawing.Color.FromArgb(80, 255, 255, 255);
            this.btnRight.TextFont = new System.Drawing.Font("Trebuchet MS", 10F);
            this.btnRight.TextHoverColor = System.Drawing.Color.White;
            this.btnRight.Visible = false;
            this.btnRight.Click += new System.EventHandler(this.OnArrowClick);
            // 
            // btnLeft
            // 
            this.btnLeft.GuideEventHandled = false;
            this.btnLeft.HeaderButton = false;
            this.btnLeft.HorizontalniPomakTexta = 0;
            this.btnLeft.Image = global::DALLELOR.Properties.Resources.user_left;
            this.btnLeft.ImageDisabled = null;
            this.btnLeft.ImageNormal = global::DALLELOR.Properties.Resources.user_left;
            this.btnLeft.ImagePressed = global::DALLELOR.Properties.Resources.user_left_pressed;
            this.btnLeft.ImageTracking = global::DALLELOR.Properties.Resources.user_left_hover;
            this.btnLeft.IsPressed = false;
            this.btnLeft.Location = new System.Drawing.Point(75, 142);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(20, 20);
            this.btnLeft.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnLeft.TabIndex = 3;
            this.btnLeft.TabStop = false;
            this.btnLeft.Text = null;
            this.btnLeft.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnLeft.TextAlternateColor = System.Drawing.Color.White;
            this.btnLeft.TextColor = System.Drawing.Color.Black;
            this.btnLeft.TextDisabledColor = System.Drawing.Color.FromArgb(80, 255, 255, 255);
            this.btnLeft.TextFont = new System.Drawing.Font("Trebuchet MS", 10F);
            this.btnLeft.TextHoverColor = System.Drawing.Color.White;
            this.btnLeft.Visible = false;
            this.btnLeft.Click += new System.EventHandler(this.OnArrowClick);
            // 
            // lbTxtDescriptionNewLine
            // 
            this.lbTxtDescriptionNewLine.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lbTxtDescriptionNewLine.AutoSize = true;
            this.lbTxtDescriptionNewLine.BackColor = System.Drawing.Color.Transparent;
            this.lbTxtDescriptionNewLine.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTxtDescriptionNewLine.ForeColor = System.Drawing.Color.White;
            this.lbTxtDescriptionNewLine.Location = new System.Drawing.Point(170, 36);
            this.lbTxtDescriptionNewLine.Margin = new System.Windows.Forms.Padding(0);
            this.lbTxtDescriptionNewLine.Name = "lbTxtDescriptionNewLine";
            this.lbTxtDescriptionNewLine.Size = new System.Drawing.Size(239, 18);
            this.lbTxtDescriptionNewLine.TabIndex = 22;
            this.lbTxtDescriptionNewLine.Text = "Click a profile for detailed information.";
            this.lbTxtDescriptionNewLine.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // transparentFlowPanel1
            // 
            this.transparentFlowPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.transparentFlowPanel1.Controls.Add(this.lDescription);
            this.transparentFlowPanel1.Controls.Add(this.lbTxtDescriptionNewLine);
            this.transparentFlowPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.transparentFlowPanel1.Location = new System.Drawing.Point(160, 280);
            this.transparentFlowPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.transparentFlowPanel1.Name = "transparentFlowPanel1";
            this.transparentFlowPanel1.Size = new System.Drawing.Size(580, 64);
            this.transparentFlowPanel1.TabIndex = 21;
            // 
            // ScreenProfile1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.Controls.Add(this.transparentFlowPanel1);
            this.Controls.Add(this.lTitle);
            this.Controls.Add(this.transparentTableLayoutPanel1);
            this.Controls.Add(this.progressGif);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.tpProfiles);
            this.Controls.Add(this.btnScan);
            this.Controls.Add(this.btnRight);
            this.Controls.Add(this.btnLeft);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ScreenProfile1";
            this.Size = new System.Drawing.Size(900, 405);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.progressGif)).EndInit();
            this.transparentTableLayoutPanel1.ResumeLayout(false);
            this.transparentTableLayoutPanel1.PerformLayout();
            this.tfpItems.ResumeLayout(false);
            this.tfpItems.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCreditCard)).EndInit();
            this.tpProfiles.ResumeLayout(false);
            this.tpProfiles.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnScan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLeft)).EndInit();
            this.transparentFlowPanel1.ResumeLayout(false);
            this.transparentFlowPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private TransparentFlowPanel fpProfiles;
        private System.Windows.Forms.Label lDescription;
        private ImageButton btnLeft;
        private ImageButton btnRight;
        private TransparentTableLayoutPanel tpProfiles;
        public ProgressBarEx progressBar;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.PictureBox pbEmail;
        private System.Windows.Forms.PictureBox pbAddress;
        private System.Windows.Forms.PictureBox pbCreditCard;
        private System.Windows.Forms.PictureBox pbPhone;
        private System.Windows.Forms.Label lPhone;
        private System.Windows.Forms.Label lEmail;
        private System.Windows.Forms.Label lAddress;
        private System.Windows.Forms.Label lCreditCard;
        protected System.Windows.Forms.PictureBox progressGif;
        private TransparentTableLayoutPanel transparentTableLayoutPanel1;
        private TransparentFlowPanel tfpItems;
        private System.Windows.Forms.Label lTitle;
        private System.Windows.Forms.Label lbTxtDescriptionNewLine;
        private TransparentFlowPanel transparentFlowPanel1;
        public ImageButton btnScan;
    }
}
