
/*
 * Event data that carries a VPN cluster and whether to show a message.
 */
namespace DALLELOR.UI
{
    public class CustomEventArgs : System.EventArgs
    {
        public VpnCluster Cluster { get; set; }
        public bool ShowMessage { get; set; }
    }
}
