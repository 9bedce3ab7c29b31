/*
 * Holds the text colors that the custom Button reads, as public static fields that any code can
 * reassign at runtime. Every value is built when Skin.Button is first used, and the three-argument
 * FromArgb calls give fully opaque colors.
 */
using System.Drawing;

namespace DALLELOR.UI
{
    

    internal static partial class Skin
    {
        /// <summary>
        /// Custom skins and settings for the custom Button class.
        /// </summary>
        public static class Button
        {
            public static Color TextColor = Color.White;
            public static Color DarkTextColor = Color.Black;
            public static Color DarkPressedTextColor = Color.White;
            public static Color DarkHoverTextColor = Color.White;
            public static Color ScanTextColor = Color.White;
            public static Color CleanTextColor = Color.White;
            public static Color PressedTextColor = Color.Black;
            /// <summary>
            /// Opaque gray (101, 110, 121); Skin.ScrollBar.BorderColorVpn uses the same RGB at
            /// alpha 140.
            /// </summary>
            public static Color DisabledTextColor = Color.FromArgb(101, 110, 121);
            public static Color DisabledTextColorOrangeButton = Color.FromArgb(43, 43, 43);
            public static Color HoverTextColor = Color.Black;
            public static Color DarkOrangeButton = Color.FromArgb(168, 101, 0);
        }
    }
}
