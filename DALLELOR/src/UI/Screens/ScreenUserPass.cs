using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DALLELOR.Properties;
using DALLELOR.Translation;
using DALLELOR.UI.ListView;
using Perpetuum;
using Setup;
using Util;
using Util.Browser;

namespace DALLELOR.UI.Screens
{
    /// <summary>
    /// The login credentials a scan found in the browsers: one row per login with its browser's
    /// icon, counts per browser, and the checked rows deleted from the browsers or moved into the
    /// login vault.
    /// </summary>
    public class ScreenUserPass : UserControl, ICentralized, IScannable, ICleanable, IGuide
    {
        private readonly BackgroundWorker _bwEncrypt = new BackgroundWorker();
        private readonly BackgroundWorker _bwScanGif = new BackgroundWorker();
        private ToolTip _tooltip;

        /// <summary>
        /// The login ViewUserPasswordScreen asked to show. Its row comes first and is selected until
        /// the list is cleared for a new scan.
        /// </summary>
        private Login _shownLogin;

        private int _chromeUpCount;
        private int _firefoxUpCount;
        private int _ieUpCount;
        private int _edgiumUpCount;

        public int GuidePunchLocationX;
        public int GuidePunchLocationY;
        public int GuidePunchWidth;
        public int GuidePunchHeight;

        public int GuidePunchLocationX2Nd;
        public int GuidePunchLocationY2Nd;
        public int GuidePunchWidth2Nd;
        public int GuidePunchHeight2Nd;

        public ScreenUserPass()
        {
            InitializeComponent();

            _tooltip = new ToolTip();

            // The order fixes the indices that (int)login.Browser looks up, as in RecentLoginsPopup.
            imageList.Images.Add(Resources.scan_chrome);
            imageList.Images.Add(Resources.scan_firefox);
            imageList.Images.Add(Resources.scan_ie);
            imageList.Images.Add(Resources.scan_edgium);
            imageList.Images.Add(Resources.icon_browser);

            list.Columns[0].Width = (int)(list.Columns[0].Width * MainWindow.DpiRatio);
            list.Columns[1].Width = (int)(list.Columns[1].Width * MainWindow.DpiRatio);
            list.Columns[2].Width = (int)(list.Columns[2].Width * MainWindow.DpiRatio);
            list.Columns[3].Width = (int)(list.Columns[3].Width * MainWindow.DpiRatio);
            list.HeaderHeight = (int)(list.HeaderHeight * MainWindow.DpiRatio);
            list.ItemHeight = (int)(list.ItemHeight * MainWindow.DpiRatio);

            list.Columns[0].Text = Strings.UserPass_UserPass_Website;
            list.Columns[1].Text = Strings.UserPass_UserPass_User;
            list.Columns[2].Text = Strings.UserPass_UserPass_Password;
            list.Columns[3].Text = string.Empty;

            lTitle.Text = Strings.lb_UserPass;
            lMessage.Text = Strings.ScreenPwnedSearch_ScreenPwnedSearch_Encrypt_your_login_credentials_by_adding_them_to_the_Login_Credentials_Vault;
            btnScan.Text = Strings.Btn_Scan;
            btnDelete.Text = Strings.ProtectedList_ProtectedList_Delete;
            btnEncrypt.Text = Strings.ScreenLocalDocuments_ScreenLocalDocuments_MoveToVault;
            btnVault.Text = Strings.ScreenLocalDocuments_ScreenLocalDocuments_ViewVault;

            lctpUserAndPassword.Font = new Font("Trebuchet MS", 18f, FontStyle.Bold);
            lctpUserAndPassword.Images.Add(Resources.browserbar_4);
            lctpUserAndPassword.Images.Add(Resources.browserbar_4);
            lctpUserAndPassword.Images.Add(Resources.browserbar_4);
            lctpUserAndPassword.Images.Add(Resources.browserbar_4);
            lctpUserAndPassword.OnlyNumbers = true;

            ChromeUpCount = FirefoxUpCount = IeUpCount = EdgiumUpCount = 0;

            lbAsScanGif.Visible = false;
            _bwScanGif.WorkerSupportsCancellation = true;
            _bwScanGif.DoWork += bwScanGif_DoWork;
            _bwScanGif.RunWorkerCompleted += bwScanGif_RunWorkerCompleted;

            _bwEncrypt.WorkerReportsProgress = true;
            _bwEncrypt.DoWork += bwEncrypt_DoWork;
            _bwEncrypt.ProgressChanged += bwEncrypt_ProgressChanged;
            _bwEncrypt.RunWorkerCompleted += bwEncrypt_RunWorkerCompleted;

            btnDelete.Enabled = btnEncrypt.Enabled = false;

            SetSkin();
            GuidePunch();

            Load += ScreenUserPass_Load;
        }

