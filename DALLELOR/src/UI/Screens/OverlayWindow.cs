using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DALLELOR.Properties;
using DALLELOR.Translation;
using Setup;
using Util;

namespace DALLELOR.UI.Screens
{
    /// <summary>
    /// Modal page laid over the main window (MainWindow.ShowOverlay). Register hosts the
    /// registration screen, which closes it with OK once a key is activated. Purchase,
    /// BeforeClean and Closing are the upsell page: Buy opens the buy link, Activate returns No
    /// (the main window opens Register), and on Closing, Close returns Retry (the main window
    /// goes to the tray or exits). Conect_with_your_internet is a notice closed with OK. The
    /// close button returns Cancel.
    /// </summary>
    public class OverlayWindow : Form
    {
        private IContainer components;
        private Button btnClose;
        private ScreenRegister scrRegister;
        private TransparentPanel pnlPage;
        private PictureBox pbLogo;
        private Label lHeadLine;
        private Label lDescription;
        private Label lItems;
        private ImageButton btnBuy;
        private ImageButton btnActivate;
        private ImageButton btnExit;
        private ImageButton btnOk;

        public OverlayWindow(MainWindow main)
        {
            InitializeComponent();
            Main = main;

            // An owned form stays above its owner and is minimized and closed along with it.
            Owner = main;

            // The registration screen reports an activated key through its Owner's DialogResult.
            scrRegister.Main = main;
            scrRegister.Owner = this;

            lItems.Text = string.Join(Environment.NewLine, Strings.TxtMaintainDigitalExposureAtAllTimes,
                Strings.TxtAutomaticallyClean, Strings.TxtDisguiseOnlineActivity, Strings.TxtReceiveFreeUpdates);
            btnBuy.Text = Strings.ScreenRegister_UpdateGui_Buy_Now;
            btnActivate.Text = Strings.Btn_Activate;
            btnExit.Text = Strings.CrashReporter_InitializeComponent_Close;
            btnOk.Text = Strings.Warning_OKButton;

            SetSkin();
        }

        private MainWindow Main { get; }

        private void SetSkin()
        {
            lDescription.ForeColor = lItems.ForeColor = Skin.GlobalTextColor;
            btnBuy.TextColor = btnActivate.TextColor = btnExit.TextColor = btnOk.TextColor = Skin.OverLayButton;
            btnClose.BackColor = Skin.BtnCloseColor;
            btnClose.FlatAppearance.MouseOverBackColor = Skin.FlatAppearanceMouseOverBackColor;
        }

        /// <summary>
        /// Shows one page: Register, Purchase, BeforeClean, Closing or Conect_with_your_internet.
        /// </summary>
        public void SetScreen(ScreenControls screen)
        {
            // Mono's ShowDialog keeps the last answer, which a close by other means would return.
            DialogResult = DialogResult.None;
            var register = screen == ScreenControls.Register;
            scrRegister.Visible = register;
            pnlPage.Visible = !register;
            if (register)
            {
                scrRegister.UpdateGui();
                return;
            }

            var notice = screen == ScreenControls.Conect_with_your_internet;
            lItems.Visible = btnBuy.Visible = btnActivate.Visible = !notice;
            btnOk.Visible = notice;
            btnExit.Visible = screen == ScreenControls.Closing;

            if (notice)
            {
                lHeadLine.ForeColor = Skin.OverlayThreats;
                lHeadLine.Text = Strings.NoInternet;
                lDescription.Text = Strings.ConnectionFailedPleaseTryAgainInFewMinutes;
                return;
            }

            lHeadLine.ForeColor = Skin.OverlayPart2AndNeedLicense;
            lHeadLine.Text = Main.IsTrialExpired ? Strings.YourTrialExpired : Strings.PopTrial_SetText_YOUAREUSINGATRIALVERSION;
            lDescription.Text = Strings.PurchasingALicenseUnlocksAllPremiumFeaturesAndFutureUpdates;
        }

        /// <summary>
        /// Closes the page without an answer (Cancel); also called by the main window when it is
        /// restored from the tray or closed while the page is open.
        /// </summary>
        public void OnCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void OnBuyClick(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                Reviver.OpenReviverUrl(ReviverType.PrePurchase, Main.LabelConfiguration?.Buylink, false);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void OnActivateClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
        }

        private void OnExitClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Retry;
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The page is dragged like the main window, and the main window under it follows.
        /// </summary>
        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            Window.Move(Handle, e.X, e.Y);
        }

