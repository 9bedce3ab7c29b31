using System.Windows.Forms;

namespace DALLELOR.UI
{
    public enum EllipsisFormat
    {
        None,
        End
    }

    public static class Ellipsis
    {
        public const string EllipsisChars = "...";

        /// <summary>
        /// Returns text cut at the end and followed by "..." so that it fits the control's width in
        /// its font; text that fits, or a format of None, comes back whole.
        /// </summary>
        public static string Compact(string text, Control ctrl, EllipsisFormat format)
        {
            if (string.IsNullOrEmpty(text) || format == EllipsisFormat.None ||
                TextRenderer.MeasureText(text, ctrl.Font).Width <= ctrl.Width)
                return text;

            // Binary search for the longest prefix that fits together with the ellipsis.
            int fits = 0, tooLong = text.Length;
            while (tooLong - fits > 1)
            {
                var mid = (fits + tooLong) / 2;
                if (TextRenderer.MeasureText(text.Substring(0, mid) + EllipsisChars, ctrl.Font).Width <= ctrl.Width)
                    fits = mid;
                else
                    tooLong = mid;
            }
            return text.Substring(0, fits) + EllipsisChars;
        }
    }
}
