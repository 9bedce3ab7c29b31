/*
 * Label drawn with TextRenderer on a single, vertically centred line with no padding, left-aligned
 * by default or horizontally centred through LeftAlignment.
 */
using System.Windows.Forms;

namespace DALLELOR.UI
{
    internal class LabelNoPaddingLeft : Label
    {
        public bool LeftAlignment
        {
            // Left alignment is the absence of HorizontalCenter, since TextFormatFlags.Left is
            // zero; TextAlign is never consulted.
            get { return (_flags & TextFormatFlags.HorizontalCenter) == 0; }
            set
            {
                if (value)
                    _flags = _flags & ~TextFormatFlags.HorizontalCenter;
                else
                    _flags = _flags | TextFormatFlags.HorizontalCenter;

                Invalidate();
            }
        }

        private TextFormatFlags _flags = TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding;

        protected override void OnPaint(PaintEventArgs e)
        {
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle,
                ForeColor, System.Drawing.Color.Transparent, _flags);
        }
    }
}
