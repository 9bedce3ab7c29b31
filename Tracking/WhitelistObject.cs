using System;
using System.Collections.Generic;
using Util.Browser;

namespace Tracking
{
    [Serializable]
    public class WhitelistObject
    {
        public List<UrlExt> Whitelist = new List<UrlExt>();
    }
}
