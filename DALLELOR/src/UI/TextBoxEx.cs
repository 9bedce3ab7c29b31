using System.Drawing;
using System.Windows.Forms;

namespace DALLELOR.UI
{
    /// <summary>
    /// A borderless TextBox that draws a one-pixel frame in BorderColor over its edge after each
    /// paint.
    /// </summary>
    public class TextBoxEx : TextBox
    {
        private const int WM_PAINT = 0x000F;
        private Color _borderColor = Color.Black;

        public Color BorderColor
        {
            get { return _borderColor; }
            set
            {
                _borderColor = value;
                Invalidate();
            }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg != WM_PAINT || !IsHandleCreated)
                return;
            using (var g = CreateGraphics())
            using (var pen = new Pen(_borderColor))
                g.DrawRectangle(pen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
        }
    }
}