        public MainWindow Main { get; set; }

        /// <summary>
        /// True while the checked logins are written into the vault.
        /// </summary>
        public bool BlockGuideEncrypting => _bwEncrypt.IsBusy || _bwScanGif.IsBusy;

        public int ChromeUpCount
        {
            get { return _chromeUpCount; }
            set { _chromeUpCount = value; lChrome.Text = string.Format("{0}: {1}", Strings.SettingsAreas_chkb_Chrome, value); }
        }

        public int FirefoxUpCount
        {
            get { return _firefoxUpCount; }
            set { _firefoxUpCount = value; lFirefox.Text = string.Format("{0}: {1}", Strings.SettingsAreas_chkb_Firefox, value); }
        }

        public int IeUpCount
        {
            get { return _ieUpCount; }
            set { _ieUpCount = value; lIe.Text = string.Format("{0}: {1}", Strings.SettingsAreas_chkb_IE, value); }
        }

        public int EdgiumUpCount
        {
            get { return _edgiumUpCount; }
            set { _edgiumUpCount = value; lEdgium.Text = string.Format("{0}: {1}", Strings.Edge, value); }
        }

        private void ScreenUserPass_Load(object sender, EventArgs e)
        {
            // Main is assigned after construction, so the guide subscription waits for Load.
            if (Main != null)
            {
                Main.GuidePanelVisibilityChanged += MainWindow_GuidePanelVisibilityChanged;
            }
        }

        #region Guide feature
        private void MainWindow_GuidePanelVisibilityChanged(MainWindow.GuideVisiblePanel visiblePanel)
        {
            if (Main.ScreenQueue.Current != ScreenControls.UserPass) return;

            // The first page points at the list, the second at the check boxes and the encrypt
            // button; the list takes no clicks under the first.
            list.MouseEventHandled = visiblePanel == MainWindow.GuideVisiblePanel.GuidePanelUserPass;
            btnEncrypt.GuideEventHandled = visiblePanel == MainWindow.GuideVisiblePanel.GuidePanelUserPass2Nd;
            list.Enabled = visiblePanel != MainWindow.GuideVisiblePanel.GuidePanelUserPass;
        }

        private void GuidePunch()
        {
            GuidePunchLocationX = list.Location.X;
            GuidePunchLocationY = list.Location.Y;
            GuidePunchWidth = list.Width;
            GuidePunchHeight = list.Height;

            GuidePunchLocationX2Nd = btnEncrypt.Location.X;
            GuidePunchLocationY2Nd = btnEncrypt.Location.Y;
            GuidePunchWidth2Nd = btnEncrypt.Width;
            GuidePunchHeight2Nd = btnEncrypt.Height;
        }

        public void ToggleMouseMoveEventHandlerForGuide(bool isActive)
        {
            // An active guide removes the window-drag handler, and an inactive one adds it back.
            if (isActive)
            {
                MouseMove -= OnMouseMove;
            }
            else
            {
                MouseMove += OnMouseMove;
            }
        }
        #endregion

        private void SetSkin()
        {
            list.ForeColor = Skin.List.ItemColor;
            list.BackColor = Skin.List.BackgroundColor;
            list.SuperFlatClickedColor = Skin.List.HeaderClickedColor;
            list.SuperFlatHeaderColor = Skin.List.HeaderColor;
            list.GridColor = Skin.List.GridColor;
            list.BorderColor = Skin.List.BorderColor;
            list.SelectionColor = Skin.List.SelectionColor;
            list.SelectedTextColor = Skin.List.SelectedTextColor;
            list.GridColorHorizontal = Skin.List.ColorGridColorHorizontal;

            btnScan.TextColor = Skin.OverLayButton;
            btnDelete.TextColor = btnEncrypt.TextColor = btnVault.TextColor = Skin.Button.TextColor;
            btnScan.TextDisabledColor = btnDelete.TextDisabledColor = btnEncrypt.TextDisabledColor = Skin.Button.DisabledTextColorOrangeButton;
            lTitle.ForeColor = lMessage.ForeColor = lctpUserAndPassword.ForeColor = Skin.GlobalTextColor;
            lChrome.ForeColor = lFirefox.ForeColor = lIe.ForeColor = lEdgium.ForeColor = Skin.GlobalTextColor;
            lbLineTop.BackColor = Skin.LineColor;

            lbAsScanGif.Size = new Size((int)(220 * MainWindow.DpiRatio), (int)(220 * MainWindow.DpiRatio));
        }

