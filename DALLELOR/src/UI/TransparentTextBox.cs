/*
 * A RichTextBox that paints its own border, selection highlight, text and placeholder, and places
 * the native caret by measuring the text before the selection start. With ShowAsterisks on, the
 * real input is kept in _text and exposed as TextString, while Text holds only mask characters.
 * OnTextChanged works out each edit from the masked text and the caret, then writes the masked
 * string back with _settingMaskedText set so the rewrite is not treated as a new edit. _text is
 * updated only while ShowAsterisks is on or through ResetBoxText.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Util;

namespace DALLELOR.UI {

    public class TransparentTextBox : RichTextBox {

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool SetCaretPos(int x, int y);

        public event EventHandler TextBoxChanged;


        /// <summary>
        /// The default of -4 moves the caret 4 pixels left when the selection does not start at
        /// index 0, and it always shifts the painted highlight.
        /// </summary>
        private int _caretXOffset = -4;
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Description("Moves caret in relation to its calculated position.")]
        public int CaretXOffset {
            get {
                return _caretXOffset;
            }
            set {
                _caretXOffset = value;
            }
        }

        /// <summary>
        /// '\0' makes masking fall back to '●'.
        /// </summary>
        public char PasswordChar { get; set; }

        public bool ShowAsterisks { get; set; }

        private Color _borderColor = Color.Gray;
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Description("Text to be displayed while the input text is empty and this control is unfocused.")]
        public string PlaceholderText {
            get {
                return _placeholderText;
            }
            set {
                _placeholderText = value;
                Invalidate();
            }
        }

        public Color BorderColor {
            get {
                return _borderColor;
            }
            set {
                _borderColor = value;
                Invalidate();
            }
        }

        private string _placeholderText = "";


        private Color _highlightColor = Color.DarkGray;
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Description("The color of the box that appears when the text is selected.")]
        public Color HighlightColor {
            get {
                return _highlightColor;
            }
            set {
                _highlightColor = value;
            }
        }

        /// <summary>
        /// Real, unmasked input while ShowAsterisks is on; Text then holds only masks.
        /// </summary>
        private StringBuilder _text;
        private Pen _borderPen;
        /// <summary>
        /// Set only while OnTextChanged writes the masked text back, so the nested text change
        /// skips the edit logic.
        /// </summary>
        private bool _settingMaskedText;

        public string TextString {
            get { return _text.ToString(); }
        }

        /// <summary>
        /// Extra width TextRenderer adds around a string, found by measuring "0" with and without
        /// NoPadding; OnPaint adds it to the highlight when the selection starts at index 0.
        /// </summary>
        private int widthAdjustmentForStartSelect0;


        public TransparentTextBox() {
            // The padding is measured once with the font in use at construction, so a later Font
            // change does not update it.
            Graphics g = CreateGraphics();
            Size sizeWithPadding = TextRenderer.MeasureText(g, "0", Font, ClientRectangle.Size);
            Size sizeWithNoPadding = TextRenderer.MeasureText(g, "0", Font, ClientRectangle.Size, TextFormatFlags.NoPadding);
            widthAdjustmentForStartSelect0 = sizeWithPadding.Width - sizeWithNoPadding.Width;
            g.Dispose();


            SetStyle(ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw
                | ControlStyles.SupportsTransparentBackColor
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.DoubleBuffer,
                true); //this double buffer is here to eliminate flicker while keypressing or moving mouse


            _text = new StringBuilder();

            // SelectionBackColor takes HighlightColor only here; a later HighlightColor change
            // affects just the rectangle drawn in OnPaint.
            SelectionBackColor = HighlightColor;
            PasswordChar = '\0';
            DetectUrls = false;

            _borderPen = new Pen(BorderColor, 2);
        }


        protected override void OnSelectionChanged(EventArgs e) {
            base.OnSelectionChanged(e);
            SetCaretPosition();
        }

        protected override void OnLostFocus(EventArgs e) {
            base.OnLostFocus(e);
            SelectionLength = 0;
            SetCaretPosition();
            Invalidate();
        }
        protected override void OnGotFocus(EventArgs e) {
            base.OnGotFocus(e);
            SetCaretPosition();
            Invalidate();
        }

        protected override void OnClick(EventArgs e) {
            base.OnClick(e);
            SetCaretPosition();
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e) {
            base.OnMouseDown(e);
            SetCaretPosition();
        }

        /// <summary>
        /// The caret x is the client left plus the measured width of the text before
        /// SelectionStart, plus CaretXOffset unless the caret is at index 0; y is always the top.
        /// If "abc" measures 30 px and SelectionStart is 3, this calls SetCaretPos(26, 0). Empty
        /// text returns early and leaves the caret where the base control put it.
        /// </summary>
        private void SetCaretPosition() {
            if (Text == "") {
                return;
            }

            //Calculate length of selected text, add to border
            Size selectedTextSize = TextRenderer.MeasureText(Text.Substring(0, SelectionStart), Font);
            int x = ClientRectangle.X + selectedTextSize.Width;

            if (SelectionStart != 0) {
                SetCaretPos(x + CaretXOffset, ClientRectangle.Y);
            } else {
                SetCaretPos(x, ClientRectangle.Y);
            }
        }

        public void ResetBoxText() {
            // Clearing _text first means the text change that follows sees 0 and 0 and rebuilds
            // _text from the empty Text.
            _text.Length = 0;
            Text = string.Empty;
        }


        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);

            // Paint order is highlight, then border, then text, then placeholder, so the text
            // stays readable over the highlight.
            if (SelectionLength > 0) {
                int widthAdjust = 0;
                string substring = Text.Substring(SelectionStart, SelectionLength); //this is the highlighted text
                Size size = TextRenderer.MeasureText(e.Graphics, substring, Font, ClientRectangle.Size, TextFormatFlags.NoPadding);
                Size substringSize = TextRenderer.MeasureText(e.Graphics, Text.Substring(0, SelectionStart), Font);


                if (SelectionStart == 0) {
                    widthAdjust = widthAdjustmentForStartSelect0;
                }

                // The highlight always includes CaretXOffset, unlike the caret, which leaves it
                // out at index 0.
                int x = ClientRectangle.X + substringSize.Width + CaretXOffset;

                Rectangle re = new Rectangle(x, ClientRectangle.Y, size.Width + widthAdjust, size.Height);

                using (SolidBrush highlightBrush = new SolidBrush(HighlightColor)) {
                    e.Graphics.FillRectangle(highlightBrush, re);
                }

            }

            // The pen is rebuilt on each paint, so a BorderColor change shows on the next paint.
            _borderPen.Dispose();
            _borderPen = new Pen(BorderColor, 2);
            e.Graphics.DrawRectangle(_borderPen, ClientRectangle.X , ClientRectangle.Y, ClientRectangle.Width, ClientRectangle.Height);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Point(ClientRectangle.X, ClientRectangle.Y), ForeColor);


            // The placeholder is drawn at the same origin as the text, and only while the box is
            // empty and unfocused.
            if (Text == "" && !Focused) {
                TextRenderer.DrawText(e.Graphics, PlaceholderText, Font, new Point(ClientRectangle.X, ClientRectangle.Y), ForeColor);
            }

        }

        protected override void OnTextChanged(EventArgs e) {
            base.OnTextChanged(e);

            // All text is selected to restore ForeColor and Font, then the caret goes back to
            // where it was with nothing selected.
            int selection = SelectionStart;
            SelectAll();
            SelectionColor = ForeColor;
            SelectionFont = Font;

            SelectionStart = selection;
            SelectionLength = 0;

            // Typed or pasted characters end at the caret, and a deletion leaves the caret where
            // the removed characters were; the masks around them stand for the characters kept.
            // Other growth by one character is taken as typing at the end of _text. Any other
            // change, including an equal length, rebuilds _text from Text as it stands.
            if (ShowAsterisks && !_settingMaskedText) {
                var mask = PasswordChar == '\0' ? '●' : PasswordChar;
                if (_text.Length < Text.Length) { //it SHOULD contain more text

                    // start is the caret minus the number of added characters. With _text "abc"
                    // shown as "●●●", typing X at index 2 gives Text "●●X●" and caret 3, so start
                    // = 3 - (4 - 3) = 2; the prefix "●●" passes the mask check and X is inserted,
                    // giving "abXc".
                    var start = selection - (Text.Length - _text.Length);
                    if (start >= 0 && Text.Substring(0, start) == Text.Substring(0, start).MaskString(mask)) {
                        _text.Insert(start, Text.Substring(start, Text.Length - _text.Length));
                    } else if (Text.Length == _text.Length + 1) { //whose length is only one more char

                        _text.Append(Text[Text.Length - 1]);

                    } else { //or if it contains more than one character

                        _text = new StringBuilder(Text); //something else changed, so reset the builder to the new text
                    }
                } else { //then the user removed a character

                    // With _text "abcd", deleting at index 1 leaves "●●●" with the caret at 1, so
                    // one character is removed there, giving "acd".
                    if (Text.Length < _text.Length && Text == Text.MaskString(mask)) {
                        _text.Remove(selection, _text.Length - Text.Length); //remove the characters at the caret
                    } else {

                        _text = new StringBuilder(Text); //something else changed, so reset the builder to the new text                    
                    }
                }

                _settingMaskedText = true;
                // This assignment re-enters OnTextChanged; the flag skips the masking branch
                // there, but that nested call still raises TextBoxChanged.
                Text = _text.ToString().MaskString(mask);
                _settingMaskedText = false;

                // After every masked change the caret moves to the end, even after an edit in the
                // middle.
                Select(Text.Length, 0);
            }

            // While masking, subscribers are notified twice per edit: once from the nested rewrite
            // and once here.
            if (TextBoxChanged != null) {
                TextBoxChanged(this, e);
            }
        }

    }

}
