using System;
using System.Windows.Forms;
using DALLELOR.Properties;

namespace DALLELOR.UI {
	public partial class CustomCheckBoxWithRedAsteriks : UserControl {

		#region Fields

		private bool _checked;
		private string _text;

		#endregion // Fields

		public enum VerticalAlignment {
			Up = 0,
			Middle = 1,
			Down = 2,
		}

		[System.ComponentModel.Browsable(true)]
		public CustomCheckBoxWithRedAsteriks.VerticalAlignment CheckBoxPosition { get; set; }
		
		public event EventHandler CheckedChanged;
		
		private System.Drawing.Color _disabledColor = System.Drawing.Color.Silver;
		/// <summary>
		///   Gets/Sets an image of disabled checked icon.
		/// </summary>
		[System.ComponentModel.Category("Appearance")]
		[System.ComponentModel.Description("Image to represent button in disabled checked state.")]
		public System.Drawing.Image ImageDisabledChecked { get; set; }

		/// <summary>
		///   Gets/Sets an image of disabled unchecked icon.
		/// </summary>
		[System.ComponentModel.Category("Appearance")]
		[System.ComponentModel.Description("Image to represent button in disabled uncheck state.")]
		public System.Drawing.Image ImageDisabledUnchecked { get; set; }		

		/// <summary>
		/// -1 means no count; the caption then shows only Text.
		/// </summary>
		private int _issueCount = -1;
		public int IssueCount
		{
			get { return _issueCount; }
			set
			{
				_issueCount = value;
				// Any value from 0 up shows the count whether or not the box is checked. For
				// example, Text "Cookies" with 3 gives "Cookies (3)". Negative values show the
				// bare text.
				lText.Text = _issueCount >= 0 ? String.Format("{0} ({1})",_text,_issueCount) : _text;
				Invalidate();
			}
		}

		
		#region properties
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("Appearance")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Bindable(true)]
		public override string Text {
			get { return _text ?? string.Empty; }
			set {
				// Setting Text drops any count from the caption until IssueCount or Checked is
				// next set.
				this.lText.Text = value;
				_text = value;
				this.Invalidate();
			}
		}	

		private int _tag;
		/// <summary>
		/// This int hides Control.Tag, so code holding the control as a Control reads the base
		/// object property instead.
		/// </summary>
		public int Tag
		{
			get { return _tag; }
			set { _tag = value; }
		}		
		
		[System.ComponentModel.Category("Appearance")]
		public System.Drawing.Color TextColor {
			get { return this.lText.ForeColor; }
			set {
				this.lText.ForeColor = value;
				Invalidate();
			}
		}
		
