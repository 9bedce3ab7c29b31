/*
 * Gives the date picker its own painted face: a light blue background fill, the current Text in
 * blue at a fixed offset, and a blue outline. It repaints at once when the value or text changes
 * and when the window handle is created.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace DALLELOR.UI
{
    class CustomDateTimePicker : DateTimePicker
    {
        public CustomDateTimePicker()
        {
            // With UserPaint set, OnPaint below draws the whole face in place of the native
            // control's drawing.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (Pen p = new Pen(Color.DodgerBlue, 2))
            using (SolidBrush back = new SolidBrush(Color.AliceBlue))
            using (SolidBrush fore = new SolidBrush(Color.DodgerBlue))
            {
                e.Graphics.FillRectangle(back, e.ClipRectangle);
                e.Graphics.DrawString(this.Text, this.Font, fore, 10, 3);
                // The outline is a fixed 207 by 23 pixels and does not follow the control's Size.
                e.Graphics.DrawRectangle(p, 0, 0, 207, 23);
            }
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            // Refresh repaints synchronously, so the drawn text already shows the new value when
            // ValueChanged handlers run.
            this.Refresh();
            base.OnValueChanged(eventargs);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            this.Refresh();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            this.Refresh();
            base.OnTextChanged(e);
        }
    }
}