        private IEnumerable<BrowserLoginScanner> Scanners => new BrowserLoginScanner[]
        {
            Main.Engine.ChromeUserPassScanner,
            Main.Engine.FirefoxUserPassScanner,
            Main.Engine.IeUserPassScanner,
            Main.Engine.EdgiumUserPassScanner
        };

        public void UpdateGui()
        {
            if (Main == null || _bwEncrypt.IsBusy)
            {
                return;
            }

            UpdateList();
            UpdateValues();
        }

        public void UpdateGuiAfterClean()
        {
            UpdateGui();
        }

        private void UpdateList()
        {
            list.BeginUpdate();
            list.Items.Clear();

            if (_shownLogin != null)
            {
                AddItemToList(_shownLogin);
                ((GLItem)list.Items[0]).Selected = true;
            }

            foreach (var scanner in Scanners)
            {
                foreach (Login login in scanner.Logins)
                {
                    AddItemToList(login);
                }
            }

            list.Columns[0].Enabled = list.Items.Count > 0;
            list.Columns[0].Checked = list.Items.Count > 0 && GetCheckedCount() == list.Items.Count;

            list.EndUpdate();
            list.Invalidate();
        }

        private void AddItemToList(Login login)
        {
            // Login.Equals tells a login found twice; it gets one row.
            foreach (GLItem row in list.Items)
            {
                if (((Login)row.Tag).Equals(login))
                {
                    return;
                }
            }

            var item = new GLItem(list);
            item.ForeColor = Skin.List.ItemColor;
            item.Tag = login;

            // Only the shown text is masked; Tag keeps the whole Login.
            var password = LocalSettings.ShowPassword ? login.Password : login.Password.MaskString('*');

            var website = new GLSubItem { Text = login.Url, Checked = login.Checked };
            var user = new GLSubItem { Text = login.UserName };
            var pass = new GLSubItem { Text = password };
            var icon = new GLSubItem { ImageIndex = (int)login.Browser, ImageAlignment = HorizontalAlignment.Center };

            item.SubItems.AddRange(new[] { website, user, pass, icon });
            list.Items.Add(item);
        }

        private void UpdateValues()
        {
            ChromeUpCount = Main.Engine.ChromeUserPassScanner.Count;
            FirefoxUpCount = Main.Engine.FirefoxUserPassScanner.Count;
            IeUpCount = Main.Engine.IeUserPassScanner.Count;
            EdgiumUpCount = Main.Engine.EdgiumUserPassScanner.Count;
            lctpUserAndPassword.IssueCount = Main.Engine.GetTotalItemCount(Main.Engine.UserPassScanners);

            if (Main.ScanState != ScanStates.InProgress)
            {
                btnScan.Text = Strings.Btn_Scan;
                btnDelete.Enabled = btnEncrypt.Enabled = GetCheckedCount() > 0;
            }
            else
            {
                // During a scan the Scan button cancels.
                btnScan.Text = Strings.Btn_Cancel;
                btnDelete.Enabled = btnEncrypt.Enabled = false;
            }
        }

        private int GetCheckedCount()
        {
            return list.Items.Cast<GLItem>().Count(item => item.SubItems[0].Checked);
        }

        private List<Login> GetCheckedLogins()
        {
            return list.Items.Cast<GLItem>().Where(item => item.SubItems[0].Checked).Select(item => (Login)item.Tag).ToList();
        }

        /// <summary>
        /// Brings the login to the top of the list, checked and selected.
        /// </summary>
        public void ShowLogin(Login login)
        {
            _shownLogin = login;
            UpdateGui();
        }

        public void ClearList()
        {
            _shownLogin = null;
            list.BeginUpdate();
            list.Items.Clear();
            list.Columns[0].Enabled = list.Columns[0].Checked = false;
            list.EndUpdate();
            list.Invalidate();
            btnDelete.Enabled = btnEncrypt.Enabled = false;
        }

