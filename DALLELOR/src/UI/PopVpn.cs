/*
 * Runs a borderless VPN popup where the user picks a server cluster from a drop-down list,
 * activates or deactivates it, and sees the real address, virtual address, location and status on
 * three overlapping panels that PanelVisible brings to the front: selection, connecting and
 * connected. The Sdk callbacks write flags into one shared VpnStates object, and each property
 * change runs OnVpnStateChanged, which decides whether the link came up, was lost or was taken
 * down. Writers detach that handler with ToggleVpnPropertyChange(false) while resetting flags,
 * then reattach it before the one write that should be handled. Connecting and disconnecting run
 * on BackgroundWorkers that block on static ManualResetEvents, released by the state handler, the
 * user-info and cluster callbacks, or ResetWaitEvents. Callers learn each outcome through
 * CallBackVpnResult, and a file watcher and a process watcher copy a log file into LoggerVpnExe.
 */
using DALLELOR.Properties;
using Setup;
using DALLELOR.Translation;
using DALLELOR.UI.Screens;
using Util;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Management;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;

namespace DALLELOR.UI
{
    public partial class PopVpn : Form
    {
        /// <summary>
        /// Signature for PanelVisibilityChanged; the argument is the panel just stored in
        /// CurrentVisiblePanel.
        /// </summary>
        public delegate void PanelVisibilityStateChangedEventHandler(VisiblePanel visiblePanel);

        #region GlobalPropertyChanged

        /// <summary>
        /// Copy of the last non-empty list given to PopulateList. VpnElement_VpnClickedEvent
        /// searches it by Id, and CurrentCluster treats a null or empty list as nothing selectable.
        /// A null or empty list passed later leaves the previous copy in place.
        /// </summary>
        private List<VpnCluster> _clusters;

        /// <summary>
        /// Cluster the popup treats as current; its Connected flag is what most branches read as
        /// connected. bgConnect_DoWork and GetUserInfoCallBack assign it, DisconnectVpn sets it to
        /// null, and it is handed to listeners with each CallBackVpnResult.
        /// </summary>
        public VpnCluster ConnectedVpnClusterResult;

        /// <summary>
        /// Owner window that supplies VpnClass and the flags behind MainForceClose; it stays null
        /// when the constructor was given null.
        /// </summary>
        private MainWindow Main { get; }

        /// <summary>
        /// Backing value for PanelVisible, starting at Panel1. The designer adds transparentPanel1
        /// first, which WinForms puts at the top of the z-order, so the starting value matches the
        /// screen. Writing this public field directly changes the value without raising
        /// PanelVisibilityChanged.
        /// </summary>
        public VisiblePanel CurrentVisiblePanel = 0;
        public VisiblePanel PanelVisible
        {
            get { return CurrentVisiblePanel; }
            set
            {
                // Setting the panel already stored returns here, so no event fires; OnShown
                // choosing Panel1 on a fresh popup therefore brings nothing forward, because
                // Panel1 is already on top.
                if (value == CurrentVisiblePanel)
                    return;

                CurrentVisiblePanel = value;
                PanelVisibilityStatePropertyChanged(CurrentVisiblePanel);
            }
        }

        /// <summary>
        /// Each value selects one panel in PopVpn_PanelStateChanged: Panel1 is transparentPanel1
        /// with the list and Activate, Panel2 is transparentPanel2 with the connecting animation,
        /// Panel3 is transparentPanel3 with the connected details and Deactivate.
        /// </summary>
        public enum VisiblePanel
        {
            Panel1,
            Panel2,
            Panel3
        }

        /// <summary>
        /// Raised from the PanelVisible setter on whichever thread made the change; the constructor
        /// subscribes PopVpn_PanelStateChanged, which marshals to the UI thread itself.
        /// </summary>
        public event PanelVisibilityStateChangedEventHandler PanelVisibilityChanged;

        private void PanelVisibilityStatePropertyChanged(VisiblePanel visiblePanel)
        {
            PanelVisibilityChanged?.Invoke(visiblePanel);
        }

        /// <summary>
        /// Raised after a connection is established, lost or taken down, each time with the current
        /// cluster, null after a deactivation, and whether to show a message. Every raise is
        /// skipped once MainForceClose is true.
        /// </summary>
        public event EventHandler<CustomEventArgs> CallBackVpnResult; // call back function

        /// <summary>
        /// Static, so every PopVpn instance shares it. DisconnectVpn creates it and blocks on it;
        /// OnVpnStateChanged sets it when deactivation reaches a secure or unsecure state, and
        /// ResetWaitEvents sets it to end the wait early.
        /// </summary>
        private static ManualResetEvent _vpnDisconnected;
        /// <summary>
        /// Recreated for each retry in WaitForUserInfoCallback; GetUserInfoCallBack sets it once a
        /// non-blank address arrives.
        /// </summary>
        private static ManualResetEvent _manualResetUserInfo;
        /// <summary>
        /// Created by WaitForUserInfoCallback for its cluster wait and set by
        /// VpnClass_ClusterReceivedEvent or ResetWaitEvents.
        /// </summary>
        private static ManualResetEvent _manualResetWaitCluster;

        /// <summary>
        /// Both callbacks are bound once in the constructor, so every Wrapper.GetCurrentCluster and
        /// Wrapper.GetUserInfo call passes the same delegate instance.
        /// </summary>
        private readonly Wrapper.VpnGotCurrentClusterCallBack _currentCluster;
        private readonly Wrapper.VpnGotUserInfoCallBack _getUserInfoCallBack;
        /// <summary>
        /// Address captured by IpAddress when the popup is built. Every check of whether the tunnel
        /// changed the public address compares against it, and a virtual address equal to it is
        /// handled as a lost connection.
        /// </summary>
        private string _ipRealAddress;

        /// <summary>
        /// A fresh worker is created for each Activate or Deactivate. IsBusy on these fields is the
        /// guard against overlapping connect and disconnect runs, and OnShown reads it to pick the
        /// panel.
        /// </summary>
        private BackgroundWorker _bgDisconnect;
        private BackgroundWorker _bgConnect;

        /// <summary>
        /// Flag set written by the Sdk callbacks and by the handlers themselves; each property
        /// change raises OnVpnStateChanged while the handler is attached.
        /// </summary>
        public readonly VpnStates _vpnStates;

        /// <summary>
        /// Refreshed from Helper.Online on Activate, in OnShown and in the GUI-update methods. It
        /// starts false, so OnDropArrow_Click ignores clicks until one of those refreshes has seen
        /// a connection.
        /// </summary>
        private bool _hasInternetConnection;
        /// <summary>
        /// Rebuilt from scratch on each non-blank user-info XML, one entry per matched node.
        /// </summary>
        private List<GetUserInfoValues> _userInfo;

        #endregion

        #region PopVpn()

        /// <summary>
        /// Builds the popup for the given main window. With a null main it returns before
        /// InitializeComponent, leaving no controls, _vpnStates null and MainForceClose true.
        /// Otherwise it translates texts, creates VpnStates, wires events, lays out the drop-down
        /// list for the DPI ratio, binds the wrapper callbacks, records the real address and
        /// applies the skin.
        /// </summary>
        public PopVpn(MainWindow main)
        {
            if (main == null)
                return;

            #region UI_STUFF

            InitializeComponent();

            TopMost = true;

            #region GetTranslations


            this.Main = main;

            btnConnect.Text = Strings.Btn_Activate;
            btnDisconnect3.Text = Strings.Deactivate;
            // The translated caption followed by ": " replaces the designer text on both the
            // selection and the connected panel at once.
            lbIpAddressText3.Text = lbIpAddressText.Text = Strings.IPAddress + ": ";
            lbLocation.Text = Strings.Location;
            lbVirtualConnectionStatusText3.Text = lbVirtualConnectionStatusText.Text = Strings.VirtualConnectionStatus + ": ";
            lbActivating.Text = Strings.Activating;
            // Composed from three parts, replacing the designer text that held two placeholders.
            lbYourConnection.Text = string.Format("{0} {1} {2}", Strings.YourConnectionIsSecuredBy, LabelSetup.CompanyName, LabelSetup.LabelName);
            lbEncrypted.Text = Strings.Encrypted;
            lbVirtualLocationText.Text = Strings.VirtualLocation + ": ";
            lbVirtualIpAddressText.Text = Strings.VirtualIPAddress + ": ";

            #endregion

            // The handler is subscribed here; from then on ToggleVpnPropertyChange removes and
            // re-adds it around batches of flag writes.
            _vpnStates = new VpnStates();
            _vpnStates.PropertyChanged += OnVpnStateChanged;

            #region EventHandlers

            #region VisisbleChanged

            VisibleChanged += PopVpn_VisibleChanged;

            #endregion

            #region btnConnect.Click

            // The online check runs before Connecting, so without a network the popup only shows
            // NoInternet and NotConnected on the selection panel and starts no worker.
            btnConnect.Click += (sender, eventArgs) => 
            {
                LoggerVpn.TraceMessage("User interaction");

                _hasInternetConnection = Helper.Online();

                // there is no internet
                if (!_hasInternetConnection)
                {
                    lbIpAddressValue1.Text = Strings.NoInternet;
                    lbVirtualConnectionStatusValue1.Text = Strings.NotConnected;
                    return;
                }
                
                Connecting(sender, eventArgs, ConnectedVpnClusterResult);
            };

            #endregion

            #region btnDisconnect.Click

            // Deactivate only starts a worker when a cluster is marked connected; see
            // BtnDisconnect_Click.
            btnDisconnect3.Click += BtnDisconnect_Click;

            #endregion

            #region transparentPanel1.Click

            // A click on empty space of the selection panel goes to PopVpn_Click, which closes the
            // drop-down list.
            transparentPanel1.Click += PopVpn_Click;

            #endregion

            #region panelResults btnDropArrow.Click

            // The arrow, the text, the flag and the box behind them all toggle the list. The
            // pbDrop subscription is later removed and re-added by OnDropArrow_Click, PopulateList
            // and CurrentCluster.
            pbDrop.Click += OnDropArrow_Click;
            lbDropText.Click += OnDropArrow_Click;
            pbFlagDrop.Click += OnDropArrow_Click;
            panelDrop.Click += OnDropArrow_Click;

            #endregion

            #region PopVpn_PanelStateChanged

            // Connects the PanelVisible setter to the code that brings the matching panel to the
            // front.
            PanelVisibilityChanged += PopVpn_PanelStateChanged;

            #endregion

            #endregion

            #region SetupResultsPanel()

            // clear the results
            foreach (UserControl item in fpResults.Controls)
                item.Dispose();
            fpResults.Controls.Clear();

            // Designer coordinates are multiplied by MainWindow.DpiRatio and truncated; with a
            // ratio of 1.25 the list lands at (291, 287) and measures 312 by 212.
            panelResults.Location = new Point((int)(233 * MainWindow.DpiRatio), (int)(230 * MainWindow.DpiRatio));
            panelResults.Size = new Size((int)(250 * MainWindow.DpiRatio), (int)(170 * MainWindow.DpiRatio));

            // The bar starts 233 units right of the list's left edge, so at ratio 1 it covers the
            // strip from 233 to 249 inside the 250-wide list, beside the 230-wide flow panel.
            scroll.Location = new Point((int)(466 * MainWindow.DpiRatio), (int)(230 * MainWindow.DpiRatio));
            scroll.Size = new Size((int)(16 * MainWindow.DpiRatio), (int)(170 * MainWindow.DpiRatio));
            scroll.ScrollVerticalBorder = Skin.ScrollBar.BorderColorVpn;
            scroll.ScrollVerticalChannel = Skin.ScrollBar.ChannelColorVpn;
            scroll.ScrollVerticalThumb = Skin.ScrollBar.ThumbColorVpn;
            scroll.DownArrowImage = Resources.scroll_downArrow2;
            scroll.UpArrowImage = Resources.scroll_upArrow2;
            scroll.BackColor = Color.White;
            scroll.Minimum = 0;
            scroll.Value = 0;
            // The flow panel holds no elements yet, so this range is provisional;
            // OnDropArrow_Click recomputes it from the filled list each time the list opens.
            scroll.Maximum = fpResults.Height;
            scroll.SmallChange = 15;
            scroll.LargeChange = panelResults.Height;
            scroll.Scroll += ScrollVertical_Scroll;
            scroll.Visible = true;

            panelResults.MouseWheel += PanelResults_MouseWheel;
            panelResults.Visible = false;
            scroll.Value = 0;
            // The list and bar are configured visible and then hidden, so the popup opens with the
            // list closed.
            scroll.Visible = false;
            panelResults.AutoScrollPosition = new Point(0, 0);

            // The flow panel sits at the list's origin, 230 units wide at ratio 1, leaving the
            // right strip for the scroll bar.
            fpResults.Location = new Point((int)(0 * MainWindow.DpiRatio), (int)(0 * MainWindow.DpiRatio));
            fpResults.Size = new Size((int)(230 * MainWindow.DpiRatio), (int)(170 * MainWindow.DpiRatio));
            #endregion

            #endregion

            // Both fields are readonly, so the constructor is the only place they can be bound.
            _currentCluster = CurrentCluster;
            _getUserInfoCallBack = GetUserInfoCallBack;

            TopMost = false;

            // Records the real-address baseline that the state and user-info handlers compare
            // against later.
            IpAddress();

            SetSkin();

        }

