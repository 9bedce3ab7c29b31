/*
 * Paints label text that holds exactly one '|' as two runs on one line: the part before it in the
 * label's font, the part after it underlined. Any other text is drawn whole.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;

namespace DALLELOR.UI
{
  class LabelX : Label
  {
    protected override void OnPaint(PaintEventArgs e)
    {
      Point pt = new Point(0, 0);
      string[] s = this.Text.Split('|');
      // Text such as "a|b|c" or "ab" splits into 3 or 1 parts and is drawn unchanged, bars
      // included.
      if (s.Length == 2)
      {
        Font font1 = this.Font;
        Font font2 = new Font(font1, FontStyle.Underline);
        Size sz = TextRenderer.MeasureText(s[1], font2);
        Size size = TextRenderer.MeasureText(s[0], font1);
        Rectangle rect1 = new Rectangle(pt, size);
        // The underlined run starts at the right edge of the first run's measured box.
        Rectangle rect2 = new Rectangle(rect1.Right, rect1.Top, sz.Width, sz.Height);

        TextRenderer.DrawText(e.Graphics, s[0], font1, rect1, this.ForeColor);
        TextRenderer.DrawText(e.Graphics, s[1], font2, rect2, this.ForeColor);
        // Only the underlined font is disposed, because it is created on each paint.
        font2.Dispose();
      }
      else
      {
        TextRenderer.DrawText(e.Graphics, this.Text, this.Font, pt, this.ForeColor);
      }
    }
  }
}
