/*
 * Maps one JSON entry that pairs a domain string with a session number.
 */
using Newtonsoft.Json;

namespace Tracking
{
    public class Preventer
    {
        [JsonProperty("CurrentDomain")]
        public string CurrentDomain { get; set; }

        [JsonProperty("CurrentSession")]
        public int CurrentSession { get; set; }
    }
}
