using Newtonsoft.Json;
using Util.CryptoTools;

namespace Util.Browser
{
    /// <summary>A payment card a browser keeps for autofill.</summary>
    public class CreditCardInfo
    {
        [JsonIgnore]
        public string Number { get; set; }

        /// <summary>The number as the engine keeps it in its results file: sealed.</summary>
        [JsonProperty("Number")]
        private string SealedNumber
        {
            get { return Crypto.EncryptStringAes(Number ?? string.Empty); }
            set { Number = Crypto.DecryptStringAes(value); }
        }
        public string NameOnCard { get; set; }
        public int ExpirationMonth { get; set; }
        public int ExpirationYear { get; set; }
        /// <summary>The card's key in its store.</summary>
        public string Guid { get; set; }

        /// <summary>"number;rest": the profile screen masks the part before the semicolon.</summary>
        public override string ToString()
        {
            return string.Format("{0}; {1:00}/{2} {3}", Number, ExpirationMonth, ExpirationYear, NameOnCard).TrimEnd();
        }
    }
}
