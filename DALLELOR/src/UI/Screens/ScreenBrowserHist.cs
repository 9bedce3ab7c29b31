using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DALLELOR.Properties;
using DALLELOR.Translation;
using Perpetuum;
using Setup;
using Util;

namespace DALLELOR.UI.Screens
{
    /// <summary>
    /// Browser history screen: per browser (Chrome, Firefox, Edge, Internet Explorer) the history
    /// and tracking records the scan found, with a box selecting the browsers to clean; scans the
    /// history and cookie scanners as the profile screen scans its group, cleans through the main
    /// window and opens the records list.
    /// </summary>
    public class ScreenBrowserHist : UserControl, ICentralized, IScannable, ICleanable, IGuide
    {
        public ImageButton btnScan;
        public ImageButton btnClean;
        public CustomCheckBox chkChromeHist;
        public CustomCheckBox chkFirefoxHist;
        public CustomCheckBox chkEdgeHist;
        public CustomCheckBox chkIeHist;
        private Label lTitle;
        private Label lRecords;

        public MainWindow Main { get; set; }

        public ScreenBrowserHist()
        {
            BackColor = Color.Transparent;
            Size = new Size(900, 420);
            lTitle = new Label { Location = new Point(170, 40), Size = new Size(560, 24), TextAlign = ContentAlignment.MiddleCenter, BackColor = Color.Transparent, Font = new Font("Trebuchet MS", 14F, FontStyle.Bold), ForeColor = Skin.GlobalTextColor };
            chkChromeHist = Box(0);
            chkFirefoxHist = Box(1);
            chkEdgeHist = Box(2);
            chkIeHist = Box(3);
            lRecords = new Label { Location = new Point(250, 300), Size = new Size(400, 22), TextAlign = ContentAlignment.MiddleCenter, BackColor = Color.Transparent, Cursor = Cursors.Hand, Font = new Font("Trebuchet MS", 10F, FontStyle.Underline), ForeColor = Skin.GlobalTextColor, Text = Strings.ScreenBrowserHist_ScreenBrowserHist_Tracking_records };
            lRecords.Click += (s, e) => Main.LocalPanelViewRecordsClick();
            btnScan = Button(new Point(320, 345), Strings.Btn_Scan_Now, Resources.btn_main_color1_normal, Resources.btn_main_color1_hover, Resources.btn_main_color1_pressed);
            btnScan.Click += OnScanClick;
            btnClean = Button(new Point(465, 345), Strings.Btn_Clean, Resources.btn_main_color3_normal, Resources.btn_main_color3_hover, Resources.btn_main_color3_pressed);
            btnClean.Click += OnCleanClick;
            Controls.AddRange(new Control[] { lTitle, chkChromeHist, chkFirefoxHist, chkEdgeHist, chkIeHist, lRecords, btnScan, btnClean });
            MouseMove += OnMouseMove;
        }

        private CustomCheckBox Box(int row)
        {
            var box = new CustomCheckBox { Location = new Point(250, 100 + row * 45), Size = new Size(400, 30), Checked = true, BackColor = Color.Transparent, TextColor = Skin.GlobalTextColor };
            box.CheckedChanged += (s, e) => UpdateCleanButton();
            return box;
        }

        private static ImageButton Button(Point location, string text, Image normal, Image hover, Image pressed)
        {
            return new ImageButton
            {
                Location = location, Size = new Size(115, 30), SizeMode = PictureBoxSizeMode.StretchImage, BackColor = Color.Transparent,
                Image = normal, ImageNormal = normal, InitialImage = normal, ImageTracking = hover, ImagePressed = pressed, ImageDisabled = Resources.btn_disabled,
                Text = text, TextAlignment = ContentAlignment.MiddleCenter, TextColor = Skin.Button.TextColor, TextHoverColor = Color.White,
                TextDisabledColor = Color.FromArgb(80, 255, 255, 255), TextFont = Helper.GetDefaultFont(10f)
            };
        }

