/*
 * Sets up the settings screen's controls for its general, scan-area, scheduler and log tabs. The
 * constructor first creates the controls, then gives every label, checkbox and button its
 * localized text from Strings. It fills the drop-down lists for language, update interval and
 * vault password access, and scales the scheduler list's sizes by MainWindow.DpiRatio. The
 * language names, culture codes and update intervals are kept in parallel arrays and matched by
 * index. Default combo texts are set before the TextChanged handlers are attached, so setting them
 * up does not count as a user change.
 */
using DALLELOR.Translation;
using DALLELOR.UI.Calendar;
using DALLELOR.UI.ListView;
using DALLELOR.UI.Navigation;
using Microsoft.Win32.TaskScheduler;
using Setup;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using Util;

namespace DALLELOR.UI.Screens
{
    public partial class ScreenSettings : UserControl, ICentralized
    {
        /// <summary>
        /// Native language names shown to the user. Index i here matches LangStrings[i], and the
        /// constructor's loop relies on that. Both arrays have five entries, so neither can be read
        /// past its end.
        /// </summary>
        private string[] _langs = {
                                      "English", "Français", "Español", "Deutsch", "日本語"
                                  };
        /// <summary>
        /// Update-interval labels in display order. Each index matches _intervalValue at the same
        /// position.
        /// </summary>
        private string[] _updIntervals = {
                                             Strings.Every6Hours,
                                             Strings.TwiceDaily,
                                             Strings.SettingsSchedule_chkb_Daily
                                         };
        /// <summary>
        /// Numeric values for the labels in _updIntervals, matched by index. Read as minutes, they
        /// agree with the labels: 6 × 60 = 360, 12 × 60 = 720 and 24 × 60 = 1440.
        /// </summary>
        private int[] _intervalValue = {
                                           360, 
                                           720,                                                             
                                           1440
                                       };
        /// <summary>
        /// Choices for vault password access. The position of the chosen entry is the number stored
        /// in LocalSettings.VaultPasswordAccessOptions, and the constructor maps that number back
        /// to its text.
        /// </summary>
        private readonly string[] _vaultPasswordAccessOptions = { Strings.EveryTime, Strings.EverySession, Strings.Never };

        /// <summary>
        /// The culture codes that Helper.MyCultureInfo returns and Helper.SaveLang stores, in the
        /// order of _langs.
        /// </summary>
        public static string[] LangStrings = { "en", "fr", "es", "de", "ja" };

        /// <summary>
        /// Culture code to native name, for example "de" maps to "Deutsch". It is filled once in
        /// the constructor.
        /// </summary>
        private readonly Dictionary<string, string> _langDict = new Dictionary<string, string>();
        /// <summary>
        /// Holds the Once, Daily, Weekly and Monthly schedule checkboxes together as a single
        /// RadioGroup.
        /// </summary>
        private readonly RadioGroup _rbGroupRunTask = new RadioGroup();
        /// <summary>
        /// Holds the two security-option checkboxes for the scheduled task as a single RadioGroup.
        /// </summary>
        private readonly RadioGroup _rbSecurityOptions = new RadioGroup();
        /// <summary>
        /// Starts empty. The constructor does not change it.
        /// </summary>
        private string _oldTaskName = string.Empty;
        /// <summary>
        /// Fixed English text, not taken from Strings, so it stays the same in every UI language.
        /// </summary>
        private readonly string _registrationInfoDescription = "This process triggers a user defined scheduled scan for privacy concerns on the device. The process can be modified / disabled from the schedule settings screen within the product.";
        /// <summary>
        /// The setup label name wrapped in parentheses, for example "(" + name + ")".
        /// </summary>
        private readonly string _taskDescriptionDelimiter = string.Format("{0}{1}{2}", "(", LabelSetup.LabelNameNoSpace, ")");

        public MainWindow Main { get; set; }

        private bool _fromStatusScreen;
        private bool _langNotApplied;
        private int _updInterval;
        private ToolTip _tooltip;
        private bool _updateIntervalChanged;
        private string _focusedItemText;
        private List<string> _enumerateUserNames;

