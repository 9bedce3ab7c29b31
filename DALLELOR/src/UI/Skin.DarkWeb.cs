/*
 * Holds three opaque colors in a nested Skin class; OrangeColor has the same RGB (244, 107, 28) as
 * Skin.ScanSpinnerColor.
 */
using System.Drawing;

namespace DALLELOR.UI
{
    internal static partial class Skin
    {
        public static class DarkWebVerifyProColors
        {
            public static Color GrayColor = Color.FromArgb(89,89,89);
            public static Color OrangeColor = Color.FromArgb(244, 107,28);
            public static Color BorderAndLinesColor = Color.FromArgb(69, 69, 69);
        }
    }
}
