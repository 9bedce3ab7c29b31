using System;
using System.Drawing;
using System.Windows.Forms;

namespace DALLELOR.UI
{
    /// <summary>
    /// A thin bar: Value / Maximum of its width in ProgressColor over BackColor, framed in
    /// BorderColor. Values past Maximum show a full bar; a Maximum of 0 shows an empty one.
    /// </summary>
    public class ProgressBarEx : Control
    {
        public enum GradiantArea { None, Top, Center, Bottom }

        public enum ImageLayoutType { None, Stretch }

        private int _value;
        private int _maximum = 100;
        private Color _progressColor = Color.White;
        private Color _borderColor = Color.Black;

        public ProgressBarEx()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        public int Step { get; set; }
        public Image Image { get; set; }
        public GradiantArea GradiantPosition { get; set; }
        public ImageLayoutType ImageLayout { get; set; }

        public int Value
        {
            get { return _value; }
            set { _value = value; Invalidate(); }
        }

        public int Maximum
        {
            get { return _maximum; }
            set { _maximum = value; Invalidate(); }
        }

        public Color ProgressColor
        {
            get { return _progressColor; }
            set { _progressColor = value; Invalidate(); }
        }

        public Color BorderColor
        {
            get { return _borderColor; }
            set { _borderColor = value; Invalidate(); }
        }

        /// <summary>The filled width in pixels.</summary>
        internal int FilledWidth => Maximum <= 0 ? 0 : (int)((long)ClientSize.Width * Math.Max(0, Math.Min(Value, Maximum)) / Maximum);

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var bar = new Rectangle(0, 0, FilledWidth, ClientSize.Height);
            if (Image != null && ImageLayout == ImageLayoutType.Stretch)
                e.Graphics.DrawImage(Image, bar);
            else
                using (var brush = new SolidBrush(ProgressColor))
                    e.Graphics.FillRectangle(brush, bar);
            if (ClientSize.Height > 2)
                using (var pen = new Pen(BorderColor))
                    e.Graphics.DrawRectangle(pen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
        }
    }
}
