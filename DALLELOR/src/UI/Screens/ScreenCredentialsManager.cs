using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DALLELOR.Properties;
using DALLELOR.Translation;
using DALLELOR.UI.ListView;
using DALLELOR.UI.Popups;
using Perpetuum.Manager;
using Setup;
using Util;

namespace DALLELOR.UI.Screens
{
    /// <summary>
    /// The login credentials vault (MainWindow.PasswordManager): its categories with their record
    /// counts, the records of the selected category or of a search, adding, editing and deleting
    /// entries and categories, copying a password, and the unsecured copy made before uninstall.
    /// </summary>
    public class ScreenCredentialsManager : UserControl, ICentralized, IGuide
    {
        private readonly BackgroundWorker _bwExport = new BackgroundWorker();
        private ToolTip _tooltip;
        private int _selectedCategoryId;

        public int GuidePunchLocationX;
        public int GuidePunchLocationY;
        public int GuidePunchWidth;
        public int GuidePunchHeight;

        public int GuidePunchLocationX2Nd;
        public int GuidePunchLocationY2Nd;
        public int GuidePunchWidth2Nd;
        public int GuidePunchHeight2Nd;

        public ScreenCredentialsManager()
        {
            InitializeComponent();

            _tooltip = new ToolTip();

            list.Columns[0].Width = (int)(list.Columns[0].Width * MainWindow.DpiRatio);
            list.Columns[1].Width = (int)(list.Columns[1].Width * MainWindow.DpiRatio);
            list.Columns[2].Width = (int)(list.Columns[2].Width * MainWindow.DpiRatio);
            list.HeaderHeight = (int)(list.HeaderHeight * MainWindow.DpiRatio);
            list.ItemHeight = (int)(list.ItemHeight * MainWindow.DpiRatio);
            listCategory.Columns[0].Width = (int)(listCategory.Columns[0].Width * MainWindow.DpiRatio);
            listCategory.Columns[1].Width = (int)(listCategory.Columns[1].Width * MainWindow.DpiRatio);
            listCategory.HeaderHeight = (int)(listCategory.HeaderHeight * MainWindow.DpiRatio);
            listCategory.ItemHeight = (int)(listCategory.ItemHeight * MainWindow.DpiRatio);

            lTitle.Text = Strings.Vault;
            btnBack.Text = Strings.TxtGoBack;
            list.Columns[0].Text = Strings.UserPass_UserPass_Website;
            list.Columns[1].Text = Strings.UserPass_UserPass_User;
            list.Columns[2].Text = Strings.UserPass_UserPass_Password;
            listCategory.Columns[0].Text = Strings.ScreenCredentialsManager_ScreenCredentialsManager_Categorys;
            txtSearch.Text = Strings.ScreenCredentialsManager_ScreenCredentialsManager_Search;

            dlgExport.DefaultExt = "csv";
            dlgExport.Filter = "*.csv|*.csv";
            dlgExport.OverwritePrompt = true;

            _bwExport.DoWork += bwExport_DoWork;
            _bwExport.RunWorkerCompleted += bwExport_RunWorkerCompleted;

            SetSkin();
            GuidePunch();

            Load += ScreenCredentialsManager_Load;
        }

        public MainWindow Main { get; set; }

        /// <summary>
        /// True while the unsecured copy is written.
        /// </summary>
        public bool BlockGuideEncrypting => _bwExport.IsBusy;

        private DatabaseDriver Vault => Main.PasswordManager;

        private void ScreenCredentialsManager_Load(object sender, EventArgs e)
        {
            if (Main != null)
            {
                Main.GuidePanelVisibilityChanged += MainWindow_GuidePanelVisibilityChanged;
            }
        }

        #region Guide
        private void MainWindow_GuidePanelVisibilityChanged(MainWindow.GuideVisiblePanel visiblePanel)
        {
            if (Main.ScreenQueue.Current != ScreenControls.CredentialsManager) return;

            list.MouseEventHandled = listCategory.MouseEventHandled = visiblePanel == MainWindow.GuideVisiblePanel.GuidePanelLoginsVault;
        }

