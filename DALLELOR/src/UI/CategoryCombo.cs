/*
 * Shows a flat combo-like control: a text label fills the body, a dropdown button sits on the
 * right, and four one-pixel labels form the border. The item list comes from outside through List.
 * Once clicks are enabled by setting GuideEventHandled to false, a click places that list just
 * under the control, sizes it to match and shows it. A second click, or any Text assignment, hides
 * it again. _dropdownShown decides which of the two a click does, and only CloseDropDown resets
 * it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DALLELOR.Properties;
using DALLELOR.UI.ListView;
using DALLELOR.UI.Screens;

namespace DALLELOR.UI
{
    public sealed partial class CategoryCombo : UserControl
    {
        #region constructors
        public CategoryCombo()
        {
            InitializeComponent();
            // The border labels and the button take the skin colour here, but a later BackColor
            // change replaces it with the control's own BackColor. Giving the labels the same
            // ForeColor keeps their placeholder text from showing against the fill.
            List<Control> borders = new List<Control>() { lbLeft, lbTop, lbRight, lbBottom, btnDropdown };
            borders.ForEach(i => i.BackColor = Skin.ComboBackAndBorderColor);
            borders.FindAll(i => i != btnDropdown).ForEach(i => i.ForeColor = Skin.ComboBackAndBorderColor);

            if (lSelectedItem != null && this.TextFont != null)
            {
                lSelectedItem.Font = this.TextFont;
            }
        }
        #endregion 

        #region properties
        private bool _dropdownShown;
   
        private string _text;
        [Browsable(true)]
        [Description(@"Text")]
        public override string Text
        {
            get => _text ?? string.Empty;
            set
            {
               
                _text = value;
                CloseDropDown();
                // The label's font is synced only here and in the constructor, so a TextFont
                // change appears on the next Text assignment. When the label text actually
                // changes, the label raises TextChanged, and OnTextChanged passes it on as this
                // control's TextChanged.
                lSelectedItem.Font = TextFont;
                lSelectedItem.Text = _text;
            }
        }

        private Font _font = new Font(@"Trebuchet MS", 10.0f, FontStyle.Regular);
        [Browsable(true)]
        [Description(@"Font used to draw text")]
        public Font TextFont
        {
            get => _font;
            set
            {
                _font = value;
                Refresh();
            }
        }

    

        [Browsable(true)]
        public event EventHandler TextChanged;

        [Browsable(true)]
        [Description(@"Control associated with this control")]
        public GlacialList List {get; set;}

        private bool _guideEventHandled;
        /// <summary>
        /// The designer attaches no Click handlers, so the dropdown does nothing until this is set
        /// to false.
        /// </summary>
        public bool GuideEventHandled
        {
            get => _guideEventHandled;
            set
            {
                _guideEventHandled = value;
                // The handlers are detached before either branch, so setting false repeatedly
                // never subscribes OnDropdownClick twice.
                lSelectedItem.Click -= OnDropdownClick;
                btnDropdown.Click -= OnDropdownClick;
                if (value)
                {
                    CloseDropDown();
                    // While this is true, the hover and press colours copy the button's current
                    // BackColor, so the button gives no feedback. A later BackColor change does
                    // not update these two colours.
                    btnDropdown.FlatAppearance.MouseDownBackColor = btnDropdown.BackColor;
                    btnDropdown.FlatAppearance.MouseOverBackColor = btnDropdown.BackColor;
                }
                else
                {
                    btnDropdown.FlatAppearance.MouseDownBackColor = Color.FromArgb(20, 240, 240, 240);
                    btnDropdown.FlatAppearance.MouseOverBackColor = Color.FromArgb(60, 240, 240, 240);
                    lSelectedItem.Click += OnDropdownClick;
                    btnDropdown.Click+= OnDropdownClick;
                }
            }
        }

        
        #endregion

        #region event handlers
        private void OnDropdownClick(object sender, System.EventArgs e)
        {
            if (List == null)
            {
                return;
            }
            if (GuideEventHandled)
            {
                return;
            }
            if (_dropdownShown == false)
            {
                List.ForeColor = List.SelectedTextColor = Skin.List.LighterItemColor;
                List.BorderColor = Skin.ComboBackAndBorderColor;
                List.Tag = this;
                // The list's Location is taken in this control's parent coordinates, so it lines
                // up only when both controls share a parent. It starts one scaled pixel above the
                // bottom edge so that it covers the bottom border. For example, with Height 26 and
                // DpiRatio 1.5, (int)1.5 is 1, so Y is Location.Y + 25.
                List.Location = new Point(Location.X,
                    Location.Y + Height - (int)(1*MainWindow.DpiRatio));
                List.Width = Width;
                // The first column is 24 scaled pixels narrower than the list, so a 187-wide combo
                // at DpiRatio 1 gives a column of 163.
                List.Columns[0].Width = (int) (List.Width - 24*MainWindow.DpiRatio);
                List.Visible = true;
                List.BringToFront();
                List.Focus();
                _dropdownShown = true;
            }
            else
            {
                CloseDropDown();
            }
        }

        public void CloseDropDown()
        {
            if (List != null)
            {
                List.Visible = false;
            }
            _dropdownShown = false;
        }

        private void OnTextChanged(object sender, EventArgs e)
        {
            TextChanged?.Invoke(this, e);
        }

        private void EntryCombo_BackColorChanged(object sender, EventArgs e)
        {
            List<Control> borders = new List<Control>() { lbLeft, lbTop, lbRight, lbBottom, btnDropdown };
            borders.ForEach(i => i.BackColor = BackColor);
        }

        private void EntryCombo_ForeColorChanged(object sender, EventArgs e)
        {
            lSelectedItem.ForeColor = ForeColor;
        }

        #endregion
    }
}
