using System;

namespace DALLELOR.UI.Screens
{
    /// <summary>A screen or popup that MainWindow refreshes after a change of state.</summary>
    public interface ICentralized
    {
        void UpdateGui();
    }

    /// <summary>A screen that is told before a scan starts.</summary>
    public interface IScannable
    {
        void PrepareForScan();
    }

    /// <summary>A screen that starts scans and is refreshed after a clean.</summary>
    public interface ICleanable
    {
        void OnScanClick(object sender, EventArgs e);
        void UpdateGuiAfterClean();
    }

    /// <summary>A screen whose mouse handling changes while a guide is shown.</summary>
    public interface IGuide
    {
        void ToggleMouseMoveEventHandlerForGuide(bool enable);
    }
}
