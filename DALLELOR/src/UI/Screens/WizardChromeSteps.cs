/*
 * A wizard page that walks the user through installing the browser extension in three numbered
 * steps. Each step has an image, a bold heading and a short hint. The constructor replaces the
 * designer's placeholder texts with localized strings, and SetSkin then applies the theme color.
 * Clicking the link asks ChromeHelpers to open the extension page. If that fails, a modal dialog
 * is shown while the main window is dimmed. The dialog field allows only one dialog at a time, and
 * a Yes answer to the failure dialog retries the click.
 */
namespace DALLELOR.UI.Screens
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Setup;
    using Translation;
    using Tracking;

    public class WizardChromeSteps : UserControl, ICentralized
    {
        /// <summary>
        /// Holds a dialog only while it is on screen; both dialog methods return at once while it
        /// is set, so a second request cannot stack a second dialog.
        /// </summary>
        private MessageDialog dialog;
        private IContainer components;
        private LabelNoPadding lbLink;
        private Label lbClickTheAddToChrome;
        private Label lbStartTheInstallation;
        private PictureBox pb2;
        private PictureBox pb3;
        private Label lbClickTheAddExtension;
        private TransparentFlowPanel transparentFlowPanel1;
        private TransparentFlowPanel transparentFlowPanel2;
        private TransparentFlowPanel transparentFlowPanel3;
        private Label lbPleaseInstall;
        private Label lbInstallingThe;
        private PictureBox pbNo1;
        private PictureBox pbNo2;
        private PictureBox pbNo3;
        private PictureBox pb1;
        private LabelNoPadding lbToOpen;
        private Label lbExtensionPage;
        private TransparentTableLayoutPanel transparentTableLayoutPanel1;
        private Label lbAddTheExtension;
        private TransparentTableLayoutPanel transparentTableLayoutPanel2;
        private TransparentTableLayoutPanel transparentTableLayoutPanel3;
        private Label lbFinishTheInstallation;

        /// <summary>
        /// InitializeComponent must run first, because every label is null until it creates them.
        /// </summary>
        public WizardChromeSteps()
        {
            this.InitializeComponent();
            this.lbPleaseInstall.Text = string.Format(Strings.WizardChromeSteps_WizardChromeSteps_Please_install_the__0___1__Extension, LabelSetup.LabelName, Strings.SettingsAreas_chkb_Chrome);
            this.lbInstallingThe.Text = string.Format(Strings.WizardChromeSteps_WizardChromeSteps_Installing_the__0__extension_will_enhance_your_browsing_protection, Strings.SettingsAreas_chkb_Chrome);
            this.lbStartTheInstallation.Text = Strings.WizardEdgeSteps_WizardEdgeSteps_Start_the_installation;
            this.lbLink.Text = Strings.WizardChromeSteps_WizardChromeSteps_Click_here.ToUpperInvariant();
            this.lbToOpen.Text = Strings.WizardChromeSteps_WizardChromeSteps_to_open_the;
            // Builds two lines, for example "Name's" followed by a line break and then the
            // localized "extension page".
            this.lbExtensionPage.Text = string.Format("{0}'s {1}{2}", LabelSetup.LabelName, Environment.NewLine, Strings.WizardChromeSteps_WizardChromeSteps_extension_page);
            this.lbAddTheExtension.Text = Strings.WizardChromeSteps_WizardChromeSteps_Add_the_Extension;
            this.lbClickTheAddToChrome.Text = Strings.WizardChromeSteps_WizardChromeSteps_Click_the____ADD_TO_CHROME__button_to_proceed_with_the_extension_installation;
            this.lbFinishTheInstallation.Text = Strings.WizardChromeSteps_WizardChromeSteps_Finish_the_Installation;
            this.lbClickTheAddExtension.Text = Strings.WizardChromeSteps_WizardChromeSteps_Click_the__Add_Extension__button_to_finalize_installation_and_secure_your_browser;
            this.lbLink.RightAlignment = true;
            this.lbToOpen.RightAlignment = false;
            this.SetSkin();
        }

        /// <summary>
        /// Replaces the fixed ForeColor set in InitializeComponent with Skin.GlobalTextColor, so it
        /// must run after that method.
        /// </summary>
        private void SetSkin()
        {
            this.lbPleaseInstall.ForeColor = this.lbInstallingThe.ForeColor = this.lbStartTheInstallation.ForeColor = this.lbLink.ForeColor =
                this.lbToOpen.ForeColor = this.lbExtensionPage.ForeColor = this.lbAddTheExtension.ForeColor = this.lbClickTheAddToChrome.ForeColor =
                    this.lbFinishTheInstallation.ForeColor = this.lbClickTheAddExtension.ForeColor = Skin.GlobalTextColor;
            this.lbLink.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Does nothing for an unregistered copy whose trial has expired. Installed, and any result
        /// not listed in the switch, leaves the page as it is.
        /// </summary>
        private void lbLink_Click(object sender, EventArgs e)
        {
            if (!LocalSettings.Regged && Main.IsTrialExpired)
            {
                return;
            }

            switch (ChromeHelpers.OpenChromeUriExtensionPage(true))
            {
                case ExtensionInstallStateReturnValue.Installed:
                    break;
                case ExtensionInstallStateReturnValue.BrowserNotInstalled:
                    this.BrowserNotInstalled();
                    break;
                case ExtensionInstallStateReturnValue.FailedToInstall:
                    this.FailedToInstall();
                    break;
            }
        }

        /// <summary>
        /// Assigned by the owner; it is the dialog owner and the window that is dimmed.
        /// </summary>
        public MainWindow Main { set; get; }

        /// <summary>
        /// Has nothing to refresh; every text is set once in the constructor.
        /// </summary>
        public void UpdateGui()
        {
        }

        /// <summary>
        /// DialogResult is read before the dialog is disposed and cleared. Because the field is
        /// null again by then, the retry through lbLink_Click on Yes can open this dialog again
        /// instead of being blocked by the guard.
        /// </summary>
        private void FailedToInstall()
        {
            if (this.dialog != null)
            {
                return;
            }

            var message = string.Format(Strings.TxtExtensionBrowserFail, Strings.SettingsAreas_chkb_Chrome);
            // Differs from the call in BrowserNotInstalled only in its fourth argument, true here.
            this.dialog = new MessageDialog(this.Main,
                string.Format("{0} {1}", message, Strings.TxtExtensionImportantPart),
                Strings.TxtExtensionNotInstalled, true, 30, false, false);
            // ShowDialog blocks until the dialog closes, so dimming wraps that call exactly.
            this.Main?.DimAll();
            this.dialog.ShowDialog();
            this.Main?.UnDimAll();
            var res = this.dialog.DialogResult;
            if (this.dialog != null)
            {
                this.dialog.Dispose();
                this.dialog = null;
            }
            if (res == DialogResult.Yes)
            {
                this.lbLink_Click(null, null);
            }
        }

        /// <summary>
        /// Follows the same show-and-dispose pattern as FailedToInstall, but ignores the result and
        /// never retries.
        /// </summary>
        private void BrowserNotInstalled()
        {
            if (this.dialog != null)
            {
                return;
            }
            var message = string.Format(Strings.WizardFirefoxSteps_WizardFirefoxSteps_BrowserNotInstalled, Strings.SettingsAreas_chkb_Chrome);
            this.dialog = new MessageDialog(this.Main,
                string.Format("{0} {1}", message, Strings.TxtExtensionImportantPart),
                Strings.TxtExtensionNotInstalled, false, 30, false, false);
            this.Main?.DimAll();
            this.dialog.ShowDialog();
            this.Main?.UnDimAll();
            if (this.dialog != null)
            {
                this.dialog.Dispose();
                this.dialog = null;
            }
        }

        /// <summary>
        /// Only components is disposed here; base.Dispose takes care of the child controls added to
        /// Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Its texts and colors are only defaults, since the constructor and
        /// SetSkin overwrite them. Layout stays suspended until every control is added and is
        /// resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.transparentFlowPanel3 = new TransparentFlowPanel();
            this.lbClickTheAddExtension = new System.Windows.Forms.Label();
            this.pb3 = new System.Windows.Forms.PictureBox();
            this.transparentFlowPanel2 = new TransparentFlowPanel();
            this.lbClickTheAddToChrome = new System.Windows.Forms.Label();
            this.pb2 = new System.Windows.Forms.PictureBox();
            this.transparentFlowPanel1 = new TransparentFlowPanel();
            this.lbLink = new LabelNoPadding();
            this.lbToOpen = new LabelNoPadding();
            this.lbExtensionPage = new System.Windows.Forms.Label();
            this.lbStartTheInstallation = new System.Windows.Forms.Label();
            this.lbPleaseInstall = new System.Windows.Forms.Label();
            this.lbInstallingThe = new System.Windows.Forms.Label();
            this.pbNo1 = new System.Windows.Forms.PictureBox();
            this.pbNo2 = new System.Windows.Forms.PictureBox();
            this.pbNo3 = new System.Windows.Forms.PictureBox();
            this.pb1 = new System.Windows.Forms.PictureBox();
            this.transparentTableLayoutPanel1 = new TransparentTableLayoutPanel();
            this.lbAddTheExtension = new System.Windows.Forms.Label();
            this.transparentTableLayoutPanel2 = new TransparentTableLayoutPanel();
            this.transparentTableLayoutPanel3 = new TransparentTableLayoutPanel();
            this.lbFinishTheInstallation = new System.Windows.Forms.Label();
            this.transparentFlowPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb3)).BeginInit();
            this.transparentFlowPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb2)).BeginInit();
            this.transparentFlowPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbNo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbNo2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbNo3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb1)).BeginInit();
            this.transparentTableLayoutPanel1.SuspendLayout();
            this.transparentTableLayoutPanel2.SuspendLayout();
            this.transparentTableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // transparentFlowPanel3
            // 
            this.transparentFlowPanel3.AutoSize = true;
            this.transparentFlowPanel3.Controls.Add(this.lbClickTheAddExtension);
            this.transparentFlowPanel3.Location = new System.Drawing.Point(0, 0);
            this.transparentFlowPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.transparentFlowPanel3.Name = "transparentFlowPanel3";
            this.transparentFlowPanel3.Size = new System.Drawing.Size(209, 54);
            this.transparentFlowPanel3.TabIndex = 188;
            // 
            // lbClickTheAddExtension
            // 
            this.lbClickTheAddExtension.AutoSize = true;
            this.lbClickTheAddExtension.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbClickTheAddExtension.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(97)))), ((int)(((byte)(189)))));
            this.lbClickTheAddExtension.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbClickTheAddExtension.Location = new System.Drawing.Point(0, 0);
            this.lbClickTheAddExtension.Margin = new System.Windows.Forms.Padding(0);
            this.lbClickTheAddExtension.Name = "lbClickTheAddExtension";
            this.lbClickTheAddExtension.Size = new System.Drawing.Size(209, 54);
            this.lbClickTheAddExtension.TabIndex = 176;
            this.lbClickTheAddExtension.Text = "Click the \"Add Extension\" button to finalize installation and secure your browser" +
    "";
            this.lbClickTheAddExtension.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pb3
            // 
            this.pb3.Image = global::DALLELOR.Properties.Resources.chrome_3;
            this.pb3.Location = new System.Drawing.Point(530, 130);
            this.pb3.Margin = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.pb3.Name = "pb3";
            this.pb3.Size = new System.Drawing.Size(135, 35);
            this.pb3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb3.TabIndex = 179;
            this.pb3.TabStop = false;
            // 
            // transparentFlowPanel2
            // 
            this.transparentFlowPanel2.AutoSize = true;
            this.transparentFlowPanel2.Controls.Add(this.lbClickTheAddToChrome);
            this.transparentFlowPanel2.Location = new System.Drawing.Point(0, 0);
            this.transparentFlowPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.transparentFlowPanel2.Name = "transparentFlowPanel2";
            this.transparentFlowPanel2.Size = new System.Drawing.Size(173, 54);
            this.transparentFlowPanel2.TabIndex = 187;
            // 
            // lbClickTheAddToChrome
            // 
            this.lbClickTheAddToChrome.AutoSize = true;
            this.lbClickTheAddToChrome.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbClickTheAddToChrome.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(97)))), ((int)(((byte)(189)))));
            this.lbClickTheAddToChrome.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbClickTheAddToChrome.Location = new System.Drawing.Point(0, 0);
            this.lbClickTheAddToChrome.Margin = new System.Windows.Forms.Padding(0);
            this.lbClickTheAddToChrome.Name = "lbClickTheAddToChrome";
            this.lbClickTheAddToChrome.Size = new System.Drawing.Size(173, 54);
            this.lbClickTheAddToChrome.TabIndex = 166;
            this.lbClickTheAddToChrome.Text = "Click the \"+ ADD TO CHROME\" button to proceed with the extension installation";
            this.lbClickTheAddToChrome.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pb2
            // 
            this.pb2.Image = global::DALLELOR.Properties.Resources.add_to_chrome;
            this.pb2.Location = new System.Drawing.Point(250, 127);
            this.pb2.Margin = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.pb2.Name = "pb2";
            this.pb2.Size = new System.Drawing.Size(160, 40);
            this.pb2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb2.TabIndex = 175;
            this.pb2.TabStop = false;
            // 
            // transparentFlowPanel1
            // 
            this.transparentFlowPanel1.AutoSize = true;
            this.transparentFlowPanel1.Controls.Add(this.lbLink);
            this.transparentFlowPanel1.Controls.Add(this.lbToOpen);
            this.transparentFlowPanel1.Controls.Add(this.lbExtensionPage);
            this.transparentFlowPanel1.Location = new System.Drawing.Point(2, 0);
            this.transparentFlowPanel1.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.transparentFlowPanel1.Name = "transparentFlowPanel1";
            this.transparentFlowPanel1.Size = new System.Drawing.Size(160, 55);
            this.transparentFlowPanel1.TabIndex = 186;
            // 
            // lbLink
            // 
            this.lbLink.AutoSize = true;
            this.lbLink.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLink.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(97)))), ((int)(((byte)(189)))));
            this.lbLink.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbLink.Location = new System.Drawing.Point(0, 0);
            this.lbLink.Margin = new System.Windows.Forms.Padding(0);
            this.lbLink.Name = "lbLink";
            this.lbLink.RightAlignment = true;
            this.lbLink.Size = new System.Drawing.Size(69, 18);
            this.lbLink.TabIndex = 172;
            this.lbLink.Text = "CLICK HERE";
            this.lbLink.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbLink.Click += new System.EventHandler(this.lbLink_Click);
            // 
            // lbToOpen
            // 
            this.lbToOpen.AutoSize = true;
            this.lbToOpen.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbToOpen.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(97)))), ((int)(((byte)(189)))));
            this.lbToOpen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbToOpen.Location = new System.Drawing.Point(73, 0);
            this.lbToOpen.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.lbToOpen.Name = "lbToOpen";
            this.lbToOpen.RightAlignment = false;
            this.lbToOpen.Size = new System.Drawing.Size(75, 18);
            this.lbToOpen.TabIndex = 214;
            this.lbToOpen.Text = "to open the";
            this.lbToOpen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbExtensionPage
            // 
            this.lbExtensionPage.AutoSize = true;
            this.lbExtensionPage.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbExtensionPage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(97)))), ((int)(((byte)(189)))));
            this.lbExtensionPage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbExtensionPage.Location = new System.Drawing.Point(6, 19);
            this.lbExtensionPage.Margin = new System.Windows.Forms.Padding(6, 1, 0, 0);
            this.lbExtensionPage.Name = "lbExtensionPage";
            this.lbExtensionPage.Size = new System.Drawing.Size(154, 36);
            this.lbExtensionPage.TabIndex = 215;
            this.lbExtensionPage.Text = "Identity Theft Preventer\'s extension page";
            this.lbExtensionPage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbStartTheInstallation
            // 
            this.lbStartTheInstallation.AutoEllipsis = true;
            this.lbStartTheInstallation.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStartTheInstallation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(97)))), ((int)(((byte)(189)))));
            this.lbStartTheInstallation.Location = new System.Drawing.Point(25, 205);
            this.lbStartTheInstallation.Margin = new System.Windows.Forms.Padding(0);
            this.lbStartTheInstallation.Name = "lbStartTheInstallation";
            this.lbStartTheInstallation.Size = new System.Drawing.Size(220, 23);
            this.lbStartTheInstallation.TabIndex = 164;
            this.lbStartTheInstallation.Text = "Start the Installation";
            this.lbStartTheInstallation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbPleaseInstall
            // 
            this.lbPleaseInstall.AutoEllipsis = true;
            this.lbPleaseInstall.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPleaseInstall.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(97)))), ((int)(((byte)(189)))));
            this.lbPleaseInstall.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbPleaseInstall.Location = new System.Drawing.Point(30, 15);
            this.lbPleaseInstall.Margin = new System.Windows.Forms.Padding(0);
            this.lbPleaseInstall.Name = "lbPleaseInstall";
            this.lbPleaseInstall.Size = new System.Drawing.Size(690, 24);
            this.lbPleaseInstall.TabIndex = 208;
            this.lbPleaseInstall.Text = "Please install Identity Theft Preventer Chrome Extension*";
            this.lbPleaseInstall.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbInstallingThe
            // 
            this.lbInstallingThe.AutoEllipsis = true;
            this.lbInstallingThe.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbInstallingThe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(97)))), ((int)(((byte)(189)))));
            this.lbInstallingThe.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbInstallingThe.Location = new System.Drawing.Point(0, 40);
            this.lbInstallingThe.Margin = new System.Windows.Forms.Padding(0);
            this.lbInstallingThe.Name = "lbInstallingThe";
            this.lbInstallingThe.Size = new System.Drawing.Size(750, 18);
            this.lbInstallingThe.TabIndex = 209;
            this.lbInstallingThe.Text = "Installing the Chrome extension will enhance your browsing protection*";
            this.lbInstallingThe.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pbNo1
            // 
            this.pbNo1.Image = global::DALLELOR.Properties.Resources.no1;
            this.pbNo1.Location = new System.Drawing.Point(185, 75);
            this.pbNo1.Margin = new System.Windows.Forms.Padding(0);
            this.pbNo1.Name = "pbNo1";
            this.pbNo1.Size = new System.Drawing.Size(20, 20);
            this.pbNo1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbNo1.TabIndex = 210;
            this.pbNo1.TabStop = false;
            // 
            // pbNo2
            // 
            this.pbNo2.Image = global::DALLELOR.Properties.Resources.no2;
            this.pbNo2.Location = new System.Drawing.Point(395, 75);
            this.pbNo2.Margin = new System.Windows.Forms.Padding(0);
            this.pbNo2.Name = "pbNo2";
            this.pbNo2.Size = new System.Drawing.Size(20, 20);
            this.pbNo2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbNo2.TabIndex = 211;
            this.pbNo2.TabStop = false;
            // 
            // pbNo3
            // 
            this.pbNo3.Image = global::DALLELOR.Properties.Resources.no3;
            this.pbNo3.Location = new System.Drawing.Point(670, 75);
            this.pbNo3.Margin = new System.Windows.Forms.Padding(0);
            this.pbNo3.Name = "pbNo3";
            this.pbNo3.Size = new System.Drawing.Size(20, 20);
            this.pbNo3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbNo3.TabIndex = 212;
            this.pbNo3.TabStop = false;
            // 
            // pb1
            // 
            this.pb1.Image = global::DALLELOR.Properties.Resources.icon_chrome;
            this.pb1.Location = new System.Drawing.Point(80, 110);
            this.pb1.Margin = new System.Windows.Forms.Padding(0);
            this.pb1.Name = "pb1";
            this.pb1.Size = new System.Drawing.Size(75, 75);
            this.pb1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb1.TabIndex = 213;
            this.pb1.TabStop = false;
            // 
            // transparentTableLayoutPanel1
            // 
            this.transparentTableLayoutPanel1.ColumnCount = 1;
            this.transparentTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.transparentTableLayoutPanel1.Controls.Add(this.transparentFlowPanel1, 0, 0);
            this.transparentTableLayoutPanel1.Location = new System.Drawing.Point(18, 235);
            this.transparentTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.transparentTableLayoutPanel1.Name = "transparentTableLayoutPanel1";
            this.transparentTableLayoutPanel1.RowCount = 1;
            this.transparentTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.transparentTableLayoutPanel1.Size = new System.Drawing.Size(210, 80);
            this.transparentTableLayoutPanel1.TabIndex = 214;
            // 
            // lbAddTheExtension
            // 
            this.lbAddTheExtension.AutoEllipsis = true;
            this.lbAddTheExtension.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAddTheExtension.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(97)))), ((int)(((byte)(189)))));
            this.lbAddTheExtension.Location = new System.Drawing.Point(250, 205);
            this.lbAddTheExtension.Margin = new System.Windows.Forms.Padding(0);
            this.lbAddTheExtension.Name = "lbAddTheExtension";
            this.lbAddTheExtension.Size = new System.Drawing.Size(240, 23);
            this.lbAddTheExtension.TabIndex = 215;
            this.lbAddTheExtension.Text = "Add the Extension";
            this.lbAddTheExtension.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // transparentTableLayoutPanel2
            // 
            this.transparentTableLayoutPanel2.ColumnCount = 1;
            this.transparentTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.transparentTableLayoutPanel2.Controls.Add(this.transparentFlowPanel2, 0, 0);
            this.transparentTableLayoutPanel2.Location = new System.Drawing.Point(250, 235);
            this.transparentTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.transparentTableLayoutPanel2.Name = "transparentTableLayoutPanel2";
            this.transparentTableLayoutPanel2.RowCount = 1;
            this.transparentTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.transparentTableLayoutPanel2.Size = new System.Drawing.Size(200, 80);
            this.transparentTableLayoutPanel2.TabIndex = 216;
            // 
            // transparentTableLayoutPanel3
            // 
            this.transparentTableLayoutPanel3.ColumnCount = 1;
            this.transparentTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.transparentTableLayoutPanel3.Controls.Add(this.transparentFlowPanel3, 0, 0);
            this.transparentTableLayoutPanel3.Location = new System.Drawing.Point(495, 235);
            this.transparentTableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.transparentTableLayoutPanel3.Name = "transparentTableLayoutPanel3";
            this.transparentTableLayoutPanel3.RowCount = 1;
            this.transparentTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.transparentTableLayoutPanel3.Size = new System.Drawing.Size(215, 80);
            this.transparentTableLayoutPanel3.TabIndex = 217;
            // 
            // lbFinishTheInstallation
            // 
            this.lbFinishTheInstallation.AutoEllipsis = true;
            this.lbFinishTheInstallation.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFinishTheInstallation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(97)))), ((int)(((byte)(189)))));
            this.lbFinishTheInstallation.Location = new System.Drawing.Point(495, 205);
            this.lbFinishTheInstallation.Margin = new System.Windows.Forms.Padding(0);
            this.lbFinishTheInstallation.Name = "lbFinishTheInstallation";
            this.lbFinishTheInstallation.Size = new System.Drawing.Size(250, 23);
            this.lbFinishTheInstallation.TabIndex = 218;
            this.lbFinishTheInstallation.Text = "Finish the Installation";
            this.lbFinishTheInstallation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // WizardChromeSteps
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::DALLELOR.Properties.Resources.background;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.lbFinishTheInstallation);
            this.Controls.Add(this.transparentTableLayoutPanel3);
            this.Controls.Add(this.transparentTableLayoutPanel2);
            this.Controls.Add(this.lbAddTheExtension);
            this.Controls.Add(this.transparentTableLayoutPanel1);
            this.Controls.Add(this.pb1);
            this.Controls.Add(this.pbNo3);
            this.Controls.Add(this.pbNo2);
            this.Controls.Add(this.lbStartTheInstallation);
            this.Controls.Add(this.pbNo1);
            this.Controls.Add(this.pb3);
            this.Controls.Add(this.pb2);
            this.Controls.Add(this.lbInstallingThe);
            this.Controls.Add(this.lbPleaseInstall);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "WizardChromeSteps";
            this.Size = new System.Drawing.Size(750, 400);
            this.transparentFlowPanel3.ResumeLayout(false);
            this.transparentFlowPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb3)).EndInit();
            this.transparentFlowPanel2.ResumeLayout(false);
            this.transparentFlowPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb2)).EndInit();
            this.transparentFlowPanel1.ResumeLayout(false);
            this.transparentFlowPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbNo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbNo2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbNo3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb1)).EndInit();
            this.transparentTableLayoutPanel1.ResumeLayout(false);
            this.transparentTableLayoutPanel1.PerformLayout();
            this.transparentTableLayoutPanel2.ResumeLayout(false);
            this.transparentTableLayoutPanel2.PerformLayout();
            this.transparentTableLayoutPanel3.ResumeLayout(false);
            this.transparentTableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
