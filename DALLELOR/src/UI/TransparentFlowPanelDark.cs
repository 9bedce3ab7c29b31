using System.Windows.Forms;
using System.ComponentModel;
namespace DALLELOR.UI
{ // A Transparent Flow Panel whose mouse wheel scrolling can be switched off
    class TransparentFlowPanelDark : FlowLayoutPanel
    {
        [DefaultValue(false), Browsable(true)]
        public bool StopMouseWheelEvents { get; set; }
        /// <summary>
        /// Setting Handled stops the wheel from being passed up to the parent, so when the flag is
        /// true nothing scrolls.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Mono passes a plain MouseEventArgs, which has no Handled flag.
            if (e is HandledMouseEventArgs handled) handled.Handled = StopMouseWheelEvents;
            if (!StopMouseWheelEvents) base.OnMouseWheel(e);
        }
        public TransparentFlowPanelDark()
        {
            // Set the control styles.
            SetStyle(
                System.Windows.Forms.ControlStyles.UserPaint |
                System.Windows.Forms.ControlStyles.ResizeRedraw |
                System.Windows.Forms.ControlStyles.Selectable |
                System.Windows.Forms.ControlStyles.UserMouse |
                System.Windows.Forms.ControlStyles.SupportsTransparentBackColor | System.Windows.Forms.ControlStyles.AllPaintingInWmPaint | System.Windows.Forms.ControlStyles.DoubleBuffer, true);

            // Hide the scroll bars while keeping auto scroll on.
            this.HorizontalScroll.Maximum = 0;
            // VerticalScroll.Visible is ignored while AutoScroll is on, so AutoScroll is switched
            // off for the change and back on to keep the content scrollable.
            this.AutoScroll = false;
            this.VerticalScroll.Visible = false;
            this.AutoScroll = true;
        }
    }
}