        private IContainer components;
        private RadioButton rbLog;
        private RadioButton rbScanAreas;
        private RadioButton rbGeneral;
        private TransparentPanel pnlGeneral;
        private TransparentPanel pnlScanAreas;
        private TransparentPanel pnlLogDetails;
        private TransparentPanel pnlScheduler1;
        private TransparentPanel pnlScheduler2;
        private GlacialList listLang;
        private DALLELOR.UI.Calendar.MonthCalendar calendar;
        private TransparentCombo cbLanguage;
        private Label lLanguage;
        private ImageButton btnApplyGeneral;
        private CustomCheckBox chkShowPasswordPopup;
        private CustomCheckBox chkStartScanAfterStartup;
        private CustomCheckBox chkAutoCheckForUpdates;
        private CustomCheckBox chkRunAtStartup;
        private CustomCheckBox chkIeCookies;
        private CustomCheckBox chkIeHist;
        private CustomCheckBox chkIeUnP;
        private CustomCheckBox chkChromeProfile;
        private CustomCheckBox chkChromeCookies;
        private CustomCheckBox chkChromeHist;
        private CustomCheckBox chkChromeUnP;
        private CustomCheckBox chkFirefoxProfile;
        private CustomCheckBox chkFirefoxCookies;
        private CustomCheckBox chkFirefoxHist;
        private CustomCheckBox chkFirefoxUnP;
        private CustomCheckBox chkCookies;
        private CustomCheckBox chkBrowserHistory;
        private CustomCheckBox chkProfile;
        private CustomCheckBox chkUserAndPassword;
        private GlacialList listLog;
        private ImageButton btnClean;
        private ImageButton btnAddSchd;
        private ImageButton btnRemoveSchd;
        private GlacialList listScheduledTasks;
        private TransparentDateTime dtSchdOn;
        private TransparentCombo cbUser;
        private CustomCheckBox chkRunWhether;
        private CustomCheckBox chkMonthly;
        private CustomCheckBox chkWeekly;
        private CustomCheckBox chkDaily;
        private CustomCheckBox chkOnce;
        private CustomCheckBox chkOnlyLogin;
        private ImageButton btnGoBack;
        private CustomCheckBox chkSchdBrowserHist;
        private CustomCheckBox chkSchdPasswords;
        private ImageButton btnApplySchd;
        private Label lOn;
        private Label lAt;
        private Label lClean;
        private Label lRunTask;
        private Label lSecurityOptions;
        private Label lWithPassword;
        private Label lRunAs;
        private Label lTaskName;
        private DALLELOR.UI.Calendar.MonthCalendar calendarSchd;
        private GlacialList listSchdUserNames;
        private CustomCheckBox chkSchdProfiles;
        private CustomCheckBox chkSchdCookies;
        private TransparentPanel pnlPass;
        private TransparentTextBox txtPassword;
        private TransparentPanel pnlName;
        private TransparentTextBox txtName;
        private Label lUserPass;
        private CustomCheckBox chkLocalDocuments;
        public RadioButton rbScheduler;
        private CustomCheckBox chkShowPassword;
        private Cdtpicker cdtpicker;
        private ImageButton btnApply;
        private CustomCheckBox chkDisablePopups;
        private Label lbBorderTop;
        private Label lbBorderBottom;
        private Label lbBorderRight;
        private Label lbBorderLeft;
        private TransparentCombo cbUbdateInterval;
        private GlacialList updIntervalList;
        private Label lbSafeBrowsing;
        private CustomCheckBox chkRecetWebsiteLoginRecords;
        private Label lbEditTask;
        private Label lSelectDays;
        private CustomCheckBox chkMonday;
        private CustomCheckBox chkTuesday;
        private CustomCheckBox chkWednesday;
        private CustomCheckBox chkThursday;
        private CustomCheckBox chkFriday;
        private CustomCheckBox chkSaturday;
        private CustomCheckBox chkSunday;
        private CustomCheckBox chkExitOnClose;
        private CustomCheckBox chkDocuments;
        private TransparentCombo cbVaultSettingAccess;
        private GlacialList listVaultPasswordAccess;
        private LabelDisabled lbVaultSettingAccess;
        private ImageButton btnBlockingExclusionManager;
        private CustomCheckBox chkEdgiumProfile;
        private CustomCheckBox chkEdgiumUserPass;
        private CustomCheckBox chkEdgiumCookies;
        private CustomCheckBox chkEdgiumHistory;
        private CustomCheckBox chkDisableUacPreApproval;

