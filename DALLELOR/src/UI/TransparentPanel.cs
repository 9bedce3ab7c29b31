using System.Windows.Forms;

namespace DALLELOR.UI
{
    // A Transparent Panel that ignores the mouse wheel.
    public class TransparentPanel : Panel
    {

        public TransparentPanel()
        {
            // Double buffering with all painting in WM_PAINT avoids flicker, and
            // SupportsTransparentBackColor allows a transparent BackColor.
            SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.Selectable |
                ControlStyles.UserMouse |
                ControlStyles.SupportsTransparentBackColor | 
                ControlStyles.AllPaintingInWmPaint | 
                ControlStyles.DoubleBuffer, true);

            // Zero margin leaves no gap inside a layout container.
            this.Margin = new Padding(0, 0, 0, 0);
        }

        // Do not allow the mouse wheel to work on this panel.
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Mono passes a plain MouseEventArgs, which has no Handled flag.
            if (e is HandledMouseEventArgs handled) handled.Handled = true;
        }
    }
}
