using System.IO;
using Newtonsoft.Json;

namespace DALLELOR
{
    /// <summary>
    /// The texts and colours of the dark-web scan animation for one UI language, kept in
    /// config.json beside the program's data.
    /// </summary>
    public class PwnedLanguage
    {
        private readonly string _locale;

        public PwnedLanguage(string locale)
        {
            _locale = locale;
        }

        /// <summary>The program's texts are English (Strings), so every locale gets English.</summary>
        public PwnedConfig GetConfig(string locale)
        {
            return new PwnedConfig();
        }

        public void SaveSerilizedConfigFile(string path)
        {
            File.WriteAllText(path, JsonConvert.SerializeObject(GetConfig(_locale), Formatting.Indented));
        }
    }

    /// <summary>Colours are names or #RRGGBB, as ColorConverter reads them.</summary>
    public class PwnedConfig
    {
        public string GlobalTextColor { get; set; } = "White";
        public string DarkWebYellow { get; set; } = "#F46B1C";
        public string DarkWebGreen { get; set; } = "#F46B1C";

        public string MainTitle { get; set; } = "Dark Web Scan";
        public string[] MainTitleStatus { get; set; } = { "Connecting...", "Scanning...", "Searching the dark web for your data..." };

        public string HeadingTitle_TechnicalQuery { get; set; } = "Technical query";
        public string HeadingTitle_ScanFor { get; set; } = "Scanning for";
        public string HeadingTitle_GlobalScan { get; set; } = "Global scan";
        public string HeadingTitle_CausesDataBreaches { get; set; } = "Causes of data breaches";
        public string HeadingTitle_BigestDarkWebBreaches { get; set; } = "Biggest breaches";

        public string TechnicalQuery_Hostname { get; set; } = "Hostname";
        public string TechnicalQuery_RouterLocation { get; set; } = "Router location";
        public string TechnicalQuery_Bandwidth { get; set; } = "Bandwidth";

        public string ScanFor_RiskSummaries { get; set; } = "Risk summaries";
        public string ScanFor_CompromisedEmailAddresses { get; set; } = "Compromised e-mail addresses";
        public string ScanFor_PasswordStatuses { get; set; } = "Password statuses";
        public string ScanFor_AssociatedWebsites { get; set; } = "Associated websites";

        public string[] GlobalScan_CityListLimit10 { get; set; } = { "New York", "London", "Paris", "Berlin", "Moscow", "Tokyo", "Sydney", "Toronto", "Sao Paulo", "Mumbai" };

        public string FinancialSecurity_SSN { get; set; } = "Social security number";
        public string FinancialSecurity_DateOfBirth { get; set; } = "Date of birth";
        public string FinancialSecurity_Email { get; set; } = "E-mail address";
        public string FinancialSecurity_Phone { get; set; } = "Phone number";
        public string FinancialSecurity_DriverLicence { get; set; } = "Driver's licence";
        public string FinancialSecurity_MedicalID { get; set; } = "Medical ID";
        public string FinancialSecurity_CreditCard { get; set; } = "Credit card";
        public string FinancialSecurity_SocialNetwork { get; set; } = "Social networks";

        public string CausesDataBreaches_Place1PercentColor { get; set; } = "1.";
        public string CausesDataBreaches_Place1Text { get; set; } = "Hacking";
        public string CausesDataBreaches_Place2Text { get; set; } = "2. Phishing";
        public string CausesDataBreaches_Place3Text { get; set; } = "3. Malware";
        public string CausesDataBreaches_Place4Text { get; set; } = "4. Lost or stolen devices";
        public string CausesDataBreaches_Place5Text { get; set; } = "5. Insiders";
        public string CausesDataBreaches_Place6Text { get; set; } = "6. Accidental disclosure";

        public string BigestDarkWebBreaches_Line1 { get; set; } = "Connecting to dark web sources";
        public string BigestDarkWebBreaches_Line2 { get; set; } = "Searching hacker forums";
        public string BigestDarkWebBreaches_Line3 { get; set; } = "Searching paste sites";
        public string BigestDarkWebBreaches_Line4 { get; set; } = "Searching black markets";
        public string BigestDarkWebBreaches_Line5 { get; set; } = "Searching leaked databases";
        public string BigestDarkWebBreaches_Line6 { get; set; } = "Matching your e-mail address";
        public string BigestDarkWebBreaches_Line7 { get; set; } = "Preparing your results";
    }
}
