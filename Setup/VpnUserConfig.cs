using System;
using Newtonsoft.Json;
using Util;

namespace Setup
{
    /// <summary>The VPN account of this copy, as the VPN account server gave it last.</summary>
    public static class VpnUserConfigValues
    {
        public static string User { get; set; }
        public static string Pass { get; set; }

        /// <summary>"1": the VPN library keeps its own account; any other answer: it is set up with User and Pass.</summary>
        public static string Result { get; set; }
    }

    public static class VpnUserConfig
    {
        /// <summary>
        /// Asks the VPN account server for the account of this label and licence key. Runs on a
        /// background thread at start and after an activation; a failure is logged and leaves the
        /// values as they were.
        /// </summary>
        public static void GetVpnRemoteConfig()
        {
            try
            {
                var answer = Helper.PostForm(LabelSetup.VpnAccountLink, Helper.ReportString(Helper.RegisteredKey, Helper.IsRegistered, "vpn"));
                var account = JsonConvert.DeserializeAnonymousType(answer, new { User = "", Pass = "", Result = "" });
                VpnUserConfigValues.User = account.User;
                VpnUserConfigValues.Pass = account.Pass;
                VpnUserConfigValues.Result = account.Result;
            }
            catch (Exception ex)
            {
                Logger.Write("GetVpnRemoteConfig", ex.Message);
            }
        }
    }
}
