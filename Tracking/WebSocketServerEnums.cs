/*
 * Names the supported browsers and the outcomes of an extension install, each with an explicit
 * numeric value.
 */
namespace Tracking
{
    public enum Browser
    {
        NotSpecified    = 0x0,
        Chrome          = 0x1,
        Firefox         = 0x2,
        EdgeChromium    = 0x3,
    }

    public enum ExtensionInstallStateReturnValue
    {
        Installed          = 0x0,
        FailedToInstall    = 0x1,
        BrowserNotInstalled = 0x2,
        Skip                = 0x3
    }
}
