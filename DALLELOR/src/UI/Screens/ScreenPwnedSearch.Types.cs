/*
 * Declares the panel identifiers nested in this screen, plus a handler type that receives one of
 * them when panel visibility changes.
 */
using System.Windows.Forms;
using Util;

namespace DALLELOR.UI.Screens
{
    public partial class ScreenPwnedSearch : UserControl, ICentralized
    {
        public enum VisiblePanel
        {
            PanelStatus,
            PanelProgress,
            PanelResult,

            DarkWebProfiles,
            DarkWebProfileSingle
        }

        public delegate void PanelVisibilityStateChangedEventHandler(VisiblePanel visiblePanel);
    }
}
