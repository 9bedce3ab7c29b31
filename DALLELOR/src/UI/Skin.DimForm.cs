/*
 * Holds one opaque black, used as the dim color, in a nested Skin class.
 */
using System.Drawing;

namespace DALLELOR.UI
{
    internal static partial class Skin
    {
        public static class DimForm
        {
            public static Color DimColor = Color.Black;
        }
    }
}
