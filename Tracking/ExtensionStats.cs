/*
 * Maps a statistics object to and from JSON with Newtonsoft.Json. Each property is bound to the
 * key in its JsonProperty attribute, so renaming a property keeps the JSON format, but editing an
 * attribute string breaks matching with existing data. A key missing from the JSON leaves its
 * property at its default: 0, false or null. Nested data comes through as a Preventer dictionary,
 * an AdsCounters object and a list of UrlExt entries.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using Util.Browser;

namespace Tracking
{
    public class ExtensionStats
    {
        [JsonProperty("this_day")]
        public int ThisDay { get; set; }

        [JsonProperty("all_time")]
        public int AllTime { get; set; }

        [JsonProperty("this_year")]
        public int ThisYear { get; set; }

        [JsonProperty("this_month")]
        public int ThisMonth { get; set; }

        [JsonProperty("this_week")]
        public int ThisWeek { get; set; }

        /// <summary>
        /// Keys are whatever property names the JSON object holds; each value becomes a Preventer.
        /// </summary>
        [JsonProperty("Preventer")]
        public Dictionary<string, Preventer> PreventerData { get; set; }

        [JsonProperty("TrackingBlocker")]
        public bool TrackingBlocker { get; set; }

        [JsonProperty("AdBlocker")]
        public bool AdBlocker { get; set; }

        [JsonProperty("AdBlockToday")]
        public int AdBlockToday { get; set; }

        [JsonProperty("AdsCounters")]
        public AdsCounters AdsCounters { get; set; }

        [JsonProperty("domain1")]
        public string Domain1 { get; set; }

        [JsonProperty("domain2")]
        public string Domain2 { get; set; }

        [JsonProperty("domain3")]
        public string Domain3 { get; set; }

        [JsonProperty("domain4")]
        public string Domain4 { get; set; }

        [JsonProperty("counter1")]
        public int Counter1 { get; set; }

        [JsonProperty("counter2")]
        public int Counter2 { get; set; }

        [JsonProperty("counter3")]
        public int Counter3 { get; set; }

        [JsonProperty("counter4")]
        public int Counter4 { get; set; }

        /// <summary>
        /// Elements are UrlExt from Util.Browser, not the Tracking Whitelist class.
        /// </summary>
        [JsonProperty("Whitelist")]
        public List<UrlExt> Whitelist { get; set; }
    }
}
