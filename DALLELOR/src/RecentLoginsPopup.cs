using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using Perpetuum;
using Util;
using Util.Browser;
using DALLELOR.UI.Screens;
using DALLELOR.UI;
using DALLELOR.UI.ListView;
using DALLELOR.Properties;
using DALLELOR.Translation;

namespace DALLELOR
{
    public class RecentLoginsPopup : Form
    {
        int _offsetFromRight;
        ToolTip _tooltip;

        protected MainWindow Main       { get; set; }
        Point EndPointLocation { get; set; }
        /// <summary>
        /// When true, closing the popup by button or timeout also closes the main window.
        /// </summary>
        public bool ShutdownOnExit = false;

        public RecentLoginsPopup(MainWindow main)
        {
            InitializeComponent();
            _tooltip = new ToolTip();
            Main = main;

            Owner = main;
            ShowInTaskbar = false;
            Icon = Resources.icon;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;

            try
            {
                // If this fails, the error is logged and _offsetFromRight stays 0.
                var taskbar = new Taskbar();

                if (taskbar.Position == TaskbarPosition.Right)
                {
                    _offsetFromRight = taskbar.Size.Width;
                }
            }
            catch (Exception exception)
            {
                Logger.Write("RecentLoginsPopup(): Failed to create taskbar", exception.Message);
            }

            // The order of these images fixes the indices 0 to 4 that (int)login.Browser and
            // column 4's ImageIndex of 4 look up. Reordering them shows the wrong icons.
            this.imageList.Images.Add(Resources.scan_chrome);
            this.imageList.Images.Add(Resources.scan_firefox);
            this.imageList.Images.Add(Resources.scan_ie);
            this.imageList.Images.Add(Resources.scan_edgium);
            this.imageList.Images.Add(Resources.icon_browser);

            this.list.HideHorizontalScroll = true;

            this.list.Columns[0].Text = Strings.UserPass_UserPass_Website;
            this.list.Columns[1].Text = Strings.UserPass_UserPass_User;
            this.list.Columns[2].Text = Strings.UserPass_UserPass_Password;

            // Widths and heights are scaled by DPI and truncated. At DpiRatio 1.5, a 110 px column
            // becomes 165 px and the 24 px header becomes 24*1.5*0.8 = 28 px.
            this.list.Columns[0].Width = (int)(this.list.Columns[0].Width * MainWindow.DpiRatio);
            this.list.Columns[1].Width = (int)(this.list.Columns[1].Width * MainWindow.DpiRatio);
            this.list.Columns[2].Width = (int)(this.list.Columns[2].Width * MainWindow.DpiRatio);
            this.list.Columns[3].Width = (int)(this.list.Columns[3].Width * MainWindow.DpiRatio);

            this.list.HeaderHeight = (int)(this.list.HeaderHeight*MainWindow.DpiRatio * 0.8);
            this.list.ItemHeight = (int)(this.list.ItemHeight * MainWindow.DpiRatio * 0.8);

            this.list.GridColorHorizontal = Skin.List.ColorGridColorHorizontal;
            
            this.list.Columns[0].CheckBoxes = false;

            this.SetText();
            this.SetSkin();
        }

        protected virtual void UpdateGui()
        {
            List<Login> logins = new List<Login>();

            logins.AddRange(Main.Engine.ChromeUserPassScanner.Logins);
            logins.AddRange(Main.Engine.FirefoxUserPassScanner.Logins);
            logins.AddRange(Main.Engine.IeUserPassScanner.Logins);
            logins.AddRange(Main.Engine.EdgiumUserPassScanner.Logins);
            
            // Newest first; the sort is stable, so ties keep the Chrome, Firefox, IE, Edgium
            // scanner order.
            var sortedByDate = logins.OrderByDescending(d => d.DateTimeCreated).ToList();

            this.list.BeginUpdate();
            this.list.Items.Clear();

            if (sortedByDate.Count > 0)
            {
                for (int i = 0; i < sortedByDate.Count; i++)
                {
                    // The loop counts attempts, not added rows, so indices 0 to 10 give at most 11
                    // rows, and fewer when AddItemToList skips duplicates.
                    if (i > 10)
                    {
                        break;
                    }
                    
                    AddItemToList(sortedByDate[i]);
                }
            }

            list.EndUpdate();

            list.Invalidate();
        }

