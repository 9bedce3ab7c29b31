using System.Drawing;

namespace DALLELOR.UI
{
    internal static partial class Skin
    {
        /// <summary>
        /// Custom skins and settings for the custom CheckBox class.
        /// </summary>
        public static class CheckBox
        {
            public static Color NormalColor = GlobalTextColor;
            public static Color AlternateColor = Color.White;
            public static Color ForeColorDisabled = Color.FromArgb(151,159,170);
        }
    }
}
