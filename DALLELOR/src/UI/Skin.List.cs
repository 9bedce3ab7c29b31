/*
 * Holds the List colors and grid line width as mutable static fields of Skin.List. It mixes
 * near-white fills that are partly transparent (the four-argument FromArgb takes alpha first) with
 * opaque grays.
 */
using System.Drawing;

namespace DALLELOR.UI
{
    internal static partial class Skin
    {
        /// <summary>
        /// Custom skins and settings for the List class.
        /// </summary>
        public static class List
        {
            public static Color BackgroundColor = Color.Transparent;

            public static Color HeaderColor = Color.FromArgb(40, 240, 240, 240);
            public static Color HeaderClickedColor = Color.Gray;

            public static Color BorderColor = Color.FromArgb(120, 240, 240, 240);
            public static Color ItemColor = Color.White;
            public static Color GridColor = Color.FromArgb(120, 240, 240, 240);
            public static Color SelectionColor = Color.FromArgb(131, 136, 143);
            public static Color SelectedTextColor = Color.White;

            /// <summary>
            /// Copies GridColor, which is declared above and so is already set. If this line moved
            /// above GridColor, it would read default(Color), which is Color.Empty.
            /// </summary>
            public static Color ColorGridColorHorizontal = GridColor;
            /// <summary>
            /// This float is the only member here that is not a Color.
            /// </summary>
            public static float GridLineWidth = 4.0f;

            public static Color AsteriksColor = Color.Orange;

            public static Color BackColor = Color.FromArgb(93, 172, 210);
            public static Color LighterGridColor = Color.FromArgb(31, 31, 31);
            public static Color LighterHeaderColor = Color.FromArgb(56, 56, 56);
            public static Color LighterBorderColor = Color.FromArgb(85, 85, 85);

            public static Color LighterHeaderTextColor = Color.White;

            public static Color LighterItemColor = Color.FromArgb(155, 160, 168);
            /// <summary>
            /// The same order rule applies: SelectionColor must stay above this line. Reassigning
            /// SelectionColor later does not change this copy.
            /// </summary>
            public static Color SelectedItemColor = SelectionColor;
            public static Color BlackTextColor = Color.Black;

            public static Color HotTrackingColor = Color.FromArgb(199, 207, 215);
        }
    }
}