        #endregion

        #region IpAddress()

        /// <summary>
        /// Can be called again to refresh the baseline used by every address comparison.
        /// </summary>
        public void IpAddress()
        {
            _ipRealAddress = Helper.GetIpAddress();
        }

        /// <summary>
        /// Reads a public property by name through reflection. A missing property yields null
        /// through the null-conditional call, and an exception from the getter is logged and also
        /// yields null.
        /// </summary>
        public static object GetPropValue(object src, string propName)
        {
            try
            {
                return src.GetType().GetProperty(propName)?.GetValue(src, null);
            }
            catch (Exception e)
            {
                LoggerVpn.TraceMessageEx(e.Message, e.StackTrace);
            }

            return null;

        }

        #endregion

        #region OnVpnStateChanged()

        /// <summary>
        /// _stateChangedLock serializes OnVpnStateChanged, _userInfoLock serializes
        /// WaitForUserInfoCallback, and _toggleLock guards the remove-and-add pair in
        /// ToggleVpnPropertyChange. Monitor locks are reentrant, so a thread may take one it
        /// already holds.
        /// </summary>
        private readonly object _stateChangedLock = new object();
        private readonly object _userInfoLock = new object();
        private readonly object _toggleLock = new object();

        /// <summary>
        /// Runs synchronously on whichever thread wrote a VpnStates property, and _stateChangedLock
        /// lets only one pass run at a time. It detaches itself first so its own flag writes do not
        /// call it again, then checks a series of independent conditions in order; several may act
        /// in one pass, and a few end the pass early. The finally block reattaches the handler
        /// unless the main window is closing.
        /// </summary>
        private void OnVpnStateChanged(object sender, PropertyChangedEventArgs e)
        {
            lock (_stateChangedLock)
            {
                try
                {
                    ToggleVpnPropertyChange(false);
                        
                    if (sender != null)
                    {
                        var statesChanged = sender as VpnStates;
                        if (statesChanged != null)
                        {
                            // A snapshot taken before any branch writes flags; later conditions
                            // test these locals, not the live values that the branches change.
                            var stateDeactivating = statesChanged.StateDeactivating;
                            var stateSecure = statesChanged.StateSecure;
                            var stateUnSecure = statesChanged.StateUnSecure;
                            var stateActivated = statesChanged.StateActivated;
                            var stateNetworkDisconnected = statesChanged.StateNetworkDisconnected;
                            var cannotConnect = statesChanged.StateVpnMgrErrorTypeCannotConnectToAnyServer;
                            var stateVpnMgrErrorTypeNoOpenVpnDriver = statesChanged.StateVpnMgrErrorTypeNoOpenVpnDriver;
                            var stateVpnMgrErrorTypeServiceDisconnected = statesChanged.StateVpnMgrErrorTypeServiceDisconnected;
                            var readyToActivate = statesChanged.StatusApiReadyToActivate;
                            var userInfoReceived = statesChanged.UserInfoReceived;

                            // Logs which property triggered this pass and its new value.
                            var prop = GetPropValue(sender, e.PropertyName).ToString();
                            LoggerVpn.TraceMessage(e.PropertyName + " value => " + prop);

                            // status secure
                            // we successfully activated vpn
                            // connection established
                            if (stateActivated && (stateSecure || stateUnSecure))
                            {
                                // Activation together with either security state means the tunnel
                                // is up. The cluster and address wait can take tens of seconds and
                                // runs while _stateChangedLock is held, so other state changes
                                // queue behind it.
                                try
                                {
                                    LoggerVpn.TraceMessage("-------------------> VPN => SECURE from ACTIVATED <-------------------");
                                    WaitForUserInfoCallback(22222);
                                }
                                catch (Exception ex)
                                {
                                    LoggerVpn.TraceMessageEx(ex.Message, ex.StackTrace);
                                }
                            }

                            // success! - we connected to the server and got the user info
                            if (userInfoReceived && stateActivated)
                            {
                                var sameIpAddress = false;
                                if (!string.IsNullOrWhiteSpace(_virtualIp) && !string.IsNullOrWhiteSpace(_ipRealAddress))
                                {
                                    try
                                    {
                                        var left = IPAddress.Parse(_virtualIp);
                                        var right = IPAddress.Parse(_ipRealAddress);
                                        sameIpAddress = left.Equals(right);
                                    }
                                    catch (Exception ex)
                                    {
                                        LoggerVpn.TraceMessageEx(ex.Message, ex.StackTrace);
                                    }
                                }

                                if (sameIpAddress)
                                {
                                    LoggerVpn.TraceMessage("Ip address is the same  real ip: " + _ipRealAddress + " virtual ip: " + _virtualIp);
                                    ConnectionLostGuiUpdate();
                                }
                                else
                                {
                                    // Connected is taken from the live StateActivated, so a
                                    // deactivation flagged since the snapshot shows as not
                                    // connected.
                                    ConnectedVpnClusterResult.Connected = _vpnStates != null && _vpnStates.StateActivated;
                                    ConnectionEstablished();
                                }
                            }

                            // success, we disconnected from the server
                            if (_vpnDisconnected != null 
                                && !_vpnDisconnected.SafeWaitHandle.IsClosed
                                && stateDeactivating 
                                && (stateSecure || stateUnSecure))
                            {
                                // Cleared while the handler is detached, so this write raises
                                // nothing; the Set below then releases the wait in DisconnectVpn.
                                // The IsClosed test skips the Set once DisconnectVpn has timed out
                                // and closed the handle.
                                _vpnStates.StateDeactivating = false;

                                _vpnDisconnected.Set();
                                LoggerVpn.TraceMessage("-------------------> VPN => DEACTIVATED <-------------------");
                            }

                            // we started activation process
                            if (stateActivated)
                            {
                                // Any pass while activated requests user info; the reply arrives
                                // later in GetUserInfoCallBack, which stores the virtual address
                                // and sets UserInfoReceived.
                                GetUserInfo();

                                LoggerVpn.TraceMessage("-------------------> VPN => ACTIVATED <-------------------");
                            }

                            // no internet, vpn is inactive
                            if (cannotConnect || stateVpnMgrErrorTypeServiceDisconnected)
                            {
                                // Clears the four error and activation flags while the handler is
                                // detached, so none of these writes starts another pass.
                                _vpnStates.StateVpnMgrErrorTypeServiceDisconnected = _vpnStates.StateActivated = 
                                    _vpnStates.StateVpnMgrErrorTypeNoOpenVpnDriver =
                                        _vpnStates.StateVpnMgrErrorTypeCannotConnectToAnyServer = false;
                                // Inside this block one of the two conditions always holds, so
                                // readiness becomes true, which also ends the readiness poll in
                                // Connecting.
                                _vpnStates.StatusApiReadyToActivate = cannotConnect || stateVpnMgrErrorTypeServiceDisconnected;

                                try
                                {
                                    // A running disconnect worker gets a cancel request and the
                                    // pass ends here, skipping the later checks; the finally block
                                    // still reattaches the handler.
                                    if (_bgDisconnect != null && _bgDisconnect.IsBusy)
                                    {
                                        LoggerVpn.TraceMessage("Disconnect worker is busy");
                                        if (_bgDisconnect.WorkerSupportsCancellation)
                                        {
                                            _bgDisconnect.CancelAsync();
                                        }

                                        return;
                                    }
                                }
                                catch (Exception exception)
                                {
                                    LoggerVpn.TraceMessageEx(exception.Message, exception.StackTrace);
                                }
                                
                                // Reached only when the disconnect worker is idle; the address is
                                // reconfirmed through WaitForUserInfoCallback, which may itself
                                // reset the GUI.
                                try
                                {
                                    LoggerVpn.TraceMessage("-------------------> VPN => VpnMgrErrorType <-------------------");
                                    if (_vpnStates.StateActivated)
                                    {
                                        _vpnStates.StateActivated = false;
                                    }

                                    try
                                    {
                                        // Cancelling the connect worker cuts short its activation
                                        // wait, which polls CancellationPending; this pass then
                                        // ends without the address check.
                                        if (_bgConnect != null && _bgConnect.IsBusy)
                                        {
                                            LoggerVpn.TraceMessage("Connect worker is busy");
                                            if (_bgConnect.WorkerSupportsCancellation)
                                            {
                                                _bgConnect.CancelAsync();
                                            }

                                            return;
                                        }
                                    }
                                    catch (Exception exception)
                                    {
                                        LoggerVpn.TraceMessageEx(exception.Message, exception.StackTrace);
                                    }

                                    // forsiramo userinfo
                                    WaitForUserInfoCallback(22222);
                                }
                                catch (Exception ex)
                                {
                                    LoggerVpn.TraceMessageEx(ex.Message, ex.StackTrace);
                                }
                            }

                            // no driver
                            if (stateVpnMgrErrorTypeNoOpenVpnDriver)
                            {
                                try
                                {
                                    // The no-driver case asks a running connect worker to cancel
                                    // and carries on, but a running disconnect worker ends the
                                    // pass. The CancellationPending tests avoid asking twice.
                                    if (_bgConnect != null && _bgConnect.IsBusy)
                                    {
                                        LoggerVpn.TraceMessage("Connect worker is busy");
                                        if (!_bgConnect.CancellationPending && _bgConnect.WorkerSupportsCancellation)
                                        {
                                            _bgConnect.CancelAsync();
                                        }
                                    }
                                }
                                catch (Exception exception)
                                {
                                    LoggerVpn.TraceMessageEx(exception.Message, exception.StackTrace);
                                }

                                try
                                {
                                    if (_bgDisconnect != null && _bgDisconnect.IsBusy)
                                    {
                                        LoggerVpn.TraceMessage("Disconnect worker is busy");
                                        if (!_bgDisconnect.CancellationPending && _bgDisconnect.WorkerSupportsCancellation)
                                        {
                                            _bgDisconnect.CancelAsync();
                                        }

                                        return;
                                    }
                                }
                                catch (Exception exception)
                                {
                                    LoggerVpn.TraceMessageEx(exception.Message, exception.StackTrace);
                                }

                                // Without a driver the address is reconfirmed and the GUI is then
                                // reset to the disconnected state in every case.
                                try
                                {
                                    LoggerVpn.TraceMessage("-------------------> VPN => VpnMgrErrorType NoDriver <-------------------");

                                    // forsiramo userinfo
                                    WaitForUserInfoCallback(22222);
                                    // reset settings
                                    ConnectionLostGuiUpdate();
                                }
                                catch (Exception ex)
                                {
                                    LoggerVpn.TraceMessageEx(ex.Message, ex.StackTrace);
                                }
                            }

                            // connected to the vpn, but we lost the connection with system event 
                            if (ConnectedVpnClusterResult != null 
                                && ConnectedVpnClusterResult.Connected 
                                && (stateNetworkDisconnected || stateDeactivating))
                            {
                                // Reached when the cluster was marked connected and the network
                                // dropped or deactivation began. During a user-started
                                // deactivation the disconnect worker is busy, so this pass returns
                                // and bgDisconnect_RunWorkerCompleted updates the GUI instead.
                                try
                                {
                                    if (_bgDisconnect != null && _bgDisconnect.IsBusy)
                                    {
                                        LoggerVpn.TraceMessage("Disconnect worker is busy");
                                        return;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    LoggerVpn.TraceMessageEx(ex.Message, ex.StackTrace);
                                }
                                
                                // Both flags are cleared while detached, so this event is handled
                                // once and the writes start no further pass.
                                _vpnStates.StateDisconnected = _vpnStates.StateDeactivating = false;

                                try
                                {
                                    LoggerVpn.TraceMessage("-------------------> VPN => HANDLING SYSTEM EVENT <-------------------");

                                    // forsiramo userinfo
                                    WaitForUserInfoCallback(22222);
                                    // reset settings
                                    ConnectionLostGuiUpdate();
                                }
                                catch (Exception ex)
                                {
                                    LoggerVpn.TraceMessageEx(ex.Message, ex.StackTrace);
                                }
                            }

                        }
                    }                        
                }
                catch (Exception ex)
                {
                    LoggerVpn.TraceMessageEx(ex.Message, ex.StackTrace);
                }
                finally
                {
                    // Reattaching here covers early returns and exceptions alike; once
                    // MainForceClose is true the call leaves the handler detached for good.
                    ToggleVpnPropertyChange(true);
                }
            }
        }

        #endregion

        #region ConnectionLostGuiUpdate()

        /// <summary>
        /// Shows the disconnected state on both info panels, notifies listeners and returns to
        /// Panel1. showMessage is passed through to CallBackVpnResult.
        /// </summary>
        private void ConnectionLostGuiUpdate(bool showMessage = true)
        {
            if (ConnectedVpnClusterResult != null)
            {
                // Marked not connected first, so isConnected computed below is false whenever a
                // cluster exists, and both status labels show NotConnected.
                ConnectedVpnClusterResult.Connected = false;
            }

            // we lost the connection, but vpn is still activated
            try
            {
                // Only requests cancellation: the worker leaves its activation wait but, unless
                // the main window is closing, still records its cluster and waits for user info
                // afterwards.
                if (_bgConnect != null && _bgConnect.IsBusy)
                {
                    LoggerVpn.TraceMessage("Connect worker is busy");
                    if (_bgConnect.WorkerSupportsCancellation)
                    {
                        _bgConnect.CancelAsync();
                    }
                }
            }
            catch (Exception exception)
            {
                LoggerVpn.TraceMessageEx(exception.Message, exception.StackTrace);
            }

            // Refreshed so the labels below reflect the network as it is now.
            _hasInternetConnection = Helper.Online();
            var isConnected = ConnectedVpnClusterResult != null && ConnectedVpnClusterResult.Connected;

            
            // Called from Sdk callbacks and worker threads as well as the UI thread. Off the UI
            // thread with a live handle the update is marshalled by Invoke, which blocks until it
            // finishes; otherwise the labels are written directly unless the main window is
            // closing.
            if (InvokeRequired && IsHandleCreated && !IsDisposed && !Disposing && !MainForceClose)
            {
                Invoke(new Action(() =>
                {
                    try
                    {
                        // Online shows the baseline, or LocalSettings.Ipa when the baseline is
                        // blank; offline shows NoInternet. Online with an empty baseline therefore
                        // displays LocalSettings.Ipa.
                        lbIpAddressValue3.Text = _hasInternetConnection
                            ? !string.IsNullOrWhiteSpace(_ipRealAddress) ? _ipRealAddress : LocalSettings.Ipa
                            : Strings.NoInternet;
                        lbVirtualIpAddressValue3.Text = string.Empty;
                        lbVirtualConnectionStatusValue3.Text = isConnected
                            ? Strings.Connected
                            : Strings.NotConnected;
                        lbVirtualLocationValue3.Text = string.Empty;

                        lbIpAddressValue1.Text = _hasInternetConnection
                            ? !string.IsNullOrWhiteSpace(_ipRealAddress) ? _ipRealAddress : LocalSettings.Ipa
                            : Strings.NoInternet;

                        // Offline always shows NotConnected, whatever the cluster says.
                        lbVirtualConnectionStatusValue1.Text = _hasInternetConnection
                            ? isConnected ? Strings.Connected : Strings.NotConnected
                            : Strings.NotConnected;
                    }
                    catch (Exception ex)
                    {
                        LoggerVpn.TraceMessageEx(ex.Message, ex.StackTrace);
                    }
                }));
            }
            else if (!MainForceClose)
            {
                try
                {
                    lbIpAddressValue3.Text = _hasInternetConnection
                        ? !string.IsNullOrWhiteSpace(_ipRealAddress) ? _ipRealAddress : LocalSettings.Ipa
                        : Strings.NoInternet;
                    lbVirtualIpAddressValue3.Text = string.Empty;
                    lbVirtualConnectionStatusValue3.Text = isConnected
                        ? Strings.Connected
                        : Strings.NotConnected;
                    lbVirtualLocationValue3.Text = string.Empty;

                    lbIpAddressValue1.Text = _hasInternetConnection
                        ? !string.IsNullOrWhiteSpace(_ipRealAddress) ? _ipRealAddress : LocalSettings.Ipa
                        : Strings.NoInternet;
                    lbVirtualConnectionStatusValue1.Text = _hasInternetConnection
                        ? isConnected ? Strings.Connected : Strings.NotConnected
                        : Strings.NotConnected;
                }
                catch (Exception ex)
                {
                    LoggerVpn.TraceMessageEx(ex.Message, ex.StackTrace);
                }
            }

            // inform that we are disconnected
            // update main window and menu window
            if (!MainForceClose)
            {
                // Listeners receive the cluster just marked not connected and the caller's
                // showMessage.
                CallBackVpnResult?.Invoke(this,
                    new CustomEventArgs
                    {
                        Cluster = ConnectedVpnClusterResult,
                        ShowMessage = showMessage
                    });
            }
            
            // Set even when the main window is closing; PopVpn_PanelStateChanged then checks
            // MainForceClose itself and brings nothing forward.
            PanelVisible = VisiblePanel.Panel1;
        }

        #endregion

        #region PopVpn_PanelStateChanged()

        /// <summary>
        /// The three panels share one location and size, so bringing one to the front hides the
        /// other two. Calls off the UI thread are marshalled with Invoke, and nothing moves while
        /// MainForceClose is true.
        /// </summary>
        private void PopVpn_PanelStateChanged(VisiblePanel visiblePanel)
        {
            switch (visiblePanel)
            {
                case VisiblePanel.Panel1: // offline panel
                    if (InvokeRequired && !MainForceClose)
                    {
                        // The break after Invoke stops the direct call below from running a second
                        // time.
                        Invoke(new Action(transparentPanel1.BringToFront));
                        break;
                    }

                    if (!MainForceClose)
                    {
                        transparentPanel1.BringToFront();
                    }

                    break;
                case VisiblePanel.Panel2: // connecting panel

                    if (InvokeRequired && !MainForceClose)
                    {
                        Invoke(new Action(transparentPanel2.BringToFront));
                        break;
                    }

                    if (!MainForceClose)
                    {
                        transparentPanel2.BringToFront();
                    }

                    break;
                case VisiblePanel.Panel3: // online panel
                    if (InvokeRequired && !MainForceClose)
                    {
                        Invoke(new Action(transparentPanel3.BringToFront));
                        break;
                    }

                    if (!MainForceClose)
                    {
                        transparentPanel3.BringToFront();
                    }

                    break;
            }
        }

        #endregion

        #region GetCurrentCluster

        /// <summary>
        /// Asks the wrapper for the current cluster; the answer is delivered to CurrentCluster
        /// through the stored delegate.
        /// </summary>
        public void GetCurrentCluster()
        {
            Wrapper.GetCurrentCluster(_currentCluster);
        }

        #endregion

        #region WaitForUserInfoCallback()

        /// <summary>
        /// Confirms the virtual address after activation. It waits up to 11111 ms for VpnClass to
        /// report a cluster, reads the public address, and if that still equals the baseline asks
        /// for user info up to three times, waiting up to 6666 ms each, so the worst case is 11111
        /// + 3 × 6666 = 31109 ms plus the lookups. A missing address resets the GUI. The lock keeps
        /// the state handler and the connect worker from interleaving here.
        /// </summary>
        private void WaitForUserInfoCallback(int millisecondsTimeout = 22222)
        {
            lock (_userInfoLock)
            {
                // Cleared at the start and set true at the end, whatever the outcome.
                if (_vpnStates != null)
                {
                    _vpnStates.UserInfoReceived = false;
                }

                if (Main?.VpnClass != null)
                {
                    // Subscribed only for the length of this call and removed at the end.
                    Main.VpnClass.ClusterReceivedEvent += VpnClass_ClusterReceivedEvent;
                }

                // wait for the cluster name
                _manualResetWaitCluster = new ManualResetEvent(false);
                // The return value is ignored, so a timeout simply continues with the address
                // check.
                _manualResetWaitCluster.WaitOne(11111);
                // Closed right after the wait; VpnClass_ClusterReceivedEvent checks IsClosed and
                // catches ObjectDisposedException for a report that arrives later.
                _manualResetWaitCluster.Close();

                // The address as seen now; with the tunnel up it should differ from the baseline
                // taken at construction.
                var ipFromOtherServer = Helper.GetIpAddress();
                LoggerVpn.TraceMessage(ipFromOtherServer);

                var ipsTheSame = false;
                // Parsed comparison; a blank value on either side or a parse failure leaves
                // ipsTheSame false, which takes the else branch.
                if (!string.IsNullOrWhiteSpace(ipFromOtherServer) && !string.IsNullOrWhiteSpace(_ipRealAddress))
                {
                    try
                    {
                        var leftIp = IPAddress.Parse(ipFromOtherServer);
                        var rightIp = IPAddress.Parse(_ipRealAddress);
                        ipsTheSame = leftIp.Equals(rightIp);
                    }
                    catch (Exception ex)
                    {
                        LoggerVpn.TraceMessageEx(ex.Message, ex.StackTrace);
                    }
                }

                // get ip address from our server, if there is no ip from windows event
                if (ipsTheSame)
                {
                    // Cleared so the loop below accepts only an address stored by a callback
                    // during this call.
                    _ipGetUserInfo = string.Empty;
                    LoggerVpn.TraceMessage("Server returned empty or equal Ip");
                    // Each attempt uses a fresh event, requests user info, waits up to 6666 ms for
                    // GetUserInfoCallBack to set it, then closes it; the loop stops at the first
                    // non-blank address.
                    for (var i = 0; i < 3; i++)
                    {
                        _manualResetUserInfo = new ManualResetEvent(false);
                        GetUserInfo();
                        _manualResetUserInfo.WaitOne(6666);
                        _manualResetUserInfo.Close();

                        if (!string.IsNullOrWhiteSpace(_ipGetUserInfo)) // we got an ip
                        {
                            _virtualIp = _ipGetUserInfo;
                            break;
                        }
                    }

                    // something went wrong, we did't get ip address, return empty values
                    if (string.IsNullOrWhiteSpace(_ipGetUserInfo))
                    {
                        ConnectionLostGuiUpdate();
                    }
                }
                else // we have successfully obtained the ip address of vpn server
                {
                    // The fetched address becomes the virtual address shown on Panel3.
                    _virtualIp = ipFromOtherServer;
                    if (string.IsNullOrWhiteSpace(_virtualIp))
                    {
                        // something went wrong, we did't get ip address, return empty values
                        ConnectionLostGuiUpdate();
                    }
                }

                // Covers both branches: a retry loop that got nothing leaves _virtualIp at its
                // earlier value, and only a blank value here triggers the reset.
                if (string.IsNullOrWhiteSpace(_virtualIp))
                {
                    // something went wrong, we did't get ip address, return empty values
                    ConnectionLostGuiUpdate();
                }

                if (_vpnStates != null)
                {
                    // OnVpnStateChanged pairs this flag with StateActivated when deciding whether
                    // to finish the connection.
                    _vpnStates.UserInfoReceived = true;
                }

                if (Main?.VpnClass != null)
                {
                    Main.VpnClass.ClusterReceivedEvent -= VpnClass_ClusterReceivedEvent;
                }
            }
        }

        /// <summary>
        /// Any cluster report ends the 11111 ms wait in WaitForUserInfoCallback early.
        /// </summary>
        private void VpnClass_ClusterReceivedEvent(object sender, VpnClusterEventArgs e)
        {
            // got the cluster we were waiting for
            if (_manualResetWaitCluster != null && !_manualResetWaitCluster.SafeWaitHandle.IsClosed)
            {
                try
                {
                    _manualResetWaitCluster.Set();
                }
                catch (ObjectDisposedException ex)
                {
                    LoggerVpn.TraceMessageEx(ex.Message, ex.StackTrace);
                }
            }
        }

        #endregion

        #region GetUserInfo()

        /// <summary>
        /// Requests user info; the reply arrives in GetUserInfoCallBack. showMessage is kept for
        /// the reset that callback performs when the address still matches the baseline.
        /// </summary>
        public void GetUserInfo(bool showMessage = true)
        {
            _showMessage = showMessage;
            if (_vpnStates != null)
            {
                _vpnStates.UserInfoReceived = false;
            }

            Wrapper.GetUserInfo(_getUserInfoCallBack);
        }

        #endregion

        #region GetUserInfoCallBack()

        /// <summary>
        /// Parses the user-info XML, stores the reported address as the virtual address and decides
        /// whether the connection is real. A blank address or one equal to the baseline is
        /// rechecked with Helper.GetIpAddress; if it still equals the baseline the connection is
        /// torn down and the GUI reset. A good address releases the retry wait in
        /// WaitForUserInfoCallback.
        /// </summary>
        public void GetUserInfoCallBack(string xmlUserInfoList)
        {
            LoggerVpn.TraceMessage(xmlUserInfoList);

            // Blank input returns before _userInfo is replaced, so the previous list survives.
            if (string.IsNullOrWhiteSpace(xmlUserInfoList))
            {
                return;
            }

            _userInfo = new List<GetUserInfoValues>();
            try
            {

                // With no resolver, external entities and DTDs referenced by the XML are not
                // fetched.
                var xmlDoc = new XmlDocument { XmlResolver = null };
                xmlDoc.LoadXml(xmlUserInfoList);

                var root = xmlDoc.DocumentElement;
                // An absolute path matches only the document element, and only when it is named
                // userinfo, so the loop runs at most once.
                var nodeName = "/userinfo";
                // select the node
                var nodes = xmlDoc.SelectNodes(nodeName);

                if (nodes != null)
                {
                    // check the node
                    for (var i = 0; i < nodes.Count; i++)
                    {
                        try
                        {
                            var node = nodes[i];

                            if (node != null && node.HasChildNodes)
                            {
                                // Missing child elements give null through the null-conditional
                                // access.
                                var ip = node["ip"]?.InnerText;
                                var description = node["description"]?.InnerText;
                                var country = node["country"]?.InnerText;

                                // An address containing this text ends processing: no entry is
                                // stored, no flag changes and no wait is released, so a retry in
                                // WaitForUserInfoCallback runs to its timeout.
                                if (ip.Contains("Identifying", StringComparison.OrdinalIgnoreCase))
                                {
                                    LoggerVpn.TraceMessage("IP Identifying");
                                    break;
                                }

                                if (ip.Contains("Unknown", StringComparison.OrdinalIgnoreCase))
                                {
                                    LoggerVpn.TraceMessage("IP Unknown");
                                    break;
                                }

                                // Captured before this callback changes the cluster, so the
                                // adoption check below sees the state as it was on arrival.
                                var isConnected = ConnectedVpnClusterResult != null && ConnectedVpnClusterResult.Connected;
                                var isSameIpAddress = false;
                                if (!string.IsNullOrWhiteSpace(ip) && !string.IsNullOrWhiteSpace(_ipRealAddress))
                                {
                                    try
                                    {
                                        var left = IPAddress.Parse(ip);
                                        var right = IPAddress.Parse(_ipRealAddress);
                                        isSameIpAddress = left.Equals(right);
                                    }
                                    catch (Exception ex)
                                    {
                                        LoggerVpn.TraceMessageEx(ex.Message, ex.StackTrace);
                                    }
                                }
                                // our server did not return an ip address, or ip is the same as real ip address - 
                                // try to get it from another source
                                if (string.IsNullOrWhiteSpace(ip) || isSameIpAddress)
                                {
                                    LoggerVpn.TraceMessage("IP is the same?: " + ip + " = real IP: " + _ipRealAddress);
                                    LoggerVpn.TraceMessage("Try again from our server");
                                    // A blank address or one equal to the baseline is rechecked
                                    // against a separate lookup before deciding.
                                    ip = Helper.GetIpAddress();

                                    if (!string.IsNullOrWhiteSpace(ip) && !string.IsNullOrWhiteSpace(_ipRealAddress))
                                    {
                                        try
                                        {
                                            var left = IPAddress.Parse(ip);
                                            var right = IPAddress.Parse(_ipRealAddress);
                                            isSameIpAddress = left.Equals(right);
                                        }
                                        catch (Exception ex)
                                        {
                                            LoggerVpn.TraceMessageEx(ex.Message, ex.StackTrace);
                                        }
                                    }

                                    // Still the baseline after the recheck: the cluster and
                                    // StateActivated are cleared, a running connect worker is
                                    // asked to cancel, and the GUI is reset with the stored
                                    // showMessage, which is then restored to true so a false value
                                    // lasts one call.
                                    if (isSameIpAddress)
                                    {
                                        if (ConnectedVpnClusterResult != null && ConnectedVpnClusterResult.Connected)
                                        {
                                            ConnectedVpnClusterResult.Connected = false;
                                        }

                                        if (_vpnStates.StateActivated)
                                        {
                                            _vpnStates.StateActivated = false;
                                        }

                                        try
                                        {
                                            if (_bgConnect != null && _bgConnect.IsBusy)
                                            {
                                                LoggerVpn.TraceMessage("Connect worker is busy");
                                                if (_bgConnect.WorkerSupportsCancellation)
                                                {
                                                    _bgConnect.CancelAsync();
                                                }
                                            }
                                        }
                                        catch (Exception exception)
                                        {
                                            LoggerVpn.TraceMessageEx(exception.Message, exception.StackTrace);
                                        }

                                        ConnectionLostGuiUpdate(_showMessage);
                                        _showMessage = true;
                                    }
                                }

                                // The entry is stored even when the address equals the baseline.
                                var items = new GetUserInfoValues
                                {
                                    Ip = ip,
                                    Description = description,
                                    IsoCountry = country
                                };
                                _userInfo.Add(items);

                                // if there is no connected cluster and ip address is not real, because we have geted the original ip address from events
                                if (!isConnected && !isSameIpAddress)
                                {
                                    // Not yet connected and a different address: the cluster named
                                    // by the last CurrentCluster call is adopted and marked
                                    // connected. A failed lookup is logged and leaves the result
                                    // as it was.
                                    try
                                    {
                                        // we got new ip address, update current cluster
                                        var currentCluster = Main.VpnClass.GetCurrentClusterFromName(_currentClusterName);
                                        currentCluster.Connected = true;
                                        ConnectedVpnClusterResult = currentCluster;
                                        _virtualIp = ip;
                                    }
                                    catch (Exception ex)
                                    {
                                        LoggerVpn.TraceMessageEx("UserInfo: " + ex.Message, ex.StackTrace);
                                    }
                                }

                                // Even an address equal to the baseline is non-blank and stored
                                // here; OnVpnStateChanged then finds _virtualIp equal to
                                // _ipRealAddress and calls ConnectionLostGuiUpdate instead of
                                // ConnectionEstablished.
                                var goodIpAddress = !string.IsNullOrWhiteSpace(ip);
                                LoggerVpn.TraceMessage(ip);
                                if (goodIpAddress)
                                {
                                    _ipGetUserInfo = _virtualIp = ip;

                                    if (_manualResetUserInfo != null && !_manualResetUserInfo.SafeWaitHandle.IsClosed)
                                    {
                                        _manualResetUserInfo.Set();
                                    }
                                }
                                if (_vpnStates != null)
                                {
                                    // OnVpnStateChanged combines this flag with StateActivated to
                                    // decide that the connection is up, reading the address set
                                    // above.
                                    _vpnStates.UserInfoReceived = goodIpAddress;
                                }

                            }
                        }
                        catch (Exception ex)
                        {
                            LoggerVpn.TraceMessageEx(ex.Message, ex.StackTrace);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerVpn.TraceMessageEx(ex.Message, ex.StackTrace);
            }
        }

        #endregion

        #region CheckValidStringIp()

        public bool CheckValidStringIp(string valueToCheck)
        {
            var ip = valueToCheck.Split('.');
            if (ip.Length != 4) return false;
            byte tempForParsing;
            foreach (var t in ip)
            {
                if (!byte.TryParse(t, out tempForParsing)) return false;
            }
            return true;
        }

        #endregion

        #region CurrentCluster()

        /// <summary>
        /// Receives the current cluster name, kept for GetUserInfoCallBack. An unknown name falls
        /// back to an empty cluster. The drop box shows the cluster only when the name is non-blank
        /// and a list has been loaded; otherwise it shows Unknown with the unknown flag and the
        /// arrow stops opening the list.
        /// </summary>
        private void CurrentCluster(string clusterName)
        {
            _currentClusterName = clusterName;
            var current = Main.VpnClass.GetCurrentClusterFromName(clusterName) ?? (new VpnCluster(0, string.Empty, string.Empty));
            current.Selected = !string.IsNullOrWhiteSpace(clusterName) && _clusters != null && _clusters.Count > 0;
            if (current.Selected)
            {
                lbDropText.Text = string.Format("{0}", current.Country);
                lbDropText.Tag = current;
                pbFlagDrop.Image = current.Flag;
                pbDrop.Click += OnDropArrow_Click;
            }
            else
            {
                pbDrop.Click -= OnDropArrow_Click;
                lbDropText.Text = string.Format("{0}", Strings.Unknown);
                pbFlagDrop.Image = Resources.flag_unknown;
            }
        }

        #endregion

        #region Scroll-Events

        /// <summary>
        /// AutoScrollPosition.Y reads negative when scrolled, so its absolute value is the bar
        /// position: scrolled 45 units down it reads -45 and the bar gets 45.
        /// </summary>
        private void PanelResults_MouseWheel(object sender, MouseEventArgs e)
        {
            scroll.Value = Math.Abs(panelResults.AutoScrollPosition.Y);
        }

        /// <summary>
        /// The setter takes a positive offset, the opposite sign of the getter, so the bar value is
        /// passed as it is.
        /// </summary>
        private void ScrollVertical_Scroll(object sender, ScrollEventArgs e)
        {
            panelResults.AutoScrollPosition = new Point(0, scroll.Value);
        }

        #endregion

        #region PopulateList()

        /// <summary>
        /// Replaces the list entries with one VpnElement per cluster and wires each click. A null
        /// or empty list shows Unknown and detaches the arrow, leaving _clusters as it was.
        /// </summary>
        public void PopulateList(List<VpnCluster> clusters)
        {
            if (fpResults != null)
            {
                // clear the results
                for (var i = fpResults.Controls.Count - 1; i >= 0; i--)
                    fpResults.Controls[i].Dispose();
                // Children are disposed from the last index down, because disposing a control also
                // removes it from its parent; Clear then empties whatever is left.
                fpResults.Controls.Clear();
                if (clusters != null && clusters.Count > 0)
                {
                    // A new list, so later adds or removes on the caller's list do not change it;
                    // the cluster objects themselves are shared.
                    _clusters = new List<VpnCluster>();
                    _clusters.AddRange(clusters);

                    // repopulate
                    foreach (var l in clusters)
                    {
                        var p = new Padding(0, 0, 0, 0);
                        var ve = new VpnElement(l.Flag, l.Country, l.City, p, l.Id);
                        ve.VpnClickedEvent += VpnElement_VpnClickedEvent;

                        // add stuff and update sizes
                        fpResults.SuspendLayout();
                        // add the element
                        fpResults.Controls.Add(ve);
                        fpResults.ResumeLayout();
                        ve.UpdateVpnElement();

                        // A cluster already marked Selected sets the drop text and Tag, which
                        // bgConnect_DoWork reads as the cluster to connect; the flag image is not
                        // changed here.
                        if (l.Selected)
                        {
                            lbDropText.Text = string.Format("{0}", l.Country);
                            lbDropText.Tag = l;
                        }
                    }

                    // Removing before adding keeps this call from stacking another arrow handler.
                    pbDrop.Click -= OnDropArrow_Click;
                    pbDrop.Click += OnDropArrow_Click;
                }
                else
                {
                    pbDrop.Click -= OnDropArrow_Click;
                    lbDropText.Text = string.Format("{0}", Strings.Unknown);
                    pbFlagDrop.Image = Resources.flag_unknown;
                }
            }
        }

        #endregion

        #region VpnElement_VpnClickedEvent()

        /// <summary>
        /// Handles a pick in the list: finds the cluster by Id, marks it selected, toggles the open
        /// list closed through OnDropArrow_Click unless offline, and puts the cluster's name, flag
        /// and Tag in the drop box. The Tag is what the next Activate connects to.
        /// </summary>
        private void VpnElement_VpnClickedEvent(long index)
        {
            var currentSelected = _clusters.Find(x => x.Id == index);
            currentSelected.Selected = true;
            OnDropArrow_Click(null, null);
            lbDropText.Text
                = lbDropText.Text = string.Format("{0}", currentSelected.Country);
            lbDropText.Tag = currentSelected;
            pbFlagDrop.Image = currentSelected.Flag;
        }

        #endregion

        #region SetSkin()

        /// <summary>
        /// Replaces the designer colours with the active Skin values; run last in the constructor.
        /// </summary>
        private void SetSkin()
        {
            btnClose.BackColor = Skin.BtnCloseColor;
            btnClose.FlatAppearance.MouseOverBackColor = Skin.FlatAppearanceMouseOverBackColor;
            btnClose.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnClose.ForeColor = Skin.GlobalTextColor;
            lbVirtualConnectionStatusText.ForeColor = Skin.GlobalTextColor;
            lbVirtualConnectionStatusValue1.ForeColor = Skin.PopVpnColor;
            btnConnect.TextAlternateColor = Skin.Button.ScanTextColor;
            btnConnect.TextColor = Skin.Button.ScanTextColor;
            btnConnect.TextDisabledColor = Skin.Button.DisabledTextColorOrangeButton;
            btnConnect.TextHoverColor = Skin.Button.ScanTextColor;
            lbIpAddressText.ForeColor = Skin.GlobalTextColor;
            lbIpAddressValue1.ForeColor = Skin.PopVpnColor;
            panelResults.BackColor = Color.Transparent;
            fpResults.BackColor = Color.Transparent;
            panelDrop.BackColor = Color.White;
            lbLocation.ForeColor = Skin.GlobalTextColor;
            lbConnectingTo.ForeColor = Skin.GlobalTextColor;
            lbActivating.ForeColor = Skin.GlobalTextColor;
            lbYourConnection.ForeColor = Skin.GlobalTextColor;
            lbEncrypted.ForeColor = Skin.GlobalTextColor;
            lbVirtualLocationText.ForeColor = Skin.GlobalTextColor;
            lbVirtualLocationValue3.ForeColor = Skin.PopVpnColor;
            lbVirtualIpAddressText.ForeColor = Skin.GlobalTextColor;
            lbVirtualIpAddressValue3.ForeColor = Skin.PopVpnColor;
            lbVirtualConnectionStatusText3.ForeColor = Skin.GlobalTextColor;
            lbVirtualConnectionStatusValue3.ForeColor = Skin.PopVpnColor;
            lbIpAddressText3.ForeColor = Skin.GlobalTextColor;
            lbIpAddressValue3.ForeColor = Skin.PopVpnColor;
            btnDisconnect3.TextAlternateColor = Skin.Button.ScanTextColor;
            btnDisconnect3.TextColor = Skin.Button.ScanTextColor;
            btnDisconnect3.TextDisabledColor = Skin.Button.DisabledTextColorOrangeButton;
            btnDisconnect3.TextHoverColor = Skin.Button.ScanTextColor;

        }
        #endregion

        #region OnCloseClick()

        /// <summary>
        /// Bound to btnClose in the designer.
        /// </summary>
        private void OnCloseClick(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region Connecting()

        /// <summary>
        /// Runs on the UI thread from the Activate click. Does nothing while either worker is busy,
        /// while an earlier click waits for the API, or while the no-driver error flag is set.
        /// </summary>
        private async void Connecting(object sender, EventArgs e, VpnCluster result)
        {

            // proveri da ne radimo istovremeno
            if (_bgConnect != null && _bgConnect.IsBusy)
            {
                return;
            }
            if (_bgDisconnect != null && _bgDisconnect.IsBusy)
            {
                return;
            }
            // An earlier click is still waiting for the API below.
            if (Cursor == Cursors.WaitCursor)
            {
                return;
            }

            //proveri da li smo ucitali samo basu sa clusterima a jos uvek nismo skenirali network
            // provera se vrsila i ranije, ali bi u polu slucajeva doslo do preskakanja zbog onoga 
            // sto ovde ide i brze se zavrsava, nego u CheckService()
            var start = DateTime.Now;
            
            // Read once before the poll; the loop below re-reads readiness on each pass.
            var readyToActivate = _vpnStates != null && _vpnStates.StatusApiReadyToActivate;
            var driverExist = _vpnStates != null && _vpnStates.StateVpnMgrErrorTypeNoOpenVpnDriver;
            // no driver files, we just returne
            if (driverExist)
            {
                return;
            }

            if (!readyToActivate)
            {
                // The wait cursor marks a click waiting for readiness; it is reset below whether
                // or not readiness arrives.
                Cursor = Cursors.WaitCursor;
            }

            // Polls every 100 ms until the API reports ready or Helper.TimeoutNotExpiredMiliSeconds
            // gives up at 99999. The UI thread is free between polls, so the window keeps painting.
            while (!(readyToActivate = _vpnStates != null && _vpnStates.StatusApiReadyToActivate) 
                && Helper.TimeoutNotExpiredMiliSeconds(start, 99999))
            {
                await Task.Delay(100);
            }

            if (Cursor != DefaultCursor)
            {
                Cursor = Cursors.Default;
            }

            // Readiness never arrived within the poll, so no worker starts and the click has no
            // effect.
            if (_vpnStates != null && !_vpnStates.StatusApiReadyToActivate)
            {
                return;
            }

            // Created on the UI thread, so RunWorkerCompleted is raised back on it. Cancellation
            // is enabled so the state handler, ConnectionLostGuiUpdate and ResetWaitEvents can cut
            // short its activation wait.
            _bgConnect = new BackgroundWorker();
            _bgConnect.WorkerSupportsCancellation = true;
            _bgConnect.DoWork += bgConnect_DoWork;
            _bgConnect.RunWorkerCompleted += bgConnect_RunWorkerCompleted;
            _bgConnect.RunWorkerAsync(result);
        }

        /// <summary>
        /// Runs on the worker thread. It connects the cluster held in lbDropText.Tag, returning at
        /// once when none is selected, shows the connecting panel, asks the wrapper to set the
        /// cluster and activate, waits for StateActivated, then records the cluster and confirms
        /// the address. The final GUI update comes from OnVpnStateChanged or from a reset in
        /// WaitForUserInfoCallback.
        /// </summary>
        private void bgConnect_DoWork(object sender, DoWorkEventArgs e)
        {
            #region main connecting procedure

            var cluster = lbDropText.Tag as VpnCluster;
            if (cluster == null) return;

            var country = cluster.Country;

            // The label and panel switch need the UI thread; Invoke runs them there and blocks
            // until done.
            if (InvokeRequired && IsHandleCreated && !IsDisposed)
            {
                Invoke(new Action(() =>
                {
                    lbConnectingTo.Text = string.Format("{0} {1}", Strings.ConnectingToTheSecureServerIn, country);
                    PanelVisible = VisiblePanel.Panel2;
                }));
            }
            else
            {
                lbConnectingTo.Text = string.Format("{0} {1}", Strings.ConnectingToTheSecureServerIn, country);
                PanelVisible = VisiblePanel.Panel2;
            }

            // The cluster is identified to the wrapper by its Country string.
            Wrapper.SetCurrentCluster(cluster.Country);
            Wrapper.VpnActivate();
            
            var startTime = DateTime.Now;
            // The wait ends on activation, when Helper.TimeoutNotExpired reports expiry, on a
            // cancel request, or when the main window closes.
            while (!_vpnStates.StateActivated && Helper.TimeoutNotExpired(startTime, 66))
            {
                if (MainForceClose || _bgConnect.CancellationPending)
                    break;
            }

            // Connected mirrors StateActivated at this moment, so a timed-out activation records
            // the cluster as not connected.
            if (!MainForceClose)
            {
                cluster.Connected = _vpnStates != null && _vpnStates.StateActivated;
                ConnectedVpnClusterResult = null;
                ConnectedVpnClusterResult = cluster;
                // The address check runs on this worker, keeping IsBusy true until it finishes, so
                // Activate clicks are ignored and OnShown keeps showing the connecting panel
                // meanwhile.
                WaitForUserInfoCallback(22222);
            }

            #endregion


        }

        /// <summary>
        /// Nothing runs on completion; the GUI is updated from the state handler.
        /// </summary>
        private void bgConnect_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        #endregion

        #region ConnectionEstablished()

        /// <summary>
        /// Fills the connected panel from the current cluster and addresses, notifies listeners,
        /// then shows Panel3 or falls back to Panel1. The connection counts only when the cluster
        /// is marked connected and Helper.Online reports the network.
        /// </summary>
        private void ConnectionEstablished()
        {
            var isConnected = ConnectedVpnClusterResult != null && ConnectedVpnClusterResult.Connected;
            _hasInternetConnection = Helper.Online();
            isConnected = isConnected && _hasInternetConnection;

            // Same rule as ConnectionLostGuiUpdate: Invoke from other threads while the handle is
            // usable, direct writes otherwise unless the main window is closing.
            if (InvokeRequired && IsHandleCreated && !IsDisposed && !Disposing && !MainForceClose)
            {
                Invoke(new Action(() =>
                {
                    try
                    {
                        lbIpAddressValue3.Text = _hasInternetConnection
                            ? !string.IsNullOrWhiteSpace(_ipRealAddress) ? _ipRealAddress : LocalSettings.Ipa
                            : Strings.NoInternet;
                        lbVirtualIpAddressValue3.Text = isConnected ? _virtualIp : string.Empty;
                        lbVirtualConnectionStatusValue3.Text = isConnected ? Strings.Connected : Strings.NotConnected;
                        // The format puts the comma between country and ISO code: Country
                        // "Germany" with Iso "DE" shows "Germany, DE", while not connected leaves
                        // a single space.
                        lbVirtualLocationValue3.Text = string.Format("{0}{2} {1}",
                            isConnected ? ConnectedVpnClusterResult.Country : string.Empty,
                            isConnected ? ConnectedVpnClusterResult.Iso : string.Empty,
                            isConnected ? "," : string.Empty);

                        lbIpAddressValue1.Text = _hasInternetConnection
                            ? !string.IsNullOrWhiteSpace(_ipRealAddress) ? _ipRealAddress : LocalSettings.Ipa
                            : Strings.NoInternet;

                        lbVirtualConnectionStatusValue1.Text = _hasInternetConnection
                            ? isConnected ? Strings.Connected : Strings.NotConnected
                            : Strings.NotConnected;
                    }
                    catch (Exception ex)
                    {
                        LoggerVpn.TraceMessageEx(ex.Message, ex.StackTrace);
                    }
                }));
            }
            else if (!MainForceClose)
            {
                try
                {
                    lbIpAddressValue3.Text = _hasInternetConnection
                        ? !string.IsNullOrWhiteSpace(_ipRealAddress) ? _ipRealAddress : LocalSettings.Ipa
                        : Strings.NoInternet;
                    lbVirtualIpAddressValue3.Text = isConnected ? _virtualIp : string.Empty;
                    lbVirtualConnectionStatusValue3.Text = isConnected ? Strings.Connected : Strings.NotConnected;
                    lbVirtualLocationValue3.Text = string.Format("{0}{2} {1}",
                        isConnected ? ConnectedVpnClusterResult.Country : string.Empty,
                        isConnected ? ConnectedVpnClusterResult.Iso : string.Empty,
                        isConnected ? "," : string.Empty);

                    lbIpAddressValue1.Text = _hasInternetConnection
                        ? !string.IsNullOrWhiteSpace(_ipRealAddress) ? _ipRealAddress : LocalSettings.Ipa
                        : Strings.NoInternet;

                    lbVirtualConnectionStatusValue1.Text = _hasInternetConnection
                        ? isConnected ? Strings.Connected : Strings.NotConnected
                        : Strings.NotConnected;
                }
                catch (Exception ex)
                {
                    LoggerVpn.TraceMessageEx(ex.Message, ex.StackTrace);
                }
            }

            // inform that we are  connected
            // update main window and menu window
            #region callBack
            if (!MainForceClose)
            {
                // ShowMessage is always true on this path.
                CallBackVpnResult?.Invoke(this,
                    new CustomEventArgs
                    {
                        Cluster = ConnectedVpnClusterResult,
                        ShowMessage = true
                    });
            }

            #endregion

            if (!MainForceClose)
            {
                // A cluster that lost the network between the checks above lands on Panel1.
                PanelVisible = isConnected ? VisiblePanel.Panel3 : VisiblePanel.Panel1;
            }
        }

        #endregion
        
        /// <summary>
        /// Handles API status. READY_TO_ACTIVATE clears StateActivated silently and then raises one
        /// state change by setting readiness, which also ends the poll in Connecting; CONFIGURING
        /// sets its flag with the handler attached. Other statuses are only logged.
        /// </summary>
        public void SdkApiStatusCallback(Wrapper.VpnApiStatus status)
        {
            LoggerVpn.TraceMessage(status.ToString());
            if (status == Wrapper.VpnApiStatus.VPN_READY_TO_ACTIVATE)
            {

                ToggleVpnPropertyChange(false);
                _vpnStates.StateActivated = false;
                ToggleVpnPropertyChange(true);

                _vpnStates.StatusApiReadyToActivate = true;
            }

            if (status == Wrapper.VpnApiStatus.VPN_CONFIGURING_STATE)
            {
                _vpnStates.StatusApiConfiguringState = true;
            }
        }

        /// <summary>
        /// Maps each network state to VpnStates. Every case clears the related flags with the
        /// handler detached, reattaches it and sets the one flag that defines the new state, so
        /// OnVpnStateChanged sees a single change with the others already reset. Unlisted states
        /// are only logged.
        /// </summary>
        public void SdkNetworkStateCallback(Wrapper.VpnNetworkState state)
        {
            LoggerVpn.TraceMessage(state.ToString());
            if (_vpnStates != null)
            {
                switch (state)
                {
                    // StateActivated is cleared first so the final write always moves it from
                    // false to true.
                    case Wrapper.VpnNetworkState.VPN_NETWORK_STATE_ACTIVATED:
                        ToggleVpnPropertyChange(false);

                        _vpnStates.StateActivated = false;
                        _vpnStates.UserInfoReceived = false;
                        _vpnStates.StateSecure = false;
                        _vpnStates.StateUnSecure = false;
                        _vpnStates.StateNetworkDisconnected = false;
                        _vpnStates.StateDeactivating = false;
                        _vpnStates.StateNetworkActivating = false;

                        ToggleVpnPropertyChange(true);
                        _vpnStates.StateActivated = true;
                        break;
                    // UserInfoReceived and the security flags are dropped; setting
                    // StateDeactivating then drives the deactivation and system-event checks in
                    // OnVpnStateChanged.
                    case Wrapper.VpnNetworkState.VPN_NETWORK_STATE_DEACTIVATING:
                        ToggleVpnPropertyChange(false);

                        _vpnStates.UserInfoReceived = false;
                        _vpnStates.StateSecure = false;
                        _vpnStates.StateUnSecure = false;
                        _vpnStates.StateActivated = false;

                        ToggleVpnPropertyChange(true);
                        _vpnStates.StateDeactivating = true;

                        break;
                    // Readiness is restored silently, so a later Activate needs no poll; the
                    // StateSecure write is the one handled, combining with StateActivated while
                    // activation is in progress.
                    case Wrapper.VpnNetworkState.VPN_NETWORK_STATE_SECURE:
                        ToggleVpnPropertyChange(false);

                        _vpnStates.UserInfoReceived = false;
                        _vpnStates.StatusApiReadyToActivate = true;
                        
                        ToggleVpnPropertyChange(true);

                        _vpnStates.StateSecure = true;

                        break;
                    case Wrapper.VpnNetworkState.VPN_NETWORK_STATE_UNSECURE:
                        ToggleVpnPropertyChange(false);

                        _vpnStates.UserInfoReceived = false;
                        _vpnStates.StatusApiReadyToActivate = true;

                        ToggleVpnPropertyChange(true);

                        _vpnStates.StateUnSecure = true;

                        break;
                    // Setting StateNetworkDisconnected lets OnVpnStateChanged tear down a cluster
                    // still marked connected.
                    case Wrapper.VpnNetworkState.VPN_NETWORK_STATE_DISCONNECTED:
                        ToggleVpnPropertyChange(false);

                        _vpnStates.UserInfoReceived = false;
                        _vpnStates.StateActivated = false;

                        ToggleVpnPropertyChange(true);

                        _vpnStates.StateNetworkDisconnected = true;

                        break;
                    // Readiness is cleared, so an Activate click in this state polls until
                    // readiness is reported again.
                    case Wrapper.VpnNetworkState.VPN_NETWORK_STATE_ACTIVATING:
                        ToggleVpnPropertyChange(false);

                        _vpnStates.UserInfoReceived = false;
                        _vpnStates.StateSecure = false;
                        _vpnStates.StateUnSecure = false;
                        _vpnStates.StatusApiReadyToActivate = false;

                        ToggleVpnPropertyChange(true);
                        _vpnStates.StateNetworkActivating = true;

                        break;
                }
            }
        }

        #region ToggleDropDownListVisibility

        /// <summary>
        /// ORs an extended window style bit into the parameters used when the window handle is
        /// created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;

                return cp;
            }
        }

        /// <summary>
        /// Centres the popup on its owner or on the screen, refreshes the address and status
        /// labels, picks the panel from the workers' state, then fades in.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            if (Owner != null)
            {
                Window.CenterParentLoc(Owner, this);
            }
            else
            {
                Window.CenterToScreen(this);
            }

            var isConnected = ConnectedVpnClusterResult != null && ConnectedVpnClusterResult.Connected;
            _hasInternetConnection = Helper.Online();

            lbIpAddressValue1.Text = _hasInternetConnection
                ? !string.IsNullOrWhiteSpace(_ipRealAddress) ? _ipRealAddress : LocalSettings.Ipa
                : Strings.NoInternet;

            lbVirtualConnectionStatusValue1.Text = _hasInternetConnection
                ? isConnected ? Strings.Connected : Strings.NotConnected
                : Strings.NotConnected;

            lbIpAddressValue3.Text = _hasInternetConnection
                ? !string.IsNullOrWhiteSpace(_ipRealAddress) ? _ipRealAddress : LocalSettings.Ipa
                : Strings.NoInternet;

            // The virtual address is shown whenever the network is up, whether or not a cluster is
            // connected.
            lbVirtualIpAddressValue3.Text = _hasInternetConnection ? _virtualIp : string.Empty;

            // we are still connecting, dropppp
            if (_bgConnect != null && _bgConnect.IsBusy)
            {
                // A running connect worker wins over a running disconnect worker; the disconnect
                // case keeps Panel3 until its completion handler switches to Panel1.
                PanelVisible = VisiblePanel.Panel2;
            }
            // we are still disconnecting
            else if (_bgDisconnect != null && _bgDisconnect.IsBusy)
            {
                PanelVisible = VisiblePanel.Panel3;
            }
            else // we are not disconnecting, connecting or connected
            {
                PanelVisible = isConnected
                    ? VisiblePanel.Panel3
                    : VisiblePanel.Panel1;
            }

            // Opacity starts at 0 and rises by .05 with a repaint and a 30 ms sleep per step,
            // about twenty steps or roughly 600 ms, all on the UI thread.
            base.OnShown(e);
            while (Opacity != 1)
            {
                Opacity += .05;
                Refresh();
                Thread.Sleep(30);
            }

            BringToFront();
        }

        /// <summary>
        /// Opens or closes the cluster list, doing nothing offline. The scroll range is recomputed
        /// from the filled flow panel, and the IP and network tables and the Activate button are
        /// sent back so the list draws over them.
        /// </summary>
        private void OnDropArrow_Click(object sender, EventArgs e)
        {
            if (!_hasInternetConnection)
            {
                return;
            }

            // block for some time, so DisplayFlicker does not happen
            pbDrop.Click -= OnDropArrow_Click;

            // and now drop and hide stuff
            panelResults.Visible = !panelResults.Visible;
            scroll.Minimum = 0;
            scroll.Value = 0;
            // A flow panel grown to 320 units tall gives a range of 0 to 320 with a page of
            // panelResults' height, 170 at ratio 1.
            scroll.Maximum = fpResults.Height;
            scroll.SmallChange = 15;
            scroll.LargeChange = panelResults.Height;
            scroll.Visible = panelResults.Visible;
            scroll.BringToFront();
            // The list overlaps these three controls, so they go behind it.
            transparentTableLayoutPanelIpAddressMama.SendToBack();
            transparentTableLayoutPanelNetworkMama.SendToBack();
            btnConnect.SendToBack();
            panelResults.Focus();
            pbDrop.Click += OnDropArrow_Click;
        }

        #endregion

        #region PopVpn_VisibleChanged()

        /// <summary>
        /// On hide the list and bar close and Opacity returns to 0.
        /// </summary>
        private void PopVpn_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible)
            {
                if (panelResults != null)
                {
                    panelResults.Visible = false;
                }

                if (scroll != null)
                {
                    scroll.Visible = false;
                }

                Opacity = 0;
            }

        }

