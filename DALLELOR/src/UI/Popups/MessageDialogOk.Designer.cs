namespace DALLELOR.UI.Popups
{
    partial class MessageDialogOk
    {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            lTitle = new System.Windows.Forms.Label();
            lMessage = new System.Windows.Forms.Label();
            lClosingIn = new System.Windows.Forms.Label();
            timer = new System.Windows.Forms.Timer(components);
            btnOk = new ImageButton();
            btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(btnOk)).BeginInit();
            SuspendLayout();
            // 
            // lTitle
            // 
            lTitle.AutoEllipsis = true;
            lTitle.BackColor = System.Drawing.Color.Transparent;
            lTitle.Font = new System.Drawing.Font("Trebuchet MS", 11F);
            lTitle.ForeColor = System.Drawing.Color.White;
            lTitle.Location = new System.Drawing.Point(20, 55);
            lTitle.Name = "lTitle";
            lTitle.Size = new System.Drawing.Size(360, 40);
            lTitle.TabIndex = 41;
            lTitle.Text = "Some title*";
            lTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lMessage
            // 
            lMessage.BackColor = System.Drawing.Color.Transparent;
            lMessage.Font = new System.Drawing.Font("Trebuchet MS", 11F);
            lMessage.ForeColor = System.Drawing.Color.White;
            lMessage.Location = new System.Drawing.Point(20, 95);
            lMessage.Name = "lMessage";
            lMessage.Size = new System.Drawing.Size(360, 40);
            lMessage.TabIndex = 42;
            lMessage.Text = "Some message...*";
            lMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lClosingIn
            // 
            lClosingIn.Anchor = System.Windows.Forms.AnchorStyles.None;
            lClosingIn.AutoSize = true;
            lClosingIn.BackColor = System.Drawing.Color.Transparent;
            lClosingIn.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            lClosingIn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(97)))), ((int)(((byte)(189)))));
            lClosingIn.Location = new System.Drawing.Point(161, 216);
            lClosingIn.Margin = new System.Windows.Forms.Padding(0);
            lClosingIn.Name = "lClosingIn";
            lClosingIn.Size = new System.Drawing.Size(78, 18);
            lClosingIn.TabIndex = 45;
            lClosingIn.Text = "Close in: 3 s*";
            lClosingIn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lClosingIn.Visible = false;
            // 
            // timer
            // 
            timer.Interval = 1000;
            timer.Tick += new System.EventHandler(OnTick);
            // 
            // btnOk
            // 
            btnOk.BackColor = System.Drawing.Color.Transparent;
            btnOk.HeaderButton = false;
            btnOk.HorizontalniPomakTexta = 0;
            btnOk.Image = Properties.Resources.btn_main_color1_normal;
            btnOk.ImageDisabled = null;
            btnOk.ImageNormal = Properties.Resources.btn_main_color1_normal;
            btnOk.ImagePressed = Properties.Resources.btn_main_color1_pressed;
            btnOk.ImageTracking = Properties.Resources.btn_main_color1_hover;
            btnOk.InitialImage = Properties.Resources.btn_main_color1_normal;
            btnOk.IsPressed = false;
            btnOk.Location = new System.Drawing.Point(140, 170);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(115, 30);
            btnOk.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            btnOk.TabIndex = 44;
            btnOk.TabStop = false;
            btnOk.Text = "OK*";
            btnOk.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            btnOk.TextAlternateColor = System.Drawing.Color.White;
            btnOk.TextColor = System.Drawing.Color.White;
            btnOk.TextDisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            btnOk.TextFont = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
            btnOk.TextHoverColor = System.Drawing.Color.White;
            btnOk.Click += new System.EventHandler(btnOk_Click);
            // 
            // btnClose
            // 
            btnClose.AutoSize = true;
            btnClose.BackColor = System.Drawing.Color.Transparent;
            btnClose.FlatAppearance.BorderSize = 0;
            btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnClose.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnClose.ForeColor = System.Drawing.Color.White;
            btnClose.Image = Properties.Resources.close;
            btnClose.Location = new System.Drawing.Point(375, 0);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(25, 25);
            btnClose.TabIndex = 46;
            btnClose.TabStop = false;
            btnClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnClose.UseVisualStyleBackColor = false;
            btnClose.Visible = false;
            btnClose.Click += new System.EventHandler(btnClose_Click);
            // 
            // MessageDialogOk
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            BackgroundImage = Properties.Resources.popup_warning;
            BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            ClientSize = new System.Drawing.Size(400, 240);
            ControlBox = false;
            Controls.Add(btnClose);
            Controls.Add(lClosingIn);
            Controls.Add(btnOk);
            Controls.Add(lMessage);
            Controls.Add(lTitle);
            DoubleBuffered = true;
            Font = new System.Drawing.Font("Trebuchet MS", 9f);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "MessageDialogOk";
            Opacity = 0D;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            MouseMove += new System.Windows.Forms.MouseEventHandler(OnMouseMove);
            ((System.ComponentModel.ISupportInitialize)(btnOk)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label lTitle;
        protected System.Windows.Forms.Label lMessage;
        protected ImageButton btnOk;
        private System.Windows.Forms.Label lClosingIn;
        private System.Windows.Forms.Timer timer;
        protected System.Windows.Forms.Button btnClose;
        
    }
}
