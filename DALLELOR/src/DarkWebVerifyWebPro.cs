using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Text;
using Setup;

namespace DALLELOR
{
    /// <summary>
    /// Asks the dark-web exposure service what it holds on an e-mail address (and phone number):
    /// RetrieveValues posts them and returns the service's JSON (DarkWebRootData).
    /// </summary>
    public class DarkWebVerifyWebPro
    {
        private readonly string _email;
        private readonly string _phone;

        public DarkWebVerifyWebPro(string email, string phone)
        {
            _email = email;
            _phone = phone;
        }

        public string RetrieveValues()
        {
            using (var client = new WebClient())
            {
                var answer = client.UploadValues(LabelSetup.DarkWebLink, new NameValueCollection { { "email", _email }, { "phone", _phone } });
                return Encoding.UTF8.GetString(answer);
            }
        }
    }

    /// <summary>What one dark-web search asked for and what it got back.</summary>
    public class SearchValues
    {
        public SearchValues(string email, string phone)
        {
            Email = email;
            Phone = phone;
        }

        public string Email { get; }
        public string Phone { get; }

        /// <summary>The owner's (masked) name, taken from the first profile of this e-mail.</summary>
        public string Name { get; set; }

        /// <summary>The service's answer.</summary>
        public string Json { get; set; }
    }

    /// <summary>The dark-web service's answer: {"Data": {"Profiles": [...]}}.</summary>
    public class DarkWebRootData
    {
        public DarkWebData Data { get; set; }
    }

    public class DarkWebData
    {
        public List<DarkWebProfile> Profiles { get; set; }
    }

    /// <summary>One exposure: what was found (Information) and where (Source).</summary>
    public class DarkWebProfile
    {
        public DarkWebInformation Information { get; set; }
        public DarkWebSource Source { get; set; }
    }

    public class DarkWebInformation
    {
        public string Email { get; set; }
        public string Date { get; set; }

        /// <summary>"true" when the exposure holds a password.</summary>
        public string Password { get; set; }

        public DarkWebMasked Masked { get; set; }
    }

    /// <summary>The personal data found, partly hidden by the service.</summary>
    public class DarkWebMasked
    {
        public string Name { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Country { get; set; }
        public string Zip { get; set; }
        public string Telephone { get; set; }
    }

    public class DarkWebSource
    {
        public string Name { get; set; }
        public string Type { get; set; }
        public string Source { get; set; }
        public string Description { get; set; }
        public string Recommendations { get; set; }
    }
}