        #endregion

        #region PopVpn_Click()

        /// <summary>
        /// Only transparentPanel1 is wired here, so the sender is a TransparentPanel and the list
        /// is closed rather than toggled.
        /// </summary>
        private void PopVpn_Click(object sender, EventArgs e)
        {
            // Ovdje ide kod sto se tice postavljanja dorpdown liste u bilo kojoj poziciji - nebitno 
            // Desava se uvek
            ToggleDropDownListVisibility(sender);
        }

        /// <summary>
        /// A TransparentPanel sender closes list and bar; any other sender toggles the list and
        /// makes the bar follow it.
        /// </summary>
        private void ToggleDropDownListVisibility(object sender)
        {
            var panel = sender as TransparentPanel;
            if (panel != null && sender == panel)
            {
                panelResults.Visible = scroll.Visible = false;
                return;
            }

            panelResults.Visible = !panelResults.Visible;
            scroll.Visible = panelResults.Visible;
        }

        #endregion

        #region BtnDisconnect_Click(object sender, EventArgs e)

        /// <summary>
        /// Starts deactivation on a worker. A running disconnect, or no cluster marked connected,
        /// makes the click do nothing. The wait cursor stays until bgDisconnect_RunWorkerCompleted.
        /// </summary>
        private void BtnDisconnect_Click(object sender, EventArgs e)
        {
            if (_bgDisconnect != null && _bgDisconnect.IsBusy)
            {
                return;
            }

            if (!(ConnectedVpnClusterResult != null && ConnectedVpnClusterResult.Connected))
            {
                return;
            }

            _bgDisconnect = new BackgroundWorker();
            _bgDisconnect.WorkerSupportsCancellation = true;
            _bgDisconnect.DoWork += bgDisconnect_DoWork;
            _bgDisconnect.RunWorkerCompleted += bgDisconnect_RunWorkerCompleted;
            Cursor = Cursors.WaitCursor;
            _bgDisconnect.RunWorkerAsync();
        }

