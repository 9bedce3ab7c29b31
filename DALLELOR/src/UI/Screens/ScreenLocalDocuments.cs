/*
 * Lists the documents that Main.Engine.DocumentsScanner reports and lets the user act on the
 * checked ones: move them into the vault held by Main.Quarantine, exclude them, export every row
 * to a text log, or double-click a row to open its folder. OnScanClick starts a scan,
 * PrepareForScan subscribes to the scanner's events, found documents arrive as rows through
 * AddItemToList, and UpdateGui later rebuilds the rows from the scanner's FoundDocuments, sorted
 * once by type. Each row's Tag holds its Document, and the checkbox in the row's first cell
 * decides what encrypt and ignore act on and which buttons are enabled. Main.ScanState gates the
 * actions: Done or Canceled allow them, while InProgress and Invoked freeze checks, sorting and
 * hovers. Three background workers run the export, the encryption and the waiting animation, and
 * the encrypt worker and its progress label take turns on one static mutex.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using DALLELOR.Properties;
using DALLELOR.Translation;
using DALLELOR.UI.ListView;
using Perpetuum;
using Setup;
using Util;
using Quarantine = Util.Quarantine;

namespace DALLELOR.UI.Screens
{
    public partial class ScreenLocalDocuments : UserControl, ICentralized, IScannable, ICleanable, IGuide
    {
        /// <summary>
        /// Static, so every instance of this screen shares it. It keeps the encrypt worker's
        /// buckets apart from the progress and completion label updates.
        /// </summary>
        private static Mutex mx = new Mutex();

        /// <summary>
        /// Writes one line per list row to saveLog.FileName and reports a running row count. While
        /// it runs, the export link acts as Cancel, and the scan, vault, ignore, encrypt and sort
        /// actions are refused.
        /// </summary>
        private readonly BackgroundWorker _bwExport = new BackgroundWorker();
        /// <summary>
        /// Hands the checked rows to Main.Quarantine in 100 progress buckets. While it is busy,
        /// UpdateGui returns at once, and the scan, export, vault and ignore clicks are ignored.
        /// </summary>
        private readonly BackgroundWorker _bwEncrypt = new BackgroundWorker();
        /// <summary>
        /// Readonly but created in the constructor, not inline. It loops the animation frames until
        /// CancelAsync is called by the export or encrypt completion handler.
        /// </summary>
        private readonly BackgroundWorker _bwScanGif;

// ReSharper disable RedundantDefaultMemberInitializer
        private ToolTip _tooltip;
// ReSharper restore RedundantDefaultMemberInitializer

        private int _listCategoryInitialWidthColumn0;
        /// <summary>
        /// Columns 1 to 3 keep their scaled reference widths here. ListCategoryOnFooEvent always
        /// restores from these and never reads the current widths.
        /// </summary>
        private int _listCategoryinitialWidthColumn1;
        private int _listCategoryinitialWidthColumn2;
        private int _listCategoryinitialWidthColumn3;

        /// <summary>
        /// GuidePunch fills these from the constructor with the list's location and size, the first
        /// area a guide panel points at.
        /// </summary>
        public int GuidePunchLocationX;
        public int GuidePunchLocationY;
        public int GuidePunchWidth;
        public int GuidePunchHeight;

        /// <summary>
        /// The second area is the encrypt button's location and size, which the second guide panel
        /// points at.
        /// </summary>
        public int GuidePunchLocationX2Nd;
        public int GuidePunchLocationY2Nd;
        public int GuidePunchWidth2Nd;
        public int GuidePunchHeight2Nd;

        /// <summary>
        /// A one-shot request that UpdateList consumes and then clears. OnColumnClick and
        /// OnScanCompleted both toggle it rather than set it, so two toggles before the next
        /// UpdateList cancel each other out.
        /// </summary>
        public bool SortEnabled = new bool();
        /// <summary>
        /// Only column 2 clicks flip this. OnScanCompleted arms a sort without touching it, so
        /// while it is still false the first sort after a scan runs descending by Type.
        /// </summary>
        private bool isAscending = new bool();
        
        /// <summary>
        /// InitializeComponent must run first, since everything below reads or changes controls the
        /// designer creates. The Load subscription comes last because Main is not yet known here.
        /// </summary>
        public ScreenLocalDocuments()
        {
            InitializeComponent();

            // This instance is replaced on every cell entry by list_MouseOverCell, so the field
            // always points at the newest ToolTip.
            _tooltip = new ToolTip();
            // The order matters, because GetSeverityImage returns indexes into this list.
            imageList.Images.Add(Resources.bar1);
            imageList.Images.Add(Resources.bar2);
            imageList.Images.Add(Resources.bar3);
            imageList.Images.Add(Resources.bar4);

            // Used only by the font switch further down.
            string currentLanguage = Helper.MyCultureInfo();

            // These base widths replace the designer's values before DPI scaling.
            list.Columns[0].Width = 230;
            list.Columns[1].Width = 180;
            list.Columns[2].Width = 190;
            list.Columns[3].Width = 30;
            // Each width is scaled once and kept as the reference that ListCategoryOnFooEvent
            // restores. At DpiRatio 1.25, column 0 becomes 287 px.
            _listCategoryInitialWidthColumn0 = (int)(list.Columns[0].Width * MainWindow.DpiRatio);
            _listCategoryinitialWidthColumn1 = (int)(list.Columns[1].Width * MainWindow.DpiRatio);
            _listCategoryinitialWidthColumn2 = (int)(list.Columns[2].Width * MainWindow.DpiRatio);
            _listCategoryinitialWidthColumn3 = (int)(list.Columns[3].Width * MainWindow.DpiRatio);

            list.Columns[0].Width = _listCategoryInitialWidthColumn0;
            list.Columns[1].Width = _listCategoryinitialWidthColumn1;
            list.Columns[2].Width = _listCategoryinitialWidthColumn2;
            list.Columns[3].Width = _listCategoryinitialWidthColumn3;
            // When the list's vertical scroll bar appears or disappears, the columns are resized
            // from the stored reference widths.
            list.VerticalScrollVisibilityChanged += ListCategoryOnFooEvent;

            // Header and row heights scale with DPI. The 11-row threshold in AddItemToList holds
            // only while the list height scales by the same ratio.
            list.HeaderHeight = (int)(list.HeaderHeight * MainWindow.DpiRatio);
            list.ItemHeight = (int)(list.ItemHeight * MainWindow.DpiRatio);

            // The list starts empty. The designer leaves column 0 disabled, and it stays disabled
            // until UpdateList or DocumentsScanner_OnDocumentFound sees a row.
            list.Items.Clear();
            // The double-click handler is wired here and not in the designer. It opens the
            // selected document's folder.
            list.DoubleClick += list_DoubleClick;

            // Localized texts replace the designer's placeholder captions, which end in an
            // asterisk.
            btnScan.Text = Strings.Btn_Scan;
            btnEncrypt.Text = Strings.ScreenLocalDocuments_ScreenLocalDocuments_MoveToVault;
            btnIgnore.Text = Strings.ScreenLocalDocuments_ScreenLocalDocuments_Ignore;
            chkDeepScan.Text = Strings.ScreenLocalDocuments_ScreenLocalDocuments_Deep_Scan;
            lbPleaseUseDeepScan.Text = Strings.ScreenLocalDocuments_ScreenLocalDocuments_Please_use_Deep_Scan_to_perform_a_more_thorough_scan_of_your_computer_;
            btnExport.Text = Strings.ScreenRecords_ScreenRecords_Export_log;
            lFiles.Text = Strings.ScreenLocalDocuments_ScreenLocalDocuments_Files;
            lMessage.Text = Strings.ScreenLocalDocuments_ScreenLocalDocuments_WeRecommendEncryptingAnySensitiveDocumentsEncryptedDocumentsCanBeManagedViaTheFileVault;
            btnFilesVault.Text = Strings.ScreenLocalDocuments_ScreenLocalDocuments_ViewVault;

            // file list stuff
            lctpFiles.Font = new Font("Trebuchet MS", 18f, FontStyle.Bold);
            lctpFiles.SplittedText = false;
            lctpFiles.Images.Add(Resources.browserbar_4);
            lctpFiles.Images.Add(Resources.browserbar_4);
            lctpFiles.Images.Add(Resources.browserbar_4);
            lctpFiles.Images.Add(Resources.browserbar_4);
            lctpFiles.ErrorRange = 4;
            // Overrides the designer's OnlyNumbers = false.
            lctpFiles.OnlyNumbers = true;
            // All four count colours are the same neutral colour, so the number does not change
            // colour with its size.
            lctpFiles.TextColorGreen = lctpFiles.TextColorOrange = lctpFiles.TextColorOrangeDark = lctpFiles.TextColorRed = Skin.LabelCtpColor.ColorNeutral;

            // Encrypt font
            switch (currentLanguage)
            {
                // French, Spanish and Japanese get a 9 pt bold font on the encrypt button. Every
                // other language keeps the designer's 10 pt bold.
                case "fr":
                    btnEncrypt.TextFont = new Font("Trebuchet MS", 9, FontStyle.Bold);
                    break;
                case "es":
                    btnEncrypt.TextFont = new Font("Trebuchet MS", 9, FontStyle.Bold);
                    break;
                case "ja":
                    btnEncrypt.TextFont = new Font("Trebuchet MS", 9, FontStyle.Bold);
                    break;
            }

            // Column 3's header stays empty because that column only shows the severity image that
            // GetSeverityImage picks.
            list.Columns[0].Text = Strings.ScreenFilesManager_ScreenFilesManager_FileName;
            list.Columns[1].Text = Strings.ScreenLocalDocuments_ScreenLocalDocuments_Value;
            list.Columns[2].Text = Strings.ScreenLocalDocuments_ScreenLocalDocuments_DetectionType;
            list.Columns[3].Text = string.Empty;

            // The animation stays hidden until ScanGif shows it, and bwScanGif_RunWorkerCompleted
            // hides it again.
            lbAsScanGif.Visible = false;
            _bwScanGif = new BackgroundWorker();
            _bwScanGif.DoWork += bwScanGif_DoWork;
            _bwScanGif.RunWorkerCompleted += bwScanGif_RunWorkerCompleted;
            // Cancellation is required here, because bwScanGif_DoWork restarts its frame loop
            // forever and stops only on CancellationPending.
            _bwScanGif.WorkerSupportsCancellation = true;

            // Progress reporting must be on, or ReportProgress in bwExport_DoWork throws
            // InvalidOperationException. btnExport_Click cancels through CancelAsync.
            _bwExport.WorkerReportsProgress = true;
            _bwExport.WorkerSupportsCancellation = true;
            _bwExport.DoWork += bwExport_DoWork;
            _bwExport.ProgressChanged += bwExport_ProgressChanged;
            _bwExport.RunWorkerCompleted += bwExport_RunWorkerCompleted;

            // The encrypt worker also reports progress: the bucket numbers 0 to 100 and whatever
            // Quarantine.Add sends through progressDelegate.
            _bwEncrypt.WorkerReportsProgress = true;
            _bwEncrypt.WorkerSupportsCancellation = true;
            _bwEncrypt.DoWork += bwEncrypt_DoWork;
            _bwEncrypt.ProgressChanged += bwEncrypt_ProgressChanged;
            _bwEncrypt.RunWorkerCompleted += bwEncrypt_RunWorkerCompleted;
            // Replaces the designer's XML defaults with a plain-text log.
            saveLog.DefaultExt = "txt";
            // The suggested name is LabelNameNoSpace, an underscore, then the localized words for
            // documents and records separated by a space.
            saveLog.FileName = string.Format("{0}_{1}", LabelSetup.LabelNameNoSpace, String.Format("{0} {1}", Strings.MainWindow_MainWindow_Documents, Strings.ScreenRecords_ScreenRecords_Records));
            saveLog.Filter = "Text Files | *.txt";
            // The save dialog opens in the user's personal documents folder.
            saveLog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            // Encrypt and ignore stay disabled until a row is checked. UpdateGui,
            // OnListItemChanged and SetCheckAllState enable them from the count of checked rows.
            btnEncrypt.Enabled = btnIgnore.Enabled = false;

            chkDeepScan.Checked = false;

            // SetSkin overrides designer colors. GuidePunch captures the list and encrypt button
            // bounds as they stand at this point in construction.
            SetSkin();
            GuidePunch();

            // ScreenLocalDocuments_Load subscribes to the guide panel event once Main has been
            // assigned.
            Load += ScreenLocalDocuments_Load;
        }

        /// <summary>
        /// Set from outside after construction. Several handlers return when it is null, but
        /// UpdateGui, OnMouseMove and the hover tooltip use it directly, so it must be set before
        /// those run.
        /// </summary>
        public MainWindow Main { get; set; }

        public bool BlockGuideEncrypting
        {
            // True while any of the three workers runs. The animation worker runs during both
            // export and encrypt.
            get { return (_bwExport != null && _bwExport.IsBusy) || (_bwEncrypt != null && _bwEncrypt.IsBusy) || (_bwScanGif != null && _bwScanGif.IsBusy); }
        }

        private void ScreenLocalDocuments_Load(object sender, EventArgs e)
        {
            // Main is assigned after construction, so the guide subscription waits for Load.
            if (Main != null)
            {
                Main.GuidePanelVisibilityChanged += MainWindow_GuidePanelVisibilityChanged;
            }
        }

        #region Guide feature
        /// <summary>
        /// Runs for every guide panel change but acts only while this screen is current in
        /// Main.ScreenQueue. It sets which control receives the guide's input.
        /// </summary>
        private void MainWindow_GuidePanelVisibilityChanged(MainWindow.GuideVisiblePanel visiblePanel)
        {
            if (Main.ScreenQueue.Current == ScreenControls.LocalDocuments)
            {
                list.MouseEventHandled = visiblePanel == MainWindow.GuideVisiblePanel.GuidePanelDocuments;
                // For any panel other than the two documents panels, both flags end false and the
                // list is enabled again.
                btnEncrypt.GuideEventHandled = visiblePanel == MainWindow.GuideVisiblePanel.GuidePanelDocuments2Nd;

                // The list is disabled under either guide panel. On the first panel the list
                // handles the guide's mouse events; on the second, the encrypt button takes the
                // guide event.
                list.Enabled = visiblePanel != MainWindow.GuideVisiblePanel.GuidePanelDocuments;
                
                if (visiblePanel == MainWindow.GuideVisiblePanel.GuidePanelDocuments2Nd)
                {
                    list.Enabled = visiblePanel != MainWindow.GuideVisiblePanel.GuidePanelDocuments2Nd;
                }
            }
        }

        /// <summary>
        /// Copies two rectangles into the public GuidePunch fields: the list's bounds and the
        /// encrypt button's bounds.
        /// </summary>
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
            // The designer already subscribes it once.
            if (isActive)
            {
                this.MouseMove -= OnMouseMove;
            }
            else
            {
                this.MouseMove += OnMouseMove;
            }
        }
        #endregion

        #region gui prop

        /// <summary>
        /// Applies the current Skin colors over the designer's colors. The constructor calls it
        /// once, so a later skin change needs another call.
        /// </summary>
        private void SetSkin()
        {
            this.list.ForeColor = Skin.List.ItemColor;
            this.list.BackColor = Skin.List.BackgroundColor;
            this.list.SuperFlatClickedColor = Skin.List.HeaderClickedColor;
            this.list.SuperFlatHeaderColor = Skin.List.HeaderColor;
            this.list.GridColor = Skin.List.GridColor;
            this.list.BorderColor = Skin.List.BorderColor;
            this.list.SelectionColor = Skin.List.SelectionColor;
            this.list.SelectedTextColor = Skin.List.SelectedTextColor;
            this.list.GridColorHorizontal = Skin.List.ColorGridColorHorizontal;
            // All three action buttons share one disabled text color, replacing btnIgnore's
            // designer color.
            this.btnEncrypt.TextDisabledColor = this.btnScan.TextDisabledColor = this.btnIgnore.TextDisabledColor = Skin.Button.DisabledTextColorOrangeButton;
            this.lFiles.ForeColor = this.lctpFiles.ForeColor = Skin.GlobalTextColor;
            this.lMessage.ForeColor = Skin.GlobalTextColor;
            this.btnEncrypt.TextColor = this.btnIgnore.TextColor = this.btnFilesVault.TextColor = Skin.Button.TextColor;
            this.btnScan.ForeColor = Skin.GlobalTextColor;
            this.btnScan.TextColor = Skin.OverLayButton;
            chkDeepScan.TextColor = Skin.GlobalTextColor;
            this.btnExport.ForeColor = this.lbPleaseUseDeepScan.ForeColor = Skin.GlobalTextColor;
            lbLineTop.BackColor = Skin.LineColor;

            // Keeps the 220 px square animation area in step with DPI.
            this.lbAsScanGif.Size = new Size((int)(220 * MainWindow.DpiRatio), (int)(220 * MainWindow.DpiRatio));

            // Hovering the info icon opens Main's tooltip form; see pbUpitnikLogin_MouseHover.
            this.pbUpitnikLogin.MouseHover += pbUpitnikLogin_MouseHover;
        }

        /// <summary>
        /// Widths are always rebuilt from the stored references and not from the current widths, so
        /// repeated show and hide events never shrink the columns step by step.
        /// </summary>
        private void ListCategoryOnFooEvent(object sender, EventArgs e)
        {
            if (list.VerticallScrollVisible)
            {
                // Columns 0 and 1 each give up 9 px at 96 DPI, 18 px in total, to make room for
                // the vertical scroll bar.
                list.Columns[0].Width = (int)(_listCategoryInitialWidthColumn0 - 9 * MainWindow.DpiRatio);
                // At DpiRatio 1.25, column 0 goes from 287 to 275 px and column 1 from 225 to 213
                // px, because the casts truncate 275.75 and 213.75.
                list.Columns[1].Width = (int)(_listCategoryinitialWidthColumn1 - 9 * MainWindow.DpiRatio);
                list.Columns[2].Width = _listCategoryinitialWidthColumn2;
                list.Columns[3].Width = _listCategoryinitialWidthColumn3;
            }
            else
            {
                list.Columns[0].Width = _listCategoryInitialWidthColumn0;
                list.Columns[1].Width = _listCategoryinitialWidthColumn1;
                list.Columns[2].Width = _listCategoryinitialWidthColumn2;
                list.Columns[3].Width = _listCategoryinitialWidthColumn3;
            }
        }

        /// <summary>
        /// Builds the help text with the product label name and shows it through
        /// Main.ShowTooltipForm near the pointer.
        /// </summary>
        private void pbUpitnikLogin_MouseHover(object sender, EventArgs e)
        {
            string temp = String.Format(Strings.ScreenStatus_pbUpitnik_MouseHover__0__locates_documents_containing_potentially_sensitive_data__yet_for_your_safety__does_not_delete_them__These_documents_can_be_reviewed_via_the_documents_tab_, LabelSetup.LabelName);
            // Cursor.Position is in screen coordinates, so the tooltip form is placed relative to
            // the screen and not to this control.
            Point pos = Cursor.Position;
            // Shifts the tooltip left by a ninth of the screen width, which is 100 px at the
            // designed 900 px.
            pos.X -= (Width / 9);
            Main.ShowTooltipForm(pos, temp, Strings.ScreenStatus_pbUpitnik_MouseHover_DocumentsCount);
        }
        #endregion

        /// <summary>
        /// Rebuilds the rows from FoundDocuments, then refreshes the counter and the button states.
        /// Column clicks, scan cancel, ignore and encrypt completion all call it.
        /// </summary>
        public void UpdateGui()
        {
            // While encrypting, the worker enumerates list.Items and removes from FoundDocuments,
            // so rebuilding the list now would change what it reads. The completion handler calls
            // this after IsBusy has turned false.
            if (_bwEncrypt.IsBusy)
            {
                return;
            }

            // UpdateList must run before UpdateValues, which enables export from list.Count and so
            // must see the rebuilt rows.
            UpdateList();
            UpdateValues();

            // The counter shows the vault's item count and the scanner's Count, not the number of
            // rows in the list.
            lctpFiles.CriptedCount = Main.Quarantine.Items.Count;
            lctpFiles.IssueCount = ((Scanner)Main.Engine.DocumentsScanner).Count;

            // ScanState Invoked (encrypting) also takes the first branch, but UpdateGui has
            // already returned while the encrypt worker is busy.
            if (Main.ScanState != ScanStates.InProgress)
            {
                // With two rows checked, ignore and encrypt are enabled and scan is disabled. With
                // none checked, the reverse holds.
                btnIgnore.Enabled = btnEncrypt.Enabled = GetCheckedCount() > 0;
                // Scan stays disabled while any row is checked, so checked rows must be acted on
                // or cleared first.
                btnScan.Enabled = GetCheckedCount() == 0;
            }
            else
            {
                btnIgnore.Enabled = btnEncrypt.Enabled = false;
                // During a scan the Scan button stays enabled, because it now reads Cancel.
                btnScan.Enabled = true;
                // OnAllScansCompleted puts the Scan caption back.
                btnScan.Text = Strings.Btn_Cancel;
            }
        }
        #region
        /// <summary>
        /// Clears the rows and adds one per entry in the scanner's FoundDocuments. The row
        /// checkboxes are not restored from Document.Checked here.
        /// </summary>
        private void UpdateList()
        {
            // BeginUpdate and EndUpdate bracket the refill, so the list repaints once instead of
            // once per row.
            list.BeginUpdate();
            list.Items.Clear();

            // A one-shot sort. It sorts the scanner's FoundDocuments in place, then clears
            // SortEnabled so later refreshes keep that order. List.Sort is not stable, so
            // documents of equal Type may swap between sorts.
            if (SortEnabled)
            {
                if (isAscending)
                {
                    // Orders by the DocType enum values through CompareTo, so the order follows
                    // the enum's numeric values and not the displayed type names.
                    Main.Engine.DocumentsScanner.FoundDocuments.Sort((x, y) => x.Type.CompareTo(y.Type));
                }
                else
                {
                    // Sorts descending by swapping the arguments of the comparison.
                    Main.Engine.DocumentsScanner.FoundDocuments.Sort((x, y) => y.Type.CompareTo(x.Type));
                }

                // Clears the request once consumed, so only the next UpdateList after a click or a
                // scan completion sorts.
                SortEnabled = !SortEnabled;
            }
            // Each row goes through the duplicate check, so a document that Equals one already
            // listed appears only once.
            for (int i = 0; i < Main.Engine.DocumentsScanner.FoundDocuments.Count; i++)
            {
                Document doc = Main.Engine.DocumentsScanner.FoundDocuments[i];
                AddItemToList(doc);
            }

            // The header check-all is usable only when there are rows.
            list.Columns[0].Enabled = list.Items.Count > 0;
            // With no rows, 0 == 0 leaves the header checked, while the line above disables it.
            list.Columns[0].Checked = GetCheckedCount() == list.Items.Count;

            list.EndUpdate();
            list.Invalidate();
        }

        /// <summary>
        /// Called on the UI thread by UpdateList and from the scanner's thread through
        /// DocumentsScanner_OnDocumentFound. It builds a four-cell row and keeps the Document in
        /// item.Tag, where encrypt, ignore, export, hover and double-click read it back.
        /// </summary>
        public void AddItemToList(Document doc, bool skipCheckDuplicate = false)
        {
            // Compares each existing row's Document with Equals, one pass per add, so filling n
            // rows costs about n²/2 comparisons. skipCheckDuplicate lets a caller skip the pass.
            if (!skipCheckDuplicate)
            {
                bool hasDuplicate = false;
                foreach (GLItem i in list.Items)
                {
                    if (((Document) i.Tag).Equals(doc))
                    {
                        hasDuplicate = true;
                        break;
                    }
                }

                if (hasDuplicate)
                {
                    return;
                }
            }

            // The row is bound to this list here but joins list.Items only at the Add below.
            GLItem item = new GLItem(list);
            item.ForeColor = Skin.List.ItemColor;
            item.Tag = doc;

            string name = doc.FileName;
            // FileInfo is used only for Name, the part after the last separator, so a path ending
            // in folder\report.docx shows report.docx.
            System.IO.FileInfo oInfo = new System.IO.FileInfo(doc.FileName);
            string extension = doc.FileExtension;
            string detectionType = Document.TypeToStr(doc.Type);

            // For an unregistered user with an expired trial, the full path is masked with
            // asterisks.
            if ((!LocalSettings.Regged) && Main.IsTrialExpired)
            {
                name = Util.StringExtensions.MaskString(name, '*');
            }

            // If masking changed the text, the masked full path is shown; otherwise only the file
            // name is shown. So masked rows show the longer full path.
            var s = new GLSubItem {Text = name == doc.FileName ? oInfo.Name : name};
            // The column headed Value shows doc.FileExtension, matching the Value field in the
            // exported log.
            var s1 = new GLSubItem {Text = extension};
            var s2 = new GLSubItem {Text = detectionType};
            var s3 = new GLSubItem {ImageIndex = GetSeverityImage(doc.Type), ImageAlignment = HorizontalAlignment.Center};

            item.SubItems.AddRange(new[] { s, s1, s2, s3 });
            // On the scanner's thread the row is added through Invoke, which blocks that thread
            // until the UI thread has added it.
            if (list.InvokeRequired)
            {
                list.Invoke(new MethodInvoker(() => list.Items.Add(item)));
            }
            else
            {
                list.Items.Add(item);
            }

            // Scrolls only for rows added from a scanner thread, and only past 11 rows. At 96 DPI
            // the list is 288 px tall with a 24 px header and 24 px rows, so (288 - 24) / 24 = 11
            // rows fit before new ones fall below view.
            if (list.Items.Count > 11 && InvokeRequired && IsHandleCreated && !IsDisposed)
            {
                list.Invoke(new MethodInvoker(() =>
                {
                    list.ScrollToBottomAndSelectItem();
                }));
            }

            list.Invalidate();
        }

        /// <summary>
        /// Returns an index into imageList, whose order is fixed by the Add calls in the
        /// constructor: 0 is bar1, 2 is bar3 and 3 is bar4. A DocType not listed here throws before
        /// AddItemToList adds the row, so every new type must be mapped here.
        /// </summary>
        private int GetSeverityImage(Document.DocType type)
        {
            // For example, CreditCard returns 2, which is bar3, and SSN returns 0, which is bar1.
            // Index 1, bar2, is never returned.
            switch (type)
            {
                case Document.DocType.CC:
                case Document.DocType.CreditCard:
                case Document.DocType.Data:
                    return 2;
                case Document.DocType.Donation:
                case Document.DocType.Personal:
                    return 3;
                case Document.DocType.SSN:
                    return 0;
                default:
                    throw new ArgumentOutOfRangeException("type", type, null);
            }
        }

        /// <summary>
        /// Counts rows whose first cell is checked, walking every row. It reads the row's check
        /// state, not Document.Checked.
        /// </summary>
        private int GetCheckedCount()
        {
            int retVal = 0;
            foreach (GLItem item in list.Items)
            {
                if (item.SubItems[0].Checked)
                {
                    ++retVal;
                }
            }

            return retVal;
        }
        #endregion
        #region eventhandlers
        /// <summary>
        /// A click on column 0 applies check-all, and a click on column 2 sorts by type. Clicks on
        /// the other columns do nothing.
        /// </summary>
        private void OnColumnClick(object source, ClickEventArgs e)
        {
            if (Main != null)
            {
                // Checks and the header are frozen while a scan is starting or running, and while
                // encrypting.
                if (Main.ScanState == ScanStates.InProgress || Main.ScanState == ScanStates.Invoked)
                {
                    return;
                }
            }

            if (e.ColumnIndex == 0)
            {
                // Applies the header's check state to every row and to each row's Document.
                SetCheckAllState(list.Columns[0].Checked);
                btnEncrypt.Enabled = btnIgnore.Enabled = GetCheckedCount() > 0;
            }
            // No sort while exporting, because the export worker enumerates list.Items and the
            // UpdateList that UpdateGui triggers would clear them.
            if (e.ColumnIndex == 2 && !_bwExport.IsBusy)
            {
                // isAscending starts false, so toggling both flags makes the first click sort
                // ascending. Each later click reverses the order.
                SortEnabled = !SortEnabled;
                isAscending = !isAscending;
                UpdateGui();
            }
        }
        #endregion

        /// <summary>
        /// Public, so callers outside can check or clear every row. It keeps both the cell checkbox
        /// and Document.Checked in step.
        /// </summary>
        public void SetCheckAllState(bool isChecked)
        {
            // Unhooked during the bulk change, so the per-row handler does not recount and toggle
            // the header for every row. The counts are taken once below.
            list.ItemChangedEvent -= OnListItemChanged;
            foreach (GLItem item in list.Items)
            {
                item.SubItems[0].Checked = isChecked;
                (item.Tag as Document).Checked = isChecked;
            }
            list.ItemChangedEvent += OnListItemChanged;

            // Counted once, after the per-row handler is attached again.
            int itemscheckend = GetCheckedCount();
            btnEncrypt.Enabled = btnIgnore.Enabled = itemscheckend > 0;
            // Scan is enabled only when no row is checked, matching UpdateGui.
            btnScan.Enabled = itemscheckend == 0;
        }

        /// <summary>
        /// Runs for each cell change. It copies the row's check into its Document and keeps the
        /// header check-all and the buttons in step with the count of checked rows.
        /// </summary>
        private void OnListItemChanged(object source, ChangedEventArgs e)
        {
            if (Main != null)
            {
                // During a scan or encryption a changed check is not copied into Document.Checked,
                // and the buttons are left alone.
                if (Main.ScanState == ScanStates.InProgress || Main.ScanState == ScanStates.Invoked)
                {
                    return;
                }
            }

            if (e.ChangedType == ChangedTypes.SubItemChanged)
            {
                ((Document)e.Item.Tag).Checked = e.SubItem.Checked;

                if (e.SubItem.Checked)
                {
                    // The header turns on only when the last unchecked row gets checked. With 3
                    // rows, checking the third makes 3 == 3.
                    if (GetCheckedCount() == list.Items.Count)
                    {
                        list.Columns[0].Checked = true;
                    }

                }

                int itemscheckend = GetCheckedCount();
                // Unchecking any row clears the header check-all.
                if (!e.SubItem.Checked)
                {
                    list.Columns[0].Checked = false;
                }

                btnEncrypt.Enabled = btnIgnore.Enabled = itemscheckend > 0;
                btnScan.Enabled = itemscheckend == 0;
            }
            else if (e.ChangedType == ChangedTypes.ItemCollectionChanged)
            {
                SetupListWidth();
            }
        }

        private void SetupListWidth()
        {
        }

        /// <summary>
        /// Refreshes the counter from the vault and the scanner, and enables export only when the
        /// list has rows.
        /// </summary>
        private void UpdateValues()
        {
            lctpFiles.CriptedCount = Main.Quarantine.Items.Count;
            lctpFiles.IssueCount = ((Scanner)Main.Engine.DocumentsScanner).Count;

            btnExport.Enabled = list.Count > 0;
        }

        /// <summary>
        /// Refreshes the counts without rebuilding the rows.
        /// </summary>
        public void UpdateGuiAfterClean()
        {
            UpdateValues();
            SetupListWidth();
        }

        #region move

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x02000000 is WS_EX_COMPOSITED. It paints the control and its children off
                // screen in one bottom-to-top pass, cutting flicker from overlapping children such
                // as the transparent animation.
                cp.ExStyle |= 0x02000000;   // for double buffer
                return cp;
            }
        }

        /// <summary>
        /// Dragging over the screen's background moves the main window through Window.Move with
        /// Main's handle, so Main must be set.
        /// </summary>
        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            Window.Move(Main.Handle);
        }
        #endregion

        #region scaner events
        /// <summary>
        /// One button both starts and cancels. Done or Canceled starts a documents-only scan, and
        /// any other state cancels the running one.
        /// </summary>
        public void OnScanClick(object sender, EventArgs e)
        {
            // No scan starts or is cancelled while encrypting or exporting, since both workers
            // read list.Items and PrepareGui would clear them.
            if (_bwEncrypt.IsBusy || _bwExport.IsBusy)
            {
                return;
            }

            if (Main == null)
            {
                return;
            }

            // With an expired trial and no registration, scan, encrypt, ignore and opening a
            // file's location all lead to the BeforeClean screen instead.
            if ((!LocalSettings.Regged) && Main.IsTrialExpired)
            {
                Main.ShowScreen(ScreenControls.BeforeClean);
                return;
            }


            // ScanState is set to Invoked before the scanners are chosen, so the list ignores
            // checks and header clicks from that moment on.
            if (Main.ScanState == ScanStates.Done || Main.ScanState == ScanStates.Canceled)
            {
                // Leaves only the documents scanner checked before PrepareForScan, which returns
                // early when no local-documents scanner is checked.
                Main.ScanState = ScanStates.Invoked;
                Main.Engine.SetScannersChecked(Main.Engine.AllScanners, false);
                ((Scanner)Main.Engine.DocumentsScanner).Checked = true;
                Main.Engine.ResetCheckedScanners(Main.Engine.LocalDocumentsScanners);
                Main.PrepareForScan();
            
                // An unchecked Deep Scan marks the run as started from the main screen, and a
                // checked one clears that mark.
                if (!chkDeepScan.Checked)
                {
                    Main.Engine.IsLocalDocsStartedFromMainScreen = true;
                }
                else
                {
                    Main.Engine.IsLocalDocsStartedFromMainScreen = false;
                }

                // Passes the engine's passwords to the documents scanner before StartScan.
                Main.Engine.DocumentsScanner.EnginePasswords = Main.Engine.EnginePasswords;

                // StartScan runs only after the scanner selection, the main-screen flag and the
                // passwords are all set.
                Main.StartScan();
            }
            else
            {
                Main.CancelScan();
                // After a cancel, export stays usable for the rows found so far.
                btnExport.Enabled = list.Count > 0;
                UpdateGui();
            }
        }

        /// <summary>
        /// Receives the scanner's status text. label1 is created hidden in the designer, so the
        /// text is kept but not shown by default.
        /// </summary>
        private void DocumentsScanner_OnDocumentScanned(string message)
        {           
            try
            {
                // Invoke throws on a disposed control or one without a handle. Anything thrown is
                // logged and the message is dropped.
                if (label1 != null && !label1.IsDisposed && label1.IsHandleCreated)
                {
                    // Invoke blocks the scanner's thread until the label text is set on the UI
                    // thread.
                    label1.Invoke(new MethodInvoker(() =>
                    {
                        if (label1 != null)
                        {
                            label1.Text = message;
                        }
                    }));
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DocumentsScanner_OnDocumentScanned: ", ex.StackTrace);
            }
        }

        /// <summary>
        /// Called by the scanner for each found document. The row is added at once, before the
        /// post-scan rebuild.
        /// </summary>
        private void DocumentsScanner_OnDocumentFound(Document doc)
        {
            AddItemToList(doc);

            list.Columns[0].Enabled = list.Items.Count > 0;
            // A new row arrives unchecked, so the header check-all can no longer be on.
            list.Columns[0].Checked = false;
        }

        /// <summary>
        /// Sets the text without Invoke, so it must run on the UI thread.
        /// </summary>
        private void OnDocFound(string doc)
        {
            label1.Text = doc;
        }

        /// <summary>
        /// Shows the animation area and starts the frame loop. Both the export and the encrypt
        /// click call it before their worker starts.
        /// </summary>
        private void ScanGif()
        {
            // RunWorkerAsync throws on a busy worker. Export and encrypt both start the animation,
            // so a second start is skipped.
            if (_bwScanGif.IsBusy)
            {
                return;
            }

            lbAsScanGif.Visible = true;

            _bwScanGif.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the worker thread. ImageAnimation must supply at least 12 frames in Images,
        /// since indexes 0 to 11 are read.
        /// </summary>
        private void bwScanGif_DoWork(object sender, DoWorkEventArgs e)
        {
            var backgroundWorker = sender as BackgroundWorker;

            var imgs = new ImageAnimation();

            // Twelve frames at 200 ms each give one cycle every 2.4 s. Setting i to -1 after frame
            // 11 restarts the loop at 0, so it ends only through CancellationPending.
            for (int i = 0; i < 12; i++)
            {
                if (backgroundWorker != null && (backgroundWorker.CancellationPending))
                {
                    break;
                }

                // Before the handle exists, no frame is shown, but the loop still sleeps and
                // advances.
                if (IsHandleCreated)
                {
                    // Invoke waits for the UI thread to set the frame, so at most one frame is
                    // pending at a time.
                    Invoke(new Action<Image>((img) =>
                    {
                        if (lbAsScanGif != null && img != null)
                        {
                            lbAsScanGif.Image = img;
                        }
                    }), imgs.Images[i]);
                }

                Thread.Sleep(200);

                if (i == 11)
                {
                    i = -1;
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread after the loop stops, hiding the frames and any status text
        /// together.
        /// </summary>
        private void bwScanGif_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            lbAsScanGif.Visible = false;

        }

        #endregion

        #region exportlog

        /// <summary>
        /// With no worker running, this link opens the save dialog and starts the export; during an
        /// export it cancels it. Encryption blocks both.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            if (_bwEncrypt.IsBusy)
            {
                return;
            }

            // While an export runs, this button acts as Cancel. Its text is switched when the
            // worker starts and restored in bwExport_RunWorkerCompleted.
            if (_bwExport.IsBusy && _bwExport.WorkerSupportsCancellation)
            {
                _bwExport.CancelAsync();
            }
            else
            {
                // The dialog is modal. Cancelling it starts nothing and deletes nothing.
                if (saveLog.ShowDialog() == DialogResult.OK)
                {
                    // The writer appends one line per row, so any old file at the chosen path is
                    // removed first. Otherwise the new log would follow the old one.
                    Helper.DeleteFile(saveLog.FileName);
                    Helper.SavedLogsLocations(saveLog.FileName);

                    ScanGif();

                    btnExport.Text = Strings.ScreenRecords_bwExport_DoWork_Cancel;
                    _bwExport.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Reads list.Items from the worker thread and checks for cancellation before each row, so
        /// a cancelled log keeps the rows already written.
        /// </summary>
        private void bwExport_DoWork(object sender, DoWorkEventArgs e)
        {
            var bwAsync = sender as BackgroundWorker;
            int progress = 0;

            foreach (GLItem item in list.Items)
            {
                if (bwAsync != null && bwAsync.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                // A row without a Document writes nothing but is still counted, so the percentage
                // still reaches 100.
                var doc = item.Tag as Document;
                if (doc != null)
                {
                    // Opened in append mode for each row, so every line is written and the file
                    // closed before the next cancellation check.
                    using (var log = new StreamWriter(saveLog.FileName, true))
                    {
                        log.WriteLine(
                            Strings.ScreenLocalDocuments_ScreenLocalDocuments_File_name + ": " + doc.FileName + " " + Strings.ScreenLocalDocuments_ScreenLocalDocuments_Value +
                            ": " + doc.FileExtension + " " + Strings.ScreenLocalDocuments_ScreenLocalDocuments_Type + ": " + doc.Type.ToString());
                    }
                }

                ++progress;
                // Reports the number of rows handled so far, not a percentage. With 250 rows it
                // reports 1 to 250.
                _bwExport.ReportProgress(progress);
            }
        }

        /// <summary>
        /// Shows whichever outcome applies on lbAsScanGif: canceled, the error message, or done.
        /// </summary>
        private void bwExport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                lbAsScanGif.Invoke(new MethodInvoker(() =>
                {
                    lbAsScanGif.Text = Strings.ScreenRecords_bwExport_RunWorkerCompleted_Canceled + "!";
                }));
            }
            else if (e.Error != null)
            {
                lbAsScanGif.Invoke(new MethodInvoker(() =>
                {
                    lbAsScanGif.Text = Strings.Scheduler_WarningError + ": " + e.Error.Message;
                }));
            }
            else
            {
                lbAsScanGif.Invoke(new MethodInvoker(() =>
                {
                    lbAsScanGif.Text = Strings.WizardEdgeSteps_WizardChromeSteps_Done_ + "!";
                }));
            }

            // Ends the animation loop. Its completed handler then hides lbAsScanGif within about
            // one 200 ms frame, taking the Done, error or canceled text with it.
            _bwScanGif.CancelAsync();

            btnExport.Text = Strings.ScreenRecords_ScreenRecords_Export_log;
            btnExport.Enabled = list.Count > 0;
            btnExport.Text = Strings.ScreenRecords_ScreenRecords_Export_log;
        }

        /// <summary>
        /// Turns the row count into a percentage of list.Items.Count for the animation's text.
        /// </summary>
        private void bwExport_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (list != null)
            {
                // Export reports a running row count, not a percentage, so it is scaled here. For
                // example, 1 of 3 rows gives 33.33, floored to "33%".
                double percent = (double)(e.ProgressPercentage * 100) / list.Items.Count;

                // Two lines: the writing-log text, then the floored percentage.
                lbAsScanGif.Invoke(new MethodInvoker(() =>
                {
                    lbAsScanGif.Text = string.Format("{0}{1}{2}", Strings.ScreenRecords_bwExport_ProgressChanged_Writing_log_file___, Environment.NewLine, (Math.Floor(percent) + "%"));
                }));
            }
        }
        #endregion
        #region work
        /// <summary>
        /// Does nothing unless a local-documents scanner is checked. Otherwise it hooks the engine
        /// and scanner events and resets the screen for new results.
        /// </summary>
        public void PrepareForScan()
        {
            if (!Main.Engine.IsAnyScannerChecked(Main.Engine.LocalDocumentsScanners))
            {
                return;
            }

            // These handlers are added each time a scan is prepared.
            Main.Engine.LocalDocumentsCompleted += OnScanCompleted;
            Main.Engine.AllScansCompleted += OnAllScansCompleted;

            Main.Engine.DocumentsScanner.OnDocumentFound += DocumentsScanner_OnDocumentFound;
            Main.Engine.DocumentsScanner.OnDocumentScanned += DocumentsScanner_OnDocumentScanned;
            Main.Engine.DocumentsScanner.OnCountIncreased += DocumentsScanner_OnCounted;

            // Clears the old rows before the scanner starts adding new ones.
            PrepareGui();
        }

        /// <summary>
        /// Receives the scanner's running count in howmany. The bool return is part of the
        /// handler's signature.
        /// </summary>
        private bool DocumentsScanner_OnCounted(Scanner scanner, int howmany)
        {
            // Only calls arriving off the UI thread update the counter, and the handler always
            // returns true.
            if (InvokeRequired && IsHandleCreated && !IsDisposed)
            {
                lctpFiles.Invoke(new MethodInvoker(() =>
                {
                    lctpFiles.IssueCount = howmany;

                    // Uses the same 11-row threshold as AddItemToList.
                    if (howmany > 11)
                    {
                        SetupListWidth();
                    }
                }));
            }

            return true;
        }

        /// <summary>
        /// Resets the screen for a scan: the rows are cleared, the row actions and export are
        /// disabled, and the scan button turns into an enabled Cancel.
        /// </summary>
        private void PrepareGui()
        {
            list.Items.Clear();
            list.Invalidate();

            btnEncrypt.Enabled = btnIgnore.Enabled = false;
            btnScan.Enabled = true;
            btnScan.Text = Strings.Btn_Cancel;
            btnExport.Enabled = false;
        }

        /// <summary>
        /// Restores the Scan caption and enables export when rows were found.
        /// </summary>
        private void OnAllScansCompleted(int totalFound)
        {
            btnScan.Text = Strings.Btn_Scan;
            btnExport.Enabled = list.Count > 0;
        }

        private void OnScanCompleted(int totalFound)
        {
            // Arms the one-shot sort, so the next UpdateList orders the rows by Type.
            SortEnabled = !SortEnabled;

            // Refreshes only the counts. The sorted rows appear at the next UpdateGui.
            UpdateValues();
        }

        #endregion
        #region temp
        private void OnCheckedChangedIc(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Unchecks every scanner, runs SetScanners, then asks Main to start a clean with this
        /// screen as the source and false as the second argument.
        /// </summary>
        private void OnCleanClick(object sender, EventArgs e)
        {
            Main.Engine.SetScannersChecked(Main.Engine.AllScanners, false);
            SetScanners();

            Main.StartClean(this, false);
        }

        public void SetScanners()
        {
        }
        #endregion
        #region other events
        private void OnSelectAllCheckedChanged(object sender, EventArgs e)
        {
        }

        private void SetSelectAllChecked(bool value)
        {
        }

        /// <summary>
        /// Rebuilds the rows, which also consumes any pending sort request.
        /// </summary>
        private void chkShowHidePersonalDetails_CheckedChanged(object sender, EventArgs e)
        {
            UpdateList();
        }
        #endregion

        /// <summary>
        /// P/Invoke declarations for walking a directory with the Win32 find functions.
        /// </summary>
        internal static class NativeMethods
        {
            /// <summary>
            /// A Win32 FILETIME: a 64-bit count of 100 ns intervals since 1601 UTC, split into two
            /// 32-bit halves. It is combined as ((ulong)dwHighDateTime &lt;&lt; 32) |
            /// dwLowDateTime.
            /// </summary>
            public struct FILETIME
            {
                public uint dwLowDateTime;
                public uint dwHighDateTime;
            }

            /// <summary>
            /// Field order and the Unicode layout must match the Win32 WIN32_FIND_DATA that
            /// FindFirstFile and FindNextFile fill. A handle from FindFirstFile is released with
            /// FindClose.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
            public struct WIN32_FIND_DATA
            {
                public FileAttributes dwFileAttributes;
                public FILETIME ftCreationTime;
                public FILETIME ftLastAccessTime;
                public FILETIME ftLastWriteTime;
                /// <summary>
                /// The file size is ((ulong)nFileSizeHigh &lt;&lt; 32) + nFileSizeLow, so files
                /// over 4 GB need both halves.
                /// </summary>
                public uint nFileSizeHigh;
                public uint nFileSizeLow;
                public uint dwReserved0;
                public uint dwReserved1;
                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PATH)]
                public string cFileName;
                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_ALTERNATE)]
                public string cAlternate;
            }

            /// <summary>
            /// These match the SizeConst values of cFileName and cAlternate.
            /// </summary>
            public const int MAX_PATH = 260;
            /// <summary>
            /// Fourteen characters hold an 8.3 short name plus its terminator.
            /// </summary>
            public const int MAX_ALTERNATE = 14;

            /// <summary>
            /// On failure it returns INVALID_HANDLE_VALUE, which is -1 and not zero, so a result
            /// check must compare against -1.
            /// </summary>
            [DllImport("kernel32", CharSet = CharSet.Unicode)]
            public static extern IntPtr FindFirstFile(string lpFileName, out WIN32_FIND_DATA lpFindFileData);

            /// <summary>
            /// Returns false once no more files match, and also on other errors. Only FindClose
            /// sets the last-error value here.
            /// </summary>
            [DllImport("kernel32", CharSet = CharSet.Unicode)]
            public static extern bool FindNextFile(IntPtr hFindFile, out WIN32_FIND_DATA lpFindFileData);

            [DllImport("kernel32.dll", SetLastError = true)]
            public static extern bool FindClose(IntPtr hFindFile);
        }

        private void ScreenLocalDocuments_VisibleChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the vault screen after the master password prompt. An expired trial without
        /// registration goes to BeforeClean, unless the vault already holds items.
        /// </summary>
        private void OnOpenFilesVault(object sender, EventArgs e)
        {
            if (_bwEncrypt.IsBusy || _bwExport.IsBusy)
            {
                return;
            }

            if (Main == null)
            {
                return;
            }

            // An expired trial can still open the vault when it already holds items, so stored
            // files stay reachable.
            if ((!LocalSettings.Regged) && Main.IsTrialExpired && Main.Quarantine.Items.Count == 0)
            {
                Main.ShowScreen(ScreenControls.BeforeClean);
                return;
            }

            if (Main.ScanState == ScanStates.Done || Main.ScanState == ScanStates.Canceled)
            {
                // The vault opens only after the master password prompt succeeds.
                if (!Main.ShowEnterMasterPrompt(LogonOptions.AddMaster, true))
                {
                    return;
                }

                // The files manager is refreshed before it is shown, so it lists the current vault
                // contents.
                Main.scrFilesManager.UpdateGui();
                Main.ShowScreen(ScreenControls.FilesManager);
            }
        }

        /// <summary>
        /// Switches to the vault without a password prompt, because OnEncrypt already required one
        /// before the work started.
        /// </summary>
        private void OpenFilesValutAfterEncrypt(object sender, EventArgs e)
        {
            if (Main.ScanState == ScanStates.Done || Main.ScanState == ScanStates.Canceled)
            {
                Main.scrFilesManager.UpdateGui();
                Main.ShowScreen(ScreenControls.FilesManager);
            }
        }

        /// <summary>
        /// Checks the guards, requires at least one checked row and the master password, then
        /// starts the encrypt worker with ScanState set to Invoked.
        /// </summary>
        private void OnEncrypt(object sender, EventArgs e)
        {
            if (_bwEncrypt.IsBusy || _bwExport.IsBusy)
            {
                return;
            }

            if (Main == null)
            {
                return;
            }

            // While the guide's second panel points at this button, a click does nothing.
            if (Main.CurrentVisibleGuidePanel == MainWindow.GuideVisiblePanel.GuidePanelDocuments2Nd)
            {
                return;
            }

            if ((!LocalSettings.Regged) && Main.IsTrialExpired)
            {
                Main.ShowScreen(ScreenControls.BeforeClean);
                return;
            }

            if (Main != null)
            {
                if (Main.ScanState == ScanStates.Done || Main.ScanState == ScanStates.Canceled)
                {
                    bool isOneChecked = false;
                    foreach (GLItem item in list.Items)
                    {
                        var doc = item.Tag;
                        if (item.SubItems.Count != 0 && item.SubItems[0].Checked)
                        {
                            isOneChecked = true;
                            break;
                        }
                    }
                    if (!isOneChecked)
                    {
                        // With nothing checked, a modal message is shown while Main is dimmed, and
                        // the encryption does not start.
                        MessageDialog md = new MessageDialog(Main, Strings.ScreenUserPass_btnEncrypt_Click_PleaseSelectAtLeastOneRecord, String.Empty, false, 10, false, false);
                        Main.DimAll();
                        md.ShowDialog();
                        Main.UnDimAll();
                        return;
                    }

                    // A failed or cancelled password prompt leaves ScanState unchanged and starts
                    // nothing.
                    if (!Main.ShowEnterMasterPrompt(LogonOptions.AddMaster, true))
                    {
                        return;
                    }

                    // The animation starts first, so it is visible when the first progress text
                    // arrives.
                    ScanGif();

                    // While Invoked, column clicks, check changes and hovers on the list are
                    // ignored, and ignore and vault wait for Done.
                    Main.ScanState = ScanStates.Invoked;
                    // The worker reads list.Items on its own thread. UpdateGui refuses to rebuild
                    // the rows until it finishes.
                    _bwEncrypt.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Shows the outcome, returns ScanState to Done, stops the animation, switches to the
        /// vault, rebuilds the rows and lists any skipped files.
        /// </summary>
        private void bwEncrypt_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            // Waits up to 10 seconds for the worker to finish its current bucket. The status text
            // is written only when the lock is obtained, and ReleaseMutex is called only then,
            // since releasing a mutex not held throws.
            if (mx.WaitOne(10000))
            {
                if (e.Cancelled)
                {
                    lbAsScanGif.Invoke(new MethodInvoker(() =>
                    {
                        lbAsScanGif.Text = Strings.ScreenRecords_bwExport_RunWorkerCompleted_Canceled + "!";
                    }));
                }
                else if (e.Error != null)
                {
                    lbAsScanGif.Invoke(new MethodInvoker(() =>
                    {
                        lbAsScanGif.Text = Strings.Scheduler_WarningError + ": " + e.Error.Message;
                    }));
                }
                else
                {
                    lbAsScanGif.Invoke(new MethodInvoker(() =>
                    {
                        lbAsScanGif.Text = Strings.WizardEdgeSteps_WizardChromeSteps_Done_ + "!";
                    }));
                }

                // Repaints the label at once, so the outcome text shows before the screen switch
                // below.
                lbAsScanGif.Invoke(new MethodInvoker(() =>
                {
                    lbAsScanGif.Refresh();
                }));
                mx.ReleaseMutex();
            }

            // The state must return to Done before OpenFilesValutAfterEncrypt, which only switches
            // screens in Done or Canceled, and before UpdateGui re-enables the row buttons. It is
            // reset whether the work finished, failed or was cancelled.
            Main.ScanState = ScanStates.Done;

            // Stops the animation loop. Its completed handler then hides the status text.
            _bwScanGif.CancelAsync();

            // Switches to the vault once encryption ends.
            OpenFilesValutAfterEncrypt(sender, e);
            // The worker is no longer busy here, so UpdateGui rebuilds the rows without the moved
            // documents.
            UpdateGui();

            // The names Quarantine.Add reported as skipped. The dialog appears only when there is
            // at least one.
            List<string> skippedFilesResult = (e.Error == null && !e.Cancelled) ? (List<string>)e.Result : null;
            if (skippedFilesResult != null && skippedFilesResult.Count > 0)
            {
                // The skipped-files dialog opens on the files manager after the switch to the
                // vault screen.
                Main.scrFilesManager.ShowSkippedDialog(skippedFilesResult);
            }
        }

        private void bwEncrypt_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Takes the same lock as the worker's buckets. If it is not free at once, this
            // update is not shown.
            if (list != null && mx.WaitOne(0))
            {
                // Shown without scaling, because the worker reports bucket numbers 1..100, which
                // are already percentages.
                double percent = (e.ProgressPercentage);

                // Invalidate, Update, Refresh and DoEvents force the new percentage to paint
                // before the worker takes the lock for its next bucket.
                lbAsScanGif.Invoke(new MethodInvoker(() =>
                {
                    lbAsScanGif.Text = string.Format("{0}{1}{2}", Strings.ScreenUserPass_bwEncrypt_ProgressChanged_Encrypting, Environment.NewLine, (Math.Floor(percent) + "%"));
                    lbAsScanGif.Invalidate();
                    lbAsScanGif.Update();
                    lbAsScanGif.Refresh();
                    Application.DoEvents();
                }));
                mx.ReleaseMutex();
            }
        }

        /// <summary>
        /// Runs on the worker thread. It collects the checked rows, splits them into 100 buckets,
        /// moves each bucket's documents into the vault under the mutex, and returns the skipped
        /// file names as e.Result.
        /// </summary>
        private void bwEncrypt_DoWork(object sender, DoWorkEventArgs e)
        {
            var skippedFilenames = new List<string>();

            // Lets Quarantine.Add report through this same worker, so its values reach
            // bwEncrypt_ProgressChanged alongside the bucket numbers.
            var progressDelegate = new Quarantine.ProgressDelegate(_bwEncrypt.ReportProgress);
            // Shows 0% before the first bucket is processed.
            _bwEncrypt.ReportProgress(0);

            // Maps a bucket number from 1 to 100 to the rows it holds. Only buckets that receive a
            // row get a key.
            Dictionary<int, List<GLItem>> itemsLib = new Dictionary<int, List<GLItem>>();

            List<GLItem> checkedItems = new List<GLItem>();
            // A row counts as selected when its first cell is checked. Document.Checked is not
            // consulted.
            foreach (GLItem item in list.Items)
            {
                if (item.SubItems.Count != 0 && item.SubItems[0].Checked)
                {
                    checkedItems.Add(item);
                }
            }
            // Splits the checked rows into 100 progress buckets keyed 1..100, so each bucket moves
            // the bar by one percent. With 250 rows divBy is 2.5: row index 0 goes to ceil(1 /
            // 2.5) = 1 and index 249 to ceil(250 / 2.5) = 100. With 3 rows divBy is 0.03, so they
            // land in buckets 34, 67 and 100 and the rest stay empty. An empty selection never
            // enters the loop, so a zero divBy is never divided by.
            decimal divBy = ((decimal)checkedItems.Count / 100);
            for (int i = 0; i < checkedItems.Count; i++)
            {
                int whichRepOfPercentage = (int)Math.Ceiling((i + 1) / divBy);
                List<GLItem> tempItems;
                if (itemsLib.ContainsKey(whichRepOfPercentage))
                {
                    tempItems = itemsLib[whichRepOfPercentage];
                }
                else
                {
                    tempItems = new List<GLItem>();
                    itemsLib.Add(whichRepOfPercentage, tempItems);
                }

                tempItems.Add(checkedItems[i]);
                itemsLib[whichRepOfPercentage] = tempItems;
            }

            // Walks all 100 buckets even when most are empty, so the reported progress always
            // reaches 100. Each bucket is handled while holding mx, which the progress and
            // completion handlers also take. Label updates therefore fall between buckets, never
            // inside one.
            for (int i = 1; i <= 100; i++)
            {
                // A Mutex belongs to the thread that acquired it, so the release below must stay
                // on this worker thread and inside this branch. A bucket's rows are handled only
                // when the lock is obtained within 10 seconds.
                if (mx.WaitOne(10000))
                {
                    if (itemsLib.ContainsKey(i))
                    {
                        foreach (GLItem item in itemsLib[i])
                        {
                            var doc = item.Tag as Document;
                            var oInfo = new System.IO.FileInfo(doc.FileName);

                            // Each document goes to the vault under its full path, its type text
                            // and the UserDefFile option.
                            Quarantine.FileStatusData filestatus = new Quarantine.FileStatusData();

                            filestatus.FileDetails = new Quarantine.FileDetails
                            {
                                Name = doc.FileName,
                                Type = Document.TypeToStr(doc.Type),
                                Option = Quarantine.ItemType.UserDefFile
                            };
                            // The document leaves FoundDocuments before it is handed to the vault,
                            // so the UpdateGui after completion no longer lists it. This happens
                            // whatever Quarantine.Add then reports as skipped.
                            Main.Engine.DocumentsScanner.FoundDocuments.Remove(doc);

                            var skipped = new List<string>();
                            // Skipped names come back per call and are merged into one list, which
                            // becomes e.Result for the completion handler.
                            Main.Quarantine.Add(filestatus, 0, progressDelegate, out skipped);
                            Util.StringExtensions.AddIfUniqueRange(skippedFilenames, skipped);
                        }
                    }
                    mx.ReleaseMutex();
                }

                // Progress is reported after every bucket, even when the lock was not obtained.
                // The one-millisecond sleep gives the UI thread a turn at the lock.
                _bwEncrypt.ReportProgress(i);
                Thread.Sleep(1);
            }

            // The merged skipped names become e.Result, which bwEncrypt_RunWorkerCompleted reads
            // only when the work neither failed nor was cancelled.
            e.Result = skippedFilenames;
        }

        /// <summary>
        /// Moves the checked documents from FoundDocuments into the scanner's Excluded collection,
        /// then rebuilds the rows without them.
        /// </summary>
        private void OnIgnore(object sender, EventArgs e)
        {
            if (_bwEncrypt.IsBusy || _bwExport.IsBusy)
            {
                return;
            }

            if (Main == null)
            {
                return;
            }

            if ((!LocalSettings.Regged) && Main.IsTrialExpired)
            {
                Main.ShowScreen(ScreenControls.BeforeClean);
                return;
            }

            if (Main != null)
            {
                if (Main.ScanState == ScanStates.Done || Main.ScanState == ScanStates.Canceled)
                {
                    // Reads the row's check rather than Document.Checked. list.Items is not
                    // changed here, so enumerating it while removing from FoundDocuments is fine,
                    // and UpdateGui rebuilds the rows afterwards.
                    foreach (var glItem in list.Items)
                    {
                        var doc = ((GLItem)glItem).Tag as Document;
                        if (((GLItem)glItem).SubItems[0].Checked)
                        {
                            Main.Engine.DocumentsScanner.FoundDocuments.Remove(doc);
                            // Each ignored document is added to Excluded in the order the rows
                            // appear.
                            Main.Engine.DocumentsScanner.Excluded.Add(doc);
                        }
                    }

                    UpdateGui();
                }
            }
        }

        /// <summary>
        /// Sets the list's tooltip to the hovered cell's text. Rows with an empty or
        /// whitespace-only text get no tooltip.
        /// </summary>
        private void list_HoverEvent(object source, HoverEventArgs e)
        {
            if (Main != null)
            {
                if (Main.ScanState == ScanStates.InProgress || Main.ScanState == ScanStates.Invoked)
                {
                    return;
                }
            }

            // -1 means the pointer is not over an item.
            if (e.ItemIndex == -1)
            {
                return;
            }

            string text = string.Empty;

            if (e.ColumnIndex == 0)
            {
                // Column 0 shows only FileInfo.Name, so its tooltip uses the Document's own text
                // instead of the cell's.
                text = list.Items[e.ItemIndex].Tag.ToString();
            }
            else
            {
                text = list.Items[e.ItemIndex].SubItems[e.ColumnIndex].Text;
            }

            if (string.IsNullOrWhiteSpace(text))
            {
                return;
            }

            // One tooltip serves the whole list control, so its text is replaced for each hovered
            // cell.
            _tooltip.SetToolTip(list, text);
        }

        /// <summary>
        /// Clears, disposes and replaces the shared ToolTip on every cell change.
        /// </summary>
        private void list_MouseOverCell(object source, HoverEventArgs e)
        {
            // A fresh ToolTip per cell keeps the last cell's text from showing on the next one.
            _tooltip.RemoveAll();
            _tooltip.Dispose();
            _tooltip = new ToolTip();
        }

        /// <summary>
        /// Opens Explorer at the selected document's folder. An expired trial without registration
        /// goes to BeforeClean instead.
        /// </summary>
        private void list_DoubleClick(object sender, EventArgs e)
        {
            if (Main == null)
            {
                return;
            }

            if ((!LocalSettings.Regged) && Main.IsTrialExpired)
            {
                Main.ShowScreen(ScreenControls.BeforeClean);
                return;
            }

            var lb = sender as GlacialList;
            if (lb == null)
            {
                return;
            }
            // Only a double-click made while selecting a row opens a location.
            if (lb.ListStates != ListView.ListStates.stateSelecting)
            {
                return;
            }

            lb.PointToClient(Control.MousePosition);

            string detectedFolderFullPath = null;
            // The first selected row whose Tag is a Document supplies the path. The designer turns
            // multiselect off, so at most one row is selected.
            foreach (var c in lb.SelectedItems)
            {
                if (c is GLItem && (c as GLItem).Selected)
                {
                    object tempTag = (c as GLItem).Tag;
                    if (tempTag != null)
                    {
                        Document doc = tempTag as Document;
                        if (doc != null)
                        {
                            detectedFolderFullPath = doc.FileName;
                            break;
                        }
                    }
                }
            }

            if (!String.IsNullOrWhiteSpace(detectedFolderFullPath))
            {
                // explorer.exe with "/select," opens the containing folder with the file
                // highlighted. The quotes keep a path with spaces as one argument.
                Process.Start("explorer.exe", "/select, " + "\"" + detectedFolderFullPath + "\"");
            }
        }

        /// <summary>
        /// The components container owns imageList. The child controls are disposed by the base
        /// class through its Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer
        /// <summary>
        /// Designer layout at 96 DPI. The constructor later replaces the column widths, the texts,
        /// the saveLog settings and several fonts and colors set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScreenLocalDocuments));
            DALLELOR.UI.ListView.GLColumn glcolumn1 = new DALLELOR.UI.ListView.GLColumn();
            DALLELOR.UI.ListView.GLColumn glcolumn2 = new DALLELOR.UI.ListView.GLColumn();
            DALLELOR.UI.ListView.GLColumn glcolumn3 = new DALLELOR.UI.ListView.GLColumn();
            DALLELOR.UI.ListView.GLColumn glcolumn4 = new DALLELOR.UI.ListView.GLColumn();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.lbPleaseUseDeepScan = new System.Windows.Forms.Label();
            this.saveLog = new System.Windows.Forms.SaveFileDialog();
            this.pbUpitnikLogin = new System.Windows.Forms.PictureBox();
            this.lMessage = new System.Windows.Forms.Label();
            this.lFiles = new System.Windows.Forms.Label();
            this.chkDeepScan = new DALLELOR.UI.CustomCheckBox();
            this.btnScan = new DALLELOR.UI.ImageButton();
            this.btnEncrypt = new DALLELOR.UI.ImageButton();
            this.btnIgnore = new DALLELOR.UI.ImageButton();
            this.btnFilesVault = new DALLELOR.UI.ImageButton();
            this.lctpFiles = new DALLELOR.UI.LabelCtp();
            this.btnExport = new DALLELOR.UI.LabelDisabled();
            this.lbAsScanGif = new DALLELOR.UI.TransparentControl();
            this.list = new DALLELOR.UI.ListView.GlacialList();
            this.lbLineTop = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbUpitnikLogin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnScan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEncrypt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnIgnore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFilesVault)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new System.Drawing.Size(14, 9);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(0, 312);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 117;
            this.label1.Text = "label1";
            this.label1.Visible = false;
            // 
            // lbPleaseUseDeepScan
            // 
            this.lbPleaseUseDeepScan.AutoSize = true;
            this.lbPleaseUseDeepScan.BackColor = System.Drawing.Color.Transparent;
            this.lbPleaseUseDeepScan.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPleaseUseDeepScan.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(97)))), ((int)(((byte)(189)))));
            this.lbPleaseUseDeepScan.Location = new System.Drawing.Point(15, 305);
            this.lbPleaseUseDeepScan.Name = "lbPleaseUseDeepScan";
            this.lbPleaseUseDeepScan.Size = new System.Drawing.Size(430, 18);
            this.lbPleaseUseDeepScan.TabIndex = 135;
            this.lbPleaseUseDeepScan.Text = "* Please use Deep Scan to perform a more thorough scan of your computer.";
            // 
            // saveLog
            // 
            this.saveLog.DefaultExt = "xml";
            this.saveLog.FileName = "errorlog";
            this.saveLog.Filter = "XML Files (*.xml)|*.xml";
            // 
            // pbUpitnikLogin
            // 
            this.pbUpitnikLogin.BackColor = System.Drawing.Color.Transparent;
            this.pbUpitnikLogin.Image = global::DALLELOR.Properties.Resources.main_info;
            this.pbUpitnikLogin.Location = new System.Drawing.Point(729, 246);
            this.pbUpitnikLogin.Margin = new System.Windows.Forms.Padding(0);
            this.pbUpitnikLogin.Name = "pbUpitnikLogin";
            this.pbUpitnikLogin.Size = new System.Drawing.Size(20, 20);
            this.pbUpitnikLogin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbUpitnikLogin.TabIndex = 152;
            this.pbUpitnikLogin.TabStop = false;
            // 
            // lMessage
            // 
            this.lMessage.AutoEllipsis = true;
            this.lMessage.BackColor = System.Drawing.Color.Transparent;
            this.lMessage.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lMessage.ForeColor = System.Drawing.Color.White;
            this.lMessage.Location = new System.Drawing.Point(665, 279);
            this.lMessage.Name = "lMessage";
            this.lMessage.Size = new System.Drawing.Size(220, 90);
            this.lMessage.TabIndex = 151;
            this.lMessage.Text = "Lorem ipsum dolor sit amet, conscenitur adipiscing elit";
            this.lMessage.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lFiles
            // 
            this.lFiles.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lFiles.Location = new System.Drawing.Point(754, 246);
            this.lFiles.Name = "lFiles";
            this.lFiles.Size = new System.Drawing.Size(97, 20);
            this.lFiles.TabIndex = 150;
            this.lFiles.Text = "Files *";
            this.lFiles.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkDeepScan
            // 
            this.chkDeepScan.AutoSize = true;
            this.chkDeepScan.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkDeepScan.BackColor = System.Drawing.Color.Transparent;
            this.chkDeepScan.CheckBoxPosition = DALLELOR.UI.CustomCheckBox.VerticalAlignment.Middle;
            this.chkDeepScan.ForeColor = System.Drawing.Color.White;
            this.chkDeepScan.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(151)))), ((int)(((byte)(159)))), ((int)(((byte)(170)))));
            this.chkDeepScan.Image = null;
            this.chkDeepScan.ImageDisabledChecked = global::DALLELOR.Properties.Resources.checkbox_check2_disabled;
            this.chkDeepScan.ImageDisabledUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2_disabled;
            this.chkDeepScan.ImageNormalChecked = global::DALLELOR.Properties.Resources.checkbox_check2;
            this.chkDeepScan.ImageNormalUnhecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2;
            this.chkDeepScan.ImagePress = global::DALLELOR.Properties.Resources.checkbox_check2pressed;
            this.chkDeepScan.ImageTrackingChecked = global::DALLELOR.Properties.Resources.checkbox_check2hover;
            this.chkDeepScan.ImageTrackingUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2hover;
            this.chkDeepScan.IssueCount = -1;
            this.chkDeepScan.Location = new System.Drawing.Point(390, 372);
            this.chkDeepScan.Margin = new System.Windows.Forms.Padding(0);
            this.chkDeepScan.Name = "chkDeepScan";
            this.chkDeepScan.RadioButton = false;
            this.chkDeepScan.Size = new System.Drawing.Size(150, 23);
            this.chkDeepScan.TabIndex = 159;
            this.chkDeepScan.Tag = 0;
            this.chkDeepScan.Text = "Deep scan*";
            this.chkDeepScan.TextColor = System.Drawing.Color.White;
            // 
            // btnScan
            // 
            this.btnScan.BackColor = System.Drawing.Color.Transparent;
            this.btnScan.GuideEventHandled = false;
            this.btnScan.HeaderButton = false;
            this.btnScan.HorizontalniPomakTexta = 0;
            this.btnScan.Image = global::DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnScan.ImageDisabled = global::DALLELOR.Properties.Resources.btn_disabled;
            this.btnScan.ImageNormal = global::DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnScan.ImagePressed = global::DALLELOR.Properties.Resources.btn_main_color1_pressed;
            this.btnScan.ImageTracking = global::DALLELOR.Properties.Resources.btn_main_color1_hover;
            this.btnScan.InitialImage = global::DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnScan.IsPressed = false;
            this.btnScan.Location = new System.Drawing.Point(390, 334);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new System.Drawing.Size(115, 30);
            this.btnScan.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnScan.TabIndex = 158;
            this.btnScan.TabStop = false;
            this.btnScan.Text = "Scan*";
            this.btnScan.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnScan.TextAlternateColor = System.Drawing.Color.White;
            this.btnScan.TextColor = System.Drawing.Color.White;
            this.btnScan.TextDisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnScan.TextFont = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
            this.btnScan.TextHoverColor = System.Drawing.Color.White;
            this.btnScan.Click += new System.EventHandler(this.OnScanClick);
            // 
            // btnEncrypt
            // 
            this.btnEncrypt.BackColor = System.Drawing.Color.Transparent;
            this.btnEncrypt.GuideEventHandled = false;
            this.btnEncrypt.HeaderButton = false;
            this.btnEncrypt.HorizontalniPomakTexta = 0;
            this.btnEncrypt.Image = global::DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnEncrypt.ImageDisabled = global::DALLELOR.Properties.Resources.btn_disabled;
            this.btnEncrypt.ImageNormal = global::DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnEncrypt.ImagePressed = global::DALLELOR.Properties.Resources.btn_main_color1_pressed;
            this.btnEncrypt.ImageTracking = global::DALLELOR.Properties.Resources.btn_main_color1_hover;
            this.btnEncrypt.InitialImage = global::DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnEncrypt.IsPressed = false;
            this.btnEncrypt.Location = new System.Drawing.Point(523, 334);
            this.btnEncrypt.Name = "btnEncrypt";
            this.btnEncrypt.Size = new System.Drawing.Size(115, 30);
            this.btnEncrypt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnEncrypt.TabIndex = 155;
            this.btnEncrypt.TabStop = false;
            this.btnEncrypt.Text = "Encrypt*";
            this.btnEncrypt.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnEncrypt.TextAlternateColor = System.Drawing.Color.White;
            this.btnEncrypt.TextColor = System.Drawing.Color.White;
            this.btnEncrypt.TextDisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnEncrypt.TextFont = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
            this.btnEncrypt.TextHoverColor = System.Drawing.Color.White;
            this.btnEncrypt.Click += new System.EventHandler(this.OnEncrypt);
            // 
            // btnIgnore
            // 
            this.btnIgnore.BackColor = System.Drawing.Color.Transparent;
            this.btnIgnore.GuideEventHandled = false;
            this.btnIgnore.HeaderButton = false;
            this.btnIgnore.HorizontalniPomakTexta = 0;
            this.btnIgnore.Image = global::DALLELOR.Properties.Resources.btn_main_color3_normal;
            this.btnIgnore.ImageDisabled = global::DALLELOR.Properties.Resources.btn_disabled;
            this.btnIgnore.ImageNormal = global::DALLELOR.Properties.Resources.btn_main_color3_normal;
            this.btnIgnore.ImagePressed = global::DALLELOR.Properties.Resources.btn_main_color3_pressed;
            this.btnIgnore.ImageTracking = global::DALLELOR.Properties.Resources.btn_main_color3_hover;
            this.btnIgnore.InitialImage = global::DALLELOR.Properties.Resources.btn_main_color3_normal;
            this.btnIgnore.IsPressed = false;
            this.btnIgnore.Location = new System.Drawing.Point(256, 334);
            this.btnIgnore.Name = "btnIgnore";
            this.btnIgnore.Size = new System.Drawing.Size(115, 30);
            this.btnIgnore.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnIgnore.TabIndex = 154;
            this.btnIgnore.TabStop = false;
            this.btnIgnore.Text = "Ignore*";
            this.btnIgnore.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnIgnore.TextAlternateColor = System.Drawing.Color.White;
            this.btnIgnore.TextColor = System.Drawing.Color.White;
            this.btnIgnore.TextDisabledColor = System.Drawing.Color.Bisque;
            this.btnIgnore.TextFont = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
            this.btnIgnore.TextHoverColor = System.Drawing.Color.White;
            this.btnIgnore.Click += new System.EventHandler(this.OnIgnore);
            // 
            // btnFilesVault
            // 
            this.btnFilesVault.GuideEventHandled = false;
            this.btnFilesVault.HeaderButton = false;
            this.btnFilesVault.HorizontalniPomakTexta = 0;
            this.btnFilesVault.Image = global::DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnFilesVault.ImageDisabled = global::DALLELOR.Properties.Resources.btn_disabled;
            this.btnFilesVault.ImageNormal = global::DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnFilesVault.ImagePressed = global::DALLELOR.Properties.Resources.btn_main_color1_pressed;
            this.btnFilesVault.ImageTracking = global::DALLELOR.Properties.Resources.btn_main_color1_hover;
            this.btnFilesVault.InitialImage = global::DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnFilesVault.IsPressed = false;
            this.btnFilesVault.Location = new System.Drawing.Point(695, 25);
            this.btnFilesVault.Name = "btnFilesVault";
            this.btnFilesVault.Size = new System.Drawing.Size(158, 50);
            this.btnFilesVault.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnFilesVault.TabIndex = 153;
            this.btnFilesVault.TabStop = false;
            this.btnFilesVault.Text = "Files Vault*";
            this.btnFilesVault.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFilesVault.TextAlternateColor = System.Drawing.Color.White;
            this.btnFilesVault.TextColor = System.Drawing.Color.White;
            this.btnFilesVault.TextDisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnFilesVault.TextFont = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFilesVault.TextHoverColor = System.Drawing.Color.White;
            this.btnFilesVault.Click += new System.EventHandler(this.OnOpenFilesVault);
            // 
            // lctpFiles
            // 
            this.lctpFiles.ErrorRange = 4;
            this.lctpFiles.Font = new System.Drawing.Font("Trebuchet MS", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lctpFiles.Image = global::DALLELOR.Properties.Resources.browserbar_4;
            this.lctpFiles.Images = ((System.Collections.Generic.List<System.Drawing.Image>)(resources.GetObject("lctpFiles.Images")));
            this.lctpFiles.IssueCount = 0;
            this.lctpFiles.Location = new System.Drawing.Point(690, 111);
            this.lctpFiles.Margin = new System.Windows.Forms.Padding(0);
            this.lctpFiles.Name = "lctpFiles";
            this.lctpFiles.OnlyNumbers = false;
            this.lctpFiles.ScannerType = 0;
            this.lctpFiles.Size = new System.Drawing.Size(160, 125);
            this.lctpFiles.TabIndex = 149;
            this.lctpFiles.TextColor = System.Drawing.Color.White;
            this.lctpFiles.TextColorGreen = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(214)))), ((int)(((byte)(37)))));
            this.lctpFiles.TextColorOrange = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(175)))), ((int)(((byte)(20)))));
            this.lctpFiles.TextColorOrangeDark = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(129)))), ((int)(((byte)(51)))));
            this.lctpFiles.TextColorRed = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lctpFiles.TextNovi = "99999999";
            // 
            // btnExport
            // 
            this.btnExport.AutoSize = true;
            this.btnExport.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExport.ForeColor = System.Drawing.Color.White;
            this.btnExport.Location = new System.Drawing.Point(15, 372);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(76, 18);
            this.btnExport.TabIndex = 136;
            this.btnExport.Text = "Export Log*";
            this.btnExport.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // lbAsScanGif
            // 
            this.lbAsScanGif.BackColor = System.Drawing.Color.Transparent;
            this.lbAsScanGif.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbAsScanGif.Image = Properties.Resources.scan_gif1;
            this.lbAsScanGif.Location = new System.Drawing.Point(340, 92);
            this.lbAsScanGif.Margin = new System.Windows.Forms.Padding(0);
            this.lbAsScanGif.Name = "lbAsScanGif";
            this.lbAsScanGif.Size = new System.Drawing.Size(220, 220);
            this.lbAsScanGif.TabIndex = 134;
            this.lbAsScanGif.TabStop = false;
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
            this.list.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.list.BorderStyle = System.Windows.Forms.FlatStyle.Flat;
            this.list.BorderWidth = 1;
            this.list.CheckBoxChecked = global::DALLELOR.Properties.Resources.checkbox_check2;
            this.list.CheckBoxPenOffsetHorizontal = 0;
            this.list.CheckBoxUnchecked = global::DALLELOR.Properties.Resources.checkbox_uncheck2;
            this.list.CheckBoxUncheckedDisabled = global::DALLELOR.Properties.Resources.checkbox_uncheck2_disabled;
            this.list.CheckBoxUncheckedPen = null;
            glcolumn1.ActivatedEmbeddedType = DALLELOR.UI.ListView.GLActivatedEmbeddedTypes.None;
            glcolumn1.Asteriks = false;
            glcolumn1.CheckBoxes = true;
            glcolumn1.CheckBoxInHeader = true;
            glcolumn1.Checked = false;
            glcolumn1.Enabled = false;
            glcolumn1.ImageAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            glcolumn1.MaxColumnWidth = 300;
            glcolumn1.MinimumColumnWidth = 50;
            glcolumn1.Name = "Column1";
            glcolumn1.NumericSort = false;
            glcolumn1.Text = "Column";
            glcolumn1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            glcolumn1.Width = 210;
            glcolumn2.ActivatedEmbeddedType = DALLELOR.UI.ListView.GLActivatedEmbeddedTypes.None;
            glcolumn2.Asteriks = false;
            glcolumn2.CheckBoxes = false;
            glcolumn2.CheckBoxInHeader = false;
            glcolumn2.Checked = false;
            glcolumn2.Enabled = false;
            glcolumn2.ImageAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            glcolumn2.MaxColumnWidth = 300;
            glcolumn2.MinimumColumnWidth = 50;
            glcolumn2.Name = "Column2";
            glcolumn2.NumericSort = false;
            glcolumn2.Text = "Column";
            glcolumn2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            glcolumn2.Width = 180;
            glcolumn3.ActivatedEmbeddedType = DALLELOR.UI.ListView.GLActivatedEmbeddedTypes.None;
            glcolumn3.Asteriks = false;
            glcolumn3.CheckBoxes = false;
            glcolumn3.CheckBoxInHeader = false;
            glcolumn3.Checked = false;
            glcolumn3.Enabled = false;
            glcolumn3.ImageAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            glcolumn3.MaxColumnWidth = 300;
            glcolumn3.MinimumColumnWidth = 50;
            glcolumn3.Name = "Column3";
            glcolumn3.NumericSort = false;
            glcolumn3.Text = "Column";
            glcolumn3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            glcolumn3.Width = 190;
            glcolumn4.ActivatedEmbeddedType = DALLELOR.UI.ListView.GLActivatedEmbeddedTypes.None;
            glcolumn4.Asteriks = false;
            glcolumn4.CheckBoxes = false;
            glcolumn4.CheckBoxInHeader = false;
            glcolumn4.Checked = false;
            glcolumn4.Enabled = false;
            glcolumn4.ImageAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            glcolumn4.MaxColumnWidth = 30;
            glcolumn4.MinimumColumnWidth = 26;
            glcolumn4.Name = "Column2x";
            glcolumn4.NumericSort = false;
            glcolumn4.Text = "";
            glcolumn4.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            glcolumn4.Width = 31;
            this.list.Columns.AddRange(new DALLELOR.UI.ListView.GLColumn[] {
            glcolumn1,
            glcolumn2,
            glcolumn3,
            glcolumn4});
            this.list.ControlStyle = DALLELOR.UI.ListView.GLControlStyles.SuperFlat;
            this.list.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.list.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.list.FullRowSelect = true;
            this.list.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.list.GridColorHorizontal = System.Drawing.Color.LightBlue;
            this.list.GridLines = DALLELOR.UI.ListView.GLGridLines.gridBoth;
            this.list.GridLinesInHeader = true;
            this.list.GridLineStyle = DALLELOR.UI.ListView.GLGridLineStyles.gridSolid;
            this.list.GridLineWidth = 1F;
            this.list.GridTypes = DALLELOR.UI.ListView.GLGridTypes.gridOnExists;
            this.list.HeaderContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.list.HeaderFont = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.list.HeaderHeight = 24;
            this.list.HeaderVisible = true;
            this.list.HeaderWordWrap = false;
            this.list.HideHorizontalScroll = true;
            this.list.HotColumnTracking = false;
            this.list.HotItemTracking = false;
            this.list.HotTrackingColor = System.Drawing.Color.LightGray;
            this.list.HoverEvents = true;
            this.list.HoverTime = 1;
            this.list.ImageColumnAccending = null;
            this.list.ImageColumnDescending = null;
            this.list.ImageList = this.imageList;
            this.list.ItemHeight = 24;
            this.list.ItemWordWrap = false;
            this.list.ListStates = DALLELOR.UI.ListView.ListStates.stateNone;
            this.list.Location = new System.Drawing.Point(15, 15);
            this.list.MinimalnaSirinaKolone = 0;
            this.list.MouseEventHandled = false;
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
            this.list.Size = new System.Drawing.Size(630, 288);
            this.list.SortType = DALLELOR.UI.ListView.SortTypes.InsertionSort;
            this.list.SuperFlatClickedColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.list.SuperFlatHeaderColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.list.TabIndex = 48;
            this.list.ColumnClickedEvent += new DALLELOR.UI.ListView.GlacialList.ClickedEventHandler(this.OnColumnClick);
            this.list.ItemChangedEvent += new DALLELOR.UI.ListView.ChangedEventHandler(this.OnListItemChanged);
            this.list.HoverEvent += new DALLELOR.UI.ListView.GlacialList.HoverEventDelegate(this.list_HoverEvent);
            this.list.MouseOverCell += new DALLELOR.UI.ListView.GlacialList.HoverEventDelegate(this.list_MouseOverCell);
            // 
            // lbLineTop
            // 
            this.lbLineTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(225)))), ((int)(((byte)(245)))));
            this.lbLineTop.Location = new System.Drawing.Point(665, 0);
            this.lbLineTop.Name = "lbLineTop";
            this.lbLineTop.Size = new System.Drawing.Size(2, 405);
            this.lbLineTop.TabIndex = 161;
            // 
            // ScreenLocalDocuments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.lbLineTop);
            this.Controls.Add(this.lbAsScanGif);
            this.Controls.Add(this.chkDeepScan);
            this.Controls.Add(this.btnScan);
            this.Controls.Add(this.btnEncrypt);
            this.Controls.Add(this.btnIgnore);
            this.Controls.Add(this.btnFilesVault);
            this.Controls.Add(this.pbUpitnikLogin);
            this.Controls.Add(this.lMessage);
            this.Controls.Add(this.lFiles);
            this.Controls.Add(this.lctpFiles);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.lbPleaseUseDeepScan);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.list);
            this.DoubleBuffered = true;
            this.Name = "ScreenLocalDocuments";
            this.Size = new System.Drawing.Size(900, 405);
            this.VisibleChanged += new System.EventHandler(this.ScreenLocalDocuments_VisibleChanged);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.pbUpitnikLogin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnScan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEncrypt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnIgnore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFilesVault)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// The row view. Each GLItem's Tag is the Document it shows.
        /// </summary>
        private GlacialList list;

        /// <summary>
        /// Receives the scanner's status messages but is created hidden.
        /// </summary>
        private Label label1;

        private ImageList imageList;

        private IContainer components;

        /// <summary>
        /// Shows the animation frames and the export and encrypt progress and outcome text.
        /// </summary>
        private TransparentControl lbAsScanGif;
        private Label lbPleaseUseDeepScan;

        private LabelDisabled btnExport;

        /// <summary>
        /// Its DefaultExt, Filter, FileName and InitialDirectory are set again in the constructor
        /// for a plain-text log.
        /// </summary>
        private SaveFileDialog saveLog;

        /// <summary>
        /// Public, so it can be reached from outside. Its click goes through OnOpenFilesVault.
        /// </summary>
        public ImageButton btnFilesVault;
        private PictureBox pbUpitnikLogin;
        private Label lMessage;
        private Label lFiles;
        /// <summary>
        /// Shows the vault item count and the scanner's issue count, refreshed by UpdateValues and
        /// DocumentsScanner_OnCounted.
        /// </summary>
        private LabelCtp lctpFiles;

        /// <summary>
        /// Public. Its bounds form the second GuidePunch area, and its GuideEventHandled follows
        /// the second guide panel.
        /// </summary>
        public ImageButton btnEncrypt;
        private ImageButton btnIgnore;

        public ImageButton btnScan;

        private CustomCheckBox chkDeepScan;
        private Label lbLineTop;
    }
}
