using System.Windows.Forms;
using DALLELOR.Translation;
using DALLELOR.UI.Screens;
using Setup;

namespace DALLELOR.UI.Popups
{
    /// <summary>
    /// About (help menu): the product's name, version and maker, over the main window.
    /// </summary>
    public class PopAboutStandard : PopUp
    {
        public PopAboutStandard(MainWindow main)
        {
            // An owned form stays above its owner and is minimized and closed along with it.
            Owner = main;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Location = Util.Window.CenterParentLoc(main, this);

            lTitle.Text = LabelSetup.LabelName;
            lLine1.Text = Helper.VersionString;
            lLine2.Text = "© " + LabelSetup.CompanyName;
            btnAction.Text = Strings.CrashReporter_InitializeComponent_Close;
        }
    }
}
