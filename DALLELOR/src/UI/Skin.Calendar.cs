/*
 * Holds the colors and three display settings for the Calendar, as mutable public static fields of
 * the nested Skin.Calendar class. Most fills are the same near-white (240, 240, 240) at different
 * alphas, so whatever lies behind shows through; the four-argument Color.FromArgb takes alpha
 * first. Fields set from GlobalTextColor copy it once, when Skin.Calendar is first used, because
 * Color is a struct.
 */
using System.Drawing;

namespace DALLELOR.UI
{
    internal static partial class Skin
    {
        /// <summary>
        /// Custom skins and settings for the Calendar class.
        /// </summary>
        public static class Calendar
        {
            /// <summary>
            /// Alpha 100 of 255 is about 39% opaque. The other near-white fields keep this RGB and
            /// change only the alpha, for example 40 for BackgroundColor, 80 for FocusBackColor and
            /// 120 for SelectedBackColor.
            /// </summary>
            public static Color BorderColor = Color.FromArgb(100, 240, 240, 240);

            public static Color TodayColor = Color.White;
            /// <summary>
            /// These three settings are not colors but sit in the same class; FirstDayOfWeek is a
            /// plain int, not a DayOfWeek.
            /// </summary>
            public static bool ShowToday = false;
            public static bool ShowWeekdays = true;
            public static int FirstDayOfWeek = 2;

            public static Color BackgroundColor = Color.FromArgb(40, 240, 240, 240);

            public static Color DayBackgroundColor = Color.FromArgb(60, 240, 240, 240);
            public static Color DayBorderColor = Color.Black;
            /// <summary>
            /// Reading Skin.GlobalTextColor runs Skin's static initializer first if needed; a later
            /// change to GlobalTextColor does not reach this copy.
            /// </summary>
            public static Color DayDateColor = GlobalTextColor;
            public static Color DayTextColor = GlobalTextColor;

            public static Color DisabledBackColor = Color.Gainsboro;
            public static Color DisabledDateColor = GlobalTextColor;
            public static Color DisabledTextColor = Color.LightGray;

            public static Color FocusBackColor = Color.FromArgb(80, 240, 240, 240);
            public static Color FocusBorderColor = Color.FromArgb(120, 240, 240, 240);
            public static Color FocusDateColor = Color.White;
            public static Color FocusTextColor = Color.White;

            public static Color SelectedBackColor = Color.FromArgb(120, 240, 240, 240);
            public static Color SelectedBorderColor = Color.FromArgb(120, 240, 240, 240);
            public static Color SelectedDateColor = GlobalTextColor;
            public static Color SelectedTextColor = GlobalTextColor;

            public static Color TrailingBackColor = Color.White;
            public static Color TrailingDateColor = Color.LightGray;
            public static Color TrailingTextColor = Color.LightGray;

            public static Color WeekendBackColor = Color.FromArgb(20, 240, 240, 240);
            public static Color WeekendDateColor = Color.LightGray;
            public static Color WeekendTextColor = Color.LightGray;

            public static Color WeekdaysColor = Color.FromArgb(40, 240, 240, 240);
            public static Color WeekdaysBorderColor = Color.FromArgb(20, 240, 240, 240);
            public static Color WeekdaysTextColor = GlobalTextColor;

            public static Color WeeknumbersBackColor = Color.FromArgb(40, 240, 240, 240);
            public static Color WeeknumbersBorderColor = Color.White;
            public static Color WeeknumbersTextColor = Color.Silver;

            public static Color FooterBackColor = Color.FromArgb(40, 240, 240, 240);
            public static Color FooterTextColor = GlobalTextColor;

            public static Color HeaderBackColor = Color.FromArgb(40, 240, 240, 240);
            public static Color HeaderTextColor = GlobalTextColor;
        }
    }
}
