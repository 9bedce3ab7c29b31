/*
 * Holds the TextBox colors, all opaque except the transparent border. BackColor, PopupBackColor
 * and BackColorCategory share RGB (20, 23, 25) but are separate fields, so reassigning one leaves
 * the others as they are.
 */
using System.Drawing;

namespace DALLELOR.UI
{
    internal static partial class Skin
    {
        /// <summary>
        /// Custom skins and settings for the custom TextBox class.
        /// </summary>
        public static class TextBox
        {
            public static Color TextColor = Color.White;
            public static Color LightTextColor = Color.White;
            public static Color BackColor = Color.FromArgb(20, 23, 25);
            public static Color PopupBackColor = Color.FromArgb(20, 23, 25);

            public static Color BackColorCategory = Color.FromArgb(20, 23, 25);
            public static Color BackColorRegister = Color.White;

            public static Color BorderColor = Color.Transparent;
            public static Color SelectionColor = Color.FromArgb(129, 190, 220);
        }
    }
}
