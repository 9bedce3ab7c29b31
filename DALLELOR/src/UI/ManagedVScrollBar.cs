using System;
using System.Drawing;
using System.Windows.Forms;

namespace DALLELOR.UI
{
    /// <summary>
    /// A skinned vertical scroll bar: arrow images at both ends step by SmallChange, a click in
    /// the channel pages by LargeChange, the thumb spans LargeChange of the range and can be
    /// dragged. Each move made with the mouse raises Scroll; setting Value from code moves the
    /// thumb only. Value runs from Minimum to Maximum - LargeChange.
    /// </summary>
    public class ManagedVScrollBar : Control
    {
        private int _minimum;
        private int _maximum = 100;
        private int _value;
        private int _largeChange = 10;
        private int _dragOffset = -1;

        public ManagedVScrollBar()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        public event ScrollEventHandler Scroll;

        public Color ScrollVerticalBorder { get; set; }
        public Color ScrollVerticalChannel { get; set; }
        public Color ScrollVerticalThumb { get; set; }
        public Image UpArrowImage { get; set; }
        public Image DownArrowImage { get; set; }
        public int SmallChange { get; set; } = 1;

        public int Minimum
        {
            get { return _minimum; }
            set { _minimum = value; Value = _value; }
        }

        public int Maximum
        {
            get { return _maximum; }
            set { _maximum = value; Value = _value; }
        }

        public int LargeChange
        {
            get { return _largeChange; }
            set { _largeChange = Math.Max(0, value); Value = _value; }
        }

        public int Value
        {
            get { return _value; }
            set
            {
                _value = Math.Max(Minimum, Math.Min(value, MaxValue));
                Invalidate();
            }
        }

        private int MaxValue => Math.Max(Minimum, Maximum - LargeChange);

        private int UpHeight => UpArrowImage?.Height ?? Width;

        private int DownHeight => DownArrowImage?.Height ?? Width;

        private Rectangle Channel => new Rectangle(0, UpHeight, Width, Math.Max(0, Height - UpHeight - DownHeight));

        private Rectangle Thumb
        {
            get
            {
                var channel = Channel;
                var range = Math.Max(1, Maximum - Minimum);
                var height = Math.Max(Math.Min(10, channel.Height), (int)((long)channel.Height * Math.Min(LargeChange, range) / range));
                var travel = channel.Height - height;
                var top = MaxValue == Minimum ? 0 : (int)((long)travel * (Value - Minimum) / (MaxValue - Minimum));
                return new Rectangle(0, channel.Y + top, Width, height);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            using (var brush = new SolidBrush(ScrollVerticalChannel))
                g.FillRectangle(brush, Channel);
            using (var brush = new SolidBrush(ScrollVerticalThumb))
                g.FillRectangle(brush, Thumb);
            if (UpArrowImage != null)
                g.DrawImage(UpArrowImage, (Width - UpArrowImage.Width) / 2, 0, UpArrowImage.Width, UpArrowImage.Height);
            if (DownArrowImage != null)
                g.DrawImage(DownArrowImage, (Width - DownArrowImage.Width) / 2, Height - DownArrowImage.Height, DownArrowImage.Width, DownArrowImage.Height);
            if (ScrollVerticalBorder.A > 0)
                using (var pen = new Pen(ScrollVerticalBorder))
                    g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
                return;
            var thumb = Thumb;
            if (e.Y < UpHeight)
                MoveBy(-SmallChange, ScrollEventType.SmallDecrement);
            else if (e.Y >= Height - DownHeight)
                MoveBy(SmallChange, ScrollEventType.SmallIncrement);
            else if (e.Y < thumb.Top)
                MoveBy(-LargeChange, ScrollEventType.LargeDecrement);
            else if (e.Y >= thumb.Bottom)
                MoveBy(LargeChange, ScrollEventType.LargeIncrement);
            else
                _dragOffset = e.Y - thumb.Top;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_dragOffset < 0)
                return;
            var channel = Channel;
            var travel = channel.Height - Thumb.Height;
            if (travel <= 0)
                return;
            var old = Value;
            Value = Minimum + (int)((long)(e.Y - _dragOffset - channel.Y) * (MaxValue - Minimum) / travel);
            if (Value != old)
                Scroll?.Invoke(this, new ScrollEventArgs(ScrollEventType.ThumbTrack, old, Value, ScrollOrientation.VerticalScroll));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _dragOffset = -1;
        }

        private void MoveBy(int delta, ScrollEventType type)
        {
            var old = Value;
            Value = old + delta;
            if (Value != old)
                Scroll?.Invoke(this, new ScrollEventArgs(type, old, Value, ScrollOrientation.VerticalScroll));
        }
    }

    /// <summary>The same scroll bar under the name the VPN popup uses.</summary>
    public class CvScrollBar : ManagedVScrollBar
    {
    }
}
