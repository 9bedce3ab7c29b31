/*
 * A skinned date picker that shows the selected day as short-date text. When its label or arrow
 * button is clicked, it shows a MonthCalendar supplied by the owner, directly below or above
 * itself. Setting Date hides any open calendar and rewrites the label, and the label's TextChanged
 * is what raises TimeChanged. The calendar is held by reference, and Tag is set to this picker so
 * the opener can be identified. The picker only positions, sizes and hides it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DALLELOR.UI.Calendar;

namespace DALLELOR.UI
{
    public class TransparentDateTime : UserControl
    {
        #region Variables
        /// <summary>
        /// Not read back from Calendar.Visible. If the calendar is hidden elsewhere, this stays
        /// true until the next click resets it.
        /// </summary>
        private bool _dropdownShown;

        /// <summary>
        /// Keeps the full DateTime, including the time of day, even though only the date is
        /// displayed.
        /// </summary>
        private DateTime _date;

        /// <summary>
        /// Owned here and disposed in Dispose, with its colour fixed at construction.
        /// </summary>
        private Pen _borderPen = new Pen(Skin.ComboBox.BorderColor);

        private System.ComponentModel.IContainer components;
        private Button btnDropdown;
        private Label lDate;
        #endregion

        #region Properties & Events

        /// <summary>
        /// Raised from the label's TextChanged handler, not directly by the Date setter.
        /// </summary>
        public event EventHandler TimeChanged;

        /// <summary>
        /// The label shows only the short date, so TimeChanged fires only when the day changes, not
        /// when just the time of day changes.
        /// </summary>
        public DateTime Date
        {
            get { return _date; }
            set
            {
                _date = value;
                CloseDropDown();
                // ToShortDateString follows the current culture's short date pattern.
                lDate.Text = _date.ToShortDateString();
            }
        }

        /// <summary>
        /// Above uses the calendar's own Height as the offset; below uses this control's Height.
        /// </summary>
        [Browsable(true),
        Description("Show calendar above the combo"),
        DefaultValue(false)]
        public bool ShowCalendarAbove { get; set; }

        /// <summary>
        /// Assigned by the owner; while it is null, clicks are ignored.
        /// </summary>
        [Browsable(true),
        Description("Date time control associated with this control")]
        public DALLELOR.UI.Calendar.MonthCalendar Calendar { get; set; }
        #endregion

        /// <summary>
        /// The initial Date assignment changes the label text, but TimeChanged has no subscribers
        /// yet, so callers never see that first change.
        /// </summary>
        public TransparentDateTime()
        {
            InitializeComponent();

            // This must run after InitializeComponent because the setter writes to lDate.
            Date = DateTime.Now;

            // The skin colour overrides the designer's white text.
            lDate.ForeColor = Skin.GlobalTextColor;
        }

        #region Overrided methods

        /// <summary>
        /// Shrunk by one because DrawRectangle paints one pixel past Width and Height.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);

            var rc = ClientRectangle;
            rc.Width -= 1;
            rc.Height -= 1;
            e.Graphics.DrawRectangle(_borderPen, rc);
        }
        #endregion

        #region DropdownMethods
        private void OnDropdownClick(object sender, EventArgs e)
        {
            if (Calendar == null)
                return;

            // This is set on every click, including the click that closes the calendar.
            Calendar.SelectionMode = mcSelectionMode.One;

            if (!_dropdownShown)
            {
                Calendar.Tag = this;
                // The current Date is handed to the calendar before it becomes visible.
                Calendar.SelectDate(Date);

                // The calendar is placed in the same coordinates as this control. For example, at
                // Y 300 with a calendar height of 160, it opens at Y 140.
                if (ShowCalendarAbove)
                    Calendar.Location = new Point(Location.X, Location.Y - Calendar.Height);
                else
                    Calendar.Location = new Point(Location.X, Location.Y + Height);

                // Only the width follows the picker; the calendar keeps its own height.
                Calendar.Width = Width;
                Calendar.Visible = true;
                Calendar.BringToFront();
                // Select gives the calendar focus, so keyboard input goes to it.
                Calendar.Select();
                _dropdownShown = true;

            }
            else
            {
                CloseDropDown();
                return;
            }
        }

        /// <summary>
        /// Hides the calendar if one is assigned, and clears the flag in every case.
        /// </summary>
        public void CloseDropDown()
        {
            if (Calendar != null)
                Calendar.Visible = false;
            _dropdownShown = false;
        }
        #endregion

        /// <summary>
        /// Sends EventArgs.Empty rather than the label's arguments.
        /// </summary>
        private void lDate_TextChanged(object sender, EventArgs e)
        {
            if (TimeChanged != null)
                TimeChanged(this, EventArgs.Empty);
        }

        #region Designer Code

        /// <summary>
        /// The pen is released only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
                _borderPen.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// lDate is added before btnDropdown, so the button docks right first and the label fills
        /// the remaining 206 of 230 pixels. AutoScaleMode is None here, so these pixel sizes are
        /// not scaled for DPI.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnDropdown = new System.Windows.Forms.Button();
            this.lDate = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // btnDropdown
            //
            this.btnDropdown.BackColor = System.Drawing.Color.Transparent;
            this.btnDropdown.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDropdown.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnDropdown.FlatAppearance.BorderSize = 0;
            this.btnDropdown.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.btnDropdown.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.btnDropdown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDropdown.Image = global::DALLELOR.Properties.Resources.arrow_down2;
            this.btnDropdown.Location = new System.Drawing.Point(206, 0);
            this.btnDropdown.Name = "btnDropdown";
            this.btnDropdown.Size = new System.Drawing.Size(24, 27);
            this.btnDropdown.TabIndex = 0;
            this.btnDropdown.UseVisualStyleBackColor = false;
            this.btnDropdown.Click += new System.EventHandler(this.OnDropdownClick);
            //
            // lDate
            //
            this.lDate.BackColor = System.Drawing.Color.Transparent;
            this.lDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lDate.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lDate.ForeColor = System.Drawing.Color.White;
            this.lDate.Location = new System.Drawing.Point(0, 0);
            this.lDate.Name = "lDate";
            this.lDate.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lDate.Size = new System.Drawing.Size(206, 27);
            this.lDate.TabIndex = 1;
            this.lDate.Text = "label1";
            this.lDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lDate.TextChanged += new System.EventHandler(this.lDate_TextChanged);
            this.lDate.Click += new System.EventHandler(this.OnDropdownClick);
            //
            // TransparentDateTime
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Controls.Add(this.lDate);
            this.Controls.Add(this.btnDropdown);
            this.Name = "TransparentDateTime";
            this.Size = new System.Drawing.Size(230, 27);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
