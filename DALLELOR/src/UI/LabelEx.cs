/*
 * Label that also paints a second string, Text2, right-aligned and vertically centred over the
 * normal text, in the label's own font and colour.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DALLELOR.UI
{
    class LabelEx : Label
    {
        /// <summary>
        /// Text that is secondly drawn
        /// </summary>
        private string _text2;

        [System.ComponentModel.Browsable(true)]
        public String Text2
        {
            get { return _text2; }
            set
            {
                _text2 = value;
                // Repaints so the new Text2 appears at once.
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Size szPackageName = TextRenderer.MeasureText(Text2, Font);
            // The rectangle is placed against the right edge: with Width 200, Height 25 and Text2
            // measuring 50×15, it starts at x 150, y 5.
            var rcPackageName = new Rectangle(Width - szPackageName.Width, (Height - szPackageName.Height) / 2, szPackageName.Width, szPackageName.Height);
            TextRenderer.DrawText(e.Graphics, Text2, Font, rcPackageName, ForeColor);
        }
    }
}
