/*
 * Lets the user type or paste a four-part licence key and activate it, or open a purchase link
 * instead. Enter, or the Activate button, starts OnActivateClick, which runs validation and
 * registration on a worker thread; each result dialog is marshalled back to the UI thread with
 * Invoke and blocks until it closes. After a successful registration a background task applies the
 * follow-up updates in parallel and signals the shared static event when they finish. UpdateGui
 * refreshes texts and skin colours and clears the key fields, so it is run before the screen is
 * shown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DALLELOR.UI;
using DALLELOR.Translation;
using Setup;
using Util;

namespace DALLELOR.UI.Screens
{
    /// <summary>
    /// Registration screen
    /// </summary>
    public partial class ScreenRegister : UserControl, ICentralized
    {
        /// <summary>
        /// Static, so every instance shares it; it is handed to the success dialog and set once the
        /// post-registration updates have all ended, including when they throw.
        /// </summary>
        private static readonly AutoResetEvent WaitAutoResetEvent = new AutoResetEvent(false);
        /// <summary>
        /// Holds the most recent result dialog created by the validation-failure or success path.
        /// </summary>
        private Form _outcomeDlg;

        /// <summary>
        /// Parent window
        /// </summary>
        public MainWindow Main { get; set; }

        /// <summary>
        /// Owner
        /// </summary>
        public Form Owner { get; set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        public ScreenRegister()
        {
            // The same key-down, paste and text-changed handlers are attached to all four key
            // boxes below, so they behave the same.
            InitializeComponent();
            htmlThankYou.AutoScroll = false;
            htmlThankYou.AutoSize = true;

            btnActivate.TextColor = Skin.Button.TextColor;
            btnUpgradeNow.TextColor = Skin.Button.CleanTextColor;

            lNeedLicence.ForeColor = Skin.OverlayPart2AndNeedLicense;

            // The key boxes are multiline, so without this Enter would insert a line break instead
            // of reaching ProcessCmdKey.
            txtLic4.KeyDown += SupressEnter;
            txtLic3.KeyDown += SupressEnter;
            txtLic2.KeyDown += SupressEnter;
            txtLic1.KeyDown += SupressEnter;

            txtLic4.CallBackPasteDetected += OnPasteDetectedFocusFirstTextBox;
            txtLic3.CallBackPasteDetected += OnPasteDetectedFocusFirstTextBox;
            txtLic2.CallBackPasteDetected += OnPasteDetectedFocusFirstTextBox;
            txtLic1.CallBackPasteDetected += OnPasteDetectedFocusFirstTextBox;

            txtLic4.TextChanged += OnTextChanged;
            txtLic3.TextChanged += OnTextChanged;
            txtLic2.TextChanged += OnTextChanged;
            txtLic1.TextChanged += OnTextChanged;
        }

        #region Public interface

        /// <summary>
        /// Updates the GUI controls.
        /// </summary>
        public void UpdateGui()
        {
            // Stores an empty string rather than null when no key is registered yet.
            Global.CurrentRegistrationKey = Helper.RegisteredKey == null ? "" : Helper.RegisteredKey.ToString();

            htmlThankYou.Text = string.Format(Strings.RegisterPopUp_Thank_you_for_trying, LabelSetup.LabelName);

            // Centres horizontally with (Width - childWidth) / 2; for a 900-wide screen and the
            // 490-wide title panel that gives x = 205.
            htmlThankYou.Location = new Point((Width - htmlThankYou.Width) / 2, htmlThankYou.Location.Y);
            tpTitle.Location = new Point((Width - tpTitle.Width) / 2, tpTitle.Location.Y);

            lIfAlreadyHave.Text = Strings.RegisterPopUp_InitializeComponent_If_you_already_have_a_License_Key__please_enter_it_the_form_below_and_click__Activate_;
            lLicenceKey.Text = Strings.RegisterPopUp_License_Key;

            // Chooses the purchase button caption below: the renewal text when the label
            // configuration reports a renewal is needed, otherwise the buy text.
            var renewed = Main.LabelConfiguration.NeedsRenewal;

            lNeedLicence.Text = Strings.RegisterPopUp_Need_a_license_key;
            lUpgradeWillAllow.Text = Strings.PurchasingALicenseUnlocksAllPremiumFeaturesAndFutureUpdates;

            lItem1.Text = Strings.TxtMaintainDigitalExposureAtAllTimes;
            lItem2.Text = Strings.TxtAutomaticallyClean;
            lItem3.Text = Strings.TxtDisguiseOnlineActivity;
            lItem4.Text = Strings.TxtReceiveFreeUpdates;

            htmlThankYou.Location = new Point((Width - htmlThankYou.Width) / 2, htmlThankYou.Location.Y);

            btnActivate.Text = Strings.Btn_Activate;
            btnUpgradeNow.Text = renewed ? Strings.RENEWNOW : Strings.ScreenRegister_UpdateGui_Buy_Now;

            lAward.Text = string.Format(Strings.TxtAward, LabelSetup.LabelName);

            lIfAlreadyHave.ForeColor =
                lItem1.ForeColor =
                    lItem2.ForeColor =
                        lItem3.ForeColor =
                            lItem4.ForeColor =
                                lUpgradeWillAllow.ForeColor =
                                    lLicenceKey.ForeColor = lAward.ForeColor = Skin.GlobalTextColor;
            btnActivate.TextColor = Skin.Button.TextColor;
            btnUpgradeNow.TextColor = Skin.OverLayButton;

            txtLic1.ForeColor =
                txtLic2.ForeColor =
                    txtLic3.ForeColor =
                        txtLic4.ForeColor = Skin.TenebrisTextColor;

            txtLic1.BackColor =
                txtLic2.BackColor =
                    txtLic3.BackColor =
                        txtLic4.BackColor = Skin.TextBox.BackColorRegister;

            // Resets all four key parts and puts focus in the first one, so the screen always
            // opens empty.
            ClearTextFields();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // Composited painting lets Windows double-buffer this control and its children
                // together, which reduces flicker over the transparent backgrounds.
                var cp = base.CreateParams;
                cp.ExStyle |= 0x02000000; // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        #endregion

        #region Button click handlers

        private void OnMouseMove(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Async void because it is an event handler; it also runs from ProcessCmdKey with null
        /// arguments.
        /// </summary>
        private async void OnActivateClick(object sender, EventArgs e)
        {
            var start = DateTime.UtcNow;
            try
            {
                Cursor = Cursors.WaitCursor;

                // The wait cursor stays until every step, including any result dialog, has
                // finished; the finally restores it even if a step throws.
                await RunActivationSteps();
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            // Duration covers user time on the dialogs too; for example 1234.6 ms is logged as
            // 1235 after Convert.ToInt32 rounding.
            var elapsed = DateTime.UtcNow - start;
            Util.Logger.Write("Elapsed registration time in miliseconds: " + Convert.ToInt32(elapsed.TotalMilliseconds),
                false);

            // Switches to the status screen whether or not activation succeeded.
            Main.ShowScreen(ScreenControls.Status);
        }

        private async Task RunActivationSteps()
        {
            // Runs off the UI thread; the dialog steps inside use Invoke to reach the UI thread
            // and block this worker until they return.
            await Task.Run(() =>
            {
                var result = KeyValidation();

                // Stops here after the failure dialog has been shown and the fields cleared.
                if (FailedRegistration(result))
                    return;

                // Only reached when the key check returned Ok; registration uses the same combined
                // key string.
                var status = LocalSettings.RegisterCopy(CombineLic());

                KeyActivation(status);
            });
        }

        private Tuple<KeyStatusEnum, long> KeyValidation()
        {
            // Default result used if the combined key is blank.
            var result = new Tuple<KeyStatusEnum, long>(KeyStatusEnum.MalformedKey, -1);
            var combinedLic = CombineLic();
            // CombineLic always inserts three hyphens, so even four empty fields give "---" and
            // CheckKey still runs.
            if (!string.IsNullOrWhiteSpace(combinedLic))
            {
                var checker = new RegChecker();
                result = checker.CheckKey(combinedLic);
            }

            return result;
        }

        private bool FailedRegistration(Tuple<KeyStatusEnum, long> result)
        {
            // The cast is needed because Invoke returns object; the lambda's bool comes back
            // through it.
            return (bool) Invoke(new Func<bool>(() =>
            {
                // Any status other than Ok counts as a failure, and its code plus numeric detail
                // are passed to the dialog.
                if (result.Item1 != KeyStatusEnum.Ok)
                {
                    _outcomeDlg = null;
                    _outcomeDlg = new RegOutcome(false, Owner, Main, result.Item1, result.Item2);

                    // Dims the main window only while the modal dialog is open.
                    Main.DimAll();
                    _outcomeDlg.ShowDialog();
                    Main.UnDimAll();

                    ClearTextFields();
                    return true;
                }
                return false;
            }));
        }

        private void KeyActivation(RegistrationStatus status)
        {
            _outcomeDlg = null;
            // The registered flag follows the registration status, so a failed attempt sets it to
            // false.
            LocalSettings.Regged = (status.Status == RegStatusEnum.Ok);

            if (status.Status == RegStatusEnum.Ok)
            {
                // A running or paused scan is cancelled before the registered state is applied.
                if (Main.ScanState == ScanStates.Paused || Main.ScanState == ScanStates.InProgress)
                    Main.CancelScan();

#pragma warning disable 4014
                // Not awaited on purpose; the updates run alongside the success dialog, which
                // receives the wait event to learn when they are done.
                Task.Factory.StartNew(UpdateAfterRegistrationSuccess);
#pragma warning restore 4014

                Invoke(new MethodInvoker(() =>
                {
                    _outcomeDlg = new RegOutcome(true, Owner, Main, WaitAutoResetEvent);
                    Main.DimAll();
                    _outcomeDlg.ShowDialog();
                    Main.UnDimAll();

                    // Marks the owning window's dialog result as OK so the caller of that window
                    // can see the registration succeeded.
                    Owner.DialogResult = DialogResult.OK;
                }));
            }
            else
            {
                // Registration failure after a valid key: shows the failure dialog and clears the
                // fields for a new attempt.
                Invoke(new MethodInvoker(() =>
                {
                    var outcome = new RegOutcome(false, Owner, Main, KeyStatusEnum.Ok, -1);
                    Main.DimAll();
                    outcome.ShowDialog();
                    Main.UnDimAll();

                    ClearTextFields();
                }));
            }
        }

        private void UpdateAfterRegistrationSuccess()
        {
            // Seven independent tasks; the third is a chain, so UpdateScheduledTasks only starts
            // after the local settings have been updated.
            var taskMetods = new List<Task>
            {
                Task.Factory.StartNew(() => { Main?.UpdateVpnAfterRegistration(); }),
                Task.Factory.StartNew(() => { Helper.GetReviverConfig(); }),
                Task.Factory.StartNew(() => { Main?.UpdateLocalSettingsValuesAfterRegistration(); })
                    .ContinueWith(sch => { Main?.UpdateScheduledTasks(); }),
                Task.Factory.StartNew(() => { Helper.SetUserRegistered(true); }),
                Task.Factory.StartNew(() => { Main?.SetRegisteredSkin(true, false); }),
                Task.Factory.StartNew(() => { Main?.SafeBrowsingInstance.SetBrowsingProtectionEnabled(LocalSettings.SafeBrowsing, false); }),
                Task.Factory.StartNew(() => { Main?.SetTrialAfterRegister(); })
            };

            // The empty continuation completes once all seven tasks have ended, whether they ran
            // to completion, faulted or were cancelled.
            Task taskAll = Task.Factory.ContinueWhenAll(taskMetods.ToArray(), nastavi => { });

            try
            {
                taskAll.Wait();
            }
            catch (Exception ex)
            {
                // Errors are only logged; the finally below still signals the event.
                Logger.Write($"UpdateAfterRegistrationSuccess: ", 295, ex.StackTrace, ex.Message);
            }
            finally
            {
                WaitAutoResetEvent.Set();
            }
        }

        private string CombineLic()
        {
            // Joins the four parts with hyphens, e.g. ABCDE, FGHIJ, KLMNO, PQRST become
            // "ABCDE-FGHIJ-KLMNO-PQRST".
            return $"{txtLic1.Text}-{txtLic2.Text}-{txtLic3.Text}-{txtLic4.Text}";
        }

        private void OnRegisterClick(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Opens the purchase link from the label configuration; the wait cursor covers
                // only this call.
                Reviver.OpenReviverUrl(ReviverType.PrePurchase, Main.LabelConfiguration.Buylink, false);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        #endregion

        private void OnTextChanged(object sender, EventArgs e)
        {
            TextBox txtBox = null;

            if (sender != null)
                txtBox = sender as TextBox;

            // Five characters is each box's MaxLength, so a full part moves focus on
            // automatically.
            if (txtBox != null && txtBox.TextLength == 5) ChangeFocus(txtBox);
        }

        private void OnPasteDetectedFocusFirstTextBox(object sender, TextBoxCustomEventArgs textBoxArgs)
        {
            // Puts the caret at the start of the first box before the pasted parts are
            // distributed.
            txtLic1?.Select(0, 0);
            var result1 = textBoxArgs.SplittedStrings.TryGetValue(0, out var part1);
            var result2 = textBoxArgs.SplittedStrings.TryGetValue(1, out var part2);
            var result3 = textBoxArgs.SplittedStrings.TryGetValue(2, out var part3);
            var result4 = textBoxArgs.SplittedStrings.TryGetValue(3, out var part4);

            var resultAll = new List<bool> {result1, result2, result3, result4};
            // True when any of the keys 0 to 3 is missing from the split result.
            var hasNulls = resultAll.Any(c => !c);

            // Fields change only when the paste has a valid format and all four parts exist;
            // otherwise the boxes are left as they are.
            if (textBoxArgs.IsValidFormat && !hasNulls)
            {
                if (txtLic1 != null)
                    txtLic1.Text = result1 ? part1 : string.Empty;
                if (txtLic2 != null)
                    txtLic2.Text = result2 ? part2 : string.Empty;
                if (txtLic3 != null)
                    txtLic3.Text = result3 ? part3 : string.Empty;
                if (txtLic4 != null)
                    txtLic4.Text = result4 ? part4 : string.Empty;
            }
        }

        private void ChangeFocus(TextBox currentTextBox)
        {
            List<TextBox> textBoxes = new List<TextBox>(new TextBox[]
            {
                txtLic1,
                txtLic2,
                txtLic3,
                txtLic4
            });

            // Maps the box to its position; txtLic2 is index 1, so focus moves to txtLic3.
            var index = textBoxes.IndexOf(currentTextBox);
            // From the last box focus goes to the Activate button instead of wrapping around.
            if (index == textBoxes.Count - 1)
            {
                btnActivate.Focus();
                return;
            }

            // A box not in the list gives index -1, so focus would go to txtLic1.
            textBoxes[index + 1]?.Focus();
        }

        /// <summary>
        /// Each time the screen becomes visible the caret is placed at the start of the first key
        /// box.
        /// </summary>
        private void OnVisibleChanged(object sender, EventArgs e)
        {
            if (Visible) txtLic1?.Select(0, 0);
        }

        private void ClearTextFields()
        {
            txtLic1.Text = string.Empty;
            txtLic2.Text = string.Empty;
            txtLic3.Text = string.Empty;
            txtLic4.Text = string.Empty;
            txtLic1.Focus();
        }

        /// <summary>
        /// Setting SuppressKeyPress drops the Enter character from the box but does not stop
        /// ProcessCmdKey from handling it.
        /// </summary>
        private void SupressEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Enter anywhere inside this control starts activation and is reported as handled; every
        /// other key goes to the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                OnActivateClick(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
