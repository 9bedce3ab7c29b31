using System.Windows.Forms;
using DALLELOR.UI.Screens;

namespace DALLELOR
{
    public static partial class LocalSettings
    {
        /// <summary>A modal warning over the owner; Yes/No when yesNo, else OK.</summary>
        public static DialogResult ShowWarning(string text, string caption, bool yesNo, bool showUpdateIcon, Form owner)
        {
            using (var dialog = new MessageDialog(owner, text, caption, yesNo, 0, showUpdateIcon))
            {
                return dialog.ShowDialog();
            }
        }
    }
}
