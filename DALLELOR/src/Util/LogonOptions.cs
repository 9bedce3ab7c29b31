namespace Util
{
    /// <summary>
    /// What MainWindow.ShowEnterMasterPrompt is asked for. WindowsUsername and credentials (the
    /// login vault) open the vault with the Windows user's secret; the others only check the
    /// Windows logon.
    /// </summary>
    public enum LogonOptions
    {
        WindowsUsername,
        BlankPassword,
        basic,
        credentials,
        Export,
        StartImport,
        AddMaster,
        CookieAccess
    }
}
