namespace DALLELOR.UI.Screens
{
    /// <summary>
    /// The screens of the main window. A value below the number of header buttons is also the
    /// index of its header button; a value of a screen is its index in MainWindow.Screens. Profile2
    /// takes the header slot of the breach search button, which shows PwnedSearch. The overlay
    /// pages follow the screens; None is "no screen yet".
    /// </summary>
    public enum ScreenControls
    {
        None = -1,
        Status = 0,
        Main = Status,
        UserPass = 1,
        Profile = 2,
        BrowserHist = 3,
        LocalDocuments = 4,
        Tracking = 5,
        Profile2 = 6,
        PwnedSearch = 7,
        Settings = 8,
        Configuration = Settings,
        FilesManager = 9,
        CredentialsManager = 10,
        ScreenRecords = 11,
        ScreenExtensionsWhiteList = 12,
        Register,
        Purchase,
        Conect_with_your_internet,
        BeforeClean,
        Closing,
        Helpdesk,
        Password
    }
}