        protected bool AddItemToList(Login login, bool skipCheckDuplicate = false)
        {
            // This is a linear scan using Login.Equals. A duplicate returns false and adds no row.
            if (!skipCheckDuplicate)
            {
                var exists = false;

                foreach (GLItem item in this.list.Items)
                {
                    var oldLogin = (Login)item.Tag;

                    if (((Login)oldLogin).Equals(login))
                    {
                        exists = true;
                        break;
                    }
                }

                if (exists)
                {
                    return false;
                }
            }

            GLItem gssd = new GLItem(this.list);
            gssd.ForeColor = Skin.List.ItemColor;
            gssd.Tag = login;

            var password = login.Password;

            // Only the shown text is masked, and the hover tooltip shows that same text. Tag still
            // holds the whole Login.
            if (!LocalSettings.ShowPassword)
            {
                password = login.Password.MaskString('*');
            }

            var website = new GLSubItem
            {
                Text = login.Url,
                Checked = login.Checked,
            };

            var user = new GLSubItem
            {
                Text = login.UserName
            };

            var pass = new GLSubItem
            {
                Text = password
            };

            var icon = new GLSubItem
            {
                ImageIndex = (int) login.Browser,
                ImageAlignment = HorizontalAlignment.Center,
            };

            gssd.SubItems.AddRange(new[] { website, user, pass, icon});

            this.list.Items.Add(gssd);

            return true;
        }

        protected virtual void SetText()
        {
            btnViewAll.Text = Strings.PopUpPassword_SetText_ViewAll;
            lbInfoText.Text = Strings.PopUpPassword_SetText_YourUserNameAndPasswordCanBeEasily;
            lbHeadLine.Text = Strings.PopUpPassword_SetText_RecentWebsiteLoginRecords;
            chkDontShowPopup.Text = Strings.PopUpPassword_SetText_DonTShowThisPopUpAgain;

            // The handler is detached so loading the stored setting does not write it back or
            // refresh the settings screen.
            chkDontShowPopup.CheckedChanged -= chkDontShowPopup_CheckedChanged;
            chkDontShowPopup.Checked = !LocalSettings.RecentLoginsPopupEnabled;
            chkDontShowPopup.CheckedChanged += chkDontShowPopup_CheckedChanged;
        }

        void SetSkin()
        {
            this.list.ForeColor = Skin.List.ItemColor;
            this.list.BackColor = Skin.List.BackgroundColor;
            this.list.SuperFlatClickedColor = Skin.List.HeaderClickedColor;
            this.list.SuperFlatHeaderColor = Skin.List.HeaderColor;
            this.list.GridColor = Skin.List.GridColor;
            this.list.BorderColor = Skin.List.BorderColor;
            this.list.SelectionColor = Color.FromArgb(63, 63, 63);
            this.list.SelectedTextColor = Skin.List.SelectedTextColor;
            this.list.GridColorHorizontal = Skin.List.ColorGridColorHorizontal;
            this.list.HotTrackingColor = Skin.List.HotTrackingColor;

            lbInfoText.ForeColor = lbHeadLine.ForeColor = chkDontShowPopup.TextColor = Skin.LightTextColor;

            btnViewAll.TextColor = Skin.Button.CleanTextColor;

            btnClose.BackColor = Skin.BtnCloseColor;
            btnClose.FlatAppearance.MouseOverBackColor = Skin.FlatAppearanceMouseOverBackColor;
        }

        void TosterDoWork(object sender, DoWorkEventArgs e)
        {
            Point endPointLocation = (Point)e.Argument;

            int y = Screen.PrimaryScreen.Bounds.Height - TaskbarHeight;
            
            // The window moves up 10 px every 40 ms, posting each position to the UI thread.
            // Because the loop runs while y >= target, the last y is just past it. In the example
            // it goes from 1030 down to 590: 45 steps, about 1.8 s.
            do
            {
                y -= 10;
                this.BeginInvoke(new PomeriProzor(OnPomeriProzor), y);
                System.Threading.Thread.Sleep(40);
            } while (y >= endPointLocation.Y);
        }

