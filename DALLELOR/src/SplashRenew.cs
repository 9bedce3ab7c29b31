/*
 * Shows a borderless, topmost license-renewal notice that slides up into the bottom-right corner
 * of the primary screen. The constructor reads a right-side taskbar's width into the right margin,
 * applies the culture and skin, and restores the checkbox from LocalSettings. The owner calls
 * SetConfig to fill in the countdown text. OnLoad parks the window below the screen, and OnShow
 * then starts bgToster, which moves it up step by step while the UI thread pumps messages until
 * the worker finishes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DALLELOR.Properties;
using DALLELOR.Translation;
using DALLELOR.UI;
using Setup;
using Util;

namespace DALLELOR
{
    public partial class SplashRenew : Form
    {
        /// <summary>
        /// Width of a taskbar docked on the right, else 0; OnLoad and OnShow both subtract it from
        /// X so the window clears that taskbar.
        /// </summary>
        private readonly int _offsetFromRight = 0;

        /// <summary>
        /// Lets the worker thread pass a new Y to OnPomeriProzor through BeginInvoke.
        /// </summary>
        private delegate void PomeriProzor(int y);

        public SplashRenew()
        {
            InitializeComponent();

            this.Icon = Resources.icon;

            // If reading the taskbar fails, the error is logged and the offset stays 0, so the
            // window still opens.
            try
            {
                var tB = new Taskbar();
                if (tB.Position == TaskbarPosition.Right)
                {
                    _offsetFromRight = tB.Size.Width;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("SplashForm(): Failed to create taskbar", ex.Message);
            }

            BackgroundImage = Resources.reg;
            Strings.Culture = new System.Globalization.CultureInfo(Helper.MyCultureInfo());
            Text = LabelSetup.LabelName;
            pnlExpired.Visible = true;
            chkDontShowPopup.Text = Strings.PopUpPassword_SetText_DonTShowThisPopUpAgain;
            // Unhooking the handler while the stored value is loaded keeps that load from being
            // written straight back to LocalSettings.
            this.chkDontShowPopup.CheckedChanged -= new System.EventHandler(this.chkDontShowPopup_CheckedChanged);
            this.chkDontShowPopup.Checked = LocalSettings.DisableRenewSplashPopup;
            this.chkDontShowPopup.CheckedChanged += new System.EventHandler(this.chkDontShowPopup_CheckedChanged);
            Helper.MyCultureInfo();
            SetSkin();
        }

        private void SetSkin()
        {
            lbYour.ForeColor = Skin.GlobalTextColor;
            btnClose.BackColor = Skin.BtnCloseColor;
            lbPlease.ForeColor = Skin.GlobalTextColor;
            lAttention2.ForeColor = lText2.ForeColor = Skin.GlobalTextColor;
            btnRenewNow.TextColor = Skin.Button.TextColor;
            btnClose.FlatAppearance.MouseOverBackColor = Skin.FlatAppearanceMouseOverBackColor;
            chkDontShowPopup.TextColor = Skin.GlobalTextColor;
            lbYour.Text = string.Format(Strings.Your0License, LabelSetup.LabelName);
            lbPlease.Text = Strings.SplashForm_SetConfig_Please_renew_now_to_keep_your_PC_secured;

        }


        public void SetConfig(Perpetuum.ScanReport report, LabelConfig labelConfig)
        {
            // Only 0 to 14 days fill in the text; 20 or -1 clear NeedsRenewal and return, leaving
            // the designer text in place.
            if (labelConfig.WillExpireInDays < 0 || labelConfig.WillExpireInDays > 14)
            {
                labelConfig.NeedsRenewal = false;
                return;
            }

            string brojac;
            // 0 picks the TODAY text, 1 the singular format, and 7 the plural format with 7.
            if (labelConfig.WillExpireInDays == 0)
            {
                brojac = Strings.SplashForm_SetConfig_Will_expire_TODAY_;
            }
            else if (labelConfig.WillExpireInDays == 1)
            {
                brojac = string.Format(Strings.SplashForm_SetConfig_Will_expire_in__0__day_,
                    labelConfig.WillExpireInDays
                    );
            }
            else if (labelConfig.WillExpireInDays > 1)
            {
                brojac = string.Format(Strings.SplashForm_SetConfig_Will_expire_in__0__days_,
                    labelConfig.WillExpireInDays
                    );
            }
            else
            {
                brojac = Strings.SplashForm_SetConfig_Has_expired_;
            }

            lText2.Text = brojac;

            lAttention2.Visible = false;
            lAttention2.Text = Strings.SplashForm_InitializeComponent_Attention_;

            btnRenewNow.Text = Strings.RENEWNOW;
          
            pnlExpired.BringToFront();
        }

        private void OnLoad(object sender, EventArgs e)
        {
            // With a 1920x1080 screen, a 550x350 form and no right taskbar, X is 1920-550-10=1360
            // and Y is 1080+350=1430, fully below the screen.
            var size = this.Size;
            Point point = new Point(
                Screen.PrimaryScreen.Bounds.Width   // širina ekrana 
                    - size.Width                    // širina forme
                    - 10                            // 10 px razmaka za izgled
                    - _offsetFromRight,             // tražena razdaljina od desnog ruba
                Screen.PrimaryScreen.Bounds.Height  // visina ekrana
                    + size.Height                   // pomjera se za visinu forme da bude van ekrana
                );
            DesktopLocation = point;
        }

        static int TaskbarHeight
        {
            // Bounds height minus working-area height; with the taskbar on the left or right, both
            // heights match and the result is 0.
            get { return Screen.PrimaryScreen.Bounds.Height - Screen.PrimaryScreen.WorkingArea.Height; }
        }

        /// <summary>
        /// Runs on the worker thread, so each move is posted to the UI thread. With a 1080 px
        /// screen, a 40 px taskbar and a target of 680, it takes 36 steps of 10 px at 40 ms each,
        /// about 1.5 s.
        /// </summary>
        private void TosterDoWork(object sender, DoWorkEventArgs e)
        {
            Point p = (Point)e.Argument;

            // The slide starts at the top edge of a bottom taskbar rather than at the off-screen Y
            // set in OnLoad, so the first move is a jump upward.
            int y = Screen.PrimaryScreen.Bounds.Height - TaskbarHeight;

            do
            {
                // Math.Max clamps the last step so y lands exactly on p.Y, which then ends the
                // loop.
                y = Math.Max(y - 10, p.Y);
                // BeginInvoke returns at once; each move runs when OnShow's DoEvents loop pumps
                // messages.
                BeginInvoke(new PomeriProzor(OnPomeriProzor), y);
                System.Threading.Thread.Sleep(40);

            } while (y > p.Y);
        }

        private void OnPomeriProzor(int y)
        {
            DesktopLocation = new Point(DesktopLocation.X, y);
        }

        private void OnShow(object sender, EventArgs e)
        {
            // Target is 10 px from the right edge (plus any right taskbar) and 10 px above the
            // taskbar; e.g. 1080-40-350-10=680.
            Point point = new Point(
                Screen.PrimaryScreen.Bounds.Width
                    - this.Width
                    - 10
                    - _offsetFromRight,
                Screen.PrimaryScreen.Bounds.Height
                    - TaskbarHeight
                    - this.Height
                    - 10);

            bgToster.RunWorkerAsync(point);

            // The Shown handler does not return until the worker stops, polling every 30 ms while
            // DoEvents processes the posted moves and input.
            while (bgToster.IsBusy)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(30);
            }
        }

        // Close
        private void OnCloseClick(object sender, EventArgs e)
        {
            this.Close();
        }

        private void OnRenewNow(object sender, EventArgs e)
        {
            // When the form is shown with ShowDialog, this closes it and returns OK to the caller.
            this.DialogResult = DialogResult.OK;
        }

        private void bgToster_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Repaints the form once the slide has finished.
            Refresh();
        }

        private void chkDontShowPopup_CheckedChanged(object sender, EventArgs e)
        {
            // Saved on every toggle, so the choice persists without any other step.
            LocalSettings.DisableRenewSplashPopup = chkDontShowPopup.Checked; 
        }
    }
}
