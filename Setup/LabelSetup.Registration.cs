namespace Setup
{
    public static partial class LabelSetup
    {
        /// <summary>The licence server: checks a key and activates a copy with it (RegChecker).</summary>
        public static string LicenseLink => Server("https://license.dallelor.example/", "license");
    }
}
