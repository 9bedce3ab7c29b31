using System;
using System.Drawing;
using System.Windows.Forms;

namespace Util
{
    /// <summary>Dragging and placing the program's borderless forms.</summary>
    public static class Window
    {
        private static Point? _grip;

        /// <summary>
        /// Called on every mouse move over a form or its parts: while the left button is down the
        /// form follows the pointer, keeping the point where it was taken.
        /// </summary>
        public static void Move(IntPtr hwnd)
        {
            var form = Control.FromHandle(hwnd)?.FindForm() ?? Control.FromHandle(hwnd) as Form;
            if (form == null || Control.MouseButtons != MouseButtons.Left)
            {
                _grip = null;
                return;
            }
            var cursor = Cursor.Position;
            if (_grip == null)
            {
                _grip = new Point(cursor.X - form.Left, cursor.Y - form.Top);
                return;
            }
            form.Location = new Point(cursor.X - _grip.Value.X, cursor.Y - _grip.Value.Y);
        }

        public static void Move(IntPtr hwnd, int x, int y)
        {
            Move(hwnd);
        }

        public static Point CenterParentLoc(Form parent, Form child)
        {
            return new Point(parent.Left + (parent.Width - child.Width) / 2, parent.Top + (parent.Height - child.Height) / 2);
        }

        public static void CenterToScreen(Form form)
        {
            var area = Screen.FromControl(form).WorkingArea;
            form.Location = new Point(area.Left + (area.Width - form.Width) / 2, area.Top + (area.Height - form.Height) / 2);
        }

        public static void BringToFront(Form form)
        {
            if (form.WindowState == FormWindowState.Minimized) form.WindowState = FormWindowState.Normal;
            var topMost = form.TopMost;
            form.TopMost = true;
            form.TopMost = topMost;
            form.Activate();
        }
    }
}
