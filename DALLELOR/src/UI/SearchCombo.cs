using System.Drawing;
using System.Windows.Forms;

namespace DALLELOR.UI
{
    /// <summary>
    /// The search box of the files vault: a framed single-line TextBoxEx in the combo boxes'
    /// colours. The placeholder text is the screen's business.
    /// </summary>
    public class SearchCombo : TextBoxEx
    {
        public SearchCombo()
        {
            AutoSize = false;
            BorderStyle = BorderStyle.None;
            BorderColor = Skin.ComboBox.BorderColor;
            Font = new Font("Trebuchet MS", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
        }
    }
}
