using System.Collections.Generic;
using Util.Browser;

namespace Tracking
{
    public class ExtensionMessage
    {
        public string Browser
        {
            get; set;
        }

        public string Command
        {
            get; set;
        }

        public string Value
        {
            get; set;
        }

    }

    public class ExtensionMessageWhitelist
    {
        public string Browser
        {
            get; set;
        }

        public string Command
        {
            get; set;
        }

        public List<UrlExt> Value
        {
            get; set;
        }
    }
}
