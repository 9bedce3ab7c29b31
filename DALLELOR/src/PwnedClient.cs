using System;
using System.Collections.Generic;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Setup;
using Util;

namespace DALLELOR
{
    /// <summary>
    /// Client of the public breach API: the list of all breaches, the breaches of one account
    /// and the password range check, which sends only the first five hex digits of the
    /// password's SHA-1 and looks for the rest of it in the answer. Its callers do not catch:
    /// an answer that cannot be had (an account the API does not know, 404, or no server) is an
    /// empty list, and a password not found.
    /// </summary>
    public class PwnedClient
    {
        private readonly string _userAgent;

        public PwnedClient(string userAgent)
        {
            _userAgent = userAgent;
        }

        public List<Breach> GetAllBreaches()
        {
            return JsonConvert.DeserializeObject<List<Breach>>(Get(LabelSetup.PwnedBreachesLink) ?? "[]");
        }

        public List<Breach> GetAccountBreaches(string account)
        {
            return JsonConvert.DeserializeObject<List<Breach>>(Get(LabelSetup.PwnedAccountLink + Uri.EscapeDataString(account) + "?truncateResponse=false") ?? "[]");
        }

        public bool IsPasswordPwned(string password, out int count)
        {
            string hash;
            using (var sha1 = SHA1.Create())
            {
                hash = BitConverter.ToString(sha1.ComputeHash(Encoding.UTF8.GetBytes(password))).Replace("-", string.Empty);
            }

            count = 0;
            // Each line of the answer is "SUFFIX:COUNT" for one hash starting with the prefix.
            foreach (var line in (Get(LabelSetup.PwnedRangeLink + hash.Substring(0, 5)) ?? string.Empty).Split('\n'))
            {
                var parts = line.Trim().Split(':');
                if (parts.Length == 2 && string.Equals(parts[0], hash.Substring(5), StringComparison.OrdinalIgnoreCase))
                {
                    count = int.Parse(parts[1]);
                    return true;
                }
            }
            return false;
        }

        /// <summary>The answer, or null when there is none.</summary>
        private string Get(string url)
        {
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                // The API refuses requests without a user agent.
                client.Headers[HttpRequestHeader.UserAgent] = _userAgent;
                try
                {
                    return client.DownloadString(url);
                }
                catch (WebException ex)
                {
                    Logger.Write("PwnedClient " + url, ex.Message);
                    return null;
                }
            }
        }
    }

    /// <summary>A breach as the breach API describes it (the fields the program reads).</summary>
    public class Breach
    {
        public string Name { get; set; }
        public string Title { get; set; }
        public int PwnCount { get; set; }

        /// <summary>HTML text.</summary>
        public string Description { get; set; }
    }
}
