/*
 * Table layout panel with user painting, double buffering and transparent back colors enabled, and
 * zero margin so it sits flush against neighbors.
 */
using System.Windows.Forms;

// ReSharper disable once CheckNamespace
namespace DALLELOR.UI {

    internal class TransparentTablePanel : TableLayoutPanel {

        public TransparentTablePanel() {
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.UserMouse | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            Margin = new Padding(0);
        }
    }
}
