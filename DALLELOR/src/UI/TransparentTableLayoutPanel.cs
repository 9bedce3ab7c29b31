/*
 * Table layout panel that paints itself, accepts a transparent BackColor and double-buffers
 * drawing, with zero outer margin.
 */
using System.Windows.Forms;

namespace DALLELOR.UI
{
    // A Transparent Table Layout Panel without margins.
    public class TransparentTableLayoutPanel : TableLayoutPanel
    {
        public TransparentTableLayoutPanel()
        {
            // SupportsTransparentBackColor lets BackColor take an alpha below 255;
            // AllPaintingInWmPaint with DoubleBuffer draws off-screen to avoid flicker.
            SetStyle(
                ControlStyles.UserPaint | 
                ControlStyles.ResizeRedraw |
                ControlStyles.Selectable |
                ControlStyles.UserMouse |
                ControlStyles.SupportsTransparentBackColor | 
                ControlStyles.AllPaintingInWmPaint | 
                ControlStyles.DoubleBuffer, true);

            this.Margin = new Padding(0, 0, 0, 0);
        }
    }
}
