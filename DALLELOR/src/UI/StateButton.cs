/*
 * Shows a two-state picture button whose State setter swaps the displayed Image among bitmaps
 * assigned in the designer. The bitmap it picks depends on Enabled, EnabledFake and ExtInstalled
 * as they are at the moment State is assigned. Changing those flags afterwards does not update the
 * picture, so set them before State or assign State again.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace DALLELOR.UI {
	public class StateButton:PictureBox{

		private bool _state = false;
		/// <summary>
		/// Static, so every StateButton instance takes the same lock for its State assignments, not
		/// one lock per button.
		/// </summary>
		private static readonly object MyLock = new object();
		private int _smakH = 0;
	    private bool _extInstalled = false;
	    private bool _enabledFake = true;

		public StateButton(){
			// User painting with double buffering lets the control redraw without flicker, and
			// SupportsTransparentBackColor allows a transparent BackColor around the bitmap.
			SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | 
				ControlStyles.SupportsTransparentBackColor |
				ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			// WaitOnLoad makes image loading synchronous, and StretchImage scales each state
			// bitmap to the control's bounds.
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
		/// Assigning always stores the flag, but the Image changes only while the control is
		/// neither disposed nor disposing.
		/// </summary>
		public bool State{
			get{return _state;}
			set{
				lock (MyLock){
					_state = value;
					if (!IsDisposed && !Disposing){
                        if (Enabled) {
                            // With EnabledFake true, a true state shows ImageOff when ExtInstalled
                            // is true and ImageOffDisabled otherwise, while a false state shows
                            // ImageOn whatever ExtInstalled is.
                            if (EnabledFake) {
                                if (_state == true) {
                                    if (ExtInstalled) {
                                        Image = ImageOff;
                                    } else {
                                        Image = ImageOffDisabled;
                                    }
                                } else {
                                    Image = ImageOn;
                                }
                            } else {
                                // With EnabledFake false the control stays Enabled but shows
                                // disabled bitmaps: ImageOffDisabled for true and ImageOnDisabled
                                // for false.
                                if (_state == true) {
                                    Image = ImageOffDisabled;
                                } else {
                                    Image = ImageOnDisabled;
                                }
                            }        
                        } else {
                            // A control whose Enabled is false shows ImageOffDisabled for both
                            // states.
                            Image = ImageOffDisabled;
                        }
					}
				}
			}
		}

	    /// <summary>
	    /// Read only by the State setter, so assigning it alone leaves the current Image as it is.
	    /// </summary>
	    public bool ExtInstalled {
	        get { return _extInstalled; }
            set { _extInstalled = value; }
	    }

        /// <summary>
        /// Like ExtInstalled, it takes effect only the next time State is assigned.
        /// </summary>
        public bool EnabledFake {
            get { return _enabledFake; }
            set { _enabledFake = value; }
        }

        #endregion

        #region Dispose

		/// <summary>
		/// Disposes the designer container only on explicit disposal (disposing true), then lets
		/// PictureBox release its own resources.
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
