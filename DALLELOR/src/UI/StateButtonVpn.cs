/*
 * Shows one of several assigned images on a PictureBox, chosen from a boolean State and whether
 * the control is enabled. Assigning State picks the image under a static lock. Enabled and true
 * shows ImageOff, enabled and false shows ImageOn, and a disabled control uses the matching
 * disabled images. A disposed or disposing control gets ImageOffDisabled. The image is picked only
 * when State is assigned, so changing Enabled or an image property later leaves the display as it
 * was until State is set again.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DALLELOR.UI
{
    /// <summary>
    /// Button with image as its only graphic and having two or three states.
    /// </summary>
    public partial class StateButtonVpn : PictureBox
    {
        public StateButtonVpn()
        {
            // The control paints itself double-buffered with transparent-background support, and
            // ResizeRedraw repaints the whole control whenever its size changes.
            this.SetStyle(ControlStyles.UserPaint
              | ControlStyles.ResizeRedraw
              | ControlStyles.SupportsTransparentBackColor
              | ControlStyles.AllPaintingInWmPaint
              | ControlStyles.DoubleBuffer, true);

            // With WaitOnLoad on, an image loaded through ImageLocation loads synchronously rather
            // than in the background.
            WaitOnLoad = true; // Sets the WaitOnLoad property to true.
            // Each state image is stretched to fill the control's bounds whatever its own size.
            SizeMode = PictureBoxSizeMode.StretchImage;
        }

        #region Category - Appearance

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

        #endregion

        [Category("Behavior"), Description("Moramo smaknuti text kako bi to sve lepo izgledalo.")]
        [DefaultValue(true)]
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

        /// <summary>
        /// The lock is static, so every StateButtonVpn instance shares it, and State assignments on
        /// different buttons run one at a time.
        /// </summary>
        private static readonly object MyLock = new object();

        private bool _state;
        private int _smakH;

        /// <summary>
        /// For example, State = true on an enabled button shows ImageOff, and State = false on a
        /// disabled one shows ImageOnDisabled; the getter just returns the last value assigned.
        /// </summary>
        public bool State
        {
            get
            {
                return _state;
            }
            set
            {

                lock (MyLock)
                {
                    _state = value;
                    // On a disposed or disposing control the Enabled check is skipped, and
                    // ImageOffDisabled is shown whatever the new state is.
                    if (!IsDisposed && !Disposing)
                    {
                        if (Enabled)
                        {
                            if (_state)
                            {
                                Image = ImageOff;
                            }
                            else
                            {
                                Image = ImageOn;
                            }
                        }
                        else
                        {
                            if (_state)
                            {
                                Image = ImageOffDisabled;
                            }
                            else
                            {
                                Image = ImageOnDisabled;
                            }
                        }
                    }
                    else
                    {
                        Image = ImageOffDisabled;
                    }
                }

            }
        }
    }
}
