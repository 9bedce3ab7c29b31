using System;
using Perpetuum;

namespace DALLELOR
{
    /// <summary>
    /// Scan areas of a scheduled scan as the program reads them (MainWindow.ChoseSelection): the
    /// same bits that the scheduler writes as Perpetuum.Selection.
    /// </summary>
    [Flags]
    public enum BrowsingDataTypes : uint
    {
        History = Selection.BrowserHistory,
        Logins = Selection.Password,
        Cookies = Selection.Cookies,
        Profiles = Selection.Profiles,
        LocalDocumentsScan = Selection.Documents
    }
}
