using System;
using Newtonsoft.Json;
using Util.CryptoTools;

namespace Util.Browser
{
    /// <summary>
    /// A login a browser saved: the site, user name and password. Two logins are equal when
    /// browser, site and user name match.
    /// </summary>
    public class Login
    {
        public DateTime DateTimeCreated { get; set; }
        public string Url { get; set; }
        public string UserName { get; set; }
        [JsonIgnore]
        public string Password { get; set; }

        /// <summary>The password as the engine keeps it in its results file: sealed.</summary>
        [JsonProperty("Password")]
        private string SealedPassword
        {
            get { return Crypto.EncryptStringAes(Password ?? string.Empty); }
            set { Password = Crypto.DecryptStringAes(value); }
        }
        public bool Checked { get; set; }
        public Browsers Browser { get; set; }

        /// <summary>The store the login was read from and its key there, for the clean.</summary>
        public string Source { get; set; }
        public string Key { get; set; }

        public override bool Equals(object obj)
        {
            var other = obj as Login;
            return other != null && other.Browser == Browser && other.Url == Url && other.UserName == UserName;
        }

        public override int GetHashCode()
        {
            return (Url ?? string.Empty).GetHashCode() ^ (UserName ?? string.Empty).GetHashCode() ^ (int)Browser;
        }
    }
}
