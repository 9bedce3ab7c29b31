using DALLELOR.Properties;
using Util;

namespace DALLELOR.UI
{
    partial class ProfileButton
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
            this.lbDetails = new System.Windows.Forms.Label();
            this.lbLineBottom = new System.Windows.Forms.Label();
            this.lbLineTop = new System.Windows.Forms.Label();
            this.fpButtons = new TransparentFlowPanel();
            this.btnPhone = new ImageButton();
            this.btnEmail = new ImageButton();
            this.btnAddress = new ImageButton();
            this.btnCard = new ImageButton();
            this.btnDetails = new ImageButton();
            this.fpButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDetails)).BeginInit();
            this.SuspendLayout();
            // 
            // lbDetails
            // 
            this.lbDetails.AutoEllipsis = true;
            this.lbDetails.BackColor = System.Drawing.Color.Transparent;
            this.lbDetails.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbDetails.Location = new System.Drawing.Point(5, 82);
            this.lbDetails.Name = "lbDetails";
            this.lbDetails.Size = new System.Drawing.Size(120, 54);
            this.lbDetails.TabIndex = 3;
            this.lbDetails.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbDetails.Click += new System.EventHandler(this.OnClick);
            // 
            // lbLineBottom
            // 
            this.lbLineBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(225)))), ((int)(((byte)(245)))));
            this.lbLineBottom.Location = new System.Drawing.Point(0, 167);
            this.lbLineBottom.Name = "lbLineBottom";
            this.lbLineBottom.Size = new System.Drawing.Size(130, 1);
            this.lbLineBottom.TabIndex = 126;
            // 
            // lbLineTop
            // 
            this.lbLineTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(225)))), ((int)(((byte)(245)))));
            this.lbLineTop.Location = new System.Drawing.Point(0, 136);
            this.lbLineTop.Name = "lbLineTop";
            this.lbLineTop.Size = new System.Drawing.Size(130, 1);
            this.lbLineTop.TabIndex = 127;
            // 
            // fpButtons
            // 
            this.fpButtons.Controls.Add(this.btnPhone);
            this.fpButtons.Controls.Add(this.btnEmail);
            this.fpButtons.Controls.Add(this.btnAddress);
            this.fpButtons.Controls.Add(this.btnCard);
            this.fpButtons.Location = new System.Drawing.Point(5, 146);
            this.fpButtons.Margin = new System.Windows.Forms.Padding(0);
            this.fpButtons.Name = "fpButtons";
            this.fpButtons.Size = new System.Drawing.Size(120, 20);
            this.fpButtons.TabIndex = 2;
            // 
            // btnPhone
            // 
            this.btnPhone.GuideEventHandled = false;
            this.btnPhone.HeaderButton = false;
            this.btnPhone.HorizontalniPomakTexta = 0;
            this.btnPhone.Image = Resources.profile_phone_normal;
            this.btnPhone.ImageDisabled = Resources.profile_phone_disabled;
            this.btnPhone.ImageNormal = Resources.profile_phone_normal;
            this.btnPhone.ImagePressed = Resources.profile_phone_normal;
            this.btnPhone.ImageTracking = Resources.profile_phone_normal;
            this.btnPhone.IsPressed = false;
            this.btnPhone.Location = new System.Drawing.Point(14, 0);
            this.btnPhone.Margin = new System.Windows.Forms.Padding(14, 0, 0, 0);
            this.btnPhone.Name = "btnPhone";
            this.btnPhone.Size = new System.Drawing.Size(13, 13);
            this.btnPhone.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnPhone.TabIndex = 1;
            this.btnPhone.TabStop = false;
            this.btnPhone.Text = null;
            this.btnPhone.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPhone.TextAlternateColor = System.Drawing.Color.White;
            this.btnPhone.TextColor = System.Drawing.Color.Black;
            this.btnPhone.TextDisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnPhone.TextFont = new System.Drawing.Font("Trebuchet MS", 10F);
            this.btnPhone.TextHoverColor = System.Drawing.Color.White;
            // 
            // btnEmail
            // 
            this.btnEmail.GuideEventHandled = false;
            this.btnEmail.HeaderButton = false;
            this.btnEmail.HorizontalniPomakTexta = 0;
            this.btnEmail.Image = Resources.profile_email_normal;
            this.btnEmail.ImageDisabled = Resources.profile_email_disabled;
            this.btnEmail.ImageNormal = Resources.profile_email_normal;
            this.btnEmail.ImagePressed = Resources.profile_email_normal;
            this.btnEmail.ImageTracking = Resources.profile_email_normal;
            this.btnEmail.IsPressed = false;
            this.btnEmail.Location = new System.Drawing.Point(41, 0);
            this.btnEmail.Margin = new System.Windows.Forms.Padding(14, 0, 0, 0);
            this.btnEmail.Name = "btnEmail";
            this.btnEmail.Size = new System.Drawing.Size(13, 13);
            this.btnEmail.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnEmail.TabIndex = 1;
            this.btnEmail.TabStop = false;
            this.btnEmail.Text = null;
            this.btnEmail.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnEmail.TextAlternateColor = System.Drawing.Color.White;
            this.btnEmail.TextColor = System.Drawing.Color.Black;
            this.btnEmail.TextDisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnEmail.TextFont = new System.Drawing.Font("Trebuchet MS", 10F);
            this.btnEmail.TextHoverColor = System.Drawing.Color.White;
            // 
            // btnAddress
            // 
            this.btnAddress.GuideEventHandled = false;
            this.btnAddress.HeaderButton = false;
            this.btnAddress.HorizontalniPomakTexta = 0;
            this.btnAddress.Image = Resources.profile_address_normal;
            this.btnAddress.ImageDisabled = Resources.profile_address_disabled;
            this.btnAddress.ImageNormal = Resources.profile_address_normal;
            this.btnAddress.ImagePressed = Resources.profile_address_normal;
            this.btnAddress.ImageTracking = Resources.profile_address_normal;
            this.btnAddress.IsPressed = false;
            this.btnAddress.Location = new System.Drawing.Point(68, 0);
            this.btnAddress.Margin = new System.Windows.Forms.Padding(14, 0, 0, 0);
            this.btnAddress.Name = "btnAddress";
            this.btnAddress.Size = new System.Drawing.Size(13, 13);
            this.btnAddress.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnAddress.TabIndex = 1;
            this.btnAddress.TabStop = false;
            this.btnAddress.Text = null;
            this.btnAddress.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAddress.TextAlternateColor = System.Drawing.Color.White;
            this.btnAddress.TextColor = System.Drawing.Color.Black;
            this.btnAddress.TextDisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnAddress.TextFont = new System.Drawing.Font("Trebuchet MS", 10F);
            this.btnAddress.TextHoverColor = System.Drawing.Color.White;
            // 
            // btnCard
            // 
            this.btnCard.GuideEventHandled = false;
            this.btnCard.HeaderButton = false;
            this.btnCard.HorizontalniPomakTexta = 0;
            this.btnCard.Image = Resources.profile_card_normal;
            this.btnCard.ImageDisabled = Resources.profile_card_disabled;
            this.btnCard.ImageNormal = Resources.profile_card_normal;
            this.btnCard.ImagePressed = Resources.profile_card_normal;
            this.btnCard.ImageTracking = Resources.profile_card_normal;
            this.btnCard.IsPressed = false;
            this.btnCard.Location = new System.Drawing.Point(95, 0);
            this.btnCard.Margin = new System.Windows.Forms.Padding(14, 0, 0, 0);
            this.btnCard.Name = "btnCard";
            this.btnCard.Size = new System.Drawing.Size(13, 13);
            this.btnCard.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnCard.TabIndex = 1;
            this.btnCard.TabStop = false;
            this.btnCard.Text = null;
            this.btnCard.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCard.TextAlternateColor = System.Drawing.Color.White;
            this.btnCard.TextColor = System.Drawing.Color.Black;
            this.btnCard.TextDisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnCard.TextFont = new System.Drawing.Font("Trebuchet MS", 10F);
            this.btnCard.TextHoverColor = System.Drawing.Color.White;
            this.btnCard.MouseEnter += new System.EventHandler(this.btnCard_MouseEnter);
            this.btnCard.MouseLeave += new System.EventHandler(this.btnCard_MouseLeave);
            // 
            // btnDetails
            // 
            this.btnDetails.BackColor = System.Drawing.Color.Transparent;
            this.btnDetails.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDetails.GuideEventHandled = false;
            this.btnDetails.HeaderButton = false;
            this.btnDetails.HorizontalniPomakTexta = 0;
            this.btnDetails.Image = Resources.profile_4_normal;
            this.btnDetails.ImageDisabled = null;
            this.btnDetails.ImageNormal = Resources.profile_4_normal;
            this.btnDetails.ImagePressed = Resources.profile_4_pressed;
            this.btnDetails.ImageTracking = Resources.profile_4_hover;
            this.btnDetails.IsPressed = false;
            this.btnDetails.Location = new System.Drawing.Point(15, 2);
            this.btnDetails.Margin = new System.Windows.Forms.Padding(0);
            this.btnDetails.Name = "btnDetails";
            this.btnDetails.Size = new System.Drawing.Size(100, 80);
            this.btnDetails.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnDetails.TabIndex = 0;
            this.btnDetails.TabStop = false;
            this.btnDetails.Text = null;
            this.btnDetails.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDetails.TextAlternateColor = System.Drawing.Color.White;
            this.btnDetails.TextColor = System.Drawing.Color.White;
            this.btnDetails.TextDisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnDetails.TextFont = new System.Drawing.Font("Trebuchet MS", 10F);
            this.btnDetails.TextHoverColor = System.Drawing.Color.White;
            this.btnDetails.Click += new System.EventHandler(this.OnClick);
            // 
            // ProfileButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.lbLineTop);
            this.Controls.Add(this.lbLineBottom);
            this.Controls.Add(this.lbDetails);
            this.Controls.Add(this.fpButtons);
            this.Controls.Add(this.btnDetails);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ProfileButton";
            this.Size = new System.Drawing.Size(130, 174);
            this.fpButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDetails)).EndInit();
            this.ResumeLayout(false);
        }

        private ImageButton btnPhone;
        private ImageButton btnEmail;
        private ImageButton btnAddress;
        private ImageButton btnCard;
        private TransparentFlowPanel fpButtons;
        private System.Windows.Forms.Label lbDetails;
        private System.Windows.Forms.Label lbLineBottom;
        private System.Windows.Forms.Label lbLineTop;
        private ImageButton btnDetails;
    }
}