        /// <summary>
        /// The first cut-out covers both lists, the second the copy button.
        /// </summary>
        private void GuidePunch()
        {
            GuidePunchLocationX = listCategory.Location.X;
            GuidePunchLocationY = listCategory.Location.Y;
            GuidePunchWidth = listCategory.Width + list.Width;
            GuidePunchHeight = list.Height;

            GuidePunchLocationX2Nd = btnCopy.Location.X;
            GuidePunchLocationY2Nd = btnCopy.Location.Y;
            GuidePunchWidth2Nd = btnCopy.Width;
            GuidePunchHeight2Nd = btnCopy.Height;
        }

        public void ToggleMouseMoveEventHandlerForGuide(bool isActive)
        {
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
            listCategory.SuperFlatHeaderColor = listCategory.BackColor = Skin.List.LighterHeaderColor;
            listCategory.SuperFlatClickedColor = listCategory.SelectionColor = listCategory.SuperFlatHeaderColor;
            listCategory.GridColor = listCategory.GridColorHorizontal = listCategory.BorderColor = Skin.List.LighterBorderColor;
            listCategory.ForeColor = listCategory.SelectedTextColor = Skin.List.LighterHeaderTextColor;

            list.SuperFlatClickedColor = list.SuperFlatHeaderColor = Skin.List.LighterHeaderColor;
            list.BackColor = Skin.List.LighterGridColor;
            list.GridColor = list.GridColorHorizontal = list.BorderColor = Skin.List.LighterBorderColor;
            list.SelectionColor = Skin.List.SelectionColor;
            list.ForeColor = Skin.List.LighterHeaderTextColor;
            list.SelectedTextColor = Skin.List.BlackTextColor;

            txtSearch.ForeColor = Skin.List.LighterItemColor;
            txtSearch.BackColor = Skin.List.ItemColor;

            btnBack.TextColor = Skin.Button.ScanTextColor;
            btnBack.TextDisabledColor = Skin.Button.DisabledTextColorOrangeButton;

            lTitle.Font = new Font("Trebuchet MS", 24f, FontStyle.Bold);
            lTitle.ForeColor = Skin.GlobalTextColor;
        }

        /// <summary>
        /// Shows the selected category; a category that no longer exists falls back to the first.
        /// </summary>
        public void UpdateGui()
        {
            if (Main == null || _bwExport.IsBusy)
            {
                return;
            }

            if (Vault.GetCategory(_selectedCategoryId) == null)
            {
                _selectedCategoryId = Vault.Categories[0].Id;
            }

            FillList(Vault.Records.Where(r => r.CategoryId == _selectedCategoryId));

            listCategory.BeginUpdate();
            listCategory.Items.Clear();
            foreach (var category in Vault.Categories)
            {
                AddItemToList(category);
            }
            listCategory.EndUpdate();
            listCategory.Invalidate();

            btnAdd.Enabled = btnEdit.Enabled = btnDelete.Enabled = btnCopy.Enabled = txtSearch.Enabled = Vault.IsOpen;
        }

        private void FillList(IEnumerable<Record> records)
        {
            list.BeginUpdate();
            list.Items.Clear();

            foreach (var record in records)
            {
                AddItemToList(record);
            }

            list.Columns[0].Enabled = list.Items.Count > 0;
            list.Columns[0].Checked = false;

            list.EndUpdate();
            list.Invalidate();
        }

        private void AddItemToList(Record record)
        {
            var item = new GLItem(list);
            item.ForeColor = Skin.List.ItemColor;
            item.Tag = record;

            var website = new GLSubItem { Text = string.IsNullOrEmpty(record.Title) ? record.Url : record.Title, Checked = false };
            var user = new GLSubItem { Text = record.Login };
            var pass = new GLSubItem { Text = LocalSettings.ShowPassword ? record.Password : record.Password.MaskString('*') };

            item.SubItems.AddRange(new[] { website, user, pass });
            list.Items.Add(item);
        }

