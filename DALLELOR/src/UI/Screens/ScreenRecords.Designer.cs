namespace DALLELOR.UI.Screens
{
    partial class ScreenRecords
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.SaveFileDialog saveLog;
        private System.Windows.Forms.Label btnExport;
        private ImageButton btnGoBack;
        private DALLELOR.UI.ListView.GlacialList list;
        private TransparentControl lbAsScanGif;

		#region Windows Form
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent() {
            DALLELOR.UI.ListView.GLColumn glColumn1 = new DALLELOR.UI.ListView.GLColumn();
            DALLELOR.UI.ListView.GLColumn glColumn2 = new DALLELOR.UI.ListView.GLColumn();
            this.saveLog = new System.Windows.Forms.SaveFileDialog();
            this.btnExport = new System.Windows.Forms.Label();
            this.btnGoBack = new DALLELOR.UI.ImageButton();
            this.list = new DALLELOR.UI.ListView.GlacialList();
            this.lbAsScanGif = new DALLELOR.UI.TransparentControl();
            ((System.ComponentModel.ISupportInitialize)(this.btnGoBack)).BeginInit();
            this.SuspendLayout();
            // 
            // saveLog
            // 
            this.saveLog.DefaultExt = "xml";
            this.saveLog.FileName = "errorlog";
            this.saveLog.Filter = "XML Files (*.xml)|*.xml";
            // 
            // btnExport
            // 
            this.btnExport.AutoSize = true;
            this.btnExport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExport.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExport.ForeColor = System.Drawing.Color.White;
            this.btnExport.Location = new System.Drawing.Point(740, 361);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(76, 18);
            this.btnExport.TabIndex = 39;
            this.btnExport.Text = "Export Log*";
            this.btnExport.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnGoBack
            // 
            this.btnGoBack.GuideEventHandled = false;
            this.btnGoBack.HeaderButton = false;
            this.btnGoBack.HorizontalniPomakTexta = 0;
            this.btnGoBack.Image = global::DALLELOR.Properties.Resources.go_back;
            this.btnGoBack.ImageDisabled = null;
            this.btnGoBack.ImageNormal = global::DALLELOR.Properties.Resources.go_back;
            this.btnGoBack.ImagePressed = global::DALLELOR.Properties.Resources.go_back_pressed;
            this.btnGoBack.ImageTracking = global::DALLELOR.Properties.Resources.go_back_hover;
            this.btnGoBack.IsPressed = false;
            this.btnGoBack.Location = new System.Drawing.Point(60, 355);
            this.btnGoBack.Margin = new System.Windows.Forms.Padding(34, 3, 3, 3);
            this.btnGoBack.Name = "btnGoBack";
            this.btnGoBack.Size = new System.Drawing.Size(100, 30);
            this.btnGoBack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnGoBack.TabIndex = 38;
            this.btnGoBack.TabStop = false;
            this.btnGoBack.Text = "Go Back*";
            this.btnGoBack.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGoBack.TextAlternateColor = System.Drawing.Color.White;
            this.btnGoBack.TextColor = System.Drawing.Color.White;
            this.btnGoBack.TextDisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(80)))));
            this.btnGoBack.TextFit = true;
            this.btnGoBack.TextFont = new System.Drawing.Font("Trebuchet MS", 10F);
            this.btnGoBack.TextHoverColor = System.Drawing.Color.White;
            this.btnGoBack.Click += new System.EventHandler(this.btnGoBack_Click);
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
            glColumn1.ActivatedEmbeddedType = DALLELOR.UI.ListView.GLActivatedEmbeddedTypes.None;
            glColumn1.Asteriks = false;
            glColumn1.CheckBoxes = false;
            glColumn1.CheckBoxInHeader = false;
            glColumn1.Checked = false;
            glColumn1.Enabled = false;
            glColumn1.ImageAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            glColumn1.MaxColumnWidth = ((short)(0));
            glColumn1.MinimumColumnWidth = ((short)(0));
            glColumn1.Name = "Column1";
            glColumn1.NumericSort = false;
            glColumn1.Text = "Source";
            glColumn1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            glColumn1.Width = 180;
            glColumn2.ActivatedEmbeddedType = DALLELOR.UI.ListView.GLActivatedEmbeddedTypes.None;
            glColumn2.Asteriks = false;
            glColumn2.CheckBoxes = false;
            glColumn2.CheckBoxInHeader = false;
            glColumn2.Checked = false;
            glColumn2.Enabled = false;
            glColumn2.ImageAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            glColumn2.MaxColumnWidth = ((short)(0));
            glColumn2.MinimumColumnWidth = ((short)(0));
            glColumn2.Name = "Column2";
            glColumn2.NumericSort = false;
            glColumn2.Text = "Value";
            glColumn2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            glColumn2.Width = 698;
            this.list.Columns.AddRange(new DALLELOR.UI.ListView.GLColumn[] {
            glColumn1,
            glColumn2});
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
            this.list.HeaderContentAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.list.HeaderFont = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.list.ImageList = null;
            this.list.ItemHeight = 24;
            this.list.ItemWordWrap = false;
            this.list.ListStates = DALLELOR.UI.ListView.ListStates.stateNone;
            this.list.Location = new System.Drawing.Point(10, 10);
            this.list.MinimalnaSirinaKolone = 0;
            this.list.MouseEventHandled = false;
            this.list.Name = "list";
            this.list.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.list.RadioButton = false;
            this.list.RadioChecked = null;
            this.list.RadioUnchecked = null;
            this.list.RadioUncheckedDisabled = null;
            this.list.Selectable = true;
            this.list.SelectedTextColor = System.Drawing.Color.White;
            this.list.SelectionColor = System.Drawing.Color.SlateGray;
            this.list.ShowBorder = true;
            this.list.ShowFocusRect = false;
            this.list.Size = new System.Drawing.Size(880, 312);
            this.list.SortType = DALLELOR.UI.ListView.SortTypes.InsertionSort;
            this.list.SuperFlatClickedColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.list.SuperFlatHeaderColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.list.TabIndex = 36;
            this.list.MouseOverCell += new DALLELOR.UI.ListView.GlacialList.HoverEventDelegate(this.list_MouseOverCell);
            // 
            // lbAsScanGif
            // 
            this.lbAsScanGif.BackColor = System.Drawing.Color.Transparent;
            this.lbAsScanGif.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbAsScanGif.Image = global::DALLELOR.Properties.Resources.scan_gif1;
            this.lbAsScanGif.Location = new System.Drawing.Point(340, 92);
            this.lbAsScanGif.Margin = new System.Windows.Forms.Padding(0);
            this.lbAsScanGif.Name = "lbAsScanGif";
            this.lbAsScanGif.Size = new System.Drawing.Size(220, 220);
            this.lbAsScanGif.TabIndex = 135;
            this.lbAsScanGif.TabStop = false;
            // 
            // ScreenRecords
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Controls.Add(this.lbAsScanGif);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnGoBack);
            this.Controls.Add(this.list);
            this.DoubleBuffered = true;
            this.Name = "ScreenRecords";
            this.Size = new System.Drawing.Size(900, 405);
            this.VisibleChanged += new System.EventHandler(this.ScreenRecords_VisibleChanged);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.btnGoBack)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
