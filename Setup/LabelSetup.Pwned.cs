namespace Setup
{
    public static partial class LabelSetup
    {
        /// <summary>The public breach API (all breaches, an account's breaches).</summary>
        public static string PwnedBreachesLink => Server("https://haveibeenpwned.com/", "api/v3/breaches");
        public static string PwnedAccountLink => Server("https://haveibeenpwned.com/", "api/v3/breachedaccount/");

        /// <summary>The password range check: the first five hex digits of the SHA-1 follow.</summary>
        public static string PwnedRangeLink => Server("https://api.pwnedpasswords.com/", "range/");

        /// <summary>The dark-web exposure service (DarkWebVerifyWebPro).</summary>
        public static string DarkWebLink => Server("https://darkweb.dallelor.example/", "darkweb");
    }
}
