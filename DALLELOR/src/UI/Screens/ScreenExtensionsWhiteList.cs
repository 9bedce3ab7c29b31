using System;
using System.Collections.Generic;
using System.Linq;
using DALLELOR.Translation;
using DALLELOR.UI.ListView;
using Perpetuum;
using Setup;
using Tracking;
using Util;
using Util.Browser;

namespace DALLELOR.UI.Screens
{
    /// <summary>
    /// This screen edits the blocking exclusion list. Each entry is shown as a row with a select
    /// box plus Tracking and Ads boxes, and local edits are saved and sent. Lists received from
    /// elsewhere are either merged by timestamp or adopted whole.
    /// </summary>
    public class ScreenExtensionsWhiteList : System.Windows.Forms.UserControl, ICentralized
    {
        private List<UrlExt> _urls;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txtEntry;
        private ImageButton btnAdd;
        private ImageButton btnDelete;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Label lbTheseSites;
        private System.Windows.Forms.Label lbUrl;
        private System.Windows.Forms.Label lbBorderTop;
        private System.Windows.Forms.Label lbBorderBottom;
        private System.Windows.Forms.Label lbBorderLeft;
        private System.Windows.Forms.Label lbBorderRight;
        private ImageButton btnGoBack;
        private GlacialList glacialList1;

        public ScreenExtensionsWhiteList()
        {
            InitializeComponent();

            glacialList1.Items.Clear();

            lbTitle.Text = Strings.ScreenExtensionsWhiteList_ScreenExtensionsWhiteList_Blocking_Exclusion_List;
            lbUrl.Text = Strings.ScreenExtensionsWhiteList_ScreenExtensionsWhiteList_url;
            btnAdd.Text = Strings.Btn_Add;
            btnDelete.Text = Strings.Btn_Remove;
            glacialList1.Columns[0].Text = Strings.ScreenExtensionsWhiteList_ScreenExtensionsWhiteList_Website_list;
            glacialList1.Columns[1].Text = Strings.ScreenExtensionsWhiteList_Tracking;
            glacialList1.Columns[2].Text = Strings.ScreenExtensionsWhiteList_Ads;

            lbTheseSites.Text = $"* {Strings.ScreenExtensionsWhiteList_ScreenExtensionsWhiteList_These_site_s_attempts_are_not_being_blocked_}";
            btnGoBack.Text = Strings.TxtGoBack;

            // Ajust size element as the same as DPI chnaged
            glacialList1.Columns[0].Width = (int)(glacialList1.Columns[0].Width * MainWindow.DpiRatio);
            glacialList1.Columns[1].Width = (int)(glacialList1.Columns[1].Width * MainWindow.DpiRatio);
            glacialList1.Columns[2].Width = (int)(glacialList1.Columns[2].Width * MainWindow.DpiRatio);
            glacialList1.HeaderHeight = (int)(glacialList1.HeaderHeight * MainWindow.DpiRatio);
            glacialList1.ItemHeight = (int)(glacialList1.ItemHeight * MainWindow.DpiRatio);

            // Init Events:
            glacialList1.ItemChangedEvent += OnListItemChanged;

            // _urls must be non-null before the receive events are hooked, because MergeWhitelist
            // reads _urls.Count.
            LoadList();

            // These are static events, so they keep this control referenced for as long as they
            // hold its handlers.
            TrackingController.OnMergedWitelistReceived += MergedWhitelistReceived;
            TrackingController.OnWitelistReceived += OnWhitelistReceived;

            //	responding to key actions
            txtEntry.KeyDown += OnKeyDown;
            txtEntry.TextChanged += OnTextChanged;
            glacialList1.ColumnClickedEvent += OnColumnClick;

            //	moving the window
            MouseMove += OnMouseMove;

            btnAdd.Click += OnAddClick;
            btnDelete.Click += OnDeleteClick;
            VisibleChanged += OnVisibleChanged;

            SetSkin();
        }

        private void OnWhitelistReceived(List<UrlExt> toMerge)
        {
            MergeWhitelist(toMerge);
        }

