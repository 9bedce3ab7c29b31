using System.Configuration;

namespace Setup
{
    public static partial class LabelSetup
    {
        /// <summary>
        /// The prefix (http://host:port/) of the local listener the browser extensions connect
        /// to; the setting "ExtensionEndpoint" of the program's config file gives it, on this
        /// machine's loopback address.
        /// </summary>
        public static string ExtensionEndpoint => ConfigurationManager.AppSettings["ExtensionEndpoint"];
    }
}