        /// <summary>
        /// The row handler is unhooked during the bulk change and the counts taken once after it.
        /// </summary>
        public void SetCheckAllState(bool isChecked)
        {
            list.ItemChangedEvent -= OnListItemChanged;
            foreach (GLItem item in list.Items)
            {
                item.SubItems[0].Checked = isChecked;
                ((Login)item.Tag).Checked = isChecked;
            }
            list.ItemChangedEvent += OnListItemChanged;

            list.Columns[0].Checked = isChecked && list.Items.Count > 0;
            btnDelete.Enabled = btnEncrypt.Enabled = GetCheckedCount() > 0;
        }

        private void OnListItemChanged(object source, ChangedEventArgs e)
        {
            if (Main != null && (Main.ScanState == ScanStates.InProgress || Main.ScanState == ScanStates.Invoked))
            {
                return;
            }

            if (e.ChangedType == ChangedTypes.SubItemChanged)
            {
                ((Login)e.Item.Tag).Checked = e.SubItem.Checked;

                var checkedCount = GetCheckedCount();
                list.Columns[0].Checked = checkedCount == list.Items.Count;
                btnDelete.Enabled = btnEncrypt.Enabled = checkedCount > 0;
            }
        }

        private void OnColumnClick(object source, ClickEventArgs e)
        {
            if (Main != null && (Main.ScanState == ScanStates.InProgress || Main.ScanState == ScanStates.Invoked))
            {
                return;
            }

            if (e.ColumnIndex == 0)
            {
                SetCheckAllState(list.Columns[0].Checked);
            }
        }

        #region scan
        public void PrepareForScan()
        {
            Main.Engine.LoginFound += OnLoginFound;
        }

        /// <summary>
        /// Runs on the scanner's thread: the counts are set on the UI thread.
        /// </summary>
        private bool OnLoginFound(Scanner scanner, Login login)
        {
            if (Main.ScanCancellationPending) return false;

            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new MethodInvoker(() =>
                {
                    if ((object)scanner == Main.Engine.ChromeUserPassScanner) ChromeUpCount = scanner.Count;
                    if ((object)scanner == Main.Engine.FirefoxUserPassScanner) FirefoxUpCount = scanner.Count;
                    if ((object)scanner == Main.Engine.IeUserPassScanner) IeUpCount = scanner.Count;
                    if ((object)scanner == Main.Engine.EdgiumUserPassScanner) EdgiumUpCount = scanner.Count;
                    lctpUserAndPassword.IssueCount = ChromeUpCount + FirefoxUpCount + IeUpCount + EdgiumUpCount;
                }));
            }