        private void MergeWhitelist(List<UrlExt> toMerge)
        {
            // With nothing held locally, the incoming list is adopted as it is and nothing is sent
            // back. Only the full merge below sends.
            if (_urls.Count == 0)
            {
                _urls = toMerge;
                UrlExclusionsWhiteList.Save(_urls);
                UpdateGui();
                return;
            }

            var toRemove = new List<UrlExt>();

            foreach (var localItem in _urls)
            {
                var foundItem = toMerge.Find(el => el.Url == localItem.Url);
                //editovan ad-block u komparaciji sa brisanjem iz liste
                if (foundItem != null)
                {
                    // A local entry is dropped when the remote copy is a removal with a newer
                    // timestamp, when the local copy is a removal with a newer timestamp, or when
                    // both copies are removals. With equal timestamps and only one side removed,
                    // the entry is kept.
                    if ((foundItem.Removed && foundItem.Timestamp > localItem.Timestamp) || (localItem.Removed && localItem.Timestamp > foundItem.Timestamp) || (localItem.Removed && foundItem.Removed))
                        toRemove.Add(localItem);
                    else
                    {
                        // Reaching this branch means the entry survives the merge, so a local
                        // removal mark is cleared.
                        if (localItem.Removed)
                            localItem.Removed = false;

                        // The remote type is taken only when the remote timestamp is strictly
                        // newer, and the entry is then stamped with local now, not the remote
                        // stamp. Example: local type 1 at 100 and remote type 3 at 200 give type 3
                        // stamped with the current time.
                        if (localItem.WhiteListType != foundItem.WhiteListType && foundItem.Timestamp > localItem.Timestamp )
                        {
                            localItem.WhiteListType = foundItem.WhiteListType;
                            localItem.Timestamp = Helper.DateTimeToUnixTimestampLong(DateTime.Now);
                        }
                    }
                }
                else if (localItem.Removed)
                {
                    toRemove.Add(localItem);
                }
            }

            foreach (var item in toRemove)
            {
                _urls.Remove(item);
            }

            // This adds remote entries whose Url is not held locally after removals, including
            // ones already marked Removed. Matching is exact, case-sensitive Url equality.
            foreach (var item in toMerge)
            {
                if (_urls.Find(el => el.Url == item.Url) == null)
                {
                    _urls.Add(item);
                }
            }
            UrlExclusionsWhiteList.Save(_urls);
            UpdateGui();
            TrackingController.SendMergedWhitelist();
        }

        private void MergedWhitelistReceived(List<UrlExt> list)
        {
            ReplaceWhitelist(list);
        }

        /// <summary>
        /// This replaces the list wholesale with no timestamp comparison, and sends nothing back
        /// out.
        /// </summary>
        private void ReplaceWhitelist(List<UrlExt> list)
        {
            _urls = list;
            UrlExclusionsWhiteList.Save(_urls);
            UpdateGui();
        }

        private void OnVisibleChanged(object sender, EventArgs e)
        {
            if (Visible) //Pri prvom ucitavanju aplikacije se u All lista ne popunjava, zbog prvog rendera prebrzo.
            {
                LoadList();
            }
        }

        private void SetSkin()
        {
            glacialList1.ForeColor = Skin.List.ItemColor;
            glacialList1.BackColor = Skin.List.BackgroundColor;
            glacialList1.SuperFlatClickedColor = Skin.List.HeaderClickedColor;
            glacialList1.SuperFlatHeaderColor = Skin.List.HeaderColor;
            glacialList1.GridColor = Skin.List.GridColor;
            glacialList1.BorderColor = Skin.List.BorderColor;
            glacialList1.SelectionColor = Skin.List.SelectionColor;
            glacialList1.SelectedTextColor = Skin.List.SelectedTextColor;
            glacialList1.GridColorHorizontal = Skin.List.ColorGridColorHorizontal;
            lbTitle.ForeColor = lbUrl.ForeColor = lbTheseSites.ForeColor = Skin.GlobalTextColor;
            txtEntry.ForeColor = Skin.TextBox.LightTextColor;
            txtEntry.BackColor = System.Drawing.Color.FromArgb(98, 107, 116);
            lbBorderTop.BackColor = lbBorderBottom.BackColor = lbBorderLeft.BackColor = lbBorderRight.BackColor = System.Drawing.Color.FromArgb(247, 251, 255);
            btnAdd.TextColor = Skin.Button.TextColor;
            btnDelete.TextColor = Skin.Button.CleanTextColor;
            btnAdd.TextDisabledColor = Skin.Button.DisabledTextColor;
            btnDelete.TextDisabledColor = Skin.Button.DisabledTextColorOrangeButton;
            btnGoBack.TextColor = Skin.Button.TextColor;
            glacialList1.Columns[0].Enabled = true; //set checkbox alltime enabled
        }

