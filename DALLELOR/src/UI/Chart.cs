using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DALLELOR.UI
{
    /// <summary>
    /// Draws one bar per value against a piecewise scale: each pair of adjacent grid marks gets a
    /// band of equal height, whatever the numeric gap between them.
    /// </summary>
    class Chart : Control
    {
        // data set
        private List<int> _data = new List<int>();
        /// <summary>
        /// The setter copies into the existing list; an empty input clears it and repaints.
        /// </summary>
        public List<int> Data
        {
            get
            {
                return _data;
            }
            set
            {
                _data.Clear();
                _data.AddRange(value);

                Invalidate();
            }
        }

        // color for each set
        private List<Color> _barColors = new List<Color>() { Color.RoyalBlue };
        public List<Color> BarColors
        {
            get
            {
                return _barColors;
            }
            set
            {
                _barColors = value;
                Invalidate();
            }
        }
        /// <summary>
        /// Marks must ascend, with at least two. Band 0–500 is as tall as band 10000–30000.
        /// </summary>
        private int[] _gridMarks = new[] { 0, 500, 5000, 10000, 30000 };

        // gridline width
        private int _gridLineWidth = 1;
        public int GridLineWidth
        {
            get
            {
                return _gridLineWidth;
            }
            set
            {
                if (value < 0) return;
                _gridLineWidth = value;
                Invalidate();
            }
        }

        private int _max;
        public int Max
        {
            get
            {
                return _max;
            }
            set
            {
                _max = value;
                Invalidate();
            }
        }

        private SolidBrush _areaBrush = new SolidBrush(Color.DarkGray);
        public Color AreaColor
        {
            get
            {
                return _areaBrush.Color;
            }
            set
            {
                _areaBrush.Color = value;
                Invalidate();
            }
        }

        public Chart()
        {
            // Double buffering with all painting in WM_PAINT keeps the bands and bars from
            // flickering on repaint.
            SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.SupportsTransparentBackColor, true);

            GridLineWidth = 1;
        }

        private int FindMax(List<int> data)
        {
            if (data == null || data.Count == 0) return 0;

            var max = data[0];
            foreach (var x in data)
                if (x > max)
                    max = x;

            return max;
        }

        /// <summary>
        /// Returns the first index from 1 whose mark is at least value; values above the last mark
        /// clamp to the last index. With the default marks, 700 gives 2 and 50000 gives 4.
        /// </summary>
        private int FindCeilingIndex(int value)
        {
            int i = 1;

            for (; i < _gridMarks.Length; ++i)
                if (value <= _gridMarks[i])
                    break;

            if (i == _gridMarks.Length)
                return i - 1;
            return i;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // calculate maximum
            var maximum = Math.Max(_max, FindMax(_data));

            // safe index
            var markIndex = _gridMarks.Length - 1;

            // calculate maximum show size
            var markText = _gridMarks[markIndex].ToString();
            // The widest label is assumed to be the last mark's, so its width becomes the left
            // margin.
            var textSize = TextRenderer.MeasureText(e.Graphics, markText, Font);

            // calculate total useable area
            var areaRect = Rectangle.FromLTRB(Padding.Left + textSize.Width, Padding.Top, Width - Padding.Right, Height - Padding.Bottom);

            // get height of each segment
            var segmentHeight = areaRect.Height / markIndex;

            // One band per adjacent pair of marks. Each label is centred on its band's bottom
            // edge, so the top mark gets no label.
            for (int i = 0; i < markIndex; ++i)
            {
                // calculate text
                var text = _gridMarks[i].ToString();

                // calculate top of area text
                var areaTop = areaRect.Bottom - segmentHeight * (i + 1) - GridLineWidth * i;

                // calculate area rect
                var r = new Rectangle(areaRect.Left, areaTop, areaRect.Width, segmentHeight);

                // calculate text size
                var textSz = TextRenderer.MeasureText(text, Font);

                // calculate temporary text Y
                var ty = areaTop - textSz.Height / 2 + segmentHeight;

                // if it exceeds the height of our drawable area, fit it
                if (ty + textSz.Height > Height)
                    ty = Height - textSz.Height;

                // draw mark unit
                TextRenderer.DrawText(e.Graphics, text, Font, new Point(r.X - textSz.Width, ty), ForeColor);

                // if area rect's top exceeds our area top, fix it
                if (r.Top < areaRect.Top)
                    r = new Rectangle(areaRect.Left, areaRect.Top, areaRect.Width, segmentHeight - (areaRect.Top - r.Top));

                // fill background
                e.Graphics.FillRectangle(_areaBrush, r);
            }

            // if bar colors are null, then initialize it
            if (_barColors == null)
                _barColors = new List<Color>() { Color.RoyalBlue };

            // fix the color list, in case we didn't have enough colors
            while (_barColors.Count < _data.Count)
                _barColors.Add(_barColors[0]);
            
            // calculate the required width of a bar, after which their is a space of half of the current bar
            var barWidth = areaRect.Width / (_data.Count * 2 + 1);

            // loop through data
            for (int x = 0; x < _data.Count; ++x)
            {
                // get value
                var item = _data[x];
                
                // find celing index
                var cIdx = FindCeilingIndex(item);

                // get floor index
                var fIdx = cIdx - 1;

                // if we're using the minimum, fix it
                if (fIdx < 0) fIdx = 0;

                if (fIdx == cIdx) return;

                // calculate actual range
                var range = _gridMarks[cIdx] - _gridMarks[fIdx];

                var relativeBytes = item - _gridMarks[fIdx];

                // Example: segmentHeight 40, line width 1, value 2750 between 500 and 5000 gives
                // 41 / 4500 * 2250 = 20.5 pixels into that band.
                var percentage = (float)(segmentHeight + GridLineWidth) / range * relativeBytes;

                // Full bands below plus the partial band; in the example, 41 + 20 = 61. At least 2
                // pixels, so zero still shows.
                var h = Math.Max(fIdx * (segmentHeight + GridLineWidth) + (int)percentage, 2);

                // Bars sit in odd slots of width areaRect.Width / (2n + 1). A width of 350 with 3
                // bars gives 50-pixel bars at 50, 150 and 250.
                Rectangle bar = new Rectangle(
                        areaRect.X + barWidth * ((x * 2) + 1),
                        areaRect.Y + areaRect.Height - h,
                        barWidth,
                        h);

                using (var brush = new SolidBrush(_barColors[x]))
                    e.Graphics.FillRectangle(brush, bar);
            }
        }

        // set values and colors at once
        public void SetValues(IEnumerable<int> data, IEnumerable<Color> colors)
        {
            _data.Clear();
            _data.AddRange(data);

            if (_data.Count == 0)
            {
                Invalidate();
                return;
            }

            if (_barColors == null)
                _barColors = new List<Color>() { Color.RoyalBlue };

            // Colors are replaced only when data is non-empty. Painting pads short lists with the
            // first color, so at least one color is needed.
            _barColors.Clear();
            _barColors.AddRange(colors);

            Invalidate();
        }

        /// <summary>
        /// Nothing is repainted here; new marks appear on the next paint.
        /// </summary>
        public void SetGridMarks(int[] values)
        {
            _gridMarks = values;
        }
    }
}
