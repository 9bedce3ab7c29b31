using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;

namespace DALLELOR.UI.Calendar
{
    public enum mcSelectionMode { None, One }
    public enum mcGradientMode { Vertical }
    public enum mcTodayFormat { Long }

    public delegate void DayClickEventHandler(object sender, DayClickEventArgs e);

    public class DayClickEventArgs : EventArgs
    {
        /// <summary>The clicked day as a short date of the current culture, which DateTime.Parse reads back.</summary>
        public string Date;
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ActiveMonthProperties
    {
        public int Month { get; set; } = DateTime.Today.Month;
        public int Year { get; set; } = DateTime.Today.Year;
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DayColors
    {
        public Color BackColor1 { get; set; }
        public Color BackColor2 { get; set; }
        public Color Border { get; set; }
        public Color Date { get; set; } = Color.Black;
        public Color Text { get; set; } = Color.Black;
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class StateColors
    {
        public Color BackColor { get; set; }
        public Color Border { get; set; }
        public Color Date { get; set; } = Color.Black;
        public Color Text { get; set; } = Color.Black;
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class MonthColors
    {
        public Color BackColor1 { get; set; }
        public Color BackColor2 { get; set; }
        public DayColors Days { get; } = new DayColors();
        public DayColors Disabled { get; } = new DayColors { Date = Color.Gray, Text = Color.Gray };
        public DayColors Trailing { get; } = new DayColors { Date = Color.LightGray, Text = Color.LightGray };
        public DayColors Weekend { get; } = new DayColors();
        public StateColors Focus { get; } = new StateColors();
        public StateColors Selected { get; } = new StateColors();
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class MonthPadding
    {
        public int Horizontal { get; set; }
        public int Vertical { get; set; }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class MonthTransparency
    {
        public int Background { get; set; } = 255;
        public int Text { get; set; } = 255;
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class MonthProperties
    {
        public MonthColors Colors { get; } = new MonthColors();
        public Font DateFont { get; set; } = new Font("Trebuchet MS", 9F);
        public Font TextFont { get; set; } = new Font("Trebuchet MS", 8.25F);
        public MonthPadding Padding { get; } = new MonthPadding();
        public MonthTransparency Transparency { get; } = new MonthTransparency();
        public Image BackgroundImage { get; set; }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class BarProperties
    {
        public Color BackColor1 { get; set; }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public Color TextColor { get; set; } = Color.Black;
        public Font Font { get; set; } = new Font("Trebuchet MS", 9F);
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class FooterProperties : BarProperties
    {
        public mcTodayFormat Format { get; set; }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class HeaderProperties : BarProperties
    {
        public mcGradientMode GradientMode { get; set; }
        public bool MonthContextMenu { get; set; }
    }

    /// <summary>
    /// One month in the skinned colours: the header steps between months, days outside
    /// MinDate..MaxDate are greyed out and cannot be clicked, a click on any other day selects it
    /// (SelectionMode One) and raises DayClick with its date.
    /// </summary>
    public class MonthCalendar : Control
    {
        private DateTime _selected = DateTime.MinValue;
        private DateTime _focused = DateTime.MinValue;

        public MonthCalendar()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor, true);
        }

        public event DayClickEventHandler DayClick;

        public Color BorderColor { get; set; } = Color.Black;
        public Color TodayColor { get; set; } = Color.Red;
        public bool ShowToday { get; set; } = true;
        public bool ShowWeekdays { get; set; } = true;
        /// <summary>0 takes the culture's first day, 1 to 7 stand for Sunday to Saturday.</summary>
        public int FirstDayOfWeek { get; set; }
        public DateTime MinDate { get; set; } = DateTime.Today.AddYears(-10);
        public DateTime MaxDate { get; set; } = DateTime.Today.AddYears(10);
        public CultureInfo Culture { get; set; } = CultureInfo.CurrentCulture;
        public ImageList ImageList { get; set; }
        public mcSelectionMode SelectionMode { get; set; } = mcSelectionMode.One;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ActiveMonthProperties ActiveMonth { get; } = new ActiveMonthProperties();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public MonthProperties Month { get; } = new MonthProperties();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BarProperties Weekdays { get; } = new BarProperties();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BarProperties Weeknumbers { get; } = new BarProperties();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public FooterProperties Footer { get; } = new FooterProperties();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public HeaderProperties Header { get; } = new HeaderProperties();

        /// <summary>The selected day, DateTime.MinValue when none.</summary>
        public DateTime SelectedDate => _selected;

        public void SelectDate(DateTime date)
        {
            _selected = date.Date;
            ActiveMonth.Month = date.Month;
            ActiveMonth.Year = date.Year;
            Invalidate();
        }

        #region Layout

        private int HeaderHeight => Header.Font.Height + 6;
        private int WeekdaysHeight => ShowWeekdays ? Weekdays.Font.Height + 4 : 0;
        private int FooterHeight => ShowToday ? Footer.Font.Height + 4 : 0;

        private Rectangle DaysArea => new Rectangle(0, HeaderHeight + WeekdaysHeight, ClientSize.Width,
            Math.Max(6, ClientSize.Height - HeaderHeight - WeekdaysHeight - FooterHeight));

        private DayOfWeek FirstDay => FirstDayOfWeek >= 1 && FirstDayOfWeek <= 7
            ? (DayOfWeek)(FirstDayOfWeek - 1)
            : Culture.DateTimeFormat.FirstDayOfWeek;

        /// <summary>The day shown in the first cell: the first day of the week on or before the 1st.</summary>
        private DateTime FirstShown
        {
            get
            {
                var first = new DateTime(ActiveMonth.Year, ActiveMonth.Month, 1);
                return first.AddDays(-(((int)first.DayOfWeek - (int)FirstDay + 7) % 7));
            }
        }

        private Rectangle DayBounds(int index)
        {
            var area = DaysArea;
            int w = area.Width / 7, h = area.Height / 6;
            return new Rectangle(area.X + index % 7 * w, area.Y + index / 7 * h, w, h);
        }

        /// <summary>The day under a point of the day grid, or null.</summary>
        private DateTime? DayAt(Point p)
        {
            for (var i = 0; i < 42; i++)
                if (DayBounds(i).Contains(p))
                    return FirstShown.AddDays(i);
            return null;
        }

        private bool IsEnabled(DateTime day) => day >= MinDate.Date && day <= MaxDate.Date;

        #endregion

        #region Painting

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            FillGradient(g, ClientRectangle, Month.Colors.BackColor1, Month.Colors.BackColor2);

            var header = new Rectangle(0, 0, ClientSize.Width, HeaderHeight);
            FillGradient(g, header, Header.BackColor1, Header.BackColor2);
            var title = Culture.DateTimeFormat.GetMonthName(ActiveMonth.Month) + " " + ActiveMonth.Year;
            DrawText(g, title, Header.Font, Header.TextColor, header, ContentAlignment.MiddleCenter);
            DrawText(g, "<", Header.Font, Header.TextColor, new Rectangle(0, 0, HeaderHeight, HeaderHeight), ContentAlignment.MiddleCenter);
            DrawText(g, ">", Header.Font, Header.TextColor, new Rectangle(ClientSize.Width - HeaderHeight, 0, HeaderHeight, HeaderHeight), ContentAlignment.MiddleCenter);

            if (ShowWeekdays)
            {
                var bar = new Rectangle(0, HeaderHeight, ClientSize.Width, WeekdaysHeight);
                FillGradient(g, bar, Weekdays.BackColor1, Weekdays.BackColor2);
                for (var i = 0; i < 7; i++)
                {
                    var name = Culture.DateTimeFormat.GetShortestDayName((DayOfWeek)(((int)FirstDay + i) % 7));
                    var cell = DayBounds(i);
                    DrawText(g, name, Weekdays.Font, Weekdays.TextColor, new Rectangle(cell.X, bar.Y, cell.Width, bar.Height), ContentAlignment.MiddleCenter);
                }
            }

            for (var i = 0; i < 42; i++)
                PaintDay(g, FirstShown.AddDays(i), DayBounds(i));

            if (ShowToday)
            {
                var footer = new Rectangle(0, ClientSize.Height - FooterHeight, ClientSize.Width, FooterHeight);
                FillGradient(g, footer, Footer.BackColor1, Footer.BackColor2);
                DrawText(g, DateTime.Today.ToString(Culture.DateTimeFormat.LongDatePattern, Culture), Footer.Font, Footer.TextColor, footer, ContentAlignment.MiddleCenter);
            }

            using (var pen = new Pen(BorderColor))
                g.DrawRectangle(pen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
        }

        private void PaintDay(Graphics g, DateTime day, Rectangle cell)
        {
            var cellInner = Rectangle.Inflate(cell, -Month.Padding.Horizontal, -Month.Padding.Vertical);
            var colors = !IsEnabled(day) ? Month.Colors.Disabled
                : day.Month != ActiveMonth.Month ? Month.Colors.Trailing
                : day.DayOfWeek == DayOfWeek.Saturday || day.DayOfWeek == DayOfWeek.Sunday ? Month.Colors.Weekend
                : Month.Colors.Days;
            Color back1 = colors.BackColor1, back2 = colors.BackColor2, border = colors.Border, text = colors.Date;
            var state = day == _selected && SelectionMode != mcSelectionMode.None ? Month.Colors.Selected
                : day == _focused && IsEnabled(day) ? Month.Colors.Focus
                : null;
            if (state != null)
            {
                back1 = back2 = state.BackColor;
                border = state.Border;
                text = state.Date;
            }
            FillGradient(g, cellInner, back1, back2);
            if (border.A > 0)
                using (var pen = new Pen(border))
                    g.DrawRectangle(pen, cellInner.X, cellInner.Y, cellInner.Width - 1, cellInner.Height - 1);
            if (day == DateTime.Today && TodayColor.A > 0)
                using (var pen = new Pen(TodayColor))
                    g.DrawRectangle(pen, cellInner.X + 1, cellInner.Y + 1, cellInner.Width - 3, cellInner.Height - 3);
            DrawText(g, day.Day.ToString(Culture), Month.DateFont, text, cellInner, ContentAlignment.MiddleCenter);
        }

        private static void FillGradient(Graphics g, Rectangle bounds, Color color1, Color color2)
        {
            if (bounds.Width <= 0 || bounds.Height <= 0 || (color1.A == 0 && color2.A == 0))
                return;
            using (var brush = new LinearGradientBrush(bounds, color1, color2, LinearGradientMode.Vertical))
                g.FillRectangle(brush, bounds);
        }

        private static void DrawText(Graphics g, string text, Font font, Color color, Rectangle bounds, ContentAlignment alignment)
        {
            using (var brush = new SolidBrush(color))
            using (var format = new StringFormat
            {
                Alignment = alignment.ConvertContentAlignmentToHorizontalStringAlignment(),
                LineAlignment = alignment.ConvertContentAlignmentToVerticalStringAlignment()
            })
                g.DrawString(text, font, brush, bounds, format);
        }

        #endregion

        #region Mouse

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Select();
            if (e.Y < HeaderHeight)
            {
                if (e.X < HeaderHeight)
                    StepMonth(-1);
                else if (e.X >= ClientSize.Width - HeaderHeight)
                    StepMonth(1);
                return;
            }
            var day = DayAt(e.Location);
            if (day == null || !IsEnabled(day.Value))
                return;
            if (SelectionMode != mcSelectionMode.None)
                _selected = day.Value;
            Invalidate();
            DayClick?.Invoke(this, new DayClickEventArgs { Date = day.Value.ToShortDateString() });
        }

        private void StepMonth(int months)
        {
            var month = new DateTime(ActiveMonth.Year, ActiveMonth.Month, 1).AddMonths(months);
            ActiveMonth.Month = month.Month;
            ActiveMonth.Year = month.Year;
            Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var day = DayAt(e.Location) ?? DateTime.MinValue;
            if (day == _focused)
                return;
            _focused = day;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _focused = DateTime.MinValue;
            Invalidate();
        }

        #endregion
    }
}
