using Util;

namespace Setup
{
    /// <summary>Which link the reviver opens; sent with the link's query.</summary>
    public enum ReviverType
    {
        PrePurchase,
        PPStandard,
        Support,
        FreeSupport,
        UninstallInstructions
    }

    /// <summary>Opens the shop, support and help links in the default browser.</summary>
    public static class Reviver
    {
        /// <summary>
        /// With withQuery, the reviver query (Helper.GetReviverConfig) and the link's type are
        /// added to the link.
        /// </summary>
        public static void OpenReviverUrl(ReviverType type, string url, bool withQuery = true)
        {
            if (string.IsNullOrWhiteSpace(url))
            {
                Logger.Write("Reviver: no link for " + type);
                return;
            }
            Helper.GotoWeb(withQuery ? Backoffice.FormatLink(Helper.ReviverQuery(type), url) : url);
        }
    }
}
