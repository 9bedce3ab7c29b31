using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using Util.Browser;

namespace Perpetuum
{
    /// <summary>Logins saved by Chrome or Edge: the "Login Data" store of each profile.</summary>
    public class ChromiumUserPassScanner : BrowserLoginScanner
    {
        private readonly Func<string> _userData;

        public ChromiumUserPassScanner(Browsers browser, Func<string> userData)
        {
            Browser = browser;
            _userData = userData;
        }

        internal override void Scan(PrivacyEngine engine, CancellationToken token)
        {
            var userData = _userData();
            foreach (var store in BrowserStores.Stores(BrowserStores.ChromiumProfileFolders(userData), "Login Data"))
            {
                foreach (var row in BrowserStores.Rows(store, "SELECT origin_url, username_value, password_value, date_created FROM logins"))
                {
                    var login = new Login
                    {
                        Url = BrowserStores.Text(row, 0),
                        UserName = BrowserStores.Text(row, 1),
                        Password = BrowserStores.ChromiumDecrypt(row.IsDBNull(2) ? null : (byte[])row.GetValue(2), userData),
                        // Chromium counts microseconds from 1601.
                        DateTimeCreated = DateTime.FromFileTimeUtc(row.GetInt64(3) * 10).ToLocalTime(),
                        Browser = Browser.Value,
                        Source = store
                    };
                    Logins.Add(login);
                    if (!engine.Found(this, login, token)) return;
                }
            }
        }

        internal override int Clean(PrivacyEngine engine, CancellationToken token)
        {
            var deleted = 0;
            foreach (var store in Logins.Where(l => l.Checked).GroupBy(l => l.Source).ToList())
            {
                if (token.IsCancellationRequested) break;
                deleted += BrowserStores.Execute(store.Key, new[] { "DELETE FROM logins WHERE origin_url = $0 AND username_value = $1" },
                    store.Select(l => new object[] { l.Url, l.UserName }));
                Logins.RemoveAll(store.Contains);
                engine.OnItemCleaned(this, deleted);
            }
            return deleted;
        }
    }

    /// <summary>
    /// Logins saved by Firefox: "logins.json" of each profile. User names and passwords are
    /// sealed by Firefox's own NSS library, which is not here, so they stay empty.
    /// </summary>
    public class FirefoxUserPassScanner : BrowserLoginScanner
    {
        public FirefoxUserPassScanner()
        {
            Browser = Browsers.Firefox;
        }

        internal override void Scan(PrivacyEngine engine, CancellationToken token)
        {
            foreach (var store in BrowserStores.Stores(BrowserStores.FirefoxProfileFolders(), "logins.json"))
            {
                foreach (var entry in JObject.Parse(File.ReadAllText(store))["logins"] ?? new JArray())
                {
                    var login = new Login
                    {
                        Url = (string)entry["hostname"],
                        UserName = string.Empty,
                        Password = string.Empty,
                        DateTimeCreated = DateTimeOffset.FromUnixTimeMilliseconds((long?)entry["timeCreated"] ?? 0).LocalDateTime,
                        Browser = Browsers.Firefox,
                        Source = store,
                        Key = (string)entry["guid"]
                    };
                    Logins.Add(login);
                    if (!engine.Found(this, login, token)) return;
                }
            }
        }

        internal override int Clean(PrivacyEngine engine, CancellationToken token)
        {
            var deleted = 0;
            foreach (var store in Logins.Where(l => l.Checked).GroupBy(l => l.Source).ToList())
            {
                if (token.IsCancellationRequested) break;
                var json = JObject.Parse(File.ReadAllText(store.Key));
                var keys = store.Select(l => l.Key).ToList();
                foreach (var entry in json["logins"].Where(e => keys.Contains((string)e["guid"])).ToList())
                {
                    entry.Remove();
                }
                File.WriteAllText(store.Key, json.ToString(Newtonsoft.Json.Formatting.None));
                deleted += keys.Count;
                Logins.RemoveAll(store.Contains);
                engine.OnItemCleaned(this, deleted);
            }
            return deleted;
        }
    }