        private void AddItemToList(Category category)
        {
            var item = new GLItem(listCategory);
            item.ForeColor = Skin.List.LighterItemColor;
            item.BackColor = Skin.List.BackgroundColor;
            item.Tag = category;
            item.Selected = category.Id == _selectedCategoryId;

            var count = Vault.Records.Count(r => r.CategoryId == category.Id);
            var name = new GLSubItem { Text = category.Name, ForeColor = Skin.List.LighterItemColor, BackColor = Skin.List.BackgroundColor };
            var total = new GLSubItem { Text = count.ToString(), ForeColor = Skin.List.LighterItemColor, BackColor = Skin.List.BackgroundColor };

            item.SubItems.AddRange(new[] { name, total });
            listCategory.Items.Add(item);
        }

        private List<Record> GetCheckedRecords()
        {
            return list.Items.Cast<GLItem>().Where(item => item.SubItems[0].Checked).Select(item => (Record)item.Tag).ToList();
        }

        /// <summary>
        /// The checked record, or else the selected one; null when there is neither.
        /// </summary>
        private Record GetCurrentRecord()
        {
            var record = GetCheckedRecords().FirstOrDefault();
            if (record == null && list.SelectedItems.Count > 0)
            {
                record = (Record)((GLItem)list.SelectedItems[0]).Tag;
            }

            return record;
        }

        #region search
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // The placeholder is not searched; an emptied box shows the category again.
            if (txtSearch.Text.Equals(Strings.ScreenCredentialsManager_ScreenCredentialsManager_Search))
            {
                txtSearch.ForeColor = Skin.List.LighterItemColor;
                return;
            }

            if (txtSearch.Text.Length == 0)
            {
                txtSearch.ForeColor = Skin.List.LighterItemColor;
                UpdateGui();
                return;
            }

            txtSearch.ForeColor = Skin.List.BlackTextColor;
            SearchFor(txtSearch.Text);
        }

        private void txtSearch_Enter(object sender, EventArgs e)
        {
            if (txtSearch.Text.Equals(Strings.ScreenCredentialsManager_ScreenCredentialsManager_Search))
            {
                txtSearch.Text = string.Empty;
            }
        }

        private void txtSearch_Leave(object sender, EventArgs e)
        {
            if (txtSearch.Text.Length == 0)
            {
                txtSearch.Text = Strings.ScreenCredentialsManager_ScreenCredentialsManager_Search;
            }
        }

        /// <summary>
        /// Title, URL and user name of every category, case-insensitively.
        /// </summary>
        private void SearchFor(string searchString)
        {
            FillList(Vault.Records.Where(r =>
                (r.Title ?? string.Empty).ContainsCaseInsensitive(searchString) ||
                (r.Url ?? string.Empty).ContainsCaseInsensitive(searchString) ||
                (r.Login ?? string.Empty).ContainsCaseInsensitive(searchString)));
        }
        #endregion

        #region categories
        private void OnSelectedCategoryChanged(object source, ClickEventArgs e)
        {
            if (listCategory.SelectedItems.Count > 0)
            {
                _selectedCategoryId = ((Category)listCategory.Items[e.ItemIndex].Tag).Id;
                UpdateGui();
            }
        }

        /// <summary>
        /// Writes to the vault are refused while a guide points at the lists, while exporting, on a
        /// closed vault, and with an expired trial.
        /// </summary>
        private bool CanChangeVault()
        {
            if (Main == null || _bwExport.IsBusy || !Vault.IsOpen)
            {
                return false;
            }

            if (Main.CurrentVisibleGuidePanel == MainWindow.GuideVisiblePanel.GuidePanelLoginsVault)
            {
                return false;
            }

            if (!LocalSettings.Regged && Main.IsTrialExpired)
            {
                Main.ShowScreen(ScreenControls.BeforeClean);
                return false;
            }

            return true;
        }

