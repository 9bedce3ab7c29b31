using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DALLELOR.Properties;
using DALLELOR.Translation;
using DALLELOR.UI.ListView;
using Perpetuum;
using Setup;
using Util;

namespace DALLELOR.UI.Screens
{
 
    /// <summary>
    /// Summary description for ScreenRecords.
    /// </summary>
    public partial class ScreenRecords : UserControl , ICentralized
    {
        #region Fields

        private readonly BackgroundWorker _bwScanGif = new BackgroundWorker();
        private readonly BackgroundWorker _bwExport = new BackgroundWorker();
        private ToolTip _tooltip;

        #endregion

        #region Props

        public MainWindow Main { get; set; }
        #endregion

        #region Methods

        public ScreenRecords()
        {
            InitializeComponent();
            _tooltip = new ToolTip();
            #region Trans
            btnGoBack.Text = Strings.TxtGoBack;
            btnExport.Text = Strings.ScreenRecords_ScreenRecords_Export_log;          
            list.Columns[0].Text = Strings.ScreenRecords_ScreenRecords_Source;
            list.Columns[1].Text = Strings.ScreenRecords_ScreenRecords_Value;
            #endregion

            // Scales the designer pixel sizes by the DPI ratio. For example, 180 at a ratio of
            // 1.25 gives 225, and the cast drops any fraction.
            list.Columns[0].Width = (int)(list.Columns[0].Width * MainWindow.DpiRatio);
            list.Columns[1].Width = (int)(list.Columns[1].Width * MainWindow.DpiRatio);
            list.HeaderHeight = (int)(list.HeaderHeight * MainWindow.DpiRatio);
            list.ItemHeight = (int)(list.ItemHeight * MainWindow.DpiRatio);

            list.Items.Clear();
            // Replaces the designer's XML settings so the export is saved as a text file in the
            // user's Documents folder.
            saveLog.DefaultExt = "txt";
            saveLog.FileName = string.Format("{0}_{1}", LabelSetup.LabelNameNoSpace, Strings.ScreenRecords_ScreenRecords_Records);
            saveLog.Filter = "Text Files | *.txt";
            saveLog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            lbAsScanGif.Visible = false;

            _bwScanGif.WorkerSupportsCancellation = true;
            _bwScanGif.DoWork += bwScanGif_DoWork;
            _bwScanGif.RunWorkerCompleted += bwScanGif_RunWorkerCompleted;

            _bwExport.WorkerReportsProgress = true;
            _bwExport.WorkerSupportsCancellation = true;
            _bwExport.DoWork += bwExport_DoWork;
            _bwExport.ProgressChanged += bwExport_ProgressChanged;
            _bwExport.RunWorkerCompleted += bwExport_RunWorkerCompleted;
            SetSkin();
        }

        

         private void SetSkin()
        {
            #region ListView skin
            list.ForeColor = Skin.List.ItemColor;
            list.BackColor = Skin.List.BackgroundColor;
            list.SuperFlatClickedColor = Skin.List.HeaderClickedColor;
            list.SuperFlatHeaderColor = Skin.List.HeaderColor;
            list.GridColor = Skin.List.GridColor;
            list.BorderColor = Skin.List.BorderColor;
            list.SelectionColor = Skin.List.SelectionColor;
            list.SelectedTextColor = Skin.List.SelectedTextColor;
            list.GridColorHorizontal = Skin.List.ColorGridColorHorizontal;
            #endregion

            #region NB Style Credentials
            btnExport.ForeColor = btnGoBack.ForeColor = btnGoBack.TextColor = Skin.GlobalTextColor;
            btnGoBack.TextAlternateColor = Skin.GlobalTextColor;
            btnGoBack.TextHoverColor = Skin.GlobalTextColor;
            #endregion

        }
  
        public void UpdateGui()
        {
            Cursor = Cursors.WaitCursor;

            UpdateList(list);

            // The export link appears only when there is at least one row.
            btnExport.Visible = list.Count > 0;

            Cursor = Cursors.Default;
        }