        /// <summary>
        /// Builds and localizes all controls. Nothing here reads scheduled tasks or most saved
        /// settings; only the vault access option is restored from LocalSettings.
        /// </summary>
        public ScreenSettings()
        {
            // This must come first, because every control field used below is null until it runs.
            InitializeComponent();
            _tooltip = new ToolTip();
            rbGeneral.Text = Strings.Tab_General;
            rbScanAreas.Text = Strings.Tab_Scan_areas;
            rbScheduler.Text = Strings.Tab_Schedule;
            rbLog.Text = Strings.Tab_Log_details;

            // Maps each culture code to its language's native name. A duplicate entry in
            // LangStrings makes Dictionary.Add throw an ArgumentException.
            for (int i = 0; i < _langs.Length; i++)
            {
                _langDict.Add(LangStrings[i], _langs[i]);
            }
            // Runs after the language dictionary is filled and before any control text is set.
            SetSkin();
            // The combo starts on the first name, "English". The TextChanged handler is attached
            // later, so this assignment does not call OnGeneralChanged.
            cbLanguage.Text = _langs[0];
            listLang.Items.Clear();
            // The loop stops one entry short, which leaves out the last language ("日本語"). That
            // entry is added below only on Vista and later.
            for (int i = 0; i < _langs.Length - 1; i++)
            {
                AddItemToList(listLang, _langs[i]);
            }
            // On systems older than Vista, the list offers four languages instead of five.
            if (SysInfo.IsVistaAndAbove)
                AddItemToList(listLang, _langs[_langs.Length - 1]);

            foreach (string option in _vaultPasswordAccessOptions)
            {
                AddItemToList(listVaultPasswordAccess, option);
            }

            // The combo gets the same three option strings that were added to its drop-down list.
            cbVaultSettingAccess.CollectionArray = _vaultPasswordAccessOptions;
            // Index 2 is the daily label, so the interval combo starts on daily before its
            // TextChanged handler is attached.
            cbUbdateInterval.Text = _updIntervals[2];
            // The base size of 210 × 72 is scaled by DPI, and the int cast drops the fraction. For
            // example, at a ratio of 1.25 the width is 262.5, which becomes 262, and the height is
            // exactly 90.
            updIntervalList.Size = new System.Drawing.Size((int)(MainWindow.DpiRatio * 210), (int)(MainWindow.DpiRatio * 72));
            updIntervalList.Items.Clear();
            for (int i = 0; i < _updIntervals.Length; i++)
            {
                AddItemToList(updIntervalList, _updIntervals[i]);
            }

            chkExitOnClose.Text = Strings.ExitClose;

            chkRunAtStartup.Text = Strings.SettingsGeneral_InitializeComponent_Run_at_system_startup;
            chkAutoCheckForUpdates.Text = Strings.SettingsGeneral_InitializeComponent_Check_for_the_update_automatically;
            chkStartScanAfterStartup.Text = Strings.SettingsGeneral_InitializeComponent_Start_searching_automatically_after_the_start;
            chkShowPasswordPopup.Text = Strings.TxtShowWarningOnPassword;
            chkShowPassword.Text = Strings.ScreenSettings_ScreenSettings_Show_Password;
            chkDisablePopups.Text = Strings.ScreenSettings_ScreenSettings_Disable_scan_results_notification;
            chkRecetWebsiteLoginRecords.Text = Strings.ScreenSettings_ScreenSettings_Recent_website_login_records_prompt;
            chkDisableUacPreApproval.Text = Strings.DisableUACPreapproval;

            lbSafeBrowsing.Text = Strings.ScreenSettings_ScreenSettings_Safe_browsing_definition_update + ":";
            btnBlockingExclusionManager.Text = Strings.ScreenSettings_ScreenSettings_Blocking_Exclusion_manager;
            btnBlockingExclusionManager.HorizontalniPomakTexta = 10;

            lLanguage.Text = Strings.SettingsGeneral_lb_Language;
            lbVaultSettingAccess.Text = Strings.ScreenSettings_Vault_password_protected_access;
            btnApplyGeneral.Text = Strings.Btn_Apply;

            // From here on, a change to the language combo's text calls OnGeneralChanged.
            cbLanguage.TextChanged += OnGeneralChanged;
            // Only a stored index from 0 to 2 is accepted. For example, 1 selects the second
            // option and -1 falls to the else branch.
            if (LocalSettings.VaultPasswordAccessOptions >= 0 && _vaultPasswordAccessOptions.Length > LocalSettings.VaultPasswordAccessOptions)
            {
                cbVaultSettingAccess.Text = _vaultPasswordAccessOptions[LocalSettings.VaultPasswordAccessOptions];
            }
            else
            {
                // An out-of-range stored value is reset to 0 in LocalSettings. The combo's text is
                // not set in this branch.
                LocalSettings.VaultPasswordAccessOptions = 0;
            }
            // Attached after the default interval text was set at construction, so only later
            // changes reach OnGeneralChanged.
            cbUbdateInterval.TextChanged += OnGeneralChanged;

            // Puts the user-and-password checkbox on the label's Tag. The label's Click is handled
            // by OnLabelClick below.
            lUserPass.Tag = chkUserAndPassword;
            chkBrowserHistory.Text = Strings.lb_Browser;
            chkLocalDocuments.Text = Strings.MainWindow_MainWindow_Documents;
            lUserPass.Text = Strings.lb_UserPass;
            chkProfile.Text = Strings.MainWindow_MainWindow_Personal_Information;
            chkCookies.Text = Strings.ScreenBrowserHist_ScreenBrowserHist_Tracking_records;

            chkFirefoxHist.Text = Strings.SettingsAreas_chkb_Firefox;
            chkChromeHist.Text = Strings.SettingsAreas_chkb_Chrome;
            chkIeHist.Text = Strings.SettingsAreas_chkb_IE;
            chkEdgiumHistory.Text = Strings.Edge;

            chkFirefoxUnP.Text = Strings.SettingsAreas_chkb_Firefox;
            chkChromeUnP.Text = Strings.SettingsAreas_chkb_Chrome;
            chkIeUnP.Text = Strings.SettingsAreas_chkb_IE;
            chkEdgiumUserPass.Text = Strings.Edge;

            chkFirefoxProfile.Text = Strings.SettingsAreas_chkb_Firefox;
            chkChromeProfile.Text = Strings.SettingsAreas_chkb_Chrome;
            chkEdgiumProfile.Text = Strings.Edge;

            chkFirefoxCookies.Text = Strings.SettingsAreas_chkb_Firefox;
            chkChromeCookies.Text = Strings.SettingsAreas_chkb_Chrome;
            chkIeCookies.Text = Strings.SettingsAreas_chkb_IE;
            chkEdgiumCookies.Text = Strings.Edge;

            // The user-and-password label gets its own click handler, with the checkbox already
            // stored on its Tag.
            lUserPass.Click += OnLabelClick;

            btnApply.Text = Strings.Btn_Apply;
            btnClean.Text = Strings.Btn_Clean;
            btnClean.TextDisabledColor = Skin.Button.DisabledTextColorOrangeButton;
            // The four run-frequency checkboxes go into one RadioGroup, and the two
            // security-option checkboxes go into another.
            _rbGroupRunTask.AddRange(new[] { chkOnce, chkDaily, chkWeekly, chkMonthly });
            _rbSecurityOptions.AddRange(new[] { chkOnlyLogin, chkRunWhether });
            btnAddSchd.Text = Strings.Btn_Add;
            btnRemoveSchd.Text = Strings.Btn_Remove;
            btnApplySchd.Text = Strings.Btn_Apply;
            btnGoBack.Text = Strings.TxtGoBack;
            listScheduledTasks.Columns[0].Text = Strings.SettingsScheduler_Task_Name;
            listScheduledTasks.Columns[1].Text = Strings.SettingsScheduler_Task_Next_Run;
            listScheduledTasks.Columns[2].Text = Strings.SettingsScheduler_Task_State;
            // The column widths set by the designer are scaled in place by the DPI ratio and
            // truncated. For example, 150 at a ratio of 1.5 becomes 225. The fourth column is
            // resized but gets no header text here.
            listScheduledTasks.Columns[0].Width = (int)(listScheduledTasks.Columns[0].Width * MainWindow.DpiRatio);
            listScheduledTasks.Columns[1].Width = (int)(listScheduledTasks.Columns[1].Width * MainWindow.DpiRatio);
            listScheduledTasks.Columns[2].Width = (int)(listScheduledTasks.Columns[2].Width * MainWindow.DpiRatio);
            listScheduledTasks.Columns[3].Width = (int)(listScheduledTasks.Columns[3].Width * MainWindow.DpiRatio);
            // Header and row heights are scaled the same way, so rows keep their proportions at
            // high DPI.
            listScheduledTasks.HeaderHeight = (int)(listScheduledTasks.HeaderHeight * MainWindow.DpiRatio);
            listScheduledTasks.ItemHeight = (int)(listScheduledTasks.ItemHeight * MainWindow.DpiRatio);
            lAt.Text = Strings.SettingsSchedule_lb_AT;
            lOn.Text = Strings.SettingsSchedule_lb_ON;
            lTaskName.Text = Strings.SettingsSchedule_lbTask_name;
            // Upper-casing uses the invariant culture, so the case mapping does not depend on the
            // current UI language. A colon and a space are added after the text.
            lClean.Text = Strings.ScreenStatus_ScreenStatus_Run_Scan.ToUpper(CultureInfo.InvariantCulture) + ": ";
            lSecurityOptions.Text = Strings.SettingsSchedule_lb_Security_options;
            lRunTask.Text = Strings.SettingsSchedule_lb_Run_this_task;
            chkOnce.Text = Strings.SettingsSchedule_chkb_Once;
            chkDaily.Text = Strings.SettingsSchedule_chkb_Daily;
            chkWeekly.Text = Strings.SettingsSchedule_chkb_Weekly;
            chkMonthly.Text = Strings.SettingsSchedule_chkb_Monthly;
            chkWeekly.ForeColorDisabled = chkMonthly.ForeColorDisabled = chkDaily.ForeColorDisabled =
                                                            chkOnce.ForeColorDisabled = Skin.CheckBox.ForeColorDisabled;
            chkMonday.Text = Strings.SchdMonday;
            chkTuesday.Text = Strings.SchdTuesday;
            chkWednesday.Text = Strings.SchdWednesday;
            chkThursday.Text = Strings.SchdThursday;
            chkFriday.Text = Strings.SchdFriday;
            // Each weekday checkbox gets the skin's disabled text color, because these checkboxes
            // can be disabled.
            chkSunday.ForeColorDisabled = chkSaturday.ForeColorDisabled =
                chkFriday.ForeColorDisabled = chkThursday.ForeColorDisabled = chkWednesday.ForeColorDisabled = chkTuesday.ForeColorDisabled = chkMonday.ForeColorDisabled = Skin.CheckBox.ForeColorDisabled;
            chkSunday.Text = Strings.SchdSunday;
            chkSaturday.Text = Strings.SchdSaturday;
            lSelectDays.Text = Strings.SchdSelectDays;
            // The weekday checkboxes are enabled only if Weekly is checked at this point. This
            // sets the starting state only; nothing here updates it when the frequency changes.
            chkMonday.SetEnabled(chkWeekly.Checked);
            chkTuesday.SetEnabled(chkWeekly.Checked);
            chkWednesday.SetEnabled(chkWeekly.Checked);
            chkThursday.SetEnabled(chkWeekly.Checked);
            chkFriday.SetEnabled(chkWeekly.Checked);
            chkSaturday.SetEnabled(chkWeekly.Checked);
            chkSunday.SetEnabled(chkWeekly.Checked);
            chkSchdBrowserHist.Text = Strings.lb_Browser;
            chkSchdPasswords.Text = Strings.SettingsSchedule_chkb_Passwords;
            chkSchdProfiles.Text = Strings.TxtProfile;
            chkSchdCookies.Text = Strings.ScreenBrowserHist_ScreenBrowserHist_Tracking_records;
            chkDocuments.Text = Strings.MainWindow_MainWindow_Documents;
            lRunAs.Text = Strings.SettingsSchedule_lbRun_as_following_user;
            lWithPassword.Text = Strings.SettingsSchedule_lbWithPass;
            chkOnlyLogin.Text = Strings.SettingsSchedule_chkb_Run_only;
            chkRunWhether.Text = Strings.SettingsSchedule_chkb_Run_Whether;
            lbBorderTop.BackColor = lbBorderRight.BackColor = lbBorderLeft.BackColor =
            lbBorderBottom.BackColor = System.Drawing.Color.WhiteSmoke;
            // The schedule date starts at today with the time part cleared to midnight, because
            // DateTime.Date drops the time of day.
            dtSchdOn.Date = DateTime.Now.Date;
        }
    }
}