        private void OnMove(object sender, EventArgs e)
        {
            if (Visible)
            {
                Main.Location = Location;
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // WS_EX_COMPOSITED paints the form and its children double-buffered together,
                // which keeps the transparent labels over the background from flickering.
                cp.ExStyle |= 0x02000000;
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

        #region Designer generated code

        private static ImageButton PageButton(string name, Point location, Image normal, Image hover, Image pressed, EventHandler click)
        {
            var button = new ImageButton
            {
                BackColor = Color.Transparent,
                HeaderButton = false,
                Image = normal,
                ImageDisabled = Resources.btn_disabled,
                ImageNormal = normal,
                ImagePressed = pressed,
                ImageTracking = hover,
                InitialImage = normal,
                Location = location,
                Name = name,
                Size = new Size(200, 45),
                SizeMode = PictureBoxSizeMode.StretchImage,
                TabStop = false,
                TextAlignment = ContentAlignment.MiddleCenter,
                TextAlternateColor = Color.White,
                TextColor = Color.White,
                TextDisabledColor = Color.FromArgb(80, 255, 255, 255),
                TextFont = new Font("Trebuchet MS", 14F, FontStyle.Bold, GraphicsUnit.Point, 0),
                TextHoverColor = Color.White
            };
            button.Click += click;
            return button;
        }

        private static Label PageLabel(string name, int y, int height, float size, FontStyle style)
        {
            return new Label
            {
                BackColor = Color.Transparent,
                Font = new Font("Trebuchet MS", size, style, GraphicsUnit.Point, 0),
                ForeColor = Color.White,
                Location = new Point(0, y),
                Margin = new Padding(0),
                Name = name,
                Size = new Size(900, height),
                TextAlign = ContentAlignment.MiddleCenter
            };
        }

        private void InitializeComponent()
        {
            btnClose = new Button();
            scrRegister = new ScreenRegister();
            pnlPage = new TransparentPanel();
            pbLogo = new PictureBox();
            lHeadLine = PageLabel("lHeadLine", 130, 40, 18F, FontStyle.Bold);
            lDescription = PageLabel("lDescription", 175, 50, 12F, FontStyle.Regular);
            lItems = PageLabel("lItems", 230, 120, 11F, FontStyle.Regular);
            btnBuy = PageButton("btnBuy", new Point(350, 380), Resources.btn_main_color1_normal, Resources.btn_main_color1_hover, Resources.btn_main_color1_pressed, OnBuyClick);
            btnActivate = PageButton("btnActivate", new Point(350, 440), Resources.btn_main_color2_normal, Resources.btn_main_color2_hover, Resources.btn_main_color2_pressed, OnActivateClick);
            btnExit = PageButton("btnExit", new Point(350, 500), Resources.btn_main_color3_normal, Resources.btn_main_color3_hover, Resources.btn_main_color3_pressed, OnExitClick);
            btnOk = PageButton("btnOk", new Point(350, 380), Resources.btn_main_color1_normal, Resources.btn_main_color1_hover, Resources.btn_main_color1_pressed, OnOkClick);
            pnlPage.SuspendLayout();
            ((ISupportInitialize)(pbLogo)).BeginInit();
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
            btnClose.Location = new Point(875, 0);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(25, 25);
            btnClose.TabStop = false;
            btnClose.UseVisualStyleBackColor = false;
            btnClose.Click += new EventHandler(OnCloseClick);
            // 
            // scrRegister
            // 
            scrRegister.BackColor = Color.Transparent;
            scrRegister.Location = new Point(0, 0);
            scrRegister.Margin = new Padding(0);
            scrRegister.Name = "scrRegister";
            scrRegister.Size = new Size(900, 600);
            scrRegister.Visible = false;
            // 
            // pbLogo
            // 
            pbLogo.BackColor = Color.Transparent;
            pbLogo.Image = Resources.logo_reg;
            pbLogo.Location = new Point(350, 40);
            pbLogo.Name = "pbLogo";
            pbLogo.Size = new Size(200, 60);
            pbLogo.SizeMode = PictureBoxSizeMode.StretchImage;
            pbLogo.TabStop = false;
            pbLogo.MouseMove += new MouseEventHandler(OnMouseMove);
            // 
            // pnlPage
            // 
            pnlPage.BackColor = Color.Transparent;
            pnlPage.Controls.Add(pbLogo);
            pnlPage.Controls.Add(lHeadLine);
            pnlPage.Controls.Add(lDescription);
            pnlPage.Controls.Add(lItems);
            pnlPage.Controls.Add(btnBuy);
            pnlPage.Controls.Add(btnActivate);
            pnlPage.Controls.Add(btnExit);
            pnlPage.Controls.Add(btnOk);
            pnlPage.Location = new Point(0, 0);
            pnlPage.Margin = new Padding(0);
            pnlPage.Name = "pnlPage";
            pnlPage.Size = new Size(900, 600);
            pnlPage.MouseMove += new MouseEventHandler(OnMouseMove);
            // 
            // OverlayWindow
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.Black;
            BackgroundImage = Resources.overlay;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(900, 600);
            Controls.Add(btnClose);
            Controls.Add(scrRegister);
            Controls.Add(pnlPage);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "OverlayWindow";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "OverlayWindow";
            Move += new EventHandler(OnMove);
            pnlPage.ResumeLayout(false);
            ((ISupportInitialize)(pbLogo)).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