        private void bgDisconnect_DoWork(object sender, DoWorkEventArgs e)
        {
            DisconnectVpn();
        }

        /// <summary>
        /// Runs on the disconnect worker. The event is created before VpnDeactivate so a quick
        /// state change finds an open handle; the wait ends when OnVpnStateChanged sees the
        /// deactivation finish, when ResetWaitEvents fires it, or after 33333 ms. The cluster is
        /// cleared in all three cases.
        /// </summary>
        private void DisconnectVpn()
        {
            _vpnDisconnected = new ManualResetEvent(false);
            Wrapper.VpnDeactivate();
            _vpnDisconnected.WaitOne(33333);
            _vpnDisconnected.Close();
            ConnectedVpnClusterResult = null;
        }

        /// <summary>
        /// Runs on the UI thread after DisconnectVpn. With the cluster cleared isConnected is
        /// false, so both panels show NotConnected, the virtual address is blank, the location is a
        /// single space, and listeners receive a null cluster.
        /// </summary>
        private void bgDisconnect_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Cursor = Cursors.Default;
            var isConnected = ConnectedVpnClusterResult != null && ConnectedVpnClusterResult.Connected;
            _hasInternetConnection = Helper.Online();

            // update panel1 content
            lbIpAddressValue1.Text = _hasInternetConnection
                ? !string.IsNullOrWhiteSpace(_ipRealAddress) ? _ipRealAddress : LocalSettings.Ipa
                : Strings.NoInternet;

