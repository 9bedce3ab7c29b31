/*
 * Shows a two-state button as a PictureBox whose Image is swapped among the stored images whenever
 * State is assigned. The image chosen depends on Enabled, EnabledFake and ExtInstalled as they
 * stand at that moment, so set those before State for the picture to reflect them.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DALLELOR.UI
{
    public class StateButtonTracking : PictureBox
    {
        /// <summary>
        /// When false, an enabled control still shows the disabled images, so it can look disabled
        /// while Enabled stays true.
        /// </summary>
        public bool EnabledFake { get; set; } = true;

        public StateButtonTracking() : base()
        {
            // User painting with double buffering and AllPaintingInWmPaint cuts flicker when
            // images swap, and SupportsTransparentBackColor permits a transparent BackColor.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            //Wait on load must be set to true to support image for normal state.
            WaitOnLoad = true;

            //Stretch image mode must be set in order for images to fit the control properly.
            SizeMode = PictureBoxSizeMode.StretchImage;
        }

        [Category("Appearance"), Description("Image to show when state is On.")]
        public Image ImageOn { get; set; }

        [Category("Appearance"), Description("Image to show when state is On but disabled.")]
        public Image ImageOnDisabled { get; set; }

        [Category("Appearance"), Description("Image to show when state is Off.")]
        public Image ImageOff { get; set; }

        [Category("Appearance"), Description("Image to show when state is Off but disabled.")]
        public Image ImageOffDisabled { get; set; }

        [Category("Appearance"), Description("Image to represent third state.")]
        public Image ImageThirdState { get; set; }

        [Category("Appearance"), Description("Image to show when button is in it's normal state.")]
        public Image ImageNormal { get; set; }

        [Category("Appearance"), Description("Text for state On")]
        public string TextOn { get; set; }

        [Category("Appearance"), Description("Text for state Off")]
        public string TextOff { get; set; }

        [Category("Appearance"), Description("Text for third state")]
        public string TextThirdState { get; set; }

        private int _smakH;

        [Category("Behavior"), Description("Moramo smaknuti text kako bi to sve lepo izgledalo."), DefaultValue(true)]
        public int HorizontalniPomakTexta
        {
            get
            {
                return _smakH;
            }
            set
            {
                _smakH = value;
            }
        }

        private bool _state = false;
        /// <summary>
        /// Assigning picks a new Image, while reading only returns the stored flag.
        /// </summary>
        public bool State
        {
            get { return _state; }
            set
            {
                // MyLock is static, so State assignments on every instance go through the same
                // lock.
                lock (MyLock)
                {
                    _state = value;
                    // On a disposed or disposing control the value is still stored, but no image
                    // is assigned.
                    if (!IsDisposed && !Disposing)
                    {
                        // A disabled control shows ImageOffDisabled whatever the state; with
                        // EnabledFake false, true gives ImageOffDisabled and false gives
                        // ImageOnDisabled.
                        if (Enabled)
                        {
                            if (EnabledFake)
                            {
                                // A true state shows ImageOff and false shows ImageOn; without
                                // ExtInstalled, ImageOffDisabled shows for either state.
                                if (ExtInstalled) Image = _state ? ImageOff : ImageOn;
                                else Image = ImageOffDisabled;
                            }
                            else Image = _state ? ImageOffDisabled : ImageOnDisabled;
                        }
                        else Image = ImageOffDisabled;
                    }
                }
            }
        }

        public bool ExtInstalled { get; set; }

        /// <summary>
        /// Disposes the components container when one exists, then the PictureBox base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        private static readonly object MyLock = new object();
        private System.ComponentModel.IContainer components;
    }
}
