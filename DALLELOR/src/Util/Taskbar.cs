using System.Drawing;
using System.Windows.Forms;

namespace Util
{
    public enum TaskbarPosition
    {
        Unknown,
        Left,
        Top,
        Right,
        Bottom
    }

    /// <summary>The shell taskbar: the edge of the primary screen it takes and its size.</summary>
    public class Taskbar
    {
        public Taskbar()
        {
            var bounds = Screen.PrimaryScreen.Bounds;
            var area = Screen.PrimaryScreen.WorkingArea;
            if (area.Left > bounds.Left)
            {
                Position = TaskbarPosition.Left;
                Size = new Size(area.Left - bounds.Left, bounds.Height);
            }
            else if (area.Top > bounds.Top)
            {
                Position = TaskbarPosition.Top;
                Size = new Size(bounds.Width, area.Top - bounds.Top);
            }
            else if (area.Right < bounds.Right)
            {
                Position = TaskbarPosition.Right;
                Size = new Size(bounds.Right - area.Right, bounds.Height);
            }
            else if (area.Bottom < bounds.Bottom)
            {
                Position = TaskbarPosition.Bottom;
                Size = new Size(bounds.Width, bounds.Bottom - area.Bottom);
            }
        }

        public TaskbarPosition Position { get; }
        public Size Size { get; }
    }
}