        private void UpdateList(GlacialList list)
        {
            try
            {
                if (list == null || Main == null) return;

                list.BeginUpdate();

                // list
                list.Items.Clear();


                #region BrowserHistoryScanners
                foreach (var scanner in Main.Engine.BrowserHistoryScanners) 
                {
                    // Scanners with no results are skipped.
                    if ((scanner.Rezultati == null) || (scanner.Rezultati.Count <= 0)) continue;
                   
                    foreach (LocalRecords record in scanner.Rezultati)
                    {
                        AddItemToList(list, record, scanner);
                    }
                }
                #endregion

                #region CookieScanners
                foreach (var scanner in Main.Engine.CookieScanners)
                {
                    if ((scanner.Rezultati == null) || (scanner.Rezultati.Count <= 0)) continue;
                
                    foreach (LocalRecords record in scanner.Rezultati)// collect cookies
                    {
                        AddItemToList(list, record, scanner);
                    }
                }
                #endregion


                list.EndUpdate();
                list.Invalidate();
     
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Joins both values with a backslash when neither is blank, uses whichever one is not
        /// blank otherwise, and returns an empty string when both are blank.
        /// </summary>
        private static string RegKeyPath(string regKey, string value)
        {
            if (!string.IsNullOrWhiteSpace(regKey) && !string.IsNullOrWhiteSpace(value))
                return $"{regKey}\\{value}";

            if (!string.IsNullOrWhiteSpace(regKey))
                return regKey;

            if (!string.IsNullOrWhiteSpace(value))
                return value;

            return string.Empty;
        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds the Win32 WS_EX_COMPOSITED extended style so the control and its children
                // paint together double-buffered, which keeps the animation and list from
                // flickering.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            Util.Window.Move(Main.Handle);
        }

        private void AddItemToList(GlacialList list, LocalRecords records, Perpetuum.Scanner scanner)
        {
            var item = new GLItem(list) {ForeColor = Skin.List.ItemColor, Tag = records};
            var title = records.Title;
            if (scanner is IeCookiesScanner || scanner is IeScanner)
            {
                // Splits before each capital letter except the first, so "TypedUrls" becomes
                // "Typed Urls". Only the first two parts are kept, for the row only.
                var split = Regex.Split(records.Title, "(?<!^)(?=[A-Z])");
                title = string.Format("{0} {1}" ,split[0] , split[1]);
            }
            var scanType = new GLSubItem { Text = $"{GetTitleString(scanner)}: {title}" };
            var scanValue = new GLSubItem { Text = RegKeyPath(records.Source, records.Value) };
            item.SubItems.AddRange(new[] { scanType , scanValue});
            list.Items.Add(item);
        }

        private string GetTitleString(Perpetuum.Scanner scanner)
        {
            if (scanner is BrowserHistoryScanner)
                return Strings.SettingsSchedule_chkb_Browser_History;
            if (scanner is BrowserCookieScanner)
                return Strings.COOKIES;
            return string.Empty;
        }

        private int GetCheckItemsCount(GlacialList list)
        {
            if (list == null)                   return 0;
            if (list.Items.Count == 0)          return 0;
            var count = 0;
            foreach (var item in list.Items)
            {
                if (((GLItem)item).SubItems[0].Checked)
                    count++;
            }
            return count;
        }
        #endregion

        #region Events
        private void ScreenRecords_VisibleChanged(object sender, EventArgs e)
        {
            // The handler is attached on show and detached on hide, so repeated show and hide
            // cycles never add it twice.
            if (Visible)
            {
                list.HoverEvents = true;
                list.HoverEvent += list_HoverEvent;
                UpdateGui();
            }
            else
            {
                list.HoverEvents = false;
                list.HoverEvent -= list_HoverEvent;
            }
        }

        private void list_HoverEvent(object source, HoverEventArgs e)
        {
            // An item index of -1 means the pointer is not over a row.
            if (e.ItemIndex == -1) return;
            var text = list.Items[e.ItemIndex].SubItems[e.ColumnIndex].Text;
            if (string.IsNullOrWhiteSpace(text))
                return;
            _tooltip.SetToolTip(list, text);

        }

        #endregion

        #region export
        private void btnExport_Click(object sender, EventArgs e)
        {
            // While an export runs, the same link acts as Cancel, and its text is switched at the
            // start of each export.
            if (_bwExport.IsBusy && _bwExport.WorkerSupportsCancellation)
            {
                _bwExport.CancelAsync();
                return;
            }
            if (saveLog.ShowDialog() != DialogResult.OK)
                return;

            // The export worker opens the file in append mode, so the old file is deleted first.
            // Without this, exporting again to the same name would add to the previous content.
            Helper.DeleteFile(saveLog.FileName);
            Helper.SavedLogsLocations(saveLog.FileName);
            ScanGif();
            btnExport.Text = Strings.ScreenRecords_bwExport_DoWork_Cancel;
            _bwExport.RunWorkerAsync();
        }

        private void bwExport_DoWork(object sender, DoWorkEventArgs e)
        {
            var bw = sender as BackgroundWorker;
            int completed = 0;

            foreach (GLItem item in list.Items)
            {
                // Rows written before a cancel stay in the file.
                if (bw != null && bw.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                LocalRecords tag;
                if ((tag = item.Tag as LocalRecords) != null)
                {
                    using (var file = new System.IO.StreamWriter(saveLog.FileName, true))
                    {
                        file.WriteLine(Strings.ScreenRecords_ScreenRecords_Source + ": " + tag.Title + " " + Strings.ScreenRecords_ScreenRecords_Value + ": " + tag.Value);
                    }
                }
                completed++;
                // This reports a count of rows, not a percentage. The progress handler turns it
                // into a percent.
                _bwExport.ReportProgress(completed);
            }
        }
        private void bwExport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                lbAsScanGif.Invoke(new MethodInvoker(() => { lbAsScanGif.Text = Strings.ScreenRecords_bwExport_RunWorkerCompleted_Canceled + "!"; }));
            }
            else if (e.Error != null)
            {
                lbAsScanGif.Invoke(new MethodInvoker(() => { lbAsScanGif.Text = Strings.Scheduler_WarningError + ": " + e.Error.Message; }));
            }
            else
            {
                lbAsScanGif.Invoke(new MethodInvoker(() => { lbAsScanGif.Text = Strings.WizardEdgeSteps_WizardChromeSteps_Done_ + "!"; }));

            }
            // Stops the animation. Its completion handler hides the label, so the status text set
            // above stays visible only until the worker sees the cancel request.
            _bwScanGif.CancelAsync();
            btnExport.Text = Strings.ScreenRecords_ScreenRecords_Export_log;
        }

        private void bwExport_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (list != null)
            {
                // For example, 3 of 8 rows gives 37.5, which is shown as 37%. The handler runs
                // only after a row was counted, so Items.Count is at least 1 here.
                var percent = (double) (e.ProgressPercentage*100)/list.Items.Count;
                lbAsScanGif.Invoke(new MethodInvoker(() => { lbAsScanGif.Text = Strings.ScreenRecords_bwExport_ProgressChanged_Writing_log_file___ + Environment.NewLine + Math.Floor(percent) + "%"; }));
            }
        }

        
        #endregion

