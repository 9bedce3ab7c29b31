/*
 * Label with a hand-drawn disabled look. Enabled labels paint normally; disabled ones draw Text,
 * shortened by Ellipsis.Compact at the end, in the skin's disabled colour.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DALLELOR.UI
{
	public class LabelDisabled : Label
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            if (Enabled)
            {
                base.OnPaint(e);
                return;
            }
            using (Brush b = new SolidBrush(Skin.LabelDisabledTextColor))
            {
                var text = Ellipsis.Compact(Text,this,EllipsisFormat.End);
                e.Graphics.DrawString(text, Font, b, ClientRectangle.X + 1, ClientRectangle.Y);
            }
        }
    }
}
