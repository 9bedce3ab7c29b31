namespace DALLELOR.UI.Screens
{
    /// <summary>
    /// The state of the scan and clean workers. A window starts not scanned, and a scan starts only
    /// from Done or Canceled (ScreenStatus.OnScanClick), so the four names of the not-scanned state
    /// are the value of Canceled: no results yet.
    /// </summary>
    public enum ScanStates
    {
        Canceled,
        None = Canceled,
        NotScanned = Canceled,
        NotStarted = Canceled,
        Initial = Canceled,
        Done,
        InProgress,
        CancellationPending,
        Failed,
        Invoked,
        Paused,
        Pending
    }
}