		[System.ComponentModel.Category("Appearance")]
		public override System.Drawing.Font Font {
			get { return this.lText.Font; }
			set {
				// Both the label and the base get the font so the control's own font matches its
				// caption.
				this.lText.Font = base.Font = value;
				Invalidate();
			}
		}
	    /// <summary>
	    ///   Gets/Sets a label disabled color.
	    /// </summary>
	    [System.ComponentModel.Category("Appearance")]
	    [System.ComponentModel.Description("Color of text when control is disabled.")]
	    [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Silver")]
	    public System.Drawing.Color ForeColorDisabled {
	        get {
	            return _disabledColor;
	        }
	        set {
	            _disabledColor = value;
	            if (!this.Enabled) {
	                this.Invalidate();
	            }
	        }
	    }	

		/// <summary>
		///   Gets/Sets a value indicating whether a button is checked.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(false)]
		public bool Checked {
			get {
				return _checked;
			}
			set {
				// An unchanged value returns here, so CheckedChanged fires only on a real change.
				if (value == _checked) return;
				_checked = value;
				if (Enabled) {
					this.imgGlyph.Image = Checked ? ImageNormalChecked : ImageNormalUnhecked;
				} else {
					// Disabled images fall back to the normal ones when they are not set.
					this.imgGlyph.Image = Checked ? ImageDisabledChecked ?? ImageNormalChecked : ImageDisabledUnchecked ?? ImageNormalUnhecked;
				}
				// A count shows here only while checked and not -1. For example, unchecking
				// "Cookies (3)" leaves "Cookies".
				if (_checked == false || _issueCount == -1) {
					lText.Text = _text;
				} else {
					lText.Text = String.Format("{0} ({1})", _text, _issueCount);
				}
				Invalidate();
				// Raised after the image and caption are updated, so handlers see the new state.
				if (CheckedChanged != null) CheckedChanged(this, EventArgs.Empty);
			}
		}

		public bool RadioButton { get; set; }

		/// <summary>
		///   Gets/Sets an image of tracking checked icon.
		/// </summary>
		[System.ComponentModel.Category("Appearance")]
		public System.Drawing.Image ImageTrackingChecked { get; set; }
		/// <summary>
		///   Gets/Sets an image of tracking unchecked icon.
		/// </summary>
		[System.ComponentModel.Category("Appearance")]
		public System.Drawing.Image ImageTrackingUnchecked { get; set; }
		/// <summary>
		///   Gets/Sets an image of normal checked icon.
		/// </summary>
		[System.ComponentModel.Category("Appearance")]
		public System.Drawing.Image ImageNormalChecked { get; set; }
		/// <summary>
		///   Gets/Sets an image of normal unchecked icon.
		/// </summary>
		[System.ComponentModel.Category("Appearance")]
		public System.Drawing.Image ImageNormalUnhecked { get; set; }
		/// <summary>
		///   Gets/Sets an image of pressed icon.
		/// </summary>
		[System.ComponentModel.Category("Appearance")]
		public System.Drawing.Image ImagePress { get; set; }

		#endregion // properties

		public CustomCheckBoxWithRedAsteriks()
		{
			InitializeComponent();
			SetStyle(ControlStyles.UserPaint | // Control will paint itself rather than passing tho OS to draw
			         ControlStyles.ResizeRedraw | // Control redraws when size changes
			         ControlStyles.Selectable | // Control can accept focus
			         ControlStyles.UserMouse | // Control handles mouse events itself
			         ControlStyles.SupportsTransparentBackColor | // Control supports transparency
			         ControlStyles.AllPaintingInWmPaint | // Ignore OS erasing; reduce erase flicker
			         ControlStyles.DoubleBuffer, // Reduce drawing flicker
			         true); // Set styles as true

			AutoScaleMode = AutoScaleMode.Dpi;
			CheckBoxPosition = VerticalAlignment.Middle;
			// This overrides the designer's white. A TextColor set by the host form's designer
			// code runs later and wins.
			lText.ForeColor = Skin.GlobalTextColor;
		}
		#region Event Handlers

		/// <summary>
		/// Image properties are assigned after construction, so the glyph is chosen here rather
		/// than in the constructor.
		/// </summary>
		private void OnLoad(object sender, EventArgs e) {
			if (imgGlyph != null) {
				imgGlyph.Image = Checked ? ImageNormalChecked : ImageNormalUnhecked;
				SetEnabled(this.Enabled);
			}
		}

		/// <summary>
		///   Turns on appearance of control when mouse is over it.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnMouseEnter(object sender, EventArgs e) {
			imgGlyph.Image = Checked ? (ImageTrackingChecked ?? ImageNormalChecked) : (ImageTrackingUnchecked ?? ImageNormalUnhecked);
		}

		/// <summary>
		///   Restores normal appearance when mouse leaves a control.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnMouseLeave(object sender, EventArgs e) /*restores control appearance*/ {
			this.imgGlyph.Image = Checked ? ImageNormalChecked : ImageNormalUnhecked;
		}

		/// <summary>
		///   Turns on appearance of control when mouse button is pressed.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			// With no press image, the glyph previews the state the click will switch to.
			imgGlyph.Image = ImagePress ?? (Checked ? ImageNormalUnhecked : ImageNormalChecked);
		}

		/// <summary>
		///   Toggles the checked state when mouse is lifted from a control.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
			// Any mouse button's release on the glyph or the caption toggles the state.
			Checked = !Checked;
		}

		#endregion // Event Handlers

		#region methods

		private void AlignControls() {
			if (CheckBoxPosition == VerticalAlignment.Middle) {
				imgGlyph.Height = lText.Height;
			}
			if (CheckBoxPosition == VerticalAlignment.Up) {
				imgGlyph.Margin = new Padding(3, 3, 3, 3);
			}
		}

		public void SetEnabled(bool enabled) {
			if (enabled) {
				this.imgGlyph.Image = Checked ? ImageNormalChecked : ImageNormalUnhecked;
			} else {
				this.imgGlyph.Image = Checked ? ImageDisabledChecked ?? ImageNormalChecked : ImageDisabledUnchecked ?? ImageNormalUnhecked;
			}
			// Repaints the glyph at once, before Enabled changes.
			this.imgGlyph.Refresh();
			this.Enabled = enabled;
		}

		#endregion // methods
	}
}