            lbVirtualConnectionStatusValue1.Text = _hasInternetConnection
                ? isConnected ? Strings.Connected : Strings.NotConnected
                : Strings.NotConnected;

            // update panel3 content
            lbIpAddressValue3.Text = _hasInternetConnection
                ? !string.IsNullOrWhiteSpace(_ipRealAddress) ? _ipRealAddress : LocalSettings.Ipa
                : Strings.NoInternet;

            lbVirtualIpAddressValue3.Text = isConnected ? _virtualIp : string.Empty;
            lbVirtualConnectionStatusValue3.Text = isConnected ? Strings.Connected : Strings.NotConnected;
            lbVirtualLocationValue3.Text = string.Format("{0}{2} {1}",
                        isConnected ? ConnectedVpnClusterResult.Country : string.Empty,
                        isConnected ? ConnectedVpnClusterResult.Iso : string.Empty,
                        isConnected ? "," : string.Empty);

            // inform that we are disconnected
            // update main window and menu window
            #region callBack
            if (!MainForceClose)
            {
                CallBackVpnResult?.Invoke(this,
                    new CustomEventArgs
                    {
                        Cluster = ConnectedVpnClusterResult,
                        ShowMessage = true
                    });
            }

            #endregion

            if (!MainForceClose)
            {
                PanelVisible = VisiblePanel.Panel1;
            }

        }

