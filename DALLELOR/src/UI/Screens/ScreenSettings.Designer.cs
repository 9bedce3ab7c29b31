namespace DALLELOR.UI.Screens
{
    partial class ScreenSettings
    {
        #region FORM INITIALIZATION
        private void InitializeComponent()
        {
            DALLELOR.UI.ListView.GLColumn columnVaultAccess = new DALLELOR.UI.ListView.GLColumn();
            DALLELOR.UI.ListView.GLColumn columnIntervals = new DALLELOR.UI.ListView.GLColumn();
            DALLELOR.UI.ListView.GLColumn columnLang = new DALLELOR.UI.ListView.GLColumn();
            DALLELOR.UI.ListView.GLColumn columnLogFirst = new DALLELOR.UI.ListView.GLColumn();
            DALLELOR.UI.ListView.GLColumn columnLogSecond = new DALLELOR.UI.ListView.GLColumn();
            DALLELOR.UI.ListView.GLColumn columnUserName = new DALLELOR.UI.ListView.GLColumn();
            DALLELOR.UI.ListView.GLColumn columnTaskFirst = new DALLELOR.UI.ListView.GLColumn();
            DALLELOR.UI.ListView.GLColumn columnTaskSecond = new DALLELOR.UI.ListView.GLColumn();
            DALLELOR.UI.ListView.GLColumn columnTaskThird = new DALLELOR.UI.ListView.GLColumn();
            DALLELOR.UI.ListView.GLColumn columnTaskEdit = new DALLELOR.UI.ListView.GLColumn();
            this.rbLog = new System.Windows.Forms.RadioButton();
            this.rbScanAreas = new System.Windows.Forms.RadioButton();
            this.rbGeneral = new System.Windows.Forms.RadioButton();
            this.rbScheduler = new System.Windows.Forms.RadioButton();
            this.pnlGeneral = new DALLELOR.UI.TransparentPanel();
            this.listVaultPasswordAccess = new DALLELOR.UI.ListView.GlacialList();
            this.lbVaultSettingAccess = new DALLELOR.UI.LabelDisabled();
            this.cbVaultSettingAccess = new DALLELOR.UI.TransparentCombo();
            this.chkExitOnClose = new DALLELOR.UI.CustomCheckBox();
            this.chkRecetWebsiteLoginRecords = new DALLELOR.UI.CustomCheckBox();
            this.updIntervalList = new DALLELOR.UI.ListView.GlacialList();
            this.lbSafeBrowsing = new System.Windows.Forms.Label();
            this.cbUbdateInterval = new DALLELOR.UI.TransparentCombo();
            this.btnBlockingExclusionManager = new DALLELOR.UI.ImageButton();
            this.chkDisablePopups = new DALLELOR.UI.CustomCheckBox();
            this.chkShowPassword = new DALLELOR.UI.CustomCheckBox();
            this.calendar = new DALLELOR.UI.Calendar.MonthCalendar();
            this.listLang = new DALLELOR.UI.ListView.GlacialList();
            this.cbLanguage = new DALLELOR.UI.TransparentCombo();
            this.chkShowPasswordPopup = new DALLELOR.UI.CustomCheckBox();
            this.chkStartScanAfterStartup = new DALLELOR.UI.CustomCheckBox();
            this.chkAutoCheckForUpdates = new DALLELOR.UI.CustomCheckBox();
            this.chkRunAtStartup = new DALLELOR.UI.CustomCheckBox();
            this.lLanguage = new System.Windows.Forms.Label();
            this.btnApplyGeneral = new DALLELOR.UI.ImageButton();
            this.pnlScanAreas = new DALLELOR.UI.TransparentPanel();
            this.chkEdgiumCookies = new DALLELOR.UI.CustomCheckBox();
            this.chkEdgiumHistory = new DALLELOR.UI.CustomCheckBox();
            this.chkEdgiumProfile = new DALLELOR.UI.CustomCheckBox();
            this.chkEdgiumUserPass = new DALLELOR.UI.CustomCheckBox();
            this.btnApply = new DALLELOR.UI.ImageButton();
            this.chkLocalDocuments = new DALLELOR.UI.CustomCheckBox();
            this.lUserPass = new System.Windows.Forms.Label();
            this.chkIeCookies = new DALLELOR.UI.CustomCheckBox();
            this.chkIeUnP = new DALLELOR.UI.CustomCheckBox();
            this.chkChromeProfile = new DALLELOR.UI.CustomCheckBox();
            this.chkChromeCookies = new DALLELOR.UI.CustomCheckBox();
            this.chkChromeHist = new DALLELOR.UI.CustomCheckBox();
            this.chkChromeUnP = new DALLELOR.UI.CustomCheckBox();
            this.chkFirefoxProfile = new DALLELOR.UI.CustomCheckBox();
            this.chkFirefoxCookies = new DALLELOR.UI.CustomCheckBox();
            this.chkFirefoxHist = new DALLELOR.UI.CustomCheckBox();
            this.chkFirefoxUnP = new DALLELOR.UI.CustomCheckBox();
            this.chkCookies = new DALLELOR.UI.CustomCheckBox();
            this.chkBrowserHistory = new DALLELOR.UI.CustomCheckBox();
            this.chkProfile = new DALLELOR.UI.CustomCheckBox();
            this.chkUserAndPassword = new DALLELOR.UI.CustomCheckBox();
            this.chkIeHist = new DALLELOR.UI.CustomCheckBox();
            this.pnlLogDetails = new DALLELOR.UI.TransparentPanel();
            this.btnClean = new DALLELOR.UI.ImageButton();
            this.listLog = new DALLELOR.UI.ListView.GlacialList();
            this.pnlScheduler2 = new DALLELOR.UI.TransparentPanel();
            this.chkDocuments = new DALLELOR.UI.CustomCheckBox();
            this.chkSunday = new DALLELOR.UI.CustomCheckBox();
            this.chkSaturday = new DALLELOR.UI.CustomCheckBox();
            this.chkFriday = new DALLELOR.UI.CustomCheckBox();
            this.chkThursday = new DALLELOR.UI.CustomCheckBox();
            this.chkWednesday = new DALLELOR.UI.CustomCheckBox();
            this.chkTuesday = new DALLELOR.UI.CustomCheckBox();
            this.chkMonday = new DALLELOR.UI.CustomCheckBox();
            this.lSelectDays = new System.Windows.Forms.Label();
            this.lbBorderRight = new System.Windows.Forms.Label();
            this.lbBorderLeft = new System.Windows.Forms.Label();
            this.lbBorderTop = new System.Windows.Forms.Label();
            this.lbBorderBottom = new System.Windows.Forms.Label();
            this.cdtpicker = new DALLELOR.UI.Cdtpicker();
            this.calendarSchd = new DALLELOR.UI.Calendar.MonthCalendar();
            this.listSchdUserNames = new DALLELOR.UI.ListView.GlacialList();
            this.pnlPass = new DALLELOR.UI.TransparentPanel();
            this.txtPassword = new DALLELOR.UI.TransparentTextBox();
            this.pnlName = new DALLELOR.UI.TransparentPanel();
            this.txtName = new DALLELOR.UI.TransparentTextBox();
            this.dtSchdOn = new DALLELOR.UI.TransparentDateTime();
            this.cbUser = new DALLELOR.UI.TransparentCombo();
            this.chkRunWhether = new DALLELOR.UI.CustomCheckBox();
            this.chkMonthly = new DALLELOR.UI.CustomCheckBox();
            this.chkWeekly = new DALLELOR.UI.CustomCheckBox();
            this.chkDaily = new DALLELOR.UI.CustomCheckBox();
            this.chkOnce = new DALLELOR.UI.CustomCheckBox();
            this.chkOnlyLogin = new DALLELOR.UI.CustomCheckBox();
            this.btnGoBack = new DALLELOR.UI.ImageButton();
            this.chkSchdBrowserHist = new DALLELOR.UI.CustomCheckBox();
            this.chkSchdProfiles = new DALLELOR.UI.CustomCheckBox();
            this.chkSchdCookies = new DALLELOR.UI.CustomCheckBox();
            this.chkSchdPasswords = new DALLELOR.UI.CustomCheckBox();
            this.lOn = new System.Windows.Forms.Label();
            this.lAt = new System.Windows.Forms.Label();
            this.lClean = new System.Windows.Forms.Label();
            this.lRunTask = new System.Windows.Forms.Label();
            this.lSecurityOptions = new System.Windows.Forms.Label();
            this.lWithPassword = new System.Windows.Forms.Label();
            this.lRunAs = new System.Windows.Forms.Label();
            this.lTaskName = new System.Windows.Forms.Label();
            this.btnApplySchd = new DALLELOR.UI.ImageButton();
            this.pnlScheduler1 = new DALLELOR.UI.TransparentPanel();
            this.lbEditTask = new System.Windows.Forms.Label();
            this.listScheduledTasks = new DALLELOR.UI.ListView.GlacialList();
            this.btnAddSchd = new DALLELOR.UI.ImageButton();
            this.btnRemoveSchd = new DALLELOR.UI.ImageButton();
            this.chkDisableUacPreApproval = new DALLELOR.UI.CustomCheckBox();
            this.pnlGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnBlockingExclusionManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApplyGeneral)).BeginInit();
            this.pnlScanAreas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).BeginInit();
            this.pnlLogDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClean)).BeginInit();
            this.pnlScheduler2.SuspendLayout();
            this.pnlPass.SuspendLayout();
            this.pnlName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnGoBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApplySchd)).BeginInit();
            this.pnlScheduler1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddSchd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRemoveSchd)).BeginInit();
            this.SuspendLayout();
            // 
            // rbLog
            // 
            this.rbLog.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbLog.BackColor = System.Drawing.Color.Transparent;
            this.rbLog.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.rbLog.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.rbLog.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.rbLog.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.rbLog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbLog.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbLog.ForeColor = System.Drawing.Color.White;
            this.rbLog.Location = new System.Drawing.Point(450, 31);
            this.rbLog.Name = "rbLog";
            this.rbLog.Size = new System.Drawing.Size(150, 28);
            this.rbLog.TabIndex = 20;
            this.rbLog.Text = "Log Details*";
            this.rbLog.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbLog.UseVisualStyleBackColor = false;
            this.rbLog.Click += new System.EventHandler(this.OnTabClick);
            // 
            // rbScanAreas
            // 
            this.rbScanAreas.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbScanAreas.BackColor = System.Drawing.Color.Transparent;
            this.rbScanAreas.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.rbScanAreas.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.rbScanAreas.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.rbScanAreas.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.rbScanAreas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbScanAreas.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbScanAreas.ForeColor = System.Drawing.Color.White;
            this.rbScanAreas.Location = new System.Drawing.Point(301, 31);
            this.rbScanAreas.Name = "rbScanAreas";
            this.rbScanAreas.Size = new System.Drawing.Size(150, 28);
            this.rbScanAreas.TabIndex = 21;
            this.rbScanAreas.Text = "Scan Areas*";
            this.rbScanAreas.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbScanAreas.UseVisualStyleBackColor = false;
            this.rbScanAreas.Click += new System.EventHandler(this.OnTabClick);
            // 
            // rbGeneral
            // 
            this.rbGeneral.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbGeneral.BackColor = System.Drawing.Color.Transparent;
            this.rbGeneral.Checked = true;
            this.rbGeneral.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.rbGeneral.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.rbGeneral.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.rbGeneral.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.rbGeneral.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbGeneral.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbGeneral.ForeColor = System.Drawing.Color.White;
            this.rbGeneral.Location = new System.Drawing.Point(152, 31);
            this.rbGeneral.Name = "rbGeneral";
            this.rbGeneral.Size = new System.Drawing.Size(150, 28);
            this.rbGeneral.TabIndex = 22;
            this.rbGeneral.TabStop = true;
            this.rbGeneral.Text = "General*";
            this.rbGeneral.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbGeneral.UseVisualStyleBackColor = false;
            this.rbGeneral.Click += new System.EventHandler(this.OnTabClick);
            // 
            // rbScheduler
            // 
            this.rbScheduler.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbScheduler.BackColor = System.Drawing.Color.Transparent;
            this.rbScheduler.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.rbScheduler.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.rbScheduler.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.rbScheduler.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.rbScheduler.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbScheduler.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbScheduler.ForeColor = System.Drawing.Color.White;
            this.rbScheduler.Location = new System.Drawing.Point(599, 31);
            this.rbScheduler.Name = "rbScheduler";
            this.rbScheduler.Size = new System.Drawing.Size(150, 28);
            this.rbScheduler.TabIndex = 21;
            this.rbScheduler.Text = "Schedule*";
            this.rbScheduler.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbScheduler.UseVisualStyleBackColor = false;
            this.rbScheduler.Click += new System.EventHandler(this.OnTabClick);
            // 
            // pnlGeneral
            // 
            this.pnlGeneral.Controls.Add(this.chkDisableUacPreApproval);
            this.pnlGeneral.Controls.Add(this.listVaultPasswordAccess);
            this.pnlGeneral.Controls.Add(this.lbVaultSettingAccess);
            this.pnlGeneral.Controls.Add(this.cbVaultSettingAccess);
            this.pnlGeneral.Controls.Add(this.chkExitOnClose);
            this.pnlGeneral.Controls.Add(this.chkRecetWebsiteLoginRecords);
            this.pnlGeneral.Controls.Add(this.updIntervalList);
            this.pnlGeneral.Controls.Add(this.lbSafeBrowsing);
            this.pnlGeneral.Controls.Add(this.cbUbdateInterval);
            this.pnlGeneral.Controls.Add(this.btnBlockingExclusionManager);
            this.pnlGeneral.Controls.Add(this.chkDisablePopups);
            this.pnlGeneral.Controls.Add(this.chkShowPassword);
            this.pnlGeneral.Controls.Add(this.calendar);
            this.pnlGeneral.Controls.Add(this.listLang);
            this.pnlGeneral.Controls.Add(this.cbLanguage);
            this.pnlGeneral.Controls.Add(this.chkShowPasswordPopup);
            this.pnlGeneral.Controls.Add(this.chkStartScanAfterStartup);
            this.pnlGeneral.Controls.Add(this.chkAutoCheckForUpdates);
            this.pnlGeneral.Controls.Add(this.chkRunAtStartup);
            this.pnlGeneral.Controls.Add(this.lLanguage);
            this.pnlGeneral.Controls.Add(this.btnApplyGeneral);
            this.pnlGeneral.Location = new System.Drawing.Point(13, 71);
            this.pnlGeneral.Margin = new System.Windows.Forms.Padding(0);
            this.pnlGeneral.Name = "pnlGeneral";
            this.pnlGeneral.Size = new System.Drawing.Size(873, 322);
            this.pnlGeneral.TabIndex = 23;
            this.pnlGeneral.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
            // 
            // listVaultPasswordAccess
            // 
            this.listVaultPasswordAccess.AllowColumnResize = true;
            this.listVaultPasswordAccess.AllowMultiselect = false;
            this.listVaultPasswordAccess.AlternateBackground = System.Drawing.Color.DarkGreen;
            this.listVaultPasswordAccess.AlternatingColors = false;
            this.listVaultPasswordAccess.AutoHeight = false;
            this.listVaultPasswordAccess.BackColor = System.Drawing.Color.Transparent;
            this.listVaultPasswordAccess.BackgroundStretchToFit = true;
            this.listVaultPasswordAccess.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.listVaultPasswordAccess.BorderStyle = System.Windows.Forms.FlatStyle.Flat;
            this.listVaultPasswordAccess.BorderWidth = 1;
            this.listVaultPasswordAccess.CheckBoxChecked = global::DALLELOR.Properties.Resources.checkbox_check2;
            this.listVaultPasswordAccess.CheckBoxPenOffsetHorizontal = 0;
            this.listVaultPasswordAccess.CheckBoxUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2;
            this.listVaultPasswordAccess.CheckBoxUncheckedDisabled = global::DALLELOR.Properties.Resources.checkbox_uncheck2_disabled;
            this.listVaultPasswordAccess.CheckBoxUncheckedPen = null;
            columnVaultAccess.ActivatedEmbeddedType = DALLELOR.UI.ListView.GLActivatedEmbeddedTypes.None;
            columnVaultAccess.Asteriks = false;
            columnVaultAccess.CheckBoxes = false;
            columnVaultAccess.CheckBoxInHeader = false;
            columnVaultAccess.Checked = false;
            columnVaultAccess.Enabled = false;
            columnVaultAccess.ImageAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            columnVaultAccess.MaxColumnWidth = 0;
            columnVaultAccess.MinimumColumnWidth = 0;
            columnVaultAccess.Name = "Column1";
            columnVaultAccess.NumericSort = false;
            columnVaultAccess.Text = "Column";
            columnVaultAccess.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            columnVaultAccess.Width = 170;
            this.listVaultPasswordAccess.Columns.AddRange(new DALLELOR.UI.ListView.GLColumn[] {
            columnVaultAccess});
            this.listVaultPasswordAccess.ControlStyle = DALLELOR.UI.ListView.GLControlStyles.SuperFlat;
            this.listVaultPasswordAccess.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listVaultPasswordAccess.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.listVaultPasswordAccess.FullRowSelect = true;
            this.listVaultPasswordAccess.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.listVaultPasswordAccess.GridColorHorizontal = System.Drawing.Color.LightBlue;
            this.listVaultPasswordAccess.GridLines = DALLELOR.UI.ListView.GLGridLines.gridBoth;
            this.listVaultPasswordAccess.GridLinesInHeader = true;
            this.listVaultPasswordAccess.GridLineStyle = DALLELOR.UI.ListView.GLGridLineStyles.gridNone;
            this.listVaultPasswordAccess.GridLineWidth = 1F;
            this.listVaultPasswordAccess.GridTypes = DALLELOR.UI.ListView.GLGridTypes.gridOnExists;
            this.listVaultPasswordAccess.HeaderContentAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.listVaultPasswordAccess.HeaderFont = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listVaultPasswordAccess.HeaderHeight = 0;
            this.listVaultPasswordAccess.HeaderVisible = false;
            this.listVaultPasswordAccess.HeaderWordWrap = false;
            this.listVaultPasswordAccess.HideHorizontalScroll = false;
            this.listVaultPasswordAccess.HotColumnTracking = false;
            this.listVaultPasswordAccess.HotItemTracking = true;
            this.listVaultPasswordAccess.HotTrackingColor = System.Drawing.Color.LightGray;
            this.listVaultPasswordAccess.HoverEvents = false;
            this.listVaultPasswordAccess.HoverTime = 1;
            this.listVaultPasswordAccess.ImageColumnAccending = null;
            this.listVaultPasswordAccess.ImageColumnDescending = null;
            this.listVaultPasswordAccess.ImageList = null;
            this.listVaultPasswordAccess.ItemHeight = 24;
            this.listVaultPasswordAccess.ItemWordWrap = false;
            this.listVaultPasswordAccess.ListStates = DALLELOR.UI.ListView.ListStates.stateNone;
            this.listVaultPasswordAccess.Location = new System.Drawing.Point(610, 328);
            this.listVaultPasswordAccess.MinimalnaSirinaKolone = 0;
            this.listVaultPasswordAccess.Name = "listVaultPasswordAccess";
            this.listVaultPasswordAccess.RadioButton = false;
            this.listVaultPasswordAccess.RadioChecked = null;
            this.listVaultPasswordAccess.RadioUnchecked = null;
            this.listVaultPasswordAccess.RadioUncheckedDisabled = null;
            this.listVaultPasswordAccess.Selectable = true;
            this.listVaultPasswordAccess.SelectedTextColor = System.Drawing.Color.White;
            this.listVaultPasswordAccess.SelectionColor = System.Drawing.Color.SlateGray;
            this.listVaultPasswordAccess.ShowBorder = true;
            this.listVaultPasswordAccess.ShowFocusRect = false;
            this.listVaultPasswordAccess.Size = new System.Drawing.Size(210, 72);
            this.listVaultPasswordAccess.SortType = DALLELOR.UI.ListView.SortTypes.InsertionSort;
            this.listVaultPasswordAccess.SuperFlatClickedColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.listVaultPasswordAccess.SuperFlatHeaderColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.listVaultPasswordAccess.TabIndex = 137;
            this.listVaultPasswordAccess.Click += new System.EventHandler(this.OnDropdownListClick);
            this.listVaultPasswordAccess.Leave += new System.EventHandler(this.OnLeave);
            this.listVaultPasswordAccess.MouseLeave += new System.EventHandler(this.OnLeave);
            // 
            // lbVaultSettingAccess
            // 
            this.lbVaultSettingAccess.AutoEllipsis = true;
            this.lbVaultSettingAccess.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbVaultSettingAccess.ForeColor = System.Drawing.Color.White;
            this.lbVaultSettingAccess.Location = new System.Drawing.Point(615, 81);
            this.lbVaultSettingAccess.Name = "lbVaultSettingAccess";
            this.lbVaultSettingAccess.Size = new System.Drawing.Size(255, 18);
            this.lbVaultSettingAccess.TabIndex = 90;
            this.lbVaultSettingAccess.Text = "Language*";
            this.lbVaultSettingAccess.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbVaultSettingAccess
            // 
            this.cbVaultSettingAccess.BackColor = System.Drawing.Color.Transparent;
            this.cbVaultSettingAccess.List = this.listVaultPasswordAccess;
            this.cbVaultSettingAccess.Location = new System.Drawing.Point(610, 101);
            this.cbVaultSettingAccess.Margin = new System.Windows.Forms.Padding(0);
            this.cbVaultSettingAccess.Name = "cbVaultSettingAccess";
            this.cbVaultSettingAccess.Size = new System.Drawing.Size(210, 27);
            this.cbVaultSettingAccess.TabIndex = 89;
            // 
            // chkExitOnClose
            // 
            this.chkExitOnClose.AutoSize = true;
            this.chkExitOnClose.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkExitOnClose.BackColor = System.Drawing.Color.Transparent;
            this.chkExitOnClose.CheckBoxPosition = DALLELOR.UI.CustomCheckBox.VerticalAlignment.Middle;
            this.chkExitOnClose.ForeColorDisabled = System.Drawing.Color.DarkGray;
            this.chkExitOnClose.Image = null;
            this.chkExitOnClose.ImageDisabledChecked = global::DALLELOR.Properties.Resources.switch_on_disabled;
            this.chkExitOnClose.ImageDisabledUnchecked = global::DALLELOR.Properties.Resources.switch_off_disabled;
            this.chkExitOnClose.ImageNormalChecked = global::DALLELOR.Properties.Resources.switch_on;
            this.chkExitOnClose.ImageNormalUnhecked = global::DALLELOR.Properties.Resources.switch_off;
            this.chkExitOnClose.ImagePress = null;
            this.chkExitOnClose.ImageTrackingChecked = null;
            this.chkExitOnClose.ImageTrackingUnchecked = null;
            this.chkExitOnClose.IssueCount = -1;
            this.chkExitOnClose.Location = new System.Drawing.Point(89, 26);
            this.chkExitOnClose.Margin = new System.Windows.Forms.Padding(0);
            this.chkExitOnClose.Name = "chkExitOnClose";
            this.chkExitOnClose.RadioButton = true;
            this.chkExitOnClose.Size = new System.Drawing.Size(150, 23);
            this.chkExitOnClose.TabIndex = 89;
            this.chkExitOnClose.Tag = 0;
            this.chkExitOnClose.Text = "Exit on close*";
            this.chkExitOnClose.TextColor = System.Drawing.Color.White;
            this.chkExitOnClose.CheckedChanged += new System.EventHandler(this.OnGeneralCheckedChanged);
            // 
            // chkRecetWebsiteLoginRecords
            // 
            this.chkRecetWebsiteLoginRecords.AutoSize = true;
            this.chkRecetWebsiteLoginRecords.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkRecetWebsiteLoginRecords.BackColor = System.Drawing.Color.Transparent;
            this.chkRecetWebsiteLoginRecords.CheckBoxPosition = DALLELOR.UI.CustomCheckBox.VerticalAlignment.Middle;
            this.chkRecetWebsiteLoginRecords.ForeColorDisabled = System.Drawing.Color.DarkGray;
            this.chkRecetWebsiteLoginRecords.Image = null;
            this.chkRecetWebsiteLoginRecords.ImageDisabledChecked = global::DALLELOR.Properties.Resources.switch_on_disabled;
            this.chkRecetWebsiteLoginRecords.ImageDisabledUnchecked = global::DALLELOR.Properties.Resources.switch_off_disabled;
            this.chkRecetWebsiteLoginRecords.ImageNormalChecked = global::DALLELOR.Properties.Resources.switch_on;
            this.chkRecetWebsiteLoginRecords.ImageNormalUnhecked = global::DALLELOR.Properties.Resources.switch_off;
            this.chkRecetWebsiteLoginRecords.ImagePress = null;
            this.chkRecetWebsiteLoginRecords.ImageTrackingChecked = null;
            this.chkRecetWebsiteLoginRecords.ImageTrackingUnchecked = null;
            this.chkRecetWebsiteLoginRecords.IssueCount = -1;
            this.chkRecetWebsiteLoginRecords.Location = new System.Drawing.Point(89, 194);
            this.chkRecetWebsiteLoginRecords.Margin = new System.Windows.Forms.Padding(0);
            this.chkRecetWebsiteLoginRecords.Name = "chkRecetWebsiteLoginRecords";
            this.chkRecetWebsiteLoginRecords.RadioButton = true;
            this.chkRecetWebsiteLoginRecords.Size = new System.Drawing.Size(233, 23);
            this.chkRecetWebsiteLoginRecords.TabIndex = 84;
            this.chkRecetWebsiteLoginRecords.Tag = 0;
            this.chkRecetWebsiteLoginRecords.Text = "Recent website login records*";
            this.chkRecetWebsiteLoginRecords.TextColor = System.Drawing.Color.White;
            this.chkRecetWebsiteLoginRecords.CheckedChanged += new System.EventHandler(this.OnGeneralCheckedChanged);
            // 
            // updIntervalList
            // 
            this.updIntervalList.AllowColumnResize = true;
            this.updIntervalList.AllowMultiselect = false;
            this.updIntervalList.AlternateBackground = System.Drawing.Color.DarkGreen;
            this.updIntervalList.AlternatingColors = false;
            this.updIntervalList.AutoHeight = false;
            this.updIntervalList.BackColor = System.Drawing.Color.Transparent;
            this.updIntervalList.BackgroundStretchToFit = true;
            this.updIntervalList.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.updIntervalList.BorderStyle = System.Windows.Forms.FlatStyle.Flat;
            this.updIntervalList.BorderWidth = 1;
            this.updIntervalList.CheckBoxChecked = global::DALLELOR.Properties.Resources.checkbox_check2;
            this.updIntervalList.CheckBoxPenOffsetHorizontal = 0;
            this.updIntervalList.CheckBoxUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2;
            this.updIntervalList.CheckBoxUncheckedDisabled = global::DALLELOR.Properties.Resources.checkbox_uncheck2_disabled;
            this.updIntervalList.CheckBoxUncheckedPen = null;
            columnIntervals.ActivatedEmbeddedType = DALLELOR.UI.ListView.GLActivatedEmbeddedTypes.None;
            columnIntervals.Asteriks = false;
            columnIntervals.CheckBoxes = false;
            columnIntervals.CheckBoxInHeader = false;
            columnIntervals.Checked = false;
            columnIntervals.Enabled = false;
            columnIntervals.ImageAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            columnIntervals.MaxColumnWidth = 0;
            columnIntervals.MinimumColumnWidth = 0;
            columnIntervals.Name = "ColumnIntervals";
            columnIntervals.NumericSort = false;
            columnIntervals.Text = "Column";
            columnIntervals.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            columnIntervals.Width = 170;
            this.updIntervalList.Columns.AddRange(new DALLELOR.UI.ListView.GLColumn[] {
            columnIntervals});
            this.updIntervalList.ControlStyle = DALLELOR.UI.ListView.GLControlStyles.SuperFlat;
            this.updIntervalList.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.updIntervalList.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.updIntervalList.FullRowSelect = true;
            this.updIntervalList.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.updIntervalList.GridColorHorizontal = System.Drawing.Color.LightBlue;
            this.updIntervalList.GridLines = DALLELOR.UI.ListView.GLGridLines.gridBoth;
            this.updIntervalList.GridLinesInHeader = true;
            this.updIntervalList.GridLineStyle = DALLELOR.UI.ListView.GLGridLineStyles.gridNone;
            this.updIntervalList.GridLineWidth = 1F;
            this.updIntervalList.GridTypes = DALLELOR.UI.ListView.GLGridTypes.gridOnExists;
            this.updIntervalList.HeaderContentAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.updIntervalList.HeaderFont = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.updIntervalList.HeaderHeight = 0;
            this.updIntervalList.HeaderVisible = false;
            this.updIntervalList.HeaderWordWrap = false;
            this.updIntervalList.HideHorizontalScroll = false;
            this.updIntervalList.HotColumnTracking = false;
            this.updIntervalList.HotItemTracking = true;
            this.updIntervalList.HotTrackingColor = System.Drawing.Color.LightGray;
            this.updIntervalList.HoverEvents = false;
            this.updIntervalList.HoverTime = 1;
            this.updIntervalList.ImageColumnAccending = null;
            this.updIntervalList.ImageColumnDescending = null;
            this.updIntervalList.ImageList = null;
            this.updIntervalList.ItemHeight = 24;
            this.updIntervalList.ItemWordWrap = false;
            this.updIntervalList.ListStates = DALLELOR.UI.ListView.ListStates.stateNone;
            this.updIntervalList.Location = new System.Drawing.Point(606, 246);
            this.updIntervalList.MinimalnaSirinaKolone = 0;
            this.updIntervalList.Name = "updIntervalList";
            this.updIntervalList.RadioButton = false;
            this.updIntervalList.RadioChecked = null;
            this.updIntervalList.RadioUnchecked = null;
            this.updIntervalList.RadioUncheckedDisabled = null;
            this.updIntervalList.Selectable = true;
            this.updIntervalList.SelectedTextColor = System.Drawing.Color.White;
            this.updIntervalList.SelectionColor = System.Drawing.Color.SlateGray;
            this.updIntervalList.ShowBorder = true;
            this.updIntervalList.ShowFocusRect = false;
            this.updIntervalList.Size = new System.Drawing.Size(210, 120);
            this.updIntervalList.SortType = DALLELOR.UI.ListView.SortTypes.InsertionSort;
            this.updIntervalList.SuperFlatClickedColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.updIntervalList.SuperFlatHeaderColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.updIntervalList.TabIndex = 83;
            this.updIntervalList.Click += new System.EventHandler(this.OnDropdownListLangAndSchedulerClick);
            this.updIntervalList.Leave += new System.EventHandler(this.OnLeave);
            // 
            // lbSafeBrowsing
            // 
            this.lbSafeBrowsing.AutoEllipsis = true;
            this.lbSafeBrowsing.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSafeBrowsing.ForeColor = System.Drawing.Color.White;
            this.lbSafeBrowsing.Location = new System.Drawing.Point(615, 135);
            this.lbSafeBrowsing.Name = "lbSafeBrowsing";
            this.lbSafeBrowsing.Size = new System.Drawing.Size(270, 18);
            this.lbSafeBrowsing.TabIndex = 82;
            this.lbSafeBrowsing.Text = "Safe browsing definition update*";
            this.lbSafeBrowsing.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbUbdateInterval
            // 
            this.cbUbdateInterval.BackColor = System.Drawing.Color.Transparent;
            this.cbUbdateInterval.List = this.updIntervalList;
            this.cbUbdateInterval.Location = new System.Drawing.Point(610, 155);
            this.cbUbdateInterval.Margin = new System.Windows.Forms.Padding(0);
            this.cbUbdateInterval.Name = "cbUbdateInterval";
            this.cbUbdateInterval.Size = new System.Drawing.Size(210, 27);
            this.cbUbdateInterval.TabIndex = 81;
            // 
            // btnBlockingExclusionManager
            // 
            this.btnBlockingExclusionManager.BackColor = System.Drawing.Color.Transparent;
            this.btnBlockingExclusionManager.HeaderButton = false;
            this.btnBlockingExclusionManager.HorizontalniPomakTexta = 0;
            this.btnBlockingExclusionManager.Image = global::DALLELOR.Properties.Resources.btn_blocking_exclusion_normal;
            this.btnBlockingExclusionManager.ImageDisabled = null;
            this.btnBlockingExclusionManager.ImageNormal = global::DALLELOR.Properties.Resources.btn_blocking_exclusion_normal;
            this.btnBlockingExclusionManager.ImagePressed = global::DALLELOR.Properties.Resources.btn_blocking_exclusion_pressed;
            this.btnBlockingExclusionManager.ImageTracking = global::DALLELOR.Properties.Resources.btn_blocking_exclusion_hover;
            this.btnBlockingExclusionManager.InitialImage = global::DALLELOR.Properties.Resources.btn_blocking_exclusion_normal;
            this.btnBlockingExclusionManager.IsPressed = false;
            this.btnBlockingExclusionManager.Location = new System.Drawing.Point(610, 209);
            this.btnBlockingExclusionManager.Name = "btnBlockingExclusionManager";
            this.btnBlockingExclusionManager.Size = new System.Drawing.Size(220, 35);
            this.btnBlockingExclusionManager.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnBlockingExclusionManager.TabIndex = 80;
            this.btnBlockingExclusionManager.TabStop = false;
            this.btnBlockingExclusionManager.Text = "Blocking Exclusion manager*";
            this.btnBlockingExclusionManager.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnBlockingExclusionManager.TextAlternateColor = System.Drawing.Color.White;
            this.btnBlockingExclusionManager.TextColor = System.Drawing.Color.White;
            this.btnBlockingExclusionManager.TextDisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnBlockingExclusionManager.TextFont = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBlockingExclusionManager.TextHoverColor = System.Drawing.Color.White;
            this.btnBlockingExclusionManager.Click += new System.EventHandler(this.btnBlockingExclusionManager_Click);
            // 
            // chkDisablePopups
            // 
            this.chkDisablePopups.AutoSize = true;
            this.chkDisablePopups.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkDisablePopups.BackColor = System.Drawing.Color.Transparent;
            this.chkDisablePopups.CheckBoxPosition = DALLELOR.UI.CustomCheckBox.VerticalAlignment.Middle;
            this.chkDisablePopups.ForeColorDisabled = System.Drawing.Color.DarkGray;
            this.chkDisablePopups.Image = null;
            this.chkDisablePopups.ImageDisabledChecked = global::DALLELOR.Properties.Resources.switch_on_disabled;
            this.chkDisablePopups.ImageDisabledUnchecked = global::DALLELOR.Properties.Resources.switch_off_disabled;
            this.chkDisablePopups.ImageNormalChecked = global::DALLELOR.Properties.Resources.switch_on;
            this.chkDisablePopups.ImageNormalUnhecked = global::DALLELOR.Properties.Resources.switch_off;
            this.chkDisablePopups.ImagePress = null;
            this.chkDisablePopups.ImageTrackingChecked = null;
            this.chkDisablePopups.ImageTrackingUnchecked = null;
            this.chkDisablePopups.IssueCount = -1;
            this.chkDisablePopups.Location = new System.Drawing.Point(89, 146);
            this.chkDisablePopups.Margin = new System.Windows.Forms.Padding(0);
            this.chkDisablePopups.Name = "chkDisablePopups";
            this.chkDisablePopups.RadioButton = true;
            this.chkDisablePopups.Size = new System.Drawing.Size(253, 23);
            this.chkDisablePopups.TabIndex = 79;
            this.chkDisablePopups.Tag = 0;
            this.chkDisablePopups.Text = "Disable scan results notification*";
            this.chkDisablePopups.TextColor = System.Drawing.Color.White;
            this.chkDisablePopups.CheckedChanged += new System.EventHandler(this.OnGeneralCheckedChanged);
            // 
            // chkShowPassword
            // 
            this.chkShowPassword.AutoSize = true;
            this.chkShowPassword.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkShowPassword.BackColor = System.Drawing.Color.Transparent;
            this.chkShowPassword.CheckBoxPosition = DALLELOR.UI.CustomCheckBox.VerticalAlignment.Middle;
            this.chkShowPassword.ForeColorDisabled = System.Drawing.Color.DarkGray;
            this.chkShowPassword.Image = null;
            this.chkShowPassword.ImageDisabledChecked = global::DALLELOR.Properties.Resources.switch_on_disabled;
            this.chkShowPassword.ImageDisabledUnchecked = global::DALLELOR.Properties.Resources.switch_off_disabled;
            this.chkShowPassword.ImageNormalChecked = global::DALLELOR.Properties.Resources.switch_on;
            this.chkShowPassword.ImageNormalUnhecked = global::DALLELOR.Properties.Resources.switch_off;
            this.chkShowPassword.ImagePress = null;
            this.chkShowPassword.ImageTrackingChecked = null;
            this.chkShowPassword.ImageTrackingUnchecked = null;
            this.chkShowPassword.IssueCount = -1;
            this.chkShowPassword.Location = new System.Drawing.Point(89, 170);
            this.chkShowPassword.Margin = new System.Windows.Forms.Padding(0);
            this.chkShowPassword.Name = "chkShowPassword";
            this.chkShowPassword.RadioButton = true;
            this.chkShowPassword.Size = new System.Drawing.Size(153, 23);
            this.chkShowPassword.TabIndex = 78;
            this.chkShowPassword.Tag = 0;
            this.chkShowPassword.Text = "Show Password*";
            this.chkShowPassword.TextColor = System.Drawing.Color.White;
            this.chkShowPassword.CheckedChanged += new System.EventHandler(this.OnGeneralCheckedChanged);
            // 
            // calendar
            // 
            this.calendar.ActiveMonth.Month = 7;
            this.calendar.ActiveMonth.Year = 2015;
            this.calendar.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.calendar.Culture = new System.Globalization.CultureInfo("en-US");
            this.calendar.Footer.BackColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.calendar.Footer.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.calendar.Footer.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calendar.Footer.Format = DALLELOR.UI.Calendar.mcTodayFormat.Long;
            this.calendar.Footer.TextColor = System.Drawing.Color.White;
            this.calendar.Header.BackColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.calendar.Header.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.calendar.Header.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calendar.Header.GradientMode = DALLELOR.UI.Calendar.mcGradientMode.Vertical;
            this.calendar.Header.MonthContextMenu = false;
            this.calendar.Header.TextColor = System.Drawing.Color.White;
            this.calendar.ImageList = null;
            this.calendar.Location = new System.Drawing.Point(0, 0);
            this.calendar.MaxDate = new System.DateTime(2025, 7, 2, 22, 17, 49, 695);
            this.calendar.MinDate = new System.DateTime(2005, 7, 2, 22, 17, 49, 695);
            this.calendar.Month.BackgroundImage = null;
            this.calendar.Month.Colors.BackColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.calendar.Month.Colors.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.calendar.Month.Colors.Days.BackColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.calendar.Month.Colors.Days.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.calendar.Month.Colors.Days.Date = System.Drawing.Color.White;
            this.calendar.Month.Colors.Days.Text = System.Drawing.Color.White;
            this.calendar.Month.Colors.Focus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.calendar.Month.Colors.Focus.Border = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.calendar.Month.Colors.Focus.Date = System.Drawing.Color.White;
            this.calendar.Month.Colors.Focus.Text = System.Drawing.Color.White;
            this.calendar.Month.Colors.Selected.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.calendar.Month.Colors.Selected.Border = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.calendar.Month.Colors.Selected.Date = System.Drawing.Color.White;
            this.calendar.Month.Colors.Selected.Text = System.Drawing.Color.White;
            this.calendar.Month.Colors.Weekend.BackColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.calendar.Month.Colors.Weekend.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.calendar.Month.Colors.Weekend.Date = System.Drawing.Color.White;
            this.calendar.Month.Colors.Weekend.Text = System.Drawing.Color.White;
            this.calendar.Month.DateFont = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calendar.Month.Padding.Horizontal = 0;
            this.calendar.Month.Padding.Vertical = 0;
            this.calendar.Month.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.calendar.Month.Transparency.Background = 40;
            this.calendar.Month.Transparency.Text = 220;
            this.calendar.Name = "calendar";
            this.calendar.SelectionMode = DALLELOR.UI.Calendar.mcSelectionMode.None;
            this.calendar.Size = new System.Drawing.Size(220, 153);
            this.calendar.TabIndex = 53;
            this.calendar.TabStop = false;
            this.calendar.TodayColor = System.Drawing.Color.White;
            this.calendar.Visible = false;
            this.calendar.Weekdays.BackColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.calendar.Weekdays.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.calendar.Weekdays.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.calendar.Weekdays.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calendar.Weekdays.TextColor = System.Drawing.Color.Silver;
            this.calendar.Weeknumbers.BackColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.calendar.Weeknumbers.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.calendar.Weeknumbers.BorderColor = System.Drawing.Color.White;
            this.calendar.Weeknumbers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.calendar.Weeknumbers.TextColor = System.Drawing.Color.Silver;
            this.calendar.DayClick += new DALLELOR.UI.Calendar.DayClickEventHandler(this.OnDayClicked);
            this.calendar.Leave += new System.EventHandler(this.OnLeave);
            // 
            // listLang
            // 
            this.listLang.AllowColumnResize = true;
            this.listLang.AllowMultiselect = false;
            this.listLang.AlternateBackground = System.Drawing.Color.DarkGreen;
            this.listLang.AlternatingColors = false;
            this.listLang.AutoHeight = false;
            this.listLang.BackColor = System.Drawing.Color.Transparent;
            this.listLang.BackgroundStretchToFit = true;
            this.listLang.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.listLang.BorderStyle = System.Windows.Forms.FlatStyle.Flat;
            this.listLang.BorderWidth = 1;
            this.listLang.CheckBoxChecked = global::DALLELOR.Properties.Resources.checkbox_check2;
            this.listLang.CheckBoxPenOffsetHorizontal = 0;
            this.listLang.CheckBoxUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2;
            this.listLang.CheckBoxUncheckedDisabled = global::DALLELOR.Properties.Resources.checkbox_uncheck2_disabled;
            this.listLang.CheckBoxUncheckedPen = null;
            columnLang.ActivatedEmbeddedType = DALLELOR.UI.ListView.GLActivatedEmbeddedTypes.None;
            columnLang.Asteriks = false;
            columnLang.CheckBoxes = false;
            columnLang.CheckBoxInHeader = false;
            columnLang.Checked = false;
            columnLang.Enabled = false;
            columnLang.ImageAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            columnLang.MaxColumnWidth = 0;
            columnLang.MinimumColumnWidth = 0;
            columnLang.Name = "ColumnLang";
            columnLang.NumericSort = false;
            columnLang.Text = "Column";
            columnLang.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            columnLang.Width = 170;
            this.listLang.Columns.AddRange(new DALLELOR.UI.ListView.GLColumn[] {
            columnLang});
            this.listLang.ControlStyle = DALLELOR.UI.ListView.GLControlStyles.SuperFlat;
            this.listLang.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listLang.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.listLang.FullRowSelect = true;
            this.listLang.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.listLang.GridColorHorizontal = System.Drawing.Color.LightBlue;
            this.listLang.GridLines = DALLELOR.UI.ListView.GLGridLines.gridBoth;
            this.listLang.GridLinesInHeader = true;
            this.listLang.GridLineStyle = DALLELOR.UI.ListView.GLGridLineStyles.gridNone;
            this.listLang.GridLineWidth = 1F;
            this.listLang.GridTypes = DALLELOR.UI.ListView.GLGridTypes.gridOnExists;
            this.listLang.HeaderContentAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.listLang.HeaderFont = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listLang.HeaderHeight = 0;
            this.listLang.HeaderVisible = false;
            this.listLang.HeaderWordWrap = false;
            this.listLang.HideHorizontalScroll = false;
            this.listLang.HotColumnTracking = false;
            this.listLang.HotItemTracking = true;
            this.listLang.HotTrackingColor = System.Drawing.Color.LightGray;
            this.listLang.HoverEvents = false;
            this.listLang.HoverTime = 1;
            this.listLang.ImageColumnAccending = null;
            this.listLang.ImageColumnDescending = null;
            this.listLang.ImageList = null;
            this.listLang.ItemHeight = 24;
            this.listLang.ItemWordWrap = false;
            this.listLang.ListStates = DALLELOR.UI.ListView.ListStates.stateNone;
            this.listLang.Location = new System.Drawing.Point(773, 187);
            this.listLang.MinimalnaSirinaKolone = 0;
            this.listLang.Name = "listLang";
            this.listLang.RadioButton = false;
            this.listLang.RadioChecked = null;
            this.listLang.RadioUnchecked = null;
            this.listLang.RadioUncheckedDisabled = null;
            this.listLang.Selectable = true;
            this.listLang.SelectedTextColor = System.Drawing.Color.White;
            this.listLang.SelectionColor = System.Drawing.Color.SlateGray;
            this.listLang.ShowBorder = true;
            this.listLang.ShowFocusRect = false;
            this.listLang.Size = new System.Drawing.Size(210, 144);
            this.listLang.SortType = DALLELOR.UI.ListView.SortTypes.InsertionSort;
            this.listLang.SuperFlatClickedColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.listLang.SuperFlatHeaderColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.listLang.TabIndex = 69;
            this.listLang.Click += new System.EventHandler(this.OnDropdownListLangAndSchedulerClick);
            this.listLang.Leave += new System.EventHandler(this.OnLeave);
            // 
            // cbLanguage
            // 
            this.cbLanguage.BackColor = System.Drawing.Color.Transparent;
            this.cbLanguage.List = this.listLang;
            this.cbLanguage.Location = new System.Drawing.Point(610, 47);
            this.cbLanguage.Margin = new System.Windows.Forms.Padding(0);
            this.cbLanguage.Name = "cbLanguage";
            this.cbLanguage.Size = new System.Drawing.Size(210, 27);
            this.cbLanguage.TabIndex = 70;
            // 
            // chkShowPasswordPopup
            // 
            this.chkShowPasswordPopup.AutoSize = true;
            this.chkShowPasswordPopup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkShowPasswordPopup.BackColor = System.Drawing.Color.Transparent;
            this.chkShowPasswordPopup.CheckBoxPosition = DALLELOR.UI.CustomCheckBox.VerticalAlignment.Middle;
            this.chkShowPasswordPopup.ForeColorDisabled = System.Drawing.Color.DarkGray;
            this.chkShowPasswordPopup.Image = null;
            this.chkShowPasswordPopup.ImageDisabledChecked = global::DALLELOR.Properties.Resources.switch_on_disabled;
            this.chkShowPasswordPopup.ImageDisabledUnchecked = global::DALLELOR.Properties.Resources.switch_off_disabled;
            this.chkShowPasswordPopup.ImageNormalChecked = global::DALLELOR.Properties.Resources.switch_on;
            this.chkShowPasswordPopup.ImageNormalUnhecked = global::DALLELOR.Properties.Resources.switch_off;
            this.chkShowPasswordPopup.ImagePress = null;
            this.chkShowPasswordPopup.ImageTrackingChecked = null;
            this.chkShowPasswordPopup.ImageTrackingUnchecked = null;
            this.chkShowPasswordPopup.IssueCount = -1;
            this.chkShowPasswordPopup.Location = new System.Drawing.Point(89, 122);
            this.chkShowPasswordPopup.Margin = new System.Windows.Forms.Padding(0);
            this.chkShowPasswordPopup.Name = "chkShowPasswordPopup";
            this.chkShowPasswordPopup.RadioButton = true;
            this.chkShowPasswordPopup.Size = new System.Drawing.Size(319, 23);
            this.chkShowPasswordPopup.TabIndex = 57;
            this.chkShowPasswordPopup.Tag = 0;
            this.chkShowPasswordPopup.Text = "Show popup on adding password in browser*";
            this.chkShowPasswordPopup.TextColor = System.Drawing.Color.White;
            this.chkShowPasswordPopup.CheckedChanged += new System.EventHandler(this.OnGeneralCheckedChanged);
            // 
            // chkStartScanAfterStartup
            // 
            this.chkStartScanAfterStartup.AutoSize = true;
            this.chkStartScanAfterStartup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkStartScanAfterStartup.BackColor = System.Drawing.Color.Transparent;
            this.chkStartScanAfterStartup.CheckBoxPosition = DALLELOR.UI.CustomCheckBox.VerticalAlignment.Middle;
            this.chkStartScanAfterStartup.ForeColorDisabled = System.Drawing.Color.DarkGray;
            this.chkStartScanAfterStartup.Image = null;
            this.chkStartScanAfterStartup.ImageDisabledChecked = global::DALLELOR.Properties.Resources.switch_on_disabled;
            this.chkStartScanAfterStartup.ImageDisabledUnchecked = global::DALLELOR.Properties.Resources.switch_off_disabled;
            this.chkStartScanAfterStartup.ImageNormalChecked = global::DALLELOR.Properties.Resources.switch_on;
            this.chkStartScanAfterStartup.ImageNormalUnhecked = global::DALLELOR.Properties.Resources.switch_off;
            this.chkStartScanAfterStartup.ImagePress = null;
            this.chkStartScanAfterStartup.ImageTrackingChecked = null;
            this.chkStartScanAfterStartup.ImageTrackingUnchecked = null;
            this.chkStartScanAfterStartup.IssueCount = -1;
            this.chkStartScanAfterStartup.Location = new System.Drawing.Point(89, 98);
            this.chkStartScanAfterStartup.Margin = new System.Windows.Forms.Padding(0);
            this.chkStartScanAfterStartup.Name = "chkStartScanAfterStartup";
            this.chkStartScanAfterStartup.RadioButton = true;
            this.chkStartScanAfterStartup.Size = new System.Drawing.Size(331, 23);
            this.chkStartScanAfterStartup.TabIndex = 56;
            this.chkStartScanAfterStartup.Tag = 0;
            this.chkStartScanAfterStartup.Text = "Start scan automatically after system startup*";
            this.chkStartScanAfterStartup.TextColor = System.Drawing.Color.White;
            this.chkStartScanAfterStartup.CheckedChanged += new System.EventHandler(this.OnGeneralCheckedChanged);
            // 
            // chkAutoCheckForUpdates
            // 
            this.chkAutoCheckForUpdates.AutoSize = true;
            this.chkAutoCheckForUpdates.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkAutoCheckForUpdates.BackColor = System.Drawing.Color.Transparent;
            this.chkAutoCheckForUpdates.CheckBoxPosition = DALLELOR.UI.CustomCheckBox.VerticalAlignment.Middle;
            this.chkAutoCheckForUpdates.ForeColorDisabled = System.Drawing.Color.DarkGray;
            this.chkAutoCheckForUpdates.Image = null;
            this.chkAutoCheckForUpdates.ImageDisabledChecked = global::DALLELOR.Properties.Resources.switch_on_disabled;
            this.chkAutoCheckForUpdates.ImageDisabledUnchecked = global::DALLELOR.Properties.Resources.switch_off_disabled;
            this.chkAutoCheckForUpdates.ImageNormalChecked = global::DALLELOR.Properties.Resources.switch_on;
            this.chkAutoCheckForUpdates.ImageNormalUnhecked = global::DALLELOR.Properties.Resources.switch_off;
            this.chkAutoCheckForUpdates.ImagePress = null;
            this.chkAutoCheckForUpdates.ImageTrackingChecked = null;
            this.chkAutoCheckForUpdates.ImageTrackingUnchecked = null;
            this.chkAutoCheckForUpdates.IssueCount = -1;
            this.chkAutoCheckForUpdates.Location = new System.Drawing.Point(89, 74);
            this.chkAutoCheckForUpdates.Margin = new System.Windows.Forms.Padding(0);
            this.chkAutoCheckForUpdates.Name = "chkAutoCheckForUpdates";
            this.chkAutoCheckForUpdates.RadioButton = true;
            this.chkAutoCheckForUpdates.Size = new System.Drawing.Size(248, 23);
            this.chkAutoCheckForUpdates.TabIndex = 55;
            this.chkAutoCheckForUpdates.Tag = 0;
            this.chkAutoCheckForUpdates.Text = "Check for update automatically*";
            this.chkAutoCheckForUpdates.TextColor = System.Drawing.Color.White;
            this.chkAutoCheckForUpdates.CheckedChanged += new System.EventHandler(this.OnGeneralCheckedChanged);
            // 
            // chkRunAtStartup
            // 
            this.chkRunAtStartup.AutoSize = true;
            this.chkRunAtStartup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkRunAtStartup.BackColor = System.Drawing.Color.Transparent;
            this.chkRunAtStartup.CheckBoxPosition = DALLELOR.UI.CustomCheckBox.VerticalAlignment.Middle;
            this.chkRunAtStartup.ForeColorDisabled = System.Drawing.Color.DarkGray;
            this.chkRunAtStartup.Image = null;
            this.chkRunAtStartup.ImageDisabledChecked = global::DALLELOR.Properties.Resources.switch_on_disabled;
            this.chkRunAtStartup.ImageDisabledUnchecked = global::DALLELOR.Properties.Resources.switch_off_disabled;
            this.chkRunAtStartup.ImageNormalChecked = global::DALLELOR.Properties.Resources.switch_on;
            this.chkRunAtStartup.ImageNormalUnhecked = global::DALLELOR.Properties.Resources.switch_off;
            this.chkRunAtStartup.ImagePress = null;
            this.chkRunAtStartup.ImageTrackingChecked = null;
            this.chkRunAtStartup.ImageTrackingUnchecked = null;
            this.chkRunAtStartup.IssueCount = -1;
            this.chkRunAtStartup.Location = new System.Drawing.Point(89, 50);
            this.chkRunAtStartup.Margin = new System.Windows.Forms.Padding(0);
            this.chkRunAtStartup.Name = "chkRunAtStartup";
            this.chkRunAtStartup.RadioButton = true;
            this.chkRunAtStartup.Size = new System.Drawing.Size(195, 23);
            this.chkRunAtStartup.TabIndex = 54;
            this.chkRunAtStartup.Tag = 0;
            this.chkRunAtStartup.Text = "Run at system startup*";
            this.chkRunAtStartup.TextColor = System.Drawing.Color.White;
            this.chkRunAtStartup.CheckedChanged += new System.EventHandler(this.OnGeneralCheckedChanged);
            // 
            // lLanguage
            // 
            this.lLanguage.AutoSize = true;
            this.lLanguage.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lLanguage.ForeColor = System.Drawing.Color.White;
            this.lLanguage.Location = new System.Drawing.Point(615, 26);
            this.lLanguage.Name = "lLanguage";
            this.lLanguage.Size = new System.Drawing.Size(69, 18);
            this.lLanguage.TabIndex = 67;
            this.lLanguage.Text = "Language*";
            this.lLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lLanguage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
            // 
            // btnApplyGeneral
            // 
            this.btnApplyGeneral.BackColor = System.Drawing.Color.Transparent;
            this.btnApplyGeneral.HeaderButton = false;
            this.btnApplyGeneral.HorizontalniPomakTexta = 0;
            this.btnApplyGeneral.Image = global::DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnApplyGeneral.ImageDisabled = global::DALLELOR.Properties.Resources.btn_disabled;
            this.btnApplyGeneral.ImageNormal = global::DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnApplyGeneral.ImagePressed = global::DALLELOR.Properties.Resources.btn_main_color1_pressed;
            this.btnApplyGeneral.ImageTracking = global::DALLELOR.Properties.Resources.btn_main_color1_hover;
            this.btnApplyGeneral.InitialImage = global::DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnApplyGeneral.IsPressed = false;
            this.btnApplyGeneral.Location = new System.Drawing.Point(379, 274);
            this.btnApplyGeneral.Name = "btnApplyGeneral";
            this.btnApplyGeneral.Size = new System.Drawing.Size(115, 30);
            this.btnApplyGeneral.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnApplyGeneral.TabIndex = 63;
            this.btnApplyGeneral.TabStop = false;
            this.btnApplyGeneral.Text = "Apply*";
            this.btnApplyGeneral.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnApplyGeneral.TextAlternateColor = System.Drawing.Color.White;
            this.btnApplyGeneral.TextColor = System.Drawing.Color.White;
            this.btnApplyGeneral.TextDisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnApplyGeneral.TextFont = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
            this.btnApplyGeneral.TextHoverColor = System.Drawing.Color.White;
            this.btnApplyGeneral.Click += new System.EventHandler(this.OnApplyGeneral);
            // 
            // pnlScanAreas
            // 
            this.pnlScanAreas.Controls.Add(this.chkEdgiumCookies);
            this.pnlScanAreas.Controls.Add(this.chkEdgiumHistory);
            this.pnlScanAreas.Controls.Add(this.chkEdgiumProfile);
            this.pnlScanAreas.Controls.Add(this.chkEdgiumUserPass);
            this.pnlScanAreas.Controls.Add(this.btnApply);
            this.pnlScanAreas.Controls.Add(this.chkLocalDocuments);
            this.pnlScanAreas.Controls.Add(this.lUserPass);
            this.pnlScanAreas.Controls.Add(this.chkIeCookies);
            this.pnlScanAreas.Controls.Add(this.chkIeUnP);
            this.pnlScanAreas.Controls.Add(this.chkChromeProfile);
            this.pnlScanAreas.Controls.Add(this.chkChromeCookies);
            this.pnlScanAreas.Controls.Add(this.chkChromeHist);
            this.pnlScanAreas.Controls.Add(this.chkChromeUnP);
            this.pnlScanAreas.Controls.Add(this.chkFirefoxProfile);
            this.pnlScanAreas.Controls.Add(this.chkFirefoxCookies);
            this.pnlScanAreas.Controls.Add(this.chkFirefoxHist);
            this.pnlScanAreas.Controls.Add(this.chkFirefoxUnP);
            this.pnlScanAreas.Controls.Add(this.chkCookies);
            this.pnlScanAreas.Controls.Add(this.chkBrowserHistory);
            this.pnlScanAreas.Controls.Add(this.chkProfile);
            this.pnlScanAreas.Controls.Add(this.chkUserAndPassword);
            this.pnlScanAreas.Controls.Add(this.chkIeHist);
            this.pnlScanAreas.Location = new System.Drawing.Point(13, 71);
            this.pnlScanAreas.Margin = new System.Windows.Forms.Padding(0);
            this.pnlScanAreas.Name = "pnlScanAreas";
            this.pnlScanAreas.Size = new System.Drawing.Size(873, 322);
            this.pnlScanAreas.TabIndex = 23;
            this.pnlScanAreas.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
            // 
            // chkEdgiumCookies
            // 
            this.chkEdgiumCookies.AutoSize = true;
            this.chkEdgiumCookies.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkEdgiumCookies.BackColor = System.Drawing.Color.Transparent;
            this.chkEdgiumCookies.CheckBoxPosition = DALLELOR.UI.CustomCheckBox.VerticalAlignment.Middle;
            this.chkEdgiumCookies.ForeColor = System.Drawing.Color.White;
            this.chkEdgiumCookies.ForeColorDisabled = System.Drawing.Color.Aqua;
            this.chkEdgiumCookies.Image = null;
            this.chkEdgiumCookies.ImageDisabledChecked = global::DALLELOR.Properties.Resources.checkbox_check2_disabled;
            this.chkEdgiumCookies.ImageDisabledUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2_disabled;
            this.chkEdgiumCookies.ImageNormalChecked = global::DALLELOR.Properties.Resources.checkbox_check2;
            this.chkEdgiumCookies.ImageNormalUnhecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2;
            this.chkEdgiumCookies.ImagePress = global::DALLELOR.Properties.Resources.checkbox_check2pressed;
            this.chkEdgiumCookies.ImageTrackingChecked = global::DALLELOR.Properties.Resources.checkbox_check2hover;
            this.chkEdgiumCookies.ImageTrackingUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2hover;
            this.chkEdgiumCookies.IssueCount = -1;
            this.chkEdgiumCookies.Location = new System.Drawing.Point(685, 133);
            this.chkEdgiumCookies.Margin = new System.Windows.Forms.Padding(0);
            this.chkEdgiumCookies.Name = "chkEdgiumCookies";
            this.chkEdgiumCookies.RadioButton = false;
            this.chkEdgiumCookies.Size = new System.Drawing.Size(150, 23);
            this.chkEdgiumCookies.TabIndex = 116;
            this.chkEdgiumCookies.Tag = 0;
            this.chkEdgiumCookies.Text = "Edge *";
            this.chkEdgiumCookies.TextColor = System.Drawing.Color.White;
            this.chkEdgiumCookies.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // chkEdgiumHistory
            // 
            this.chkEdgiumHistory.AutoSize = true;
            this.chkEdgiumHistory.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkEdgiumHistory.BackColor = System.Drawing.Color.Transparent;
            this.chkEdgiumHistory.CheckBoxPosition = DALLELOR.UI.CustomCheckBox.VerticalAlignment.Middle;
            this.chkEdgiumHistory.ForeColor = System.Drawing.Color.White;
            this.chkEdgiumHistory.ForeColorDisabled = System.Drawing.Color.Aqua;
            this.chkEdgiumHistory.Image = null;
            this.chkEdgiumHistory.ImageDisabledChecked = global::DALLELOR.Properties.Resources.checkbox_check2_disabled;
            this.chkEdgiumHistory.ImageDisabledUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2_disabled;
            this.chkEdgiumHistory.ImageNormalChecked = global::DALLELOR.Properties.Resources.checkbox_check2;
            this.chkEdgiumHistory.ImageNormalUnhecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2;
            this.chkEdgiumHistory.ImagePress = global::DALLELOR.Properties.Resources.checkbox_check2pressed;
            this.chkEdgiumHistory.ImageTrackingChecked = global::DALLELOR.Properties.Resources.checkbox_check2hover;
            this.chkEdgiumHistory.ImageTrackingUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2hover;
            this.chkEdgiumHistory.IssueCount = -1;
            this.chkEdgiumHistory.Location = new System.Drawing.Point(487, 133);
            this.chkEdgiumHistory.Margin = new System.Windows.Forms.Padding(0);
            this.chkEdgiumHistory.Name = "chkEdgiumHistory";
            this.chkEdgiumHistory.RadioButton = false;
            this.chkEdgiumHistory.Size = new System.Drawing.Size(150, 23);
            this.chkEdgiumHistory.TabIndex = 115;
            this.chkEdgiumHistory.Tag = 0;
            this.chkEdgiumHistory.Text = "Edge*";
            this.chkEdgiumHistory.TextColor = System.Drawing.Color.White;
            this.chkEdgiumHistory.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // chkEdgiumProfile
            // 
            this.chkEdgiumProfile.AutoSize = true;
            this.chkEdgiumProfile.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkEdgiumProfile.BackColor = System.Drawing.Color.Transparent;
            this.chkEdgiumProfile.CheckBoxPosition = DALLELOR.UI.CustomCheckBox.VerticalAlignment.Middle;
            this.chkEdgiumProfile.ForeColor = System.Drawing.Color.White;
            this.chkEdgiumProfile.ForeColorDisabled = System.Drawing.Color.Aqua;
            this.chkEdgiumProfile.Image = null;
            this.chkEdgiumProfile.ImageDisabledChecked = global::DALLELOR.Properties.Resources.checkbox_check2_disabled;
            this.chkEdgiumProfile.ImageDisabledUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2_disabled;
            this.chkEdgiumProfile.ImageNormalChecked = global::DALLELOR.Properties.Resources.checkbox_check2;
            this.chkEdgiumProfile.ImageNormalUnhecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2;
            this.chkEdgiumProfile.ImagePress = global::DALLELOR.Properties.Resources.checkbox_check2pressed;
            this.chkEdgiumProfile.ImageTrackingChecked = global::DALLELOR.Properties.Resources.checkbox_check2hover;
            this.chkEdgiumProfile.ImageTrackingUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2hover;
            this.chkEdgiumProfile.IssueCount = -1;
            this.chkEdgiumProfile.Location = new System.Drawing.Point(287, 109);
            this.chkEdgiumProfile.Margin = new System.Windows.Forms.Padding(0);
            this.chkEdgiumProfile.Name = "chkEdgiumProfile";
            this.chkEdgiumProfile.RadioButton = false;
            this.chkEdgiumProfile.Size = new System.Drawing.Size(150, 23);
            this.chkEdgiumProfile.TabIndex = 114;
            this.chkEdgiumProfile.Tag = 0;
            this.chkEdgiumProfile.Text = "Edge*";
            this.chkEdgiumProfile.TextColor = System.Drawing.Color.White;
            this.chkEdgiumProfile.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // chkEdgiumUserPass
            // 
            this.chkEdgiumUserPass.AutoSize = true;
            this.chkEdgiumUserPass.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkEdgiumUserPass.BackColor = System.Drawing.Color.Transparent;
            this.chkEdgiumUserPass.CheckBoxPosition = DALLELOR.UI.CustomCheckBox.VerticalAlignment.Middle;
            this.chkEdgiumUserPass.ForeColor = System.Drawing.Color.White;
            this.chkEdgiumUserPass.ForeColorDisabled = System.Drawing.Color.Aqua;
            this.chkEdgiumUserPass.Image = null;
            this.chkEdgiumUserPass.ImageDisabledChecked = global::DALLELOR.Properties.Resources.checkbox_check2_disabled;
            this.chkEdgiumUserPass.ImageDisabledUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2_disabled;
            this.chkEdgiumUserPass.ImageNormalChecked = global::DALLELOR.Properties.Resources.checkbox_check2;
            this.chkEdgiumUserPass.ImageNormalUnhecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2;
            this.chkEdgiumUserPass.ImagePress = global::DALLELOR.Properties.Resources.checkbox_check2pressed;
            this.chkEdgiumUserPass.ImageTrackingChecked = global::DALLELOR.Properties.Resources.checkbox_check2hover;
            this.chkEdgiumUserPass.ImageTrackingUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2hover;
            this.chkEdgiumUserPass.IssueCount = -1;
            this.chkEdgiumUserPass.Location = new System.Drawing.Point(91, 133);
            this.chkEdgiumUserPass.Margin = new System.Windows.Forms.Padding(0);
            this.chkEdgiumUserPass.Name = "chkEdgiumUserPass";
            this.chkEdgiumUserPass.RadioButton = false;
            this.chkEdgiumUserPass.Size = new System.Drawing.Size(150, 23);
            this.chkEdgiumUserPass.TabIndex = 113;
            this.chkEdgiumUserPass.Tag = 0;
            this.chkEdgiumUserPass.Text = "Edge*";
            this.chkEdgiumUserPass.TextColor = System.Drawing.Color.White;
            this.chkEdgiumUserPass.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // btnApply
            // 
            this.btnApply.BackColor = System.Drawing.Color.Transparent;
            this.btnApply.HeaderButton = false;
            this.btnApply.HorizontalniPomakTexta = 0;
            this.btnApply.Image = global::DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnApply.ImageDisabled = global::DALLELOR.Properties.Resources.btn_disabled;
            this.btnApply.ImageNormal = global::DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnApply.ImagePressed = global::DALLELOR.Properties.Resources.btn_main_color1_pressed;
            this.btnApply.ImageTracking = global::DALLELOR.Properties.Resources.btn_main_color1_hover;
            this.btnApply.InitialImage = global::DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnApply.IsPressed = false;
            this.btnApply.Location = new System.Drawing.Point(379, 274);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(115, 30);
            this.btnApply.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnApply.TabIndex = 112;
            this.btnApply.TabStop = false;
            this.btnApply.Text = "Apply*";
            this.btnApply.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnApply.TextAlternateColor = System.Drawing.Color.White;
            this.btnApply.TextColor = System.Drawing.Color.White;
            this.btnApply.TextDisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnApply.TextFont = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
            this.btnApply.TextHoverColor = System.Drawing.Color.White;
            this.btnApply.Click += new System.EventHandler(this.OnApplyScanAreas);
            // 
            // chkLocalDocuments
            // 
            this.chkLocalDocuments.AutoSize = true;
            this.chkLocalDocuments.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkLocalDocuments.BackColor = System.Drawing.Color.Transparent;
            this.chkLocalDocuments.CheckBoxPosition = DALLELOR.UI.CustomCheckBox.VerticalAlignment.Middle;
            this.chkLocalDocuments.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkLocalDocuments.ForeColor = System.Drawing.Color.White;
            this.chkLocalDocuments.ForeColorDisabled = System.Drawing.Color.Aqua;
            this.chkLocalDocuments.Image = null;
            this.chkLocalDocuments.ImageDisabledChecked = global::DALLELOR.Properties.Resources.checkbox_check2_disabled;
            this.chkLocalDocuments.ImageDisabledUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2_disabled;
            this.chkLocalDocuments.ImageNormalChecked = global::DALLELOR.Properties.Resources.checkbox_check2;
            this.chkLocalDocuments.ImageNormalUnhecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2;
            this.chkLocalDocuments.ImagePress = global::DALLELOR.Properties.Resources.checkbox_check2pressed;
            this.chkLocalDocuments.ImageTrackingChecked = global::DALLELOR.Properties.Resources.checkbox_check2hover;
            this.chkLocalDocuments.ImageTrackingUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2hover;
            this.chkLocalDocuments.IssueCount = -1;
            this.chkLocalDocuments.Location = new System.Drawing.Point(89, 178);
            this.chkLocalDocuments.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chkLocalDocuments.Name = "chkLocalDocuments";
            this.chkLocalDocuments.RadioButton = false;
            this.chkLocalDocuments.Size = new System.Drawing.Size(154, 23);
            this.chkLocalDocuments.TabIndex = 109;
            this.chkLocalDocuments.Tag = 0;
            this.chkLocalDocuments.Text = "Local Documents*";
            this.chkLocalDocuments.TextColor = System.Drawing.Color.DodgerBlue;
            this.chkLocalDocuments.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // lUserPass
            // 
            this.lUserPass.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lUserPass.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lUserPass.Location = new System.Drawing.Point(114, 19);
            this.lUserPass.Name = "lUserPass";
            this.lUserPass.Size = new System.Drawing.Size(163, 40);
            this.lUserPass.TabIndex = 108;
            this.lUserPass.Text = "User && Password*";
            // 
            // chkIeCookies
            // 
            this.chkIeCookies.AutoSize = true;
            this.chkIeCookies.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkIeCookies.BackColor = System.Drawing.Color.Transparent;
            this.chkIeCookies.CheckBoxPosition = DALLELOR.UI.CustomCheckBox.VerticalAlignment.Middle;
            this.chkIeCookies.ForeColor = System.Drawing.Color.White;
            this.chkIeCookies.ForeColorDisabled = System.Drawing.Color.Aqua;
            this.chkIeCookies.Image = null;
            this.chkIeCookies.ImageDisabledChecked = global::DALLELOR.Properties.Resources.checkbox_check2_disabled;
            this.chkIeCookies.ImageDisabledUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2_disabled;
            this.chkIeCookies.ImageNormalChecked = global::DALLELOR.Properties.Resources.checkbox_check2;
            this.chkIeCookies.ImageNormalUnhecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2;
            this.chkIeCookies.ImagePress = global::DALLELOR.Properties.Resources.checkbox_check2pressed;
            this.chkIeCookies.ImageTrackingChecked = global::DALLELOR.Properties.Resources.checkbox_check2hover;
            this.chkIeCookies.ImageTrackingUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2hover;
            this.chkIeCookies.IssueCount = -1;
            this.chkIeCookies.Location = new System.Drawing.Point(685, 109);
            this.chkIeCookies.Margin = new System.Windows.Forms.Padding(0);
            this.chkIeCookies.Name = "chkIeCookies";
            this.chkIeCookies.RadioButton = false;
            this.chkIeCookies.Size = new System.Drawing.Size(150, 23);
            this.chkIeCookies.TabIndex = 95;
            this.chkIeCookies.Tag = 0;
            this.chkIeCookies.Text = "IE*";
            this.chkIeCookies.TextColor = System.Drawing.Color.White;
            this.chkIeCookies.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // chkIeUnP
            // 
            this.chkIeUnP.AutoSize = true;
            this.chkIeUnP.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkIeUnP.BackColor = System.Drawing.Color.Transparent;
            this.chkIeUnP.CheckBoxPosition = DALLELOR.UI.CustomCheckBox.VerticalAlignment.Middle;
            this.chkIeUnP.ForeColor = System.Drawing.Color.White;
            this.chkIeUnP.ForeColorDisabled = System.Drawing.Color.Aqua;
            this.chkIeUnP.Image = null;
            this.chkIeUnP.ImageDisabledChecked = global::DALLELOR.Properties.Resources.checkbox_check2_disabled;
            this.chkIeUnP.ImageDisabledUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2_disabled;
            this.chkIeUnP.ImageNormalChecked = global::DALLELOR.Properties.Resources.checkbox_check2;
            this.chkIeUnP.ImageNormalUnhecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2;
            this.chkIeUnP.ImagePress = global::DALLELOR.Properties.Resources.checkbox_check2pressed;
            this.chkIeUnP.ImageTrackingChecked = global::DALLELOR.Properties.Resources.checkbox_check2hover;
            this.chkIeUnP.ImageTrackingUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2hover;
            this.chkIeUnP.IssueCount = -1;
            this.chkIeUnP.Location = new System.Drawing.Point(91, 109);
            this.chkIeUnP.Margin = new System.Windows.Forms.Padding(0);
            this.chkIeUnP.Name = "chkIeUnP";
            this.chkIeUnP.RadioButton = false;
            this.chkIeUnP.Size = new System.Drawing.Size(150, 23);
            this.chkIeUnP.TabIndex = 101;
            this.chkIeUnP.Tag = 0;
            this.chkIeUnP.Text = "IE*";
            this.chkIeUnP.TextColor = System.Drawing.Color.White;
            this.chkIeUnP.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // chkChromeProfile
            // 
            this.chkChromeProfile.AutoSize = true;
            this.chkChromeProfile.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkChromeProfile.BackColor = System.Drawing.Color.Transparent;
            this.chkChromeProfile.CheckBoxPosition = DALLELOR.UI.CustomCheckBox.VerticalAlignment.Middle;
            this.chkChromeProfile.ForeColor = System.Drawing.Color.White;
            this.chkChromeProfile.ForeColorDisabled = System.Drawing.Color.Aqua;
            this.chkChromeProfile.Image = null;
            this.chkChromeProfile.ImageDisabledChecked = global::DALLELOR.Properties.Resources.checkbox_check2_disabled;
            this.chkChromeProfile.ImageDisabledUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2_disabled;
            this.chkChromeProfile.ImageNormalChecked = global::DALLELOR.Properties.Resources.checkbox_check2;
            this.chkChromeProfile.ImageNormalUnhecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2;
            this.chkChromeProfile.ImagePress = global::DALLELOR.Properties.Resources.checkbox_check2pressed;
            this.chkChromeProfile.ImageTrackingChecked = global::DALLELOR.Properties.Resources.checkbox_check2hover;
            this.chkChromeProfile.ImageTrackingUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2hover;
            this.chkChromeProfile.IssueCount = -1;
            this.chkChromeProfile.Location = new System.Drawing.Point(287, 85);
            this.chkChromeProfile.Margin = new System.Windows.Forms.Padding(0);
            this.chkChromeProfile.Name = "chkChromeProfile";
            this.chkChromeProfile.RadioButton = false;
            this.chkChromeProfile.Size = new System.Drawing.Size(150, 23);
            this.chkChromeProfile.TabIndex = 97;
            this.chkChromeProfile.Tag = 0;
            this.chkChromeProfile.Text = "Chrome*";
            this.chkChromeProfile.TextColor = System.Drawing.Color.White;
            this.chkChromeProfile.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // chkChromeCookies
            // 
            this.chkChromeCookies.AutoSize = true;
            this.chkChromeCookies.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkChromeCookies.BackColor = System.Drawing.Color.Transparent;
            this.chkChromeCookies.CheckBoxPosition = DALLELOR.UI.CustomCheckBox.VerticalAlignment.Middle;
            this.chkChromeCookies.ForeColor = System.Drawing.Color.White;
            this.chkChromeCookies.ForeColorDisabled = System.Drawing.Color.Aqua;
            this.chkChromeCookies.Image = null;
            this.chkChromeCookies.ImageDisabledChecked = global::DALLELOR.Properties.Resources.checkbox_check2_disabled;
            this.chkChromeCookies.ImageDisabledUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2_disabled;
            this.chkChromeCookies.ImageNormalChecked = global::DALLELOR.Properties.Resources.checkbox_check2;
            this.chkChromeCookies.ImageNormalUnhecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2;
            this.chkChromeCookies.ImagePress = global::DALLELOR.Properties.Resources.checkbox_check2pressed;
            this.chkChromeCookies.ImageTrackingChecked = global::DALLELOR.Properties.Resources.checkbox_check2hover;
            this.chkChromeCookies.ImageTrackingUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2hover;
            this.chkChromeCookies.IssueCount = -1;
            this.chkChromeCookies.Location = new System.Drawing.Point(685, 85);
            this.chkChromeCookies.Margin = new System.Windows.Forms.Padding(0);
            this.chkChromeCookies.Name = "chkChromeCookies";
            this.chkChromeCookies.RadioButton = false;
            this.chkChromeCookies.Size = new System.Drawing.Size(150, 23);
            this.chkChromeCookies.TabIndex = 99;
            this.chkChromeCookies.Tag = 0;
            this.chkChromeCookies.Text = "Chrome*";
            this.chkChromeCookies.TextColor = System.Drawing.Color.White;
            this.chkChromeCookies.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // chkChromeHist
            // 
            this.chkChromeHist.AutoSize = true;
            this.chkChromeHist.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkChromeHist.BackColor = System.Drawing.Color.Transparent;
            this.chkChromeHist.CheckBoxPosition = DALLELOR.UI.CustomCheckBox.VerticalAlignment.Middle;
            this.chkChromeHist.ForeColor = System.Drawing.Color.White;
            this.chkChromeHist.ForeColorDisabled = System.Drawing.Color.Aqua;
            this.chkChromeHist.Image = null;
            this.chkChromeHist.ImageDisabledChecked = global::DALLELOR.Properties.Resources.checkbox_check2_disabled;
            this.chkChromeHist.ImageDisabledUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2_disabled;
            this.chkChromeHist.ImageNormalChecked = global::DALLELOR.Properties.Resources.checkbox_check2;
            this.chkChromeHist.ImageNormalUnhecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2;
            this.chkChromeHist.ImagePress = global::DALLELOR.Properties.Resources.checkbox_check2pressed;
            this.chkChromeHist.ImageTrackingChecked = global::DALLELOR.Properties.Resources.checkbox_check2hover;
            this.chkChromeHist.ImageTrackingUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2hover;
            this.chkChromeHist.IssueCount = -1;
            this.chkChromeHist.Location = new System.Drawing.Point(487, 85);
            this.chkChromeHist.Margin = new System.Windows.Forms.Padding(0);
            this.chkChromeHist.Name = "chkChromeHist";
            this.chkChromeHist.RadioButton = false;
            this.chkChromeHist.Size = new System.Drawing.Size(150, 23);
            this.chkChromeHist.TabIndex = 89;
            this.chkChromeHist.Tag = 0;
            this.chkChromeHist.Text = "Chrome*";
            this.chkChromeHist.TextColor = System.Drawing.Color.White;
            this.chkChromeHist.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // chkChromeUnP
            // 
            this.chkChromeUnP.AutoSize = true;
            this.chkChromeUnP.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkChromeUnP.BackColor = System.Drawing.Color.Transparent;
            this.chkChromeUnP.CheckBoxPosition = DALLELOR.UI.CustomCheckBox.VerticalAlignment.Middle;
            this.chkChromeUnP.ForeColor = System.Drawing.Color.White;
            this.chkChromeUnP.ForeColorDisabled = System.Drawing.Color.Aqua;
            this.chkChromeUnP.Image = null;
            this.chkChromeUnP.ImageDisabledChecked = global::DALLELOR.Properties.Resources.checkbox_check2_disabled;
            this.chkChromeUnP.ImageDisabledUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2_disabled;
            this.chkChromeUnP.ImageNormalChecked = global::DALLELOR.Properties.Resources.checkbox_check2;
            this.chkChromeUnP.ImageNormalUnhecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2;
            this.chkChromeUnP.ImagePress = global::DALLELOR.Properties.Resources.checkbox_check2pressed;
            this.chkChromeUnP.ImageTrackingChecked = global::DALLELOR.Properties.Resources.checkbox_check2hover;
            this.chkChromeUnP.ImageTrackingUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2hover;
            this.chkChromeUnP.IssueCount = -1;
            this.chkChromeUnP.Location = new System.Drawing.Point(91, 85);
            this.chkChromeUnP.Margin = new System.Windows.Forms.Padding(0);
            this.chkChromeUnP.Name = "chkChromeUnP";
            this.chkChromeUnP.RadioButton = false;
            this.chkChromeUnP.Size = new System.Drawing.Size(150, 23);
            this.chkChromeUnP.TabIndex = 81;
            this.chkChromeUnP.Tag = 0;
            this.chkChromeUnP.Text = "Chrome*";
            this.chkChromeUnP.TextColor = System.Drawing.Color.White;
            this.chkChromeUnP.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // chkFirefoxProfile
            // 
            this.chkFirefoxProfile.AutoSize = true;
            this.chkFirefoxProfile.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkFirefoxProfile.BackColor = System.Drawing.Color.Transparent;
            this.chkFirefoxProfile.CheckBoxPosition = DALLELOR.UI.CustomCheckBox.VerticalAlignment.Middle;
            this.chkFirefoxProfile.ForeColor = System.Drawing.Color.White;
            this.chkFirefoxProfile.ForeColorDisabled = System.Drawing.Color.Aqua;
            this.chkFirefoxProfile.Image = null;
            this.chkFirefoxProfile.ImageDisabledChecked = global::DALLELOR.Properties.Resources.checkbox_check2_disabled;
            this.chkFirefoxProfile.ImageDisabledUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2_disabled;
            this.chkFirefoxProfile.ImageNormalChecked = global::DALLELOR.Properties.Resources.checkbox_check2;
            this.chkFirefoxProfile.ImageNormalUnhecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2;
            this.chkFirefoxProfile.ImagePress = global::DALLELOR.Properties.Resources.checkbox_check2pressed;
            this.chkFirefoxProfile.ImageTrackingChecked = global::DALLELOR.Properties.Resources.checkbox_check2hover;
            this.chkFirefoxProfile.ImageTrackingUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2hover;
            this.chkFirefoxProfile.IssueCount = -1;
            this.chkFirefoxProfile.Location = new System.Drawing.Point(287, 61);
            this.chkFirefoxProfile.Margin = new System.Windows.Forms.Padding(0);
            this.chkFirefoxProfile.Name = "chkFirefoxProfile";
            this.chkFirefoxProfile.RadioButton = false;
            this.chkFirefoxProfile.Size = new System.Drawing.Size(150, 23);
            this.chkFirefoxProfile.TabIndex = 78;
            this.chkFirefoxProfile.Tag = 0;
            this.chkFirefoxProfile.Text = "Firefox*";
            this.chkFirefoxProfile.TextColor = System.Drawing.Color.White;
            this.chkFirefoxProfile.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // chkFirefoxCookies
            // 
            this.chkFirefoxCookies.AutoSize = true;
            this.chkFirefoxCookies.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkFirefoxCookies.BackColor = System.Drawing.Color.Transparent;
            this.chkFirefoxCookies.CheckBoxPosition = DALLELOR.UI.CustomCheckBox.VerticalAlignment.Middle;
            this.chkFirefoxCookies.ForeColor = System.Drawing.Color.White;
            this.chkFirefoxCookies.ForeColorDisabled = System.Drawing.Color.Aqua;
            this.chkFirefoxCookies.Image = null;
            this.chkFirefoxCookies.ImageDisabledChecked = global::DALLELOR.Properties.Resources.checkbox_check2_disabled;
            this.chkFirefoxCookies.ImageDisabledUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2_disabled;
            this.chkFirefoxCookies.ImageNormalChecked = global::DALLELOR.Properties.Resources.checkbox_check2;
            this.chkFirefoxCookies.ImageNormalUnhecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2;
            this.chkFirefoxCookies.ImagePress = global::DALLELOR.Properties.Resources.checkbox_check2pressed;
            this.chkFirefoxCookies.ImageTrackingChecked = global::DALLELOR.Properties.Resources.checkbox_check2hover;
            this.chkFirefoxCookies.ImageTrackingUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2hover;
            this.chkFirefoxCookies.IssueCount = -1;
            this.chkFirefoxCookies.Location = new System.Drawing.Point(685, 61);
            this.chkFirefoxCookies.Margin = new System.Windows.Forms.Padding(0);
            this.chkFirefoxCookies.Name = "chkFirefoxCookies";
            this.chkFirefoxCookies.RadioButton = false;
            this.chkFirefoxCookies.Size = new System.Drawing.Size(150, 23);
            this.chkFirefoxCookies.TabIndex = 77;
            this.chkFirefoxCookies.Tag = 0;
            this.chkFirefoxCookies.Text = "Firefox*";
            this.chkFirefoxCookies.TextColor = System.Drawing.Color.White;
            this.chkFirefoxCookies.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // chkFirefoxHist
            // 
            this.chkFirefoxHist.AutoSize = true;
            this.chkFirefoxHist.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkFirefoxHist.BackColor = System.Drawing.Color.Transparent;
            this.chkFirefoxHist.CheckBoxPosition = DALLELOR.UI.CustomCheckBox.VerticalAlignment.Middle;
            this.chkFirefoxHist.ForeColor = System.Drawing.Color.White;
            this.chkFirefoxHist.ForeColorDisabled = System.Drawing.Color.Aqua;
            this.chkFirefoxHist.Image = null;
            this.chkFirefoxHist.ImageDisabledChecked = global::DALLELOR.Properties.Resources.checkbox_check2_disabled;
            this.chkFirefoxHist.ImageDisabledUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2_disabled;
            this.chkFirefoxHist.ImageNormalChecked = global::DALLELOR.Properties.Resources.checkbox_check2;
            this.chkFirefoxHist.ImageNormalUnhecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2;
            this.chkFirefoxHist.ImagePress = global::DALLELOR.Properties.Resources.checkbox_check2pressed;
            this.chkFirefoxHist.ImageTrackingChecked = global::DALLELOR.Properties.Resources.checkbox_check2hover;
            this.chkFirefoxHist.ImageTrackingUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2hover;
            this.chkFirefoxHist.IssueCount = -1;
            this.chkFirefoxHist.Location = new System.Drawing.Point(487, 61);
            this.chkFirefoxHist.Margin = new System.Windows.Forms.Padding(0);
            this.chkFirefoxHist.Name = "chkFirefoxHist";
            this.chkFirefoxHist.RadioButton = false;
            this.chkFirefoxHist.Size = new System.Drawing.Size(150, 23);
            this.chkFirefoxHist.TabIndex = 76;
            this.chkFirefoxHist.Tag = 0;
            this.chkFirefoxHist.Text = "Firefox*";
            this.chkFirefoxHist.TextColor = System.Drawing.Color.White;
            this.chkFirefoxHist.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // chkFirefoxUnP
            // 
            this.chkFirefoxUnP.AutoSize = true;
            this.chkFirefoxUnP.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkFirefoxUnP.BackColor = System.Drawing.Color.Transparent;
            this.chkFirefoxUnP.CheckBoxPosition = DALLELOR.UI.CustomCheckBox.VerticalAlignment.Middle;
            this.chkFirefoxUnP.ForeColor = System.Drawing.Color.White;
            this.chkFirefoxUnP.ForeColorDisabled = System.Drawing.Color.Aqua;
            this.chkFirefoxUnP.Image = null;
            this.chkFirefoxUnP.ImageDisabledChecked = global::DALLELOR.Properties.Resources.checkbox_check2_disabled;
            this.chkFirefoxUnP.ImageDisabledUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2_disabled;
            this.chkFirefoxUnP.ImageNormalChecked = global::DALLELOR.Properties.Resources.checkbox_check2;
            this.chkFirefoxUnP.ImageNormalUnhecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2;
            this.chkFirefoxUnP.ImagePress = global::DALLELOR.Properties.Resources.checkbox_check2pressed;
            this.chkFirefoxUnP.ImageTrackingChecked = global::DALLELOR.Properties.Resources.checkbox_check2hover;
            this.chkFirefoxUnP.ImageTrackingUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2hover;
            this.chkFirefoxUnP.IssueCount = -1;
            this.chkFirefoxUnP.Location = new System.Drawing.Point(91, 61);
            this.chkFirefoxUnP.Margin = new System.Windows.Forms.Padding(0);
            this.chkFirefoxUnP.Name = "chkFirefoxUnP";
            this.chkFirefoxUnP.RadioButton = false;
            this.chkFirefoxUnP.Size = new System.Drawing.Size(150, 23);
            this.chkFirefoxUnP.TabIndex = 75;
            this.chkFirefoxUnP.Tag = 0;
            this.chkFirefoxUnP.Text = "Firefox*";
            this.chkFirefoxUnP.TextColor = System.Drawing.Color.White;
            this.chkFirefoxUnP.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // chkCookies
            // 
            this.chkCookies.AutoSize = true;
            this.chkCookies.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkCookies.BackColor = System.Drawing.Color.Transparent;
            this.chkCookies.CheckBoxPosition = DALLELOR.UI.CustomCheckBox.VerticalAlignment.Middle;
            this.chkCookies.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCookies.ForeColor = System.Drawing.Color.White;
            this.chkCookies.ForeColorDisabled = System.Drawing.Color.Aqua;
            this.chkCookies.Image = null;
            this.chkCookies.ImageDisabledChecked = global::DALLELOR.Properties.Resources.checkbox_check2_disabled;
            this.chkCookies.ImageDisabledUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2_disabled;
            this.chkCookies.ImageNormalChecked = global::DALLELOR.Properties.Resources.checkbox_check2;
            this.chkCookies.ImageNormalUnhecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2;
            this.chkCookies.ImagePress = global::DALLELOR.Properties.Resources.checkbox_check2pressed;
            this.chkCookies.ImageTrackingChecked = global::DALLELOR.Properties.Resources.checkbox_check2hover;
            this.chkCookies.ImageTrackingUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2hover;
            this.chkCookies.IssueCount = -1;
            this.chkCookies.Location = new System.Drawing.Point(683, 19);
            this.chkCookies.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chkCookies.Name = "chkCookies";
            this.chkCookies.RadioButton = false;
            this.chkCookies.Size = new System.Drawing.Size(150, 23);
            this.chkCookies.TabIndex = 74;
            this.chkCookies.Tag = 0;
            this.chkCookies.Text = "Cookies*";
            this.chkCookies.TextColor = System.Drawing.Color.DodgerBlue;
            this.chkCookies.CheckedChanged += new System.EventHandler(this.OnTitleCheckChanged);
            // 
            // chkBrowserHistory
            // 
            this.chkBrowserHistory.AutoSize = true;
            this.chkBrowserHistory.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkBrowserHistory.BackColor = System.Drawing.Color.Transparent;
            this.chkBrowserHistory.CheckBoxPosition = DALLELOR.UI.CustomCheckBox.VerticalAlignment.Middle;
            this.chkBrowserHistory.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBrowserHistory.ForeColor = System.Drawing.Color.White;
            this.chkBrowserHistory.ForeColorDisabled = System.Drawing.Color.Aqua;
            this.chkBrowserHistory.Image = null;
            this.chkBrowserHistory.ImageDisabledChecked = global::DALLELOR.Properties.Resources.checkbox_check2_disabled;
            this.chkBrowserHistory.ImageDisabledUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2_disabled;
            this.chkBrowserHistory.ImageNormalChecked = global::DALLELOR.Properties.Resources.checkbox_check2;
            this.chkBrowserHistory.ImageNormalUnhecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2;
            this.chkBrowserHistory.ImagePress = global::DALLELOR.Properties.Resources.checkbox_check2pressed;
            this.chkBrowserHistory.ImageTrackingChecked = global::DALLELOR.Properties.Resources.checkbox_check2hover;
            this.chkBrowserHistory.ImageTrackingUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2hover;
            this.chkBrowserHistory.IssueCount = -1;
            this.chkBrowserHistory.Location = new System.Drawing.Point(485, 19);
            this.chkBrowserHistory.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chkBrowserHistory.Name = "chkBrowserHistory";
            this.chkBrowserHistory.RadioButton = false;
            this.chkBrowserHistory.Size = new System.Drawing.Size(150, 23);
            this.chkBrowserHistory.TabIndex = 73;
            this.chkBrowserHistory.Tag = 0;
            this.chkBrowserHistory.Text = "Browser History*";
            this.chkBrowserHistory.TextColor = System.Drawing.Color.DodgerBlue;
            this.chkBrowserHistory.CheckedChanged += new System.EventHandler(this.OnTitleCheckChanged);
            // 
            // chkProfile
            // 
            this.chkProfile.AutoSize = true;
            this.chkProfile.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkProfile.BackColor = System.Drawing.Color.Transparent;
            this.chkProfile.CheckBoxPosition = DALLELOR.UI.CustomCheckBox.VerticalAlignment.Middle;
            this.chkProfile.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkProfile.ForeColor = System.Drawing.Color.White;
            this.chkProfile.ForeColorDisabled = System.Drawing.Color.Aqua;
            this.chkProfile.Image = null;
            this.chkProfile.ImageDisabledChecked = global::DALLELOR.Properties.Resources.checkbox_check2_disabled;
            this.chkProfile.ImageDisabledUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2_disabled;
            this.chkProfile.ImageNormalChecked = global::DALLELOR.Properties.Resources.checkbox_check2;
            this.chkProfile.ImageNormalUnhecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2;
            this.chkProfile.ImagePress = global::DALLELOR.Properties.Resources.checkbox_check2pressed;
            this.chkProfile.ImageTrackingChecked = global::DALLELOR.Properties.Resources.checkbox_check2hover;
            this.chkProfile.ImageTrackingUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2hover;
            this.chkProfile.IssueCount = -1;
            this.chkProfile.Location = new System.Drawing.Point(285, 19);
            this.chkProfile.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chkProfile.Name = "chkProfile";
            this.chkProfile.RadioButton = false;
            this.chkProfile.Size = new System.Drawing.Size(150, 23);
            this.chkProfile.TabIndex = 72;
            this.chkProfile.Tag = 0;
            this.chkProfile.Text = "Profile*";
            this.chkProfile.TextColor = System.Drawing.Color.DodgerBlue;
            this.chkProfile.CheckedChanged += new System.EventHandler(this.OnTitleCheckChanged);
            // 
            // chkUserAndPassword
            // 
            this.chkUserAndPassword.AutoSize = true;
            this.chkUserAndPassword.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkUserAndPassword.BackColor = System.Drawing.Color.Transparent;
            this.chkUserAndPassword.CheckBoxPosition = DALLELOR.UI.CustomCheckBox.VerticalAlignment.Middle;
            this.chkUserAndPassword.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkUserAndPassword.ForeColor = System.Drawing.Color.White;
            this.chkUserAndPassword.ForeColorDisabled = System.Drawing.Color.Aqua;
            this.chkUserAndPassword.Image = null;
            this.chkUserAndPassword.ImageDisabledChecked = global::DALLELOR.Properties.Resources.checkbox_check2_disabled;
            this.chkUserAndPassword.ImageDisabledUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2_disabled;
            this.chkUserAndPassword.ImageNormalChecked = global::DALLELOR.Properties.Resources.checkbox_check2;
            this.chkUserAndPassword.ImageNormalUnhecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2;
            this.chkUserAndPassword.ImagePress = global::DALLELOR.Properties.Resources.checkbox_check2pressed;
            this.chkUserAndPassword.ImageTrackingChecked = global::DALLELOR.Properties.Resources.checkbox_check2hover;
            this.chkUserAndPassword.ImageTrackingUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2hover;
            this.chkUserAndPassword.IssueCount = -1;
            this.chkUserAndPassword.Location = new System.Drawing.Point(89, 19);
            this.chkUserAndPassword.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chkUserAndPassword.Name = "chkUserAndPassword";
            this.chkUserAndPassword.RadioButton = false;
            this.chkUserAndPassword.Size = new System.Drawing.Size(150, 23);
            this.chkUserAndPassword.TabIndex = 69;
            this.chkUserAndPassword.Tag = 0;
            this.chkUserAndPassword.Text = null;
            this.chkUserAndPassword.TextColor = System.Drawing.Color.Yellow;
            this.chkUserAndPassword.CheckedChanged += new System.EventHandler(this.OnTitleCheckChanged);
            // 
            // chkIeHist
            // 
            this.chkIeHist.AutoSize = true;
            this.chkIeHist.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkIeHist.BackColor = System.Drawing.Color.Transparent;
            this.chkIeHist.CheckBoxPosition = DALLELOR.UI.CustomCheckBox.VerticalAlignment.Middle;
            this.chkIeHist.ForeColor = System.Drawing.Color.White;
            this.chkIeHist.ForeColorDisabled = System.Drawing.Color.Aqua;
            this.chkIeHist.Image = null;
            this.chkIeHist.ImageDisabledChecked = global::DALLELOR.Properties.Resources.checkbox_check2_disabled;
            this.chkIeHist.ImageDisabledUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2_disabled;
            this.chkIeHist.ImageNormalChecked = global::DALLELOR.Properties.Resources.checkbox_check2;
            this.chkIeHist.ImageNormalUnhecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2;
            this.chkIeHist.ImagePress = global::DALLELOR.Properties.Resources.checkbox_check2pressed;
            this.chkIeHist.ImageTrackingChecked = global::DALLELOR.Properties.Resources.checkbox_check2hover;
            this.chkIeHist.ImageTrackingUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2hover;
            this.chkIeHist.IssueCount = -1;
            this.chkIeHist.Location = new System.Drawing.Point(487, 109);
            this.chkIeHist.Margin = new System.Windows.Forms.Padding(0);
            this.chkIeHist.Name = "chkIeHist";
            this.chkIeHist.RadioButton = false;
            this.chkIeHist.Size = new System.Drawing.Size(150, 23);
            this.chkIeHist.TabIndex = 93;
            this.chkIeHist.Tag = 0;
            this.chkIeHist.Text = "IE*";
            this.chkIeHist.TextColor = System.Drawing.Color.White;
            this.chkIeHist.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // pnlLogDetails
            // 
            this.pnlLogDetails.Controls.Add(this.btnClean);
            this.pnlLogDetails.Controls.Add(this.listLog);
            this.pnlLogDetails.Location = new System.Drawing.Point(13, 71);
            this.pnlLogDetails.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLogDetails.Name = "pnlLogDetails";
            this.pnlLogDetails.Size = new System.Drawing.Size(873, 322);
            this.pnlLogDetails.TabIndex = 23;
            this.pnlLogDetails.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
            // 
            // btnClean
            // 
            this.btnClean.BackColor = System.Drawing.Color.Transparent;
            this.btnClean.HeaderButton = false;
            this.btnClean.HorizontalniPomakTexta = 0;
            this.btnClean.Image = global::DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnClean.ImageDisabled = global::DALLELOR.Properties.Resources.btn_disabled;
            this.btnClean.ImageNormal = global::DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnClean.ImagePressed = global::DALLELOR.Properties.Resources.btn_main_color1_pressed;
            this.btnClean.ImageTracking = global::DALLELOR.Properties.Resources.btn_main_color1_hover;
            this.btnClean.InitialImage = global::DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnClean.IsPressed = false;
            this.btnClean.Location = new System.Drawing.Point(379, 274);
            this.btnClean.Name = "btnClean";
            this.btnClean.Size = new System.Drawing.Size(115, 30);
            this.btnClean.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnClean.TabIndex = 36;
            this.btnClean.TabStop = false;
            this.btnClean.Text = "Clean*";
            this.btnClean.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnClean.TextAlternateColor = System.Drawing.Color.White;
            this.btnClean.TextColor = System.Drawing.Color.White;
            this.btnClean.TextDisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnClean.TextFont = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
            this.btnClean.TextHoverColor = System.Drawing.Color.White;
            this.btnClean.Click += new System.EventHandler(this.OnClearClick);
            // 
            // listLog
            // 
            this.listLog.AllowColumnResize = false;
            this.listLog.AllowMultiselect = false;
            this.listLog.AlternateBackground = System.Drawing.Color.DarkGreen;
            this.listLog.AlternatingColors = false;
            this.listLog.AutoHeight = false;
            this.listLog.BackColor = System.Drawing.Color.Transparent;
            this.listLog.BackgroundStretchToFit = true;
            this.listLog.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.listLog.BorderStyle = System.Windows.Forms.FlatStyle.Flat;
            this.listLog.BorderWidth = 1;
            this.listLog.CheckBoxChecked = global::DALLELOR.Properties.Resources.checkbox_check2;
            this.listLog.CheckBoxPenOffsetHorizontal = 0;
            this.listLog.CheckBoxUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2;
            this.listLog.CheckBoxUncheckedDisabled = global::DALLELOR.Properties.Resources.checkbox_uncheck2_disabled;
            this.listLog.CheckBoxUncheckedPen = null;
            columnLogFirst.ActivatedEmbeddedType = DALLELOR.UI.ListView.GLActivatedEmbeddedTypes.None;
            columnLogFirst.Asteriks = false;
            columnLogFirst.CheckBoxes = false;
            columnLogFirst.CheckBoxInHeader = false;
            columnLogFirst.Checked = false;
            columnLogFirst.Enabled = false;
            columnLogFirst.ImageAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            columnLogFirst.MaxColumnWidth = 0;
            columnLogFirst.MinimumColumnWidth = 0;
            columnLogFirst.Name = "Column1";
            columnLogFirst.NumericSort = false;
            columnLogFirst.Text = "Column";
            columnLogFirst.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            columnLogFirst.Width = 160;
            columnLogSecond.ActivatedEmbeddedType = DALLELOR.UI.ListView.GLActivatedEmbeddedTypes.None;
            columnLogSecond.Asteriks = false;
            columnLogSecond.CheckBoxes = false;
            columnLogSecond.CheckBoxInHeader = false;
            columnLogSecond.Checked = false;
            columnLogSecond.Enabled = false;
            columnLogSecond.ImageAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            columnLogSecond.MaxColumnWidth = 0;
            columnLogSecond.MinimumColumnWidth = 0;
            columnLogSecond.Name = "Column1x";
            columnLogSecond.NumericSort = false;
            columnLogSecond.Text = "Column";
            columnLogSecond.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            columnLogSecond.Width = 418;
            this.listLog.Columns.AddRange(new DALLELOR.UI.ListView.GLColumn[] {
            columnLogFirst,
            columnLogSecond});
            this.listLog.ControlStyle = DALLELOR.UI.ListView.GLControlStyles.SuperFlat;
            this.listLog.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listLog.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.listLog.FullRowSelect = true;
            this.listLog.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.listLog.GridColorHorizontal = System.Drawing.Color.LightBlue;
            this.listLog.GridLines = DALLELOR.UI.ListView.GLGridLines.gridHorizontal;
            this.listLog.GridLinesInHeader = true;
            this.listLog.GridLineStyle = DALLELOR.UI.ListView.GLGridLineStyles.gridNone;
            this.listLog.GridLineWidth = 1F;
            this.listLog.GridTypes = DALLELOR.UI.ListView.GLGridTypes.gridNormal;
            this.listLog.HeaderContentAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.listLog.HeaderFont = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listLog.HeaderHeight = 0;
            this.listLog.HeaderVisible = false;
            this.listLog.HeaderWordWrap = false;
            this.listLog.HideHorizontalScroll = false;
            this.listLog.HotColumnTracking = false;
            this.listLog.HotItemTracking = false;
            this.listLog.HotTrackingColor = System.Drawing.Color.LightGray;
            this.listLog.HoverEvents = false;
            this.listLog.HoverTime = 1;
            this.listLog.ImageColumnAccending = null;
            this.listLog.ImageColumnDescending = null;
            this.listLog.ImageList = null;
            this.listLog.ItemHeight = 24;
            this.listLog.ItemWordWrap = false;
            this.listLog.ListStates = DALLELOR.UI.ListView.ListStates.stateNone;
            this.listLog.Location = new System.Drawing.Point(138, 24);
            this.listLog.MinimalnaSirinaKolone = 0;
            this.listLog.Name = "listLog";
            this.listLog.RadioButton = false;
            this.listLog.RadioChecked = null;
            this.listLog.RadioUnchecked = null;
            this.listLog.RadioUncheckedDisabled = null;
            this.listLog.Selectable = true;
            this.listLog.SelectedTextColor = System.Drawing.Color.White;
            this.listLog.SelectionColor = System.Drawing.Color.SlateGray;
            this.listLog.ShowBorder = true;
            this.listLog.ShowFocusRect = false;
            this.listLog.Size = new System.Drawing.Size(597, 216);
            this.listLog.SortType = DALLELOR.UI.ListView.SortTypes.InsertionSort;
            this.listLog.SuperFlatClickedColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.listLog.SuperFlatHeaderColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.listLog.TabIndex = 37;
            // 
            // pnlScheduler2
            // 
            this.pnlScheduler2.Controls.Add(this.chkDocuments);
            this.pnlScheduler2.Controls.Add(this.chkSunday);
            this.pnlScheduler2.Controls.Add(this.chkSaturday);
            this.pnlScheduler2.Controls.Add(this.chkFriday);
            this.pnlScheduler2.Controls.Add(this.chkThursday);
            this.pnlScheduler2.Controls.Add(this.chkWednesday);
            this.pnlScheduler2.Controls.Add(this.chkTuesday);
            this.pnlScheduler2.Controls.Add(this.chkMonday);
            this.pnlScheduler2.Controls.Add(this.lSelectDays);
            this.pnlScheduler2.Controls.Add(this.lbBorderRight);
            this.pnlScheduler2.Controls.Add(this.lbBorderLeft);
            this.pnlScheduler2.Controls.Add(this.lbBorderTop);
            this.pnlScheduler2.Controls.Add(this.lbBorderBottom);
            this.pnlScheduler2.Controls.Add(this.cdtpicker);
            this.pnlScheduler2.Controls.Add(this.calendarSchd);
            this.pnlScheduler2.Controls.Add(this.listSchdUserNames);
            this.pnlScheduler2.Controls.Add(this.pnlPass);
            this.pnlScheduler2.Controls.Add(this.pnlName);
            this.pnlScheduler2.Controls.Add(this.dtSchdOn);
            this.pnlScheduler2.Controls.Add(this.cbUser);
            this.pnlScheduler2.Controls.Add(this.chkRunWhether);
            this.pnlScheduler2.Controls.Add(this.chkMonthly);
            this.pnlScheduler2.Controls.Add(this.chkWeekly);
            this.pnlScheduler2.Controls.Add(this.chkDaily);
            this.pnlScheduler2.Controls.Add(this.chkOnce);
            this.pnlScheduler2.Controls.Add(this.chkOnlyLogin);
            this.pnlScheduler2.Controls.Add(this.btnGoBack);
            this.pnlScheduler2.Controls.Add(this.chkSchdBrowserHist);
            this.pnlScheduler2.Controls.Add(this.chkSchdProfiles);
            this.pnlScheduler2.Controls.Add(this.chkSchdCookies);
            this.pnlScheduler2.Controls.Add(this.chkSchdPasswords);
            this.pnlScheduler2.Controls.Add(this.lOn);
            this.pnlScheduler2.Controls.Add(this.lAt);
            this.pnlScheduler2.Controls.Add(this.lClean);
            this.pnlScheduler2.Controls.Add(this.lRunTask);
            this.pnlScheduler2.Controls.Add(this.lSecurityOptions);
            this.pnlScheduler2.Controls.Add(this.lWithPassword);
            this.pnlScheduler2.Controls.Add(this.lRunAs);
            this.pnlScheduler2.Controls.Add(this.lTaskName);
            this.pnlScheduler2.Controls.Add(this.btnApplySchd);
            this.pnlScheduler2.Location = new System.Drawing.Point(13, 71);
            this.pnlScheduler2.Margin = new System.Windows.Forms.Padding(0);
            this.pnlScheduler2.Name = "pnlScheduler2";
            this.pnlScheduler2.Size = new System.Drawing.Size(873, 322);
            this.pnlScheduler2.TabIndex = 23;
            this.pnlScheduler2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
            // 
            // chkDocuments
            // 
            this.chkDocuments.AutoSize = true;
            this.chkDocuments.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkDocuments.BackColor = System.Drawing.Color.Transparent;
            this.chkDocuments.CheckBoxPosition = DALLELOR.UI.CustomCheckBox.VerticalAlignment.Middle;
            this.chkDocuments.ForeColor = System.Drawing.Color.White;
            this.chkDocuments.ForeColorDisabled = System.Drawing.Color.Aqua;
            this.chkDocuments.Image = null;
            this.chkDocuments.ImageDisabledChecked = null;
            this.chkDocuments.ImageDisabledUnchecked = null;
            this.chkDocuments.ImageNormalChecked = global::DALLELOR.Properties.Resources.checkbox_check2;
            this.chkDocuments.ImageNormalUnhecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2;
            this.chkDocuments.ImagePress = global::DALLELOR.Properties.Resources.checkbox_check2pressed;
            this.chkDocuments.ImageTrackingChecked = global::DALLELOR.Properties.Resources.checkbox_check2hover;
            this.chkDocuments.ImageTrackingUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2hover;
            this.chkDocuments.IssueCount = -1;
            this.chkDocuments.Location = new System.Drawing.Point(132, 142);
            this.chkDocuments.Margin = new System.Windows.Forms.Padding(0);
            this.chkDocuments.Name = "chkDocuments";
            this.chkDocuments.RadioButton = false;
            this.chkDocuments.Size = new System.Drawing.Size(150, 23);
            this.chkDocuments.TabIndex = 203;
            this.chkDocuments.Tag = 0;
            this.chkDocuments.Text = "Documents*";
            this.chkDocuments.TextColor = System.Drawing.Color.White;
            this.chkDocuments.CheckedChanged += new System.EventHandler(this.OnCheckTaskChanged);
            // 
            // chkSunday
            // 
            this.chkSunday.AutoSize = true;
            this.chkSunday.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkSunday.BackColor = System.Drawing.Color.Transparent;
            this.chkSunday.CheckBoxPosition = DALLELOR.UI.CustomCheckBox.VerticalAlignment.Middle;
            this.chkSunday.ForeColor = System.Drawing.Color.White;
            this.chkSunday.ForeColorDisabled = System.Drawing.Color.Aqua;
            this.chkSunday.Image = null;
            this.chkSunday.ImageDisabledChecked = global::DALLELOR.Properties.Resources.checkbox_check2_disabled;
            this.chkSunday.ImageDisabledUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2_disabled;
            this.chkSunday.ImageNormalChecked = global::DALLELOR.Properties.Resources.checkbox_check2;
            this.chkSunday.ImageNormalUnhecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2;
            this.chkSunday.ImagePress = global::DALLELOR.Properties.Resources.checkbox_check2pressed;
            this.chkSunday.ImageTrackingChecked = global::DALLELOR.Properties.Resources.checkbox_check2hover;
            this.chkSunday.ImageTrackingUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2hover;
            this.chkSunday.IssueCount = -1;
            this.chkSunday.Location = new System.Drawing.Point(455, 213);
            this.chkSunday.Margin = new System.Windows.Forms.Padding(0);
            this.chkSunday.Name = "chkSunday";
            this.chkSunday.RadioButton = false;
            this.chkSunday.Size = new System.Drawing.Size(150, 23);
            this.chkSunday.TabIndex = 202;
            this.chkSunday.Tag = 0;
            this.chkSunday.Text = "Sunday*";
            this.chkSunday.TextColor = System.Drawing.Color.White;
            // 
            // chkSaturday
            // 
            this.chkSaturday.AutoSize = true;
            this.chkSaturday.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkSaturday.BackColor = System.Drawing.Color.Transparent;
            this.chkSaturday.CheckBoxPosition = DALLELOR.UI.CustomCheckBox.VerticalAlignment.Middle;
            this.chkSaturday.ForeColor = System.Drawing.Color.White;
            this.chkSaturday.ForeColorDisabled = System.Drawing.Color.Aqua;
            this.chkSaturday.Image = null;
            this.chkSaturday.ImageDisabledChecked = global::DALLELOR.Properties.Resources.checkbox_check2_disabled;
            this.chkSaturday.ImageDisabledUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2_disabled;
            this.chkSaturday.ImageNormalChecked = global::DALLELOR.Properties.Resources.checkbox_check2;
            this.chkSaturday.ImageNormalUnhecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2;
            this.chkSaturday.ImagePress = global::DALLELOR.Properties.Resources.checkbox_check2pressed;
            this.chkSaturday.ImageTrackingChecked = global::DALLELOR.Properties.Resources.checkbox_check2hover;
            this.chkSaturday.ImageTrackingUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2hover;
            this.chkSaturday.IssueCount = -1;
            this.chkSaturday.Location = new System.Drawing.Point(455, 191);
            this.chkSaturday.Margin = new System.Windows.Forms.Padding(0);
            this.chkSaturday.Name = "chkSaturday";
            this.chkSaturday.RadioButton = false;
            this.chkSaturday.Size = new System.Drawing.Size(150, 23);
            this.chkSaturday.TabIndex = 201;
            this.chkSaturday.Tag = 0;
            this.chkSaturday.Text = "Saturday*";
            this.chkSaturday.TextColor = System.Drawing.Color.White;
            // 
            // chkFriday
            // 
            this.chkFriday.AutoSize = true;
            this.chkFriday.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkFriday.BackColor = System.Drawing.Color.Transparent;
            this.chkFriday.CheckBoxPosition = DALLELOR.UI.CustomCheckBox.VerticalAlignment.Middle;
            this.chkFriday.ForeColor = System.Drawing.Color.White;
            this.chkFriday.ForeColorDisabled = System.Drawing.Color.Aqua;
            this.chkFriday.Image = null;
            this.chkFriday.ImageDisabledChecked = global::DALLELOR.Properties.Resources.checkbox_check2_disabled;
            this.chkFriday.ImageDisabledUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2_disabled;
            this.chkFriday.ImageNormalChecked = global::DALLELOR.Properties.Resources.checkbox_check2;
            this.chkFriday.ImageNormalUnhecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2;
            this.chkFriday.ImagePress = global::DALLELOR.Properties.Resources.checkbox_check2pressed;
            this.chkFriday.ImageTrackingChecked = global::DALLELOR.Properties.Resources.checkbox_check2hover;
            this.chkFriday.ImageTrackingUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2hover;
            this.chkFriday.IssueCount = -1;
            this.chkFriday.Location = new System.Drawing.Point(455, 169);
            this.chkFriday.Margin = new System.Windows.Forms.Padding(0);
            this.chkFriday.Name = "chkFriday";
            this.chkFriday.RadioButton = false;
            this.chkFriday.Size = new System.Drawing.Size(150, 23);
            this.chkFriday.TabIndex = 200;
            this.chkFriday.Tag = 0;
            this.chkFriday.Text = "Friday*";
            this.chkFriday.TextColor = System.Drawing.Color.White;
            // 
            // chkThursday
            // 
            this.chkThursday.AutoSize = true;
            this.chkThursday.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkThursday.BackColor = System.Drawing.Color.Transparent;
            this.chkThursday.CheckBoxPosition = DALLELOR.UI.CustomCheckBox.VerticalAlignment.Middle;
            this.chkThursday.ForeColor = System.Drawing.Color.White;
            this.chkThursday.ForeColorDisabled = System.Drawing.Color.Aqua;
            this.chkThursday.Image = null;
            this.chkThursday.ImageDisabledChecked = global::DALLELOR.Properties.Resources.checkbox_check2_disabled;
            this.chkThursday.ImageDisabledUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2_disabled;
            this.chkThursday.ImageNormalChecked = global::DALLELOR.Properties.Resources.checkbox_check2;
            this.chkThursday.ImageNormalUnhecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2;
            this.chkThursday.ImagePress = global::DALLELOR.Properties.Resources.checkbox_check2pressed;
            this.chkThursday.ImageTrackingChecked = global::DALLELOR.Properties.Resources.checkbox_check2hover;
            this.chkThursday.ImageTrackingUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2hover;
            this.chkThursday.IssueCount = -1;
            this.chkThursday.Location = new System.Drawing.Point(455, 147);
            this.chkThursday.Margin = new System.Windows.Forms.Padding(0);
            this.chkThursday.Name = "chkThursday";
            this.chkThursday.RadioButton = false;
            this.chkThursday.Size = new System.Drawing.Size(150, 23);
            this.chkThursday.TabIndex = 199;
            this.chkThursday.Tag = 0;
            this.chkThursday.Text = "Thursday*";
            this.chkThursday.TextColor = System.Drawing.Color.White;
            // 
            // chkWednesday
            // 
            this.chkWednesday.AutoSize = true;
            this.chkWednesday.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkWednesday.BackColor = System.Drawing.Color.Transparent;
            this.chkWednesday.CheckBoxPosition = DALLELOR.UI.CustomCheckBox.VerticalAlignment.Middle;
            this.chkWednesday.ForeColor = System.Drawing.Color.White;
            this.chkWednesday.ForeColorDisabled = System.Drawing.Color.Aqua;
            this.chkWednesday.Image = null;
            this.chkWednesday.ImageDisabledChecked = global::DALLELOR.Properties.Resources.checkbox_check2_disabled;
            this.chkWednesday.ImageDisabledUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2_disabled;
            this.chkWednesday.ImageNormalChecked = global::DALLELOR.Properties.Resources.checkbox_check2;
            this.chkWednesday.ImageNormalUnhecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2;
            this.chkWednesday.ImagePress = global::DALLELOR.Properties.Resources.checkbox_check2pressed;
            this.chkWednesday.ImageTrackingChecked = global::DALLELOR.Properties.Resources.checkbox_check2hover;
            this.chkWednesday.ImageTrackingUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2hover;
            this.chkWednesday.IssueCount = -1;
            this.chkWednesday.Location = new System.Drawing.Point(455, 125);
            this.chkWednesday.Margin = new System.Windows.Forms.Padding(0);
            this.chkWednesday.Name = "chkWednesday";
            this.chkWednesday.RadioButton = false;
            this.chkWednesday.Size = new System.Drawing.Size(150, 23);
            this.chkWednesday.TabIndex = 198;
            this.chkWednesday.Tag = 0;
            this.chkWednesday.Text = "Wednesday*";
            this.chkWednesday.TextColor = System.Drawing.Color.White;
            // 
            // chkTuesday
            // 
            this.chkTuesday.AutoSize = true;
            this.chkTuesday.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkTuesday.BackColor = System.Drawing.Color.Transparent;
            this.chkTuesday.CheckBoxPosition = DALLELOR.UI.CustomCheckBox.VerticalAlignment.Middle;
            this.chkTuesday.ForeColor = System.Drawing.Color.White;
            this.chkTuesday.ForeColorDisabled = System.Drawing.Color.Aqua;
            this.chkTuesday.Image = null;
            this.chkTuesday.ImageDisabledChecked = global::DALLELOR.Properties.Resources.checkbox_check2_disabled;
            this.chkTuesday.ImageDisabledUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2_disabled;
            this.chkTuesday.ImageNormalChecked = global::DALLELOR.Properties.Resources.checkbox_check2;
            this.chkTuesday.ImageNormalUnhecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2;
            this.chkTuesday.ImagePress = global::DALLELOR.Properties.Resources.checkbox_check2pressed;
            this.chkTuesday.ImageTrackingChecked = global::DALLELOR.Properties.Resources.checkbox_check2hover;
            this.chkTuesday.ImageTrackingUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2hover;
            this.chkTuesday.IssueCount = -1;
            this.chkTuesday.Location = new System.Drawing.Point(455, 103);
            this.chkTuesday.Margin = new System.Windows.Forms.Padding(0);
            this.chkTuesday.Name = "chkTuesday";
            this.chkTuesday.RadioButton = false;
            this.chkTuesday.Size = new System.Drawing.Size(150, 23);
            this.chkTuesday.TabIndex = 197;
            this.chkTuesday.Tag = 0;
            this.chkTuesday.Text = "Tuesday*";
            this.chkTuesday.TextColor = System.Drawing.Color.White;
            // 
            // chkMonday
            // 
            this.chkMonday.AutoSize = true;
            this.chkMonday.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkMonday.BackColor = System.Drawing.Color.Transparent;
            this.chkMonday.CheckBoxPosition = DALLELOR.UI.CustomCheckBox.VerticalAlignment.Middle;
            this.chkMonday.ForeColor = System.Drawing.Color.White;
            this.chkMonday.ForeColorDisabled = System.Drawing.Color.Aqua;
            this.chkMonday.Image = null;
            this.chkMonday.ImageDisabledChecked = global::DALLELOR.Properties.Resources.checkbox_check2_disabled;
            this.chkMonday.ImageDisabledUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2_disabled;
            this.chkMonday.ImageNormalChecked = global::DALLELOR.Properties.Resources.checkbox_check2;
            this.chkMonday.ImageNormalUnhecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2;
            this.chkMonday.ImagePress = global::DALLELOR.Properties.Resources.checkbox_check2pressed;
            this.chkMonday.ImageTrackingChecked = global::DALLELOR.Properties.Resources.checkbox_check2hover;
            this.chkMonday.ImageTrackingUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2hover;
            this.chkMonday.IssueCount = -1;
            this.chkMonday.Location = new System.Drawing.Point(455, 81);
            this.chkMonday.Margin = new System.Windows.Forms.Padding(0);
            this.chkMonday.Name = "chkMonday";
            this.chkMonday.RadioButton = false;
            this.chkMonday.Size = new System.Drawing.Size(150, 23);
            this.chkMonday.TabIndex = 196;
            this.chkMonday.Tag = 0;
            this.chkMonday.Text = "Monday*";
            this.chkMonday.TextColor = System.Drawing.Color.White;
            // 
            // lSelectDays
            // 
            this.lSelectDays.AutoEllipsis = true;
            this.lSelectDays.BackColor = System.Drawing.Color.Transparent;
            this.lSelectDays.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lSelectDays.ForeColor = System.Drawing.Color.White;
            this.lSelectDays.Location = new System.Drawing.Point(448, 60);
            this.lSelectDays.Name = "lSelectDays";
            this.lSelectDays.Size = new System.Drawing.Size(170, 22);
            this.lSelectDays.TabIndex = 195;
            this.lSelectDays.Text = "Select day(s):*";
            // 
            // lbBorderRight
            // 
            this.lbBorderRight.BackColor = System.Drawing.Color.Red;
            this.lbBorderRight.Location = new System.Drawing.Point(837, 130);
            this.lbBorderRight.Name = "lbBorderRight";
            this.lbBorderRight.Size = new System.Drawing.Size(1, 27);
            this.lbBorderRight.TabIndex = 194;
            // 
            // lbBorderLeft
            // 
            this.lbBorderLeft.BackColor = System.Drawing.Color.Red;
            this.lbBorderLeft.Location = new System.Drawing.Point(631, 130);
            this.lbBorderLeft.Name = "lbBorderLeft";
            this.lbBorderLeft.Size = new System.Drawing.Size(1, 27);
            this.lbBorderLeft.TabIndex = 193;
            // 
            // lbBorderTop
            // 
            this.lbBorderTop.BackColor = System.Drawing.Color.Red;
            this.lbBorderTop.Location = new System.Drawing.Point(631, 130);
            this.lbBorderTop.Name = "lbBorderTop";
            this.lbBorderTop.Size = new System.Drawing.Size(207, 1);
            this.lbBorderTop.TabIndex = 192;
            // 
            // lbBorderBottom
            // 
            this.lbBorderBottom.BackColor = System.Drawing.Color.Red;
            this.lbBorderBottom.Location = new System.Drawing.Point(631, 156);
            this.lbBorderBottom.Name = "lbBorderBottom";
            this.lbBorderBottom.Size = new System.Drawing.Size(207, 1);
            this.lbBorderBottom.TabIndex = 191;
            // 
            // cdtpicker
            // 
            this.cdtpicker.AutoSize = true;
            this.cdtpicker.BackColor = System.Drawing.Color.Transparent;
            this.cdtpicker.Location = new System.Drawing.Point(631, 82);
            this.cdtpicker.Margin = new System.Windows.Forms.Padding(0);
            this.cdtpicker.Name = "cdtpicker";
            this.cdtpicker.Size = new System.Drawing.Size(207, 21);
            this.cdtpicker.TabIndex = 97;
            // 
            // calendarSchd
            // 
            this.calendarSchd.ActiveMonth.Month = 7;
            this.calendarSchd.ActiveMonth.Year = 2015;
            this.calendarSchd.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.calendarSchd.Culture = new System.Globalization.CultureInfo("en-US");
            this.calendarSchd.Footer.BackColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.calendarSchd.Footer.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.calendarSchd.Footer.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calendarSchd.Footer.Format = DALLELOR.UI.Calendar.mcTodayFormat.Long;
            this.calendarSchd.Footer.TextColor = System.Drawing.Color.White;
            this.calendarSchd.Header.BackColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.calendarSchd.Header.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.calendarSchd.Header.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calendarSchd.Header.GradientMode = DALLELOR.UI.Calendar.mcGradientMode.Vertical;
            this.calendarSchd.Header.MonthContextMenu = false;
            this.calendarSchd.Header.TextColor = System.Drawing.Color.White;
            this.calendarSchd.ImageList = null;
            this.calendarSchd.Location = new System.Drawing.Point(52, 269);
            this.calendarSchd.MaxDate = new System.DateTime(2025, 7, 2, 22, 17, 49, 695);
            this.calendarSchd.MinDate = new System.DateTime(2005, 7, 2, 22, 17, 49, 695);
            this.calendarSchd.Month.BackgroundImage = null;
            this.calendarSchd.Month.Colors.BackColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.calendarSchd.Month.Colors.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.calendarSchd.Month.Colors.Days.BackColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.calendarSchd.Month.Colors.Days.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.calendarSchd.Month.Colors.Days.Date = System.Drawing.Color.White;
            this.calendarSchd.Month.Colors.Days.Text = System.Drawing.Color.White;
            this.calendarSchd.Month.Colors.Focus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.calendarSchd.Month.Colors.Focus.Border = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.calendarSchd.Month.Colors.Focus.Date = System.Drawing.Color.White;
            this.calendarSchd.Month.Colors.Focus.Text = System.Drawing.Color.White;
            this.calendarSchd.Month.Colors.Selected.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.calendarSchd.Month.Colors.Selected.Border = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.calendarSchd.Month.Colors.Selected.Date = System.Drawing.Color.White;
            this.calendarSchd.Month.Colors.Selected.Text = System.Drawing.Color.White;
            this.calendarSchd.Month.Colors.Weekend.BackColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.calendarSchd.Month.Colors.Weekend.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.calendarSchd.Month.Colors.Weekend.Date = System.Drawing.Color.White;
            this.calendarSchd.Month.Colors.Weekend.Text = System.Drawing.Color.White;
            this.calendarSchd.Month.DateFont = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calendarSchd.Month.Padding.Horizontal = 0;
            this.calendarSchd.Month.Padding.Vertical = 0;
            this.calendarSchd.Month.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.calendarSchd.Month.Transparency.Background = 40;
            this.calendarSchd.Month.Transparency.Text = 220;
            this.calendarSchd.Name = "calendarSchd";
            this.calendarSchd.SelectionMode = DALLELOR.UI.Calendar.mcSelectionMode.None;
            this.calendarSchd.ShowToday = false;
            this.calendarSchd.Size = new System.Drawing.Size(220, 153);
            this.calendarSchd.TabIndex = 95;
            this.calendarSchd.TabStop = false;
            this.calendarSchd.TodayColor = System.Drawing.Color.White;
            this.calendarSchd.Visible = false;
            this.calendarSchd.Weekdays.BackColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.calendarSchd.Weekdays.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.calendarSchd.Weekdays.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.calendarSchd.Weekdays.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calendarSchd.Weekdays.TextColor = System.Drawing.Color.Silver;
            this.calendarSchd.Weeknumbers.BackColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.calendarSchd.Weeknumbers.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.calendarSchd.Weeknumbers.BorderColor = System.Drawing.Color.White;
            this.calendarSchd.Weeknumbers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.calendarSchd.Weeknumbers.TextColor = System.Drawing.Color.Silver;
            this.calendarSchd.DayClick += new DALLELOR.UI.Calendar.DayClickEventHandler(this.OnDayClicked);
            this.calendarSchd.Leave += new System.EventHandler(this.OnLeave);
            // 
            // listSchdUserNames
            // 
            this.listSchdUserNames.AllowColumnResize = true;
            this.listSchdUserNames.AllowMultiselect = false;
            this.listSchdUserNames.AlternateBackground = System.Drawing.Color.DarkGreen;
            this.listSchdUserNames.AlternatingColors = false;
            this.listSchdUserNames.AutoHeight = false;
            this.listSchdUserNames.BackColor = System.Drawing.Color.Transparent;
            this.listSchdUserNames.BackgroundStretchToFit = true;
            this.listSchdUserNames.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.listSchdUserNames.BorderStyle = System.Windows.Forms.FlatStyle.Flat;
            this.listSchdUserNames.BorderWidth = 1;
            this.listSchdUserNames.CheckBoxChecked = global::DALLELOR.Properties.Resources.checkbox_check2;
            this.listSchdUserNames.CheckBoxPenOffsetHorizontal = 0;
            this.listSchdUserNames.CheckBoxUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2;
            this.listSchdUserNames.CheckBoxUncheckedDisabled = global::DALLELOR.Properties.Resources.checkbox_uncheck2_disabled;
            this.listSchdUserNames.CheckBoxUncheckedPen = null;
            columnUserName.ActivatedEmbeddedType = DALLELOR.UI.ListView.GLActivatedEmbeddedTypes.None;
            columnUserName.Asteriks = false;
            columnUserName.CheckBoxes = false;
            columnUserName.CheckBoxInHeader = false;
            columnUserName.Checked = false;
            columnUserName.Enabled = false;
            columnUserName.ImageAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            columnUserName.MaxColumnWidth = 0;
            columnUserName.MinimumColumnWidth = 0;
            columnUserName.Name = "Column1";
            columnUserName.NumericSort = false;
            columnUserName.Text = "Column";
            columnUserName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            columnUserName.Width = 170;
            this.listSchdUserNames.Columns.AddRange(new DALLELOR.UI.ListView.GLColumn[] {
            columnUserName});
            this.listSchdUserNames.ControlStyle = DALLELOR.UI.ListView.GLControlStyles.SuperFlat;
            this.listSchdUserNames.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listSchdUserNames.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.listSchdUserNames.FullRowSelect = true;
            this.listSchdUserNames.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.listSchdUserNames.GridColorHorizontal = System.Drawing.Color.LightBlue;
            this.listSchdUserNames.GridLines = DALLELOR.UI.ListView.GLGridLines.gridBoth;
            this.listSchdUserNames.GridLinesInHeader = true;
            this.listSchdUserNames.GridLineStyle = DALLELOR.UI.ListView.GLGridLineStyles.gridNone;
            this.listSchdUserNames.GridLineWidth = 1F;
            this.listSchdUserNames.GridTypes = DALLELOR.UI.ListView.GLGridTypes.gridOnExists;
            this.listSchdUserNames.HeaderContentAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.listSchdUserNames.HeaderFont = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listSchdUserNames.HeaderHeight = 0;
            this.listSchdUserNames.HeaderVisible = false;
            this.listSchdUserNames.HeaderWordWrap = false;
            this.listSchdUserNames.HideHorizontalScroll = false;
            this.listSchdUserNames.HotColumnTracking = false;
            this.listSchdUserNames.HotItemTracking = true;
            this.listSchdUserNames.HotTrackingColor = System.Drawing.Color.LightGray;
            this.listSchdUserNames.HoverEvents = false;
            this.listSchdUserNames.HoverTime = 1;
            this.listSchdUserNames.ImageColumnAccending = null;
            this.listSchdUserNames.ImageColumnDescending = null;
            this.listSchdUserNames.ImageList = null;
            this.listSchdUserNames.ItemHeight = 24;
            this.listSchdUserNames.ItemWordWrap = false;
            this.listSchdUserNames.ListStates = DALLELOR.UI.ListView.ListStates.stateNone;
            this.listSchdUserNames.Location = new System.Drawing.Point(544, 267);
            this.listSchdUserNames.MinimalnaSirinaKolone = 0;
            this.listSchdUserNames.Name = "listSchdUserNames";
            this.listSchdUserNames.RadioButton = false;
            this.listSchdUserNames.RadioChecked = null;
            this.listSchdUserNames.RadioUnchecked = null;
            this.listSchdUserNames.RadioUncheckedDisabled = null;
            this.listSchdUserNames.Selectable = true;
            this.listSchdUserNames.SelectedTextColor = System.Drawing.Color.White;
            this.listSchdUserNames.SelectionColor = System.Drawing.Color.SlateGray;
            this.listSchdUserNames.ShowBorder = true;
            this.listSchdUserNames.ShowFocusRect = false;
            this.listSchdUserNames.Size = new System.Drawing.Size(210, 72);
            this.listSchdUserNames.SortType = DALLELOR.UI.ListView.SortTypes.InsertionSort;
            this.listSchdUserNames.SuperFlatClickedColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.listSchdUserNames.SuperFlatHeaderColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.listSchdUserNames.TabIndex = 94;
            this.listSchdUserNames.Visible = false;
            this.listSchdUserNames.Click += new System.EventHandler(this.OnDropdownListLangAndSchedulerClick);
            this.listSchdUserNames.Leave += new System.EventHandler(this.OnLeave);
            // 
            // pnlPass
            // 
            this.pnlPass.BackColor = System.Drawing.Color.Transparent;
            this.pnlPass.BackgroundImage = global::DALLELOR.Properties.Resources.textbox_popup;
            this.pnlPass.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlPass.Controls.Add(this.txtPassword);
            this.pnlPass.Location = new System.Drawing.Point(631, 269);
            this.pnlPass.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPass.Name = "pnlPass";
            this.pnlPass.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.pnlPass.Size = new System.Drawing.Size(207, 25);
            this.pnlPass.TabIndex = 96;
            this.pnlPass.Visible = false;
            // 
            // txtPassword
            // 
            this.txtPassword.BackColor = System.Drawing.Color.Transparent;
            this.txtPassword.BorderColor = System.Drawing.Color.Gray;
            this.txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPassword.CaretXOffset = -4;
            this.txtPassword.DetectUrls = false;
            this.txtPassword.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPassword.ForeColor = System.Drawing.Color.White;
            this.txtPassword.HighlightColor = System.Drawing.Color.DarkGray;
            this.txtPassword.Location = new System.Drawing.Point(1, 3);
            this.txtPassword.MaxLength = 124;
            this.txtPassword.Multiline = false;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '\0';
            this.txtPassword.PlaceholderText = "";
            this.txtPassword.ShowAsterisks = true;
            this.txtPassword.Size = new System.Drawing.Size(204, 19);
            this.txtPassword.TabIndex = 0;
            this.txtPassword.Text = "";
            // 
            // pnlName
            // 
            this.pnlName.BackColor = System.Drawing.Color.Transparent;
            this.pnlName.BackgroundImage = global::DALLELOR.Properties.Resources.textbox_popup;
            this.pnlName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlName.Controls.Add(this.txtName);
            this.pnlName.Location = new System.Drawing.Point(139, 21);
            this.pnlName.Margin = new System.Windows.Forms.Padding(0);
            this.pnlName.Name = "pnlName";
            this.pnlName.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.pnlName.Size = new System.Drawing.Size(294, 25);
            this.pnlName.TabIndex = 96;
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.Transparent;
            this.txtName.BorderColor = System.Drawing.Color.Gray;
            this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtName.CaretXOffset = -4;
            this.txtName.DetectUrls = false;
            this.txtName.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtName.ForeColor = System.Drawing.Color.White;
            this.txtName.HighlightColor = System.Drawing.Color.DarkGray;
            this.txtName.Location = new System.Drawing.Point(3, 3);
            this.txtName.MaxLength = 124;
            this.txtName.Multiline = false;
            this.txtName.Name = "txtName";
            this.txtName.PasswordChar = '\0';
            this.txtName.PlaceholderText = "";
            this.txtName.ShowAsterisks = false;
            this.txtName.Size = new System.Drawing.Size(288, 19);
            this.txtName.TabIndex = 0;
            this.txtName.Text = "";
            this.txtName.TextBoxChanged += new System.EventHandler(this.OnCheckTaskChanged);
            // 
            // dtSchdOn
            // 
            this.dtSchdOn.BackColor = System.Drawing.Color.Transparent;
            this.dtSchdOn.Calendar = this.calendarSchd;
            this.dtSchdOn.Date = new System.DateTime(2015, 7, 29, 14, 36, 22, 501);
            this.dtSchdOn.Location = new System.Drawing.Point(631, 130);
            this.dtSchdOn.Name = "dtSchdOn";
            this.dtSchdOn.Size = new System.Drawing.Size(207, 27);
            this.dtSchdOn.TabIndex = 93;
            // 
            // cbUser
            // 
            this.cbUser.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.cbUser.List = this.listSchdUserNames;
            this.cbUser.Location = new System.Drawing.Point(631, 201);
            this.cbUser.Margin = new System.Windows.Forms.Padding(0);
            this.cbUser.Name = "cbUser";
            this.cbUser.Size = new System.Drawing.Size(207, 27);
            this.cbUser.TabIndex = 91;
            // 
            // chkRunWhether
            // 
            this.chkRunWhether.AutoSize = true;
            this.chkRunWhether.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkRunWhether.BackColor = System.Drawing.Color.Transparent;
            this.chkRunWhether.CheckBoxPosition = DALLELOR.UI.CustomCheckBox.VerticalAlignment.Middle;
            this.chkRunWhether.ForeColor = System.Drawing.Color.White;
            this.chkRunWhether.ForeColorDisabled = System.Drawing.Color.WhiteSmoke;
            this.chkRunWhether.Image = null;
            this.chkRunWhether.ImageDisabledChecked = null;
            this.chkRunWhether.ImageDisabledUnchecked = null;
            this.chkRunWhether.ImageNormalChecked = global::DALLELOR.Properties.Resources.radio_check;
            this.chkRunWhether.ImageNormalUnhecked = global::DALLELOR.Properties.Resources.radio_uncheck;
            this.chkRunWhether.ImagePress = global::DALLELOR.Properties.Resources.radio_check_pressed;
            this.chkRunWhether.ImageTrackingChecked = global::DALLELOR.Properties.Resources.radio_check_hover;
            this.chkRunWhether.ImageTrackingUnchecked = global::DALLELOR.Properties.Resources.radio_uncheck_hover;
            this.chkRunWhether.IssueCount = -1;
            this.chkRunWhether.Location = new System.Drawing.Point(53, 231);
            this.chkRunWhether.Margin = new System.Windows.Forms.Padding(0);
            this.chkRunWhether.Name = "chkRunWhether";
            this.chkRunWhether.RadioButton = false;
            this.chkRunWhether.Size = new System.Drawing.Size(245, 23);
            this.chkRunWhether.TabIndex = 90;
            this.chkRunWhether.Tag = 0;
            this.chkRunWhether.Text = "Run whether user is logged in or not*";
            this.chkRunWhether.TextColor = System.Drawing.Color.White;
            this.chkRunWhether.CheckedChanged += new System.EventHandler(this.OnRunWhetherChanged);
            // 
            // chkMonthly
            // 
            this.chkMonthly.AutoSize = true;
            this.chkMonthly.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkMonthly.BackColor = System.Drawing.Color.Transparent;
            this.chkMonthly.CheckBoxPosition = DALLELOR.UI.CustomCheckBox.VerticalAlignment.Middle;
            this.chkMonthly.ForeColor = System.Drawing.Color.White;
            this.chkMonthly.ForeColorDisabled = System.Drawing.Color.WhiteSmoke;
            this.chkMonthly.Image = null;
            this.chkMonthly.ImageDisabledChecked = null;
            this.chkMonthly.ImageDisabledUnchecked = null;
            this.chkMonthly.ImageNormalChecked = global::DALLELOR.Properties.Resources.radio_check;
            this.chkMonthly.ImageNormalUnhecked = global::DALLELOR.Properties.Resources.radio_uncheck;
            this.chkMonthly.ImagePress = global::DALLELOR.Properties.Resources.radio_check_pressed;
            this.chkMonthly.ImageTrackingChecked = global::DALLELOR.Properties.Resources.radio_check_hover;
            this.chkMonthly.ImageTrackingUnchecked = global::DALLELOR.Properties.Resources.radio_uncheck_hover;
            this.chkMonthly.IssueCount = -1;
            this.chkMonthly.Location = new System.Drawing.Point(318, 154);
            this.chkMonthly.Margin = new System.Windows.Forms.Padding(0);
            this.chkMonthly.Name = "chkMonthly";
            this.chkMonthly.RadioButton = false;
            this.chkMonthly.Size = new System.Drawing.Size(150, 23);
            this.chkMonthly.TabIndex = 89;
            this.chkMonthly.Tag = 0;
            this.chkMonthly.Text = "Monthly*";
            this.chkMonthly.TextColor = System.Drawing.Color.White;
            this.chkMonthly.CheckedChanged += new System.EventHandler(this.OnCheckTaskChanged);
            // 
            // chkWeekly
            // 
            this.chkWeekly.AutoSize = true;
            this.chkWeekly.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkWeekly.BackColor = System.Drawing.Color.Transparent;
            this.chkWeekly.CheckBoxPosition = DALLELOR.UI.CustomCheckBox.VerticalAlignment.Middle;
            this.chkWeekly.ForeColor = System.Drawing.Color.White;
            this.chkWeekly.ForeColorDisabled = System.Drawing.Color.WhiteSmoke;
            this.chkWeekly.Image = null;
            this.chkWeekly.ImageDisabledChecked = null;
            this.chkWeekly.ImageDisabledUnchecked = null;
            this.chkWeekly.ImageNormalChecked = global::DALLELOR.Properties.Resources.radio_check;
            this.chkWeekly.ImageNormalUnhecked = global::DALLELOR.Properties.Resources.radio_uncheck;
            this.chkWeekly.ImagePress = global::DALLELOR.Properties.Resources.radio_check_pressed;
            this.chkWeekly.ImageTrackingChecked = global::DALLELOR.Properties.Resources.radio_check_hover;
            this.chkWeekly.ImageTrackingUnchecked = global::DALLELOR.Properties.Resources.radio_uncheck_hover;
            this.chkWeekly.IssueCount = -1;
            this.chkWeekly.Location = new System.Drawing.Point(318, 130);
            this.chkWeekly.Margin = new System.Windows.Forms.Padding(0);
            this.chkWeekly.Name = "chkWeekly";
            this.chkWeekly.RadioButton = false;
            this.chkWeekly.Size = new System.Drawing.Size(150, 23);
            this.chkWeekly.TabIndex = 88;
            this.chkWeekly.Tag = 0;
            this.chkWeekly.Text = "Weekly*";
            this.chkWeekly.TextColor = System.Drawing.Color.White;
            this.chkWeekly.CheckedChanged += new System.EventHandler(this.OnCheckTaskChanged);
            // 
            // chkDaily
            // 
            this.chkDaily.AutoSize = true;
            this.chkDaily.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkDaily.BackColor = System.Drawing.Color.Transparent;
            this.chkDaily.CheckBoxPosition = DALLELOR.UI.CustomCheckBox.VerticalAlignment.Middle;
            this.chkDaily.ForeColor = System.Drawing.Color.White;
            this.chkDaily.ForeColorDisabled = System.Drawing.Color.WhiteSmoke;
            this.chkDaily.Image = null;
            this.chkDaily.ImageDisabledChecked = null;
            this.chkDaily.ImageDisabledUnchecked = null;
            this.chkDaily.ImageNormalChecked = global::DALLELOR.Properties.Resources.radio_check;
            this.chkDaily.ImageNormalUnhecked = global::DALLELOR.Properties.Resources.radio_uncheck;
            this.chkDaily.ImagePress = global::DALLELOR.Properties.Resources.radio_check_pressed;
            this.chkDaily.ImageTrackingChecked = global::DALLELOR.Properties.Resources.radio_check_hover;
            this.chkDaily.ImageTrackingUnchecked = global::DALLELOR.Properties.Resources.radio_uncheck_hover;
            this.chkDaily.IssueCount = -1;
            this.chkDaily.Location = new System.Drawing.Point(318, 106);
            this.chkDaily.Margin = new System.Windows.Forms.Padding(0);
            this.chkDaily.Name = "chkDaily";
            this.chkDaily.RadioButton = false;
            this.chkDaily.Size = new System.Drawing.Size(150, 23);
            this.chkDaily.TabIndex = 87;
            this.chkDaily.Tag = 0;
            this.chkDaily.Text = "Daily*";
            this.chkDaily.TextColor = System.Drawing.Color.White;
            this.chkDaily.CheckedChanged += new System.EventHandler(this.OnCheckTaskChanged);
            // 
            // chkOnce
            // 
            this.chkOnce.AutoSize = true;
            this.chkOnce.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkOnce.BackColor = System.Drawing.Color.Transparent;
            this.chkOnce.CheckBoxPosition = DALLELOR.UI.CustomCheckBox.VerticalAlignment.Middle;
            this.chkOnce.Checked = true;
            this.chkOnce.ForeColor = System.Drawing.Color.White;
            this.chkOnce.ForeColorDisabled = System.Drawing.Color.WhiteSmoke;
            this.chkOnce.Image = null;
            this.chkOnce.ImageDisabledChecked = null;
            this.chkOnce.ImageDisabledUnchecked = null;
            this.chkOnce.ImageNormalChecked = global::DALLELOR.Properties.Resources.radio_check;
            this.chkOnce.ImageNormalUnhecked = global::DALLELOR.Properties.Resources.radio_uncheck;
            this.chkOnce.ImagePress = global::DALLELOR.Properties.Resources.radio_check_pressed;
            this.chkOnce.ImageTrackingChecked = global::DALLELOR.Properties.Resources.radio_check_hover;
            this.chkOnce.ImageTrackingUnchecked = global::DALLELOR.Properties.Resources.radio_uncheck_hover;
            this.chkOnce.IssueCount = -1;
            this.chkOnce.Location = new System.Drawing.Point(318, 82);
            this.chkOnce.Margin = new System.Windows.Forms.Padding(0);
            this.chkOnce.Name = "chkOnce";
            this.chkOnce.RadioButton = false;
            this.chkOnce.Size = new System.Drawing.Size(150, 23);
            this.chkOnce.TabIndex = 86;
            this.chkOnce.Tag = 0;
            this.chkOnce.Text = "Once*";
            this.chkOnce.TextColor = System.Drawing.Color.White;
            this.chkOnce.CheckedChanged += new System.EventHandler(this.OnCheckTaskChanged);
            // 
            // chkOnlyLogin
            // 
            this.chkOnlyLogin.AutoSize = true;
            this.chkOnlyLogin.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkOnlyLogin.BackColor = System.Drawing.Color.Transparent;
            this.chkOnlyLogin.CheckBoxPosition = DALLELOR.UI.CustomCheckBox.VerticalAlignment.Middle;
            this.chkOnlyLogin.Checked = true;
            this.chkOnlyLogin.ForeColor = System.Drawing.Color.White;
            this.chkOnlyLogin.ForeColorDisabled = System.Drawing.Color.WhiteSmoke;
            this.chkOnlyLogin.Image = null;
            this.chkOnlyLogin.ImageDisabledChecked = null;
            this.chkOnlyLogin.ImageDisabledUnchecked = null;
            this.chkOnlyLogin.ImageNormalChecked = global::DALLELOR.Properties.Resources.radio_check;
            this.chkOnlyLogin.ImageNormalUnhecked = global::DALLELOR.Properties.Resources.radio_uncheck;
            this.chkOnlyLogin.ImagePress = global::DALLELOR.Properties.Resources.radio_check_pressed;
            this.chkOnlyLogin.ImageTrackingChecked = global::DALLELOR.Properties.Resources.radio_check_hover;
            this.chkOnlyLogin.ImageTrackingUnchecked = global::DALLELOR.Properties.Resources.radio_uncheck_hover;
            this.chkOnlyLogin.IssueCount = -1;
            this.chkOnlyLogin.Location = new System.Drawing.Point(53, 194);
            this.chkOnlyLogin.Margin = new System.Windows.Forms.Padding(0);
            this.chkOnlyLogin.Name = "chkOnlyLogin";
            this.chkOnlyLogin.RadioButton = false;
            this.chkOnlyLogin.Size = new System.Drawing.Size(216, 23);
            this.chkOnlyLogin.TabIndex = 85;
            this.chkOnlyLogin.Tag = 0;
            this.chkOnlyLogin.Text = "Run only when user is logged in*";
            this.chkOnlyLogin.TextColor = System.Drawing.Color.White;
            // 
            // btnGoBack
            // 
            this.btnGoBack.HeaderButton = false;
            this.btnGoBack.HorizontalniPomakTexta = 0;
            this.btnGoBack.Image = global::DALLELOR.Properties.Resources.go_back;
            this.btnGoBack.ImageDisabled = null;
            this.btnGoBack.ImageNormal = global::DALLELOR.Properties.Resources.go_back;
            this.btnGoBack.ImagePressed = global::DALLELOR.Properties.Resources.go_back_pressed;
            this.btnGoBack.ImageTracking = global::DALLELOR.Properties.Resources.go_back_hover;
            this.btnGoBack.IsPressed = false;
            this.btnGoBack.Location = new System.Drawing.Point(51, 271);
            this.btnGoBack.Margin = new System.Windows.Forms.Padding(34, 3, 3, 3);
            this.btnGoBack.Name = "btnGoBack";
            this.btnGoBack.Size = new System.Drawing.Size(100, 30);
            this.btnGoBack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnGoBack.TabIndex = 84;
            this.btnGoBack.TabStop = false;
            this.btnGoBack.Text = "Go Back*";
            this.btnGoBack.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGoBack.TextAlternateColor = System.Drawing.Color.White;
            this.btnGoBack.TextColor = System.Drawing.Color.White;
            this.btnGoBack.TextDisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnGoBack.TextFit = true;
            this.btnGoBack.TextFont = new System.Drawing.Font("Trebuchet MS", 10F);
            this.btnGoBack.TextHoverColor = System.Drawing.Color.White;
            this.btnGoBack.Click += new System.EventHandler(this.OnGoBack);
            // 
            // chkSchdBrowserHist
            // 
            this.chkSchdBrowserHist.AutoSize = true;
            this.chkSchdBrowserHist.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkSchdBrowserHist.BackColor = System.Drawing.Color.Transparent;
            this.chkSchdBrowserHist.CheckBoxPosition = DALLELOR.UI.CustomCheckBox.VerticalAlignment.Middle;
            this.chkSchdBrowserHist.ForeColor = System.Drawing.Color.White;
            this.chkSchdBrowserHist.ForeColorDisabled = System.Drawing.Color.Aqua;
            this.chkSchdBrowserHist.Image = null;
            this.chkSchdBrowserHist.ImageDisabledChecked = null;
            this.chkSchdBrowserHist.ImageDisabledUnchecked = null;
            this.chkSchdBrowserHist.ImageNormalChecked = global::DALLELOR.Properties.Resources.checkbox_check2;
            this.chkSchdBrowserHist.ImageNormalUnhecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2;
            this.chkSchdBrowserHist.ImagePress = global::DALLELOR.Properties.Resources.checkbox_check2pressed;
            this.chkSchdBrowserHist.ImageTrackingChecked = global::DALLELOR.Properties.Resources.checkbox_check2hover;
            this.chkSchdBrowserHist.ImageTrackingUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2hover;
            this.chkSchdBrowserHist.IssueCount = -1;
            this.chkSchdBrowserHist.Location = new System.Drawing.Point(132, 58);
            this.chkSchdBrowserHist.Margin = new System.Windows.Forms.Padding(0);
            this.chkSchdBrowserHist.Name = "chkSchdBrowserHist";
            this.chkSchdBrowserHist.RadioButton = false;
            this.chkSchdBrowserHist.Size = new System.Drawing.Size(150, 23);
            this.chkSchdBrowserHist.TabIndex = 82;
            this.chkSchdBrowserHist.Tag = 0;
            this.chkSchdBrowserHist.Text = "Browser History*";
            this.chkSchdBrowserHist.TextColor = System.Drawing.Color.White;
            this.chkSchdBrowserHist.CheckedChanged += new System.EventHandler(this.OnCheckTaskChanged);
            // 
            // chkSchdProfiles
            // 
            this.chkSchdProfiles.AutoSize = true;
            this.chkSchdProfiles.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkSchdProfiles.BackColor = System.Drawing.Color.Transparent;
            this.chkSchdProfiles.CheckBoxPosition = DALLELOR.UI.CustomCheckBox.VerticalAlignment.Middle;
            this.chkSchdProfiles.ForeColor = System.Drawing.Color.White;
            this.chkSchdProfiles.ForeColorDisabled = System.Drawing.Color.Aqua;
            this.chkSchdProfiles.Image = null;
            this.chkSchdProfiles.ImageDisabledChecked = null;
            this.chkSchdProfiles.ImageDisabledUnchecked = null;
            this.chkSchdProfiles.ImageNormalChecked = global::DALLELOR.Properties.Resources.checkbox_check2;
            this.chkSchdProfiles.ImageNormalUnhecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2;
            this.chkSchdProfiles.ImagePress = global::DALLELOR.Properties.Resources.checkbox_check2pressed;
            this.chkSchdProfiles.ImageTrackingChecked = global::DALLELOR.Properties.Resources.checkbox_check2hover;
            this.chkSchdProfiles.ImageTrackingUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2hover;
            this.chkSchdProfiles.IssueCount = -1;
            this.chkSchdProfiles.Location = new System.Drawing.Point(132, 121);
            this.chkSchdProfiles.Margin = new System.Windows.Forms.Padding(0);
            this.chkSchdProfiles.Name = "chkSchdProfiles";
            this.chkSchdProfiles.RadioButton = false;
            this.chkSchdProfiles.Size = new System.Drawing.Size(150, 23);
            this.chkSchdProfiles.TabIndex = 81;
            this.chkSchdProfiles.Tag = 0;
            this.chkSchdProfiles.Text = "Profiles*";
            this.chkSchdProfiles.TextColor = System.Drawing.Color.White;
            this.chkSchdProfiles.CheckedChanged += new System.EventHandler(this.OnCheckTaskChanged);
            // 
            // chkSchdCookies
            // 
            this.chkSchdCookies.AutoSize = true;
            this.chkSchdCookies.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkSchdCookies.BackColor = System.Drawing.Color.Transparent;
            this.chkSchdCookies.CheckBoxPosition = DALLELOR.UI.CustomCheckBox.VerticalAlignment.Middle;
            this.chkSchdCookies.ForeColor = System.Drawing.Color.White;
            this.chkSchdCookies.ForeColorDisabled = System.Drawing.Color.Aqua;
            this.chkSchdCookies.Image = null;
            this.chkSchdCookies.ImageDisabledChecked = null;
            this.chkSchdCookies.ImageDisabledUnchecked = null;
            this.chkSchdCookies.ImageNormalChecked = global::DALLELOR.Properties.Resources.checkbox_check2;
            this.chkSchdCookies.ImageNormalUnhecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2;
            this.chkSchdCookies.ImagePress = global::DALLELOR.Properties.Resources.checkbox_check2pressed;
            this.chkSchdCookies.ImageTrackingChecked = global::DALLELOR.Properties.Resources.checkbox_check2hover;
            this.chkSchdCookies.ImageTrackingUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2hover;
            this.chkSchdCookies.IssueCount = -1;
            this.chkSchdCookies.Location = new System.Drawing.Point(132, 100);
            this.chkSchdCookies.Margin = new System.Windows.Forms.Padding(0);
            this.chkSchdCookies.Name = "chkSchdCookies";
            this.chkSchdCookies.RadioButton = false;
            this.chkSchdCookies.Size = new System.Drawing.Size(150, 23);
            this.chkSchdCookies.TabIndex = 81;
            this.chkSchdCookies.Tag = 0;
            this.chkSchdCookies.Text = "Cookies*";
            this.chkSchdCookies.TextColor = System.Drawing.Color.White;
            this.chkSchdCookies.CheckedChanged += new System.EventHandler(this.OnCheckTaskChanged);
            // 
            // chkSchdPasswords
            // 
            this.chkSchdPasswords.AutoSize = true;
            this.chkSchdPasswords.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkSchdPasswords.BackColor = System.Drawing.Color.Transparent;
            this.chkSchdPasswords.CheckBoxPosition = DALLELOR.UI.CustomCheckBox.VerticalAlignment.Middle;
            this.chkSchdPasswords.ForeColor = System.Drawing.Color.White;
            this.chkSchdPasswords.ForeColorDisabled = System.Drawing.Color.Aqua;
            this.chkSchdPasswords.Image = null;
            this.chkSchdPasswords.ImageDisabledChecked = null;
            this.chkSchdPasswords.ImageDisabledUnchecked = null;
            this.chkSchdPasswords.ImageNormalChecked = global::DALLELOR.Properties.Resources.checkbox_check2;
            this.chkSchdPasswords.ImageNormalUnhecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2;
            this.chkSchdPasswords.ImagePress = global::DALLELOR.Properties.Resources.checkbox_check2pressed;
            this.chkSchdPasswords.ImageTrackingChecked = global::DALLELOR.Properties.Resources.checkbox_check2hover;
            this.chkSchdPasswords.ImageTrackingUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2hover;
            this.chkSchdPasswords.IssueCount = -1;
            this.chkSchdPasswords.Location = new System.Drawing.Point(132, 79);
            this.chkSchdPasswords.Margin = new System.Windows.Forms.Padding(0);
            this.chkSchdPasswords.Name = "chkSchdPasswords";
            this.chkSchdPasswords.RadioButton = false;
            this.chkSchdPasswords.Size = new System.Drawing.Size(150, 23);
            this.chkSchdPasswords.TabIndex = 80;
            this.chkSchdPasswords.Tag = 0;
            this.chkSchdPasswords.Text = "Passwords*";
            this.chkSchdPasswords.TextColor = System.Drawing.Color.White;
            this.chkSchdPasswords.CheckedChanged += new System.EventHandler(this.OnCheckTaskChanged);
            // 
            // lOn
            // 
            this.lOn.BackColor = System.Drawing.Color.Transparent;
            this.lOn.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lOn.ForeColor = System.Drawing.Color.White;
            this.lOn.Location = new System.Drawing.Point(628, 110);
            this.lOn.Name = "lOn";
            this.lOn.Size = new System.Drawing.Size(126, 18);
            this.lOn.TabIndex = 78;
            this.lOn.Text = "On:*";
            this.lOn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lAt
            // 
            this.lAt.BackColor = System.Drawing.Color.Transparent;
            this.lAt.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lAt.ForeColor = System.Drawing.Color.White;
            this.lAt.Location = new System.Drawing.Point(628, 57);
            this.lAt.Name = "lAt";
            this.lAt.Size = new System.Drawing.Size(126, 18);
            this.lAt.TabIndex = 77;
            this.lAt.Text = "At:*";
            this.lAt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lClean
            // 
            this.lClean.BackColor = System.Drawing.Color.Transparent;
            this.lClean.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lClean.ForeColor = System.Drawing.Color.White;
            this.lClean.Location = new System.Drawing.Point(30, 58);
            this.lClean.Name = "lClean";
            this.lClean.Size = new System.Drawing.Size(103, 41);
            this.lClean.TabIndex = 76;
            this.lClean.Text = "CLEAN:*";
            this.lClean.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lRunTask
            // 
            this.lRunTask.AutoEllipsis = true;
            this.lRunTask.BackColor = System.Drawing.Color.Transparent;
            this.lRunTask.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lRunTask.ForeColor = System.Drawing.Color.White;
            this.lRunTask.Location = new System.Drawing.Point(311, 60);
            this.lRunTask.Name = "lRunTask";
            this.lRunTask.Size = new System.Drawing.Size(135, 18);
            this.lRunTask.TabIndex = 75;
            this.lRunTask.Text = "Run this task:*";
            // 
            // lSecurityOptions
            // 
            this.lSecurityOptions.BackColor = System.Drawing.Color.Transparent;
            this.lSecurityOptions.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lSecurityOptions.ForeColor = System.Drawing.Color.White;
            this.lSecurityOptions.Location = new System.Drawing.Point(50, 163);
            this.lSecurityOptions.Name = "lSecurityOptions";
            this.lSecurityOptions.Size = new System.Drawing.Size(142, 32);
            this.lSecurityOptions.TabIndex = 74;
            this.lSecurityOptions.Text = "Security options:*";
            this.lSecurityOptions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lWithPassword
            // 
            this.lWithPassword.BackColor = System.Drawing.Color.Transparent;
            this.lWithPassword.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lWithPassword.ForeColor = System.Drawing.Color.White;
            this.lWithPassword.Location = new System.Drawing.Point(631, 242);
            this.lWithPassword.Name = "lWithPassword";
            this.lWithPassword.Size = new System.Drawing.Size(205, 18);
            this.lWithPassword.TabIndex = 73;
            this.lWithPassword.Text = "With password:*";
            this.lWithPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lRunAs
            // 
            this.lRunAs.BackColor = System.Drawing.Color.Transparent;
            this.lRunAs.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lRunAs.ForeColor = System.Drawing.Color.White;
            this.lRunAs.Location = new System.Drawing.Point(631, 175);
            this.lRunAs.Name = "lRunAs";
            this.lRunAs.Size = new System.Drawing.Size(207, 18);
            this.lRunAs.TabIndex = 72;
            this.lRunAs.Text = "Run as following user:*";
            this.lRunAs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lTaskName
            // 
            this.lTaskName.BackColor = System.Drawing.Color.Transparent;
            this.lTaskName.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lTaskName.ForeColor = System.Drawing.Color.White;
            this.lTaskName.Location = new System.Drawing.Point(7, 9);
            this.lTaskName.Name = "lTaskName";
            this.lTaskName.Size = new System.Drawing.Size(126, 47);
            this.lTaskName.TabIndex = 71;
            this.lTaskName.Text = "Task name:*";
            this.lTaskName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnApplySchd
            // 
            this.btnApplySchd.BackColor = System.Drawing.Color.Transparent;
            this.btnApplySchd.HeaderButton = false;
            this.btnApplySchd.HorizontalniPomakTexta = 0;
            this.btnApplySchd.Image = global::DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnApplySchd.ImageDisabled = global::DALLELOR.Properties.Resources.btn_disabled;
            this.btnApplySchd.ImageNormal = global::DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnApplySchd.ImagePressed = global::DALLELOR.Properties.Resources.btn_main_color1_pressed;
            this.btnApplySchd.ImageTracking = global::DALLELOR.Properties.Resources.btn_main_color1_hover;
            this.btnApplySchd.InitialImage = global::DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnApplySchd.IsPressed = false;
            this.btnApplySchd.Location = new System.Drawing.Point(379, 274);
            this.btnApplySchd.Name = "btnApplySchd";
            this.btnApplySchd.Size = new System.Drawing.Size(115, 30);
            this.btnApplySchd.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnApplySchd.TabIndex = 79;
            this.btnApplySchd.TabStop = false;
            this.btnApplySchd.Text = "Apply*";
            this.btnApplySchd.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnApplySchd.TextAlternateColor = System.Drawing.Color.White;
            this.btnApplySchd.TextColor = System.Drawing.Color.White;
            this.btnApplySchd.TextDisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnApplySchd.TextFont = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApplySchd.TextHoverColor = System.Drawing.Color.White;
            this.btnApplySchd.Click += new System.EventHandler(this.OnApplyScheduler);
            // 
            // pnlScheduler1
            // 
            this.pnlScheduler1.Controls.Add(this.lbEditTask);
            this.pnlScheduler1.Controls.Add(this.listScheduledTasks);
            this.pnlScheduler1.Controls.Add(this.btnAddSchd);
            this.pnlScheduler1.Controls.Add(this.btnRemoveSchd);
            this.pnlScheduler1.Location = new System.Drawing.Point(13, 71);
            this.pnlScheduler1.Margin = new System.Windows.Forms.Padding(0);
            this.pnlScheduler1.Name = "pnlScheduler1";
            this.pnlScheduler1.Size = new System.Drawing.Size(873, 322);
            this.pnlScheduler1.TabIndex = 23;
            this.pnlScheduler1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
            // 
            // lbEditTask
            // 
            this.lbEditTask.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lbEditTask.AutoSize = true;
            this.lbEditTask.BackColor = System.Drawing.Color.Transparent;
            this.lbEditTask.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbEditTask.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbEditTask.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(97)))), ((int)(((byte)(187)))), ((int)(((byte)(255)))));
            this.lbEditTask.Location = new System.Drawing.Point(138, 247);
            this.lbEditTask.Margin = new System.Windows.Forms.Padding(0);
            this.lbEditTask.Name = "lbEditTask";
            this.lbEditTask.Size = new System.Drawing.Size(112, 18);
            this.lbEditTask.TabIndex = 155;
            this.lbEditTask.Text = "Edit selected task";
            this.lbEditTask.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbEditTask.Visible = false;
            // 
            // listScheduledTasks
            // 
            this.listScheduledTasks.AllowColumnResize = false;
            this.listScheduledTasks.AllowMultiselect = false;
            this.listScheduledTasks.AlternateBackground = System.Drawing.Color.DarkGreen;
            this.listScheduledTasks.AlternatingColors = false;
            this.listScheduledTasks.AutoHeight = false;
            this.listScheduledTasks.BackColor = System.Drawing.Color.Transparent;
            this.listScheduledTasks.BackgroundStretchToFit = true;
            this.listScheduledTasks.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.listScheduledTasks.BorderStyle = System.Windows.Forms.FlatStyle.Flat;
            this.listScheduledTasks.BorderWidth = 1;
            this.listScheduledTasks.CheckBoxChecked = global::DALLELOR.Properties.Resources.icon_edit3;
            this.listScheduledTasks.CheckBoxPenOffsetHorizontal = 0;
            this.listScheduledTasks.CheckBoxUnchecked = global::DALLELOR.Properties.Resources.icon_edit2;
            this.listScheduledTasks.CheckBoxUncheckedDisabled = global::DALLELOR.Properties.Resources.icon_edit2;
            this.listScheduledTasks.CheckBoxUncheckedPen = null;
            columnTaskFirst.ActivatedEmbeddedType = DALLELOR.UI.ListView.GLActivatedEmbeddedTypes.None;
            columnTaskFirst.Asteriks = false;
            columnTaskFirst.CheckBoxes = false;
            columnTaskFirst.CheckBoxInHeader = false;
            columnTaskFirst.Checked = false;
            columnTaskFirst.Enabled = false;
            columnTaskFirst.ImageAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            columnTaskFirst.MaxColumnWidth = 0;
            columnTaskFirst.MinimumColumnWidth = 0;
            columnTaskFirst.Name = "Column1";
            columnTaskFirst.NumericSort = false;
            columnTaskFirst.Text = "Column";
            columnTaskFirst.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            columnTaskFirst.Width = 200;
            columnTaskSecond.ActivatedEmbeddedType = DALLELOR.UI.ListView.GLActivatedEmbeddedTypes.None;
            columnTaskSecond.Asteriks = false;
            columnTaskSecond.CheckBoxes = false;
            columnTaskSecond.CheckBoxInHeader = false;
            columnTaskSecond.Checked = false;
            columnTaskSecond.Enabled = false;
            columnTaskSecond.ImageAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            columnTaskSecond.MaxColumnWidth = 0;
            columnTaskSecond.MinimumColumnWidth = 0;
            columnTaskSecond.Name = "Column2";
            columnTaskSecond.NumericSort = false;
            columnTaskSecond.Text = "Column";
            columnTaskSecond.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            columnTaskSecond.Width = 200;
            columnTaskThird.ActivatedEmbeddedType = DALLELOR.UI.ListView.GLActivatedEmbeddedTypes.None;
            columnTaskThird.Asteriks = false;
            columnTaskThird.CheckBoxes = false;
            columnTaskThird.CheckBoxInHeader = false;
            columnTaskThird.Checked = false;
            columnTaskThird.Enabled = false;
            columnTaskThird.ImageAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            columnTaskThird.MaxColumnWidth = 0;
            columnTaskThird.MinimumColumnWidth = 0;
            columnTaskThird.Name = "Column11x";
            columnTaskThird.NumericSort = false;
            columnTaskThird.Text = "Column";
            columnTaskThird.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            columnTaskThird.Width = 170;
            columnTaskEdit.ActivatedEmbeddedType = DALLELOR.UI.ListView.GLActivatedEmbeddedTypes.UserType;
            columnTaskEdit.Asteriks = false;
            columnTaskEdit.CheckBoxes = true;
            columnTaskEdit.CheckBoxInHeader = false;
            columnTaskEdit.CheckBoxOnly = true;
            columnTaskEdit.Checked = false;
            columnTaskEdit.Enabled = false;
            columnTaskEdit.ImageAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            columnTaskEdit.MaxColumnWidth = 0;
            columnTaskEdit.MinimumColumnWidth = 0;
            columnTaskEdit.Name = "Column4";
            columnTaskEdit.NumericSort = false;
            columnTaskEdit.Text = "";
            columnTaskEdit.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            columnTaskEdit.Width = 20;
            this.listScheduledTasks.Columns.AddRange(new DALLELOR.UI.ListView.GLColumn[] {
            columnTaskFirst,
            columnTaskSecond,
            columnTaskThird,
            columnTaskEdit});
            this.listScheduledTasks.ControlStyle = DALLELOR.UI.ListView.GLControlStyles.SuperFlat;
            this.listScheduledTasks.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listScheduledTasks.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.listScheduledTasks.FullRowSelect = true;
            this.listScheduledTasks.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.listScheduledTasks.GridColorHorizontal = System.Drawing.Color.LightBlue;
            this.listScheduledTasks.GridLines = DALLELOR.UI.ListView.GLGridLines.gridBoth;
            this.listScheduledTasks.GridLinesInHeader = true;
            this.listScheduledTasks.GridLineStyle = DALLELOR.UI.ListView.GLGridLineStyles.gridSolid;
            this.listScheduledTasks.GridLineWidth = 1F;
            this.listScheduledTasks.GridTypes = DALLELOR.UI.ListView.GLGridTypes.gridNormal;
            this.listScheduledTasks.HeaderContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.listScheduledTasks.HeaderFont = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listScheduledTasks.HeaderHeight = 24;
            this.listScheduledTasks.HeaderVisible = true;
            this.listScheduledTasks.HeaderWordWrap = false;
            this.listScheduledTasks.HideHorizontalScroll = true;
            this.listScheduledTasks.HotColumnTracking = false;
            this.listScheduledTasks.HotItemTracking = false;
            this.listScheduledTasks.HotTrackingColor = System.Drawing.Color.LightGray;
            this.listScheduledTasks.HoverEvents = false;
            this.listScheduledTasks.HoverTime = 1;
            this.listScheduledTasks.ImageColumnAccending = null;
            this.listScheduledTasks.ImageColumnDescending = null;
            this.listScheduledTasks.ImageList = null;
            this.listScheduledTasks.ItemHeight = 24;
            this.listScheduledTasks.ItemWordWrap = false;
            this.listScheduledTasks.ListStates = DALLELOR.UI.ListView.ListStates.stateNone;
            this.listScheduledTasks.Location = new System.Drawing.Point(138, 24);
            this.listScheduledTasks.MinimalnaSirinaKolone = 0;
            this.listScheduledTasks.Name = "listScheduledTasks";
            this.listScheduledTasks.RadioButton = false;
            this.listScheduledTasks.RadioChecked = null;
            this.listScheduledTasks.RadioUnchecked = null;
            this.listScheduledTasks.RadioUncheckedDisabled = null;
            this.listScheduledTasks.Selectable = true;
            this.listScheduledTasks.SelectedTextColor = System.Drawing.Color.White;
            this.listScheduledTasks.SelectionColor = System.Drawing.Color.SlateGray;
            this.listScheduledTasks.ShowBorder = true;
            this.listScheduledTasks.ShowFocusRect = false;
            this.listScheduledTasks.Size = new System.Drawing.Size(597, 216);
            this.listScheduledTasks.SortType = DALLELOR.UI.ListView.SortTypes.InsertionSort;
            this.listScheduledTasks.SuperFlatClickedColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.listScheduledTasks.SuperFlatHeaderColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.listScheduledTasks.TabIndex = 33;
            this.listScheduledTasks.SelectedIndexChanged += new DALLELOR.UI.ListView.GlacialList.ClickedEventHandler(this.OnSchdSelectedIndexChanged);
            this.listScheduledTasks.ItemChangedEvent += new DALLELOR.UI.ListView.ChangedEventHandler(this.OnSchdItemChanged);
            this.listScheduledTasks.MouseOverCell += new DALLELOR.UI.ListView.GlacialList.HoverEventDelegate(this.listScheduler_MouseOverCell);
            // 
            // btnAddSchd
            // 
            this.btnAddSchd.BackColor = System.Drawing.Color.Transparent;
            this.btnAddSchd.HeaderButton = false;
            this.btnAddSchd.HorizontalniPomakTexta = 0;
            this.btnAddSchd.Image = global::DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnAddSchd.ImageDisabled = global::DALLELOR.Properties.Resources.btn_disabled;
            this.btnAddSchd.ImageNormal = global::DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnAddSchd.ImagePressed = global::DALLELOR.Properties.Resources.btn_main_color1_pressed;
            this.btnAddSchd.ImageTracking = global::DALLELOR.Properties.Resources.btn_main_color1_hover;
            this.btnAddSchd.InitialImage = global::DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnAddSchd.IsPressed = false;
            this.btnAddSchd.Location = new System.Drawing.Point(315, 274);
            this.btnAddSchd.Name = "btnAddSchd";
            this.btnAddSchd.Size = new System.Drawing.Size(115, 30);
            this.btnAddSchd.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnAddSchd.TabIndex = 34;
            this.btnAddSchd.TabStop = false;
            this.btnAddSchd.Text = "Add*";
            this.btnAddSchd.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAddSchd.TextAlternateColor = System.Drawing.Color.White;
            this.btnAddSchd.TextColor = System.Drawing.Color.White;
            this.btnAddSchd.TextDisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnAddSchd.TextFont = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
            this.btnAddSchd.TextHoverColor = System.Drawing.Color.White;
            this.btnAddSchd.Click += new System.EventHandler(this.OnAddScheduler);
            // 
            // btnRemoveSchd
            // 
            this.btnRemoveSchd.BackColor = System.Drawing.Color.Transparent;
            this.btnRemoveSchd.HeaderButton = false;
            this.btnRemoveSchd.HorizontalniPomakTexta = 0;
            this.btnRemoveSchd.Image = global::DALLELOR.Properties.Resources.btn_main_color2_normal;
            this.btnRemoveSchd.ImageDisabled = global::DALLELOR.Properties.Resources.btn_disabled;
            this.btnRemoveSchd.ImageNormal = global::DALLELOR.Properties.Resources.btn_main_color2_normal;
            this.btnRemoveSchd.ImagePressed = global::DALLELOR.Properties.Resources.btn_main_color2_pressed;
            this.btnRemoveSchd.ImageTracking = global::DALLELOR.Properties.Resources.btn_main_color2_hover;
            this.btnRemoveSchd.InitialImage = global::DALLELOR.Properties.Resources.btn_main_color2_normal;
            this.btnRemoveSchd.IsPressed = false;
            this.btnRemoveSchd.Location = new System.Drawing.Point(450, 274);
            this.btnRemoveSchd.Name = "btnRemoveSchd";
            this.btnRemoveSchd.Size = new System.Drawing.Size(115, 30);
            this.btnRemoveSchd.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnRemoveSchd.TabIndex = 35;
            this.btnRemoveSchd.TabStop = false;
            this.btnRemoveSchd.Text = "Remove*";
            this.btnRemoveSchd.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRemoveSchd.TextAlternateColor = System.Drawing.Color.White;
            this.btnRemoveSchd.TextColor = System.Drawing.Color.White;
            this.btnRemoveSchd.TextDisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnRemoveSchd.TextFont = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
            this.btnRemoveSchd.TextHoverColor = System.Drawing.Color.White;
            this.btnRemoveSchd.Click += new System.EventHandler(this.OnRemoveSchdClick);
            // 
            // chkDisableUacPreApproval
            // 
            this.chkDisableUacPreApproval.AutoSize = true;
            this.chkDisableUacPreApproval.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkDisableUacPreApproval.BackColor = System.Drawing.Color.Transparent;
            this.chkDisableUacPreApproval.CheckBoxPosition = DALLELOR.UI.CustomCheckBox.VerticalAlignment.Middle;
            this.chkDisableUacPreApproval.ForeColorDisabled = System.Drawing.Color.DarkGray;
            this.chkDisableUacPreApproval.Image = null;
            this.chkDisableUacPreApproval.ImageDisabledChecked = global::DALLELOR.Properties.Resources.switch_on_disabled;
            this.chkDisableUacPreApproval.ImageDisabledUnchecked = global::DALLELOR.Properties.Resources.switch_off_disabled;
            this.chkDisableUacPreApproval.ImageNormalChecked = global::DALLELOR.Properties.Resources.switch_on;
            this.chkDisableUacPreApproval.ImageNormalUnhecked = global::DALLELOR.Properties.Resources.switch_off;
            this.chkDisableUacPreApproval.ImagePress = null;
            this.chkDisableUacPreApproval.ImageTrackingChecked = null;
            this.chkDisableUacPreApproval.ImageTrackingUnchecked = null;
            this.chkDisableUacPreApproval.IssueCount = -1;
            this.chkDisableUacPreApproval.Location = new System.Drawing.Point(89, 222);
            this.chkDisableUacPreApproval.Margin = new System.Windows.Forms.Padding(0);
            this.chkDisableUacPreApproval.Name = "chkDisableUacPreApproval";
            this.chkDisableUacPreApproval.RadioButton = true;
            this.chkDisableUacPreApproval.Size = new System.Drawing.Size(209, 23);
            this.chkDisableUacPreApproval.TabIndex = 138;
            this.chkDisableUacPreApproval.Tag = 0;
            this.chkDisableUacPreApproval.Text = "Disable UAC preapproval*";
            this.chkDisableUacPreApproval.TextColor = System.Drawing.Color.White;
            this.chkDisableUacPreApproval.CheckedChanged += new System.EventHandler(this.OnGeneralCheckedChanged);
            // 
            // ScreenSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Controls.Add(this.rbScheduler);
            this.Controls.Add(this.rbLog);
            this.Controls.Add(this.rbScanAreas);
            this.Controls.Add(this.rbGeneral);
            this.Controls.Add(this.pnlGeneral);
            this.Controls.Add(this.pnlScanAreas);
            this.Controls.Add(this.pnlLogDetails);
            this.Controls.Add(this.pnlScheduler2);
            this.Controls.Add(this.pnlScheduler1);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ScreenSettings";
            this.Size = new System.Drawing.Size(900, 405);
            this.VisibleChanged += new System.EventHandler(this.OnVisibleChanged);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
            this.pnlGeneral.ResumeLayout(false);
            this.pnlGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnBlockingExclusionManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApplyGeneral)).EndInit();
            this.pnlScanAreas.ResumeLayout(false);
            this.pnlScanAreas.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).EndInit();
            this.pnlLogDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnClean)).EndInit();
            this.pnlScheduler2.ResumeLayout(false);
            this.pnlScheduler2.PerformLayout();
            this.pnlPass.ResumeLayout(false);
            this.pnlName.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnGoBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApplySchd)).EndInit();
            this.pnlScheduler1.ResumeLayout(false);
            this.pnlScheduler1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddSchd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRemoveSchd)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
