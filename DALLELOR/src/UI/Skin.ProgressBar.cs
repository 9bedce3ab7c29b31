using System.Drawing;

namespace DALLELOR.UI
{
    internal static partial class Skin
    {
        /// <summary>
        /// Custom skins and settings for the ProgressBar class.
        /// </summary>
        public static class ProgressBar
        {
            public static Color BorderColor = Color.FromArgb(64,64,64);
            public static Color BackColor = Color.FromArgb(64, 64, 64);
            public static Color ProgressColor = Color.White;
        }

        /// <summary>
        /// Colors for the banner object.
        /// </summary>
        public static class Banner
        {
            public static Color SuccessColor = Color.FromArgb(27, 179, 37);
            public static Color FailedColor = Color.FromArgb(188, 16, 29);
        }
    }
}
