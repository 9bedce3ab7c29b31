namespace Util.Browser
{
    /// <summary>
    /// A site of the blocking exclusion list, as saved and as sent to the browser extensions
    /// (property names are the wire names). WhiteListType: 0 exempt from tracking and ad
    /// blocking, 1 from neither, 2 tracking only, 3 ads only. A removed entry is kept with
    /// Removed set, so that a merge can tell a newer removal from an older copy.
    /// </summary>
    public class UrlExt
    {
        public UrlExt()
        {
        }

        public UrlExt(string url, int whiteListType, long timestamp)
        {
            Url = url;
            WhiteListType = whiteListType;
            Timestamp = timestamp;
        }

        public string Url { get; set; }

        public int WhiteListType { get; set; }

        public bool Removed { get; set; }

        /// <summary>Unix seconds of the last change.</summary>
        public long Timestamp { get; set; }
    }
}
