namespace DALLELOR.UI.Screens
{
    /// <summary>The WM_SYSCOMMAND commands the main window handles.</summary>
    public enum ControlButtons
    {
        Close = 0xF060
    }
}
