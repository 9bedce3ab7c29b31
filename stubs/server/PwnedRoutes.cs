// Stand-in for the public breach API (all breaches, the breaches of an account, the password
// range check) and for the dark-web exposure service. The breaches and the password hashes it
// holds are pwned.json. A test tells it what is known of an address through pwned/account (form:
// account, breaches = names separated by commas, and the person's name, phone, address, city,
// state, country, zip); both services then answer for that address from it. pwned/down (form:
// down = true or false) takes the breach API down (503) and up again.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public class PwnedRoutes : IRoutes
    {
        private static readonly JObject Data = Load();
        private static readonly Dictionary<string, NameValueCollection> Accounts = new Dictionary<string, NameValueCollection>(StringComparer.OrdinalIgnoreCase);

        public void Register(IDictionary<string, Func<Call, Reply>> routes)
        {
            routes["api/v3/breaches"] = call => _down ? Unavailable() : new Reply { Body = Data["Breaches"].ToString() };
            routes["api/v3/breachedaccount/*"] = call => _down ? Unavailable() : BreachedAccount(call);
            routes["range/*"] = call => _down ? Unavailable() : Range(call);
            routes["pwned/down"] = call =>
            {
                _down = call.Form["down"] == "true";
                return Reply.Text("ok");
            };
            routes["darkweb"] = DarkWeb;
            routes["pwned/account"] = call =>
            {
                lock (Accounts) Accounts[call.Form["account"]] = call.Form;
                return Reply.Text("ok");
            };
        }

        private static JObject Load()
        {
            using (var data = typeof(PwnedRoutes).Assembly.GetManifestResourceStream("StubServer.pwned.json"))
            using (var reader = new StreamReader(data))
            {
                return JObject.Parse(reader.ReadToEnd());
            }
        }

        /// <summary>The breaches registered for the account; an account without any is not found.</summary>
        private static List<JToken> BreachesOf(string account)
        {
            NameValueCollection person;
            lock (Accounts)
            {
                if (account == null || !Accounts.TryGetValue(account, out person)) return new List<JToken>();
            }
            var names = (person["breaches"] ?? string.Empty).Split(',').Select(n => n.Trim());
            return Data["Breaches"].Where(b => names.Contains((string)b["Name"], StringComparer.OrdinalIgnoreCase)).ToList();
        }

        private static bool _down;

        private static Reply Unavailable() => new Reply { Status = 503, ContentType = "text/plain", Body = "unavailable" };

        private static Reply BreachedAccount(Call call)
        {
            var breaches = BreachesOf(Uri.UnescapeDataString(call.Path.Substring(call.Path.LastIndexOf('/') + 1)));
            if (breaches.Count == 0) return Reply.NotFound();
            // Only the names unless the full answer is asked for, as the real API does.
            var full = call.Query["truncateResponse"] == "false";
            return new Reply { Body = new JArray(breaches.Select(b => full ? b : new JObject { ["Name"] = b["Name"] })).ToString() };
        }

        /// <summary>"SUFFIX:COUNT" for each held hash starting with the five hex digits asked for.</summary>
        private static Reply Range(Call call)
        {
            var prefix = call.Path.Substring(call.Path.LastIndexOf('/') + 1).ToUpperInvariant();
            if (!Regex.IsMatch(prefix, "^[0-9A-F]{5}$")) return new Reply { Status = 400, ContentType = "text/plain", Body = "The hash prefix was not in a valid format" };
            var lines = ((JObject)Data["Passwords"]).Properties().Where(p => p.Name.StartsWith(prefix)).Select(p => p.Name.Substring(5) + ":" + p.Value);
            return Reply.Text(string.Join("\r\n", lines));
        }

        /// <summary>One profile for each breach of the address, with the person's data that breach held, masked.</summary>
        private static Reply DarkWeb(Call call)
        {
            var email = call.Form["email"];
            if (!IsEmail(email)) return new Reply { Status = 400, ContentType = "text/plain", Body = "invalid email" };
            NameValueCollection person;
            lock (Accounts) Accounts.TryGetValue(email, out person);

            var profiles = new JArray();
            foreach (var breach in BreachesOf(email))
            {
                var classes = breach["DataClasses"].Values<string>().ToList();
                Func<string, string, string> found = (dataClass, field) => classes.Contains(dataClass) ? Mask(person[field]) : null;
                var password = classes.Contains("Passwords");
                profiles.Add(new JObject
                {
                    ["Information"] = new JObject
                    {
                        ["Email"] = email,
                        ["Date"] = breach["BreachDate"],
                        ["Password"] = password,
                        ["Masked"] = new JObject
                        {
                            ["Name"] = found("Names", "name"),
                            ["Address"] = found("Physical addresses", "address"),
                            ["City"] = found("Physical addresses", "city"),
                            ["State"] = found("Physical addresses", "state"),
                            ["Country"] = found("Physical addresses", "country"),
                            ["Zip"] = found("Physical addresses", "zip"),
                            ["Telephone"] = found("Phone numbers", "phone")
                        }
                    },
                    ["Source"] = new JObject
                    {
                        ["Name"] = breach["Title"],
                        ["Type"] = "Data breach",
                        ["Source"] = breach["Domain"],
                        ["Description"] = Regex.Replace((string)breach["Description"], "<.*?>", string.Empty),
                        ["Recommendations"] = password
                            ? "Change this password and every password that is the same or similar"
                            : "Be wary of messages that use the data found in this breach"
                    }
                });
            }
            return Reply.Json(new { Data = new { Profiles = profiles } });
        }

        private static bool IsEmail(string email)
        {
            try
            {
                return !string.IsNullOrEmpty(email) && new MailAddress(email).Address == email;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        /// <summary>Keeps the first character of each word: "Jane Doe" gives "J*** D**".</summary>
        private static string Mask(string value)
        {
            if (string.IsNullOrWhiteSpace(value)) return null;
            return string.Join(" ", value.Split(' ').Select(w => w.Length <= 1 ? w : w[0] + new string('*', w.Length - 1)));
        }
    }
}