        void OnPomeriProzor(int y)
        {
            this.DesktopLocation = new Point(this.EndPointLocation.X, y);
        }

        private delegate void PomeriProzor(int y);

        static int TaskbarHeight
        {
            get
            {
                // This is 0 when the taskbar height takes no screen height, as with a taskbar on
                // the right.
                return Screen.PrimaryScreen.Bounds.Height - Screen.PrimaryScreen.WorkingArea.Height;
            }
        }

        public void SetVisibleFromBaseForm()
        {
            if (this.bgToster.IsBusy)
            {
                return;
            }

            UpdateGui();
            SetText();
            SetVisible(true);
        }

        void RunToster()
        {
            // With a 1920x1080 screen, a 40 px bottom taskbar and a 400x430 form, the target is
            // (1510, 600).
            Point endPointLocation = new Point(
                Screen.PrimaryScreen.Bounds.Width - this.Width - 10 - _offsetFromRight,
                Screen.PrimaryScreen.Bounds.Height - TaskbarHeight - this.Height - 10);

            // This must be set before the worker starts, because OnPomeriProzor reads its X for
            // every step.
            this.EndPointLocation = endPointLocation;

            this.bgToster.RunWorkerAsync(endPointLocation);

            // DoEvents keeps the UI thread pumping messages so the worker's BeginInvoke moves run
            // during the slide. It also allows re-entry, which SetVisibleFromBaseForm guards
            // against with IsBusy.
            while (this.bgToster.IsBusy)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(30);
            }
        }

        protected void SetVisible(bool visible)
        {
            // Ispod desnog ugla prozora ekrana, visina taskbara i visina prozora su dodate da se animacije ne vide
            this.DesktopLocation = new Point(Screen.PrimaryScreen.Bounds.Width + this.Width + 10, Screen.PrimaryScreen.Bounds.Height + TaskbarHeight + this.Height + 10); 

            this.Visible = visible;

            if (visible)
            {
                // The hover handler is attached on show and detached on hide, so each show must be
                // paired with a hide.
                list.HoverEvents = true;
                list.HoverEvent += list_HoverEvent;

                RunToster();
            }
            else
            {
                list.HoverEvents = false;
                list.HoverEvent -= list_HoverEvent;
                // Stopping the timer here keeps a hidden popup from firing a close later.
                timer.Stop();
            }      
        }

        protected virtual void btnViewAll_Click(object sender, EventArgs e)
        {
            this.SetVisible(false);

            if (this.Main != null)
            {
                // Cleared so that opening the full list never ends in shutdown.
                ShutdownOnExit = false;
                this.Main.ViewUserPasswordScreenFromRecentLoginsPopup();
            }
        }

        protected virtual void chkDontShowPopup_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox stores the inverse of the setting.
            LocalSettings.RecentLoginsPopupEnabled = !chkDontShowPopup.Checked;

