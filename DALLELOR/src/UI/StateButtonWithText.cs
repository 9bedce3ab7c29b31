/*
 * Shows a two-state picture button that swaps bitmaps and also paints a caption over the bitmap.
 * Assigning State picks both the caption (TextOff or TextOn) and the Image, with Enabled choosing
 * between the normal and disabled bitmaps. Setting the caption invalidates the control, and
 * OnPaint then draws it. The text color and horizontal position depend on Enabled and State.
 * HorizontalniPomakTexta shifts the text sideways, and in the false state that shift is scaled by
 * MainWindow.DpiRatio.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DALLELOR.UI.Screens;

namespace DALLELOR.UI {
	public class StateButtonWithText:PictureBox{

		private bool _state = false;
		private string _text;
		/// <summary>
		/// Horizontal text shift read by OnPaint. Its direction and scale differ between the true
		/// layout and the false layout.
		/// </summary>
		private int _smakH = 0;

		public StateButtonWithText(){
			SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | 
				ControlStyles.SupportsTransparentBackColor |
				ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			WaitOnLoad = true;
			SizeMode = PictureBoxSizeMode.StretchImage;
		}

		#region Designer Properties

		[Category("Appearance")]
		[Description("Image to show when state is On.")]
		public Image ImageOn { get; set; }

		[Category("Appearance")]
		[Description("Image to show when state is On but disabled.")]
		public Image ImageOnDisabled { get; set; }

		[Category("Appearance")]
		[Description("Image to show when state is Off.")]
		public Image ImageOff { get; set; }

		[Category("Appearance")]
		[Description("Image to show when state is Off but disabled.")]
		public Image ImageOffDisabled { get; set; }

		[Category("Appearance")]
		[Description("Image to represent third state.")]
		public Image ImageThirdState { get; set; }

		[Category("Appearance")]
		[Description("Image to show when button is in it's normal state.")]
		public Image ImageNormal { get; set; }

		[Category("Appearance")]
		[Description("Text for state On")]
		public string TextOn { get; set; }
		
		[Category("Appearance")]
		[Description("Text for state Off")]
		public string TextOff { get; set;}

		[Category("Appearance")]
		[Description("Text for third state")]
		public string TextThirdState { get; set; }

        [Category("Behavior")]
        [Description("Moramo smaknuti text kako bi to sve lepo izgledalo.")]
        [DefaultValue(0)]
        public int HorizontalniPomakTexta {
            get {
                return _smakH;
            }
            set {
                _smakH = value;
            }
        }

		/// <summary>
		/// This private member has the same name as the inherited Control.Text and hides it inside
		/// this class, so State and OnPaint use this field and not the base Text. Setting it
		/// invalidates the control so the new caption is painted.
		/// </summary>
		[Browsable(true)]
		private string Text {
			get{ return _text;}
			set{
				_text = value;
				if (!IsDisposed && !Disposing){
					Invalidate();
				}
			}
		}

		public bool State{
			get{return _state;}
			set{
				_state = value;
				if (!IsDisposed && !Disposing){
                    // A true state shows TextOff with an Off bitmap, and a false state shows
                    // TextOn with an On bitmap. Enabled changes only the bitmap variant, never the
                    // caption.
                    if (Enabled) {
                        Text = _state ? TextOff : TextOn;
                        Image = _state ? ImageOff : ImageOn;
                    } else {
                        Text = _state ? TextOff : TextOn;
                        Image = _state ? ImageOffDisabled : ImageOnDisabled;
                    }
                }
			}
		}

        /// <summary>
        /// Draws Text after the base PictureBox has painted the Image, so the caption sits on top.
        /// Vertical centering uses integer division: a Height of 30 and a 15-pixel text give y = 7.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            if(!IsDisposed && !Disposing) {
                if(Enabled) {
                    if(_state) {
                        // True state: the text starts at the horizontal middle and moves left by
                        // _smakH unscaled pixels, so Width 100 and _smakH 4 give x = 46.
                        using(var b = new SolidBrush(Color.FromArgb(194, 194, 194))) {
                            var size = TextRenderer.MeasureText(Text, Font);
                            var rect = new Rectangle((Width / 2)- _smakH, (Height - size.Height) / 2, size.Width, size.Height);
                            e.Graphics.DrawString(Text, Font, b, rect);
                        }
                    } else {
                        using(var b = new SolidBrush(Color.White)) {
                            var size = TextRenderer.MeasureText(Text, Font);
                            // False state: the text is right-aligned with a 31-unit margin and
                            // moves right by three units per _smakH step, each term scaled and
                            // truncated on its own. With Width 100, text width 40, DpiRatio 1.25
                            // and _smakH 2, this gives 100 - 40 - 38 + 3*2 = 28.
                            var x = Width - size.Width - (int)(31 * MainWindow.DpiRatio) + (int)(3 * MainWindow.DpiRatio) * _smakH;
                            var rect = new Rectangle(x, (Height - size.Height) / 2, size.Width, size.Height);
                            e.Graphics.DrawString(Text, Font, b, rect);
                        }
                    }
                } else {
                    // Disabled layouts repeat the enabled positions with the same gray for both
                    // states, except that the false state's margin is 30 units instead of 31.
                    if(_state) {
                        using(var b = new SolidBrush(Color.FromArgb(190, 190, 190))) {
                            var size = TextRenderer.MeasureText(Text, Font);
                            var rect = new Rectangle((Width / 2) - _smakH, (Height - size.Height) / 2, size.Width, size.Height);
                            e.Graphics.DrawString(Text, Font, b, rect);
                        }
                    } else {
                        using(var b = new SolidBrush(Color.FromArgb(190, 190, 190))) {
                            var size = TextRenderer.MeasureText(Text, Font);
                            var rect = new Rectangle(Width - size.Width -(int)(30 * MainWindow.DpiRatio) + (int)(3 * MainWindow.DpiRatio) * _smakH, (Height - size.Height) / 2, size.Width, size.Height);
                            e.Graphics.DrawString(Text, Font, b, rect);
                        }
                    }
                }
            }
        }

		#endregion

		#region Dispose

		/// <summary>
		/// Releases the designer container only on explicit disposal, then defers to PictureBox.
		/// </summary>
		protected override void Dispose(bool disposing){
			if (disposing && (components != null)){
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
		}
		#endregion

	}
}
