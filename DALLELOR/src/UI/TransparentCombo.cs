/*
 * A flat, skinned drop-down selector: a label shows the current Text, an arrow button sits beside
 * it, and four one-pixel labels frame both. Clicking the label or the button shows or hides a
 * GlacialList that the owner supplies, placed directly under this control. The owner also fills
 * CollectionArray. The combo only positions, sizes, focuses and hides the list, and it marks the
 * row whose index matches Text in CollectionArray. Text flows into the label, and the label's
 * TextChanged is forwarded as this control's TextChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DALLELOR.UI.ListView;
using DALLELOR.UI.Screens;
using DALLELOR.UI;

namespace DALLELOR.UI
{
    public class TransparentCombo : UserControl
    {
        #region Variables

        /// <summary>
        /// Records whether this control opened the list and is never read back from List.Visible.
        /// If other code hides the list, the next click only resets this flag, and a second click
        /// is needed to reopen it.
        /// </summary>
        private bool _dropdownShown;

        /// <summary>
        /// Owned by this control and released in Dispose. Its colour is fixed at construction,
        /// unlike the border labels, which OnPaint recolours.
        /// </summary>
        private readonly Pen _borderPen = new Pen(Skin.ComboBox.BorderColor);

        /// <summary>
        /// Backing store for Text, which may be null; the getter reports null as an empty string.
        /// </summary>
        private string _text;
        private System.ComponentModel.IContainer components;
        private Button btnDropdown;
        /// <summary>
        /// Expected to hold the item texts in the same order as List.Items, since GlItem turns a
        /// match found here into a row index there.
        /// </summary>
        public string[] CollectionArray;
        public LabelDisabled lSelectedItem;
        /// <summary>
        /// These one-pixel labels dock to the four edges and form the visible frame above the drawn
        /// border.
        /// </summary>
        public Label lbTop;
        public Label lbLeft;
        public Label lbRight;
        public Label lbBottom;

        #endregion

        /// <summary>
        /// Setting Text closes any open list, then updates the label. TextChanged is raised through
        /// the label's own TextChanged handler, so it fires only when the shown text actually
        /// differs.
        /// </summary>
        public override string Text
        {
            get { return _text ?? string.Empty; }
            set
            {
                _text = value;
                // Closing first means a value assigned while the list is open also hides the list.
                CloseDropDown();
                lSelectedItem.Text = _text;
            }
        }
        #region Properties & Events

        /// <summary>
        /// Declared on this class and raised from OnTextChanged with this control as sender.
        /// </summary>
        [Browsable(true)]
        public event EventHandler TextChanged;

        /// <summary>
        /// Assigned by the owner. While it is null, clicks do nothing and CloseDropDown only resets
        /// the flag.
        /// </summary>
        [Browsable(true),
        Description("Date time control associated with this control")]
        public GlacialList List { get; set; }

        #endregion

        public TransparentCombo()
        {
            InitializeComponent();

            // Skin colours replace the designer's literal white text and blue frame.
            lSelectedItem.ForeColor = Skin.GlobalTextColor;

            lbTop.BackColor = lbRight.BackColor = lbBottom.BackColor = lbLeft.BackColor = Skin.ComboBox.BorderColor;
        }

        #region Overrided methods

        /// <summary>
        /// DrawRectangle covers Width+1 by Height+1 pixels, so the rectangle is shrunk by one to
        /// keep the right and bottom edges visible.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            var rc = ClientRectangle;
            rc.Width -= 1;
            rc.Height -= 1;
            e.Graphics.DrawRectangle(_borderPen, rc);

            // The border labels are recoloured on every paint, so a change to Enabled shows after
            // the next repaint.
            if (Enabled)
                lbTop.BackColor = lbRight.BackColor = lbBottom.BackColor = lbLeft.BackColor = Skin.ComboBox.BorderColor;
            else
                lbTop.BackColor = lbRight.BackColor = lbBottom.BackColor = lbLeft.BackColor = Skin.LabelDisabledTextColor;
        }
        #endregion

        #region DropdownMethods
        /// <summary>
        /// The button and the label both toggle the list. Tag tells the list which combo opened it.
        /// </summary>
        private void OnDropdownClick(object sender, EventArgs e)
        {
            if (List == null)
                return;

            if (!_dropdownShown)
            {
                List.ForeColor = Skin.List.ItemColor;
                List.Tag = this;
                // Marks the row that matches the current Text, if there is one.
                var item = GlItem();
                if (item != null)
                    item.Selected = true;
                // The list's Location is taken in the same coordinates as this control's Location,
                // placing it directly below the combo.
                List.Location = new Point(Location.X, Location.Y + Height);
                List.Width = Width;
                // Leaves a 20-pixel margin scaled by DPI: at Width 230 and ratio 1.5 the column is
                // 200.
                List.Columns[0].Width = (int)(List.Width - 20 * MainWindow.DpiRatio);
                List.Visible = true;
                List.BringToFront();
                // Focus moves to the list so keyboard input reaches it while it is open.
                List.Focus();
                _dropdownShown = true;
            }
            else
                CloseDropDown();
        }

        /// <summary>
        /// Assumes List.Items is in the same order as CollectionArray. A missing Text gives index
        /// -1, which throws and returns null.
        /// </summary>
        private GLItem GlItem()
        {
            try
            {
                // Whitespace-only Text counts as no selection, the same as null or empty.
                if (CollectionArray == null || List == null || string.IsNullOrWhiteSpace(Text))
                    return null;
                // The == comparison is exact and case-sensitive, so "Apple" does not match
                // "apple".
                var index = Array.FindIndex(CollectionArray, row => row == Text);
                return List.Items[index];
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// When nothing is open, this leaves the list hidden and the flag false, with no other
        /// effect.
        /// </summary>
        public void CloseDropDown()
        {
            if (List != null)
                List.Visible = false;
            _dropdownShown = false;
        } 
        #endregion

        #region Events
        /// <summary>
        /// Passes the label's own EventArgs on, but with this control as sender.
        /// </summary>
        private void OnTextChanged(object sender, EventArgs e)
        {
            if (TextChanged != null)
                TextChanged(this, e);
        }
        #endregion

        #region Designer Code

        /// <summary>
        /// The pen belongs to this control and is released only when disposing is true.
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
        /// Docked controls are laid out from the last added back to the first. So lbTop takes the
        /// full width first, then the left, right and bottom labels, and finally the button docks
        /// right inside the frame at 204 of 230.
        /// </summary>
        private void InitializeComponent()
        {
            this.lSelectedItem = new DALLELOR.UI.LabelDisabled();
            this.lbTop = new System.Windows.Forms.Label();
            this.btnDropdown = new System.Windows.Forms.Button();
            this.lbLeft = new System.Windows.Forms.Label();
            this.lbRight = new System.Windows.Forms.Label();
            this.lbBottom = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // lSelectedItem
            //
            this.lSelectedItem.BackColor = System.Drawing.Color.Transparent;
            this.lSelectedItem.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lSelectedItem.ForeColor = System.Drawing.Color.White;
            this.lSelectedItem.Location = new System.Drawing.Point(1, 1);
            this.lSelectedItem.Margin = new System.Windows.Forms.Padding(0);
            this.lSelectedItem.Name = "lSelectedItem";
            this.lSelectedItem.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lSelectedItem.Size = new System.Drawing.Size(200, 24);
            this.lSelectedItem.TabIndex = 1;
            this.lSelectedItem.Text = "label1";
            this.lSelectedItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lSelectedItem.TextChanged += new System.EventHandler(this.OnTextChanged);
            this.lSelectedItem.Click += new System.EventHandler(this.OnDropdownClick);
            //
            // lbTop
            //
            this.lbTop.BackColor = System.Drawing.Color.DodgerBlue;
            this.lbTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbTop.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTop.Location = new System.Drawing.Point(0, 0);
            this.lbTop.Margin = new System.Windows.Forms.Padding(0);
            this.lbTop.Name = "lbTop";
            this.lbTop.Size = new System.Drawing.Size(230, 1);
            this.lbTop.TabIndex = 2;
            this.lbTop.Text = "label1";
            this.lbTop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.btnDropdown.Location = new System.Drawing.Point(204, 1);
            this.btnDropdown.Margin = new System.Windows.Forms.Padding(0);
            this.btnDropdown.Name = "btnDropdown";
            this.btnDropdown.Size = new System.Drawing.Size(25, 25);
            this.btnDropdown.TabIndex = 0;
            this.btnDropdown.UseVisualStyleBackColor = false;
            this.btnDropdown.Click += new System.EventHandler(this.OnDropdownClick);
            //
            // lbLeft
            //
            this.lbLeft.BackColor = System.Drawing.Color.DodgerBlue;
            this.lbLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbLeft.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLeft.Location = new System.Drawing.Point(0, 1);
            this.lbLeft.Margin = new System.Windows.Forms.Padding(0);
            this.lbLeft.Name = "lbLeft";
            this.lbLeft.Size = new System.Drawing.Size(1, 26);
            this.lbLeft.TabIndex = 4;
            this.lbLeft.Text = "label1";
            this.lbLeft.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lbRight
            //
            this.lbRight.BackColor = System.Drawing.Color.DodgerBlue;
            this.lbRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbRight.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbRight.Location = new System.Drawing.Point(229, 1);
            this.lbRight.Margin = new System.Windows.Forms.Padding(0);
            this.lbRight.Name = "lbRight";
            this.lbRight.Size = new System.Drawing.Size(1, 26);
            this.lbRight.TabIndex = 5;
            this.lbRight.Text = "label1";
            this.lbRight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lbBottom
            //
            this.lbBottom.BackColor = System.Drawing.Color.DodgerBlue;
            this.lbBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbBottom.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBottom.Location = new System.Drawing.Point(1, 26);
            this.lbBottom.Margin = new System.Windows.Forms.Padding(0);
            this.lbBottom.Name = "lbBottom";
            this.lbBottom.Size = new System.Drawing.Size(228, 1);
            this.lbBottom.TabIndex = 6;
            this.lbBottom.Text = "label1";
            this.lbBottom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // TransparentCombo
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Controls.Add(this.btnDropdown);
            this.Controls.Add(this.lSelectedItem);
            this.Controls.Add(this.lbBottom);
            this.Controls.Add(this.lbRight);
            this.Controls.Add(this.lbLeft);
            this.Controls.Add(this.lbTop);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "TransparentCombo";
            this.Size = new System.Drawing.Size(230, 27);
            this.ResumeLayout(false);


        }
        #endregion
    }
}
