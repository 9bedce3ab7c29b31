using System.Drawing;
using System.Windows.Forms;

namespace DALLELOR.UI
{
    public static class HoleExtensions
    {
        /// <summary>
        /// Sets the form's region to its client area less hole, so what lies under the hole shows
        /// through and takes the mouse. Meant for borderless forms, whose client and window
        /// coordinates are the same.
        /// </summary>
        public static void MakeHole(this Form form, Rectangle hole)
        {
            var region = new Region(form.ClientRectangle);
            region.Exclude(hole);
            form.Region = region;
        }
    }
}
