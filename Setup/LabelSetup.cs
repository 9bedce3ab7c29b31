using System;
using System.Configuration;
using Microsoft.Win32;

namespace Setup
{
    /// <summary>
    /// The white-label constants. The servers' addresses are placeholders; the setting
    /// "ServerUrl" in the program's config file replaces their scheme, host and port.
    /// </summary>
    public static partial class LabelSetup
    {
        public static readonly string LabelName = "DALLELOR";
        public static readonly string LabelNameNoSpace = "DALLELOR";
        public static readonly string CompanyName = "DALLELOR Software";

        public static string BackofficeLink => Server("https://backoffice.dallelor.example/", "backoffice");
        public static string BugReportLink => Server("https://backoffice.dallelor.example/", "bugreport");
        public static string UninstallInstructions => Server("https://www.dallelor.example/", "uninstall");

        /// <summary>
        /// The skin (mark) the installer recorded in HKCU\SOFTWARE\&lt;LabelNameNoSpace&gt;,
        /// value Custom1; null when none.
        /// </summary>
        public static int? GetCustom1Key()
        {
            try
            {
                using (var key = Registry.CurrentUser.OpenSubKey($"SOFTWARE\\{LabelNameNoSpace}"))
                {
                    int value;
                    return int.TryParse(Convert.ToString(key?.GetValue("Custom1")), out value) ? value : (int?)null;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>The placeholder base, or the configured ServerUrl, followed by the path.</summary>
        internal static string Server(string placeholder, string path)
        {
            var configured = ConfigurationManager.AppSettings["ServerUrl"];
            var root = string.IsNullOrWhiteSpace(configured) ? placeholder : configured.TrimEnd('/') + "/";
            return root + path;
        }
    }

    /// <summary>The browser extensions' names and the cloud whitelist.</summary>
    public static class LabelExtensions
    {
        public static readonly string ChromeFileName = "dallelorchromeextensionid";
        public static readonly string EdgeChromiumFileName = "dalleloredgeextensionid";
        public static readonly string FirefoxFileName = "tracking@dallelor.example.xpi";
        public static string CloudWhitelistUrl => LabelSetup.Server("https://cloud.dallelor.example/", "whitelist.txt");
    }
}
