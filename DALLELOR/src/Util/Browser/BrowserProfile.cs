using System.Collections.Generic;

namespace Util.Browser
{
    /// <summary>
    /// One person's autofill data in a browser: names, addresses, phones, e-mails and cards.
    /// </summary>
    public class BrowserProfile
    {
        public string Name { get; set; }
        public string FirstName { get; set; }
        public List<string> Phones { get; set; } = new List<string>();
        public List<string> Emails { get; set; } = new List<string>();
        public List<string> Addresses { get; set; } = new List<string>();
        public List<string> Cities { get; set; } = new List<string>();
        public List<string> States { get; set; } = new List<string>();
        public List<string> Countries { get; set; } = new List<string>();
        public List<string> ZipCodes { get; set; } = new List<string>();
        public List<CreditCardInfo> CreditCards { get; set; } = new List<CreditCardInfo>();
        public Browsers Browser { get; set; }

        /// <summary>The store the profile was read from and the keys of its rows there.</summary>
        public string Source { get; set; }
        public List<string> Keys { get; set; } = new List<string>();

        /// <summary>
        /// Sort weight: a card weighs most, then addresses, phones and e-mails.
        /// </summary>
        public int GetValue()
        {
            return CreditCards.Count * 8 + Addresses.Count * 4 + Phones.Count * 2 + Emails.Count;
        }

        public void RemoveEmptyEntries()
        {
            foreach (var list in new[] { Phones, Emails, Addresses, Cities, States, Countries, ZipCodes })
            {
                list.RemoveAll(string.IsNullOrWhiteSpace);
            }
        }
    }
}
