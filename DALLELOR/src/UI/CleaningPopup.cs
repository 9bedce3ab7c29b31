/*
 * Runs the user's selected cleaning job in a borderless popup and shows its progress. When the
 * popup is shown, it fades in (unless Credentials is set) and refreshes its texts and the progress
 * maximum from the engine's current selection. It then subscribes to the engine's clean events and
 * starts the cleaner through Main.RunCleaner. Per-scanner callbacks record which kinds of scanner
 * were cleaned and move the progress bar. CleanAllCompleted uses those flags to pick the final
 * message, clears them, and starts a three-second timer that closes the popup. Cancelling asks the
 * main window to stop and waits for a terminal scan state before closing.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Timers;
using DALLELOR.Properties;
using DALLELOR.UI.Screens;
using DALLELOR.Translation;
using Perpetuum;
using Util;

namespace DALLELOR.UI
{
    public class CleaningPopup : Form, ICentralized
    {
        /// <summary>
        /// Set when a BrowserLoginScanner finishes cleaning; on completion it selects the
        /// credentials-only message and causes the password monitor to be reset.
        /// </summary>
        private bool _anyUserPassCleaned;
        /// <summary>
        /// When true, the popup runs in credential encryption mode: no fade-in, encryption wording,
        /// and it closes at once on completion without showing the congratulations view.
        /// </summary>
        public bool Credentials = false;
        /// <summary>
        /// Set when any scanner other than BrowserLoginScanner finishes; if set, the generic
        /// threats message is shown even when credentials were also cleaned.
        /// </summary>
        private bool _anotherScannerCleaned;
        /// <summary>
        /// Created lazily on the first completion, reused on later runs, and disposed with the
        /// form.
        /// </summary>
        private System.Timers.Timer _closeTimer;
        /// <summary>
        /// Last count reported by Engine_ItemCleaned; it is written straight into
        /// progressBar.Value.
        /// </summary>
        private int _count;

        public enum TextOption
        {
            Threads,
            Credentials,
            Encrypt
        }

        public MainWindow Main { get; set; }

        #region Constructor/Destructor

        public CleaningPopup(MainWindow main)
        {
            InitializeComponent();

            Owner = main;
            Main = main;

            // UpdateGui reads Main.Engine, so it must run after Main is assigned.
            UpdateGui();

            // Starts fully transparent so the form stays invisible until OnShown fades it in.
            Opacity = 0;
            SetSkin();
        }

        private void SetSkin()
        {
            lCongrats.ForeColor = Skin.LightTextColor;
            lMessage.ForeColor = Skin.LightTextColor;
            lMessageSmall.ForeColor = Skin.LightTextColor;

            progressBar.BackColor = Skin.ProgressBar.BackColor;
            progressBar.BorderColor = Skin.ProgressBar.BorderColor;
            progressBar.ProgressColor = Skin.ProgressBar.ProgressColor;

            btnClose.BackColor = Skin.BtnCloseColor;
            btnClose.FlatAppearance.MouseOverBackColor = Skin.FlatAppearanceMouseOverBackColor;
        }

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
            if (disposing && _closeTimer != null)
            {
                _closeTimer.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Updates strings on all controls according to the kind of control.  Also sets colors.
        /// </summary>
        public void UpdateGui()
        {
            _count = 0; // reset
            progressBar.Value = 0;
            // Total selected items across all scanners; it becomes progressBar.Maximum, so for
            // example 40 selected items gives a bar that is full at value 40.
            int count = Main.Engine.GetSeletedItemsCount(Main.Engine.AllScanners, false);


            lCongrats.Visible = false;
            progressBar.Visible = true;

            var anyUserPassChecked = Main.Engine.IsAnyScannerChecked(Main.Engine.UserPassScanners);
            var anyOtherChecked =
                Main.Engine.IsAnyScannerChecked(Main.Engine.ProfileScanners) ||
                Main.Engine.IsAnyScannerChecked(Main.Engine.BrowserHistoryScanners) ||
                Main.Engine.IsAnyScannerChecked(Main.Engine.CookieScanners) ||
                Main.Engine.IsAnyScannerChecked(Main.Engine.LocalDocumentsScanners);

            // Credential wording is used when Credentials is set, or when user/pass scanners are
            // checked and none of the profile, history, cookie or local-document scanners are; any
            // other mix gets the threats wording.
            if (Credentials || ((anyUserPassChecked && !anyOtherChecked)))
            {
                if (!Credentials)
                {
                    lMessage.Text = String.Format(Strings.CleaningPopup_UpdateGui_0IsNowDeletingAllSelectedFoundCredentialsThisProcessCanTakeAFewMinutes, Setup.LabelSetup.LabelName);
                    lMessageSmall.Text = string.Format("{0} {1}", count, Strings.CleaningPopup_UpdateGui_credentials_are_selected_for_deletion___);
                }
                else
                {
                    lMessage.Text = String.Format(Strings.CleaningPopup_UpdateGui_IsNowEncryptingAllSelectedCredentialsThisProcessCanTakeAFewMinutes, Setup.LabelSetup.LabelName);
                    lMessageSmall.Text = string.Format("{0} {1}", count, Strings.CleaningPopup_UpdateGui_CredentialsAreSelectedForEncrption);
                }
            }
            else
            {
                lMessage.Text = string.Format(Strings.Fixing_InitializeComponent__0__is_now_cleaning_all_selected_found_threats_This_process_can_take_a_few_minutes_, Setup.LabelSetup.LabelName);
                lMessageSmall.Text = string.Format("{0} {1}", count, Strings.Fixing_InitializeComponent_threats_are_selected_for_cleaning___);
            }

            progressBar.Maximum = count;


            // The button is reset to its Cancel state; OnButtonClick compares its text with
            // Strings.Btn_Cancel to decide whether a click cancels.
            button.Text = Strings.Btn_Cancel;
            button.ImageNormal = Resources.btn_main_color3_normal;
            button.Image = Resources.btn_main_color3_normal;
            button.ImageTracking = Resources.btn_main_color3_hover;
            button.ImagePressed = Resources.btn_main_color3_pressed;
            button.TextColor = Skin.Button.TextColor;
            button.Visible = true;
            btnClose.Visible = false;
        }

        public void OnCloseClick(object sender, EventArgs e)
        {
            // The clean is only cancelled while a scan is in progress or done; in any other state
            // the popup just closes.
            if (Main.ScanState == ScanStates.InProgress || Main.ScanState == ScanStates.Done)
            {
                // cancel (must try to Close) first before closing the program
                CancelClean();
            }

            // Setting DialogResult on a modally shown form closes it.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Redraws this form to a new position
        /// </summary>
        /// <param name="sender">Object activating this event handler</param>
        /// <param name="e">Event arguments passed upon the event's activation</param>
        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            Window.Move(Handle, e.X, e.Y);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // WS_EX_COMPOSITED makes Windows paint the form and its children with double
                // buffering, which reduces flicker during the fade and the progress updates.
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// Returns false and leaves both flags untouched while a cancel is pending; otherwise it
        /// records the scanner kind and returns true.
        /// </summary>
        public bool OnCleanScannerCompleted(Scanner scanner, int deletedCount)
        {
            if (Main.CleanCancellationPending) return false;

            if (scanner is BrowserLoginScanner)
            {
                _anyUserPassCleaned = true;
            }

            if (!(scanner is BrowserLoginScanner))
            {
                _anotherScannerCleaned = true;
            }

            return true;
        }

        public void CleanAllCompleted()
        {
            button.Visible = false;
            _count = 0;  // when rescanning
            // Fills the bar regardless of the per-item counts, which may not add up to the
            // maximum.
            progressBar.Value = progressBar.Maximum;

            if (_anyUserPassCleaned)
            {
                // The monitor is reset only when credentials were actually cleaned; the
                // null-conditional call skips the reset when there is no monitor.
                Main.PasswordMonitor?.Reset();
            }

            // Encryption mode closes immediately and skips the congratulations view and the close
            // timer.
            if (Credentials == true)
            {
                _anyUserPassCleaned = false;
                DialogResult = DialogResult.Cancel;
                return;
            }

            lCongrats.Text = Translation.Strings.AfterFix_InitializeComponent_Congratulations_;
            lCongrats.Visible = true;
            progressBar.Visible = false;

            // Credentials-only wording requires that no other scanner was cleaned; if both kinds
            // were cleaned, the generic threats text is used.
            if (!_anotherScannerCleaned && _anyUserPassCleaned)
            {
                lMessage.Text = Strings.CleaningPopup_CleanAllCompleted_You_have_successfully_deleted_all_selected_credentials_;
                lMessageSmall.Text = $"{Strings.CleaningPopup_CleanAllCompleted_Selected_credentials_have_been_successfully_removed_}{Environment.NewLine}{Strings.AfterFix_InitializeComponent_Entries_relating_to_the_deleted_items_may_become_invalid_}";
            }
            else
            {
                lMessage.Text = Strings.AfterFix_InitializeComponent_You_have_successfully_cleaned_all_selected_threats_;
                lMessageSmall.Text = $"{Strings.AfterFix_InitializeComponent_Selected_threats_have_been_successfully_removed_}{Environment.NewLine}{Strings.AfterFix_InitializeComponent_Entries_relating_to_the_deleted_items_may_become_invalid_}";
            }

            // Both flags are cleared so the next run starts without stale results.
            _anyUserPassCleaned = _anotherScannerCleaned = false;

            btnClose.Visible = true;

            // A reused timer is disabled before its interval is set, so a repeated run waits a
            // full three seconds again.
            if (_closeTimer == null)
            {
                _closeTimer = new System.Timers.Timer();
                // Routes Elapsed onto the form's UI thread, so OnTimedEvent can set DialogResult
                // safely.
                _closeTimer.SynchronizingObject = this;
                _closeTimer.Elapsed += OnTimedEvent;
            }
            else
                _closeTimer.Enabled = false;
            _closeTimer.Interval = 3000; // close after 3 seconds
            _closeTimer.Enabled = true;
        }

        private void OnTimedEvent(Object source, ElapsedEventArgs e)
        {
            // Stops the timer so it fires only once per completion, then closes the popup.
            if (_closeTimer != null && !IsDisposed)
            {
                _closeTimer.Enabled = false;
            }

            DialogResult = DialogResult.Cancel;
        }

        private void CancelClean()
        {
            // If a cancel is already pending, there is nothing more to request or wait for.
            if (Main.CleanCancellationPending) return; // no need for progressbar
            Main.CancelClean();
            Cursor = Cursors.WaitCursor;
            try
            {
                // Polls every 200 ms until the state becomes Canceled, Done or Failed. DoEvents
                // keeps messages and engine callbacks flowing in the meantime, and the caller is
                // blocked until the loop ends.
                while (Main.ScanState != ScanStates.Canceled && Main.ScanState != ScanStates.Done && Main.ScanState != ScanStates.Failed)
                {
                    Thread.Sleep(200);
                    Application.DoEvents();
                }
            }
            finally
            {
                // Restores the cursor even if the wait loop throws.
                Cursor = Cursors.Default;
            }
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
            // Hides the form at once instead of leaving it visible while it closes.
            Opacity = 0;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            Opacity = 0;

            if (Credentials == false)
            {
                // Fades in by raising Opacity in steps of 0.2, about 30 ms apart, until it reaches
                // 1; the form repaints after each step.
                while (Opacity != 1)
                {
                    Opacity += 0.2;
                    Refresh();
                    Thread.Sleep(30);
                }
            }

            // Refreshes the texts again so they reflect a Credentials value set after construction
            // and the current selection.
            UpdateGui();
            button.Click += OnButtonClick;
            // The engine's clean state is reset, and all handlers are attached before RunCleaner,
            // so no early callback is missed.
            Main.Engine.ResetClean();
            Main.Engine.CleanScannerCompleted += OnCleanScannerCompleted;
            Main.Engine.ItemCleaned += Engine_ItemCleaned;
            Main.Engine.CleanAllCompleted += CleanAllCompleted;
            Main.RunCleaner();
        }

        private void Engine_ItemCleaned(Scanner scanner, int deletedCount)
        {
            // A deletedCount of -1 means no count was reported, so the scanner's selected count is
            // used instead, or 0 when there is no scanner.
            _count = deletedCount != -1 ? deletedCount : (scanner != null ? scanner.CountSelected() : 0);

            if (progressBar != null)
            {
                // The value is set to _count rather than added to it, and only if Value plus
                // _count stays within Maximum. With Maximum 40 and Value 10, a count of 25 sets
                // Value to 25 (35 is within 40); a count of 35 leaves it unchanged (45 is over
                // 40).
                if (progressBar.Maximum >= progressBar.Value+_count)
                    progressBar.Value = _count;
            }
        }

        public void OnButtonClick(object sender, EventArgs e)
        {
            // The handler detaches itself so repeated clicks act only once; OnShown attaches it
            // again.
            button.Click -= OnButtonClick;
            if (button.Text == Translation.Strings.Btn_Cancel)
            {
                OnCloseClick(this, null);
                return;
            }
            DialogResult = DialogResult.OK;
        }
        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private Button btnClose;
        private Label lMessage;
        public ProgressBarEx progressBar;
        private Label lMessageSmall;
        private TransparentFlowPanel fpContent;
        private Label lCongrats;
        public ImageButton button;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnClose = new Button();
            this.lCongrats = new Label();
            this.fpContent = new TransparentFlowPanel();
            this.lMessage = new Label();
            this.progressBar = new ProgressBarEx();
            this.lMessageSmall = new Label();
            this.button = new ImageButton();
            this.fpContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.button)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.AutoSize = true;
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 64, 64);
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new Font("Trebuchet MS", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Image = Resources.close;
            this.btnClose.Location = new Point(525, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(25, 25);
            this.btnClose.TabIndex = 33;
            this.btnClose.TabStop = false;
            this.btnClose.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.OnCloseClick);
            // 
            // lCongrats
            // 
            this.lCongrats.BackColor = Color.Transparent;
            this.lCongrats.Font = new Font("Trebuchet MS", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lCongrats.ForeColor = Color.White;
            this.lCongrats.Location = new Point(0, 40);
            this.lCongrats.Margin = new Padding(0);
            this.lCongrats.Name = "lCongrats";
            this.lCongrats.Size = new Size(550, 29);
            this.lCongrats.TabIndex = 45;
            this.lCongrats.Text = "Congratulations!";
            this.lCongrats.TextAlign = ContentAlignment.TopCenter;
            // 
            // fpContent
            // 
            this.fpContent.BackColor = Color.Transparent;
            this.fpContent.Controls.Add(this.lMessage);
            this.fpContent.Controls.Add(this.progressBar);
            this.fpContent.Controls.Add(this.lMessageSmall);
            this.fpContent.FlowDirection = FlowDirection.TopDown;
            this.fpContent.Location = new Point(0, 120);
            this.fpContent.Margin = new Padding(0);
            this.fpContent.Name = "fpContent";
            this.fpContent.Size = new Size(550, 130);
            this.fpContent.TabIndex = 44;
            // 
            // lMessage
            // 
            this.lMessage.BackColor = Color.Transparent;
            this.lMessage.Font = new Font("Trebuchet MS", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lMessage.ForeColor = Color.White;
            this.lMessage.Location = new Point(0, 11);
            this.lMessage.Margin = new Padding(0, 11, 0, 0);
            this.lMessage.Name = "lMessage";
            this.lMessage.Size = new Size(550, 44);
            this.lMessage.TabIndex = 39;
            this.lMessage.Text = "PrivacyMaster is now cleaning all selected found records.\r\nThis might take a few minutes.";
            this.lMessage.TextAlign = ContentAlignment.TopCenter;
            // 
            // progressBar
            // 
            this.progressBar.BackColor = Color.FromArgb(0, 25, 65);
            this.progressBar.BorderColor = Color.FromArgb(0, 25, 65);
            this.progressBar.GradiantPosition = ProgressBarEx.GradiantArea.None;
            this.progressBar.Image = null;
            this.progressBar.ImageLayout = ProgressBarEx.ImageLayoutType.Stretch;
            this.progressBar.Location = new Point(35, 70);
            this.progressBar.Margin = new Padding(35, 15, 3, 5);
            this.progressBar.Maximum = 1000;
            this.progressBar.Name = "progressBar";
            this.progressBar.ProgressColor = Color.White;
            this.progressBar.Size = new Size(480, 3);
            this.progressBar.Step = 0;
            // 
            // lMessageSmall
            // 
            this.lMessageSmall.BackColor = Color.Transparent;
            this.lMessageSmall.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lMessageSmall.ForeColor = Color.White;
            this.lMessageSmall.Location = new Point(0, 89);
            this.lMessageSmall.Margin = new Padding(0, 11, 0, 0);
            this.lMessageSmall.Name = "lMessageSmall";
            this.lMessageSmall.Size = new Size(550, 36);
            this.lMessageSmall.TabIndex = 39;
            this.lMessageSmall.Text = "300 records are selected for cleaning";
            this.lMessageSmall.TextAlign = ContentAlignment.TopCenter;
            // 
            // button
            // 
            this.button.BackColor = Color.Transparent;
            this.button.HeaderButton = false;
            this.button.HorizontalniPomakTexta = 0;
            this.button.Image = Resources.btn_main_color3_normal;
            this.button.ImageDisabled = Resources.btn_disabled;
            this.button.ImageNormal = Resources.btn_main_color3_normal;
            this.button.ImagePressed = Resources.btn_main_color3_pressed;
            this.button.ImageTracking = Resources.btn_main_color3_hover;
            this.button.InitialImage = Resources.btn_main_color3_normal;
            this.button.IsPressed = false;
            this.button.Location = new Point(218, 271);
            this.button.Name = "button";
            this.button.Size = new Size(115, 30);
            this.button.SizeMode = PictureBoxSizeMode.StretchImage;
            this.button.TabIndex = 42;
            this.button.TabStop = false;
            this.button.Text = "Cancel*";
            this.button.TextAlignment = ContentAlignment.MiddleCenter;
            this.button.TextAlternateColor = Color.White;
            this.button.TextColor = Color.White;
            this.button.TextDisabledColor = Color.FromArgb(80, 255, 255, 255);
            this.button.TextFont = new Font("Trebuchet MS", 10F, FontStyle.Bold);
            this.button.TextHoverColor = Color.White;
            // 
            // CleaningPopup
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.Black;
            this.BackgroundImage = Resources.reg;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(550, 350);
            this.Controls.Add(this.lCongrats);
            this.Controls.Add(this.fpContent);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.button);
            this.DoubleBuffered = true;
            this.ForeColor = Color.Transparent;
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CleaningPopup";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Enter Password";
            this.TransparencyKey = Color.Fuchsia;
            this.fpContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.button)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