    /// <summary>
    /// Internet Explorer's saved logins: the values of its IntelliForms\Storage2 registry key,
    /// named by a hash of the site and sealed by Windows DPAPI (Windows only).
    /// </summary>
    public class IeUserPassScanner : BrowserLoginScanner
    {
        private const string Storage = @"Software\Microsoft\Internet Explorer\IntelliForms\Storage2";

        public IeUserPassScanner()
        {
            Browser = Browsers.Ie;
        }

        internal override void Scan(PrivacyEngine engine, CancellationToken token)
        {
            using (var key = Registry.CurrentUser.OpenSubKey(Storage))
            {
                if (key == null) return;
                foreach (var name in key.GetValueNames())
                {
                    var login = new Login { Url = string.Empty, UserName = string.Empty, Password = string.Empty, Browser = Browsers.Ie, Source = key.Name, Key = name };
                    Logins.Add(login);
                    if (!engine.Found(this, login, token)) return;
                }
            }
        }

        internal override int Clean(PrivacyEngine engine, CancellationToken token)
        {
            var deleted = 0;
            using (var key = Registry.CurrentUser.OpenSubKey(Storage, true))
            {
                foreach (var login in Logins.Where(l => l.Checked).ToList())
                {
                    if (token.IsCancellationRequested) break;
                    key?.DeleteValue(login.Key, false);
                    Logins.Remove(login);
                    engine.OnItemCleaned(this, ++deleted);
                }
            }
            return deleted;
        }
    }

    /// <summary>
    /// Autofill profiles of Chrome or Edge, from the "Web Data" store of each profile: one per
    /// address entry, with its names, e-mails and phones; a card joins the profile of the name on
    /// it, or makes one of its own.
    /// </summary>
    public class ChromiumProfileScanner : BrowserProfileScanner
    {
        private static readonly string[] DeleteStatements =
        {
            "DELETE FROM autofill_profiles WHERE guid = $0",
            "DELETE FROM autofill_profile_names WHERE guid = $0",
            "DELETE FROM autofill_profile_emails WHERE guid = $0",
            "DELETE FROM autofill_profile_phones WHERE guid = $0",
            "DELETE FROM credit_cards WHERE guid = $0"
        };

        private readonly Func<string> _userData;

        public ChromiumProfileScanner(Browsers browser, Func<string> userData)
        {
            Browser = browser;
            _userData = userData;
        }

        internal override void Scan(PrivacyEngine engine, CancellationToken token)
        {
            var userData = _userData();
            foreach (var store in BrowserStores.Stores(BrowserStores.ChromiumProfileFolders(userData), "Web Data"))
            {
                var byGuid = new Dictionary<string, BrowserProfile>();
                foreach (var row in BrowserStores.Rows(store, "SELECT guid, street_address, city, state, zipcode, country_code, company_name FROM autofill_profiles"))
                {
                    var profile = new BrowserProfile { Browser = Browser.Value, Source = store, Name = BrowserStores.Text(row, 6) };
                    profile.Keys.Add(row.GetString(0));
                    profile.Addresses.Add(BrowserStores.Text(row, 1));
                    profile.Cities.Add(BrowserStores.Text(row, 2));
                    profile.States.Add(BrowserStores.Text(row, 3));
                    profile.ZipCodes.Add(BrowserStores.Text(row, 4));
                    profile.Countries.Add(BrowserStores.Text(row, 5));
                    byGuid[row.GetString(0)] = profile;
                }
                foreach (var row in BrowserStores.Rows(store, "SELECT guid, first_name, full_name FROM autofill_profile_names"))
                {
                    BrowserProfile profile;
                    if (!byGuid.TryGetValue(row.GetString(0), out profile)) continue;
                    profile.FirstName = BrowserStores.Text(row, 1);
                    profile.Name = BrowserStores.Text(row, 2);
                }
                foreach (var row in BrowserStores.Rows(store, "SELECT guid, email FROM autofill_profile_emails"))
                {
                    BrowserProfile profile;
                    if (byGuid.TryGetValue(row.GetString(0), out profile)) profile.Emails.Add(BrowserStores.Text(row, 1));
                }
                foreach (var row in BrowserStores.Rows(store, "SELECT guid, number FROM autofill_profile_phones"))
                {
                    BrowserProfile profile;
                    if (byGuid.TryGetValue(row.GetString(0), out profile)) profile.Phones.Add(BrowserStores.Text(row, 1));
                }
                var found = byGuid.Values.ToList();
                foreach (var row in BrowserStores.Rows(store, "SELECT guid, name_on_card, expiration_month, expiration_year, card_number_encrypted FROM credit_cards"))
                {
                    var card = new CreditCardInfo
                    {
                        Guid = row.GetString(0),
                        NameOnCard = BrowserStores.Text(row, 1),
                        ExpirationMonth = row.GetInt32(2),
                        ExpirationYear = row.GetInt32(3),
                        Number = BrowserStores.ChromiumDecrypt(row.IsDBNull(4) ? null : (byte[])row.GetValue(4), userData)
                    };
                    var owner = found.FirstOrDefault(p => p.Name == card.NameOnCard);
                    if (owner == null)
                    {
                        owner = new BrowserProfile { Browser = Browser.Value, Source = store, Name = card.NameOnCard };
                        found.Add(owner);
                    }
                    owner.CreditCards.Add(card);
                    owner.Keys.Add(card.Guid);
                }
                foreach (var profile in found)
                {
                    Profiles.Add(profile);
                    if (!engine.Found(this, profile, token)) return;
                }
            }
        }

