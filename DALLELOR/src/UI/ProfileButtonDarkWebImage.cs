/*
 * A tile, 140 by 174, shows a 70-pixel image button above a bold, centred, ellipsised name label,
 * and draws a solid one-pixel border on each paint. Callers set the name and picture through
 * properties, and the guide flag is passed down to the button.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DALLELOR.UI
{
    public class ProfileButtonDarkWebImage : UserControl
    {
        private ImageButton btnDetails;
        private IContainer components;
        private bool _guideEventHandled;
        private Label lbDetails;

        public ProfileButtonDarkWebImage()
        {
            InitializeComponent();
            AutoScaleMode = AutoScaleMode.Dpi;
            lbDetails.ForeColor = Skin.DarkWebVerifyProColors.OrangeColor;
        }

        [Category("Appearance"), Description("Profile name")]
        public string ProfileName
        {
            get => lbDetails.Text;
            set
            {
                lbDetails.Text = value;
                Invalidate();
            }
        }

        public Image ProfileImage
        {
            set
            {
                // One picture fills every button state image, so hover and press show the same
                // image.
                btnDetails.ImageNormal = btnDetails.ImagePressed = btnDetails.ImageTracking = btnDetails.Image = value;
                Invalidate();
            }
        }

        public bool GuideEventHandled
        {
            get => _guideEventHandled;
            set
            {
                _guideEventHandled = value;
                // The flag is also kept locally, so the getter never reads it back from the
                // button.
                btnDetails.GuideEventHandled = value;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Skin.DarkWebVerifyProColors.BorderAndLinesColor, ButtonBorderStyle.Solid);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x02000000 is WS_EX_COMPOSITED, which double-buffers painting of this control
                // and its children to reduce flicker.
                cp.ExStyle = cp.ExStyle | 0x02000000;
                return cp;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended and the button held in BeginInit until every property is set, so
        /// layout runs once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            lbDetails = new Label();
            btnDetails = new ImageButton();
            ((ISupportInitialize)btnDetails).BeginInit();
            SuspendLayout();

            // 
            // lbDetails
            // 
            lbDetails.AutoEllipsis = true;
            lbDetails.BackColor = Color.Transparent;
            lbDetails.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 238);
            lbDetails.Location = new Point(5, 100);
            lbDetails.Name = "lbDetails";
            lbDetails.Size = new Size(130, 54);
            lbDetails.TabIndex = 3;
            lbDetails.TextAlign = ContentAlignment.MiddleCenter;

            // 
            // btnDetails
            // 
            btnDetails.BackColor = System.Drawing.Color.Transparent;
            btnDetails.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            btnDetails.GuideEventHandled = false;
            btnDetails.HeaderButton = false;
            btnDetails.HorizontalniPomakTexta = 0;
            btnDetails.Image = Properties.Resources.darkweb_icon1;
            btnDetails.ImageDisabled = null;
            btnDetails.ImageNormal = Properties.Resources.darkweb_icon1;
            btnDetails.ImagePressed = Properties.Resources.darkweb_icon1;
            btnDetails.ImageTracking = Properties.Resources.darkweb_icon1;
            btnDetails.IsPressed = false;
            btnDetails.Location = new System.Drawing.Point(35, 20);
            btnDetails.Margin = new System.Windows.Forms.Padding(0);
            btnDetails.Name = "btnDetails";
            btnDetails.Size = new System.Drawing.Size(70, 70);
            btnDetails.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            btnDetails.TabIndex = 0;
            btnDetails.TabStop = false;
            btnDetails.Text = null;
            btnDetails.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            btnDetails.TextAlternateColor = System.Drawing.Color.White;
            btnDetails.TextColor = System.Drawing.Color.White;
            btnDetails.TextDisabledColor = System.Drawing.Color.FromArgb(80, 255, 255, 255);
            btnDetails.TextFont = new Font("Trebuchet MS", 10F);
            btnDetails.TextHoverColor = System.Drawing.Color.White;

            // 
            // ProfileButtonDarkWebImage
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.FromArgb(64, 64, 64);
            BackgroundImageLayout = ImageLayout.Stretch;
            Controls.Add(lbDetails);
            Controls.Add(btnDetails);
            Margin = new Padding(0);
            Name = "ProfileButtonDarkWebImage";
            Size = new Size(140, 174);
            ((ISupportInitialize)btnDetails).EndInit();
            ResumeLayout(false);
        }
    }
}
