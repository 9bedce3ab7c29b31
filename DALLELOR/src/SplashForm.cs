/*
 * Shows a borderless, always-on-top panel that slides up from the bottom-right corner of the
 * primary screen and reports four issue counts and a total. The constructor builds the controls
 * and applies images, colours, fonts and translated texts over the designer values. It also reads
 * the taskbar once into _offsetFromRight, which both placement handlers use. SetConfig fills the
 * counts from a ScanReport or from Main's engine. On Load the form is parked below the screen; on
 * Shown a BackgroundWorker posts 10 px upward moves to the UI thread while the Shown handler pumps
 * messages until the worker ends.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DALLELOR.UI;
using DALLELOR.Properties;
using DALLELOR.UI.Screens;
using Perpetuum;
using Setup;
using Util;

namespace DALLELOR {
    public class SplashForm : Form {
        #region Properties

        /// <summary>
        /// Fallback source for SetConfig when no report is passed; the constructor sets it from its
        /// argument, and it may be null.
        /// </summary>
        public MainWindow Main { get; set; }
        /// <summary>
        /// Serves to calculate correct Splash window placement when the taskbar is on the right side.
        /// Original location assumes that the taskbar is on the bottom!
        /// </summary>
        private readonly int _offsetFromRight;
        private IContainer components;
        /// <summary>
        /// Runs TosterDoWork for the slide-in; OnShow polls its IsBusy to wait for the slide to
        /// end.
        /// </summary>
        private BackgroundWorker bgToster;
        /// <summary>
        /// Holds every visible control and covers the whole 550x350 client area; SetConfig brings
        /// it to the front.
        /// </summary>
        private TransparentPanel pnlResults;
        private ImageButton btnFixNow;
        private LabelCtp lLocalDocumentsCount;
        private LabelCtp lUserPassCount;
        private LabelCtp lProfileCount;
        private LabelCtp lBrowserHistCount;
        private Label lLocal;
        private Label lBrowserHist;
        private Label lUserPass;
        private Label lProfile;
        private Label lIssuesFound;
        private PictureBox pbLogo;
        private Button btnCloseResults;

        /// <summary>
        /// This is zero when the taskbar is on a side. Vertical placement assumes a bottom taskbar.
        /// </summary>
        private static int TaskbarHeight => Screen.PrimaryScreen.Bounds.Height - Screen.PrimaryScreen.WorkingArea.Height;

        #endregion

        /// <summary>
        /// InitializeComponent must run first, since every later line writes to controls it
        /// creates.
        /// </summary>
        public SplashForm(MainWindow owner) {
            InitializeComponent();

            Icon = Resources.icon;

            Main = owner;

            // Overrides the designer's OnlyNumbers = false on all four counters.
            lUserPassCount.OnlyNumbers = lProfileCount.OnlyNumbers =
                lBrowserHistCount.OnlyNumbers = lLocalDocumentsCount.OnlyNumbers = true;

            // Each counter gets four copies of the same bar image, appended to the list the
            // designer loaded from resources.
            lUserPassCount.Images.Add(Resources.splash_bar4);
            lUserPassCount.Images.Add(Resources.splash_bar4);
            lUserPassCount.Images.Add(Resources.splash_bar4);
            lUserPassCount.Images.Add(Resources.splash_bar4);

            lBrowserHistCount.Images.Add(Resources.splash_bar4);
            lBrowserHistCount.Images.Add(Resources.splash_bar4);
            lBrowserHistCount.Images.Add(Resources.splash_bar4);
            lBrowserHistCount.Images.Add(Resources.splash_bar4);

            lLocalDocumentsCount.Images.Add(Resources.splash_bar4);
            lLocalDocumentsCount.Images.Add(Resources.splash_bar4);
            lLocalDocumentsCount.Images.Add(Resources.splash_bar4);
            lLocalDocumentsCount.Images.Add(Resources.splash_bar4);

            lProfileCount.Images.Add(Resources.splash_bar4);
            lProfileCount.Images.Add(Resources.splash_bar4);
            lProfileCount.Images.Add(Resources.splash_bar4);
            lProfileCount.Images.Add(Resources.splash_bar4);

            // The browsing counter gets a far larger ErrorRange than the other three, replacing
            // the designer's 4.
            lUserPassCount.ErrorRange = 4;
            lBrowserHistCount.ErrorRange = 2500;
            lLocalDocumentsCount.ErrorRange = 4;
            lProfileCount.ErrorRange = 4;

            // Every colour tier is set to the same neutral colour, so counts look alike whatever
            // their level.
            lUserPassCount.TextColorGreen = lBrowserHistCount.TextColorGreen =
                lLocalDocumentsCount.TextColorGreen = lProfileCount.TextColorGreen = Skin.LabelCtpColor.ColorNeutral;

            lUserPassCount.TextColorOrange = lBrowserHistCount.TextColorOrange =
                lLocalDocumentsCount.TextColorOrange = lProfileCount.TextColorOrange = Skin.LabelCtpColor.ColorNeutral;

            lUserPassCount.TextColorOrangeDark = lBrowserHistCount.TextColorOrangeDark =
                lLocalDocumentsCount.TextColorOrangeDark = lProfileCount.TextColorOrangeDark = Skin.LabelCtpColor.ColorNeutral;

            lUserPassCount.TextColorRed = lBrowserHistCount.TextColorRed =
                lLocalDocumentsCount.TextColorRed = lProfileCount.TextColorRed = Skin.LabelCtpColor.ColorNeutral;

            // Replaces the designer's 10 pt counter font with 16 pt bold on all four counters.
            lUserPassCount.Font = lBrowserHistCount.Font =
                lLocalDocumentsCount.Font = lProfileCount.Font = new Font("Trebuchet MS", 16, FontStyle.Bold, GraphicsUnit.Point, 238);

            try {
                // If the taskbar is not on the right or cannot be read, _offsetFromRight stays 0.
                // A failure is only logged and the form still opens.
                Taskbar taskbar = new Taskbar();

                // Only a right-side taskbar shifts X; a left or top taskbar leaves the offset at
                // 0.
                if (taskbar.Position == TaskbarPosition.Right) { // Right'ish
                    _offsetFromRight = taskbar.Size.Width;
                }
            } catch (Exception ex) {
                Logger.Write("SplashForm(): Failed to create taskbar", ex.Message);
            }

            // Repeats the background image already set in InitializeComponent.
            BackgroundImage = Resources.reg;

            // Must be set before the translated strings below are read, or they come out in the
            // default culture.
            DALLELOR.Translation.Strings.Culture = new CultureInfo(Helper.MyCultureInfo());

            btnFixNow.Text = DALLELOR.Translation.Strings.FixNow;
            lUserPass.Text = DALLELOR.Translation.Strings.lb_UserPass;
            lProfile.Text = DALLELOR.Translation.Strings.MainWindow_MainWindow_Personal_InformationNewLine;
            lLocal.Text = DALLELOR.Translation.Strings.MainWindow_MainWindow_Documents;
            lBrowserHist.Text = DALLELOR.Translation.Strings.lb_Browser;
            lIssuesFound.Text = DALLELOR.Translation.Strings.Home_InitializeComponent_Issues_found_;
            // The window title comes from LabelSetup.LabelName, not from the translation strings.
            Text = LabelSetup.LabelName;

            Helper.MyCultureInfo();

            // Runs last, so the Skin colours win over the designer colours set in
            // InitializeComponent.
            SetSkin();
        }

        /// <summary>
        /// Applies the current Skin colours to the captions, the counters, the Fix Now button and
        /// the close button.
        /// </summary>
        private void SetSkin() {
            btnFixNow.ForeColor = Skin.Button.ScanTextColor;
            lUserPass.ForeColor = Skin.LightTextColor;
            lBrowserHist.ForeColor = Skin.LightTextColor;
            lProfile.ForeColor = Skin.LightTextColor;
            lLocal.ForeColor = Skin.LightTextColor;
            lIssuesFound.ForeColor = Skin.LightTextColor;
            btnFixNow.TextColor = Skin.Button.TextColor;

            btnCloseResults.BackColor = Skin.BtnCloseColor;

            lUserPassCount.ForeColor = lProfileCount.ForeColor =
                lBrowserHistCount.ForeColor = lLocalDocumentsCount.ForeColor = Skin.GlobalTextColor;

            btnCloseResults.FlatAppearance.MouseOverBackColor = Skin.FlatAppearanceMouseOverBackColor;
        }

        /// <summary>
        /// Fills the four counters and the total line, then raises the results panel to the front.
        /// </summary>
        public void SetConfig(ScanReport report, LabelConfig labelConfig) {
            int totalItems = 0;

            // A report takes precedence over live engine counts. If both report and Main are null,
            // the total shows 0 and the counters keep their previous values.
            if (report != null) {
                // Convert.ToInt32 throws OverflowException for a value outside the int range.
                lUserPassCount.IssueCount = Convert.ToInt32(report.SumUserPass);
                lProfileCount.IssueCount = Convert.ToInt32(report.SumProfile);
                // The browsing figure combines history and cookies.
                lBrowserHistCount.IssueCount = Convert.ToInt32(report.SumBrowser) + Convert.ToInt32(report.SumCookies);
                lLocalDocumentsCount.IssueCount = Convert.ToInt32(report.SumLocalDocuments);

                totalItems = Convert.ToInt32(report.SumUserPass) +
                             Convert.ToInt32(report.SumProfile) +
                             Convert.ToInt32(report.SumBrowser) +
                             Convert.ToInt32(report.SumCookies) +
                             Convert.ToInt32(report.SumLocalDocuments);
            } else if (Main != null) {
                lUserPassCount.IssueCount = Main.Engine.GetTotalItemCount(Main.Engine.UserPassScanners);
                lProfileCount.IssueCount = Main.Engine.GetTotalItemCount(Main.Engine.ProfileScanners);
                // As in the report branch, the browsing counter adds the history and cookie
                // scanner counts.
                lBrowserHistCount.IssueCount = Main.Engine.GetTotalItemCount(Main.Engine.BrowserHistoryScanners)
                    + Main.Engine.GetTotalItemCount(Main.Engine.CookieScanners);
                lLocalDocumentsCount.IssueCount = Main.Engine.GetTotalItemCount(Main.Engine.LocalDocumentsScanners);

                // The total comes from AllScanners, not from the four figures above, so it may
                // differ from their sum.
                totalItems = Main.Engine.GetTotalItemCountIfScanned(Main.Engine.AllScanners);
            }


            // Drops the last character and lowercases the rest, so "ISSUES FOUND*" with total 12
            // gives "12 issues found". An empty string makes Remove throw.
            string text = Translation.Strings.Home_InitializeComponent_Issues_found_.Remove(
                Translation.Strings.Home_InitializeComponent_Issues_found_.Length - 1).ToLower();

            // With total 12 and "ISSUES FOUND*", the label reads "12 issues found".
            lIssuesFound.Text = $"{totalItems} {text}";
            pnlResults.BringToFront();
        }

        /// <summary>
        /// Runs before the form is first shown, so the form never appears at its default position.
        /// </summary>
        private void OnLoad(object sender, EventArgs e) {

            // Starts the form fully below the screen so it can slide up into view. The X matches
            // the final X in OnShow.
            Point loc = new Point(Screen.PrimaryScreen.Bounds.Width - Width - 10 - _offsetFromRight,
                Screen.PrimaryScreen.Bounds.Height + Height);
            DesktopLocation = loc;
        }

        /// <summary>
        /// Delegate type for BeginInvoke; it carries the new Y coordinate to the UI thread.
        /// </summary>
        private delegate void PomeriProzor(int y);

        /// <summary>
        /// Runs on a worker thread; e.Argument is the target Point from OnShow, and only its Y is
        /// used.
        /// </summary>
        private void TosterDoWork(object sender, DoWorkEventArgs e) {
            Point lp = (Point)e.Argument;
            // Starts at the top edge of a bottom taskbar; with a side taskbar TaskbarHeight is 0,
            // so the start is the screen's bottom edge.
            int i = Screen.PrimaryScreen.Bounds.Height - TaskbarHeight;

            // The target Y is overshot by 1 to 10 px, because the value below lp.Y is still posted
            // before the check. Example: screen 1080, taskbar 40, height 350 gives start 1040 and
            // target 680. It posts 1030 down to 670, 37 moves in about 1.5 s.
            do {
                i -= 10;
                // BeginInvoke hands each move to the UI thread, since the form can only be moved
                // on the thread that owns it.
                BeginInvoke(new PomeriProzor(OnPomeriProzor), i);
                System.Threading.Thread.Sleep(40);
            } while (i >= lp.Y);
        }

        /// <summary>
        /// Keeps the current X and changes only Y, so the slide is purely vertical.
        /// </summary>
        private void OnPomeriProzor(int y) {
            DesktopLocation = new Point(DesktopLocation.X, y);
        }

        private void OnShow(object sender, EventArgs e) {
            // The target leaves 10 px to the right edge (plus any right-side taskbar) and 10 px
            // above a bottom taskbar. Example: width 1920, form 550, offset 0 gives X = 1360.
            Point lp = new Point(Screen.PrimaryScreen.Bounds.Width - Width - 10 - _offsetFromRight,
                Screen.PrimaryScreen.Bounds.Height - TaskbarHeight - Height - 10);
            // RunWorkerAsync throws InvalidOperationException if the worker is already busy.
            bgToster.RunWorkerAsync(lp);
            // The Shown handler blocks until the slide finishes. DoEvents lets the posted moves
            // run and paint meanwhile instead of all landing after the handler returns.
            while (bgToster.IsBusy) {
                Application.DoEvents();
                System.Threading.Thread.Sleep(30);
            }
        }

        private void OnCloseClick(object sender, EventArgs e) {
            Close();
        }

        private void OnFixClick(object sender, EventArgs e) {
            // Setting DialogResult closes a modal form and returns Yes to the caller. Closing via
            // the button yields Cancel instead.
            DialogResult = DialogResult.Yes;
        }

        /// <summary>
        /// Raised on the UI thread after the last move, so the form repaints at its final place.
        /// </summary>
        private void bgToster_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            Refresh();
        }

        /// <summary>
        /// Disposes the designer container when it exists, then lets Form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates all controls and places them in pnlResults, then hooks Load, Shown and the
        /// worker events. The constructor later overrides many of these values.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashForm));
            this.bgToster = new System.ComponentModel.BackgroundWorker();
            this.pnlResults = new DALLELOR.UI.TransparentPanel();
            this.btnCloseResults = new System.Windows.Forms.Button();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.lIssuesFound = new System.Windows.Forms.Label();
            this.btnFixNow = new DALLELOR.UI.ImageButton();
            this.lUserPass = new System.Windows.Forms.Label();
            this.lLocalDocumentsCount = new DALLELOR.UI.LabelCtp();
            this.lUserPassCount = new DALLELOR.UI.LabelCtp();
            this.lProfileCount = new DALLELOR.UI.LabelCtp();
            this.lBrowserHistCount = new DALLELOR.UI.LabelCtp();
            this.lLocal = new System.Windows.Forms.Label();
            this.lBrowserHist = new System.Windows.Forms.Label();
            this.lProfile = new System.Windows.Forms.Label();
            this.pnlResults.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFixNow)).BeginInit();
            this.SuspendLayout();
            // 
            // bgToster
            // 
            this.bgToster.DoWork += new System.ComponentModel.DoWorkEventHandler(this.TosterDoWork);
            this.bgToster.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgToster_RunWorkerCompleted);
            // 
            // pnlResults
            // 
            this.pnlResults.BackColor = System.Drawing.Color.Transparent;
            this.pnlResults.Controls.Add(this.btnCloseResults);
            this.pnlResults.Controls.Add(this.pbLogo);
            this.pnlResults.Controls.Add(this.lIssuesFound);
            this.pnlResults.Controls.Add(this.btnFixNow);
            this.pnlResults.Controls.Add(this.lUserPass);
            this.pnlResults.Controls.Add(this.lLocalDocumentsCount);
            this.pnlResults.Controls.Add(this.lUserPassCount);
            this.pnlResults.Controls.Add(this.lProfileCount);
            this.pnlResults.Controls.Add(this.lBrowserHistCount);
            this.pnlResults.Controls.Add(this.lLocal);
            this.pnlResults.Controls.Add(this.lBrowserHist);
            this.pnlResults.Controls.Add(this.lProfile);
            this.pnlResults.Location = new System.Drawing.Point(0, 0);
            this.pnlResults.Margin = new System.Windows.Forms.Padding(0);
            this.pnlResults.Name = "pnlResults";
            this.pnlResults.Size = new System.Drawing.Size(550, 350);
            this.pnlResults.TabIndex = 61;
            // 
            // btnCloseResults
            // 
            this.btnCloseResults.AutoSize = true;
            this.btnCloseResults.BackColor = System.Drawing.Color.Transparent;
            this.btnCloseResults.FlatAppearance.BorderSize = 0;
            this.btnCloseResults.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCloseResults.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnCloseResults.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCloseResults.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCloseResults.ForeColor = System.Drawing.Color.White;
            this.btnCloseResults.Image = global::DALLELOR.Properties.Resources.close;
            this.btnCloseResults.Location = new System.Drawing.Point(525, 0);
            this.btnCloseResults.Name = "btnCloseResults";
            this.btnCloseResults.Size = new System.Drawing.Size(25, 25);
            this.btnCloseResults.TabIndex = 82;
            this.btnCloseResults.TabStop = false;
            this.btnCloseResults.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCloseResults.UseVisualStyleBackColor = false;
            this.btnCloseResults.Click += new System.EventHandler(this.OnCloseClick);
            // 
            // pbLogo
            // 
            this.pbLogo.BackColor = System.Drawing.Color.Transparent;
            this.pbLogo.Image = global::DALLELOR.Properties.Resources.logo_reg;
            this.pbLogo.Location = new System.Drawing.Point(175, 23);
            this.pbLogo.Margin = new System.Windows.Forms.Padding(0);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(200, 60);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbLogo.TabIndex = 81;
            this.pbLogo.TabStop = false;
            // 
            // lIssuesFound
            // 
            this.lIssuesFound.BackColor = System.Drawing.Color.Transparent;
            this.lIssuesFound.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lIssuesFound.ForeColor = System.Drawing.Color.White;
            this.lIssuesFound.Location = new System.Drawing.Point(0, 253);
            this.lIssuesFound.Name = "lIssuesFound";
            this.lIssuesFound.Size = new System.Drawing.Size(550, 35);
            this.lIssuesFound.TabIndex = 80;
            this.lIssuesFound.Text = "ISSUES FOUND*";
            this.lIssuesFound.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnFixNow
            // 
            this.btnFixNow.BackColor = System.Drawing.Color.Transparent;
            this.btnFixNow.HeaderButton = false;
            this.btnFixNow.HorizontalniPomakTexta = 0;
            this.btnFixNow.Image = global::DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnFixNow.ImageDisabled = global::DALLELOR.Properties.Resources.btn_disabled;
            this.btnFixNow.ImageNormal = global::DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnFixNow.ImagePressed = global::DALLELOR.Properties.Resources.btn_main_color1_pressed;
            this.btnFixNow.ImageTracking = global::DALLELOR.Properties.Resources.btn_main_color1_hover;
            this.btnFixNow.InitialImage = global::DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnFixNow.IsPressed = false;
            this.btnFixNow.Location = new System.Drawing.Point(183, 290);
            this.btnFixNow.Name = "btnFixNow";
            this.btnFixNow.Size = new System.Drawing.Size(185, 40);
            this.btnFixNow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnFixNow.TabIndex = 78;
            this.btnFixNow.TabStop = false;
            this.btnFixNow.Text = "Fix Now*";
            this.btnFixNow.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFixNow.TextAlternateColor = System.Drawing.Color.White;
            this.btnFixNow.TextColor = System.Drawing.Color.White;
            this.btnFixNow.TextDisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnFixNow.TextFont = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFixNow.TextHoverColor = System.Drawing.Color.White;
            this.btnFixNow.Click += new System.EventHandler(this.OnFixClick);
            // 
            // lUserPass
            // 
            this.lUserPass.AutoEllipsis = true;
            this.lUserPass.BackColor = System.Drawing.Color.Transparent;
            this.lUserPass.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lUserPass.ForeColor = System.Drawing.Color.White;
            this.lUserPass.Location = new System.Drawing.Point(9, 206);
            this.lUserPass.Name = "lUserPass";
            this.lUserPass.Size = new System.Drawing.Size(133, 36);
            this.lUserPass.TabIndex = 74;
            this.lUserPass.Text = "Login credentials*";
            this.lUserPass.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lLocalDocumentsCount
            // 
            this.lLocalDocumentsCount.BackColor = System.Drawing.Color.Transparent;
            this.lLocalDocumentsCount.ErrorRange = 4;
            this.lLocalDocumentsCount.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lLocalDocumentsCount.ForeColor = System.Drawing.Color.White;
            this.lLocalDocumentsCount.Images = ((System.Collections.Generic.List<System.Drawing.Image>)(resources.GetObject("lLocalDocumentsCount.Images")));
            this.lLocalDocumentsCount.IssueCount = 0;
            this.lLocalDocumentsCount.Location = new System.Drawing.Point(301, 131);
            this.lLocalDocumentsCount.Name = "lLocalDocumentsCount";
            this.lLocalDocumentsCount.OnlyNumbers = false;
            this.lLocalDocumentsCount.ScannerType = DALLELOR.UI.LabelCtp.ControlType.None;
            this.lLocalDocumentsCount.Size = new System.Drawing.Size(80, 70);
            this.lLocalDocumentsCount.TabIndex = 64;
            this.lLocalDocumentsCount.Text = "-";
            this.lLocalDocumentsCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lLocalDocumentsCount.TextColor = System.Drawing.Color.White;
            this.lLocalDocumentsCount.TextColorGreen = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(214)))), ((int)(((byte)(37)))));
            this.lLocalDocumentsCount.TextColorOrange = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(175)))), ((int)(((byte)(20)))));
            this.lLocalDocumentsCount.TextColorOrangeDark = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(129)))), ((int)(((byte)(51)))));
            this.lLocalDocumentsCount.TextColorRed = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lLocalDocumentsCount.TextNovi = null;
            // 
            // lUserPassCount
            // 
            this.lUserPassCount.BackColor = System.Drawing.Color.Transparent;
            this.lUserPassCount.ErrorRange = 4;
            this.lUserPassCount.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lUserPassCount.ForeColor = System.Drawing.Color.White;
            this.lUserPassCount.Images = ((System.Collections.Generic.List<System.Drawing.Image>)(resources.GetObject("lUserPassCount.Images")));
            this.lUserPassCount.IssueCount = 0;
            this.lUserPassCount.Location = new System.Drawing.Point(35, 131);
            this.lUserPassCount.Name = "lUserPassCount";
            this.lUserPassCount.OnlyNumbers = false;
            this.lUserPassCount.ScannerType = DALLELOR.UI.LabelCtp.ControlType.None;
            this.lUserPassCount.Size = new System.Drawing.Size(80, 70);
            this.lUserPassCount.TabIndex = 66;
            this.lUserPassCount.Text = "-";
            this.lUserPassCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lUserPassCount.TextColor = System.Drawing.Color.White;
            this.lUserPassCount.TextColorGreen = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(214)))), ((int)(((byte)(37)))));
            this.lUserPassCount.TextColorOrange = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(175)))), ((int)(((byte)(20)))));
            this.lUserPassCount.TextColorOrangeDark = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(129)))), ((int)(((byte)(51)))));
            this.lUserPassCount.TextColorRed = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lUserPassCount.TextNovi = null;
            // 
            // lProfileCount
            // 
            this.lProfileCount.BackColor = System.Drawing.Color.Transparent;
            this.lProfileCount.ErrorRange = 4;
            this.lProfileCount.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lProfileCount.ForeColor = System.Drawing.Color.White;
            this.lProfileCount.Images = ((System.Collections.Generic.List<System.Drawing.Image>)(resources.GetObject("lProfileCount.Images")));
            this.lProfileCount.IssueCount = 0;
            this.lProfileCount.Location = new System.Drawing.Point(168, 131);
            this.lProfileCount.Name = "lProfileCount";
            this.lProfileCount.OnlyNumbers = false;
            this.lProfileCount.ScannerType = DALLELOR.UI.LabelCtp.ControlType.None;
            this.lProfileCount.Size = new System.Drawing.Size(80, 70);
            this.lProfileCount.TabIndex = 67;
            this.lProfileCount.Text = "-";
            this.lProfileCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lProfileCount.TextColor = System.Drawing.Color.White;
            this.lProfileCount.TextColorGreen = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(214)))), ((int)(((byte)(37)))));
            this.lProfileCount.TextColorOrange = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(175)))), ((int)(((byte)(20)))));
            this.lProfileCount.TextColorOrangeDark = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(129)))), ((int)(((byte)(51)))));
            this.lProfileCount.TextColorRed = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lProfileCount.TextNovi = null;
            // 
            // lBrowserHistCount
            // 
            this.lBrowserHistCount.BackColor = System.Drawing.Color.Transparent;
            this.lBrowserHistCount.ErrorRange = 4;
            this.lBrowserHistCount.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lBrowserHistCount.ForeColor = System.Drawing.Color.White;
            this.lBrowserHistCount.Images = ((System.Collections.Generic.List<System.Drawing.Image>)(resources.GetObject("lBrowserHistCount.Images")));
            this.lBrowserHistCount.IssueCount = 0;
            this.lBrowserHistCount.Location = new System.Drawing.Point(434, 131);
            this.lBrowserHistCount.Name = "lBrowserHistCount";
            this.lBrowserHistCount.OnlyNumbers = false;
            this.lBrowserHistCount.ScannerType = DALLELOR.UI.LabelCtp.ControlType.None;
            this.lBrowserHistCount.Size = new System.Drawing.Size(80, 70);
            this.lBrowserHistCount.TabIndex = 68;
            this.lBrowserHistCount.Text = "-";
            this.lBrowserHistCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lBrowserHistCount.TextColor = System.Drawing.Color.White;
            this.lBrowserHistCount.TextColorGreen = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(214)))), ((int)(((byte)(37)))));
            this.lBrowserHistCount.TextColorOrange = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(175)))), ((int)(((byte)(20)))));
            this.lBrowserHistCount.TextColorOrangeDark = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(129)))), ((int)(((byte)(51)))));
            this.lBrowserHistCount.TextColorRed = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lBrowserHistCount.TextNovi = null;
            // 
            // lLocal
            // 
            this.lLocal.AutoEllipsis = true;
            this.lLocal.BackColor = System.Drawing.Color.Transparent;
            this.lLocal.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lLocal.ForeColor = System.Drawing.Color.White;
            this.lLocal.Location = new System.Drawing.Point(275, 206);
            this.lLocal.Name = "lLocal";
            this.lLocal.Size = new System.Drawing.Size(133, 36);
            this.lLocal.TabIndex = 70;
            this.lLocal.Text = "High-Risk\r\nDocuments*";
            this.lLocal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lBrowserHist
            // 
            this.lBrowserHist.AutoEllipsis = true;
            this.lBrowserHist.BackColor = System.Drawing.Color.Transparent;
            this.lBrowserHist.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lBrowserHist.ForeColor = System.Drawing.Color.White;
            this.lBrowserHist.Location = new System.Drawing.Point(408, 206);
            this.lBrowserHist.Name = "lBrowserHist";
            this.lBrowserHist.Size = new System.Drawing.Size(133, 36);
            this.lBrowserHist.TabIndex = 73;
            this.lBrowserHist.Text = "Browsing Tracks*";
            this.lBrowserHist.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lProfile
            // 
            this.lProfile.AutoEllipsis = true;
            this.lProfile.BackColor = System.Drawing.Color.Transparent;
            this.lProfile.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lProfile.ForeColor = System.Drawing.Color.White;
            this.lProfile.Location = new System.Drawing.Point(142, 206);
            this.lProfile.Name = "lProfile";
            this.lProfile.Size = new System.Drawing.Size(133, 36);
            this.lProfile.TabIndex = 75;
            this.lProfile.Text = "Personal\r\ninformation*";
            this.lProfile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SplashForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackgroundImage = global::DALLELOR.Properties.Resources.reg;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(550, 350);
            this.Controls.Add(this.pnlResults);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SplashForm";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.OnLoad);
            this.Shown += new System.EventHandler(this.OnShow);
            this.pnlResults.ResumeLayout(false);
            this.pnlResults.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFixNow)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