            if (this.Main.scrSettings != null)
            {
                this.Main.scrSettings.UpdateGeneral();
            }
        }

        private void bgToster_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The 10-second timer starts only after the slide ends. Its Tick runs btnClose_Click.
            if (this.timer != null)
            {
                this.timer.Start();
            }

            // TopMost is only needed during the slide.
            TopMost = false;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.SetVisible(false);

            if (ShutdownOnExit)
            {
                Main.CloseUnconditionally();
            }
        }

        private void list_ItemChangedEvent(object source, ChangedEventArgs e)
        {
            if (e.ChangedType == ChangedTypes.ItemCollectionChanged)
            {
                // From 10 rows on, the password column is 20 px narrower before DPI scaling: 117
                // instead of 137.
                if (list.Items.Count > 9)
                {
                    list.Columns[2].Width = (int)(117 * MainWindow.DpiRatio);
                }
                else 
                {
                    list.Columns[2].Width = (int)(137 * MainWindow.DpiRatio);
                }
            }
        }

        private void list_HoverEvent(Object source, HoverEventArgs e)
        {
            if (e.ItemIndex == -1)
            {
                return;
            }

            var text = this.list.Items[e.ItemIndex].SubItems[e.ColumnIndex].Text;

            if (string.IsNullOrWhiteSpace(text))
            {
                return;
            }

            _tooltip.SetToolTip(this.list, text);
        }

        /// <summary>
        /// A new ToolTip replaces the old one on every cell move, so text from the previous cell
        /// does not stay shown.
        /// </summary>
        private void list_MouseOverCell(object source, HoverEventArgs e)
        {
            _tooltip.RemoveAll();
            _tooltip = new ToolTip();
        }

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DALLELOR.UI.ListView.GLColumn glColumn1 = new DALLELOR.UI.ListView.GLColumn();
            DALLELOR.UI.ListView.GLColumn glColumn2 = new DALLELOR.UI.ListView.GLColumn();
            DALLELOR.UI.ListView.GLColumn glColumn3 = new DALLELOR.UI.ListView.GLColumn();
            DALLELOR.UI.ListView.GLColumn glColumn4 = new DALLELOR.UI.ListView.GLColumn();
            this.btnClose = new System.Windows.Forms.Button();
            this.pbLogoPnlExpired = new System.Windows.Forms.PictureBox();
            this.lbHeadLine = new System.Windows.Forms.Label();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.lbInfoText = new System.Windows.Forms.Label();
            this.bgToster = new System.ComponentModel.BackgroundWorker();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.list = new DALLELOR.UI.ListView.GlacialList();
            this.chkDontShowPopup = new DALLELOR.UI.CustomCheckBoxWithRedAsteriks();
            this.btnViewAll = new DALLELOR.UI.ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogoPnlExpired)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnViewAll)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.AutoSize = true;
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 64, 64);
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Image = DALLELOR.Properties.Resources.close;
            this.btnClose.Location = new System.Drawing.Point(375, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(25, 25);
            this.btnClose.TabIndex = 70;
            this.btnClose.TabStop = false;
            this.btnClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pbLogoPnlExpired
            // 
            this.pbLogoPnlExpired.BackColor = System.Drawing.Color.Transparent;
            this.pbLogoPnlExpired.Image = DALLELOR.Properties.Resources.logo_reg;
            this.pbLogoPnlExpired.Location = new System.Drawing.Point(12, 12);
            this.pbLogoPnlExpired.Margin = new System.Windows.Forms.Padding(0);
            this.pbLogoPnlExpired.Name = "pbLogoPnlExpired";
            this.pbLogoPnlExpired.Size = new System.Drawing.Size(200, 60);
            this.pbLogoPnlExpired.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbLogoPnlExpired.TabIndex = 81;
            this.pbLogoPnlExpired.TabStop = false;
            // 
            // lbHeadLine
            // 
            this.lbHeadLine.AutoEllipsis = true;
            this.lbHeadLine.BackColor = System.Drawing.Color.Transparent;
            this.lbHeadLine.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHeadLine.ForeColor = System.Drawing.Color.White;
            this.lbHeadLine.Location = new System.Drawing.Point(0, 72);
            this.lbHeadLine.Name = "lbHeadLine";
            this.lbHeadLine.Size = new System.Drawing.Size(400, 46);
            this.lbHeadLine.TabIndex = 87;
            this.lbHeadLine.Text = "Recent website login records";
            this.lbHeadLine.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new System.Drawing.Size(12, 12);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lbInfoText
            // 
            this.lbInfoText.BackColor = System.Drawing.Color.Transparent;
            this.lbInfoText.Font = new System.Drawing.Font("Trebuchet MS", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbInfoText.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lbInfoText.Location = new System.Drawing.Point(10, 314);
            this.lbInfoText.Name = "lbInfoText";
            this.lbInfoText.Size = new System.Drawing.Size(380, 48);
            this.lbInfoText.TabIndex = 89;
            this.lbInfoText.Text = "Your user-name and password can be easily exposed We recommend deleting them from your computer on a regular basis";
            this.lbInfoText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bgToster
            // 
            this.bgToster.DoWork += new System.ComponentModel.DoWorkEventHandler(this.TosterDoWork);
            this.bgToster.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgToster_RunWorkerCompleted);
            // 
            // timer
            // 
            this.timer.Interval = 10000;
            this.timer.Tick += new System.EventHandler(this.btnClose_Click);
            // 
            // list
            // 
            this.list.AllowColumnResize = false;
            this.list.AllowMultiselect = false;
            this.list.AlternateBackground = System.Drawing.Color.DarkGreen;
            this.list.AlternatingColors = false;
            this.list.AutoHeight = false;
            this.list.BackColor = System.Drawing.Color.Transparent;
            this.list.BackgroundStretchToFit = true;
            this.list.BorderColor = System.Drawing.Color.FromArgb(120, 240, 240, 240);
            this.list.BorderStyle = System.Windows.Forms.FlatStyle.Flat;
            this.list.BorderWidth = 1;
            this.list.CheckBoxChecked = DALLELOR.Properties.Resources.checkbox_check2;
            this.list.CheckBoxPenOffsetHorizontal = 0;
            this.list.CheckBoxUnchecked = DALLELOR.Properties.Resources.checkbox_uncheck2;
            this.list.CheckBoxUncheckedDisabled = DALLELOR.Properties.Resources.checkbox_uncheck2_disabled;
            this.list.CheckBoxUncheckedPen = null;
            glColumn1.ActivatedEmbeddedType = DALLELOR.UI.ListView.GLActivatedEmbeddedTypes.None;
            glColumn1.Asteriks = false;
            glColumn1.CheckBoxes = true;
            glColumn1.CheckBoxInHeader = true;
            glColumn1.Checked = false;
            glColumn1.Enabled = false;
            glColumn1.ImageAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            glColumn1.MaxColumnWidth = 0;
            glColumn1.MinimumColumnWidth = 0;
            glColumn1.Name = "Column1";
            glColumn1.NumericSort = false;
            glColumn1.Text = "Column";
            glColumn1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            glColumn1.Width = 110;
            glColumn2.ActivatedEmbeddedType = DALLELOR.UI.ListView.GLActivatedEmbeddedTypes.None;
            glColumn2.Asteriks = false;
            glColumn2.CheckBoxes = false;
            glColumn2.CheckBoxInHeader = false;
            glColumn2.Checked = false;
            glColumn2.Enabled = false;
            glColumn2.ImageAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            glColumn2.MaxColumnWidth = 0;
            glColumn2.MinimumColumnWidth = 0;
            glColumn2.Name = "Column2";
            glColumn2.NumericSort = false;
            glColumn2.Text = "Column";
            glColumn2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            glColumn2.Width = 110;
            glColumn3.ActivatedEmbeddedType = DALLELOR.UI.ListView.GLActivatedEmbeddedTypes.None;
            glColumn3.Asteriks = true;
            glColumn3.CheckBoxes = false;
            glColumn3.CheckBoxInHeader = false;
            glColumn3.Checked = false;
            glColumn3.Enabled = false;
            glColumn3.ImageAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            glColumn3.MaxColumnWidth = 0;
            glColumn3.MinimumColumnWidth = 0;
            glColumn3.Name = "Column3";
            glColumn3.NumericSort = false;
            glColumn3.Text = "Column";
            glColumn3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            glColumn3.Width = 115;
            glColumn4.ActivatedEmbeddedType = DALLELOR.UI.ListView.GLActivatedEmbeddedTypes.None;
            glColumn4.Asteriks = false;
            glColumn4.CheckBoxes = false;
            glColumn4.CheckBoxInHeader = false;
            glColumn4.Checked = false;
            glColumn4.Enabled = false;
            glColumn4.ImageAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            glColumn4.ImageIndex = 4;
            glColumn4.MaxColumnWidth = 0;
            glColumn4.MinimumColumnWidth = 0;
            glColumn4.Name = "Column2x";
            glColumn4.NumericSort = false;
            glColumn4.Text = "";
            glColumn4.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            glColumn4.Width = 22;
            this.list.Columns.AddRange(new DALLELOR.UI.ListView.GLColumn[] {
            glColumn1,
            glColumn2,
            glColumn3,
            glColumn4});
            this.list.ControlStyle = DALLELOR.UI.ListView.GLControlStyles.SuperFlat;
            this.list.Font = new System.Drawing.Font("Trebuchet MS", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.list.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.list.FullRowSelect = true;
            this.list.GridColor = System.Drawing.Color.FromArgb(120, 240, 240, 240);
            this.list.GridColorHorizontal = System.Drawing.Color.LightBlue;
            this.list.GridLines = DALLELOR.UI.ListView.GLGridLines.gridBoth;
            this.list.GridLinesInHeader = true;
            this.list.GridLineStyle = DALLELOR.UI.ListView.GLGridLineStyles.gridSolid;
            this.list.GridLineWidth = 1F;
            this.list.GridTypes = DALLELOR.UI.ListView.GLGridTypes.gridOnExists;
            this.list.HeaderContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.list.HeaderFont = new System.Drawing.Font("Trebuchet MS", 9F);
            this.list.HeaderHeight = 24;
            this.list.HeaderVisible = true;
            this.list.HeaderWordWrap = false;
            this.list.HideHorizontalScroll = true;
            this.list.HotColumnTracking = false;
            this.list.HotItemTracking = false;
            this.list.HotTrackingColor = System.Drawing.Color.LightGray;
            this.list.HoverEvents = false;
            this.list.HoverTime = 1;
            this.list.ImageColumnAccending = null;
            this.list.ImageColumnDescending = null;
            this.list.ImageList = this.imageList;
            this.list.ItemHeight = 24;
            this.list.ItemWordWrap = false;
            this.list.ListStates = DALLELOR.UI.ListView.ListStates.stateNone;
            this.list.Location = new System.Drawing.Point(11, 123);
            this.list.MinimalnaSirinaKolone = 0;
            this.list.Name = "list";
            this.list.RadioButton = false;
            this.list.RadioChecked = null;
            this.list.RadioUnchecked = null;
            this.list.RadioUncheckedDisabled = null;
            this.list.Selectable = true;
            this.list.SelectedTextColor = System.Drawing.Color.White;
            this.list.SelectionColor = System.Drawing.Color.SlateGray;
            this.list.ShowBorder = true;
            this.list.ShowFocusRect = false;
            this.list.Size = new System.Drawing.Size(377, 190);
            this.list.SortType = DALLELOR.UI.ListView.SortTypes.None;
            this.list.SuperFlatClickedColor = System.Drawing.Color.FromArgb(80, 240, 240, 240);
            this.list.SuperFlatHeaderColor = System.Drawing.Color.FromArgb(40, 240, 240, 240);
            this.list.TabIndex = 88;
            this.list.ItemChangedEvent += new DALLELOR.UI.ListView.ChangedEventHandler(this.list_ItemChangedEvent);
            this.list.MouseOverCell += new DALLELOR.UI.ListView.GlacialList.HoverEventDelegate(this.list_MouseOverCell);
            // 
            // chkDontShowPopup
            // 
            this.chkDontShowPopup.AutoSize = true;
            this.chkDontShowPopup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkDontShowPopup.BackColor = System.Drawing.Color.Transparent;
            this.chkDontShowPopup.CheckBoxPosition = DALLELOR.UI.CustomCheckBoxWithRedAsteriks.VerticalAlignment.Middle;
            this.chkDontShowPopup.Font = new System.Drawing.Font("Trebuchet MS", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDontShowPopup.ForeColor = System.Drawing.Color.White;
            this.chkDontShowPopup.ImageDisabledChecked = DALLELOR.Properties.Resources.checkbox_check2_disabled;
            this.chkDontShowPopup.ImageDisabledUnchecked = DALLELOR.Properties.Resources.checkbox_uncheck2_disabled;
            this.chkDontShowPopup.ImageNormalChecked = DALLELOR.Properties.Resources.checkbox_check2;
            this.chkDontShowPopup.ImageNormalUnhecked = DALLELOR.Properties.Resources.checkbox_uncheck2;
            this.chkDontShowPopup.ImagePress = DALLELOR.Properties.Resources.checkbox_check2pressed;
            this.chkDontShowPopup.ImageTrackingChecked = DALLELOR.Properties.Resources.checkbox_check2hover;
            this.chkDontShowPopup.ImageTrackingUnchecked = DALLELOR.Properties.Resources.checkbox_uncheck2hover;
            this.chkDontShowPopup.IssueCount = -1;
            this.chkDontShowPopup.Location = new System.Drawing.Point(12, 397);
            this.chkDontShowPopup.Margin = new System.Windows.Forms.Padding(0);
            this.chkDontShowPopup.Name = "chkDontShowPopup";
            this.chkDontShowPopup.RadioButton = false;
            this.chkDontShowPopup.Size = new System.Drawing.Size(225, 25);
            this.chkDontShowPopup.TabIndex = 86;
            this.chkDontShowPopup.Tag = 0;
            this.chkDontShowPopup.Text = "Don't show this pop up again";
            this.chkDontShowPopup.TextColor = System.Drawing.Color.White;
            this.chkDontShowPopup.CheckedChanged += new System.EventHandler(this.chkDontShowPopup_CheckedChanged);
            // 
            // btnViewAll
            // 
            this.btnViewAll.BackColor = System.Drawing.Color.Transparent;
            this.btnViewAll.HeaderButton = false;
            this.btnViewAll.HorizontalniPomakTexta = 0;
            this.btnViewAll.Image = DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnViewAll.ImageDisabled = DALLELOR.Properties.Resources.btn_disabled;
            this.btnViewAll.ImageNormal = DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnViewAll.ImagePressed = DALLELOR.Properties.Resources.btn_main_color1_pressed;
            this.btnViewAll.ImageTracking = DALLELOR.Properties.Resources.btn_main_color1_hover;
            this.btnViewAll.InitialImage = DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnViewAll.IsPressed = false;
            this.btnViewAll.Location = new System.Drawing.Point(142, 364);
            this.btnViewAll.Name = "btnViewAll";
            this.btnViewAll.Size = new System.Drawing.Size(105, 30);
            this.btnViewAll.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnViewAll.TabIndex = 84;
            this.btnViewAll.TabStop = false;
            this.btnViewAll.Text = "View all*";
            this.btnViewAll.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnViewAll.TextAlternateColor = System.Drawing.Color.White;
            this.btnViewAll.TextColor = System.Drawing.Color.White;
            this.btnViewAll.TextDisabledColor = System.Drawing.Color.FromArgb(80, 255, 255, 255);
            this.btnViewAll.TextFont = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnViewAll.TextHoverColor = System.Drawing.Color.White;
            this.btnViewAll.Click += new System.EventHandler(this.btnViewAll_Click);
            // 
            // RecentLoginsPopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackgroundImage = DALLELOR.Properties.Resources.popup_table;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(400, 430);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.chkDontShowPopup);
            this.Controls.Add(this.btnViewAll);
            this.Controls.Add(this.pbLogoPnlExpired);
            this.Controls.Add(this.lbHeadLine);
            this.Controls.Add(this.lbInfoText);
            this.Controls.Add(this.list);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "RecentLoginsPopup";
            ((System.ComponentModel.ISupportInitialize)(this.pbLogoPnlExpired)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnViewAll)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.PictureBox pbLogoPnlExpired;
        private DALLELOR.UI.ImageButton btnViewAll;
        protected DALLELOR.UI.CustomCheckBoxWithRedAsteriks chkDontShowPopup;
        protected System.Windows.Forms.Label lbHeadLine;
        private System.Windows.Forms.ImageList imageList;
        protected DALLELOR.UI.ListView.GlacialList list;
        private System.Windows.Forms.Label lbInfoText;
        private System.ComponentModel.BackgroundWorker bgToster;
        private System.Windows.Forms.Timer timer;
    }
}
