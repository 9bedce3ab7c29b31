/*
 * Carries VPN cluster data: event argument types that deliver either a cluster list or a raw
 * states string, and a cluster record that derives a display city from its country name and a flag
 * image from its ISO code through CountryIdToFlagImage.
 */
using System;
using System.Drawing;

namespace DALLELOR
{
    /// <summary>
    /// Each constructor fills one payload and leaves the other null; whoever raises the event sets
    /// the two flags separately.
    /// </summary>
    public class VpnClusterEventArgs : EventArgs
    {
        public System.Collections.Generic.List<InfoXmlClusterValues> EventData { get; private set; }
        public string XmlStatesClustersString { get; private set; }

        public bool IsClusterListReceived { get; set; }
        public bool IsXmlStatesReceived { get; set; }

        public VpnClusterEventArgs(string xmlStates)
        {
            XmlStatesClustersString = xmlStates;
        }

        public VpnClusterEventArgs(System.Collections.Generic.List<InfoXmlClusterValues> eventData)
        {
            EventData = eventData;
        }
    }

    public class VpnInitializationArgs : EventArgs
    {
        public bool IsFinished { get; set; }
    }

    public class VpnCluster
    {
        public DateTime LastVisit { get; set; }
        public string Country { get; set; }
        public string City { get; set; }
        public int VisitCount { get; set; }
        public long Id;
        public bool Selected { get; set; }
        public Image Flag { get; set; }
        public string Iso { get; set; }
        public bool Connected { get; set; }

        public VpnCluster()
        {
            Selected = true;
            Connected = false;
        }

        /// <summary>
        /// Iso must not be null, because it is lowercased before the flag lookup, and a new
        /// CountryIdToFlagImage is built for each cluster. Selected and Connected keep their false
        /// defaults here, unlike in the parameterless constructor.
        /// </summary>
        public VpnCluster(int id, string country, string iso)
        {
            this.Id = id;
            this.Country = country;
            this.Iso = iso;
            this.City = this.GetCityFromClusterCountry(country);
            this.Flag = new CountryIdToFlagImage().GetFlagBitmap(iso.ToLower());
        }

        private string GetCityFromClusterCountry(string country)
        {
            // The country name must match exactly and with the same case; unlisted names,
            // including ones that differ only in capitalization, give "Unknown".
            switch (country)
            {
                case "Canada":
                    return "Ottawa";

                case "France":
                    return "Paris";

                case "Germany":
                    return "Berlin";

                case "India":
                    return "New Delhi";

                case "Mexico":
                    return "Mexico City";

                case "Netherlands":
                    return "Amsterdam";

                case "South Korea":
                    return "Seoul";

                case "Spain":
                    return "Madrid";

                case "Sweden":
                    return "Stockholm";

                case "Turkey":
                    return "Ankara";

                case "England":
                    return "London";

                case "Ukraine":
                    return "Kiev";

                case "US":
                    return "USA";

                default:
                    return "Unknown";
            }
        }
    }
}