        #endregion

        /// <summary>
        /// Turns error types into VpnStates flags: both connect errors map to cannot-connect,
        /// service loss to service-disconnected, and the driver and process errors to no-driver.
        /// These writes are not wrapped in ToggleVpnPropertyChange, so OnVpnStateChanged handles
        /// each while attached. Other error types are ignored.
        /// </summary>
        public void SdkErrorGroupCallback(Wrapper.VpnMgrErrorGroup errorGroup, Wrapper.VpnMgrErrorType errorType, string info)
        {
            if (errorType == Wrapper.VpnMgrErrorType.VPN_CONNECT_ERROR_CANNOT_CONNECT_TO_ANY_SERVER ||
                errorType == Wrapper.VpnMgrErrorType.VPN_CONNECT_ERROR_CONNECT_TO_SERVER)
            {
                if (_vpnStates != null)
                {
                    _vpnStates.StateVpnMgrErrorTypeCannotConnectToAnyServer = true;
                }
            }

            if (errorType == Wrapper.VpnMgrErrorType.VPN_ERROR_SERVICE_DISCONNECTED)
            {
                if (_vpnStates != null)
                {
                    _vpnStates.StateVpnMgrErrorTypeServiceDisconnected = true;
                }
            }

            if (errorType == Wrapper.VpnMgrErrorType.VPN_CONNECT_ERROR_NO_OPENVPN_DRIVER ||
                errorType == Wrapper.VpnMgrErrorType.VPN_CONNECT_ERROR_CONNECT_TO_OPENVPN_PROCESS)
            {
                if (_vpnStates != null)
                {
                    _vpnStates.StateVpnMgrErrorTypeNoOpenVpnDriver = true;
                }
            }
        }