        public MainWindow Main { get; set; }

        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                var param = base.CreateParams;
                param.ExStyle |= 0x02000000; // turn on WS_EX_COMPOSITED, can help reduce the flickering when drawing by the child control class WhiteListScreen
                return param;
            }
        }

        private void OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Window.Move(Main.Handle);
        }

        public void UpdateGui()
        {
            LoadList();
            btnDelete.Enabled = glacialList1.CheckedItemsCount() > 0;
        }

        /// <summary>
        /// The change handler is detached while rows are rebuilt so that clearing and adding them
        /// does not save and send. _urls is reloaded from storage, which replaces any list
        /// reference held before.
        /// </summary>
        private void LoadList()
        {
            if (txtEntry.InvokeRequired)
            {
                txtEntry.Invoke((Action)(() => txtEntry.Clear()));
            }
            glacialList1.ItemChangedEvent -= OnListItemChanged;
            glacialList1.BeginUpdate();
            glacialList1.Items.Clear();
            _urls = UrlExclusionsWhiteList.Load();

            foreach (var url in _urls)
            {
                if (!url.Removed)
                {
                    AddItemToList(url);
                }

            }
            glacialList1.EndUpdate();

            if (btnDelete.InvokeRequired)
            {
                btnDelete.Invoke((Action)(() => btnDelete.Enabled = GetCheckedItemsCount() != 0));
            }
            glacialList1.ItemChangedEvent += OnListItemChanged;
        }

        private void AddItemToList(UrlExt url)
        {
            glacialList1.BeginUpdate();
            // Adding any row resets the header check states, including the select-all state read
            // by OnColumnClick.
            glacialList1.Columns[0].Checked = false;
            glacialList1.Columns[1].Checked = false;
            glacialList1.Columns[2].Checked = false;
            var tracking = false;
            var ad = false;
            // WhiteListType mapping: 0 exempts both, 1 exempts neither, 2 exempts tracking only, 3
            // exempts ads only. Any other value shows both boxes unchecked.
            switch (url.WhiteListType)
            {
                case 0:
                    {
                        tracking = true;
                        ad = true;
                        break;
                    }
                case 2:
                    {
                        tracking = true;
                        break;
                    }
                case 3:
                    {
                        ad = true;
                        break;
                    }
            }
            var itemListView = new GLItem();
            var column1 = new GLSubItem { Text = url.Url, Checked = false };
            var column2 = new GLSubItem { Text = string.Empty, Checked = tracking };
            var column3 = new GLSubItem { Text = string.Empty, Checked = ad };
            itemListView.SubItems.AddRange(new GLSubItem[] { column1, column2, column3 });
            // Tag holds the same UrlExt instance as _urls, so type edits made through a row change
            // the stored entry.
            itemListView.Tag = url;
            itemListView.ForeColor = Skin.List.ItemColor;
            glacialList1.Items.Add(itemListView);
            glacialList1.EndUpdate();
        }

        /// <summary>
        /// _urls is rebuilt from the shown rows only, so hidden Removed entries are left out of
        /// what gets saved, and timestamps are unchanged. A failed save is logged, not rethrown.
        /// </summary>
        private void UpdateUrls(UrlExt url)
        {
            _urls = new List<UrlExt>();
            foreach (GLItem itemList in glacialList1.Items)
            {
                var urlExt = itemList.Tag as UrlExt;
                if (urlExt != null)
                {
                    // This uses the same mapping as OnListItemChanged. Column 1 is Tracking,
                    // column 2 is Ads.
                    if (itemList.SubItems[1].Checked && itemList.SubItems[2].Checked)
                    {
                        urlExt.WhiteListType = 0;
                    }
                    else if (!itemList.SubItems[1].Checked && !itemList.SubItems[2].Checked)
                    {
                        urlExt.WhiteListType = 1;
                    }
                    else if (itemList.SubItems[1].Checked)
                    {
                        urlExt.WhiteListType = 2;
                    }
                    else if (itemList.SubItems[2].Checked)
                    {
                        urlExt.WhiteListType = 3;
                    }
                    _urls.Add(urlExt);
                }
            }

            try
            {
                Cursor = System.Windows.Forms.Cursors.WaitCursor;
                UrlExclusionsWhiteList.Save(_urls);
            }
            catch (Exception ex)
            {
                Logger.Write($"{nameof(UpdateUrls)}: ", 301, ex.StackTrace, ex.Message);
            }
            finally
            {
                Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        private void OnListItemChanged(object source, ChangedEventArgs e)
        {
            if (e.ChangedType != ChangedTypes.SubItemChanged)
            {
                return;
            }
            btnDelete.Enabled = GetCheckedItemsCount() > 0;

            // Rows whose select box is checked only update the Remove button. Their type change is
            // not saved or sent.
            if (e.Item.SubItems[0].Checked)
                return;

            var urlExt = e.Item.Tag as UrlExt;
            if (urlExt == null) { return; }

            if (e.Item.SubItems[1].Checked && e.Item.SubItems[2].Checked)
            {
                urlExt.WhiteListType = 0;
            }
            else if (!e.Item.SubItems[1].Checked && !e.Item.SubItems[2].Checked)
            {
                urlExt.WhiteListType = 1;
            }
            else if (e.Item.SubItems[1].Checked)
            {
                urlExt.WhiteListType = 2;
            }
            else if (e.Item.SubItems[2].Checked)
            {
                urlExt.WhiteListType = 3;
            }

            // The row's Tag and the _urls entry can be different objects once _urls has been
            // replaced. The saved entry is the _urls one, so that is the one updated and stamped.
            var fromlist = _urls.Find(el => el.Url == urlExt.Url); //promena u stanju ad blocka
            if (fromlist == null) //moguce je ako se korisnik izlistuje i uloguje sa drugog naloga za vrme dok je u podesavanjima aplikacija
                return;
            fromlist.WhiteListType = urlExt.WhiteListType;
            // A newer stamp makes this change win in MergeWhitelist against remote copies stamped
            // earlier.
            fromlist.Timestamp = Helper.DateTimeToUnixTimestampLong(DateTime.Now);

            UrlExclusionsWhiteList.Save(_urls);
            TrackingController.SendNewWhitelist();
        }

        private int GetCheckedItemsCount()
        {
            var numOfChecked = 0;

            foreach (GLItem itemList in glacialList1.Items)
            {
                if (itemList.SubItems[0].Checked)
                    numOfChecked++;
            }
            return numOfChecked;
        }

        private void SetCheckAllState(bool isChecked)
        {

            glacialList1.ItemChangedEvent -= OnListItemChanged;
            foreach (GLItem itemList in glacialList1.Items)
            {
                itemList.SubItems[0].Checked = isChecked;
            }
            glacialList1.ItemChangedEvent += OnListItemChanged;
            btnDelete.Enabled = glacialList1.Count > 0;
        }

        private void OnColumnClick(object source, ClickEventArgs e)
        {
            if (e.ColumnIndex == 0) //Toggle check/uncheck
            {
                SetCheckAllState(glacialList1.Columns[0].Checked);
                btnDelete.Enabled = GetCheckedItemsCount() > 0;
            }
        }

        private void OnTextChanged(object sender, EventArgs e)
        {
            btnAdd.Enabled = ValidateText(txtEntry.Text);
        }

        private bool ValidateText(string text)
        {
            const string validChars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789-._~:/?#[]@!$&'()*+,;=%\\\"";
            // The Length test is needed because All is true for an empty string. Spaces are not in
            // the allowed set, so any space fails.
            return text.All(validChars.Contains) && text.Length > 0;
        }

        private void OnAddClick(object sender, EventArgs e)
        {
            // The duplicate check compares the untrimmed entry with the shown row text, ignoring
            // case.
            if (
                !String.IsNullOrWhiteSpace(txtEntry.Text) &&
                !ListContains(txtEntry.Text) && !String.IsNullOrWhiteSpace(txtEntry.Text))
            {
                var trimUrl = txtEntry.Text.Trim().TrimUrl();
                trimUrl = TrimURlExtend(trimUrl);
                // New entries start as type 0, exempt from both tracking and ad blocking.
                var wl = 0;
                var itemUrl = new UrlExt(trimUrl, wl, Helper.DateTimeToUnixTimestampLong(DateTime.Now));

                _urls.Add(itemUrl);

                glacialList1.ItemChangedEvent -= OnListItemChanged;
                glacialList1.BeginUpdate();

                AddItemToList(itemUrl);

                glacialList1.EndUpdate();
                glacialList1.ItemChangedEvent += OnListItemChanged;
                txtEntry.Text = String.Empty;

                glacialList1.Refresh();
            }
            glacialList1.ScrollToBottom();
            UrlExclusionsWhiteList.Save(_urls);
            TrackingController.SendNewWhitelist();
        }

        private bool ListContains(string url)
        {
            return glacialList1.Items.Cast<GLItem>().Any(itemList => string.Equals(itemList.SubItems[0].Text, url, StringComparison.InvariantCultureIgnoreCase));
        }


        private void OnDeleteClick(object sender, EventArgs e)
        {
            glacialList1.ItemChangedEvent -= OnListItemChanged;
            // One checked row is removed per pass and the scan restarts, so Items is never
            // modified while the foreach walks it.
            while (GetCheckedItemsCount() > 0)
            {
                GLItem itemToRemove = null;
                foreach (GLItem itemList in glacialList1.Items)
                {
                    if (itemList.SubItems[0].Checked)
                    {
                        itemToRemove = itemList;
                        break;
                    }
                }
                if (itemToRemove != null)
                {
                    glacialList1.Items.Remove(itemToRemove);
                    var urlExt = _urls.Find(el => el.Url == itemToRemove.Text);
                    if (urlExt != null)
                    {
                        // Deleted entries stay in _urls, marked Removed with a fresh timestamp, so
                        // MergeWhitelist can tell a newer local removal from an older remote copy.
                        // LoadList hides them.
                        urlExt.WhiteListType = 1;
                        urlExt.Removed = true;
                        urlExt.Timestamp = Helper.DateTimeToUnixTimestampLong(DateTime.Now);
                    }
                };
            }

            if (GetCheckedItemsCount() == 0)
            {
                btnDelete.Enabled = false;
            }
            glacialList1.Invalidate();
            glacialList1.ItemChangedEvent += OnListItemChanged;
            UrlExclusionsWhiteList.Save(_urls);
            TrackingController.SendNewWhitelist();
        }


        private void OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return && ValidateText(txtEntry.Text))
            {
                OnAddClick(this, null);
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                txtEntry.Text = String.Empty;
            }
        }

        private string TrimURlExtend(string url)
        {
            try
            {
                var trims = url.Split('/');
                if (trims.Length > 0)
                {
                    url = trims[0];
                }
                trims = url.Split('.');
                if (trims.Length > 2)
                {
                    url = trims[trims.Length - 2] + "." + trims[trims.Length - 1];
                }
                return url;
            }
            catch
            {
                return null;
            }
        }
        private void btnGoBack_Click(object sender, EventArgs e)
        {
            Main.ShowScreen(ScreenControls.Settings);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var columnWebsite = new GLColumn();
            var columnTracking = new GLColumn();
            var columnAds = new GLColumn();
            lbTitle = new System.Windows.Forms.Label();
            lbTheseSites = new System.Windows.Forms.Label();
            lbUrl = new System.Windows.Forms.Label();
            txtEntry = new System.Windows.Forms.TextBox();
            lbBorderTop = new System.Windows.Forms.Label();
            lbBorderBottom = new System.Windows.Forms.Label();
            lbBorderLeft = new System.Windows.Forms.Label();
            lbBorderRight = new System.Windows.Forms.Label();
            glacialList1 = new GlacialList();
            btnGoBack = new ImageButton();
            btnDelete = new ImageButton();
            btnAdd = new ImageButton();
            ((System.ComponentModel.ISupportInitialize)btnGoBack).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnDelete).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnAdd).BeginInit();
            SuspendLayout();
            // 
            // lbTitle
            // 
            lbTitle.Font = new System.Drawing.Font("Trebuchet MS", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbTitle.ForeColor = System.Drawing.Color.White;
            lbTitle.Location = new System.Drawing.Point(200, 10);
            lbTitle.Name = "lbTitle";
            lbTitle.Size = new System.Drawing.Size(500, 24);
            lbTitle.TabIndex = 186;
            lbTitle.Text = "Blocking Exclusion List*";
            lbTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbTheseSites
            // 
            lbTheseSites.AutoSize = true;
            lbTheseSites.BackColor = System.Drawing.Color.Transparent;
            lbTheseSites.Font = new System.Drawing.Font("Trebuchet MS", 9F);
            lbTheseSites.ForeColor = System.Drawing.Color.White;
            lbTheseSites.Location = new System.Drawing.Point(150, 347);
            lbTheseSites.Name = "lbTheseSites";
            lbTheseSites.Size = new System.Drawing.Size(245, 18);
            lbTheseSites.TabIndex = 187;
            lbTheseSites.Text = "* These site's attempts are being blocked.*";
            // 
            // lbUrl
            // 
            lbUrl.AutoSize = true;
            lbUrl.BackColor = System.Drawing.Color.Transparent;
            lbUrl.Font = new System.Drawing.Font("Trebuchet MS", 13F);
            lbUrl.ForeColor = System.Drawing.Color.White;
            lbUrl.Location = new System.Drawing.Point(148, 51);
            lbUrl.Name = "lbUrl";
            lbUrl.Size = new System.Drawing.Size(32, 23);
            lbUrl.TabIndex = 188;
            lbUrl.Text = "url";
            // 
            // txtEntry
            // 
            txtEntry.AllowDrop = true;
            txtEntry.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            txtEntry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtEntry.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtEntry.ForeColor = System.Drawing.Color.DodgerBlue;
            txtEntry.Location = new System.Drawing.Point(185, 49);
            txtEntry.Margin = new System.Windows.Forms.Padding(0);
            txtEntry.MaxLength = 260;
            txtEntry.Name = "txtEntry";
            txtEntry.Size = new System.Drawing.Size(305, 26);
            txtEntry.TabIndex = 55;
            // 
            // lbBorderTop
            // 
            lbBorderTop.Location = new System.Drawing.Point(185, 48);
            lbBorderTop.Name = "lbBorderTop";
            lbBorderTop.Size = new System.Drawing.Size(305, 1);
            lbBorderTop.TabIndex = 189;
            // 
            // lbBorderBottom
            // 
            lbBorderBottom.Location = new System.Drawing.Point(185, 75);
            lbBorderBottom.Name = "lbBorderBottom";
            lbBorderBottom.Size = new System.Drawing.Size(305, 1);
            lbBorderBottom.TabIndex = 190;
            // 
            // lbBorderLeft
            // 
            lbBorderLeft.Location = new System.Drawing.Point(184, 48);
            lbBorderLeft.Name = "lbBorderLeft";
            lbBorderLeft.Size = new System.Drawing.Size(1, 28);
            lbBorderLeft.TabIndex = 191;
            // 
            // lbBorderRight
            // 
            lbBorderRight.Location = new System.Drawing.Point(490, 48);
            lbBorderRight.Name = "lbBorderRight";
            lbBorderRight.Size = new System.Drawing.Size(1, 28);
            lbBorderRight.TabIndex = 192;
            // 
            // glacialList1
            // 
            glacialList1.AllowColumnResize = false;
            glacialList1.AllowMultiselect = false;
            glacialList1.AlternateBackground = System.Drawing.Color.DarkGreen;
            glacialList1.AlternatingColors = false;
            glacialList1.AutoHeight = false;
            glacialList1.BackgroundStretchToFit = true;
            glacialList1.BorderColor = System.Drawing.Color.Black;
            glacialList1.BorderStyle = System.Windows.Forms.FlatStyle.Flat;
            glacialList1.BorderWidth = 1;
            glacialList1.CheckBoxChecked = Properties.Resources.checkbox_check2;
            glacialList1.CheckBoxPenOffsetHorizontal = 0;
            glacialList1.CheckBoxUnchecked = Properties.Resources.checkbox_uncheck2;
            glacialList1.CheckBoxUncheckedDisabled = Properties.Resources.checkbox_uncheck2_disabled;
            glacialList1.CheckBoxUncheckedPen = null;
            columnWebsite.ActivatedEmbeddedType = GLActivatedEmbeddedTypes.None;
            columnWebsite.Asteriks = false;
            columnWebsite.CheckBoxes = true;
            columnWebsite.CheckBoxInHeader = false;
            columnWebsite.Checked = false;
            columnWebsite.Enabled = false;
            columnWebsite.ImageAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            columnWebsite.MaxColumnWidth = 0;
            columnWebsite.MinimumColumnWidth = 0;
            columnWebsite.Name = "Column1";
            columnWebsite.NumericSort = false;
            columnWebsite.Text = "Website";
            columnWebsite.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            columnWebsite.Width = 400;
            columnTracking.ActivatedEmbeddedType = GLActivatedEmbeddedTypes.None;
            columnTracking.Asteriks = false;
            columnTracking.CheckBoxes = true;
            columnTracking.CheckBoxInHeader = false;
            columnTracking.CheckBoxOnly = true;
            columnTracking.Checked = false;
            columnTracking.Enabled = false;
            columnTracking.ImageAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            columnTracking.MaxColumnWidth = 0;
            columnTracking.MinimumColumnWidth = 0;
            columnTracking.Name = "Column2";
            columnTracking.NumericSort = false;
            columnTracking.Text = "Tracking";
            columnTracking.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            columnTracking.Width = 100;
            columnAds.ActivatedEmbeddedType = GLActivatedEmbeddedTypes.None;
            columnAds.Asteriks = false;
            columnAds.CheckBoxes = true;
            columnAds.CheckBoxInHeader = false;
            columnAds.CheckBoxOnly = true;
            columnAds.Checked = false;
            columnAds.Enabled = false;
            columnAds.ImageAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            columnAds.MaxColumnWidth = 0;
            columnAds.MinimumColumnWidth = 0;
            columnAds.Name = "Column3";
            columnAds.NumericSort = false;
            columnAds.Text = "Ads";
            columnAds.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            columnAds.Width = 100;
            glacialList1.Columns.AddRange(new GLColumn[] { columnWebsite, columnTracking, columnAds });
            glacialList1.ControlStyle = GLControlStyles.SuperFlat;
            glacialList1.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            glacialList1.FullRowSelect = true;
            glacialList1.GridColor = System.Drawing.Color.LightGray;
            glacialList1.GridColorHorizontal = System.Drawing.Color.FromArgb(120, 240, 240, 240);
            glacialList1.GridLines = GLGridLines.gridBoth;
            glacialList1.GridLinesInHeader = false;
            glacialList1.GridLineStyle = GLGridLineStyles.gridSolid;
            glacialList1.GridLineWidth = 1F;
            glacialList1.GridTypes = GLGridTypes.gridOnExists;
            glacialList1.HeaderContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            glacialList1.HeaderFont = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            glacialList1.HeaderHeight = 22;
            glacialList1.HeaderVisible = true;
            glacialList1.HeaderWordWrap = false;
            glacialList1.HideHorizontalScroll = false;
            glacialList1.HotColumnTracking = false;
            glacialList1.HotItemTracking = false;
            glacialList1.HotTrackingColor = System.Drawing.Color.LightGray;
            glacialList1.HoverEvents = false;
            glacialList1.HoverTime = 1;
            glacialList1.ImageColumnAccending = null;
            glacialList1.ImageColumnDescending = null;
            glacialList1.ImageList = null;
            glacialList1.ItemHeight = 24;
            glacialList1.ItemWordWrap = false;
            glacialList1.ListStates = ListStates.stateNone;
            glacialList1.Location = new System.Drawing.Point(142, 97);
            glacialList1.Margin = new System.Windows.Forms.Padding(0);
            glacialList1.MinimalnaSirinaKolone = 0;
            glacialList1.Name = "glacialList1";
            glacialList1.RadioButton = false;
            glacialList1.RadioChecked = null;
            glacialList1.RadioUnchecked = null;
            glacialList1.RadioUncheckedDisabled = null;
            glacialList1.Selectable = true;
            glacialList1.SelectedTextColor = System.Drawing.Color.White;
            glacialList1.SelectionColor = System.Drawing.Color.DarkBlue;
            glacialList1.ShowBorder = false;
            glacialList1.ShowFocusRect = false;
            glacialList1.Size = new System.Drawing.Size(617, 238);
            glacialList1.SortType = SortTypes.InsertionSort;
            glacialList1.SuperFlatClickedColor = System.Drawing.Color.Gray;
            glacialList1.SuperFlatHeaderColor = System.Drawing.Color.White;
            glacialList1.TabIndex = 194;
            glacialList1.Text = "glacialList1";
            // 
            // btnGoBack
            // 
            btnGoBack.BackColor = System.Drawing.Color.Transparent;
            btnGoBack.HeaderButton = false;
            btnGoBack.HorizontalniPomakTexta = 0;
            btnGoBack.Image = Properties.Resources.btn_main_color2_normal;
            btnGoBack.ImageDisabled = Properties.Resources.btn_disabled;
            btnGoBack.ImageNormal = Properties.Resources.btn_main_color2_normal;
            btnGoBack.ImagePressed = Properties.Resources.btn_main_color2_pressed;
            btnGoBack.ImageTracking = Properties.Resources.btn_main_color2_hover;
            btnGoBack.IsPressed = false;
            btnGoBack.Location = new System.Drawing.Point(393, 368);
            btnGoBack.Name = "btnGoBack";
            btnGoBack.Size = new System.Drawing.Size(115, 30);
            btnGoBack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            btnGoBack.TabIndex = 193;
            btnGoBack.TabStop = false;
            btnGoBack.Text = "Back*";
            btnGoBack.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            btnGoBack.TextAlternateColor = System.Drawing.Color.White;
            btnGoBack.TextColor = System.Drawing.Color.White;
            btnGoBack.TextDisabledColor = System.Drawing.Color.FromArgb(80, 255, 255, 255);
            btnGoBack.TextFont = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
            btnGoBack.TextHoverColor = System.Drawing.Color.White;
            btnGoBack.Click += btnGoBack_Click;
            // 
            // btnDelete
            // 
            btnDelete.BackColor = System.Drawing.Color.Transparent;
            btnDelete.HeaderButton = false;
            btnDelete.HorizontalniPomakTexta = 0;
            btnDelete.Image = Properties.Resources.btn_main_color2_normal;
            btnDelete.ImageDisabled = Properties.Resources.btn_disabled;
            btnDelete.ImageNormal = Properties.Resources.btn_main_color2_normal;
            btnDelete.ImagePressed = Properties.Resources.btn_main_color2_pressed;
            btnDelete.ImageTracking = Properties.Resources.btn_main_color2_hover;
            btnDelete.IsPressed = false;
            btnDelete.Location = new System.Drawing.Point(626, 47);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new System.Drawing.Size(115, 30);
            btnDelete.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            btnDelete.TabIndex = 57;
            btnDelete.TabStop = false;
            btnDelete.Text = "Remove*";
            btnDelete.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            btnDelete.TextAlternateColor = System.Drawing.Color.White;
            btnDelete.TextColor = System.Drawing.Color.White;
            btnDelete.TextDisabledColor = System.Drawing.Color.FromArgb(80, 255, 255, 255);
            btnDelete.TextFont = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
            btnDelete.TextHoverColor = System.Drawing.Color.White;
            // 
            // btnAdd
            // 
            btnAdd.BackColor = System.Drawing.Color.Transparent;
            btnAdd.HeaderButton = false;
            btnAdd.HorizontalniPomakTexta = 0;
            btnAdd.Image = Properties.Resources.btn_main_color1_normal;
            btnAdd.ImageDisabled = Properties.Resources.btn_disabled;
            btnAdd.ImageNormal = Properties.Resources.btn_main_color1_normal;
            btnAdd.ImagePressed = Properties.Resources.btn_main_color1_pressed;
            btnAdd.ImageTracking = Properties.Resources.btn_main_color1_hover;
            btnAdd.IsPressed = false;
            btnAdd.Location = new System.Drawing.Point(501, 47);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new System.Drawing.Size(115, 30);
            btnAdd.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            btnAdd.TabIndex = 56;
            btnAdd.TabStop = false;
            btnAdd.Text = "Add*";
            btnAdd.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            btnAdd.TextAlternateColor = System.Drawing.Color.White;
            btnAdd.TextColor = System.Drawing.Color.White;
            btnAdd.TextDisabledColor = System.Drawing.Color.FromArgb(80, 255, 255, 255);
            btnAdd.TextFont = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
            btnAdd.TextHoverColor = System.Drawing.Color.White;
            // 
            // ScreenExtensionsWhiteList
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            Controls.Add(glacialList1);
            Controls.Add(btnGoBack);
            Controls.Add(lbBorderRight);
            Controls.Add(lbBorderLeft);
            Controls.Add(lbBorderBottom);
            Controls.Add(lbBorderTop);
            Controls.Add(lbUrl);
            Controls.Add(lbTheseSites);
            Controls.Add(lbTitle);
            Controls.Add(btnDelete);
            Controls.Add(btnAdd);
            Controls.Add(txtEntry);
            DoubleBuffered = true;
            Name = "ScreenExtensionsWhiteList";
            Size = new System.Drawing.Size(900, 405);
            ((System.ComponentModel.ISupportInitialize)btnGoBack).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnDelete).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnAdd).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }


}
