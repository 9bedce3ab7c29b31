using DALLELOR.Translation;
using Tracking;

namespace DALLELOR.UI.Screens
{
    /// <summary>
    /// The wizard's Firefox page: the steps and dialogs of the Edge page with the Firefox name.
    /// Its link downloads the extension and opens it in Firefox, which asks to add it.
    /// </summary>
    public class WizardFirefoxSteps : WizardEdgeSteps
    {
        protected override string BrowserName => Strings.SettingsAreas_chkb_Firefox;

        protected override ExtensionInstallStateReturnValue InstallExtension()
        {
            return FirefoxHelpers.InstallMozillaFirefoxExtension();
        }
    }
}
