/*
 * A Panel with a transparent-capable, double-buffered, self-painted surface and a zero margin.
 */
using System.Windows.Forms;

namespace DALLELOR.UI
{
    internal class TransparentPanelVpn : Panel
    {
        public TransparentPanelVpn()
        {
            // The panel can take focus, handles its own mouse input and paints its entire surface
            // itself, buffered to avoid flicker.
            this.SetStyle(ControlStyles.UserPaint
              | ControlStyles.ResizeRedraw
              | ControlStyles.Selectable
              | ControlStyles.UserMouse
              | ControlStyles.SupportsTransparentBackColor
              | ControlStyles.AllPaintingInWmPaint
              | ControlStyles.DoubleBuffer, true);
            this.Margin = new Padding(0, 0, 0, 0);
        }
    }
}
