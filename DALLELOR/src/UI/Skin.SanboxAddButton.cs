using System.Drawing;

namespace DALLELOR.UI
{
    internal static partial class Skin
    {
        /// <summary>
        /// Custom skins and settings for the sandbox add button.
        /// </summary>
        public static class SanboxAddButton
        {
            public static Color BackColor = Color.FromArgb(40, 4, 4, 4);
            public static Color BorderColor = Color.FromArgb(80, 240, 240, 240);
            public static Color MouseDownBackColor = Color.FromArgb(40, 240, 240, 240);
            public static Color MouseOverBackColor = Color.FromArgb(80, 240, 240, 240);
        }
    }
}
