/*
 * Draws a PictureBox-based button whose stretched background image switches between normal,
 * tracking, pressed and disabled images as mouse and enabled-state events arrive, and paints its
 * own text on top. The mouse overrides set the Image property and three flags (_hover, _isClicked,
 * _isPressed), and OnPaint reads those flags to pick the text color. When GuideEventHandled is
 * set, each mouse and click override returns before raising its event, so both the image and the
 * flags stay as they are. HoldPress keeps the pressed image after a click until IsPressed is
 * cleared from outside, and TextFit widens the control to the measured text.
 */
namespace DALLELOR.UI
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Drawing.Text;
    using System.ComponentModel;
    using Util;

    [Description("Button which uses image as background for each of 4 states: normal, pressed, tracking and disabled.")]
    public class ImageButton : PictureBox
    {
        private Font _font = new Font("Trebuchet MS", 10, FontStyle.Regular);
        private bool _isPressed;
        private bool _fitText;
        private Color _foreColor = Skin.Button.TextColor;
        private Color _altColor = Skin.Button.PressedTextColor;
        private Color _disabledColor = Skin.Button.DisabledTextColor;
        private Color _hoverColor = Skin.Button.HoverTextColor;
        private ContentAlignment _textAlignment = ContentAlignment.MiddleCenter;
        private bool _hover;
        /// <summary>
        /// True from MouseDown until MouseUp or Click; while set, OnPaint uses the alternate text
        /// color.
        /// </summary>
        private bool _isClicked;
        private string _text;
        /// <summary>
        /// Number of pixels the text rectangle is shifted left. OnPaint forces it to 0 for header
        /// buttons, and the value is not restored if HeaderButton is cleared later.
        /// </summary>
        private int _smakH;

        public ImageButton()
        {
            // UserPaint lets OnPaint draw the text over the image, and double buffering prevents
            // flicker when the image is swapped on hover and press.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // StretchImage makes each state image fill the whole control, and ResizeRedraw
            // repaints the image and text after any resize.
            SizeMode = PictureBoxSizeMode.StretchImage;
            ResizeRedraw = true;
        }

        [Category("Appearance")]
        [Description("Image to show when mouse is over the control.")]
        public Image ImageTracking { get; set; }

        [Category("Appearance")]
        [Description("Image to show when button is pressed.")]
        public Image ImagePressed { get; set; }

        [Category("Appearance")]
        [Description("Image to represent button in disabled state.")]
        public Image ImageDisabled { get; set; }

        [Category("Appearance")]
        [Description("Image to show when button is in it's normal state.")]
        public Image ImageNormal { get; set; }

        [Category("Appearance")]
        [Description("Text to draw over the control")]
        [Browsable(true)]
        public override string Text
        {
            // Never null: Mono's X11 driver cannot create a window with a null caption.
            get { return _text ?? string.Empty; }
            set
            {
                _text = value;
                // The control is resized before the refresh, so the new text is painted at the new
                // width.
                if (_fitText) ResizeToText();
                Refresh();
            }
        }

        [Category("Appearance")]
        [Description("Resize control to fit text content")]
        [Browsable(true)]
        [DefaultValue(false)]
        public bool TextFit
        {
            get { return _fitText; }
            set
            {
                _fitText = value;
                if (_fitText) ResizeToText();
                Refresh();
            }
        }

        [Category("Appearance")]
        [Description("Font used to draw text")]
        [Browsable(true)]
        public Font TextFont {
            get { return _font; }
            set {
                _font = value;
                Refresh();
            }
        }

        [Category("Appearance")]
        [Description("Color of the text drawn in foreground.")]
        [Browsable(true)]
        public Color TextColor
        {
            get { return _foreColor; }
            set
            {
                _foreColor = value;
                Refresh();
            }
        }

        [Category("Appearance")]
        [Description("Color of the text while mouse is over control.")]
        [Browsable(true)]
        public Color TextAlternateColor
        {
            get { return _altColor; }
            set
            {
                _altColor = value;
                Refresh();
            }
        }

        [Category("Appearance")]
        [Description("Color of the text while mouse is over control.")]
        [Browsable(true)]
        public Color TextHoverColor
        {
            get { return _hoverColor; }
            set
            {
                _hoverColor = value;
                Refresh();
            }
        }

        [Category("Appearance")]
        [Description("Color of the text drawn in foreground.")]
        [Browsable(true)]
        public Color TextDisabledColor
        {
            get { return _disabledColor; }
            set
            {
                _disabledColor = value;
                Refresh();
            }
        }

        [Category("Appearance")]
        public ContentAlignment TextAlignment
        {
            get { return _textAlignment; }
            set
            {
                _textAlignment = value;
                Refresh();
            }
        }

        [Category("Behavior")]
        [Description("Defines if button behaves like header button.")]
        public bool HeaderButton { get; set; }

        [Category("Behavior")]
        [Description("Button stays pressed after release of the mouse button")]
        [DefaultValue(false)]
        public bool HoldPress { get; set; }

        [Category("Behavior")]
        [Description("Zbog j..... slikice u desnom delu imagea moramo pomaknuti text kako bi to sve lepo izgledalo."+
            " Default je 16 zbog toga jer 115x30 dugmica ima najvise. Za ostale uzmi lenjir i meri.")]
        [DefaultValue(true)]
        public int HorizontalniPomakTexta {
            get { return _smakH; }
            set { _smakH = value; }
        }

        public bool IsPressed
        {
            get { return _isPressed; }
            set
            {
                // Setting the same value skips the image swap and the refresh, so setting
                // IsPressed = true on an already held button has no effect.
                if (_isPressed == value)
                    return;

                _isPressed = value;
                Image = _isPressed ? ImagePressed : ImageNormal;
                Refresh();
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            if (GuideEventHandled)
                return;

            base.OnMouseEnter(e);

            // The tracking image is assigned even when it is null. This leaves Image null, and
            // OnEnabledChanged then stops swapping images.
            if (Enabled)
                Image = ImageTracking;

            _hover = true;
        }

        public bool GuideEventHandled { get; set; }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (GuideEventHandled)
                return;

            base.OnMouseLeave(e);

            // On leave, a held button returns to its pressed image rather than the normal one.
            if (Enabled)
                Image = _isPressed ? ImagePressed : ImageNormal;

            _hover = false;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (GuideEventHandled)
                return;

            base.OnMouseDown(e);
            Image = ImagePressed;
            _isClicked = true;
            _hover = false;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (GuideEventHandled)
                return;

            base.OnMouseUp(e);
            _isClicked = false;
        }

        protected override void OnClick(EventArgs e)
        {
            if (GuideEventHandled)
                return;

            // The setter shows ImagePressed and refreshes. Without HoldPress, the lines below
            // reset the state before base.OnClick raises Click, so Click handlers see IsPressed
            // false unless HoldPress is set.
            IsPressed = true;

            if (Enabled && !HoldPress)
            {
                Image = ImageNormal;
                // The field is written directly so that IsPressed's guard and refresh are
                // bypassed. The Image assignment above already shows the normal image.
                _isPressed = false;
            }

            base.OnClick(e);
            _isClicked = false;
            _hover = false;
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);

            // With no current image, the enabled state does not change the image. When disabled,
            // the control falls back to ImageNormal if ImageDisabled is null.
            if (Image == null) return;

            if (Enabled)
                Image = ImageNormal;
            else
                Image = ImageDisabled ?? ImageNormal;
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);

            if (String.IsNullOrWhiteSpace(_text)) return;

            // Header buttons draw their text 25 px higher and ignore the horizontal shift. For
            // example, with Margin 3 on all sides, a 115x30 client area and _smakH 16, a normal
            // button draws into the rectangle (-13, 3, 109, 24).
            int visinaKorekcije = HeaderButton ? 25 : 0;
            _smakH = HeaderButton ? 0 : _smakH;
            RectangleF rect = new Rectangle(Margin.Left- _smakH, Margin.Top- visinaKorekcije,
                ClientRectangle.Width - Margin.Left - Margin.Right, ClientRectangle.Height - Margin.Top - Margin.Bottom);

            // For non-header buttons, the alternate color is overwritten with the normal color on
            // every paint, so TextAlternateColor only affects header buttons.
            if (!HeaderButton)
                _altColor = _foreColor;

            // The color is chosen in this order: normal color; then the alternate color if the
            // button is held and not hovered, or is mid-click; then the hover color for a hovered
            // header button. A disabled control overrides all of these with _disabledColor.
            Color currentColor = _foreColor;
            if ((_isPressed && !_hover) || _isClicked)
                currentColor = _altColor;
            if(_hover && HeaderButton)
                currentColor = _hoverColor;

            using (Brush brush = new SolidBrush(Enabled ? currentColor : _disabledColor))
            using (StringFormat sf = new StringFormat())
            {
                // Both StringFormat alignments are derived from the single ContentAlignment value,
                // so one property controls horizontal and vertical placement.
                sf.Alignment = _textAlignment.ConvertContentAlignmentToHorizontalStringAlignment();
                sf.LineAlignment = _textAlignment.ConvertContentAlignmentToVerticalStringAlignment();
                pe.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
                pe.Graphics.DrawString(_text, _font, brush, rect, sf);
            }
        }

        private void ResizeToText()
        {
            // Only Width changes; the height stays as it is, so long text is not wrapped to fit.
            var size = TextRenderer.MeasureText(_text, _font);
            Width = size.Width + Margin.Left + Margin.Right;
        }


        public bool IsTextFit(Font font)
        {
            var size = TextRenderer.MeasureText(Text, font);
            // The comparison is strict and subtracts the margins. For example, with Width 115 and
            // left and right margins of 3, the text fits only if it measures under 109 px.
            return size.Width < Width - Margin.Left - Margin.Right;
        }
    }
}
