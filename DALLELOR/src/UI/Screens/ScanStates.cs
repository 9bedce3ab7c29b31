namespace DALLELOR.UI.Screens
{
    /// <summary>
    /// The state of the scan and clean workers. A window starts in the first value, Canceled: a
    /// scan starts only from Done or Canceled (ScreenStatus.OnScanClick), and the header, settings
    /// and help refuse to work in the not-scanned state (None, under its four names), which would
    /// leave a new window without a screen.
    /// </summary>
    public enum ScanStates
    {
        Canceled,
        None,
        NotScanned = None,
        NotStarted = None,
        Initial = None,
        Done,
        InProgress,
        CancellationPending,
        Failed,
        Invoked,
        Paused,
        Pending
    }
}
