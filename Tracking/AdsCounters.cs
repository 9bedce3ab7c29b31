/*
 * Carries one blocked-ads count, read from the JSON key "223".
 */
using Newtonsoft.Json;

namespace Tracking
{
    public class AdsCounters
    {
        [JsonProperty("223")]
        public long BlockedAds { get; set; }
    }
}