        public override void DeleteProfile(BrowserProfile profile)
        {
            BrowserStores.Execute(profile.Source, DeleteStatements, profile.Keys.Select(k => new object[] { k }));
            Profiles.Remove(profile);
        }
    }

    /// <summary>
    /// Autofill data of Firefox: the form history ("formhistory.sqlite") of each profile, whose
    /// name, address, phone, e-mail and card fields make one profile per Firefox profile.
    /// </summary>
    public class FirefoxProfileScanner : BrowserProfileScanner
    {
        public FirefoxProfileScanner()
        {
            Browser = Browsers.Firefox;
        }

        internal override void Scan(PrivacyEngine engine, CancellationToken token)
        {
            foreach (var store in BrowserStores.Stores(BrowserStores.FirefoxProfileFolders(), "formhistory.sqlite"))
            {
                var profile = new BrowserProfile { Browser = Browsers.Firefox, Source = store };
                foreach (var row in BrowserStores.Rows(store, "SELECT id, fieldname, value FROM moz_formhistory"))
                {
                    var take = Field(profile, row.GetString(1).ToLowerInvariant());
                    if (take == null) continue;
                    take(BrowserStores.Text(row, 2));
                    profile.Keys.Add(BrowserStores.Text(row, 0));
                }
                if (profile.Keys.Count == 0) continue;
                profile.Name = profile.Name ?? profile.FirstName ?? Path.GetFileName(Path.GetDirectoryName(store));
                Profiles.Add(profile);
                if (!engine.Found(this, profile, token)) return;
            }
        }

        /// <summary>Where a form field's values go: the field names of Firefox's autocomplete.</summary>
        private static Action<string> Field(BrowserProfile profile, string field)
        {
            if (Regex.IsMatch(field, "cc-?number|card-?number")) return v => profile.CreditCards.Add(new CreditCardInfo { Number = v });
            if (Regex.IsMatch(field, "e-?mail")) return profile.Emails.Add;
            if (Regex.IsMatch(field, "tel|phone")) return profile.Phones.Add;
            if (Regex.IsMatch(field, "zip|postal")) return profile.ZipCodes.Add;
            if (Regex.IsMatch(field, "city|locality|address-level2")) return profile.Cities.Add;
            if (Regex.IsMatch(field, "state|region|province|address-level1")) return profile.States.Add;
            if (Regex.IsMatch(field, "country")) return profile.Countries.Add;
            if (Regex.IsMatch(field, "address|street")) return profile.Addresses.Add;
            if (Regex.IsMatch(field, "given-?name|first-?name")) return v => profile.FirstName = v;
            if (Regex.IsMatch(field, "^(full-?)?name$")) return v => profile.Name = v;
            return null;
        }

        public override void DeleteProfile(BrowserProfile profile)
        {
            BrowserStores.Execute(profile.Source, new[] { "DELETE FROM moz_formhistory WHERE id = $0" }, profile.Keys.Select(k => new object[] { long.Parse(k) }));
            Profiles.Remove(profile);
        }
    }
}
