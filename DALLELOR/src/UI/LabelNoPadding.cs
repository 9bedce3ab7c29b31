using System.Drawing;
using System.Windows.Forms;
namespace DALLELOR.UI {
    /// <summary>
    /// Label without padding and second row clipping. When Windows draws text using its
    /// own algorithm, it draws text on all text without paddings, thus any text becomes bleary.
    /// To see a difference just copy text from this label to any text editor (for example MS Word)
    /// and compare them.
    /// </summary>
    internal class LabelNoPadding : System.Windows.Forms.Label {
        /// <summary>
        /// Single line, vertically centred and unpadded; RightAlignment toggles only the Right
        /// flag, so the other three flags always stay set.
        /// </summary>
        TextFormatFlags _flags = TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding;
        public bool RightAlignment {
            get {
                return (_flags & TextFormatFlags.Right) == TextFormatFlags.Right;
            }
            set {
                if (value) {
                    _flags = _flags | TextFormatFlags.Right;
                }
                else {
                    _flags = _flags & (~TextFormatFlags.Right);
                }
                Invalidate();
            }
        }
        /// <summary>
        /// Replaces the base text drawing; a transparent back colour means TextRenderer fills no
        /// background behind the text.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e) {
            TextRenderer.DrawText(
                e.Graphics,
                Text,
                Font,
                ClientRectangle,
                ForeColor,
                Color.Transparent,
                _flags);
        }
    }
}
