/*
 * Holds the RadioButton colors. One near-white (240, 240, 240) is used at rising alphas: 60 when
 * checked, 80 on mouse down and 100 on mouse over. A border at alpha 120 sits over a transparent
 * back.
 */
using System.Drawing;

namespace DALLELOR.UI
{
    internal static partial class Skin
    {
        /// <summary>
        /// Custom skins and settings for the custom RadioButton class.
        /// </summary>
        public static class RadioButton
        {
            public static Color BackColor = Color.Transparent;
            public static Color BorderColor = Color.FromArgb(120, 240, 240, 240);
            public static Color CheckedBackColor = Color.FromArgb(60, 240, 240, 240);
            public static Color MouseDownBackColor = Color.FromArgb(80, 240, 240, 240);
            public static Color MouseOverBackColor = Color.FromArgb(100, 240, 240, 240);
        }
    }
}
