/*
 * Runs the status screen through a scan cycle. OnScanClick copies the scan options from
 * LocalSettings onto the engine's scanners, zeroes the tiles and counters with Reset, and hands
 * off to MainWindow to start the scan. PrepareForScan stores today's date, then attaches found and
 * completion handlers for each group of options that is on. Found handlers keep per-scanner
 * running counts in private fields and rebuild the tile sums and the headline total, and
 * completion handlers replace those with the engine's own totals. Engine_ScanStarted and ScanGif
 * keep the dimmed overlay form in _dimscan until OnAllScansCompleted closes it.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DALLELOR.Properties;
using DALLELOR.Translation;
using Perpetuum;
using Setup;
using Util;
using Util.Browser;

namespace DALLELOR.UI.Screens
{
    /// <summary>
    /// Status screen of the main window. It holds the four count tiles, the live totals while a
    /// scan runs, the dimmed overlay shown during scans, and the protection switches. Main must be
    /// set before any handler runs, because most methods use it without a null check.
    /// </summary>
    public class ScreenStatus : UserControl, ICentralized, IScannable, ICleanable
    {
        /// <summary>
        /// Null while no overlay is open. ScanGif creates the form and CloseDimScan closes it and
        /// clears the field again. Engine_ScanStarted reads this form's labels right after calling
        /// ScanGif. Being public, other code can reach the open overlay through it.
        /// </summary>
        public DimForm _dimscan;
        /// <summary>
        /// Does all the setup that needs no MainWindow: texts, tile wiring, images, fonts, switch
        /// states and skin. Main is never read here, so it can be assigned after construction.
        /// </summary>
        public ScreenStatus()
        {
            // Every control field used below is created inside InitializeComponent, so this call
            // has to come before any of them is touched.
            InitializeComponent();
            // Only the value "es" is tested below. Any other culture string takes the default path
            // for the microphone label.
            string culture = Helper.MyCultureInfo();
            // The chained assignment gives both ForeColor and the button's own TextColor the
            // skin's button text colour, replacing the white set in the designer.
            this.btnScanMain.ForeColor = this.btnScanMain.TextColor = Skin.Button.TextColor;
            // Replaces the designer's placeholder caption. PrepareForScan later swaps it for the
            // cancel caption, and OnScanClick chooses start or cancel from the scan state.
            this.btnScanMain.Text = Strings.ScreenStatus_ScreenStatus_Run_Scan;
            this.btnCleanMain.Visible = false;
            // The translated text plus a colon is passed as the format string with no arguments,
            // so text without braces comes through unchanged. The switch labels below follow the
            // same pattern.
            this.lbWebcam.Text = String.Format(Strings.CameraProtection + ":");
            this.lbTracking.Text = String.Format(Strings.TrackingProtection + ":");
            this.lbSafreBrowsing.Text = String.Format(Strings.BrowsingProtection + ":");
            this.lbAdBlocker.Text = String.Format(Strings.AdBlocker + ":");
            this.lbVPN.Text = String.Format(Strings.VirtualPrivateNetwork + ":");
            // These Strings lookups replace the designer placeholder texts, the ones that end in
            // an asterisk.
            this.lLastScanDateTxt.Text = Strings.LastScan;
            lbRealTimeProtectionStatus.Text = Strings.RealTimeProtectionStatus;
            lbScanStatus.Text = Strings.ScanStatus;
            lbKeepYourPrivacyAnd.Text = Strings.KeepYourDigitalPrivacyAnd;
            lbPersonalInformationProtected.Text = Strings.PersonalInformationProtected;
            // Spanish gets a smaller header font than the designer's 15.75 and a capitalised
            // microphone label. If anything here fails, the designer values stay in place.
            if (culture == "es")
            {
                try
                {
                    lbRealTimeProtectionStatus.Font = new Font("Trebuchet MS", 12.75F, ((FontStyle)(FontStyle.Bold)), GraphicsUnit.Point, ((byte)(0)));
                    // UppercaseFirst changes only the first character, so the rest of the
                    // translated text keeps its own case.
                    lbMicrophone.Text =
                        UppercaseFirst(Strings.MicrophoneProtection + ":");
                }
                catch (Exception)
                {
                }
            }
            else
            {
                // Other cultures keep the translated text exactly as given, with only the colon
                // appended.
                lbMicrophone.Text = String.Format(Strings.MicrophoneProtection + ":");
            }
            // The tiles get the very same Tag objects as their labels. CheckIfLctpHasIssues
            // compares tags by reference, so these must stay shared instances.
            this.lctpUserAndPassword.Tag = this.lbUserAndPassword.Tag;
            this.lctpProfile.Tag = this.lbProfile.Tag;
            this.lctpBrowserHistory.Tag = this.lbBrowserHistory.Tag;
            // Each tile click goes to a handler that opens the matching category screen, but only
            // once a scan is over.
            this.lctpUserAndPassword.Click += this.OnLctpUserAndPasswordClick;
            this.lctpProfile.Click += this.OnLctpProfileClick;
            this.lctpBrowserHistory.Click += this.OnLctpBrowserHistoryClick;
            // The local documents tile gets a handler but no copied Tag, so CheckIfLctpHasIssues
            // has no branch that can match it.
            this.lctpLocalDocuments.Click += this.OnLctpLocalDocumentsClick;
            // The ad blocker switch starts inactive but enabled. AdBlockStateChanged updates it
            // later.
            this.SetAdBlockerButton(false, true);
            // The handler goes on a static event, so that event keeps a reference to this control
            // for as long as the handler stays attached.
            Tracking.TrackingController.OnAdBlockStateChanged += AdBlockStateChanged;
            // The two-line split keeps each tile caption inside its fixed-size label. A caption
            // such as "Browser History" would become "Browser", then "History" on the next line.
            this.lbUserAndPassword.Text =
                SplitOnFirstSpaceAndAddNewLine(
                    Strings.lb_UserPass);
            this.lbProfile.Text =
                SplitOnFirstSpaceAndAddNewLine(Strings.MainWindow_MainWindow_Personal_Information);
            this.lbBrowserHistory.Text =
                SplitOnFirstSpaceAndAddNewLine(Strings.lb_Browser);
            this.lbLocalDocuments.Text =
                SplitOnFirstSpaceAndAddNewLine(Strings.MainWindow_MainWindow_Documents);
            // Sets the caption of lIssues, which the designer leaves hidden.
            this.lIssues.Text = Strings.ScreenStatus_ScreenStatus_Total_records_found;
            // Each tile receives four more copies of the same image, appended to whatever list the
            // designer loaded from the resource file.
            this.lctpUserAndPassword.Images.Add(Resources.browserbar_1);
            this.lctpUserAndPassword.Images.Add(Resources.browserbar_1);
            this.lctpUserAndPassword.Images.Add(Resources.browserbar_1);
            this.lctpUserAndPassword.Images.Add(Resources.browserbar_1);
            this.lctpBrowserHistory.Images.Add(Resources.browserbar_1);
            this.lctpBrowserHistory.Images.Add(Resources.browserbar_1);
            this.lctpBrowserHistory.Images.Add(Resources.browserbar_1);
            this.lctpBrowserHistory.Images.Add(Resources.browserbar_1);
            this.lctpLocalDocuments.Images.Add(Resources.browserbar_1);
            this.lctpLocalDocuments.Images.Add(Resources.browserbar_1);
            this.lctpLocalDocuments.Images.Add(Resources.browserbar_1);
            this.lctpLocalDocuments.Images.Add(Resources.browserbar_1);
            this.lctpProfile.Images.Add(Resources.browserbar_1);
            this.lctpProfile.Images.Add(Resources.browserbar_1);
            this.lctpProfile.Images.Add(Resources.browserbar_1);
            this.lctpProfile.Images.Add(Resources.browserbar_1);
            // The history tile gets 2500 here while the other three keep 4, the value the designer
            // already gave all four tiles.
            this.lctpUserAndPassword.ErrorRange = 4;
            this.lctpBrowserHistory.ErrorRange = 2500;
            this.lctpLocalDocuments.ErrorRange = 4;
            this.lctpProfile.ErrorRange = 4;
            // Overrides the designer's false for all four tiles.
            this.lctpUserAndPassword.OnlyNumbers =
                this.lctpBrowserHistory.OnlyNumbers =
                    this.lctpLocalDocuments.OnlyNumbers = this.lctpProfile.OnlyNumbers = true;
            // Only the local documents tile turns SplittedText off. The other three keep the value
            // LabelCtp gives them.
            this.lctpLocalDocuments.SplittedText = false;
            // One Font object is shared by all four tiles. It replaces the designer's 13 point
            // bold with 16 point bold underlined.
            this.lctpUserAndPassword.Font = this.lctpBrowserHistory.Font = this.lctpLocalDocuments.Font = this.lctpProfile.Font =
                new Font("Trebuchet MS", 16f, ((FontStyle.Bold | FontStyle.Underline)), GraphicsUnit.Point,
                 ((byte)(238)));
            // The VPN switch stays disabled until the VPN thread has finished. SetVpnButton
            // repeats this check later.
            this.btnVpn.Enabled = Global.VpnThreadFinished;
            // The switch starts in the true state. SetVpnButton later sets State again from the
            // registration state and the VPN result.
            this.btnVpn.State = true;
            // Runs last so the skin colours replace the colours set in InitializeComponent.
            this.SetSkin();
        }

        /// <summary>
        /// Replaces only the first space with a line break, so "A B C" gives "A", a newline, then
        /// "B C". Null or whitespace gives an empty string. Text with no space has no second part,
        /// so indexing it throws and the catch returns the text unchanged.
        /// </summary>
        string SplitOnFirstSpaceAndAddNewLine(string inputString)
        {
            if (string.IsNullOrWhiteSpace(inputString))
            {
                return string.Empty;
            }

            try
            {
                string first = string.Empty;
                string second = string.Empty;
                // The limit of 2 keeps every later space inside the second part.
                string[] vals = inputString.Split(new[] { ' ' }, 2);
                // Whitespace-only parts become empty text. Example: " Profile" splits into "" and
                // "Profile", so the result is a line break followed by "Profile".
                if (!string.IsNullOrWhiteSpace(vals[0]))
                {
                    first = vals[0];
                }

                if (!string.IsNullOrWhiteSpace(vals[1]))
                {
                    second = vals[1];
                }

                // The tile captions are Labels, which draw the text after Environment.NewLine as a
                // second line.
                return first + Environment.NewLine + second;
            }
            catch (Exception)
            {
                return inputString;
            }
        }

        /// <summary>
        /// Splits at the dash onto two lines, so "A-B" gives "A", a newline, then "B". Only the
        /// first two parts are used, so text after a second dash is dropped. Text without a dash
        /// makes vals[1] throw; that is logged and the text comes back unchanged.
        /// </summary>
        string ParseSwitchText(string text)
        {
            try
            {
                var vals = text.Split(new[] { '-' });
                return string.Format("{0}{1}{2}", vals[0], Environment.NewLine, vals[1]);
            }
            catch
            {
                Logger.Write("Translation issue, check: ", 186, "IDTP.ScreenStatus", null);
                return text;
            }
        }

        /// <summary>
        /// Upper-cases the first character with the current culture and keeps the rest as it is.
        /// Null or whitespace gives an empty string, not the input.
        /// </summary>
        static string UppercaseFirst(string s)
        {
            if (string.IsNullOrWhiteSpace(s))
            {
                return string.Empty;
            }

            // A one-character input works too. Substring(1) on "a" is empty, so the result is "A".
            return Char.ToUpper(s[0]) + s.Substring(1);
        }

        /// <summary>
        /// The attribute silences the unused-parameter analyzer warning. sender and e exist only to
        /// match the EventHandler signature, and the same holds for the three handlers below.
        /// </summary>
        [SuppressMessage("ReSharper", "UnusedParameter.Local")]
        private void OnLctpLocalDocumentsClick(object sender, EventArgs e)
        {
            // Category screens open only once a scan has finished or been cancelled. The four tile
            // handlers share this rule, so clicks during a scan are ignored.
            if (this.Main.ScanState == ScanStates.Done || this.Main.ScanState == ScanStates.Canceled)
            {
                // Each tile opens its own category screen through Main.ShowScreen. Only the screen
                // value differs between the four handlers.
                this.Main.ShowScreen(ScreenControls.LocalDocuments);
            }
        }

        [SuppressMessage("ReSharper", "UnusedParameter.Local")]
        private void OnLctpBrowserHistoryClick(object sender, EventArgs e)
        {
            if (this.Main.ScanState == ScanStates.Done || this.Main.ScanState == ScanStates.Canceled)
            {
                this.Main.ShowScreen(ScreenControls.BrowserHist);
            }
        }

        [SuppressMessage("ReSharper", "UnusedParameter.Local")]
        private void OnLctpProfileClick(object sender, EventArgs e)
        {
            if (this.Main.ScanState == ScanStates.Done || this.Main.ScanState == ScanStates.Canceled)
            {
                this.Main.ShowScreen(ScreenControls.Profile);
            }
        }

        [SuppressMessage("ReSharper", "UnusedParameter.Local")]
        private void OnLctpUserAndPasswordClick(object sender, EventArgs e)
        {
            if (this.Main.ScanState == ScanStates.Done || this.Main.ScanState == ScanStates.Canceled)
            {
                this.Main.ShowScreen(ScreenControls.UserPass);
            }
        }

        /// <summary>
        /// All four colour tiers of every tile get the same neutral colour, so a tile's number
        /// looks the same whichever tier LabelCtp picks.
        /// </summary>
        private void SetSkin()
        {
            // Sets the screen's background from the main_status resource rather than from Skin, so
            // a skin change leaves the image as it is.
            this.BackgroundImage = Resources.main_status;
            // Every static label takes the same global text colour, including the four tile
            // captions and the three headings.
            this.lbSafreBrowsing.ForeColor = this.lbTracking.ForeColor = this.lbWebcam.ForeColor = this.lbMicrophone.ForeColor =
                this.lbAdBlocker.ForeColor = this.lbVPN.ForeColor = this.lbUserAndPassword.ForeColor = this.lbProfile.ForeColor =
                    this.lbLocalDocuments.ForeColor = this.lbRealTimeProtectionStatus.ForeColor = this.lbScanStatus.ForeColor =
                        this.lbKeepYourPrivacyAnd.ForeColor = this.lbPersonalInformationProtected.ForeColor =
                            this.lbBrowserHistory.ForeColor = Skin.GlobalTextColor;
            // The tiles' base ForeColor follows the same global colour as the labels.
            this.lctpUserAndPassword.ForeColor = this.lctpBrowserHistory.ForeColor = this.lctpLocalDocuments.ForeColor =
                this.lctpProfile.ForeColor = Skin.GlobalTextColor;
            this.lctpUserAndPassword.TextColorGreen = this.lctpBrowserHistory.TextColorGreen = this.lctpLocalDocuments.TextColorGreen =
                this.lctpProfile.TextColorGreen = Skin.LabelCtpColor.ColorNeutral;
            this.lctpUserAndPassword.TextColorOrange = this.lctpBrowserHistory.TextColorOrange = this.lctpLocalDocuments.TextColorOrange =
                this.lctpProfile.TextColorOrange = Skin.LabelCtpColor.ColorNeutral;
            this.lctpUserAndPassword.TextColorOrangeDark = this.lctpBrowserHistory.TextColorOrangeDark = this.lctpLocalDocuments.TextColorOrangeDark =
                this.lctpProfile.TextColorOrangeDark = Skin.LabelCtpColor.ColorNeutral;
            this.lctpUserAndPassword.TextColorRed = this.lctpBrowserHistory.TextColorRed = this.lctpLocalDocuments.TextColorRed =
                this.lctpProfile.TextColorRed = Skin.LabelCtpColor.ColorNeutral;
            // The IssueCount setter recolours lIssueCount on every assignment, so this colour
            // holds only until the first count is set.
            this.lIssueCount.ForeColor = Skin.HighlightColor;
            this.lLastScanDateTxt.ForeColor = this.lLastScanDateValue.ForeColor = this.lIssues.ForeColor = Skin.GlobalTextColor;
            // The thin vertical divider between the tile area and the switch column takes the
            // skin's line colour.
            this.lbLineTop.BackColor = Skin.LineColor;
        }

        /// <summary>
        /// Refreshes every tile from the engine's stored results. The headline total leaves local
        /// documents out, matching the live total built in OnItemFound.
        /// </summary>
        public void UpdateGui()
        {
            // A null tile is skipped entirely. A null caption label zeroes the tile instead of
            // asking the engine.
            if (this.lctpUserAndPassword != null)
            {
                if (this.lbUserAndPassword != null)
                {
                    // The login tile's value comes from GetTotalItemCount over the engine's login
                    // scanners.
                    this.lctpUserAndPassword.IssueCount = this.Main.Engine.GetTotalItemCount(this.Main.Engine.UserPassScanners);
                }
                else
                {
                    this.lctpUserAndPassword.IssueCount = 0;
                }
            }

            // This call also sets the profile tile and the timer, so the profile tile needs no
            // code of its own in this method.
            this.UpdateProfileStatusField();
            if (this.lctpBrowserHistory != null)
            {
                if (this.lbBrowserHistory != null)
                {
                    // History and cookie counts share this tile. OnItemFound and the two
                    // completion handlers write the same sum.
                    this.lctpBrowserHistory.IssueCount = this.Main.Engine.GetTotalItemCount(this.Main.Engine.BrowserHistoryScanners) +
                                                         this.Main.Engine.GetTotalItemCount(this.Main.Engine.CookieScanners);
                }
                else
                {
                    this.lctpBrowserHistory.IssueCount = 0;
                }
            }

            if (this.lctpLocalDocuments != null)
            {
                // With local documents off, the tile reads 0 whatever the engine still holds, and
                // CriptedCount keeps its previous value.
                if (LocalSettings.LocalDocuments)
                {
                    // CriptedCount comes from the number of items in Main.Quarantine, not from the
                    // engine.
                    this.lctpLocalDocuments.CriptedCount = this.Main.Quarantine.Items.Count;
                    this.lctpLocalDocuments.IssueCount =
                        this.Main.Engine.GetTotalItemCount(this.Main.Engine.LocalDocumentsScanners);
                }
                else
                {
                    this.lctpLocalDocuments.IssueCount = 0;
                }
            }

            // Any -1 returned here shows as a dash through the IssueCount setter.
            int total = this.Main.Engine.GetTotalItemCountIfScanned(this.Main.Engine.AllScannersBezLocalDocuments);
            // IssueCount is set before the private date field below. The setter reads
            // LocalSettings.LastScanDate directly, so this order does not change whether a dash is
            // shown.
            this.IssueCount = total;
            this.LastScanDate = LocalSettings.LastScanDate;
        }

        /// <summary>
        /// Tags are compared by reference, so only the exact objects assigned in the constructor
        /// match. A null tag never matches, and a tile with zero issues gives false.
        /// </summary>
        private bool CheckIfLctpHasIssues(object tag)
        {
            if (this.lctpUserAndPassword.Tag != null && tag == this.lctpUserAndPassword.Tag &&
                this.lctpUserAndPassword.IssueCount > 0)
            {
                return true;
            }

            if (this.lctpProfile.Tag != null && tag == this.lctpProfile.Tag && this.lctpProfile.IssueCount > 0)
            {
                return true;
            }

            if (this.lctpBrowserHistory.Tag != null && tag == this.lctpBrowserHistory.Tag &&
                this.lctpBrowserHistory.IssueCount > 0)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Recounts profile items and checks the gathered profiles for credit cards. The timer runs
        /// only while at least one profile has a card.
        /// </summary>
        public void UpdateProfileStatusField()
        {
            if (this.lctpProfile != null)
            {
                if (this.lbProfile != null)
                {
                    // The tile count and the card flag come from different sources: the count from
                    // the engine's totals, and the flag from each scanner's Profiles list.
                    this.lctpProfile.IssueCount = this.Main.Engine.GetTotalItemCount(this.Main.Engine.ProfileScanners);
                    // Profiles from every profile scanner go into one list, and the card flag is
                    // set when any of them has a card.
                    var list = new System.Collections.Generic.List<BrowserProfile>();
                    // The foreach casts each entry of ProfileScanners to BrowserProfileScanner, so
                    // an entry of another scanner type would throw InvalidCastException here.
                    foreach (BrowserProfileScanner scanner in this.Main.Engine.ProfileScanners)
                        {
                            list.AddRange(scanner.Profiles);
                        }

                        // UpdateIcons recomputes the credit-card flag that the timer check below
                        // reads.
                        this.UpdateIcons(list.ToArray());
                }
                else
                {
                    this.lctpProfile.IssueCount = 0;
                }
            }

            if (this.timer != null)
            {
                // If the profile tile or its label is null, UpdateIcons is skipped and the timer
                // follows the flag left by the previous call.
                this.timer.Enabled = this.ShowCreditCards;
            }
        }

        /// <summary>
        /// Nothing differs after a clean. The tiles are rebuilt from the engine's stored results
        /// exactly as on any other refresh.
        /// </summary>
        public void UpdateGuiAfterClean()
        {
            this.UpdateGui();
        }
        /// <summary>
        /// DateTime.MinValue stands for "never scanned".
        /// </summary>
        private DateTime _lastScan = DateTime.MinValue;

        [System.ComponentModel.Browsable(true)]
        private DateTime LastScanDate
        {
            get { return this._lastScan; }
            set
            {
                // Only the display and the private field change here. LocalSettings.LastScanDate
                // is written separately by PrepareForScan.
                this._lastScan = value;

                // The "/" in a custom pattern is the current culture's date separator. The order
                // is fixed as month, day, year, but the separator can differ.
                this.lLastScanDateValue.Text = this._lastScan == DateTime.MinValue
                    ? "-"
                    : this._lastScan.ToString("MM/dd/yyyy");
                // Invalidate asks for a repaint of the whole screen, so the new date shows at
                // once.
                this.Invalidate();
            }
        }

        /// <summary>
        /// Backing field for IssueCount. It keeps the raw number, including -1, while the label may
        /// show a dash instead.
        /// </summary>
        private int _issueCount;
        [System.ComponentModel.Browsable(true)]
        public int IssueCount
        {
            get { return this._issueCount; }
            set
            {
                this._issueCount = value;
                // A dash replaces the number when no scan date was ever stored or the value is -1,
                // and the count loses its highlight colour. Because this reads
                // LocalSettings.LastScanDate, that date must be stored before a fresh count is
                // set.
                this.lIssueCount.Text =  LocalSettings.LastScanDate == DateTime.MinValue||this._issueCount==-1 ? "―" : Convert.ToString(this._issueCount);
                this.lIssueCount.ForeColor = LocalSettings.LastScanDate == DateTime.MinValue || this._issueCount == -1
                    ? Skin.GlobalTextColor
                    : Skin.HighlightColor;
                this.Invalidate();
            }
        }

        /// <summary>
        /// One button both starts and cancels. A Done or Canceled state starts a new scan. Any
        /// other state cancels the running one.
        /// </summary>
        public void OnScanClick(object sender, EventArgs e)
        {
            // Unregistered copies past their trial go to the BeforeClean screen instead of
            // scanning.
            if (!LocalSettings.Regged && this.Main.IsTrialExpired)
            {
                this.Main.ShowScreen(ScreenControls.BeforeClean);
                return;
            }

            // With every scan option off there is nothing to run, so the click does nothing.
            if (!LocalSettings.ScanFirefoxUserPass &&
                !LocalSettings.ScanChromeUserPass &&
                !LocalSettings.ScanIeUserPass &&
                !LocalSettings.ScanEdgiumUserPass &&

                !LocalSettings.ScanFirefox &&
                !LocalSettings.ScanChrome &&
                !LocalSettings.ScanIe &&
                !LocalSettings.ScanEdgiumHistory &&

                !LocalSettings.ScanChromeCookies &&
                !LocalSettings.ScanFirefoxCookies &&
                !LocalSettings.ScanIeCookies &&
                !LocalSettings.ScanEdgiumCookies &&
                !LocalSettings.LocalDocuments &&

                !LocalSettings.ScanFirefoxProfiles &&
                !LocalSettings.ScanChromeProfiles &&
                !LocalSettings.ScanEdgiumProfiles)
            {
                return;
            }

            if (this.Main.ScanState == ScanStates.Done || this.Main.ScanState == ScanStates.Canceled)
            {
                // Invoked is set first, so a second click before the scan ends goes to the cancel
                // branch.
                this.Main.ScanState = ScanStates.Invoked;
                // Unchecking and resetting every scanner must come before the per-setting checks
                // below. Doing it afterwards would undo them.
                this.Main.Engine.SetScannersChecked(this.Main.Engine.AllScanners, false);
                // ResetScanners is applied to every scanner here. The group-by-group
                // ResetCheckedScanners calls below come afterwards.
                this.Main.Engine.ResetScanners(this.Main.Engine.AllScanners);
                // Each group sets its Checked flags from LocalSettings first and then calls
                // ResetCheckedScanners on that group, so the call sees the flags just set.
                this.Main.Engine.FirefoxUserPassScanner.Checked = LocalSettings.ScanFirefoxUserPass;
                this.Main.Engine.ChromeUserPassScanner.Checked = LocalSettings.ScanChromeUserPass;
                this.Main.Engine.IeUserPassScanner.Checked = LocalSettings.ScanIeUserPass;
                this.Main.Engine.EdgiumUserPassScanner.Checked = LocalSettings.ScanEdgiumUserPass;
                this.Main.Engine.ResetCheckedScanners(this.Main.Engine.UserPassScanners);

                // Clears the login screen's list and per-browser counters so the previous scan's
                // logins are gone before new ones arrive.
                if (this.Main.scrUserPass != null)
                {
                    // scrUserPass may not exist yet. In that case there is no list or counter to
                    // clear.
                    this.Main.scrUserPass.ClearList();
                    this.Main.scrUserPass.ChromeUpCount = this.Main.scrUserPass.FirefoxUpCount = this.Main.scrUserPass.IeUpCount = this.Main.scrUserPass.EdgiumUpCount = 0;
                    if (this.Main.scrUserPass.lctpUserAndPassword != null)
                    {
                        this.Main.scrUserPass.lctpUserAndPassword.IssueCount = 0;
                    }
                }
                // Profiles use three scanners, matching the three profile options tested at the
                // top of this method.
                this.Main.Engine.ChromeProfileScanner.Checked = LocalSettings.ScanChromeProfiles;
                this.Main.Engine.EdgiumProfileScanner.Checked = LocalSettings.ScanEdgiumProfiles;
                this.Main.Engine.FirefoxProfileScanner.Checked = LocalSettings.ScanFirefoxProfiles;
                this.Main.Engine.ResetCheckedScanners(this.Main.Engine.ProfileScanners);
                // History uses four scanners, one for each history option.
                this.Main.Engine.EdgiumHistoryScanner.Checked = LocalSettings.ScanEdgiumHistory;
                this.Main.Engine.IeScanner.Checked = LocalSettings.ScanIe;
                this.Main.Engine.ChromeScanner.Checked = LocalSettings.ScanChrome;
                this.Main.Engine.FirefoxScanner.Checked = LocalSettings.ScanFirefox;
                this.Main.Engine.ResetCheckedScanners(this.Main.Engine.BrowserHistoryScanners);
                // Cookies use four scanners, each checked from its own cookie option.
                this.Main.Engine.ChromeCookiesScanner.Checked = LocalSettings.ScanChromeCookies;
                this.Main.Engine.FirefoxCookiesScanner.Checked = LocalSettings.ScanFirefoxCookies;
                this.Main.Engine.IeCookiesScanner.Checked = LocalSettings.ScanIeCookies;
                this.Main.Engine.EdgiumCookiesScanner.Checked = LocalSettings.ScanEdgiumCookies;
                this.Main.Engine.ResetCheckedScanners(this.Main.Engine.CookieScanners);
                // The single documents scanner follows the LocalDocuments option.
                this.Main.Engine.DocumentsScanner.Checked = LocalSettings.LocalDocuments;
                this.Main.Engine.ResetCheckedScanners(this.Main.Engine.LocalDocumentsScanners);
                // The flag is set on every start, whether or not LocalDocuments is on.
                this.Main.Engine.IsLocalDocsStartedFromMainScreen = true;
                // Zeroes the tiles and all running counters before the engine starts raising found
                // events.
                this.Reset();
                //Start
                this.Main.PrepareForScan();
                // e is passed through unchanged, and it is null when the call comes from
                // StartScanWithArg.
                this.Main.OnStartScanClick(this, e);
            }
            else
            {
                // Every state other than Done or Canceled lands here, including Invoked.
                Logger.Write("___________________________________ScreenStatus: ScanCanceled ____________________________________________________________", false);
                // MainWindow carries out the cancel. This screen changes none of its own state on
                // this path.
                this.Main.CancelScan();
            }
        }

        /// <summary>
        /// Shared body of the found handlers. It returns true when the tile's tag is an unchecked
        /// CustomCheckBox, and also after a count is taken. It returns false once the scan state is
        /// no longer InProgress. A tag of any other type, such as a string, falls through to
        /// counting.
        /// </summary>
        private bool OnItemFound(LabelCtp labelCtp, int eventNum, int numberOfIssuesFound, Scanner scanner, ItemTypes itemType)
        {
            // With the tags set in the constructor, three tiles carry the string tags copied from
            // their labels and the local documents tile has none. The cast therefore gives null
            // and counting goes on.
            var ccb = labelCtp.Tag as CustomCheckBox;
            if (ccb != null && !ccb.Checked)
            {
                // scan is not included in the scan
                return true;
            }

            // Events that arrive after a cancel or after the scan finishes are not counted.
            if (this.Main.ScanState != ScanStates.InProgress)
            {
                return false;
            }

            // An item type with no case here, such as Unknown, changes no counter but still
            // refreshes the headline total below.
            switch (itemType)
            {
                // Each per-browser field holds that scanner's running Count, so a repeat event
                // from the same scanner overwrites the field instead of adding to it. Cookies and
                // URLs share the history tile, so each case writes both sums together. Example:
                // Chrome cookies 120, Firefox cookies 30 and 500 URLs give a tile of 650.
                case ItemTypes.Cookies:
                    // Scanners are matched by reference against the engine's properties. A scanner
                    // that matches none leaves every field as it was.
                    if (scanner == this.Main.Engine.ChromeCookiesScanner) { this._chromeCookiesCount = scanner.Count; }
                    if (scanner == this.Main.Engine.FirefoxCookiesScanner) { this._firefoxCookiesCount = scanner.Count; }
                    if (scanner == this.Main.Engine.IeCookiesScanner) { this._ieCookiesCount = scanner.Count; }
                    if (scanner == this.Main.Engine.EdgiumCookiesScanner) { this._edgiumCookiesCount = scanner.Count; }
                    this._sumCookies = this._chromeCookiesCount + this._firefoxCookiesCount + this._ieCookiesCount + this._edgiumCookiesCount;
                    if (this.lctpBrowserHistory != null)
                    {
                        this.lctpBrowserHistory.IssueCount = this._sumCookies + this._sumUrls;
                    }
                    break;
                // Profile counts share their tile with no other category, so the tile gets the
                // plain sum of the three profile scanners.
                case ItemTypes.Profiles:
                    if (scanner == this.Main.Engine.ChromeProfileScanner) { this._chromeProfileCount = scanner.Count; }
                    if (scanner == this.Main.Engine.EdgiumProfileScanner) { this._edgiumProfileCount = scanner.Count; }
                    if (scanner == this.Main.Engine.FirefoxProfileScanner) { this._firefoxProfileCount = scanner.Count; }
                    if (this.lctpProfile != null)
                    {
                        // The chained assignment stores the sum in _sumProfiles and in the tile
                        // together. With the tile null, _sumProfiles is not updated either.
                        this.lctpProfile.IssueCount = this._sumProfiles = this._chromeProfileCount + this._firefoxProfileCount + this._edgiumProfileCount;
                    }
                    break;
                // URL events rebuild the history tile using the cookie sum kept from earlier
                // events, so the tile grows as either kind arrives.
                case ItemTypes.Url:
                    if (scanner == this.Main.Engine.ChromeScanner) { this._chromeUrlCount = scanner.Count; }
                    if (scanner == this.Main.Engine.FirefoxScanner) { this._firefoxUrlCount = scanner.Count; }
                    if (scanner == this.Main.Engine.IeScanner) { this._ieUrlCount = scanner.Count; }
                    if (scanner == this.Main.Engine.EdgiumHistoryScanner) { this._edgiumUrlCount = scanner.Count; }
                    this._sumUrls = this._chromeUrlCount + this._firefoxUrlCount + this._ieUrlCount + this._edgiumUrlCount;
                    if (this.lctpBrowserHistory != null)
                    {
                        this.lctpBrowserHistory.IssueCount = this._sumCookies + this._sumUrls;
                    }
                    break;
                // Example: two login scanners at 5 and 3, with the others at 0, give _sumUserPass
                // and the tile a value of 8.
                case ItemTypes.UserPass:
                    if (scanner == this.Main.Engine.ChromeUserPassScanner) { this._chromeCount = scanner.Count; }
                    if (scanner == this.Main.Engine.EdgiumUserPassScanner) { this._edgiumCount = scanner.Count; }
                    if (scanner == this.Main.Engine.FirefoxUserPassScanner) { this._firefoxCount = scanner.Count; }
                    if (scanner == this.Main.Engine.IeUserPassScanner) { this._ieCount = scanner.Count; }
                    if (this.lctpUserAndPassword != null)
                    {
                        this.lctpUserAndPassword.IssueCount = this._sumUserPass = this._chromeCount + this._firefoxCount + this._ieCount + this._edgiumCount;
                    }
                    break;
                case ItemTypes.LocalDocuments:
                    // Only the documents scanner feeds this tile, so the sum equals that scanner's
                    // count.
                    if (scanner == this.Main.Engine.DocumentsScanner) { this._localDocumentsCount = scanner.Count; }
                    if (this.lctpLocalDocuments != null)
                    {
                        this.lctpLocalDocuments.IssueCount = this._sumLocalDocuments = this._localDocumentsCount;
                    }
                    break;
            }

            // The headline total is read back from the tiles and leaves local documents out.
            // Example: 650 history, 12 profile and 8 login items give 670.
            int cookiesAndUrls = 0, profiles = 0, users = 0;
            // CriptedCount is refreshed on every counted event of any type, not only on document
            // events.
            if (this.lctpLocalDocuments != null)
            {
                this.lctpLocalDocuments.CriptedCount = this.Main.Quarantine.Items.Count;
            }

            // The parts are read back from the tiles, so a null tile adds 0 to the total.
            if (this.lctpBrowserHistory != null)
            {
                cookiesAndUrls = this.lctpBrowserHistory.IssueCount;
            }

            if (this.lctpProfile != null)
            {
                profiles = this.lctpProfile.IssueCount;
            }

            if (this.lctpUserAndPassword != null)
            {
                users = this.lctpUserAndPassword.IssueCount;
            }

            int total = cookiesAndUrls + profiles + users;
            // total is a local, so the posted delegate keeps the value computed now even if later
            // events change the tiles first.
            if (this.lIssueCount.InvokeRequired)
            {
                this.lIssueCount.BeginInvoke((System.Windows.Forms.MethodInvoker)(() =>
                {
                    this.IssueCount = total;
                }));
            }
            else
            {
                this.IssueCount = total;
            }
            // Both updates go through the same UI message queue in posting order. This
            // plain-number text therefore lands after the setter's own text and replaces any dash
            // the setter chose.
            UpdateIssuesCountLabelText();
            return true;
        }

        /// <summary>
        /// Found events can arrive off the UI thread, so BeginInvoke posts the update without
        /// waiting. The label gets the plain number, without the dash rule of the IssueCount
        /// setter.
        /// </summary>
        private void UpdateIssuesCountLabelText()
        {
            if (this.lIssueCount.InvokeRequired)
            {
                this.lIssueCount.BeginInvoke((System.Windows.Forms.MethodInvoker)(() =>
                {
                    // IssueCount is read when the delegate runs, not when it is posted, so the
                    // label shows whatever value the setter holds by then.
                    this.lIssueCount.Text = this.IssueCount.ToString();
                }));
            }
            else
            {
                this.lIssueCount.Text = this.IssueCount.ToString();
            }
        }

        /// <summary>
        /// Hides the overlay before closing it. The field is set to null so the next ScanGif builds
        /// a new overlay.
        /// </summary>
        public void CloseDimScan()
        {
            if (this._dimscan != null)
            {
                this._dimscan.Visible = false;
                this._dimscan.Close();
                this._dimscan = null;
            }
        }

        /// <summary>
        /// One value per tile category. OnItemFound uses it to pick which running counters to
        /// update.
        /// </summary>
        private enum ItemTypes
        {
            UserPass,
            Cookies,
            Url,
            Profiles,
            LocalDocuments,
            Unknown
        }

        /// <summary>
        /// Builds the overlay once per scan. It passes the shown screen and that screen's scan
        /// button to DrillHole. On a screen other than these five, the overlay is created but not
        /// shown, and it stays in the field until CloseDimScan.
        /// </summary>
        public void ScanGif()
        {
            // An existing overlay is kept, so every scanner start after the first reuses the same
            // form.
            if (this._dimscan == null && this.Main != null)
            {
                // Main is passed to the form's constructor, and again as the owner in Show below.
                this._dimscan = new DimForm(this.Main);
                ScreenControls current = this.Main.ScreenQueue.Current;
                UserControl control = null;
                ImageButton btn = null;
                // The title starts empty. Engine_ScanStarted fills it right after this method
                // returns.
                this._dimscan.lbAsScanGif.Text = string.Empty;
                this._dimscan.lbAsScanGif.Location = new Point(this._dimscan.lbAsScanGif.Location.X, this._dimscan.lbAsScanGif.Location.Y);
                // At most one of these branches matches, since current holds a single screen
                // value.
                if (current == ScreenControls.Status && this.Main.scrStatus != null)
                {
                    control = this.Main.scrStatus;
                    btn = this.Main.scrStatus.btnScanMain;
                }
                if (current == ScreenControls.UserPass && this.Main.scrUserPass != null)
                {
                    control = this.Main.scrUserPass;
                    btn = this.Main.scrUserPass.btnScan;
                }
                if (current == ScreenControls.BrowserHist && this.Main.scrBrowserHist != null)
                {
                    control = this.Main.scrBrowserHist;
                    btn = this.Main.scrBrowserHist.btnScan;
                }
                if (current == ScreenControls.Profile && this.Main.scrProfile != null)
                {
                    control = this.Main.scrProfile;
                    btn = this.Main.scrProfile.btnScan;
                }
                if (current == ScreenControls.LocalDocuments && this.Main.scrLocalDocuments != null)
                {
                    control = this.Main.scrLocalDocuments;
                    btn = this.Main.scrLocalDocuments.btnScan;
                }
                // If the matching screen field is null, control and btn stay null and are passed
                // to DrillHole as they are.
                if (current == ScreenControls.LocalDocuments || current == ScreenControls.Profile || current == ScreenControls.BrowserHist || current == ScreenControls.UserPass || current == ScreenControls.Status)
                {
                    this._dimscan.DrillHole(control, btn, true);
                    // Because Main owns it, the overlay stays above the main window and minimises
                    // along with it.
                    this._dimscan.Show(this.Main);
                }
            }
        }

        /// <summary>
        /// The found handlers differ only in tile and category. The found item itself is not used.
        /// </summary>
        private bool OnLoginFound(Scanner scanner, Login login)
        {
            // Passes the login tile and the UserPass category. The handlers below pass their own
            // tile and category in the same way.
            return this.OnItemFound(this.lctpUserAndPassword, (int)scanner.GetEventOnEvery(), scanner.Count, scanner, ItemTypes.UserPass);
        }

        /// <summary>
        /// URL and cookie events both target the history tile. Only the category passed tells them
        /// apart.
        /// </summary>
        private bool OnUrlFound(Scanner scanner, URL url)
        {
            return this.OnItemFound(this.lctpBrowserHistory, (int)scanner.GetEventOnEvery(), scanner.Count, scanner, ItemTypes.Url);
        }

        private bool OnCookieFound(Scanner scanner, CookieInfo url)
        {
            return this.OnItemFound(this.lctpBrowserHistory, (int)scanner.GetEventOnEvery(), scanner.Count, scanner, ItemTypes.Cookies);
        }

        private bool OnLocalDocumentsFound(Scanner scanner, int count)
        {
            return this.OnItemFound(this.lctpLocalDocuments, (int)scanner.GetEventOnEvery(), scanner.Count, scanner, ItemTypes.LocalDocuments);
        }

        private bool OnProfileFound(Scanner scanner, BrowserProfile profile)
        {
            return this.OnItemFound(this.lctpProfile, (int)scanner.GetEventOnEvery(), scanner.Count, scanner, ItemTypes.Profiles);
        }

        /// <summary>
        /// Runs after every group has finished. The overlay is closed first. A totalFound of -1
        /// means the total is recomputed from the engine, again leaving local documents out.
        /// </summary>
        private void OnAllScansCompleted(int totalFound)
        {
            this.CloseDimScan();
            // Example: a totalFound of 42 is shown as it is, while -1 asks the engine for the
            // scanned totals instead.
            this.IssueCount = totalFound == -1 ? this.Main.Engine.GetTotalItemCountIfScanned(this.Main.Engine.AllScannersBezLocalDocuments) : totalFound;
            // Writing the text directly skips the dash the setter would show when no scan date is
            // stored.
            this.lIssueCount.Text = this.IssueCount.ToString();
            // Refreshes the profile tile, and decides from the final profiles whether the timer
            // runs.
            this.UpdateProfileStatusField();
        }
        /// <summary>
        /// Each completion handler replaces the live count with the engine's final total for its
        /// group.
        /// </summary>
        private void OnLocalScanCompleted(int totalFound)
        {
            // Unlike OnItemFound there is no null check, so the tile must exist when the engine
            // raises this event.
            this.lctpLocalDocuments.IssueCount = this.Main.Engine.GetTotalItemCount(this.Main.Engine.LocalDocumentsScanners);
        }

        /// <summary>
        /// Cookie and history completion both write the combined sum, so whichever finishes last
        /// leaves both counts in the tile.
        /// </summary>
        private void OnCookieScanCompleted(int totalFound)
        {
            // Example: 120 cookies and 500 URLs leave 620 in the tile, whichever of the two
            // completions fires.
            this.lctpBrowserHistory.IssueCount = this.Main.Engine.GetTotalItemCount(this.Main.Engine.CookieScanners) +
                                                 this.Main.Engine.GetTotalItemCount(this.Main.Engine.BrowserHistoryScanners);
        }
        private void OnBrowserHistoryScanCompleted(int totalFound)
        {
            this.lctpBrowserHistory.IssueCount = this.Main.Engine.GetTotalItemCount(this.Main.Engine.CookieScanners) +
                                                 this.Main.Engine.GetTotalItemCount(this.Main.Engine.BrowserHistoryScanners);
        }

        /// <summary>
        /// The final profile count comes from the engine. The credit-card flag waits for
        /// OnAllScansCompleted.
        /// </summary>
        private void OnProfileScanCompleted(int totalFound)
        {
            this.lctpProfile.IssueCount = this.Main.Engine.GetTotalItemCount(this.Main.Engine.ProfileScanners);
        }

        /// <summary>
        /// The login tile gets the engine's final total for the login group.
        /// </summary>
        private void OnLoginScanCompleted(int totalFound)
        {
            this.lctpUserAndPassword.IssueCount = this.Main.Engine.GetTotalItemCount(this.Main.Engine.UserPassScanners);
        }

        /// <summary>
        /// Running per-scanner counts behind the live totals. Reset zeroes all of them before each
        /// scan, and OnItemFound overwrites one per event and rebuilds that group's sum.
        /// </summary>
        private int _sumUserPass, _sumUrls, _sumProfiles, _sumCookies,
            _chromeCount, _edgiumCount, _firefoxCount, _ieCount, _ieUrlCount, _firefoxUrlCount, _chromeUrlCount, _edgiumUrlCount,
            _firefoxProfileCount, _chromeProfileCount, _edgiumProfileCount, _localDocumentsCount, _sumLocalDocuments,
            _chromeCookiesCount, _firefoxCookiesCount, _ieCookiesCount, _edgiumCookiesCount;

        /// <summary>
        /// A single chained assignment, evaluated right to left, puts 0 into every tile and running
        /// counter. The local zero only receives the value.
        /// </summary>
        private void Reset()
        {
            int zero;
            // The headline total is not touched here. PrepareForScan sets it to 0 separately.
            this.lctpUserAndPassword.IssueCount =
            this.lctpProfile.IssueCount =
            this.lctpLocalDocuments.IssueCount =
            this.lctpBrowserHistory.IssueCount =
            zero = this._sumUserPass = this._sumUrls = this._sumProfiles = this._sumCookies = this._sumLocalDocuments = this._localDocumentsCount =
                _chromeCount = _edgiumCount = _firefoxCount = _ieCount = _ieUrlCount = _firefoxUrlCount = _chromeUrlCount = _edgiumUrlCount =
                    _chromeCookiesCount = _firefoxCookiesCount = _ieCookiesCount = _edgiumCookiesCount =
                        _firefoxProfileCount = _chromeProfileCount = _edgiumProfileCount = 0;
        }

        /// <summary>
        /// Called before the engine starts. A group's found and completed handlers are attached
        /// only when at least one option of that group is on. AllScansCompleted and ScanStarted are
        /// always attached.
        /// </summary>
        public void PrepareForScan()
        {
            // Only these three groups get a SetEventOnEvery call; profiles and local documents get
            // none. The three calls differ only in the group and the second argument.
            this.Main.Engine.SetEventOnEvery(this.Main.Engine.UserPassScanners, 9, -1);
            this.Main.Engine.SetEventOnEvery(this.Main.Engine.BrowserHistoryScanners, 179, -1);
            this.Main.Engine.SetEventOnEvery(this.Main.Engine.CookieScanners, 79, -1);
            // The date is stored before IssueCount is set, so the setter sees a real scan date and
            // shows 0 instead of a dash. Only the date part is kept.
            this.LastScanDate = DateTime.Now.Date;
            LocalSettings.LastScanDate = this.LastScanDate.Date;
            this.IssueCount = 0;

            // History and cookie handlers are attached together. Turning on only a cookie option
            // therefore still attaches UrlFound and BrowserHistoryScanCompleted.
            if (LocalSettings.ScanFirefox ||
                LocalSettings.ScanChrome ||
                LocalSettings.ScanIe ||
                LocalSettings.ScanEdgiumHistory ||
                LocalSettings.ScanChromeCookies ||
                LocalSettings.ScanFirefoxCookies ||
                LocalSettings.ScanIeCookies ||
                LocalSettings.ScanEdgiumCookies)
            {
                this.Main.Engine.UrlFound += OnUrlFound;
                this.Main.Engine.BrowserHistoryScanCompleted += OnBrowserHistoryScanCompleted;
                this.Main.Engine.CookieFound += OnCookieFound;
                this.Main.Engine.CookieScanCompleted += OnCookieScanCompleted;
            }

            // Login handlers, attached when any of the four login options is on.
            if (LocalSettings.ScanFirefoxUserPass || LocalSettings.ScanChromeUserPass || LocalSettings.ScanIeUserPass || LocalSettings.ScanEdgiumUserPass)
            {
                this.Main.Engine.LoginFound += OnLoginFound;
                this.Main.Engine.LoginScanCompleted += OnLoginScanCompleted;
            }

            // Profile handlers, attached when any of the three profile options is on.
            if (LocalSettings.ScanFirefoxProfiles || LocalSettings.ScanChromeProfiles || LocalSettings.ScanEdgiumProfiles)
            {
                this.Main.Engine.ProfileFound += OnProfileFound;
                this.Main.Engine.ProfileScanCompleted += OnProfileScanCompleted;
            }

            // The documents handlers depend only on the LocalDocuments option.
            if (LocalSettings.LocalDocuments)
            {
                this.Main.Engine.LocalFound += OnLocalDocumentsFound;
                this.Main.Engine.LocalDocumentsCompleted += OnLocalScanCompleted;
            }

            // Attached whatever options are on, so the overlay closes and the headline total is
            // set whenever the engine reports the end.
            this.Main.Engine.AllScansCompleted += OnAllScansCompleted;
            // ScanStarted drives the overlay's title and description for each scanner as it
            // begins.
            this.Main.Engine.ScanStarted += this.Engine_ScanStarted;
            // With this caption set, OnScanClick treats the next click as a cancel.
            this.btnScanMain.Text = Strings.ScreenStatus_PrepareForScan_Cancel_scan;
        }
        /// <summary>
        /// Runs as each scanner starts. It makes sure the overlay exists, then sets the overlay's
        /// title and description for the scanner's group. The title puts the scanning text first
        /// and the lower-cased category name second.
        /// </summary>
        void Engine_ScanStarted(Scanner scanner)
        {
            // ScanGif does nothing when an overlay already exists, so only the first scanner start
            // of a scan creates the form.
            this.ScanGif();
            // The groups are tested in the order login, profile, cookie, history, documents. A
            // scanner in none of them takes the last branch.
            if (scanner == this.Main.Engine.FirefoxUserPassScanner || scanner == this.Main.Engine.ChromeUserPassScanner || scanner == this.Main.Engine.IeUserPassScanner || scanner == this.Main.Engine.EdgiumUserPassScanner)
            {
                // Off the UI thread, and only while the handle exists and the control is not
                // disposed, the labels are set through a blocking Invoke. Otherwise they are set
                // directly on the calling thread.
                if (this.InvokeRequired && this.IsHandleCreated && !this.IsDisposed)
                {
                    // Invoke blocks the calling thread until the UI thread has set both texts. The
                    // ?. skips the call when the title label is null.
                    this._dimscan.lbAsScanGif?.Invoke(new MethodInvoker(() =>
                                                                                                {
                                                                                                    if (this._dimscan.lbAsScanGif != null)
                                                                                                    {
                                                                                                        // ToLower uses the current culture, so the category
                                                                                                        // name is lower-cased by that culture's rules before
                                                                                                        // it follows the scanning text.
                                                                                                        this._dimscan.lbAsScanGif.Text = string.Format("{1} {0}", Strings.lb_UserPass.ToLower(), Strings.ScreenStatus_backgroundWorker1_DoWork_scanning___);
                                                                                                    }
                                                                                                    if (this._dimscan.lbDescriptionScan != null)
                                                                                                    {
                                                                                                        this._dimscan.lbDescriptionScan.Text = Strings.ScanningYourComputerForTraceableLoginCredentialsToYourFavoriteWebsitesSocialMediaPortalsAndServiceProvidersSoYouCanEncryptThoseCredentialsAtYourDiscretionAndForYourProtection;
                                                                                                    }
                    }));
                }
                else
                {
                    if (this._dimscan.lbAsScanGif != null)
                    {
                        this._dimscan.lbAsScanGif.Text = string.Format("{1} {0}", Strings.lb_UserPass.ToLower(), Strings.ScreenStatus_backgroundWorker1_DoWork_scanning___);

                    }
                    if (this._dimscan.lbDescriptionScan != null)
                    {
                        this._dimscan.lbDescriptionScan.Text = Strings.ScanningYourComputerForTraceableLoginCredentialsToYourFavoriteWebsitesSocialMediaPortalsAndServiceProvidersSoYouCanEncryptThoseCredentialsAtYourDiscretionAndForYourProtection;
                    }
                }
            }
            else if (scanner == this.Main.Engine.ChromeProfileScanner || scanner == this.Main.Engine.FirefoxProfileScanner || scanner == this.Main.Engine.EdgiumProfileScanner)
            {
                // Profile scanners take the personal-information caption, with the same thread
                // check as the login branch.
                if (this.InvokeRequired && this.IsHandleCreated && !this.IsDisposed)
                {
                    this._dimscan.lbAsScanGif?.Invoke(new MethodInvoker(() =>
                                                                                                {
                                                                                                    if (this._dimscan.lbAsScanGif != null)
                                                                                                    {
                                                                                                        this._dimscan.lbAsScanGif.Text = string.Format("{1} {0}", Strings.MainWindow_MainWindow_Personal_Information.ToLower(), Strings.ScreenStatus_backgroundWorker1_DoWork_scanning___);
                                                                                                    }
                                                                                                    if (this._dimscan.lbDescriptionScan != null)
                                                                                                    {
                                                                                                        this._dimscan.lbDescriptionScan.Text = Strings.ScanningForPhoneNumberRecordsEmailAddressesMailingAddressesAndCreditCardInformationThatIsLoggedOnYourComputerSoYouCanReviewAndDeleteThem;
                                                                                                    }
                    }));
                }
                else
                {
                    if (this._dimscan.lbAsScanGif != null)
                    {
                        this._dimscan.lbAsScanGif.Text = string.Format("{1} {0}", Strings.MainWindow_MainWindow_Personal_Information.ToLower(), Strings.ScreenStatus_backgroundWorker1_DoWork_scanning___);

                    }
                    if (this._dimscan.lbDescriptionScan != null)
                    {
                        this._dimscan.lbDescriptionScan.Text = Strings.ScanningForPhoneNumberRecordsEmailAddressesMailingAddressesAndCreditCardInformationThatIsLoggedOnYourComputerSoYouCanReviewAndDeleteThem;
                    }
                }
            }
            else if (scanner == this.Main.Engine.ChromeCookiesScanner || scanner == this.Main.Engine.FirefoxCookiesScanner || scanner == this.Main.Engine.IeCookiesScanner || scanner == this.Main.Engine.EdgiumCookiesScanner)
            {
                // Cookie scanners take the tracking-records caption and description.
                if (this.InvokeRequired && this.IsHandleCreated && !this.IsDisposed)
                {
                    this._dimscan.lbAsScanGif?.Invoke(new MethodInvoker(() =>
                                                                                                {
                                                                                                    if (this._dimscan.lbAsScanGif != null)
                                                                                                    {
                                                                                                        this._dimscan.lbAsScanGif.Text = string.Format("{1} {0}", Strings.ScreenBrowserHist_ScreenBrowserHist_Tracking_records.ToLower(), Strings.ScreenStatus_backgroundWorker1_DoWork_scanning___);
                                                                                                    }
                                                                                                    if (this._dimscan.lbDescriptionScan != null)
                                                                                                    {
                                                                                                        this._dimscan.lbDescriptionScan.Text = Strings.ScanningForTrackingRecordsAndOnlineBrowsingTracesThatCanBeARiskToYourPrivacyRemovingTheseRecordsCanSignificantlyEnhanceYourCyberPrivacyProtectionAndPreventThirdPartyTargetingAttempts;
                                                                                                    }
                    }));
                }
                else
                {
                    if (this._dimscan.lbAsScanGif != null)
                    {
                        this._dimscan.lbAsScanGif.Text = string.Format("{1} {0}", Strings.ScreenBrowserHist_ScreenBrowserHist_Tracking_records.ToLower(), Strings.ScreenStatus_backgroundWorker1_DoWork_scanning___);

                    }
                    if (this._dimscan.lbDescriptionScan != null)
                    {
                        this._dimscan.lbDescriptionScan.Text = Strings.ScanningForTrackingRecordsAndOnlineBrowsingTracesThatCanBeARiskToYourPrivacyRemovingTheseRecordsCanSignificantlyEnhanceYourCyberPrivacyProtectionAndPreventThirdPartyTargetingAttempts;
                    }
                }
            }
            else if (scanner == this.Main.Engine.EdgiumHistoryScanner || scanner == this.Main.Engine.FirefoxScanner || scanner == this.Main.Engine.ChromeScanner || scanner == this.Main.Engine.IeScanner)
            {
                // History scanners use the browser caption. Cookie and history scanners share a
                // tile but get different overlay texts.
                if (this.InvokeRequired && this.IsHandleCreated && !this.IsDisposed)
                {
                    this._dimscan.lbAsScanGif?.Invoke(new MethodInvoker(() =>
                                                                                                {
                                                                                                    if (this._dimscan.lbAsScanGif != null)
                                                                                                    {
                                                                                                        this._dimscan.lbAsScanGif.Text = string.Format("{1} {0}", Strings.lb_Browser.ToLower(), Strings.ScreenStatus_backgroundWorker1_DoWork_scanning___);
                                                                                                    }
                                                                                                    if (this._dimscan.lbDescriptionScan != null)
                                                                                                    {
                                                                                                        this._dimscan.lbDescriptionScan.Text = Strings.ScanningForYourBrowsingHistoryAndPreferencesThirdPartiesCanFindWhereYouShopBankAndVisitAndTargetYouAccordingly;
                                                                                                    }
                                                                                                }));
                }
                else
                {
                    if (this._dimscan.lbAsScanGif != null)
                    {
                        this._dimscan.lbAsScanGif.Text = string.Format("{1} {0}", Strings.lb_Browser.ToLower(), Strings.ScreenStatus_backgroundWorker1_DoWork_scanning___);
                    }
                    if (this._dimscan.lbDescriptionScan != null)
                    {
                        this._dimscan.lbDescriptionScan.Text = Strings.ScanningForYourBrowsingHistoryAndPreferencesThirdPartiesCanFindWhereYouShopBankAndVisitAndTargetYouAccordingly;
                    }
                }
            }
            else if (scanner == this.Main.Engine.DocumentsScanner)
            {
                // Only the documents scanner reaches this branch.
                if (this.InvokeRequired && this.IsHandleCreated && !this.IsDisposed)
                {
                    this._dimscan.lbAsScanGif?.Invoke(new MethodInvoker(() =>
                                                                                            {
                                                                                                if (this._dimscan.lbAsScanGif != null)
                                                                                                {
                                                                                                    this._dimscan.lbAsScanGif.Text = string.Format("{1} {0}", Strings.MainWindow_MainWindow_Documents.ToLower(), Strings.ScreenStatus_backgroundWorker1_DoWork_scanning___);
                                                                                                }
                                                                                                if (this._dimscan.lbDescriptionScan != null)
                                                                                                {
                                                                                                    this._dimscan.lbDescriptionScan.Text = Strings.ScanningForLocalDocumentsThatMayContainYourIdentityRelatedInformationSuchAsSocialSecurityNumberBankAccountsCreditCardsMedicalRecordsEtcSoYouCanReviewAndSecureThem;
                                                                                                }
                    }));
                }
                else
                {
                    if (this._dimscan.lbAsScanGif != null)
                    {
                        this._dimscan.lbAsScanGif.Text = string.Format("{1} {0}", Strings.MainWindow_MainWindow_Documents.ToLower(), Strings.ScreenStatus_backgroundWorker1_DoWork_scanning___);

                    }
                    if (this._dimscan.lbDescriptionScan != null)
                    {
                        this._dimscan.lbDescriptionScan.Text = Strings.ScanningForLocalDocumentsThatMayContainYourIdentityRelatedInformationSuchAsSocialSecurityNumberBankAccountsCreditCardsMedicalRecordsEtcSoYouCanReviewAndSecureThem;
                    }
                }
            }
            else
            {
                // Any other scanner gets only the scanning text, and the description keeps its
                // previous value.
                if (this.InvokeRequired && this.IsHandleCreated && !this.IsDisposed)
                {
                    this._dimscan.lbAsScanGif?.Invoke(new MethodInvoker(() =>
                                                                                                {
                                                                                                    if (this._dimscan.lbAsScanGif != null)
                                                                                                    {
                                                                                                        // The {0} format places only the scanning text, so
                                                                                                        // the title is that text alone.
                                                                                                        this._dimscan.lbAsScanGif.Text = string.Format("{0}", Strings.ScreenStatus_backgroundWorker1_DoWork_scanning___);
                                                                                                    }

                }));
                }
                else
                {
                    if (this._dimscan.lbAsScanGif != null)
                    {
                        this._dimscan.lbAsScanGif.Text = string.Format("{0}", Strings.ScreenStatus_backgroundWorker1_DoWork_scanning___);

                    }
                }
            }
        }
        /// <summary>
        /// Cleans with the current settings. Every scanner is unchecked first, then SetScanners
        /// rechecks only what the settings select.
        /// </summary>
        private void OnCleanClick(object sender, EventArgs e)
        {
            // This is the same trial check as OnScanClick, so an expired unregistered copy starts
            // no clean from here.
            if (!LocalSettings.Regged && this.Main.IsTrialExpired)
            {
                this.Main.ShowScreen(ScreenControls.BeforeClean);
                return;
            }
            // Without a login screen, the check-all step is skipped.
            this.Main.scrUserPass?.SetCheckAllState(true);
            this.Main.Engine.SetScannersChecked(this.Main.Engine.AllScanners, false);
            // SetScanners must follow the reset on the line above; in the other order, the reset
            // would clear the selection again.
            this.SetScanners();
            this.Main.StartClean(this, false);
        }

        private void SetScanners()
        {
            // Each LocalSettings call receives the engine and selects one group. Local documents
            // gets an extra true argument.
            LocalSettings.SelectBrowserHist(this.Main.Engine);
            LocalSettings.SelectCookies(this.Main.Engine);
            LocalSettings.SelectPasswords(this.Main.Engine);
            LocalSettings.SelectProfile(this.Main.Engine);
            LocalSettings.SelectLocalDocuments(this.Main.Engine, true);
        }

        /// <summary>
        /// WinForms reads CreateParams when the control's window is created, so the added style
        /// applies from the first paint.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Composited painting draws this control and its children bottom to top into one
                // off-screen buffer, which keeps the many transparent panels from flickering.
                cp.ExStyle |= 0x2000000; // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            // Hands the main window's handle to Window.Move on each mouse move over this control's
            // bare background. Moves over child controls raise their own events, not this one.
            Window.Move(this.Main.Handle);
        }

        private void btnTracking_Click(object sender, EventArgs e)
        {
            // Unlike the other switch handlers, this one makes no scan-state or registration check
            // before calling MainWindow.
            this.Main.OnSwitchTrackingClick(false);
        }

        /// <summary>
        /// State is the inverse of isActive. ExtInstalled and Enabled both follow enable.
        /// </summary>
        public void SetTrackingButton(bool isActive, bool enable)
        {
            this.btnTracking.ExtInstalled = this.btnTracking.Enabled = enable;
            this.btnTracking.State = !isActive;
        }

        /// <summary>
        /// Refreshes only after a completed scan. During a scan or after a cancel, the live counts
        /// stay as they are.
        /// </summary>
        private void ScreenStatus_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Main != null && this.Visible && this.Main.ScanState == ScanStates.Done)
            {
                this.UpdateGui();
            }
        }

        /// <summary>
        /// Protection switches are ignored while a scan runs. Unregistered users get the
        /// BeforeClean screen unless the overlay is already visible.
        /// </summary>
        public void btnMicrophone_Click(object sender, EventArgs e)
        {
            if (this.Main.ScanState == ScanStates.InProgress)
            {
                return;
            }

            if (!LocalSettings.Regged)
            {
                if (!this.Main.Overlay.Visible)
                {
                    this.Main.ShowScreen(ScreenControls.BeforeClean);
                }

                return;
            }
            // Registered users reach MainWindow here with false. The webcam switch passes true
            // instead.
            this.Main.OnSwitchMicrophoneClick(false);
        }

        public void btnWebCam_Click(object sender, EventArgs e)
        {
            if (this.Main.ScanState == ScanStates.InProgress)
            {
                return;
            }

            if (!LocalSettings.Regged)
            {
                if (!this.Main.Overlay.Visible)
                {
                    this.Main.ShowScreen(ScreenControls.BeforeClean);
                }

                return;
            }

            // The click handler is removed while OnSwitchWebcamClick runs and added back by a
            // timer 100 ms later, so clicks queued in that gap reach no handler. Each click makes
            // a new timer, which OnTickRestore only disables.
            this.btnWebCam.Click -= this.btnWebCam_Click;
            // The call runs while the handler is detached, so a repeat click in this time reaches
            // nothing.
            this.Main.OnSwitchWebcamClick(true);

            this._timer = new Timer { Interval = 100 };
            this._timer.Tick += this.OnTickRestore;
            this._timer.Enabled = true;
        }

        private void OnTickRestore(object sender, EventArgs e)
        {
            // Re-attaches the one copy of the handler that btnWebCam_Click removed.
            if (this.btnWebCam != null)
            {
                this.btnWebCam.Click += this.btnWebCam_Click;
            }

            // Disabling the timer keeps its next tick from attaching a second copy of the handler.
            if (this._timer != null && !this.IsDisposed)
            {
                this._timer.Enabled = false;
            }
        }

        /// <summary>
        /// Unlike the other setters, State takes isReleased as given, without negation.
        /// </summary>
        public void SetWebCamButton(bool isReleased, bool exists)
        {
            this.btnWebCam.ExtInstalled = this.btnWebCam.Enabled = exists;
            this.btnWebCam.State = isReleased;
        }


        /// <summary>
        /// State is the inverse of isBlocked.
        /// </summary>
        public void SetMicrophoneButton(bool isBlocked, bool exists)
        {
            this.btnMicrophone.ExtInstalled = this.btnMicrophone.Enabled = exists;
            this.btnMicrophone.State = !isBlocked;
        }

        /// <summary>
        /// The sender must be a Label whose Tag is a CustomCheckBox. Any other sender or tag type
        /// throws InvalidCastException, and a null Tag throws when Checked is read.
        /// </summary>
        private void OnLabelClick(object sender, EventArgs e)
        {
            var ccb = (CustomCheckBox)((Label)sender).Tag;
            ccb.Checked = !ccb.Checked;
        }

        private void lbScheduledScans_Click(object sender, EventArgs e)
        {
            // Scheduled scans are handled entirely by MainWindow.
            this.Main.OnScheduledTasksClick();
        }

        /// <summary>
        /// Set only by UpdateIcons. It is read through ShowCreditCards to switch the timer.
        /// </summary>
        private bool _showCreditCards;

        private bool ShowCreditCards
        {
            get { return this._showCreditCards; }
        }
        /// <summary>
        /// The card flag is reset first, so a scan without cards clears it. Only cards decide the
        /// flag; the address, email and phone tallies count profiles with at least one non-empty
        /// entry.
        /// </summary>
        private void UpdateIcons(BrowserProfile[] profiles)
        {
            this._showCreditCards = false;
            var creditCards = new System.Collections.Generic.List<bool>();
            var userAddresses = new System.Collections.Generic.List<bool>();
            var userEmails = new System.Collections.Generic.List<bool>();
            var userPhones = new System.Collections.Generic.List<bool>();
            creditCards.Clear();
            userAddresses.Clear();
            userEmails.Clear();
            userPhones.Clear();
            foreach (BrowserProfile profile in profiles)
            {
                // A profile counts once, however many cards it holds.
                bool cc = profile.CreditCards.Count > 0;
                creditCards.Add(cc);
                // Any over an empty list gives false, so a profile without addresses counts as
                // having none.
                bool ua = profile.Addresses.Any(i => i.Length > 0);
                userAddresses.Add(ua);
                bool ue = profile.Emails.Any(i => i.Length > 0);
                userEmails.Add(ue);
                bool up = profile.Phones.Any(i => i.Length > 0);
                userPhones.Add(up);
            }

            // Count(v => v) counts the true entries, one for each profile that has the item.
            int creditCardsCount = creditCards.Count(v => v);
            int userAddressesCount = userAddresses.Count(v => v);
            int userEmailsCount = userEmails.Count(v => v);
            int userPhonesCount = userPhones.Count(v => v);
            this._showCreditCards = creditCardsCount > 0;
        }

        /// <summary>
        /// Restore timer for the webcam switch. Each click assigns a new Timer, so this holds only
        /// the latest one.
        /// </summary>
        private Timer _timer;

        private CustomCheckBox[] _checkBoxes;

        /// <summary>
        /// Brings the window back, then takes the same path as a click on the scan button. If a
        /// scan is in progress, that click cancels it.
        /// </summary>
        public void StartScanWithArg()
        {
            // Brings the main window back before any screen change, so the scan starts in front of
            // the user.
            this.Main.SetWindowMinimized(false, true);
            ScanStates state = this.Main.ScanState;
            // Done or InProgress keeps the current screen. Any other state switches to Status.
            if (state == ScanStates.Done || state == ScanStates.InProgress)
            {
                this.Main.ShowScreen(this.Main.ScreenQueue.Current);
            }
            else
            {
                this.Main.ShowScreen(ScreenControls.Status);
            }

            // OnScanClick runs its own trial and option checks, so this call may end without
            // starting anything.
            this.OnScanClick(this, null);
        }

        private void btnSafeBrowsing_Click(object sender, EventArgs e)
        {
            // Same scan-state rule as the other protection switches.
            if (this.Main.ScanState == ScanStates.InProgress)
            {
                return;
            }

            if (!LocalSettings.Regged)
            {
                // Unlike the other switches, safe browsing shows BeforeClean even when the overlay
                // is visible.
                this.Main.ShowScreen(ScreenControls.BeforeClean);
                return;
            }

            this.Main.OnSwitchSafeBrowsingClick();
        }

        private void btnAdBlocker_Click(object sender, EventArgs e)
        {
            if (this.Main.ScanState == ScanStates.InProgress)
            {
                return;
            }

            if (!LocalSettings.Regged)
            {
                if (!this.Main.Overlay.Visible)
                {
                    this.Main.ShowScreen(ScreenControls.BeforeClean);
                }

                return;
            }

            // The setup wizard is flagged to run when no browser has the extension installed.
            bool chrome = Tracking.TrackingController.IsExtensionChromeInstalled;
            bool firefox = Tracking.TrackingController.IsExtensionFirefoxInstalled;
            bool edge = Tracking.TrackingController.IsExtensionEdgeInstalled;
            LocalSettings.RunWizard = !(chrome || firefox || edge);

            // RunWizard is stored before MainWindow handles the click, so the stored value
            // reflects the extension check just made.
            this.Main.OnSwitchAdBlockerClick(false);
        }

        private void AdBlockStateChanged(bool state)
        {
            // enable is always passed as true, so every state change also enables the switch.
            this.SetAdBlockerButton(state, true);
        }

        public void SetAdBlockerButton(bool isActive, bool enable)
        {
            // ExtInstalled and Enabled follow enable, and State is the inverse of isActive, as for
            // the tracking switch.
            this.btnAdBlocker.ExtInstalled = this.btnAdBlocker.Enabled = enable;
            this.btnAdBlocker.State = !isActive;
        }

        /// <summary>
        /// Unregistered copies always get an enabled switch in the true state, and a click then
        /// goes through btnVpn_Click's registration check.
        /// </summary>
        public void SetVpnButton(VpnCluster popVpnResult = null)
        {
            if (this.btnVpn == null)
            {
                return;
            }

            if (!LocalSettings.Regged)
            {
                this.btnVpn.Enabled = true;
                this.btnVpn.State = true;
                return;
            }

            // Registered copies get the switch enabled only once the VPN thread has finished, as
            // in the constructor.
            this.btnVpn.Enabled = Global.VpnThreadFinished;
            // State is true unless a result reports a connection, including when no result is
            // passed.
            this.btnVpn.State = popVpnResult == null || !popVpnResult.Connected;
        }

        private void btnVpn_Click(object sender, EventArgs e)
        {
            if (this.Main.ScanState == ScanStates.InProgress)
            {
                return;
            }

            if (!LocalSettings.Regged)
            {
                if (!this.Main.Overlay.Visible)
                {
                    this.Main.ShowScreen(ScreenControls.BeforeClean);
                }

                return;
            }

            // Clicks before the VPN thread finishes are ignored.
            if (!Global.VpnThreadFinished)
            {
                return;
            }

            // The VPN popup itself is shown by MainWindow.
            this.Main.ShowVpnPopup();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer timer was created inside components, so disposing the container
            // disposes it too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScreenStatus));
            this.lbLineTop = new System.Windows.Forms.Label();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.lbLocalDocuments = new System.Windows.Forms.Label();
            this.lbUserAndPassword = new System.Windows.Forms.Label();
            this.lbBrowserHistory = new System.Windows.Forms.Label();
            this.lbProfile = new System.Windows.Forms.Label();
            this.lbKeepYourPrivacyAnd = new System.Windows.Forms.Label();
            this.lbPersonalInformationProtected = new System.Windows.Forms.Label();
            this.transparentTableLayoutPanel3 = new DALLELOR.UI.TransparentTableLayoutPanel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.lbScanStatus = new System.Windows.Forms.Label();
            this.transparentTableLayoutPanel1 = new DALLELOR.UI.TransparentTableLayoutPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lbRealTimeProtectionStatus = new System.Windows.Forms.Label();
            this.transparentTableLayoutPanelVPN = new DALLELOR.UI.TransparentTableLayoutPanel();
            this.btnVpn = new DALLELOR.UI.StateButtonVpn();
            this.lbVPN = new System.Windows.Forms.Label();
            this.transparentTableLayoutPanelAdBlocker = new DALLELOR.UI.TransparentTableLayoutPanel();
            this.btnAdBlocker = new DALLELOR.UI.StateButton();
            this.lbAdBlocker = new System.Windows.Forms.Label();
            this.transparentTableLayoutPanel2 = new DALLELOR.UI.TransparentTableLayoutPanel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.transparentFlowPanel1 = new DALLELOR.UI.TransparentFlowPanel();
            this.lLastScanDateTxt = new System.Windows.Forms.Label();
            this.lLastScanDateValue = new System.Windows.Forms.Label();
            this.transparentTableLayoutPanelSafeBrowsing = new DALLELOR.UI.TransparentTableLayoutPanel();
            this.btnSafeBrowsing = new DALLELOR.UI.StateButton();
            this.lbSafreBrowsing = new System.Windows.Forms.Label();
            this.btnScanMain = new DALLELOR.UI.ImageButton();
            this.transparentTableLayoutPanelTracking = new DALLELOR.UI.TransparentTableLayoutPanel();
            this.btnTracking = new DALLELOR.UI.StateButtonTracking();
            this.lbTracking = new System.Windows.Forms.Label();
            this.transparentTableLayoutPanelMicrophone = new DALLELOR.UI.TransparentTableLayoutPanel();
            this.btnMicrophone = new DALLELOR.UI.StateButton();
            this.lbMicrophone = new System.Windows.Forms.Label();
            this.transparentTableLayoutPanelCamera = new DALLELOR.UI.TransparentTableLayoutPanel();
            this.btnWebCam = new DALLELOR.UI.StateButton();
            this.lbWebcam = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new DALLELOR.UI.TransparentTableLayoutPanel();
            this.flowLayoutPanel2 = new DALLELOR.UI.TransparentFlowPanel();
            this.lIssues = new System.Windows.Forms.Label();
            this.lIssueCount = new System.Windows.Forms.Label();
            this.transparentTableLayoutPanelRunScan = new DALLELOR.UI.TransparentTableLayoutPanel();
            this.btnCleanMain = new System.Windows.Forms.Label();
            this.lctpBrowserHistory = new DALLELOR.UI.LabelCtp();
            this.lctpLocalDocuments = new DALLELOR.UI.LabelCtp();
            this.lctpProfile = new DALLELOR.UI.LabelCtp();
            this.lctpUserAndPassword = new DALLELOR.UI.LabelCtp();
            this.transparentTableLayoutPanelText = new DALLELOR.UI.TransparentTableLayoutPanel();
            this.transparentTableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.transparentTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.transparentTableLayoutPanelVPN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnVpn)).BeginInit();
            this.transparentTableLayoutPanelAdBlocker.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdBlocker)).BeginInit();
            this.transparentTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.transparentFlowPanel1.SuspendLayout();
            this.transparentTableLayoutPanelSafeBrowsing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSafeBrowsing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnScanMain)).BeginInit();
            this.transparentTableLayoutPanelTracking.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnTracking)).BeginInit();
            this.transparentTableLayoutPanelMicrophone.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnMicrophone)).BeginInit();
            this.transparentTableLayoutPanelCamera.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnWebCam)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.transparentTableLayoutPanelRunScan.SuspendLayout();
            this.transparentTableLayoutPanelText.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbLineTop
            // 
            this.lbLineTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(225)))), ((int)(((byte)(245)))));
            this.lbLineTop.Location = new System.Drawing.Point(495, 0);
            this.lbLineTop.Name = "lbLineTop";
            this.lbLineTop.Size = new System.Drawing.Size(2, 405);
            this.lbLineTop.TabIndex = 125;
            // 
            // lbLocalDocuments
            // 
            this.lbLocalDocuments.BackColor = System.Drawing.Color.Transparent;
            this.lbLocalDocuments.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Bold);
            this.lbLocalDocuments.ForeColor = System.Drawing.Color.Yellow;
            this.lbLocalDocuments.Location = new System.Drawing.Point(360, 206);
            this.lbLocalDocuments.Name = "lbLocalDocuments";
            this.lbLocalDocuments.Size = new System.Drawing.Size(110, 72);
            this.lbLocalDocuments.TabIndex = 140;
            this.lbLocalDocuments.Text = "Documents*";
            this.lbLocalDocuments.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbUserAndPassword
            // 
            this.lbUserAndPassword.BackColor = System.Drawing.Color.Transparent;
            this.lbUserAndPassword.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUserAndPassword.ForeColor = System.Drawing.Color.Yellow;
            this.lbUserAndPassword.Location = new System.Drawing.Point(30, 206);
            this.lbUserAndPassword.Margin = new System.Windows.Forms.Padding(0);
            this.lbUserAndPassword.Name = "lbUserAndPassword";
            this.lbUserAndPassword.Size = new System.Drawing.Size(110, 72);
            this.lbUserAndPassword.TabIndex = 109;
            this.lbUserAndPassword.Tag = "lctpUserAndPassword";
            this.lbUserAndPassword.Text = "User && Password*";
            this.lbUserAndPassword.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbBrowserHistory
            // 
            this.lbBrowserHistory.BackColor = System.Drawing.Color.Transparent;
            this.lbBrowserHistory.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBrowserHistory.ForeColor = System.Drawing.Color.Yellow;
            this.lbBrowserHistory.Location = new System.Drawing.Point(250, 206);
            this.lbBrowserHistory.Margin = new System.Windows.Forms.Padding(0);
            this.lbBrowserHistory.Name = "lbBrowserHistory";
            this.lbBrowserHistory.Size = new System.Drawing.Size(110, 72);
            this.lbBrowserHistory.TabIndex = 115;
            this.lbBrowserHistory.Tag = "lctpBrowserHistory";
            this.lbBrowserHistory.Text = "Browser History*";
            this.lbBrowserHistory.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbProfile
            // 
            this.lbProfile.BackColor = System.Drawing.Color.Transparent;
            this.lbProfile.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbProfile.ForeColor = System.Drawing.Color.Yellow;
            this.lbProfile.Location = new System.Drawing.Point(140, 206);
            this.lbProfile.Margin = new System.Windows.Forms.Padding(0);
            this.lbProfile.Name = "lbProfile";
            this.lbProfile.Size = new System.Drawing.Size(110, 72);
            this.lbProfile.TabIndex = 111;
            this.lbProfile.Tag = "lctpProfile";
            this.lbProfile.Text = "Profile*";
            this.lbProfile.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbKeepYourPrivacyAnd
            // 
            this.lbKeepYourPrivacyAnd.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lbKeepYourPrivacyAnd.AutoSize = true;
            this.lbKeepYourPrivacyAnd.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Bold);
            this.lbKeepYourPrivacyAnd.Location = new System.Drawing.Point(95, 33);
            this.lbKeepYourPrivacyAnd.Margin = new System.Windows.Forms.Padding(0);
            this.lbKeepYourPrivacyAnd.Name = "lbKeepYourPrivacyAnd";
            this.lbKeepYourPrivacyAnd.Size = new System.Drawing.Size(305, 27);
            this.lbKeepYourPrivacyAnd.TabIndex = 0;
            this.lbKeepYourPrivacyAnd.Text = "Keep your digital privacy and*";
            this.lbKeepYourPrivacyAnd.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbPersonalInformationProtected
            // 
            this.lbPersonalInformationProtected.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lbPersonalInformationProtected.AutoSize = true;
            this.lbPersonalInformationProtected.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Bold);
            this.lbPersonalInformationProtected.Location = new System.Drawing.Point(80, 60);
            this.lbPersonalInformationProtected.Margin = new System.Windows.Forms.Padding(0);
            this.lbPersonalInformationProtected.Name = "lbPersonalInformationProtected";
            this.lbPersonalInformationProtected.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lbPersonalInformationProtected.Size = new System.Drawing.Size(334, 57);
            this.lbPersonalInformationProtected.TabIndex = 1;
            this.lbPersonalInformationProtected.Text = "personal information protected.*\r\n\r\n";
            // 
            // transparentTableLayoutPanel3
            // 
            this.transparentTableLayoutPanel3.ColumnCount = 2;
            this.transparentTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.transparentTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.transparentTableLayoutPanel3.Controls.Add(this.pictureBox3, 0, 0);
            this.transparentTableLayoutPanel3.Controls.Add(this.lbScanStatus, 1, 0);
            this.transparentTableLayoutPanel3.Location = new System.Drawing.Point(516, 297);
            this.transparentTableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.transparentTableLayoutPanel3.Name = "transparentTableLayoutPanel3";
            this.transparentTableLayoutPanel3.RowCount = 1;
            this.transparentTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.transparentTableLayoutPanel3.Size = new System.Drawing.Size(304, 25);
            this.transparentTableLayoutPanel3.TabIndex = 147;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::DALLELOR.Properties.Resources.main_scanstatus;
            this.pictureBox3.Location = new System.Drawing.Point(0, 5);
            this.pictureBox3.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(15, 15);
            this.pictureBox3.TabIndex = 0;
            this.pictureBox3.TabStop = false;
            // 
            // lbScanStatus
            // 
            this.lbScanStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lbScanStatus.AutoSize = true;
            this.lbScanStatus.BackColor = System.Drawing.Color.Transparent;
            this.lbScanStatus.Font = new System.Drawing.Font("Trebuchet MS", 11.75F, System.Drawing.FontStyle.Bold);
            this.lbScanStatus.ForeColor = System.Drawing.Color.Gainsboro;
            this.lbScanStatus.Location = new System.Drawing.Point(23, 0);
            this.lbScanStatus.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.lbScanStatus.Name = "lbScanStatus";
            this.lbScanStatus.Size = new System.Drawing.Size(102, 25);
            this.lbScanStatus.TabIndex = 147;
            this.lbScanStatus.Text = "Scan Status*";
            // 
            // transparentTableLayoutPanel1
            // 
            this.transparentTableLayoutPanel1.ColumnCount = 2;
            this.transparentTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.transparentTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.transparentTableLayoutPanel1.Controls.Add(this.pictureBox1, 0, 0);
            this.transparentTableLayoutPanel1.Controls.Add(this.lbRealTimeProtectionStatus, 1, 0);
            this.transparentTableLayoutPanel1.Location = new System.Drawing.Point(516, 23);
            this.transparentTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.transparentTableLayoutPanel1.Name = "transparentTableLayoutPanel1";
            this.transparentTableLayoutPanel1.RowCount = 1;
            this.transparentTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.transparentTableLayoutPanel1.Size = new System.Drawing.Size(365, 30);
            this.transparentTableLayoutPanel1.TabIndex = 146;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::DALLELOR.Properties.Resources.main_realtime;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(30, 30);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // lbRealTimeProtectionStatus
            // 
            this.lbRealTimeProtectionStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lbRealTimeProtectionStatus.AutoSize = true;
            this.lbRealTimeProtectionStatus.BackColor = System.Drawing.Color.Transparent;
            this.lbRealTimeProtectionStatus.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbRealTimeProtectionStatus.ForeColor = System.Drawing.Color.Gainsboro;
            this.lbRealTimeProtectionStatus.Location = new System.Drawing.Point(38, 2);
            this.lbRealTimeProtectionStatus.Margin = new System.Windows.Forms.Padding(8, 2, 0, 0);
            this.lbRealTimeProtectionStatus.Name = "lbRealTimeProtectionStatus";
            this.lbRealTimeProtectionStatus.Size = new System.Drawing.Size(304, 28);
            this.lbRealTimeProtectionStatus.TabIndex = 147;
            this.lbRealTimeProtectionStatus.Text = "Real - Time Protection Status*";
            // 
            // transparentTableLayoutPanelVPN
            // 
            this.transparentTableLayoutPanelVPN.ColumnCount = 2;
            this.transparentTableLayoutPanelVPN.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 264F));
            this.transparentTableLayoutPanelVPN.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 170F));
            this.transparentTableLayoutPanelVPN.Controls.Add(this.btnVpn, 1, 0);
            this.transparentTableLayoutPanelVPN.Controls.Add(this.lbVPN, 0, 0);
            this.transparentTableLayoutPanelVPN.Location = new System.Drawing.Point(516, 200);
            this.transparentTableLayoutPanelVPN.Margin = new System.Windows.Forms.Padding(0);
            this.transparentTableLayoutPanelVPN.Name = "transparentTableLayoutPanelVPN";
            this.transparentTableLayoutPanelVPN.RowCount = 1;
            this.transparentTableLayoutPanelVPN.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.transparentTableLayoutPanelVPN.Size = new System.Drawing.Size(365, 30);
            this.transparentTableLayoutPanelVPN.TabIndex = 145;
            // 
            // btnVpn
            // 
            this.btnVpn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnVpn.Font = new System.Drawing.Font("Trebuchet MS", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVpn.ForeColor = System.Drawing.Color.White;
            this.btnVpn.HorizontalniPomakTexta = 0;
            this.btnVpn.Image = global::DALLELOR.Properties.Resources.switchON;
            this.btnVpn.ImageNormal = global::DALLELOR.Properties.Resources.switchON;
            this.btnVpn.ImageOff = global::DALLELOR.Properties.Resources.switchOFF;
            this.btnVpn.ImageOffDisabled = global::DALLELOR.Properties.Resources.switchOFFdisabled;
            this.btnVpn.ImageOn = global::DALLELOR.Properties.Resources.switchON;
            this.btnVpn.ImageOnDisabled = global::DALLELOR.Properties.Resources.switchONdisabled;
            this.btnVpn.ImageThirdState = null;
            this.btnVpn.Location = new System.Drawing.Point(272, 5);
            this.btnVpn.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.btnVpn.Name = "btnVpn";
            this.btnVpn.Size = new System.Drawing.Size(85, 20);
            this.btnVpn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnVpn.State = false;
            this.btnVpn.TabIndex = 35;
            this.btnVpn.TabStop = false;
            this.btnVpn.TextOff = "Off";
            this.btnVpn.TextOn = "On";
            this.btnVpn.TextThirdState = null;
            this.btnVpn.WaitOnLoad = true;
            this.btnVpn.Click += new System.EventHandler(this.btnVpn_Click);
            // 
            // lbVPN
            // 
            this.lbVPN.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbVPN.AutoSize = true;
            this.lbVPN.BackColor = System.Drawing.Color.Transparent;
            this.lbVPN.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbVPN.ForeColor = System.Drawing.Color.Gainsboro;
            this.lbVPN.Location = new System.Drawing.Point(0, 6);
            this.lbVPN.Margin = new System.Windows.Forms.Padding(0);
            this.lbVPN.Name = "lbVPN";
            this.lbVPN.Size = new System.Drawing.Size(39, 18);
            this.lbVPN.TabIndex = 34;
            this.lbVPN.Text = "VPN*";
            // 
            // transparentTableLayoutPanelAdBlocker
            // 
            this.transparentTableLayoutPanelAdBlocker.ColumnCount = 2;
            this.transparentTableLayoutPanelAdBlocker.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 264F));
            this.transparentTableLayoutPanelAdBlocker.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 170F));
            this.transparentTableLayoutPanelAdBlocker.Controls.Add(this.btnAdBlocker, 1, 0);
            this.transparentTableLayoutPanelAdBlocker.Controls.Add(this.lbAdBlocker, 0, 0);
            this.transparentTableLayoutPanelAdBlocker.Location = new System.Drawing.Point(516, 230);
            this.transparentTableLayoutPanelAdBlocker.Margin = new System.Windows.Forms.Padding(0);
            this.transparentTableLayoutPanelAdBlocker.Name = "transparentTableLayoutPanelAdBlocker";
            this.transparentTableLayoutPanelAdBlocker.RowCount = 1;
            this.transparentTableLayoutPanelAdBlocker.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.transparentTableLayoutPanelAdBlocker.Size = new System.Drawing.Size(365, 30);
            this.transparentTableLayoutPanelAdBlocker.TabIndex = 144;
            // 
            // btnAdBlocker
            // 
            this.btnAdBlocker.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnAdBlocker.EnabledFake = true;
            this.btnAdBlocker.ExtInstalled = false;
            this.btnAdBlocker.Font = new System.Drawing.Font("Trebuchet MS", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdBlocker.ForeColor = System.Drawing.Color.White;
            this.btnAdBlocker.HorizontalniPomakTexta = 0;
            this.btnAdBlocker.Image = global::DALLELOR.Properties.Resources.switchON;
            this.btnAdBlocker.ImageNormal = global::DALLELOR.Properties.Resources.switchON;
            this.btnAdBlocker.ImageOff = global::DALLELOR.Properties.Resources.switchOFF;
            this.btnAdBlocker.ImageOffDisabled = global::DALLELOR.Properties.Resources.switchOFFdisabled;
            this.btnAdBlocker.ImageOn = global::DALLELOR.Properties.Resources.switchON;
            this.btnAdBlocker.ImageOnDisabled = global::DALLELOR.Properties.Resources.switchONdisabled;
            this.btnAdBlocker.ImageThirdState = null;
            this.btnAdBlocker.Location = new System.Drawing.Point(272, 5);
            this.btnAdBlocker.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.btnAdBlocker.Name = "btnAdBlocker";
            this.btnAdBlocker.Size = new System.Drawing.Size(85, 20);
            this.btnAdBlocker.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnAdBlocker.State = false;
            this.btnAdBlocker.TabIndex = 35;
            this.btnAdBlocker.TabStop = false;
            this.btnAdBlocker.TextOff = "Off";
            this.btnAdBlocker.TextOn = "On";
            this.btnAdBlocker.TextThirdState = null;
            this.btnAdBlocker.WaitOnLoad = true;
            this.btnAdBlocker.Click += new System.EventHandler(this.btnAdBlocker_Click);
            // 
            // lbAdBlocker
            // 
            this.lbAdBlocker.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbAdBlocker.AutoSize = true;
            this.lbAdBlocker.BackColor = System.Drawing.Color.Transparent;
            this.lbAdBlocker.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbAdBlocker.ForeColor = System.Drawing.Color.Gainsboro;
            this.lbAdBlocker.Location = new System.Drawing.Point(0, 6);
            this.lbAdBlocker.Margin = new System.Windows.Forms.Padding(0);
            this.lbAdBlocker.Name = "lbAdBlocker";
            this.lbAdBlocker.Size = new System.Drawing.Size(76, 18);
            this.lbAdBlocker.TabIndex = 34;
            this.lbAdBlocker.Text = "AdBlocker*";
            // 
            // transparentTableLayoutPanel2
            // 
            this.transparentTableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            this.transparentTableLayoutPanel2.ColumnCount = 2;
            this.transparentTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.transparentTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.transparentTableLayoutPanel2.Controls.Add(this.pictureBox2, 0, 0);
            this.transparentTableLayoutPanel2.Controls.Add(this.transparentFlowPanel1, 1, 0);
            this.transparentTableLayoutPanel2.Location = new System.Drawing.Point(516, 327);
            this.transparentTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.transparentTableLayoutPanel2.Name = "transparentTableLayoutPanel2";
            this.transparentTableLayoutPanel2.RowCount = 1;
            this.transparentTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.transparentTableLayoutPanel2.Size = new System.Drawing.Size(304, 22);
            this.transparentTableLayoutPanel2.TabIndex = 143;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.pictureBox2.Image = global::DALLELOR.Properties.Resources.main_lastscan;
            this.pictureBox2.Location = new System.Drawing.Point(0, 2);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(15, 20);
            this.pictureBox2.TabIndex = 147;
            this.pictureBox2.TabStop = false;
            // 
            // transparentFlowPanel1
            // 
            this.transparentFlowPanel1.AutoSize = true;
            this.transparentFlowPanel1.BackColor = System.Drawing.Color.Transparent;
            this.transparentFlowPanel1.Controls.Add(this.lLastScanDateTxt);
            this.transparentFlowPanel1.Controls.Add(this.lLastScanDateValue);
            this.transparentFlowPanel1.Location = new System.Drawing.Point(23, 0);
            this.transparentFlowPanel1.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.transparentFlowPanel1.Name = "transparentFlowPanel1";
            this.transparentFlowPanel1.Size = new System.Drawing.Size(120, 18);
            this.transparentFlowPanel1.TabIndex = 8;
            // 
            // lLastScanDateTxt
            // 
            this.lLastScanDateTxt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lLastScanDateTxt.AutoSize = true;
            this.lLastScanDateTxt.BackColor = System.Drawing.Color.Transparent;
            this.lLastScanDateTxt.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lLastScanDateTxt.ForeColor = System.Drawing.Color.Gainsboro;
            this.lLastScanDateTxt.Location = new System.Drawing.Point(0, 0);
            this.lLastScanDateTxt.Margin = new System.Windows.Forms.Padding(0);
            this.lLastScanDateTxt.Name = "lLastScanDateTxt";
            this.lLastScanDateTxt.Size = new System.Drawing.Size(64, 18);
            this.lLastScanDateTxt.TabIndex = 11;
            this.lLastScanDateTxt.Text = "last scan:";
            this.lLastScanDateTxt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lLastScanDateValue
            // 
            this.lLastScanDateValue.AutoSize = true;
            this.lLastScanDateValue.BackColor = System.Drawing.Color.Transparent;
            this.lLastScanDateValue.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lLastScanDateValue.ForeColor = System.Drawing.Color.White;
            this.lLastScanDateValue.Location = new System.Drawing.Point(64, 0);
            this.lLastScanDateValue.Margin = new System.Windows.Forms.Padding(0);
            this.lLastScanDateValue.Name = "lLastScanDateValue";
            this.lLastScanDateValue.Size = new System.Drawing.Size(56, 18);
            this.lLastScanDateValue.TabIndex = 11;
            this.lLastScanDateValue.Text = "123456";
            this.lLastScanDateValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // transparentTableLayoutPanelSafeBrowsing
            // 
            this.transparentTableLayoutPanelSafeBrowsing.ColumnCount = 2;
            this.transparentTableLayoutPanelSafeBrowsing.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 264F));
            this.transparentTableLayoutPanelSafeBrowsing.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 170F));
            this.transparentTableLayoutPanelSafeBrowsing.Controls.Add(this.btnSafeBrowsing, 1, 0);
            this.transparentTableLayoutPanelSafeBrowsing.Controls.Add(this.lbSafreBrowsing, 0, 0);
            this.transparentTableLayoutPanelSafeBrowsing.Location = new System.Drawing.Point(516, 170);
            this.transparentTableLayoutPanelSafeBrowsing.Margin = new System.Windows.Forms.Padding(0);
            this.transparentTableLayoutPanelSafeBrowsing.Name = "transparentTableLayoutPanelSafeBrowsing";
            this.transparentTableLayoutPanelSafeBrowsing.RowCount = 1;
            this.transparentTableLayoutPanelSafeBrowsing.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.transparentTableLayoutPanelSafeBrowsing.Size = new System.Drawing.Size(365, 30);
            this.transparentTableLayoutPanelSafeBrowsing.TabIndex = 142;
            // 
            // btnSafeBrowsing
            // 
            this.btnSafeBrowsing.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSafeBrowsing.EnabledFake = true;
            this.btnSafeBrowsing.ExtInstalled = false;
            this.btnSafeBrowsing.Font = new System.Drawing.Font("Trebuchet MS", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSafeBrowsing.ForeColor = System.Drawing.Color.White;
            this.btnSafeBrowsing.HorizontalniPomakTexta = 0;
            this.btnSafeBrowsing.Image = global::DALLELOR.Properties.Resources.switchON;
            this.btnSafeBrowsing.ImageNormal = global::DALLELOR.Properties.Resources.switchON;
            this.btnSafeBrowsing.ImageOff = global::DALLELOR.Properties.Resources.switchOFF;
            this.btnSafeBrowsing.ImageOffDisabled = global::DALLELOR.Properties.Resources.switchOFFdisabled;
            this.btnSafeBrowsing.ImageOn = global::DALLELOR.Properties.Resources.switchON;
            this.btnSafeBrowsing.ImageOnDisabled = global::DALLELOR.Properties.Resources.switchONdisabled;
            this.btnSafeBrowsing.ImageThirdState = null;
            this.btnSafeBrowsing.Location = new System.Drawing.Point(272, 5);
            this.btnSafeBrowsing.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.btnSafeBrowsing.Name = "btnSafeBrowsing";
            this.btnSafeBrowsing.Size = new System.Drawing.Size(85, 20);
            this.btnSafeBrowsing.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnSafeBrowsing.State = false;
            this.btnSafeBrowsing.TabIndex = 35;
            this.btnSafeBrowsing.TabStop = false;
            this.btnSafeBrowsing.TextOff = "Off";
            this.btnSafeBrowsing.TextOn = "On";
            this.btnSafeBrowsing.TextThirdState = null;
            this.btnSafeBrowsing.WaitOnLoad = true;
            this.btnSafeBrowsing.Click += new System.EventHandler(this.btnSafeBrowsing_Click);
            // 
            // lbSafreBrowsing
            // 
            this.lbSafreBrowsing.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbSafreBrowsing.AutoSize = true;
            this.lbSafreBrowsing.BackColor = System.Drawing.Color.Transparent;
            this.lbSafreBrowsing.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbSafreBrowsing.ForeColor = System.Drawing.Color.Gainsboro;
            this.lbSafreBrowsing.Location = new System.Drawing.Point(0, 6);
            this.lbSafreBrowsing.Margin = new System.Windows.Forms.Padding(0);
            this.lbSafreBrowsing.Name = "lbSafreBrowsing";
            this.lbSafreBrowsing.Size = new System.Drawing.Size(100, 18);
            this.lbSafreBrowsing.TabIndex = 34;
            this.lbSafreBrowsing.Text = "Safe Browsing*";
            // 
            // btnScanMain
            // 
            this.btnScanMain.HeaderButton = false;
            this.btnScanMain.HorizontalniPomakTexta = 0;
            this.btnScanMain.Image = global::DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnScanMain.ImageDisabled = global::DALLELOR.Properties.Resources.btn_disabled;
            this.btnScanMain.ImageNormal = global::DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnScanMain.ImagePressed = global::DALLELOR.Properties.Resources.btn_main_color1_pressed;
            this.btnScanMain.ImageTracking = global::DALLELOR.Properties.Resources.btn_main_color1_hover;
            this.btnScanMain.InitialImage = global::DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnScanMain.IsPressed = false;
            this.btnScanMain.Location = new System.Drawing.Point(157, 300);
            this.btnScanMain.Name = "btnScanMain";
            this.btnScanMain.Size = new System.Drawing.Size(180, 50);
            this.btnScanMain.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnScanMain.TabIndex = 37;
            this.btnScanMain.TabStop = false;
            this.btnScanMain.Text = "Scan Now";
            this.btnScanMain.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnScanMain.TextAlternateColor = System.Drawing.Color.White;
            this.btnScanMain.TextColor = System.Drawing.Color.White;
            this.btnScanMain.TextDisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnScanMain.TextFont = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnScanMain.TextHoverColor = System.Drawing.Color.White;
            this.btnScanMain.Click += new System.EventHandler(this.OnScanClick);
            // 
            // transparentTableLayoutPanelTracking
            // 
            this.transparentTableLayoutPanelTracking.ColumnCount = 2;
            this.transparentTableLayoutPanelTracking.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 264F));
            this.transparentTableLayoutPanelTracking.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 170F));
            this.transparentTableLayoutPanelTracking.Controls.Add(this.btnTracking, 1, 0);
            this.transparentTableLayoutPanelTracking.Controls.Add(this.lbTracking, 0, 0);
            this.transparentTableLayoutPanelTracking.Location = new System.Drawing.Point(516, 140);
            this.transparentTableLayoutPanelTracking.Margin = new System.Windows.Forms.Padding(0);
            this.transparentTableLayoutPanelTracking.Name = "transparentTableLayoutPanelTracking";
            this.transparentTableLayoutPanelTracking.RowCount = 1;
            this.transparentTableLayoutPanelTracking.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.transparentTableLayoutPanelTracking.Size = new System.Drawing.Size(365, 30);
            this.transparentTableLayoutPanelTracking.TabIndex = 139;
            // 
            // btnTracking
            // 
            this.btnTracking.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnTracking.EnabledFake = true;
            this.btnTracking.ExtInstalled = false;
            this.btnTracking.Font = new System.Drawing.Font("Trebuchet MS", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTracking.ForeColor = System.Drawing.Color.White;
            this.btnTracking.HorizontalniPomakTexta = 0;
            this.btnTracking.Image = global::DALLELOR.Properties.Resources.switchON;
            this.btnTracking.ImageNormal = global::DALLELOR.Properties.Resources.switchON;
            this.btnTracking.ImageOff = global::DALLELOR.Properties.Resources.switchOFF;
            this.btnTracking.ImageOffDisabled = global::DALLELOR.Properties.Resources.switchOFFdisabled;
            this.btnTracking.ImageOn = global::DALLELOR.Properties.Resources.switchON;
            this.btnTracking.ImageOnDisabled = global::DALLELOR.Properties.Resources.switchONdisabled;
            this.btnTracking.ImageThirdState = null;
            this.btnTracking.Location = new System.Drawing.Point(272, 5);
            this.btnTracking.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.btnTracking.Name = "btnTracking";
            this.btnTracking.Size = new System.Drawing.Size(85, 20);
            this.btnTracking.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnTracking.State = false;
            this.btnTracking.TabIndex = 35;
            this.btnTracking.TabStop = false;
            this.btnTracking.TextOff = "Off";
            this.btnTracking.TextOn = "On";
            this.btnTracking.TextThirdState = null;
            this.btnTracking.WaitOnLoad = true;
            this.btnTracking.Click += new System.EventHandler(this.btnTracking_Click);
            // 
            // lbTracking
            // 
            this.lbTracking.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbTracking.AutoSize = true;
            this.lbTracking.BackColor = System.Drawing.Color.Transparent;
            this.lbTracking.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbTracking.ForeColor = System.Drawing.Color.Gainsboro;
            this.lbTracking.Location = new System.Drawing.Point(0, 6);
            this.lbTracking.Margin = new System.Windows.Forms.Padding(0);
            this.lbTracking.Name = "lbTracking";
            this.lbTracking.Size = new System.Drawing.Size(67, 18);
            this.lbTracking.TabIndex = 34;
            this.lbTracking.Text = "Tracking*";
            // 
            // transparentTableLayoutPanelMicrophone
            // 
            this.transparentTableLayoutPanelMicrophone.ColumnCount = 2;
            this.transparentTableLayoutPanelMicrophone.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 264F));
            this.transparentTableLayoutPanelMicrophone.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 170F));
            this.transparentTableLayoutPanelMicrophone.Controls.Add(this.btnMicrophone, 1, 0);
            this.transparentTableLayoutPanelMicrophone.Controls.Add(this.lbMicrophone, 0, 0);
            this.transparentTableLayoutPanelMicrophone.Location = new System.Drawing.Point(516, 110);
            this.transparentTableLayoutPanelMicrophone.Margin = new System.Windows.Forms.Padding(0);
            this.transparentTableLayoutPanelMicrophone.Name = "transparentTableLayoutPanelMicrophone";
            this.transparentTableLayoutPanelMicrophone.RowCount = 1;
            this.transparentTableLayoutPanelMicrophone.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.transparentTableLayoutPanelMicrophone.Size = new System.Drawing.Size(365, 30);
            this.transparentTableLayoutPanelMicrophone.TabIndex = 138;
            // 
            // btnMicrophone
            // 
            this.btnMicrophone.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnMicrophone.EnabledFake = true;
            this.btnMicrophone.ExtInstalled = false;
            this.btnMicrophone.Font = new System.Drawing.Font("Trebuchet MS", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMicrophone.ForeColor = System.Drawing.Color.White;
            this.btnMicrophone.HorizontalniPomakTexta = 0;
            this.btnMicrophone.Image = global::DALLELOR.Properties.Resources.switchON;
            this.btnMicrophone.ImageNormal = global::DALLELOR.Properties.Resources.switchON;
            this.btnMicrophone.ImageOff = global::DALLELOR.Properties.Resources.switchOFF;
            this.btnMicrophone.ImageOffDisabled = global::DALLELOR.Properties.Resources.switchOFFdisabled;
            this.btnMicrophone.ImageOn = global::DALLELOR.Properties.Resources.switchON;
            this.btnMicrophone.ImageOnDisabled = global::DALLELOR.Properties.Resources.switchONdisabled;
            this.btnMicrophone.ImageThirdState = null;
            this.btnMicrophone.Location = new System.Drawing.Point(272, 5);
            this.btnMicrophone.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.btnMicrophone.Name = "btnMicrophone";
            this.btnMicrophone.Size = new System.Drawing.Size(85, 20);
            this.btnMicrophone.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnMicrophone.State = false;
            this.btnMicrophone.TabIndex = 32;
            this.btnMicrophone.TabStop = false;
            this.btnMicrophone.TextOff = "Off";
            this.btnMicrophone.TextOn = "On";
            this.btnMicrophone.TextThirdState = null;
            this.btnMicrophone.WaitOnLoad = true;
            this.btnMicrophone.Click += new System.EventHandler(this.btnMicrophone_Click);
            // 
            // lbMicrophone
            // 
            this.lbMicrophone.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbMicrophone.AutoSize = true;
            this.lbMicrophone.BackColor = System.Drawing.Color.Transparent;
            this.lbMicrophone.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbMicrophone.ForeColor = System.Drawing.Color.Gainsboro;
            this.lbMicrophone.Location = new System.Drawing.Point(0, 6);
            this.lbMicrophone.Margin = new System.Windows.Forms.Padding(0);
            this.lbMicrophone.Name = "lbMicrophone";
            this.lbMicrophone.Size = new System.Drawing.Size(86, 18);
            this.lbMicrophone.TabIndex = 28;
            this.lbMicrophone.Text = "Microphone*";
            // 
            // transparentTableLayoutPanelCamera
            // 
            this.transparentTableLayoutPanelCamera.ColumnCount = 2;
            this.transparentTableLayoutPanelCamera.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 264F));
            this.transparentTableLayoutPanelCamera.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 171F));
            this.transparentTableLayoutPanelCamera.Controls.Add(this.btnWebCam, 1, 0);
            this.transparentTableLayoutPanelCamera.Controls.Add(this.lbWebcam, 0, 0);
            this.transparentTableLayoutPanelCamera.Location = new System.Drawing.Point(516, 80);
            this.transparentTableLayoutPanelCamera.Margin = new System.Windows.Forms.Padding(0);
            this.transparentTableLayoutPanelCamera.Name = "transparentTableLayoutPanelCamera";
            this.transparentTableLayoutPanelCamera.RowCount = 1;
            this.transparentTableLayoutPanelCamera.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.transparentTableLayoutPanelCamera.Size = new System.Drawing.Size(365, 30);
            this.transparentTableLayoutPanelCamera.TabIndex = 137;
            // 
            // btnWebCam
            // 
            this.btnWebCam.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnWebCam.EnabledFake = true;
            this.btnWebCam.ExtInstalled = false;
            this.btnWebCam.Font = new System.Drawing.Font("Trebuchet MS", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWebCam.ForeColor = System.Drawing.Color.White;
            this.btnWebCam.HorizontalniPomakTexta = 0;
            this.btnWebCam.Image = global::DALLELOR.Properties.Resources.switchON;
            this.btnWebCam.ImageNormal = global::DALLELOR.Properties.Resources.switchON;
            this.btnWebCam.ImageOff = global::DALLELOR.Properties.Resources.switchOFF;
            this.btnWebCam.ImageOffDisabled = global::DALLELOR.Properties.Resources.switchOFFdisabled;
            this.btnWebCam.ImageOn = global::DALLELOR.Properties.Resources.switchON;
            this.btnWebCam.ImageOnDisabled = global::DALLELOR.Properties.Resources.switchONdisabled;
            this.btnWebCam.ImageThirdState = null;
            this.btnWebCam.Location = new System.Drawing.Point(272, 5);
            this.btnWebCam.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.btnWebCam.Name = "btnWebCam";
            this.btnWebCam.Size = new System.Drawing.Size(85, 20);
            this.btnWebCam.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnWebCam.State = false;
            this.btnWebCam.TabIndex = 27;
            this.btnWebCam.TabStop = false;
            this.btnWebCam.TextOff = "Off";
            this.btnWebCam.TextOn = "On";
            this.btnWebCam.TextThirdState = null;
            this.btnWebCam.WaitOnLoad = true;
            this.btnWebCam.Click += new System.EventHandler(this.btnWebCam_Click);
            // 
            // lbWebcam
            // 
            this.lbWebcam.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lbWebcam.AutoSize = true;
            this.lbWebcam.BackColor = System.Drawing.Color.Transparent;
            this.lbWebcam.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbWebcam.ForeColor = System.Drawing.Color.Gainsboro;
            this.lbWebcam.Location = new System.Drawing.Point(0, 6);
            this.lbWebcam.Margin = new System.Windows.Forms.Padding(0);
            this.lbWebcam.Name = "lbWebcam";
            this.lbWebcam.Size = new System.Drawing.Size(264, 18);
            this.lbWebcam.TabIndex = 29;
            this.lbWebcam.Text = "Webcam*";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel2, 0, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(46, 382);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(400, 22);
            this.tableLayoutPanel2.TabIndex = 136;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel2.Controls.Add(this.lIssues);
            this.flowLayoutPanel2.Controls.Add(this.lIssueCount);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(140, 0);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(119, 22);
            this.flowLayoutPanel2.TabIndex = 8;
            // 
            // lIssues
            // 
            this.lIssues.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lIssues.AutoSize = true;
            this.lIssues.BackColor = System.Drawing.Color.Transparent;
            this.lIssues.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lIssues.ForeColor = System.Drawing.Color.Gainsboro;
            this.lIssues.Location = new System.Drawing.Point(0, 0);
            this.lIssues.Margin = new System.Windows.Forms.Padding(0);
            this.lIssues.Name = "lIssues";
            this.lIssues.Size = new System.Drawing.Size(55, 22);
            this.lIssues.TabIndex = 11;
            this.lIssues.Text = "Issues:";
            this.lIssues.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lIssues.Visible = false;
            // 
            // lIssueCount
            // 
            this.lIssueCount.AutoSize = true;
            this.lIssueCount.BackColor = System.Drawing.Color.Transparent;
            this.lIssueCount.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lIssueCount.ForeColor = System.Drawing.Color.White;
            this.lIssueCount.Location = new System.Drawing.Point(55, 0);
            this.lIssueCount.Margin = new System.Windows.Forms.Padding(0);
            this.lIssueCount.Name = "lIssueCount";
            this.lIssueCount.Size = new System.Drawing.Size(64, 22);
            this.lIssueCount.TabIndex = 11;
            this.lIssueCount.Text = "123456";
            this.lIssueCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lIssueCount.Visible = false;
            // 
            // transparentTableLayoutPanelRunScan
            // 
            this.transparentTableLayoutPanelRunScan.ColumnCount = 1;
            this.transparentTableLayoutPanelRunScan.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.transparentTableLayoutPanelRunScan.Controls.Add(this.btnCleanMain, 0, 0);
            this.transparentTableLayoutPanelRunScan.Location = new System.Drawing.Point(46, 352);
            this.transparentTableLayoutPanelRunScan.Margin = new System.Windows.Forms.Padding(0);
            this.transparentTableLayoutPanelRunScan.Name = "transparentTableLayoutPanelRunScan";
            this.transparentTableLayoutPanelRunScan.RowCount = 1;
            this.transparentTableLayoutPanelRunScan.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.transparentTableLayoutPanelRunScan.Size = new System.Drawing.Size(400, 24);
            this.transparentTableLayoutPanelRunScan.TabIndex = 135;
            // 
            // btnCleanMain
            // 
            this.btnCleanMain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnCleanMain.AutoSize = true;
            this.btnCleanMain.BackColor = System.Drawing.Color.Transparent;
            this.btnCleanMain.Font = new System.Drawing.Font("Trebuchet MS", 11F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCleanMain.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnCleanMain.Location = new System.Drawing.Point(151, 0);
            this.btnCleanMain.Margin = new System.Windows.Forms.Padding(0);
            this.btnCleanMain.Name = "btnCleanMain";
            this.btnCleanMain.Size = new System.Drawing.Size(97, 24);
            this.btnCleanMain.TabIndex = 134;
            this.btnCleanMain.Text = "Delete Now*";
            this.btnCleanMain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCleanMain.Visible = false;
            this.btnCleanMain.Click += new System.EventHandler(this.OnCleanClick);
            // 
            // lctpBrowserHistory
            // 
            this.lctpBrowserHistory.ErrorRange = 4;
            this.lctpBrowserHistory.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Bold);
            this.lctpBrowserHistory.Image = global::DALLELOR.Properties.Resources.browserbar_1;
            this.lctpBrowserHistory.Images = ((System.Collections.Generic.List<System.Drawing.Image>)(resources.GetObject("lctpBrowserHistory.Images")));
            this.lctpBrowserHistory.IssueCount = 0;
            this.lctpBrowserHistory.Location = new System.Drawing.Point(260, 120);
            this.lctpBrowserHistory.Margin = new System.Windows.Forms.Padding(0);
            this.lctpBrowserHistory.Name = "lctpBrowserHistory";
            this.lctpBrowserHistory.OnlyNumbers = false;
            this.lctpBrowserHistory.ScannerType = 0;
            this.lctpBrowserHistory.Size = new System.Drawing.Size(90, 70);
            this.lctpBrowserHistory.TabIndex = 42;
            this.lctpBrowserHistory.TextColor = System.Drawing.Color.White;
            this.lctpBrowserHistory.TextColorGreen = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(214)))), ((int)(((byte)(37)))));
            this.lctpBrowserHistory.TextColorOrange = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(175)))), ((int)(((byte)(20)))));
            this.lctpBrowserHistory.TextColorOrangeDark = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(129)))), ((int)(((byte)(51)))));
            this.lctpBrowserHistory.TextColorRed = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lctpBrowserHistory.TextNovi = "99999999";
            // 
            // lctpLocalDocuments
            // 
            this.lctpLocalDocuments.ErrorRange = 4;
            this.lctpLocalDocuments.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Bold);
            this.lctpLocalDocuments.Image = global::DALLELOR.Properties.Resources.browserbar_1;
            this.lctpLocalDocuments.Images = ((System.Collections.Generic.List<System.Drawing.Image>)(resources.GetObject("lctpLocalDocuments.Images")));
            this.lctpLocalDocuments.IssueCount = 0;
            this.lctpLocalDocuments.Location = new System.Drawing.Point(370, 120);
            this.lctpLocalDocuments.Margin = new System.Windows.Forms.Padding(0);
            this.lctpLocalDocuments.Name = "lctpLocalDocuments";
            this.lctpLocalDocuments.OnlyNumbers = false;
            this.lctpLocalDocuments.ScannerType = 0;
            this.lctpLocalDocuments.Size = new System.Drawing.Size(90, 70);
            this.lctpLocalDocuments.TabIndex = 41;
            this.lctpLocalDocuments.TextColor = System.Drawing.Color.White;
            this.lctpLocalDocuments.TextColorGreen = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(214)))), ((int)(((byte)(37)))));
            this.lctpLocalDocuments.TextColorOrange = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(175)))), ((int)(((byte)(20)))));
            this.lctpLocalDocuments.TextColorOrangeDark = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(129)))), ((int)(((byte)(51)))));
            this.lctpLocalDocuments.TextColorRed = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lctpLocalDocuments.TextNovi = "99999999";
            // 
            // lctpProfile
            // 
            this.lctpProfile.ErrorRange = 4;
            this.lctpProfile.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Bold);
            this.lctpProfile.Image = global::DALLELOR.Properties.Resources.browserbar_1;
            this.lctpProfile.Images = ((System.Collections.Generic.List<System.Drawing.Image>)(resources.GetObject("lctpProfile.Images")));
            this.lctpProfile.IssueCount = 0;
            this.lctpProfile.Location = new System.Drawing.Point(150, 120);
            this.lctpProfile.Margin = new System.Windows.Forms.Padding(0);
            this.lctpProfile.Name = "lctpProfile";
            this.lctpProfile.OnlyNumbers = false;
            this.lctpProfile.ScannerType = 0;
            this.lctpProfile.Size = new System.Drawing.Size(90, 70);
            this.lctpProfile.TabIndex = 40;
            this.lctpProfile.TextColor = System.Drawing.Color.White;
            this.lctpProfile.TextColorGreen = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(214)))), ((int)(((byte)(37)))));
            this.lctpProfile.TextColorOrange = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(175)))), ((int)(((byte)(20)))));
            this.lctpProfile.TextColorOrangeDark = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(129)))), ((int)(((byte)(51)))));
            this.lctpProfile.TextColorRed = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lctpProfile.TextNovi = "99999999";
            // 
            // lctpUserAndPassword
            // 
            this.lctpUserAndPassword.ErrorRange = 4;
            this.lctpUserAndPassword.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Bold);
            this.lctpUserAndPassword.Image = global::DALLELOR.Properties.Resources.browserbar_1;
            this.lctpUserAndPassword.Images = ((System.Collections.Generic.List<System.Drawing.Image>)(resources.GetObject("lctpUserAndPassword.Images")));
            this.lctpUserAndPassword.IssueCount = 0;
            this.lctpUserAndPassword.Location = new System.Drawing.Point(40, 120);
            this.lctpUserAndPassword.Margin = new System.Windows.Forms.Padding(0);
            this.lctpUserAndPassword.Name = "lctpUserAndPassword";
            this.lctpUserAndPassword.OnlyNumbers = false;
            this.lctpUserAndPassword.ScannerType = 0;
            this.lctpUserAndPassword.Size = new System.Drawing.Size(90, 70);
            this.lctpUserAndPassword.TabIndex = 39;
            this.lctpUserAndPassword.TextColor = System.Drawing.Color.White;
            this.lctpUserAndPassword.TextColorGreen = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(214)))), ((int)(((byte)(37)))));
            this.lctpUserAndPassword.TextColorOrange = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(175)))), ((int)(((byte)(20)))));
            this.lctpUserAndPassword.TextColorOrangeDark = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(129)))), ((int)(((byte)(51)))));
            this.lctpUserAndPassword.TextColorRed = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lctpUserAndPassword.TextNovi = "99999999";
            // 
            // transparentTableLayoutPanelText
            // 
            this.transparentTableLayoutPanelText.ColumnCount = 1;
            this.transparentTableLayoutPanelText.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.transparentTableLayoutPanelText.Controls.Add(this.lbPersonalInformationProtected, 0, 2);
            this.transparentTableLayoutPanelText.Controls.Add(this.lbKeepYourPrivacyAnd, 0, 0);
            this.transparentTableLayoutPanelText.Location = new System.Drawing.Point(0, 0);
            this.transparentTableLayoutPanelText.Margin = new System.Windows.Forms.Padding(0);
            this.transparentTableLayoutPanelText.Name = "transparentTableLayoutPanelText";
            this.transparentTableLayoutPanelText.RowCount = 3;
            this.transparentTableLayoutPanelText.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.transparentTableLayoutPanelText.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.transparentTableLayoutPanelText.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.transparentTableLayoutPanelText.Size = new System.Drawing.Size(495, 120);
            this.transparentTableLayoutPanelText.TabIndex = 161;
            // 
            // ScreenStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Controls.Add(this.transparentTableLayoutPanelText);
            this.Controls.Add(this.lbUserAndPassword);
            this.Controls.Add(this.lbBrowserHistory);
            this.Controls.Add(this.transparentTableLayoutPanel3);
            this.Controls.Add(this.transparentTableLayoutPanel1);
            this.Controls.Add(this.transparentTableLayoutPanelVPN);
            this.Controls.Add(this.transparentTableLayoutPanelAdBlocker);
            this.Controls.Add(this.transparentTableLayoutPanel2);
            this.Controls.Add(this.transparentTableLayoutPanelSafeBrowsing);
            this.Controls.Add(this.btnScanMain);
            this.Controls.Add(this.lbLocalDocuments);
            this.Controls.Add(this.transparentTableLayoutPanelTracking);
            this.Controls.Add(this.transparentTableLayoutPanelMicrophone);
            this.Controls.Add(this.transparentTableLayoutPanelCamera);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.transparentTableLayoutPanelRunScan);
            this.Controls.Add(this.lbLineTop);
            this.Controls.Add(this.lbProfile);
            this.Controls.Add(this.lctpBrowserHistory);
            this.Controls.Add(this.lctpLocalDocuments);
            this.Controls.Add(this.lctpProfile);
            this.Controls.Add(this.lctpUserAndPassword);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.Name = "ScreenStatus";
            this.Size = new System.Drawing.Size(900, 405);
            this.VisibleChanged += new System.EventHandler(this.ScreenStatus_VisibleChanged);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
            this.transparentTableLayoutPanel3.ResumeLayout(false);
            this.transparentTableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.transparentTableLayoutPanel1.ResumeLayout(false);
            this.transparentTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.transparentTableLayoutPanelVPN.ResumeLayout(false);
            this.transparentTableLayoutPanelVPN.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnVpn)).EndInit();
            this.transparentTableLayoutPanelAdBlocker.ResumeLayout(false);
            this.transparentTableLayoutPanelAdBlocker.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdBlocker)).EndInit();
            this.transparentTableLayoutPanel2.ResumeLayout(false);
            this.transparentTableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.transparentFlowPanel1.ResumeLayout(false);
            this.transparentFlowPanel1.PerformLayout();
            this.transparentTableLayoutPanelSafeBrowsing.ResumeLayout(false);
            this.transparentTableLayoutPanelSafeBrowsing.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSafeBrowsing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnScanMain)).EndInit();
            this.transparentTableLayoutPanelTracking.ResumeLayout(false);
            this.transparentTableLayoutPanelTracking.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnTracking)).EndInit();
            this.transparentTableLayoutPanelMicrophone.ResumeLayout(false);
            this.transparentTableLayoutPanelMicrophone.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnMicrophone)).EndInit();
            this.transparentTableLayoutPanelCamera.ResumeLayout(false);
            this.transparentTableLayoutPanelCamera.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnWebCam)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.transparentTableLayoutPanelRunScan.ResumeLayout(false);
            this.transparentTableLayoutPanelRunScan.PerformLayout();
            this.transparentTableLayoutPanelText.ResumeLayout(false);
            this.transparentTableLayoutPanelText.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Container for designer components. InitializeComponent adds the timer to it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lbWebcam;
        private System.Windows.Forms.Label lbTracking;
        /// <summary>
        /// Hidden by both the designer and the constructor. Its click still runs OnCleanClick if it
        /// is made visible.
        /// </summary>
        public System.Windows.Forms.Label btnCleanMain;
        /// <summary>
        /// The four count tiles. Being private, only this class writes their IssueCount.
        /// </summary>
        private LabelCtp lctpUserAndPassword;
        private LabelCtp lctpProfile;
        private LabelCtp lctpLocalDocuments;
        private LabelCtp lctpBrowserHistory;
        /// <summary>
        /// Public caption labels whose Tag objects the tiles share by reference.
        /// </summary>
        public System.Windows.Forms.Label lbUserAndPassword;
        public System.Windows.Forms.Label lbProfile;
        public System.Windows.Forms.Label lbBrowserHistory;
        private System.Windows.Forms.Label lbLineTop;
        /// <summary>
        /// Enabled by UpdateProfileStatusField only while a gathered profile has a credit card.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        /// <summary>
        /// Public. Its Click handler is removed and re-added around each webcam switch.
        /// </summary>
        public StateButton btnWebCam;
        /// <summary>
        /// Public, so that ScanGif can reach it through Main.scrStatus as the overlay's button.
        /// </summary>
        public ImageButton btnScanMain;
        private TransparentTableLayoutPanel transparentTableLayoutPanelRunScan;
        private TransparentTableLayoutPanel tableLayoutPanel2;
        private TransparentFlowPanel flowLayoutPanel2;
        private System.Windows.Forms.Label lIssues;
        /// <summary>
        /// Headline total label. The designer starts it hidden, and the IssueCount setter and the
        /// plain-number writes during and after a scan set its text.
        /// </summary>
        private System.Windows.Forms.Label lIssueCount;
        public StateButtonTracking btnTracking;
        private TransparentTableLayoutPanel transparentTableLayoutPanelCamera;
        public StateButton btnMicrophone;
        private System.Windows.Forms.Label lbMicrophone;
        private TransparentTableLayoutPanel transparentTableLayoutPanelMicrophone;
        private TransparentTableLayoutPanel transparentTableLayoutPanelTracking;
        private System.Windows.Forms.Label lbLocalDocuments;
        private TransparentTableLayoutPanel transparentTableLayoutPanelSafeBrowsing;
        public StateButton btnSafeBrowsing;
        private System.Windows.Forms.Label lbSafreBrowsing;
        private TransparentTableLayoutPanel transparentTableLayoutPanel2;
        private TransparentFlowPanel transparentFlowPanel1;
        private System.Windows.Forms.Label lLastScanDateTxt;
        private System.Windows.Forms.Label lLastScanDateValue;
        private TransparentTableLayoutPanel transparentTableLayoutPanelAdBlocker;
        public StateButton btnAdBlocker;
        private System.Windows.Forms.Label lbAdBlocker;
        private TransparentTableLayoutPanel transparentTableLayoutPanelVPN;
        /// <summary>
        /// VPN switch. For registered copies its enabled state follows Global.VpnThreadFinished.
        /// </summary>
        public StateButtonVpn btnVpn;
        private System.Windows.Forms.Label lbVPN;
        private TransparentTableLayoutPanel transparentTableLayoutPanel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label lbRealTimeProtectionStatus;
        private TransparentTableLayoutPanel transparentTableLayoutPanel3;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label lbScanStatus;
        private System.Windows.Forms.Label lbKeepYourPrivacyAnd;
        private System.Windows.Forms.Label lbPersonalInformationProtected;
        private TransparentTableLayoutPanel transparentTableLayoutPanelText;

        /// <summary>
        /// Assigned from outside. The constructor never reads it, so setting it any time before the
        /// first handler runs is enough.
        /// </summary>
        public MainWindow Main { get; set; }
    }
}