        private void listCategory_LeftCheckBoxHeaderClicked(object source, ClickEventArgs e)
        {
            if (!CanChangeVault())
            {
                return;
            }

            var popCategory = new PopPasswordCategory(Main);
            Main.DimAll();
            var result = popCategory.ShowDialog();
            Main.UnDimAll();

            if (result == DialogResult.OK)
            {
                _selectedCategoryId = popCategory.AddedCategoryId;
                UpdateGui();
            }
        }

        /// <summary>
        /// The first category stays; the records of a deleted one move to it.
        /// </summary>
        private void listCategory_RightCheckBoxHeaderClicked(object source, ClickEventArgs e)
        {
            if (!CanChangeVault())
            {
                return;
            }

            var category = Vault.GetCategory(_selectedCategoryId);
            var dialog = category == Vault.Categories[0]
                ? new MessageDialog(Main, string.Format(Strings.ScreenFilesManager_OnCategoryDelete_YouCanTDelete0Category, category.Name))
                : new MessageDialog(Main, category.Name, Strings.TxtDeleteCategory, true);

            Main.DimAll();
            var result = dialog.ShowDialog();
            Main.UnDimAll();

            if (result == DialogResult.Yes && Vault.DeleteCategory(category.Id))
            {
                UpdateGui();
            }
        }
        #endregion

        #region records
        private void OnAdd(object sender, EventArgs e)
        {
            if (!CanChangeVault())
            {
                return;
            }

            Main.EntryMasterPassword.SetCategory(Vault.GetCategory(_selectedCategoryId));
            Main.ShowEntryMasterPassword();
            UpdateGui();
        }

        private void OnEdit(object sender, EventArgs e)
        {
            var record = GetCurrentRecord();
            if (record == null || !CanChangeVault())
            {
                return;
            }

            Main.EntryMasterPassword.EditEntry(record);
            Main.ShowEntryMasterPassword();
            UpdateGui();
        }

        private void OnDelete(object sender, EventArgs e)
        {
            if (!CanChangeVault())
            {
                return;
            }

            var records = GetCheckedRecords();
            var dialog = records.Count == 0
                ? new MessageDialog(Main, Strings.ScreenUserPass_btnEncrypt_Click_PleaseSelectAtLeastOneRecord, string.Empty, false, 10, false, false)
                : new MessageDialog(Main, Strings.ScreenUserPass_ShowDialogBeforeEncryprOrDelete_AllSelectedItemsWillBeDeletedAreYouSure, Strings.CaptionImportantNotice, true);

            Main.DimAll();
            var result = dialog.ShowDialog();
            Main.UnDimAll();

            if (records.Count > 0 && result == DialogResult.Yes)
            {
                records.ForEach(r => Vault.DeleteRecord(r.Id));
                UpdateGui();
            }
        }

        /// <summary>
        /// Puts the password of the chosen row on the clipboard, to be pasted into the site's
        /// password field.
        /// </summary>
        private void OnCopy(object sender, EventArgs e)
        {
            var record = GetCurrentRecord();
            if (record != null && !string.IsNullOrEmpty(record.Password))
            {
                Clipboard.Clear();
                Clipboard.SetData(DataFormats.Text, record.Password);
            }
        }

        private void OnListItemChanged(object source, ChangedEventArgs e)
        {
            if (e.ChangedType == ChangedTypes.SubItemChanged && !e.SubItem.Checked)
            {
                list.Columns[0].Checked = false;
            }
        }

        private void OnColumnClicked(object source, ClickEventArgs e)
        {
            if (e.ColumnIndex != 0)
            {
                return;
            }

            list.ItemChangedEvent -= OnListItemChanged;
            foreach (GLItem item in list.Items)
            {
                item.SubItems[0].Checked = list.Columns[0].Checked;
            }
            list.ItemChangedEvent += OnListItemChanged;
        }
        #endregion

