/*
 * A Windows Forms setup-wizard page that shows three numbered steps for adding an extension to the
 * browser named by BrowserName, with a clickable link that starts the installation. The
 * constructor builds the designer layout, then replaces its placeholder texts with localized,
 * formatted strings and applies the skin's text color. Clicking the link calls the virtual
 * InstallExtension unless the copy is unregistered and its trial has expired. A
 * BrowserNotInstalled or FailedToInstall result opens a modal MessageDialog while the main window
 * is dimmed, and the dialog field keeps at most one such dialog open at a time. Subclasses can
 * override BrowserName and InstallExtension to reuse the page for another browser.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DALLELOR.Translation;
using Setup;
using Tracking;

// ReSharper disable LocalizableElement

namespace DALLELOR.UI.Screens
{
    public class WizardEdgeSteps : UserControl, ICentralized
    {
        /// <summary>
        /// Holds the message dialog while it is shown. Both failure handlers return early while it
        /// is non-null, and they reset it to null after disposing it so that a later click can show
        /// a dialog again.
        /// </summary>
        private MessageDialog dialog;

        private IContainer components;
        private Label lbInstallingThe;
        private Label lbPleaseInstall;
        private Label lbTitleDone;
        private Label lbInstallationIn;
        private PictureBox pb1;
        private PictureBox pbNo3;
        private PictureBox pbNo2;
        private Label lbStartTheInstallation;
        private PictureBox pbNo1;
        private PictureBox pb3;
        private TransparentTableLayoutPanel transparentTableLayoutPanel3;
        private TransparentFlowPanel transparentFlowPanel3;
        private Label lbClickTheAddExtension;
        private TransparentTableLayoutPanel transparentTableLayoutPanel2;
        private TransparentFlowPanel transparentFlowPanel2;
        private Label lbClickTheAddToEdge;
        private TransparentTableLayoutPanel transparentTableLayoutPanel1;
        private TransparentFlowPanel transparentFlowPanel1;
        private LabelNoPadding lbLink;
        private LabelNoPadding lbToOpen;
        private Label lbExtensionPage;
        private PictureBox pb4;
        private PictureBox pictureBox1;

        #region Properties

        /// <summary>
        /// Must be set before the link is clicked, because lbLink_Click reads Main.IsTrialExpired
        /// without a null check when the copy is unregistered.
        /// </summary>
        public MainWindow Main { get; set; }

        /// <summary>The browser this page's texts name.</summary>
        protected virtual string BrowserName => Strings.Edge;

        #endregion

        public WizardEdgeSteps()
        {
            // Must run first, since the controls assigned below exist only after this call, and
            // their designer texts are placeholders that get overwritten here.
            InitializeComponent();

            lbPleaseInstall.Text = string.Format(Strings.WizardChromeSteps_WizardChromeSteps_Please_install_the__0___1__Extension, LabelSetup.LabelName, BrowserName);
            lbInstallingThe.Text = string.Format(Strings.WizardChromeSteps_WizardChromeSteps_Installing_the__0__extension_will_enhance_your_browsing_protection, BrowserName);
            lbStartTheInstallation.Text = Strings.WizardEdgeSteps_WizardEdgeSteps_Start_the_installation;
            lbLink.Text = Strings.WizardChromeSteps_WizardChromeSteps_Click_here.ToUpperInvariant();
            lbToOpen.Text = Strings.WizardChromeSteps_WizardChromeSteps_to_open_the;
            // Puts the label name plus "'s" on one line, so the extension-page phrase starts on
            // the next line.
            lbExtensionPage.Text = string.Format(@"{0}'s {1}{2}", LabelSetup.LabelName, Environment.NewLine, Strings.WizardChromeSteps_WizardChromeSteps_extension_page);
            lbInstallationIn.Text = Strings.WizardEdgeSteps_WizardEdgeSteps_Installation_in_process;
            lbClickTheAddToEdge.Text = Strings.WizardEdgeSteps_WizardEdgeSteps_No_need_to_do_anything__just_sit_back_and_relax___;
            lbTitleDone.Text = Strings.WizardEdgeSteps_WizardChromeSteps_Done_;
            lbClickTheAddExtension.Text = Strings.WizardChromeSteps_WizardChromeSteps_Click_the__Add_Extension__button_to_finalize_installation_and_secure_your_browser;
            lbLink.RightAlignment = true;
            lbToOpen.RightAlignment = false;
            SetSkin();
        }

        private void SetSkin()
        {
            // The chained assignment gives all ten text labels the skin's color, replacing the
            // fixed blue set in the designer.
            lbPleaseInstall.ForeColor = lbInstallingThe.ForeColor = lbStartTheInstallation.ForeColor = lbLink.ForeColor = lbToOpen.ForeColor = lbExtensionPage.ForeColor = lbInstallationIn.ForeColor = lbClickTheAddToEdge.ForeColor = lbTitleDone.ForeColor = lbClickTheAddExtension.ForeColor = Skin.GlobalTextColor;
            lbLink.Cursor = Cursors.Hand;
        }

        private void lbLink_Click(object sender, EventArgs e)
        {
            // For unregistered copies with an expired trial, the click is ignored silently.
            if (!LocalSettings.Regged && Main.IsTrialExpired)
            {
                return;
            }

            // Only these two results show a dialog; any other result ends the click without
            // feedback.
            switch (InstallExtension())
            {
                case ExtensionInstallStateReturnValue.BrowserNotInstalled:
                    BrowserNotInstalled();
                    break;

                case ExtensionInstallStateReturnValue.FailedToInstall:
                    FailedToInstall();
                    break;
            }
        }

        /// <summary>The link's action: opens the browser's extension page.</summary>
        protected virtual ExtensionInstallStateReturnValue InstallExtension()
        {
            // Edge default; the returned state decides which dialog lbLink_Click shows.
            return EdgeChromiumHelpers.OpenEdgeChromiumUriExtensionPage();
        }

        public void UpdateGui()
        {
        }

        private void FailedToInstall()
        {
            if (dialog != null)
            {
                return;
            }

            var formatMessageDialog = string.Format(Strings.TxtExtensionBrowserFail, BrowserName);

            var messageExtensionRes = string.Format("{0} {1}", formatMessageDialog, Strings.TxtExtensionImportantPart);
            // Unlike BrowserNotInstalled, which passes false here, this path reads the dialog's
            // result afterwards to offer a retry.
            dialog = new MessageDialog(Main, messageExtensionRes, Strings.TxtExtensionNotInstalled, true, 30);

            // ShowDialog blocks until the dialog closes, so the main window stays dimmed for
            // exactly that time.
            Main?.DimAll();
            dialog.ShowDialog();
            Main?.UnDimAll();

            // Read before disposal, because the field is cleared next.
            var dr = dialog.DialogResult;

            if (dialog != null)
            {
                dialog.Dispose();
                dialog = null;
            }

            if (dr == DialogResult.Yes)
            {
                // A Yes answer repeats the whole click path, including the trial check. Because
                // the dialog was already reset to null, a second failure shows a fresh dialog, and
                // each further Yes recurses again.
                lbLink_Click(null, null);
            }
        }

        private void BrowserNotInstalled()
        {
            if (dialog != null)
            {
                return;
            }

            var formatMessageDialog = string.Format(Strings.WizardFirefoxSteps_WizardFirefoxSteps_BrowserNotInstalled, BrowserName);

            var messageExtensionRes = string.Format("{0} {1}", formatMessageDialog, Strings.TxtExtensionImportantPart);
            dialog = new MessageDialog(Main, messageExtensionRes, Strings.TxtExtensionNotInstalled, false, 30);

            Main?.DimAll();
            dialog.ShowDialog();
            Main?.UnDimAll();

            if (dialog != null)
            {
                dialog.Dispose();
                dialog = null;
            }
        }

        /// <summary>
        /// Child controls are disposed by base.Dispose; only the components container is handled
        /// here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 750×400 page with three step columns starting at x 18, 250 and 495. Each
        /// column's description sits in a flow panel inside a one-cell table panel. Only lbLink
        /// gets a Click handler.
        /// </summary>
        private void InitializeComponent()
        {
            lbInstallingThe = new Label();
            lbPleaseInstall = new Label();
            lbTitleDone = new Label();
            lbInstallationIn = new Label();
            pb1 = new PictureBox();
            pbNo3 = new PictureBox();
            pbNo2 = new PictureBox();
            lbStartTheInstallation = new Label();
            pbNo1 = new PictureBox();
            pb3 = new PictureBox();
            pb4 = new PictureBox();
            transparentTableLayoutPanel3 = new TransparentTableLayoutPanel();
            transparentFlowPanel3 = new TransparentFlowPanel();
            lbClickTheAddExtension = new Label();
            transparentTableLayoutPanel2 = new TransparentTableLayoutPanel();
            transparentFlowPanel2 = new TransparentFlowPanel();
            lbClickTheAddToEdge = new Label();
            transparentTableLayoutPanel1 = new TransparentTableLayoutPanel();
            transparentFlowPanel1 = new TransparentFlowPanel();
            lbLink = new LabelNoPadding();
            lbToOpen = new LabelNoPadding();
            lbExtensionPage = new Label();
            pictureBox1 = new PictureBox();
            ((ISupportInitialize)pb1).BeginInit();
            ((ISupportInitialize)pbNo3).BeginInit();
            ((ISupportInitialize)pbNo2).BeginInit();
            ((ISupportInitialize)pbNo1).BeginInit();
            ((ISupportInitialize)pb3).BeginInit();
            ((ISupportInitialize)pb4).BeginInit();
            transparentTableLayoutPanel3.SuspendLayout();
            transparentFlowPanel3.SuspendLayout();
            transparentTableLayoutPanel2.SuspendLayout();
            transparentFlowPanel2.SuspendLayout();
            transparentTableLayoutPanel1.SuspendLayout();
            transparentFlowPanel1.SuspendLayout();
            ((ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // lbInstallingThe
            // 
            lbInstallingThe.AutoEllipsis = true;
            lbInstallingThe.Font = new Font("Trebuchet MS", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbInstallingThe.ForeColor = Color.FromArgb(3, 97, 189);
            lbInstallingThe.ImageAlign = ContentAlignment.MiddleLeft;
            lbInstallingThe.Location = new Point(0, 40);
            lbInstallingThe.Margin = new Padding(0);
            lbInstallingThe.Name = "lbInstallingThe";
            lbInstallingThe.Size = new Size(750, 18);
            lbInstallingThe.TabIndex = 212;
            lbInstallingThe.Text = "Installing the Edge extension will enhance your browsing protection*";
            lbInstallingThe.TextAlign = ContentAlignment.TopCenter;
            // 
            // lbPleaseInstall
            // 
            lbPleaseInstall.AutoEllipsis = true;
            lbPleaseInstall.Font = new Font("Trebuchet MS", 13F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbPleaseInstall.ForeColor = Color.FromArgb(3, 97, 189);
            lbPleaseInstall.ImageAlign = ContentAlignment.MiddleLeft;
            lbPleaseInstall.Location = new Point(30, 15);
            lbPleaseInstall.Margin = new Padding(0);
            lbPleaseInstall.Name = "lbPleaseInstall";
            lbPleaseInstall.Size = new Size(690, 24);
            lbPleaseInstall.TabIndex = 211;
            lbPleaseInstall.Text = "Please install the Identity Theft Preventer Edge Extension*";
            lbPleaseInstall.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbTitleDone
            // 
            lbTitleDone.AutoEllipsis = true;
            lbTitleDone.Font = new Font("Trebuchet MS", 13F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lbTitleDone.ForeColor = Color.FromArgb(3, 97, 189);
            lbTitleDone.Location = new Point(495, 205);
            lbTitleDone.Margin = new Padding(0);
            lbTitleDone.Name = "lbTitleDone";
            lbTitleDone.Size = new Size(250, 23);
            lbTitleDone.TabIndex = 227;
            lbTitleDone.Text = "Done";
            lbTitleDone.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbInstallationIn
            // 
            lbInstallationIn.AutoEllipsis = true;
            lbInstallationIn.Font = new Font("Trebuchet MS", 13F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lbInstallationIn.ForeColor = Color.FromArgb(3, 97, 189);
            lbInstallationIn.Location = new Point(250, 205);
            lbInstallationIn.Margin = new Padding(0);
            lbInstallationIn.Name = "lbInstallationIn";
            lbInstallationIn.Size = new Size(240, 23);
            lbInstallationIn.TabIndex = 226;
            lbInstallationIn.Text = "Installation in process";
            lbInstallationIn.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pb1
            // 
            pb1.Image = Properties.Resources.icon_edgium;
            pb1.Location = new Point(83, 108);
            pb1.Margin = new Padding(0);
            pb1.Name = "pb1";
            pb1.Size = new Size(50, 50);
            pb1.SizeMode = PictureBoxSizeMode.StretchImage;
            pb1.TabIndex = 225;
            pb1.TabStop = false;
            // 
            // pbNo3
            // 
            pbNo3.Image = Properties.Resources.no3;
            pbNo3.Location = new Point(670, 75);
            pbNo3.Margin = new Padding(0);
            pbNo3.Name = "pbNo3";
            pbNo3.Size = new Size(20, 20);
            pbNo3.SizeMode = PictureBoxSizeMode.StretchImage;
            pbNo3.TabIndex = 224;
            pbNo3.TabStop = false;
            // 
            // pbNo2
            // 
            pbNo2.Image = Properties.Resources.no2;
            pbNo2.Location = new Point(395, 75);
            pbNo2.Margin = new Padding(0);
            pbNo2.Name = "pbNo2";
            pbNo2.Size = new Size(20, 20);
            pbNo2.SizeMode = PictureBoxSizeMode.StretchImage;
            pbNo2.TabIndex = 223;
            pbNo2.TabStop = false;
            // 
            // lbStartTheInstallation
            // 
            lbStartTheInstallation.AutoEllipsis = true;
            lbStartTheInstallation.Font = new Font("Trebuchet MS", 13F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lbStartTheInstallation.ForeColor = Color.FromArgb(3, 97, 189);
            lbStartTheInstallation.Location = new Point(25, 205);
            lbStartTheInstallation.Margin = new Padding(0);
            lbStartTheInstallation.Name = "lbStartTheInstallation";
            lbStartTheInstallation.Size = new Size(220, 23);
            lbStartTheInstallation.TabIndex = 219;
            lbStartTheInstallation.Text = "Start the Installation";
            lbStartTheInstallation.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pbNo1
            // 
            pbNo1.Image = Properties.Resources.no1;
            pbNo1.Location = new Point(185, 75);
            pbNo1.Margin = new Padding(0);
            pbNo1.Name = "pbNo1";
            pbNo1.Size = new Size(20, 20);
            pbNo1.SizeMode = PictureBoxSizeMode.StretchImage;
            pbNo1.TabIndex = 222;
            pbNo1.TabStop = false;
            // 
            // pb3
            // 
            pb3.Image = Properties.Resources.edgium;
            pb3.Location = new Point(550, 116);
            pb3.Margin = new Padding(25, 0, 0, 0);
            pb3.Name = "pb3";
            pb3.Size = new Size(115, 35);
            pb3.SizeMode = PictureBoxSizeMode.StretchImage;
            pb3.TabIndex = 221;
            pb3.TabStop = false;
            // 
            // pb4
            // 
            pb4.Location = new Point(29, 165);
            pb4.Margin = new Padding(15, 0, 0, 0);
            pb4.Name = "pb4";
            pb4.Size = new Size(158, 30);
            pb4.SizeMode = PictureBoxSizeMode.StretchImage;
            pb4.TabIndex = 231;
            pb4.TabStop = false;
            // 
            // transparentTableLayoutPanel3
            // 
            transparentTableLayoutPanel3.ColumnCount = 1;
            transparentTableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            transparentTableLayoutPanel3.Controls.Add(transparentFlowPanel3, 0, 0);
            transparentTableLayoutPanel3.Location = new Point(495, 235);
            transparentTableLayoutPanel3.Margin = new Padding(0);
            transparentTableLayoutPanel3.Name = "transparentTableLayoutPanel3";
            transparentTableLayoutPanel3.RowCount = 1;
            transparentTableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            transparentTableLayoutPanel3.Size = new Size(215, 80);
            transparentTableLayoutPanel3.TabIndex = 230;
            // 
            // transparentFlowPanel3
            // 
            transparentFlowPanel3.AutoSize = true;
            transparentFlowPanel3.Controls.Add(lbClickTheAddExtension);
            transparentFlowPanel3.Location = new Point(0, 0);
            transparentFlowPanel3.Margin = new Padding(0);
            transparentFlowPanel3.Name = "transparentFlowPanel3";
            transparentFlowPanel3.Size = new Size(213, 54);
            transparentFlowPanel3.TabIndex = 188;
            // 
            // lbClickTheAddExtension
            // 
            lbClickTheAddExtension.AutoSize = true;
            lbClickTheAddExtension.Font = new Font("Trebuchet MS", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbClickTheAddExtension.ForeColor = Color.FromArgb(3, 97, 189);
            lbClickTheAddExtension.ImageAlign = ContentAlignment.MiddleLeft;
            lbClickTheAddExtension.Location = new Point(0, 0);
            lbClickTheAddExtension.Margin = new Padding(0);
            lbClickTheAddExtension.Name = "lbClickTheAddExtension";
            lbClickTheAddExtension.Size = new Size(213, 54);
            lbClickTheAddExtension.TabIndex = 176;
            lbClickTheAddExtension.Text = "Click TURN IT ON to open extension and finalize the installation.          Your browsing is much safer now.";
            lbClickTheAddExtension.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // transparentTableLayoutPanel2
            // 
            transparentTableLayoutPanel2.ColumnCount = 1;
            transparentTableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            transparentTableLayoutPanel2.Controls.Add(transparentFlowPanel2, 0, 0);
            transparentTableLayoutPanel2.Location = new Point(250, 235);
            transparentTableLayoutPanel2.Margin = new Padding(0);
            transparentTableLayoutPanel2.Name = "transparentTableLayoutPanel2";
            transparentTableLayoutPanel2.RowCount = 1;
            transparentTableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            transparentTableLayoutPanel2.Size = new Size(190, 80);
            transparentTableLayoutPanel2.TabIndex = 229;
            // 
            // transparentFlowPanel2
            // 
            transparentFlowPanel2.AutoSize = true;
            transparentFlowPanel2.Controls.Add(lbClickTheAddToEdge);
            transparentFlowPanel2.Location = new Point(0, 0);
            transparentFlowPanel2.Margin = new Padding(0);
            transparentFlowPanel2.Name = "transparentFlowPanel2";
            transparentFlowPanel2.Size = new Size(183, 54);
            transparentFlowPanel2.TabIndex = 187;
            // 
            // lbClickTheAddToEdge
            // 
            lbClickTheAddToEdge.AutoSize = true;
            lbClickTheAddToEdge.Font = new Font("Trebuchet MS", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbClickTheAddToEdge.ForeColor = Color.FromArgb(3, 97, 189);
            lbClickTheAddToEdge.ImageAlign = ContentAlignment.MiddleLeft;
            lbClickTheAddToEdge.Location = new Point(0, 0);
            lbClickTheAddToEdge.Margin = new Padding(0);
            lbClickTheAddToEdge.Name = "lbClickTheAddToEdge";
            lbClickTheAddToEdge.Size = new Size(183, 54);
            lbClickTheAddToEdge.TabIndex = 166;
            lbClickTheAddToEdge.Text = "First click NO THANKS or SIGN IN, then click LAUNCH to open the extension.";
            lbClickTheAddToEdge.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // transparentTableLayoutPanel1
            // 
            transparentTableLayoutPanel1.ColumnCount = 1;
            transparentTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            transparentTableLayoutPanel1.Controls.Add(transparentFlowPanel1, 0, 0);
            transparentTableLayoutPanel1.Location = new Point(18, 235);
            transparentTableLayoutPanel1.Margin = new Padding(0);
            transparentTableLayoutPanel1.Name = "transparentTableLayoutPanel1";
            transparentTableLayoutPanel1.RowCount = 1;
            transparentTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            transparentTableLayoutPanel1.Size = new Size(210, 80);
            transparentTableLayoutPanel1.TabIndex = 228;
            // 
            // transparentFlowPanel1
            // 
            transparentFlowPanel1.AutoSize = true;
            transparentFlowPanel1.Controls.Add(lbLink);
            transparentFlowPanel1.Controls.Add(lbToOpen);
            transparentFlowPanel1.Controls.Add(lbExtensionPage);
            transparentFlowPanel1.Location = new Point(2, 0);
            transparentFlowPanel1.Margin = new Padding(2, 0, 0, 0);
            transparentFlowPanel1.Name = "transparentFlowPanel1";
            transparentFlowPanel1.Size = new Size(206, 55);
            transparentFlowPanel1.TabIndex = 186;
            // 
            // lbLink
            // 
            lbLink.AutoSize = true;
            lbLink.Font = new Font("Trebuchet MS", 9F, FontStyle.Underline, GraphicsUnit.Point, 0);
            lbLink.ForeColor = Color.FromArgb(3, 97, 189);
            lbLink.ImageAlign = ContentAlignment.MiddleLeft;
            lbLink.Location = new Point(0, 0);
            lbLink.Margin = new Padding(0);
            lbLink.Name = "lbLink";
            lbLink.RightAlignment = true;
            lbLink.Size = new Size(69, 18);
            lbLink.TabIndex = 172;
            lbLink.Text = "CLICK HERE";
            lbLink.TextAlign = ContentAlignment.MiddleLeft;
            lbLink.Click += lbLink_Click;
            // 
            // lbToOpen
            // 
            lbToOpen.AutoSize = true;
            lbToOpen.Font = new Font("Trebuchet MS", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbToOpen.ForeColor = Color.FromArgb(3, 97, 189);
            lbToOpen.ImageAlign = ContentAlignment.MiddleLeft;
            lbToOpen.Location = new Point(73, 0);
            lbToOpen.Margin = new Padding(4, 0, 0, 0);
            lbToOpen.Name = "lbToOpen";
            lbToOpen.RightAlignment = false;
            lbToOpen.Size = new Size(133, 18);
            lbToOpen.TabIndex = 214;
            lbToOpen.Text = "to open the extension";
            lbToOpen.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbExtensionPage
            // 
            lbExtensionPage.AutoSize = true;
            lbExtensionPage.Font = new Font("Trebuchet MS", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbExtensionPage.ForeColor = Color.FromArgb(3, 97, 189);
            lbExtensionPage.ImageAlign = ContentAlignment.MiddleLeft;
            lbExtensionPage.Location = new Point(6, 19);
            lbExtensionPage.Margin = new Padding(6, 1, 0, 0);
            lbExtensionPage.Name = "lbExtensionPage";
            lbExtensionPage.Size = new Size(171, 36);
            lbExtensionPage.TabIndex = 215;
            lbExtensionPage.Text = "page, after that click GET to install the Edge extension.";
            lbExtensionPage.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pictureBox1
            // 
            pictureBox1.Image = Properties.Resources.add_to_edgium;
            pictureBox1.Location = new Point(302, 116);
            pictureBox1.Margin = new Padding(15, 0, 0, 0);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(90, 35);
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 232;
            pictureBox1.TabStop = false;
            // 
            // WizardEdgeSteps
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.Transparent;
            BackgroundImage = Properties.Resources.background;
            BackgroundImageLayout = ImageLayout.Stretch;
            Controls.Add(pictureBox1);
            Controls.Add(pb4);
            Controls.Add(transparentTableLayoutPanel3);
            Controls.Add(transparentTableLayoutPanel2);
            Controls.Add(transparentTableLayoutPanel1);
            Controls.Add(lbTitleDone);
            Controls.Add(lbInstallationIn);
            Controls.Add(pb1);
            Controls.Add(pbNo3);
            Controls.Add(pbNo2);
            Controls.Add(lbStartTheInstallation);
            Controls.Add(pbNo1);
            Controls.Add(pb3);
            Controls.Add(lbInstallingThe);
            Controls.Add(lbPleaseInstall);
            Margin = new Padding(0);
            Name = "WizardEdgeSteps";
            Size = new Size(750, 400);
            ((ISupportInitialize)pb1).EndInit();
            ((ISupportInitialize)pbNo3).EndInit();
            ((ISupportInitialize)pbNo2).EndInit();
            ((ISupportInitialize)pbNo1).EndInit();
            ((ISupportInitialize)pb3).EndInit();
            ((ISupportInitialize)pb4).EndInit();
            transparentTableLayoutPanel3.ResumeLayout(false);
            transparentTableLayoutPanel3.PerformLayout();
            transparentFlowPanel3.ResumeLayout(false);
            transparentFlowPanel3.PerformLayout();
            transparentTableLayoutPanel2.ResumeLayout(false);
            transparentTableLayoutPanel2.PerformLayout();
            transparentFlowPanel2.ResumeLayout(false);
            transparentFlowPanel2.PerformLayout();
            transparentTableLayoutPanel1.ResumeLayout(false);
            transparentTableLayoutPanel1.PerformLayout();
            transparentFlowPanel1.ResumeLayout(false);
            transparentFlowPanel1.PerformLayout();
            ((ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
        }
    }
}