        /// <summary>
        /// Calls must come in false/true pairs. Enabling attaches the handler at most once, so an
        /// extra true does not add a second subscription. An extra false leaves it detached. Once
        /// MainForceClose is true, enabling also removes the handler, so no state change is handled
        /// after the main window goes away.
        /// </summary>
        public void ToggleVpnPropertyChange(bool enable)
        {
            if (_vpnStates != null)
            {
                if (enable && !MainForceClose) 
                {
                    // The lock covers only enabling; disabling removes the handler without it.
                    lock (_toggleLock)
                    {
                        _vpnStates.PropertyChanged -= OnVpnStateChanged;
                        _vpnStates.PropertyChanged += OnVpnStateChanged;
                    }
                }
                else 
                {
                    _vpnStates.PropertyChanged -= OnVpnStateChanged;
                }
            }
        }

        /// <summary>
        /// Releases every pending wait and asks both workers to cancel, so blocked threads return
        /// early. Each step has its own try block, so one failure does not skip the rest.
        /// </summary>
        public void ResetWaitEvents()
        {
            try
            {
                if (_vpnDisconnected != null && !_vpnDisconnected.SafeWaitHandle.IsClosed)
                {
                    _vpnDisconnected.Set();
                }
            }
            catch(Exception ex)
            {
                LoggerVpn.TraceMessageEx(ex.Message, ex.StackTrace);
            }

            try
            {
                if (_manualResetUserInfo != null && !_manualResetUserInfo.SafeWaitHandle.IsClosed)
                {
                    _manualResetUserInfo.Set();
                }
            }
            catch(Exception ex)
            {
                LoggerVpn.TraceMessageEx(ex.Message, ex.StackTrace);
            }

            try
            {
                if (_manualResetWaitCluster != null && !_manualResetWaitCluster.SafeWaitHandle.IsClosed)
                {
                    _manualResetWaitCluster.Set();
                }
            }
            catch(Exception ex)
            {
                LoggerVpn.TraceMessageEx(ex.Message, ex.StackTrace);
            }

            try
            {
                if (_bgConnect != null && _bgConnect.IsBusy && !_bgConnect.CancellationPending)
                {
                    _bgConnect.CancelAsync();
                }
            }
            catch (Exception ex)
            {
                LoggerVpn.TraceMessageEx(ex.Message, ex.StackTrace);
            }

            try
            {
                if (_bgDisconnect != null && _bgDisconnect.IsBusy && !_bgDisconnect.CancellationPending)
                {
                    _bgDisconnect.CancelAsync();
                }
            }
            catch (Exception ex)
            {
                LoggerVpn.TraceMessageEx(ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// True with no main window, or when it is force-closing, disposing, disposed or has no
        /// handle yet. Most GUI updates, the panel switches and each CallBackVpnResult raise check
        /// it.
        /// </summary>
        private bool MainForceClose => Main == null || Main.ForceClose || Main.Disposing || Main.IsDisposed || !Main.IsHandleCreated;

        /// <summary>
        /// Address shown as the virtual IP; written by WaitForUserInfoCallback and
        /// GetUserInfoCallBack and compared with the baseline in OnVpnStateChanged.
        /// </summary>
        private string _virtualIp;
        /// <summary>
        /// Last non-blank address from GetUserInfoCallBack; WaitForUserInfoCallback clears it
        /// before its retries to recognise a fresh reply.
        /// </summary>
        private string _ipGetUserInfo;
        /// <summary>
        /// Name from the latest CurrentCluster callback, used by GetUserInfoCallBack to adopt that
        /// cluster.
        /// </summary>
        private string _currentClusterName;
        /// <summary>
        /// Set by GetUserInfo and put back to true after GetUserInfoCallBack uses it, so a false
        /// value affects at most one reset.
        /// </summary>
        private bool _showMessage;

        /// <summary>
        /// Subscribes to WMI events for the process named in the query and copies the log file into
        /// LoggerVpnExe each time one arrives. __InstanceOperationEvent covers creation, deletion
        /// and modification, and WITHIN 2 sets a two-second polling interval.
        /// </summary>
        private void WatcherOpenVpn()
        {
            try
            {
                var seconds = "2";
                var processName = "openvpn.exe";

                var queryString = 
                    "SELECT *" +
                    "  FROM __InstanceOperationEvent " +
                    "WITHIN  " + seconds + 
                    " WHERE TargetInstance ISA 'Win32_Process' " +
                    "   AND TargetInstance.Name = '" + processName + "'";

                // The dot names the local machine, queried in the root\CIMV2 namespace.
                var watcher = new ManagementEventWatcher(@"\\.\root\CIMV2", queryString);
                watcher.EventArrived += OnEventArrived;
                watcher.Start();
            }
            catch (Exception ex)
            {
                LoggerVpn.TraceMessageEx(ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Watches the Documents folder for the log file and copies its contents to LoggerVpnExe on
        /// create, change or delete. NotifyFilter limits Changed events to write and access time
        /// updates.
        /// </summary>
        public static void Watchfile()
        {
            try
            {
                var watcher = new FileSystemWatcher
                {
                    Path = Helper.DocumentsFolder,
                    Filter = "openvpn.log",
                    NotifyFilter = NotifyFilters.LastWrite | NotifyFilters.LastAccess
                };
                watcher.Deleted += OnChanged;
                watcher.Created += OnChanged;
                watcher.Changed += OnChanged;
                watcher.EnableRaisingEvents = true;
            }
            catch(Exception ex)
            {
                LoggerVpn.TraceMessageEx(ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Reads the whole log on every notification, so each change logs all lines again.
        /// FileShare.ReadWrite lets it open the file while a writer still holds it open; when the
        /// file is gone the open throws and the exception is logged.
        /// </summary>
        private static void OnChanged(object sender, FileSystemEventArgs e)
        {
            var pathOvpn = Path.Combine(Helper.DocumentsFolder, "openvpn.log");
            if (e.FullPath == pathOvpn)
            {
                var editRegex = new Regex("MANAGEMENT: CMD 'status'", RegexOptions.None);

                try
                {
                    using (var fileStream = File.Open(pathOvpn, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    using (var streamReader = new StreamReader(fileStream))
                    {
                        string line;
                        while ((line = streamReader.ReadLine()) != null)
                        {
                            LoggerVpnExe.TraceMessage(line);
                        }
                    }
                }
                catch (Exception ex)
                {
                    LoggerVpn.TraceMessageEx(ex.Message, ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Same dump as OnChanged, triggered by the process watcher instead of file notifications,
        /// with the path built directly so no match check is needed.
        /// </summary>
        private void OnEventArrived(object sender, EventArrivedEventArgs e)
        {
            try
            {
                using (var fileStream = File.Open(Path.Combine(Helper.DocumentsFolder, "openvpn.log"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (var streamReader = new StreamReader(fileStream))
                {
                    string line;
                    while ((line = streamReader.ReadLine()) != null)
                    {
                        LoggerVpnExe.TraceMessage(line);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerVpn.TraceMessageEx(ex.Message, ex.StackTrace);
            }
        }
    }
}
