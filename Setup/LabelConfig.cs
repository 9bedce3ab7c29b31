using System;

namespace Setup
{
    /// <summary>
    /// The label configuration the back office sends (Backoffice.RemoteConfig): trial, renewal,
    /// shop and support links, update and pop-up settings.
    /// </summary>
    public class LabelConfig
    {
        /// <summary>The licence is due for renewal: the buy button says "RENEW NOW".</summary>
        public bool NeedsRenewal { get; set; }
        public bool TrialEnabled { get; set; }
        public int TrialWillLastDays { get; set; }
        /// <summary>Days left on the registered licence; the renewal pop-up shows from 14 to 0.</summary>
        public int WillExpireInDays { get; set; }

        public string Buylink { get; set; }
        public string Buyrenew { get; set; }
        public string Aboutus { get; set; }
        public string Support { get; set; }
        public string Linkafterinstall { get; set; }
        public string Linkafteruninstall { get; set; }
        public string PhoneNum { get; set; }

        public bool ForceUpdate { get; set; }
        public bool PushUpdate { get; set; }

        /// <summary>Schedules the scan-results pop-up at Splashpopuptime.</summary>
        public bool ShowSplash { get; set; }
        public DateTime Splashpopuptime { get; set; }

        /// <summary>A pushed pop-up: shown at ForcePopupTime, once per ForcePopupGuid.</summary>
        public DateTime? ForcePopupTime { get; set; }
        public string ForcePopupGuid { get; set; }
        public string ForcePopupImage { get; set; }
        public string ForcePopupLink { get; set; }
    }

    /// <summary>The user details the back office sends for a key (Backoffice.RequestUserInfo).</summary>
    public class JsonDecodedUserInfo
    {
    }
}
