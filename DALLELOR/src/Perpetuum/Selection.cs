using System;

namespace Perpetuum
{
    /// <summary>
    /// Scan areas of a scheduled scan, written as a number into the task. The program reads the
    /// number back as BrowsingDataTypes, so both enums keep the same bits.
    /// </summary>
    [Flags]
    public enum Selection : uint
    {
        None = 0,
        BrowserHistory = 1,
        Password = 2,
        Cookies = 4,
        Profiles = 8,
        Documents = 16
    }
}
