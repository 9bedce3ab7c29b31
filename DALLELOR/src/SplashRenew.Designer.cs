namespace DALLELOR
{
    partial class SplashRenew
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
            this.bgToster = new System.ComponentModel.BackgroundWorker();
            this.pnlExpired = new DALLELOR.UI.TransparentPanel();
            this.chkDontShowPopup = new DALLELOR.UI.CustomCheckBoxWithRedAsteriks();
            this.lbPlease = new System.Windows.Forms.Label();
            this.lbYour = new System.Windows.Forms.Label();
            this.pbLogoPnlExpired = new System.Windows.Forms.PictureBox();
            this.lAttention2 = new System.Windows.Forms.Label();
            this.lText2 = new System.Windows.Forms.Label();
            this.btnRenewNow = new DALLELOR.UI.ImageButton();
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlExpired.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogoPnlExpired)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRenewNow)).BeginInit();
            this.SuspendLayout();
            // 
            // bgToster
            // 
            this.bgToster.DoWork += new System.ComponentModel.DoWorkEventHandler(this.TosterDoWork);
            this.bgToster.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgToster_RunWorkerCompleted);
            // 
            // pnlExpired
            // 
            this.pnlExpired.BackColor = System.Drawing.Color.Transparent;
            this.pnlExpired.Controls.Add(this.chkDontShowPopup);
            this.pnlExpired.Controls.Add(this.lbPlease);
            this.pnlExpired.Controls.Add(this.lbYour);
            this.pnlExpired.Controls.Add(this.pbLogoPnlExpired);
            this.pnlExpired.Controls.Add(this.lAttention2);
            this.pnlExpired.Controls.Add(this.lText2);
            this.pnlExpired.Controls.Add(this.btnRenewNow);
            this.pnlExpired.Controls.Add(this.btnClose);
            this.pnlExpired.Location = new System.Drawing.Point(0, 0);
            this.pnlExpired.Margin = new System.Windows.Forms.Padding(0);
            this.pnlExpired.Name = "pnlExpired";
            this.pnlExpired.Size = new System.Drawing.Size(550, 350);
            this.pnlExpired.TabIndex = 61;
            // 
            // chkDontShowPopup
            // 
            this.chkDontShowPopup.AutoSize = true;
            this.chkDontShowPopup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkDontShowPopup.BackColor = System.Drawing.Color.Transparent;
            this.chkDontShowPopup.CheckBoxPosition = DALLELOR.UI.CustomCheckBoxWithRedAsteriks.VerticalAlignment.Middle;
            this.chkDontShowPopup.Font = new System.Drawing.Font("Trebuchet MS", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDontShowPopup.ForeColor = System.Drawing.Color.White;
            this.chkDontShowPopup.ImageDisabledChecked = global::DALLELOR.Properties.Resources.checkbox_check2_disabled;
            this.chkDontShowPopup.ImageDisabledUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2_disabled;
            this.chkDontShowPopup.ImageNormalChecked = global::DALLELOR.Properties.Resources.checkbox_check2;
            this.chkDontShowPopup.ImageNormalUnhecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2;
            this.chkDontShowPopup.ImagePress = global::DALLELOR.Properties.Resources.checkbox_check2pressed;
            this.chkDontShowPopup.ImageTrackingChecked = global::DALLELOR.Properties.Resources.checkbox_check2hover;
            this.chkDontShowPopup.ImageTrackingUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2hover;
            this.chkDontShowPopup.IssueCount = -1;
            this.chkDontShowPopup.Location = new System.Drawing.Point(12, 318);
            this.chkDontShowPopup.Margin = new System.Windows.Forms.Padding(0);
            this.chkDontShowPopup.Name = "chkDontShowPopup";
            this.chkDontShowPopup.RadioButton = false;
            this.chkDontShowPopup.Size = new System.Drawing.Size(225, 25);
            this.chkDontShowPopup.TabIndex = 87;
            this.chkDontShowPopup.Tag = 0;
            this.chkDontShowPopup.Text = "Don't show this pop up again";
            this.chkDontShowPopup.TextColor = System.Drawing.Color.White;
            this.chkDontShowPopup.CheckedChanged += new System.EventHandler(this.chkDontShowPopup_CheckedChanged);
            // 
            // lbPlease
            // 
            this.lbPlease.BackColor = System.Drawing.Color.Transparent;
            this.lbPlease.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbPlease.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(97)))), ((int)(((byte)(189)))));
            this.lbPlease.Location = new System.Drawing.Point(0, 215);
            this.lbPlease.Name = "lbPlease";
            this.lbPlease.Size = new System.Drawing.Size(550, 18);
            this.lbPlease.TabIndex = 85;
            this.lbPlease.Text = "Please renew now to keep your PC secured";
            this.lbPlease.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbYour
            // 
            this.lbYour.BackColor = System.Drawing.Color.Transparent;
            this.lbYour.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbYour.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(97)))), ((int)(((byte)(189)))));
            this.lbYour.Location = new System.Drawing.Point(0, 140);
            this.lbYour.Name = "lbYour";
            this.lbYour.Size = new System.Drawing.Size(550, 18);
            this.lbYour.TabIndex = 84;
            this.lbYour.Text = "Your Label name license";
            this.lbYour.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbLogoPnlExpired
            // 
            this.pbLogoPnlExpired.BackColor = System.Drawing.Color.Transparent;
            this.pbLogoPnlExpired.Image = global::DALLELOR.Properties.Resources.logo_reg;
            this.pbLogoPnlExpired.Location = new System.Drawing.Point(175, 23);
            this.pbLogoPnlExpired.Margin = new System.Windows.Forms.Padding(0);
            this.pbLogoPnlExpired.Name = "pbLogoPnlExpired";
            this.pbLogoPnlExpired.Size = new System.Drawing.Size(200, 60);
            this.pbLogoPnlExpired.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbLogoPnlExpired.TabIndex = 80;
            this.pbLogoPnlExpired.TabStop = false;
            // 
            // lAttention2
            // 
            this.lAttention2.BackColor = System.Drawing.Color.Transparent;
            this.lAttention2.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lAttention2.ForeColor = System.Drawing.Color.White;
            this.lAttention2.Location = new System.Drawing.Point(0, 90);
            this.lAttention2.Name = "lAttention2";
            this.lAttention2.Size = new System.Drawing.Size(550, 22);
            this.lAttention2.TabIndex = 62;
            this.lAttention2.Text = "ATTENTION!*";
            this.lAttention2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lText2
            // 
            this.lText2.BackColor = System.Drawing.Color.Transparent;
            this.lText2.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lText2.ForeColor = System.Drawing.Color.White;
            this.lText2.Location = new System.Drawing.Point(0, 120);
            this.lText2.Name = "lText2";
            this.lText2.Size = new System.Drawing.Size(550, 128);
            this.lText2.TabIndex = 76;
            this.lText2.Text = "Your Licence is about to expire in 5 days!*";
            this.lText2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnRenewNow
            // 
            this.btnRenewNow.BackColor = System.Drawing.Color.Transparent;
            this.btnRenewNow.HeaderButton = false;
            this.btnRenewNow.HorizontalniPomakTexta = 0;
            this.btnRenewNow.Image = global::DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnRenewNow.ImageDisabled = global::DALLELOR.Properties.Resources.btn_disabled;
            this.btnRenewNow.ImageNormal = global::DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnRenewNow.ImagePressed = global::DALLELOR.Properties.Resources.btn_main_color1_pressed;
            this.btnRenewNow.ImageTracking = global::DALLELOR.Properties.Resources.btn_main_color1_hover;
            this.btnRenewNow.InitialImage = global::DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnRenewNow.IsPressed = false;
            this.btnRenewNow.Location = new System.Drawing.Point(183, 275);
            this.btnRenewNow.Name = "btnRenewNow";
            this.btnRenewNow.Size = new System.Drawing.Size(185, 40);
            this.btnRenewNow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnRenewNow.TabIndex = 78;
            this.btnRenewNow.TabStop = false;
            this.btnRenewNow.Text = "Fix Now*";
            this.btnRenewNow.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRenewNow.TextAlternateColor = System.Drawing.Color.White;
            this.btnRenewNow.TextColor = System.Drawing.Color.White;
            this.btnRenewNow.TextDisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnRenewNow.TextFont = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRenewNow.TextHoverColor = System.Drawing.Color.White;
            this.btnRenewNow.Click += new System.EventHandler(this.OnRenewNow);
            // 
            // btnClose
            // 
            this.btnClose.AutoSize = true;
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Image = global::DALLELOR.Properties.Resources.close;
            this.btnClose.Location = new System.Drawing.Point(525, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(25, 25);
            this.btnClose.TabIndex = 86;
            this.btnClose.TabStop = false;
            this.btnClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.OnCloseClick);
            // 
            // SplashRenew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackgroundImage = global::DALLELOR.Properties.Resources.reg;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(550, 350);
            this.Controls.Add(this.pnlExpired);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SplashRenew";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.OnLoad);
            this.Shown += new System.EventHandler(this.OnShow);
            this.pnlExpired.ResumeLayout(false);
            this.pnlExpired.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogoPnlExpired)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRenewNow)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.BackgroundWorker bgToster;
        private DALLELOR.UI.TransparentPanel pnlExpired;
        private DALLELOR.UI.ImageButton btnRenewNow;
        private System.Windows.Forms.Label lAttention2;
        private System.Windows.Forms.Label lText2;
        private System.Windows.Forms.PictureBox pbLogoPnlExpired;
        private System.Windows.Forms.Label lbPlease;
        private System.Windows.Forms.Label lbYour;
        private System.Windows.Forms.Button btnClose;
        private DALLELOR.UI.CustomCheckBoxWithRedAsteriks chkDontShowPopup;
    }
}
