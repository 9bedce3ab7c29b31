/*
 * Holds four opaque VPN colors in a nested Skin class: three are white and TextColorItems is
 * black.
 */
using System.Drawing;

namespace DALLELOR.UI
{
    internal static partial class Skin
    {
        public static class VpnColors
        {
            public static Color BordersAndBackColorAroundImages = Color.White;
            public static Color TextColorItems = Color.Black;
            public static Color BackColorAroundValues = Color.White;
            public static Color BackColorUserControl = Color.White;
        }
    }
}
