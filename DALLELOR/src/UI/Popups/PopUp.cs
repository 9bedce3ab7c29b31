using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DALLELOR.Properties;
using DALLELOR.Translation;
using Setup;

namespace DALLELOR.UI.Popups
{
    /// <summary>
    /// The reminder to run a first scan (the "popup" start argument and command): Scan Now
    /// returns OK, the close button Cancel. The about popups show their texts in the same frame.
    /// </summary>
    public class PopUp : Form
    {
        private IContainer components;
        private Button btnClose;
        private PictureBox pbLogo;
        protected Label lTitle;
        protected Label lLine1;
        protected Label lLine2;
        protected ImageButton btnAction;

        public PopUp()
        {
            InitializeComponent();

            Icon = Resources.icon;
            Text = LabelSetup.LabelName;
            lTitle.Text = Strings.LastScan + " " + Strings.Never;
            lLine1.Text = Strings.KeepYourDigitalPrivacyAnd;
            lLine2.Text = Strings.PersonalInformationProtected;
            btnAction.Text = Strings.Btn_Scan_Now;

            SetSkin();
        }

        private void SetSkin()
        {
            lTitle.ForeColor = Skin.PopAboutTextColor;
            lLine1.ForeColor = lLine2.ForeColor = Skin.GlobalTextColor;
            btnAction.TextColor = Skin.Button.TextColor;
            btnClose.BackColor = Skin.BtnCloseColor;
            btnClose.FlatAppearance.MouseOverBackColor = Skin.FlatAppearanceMouseOverBackColor;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The reminder comes while the main window is in the tray, so it is raised above
            // other windows.
            TopMost = true;
            BringToFront();
        }

        protected virtual void OnActionClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void OnCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            Util.Window.Move(Handle, e.X, e.Y);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Designer generated code

        private Label PopLabel(string name, int y, float size, FontStyle style)
        {
            var label = new Label
            {
                BackColor = Color.Transparent,
                Font = new Font("Trebuchet MS", size, style, GraphicsUnit.Point, 0),
                ForeColor = Color.White,
                Location = new Point(0, y),
                Name = name,
                Size = new Size(550, 30),
                TextAlign = ContentAlignment.MiddleCenter
            };
            label.MouseMove += new MouseEventHandler(OnMouseMove);
            return label;
        }

        private void InitializeComponent()
        {
            btnClose = new Button();
            pbLogo = new PictureBox();
            lTitle = PopLabel("lTitle", 110, 14F, FontStyle.Bold);
            lLine1 = PopLabel("lLine1", 155, 12F, FontStyle.Regular);
            lLine2 = PopLabel("lLine2", 185, 12F, FontStyle.Regular);
            btnAction = new ImageButton();
            ((ISupportInitialize)(pbLogo)).BeginInit();
            ((ISupportInitialize)(btnAction)).BeginInit();
            SuspendLayout();
            // 
            // btnClose
            // 
            btnClose.BackColor = Color.Transparent;
            btnClose.FlatAppearance.BorderSize = 0;
            btnClose.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnClose.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 64, 64);
            btnClose.FlatStyle = FlatStyle.Flat;
            btnClose.Image = Resources.close;
            btnClose.Location = new Point(525, 0);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(25, 25);
            btnClose.TabStop = false;
            btnClose.UseVisualStyleBackColor = false;
            btnClose.Click += new EventHandler(OnCloseClick);
            // 
            // pbLogo
            // 
            pbLogo.BackColor = Color.Transparent;
            pbLogo.Image = Resources.logo_reg;
            pbLogo.Location = new Point(175, 23);
            pbLogo.Name = "pbLogo";
            pbLogo.Size = new Size(200, 60);
            pbLogo.SizeMode = PictureBoxSizeMode.StretchImage;
            pbLogo.TabStop = false;
            pbLogo.MouseMove += new MouseEventHandler(OnMouseMove);
            // 
            // btnAction
            // 
            btnAction.BackColor = Color.Transparent;
            btnAction.HeaderButton = false;
            btnAction.Image = Resources.btn_main_color1_normal;
            btnAction.ImageDisabled = Resources.btn_disabled;
            btnAction.ImageNormal = Resources.btn_main_color1_normal;
            btnAction.ImagePressed = Resources.btn_main_color1_pressed;
            btnAction.ImageTracking = Resources.btn_main_color1_hover;
            btnAction.InitialImage = Resources.btn_main_color1_normal;
            btnAction.Location = new Point(175, 260);
            btnAction.Name = "btnAction";
            btnAction.Size = new Size(200, 45);
            btnAction.SizeMode = PictureBoxSizeMode.StretchImage;
            btnAction.TabStop = false;
            btnAction.TextAlignment = ContentAlignment.MiddleCenter;
            btnAction.TextFont = new Font("Trebuchet MS", 14F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnAction.Click += new EventHandler(OnActionClick);
            // 
            // PopUp
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.Black;
            BackgroundImage = Resources.reg;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(550, 350);
            Controls.Add(btnClose);
            Controls.Add(pbLogo);
            Controls.Add(lTitle);
            Controls.Add(lLine1);
            Controls.Add(lLine2);
            Controls.Add(btnAction);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PopUp";
            StartPosition = FormStartPosition.CenterScreen;
            MouseMove += new MouseEventHandler(OnMouseMove);
            ((ISupportInitialize)(pbLogo)).EndInit();
            ((ISupportInitialize)(btnAction)).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
