using System.Drawing;

namespace DALLELOR.UI
{
    /// <summary>
    /// The image check box of the settings screens: a CustomCheckBoxWithRedAsteriks whose caption
    /// has no asterisk, with the Image property its designers set.
    /// </summary>
    public class CustomCheckBox : CustomCheckBoxWithRedAsteriks
    {
        public CustomCheckBox()
        {
            lText.Asteriks = false;
        }

        [System.ComponentModel.Category("Appearance")]
        public Image Image { get; set; }
    }
}