        #region gif

        private void ScanGif()
        {
            // RunWorkerAsync throws if the worker is already running, so a second start is
            // ignored.
            if (_bwScanGif.IsBusy) return;
            lbAsScanGif.Text = String.Empty;
            lbAsScanGif.Visible = true;
            _bwScanGif.RunWorkerAsync();
        }
        private void bwScanGif_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            lbAsScanGif.Visible = false;
        }

        private void bwScanGif_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = sender as BackgroundWorker;
            var list = new ImageAnimation();
            // Cycles through frames 0 to 11 at 200 ms each, so one full pass takes about 2.4 s. It
            // never ends on its own and stops only once CancelAsync is called from export
            // completion.
            for (var i = 0; i < 12; i++)
            {
                if (bw != null && bw.CancellationPending)
                    break;

                // Invoke needs a window handle, so frames are skipped until the control has one.
                if (IsHandleCreated)
                    Invoke(new Action<Image>((img) =>
                    {
                        if (lbAsScanGif != null && img != null)
                            lbAsScanGif.Image = img;

                    }), list.Images[i]);
                Thread.Sleep(200);
                // Setting i back to -1 makes the loop's i++ restart at frame 0, which keeps the
                // animation looping.
                if (i == 11)
                    i = -1; 
            }
        }

        #endregion
        #region Buttons
        private void btnGoBack_Click(object sender, EventArgs e)
        {
            // Going back is blocked while the animation runs, which covers the whole export.
            if(_bwScanGif.IsBusy) return;
            if (Main != null)
                Main.ShowScreen(ScreenControls.BrowserHist);
        }

        private void list_MouseOverCell(object source, HoverEventArgs e)
        {
            // Each cell mouse-over replaces the tooltip, which drops the text of the previous
            // cell.
            _tooltip.RemoveAll();
            _tooltip = new ToolTip();
        }
        #endregion
    }
}