        #region export
        /// <summary>
        /// The custom action cancelled the uninstall so that the user can keep an unsecured copy of
        /// every record: the records are written to a file the user chooses.
        /// </summary>
        public void OnUninstallExport()
        {
            if (Main == null || _bwExport.IsBusy || !Vault.IsOpen)
            {
                return;
            }

            dlgExport.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            dlgExport.FileName = Strings.lb_UserPass;

            if (dlgExport.ShowDialog() == DialogResult.OK)
            {
                btnBack.Enabled = false;
                _bwExport.RunWorkerAsync(dlgExport.FileName);
            }
        }

        private void bwExport_DoWork(object sender, DoWorkEventArgs e)
        {
            Vault.Export((string)e.Argument);
        }

        private void bwExport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            btnBack.Enabled = true;

            var text = e.Error != null
                ? Strings.Scheduler_WarningError + ": " + e.Error.Message
                : Strings.WizardEdgeSteps_WizardChromeSteps_Done_ + "!";
            var dialog = new MessageDialog(Main, text, Strings.ScreenFilesManager_worker_ProgressChanged_Exporting);
            Main.DimAll();
            dialog.ShowDialog();
            Main.UnDimAll();
        }
        #endregion

        private void OnBack(object sender, EventArgs e)
        {
            Main.scrUserPass.UpdateGui();
            Main.ShowScreen(ScreenControls.UserPass);
        }

        private void list_HoverEvent(object source, HoverEventArgs e)
        {
            if (e.ItemIndex == -1) return;

            // The first column shows the title; its tooltip gives the URL.
            var record = (Record)list.Items[e.ItemIndex].Tag;
            var text = e.ColumnIndex == 0 ? record.Url : list.Items[e.ItemIndex].SubItems[e.ColumnIndex].Text;

            if (string.IsNullOrWhiteSpace(text)) return;

            _tooltip.SetToolTip(list, text);
        }

        private void listCategory_HoverEvent(object source, HoverEventArgs e)
        {
            if (e.ItemIndex == -1) return;

            var notes = ((Category)listCategory.Items[e.ItemIndex].Tag).Notes;
            if (string.IsNullOrWhiteSpace(notes)) return;

            _tooltip.SetToolTip(listCategory, notes);
        }

        private void list_MouseOverCell(object source, HoverEventArgs e)
        {
            _tooltip.RemoveAll();
            _tooltip = new ToolTip();
        }

        private void OnButtonHover(object sender, EventArgs e)
        {
            var text = sender == btnAdd ? Strings.TitleAddEntry
                : sender == btnEdit ? Strings.TxtEditEntry
                : sender == btnDelete ? Strings.ProtectedList_ProtectedList_Delete
                : Strings.UserPass_UserPass_Password;
            _tooltip.SetToolTip((Control)sender, text);
        }

        private void ScreenCredentialsManager_VisibleChanged(object sender, EventArgs e)
        {
            if (Main == null)
            {
                return;
            }

            // Every show or hide resets the search box to its placeholder.
            txtSearch.Text = Strings.ScreenCredentialsManager_ScreenCredentialsManager_Search;
            txtSearch.ForeColor = Skin.List.LighterItemColor;

            if (Visible)
            {
                UpdateGui();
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
            GLColumn colCategoryName = new GLColumn();
            GLColumn colCategoryCount = new GLColumn();
            GLColumn colWebsite = new GLColumn();
            GLColumn colUser = new GLColumn();
            GLColumn colPassword = new GLColumn();
            this.lTitle = new Label();
            this.btnAdd = new PictureBox();
            this.btnEdit = new PictureBox();
            this.btnDelete = new PictureBox();
            this.btnCopy = new PictureBox();
            this.txtSearch = new SearchCombo();
            this.listCategory = new GlacialList();
            this.list = new GlacialList();
            this.btnBack = new ImageButton();
            this.dlgExport = new SaveFileDialog();
            ((ISupportInitialize)(this.btnAdd)).BeginInit();
            ((ISupportInitialize)(this.btnEdit)).BeginInit();
            ((ISupportInitialize)(this.btnDelete)).BeginInit();
            ((ISupportInitialize)(this.btnCopy)).BeginInit();
            ((ISupportInitialize)(this.btnBack)).BeginInit();
            this.SuspendLayout();
            // 
            // lTitle
            // 
            this.lTitle.AutoSize = true;
            this.lTitle.Font = new Font("Trebuchet MS", 24F, FontStyle.Bold);
            this.lTitle.Location = new Point(18, 21);
            this.lTitle.Margin = new Padding(0);
            this.lTitle.Name = "lTitle";
            this.lTitle.Size = new Size(107, 40);
            this.lTitle.TabIndex = 232;
            this.lTitle.Text = "Vault*";
            // 
            // btnAdd, btnEdit, btnDelete, btnCopy
            // 
            SetIconButton(this.btnAdd, "btnAdd", 436, Resources.icon_add, this.OnAdd);
            SetIconButton(this.btnEdit, "btnEdit", 471, Resources.icon_edit, this.OnEdit);
            SetIconButton(this.btnDelete, "btnDelete", 506, Resources.icon_delete, this.OnDelete);
            SetIconButton(this.btnCopy, "btnCopy", 541, Resources.icon_copy, this.OnCopy);
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new Point(680, 30);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new Size(181, 27);
            this.txtSearch.TabIndex = 225;
            this.txtSearch.TextChanged += new EventHandler(this.txtSearch_TextChanged);
            this.txtSearch.Enter += new EventHandler(this.txtSearch_Enter);
            this.txtSearch.Leave += new EventHandler(this.txtSearch_Leave);
            // 
            // listCategory
            // 
            this.listCategory.AllowColumnResize = false;
            this.listCategory.AllowMultiselect = false;
            this.listCategory.AutoHeight = false;
            this.listCategory.BorderStyle = FlatStyle.Flat;
            this.listCategory.BorderWidth = 1;
            this.listCategory.CheckBoxChecked = Resources.add_category;
            this.listCategory.CheckBoxPenOffsetHorizontal = -3;
            this.listCategory.CheckBoxUnchecked = Resources.add_category;
            this.listCategory.CheckBoxUncheckedDisabled = Resources.add_category;
            this.listCategory.CheckBoxUncheckedPen = Resources.delete_category;
            colCategoryName.CheckBoxInHeader = true;
            colCategoryName.Name = "col";
            colCategoryName.Text = "Categories";
            colCategoryName.TextAlignment = ContentAlignment.MiddleLeft;
            colCategoryName.Width = 125;
            colCategoryCount.CheckBoxInHeader = true;
            colCategoryCount.CheckBoxRightPlacement = true;
            colCategoryCount.Name = "count";
            colCategoryCount.Text = "";
            colCategoryCount.TextAlignment = ContentAlignment.MiddleRight;
            colCategoryCount.Width = 60;
            this.listCategory.Columns.AddRange(new GLColumn[] {
            colCategoryName,
            colCategoryCount});
            this.listCategory.ControlStyle = GLControlStyles.SuperFlat;
            this.listCategory.Font = new Font("Trebuchet MS", 9.75F);
            this.listCategory.FullRowSelect = true;
            this.listCategory.GridLines = GLGridLines.gridHorizontal;
            this.listCategory.GridLineStyle = GLGridLineStyles.gridSolid;
            this.listCategory.GridLineWidth = 1F;
            this.listCategory.GridTypes = GLGridTypes.gridNormal;
            this.listCategory.HeaderContentAlignment = ContentAlignment.MiddleRight;
            this.listCategory.HeaderFont = new Font("Trebuchet MS", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.listCategory.HeaderHeight = 24;
            this.listCategory.HeaderVisible = true;
            this.listCategory.HideHorizontalScroll = true;
            this.listCategory.HoverEvents = true;
            this.listCategory.HoverTime = 1;
            this.listCategory.ItemHeight = 24;
            this.listCategory.ListStates = ListStates.stateNone;
            this.listCategory.Location = new Point(25, 80);
            this.listCategory.MouseEventHandled = false;
            this.listCategory.Name = "listCategory";
            this.listCategory.Padding = new Padding(6, 3, 0, 3);
            this.listCategory.Selectable = true;
            this.listCategory.ShowBorder = false;
            this.listCategory.ShowFocusRect = false;
            this.listCategory.Size = new Size(190, 240);
            this.listCategory.SortType = SortTypes.None;
            this.listCategory.TabIndex = 213;
            this.listCategory.SelectedIndexChanged += new GlacialList.ClickedEventHandler(this.OnSelectedCategoryChanged);
            this.listCategory.RightCheckBoxHeaderClicked += new GlacialList.ClickedEventHandler(this.listCategory_RightCheckBoxHeaderClicked);
            this.listCategory.LeftCheckBoxHeaderClicked += new GlacialList.ClickedEventHandler(this.listCategory_LeftCheckBoxHeaderClicked);
            this.listCategory.HoverEvent += new GlacialList.HoverEventDelegate(this.listCategory_HoverEvent);
            this.listCategory.MouseOverCell += new GlacialList.HoverEventDelegate(this.list_MouseOverCell);
            // 
            // list
            // 
            this.list.AllowColumnResize = false;
            this.list.AllowMultiselect = false;
            this.list.AutoHeight = false;
            this.list.BorderStyle = FlatStyle.Flat;
            this.list.BorderWidth = 1;
            this.list.CheckBoxChecked = Resources.checkbox_check2;
            this.list.CheckBoxUnchecked = Resources.checkbox_uncheck2;
            this.list.CheckBoxUncheckedDisabled = Resources.checkbox_uncheck2_disabled;
            colWebsite.CheckBoxes = true;
            colWebsite.CheckBoxInHeader = true;
            colWebsite.Name = "Website";
            colWebsite.Text = "Website*";
            colWebsite.TextAlignment = ContentAlignment.MiddleLeft;
            colWebsite.Width = 250;
            colUser.Name = "User";
            colUser.Text = "User*";
            colUser.TextAlignment = ContentAlignment.MiddleCenter;
            colUser.Width = 200;
            colPassword.Asteriks = true;
            colPassword.Name = "Password";
            colPassword.Text = "Password*";
            colPassword.TextAlignment = ContentAlignment.MiddleCenter;
            colPassword.Width = 200;
            this.list.Columns.AddRange(new GLColumn[] {
            colWebsite,
            colUser,
            colPassword});
            this.list.ControlStyle = GLControlStyles.SuperFlat;
            this.list.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.list.FullRowSelect = true;
            this.list.GridLines = GLGridLines.gridBoth;
            this.list.GridLinesInHeader = true;
            this.list.GridLineStyle = GLGridLineStyles.gridSolid;
            this.list.GridLineWidth = 1F;
            this.list.GridTypes = GLGridTypes.gridNormal;
            this.list.HeaderContentAlignment = ContentAlignment.MiddleCenter;
            this.list.HeaderFont = new Font("Trebuchet MS", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.list.HeaderHeight = 24;
            this.list.HeaderVisible = true;
            this.list.HideHorizontalScroll = true;
            this.list.HoverEvents = true;
            this.list.HoverTime = 1;
            this.list.ItemHeight = 24;
            this.list.ListStates = ListStates.stateNone;
            this.list.Location = new Point(225, 80);
            this.list.MouseEventHandled = false;
            this.list.Name = "list";
            this.list.Selectable = true;
            this.list.ShowBorder = true;
            this.list.ShowFocusRect = false;
            this.list.Size = new Size(655, 240);
            this.list.SortType = SortTypes.None;
            this.list.TabIndex = 214;
            this.list.ColumnClickedEvent += new GlacialList.ClickedEventHandler(this.OnColumnClicked);
            this.list.ItemChangedEvent += new ChangedEventHandler(this.OnListItemChanged);
            this.list.HoverEvent += new GlacialList.HoverEventDelegate(this.list_HoverEvent);
            this.list.MouseOverCell += new GlacialList.HoverEventDelegate(this.list_MouseOverCell);
            this.list.DoubleClick += new EventHandler(this.OnEdit);
            // 
            // btnBack
            // 
            this.btnBack.BackColor = Color.Transparent;
            this.btnBack.GuideEventHandled = false;
            this.btnBack.HeaderButton = false;
            this.btnBack.Image = Resources.btn_main_color1_normal;
            this.btnBack.ImageDisabled = Resources.btn_disabled;
            this.btnBack.ImageNormal = Resources.btn_main_color1_normal;
            this.btnBack.ImagePressed = Resources.btn_main_color1_pressed;
            this.btnBack.ImageTracking = Resources.btn_main_color1_hover;
            this.btnBack.InitialImage = Resources.btn_main_color1_normal;
            this.btnBack.IsPressed = false;
            this.btnBack.Location = new Point(384, 346);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new Size(115, 30);
            this.btnBack.SizeMode = PictureBoxSizeMode.StretchImage;
            this.btnBack.TabIndex = 212;
            this.btnBack.TabStop = false;
            this.btnBack.Text = "Back*";
            this.btnBack.TextAlignment = ContentAlignment.MiddleCenter;
            this.btnBack.TextAlternateColor = Color.White;
            this.btnBack.TextColor = Color.White;
            this.btnBack.TextDisabledColor = Color.FromArgb(80, 255, 255, 255);
            this.btnBack.TextFont = new Font("Trebuchet MS", 10F, FontStyle.Bold);
            this.btnBack.TextHoverColor = Color.White;
            this.btnBack.Click += new EventHandler(this.OnBack);
            // 
            // ScreenCredentialsManager
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(64, 64, 64);
            this.Controls.Add(this.lTitle);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.listCategory);
            this.Controls.Add(this.list);
            this.Controls.Add(this.btnBack);
            this.DoubleBuffered = true;
            this.Name = "ScreenCredentialsManager";
            this.Size = new Size(900, 405);
            this.VisibleChanged += new EventHandler(this.ScreenCredentialsManager_VisibleChanged);
            this.MouseMove += new MouseEventHandler(this.OnMouseMove);
            ((ISupportInitialize)(this.btnAdd)).EndInit();
            ((ISupportInitialize)(this.btnEdit)).EndInit();
            ((ISupportInitialize)(this.btnDelete)).EndInit();
            ((ISupportInitialize)(this.btnCopy)).EndInit();
            ((ISupportInitialize)(this.btnBack)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void SetIconButton(PictureBox button, string name, int left, Image image, EventHandler click)
        {
            button.Image = image;
            button.Location = new Point(left, 30);
            button.Margin = new Padding(0, 5, 0, 5);
            button.Name = name;
            button.Size = new Size(28, 28);
            button.SizeMode = PictureBoxSizeMode.Zoom;
            button.TabStop = false;
            button.Click += click;
            button.MouseHover += this.OnButtonHover;
        }
        #endregion

        private IContainer components;
        private Label lTitle;
        private PictureBox btnAdd;
        private PictureBox btnEdit;
        private PictureBox btnDelete;
        private PictureBox btnCopy;
        private SearchCombo txtSearch;
        private GlacialList listCategory;
        private GlacialList list;
        private ImageButton btnBack;
        private SaveFileDialog dlgExport;
    }
}
