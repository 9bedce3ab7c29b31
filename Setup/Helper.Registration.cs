using System;
using System.IO;
using System.Linq;
using System.Net;
using Newtonsoft.Json;
using Util;
using Util.CryptoTools;

namespace Setup
{
    /// <summary>Licence key, registration state, label configuration and report fields.</summary>
    public static partial class Helper
    {
        private static string _reviverQuery;

        private static string LabelConfigFile => Path.Combine(DocumentsFolder, "labelconfig.dat");

        /// <summary>The key this copy was activated with; null when none.</summary>
        public static string RegisteredKey
        {
            get
            {
                var key = GetProgramValue("Key");
                return string.IsNullOrWhiteSpace(key) ? null : key;
            }
            internal set { SetProgramValue("Key", value); }
        }

        /// <summary>The registration state written by the last licence check or activation.</summary>
        public static bool IsRegistered
        {
            get
            {
                bool registered;
                return bool.TryParse(GetProgramValue("Registered"), out registered) && registered;
            }
        }

        public static void SetUserRegistered(bool registered)
        {
            SetProgramValue("Registered", registered.ToString());
        }

        /// <summary>
        /// The key's format: four groups of five characters joined by '-'; strict admits only
        /// letters and digits in them.
        /// </summary>
        public static bool CheckKey(string key, bool strict)
        {
            var groups = (key ?? string.Empty).Split('-');
            return groups.Length == 4 && groups.All(g => g.Length == 5 && (!strict || g.All(char.IsLetterOrDigit)));
        }

        /// <summary>
        /// Checks the stored key with the licence server (online) and, with storeExpiration, writes
        /// the licence's end (blank when refused) to Written.ExpirationDate.
        /// </summary>
        public static bool KeyValid(bool online, bool storeExpiration, out string message)
        {
            var key = RegisteredKey;
            if (key == null || !online)
            {
                message = key == null ? "No licence key" : "Licence not checked";
                return false;
            }

            var result = new RegChecker().CheckKey(key);
            var valid = result.Item1 == KeyStatusEnum.Success;
            message = result.Item1.ToString();
            if (storeExpiration)
            {
                Written.ExpirationDate = valid ? result.Item2.ToString() : string.Empty;
            }
            return valid;
        }

        /// <summary>
        /// Builds the reviver query added to the links it opens: label, version, language and
        /// registration state. Run at start and after an activation.
        /// </summary>
        public static void GetReviverConfig()
        {
            _reviverQuery = string.Format("?labelid={0}&appver={1}&lang={2}&reg={3}",
                10007, VersionString, MyCultureInfo(), IsRegistered ? 1 : 0);
        }

        internal static string ReviverQuery(ReviverType type)
        {
            return _reviverQuery == null ? null : _reviverQuery + "&type=" + type;
        }

        /// <summary>The label configuration saved last time, if any, in place of config.</summary>
        public static void ReadConfigParams(ref LabelConfig config)
        {
            try
            {
                if (File.Exists(LabelConfigFile))
                {
                    config = JsonConvert.DeserializeObject<LabelConfig>(Crypto.DecryptStringAes(File.ReadAllText(LabelConfigFile))) ?? config;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("ReadConfigParams", ex.Message);
            }
        }

        /// <summary>Keeps the label configuration for the next start.</summary>
        public static void SaveConfigParams(LabelConfig config)
        {
            try
            {
                File.WriteAllText(LabelConfigFile, Crypto.EncryptStringAes(JsonConvert.SerializeObject(config)));
            }
            catch (Exception ex)
            {
                Logger.Write("SaveConfigParams", ex.Message);
            }
        }

        /// <summary>
        /// The query ("?name=value&...") the installer was started with, which the links of the
        /// label configuration carry on; blank when none.
        /// </summary>
        public static string ReadCommandLineArguments()
        {
            return GetProgramValue("CommandLineArguments") ?? string.Empty;
        }

        /// <summary>The form fields that go with a report of the given kind.</summary>
        public static string ReportString(string key, bool registered, string kind)
        {
            return string.Format("type={0}&labelid={1}&key={2}&reg={3}&mac={4}&appver={5}&lang={6}",
                WebUtility.UrlEncode(kind), 10007, WebUtility.UrlEncode(key), registered ? 1 : 0,
                WebUtility.UrlEncode(ComputerId), VersionString, MyCultureInfo());
        }
    }
}
