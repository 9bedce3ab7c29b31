namespace System.Windows.Forms
{
    // Inside this namespace System.Windows.Size would hide System.Drawing.Size.
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.Net;
    using System.Text.RegularExpressions;
    using Size = System.Drawing.Size;

    /// <summary>
    /// A label whose Text is a small piece of HTML: font tags (face, color, size and a
    /// "font-size: Npt" style) and bold, drawn as runs on one line. With AutoSize the control
    /// takes the size of the drawn text.
    /// </summary>
    public class HtmlLabel : ScrollableControl
    {
        private static readonly Regex Tag = new Regex(@"<(/?)(\w+)([^>]*)>", RegexOptions.Compiled);
        private static readonly Regex Attribute = new Regex(@"([\w-]+)\s*=\s*""([^""]*)""", RegexOptions.Compiled);
        private static readonly float[] HtmlSizes = { 8, 10, 12, 14, 18, 24, 36 };

        public HtmlLabel()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                if (AutoSize)
                    Size = GetPreferredSize(Size.Empty);
                Invalidate();
            }
        }

        public override bool AutoSize
        {
            get { return base.AutoSize; }
            set
            {
                base.AutoSize = value;
                if (value)
                    Size = GetPreferredSize(Size.Empty);
            }
        }

        /// <summary>A piece of text with the font and colour it is drawn in.</summary>
        internal struct Run
        {
            public string Text;
            public Font Font;
            public Color Color;
        }

        /// <summary>Splits Text into runs; tags other than font and b are dropped.</summary>
        internal List<Run> Parse()
        {
            var runs = new List<Run>();
            var fonts = new Stack<Font>();
            var colors = new Stack<Color>();
            var bolds = new Stack<bool>();
            var font = Font;
            var color = ForeColor;
            var bold = Font.Bold;
            var pos = 0;
            var text = Text ?? string.Empty;
            foreach (Match tag in Tag.Matches(text + "<end>"))
            {
                if (tag.Index > pos)
                    runs.Add(new Run
                    {
                        Text = WebUtility.HtmlDecode(text.Substring(pos, tag.Index - pos)),
                        Font = new Font(font, bold ? font.Style | FontStyle.Bold : font.Style & ~FontStyle.Bold),
                        Color = color
                    });
                pos = tag.Index + tag.Length;
                var closing = tag.Groups[1].Value == "/";
                switch (tag.Groups[2].Value.ToLowerInvariant())
                {
                    case "b":
                        if (closing && bolds.Count > 0)
                            bold = bolds.Pop();
                        else if (!closing)
                        {
                            bolds.Push(bold);
                            bold = true;
                        }
                        break;
                    case "font":
                        if (closing && fonts.Count > 0)
                        {
                            font = fonts.Pop();
                            color = colors.Pop();
                        }
                        else if (!closing)
                        {
                            fonts.Push(font);
                            colors.Push(color);
                            FontTag(tag.Groups[3].Value, ref font, ref color);
                        }
                        break;
                }
            }
            return runs;
        }

        private static void FontTag(string attributes, ref Font font, ref Color color)
        {
            var family = font.FontFamily.Name;
            var size = font.SizeInPoints;
            foreach (Match attribute in Attribute.Matches(Regex.Replace(attributes, @"\s*=\s*", "=")))
            {
                var value = attribute.Groups[2].Value.Trim();
                int htmlSize;
                switch (attribute.Groups[1].Value.ToLowerInvariant())
                {
                    case "face":
                        family = value.Split(',')[0].Trim();
                        break;
                    case "color":
                        color = ColorTranslator.FromHtml(value);
                        break;
                    case "size":
                        if (int.TryParse(value, out htmlSize))
                            size = HtmlSizes[Math.Max(1, Math.Min(7, htmlSize)) - 1];
                        break;
                    case "style":
                        var match = Regex.Match(value, @"font-size:\s*([\d.]+)pt");
                        if (match.Success)
                            size = float.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture);
                        break;
                }
            }
            font = new Font(family, size, font.Style, GraphicsUnit.Point);
        }

        /// <summary>Typographic measuring that keeps trailing spaces, so that runs join as written.</summary>
        private static StringFormat RunFormat
        {
            get
            {
                var format = (StringFormat)StringFormat.GenericTypographic.Clone();
                format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap;
                return format;
            }
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            using (var bitmap = new Bitmap(1, 1))
            using (var g = Graphics.FromImage(bitmap))
                return Measure(g);
        }

        private Size Measure(Graphics g)
        {
            float width = 0, height = 0;
            using (var format = RunFormat)
                foreach (var run in Parse())
                {
                    var size = g.MeasureString(run.Text, run.Font, PointF.Empty, format);
                    width += size.Width;
                    height = Math.Max(height, size.Height);
                }
            return new Size((int)Math.Ceiling(width) + Padding.Horizontal, (int)Math.Ceiling(height) + Padding.Vertical);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            float x = Padding.Left;
            var height = Measure(e.Graphics).Height - Padding.Vertical;
            using (var format = RunFormat)
                foreach (var run in Parse())
                {
                    var size = e.Graphics.MeasureString(run.Text, run.Font, PointF.Empty, format);
                    using (var brush = new SolidBrush(run.Color))
                        e.Graphics.DrawString(run.Text, run.Font, brush, x, Padding.Top + height - size.Height, format);
                    x += size.Width;
                }
        }
    }
}
