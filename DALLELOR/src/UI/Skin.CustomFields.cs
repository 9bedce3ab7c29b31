/*
 * Holds three custom-field colors; TextColor and HighlightColor copy Skin.GlobalTextColor once,
 * and BackColor is fully transparent.
 */
using System.Drawing;

namespace DALLELOR.UI
{
    internal static partial class Skin
    {
        public static class CustomFields
        {
            public static Color TextColor = GlobalTextColor;
            public static Color BackColor = Color.Transparent;
            public static Color HighlightColor = GlobalTextColor;
        }
    }
}
