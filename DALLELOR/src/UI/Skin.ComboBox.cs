/*
 * Holds the ComboBox border and two gray fills parsed from HTML hex: #4D4D4D gives opaque RGB (77,
 * 77, 77) and #697480 gives (105, 116, 128).
 */
using System.Drawing;

namespace DALLELOR.UI
{
    internal static partial class Skin
    {
        /// <summary>
        /// Custom skins
        /// </summary>
        public static class ComboBox
        {
            public static Color BorderColor = Color.White;
            public static Color BackgroundGray = ColorTranslator.FromHtml("#4D4D4D");
            public static Color BackgroundGrayHover = ColorTranslator.FromHtml("#697480");

        }
    }
}
