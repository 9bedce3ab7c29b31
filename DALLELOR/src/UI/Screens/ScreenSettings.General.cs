/*
 * Runs the General and Scan areas tabs of the settings screen and gives the whole screen its look.
 * SetSkin colours lists, calendars, tab radio buttons, check boxes, labels, combos and buttons
 * from Skin, and scales list sizes by MainWindow.DpiRatio. Each tab's Update method loads
 * LocalSettings into its controls. Change handlers compare the controls with LocalSettings to
 * enable or disable the apply button. The apply handlers write the controls back to LocalSettings
 * and then ask Main for the follow-up work. Where code sets Checked itself, several methods detach
 * the matching handler first so the change logic does not run again.
 */
namespace DALLELOR.UI.Screens
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using DALLELOR.UI.Calendar;
    using DALLELOR.UI.ListView;

    using MonthCalendar = DALLELOR.UI.Calendar.MonthCalendar;

    public partial class ScreenSettings : UserControl, ICentralized
    {
        /// <summary>
        /// Pushes the current Skin values into every themed control. The DPI loop multiplies the
        /// sizes the controls already have, so each extra call scales them again: an item height of
        /// 20 at a ratio of 1.5 becomes 30, and then 45 on a second call.
        /// </summary>
        private void SetSkin()
        {
            // The colour pass covers six lists, including listScheduledTasks, which the DPI
            // scaling loop below leaves out.
            foreach (var list in new[] { listLang, listLog, listSchdUserNames, listScheduledTasks, updIntervalList, listVaultPasswordAccess })
            {
                list.ForeColor = Skin.List.ItemColor;
                list.BackColor = Skin.List.BackgroundColor;
                list.SuperFlatClickedColor = Skin.List.HeaderClickedColor;
                list.SuperFlatHeaderColor = Skin.List.HeaderColor;
                list.GridColor = Skin.List.GridColor; // grid lines color
                list.BorderColor = Skin.List.BorderColor;
                list.SelectionColor = Skin.List.SelectionColor;
                list.SelectedTextColor = Skin.List.SelectedTextColor;
                list.GridColorHorizontal = Skin.List.ColorGridColorHorizontal;
                list.HotTrackingColor = Skin.List.HotTrackingColor;
            }

            // scale column sizes
            foreach(var list in new[] { listLang, listLog, listSchdUserNames, updIntervalList, listVaultPasswordAccess })
            {
                // The int cast truncates: a header height of 25 at a DpiRatio of 1.25 gives 31.25,
                // which becomes 31. Only the first column is widened; any other columns keep their
                // designer widths.
                list.HeaderHeight = (int)(list.HeaderHeight * MainWindow.DpiRatio);
                list.ItemHeight = (int)(list.ItemHeight * MainWindow.DpiRatio);
                list.Columns[0].Width = (int)(list.Columns[0].Width * MainWindow.DpiRatio);
            }

            // Both calendars get the same styling, set group by group for each kind of day cell
            // and for the header, footer, weekday and week-number strips.
            foreach (var month in new []{ calendar, calendarSchd })
            {
                month.BorderColor = Skin.Calendar.BorderColor;
                month.TodayColor = Skin.Calendar.TodayColor;
                month.ShowToday = Skin.Calendar.ShowToday;
                month.ShowWeekdays = Skin.Calendar.ShowWeekdays;
                month.FirstDayOfWeek = Skin.Calendar.FirstDayOfWeek;
                month.BackColor = Skin.Calendar.BackgroundColor;

                // This will set minimum
                var today = DateTime.Today;
                // Today is the earliest day that can be picked, so past dates can't be chosen.
                // OnLeave applies the same floor to dtSchdOn when focus leaves the screen.
                month.MinDate = today.Date;
                // The designer's MaxDate is a fixed day in 2025; the range runs ten years on.
                month.MaxDate = today.AddYears(10);

                // Month background
                month.Month.Colors.BackColor1 = Skin.Calendar.BackgroundColor;
                month.Month.Colors.BackColor2 = Skin.Calendar.BackgroundColor;

                // Days
                month.Month.Colors.Days.BackColor1 = Skin.Calendar.DayBackgroundColor;
                month.Month.Colors.Days.BackColor2 = Skin.Calendar.DayBackgroundColor;
                month.Month.Colors.Days.Border = Skin.Calendar.DayBorderColor;
                month.Month.Colors.Days.Date = Skin.Calendar.DayDateColor;
                month.Month.Colors.Days.Text = Skin.Calendar.DayTextColor;

                // Disabled days
                month.Month.Colors.Disabled.BackColor1 = Skin.Calendar.DisabledBackColor;
                month.Month.Colors.Disabled.BackColor2 = Skin.Calendar.DisabledBackColor;
                month.Month.Colors.Disabled.Date = Skin.Calendar.DisabledDateColor;
                month.Month.Colors.Disabled.Text = Skin.Calendar.DisabledTextColor;

                // Focus on days
                month.Month.Colors.Focus.BackColor = Skin.Calendar.FocusBackColor;
                month.Month.Colors.Focus.Border = Skin.Calendar.FocusBorderColor;
                month.Month.Colors.Focus.Date = Skin.Calendar.FocusDateColor;
                month.Month.Colors.Focus.Text = Skin.Calendar.FocusTextColor;

                // Selected days
                month.Month.Colors.Selected.BackColor = Skin.Calendar.SelectedBackColor;
                month.Month.Colors.Selected.Border = Skin.Calendar.SelectedBorderColor;
                month.Month.Colors.Selected.Date = Skin.Calendar.SelectedDateColor;
                month.Month.Colors.Selected.Text = Skin.Calendar.SelectedTextColor;

                // Trailing days
                month.Month.Colors.Trailing.BackColor1 = Skin.Calendar.TrailingBackColor;
                month.Month.Colors.Trailing.BackColor2 = Skin.Calendar.TrailingBackColor;
                month.Month.Colors.Trailing.Date = Skin.Calendar.TrailingDateColor;
                month.Month.Colors.Trailing.Text = Skin.Calendar.TrailingTextColor;

                // Weekend
                month.Month.Colors.Weekend.BackColor1 = Skin.Calendar.WeekendBackColor;
                month.Month.Colors.Weekend.BackColor2 = Skin.Calendar.WeekendBackColor;
                month.Month.Colors.Weekend.Date = Skin.Calendar.WeekendDateColor;
                month.Month.Colors.Weekend.Text = Skin.Calendar.WeekendTextColor;

                // Weekdays
                month.Weekdays.BackColor1 = Skin.Calendar.WeekdaysColor;
                month.Weekdays.BackColor2 = Skin.Calendar.WeekdaysColor;
                month.Weekdays.TextColor = Skin.Calendar.WeekdaysTextColor;
                month.Weekdays.BorderColor = Skin.Calendar.WeekdaysBorderColor;

                // Weeknumbers
                month.Weeknumbers.BackColor1 = Skin.Calendar.WeeknumbersBackColor;
                month.Weeknumbers.BackColor2 = Skin.Calendar.WeeknumbersBackColor;
                month.Weeknumbers.BorderColor = Skin.Calendar.WeeknumbersBorderColor;
                month.Weeknumbers.TextColor = Skin.Calendar.WeeknumbersTextColor;

                // Footer
                month.Footer.BackColor1 = Skin.Calendar.FooterBackColor;
                month.Footer.BackColor2 = Skin.Calendar.FooterBackColor;
                month.Footer.TextColor = Skin.Calendar.FooterTextColor;

                // Header
                month.Header.BackColor1 = Skin.Calendar.HeaderBackColor;
                month.Header.BackColor2 = Skin.Calendar.HeaderBackColor;
                month.Header.TextColor = Skin.Calendar.HeaderTextColor;
            }

            // These four radio buttons act as the tab selectors that OnTabClick switches on.
            foreach (var radio in new[] { rbGeneral, rbScanAreas, rbLog, rbScheduler})
            {
                radio.ForeColor = Skin.GlobalTextColor;
                radio.BackColor = Skin.RadioButton.BackColor;
                radio.FlatAppearance.BorderColor = Skin.RadioButton.BorderColor;
                radio.FlatAppearance.CheckedBackColor = Skin.RadioButton.CheckedBackColor;
                radio.FlatAppearance.MouseDownBackColor = Skin.RadioButton.MouseDownBackColor;
                radio.FlatAppearance.MouseOverBackColor = Skin.RadioButton.MouseOverBackColor;
            }
            // The day-of-week, logon and scan-option boxes use the skin's alternate check box
            // colour. The long block further down uses NormalColor.
            chkMonday.TextColor = Skin.CheckBox.AlternateColor;
            chkTuesday.TextColor = Skin.CheckBox.AlternateColor;
            chkWednesday.TextColor = Skin.CheckBox.AlternateColor;
            chkThursday.TextColor = Skin.CheckBox.AlternateColor;
            chkFriday.TextColor = Skin.CheckBox.AlternateColor;
            chkSunday.TextColor = Skin.CheckBox.AlternateColor;
            chkSaturday.TextColor = Skin.CheckBox.AlternateColor;
            chkUserAndPassword.TextColor = Skin.CheckBox.AlternateColor;
            chkProfile.TextColor = Skin.CheckBox.AlternateColor;

            // With the culture code "fr", the profile box is given a bold 10-point font in place
            // of its designer font.
            if (Setup.Helper.MyCultureInfo() == "fr")
                chkProfile.Font = new Font("Trebuchet MS", 10.0f, FontStyle.Bold, GraphicsUnit.Point, 0);
            chkCookies.TextColor = Skin.CheckBox.AlternateColor;
            chkBrowserHistory.TextColor = Skin.CheckBox.AlternateColor;
            chkLocalDocuments.TextColor = Skin.CheckBox.AlternateColor;

            // With the culture code "no", the cookies box takes the helper's default font at size
            // 10.
            if (Setup.Helper.MyCultureInfo() == "no")
                chkCookies.Font = Setup.Helper.GetDefaultFont(10);

            lUserPass.ForeColor = Skin.CheckBox.AlternateColor;
            lLanguage.ForeColor = Skin.GlobalTextColor;
            lRunAs.ForeColor = Skin.GlobalTextColor;
            lRunTask.ForeColor = Skin.GlobalTextColor;
            lSecurityOptions.ForeColor = Skin.GlobalTextColor;
            lTaskName.ForeColor = Skin.GlobalTextColor;
            lWithPassword.ForeColor = Skin.GlobalTextColor;
            lClean.ForeColor = Skin.GlobalTextColor;
            lAt.ForeColor = Skin.GlobalTextColor;
            lOn.ForeColor = Skin.GlobalTextColor;
            lSelectDays.ForeColor = Skin.GlobalTextColor;

            // The chained assignment gives all four edge labels of a combo one colour. The vault
            // access combo uses the global text colour where the other combos use the combo border
            // colour.
            cbLanguage.lbTop.BackColor = cbLanguage.lbLeft.BackColor =
            cbLanguage.lbRight.BackColor = cbLanguage.lbBottom.BackColor = Skin.ComboBackAndBorderColor;
            cbUbdateInterval.lbTop.BackColor = cbUbdateInterval.lbLeft.BackColor =
            cbUbdateInterval.lbRight.BackColor = cbUbdateInterval.lbBottom.BackColor = Skin.ComboBackAndBorderColor;
            cbVaultSettingAccess.lbTop.BackColor= cbVaultSettingAccess.lbLeft.BackColor =
            cbVaultSettingAccess.lbRight.BackColor= cbVaultSettingAccess.lbBottom.BackColor= Skin.GlobalTextColor;
            cbUser.lbTop.BackColor = cbUser.lbLeft.BackColor =
            cbUser.lbRight.BackColor = cbUser.lbBottom.BackColor = Skin.ComboBackAndBorderColor;
            cbLanguage.lSelectedItem.ForeColor = Skin.GlobalTextColor;
            cbVaultSettingAccess.lSelectedItem.ForeColor = Skin.GlobalTextColor;
            txtName.ForeColor = txtPassword.ForeColor = Skin.GlobalTextColor;
            txtName.BackColor = txtPassword.BackColor = System.Drawing.Color.Transparent;
            txtName.BorderColor = txtPassword.BorderColor = Skin.TextBox.BorderColor;
            chkAutoCheckForUpdates.TextColor = Skin.CheckBox.NormalColor;
            chkChromeCookies.TextColor = Skin.CheckBox.NormalColor;
            chkChromeHist.TextColor = Skin.CheckBox.NormalColor;
            chkChromeProfile.TextColor = Skin.CheckBox.NormalColor;
            chkChromeUnP.TextColor = Skin.CheckBox.NormalColor;
            chkFirefoxCookies.TextColor = Skin.CheckBox.NormalColor;
            chkFirefoxHist.TextColor = Skin.CheckBox.NormalColor;
            chkFirefoxProfile.TextColor = Skin.CheckBox.NormalColor;
            chkFirefoxUnP.TextColor = Skin.CheckBox.NormalColor;
            chkIeCookies.TextColor = Skin.CheckBox.NormalColor;
            chkIeHist.TextColor = Skin.CheckBox.NormalColor;
            chkIeUnP.TextColor = Skin.CheckBox.NormalColor;
            chkEdgiumUserPass.TextColor = Skin.CheckBox.NormalColor;
            chkEdgiumProfile.TextColor = Skin.CheckBox.NormalColor;
            chkEdgiumHistory.TextColor = Skin.CheckBox.NormalColor;
            chkEdgiumCookies.TextColor = Skin.CheckBox.NormalColor;
            chkDaily.TextColor = Skin.CheckBox.NormalColor;
            chkMonthly.TextColor = Skin.CheckBox.NormalColor;
            chkOnce.TextColor = Skin.CheckBox.NormalColor;
            chkOnlyLogin.TextColor = Skin.CheckBox.NormalColor;
            chkShowPassword.TextColor = Skin.CheckBox.NormalColor;
            chkExitOnClose.TextColor = Skin.CheckBox.NormalColor;
            chkRunAtStartup.TextColor = Skin.CheckBox.NormalColor;
            chkRunWhether.TextColor = Skin.CheckBox.NormalColor;
            chkSchdBrowserHist.TextColor = Skin.CheckBox.NormalColor;
            chkSchdCookies.TextColor = Skin.CheckBox.NormalColor;
            chkSchdPasswords.TextColor = Skin.CheckBox.NormalColor;
            chkSchdProfiles.TextColor = Skin.CheckBox.NormalColor;
            chkDocuments.TextColor = Skin.CheckBox.NormalColor;
            chkShowPasswordPopup.TextColor = Skin.CheckBox.NormalColor;
            chkDisablePopups.TextColor = Skin.CheckBox.NormalColor;
            chkRecetWebsiteLoginRecords.TextColor = Skin.CheckBox.NormalColor;
            chkDisableUacPreApproval.TextColor = Skin.CheckBox.NormalColor;
            chkStartScanAfterStartup.TextColor = Skin.CheckBox.NormalColor;
            chkWeekly.TextColor = Skin.CheckBox.NormalColor;
            btnAddSchd.TextColor = Skin.Button.TextColor;
            btnRemoveSchd.TextColor = Skin.Button.TextColor;
            btnApplySchd.TextColor = Skin.Button.TextColor;
            btnGoBack.TextColor = Skin.Button.TextColor;
            btnApply.TextColor = Skin.Button.TextColor;
            btnApplyGeneral.TextColor = Skin.Button.TextColor;
            btnClean.TextColor = Skin.Button.CleanTextColor;
            btnBlockingExclusionManager.TextColor = Skin.OverLayButton;
            cbUser.ForeColor = Skin.GlobalTextColor;
            // An alpha of 40 out of 255 makes the user combo's background a faint light tint over
            // whatever lies behind it.
            cbUser.BackColor = Color.FromArgb(40, 240, 240, 240);
            // One disabled text colour is shared by the five buttons that get enabled or disabled.
            btnApplySchd.TextDisabledColor = btnApply.TextDisabledColor = btnApplyGeneral.TextDisabledColor =
                btnRemoveSchd.TextDisabledColor = btnAddSchd.TextDisabledColor = Skin.Button.DisabledTextColorOrangeButton;
            lbSafeBrowsing.ForeColor = Skin.GlobalTextColor;

            // place the dropdown list right below its combo
            listVaultPasswordAccess.Location = new Point(cbVaultSettingAccess.Left, cbVaultSettingAccess.Bottom);
        }

        /// <summary>
        /// Reloads the general, scan area and log tabs from stored settings. The scheduler tab is
        /// reloaded only when its tab is clicked, through UpdateTasks in OnTabClick.
        /// </summary>
        public void UpdateGui()
        {
            UpdateGeneral();
            UpdateScanAreas();
            UpdateLog();
        }

        /// <summary>
        /// Adds one extra extended window style bit to the parameters the base control would use
        /// for its window. The getter is read when the window handle is created, so a change here
        /// only takes effect on a new handle.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x2000000;
                return cp;
            }
        }

        /// <summary>
        /// Passes the main window's handle, not this control's, to Util.Window.Move on every mouse
        /// move this handler is wired to.
        /// </summary>
        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            Util.Window.Move(Main.Handle);
        }

        private void OnDayClicked(object sender, DayClickEventArgs e)
        {
            // The calendar's Tag must hold the TransparentDateTime it feeds, or the cast throws.
            // DateTime.Parse reads the clicked date string using the current culture and throws
            // FormatException if it cannot parse it.
            var month = (MonthCalendar)sender;
            ((TransparentDateTime)month.Tag).Date = DateTime.Parse(e.Date);
        }

        /// <summary>
        /// Keeps scan-after-startup tied to run-at-startup, puts the show-password option behind a
        /// logon prompt, and then refreshes the apply button.
        /// </summary>
        private void OnGeneralCheckedChanged(object sender, EventArgs e)
        {
            // Scan-after-startup cannot stay checked without run-at-startup. UpdateGeneral applies
            // the same rule when loading and OnApplyGeneral applies it when saving.
            if (!chkRunAtStartup.Checked && chkStartScanAfterStartup.Checked)
                chkStartScanAfterStartup.Checked = false;

            // The as cast gives null when the sender is not a CustomCheckBox, and the prompt
            // branch is then skipped.
            var rg = sender as CustomCheckBox;
            // revert the check without raising the event again when the logon prompt is not passed
            if(rg != null && rg.Name.Equals("chkShowPassword") && rg.Checked && Main != null && !Main.LogonUserPrompt(true))
            {
                // The box is reset to the stored LocalSettings.ShowPassword value, not just
                // flipped back. Detaching keeps the reset from coming back into this method and
                // prompting a second time.
                rg.CheckedChanged -= OnGeneralCheckedChanged;
                rg.Checked = LocalSettings.ShowPassword;
                rg.CheckedChanged += OnGeneralCheckedChanged;
            }
            // Reading this property also refreshes _langNotApplied, _updInterval and
            // _updateIntervalChanged, which OnApplyGeneral then relies on.
            bool generalChanged = AreGeneralSettingsChanged;
            ToggleApplyGeneralButton(generalChanged);
        }

        /// <summary>
        /// Closes every dropdown when focus leaves the screen. If dtSchdOn holds a day earlier than
        /// today, for example one picked before midnight that has since passed, it is moved forward
        /// to today.
        /// </summary>
        private void OnLeave(object sender, EventArgs e)
        {
            dtSchdOn.CloseDropDown();
            cbUser.CloseDropDown();
            cbLanguage.CloseDropDown();
            cbUbdateInterval.CloseDropDown();
            cbVaultSettingAccess.CloseDropDown();
            if (dtSchdOn.Date < DateTime.Now.Date)
                dtSchdOn.Date = DateTime.Now.Date;
        }

        /// <summary>
        /// Appends a row with one cell. The text goes in the item's only sub item, and the row is
        /// coloured with the skin's list item colour.
        /// </summary>
        private void AddItemToList(GlacialList glList, string text)
        {
            var item = new GLItem();
            var subItem = new GLSubItem();
            item.ForeColor = Skin.List.ItemColor;
            subItem.Text = text;
            item.SubItems.Add(subItem);
            glList.Items.Add(item);
        }

        /// <summary>
        /// Copies the clicked row's text into the combo held in the list's Tag. With no selection,
        /// or with text equal to the combo's, the combo is left as it is.
        /// </summary>
        private void OnDropdownListLangAndSchedulerClick(object sender, EventArgs e)
        {
            var list = (GlacialList)sender;
            if (list == null)
                return;

            if (list.SelectedItems.Count > 0)
            {
                var currValue = ((TransparentCombo)list.Tag).Text;
                var newValue = ((GLItem)list.SelectedItems[0]).Text;
                // string.Equals is an ordinal, case-sensitive compare, so only an exact match
                // counts as no change.
                if (currValue.Equals(newValue))
                    return;

                ((TransparentCombo)list.Tag).Text = ((GLItem)list.SelectedItems[0]).Text;
            }
        }

        /// <summary>
        /// Handles change of setting vault password access
        /// </summary>
        private void OnDropdownListClick(object sender, EventArgs e)
        {
            // Changing the vault password access option needs the master prompt to pass. The
            // stored option and the combo change only after it does.
            var list = (GlacialList)sender;
            if (list == null)
                return;

            if (list.SelectedItems.Count > 0)
            {
                var currValue = ((TransparentCombo)list.Tag).Text;
                var newValue = ((GLItem)list.SelectedItems[0]).Text;
                if (currValue.Equals(newValue))
                    return;

                // The row index also indexes _vaultPasswordAccessOptions, so the list rows must be
                // in the same order as that array.
                int idx = (int)list.SelectedIndicies[0];
                // The stored option is set to 0 before the prompt is shown. Afterwards it is
                // either restored from the combo text or replaced, so while the prompt is open it
                // reads as option 0.
                LocalSettings.VaultPasswordAccessOptions = 0;
                // Shows the master prompt for cookie access; a false result means the user did not
                // pass it.
                bool canBypass = Main.ShowEnterMasterPrompt(Util.LogonOptions.CookieAccess, true);
                // the user did not pass the prompt
                if (!canBypass)
                {
                    // restore the previous value, to make the ui consistent
                    LocalSettings.VaultPasswordAccessOptions = 
                        Array.FindIndex(_vaultPasswordAccessOptions, row => row == ((TransparentCombo)list.Tag).Text);
                    // If the combo text is not in the array, FindIndex returns -1. UpdateGeneral
                    // later treats that as out of range and resets it to 0.
                    cbVaultSettingAccess.CloseDropDown();
                    return;
                }

                ((TransparentCombo)list.Tag).Text = _vaultPasswordAccessOptions[idx];
                // The index is stored only after the combo text changes, and both come from the
                // same row.
                LocalSettings.VaultPasswordAccessOptions = idx;
            }
        }

        /// <summary>
        /// Handles tab click
        /// </summary>
        private void OnTabClick(object sender, EventArgs e)
        {
            // Hover tracking on the task list is turned off first and turned back on only for the
            // scheduler tab. Removing a handler that is not attached does nothing, so the
            // remove-then-add pair keeps at most one copy attached.
            listScheduledTasks.HoverEvents = false;
            listScheduledTasks.HoverEvent -= listScheduler_HoverEvent;
            // Each tab reloads from stored settings before its panel is brought to the front, so
            // edits on that tab that were never applied are dropped.
            if (sender == rbGeneral)
            {
                UpdateGeneral();
                pnlGeneral.BringToFront();
            }

            if (sender == rbScanAreas)
            {
                UpdateScanAreas();
                pnlScanAreas.BringToFront();
            }

            if (sender == rbLog)
            {
                UpdateLog();
                pnlLogDetails.BringToFront();
            }

            if (sender == rbScheduler)
            {
                UpdateTasks();
                pnlScheduler1.BringToFront();
                listScheduledTasks.HoverEvents = true;
                listScheduledTasks.HoverEvent += listScheduler_HoverEvent;
            }
        }

        /// <summary>
        /// Checks the scheduler tab while OnTabClick is detached, so none of the tab-switching code
        /// runs here. The method only selects the radio button and sets _fromStatusScreen.
        /// </summary>
        public void OpenScheduler()
        {
            rbScheduler.Click -= OnTabClick;
            rbScheduler.Checked = true;
            rbScheduler.Click += OnTabClick;

            _fromStatusScreen = true;
        }

        /// <summary>
        /// Loads the general tab. An unknown culture code falls back to the first language name. An
        /// interval with no match in _intervalValue leaves the interval combo text unchanged.
        /// </summary>
        public void UpdateGeneral()
        {
            if (!_langDict.TryGetValue(Setup.Helper.MyCultureInfo(), out string value))
                value = _langs[0];

            cbLanguage.Text = value;

            // _intervalValue and _updIntervals are parallel arrays: the value at index i is shown
            // as the text at the same index.
            for (int i = 0; i < _intervalValue.Length; i++)
                if (_intervalValue[i] == LocalSettings.DefinitionsUpdateInterval)
                {
                    cbUbdateInterval.Text = _updIntervals[i];
                    break;
                }

            chkExitOnClose.Checked = LocalSettings.ExitOnClose;
            chkRunAtStartup.Checked = LocalSettings.LaunchAtStartup;
            chkAutoCheckForUpdates.Checked = LocalSettings.CheckForUpdate;
            // Scan-on-start shows as checked only when launch-at-startup is on as well.
            chkStartScanAfterStartup.Checked = LocalSettings.ScanOnStart && LocalSettings.LaunchAtStartup;
            chkShowPasswordPopup.Checked = LocalSettings.ShowPasswordPopup;
            // Detaching OnGeneralCheckedChanged keeps this load from bringing up its logon prompt.
            chkShowPassword.CheckedChanged -= OnGeneralCheckedChanged;
            chkShowPassword.Checked = LocalSettings.ShowPassword;
            chkShowPassword.CheckedChanged += OnGeneralCheckedChanged;
            chkDisablePopups.Checked = LocalSettings.DisableScanNotificationPopup;
            chkRecetWebsiteLoginRecords.Checked = LocalSettings.RecentLoginsPopupEnabled;
            chkDisableUacPreApproval.Checked = LocalSettings.DisableUacPreApproval;

            // A stored index out of range, such as -1, or 3 with a three-entry array, is reset to
            // 0 and the combo text is left as it was.
            if (LocalSettings.VaultPasswordAccessOptions >= 0 && _vaultPasswordAccessOptions.Length > LocalSettings.VaultPasswordAccessOptions)
                cbVaultSettingAccess.Text = _vaultPasswordAccessOptions[LocalSettings.VaultPasswordAccessOptions];
            else
                LocalSettings.VaultPasswordAccessOptions = 0;
            // The vault access combo and its label are enabled only when Main reports that the
            // user has a Windows logon password. Otherwise both are disabled.
            if (Main.UserHasWinLogonPass())
            {
                cbVaultSettingAccess.Enabled = lbVaultSettingAccess.Enabled = true;
                return;
            }

            cbVaultSettingAccess.Enabled = lbVaultSettingAccess.Enabled = false;
        }

        /// <summary>
        /// Event fired when a general setting is changed
        /// </summary>
        private void OnGeneralChanged(object sender, EventArgs e)
        {
            // Does the same refresh as the end of OnGeneralCheckedChanged, without its check-box
            // rules or the logon prompt.
            bool generalChanged = AreGeneralSettingsChanged;
            ToggleApplyGeneralButton(generalChanged);
        }

        /// <summary>
        /// Turns the combo text into a culture code through the parallel arrays _langs and
        /// LangStrings, which share indexes. It also stores the result in _langNotApplied. If no
        /// entry matches, lang stays empty and differs from any non-empty culture code.
        /// </summary>
        private bool IsLanguageChanged
        {
            get
            {
                var culture = Setup.Helper.MyCultureInfo();
                string lang = "";
                for (int i = 0; i < _langs.Length; i++)
                    if (_langs[i] == cbLanguage.Text)
                    {
                        lang = LangStrings[i];
                        break;
                    }

                _langNotApplied = culture != lang;
                return _langNotApplied;
            }
        }

        /// <summary>
        /// Turns the combo text into a value through _updIntervals and _intervalValue. If nothing
        /// matches, _updInterval keeps its previous value. Both _updInterval and the flag are kept
        /// for OnApplyGeneral.
        /// </summary>
        private bool IsUpdateIntervalChanged
        {
            get
            {
                for (int i = 0; i < _updIntervals.Length; i++)
                    if (_updIntervals[i] == cbUbdateInterval.Text)
                    {
                        _updInterval = _intervalValue[i];
                        break;
                    }

                _updateIntervalChanged = LocalSettings.DefinitionsUpdateInterval != _updInterval;
                return _updateIntervalChanged;
            }
        }

        /// <summary>
        /// The language and interval getters are read after the check-box chain and are always
        /// read, so their stored fields stay current even when a check box already differs.
        /// </summary>
        private bool AreGeneralSettingsChanged
        {
            get
            {
                bool generalChanged = LocalSettings.ExitOnClose != chkExitOnClose.Checked ||
                    LocalSettings.LaunchAtStartup != chkRunAtStartup.Checked ||
                    LocalSettings.CheckForUpdate != chkAutoCheckForUpdates.Checked ||
                    LocalSettings.ScanOnStart != chkStartScanAfterStartup.Checked ||
                    LocalSettings.ShowPasswordPopup != chkShowPasswordPopup.Checked ||
                    LocalSettings.ShowPassword != chkShowPassword.Checked ||
                    LocalSettings.DisableScanNotificationPopup != chkDisablePopups.Checked ||
                    LocalSettings.RecentLoginsPopupEnabled != chkRecetWebsiteLoginRecords.Checked ||
                    LocalSettings.DisableUacPreApproval != chkDisableUacPreApproval.Checked;

                bool langChanged = IsLanguageChanged;
                bool updChanged = IsUpdateIntervalChanged;
                return generalChanged || langChanged || updChanged;
            }
        }

        /// <summary>
        /// Saves the general tab to LocalSettings and then starts the follow-up work each change
        /// needs. A language change restarts the app last, after everything else is saved. The
        /// finally block restores the cursor even if a step throws.
        /// </summary>
        private void OnApplyGeneral(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                var culture = Setup.Helper.MyCultureInfo();
                string lang = "";
                for (int i = 0; i < _langs.Length; i++)
                    if (_langs[i] == cbLanguage.Text)
                    {
                        lang = LangStrings[i];
                        break;
                    }

                _langNotApplied = false;
                // The language code is saved on every apply, whether or not it changed.
                Setup.Helper.SaveLang(lang);

                // Each changed flag is taken before its setting is overwritten, because after the
                // assignment the two sides would always match.
                bool showPassOptionChanged = LocalSettings.ShowPassword != chkShowPassword.Checked;
                LocalSettings.ShowPassword = chkShowPassword.Checked;
                bool disableScanPopupChanged = LocalSettings.DisableScanNotificationPopup != chkDisablePopups.Checked;
                LocalSettings.DisableScanNotificationPopup = chkDisablePopups.Checked;

                LocalSettings.ExitOnClose = chkExitOnClose.Checked;
                LocalSettings.LaunchAtStartup = chkRunAtStartup.Checked;
                LocalSettings.CheckForUpdate = chkAutoCheckForUpdates.Checked;
                // Scan-on-start is stored only together with launch-at-startup, which was just
                // written on the line above.
                LocalSettings.ScanOnStart = chkStartScanAfterStartup.Checked && LocalSettings.LaunchAtStartup;
                LocalSettings.ShowPasswordPopup = chkShowPasswordPopup.Checked;
                bool uacPreApproveChanged = LocalSettings.DisableUacPreApproval != chkDisableUacPreApproval.Checked;
                LocalSettings.DisableUacPreApproval = chkDisableUacPreApproval.Checked;
                bool recentLoginsPopupChanged = LocalSettings.RecentLoginsPopupEnabled != chkRecetWebsiteLoginRecords.Checked;
                LocalSettings.RecentLoginsPopupEnabled = chkRecetWebsiteLoginRecords.Checked;

                // The flag comes from the last read of IsUpdateIntervalChanged, which
                // AreGeneralSettingsChanged makes whenever a change handler runs.
                if (_updateIntervalChanged)
                {
                    LocalSettings.DefinitionsUpdateInterval = _updInterval;
                    _updateIntervalChanged = false;
                    // The null-conditional calls skip the notification when Main or its UpdMng is
                    // null.
                    Main?.UpdMng?.OnChanged();
                }

                // When update checks are on, a check runs at once by calling the timer handler
                // with a null state.
                if (LocalSettings.CheckForUpdate)
                    Main.OnTimerCheckForUpdates(null);

                // Called on every apply, whether or not the startup option changed.
                MainWindow.RegisterInStartup();

                // The scheduled tasks are refreshed only when one of the three options read there
                // has changed.
                if (recentLoginsPopupChanged || disableScanPopupChanged || uacPreApproveChanged)
                    Main.UpdateScheduledTasks();

                // The user and password screen is redrawn only when the show-password option
                // changed.
                if (showPassOptionChanged)
                    Main.scrUserPass.UpdateGui();

                // has priority, restarts after other settings has been saved
                if (culture != lang)
                    Main.Restart(null);

                ToggleApplyGeneralButton(false);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Turns six general check boxes on or off. The update check, the login records popup, the
        /// UAC option and the combos are left as they are.
        /// </summary>
        public void EnableOptions(bool enable)
        {
            chkExitOnClose.SetEnabled(enable);
            chkRunAtStartup.SetEnabled(enable);
            chkStartScanAfterStartup.SetEnabled(enable);
            chkShowPasswordPopup.SetEnabled(enable);
            chkShowPassword.SetEnabled(enable);
            chkDisablePopups.SetEnabled(enable);
        }

        /// <summary>
        /// Forces a redraw of three check boxes.
        /// </summary>
        public void RepaintControls()
        {
            chkRunAtStartup.Invalidate();
            chkStartScanAfterStartup.Invalidate();
            chkShowPasswordPopup.Invalidate();
        }

        #region Scan areas

        /// <summary>
        /// Loads each of the sixteen scan area boxes through SetChecked, so none of them raises its
        /// change event. OnCheckedChanged then runs once, with this screen as the sender and null
        /// arguments, in place of the sixteen calls that were held back.
        /// </summary>
        private void UpdateScanAreas()
        {
            SetChecked(chkFirefoxHist, LocalSettings.ScanFirefox);
            SetChecked(chkChromeHist, LocalSettings.ScanChrome);
            SetChecked(chkIeHist, LocalSettings.ScanIe);
            SetChecked(chkEdgiumHistory, LocalSettings.ScanEdgiumHistory);
            SetChecked(chkFirefoxCookies, LocalSettings.ScanFirefoxCookies);
            SetChecked(chkChromeCookies, LocalSettings.ScanChromeCookies);
            SetChecked(chkIeCookies, LocalSettings.ScanIeCookies);
            SetChecked(chkEdgiumCookies, LocalSettings.ScanEdgiumCookies);
            SetChecked(chkFirefoxProfile, LocalSettings.ScanFirefoxProfiles);
            SetChecked(chkChromeProfile, LocalSettings.ScanChromeProfiles);
            SetChecked(chkEdgiumProfile, LocalSettings.ScanEdgiumProfiles);
            SetChecked(chkFirefoxUnP, LocalSettings.ScanFirefoxUserPass);
            SetChecked(chkChromeUnP, LocalSettings.ScanChromeUserPass);
            SetChecked(chkIeUnP, LocalSettings.ScanIeUserPass);
            SetChecked(chkEdgiumUserPass, LocalSettings.ScanEdgiumUserPass);
            SetChecked(chkLocalDocuments, LocalSettings.LocalDocuments);
            OnCheckedChanged(this, null);
        }

        /// <summary>
        /// True when any of the sixteen boxes differs from its stored flag. The check stops at the
        /// first difference.
        /// </summary>
        private bool AreScanAreasChanged
        {
            get
            {
                return LocalSettings.ScanFirefox != chkFirefoxHist.Checked ||
                    LocalSettings.ScanChrome != chkChromeHist.Checked ||
                    LocalSettings.ScanIe != chkIeHist.Checked ||
                    LocalSettings.ScanEdgiumHistory != chkEdgiumHistory.Checked ||
                    LocalSettings.ScanFirefoxCookies != chkFirefoxCookies.Checked ||
                    LocalSettings.ScanChromeCookies != chkChromeCookies.Checked ||
                    LocalSettings.ScanIeCookies != chkIeCookies.Checked ||
                    LocalSettings.ScanEdgiumCookies != chkEdgiumCookies.Checked ||
                    LocalSettings.ScanFirefoxUserPass != chkFirefoxUnP.Checked ||
                    LocalSettings.ScanChromeUserPass != chkChromeUnP.Checked ||
                    LocalSettings.ScanIeUserPass != chkIeUnP.Checked ||
                    LocalSettings.ScanEdgiumUserPass != chkEdgiumUserPass.Checked ||
                    LocalSettings.LocalDocuments != chkLocalDocuments.Checked ||
                    LocalSettings.ScanChromeProfiles != chkChromeProfile.Checked ||
                    LocalSettings.ScanEdgiumProfiles != chkEdgiumProfile.Checked ||
                    LocalSettings.ScanFirefoxProfiles != chkFirefoxProfile.Checked;
            }
        }

        /// <summary>
        /// The apply button is disabled at the start and is not re-enabled here. The cursor is
        /// restored in the finally block even if a write throws.
        /// </summary>
        private void OnApplyScanAreas(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                btnApply.Enabled = false;
                // The sixteen writes sit between BeginUpdate and EndUpdate on LocalSettings.
                LocalSettings.BeginUpdate();
                LocalSettings.LocalDocuments = chkLocalDocuments.Checked;
                LocalSettings.ScanFirefox = chkFirefoxHist.Checked;
                LocalSettings.ScanChrome = chkChromeHist.Checked;
                LocalSettings.ScanIe = chkIeHist.Checked;
                LocalSettings.ScanEdgiumHistory = chkEdgiumHistory.Checked;
                LocalSettings.ScanFirefoxCookies = chkFirefoxCookies.Checked;
                LocalSettings.ScanChromeCookies = chkChromeCookies.Checked;
                LocalSettings.ScanIeCookies = chkIeCookies.Checked;
                LocalSettings.ScanEdgiumCookies = chkEdgiumCookies.Checked;
                LocalSettings.ScanFirefoxUserPass = chkFirefoxUnP.Checked;
                LocalSettings.ScanChromeUserPass = chkChromeUnP.Checked;
                LocalSettings.ScanIeUserPass = chkIeUnP.Checked;
                LocalSettings.ScanEdgiumUserPass = chkEdgiumUserPass.Checked;
                LocalSettings.ScanChromeProfiles = chkChromeProfile.Checked;
                LocalSettings.ScanEdgiumProfiles = chkEdgiumProfile.Checked;
                LocalSettings.ScanFirefoxProfiles = chkFirefoxProfile.Checked;
                LocalSettings.EndUpdate();
                // SelectCookies and SelectLocalDocuments hand the new choices to Main.Engine after
                // EndUpdate, so both see the full set. The user and password screen is refreshed
                // after that.
                LocalSettings.SelectCookies(Main.Engine);
                LocalSettings.SelectLocalDocuments(Main.Engine, false);
                Main.UpdateScreenUSerPass();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        #region Check helpers

        /// <summary>
        /// Sets a title box without running OnTitleCheckChanged. If that handler was not attached
        /// before, it is attached afterwards.
        /// </summary>
        private void SetTitleChecked(CustomCheckBox titleCheckBox, bool value)
        {
            titleCheckBox.CheckedChanged -= OnTitleCheckChanged;
            titleCheckBox.Checked = value;
            titleCheckBox.CheckedChanged += OnTitleCheckChanged;
        }

        /// <summary>
        /// Sets a scan area box without running OnCheckedChanged. Like SetTitleChecked, it leaves
        /// the handler attached whether or not it was attached before.
        /// </summary>
        private void SetChecked(CustomCheckBox checkBox, bool value)
        {
            checkBox.CheckedChanged -= OnCheckedChanged;
            checkBox.Checked = value;
            checkBox.CheckedChanged += OnCheckedChanged;
        }
        #endregion Check helpers

        #endregion Scan areas
    }
}
