using System.Windows.Forms;
using System.ComponentModel;
namespace DALLELOR.UI
{ // A Transparent Flow Panel whose mouse wheel scrolling can be switched off
    class TransparentFlowPanel : FlowLayoutPanel
    {
        [DefaultValue(false), Browsable(true)]
        public bool StopMouseWheelEvents { get; set; }
        /// <summary>
        /// Handled follows the flag. When it is true, the wheel neither scrolls this panel nor is
        /// passed up to the parent.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Mono passes a plain MouseEventArgs, which has no Handled flag.
            if (e is HandledMouseEventArgs handled) handled.Handled = StopMouseWheelEvents;
            if (!StopMouseWheelEvents) base.OnMouseWheel(e);
        }
        public TransparentFlowPanel()
        {
            // Set the control styles.
            SetStyle(
                ControlStyles.UserPaint | 
                ControlStyles.ResizeRedraw |
                ControlStyles.Selectable |
                ControlStyles.UserMouse |
                ControlStyles.SupportsTransparentBackColor | 
                ControlStyles.AllPaintingInWmPaint | 
                ControlStyles.DoubleBuffer, 
                true);

            // Zero margin so parent layouts leave no gap around the panel.
            this.Margin = new Padding(0, 0, 0, 0);
        }
    }
}
