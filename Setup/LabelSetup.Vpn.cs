namespace Setup
{
    public static partial class LabelSetup
    {
        /// <summary>The VPN account server: the account the VPN library is set up with (VpnUserConfig).</summary>
        public static string VpnAccountLink => Server("https://vpn.dallelor.example/", "vpn/account");

        /// <summary>Answers with the public address it sees a request come from (Helper.GetIpAddress).</summary>
        public static string IpAddressLink => Server("https://vpn.dallelor.example/", "vpn/ip");
    }
}