        /// <summary>The history and cookie scanners of the browser of a box.</summary>
        private Scanner[] ScannersOf(CustomCheckBox box)
        {
            var engine = Main.Engine;
            if (box == chkChromeHist) return new Scanner[] { engine.ChromeScanner, engine.ChromeCookiesScanner };
            if (box == chkFirefoxHist) return new Scanner[] { engine.FirefoxScanner, engine.FirefoxCookiesScanner };
            if (box == chkEdgeHist) return new Scanner[] { engine.EdgiumHistoryScanner, engine.EdgiumCookiesScanner };
            return new Scanner[] { engine.IeScanner, engine.IeCookiesScanner };
        }

        private CustomCheckBox[] Boxes => new[] { chkChromeHist, chkFirefoxHist, chkEdgeHist, chkIeHist };

        public void UpdateGui()
        {
            if (Main == null) return;
            var names = new[] { Strings.SettingsAreas_chkb_Chrome, Strings.SettingsAreas_chkb_Firefox, Strings.Edge, Strings.SettingsAreas_chkb_IE };
            for (var i = 0; i < 4; i++)
            {
                // "Chrome (3)": the history and tracking records found for the browser.
                Boxes[i].Text = names[i];
                Boxes[i].IssueCount = ScannersOf(Boxes[i]).Sum(s => s.Count);
            }
            var records = Main.Engine.GetTotalItemCount(Main.Engine.CookieScanners);
            lRecords.Text = string.Format("{0} ({1})", Strings.ScreenBrowserHist_ScreenBrowserHist_Tracking_records, records);
            lTitle.Text = string.Format("{0}: {1}", Strings.lb_Browser, Main.Engine.GetTotalItemCount(Main.Engine.BrowserHistoryScanners) + records);
            UpdateCleanButton();
        }

        private void UpdateCleanButton()
        {
            if (Main == null) return;
            btnClean.Enabled = Boxes.Any(b => b.Checked && ScannersOf(b).Sum(s => s.Count) > 0);
        }

        public void UpdateGuiAfterClean()
        {
            UpdateGui();
        }

        public void PrepareForScan()
        {
            Main.Engine.AllScansCompleted += OnAllScansCompleted;
        }

        private void OnAllScansCompleted(int totalFound)
        {
            // Raised on the scan worker's thread.
            BeginInvoke(new MethodInvoker(() =>
            {
                UpdateGui();
                btnScan.Text = Strings.Btn_Scan_again;
            }));
        }

        /// <summary>As the profile screen: a Done or Canceled state scans this screen's groups, any other state cancels.</summary>
        public void OnScanClick(object sender, EventArgs e)
        {
            if (!LocalSettings.Regged && Main.IsTrialExpired)
            {
                Main.ShowScreen(ScreenControls.BeforeClean);
            }
            else if (Main.ScanState == ScanStates.Done || Main.ScanState == ScanStates.Canceled)
            {
                Main.ScanState = ScanStates.Invoked;
                Main.Engine.SetScannersChecked(Main.Engine.AllScanners, false);
                Main.Engine.SetScannersChecked(Main.Engine.BrowserHistoryScanners, true);
                Main.Engine.SetScannersChecked(Main.Engine.CookieScanners, true);
                Main.Engine.ResetCheckedScanners(Main.Engine.BrowserHistoryScanners);
                Main.Engine.ResetCheckedScanners(Main.Engine.CookieScanners);
                Main.PrepareForScan();
                // The boxes stay off while the scan runs; WorkerCompleted turns them on again.
                foreach (var box in Boxes) box.SetEnabled(false);
                btnScan.Text = Strings.Btn_Cancel;
                Main.StartScan();
            }
            else
            {
                Main.CancelScan();
            }
        }

        /// <summary>Cleans the history and tracking records of the browsers whose boxes are ticked.</summary>
        private void OnCleanClick(object sender, EventArgs e)
        {
            Main.Engine.SetScannersChecked(Main.Engine.AllScanners, false);
            foreach (var box in Boxes.Where(b => b.Checked))
            {
                foreach (var scanner in ScannersOf(box)) scanner.Checked = true;
            }
            Main.StartClean(this);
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

        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            Window.Move(Main.Handle);
        }
    }
}
