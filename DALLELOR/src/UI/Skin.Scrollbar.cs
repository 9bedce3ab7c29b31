/*
 * Holds two sets of scroll bar colors, default and Vpn. FromArgb(alpha, baseColor) keeps the base
 * color's RGB and applies the new alpha, so BorderColor is white at alpha 140. The Vpn set gives
 * explicit RGB instead, for example the thumb is (151, 159, 170) at alpha 80.
 */
using System.Drawing;

namespace DALLELOR.UI
{
    internal static partial class Skin
    {
        /// <summary>
        /// Custom skins and settings for the ScrollBar class.
        /// </summary>
        public static class ScrollBar
        {
            public static Color BorderColor = Color.FromArgb(140, Color.White);
            public static Color ChannelColor = Color.FromArgb(40, Color.White);
            public static Color ThumbColor = Color.FromArgb(80, Color.Gainsboro);

            public static Color BorderColorVpn = Color.FromArgb(140, 101, 110, 121);
            public static Color ChannelColorVpn = Color.FromArgb(40, Color.White);
            public static Color ThumbColorVpn = Color.FromArgb(80, 151,159,170);
        }
    }
}