            return true;
        }

        /// <summary>
        /// Scans the four login stores alone; a second click cancels. MainWindow's WorkerCompleted
        /// refreshes the list through UpdateGuiAfterClean.
        /// </summary>
        public void OnScanClick(object sender, EventArgs e)
        {
            if (Main == null || _bwEncrypt.IsBusy)
            {
                return;
            }

            if (!LocalSettings.Regged && Main.IsTrialExpired)
            {
                Main.ShowScreen(ScreenControls.BeforeClean);
            }
            else if (Main.ScanState == ScanStates.Done || Main.ScanState == ScanStates.Canceled)
            {
                Main.ScanState = ScanStates.Invoked;
                Main.Engine.SetScannersChecked(Main.Engine.AllScanners, false);
                Main.Engine.SetScannersChecked(Main.Engine.UserPassScanners, true);
                Main.Engine.ResetCheckedScanners(Main.Engine.UserPassScanners);
                ClearList();
                ChromeUpCount = FirefoxUpCount = IeUpCount = EdgiumUpCount = lctpUserAndPassword.IssueCount = 0;
                Main.PrepareForScan();
                btnScan.Text = Strings.Btn_Cancel;
                Main.StartScan();
            }
            else
            {
                Main.CancelScan();
            }
        }
        #endregion

        #region delete and encrypt
        /// <summary>
        /// The common part of Delete and Move to Vault: the screen's state, the trial, a checked
        /// row and the user's yes. The clean that follows acts on the login scanners alone.
        /// </summary>
        private bool ShowDialogBeforeEncryprOrDelete()
        {
            if (Main == null || _bwEncrypt.IsBusy)
            {
                return false;
            }

            if (Main.CurrentVisibleGuidePanel == MainWindow.GuideVisiblePanel.GuidePanelUserPass2Nd)
            {
                return false;
            }

            if (!LocalSettings.Regged && Main.IsTrialExpired)
            {
                Main.ShowScreen(ScreenControls.BeforeClean);
                return false;
            }

            if (Main.ScanState != ScanStates.Done && Main.ScanState != ScanStates.Canceled)
            {
                return false;
            }

            var dialog = GetCheckedCount() == 0
                ? new MessageDialog(Main, Strings.ScreenUserPass_btnEncrypt_Click_PleaseSelectAtLeastOneRecord, string.Empty, false, 10, false, false)
                : new MessageDialog(Main, Strings.ScreenUserPass_ShowDialogBeforeEncryprOrDelete_AllSelectedItemsWillBeDeletedAreYouSure, Strings.CaptionImportantNotice, true);
            Main.DimAll();
            var result = dialog.ShowDialog();
            Main.UnDimAll();

            if (GetCheckedCount() == 0 || result != DialogResult.Yes)
            {
                return false;
            }

            Main.Engine.SetScannersChecked(Main.Engine.AllScanners, false);
            Main.Engine.SetScannersChecked(Main.Engine.UserPassScanners, true);
            return true;
        }

        private void OnDelete(object sender, EventArgs e)
        {
            if (ShowDialogBeforeEncryprOrDelete())
            {
                Main.StartClean(this, false);
            }
        }

        /// <summary>
        /// Writes the checked logins into the login vault, then removes them from the browsers
        /// through the clean in credentials mode.
        /// </summary>
        private void OnEncrypt(object sender, EventArgs e)
        {
            if (!ShowDialogBeforeEncryprOrDelete())
            {
                return;
            }

            if (!Main.ShowEnterMasterPrompt(LogonOptions.credentials, true))
            {
                return;
            }

            if (!Main.PasswordManager.IsOpen)
            {
                var popup = new MessageDialog(Main, Strings.MsgOpenFailed, Strings.CaptionImportantNotice, false);
                popup.ShowDialog();
                return;
            }

            ScanGif();
            Main.ScanState = ScanStates.Invoked;
            _bwEncrypt.RunWorkerAsync(GetCheckedLogins());
        }

        private void bwEncrypt_DoWork(object sender, DoWorkEventArgs e)
        {
            var logins = (List<Login>)e.Argument;
            var category = Main.PasswordManager.Categories[0].Id;

            _bwEncrypt.ReportProgress(0);
            for (int i = 0; i < logins.Count; i++)
            {
                var login = logins[i];
                Main.PasswordManager.AddRecord(category, login.Url, login.UserName, string.Empty, login.Password, login.Url, string.Empty, "username", "password");
                _bwEncrypt.ReportProgress((i + 1) * 100 / logins.Count);
                Thread.Sleep(1);
            }
        }

        private void bwEncrypt_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            lbAsScanGif.Text = string.Format("{0}{1}{2}%", Strings.ScreenUserPass_bwEncrypt_ProgressChanged_Encrypting, Environment.NewLine, e.ProgressPercentage);
            lbAsScanGif.Redraw();
        }

        private void bwEncrypt_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            lbAsScanGif.Text = e.Error != null
                ? Strings.Scheduler_WarningError + ": " + e.Error.Message
                : Strings.WizardEdgeSteps_WizardChromeSteps_Done_ + "!";
            lbAsScanGif.Redraw();

            Main.ScanState = ScanStates.Done;
            _bwScanGif.CancelAsync();

            // Only what reached the vault leaves the browsers.
            if (e.Error == null)
            {
                Main.StartClean(this, true);
            }

            UpdateGui();
        }

        private void ScanGif()
        {
            if (_bwScanGif.IsBusy)
            {
                return;
            }

            lbAsScanGif.Text = string.Empty;
            lbAsScanGif.Visible = true;
            _bwScanGif.RunWorkerAsync();
        }

        private void bwScanGif_DoWork(object sender, DoWorkEventArgs e)
        {
            var imgs = new ImageAnimation();

            // Twelve frames of 200 ms, round and round until cancelled.
            for (int i = 0; !_bwScanGif.CancellationPending; i = (i + 1) % 12)
            {
                if (IsHandleCreated)
                {
                    Invoke(new Action<Image>(img => lbAsScanGif.Image = img), imgs.Images[i]);
                }

                Thread.Sleep(200);
            }
        }

        private void bwScanGif_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            lbAsScanGif.Visible = false;
        }
        #endregion

        /// <summary>
        /// Opens the login vault after the Windows logon prompt. An expired trial still opens a
        /// vault that holds records, so they stay reachable.
        /// </summary>
        private void OnOpenVault(object sender, EventArgs e)
        {
            if (Main == null || _bwEncrypt.IsBusy)
            {
                return;
            }

            if (Main.ScanState != ScanStates.Done && Main.ScanState != ScanStates.Canceled)
            {
                return;
            }

            if (!Main.ShowEnterMasterPrompt(LogonOptions.credentials, true))
            {
                return;
            }

            if (!LocalSettings.Regged && Main.IsTrialExpired && Main.PasswordManager.GetTotalRecordCount() == 0)
            {
                Main.ShowScreen(ScreenControls.BeforeClean);
                return;
            }

            Main.scrCredentialsManager.UpdateGui();
            Main.ShowScreen(ScreenControls.CredentialsManager);
        }

        private void list_HoverEvent(object source, HoverEventArgs e)
        {
            if (e.ItemIndex == -1) return;
            var text = list.Items[e.ItemIndex].SubItems[e.ColumnIndex].Text;

            if (string.IsNullOrWhiteSpace(text)) return;

            _tooltip.SetToolTip(list, text);
        }

        /// <summary>
        /// A new ToolTip on every cell change keeps an old cell's text from showing over a new one.
        /// </summary>
        private void list_MouseOverCell(object source, HoverEventArgs e)
        {
            _tooltip.RemoveAll();
            _tooltip = new ToolTip();
        }

        private void ScreenUserPass_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                UpdateGui();
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;   // WS_EX_COMPOSITED, for double buffer
                return cp;
            }
        }

        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            Window.Move(Main.Handle);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DALLELOR.UI.ListView.GLColumn glcolumn1 = new DALLELOR.UI.ListView.GLColumn();
            DALLELOR.UI.ListView.GLColumn glcolumn2 = new DALLELOR.UI.ListView.GLColumn();
            DALLELOR.UI.ListView.GLColumn glcolumn3 = new DALLELOR.UI.ListView.GLColumn();
            DALLELOR.UI.ListView.GLColumn glcolumn4 = new DALLELOR.UI.ListView.GLColumn();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.list = new DALLELOR.UI.ListView.GlacialList();
            this.btnScan = new DALLELOR.UI.ImageButton();
            this.btnDelete = new DALLELOR.UI.ImageButton();
            this.btnEncrypt = new DALLELOR.UI.ImageButton();
            this.btnVault = new DALLELOR.UI.ImageButton();
            this.lctpUserAndPassword = new DALLELOR.UI.LabelCtp();
            this.lTitle = new System.Windows.Forms.Label();
            this.lChrome = new System.Windows.Forms.Label();
            this.lFirefox = new System.Windows.Forms.Label();
            this.lIe = new System.Windows.Forms.Label();
            this.lEdgium = new System.Windows.Forms.Label();
            this.lMessage = new System.Windows.Forms.Label();
            this.lbAsScanGif = new DALLELOR.UI.TransparentControl();
            this.lbLineTop = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.btnScan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEncrypt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnVault)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new System.Drawing.Size(12, 12);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // list
            // 
            this.list.AllowColumnResize = false;
            this.list.AllowMultiselect = false;
            this.list.AlternatingColors = false;
            this.list.AutoHeight = false;
            this.list.BackColor = System.Drawing.Color.Transparent;
            this.list.BackgroundStretchToFit = true;
            this.list.BorderStyle = System.Windows.Forms.FlatStyle.Flat;
            this.list.BorderWidth = 1;
            this.list.CheckBoxChecked = global::DALLELOR.Properties.Resources.checkbox_check2;
            this.list.CheckBoxUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2;
            this.list.CheckBoxUncheckedDisabled = global::DALLELOR.Properties.Resources.checkbox_uncheck2_disabled;
            glcolumn1.CheckBoxes = true;
            glcolumn1.CheckBoxInHeader = true;
            glcolumn1.Name = "Column1";
            glcolumn1.Text = "Website";
            glcolumn1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            glcolumn1.Width = 250;
            glcolumn2.Name = "Column2";
            glcolumn2.Text = "User";
            glcolumn2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            glcolumn2.Width = 180;
            glcolumn3.Asteriks = true;
            glcolumn3.Name = "Column3";
            glcolumn3.Text = "Password";
            glcolumn3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            glcolumn3.Width = 168;
            glcolumn4.ImageAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            glcolumn4.ImageIndex = 4;
            glcolumn4.Name = "Column2x";
            glcolumn4.Text = "";
            glcolumn4.Width = 30;
            this.list.Columns.AddRange(new DALLELOR.UI.ListView.GLColumn[] {
            glcolumn1,
            glcolumn2,
            glcolumn3,
            glcolumn4});
            this.list.ControlStyle = DALLELOR.UI.ListView.GLControlStyles.SuperFlat;
            this.list.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.list.FullRowSelect = true;
            this.list.GridLines = DALLELOR.UI.ListView.GLGridLines.gridBoth;
            this.list.GridLinesInHeader = true;
            this.list.GridLineStyle = DALLELOR.UI.ListView.GLGridLineStyles.gridSolid;
            this.list.GridLineWidth = 1F;
            this.list.GridTypes = DALLELOR.UI.ListView.GLGridTypes.gridOnExists;
            this.list.HeaderContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.list.HeaderFont = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.list.HeaderHeight = 24;
            this.list.HeaderVisible = true;
            this.list.HideHorizontalScroll = true;
            this.list.HoverEvents = true;
            this.list.HoverTime = 1;
            this.list.ImageList = this.imageList;
            this.list.ItemHeight = 24;
            this.list.ListStates = DALLELOR.UI.ListView.ListStates.stateNone;
            this.list.Location = new System.Drawing.Point(15, 15);
            this.list.MouseEventHandled = false;
            this.list.Name = "list";
            this.list.Selectable = true;
            this.list.ShowBorder = true;
            this.list.ShowFocusRect = false;
            this.list.Size = new System.Drawing.Size(630, 288);
            this.list.SortType = DALLELOR.UI.ListView.SortTypes.None;
            this.list.TabIndex = 48;
            this.list.ColumnClickedEvent += new DALLELOR.UI.ListView.GlacialList.ClickedEventHandler(this.OnColumnClick);
            this.list.ItemChangedEvent += new DALLELOR.UI.ListView.ChangedEventHandler(this.OnListItemChanged);
            this.list.HoverEvent += new DALLELOR.UI.ListView.GlacialList.HoverEventDelegate(this.list_HoverEvent);
            this.list.MouseOverCell += new DALLELOR.UI.ListView.GlacialList.HoverEventDelegate(this.list_MouseOverCell);
            // 
            // btnScan
            // 
            SetButton(this.btnScan, "btnScan", new System.Drawing.Point(256, 334), Resources.btn_main_color1_normal, Resources.btn_main_color1_pressed, Resources.btn_main_color1_hover);
            this.btnScan.Click += new System.EventHandler(this.OnScanClick);
            // 
            // btnDelete
            // 
            SetButton(this.btnDelete, "btnDelete", new System.Drawing.Point(390, 334), Resources.btn_main_color3_normal, Resources.btn_main_color3_pressed, Resources.btn_main_color3_hover);
            this.btnDelete.Click += new System.EventHandler(this.OnDelete);
            // 
            // btnEncrypt
            // 
            SetButton(this.btnEncrypt, "btnEncrypt", new System.Drawing.Point(523, 334), Resources.btn_main_color1_normal, Resources.btn_main_color1_pressed, Resources.btn_main_color1_hover);
            this.btnEncrypt.Click += new System.EventHandler(this.OnEncrypt);
            // 
            // btnVault
            // 
            SetButton(this.btnVault, "btnVault", new System.Drawing.Point(695, 25), Resources.btn_main_color1_normal, Resources.btn_main_color1_pressed, Resources.btn_main_color1_hover);
            this.btnVault.Size = new System.Drawing.Size(158, 50);
            this.btnVault.TextFont = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVault.Click += new System.EventHandler(this.OnOpenVault);
            // 
            // lTitle
            // 
            this.lTitle.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lTitle.Location = new System.Drawing.Point(690, 85);
            this.lTitle.Name = "lTitle";
            this.lTitle.Size = new System.Drawing.Size(160, 20);
            this.lTitle.TabIndex = 150;
            this.lTitle.Text = "Login credentials*";
            this.lTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lctpUserAndPassword
            // 
            this.lctpUserAndPassword.ErrorRange = 4;
            this.lctpUserAndPassword.Image = global::DALLELOR.Properties.Resources.browserbar_4;
            this.lctpUserAndPassword.IssueCount = 0;
            this.lctpUserAndPassword.Location = new System.Drawing.Point(690, 111);
            this.lctpUserAndPassword.Margin = new System.Windows.Forms.Padding(0);
            this.lctpUserAndPassword.Name = "lctpUserAndPassword";
            this.lctpUserAndPassword.ScannerType = 0;
            this.lctpUserAndPassword.Size = new System.Drawing.Size(160, 125);
            this.lctpUserAndPassword.TabIndex = 149;
            // 
            // lChrome, lFirefox, lIe, lEdgium
            // 
            SetCountLabel(this.lChrome, "lChrome", 246, Resources.scan_chrome);
            SetCountLabel(this.lFirefox, "lFirefox", 268, Resources.scan_firefox);
            SetCountLabel(this.lIe, "lIe", 290, Resources.scan_ie);
            SetCountLabel(this.lEdgium, "lEdgium", 312, Resources.scan_edgium);
            // 
            // lMessage
            // 
            this.lMessage.AutoEllipsis = true;
            this.lMessage.BackColor = System.Drawing.Color.Transparent;
            this.lMessage.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lMessage.Location = new System.Drawing.Point(665, 340);
            this.lMessage.Name = "lMessage";
            this.lMessage.Size = new System.Drawing.Size(220, 60);
            this.lMessage.TabIndex = 151;
            this.lMessage.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbAsScanGif
            // 
            this.lbAsScanGif.BackColor = System.Drawing.Color.Transparent;
            this.lbAsScanGif.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbAsScanGif.Image = Properties.Resources.scan_gif1;
            this.lbAsScanGif.Location = new System.Drawing.Point(220, 50);
            this.lbAsScanGif.Margin = new System.Windows.Forms.Padding(0);
            this.lbAsScanGif.Name = "lbAsScanGif";
            this.lbAsScanGif.Size = new System.Drawing.Size(220, 220);
            this.lbAsScanGif.TabIndex = 134;
            this.lbAsScanGif.TabStop = false;
            // 
            // lbLineTop
            // 
            this.lbLineTop.Location = new System.Drawing.Point(665, 0);
            this.lbLineTop.Name = "lbLineTop";
            this.lbLineTop.Size = new System.Drawing.Size(2, 405);
            this.lbLineTop.TabIndex = 161;
            // 
            // ScreenUserPass
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Controls.Add(this.lbLineTop);
            this.Controls.Add(this.lbAsScanGif);
            this.Controls.Add(this.btnScan);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnEncrypt);
            this.Controls.Add(this.btnVault);
            this.Controls.Add(this.lTitle);
            this.Controls.Add(this.lctpUserAndPassword);
            this.Controls.Add(this.lChrome);
            this.Controls.Add(this.lFirefox);
            this.Controls.Add(this.lIe);
            this.Controls.Add(this.lEdgium);
            this.Controls.Add(this.lMessage);
            this.Controls.Add(this.list);
            this.DoubleBuffered = true;
            this.Name = "ScreenUserPass";
            this.Size = new System.Drawing.Size(900, 405);
            this.VisibleChanged += new System.EventHandler(this.ScreenUserPass_VisibleChanged);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.btnScan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEncrypt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnVault)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The screen's four buttons differ only in name, place and colour.
        /// </summary>
        private static void SetButton(ImageButton button, string name, Point location, Image normal, Image pressed, Image hover)
        {
            button.BackColor = System.Drawing.Color.Transparent;
            button.GuideEventHandled = false;
            button.HeaderButton = false;
            button.Image = button.ImageNormal = button.InitialImage = normal;
            button.ImageDisabled = Resources.btn_disabled;
            button.ImagePressed = pressed;
            button.ImageTracking = hover;
            button.IsPressed = false;
            button.Location = location;
            button.Name = name;
            button.Size = new System.Drawing.Size(115, 30);
            button.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            button.TabStop = false;
            button.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            button.TextAlternateColor = button.TextColor = button.TextHoverColor = System.Drawing.Color.White;
            button.TextFont = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
        }

        private static void SetCountLabel(Label label, string name, int top, Image icon)
        {
            label.BackColor = System.Drawing.Color.Transparent;
            label.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label.Image = icon;
            label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            label.Location = new System.Drawing.Point(720, top);
            label.Name = name;
            label.Size = new System.Drawing.Size(120, 20);
            label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        }
        #endregion

        private IContainer components;
        private ImageList imageList;
        private GlacialList list;
        public ImageButton btnScan;
        private ImageButton btnDelete;
        public ImageButton btnEncrypt;
        private ImageButton btnVault;
        public LabelCtp lctpUserAndPassword;
        private Label lTitle;
        private Label lChrome;
        private Label lFirefox;
        private Label lIe;
        private Label lEdgium;
        private Label lMessage;
        private TransparentControl lbAsScanGif;
        private Label lbLineTop;
    }
}
