/*
 * A borderless black form at 70% opacity lies over the main window's client area and cuts a hole
 * in itself over a given button, so that button shows through undimmed. The constructor matches
 * the overlay to the main window's client rectangle and subscribes AdjustPosition to its Move and
 * SizeChanged events, which keep the two aligned; Dispose removes those handlers. DrillHole takes
 * the current screen and button, sets the label's visibility and passes the button's rectangle to
 * HoleExtensions.MakeHole. Closing the overlay disposes it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DALLELOR.Properties;
using DALLELOR.UI.Screens;

namespace DALLELOR.UI
{
    /// <summary>
    /// Overlay owned by MainWindow that dims its client area at 70% opacity during a scan and
    /// tracks its position and size.
    /// </summary>
    public class DimForm : Form
    {
        private IContainer components;
        private UserControl _currentScreen;
        private ImageButton _btnScan;
        private bool _textVisible;
        public TransparentControlWithoutImages lbAsScanGif;
        public PictureBox pbGif;
        public TransparentControlWithoutImages lbDescriptionScan;

        public DimForm(MainWindow main)
        {
            InitializeComponent();

            // With no main window the overlay is never positioned or hooked to it, and Main stays
            // null.
            if (main == null)
            {
                return;
            }

            Main = main;
            // As the owner, the main window keeps the overlay above it and minimizes with it.
            Owner = main;

            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);

            Closed += DimForm_Closed;

            Size = main.ClientSize;
            // The origin of the main window's client area, in screen coordinates, because the
            // overlay is a top-level window.
            Location = main.PointToScreen(Point.Empty);
            // Dispose removes these handlers; left in place, the main window would keep calling
            // into a disposed overlay.
            main.Move += AdjustPosition;
            main.SizeChanged += AdjustPosition;
            // These lines run after InitializeComponent, so they override the designer's color and
            // font for this label.
            lbAsScanGif.ForeColor = Skin.GlobalTextColor;
            lbAsScanGif.Font = new Font("Trebuchet MS", 12, FontStyle.Bold, GraphicsUnit.Point, 238);
            
        }

        public MainWindow Main { get; }

        private void DimForm_Closed(object sender, EventArgs e)
        {
            // Once disposed, a closed overlay cannot be shown again, so each scan needs a new
            // DimForm.
            Dispose();
        }

        /// <summary>
        /// Runs for the main window's moves and resizes. A sender that is not a Form is ignored.
        /// </summary>
        private void AdjustPosition(object sender, EventArgs e)
        {
            var form = sender as Form;
            if (form != null)
            {
                Location = form.PointToScreen(Point.Empty);
                // With no border, ClientSize equals the Size used in the constructor.
                ClientSize = form.ClientSize;
            }
        }

        /// <summary>
        /// Returns without any change if the label, the button or the screen is null.
        /// </summary>
        public void DrillHole(UserControl currentScreen, ImageButton btnScan, bool textVisible)
        {
            if (lbAsScanGif == null || btnScan == null || currentScreen == null)
            {
                return;
            }

            _currentScreen = currentScreen;
            _btnScan = btnScan;
            _textVisible = textVisible;
            lbAsScanGif.Visible = textVisible;
            // Only currentScreen's Y is added to the button position. For example, a button at
            // (400, 20) in a screen at Y 450 gives a hole at (400, 470).
            HoleExtensions.MakeHole(this,
                new Rectangle(btnScan.Location.X, btnScan.Location.Y + currentScreen.Location.Y,
                    btnScan.Size.Width, btnScan.Size.Height));
            // Refresh repaints at once rather than waiting for the next paint message, so the hole
            // and the label state show together.
            Refresh();
        }

        /// <summary>
        /// WinForms reads CreateParams when the window handle is created, so the flag is in effect
        /// from the overlay's first appearance.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var m_Params = base.CreateParams;
                const int WS_EX_COMPOSITED = 0x02000000;
                const int FLAGS = WS_EX_COMPOSITED;
                // Composited painting double-buffers the child controls too, which limits flicker
                // over the transparent labels.
                m_Params.ExStyle = m_Params.ExStyle | FLAGS;
                return m_Params;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Main is null for an overlay built without a main window, and that overlay never
            // subscribed to any events.
            if (disposing && Main != null)
            {
                Main.Move -= AdjustPosition;
                Main.SizeChanged -= AdjustPosition;
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pbGif = new System.Windows.Forms.PictureBox();
            this.lbDescriptionScan = new DALLELOR.UI.TransparentControlWithoutImages();
            this.lbAsScanGif = new DALLELOR.UI.TransparentControlWithoutImages();
            ((System.ComponentModel.ISupportInitialize)(this.pbGif)).BeginInit();
            this.SuspendLayout();
            // 
            // pbGif
            // 
            this.pbGif.Image = global::DALLELOR.Properties.Resources.scan_gif;
            this.pbGif.Location = new System.Drawing.Point(235, 170);
            this.pbGif.Name = "pbGif";
            this.pbGif.Size = new System.Drawing.Size(430, 260);
            this.pbGif.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbGif.TabIndex = 4;
            this.pbGif.TabStop = false;
            // 
            // lbDescriptionScan
            // 
            this.lbDescriptionScan.BackColor = System.Drawing.Color.Transparent;
            this.lbDescriptionScan.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDescriptionScan.ForeColor = System.Drawing.Color.White;
            this.lbDescriptionScan.Location = new System.Drawing.Point(33, 530);
            this.lbDescriptionScan.Margin = new System.Windows.Forms.Padding(0);
            this.lbDescriptionScan.Name = "lbDescriptionScan";
            this.lbDescriptionScan.Size = new System.Drawing.Size(830, 36);
            this.lbDescriptionScan.TabIndex = 6;
            this.lbDescriptionScan.Text = "Scaninng Personal Information";
            this.lbDescriptionScan.TextAlignmentHorizontal = System.Drawing.ContentAlignment.TopLeft;
            this.lbDescriptionScan.TextAlignmentVertical = System.Drawing.ContentAlignment.TopLeft;
            // 
            // lbAsScanGif
            // 
            this.lbAsScanGif.BackColor = System.Drawing.Color.Transparent;
            this.lbAsScanGif.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAsScanGif.ForeColor = System.Drawing.Color.White;
            this.lbAsScanGif.Location = new System.Drawing.Point(32, 505);
            this.lbAsScanGif.Margin = new System.Windows.Forms.Padding(0);
            this.lbAsScanGif.Name = "lbAsScanGif";
            this.lbAsScanGif.Size = new System.Drawing.Size(630, 22);
            this.lbAsScanGif.TabIndex = 5;
            this.lbAsScanGif.Text = "Scaninng Personal Information";
            this.lbAsScanGif.TextAlignmentHorizontal = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbAsScanGif.TextAlignmentVertical = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DimForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.lbDescriptionScan);
            this.Controls.Add(this.lbAsScanGif);
            this.Controls.Add(this.pbGif);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DimForm";
            this.Opacity = 0.7D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "DimForm";
            ((System.ComponentModel.ISupportInitialize)(this.pbGif)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
