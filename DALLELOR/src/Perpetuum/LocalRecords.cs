namespace Perpetuum
{
    /// <summary>
    /// One record a history or cookie scanner found: Source is where it lives (the browser's store
    /// file, or a registry key for Internet Explorer), Value the record there, Title its caption.
    /// </summary>
    public class LocalRecords
    {
        public string Title { get; set; }
        public string Source { get; set; }
        public string Value { get; set; }
    }

    /// <summary>A visited address: Value is the URL, Title the page title.</summary>
    public class URL : LocalRecords
    {
    }

    /// <summary>A cookie: Title is its host, Value its name.</summary>
    public class CookieInfo : LocalRecords
    {
    }
}
