/*
 * Starts and connects to a VPN control process, then brings up the VPN SDK through `Wrapper` and
 * waits for it to report ready. `VpnControlConnectAndRun` runs as one worker sequence: it checks
 * for the adapter, waits to be online, launches vpnctrl.exe, probes its local TCP port, wires SDK
 * callbacks, initializes the SDK, waits for the core-ready status and the cluster list, and
 * finally signals the main window. State is shared between that worker, SDK callbacks and the main
 * window through static reset events, `_stopThreadFlag`, `_clusterListReceivedTrigger` and
 * `EventHandled`, which `StopVpnThread` and the callbacks change while the sequence polls them.
 * The other static helpers use WMI, netsh and the service manager to inspect or end processes,
 * toggle adapters and remove the driver service, and every result goes to `LoggerVpn`.
 */
using Microsoft.Win32;
using Setup;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.Sockets;
using System.ServiceProcess;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using System.Xml;
using DataReceivedEventArgs = System.Diagnostics.DataReceivedEventArgs;
using MenuItem = System.Windows.Forms.MenuItem;
using DALLELOR.UI.Screens;
using Util;


namespace DALLELOR
{
    /// <summary>
    /// Holds the VPN startup state for one main window; the two reset events and the vpnctrl
    /// process fields are static, so every instance shares them.
    /// </summary>
    public class VpnClass
    {
        private readonly MainWindow _mainWindow;
        /// <summary>
        /// Application id passed as the first argument of `Wrapper.InitVpnmgr` in `InitializeVpn`.
        /// </summary>
        private const string AppId = "YOUR_VPN_APP_ID";
        /// <summary>
        /// The callbacks are kept in fields so the delegates handed to the SDK stay referenced, and
        /// cannot be garbage-collected, while this instance lives.
        /// </summary>
        private Wrapper.VpnApiStatusCallback _statusCallback;
        private Wrapper.VpnNetworkStateCallback _stateCallback;
        private Wrapper.VpnErrorCallback _errorCallback;
        private Wrapper.VpnLogCallback _logCallback;
        private Wrapper.VpnGotClustersListCallBack _clusterList;

        /// <summary>
        /// Set by `ConnectCallback` when the control port accepts a connection, and by
        /// `ThreadFinished`; `ControlConnected` waits on it. This class never resets it, so once it
        /// is set any later wait returns at once.
        /// </summary>
        private static readonly ManualResetEvent ConnectSocket = new ManualResetEvent(false);
        /// <summary>
        /// Set when the SDK reports `API_STATUS_CORE_READY`, and by `ThreadFinished`;
        /// `VpnControlConnectAndRun` waits on it after init. Like `ConnectSocket`, it is never
        /// reset here.
        /// </summary>
        private static readonly ManualResetEvent ConnectVpn = new ManualResetEvent(false);

        /// <summary>
        /// Rebuilt from scratch by the `ClusterReceivedEvent` handler each time a list arrives; it
        /// stays null until the first list comes in.
        /// </summary>
        public List<VpnCluster> Clusters;
        /// <summary>
        /// Written from the SDK cluster callback through `SafeTrigger` and polled by the worker
        /// loop that waits for the cluster list.
        /// </summary>
        private bool _clusterListReceivedTrigger;

        public event EventHandler<VpnClusterEventArgs> ClusterReceivedEvent;
        public bool IsClusterListReceived { get; set; }

        /// <summary>
        /// Cleared to null when starting vpnctrl.exe throws; `ThreadFinished` checks for null when
        /// deciding to set `EventHandled`.
        /// </summary>
        public static Process ProcessVpnCtrl;
        /// <summary>
        /// Set by the vpnctrl exit handler, or by `ThreadFinished` when a stop was requested and no
        /// control process exists.
        /// </summary>
        public static bool EventHandled;
        public static int ElapsedTime;
        public bool VpnInit;

        public event EventHandler<VpnInitializationArgs> VpnInitializedEvent;

        /// <summary>
        /// Volatile because `StopVpnThread` sets it from another thread while the worker sequence
        /// and the adapter scan keep reading it.
        /// </summary>
        private volatile bool _stopThreadFlag = false;

        public VpnClass(MainWindow mainWindow)
        {
            // The SDK log and the main VPN log are opened at construction; the exe log is opened
            // only by `OpenLoggerVpnExe`.
            _mainWindow = mainWindow;
            OpenLoggerVpn();
            OpenLoggerVpnSdk();
        }

        /// <summary>
        /// Opens debugVpn.log in the documents folder unless it is already open, so a second
        /// instance reuses the open log. Any failure is swallowed, so construction never fails
        /// because of logging.
        /// </summary>
        private void OpenLoggerVpn()
        {
            try
            {
                var path = Path.Combine(Helper.DocumentsFolder, "debugVpn.log");
                if (!LoggerVpn.IsOpen)
                {
                    LoggerVpn.Open(path, false);
                }
            }
            catch (Exception)
            {// ignored
            }
        }

        private void OpenLoggerVpnSdk()
        {
            try
            {
                var path = Path.Combine(Helper.DocumentsFolder, "debugVpnSdk.log");
                if (!LoggerVpnSdk.IsOpen)
                {
                    LoggerVpnSdk.Open(path, false);
                }
            }
            catch (Exception)
            {// ignored
            }
        }

        private void OpenLoggerVpnExe()
        {
            try
            {
                var path = Path.Combine(Helper.DocumentsFolder, "debugVpnExe.log");
                if (!LoggerVpnExe.IsOpen)
                {
                    LoggerVpnExe.Open(path, false);
                }
            }
            catch (Exception)
            {// ignored
            }
        }

        /// <summary>
        /// Only raises the flag; the worker notices it at its next check, calls `ThreadFinished`
        /// and returns, so stopping is cooperative and not immediate.
        /// </summary>
        public void StopVpnThread()
        {
            _stopThreadFlag = true;
            LoggerVpn.TraceMessage("Stop signal received");
        }

        /// <summary>
        /// Runs the whole startup sequence on the calling thread and may block for several minutes.
        /// Every stage is followed by a stop-flag check, and every failure or stop ends through
        /// `ThreadFinished`, which releases the main window's wait handle. The waits are in order:
        /// up to 333 s to be online, 20 s for the control port, about 100 s for core-ready, 99 s
        /// for clusters, and 66 s for remote config.
        /// </summary>
        public void VpnControlConnectAndRun()
        {
            // The result is only logged; if the adapter is missing, the check tries the driver
            // install itself, and the sequence goes on either way.
            var isDriverInstalled = IsPrivateWiFiAdapterInstalled();

            LoggerVpn.TraceMessage("Is driver installed: " + isDriverInstalled);

            if (_stopThreadFlag)
            {
                ThreadFinished();
                return;
            }

            var onlineStatus = Helper.Online();
            var start = DateTime.Now;

            LoggerVpn.TraceMessage("Is online? " + onlineStatus + " start time: " + start.ToShortTimeString());

            // Polls every 500 ms until online or until 333 s have passed since start; for example,
            // a start at 10:00:00 keeps polling until 10:05:33.
            while (!onlineStatus && TimeoutNotExpiredVpn(start, 333))
            {
                Thread.Sleep(500);
                onlineStatus = Helper.Online();
                if (onlineStatus)
                {
                    LoggerVpn.TraceMessage("Online  end time: " + DateTime.Now.ToShortTimeString());
                    break;
                }
                if (_stopThreadFlag)
                {
                    ThreadFinished();
                    break;
                }
            }

            if (!onlineStatus)
            {
                LoggerVpn.TraceMessage("Online false  end time: " + DateTime.Now.ToShortTimeString());
                ThreadFinished();
                return;
            }

            if (_stopThreadFlag)
            {
                ThreadFinished();
                return;
            }

            // Launches vpnctrl.exe; the port probe below only makes sense once the process is
            // running.
            if (!RunVpnControl())
            {
                ThreadFinished();
                return;
            }

            if (_stopThreadFlag)
            {
                ThreadFinished();
                return;
            }

            // Confirms the control process is listening on its local port before the SDK is
            // initialized.
            if (!ControlConnected())
            {
                LoggerVpn.TraceMessage("Unable to run VpnControl");
                ThreadFinished();
                return;
            }

            if (_stopThreadFlag)
            {
                ThreadFinished();
                return;
            }

            // The auto-activate option is set before the callbacks are wired and before
            // `InitVpnmgr` is called.
            Wrapper.SetAutoActivateOption(Wrapper.AutoActivateOption.AUTO_ACTIVATE_NEVER);

            // With no popup window there is nothing to attach the SDK callbacks to. Unlike the
            // other exits, this one returns without calling `ThreadFinished`.
            if (_mainWindow?.PopVpn == null)
            {
                return;
            }

            // Each callback chain puts this class's handler first, followed by the popup window's
            // handler.
            _statusCallback = SdkStatusCallback;
            _statusCallback += _mainWindow.PopVpn.SdkApiStatusCallback;
            _stateCallback += _mainWindow.PopVpn.SdkNetworkStateCallback;
            _errorCallback = SdkErrorCallback;
            _errorCallback += _mainWindow.PopVpn.SdkErrorGroupCallback;
            _logCallback = SdkLog;
            // Mono cannot hand a combined delegate to native code (it crashes), so the library
            // gets a single delegate that calls each chain.
            _statusCallback = _statusCallback.Invoke;
            _errorCallback = _errorCallback.Invoke;
            // A second start (after registering) combines onto the first start's state handler.
            _stateCallback = _stateCallback.Invoke;

            // The cluster callback is kept in a field because `ClusterList` passes it to the SDK
            // every time a list is requested.
            _clusterList = SdkClustersListCallback;

            // A new handler is added on every run of this method. It copies each parsed entry into
            // a fresh `Clusters` list and sets `e.IsClusterListReceived`, which `SafeTrigger`
            // reads back as its result.
            this.ClusterReceivedEvent += (sender, e) =>
            {
                var list = e.EventData;
                Clusters = new List<VpnCluster>();
                for (var i = 0; i < list.Count; i++)
                {
                    var clusterValue = new VpnCluster(list[i].Id, list[i].Name, list[i].Iso);
                    Clusters.Add(clusterValue);
                }
                // For example, three parsed clusters set both flags to true; an empty list from
                // bad XML sets them to false, and the wait below keeps polling.
                this.IsClusterListReceived = e.IsClusterListReceived = Clusters.Count > 0;

                if (this.IsClusterListReceived)
                {
                    LoggerVpn.TraceMessage("Cluster list => received");
                }
            };


            /** --------------------- CALLBACKS --------------------- **/

            if (_stopThreadFlag)
            {
                ThreadFinished();
                return;
            }

            // `InitializeVpn` must run after the callback fields are final, since it passes them
            // to the SDK.
            if (!InitializeVpn())
            {
                ThreadFinished();
                return;
            }

            if (_stopThreadFlag)
            {
                ThreadFinished();
                return;
            }

            // Blocks for up to 99999 ms until `SdkStatusCallback` sees core-ready or
            // `ThreadFinished` sets the event; a timeout simply goes on.
            if (ConnectVpn != null)
                ConnectVpn.WaitOne(99999);

            if (_stopThreadFlag)
            {
                ThreadFinished();
                return;
            }

            var startTime = DateTime.Now;

            // Waits up to 99 s, checking every 200 ms, for a non-empty cluster list. The list
            // request is made from `SdkLog` once location updating completes.
            while (!_clusterListReceivedTrigger && TimeoutNotExpiredVpn(startTime, 99))
            {
                if (_clusterListReceivedTrigger)
                {
                    break;
                }
                if (_stopThreadFlag)
                {
                    ThreadFinished();
                    break;
                }
                Thread.Sleep(200);
            }

            if (_stopThreadFlag)
            {
                ThreadFinished();
                return;
            }

            startTime = DateTime.Now;
            // Waits up to 66 s, checking every 100 ms, for `Global.RemoteVpnConfig`, which is set
            // elsewhere; if it times out, the event below reports `IsFinished` false.
            while ((!Global.RemoteVpnConfig) && TimeoutNotExpiredVpn(startTime, 66))
            {
                Thread.Sleep(100);
                if (_stopThreadFlag)
                {
                    ThreadFinished();
                    break;
                }
            }

            if (_stopThreadFlag)
            {
                ThreadFinished();
                return;
            }

            LoggerVpn.TraceMessage("SetupUserAccount");

            // The account is set up only when `Result` is non-null and not "1", compared
            // case-insensitively; for example, "0" calls `SetupUserAccount`, while null or "1"
            // skips it.
            if (VpnUserConfigValues.Result != null && !string.Equals(VpnUserConfigValues.Result, "1", StringComparison.OrdinalIgnoreCase))
            {
                Wrapper.SetupUserAccount(VpnUserConfigValues.User, VpnUserConfigValues.Pass);
            }

            if (_stopThreadFlag)
            {
                ThreadFinished();
                return;
            }

            #region InvokeAndWaitHandle
            // The event is copied to a local so that an unsubscribe between the null check and the
            // call cannot leave a null delegate.
            var vpnThreadFinishedEventHandler = VpnInitializedEvent;
            bool threadWindowNotNullOrDisposed = (_mainWindow != null && _mainWindow.IsHandleCreated && !_mainWindow.IsDisposed && !_mainWindow.Disposing);
            // The initialization event fires only if it has subscribers, the window is still live
            // and no stop was requested; `ThreadFinished` runs afterwards in every case.
            if (vpnThreadFinishedEventHandler != null && threadWindowNotNullOrDisposed && !_stopThreadFlag)
            {
                var vpnInitializationArgs = new VpnInitializationArgs();
                vpnInitializationArgs.IsFinished = Global.RemoteVpnConfig;
                vpnThreadFinishedEventHandler.Invoke(this, vpnInitializationArgs);
            }
            #endregion
            ThreadFinished();
        }

        /// <summary>
        /// Finds each running vpnctrl.exe through WMI and logs its caption, command line and
        /// executable path. Only `ManagementException` is caught here.
        /// </summary>
        public void GetVpnPath()
        {
            try
            {
                // Create a ManagementScope and ObjectQuery instance
                var scope = new ManagementScope();
                scope.Path = new ManagementPath("root\\CIMV2");

                var queryString = new System.Text.StringBuilder();

                // Here we are querying to look for a process with the name "vpnctrl.exe"
                queryString.Append("SELECT * FROM Win32_Process" +
                                   string.Format(" WHERE Name = \"{0}\"", "vpnctrl.exe"));

                var query = new ObjectQuery(queryString.ToString());

                // Execute the query and store them in a ManagementObjectSearcher object
                var searcher = new ManagementObjectSearcher(scope, query);

                // Display each process available in the ManagementObjectCollection object
                foreach (var managementBaseObject in searcher.Get())
                {
                    var process = (ManagementObject)managementBaseObject;
                    foreach (var property in process.Properties)
                    {
                        // Substring matches on property names, so any property whose name contains
                        // one of these words is logged as well.
                        if (property.Name.Contains("Caption"))
                        {
                            LoggerVpn.TraceMessage($"Caption: {property.Value}");
                        }
                        if (property.Name.Contains("CommandLine"))
                        {
                            LoggerVpn.TraceMessage($"CommandLine: {property.Value}");
                        }
                        if (property.Name.Contains("ExecutablePath"))
                        {
                            LoggerVpn.TraceMessage($"ExecutablePath: {property.Value}");
                        }
                    }
                }
            }
            catch (ManagementException e)
            {
                LoggerVpn.TraceMessageEx("An error occurred while querying for WMI data: ", e.Message);
            }
        }

        /// <summary>
        /// Releases everything that might be waiting on the worker: both static events and then the
        /// main window's wait handle. This happens only while the window handle exists, the window
        /// is not being disposed, and its wait handle is not closed.
        /// </summary>
        private void ThreadFinished()
        {
            if (_mainWindow != null && _mainWindow.IsHandleCreated &&
                !_mainWindow.IsDisposed && !_mainWindow.Disposing)
            {
                if (_mainWindow.VpnThreadFinishedEvent != null)
                {
                    if (!_mainWindow.VpnThreadFinishedEvent.SafeWaitHandle.IsClosed)
                    {
                        if (ConnectSocket != null) ConnectSocket.Set();
                        if (ConnectVpn != null) ConnectVpn.Set();
                        _mainWindow.VpnThreadFinishedEvent.Set(); // release WaitHandle MainWindow
                    }
                }
            }

            // With a stop requested and no control process to exit, nothing else would ever set
            // `EventHandled`, so it is set here.
            if (_stopThreadFlag && ProcessVpnCtrl == null)
            {
                EventHandled = true;
            }

            LoggerVpn.TraceMessage("Finished");
        }

        /// <summary>
        /// Returns true while fewer than `seconds` whole or partial seconds have passed since
        /// `start`; for example, with a start of 10:00:00 and 99, it turns false at 10:01:39.
        /// </summary>
        private static bool TimeoutNotExpiredVpn(DateTime start, int seconds)
        {
            if (DateTime.Now.Subtract(start).TotalSeconds < seconds)
            {
                return true; // timeout not expire
            }
            return false; // timeout expired
        }

        /// <summary>
        /// Hands the app id, the documents folder and the four callback chains to the SDK. Any
        /// result other than `INIT_FAIL` counts as success.
        /// </summary>
        private bool InitializeVpn()
        {
            var initResult = Wrapper.InitVpnmgr(
                AppId,
                Helper.DocumentsFolder,
                _statusCallback,
                _stateCallback,
                _errorCallback,
                _logCallback);

            LoggerVpn.TraceMessage(initResult.ToString());
            return !initResult.Equals(Wrapper.InitResult.INIT_FAIL);
        }

        /// <summary>
        /// Parses the SDK's cluster XML into entries and raises `ClusterReceivedEvent`, storing
        /// whether the handlers found any clusters. An empty or whitespace string returns early
        /// without raising the event, so the trigger keeps its previous value.
        /// </summary>
        private void SdkClustersListCallback(string xmlClustersList)
        {
            if (string.IsNullOrWhiteSpace(xmlClustersList))
            {
                return;
            }
            var clusterArray = new List<InfoXmlClusterValues>();

            try
            {
                var xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(xmlClustersList);

                const string xPath = @"/clusters/cluster";
                var xmlNodeList = xmlDoc.SelectNodes(xPath);
                // `Id` is the node's index among all /clusters/cluster nodes, and nodes with no
                // children are skipped. With three nodes where the middle one is empty, the Ids
                // are 0 and 2.
                if (xmlNodeList != null)
                    for (int i = 0; i < xmlNodeList.Count; i++)
                    {
                        // The per-node try lets one bad node be logged and skipped without losing
                        // the rest.
                        try
                        {
                            var xmlNode = xmlNodeList[i];
                            if (xmlNode != null && xmlNode.HasChildNodes)
                            {
                                var name = xmlNode["name"]?.InnerText;
                                var iso = xmlNode["country"]?.InnerText;
                                var element = new InfoXmlClusterValues()
                                {
                                    Id = i,
                                    Name = name,
                                    Iso = iso
                                };
                                clusterArray.Add(element);
                            }
                        }
                        catch (Exception e)
                        {
                            LoggerVpn.TraceMessageEx(e.Message, e.StackTrace);
                        }
                    }
            }
            catch (Exception e)
            {
                // Malformed XML is logged, and the event is still raised with whatever was parsed,
                // possibly an empty list.
                LoggerVpn.TraceMessageEx(e.Message, e.StackTrace);
            }

            // With no subscribers, `SafeTrigger` returns false, so the worker keeps waiting.
            _clusterListReceivedTrigger = ClusterReceivedEvent.SafeTrigger(
                this,
                new VpnClusterEventArgs(clusterArray),
                eventArgs => eventArgs.IsClusterListReceived);
        }

        /// <summary>
        /// Watches the SDK log for the location-update-completed line, matched case-insensitively
        /// on the whole line, and requests the cluster list once it appears.
        /// </summary>
        private void SdkLog(string log)
        {
            if (log.Equals("LocationStatusUpdater: [location update] : completed = true", StringComparison.OrdinalIgnoreCase))
            {
                ClusterList();
            }
        }

        /// <summary>
        /// The SDK answers through `SdkClustersListCallback`, held in `_clusterList`; the field is
        /// null until the worker sequence assigns it.
        /// </summary>
        public void ClusterList()
        {
            Wrapper.GetClustersList(_clusterList);
        }

        /// <summary>
        /// Logs the info text together with the enum names of the error group and the error type.
        /// </summary>
        private void SdkErrorCallback(Wrapper.VpnMgrErrorGroup errorGroup, Wrapper.VpnMgrErrorType errorType, string info)
        {
            LoggerVpn.TraceMessage(string.Format("\tINFO: {0} ", info) +
                                   string.Format("\tSTATUS GROUP: {0} ",
                                       Enum.GetName(typeof(Wrapper.VpnMgrErrorGroup), errorGroup) +
                                       string.Format("\tSTATUS TYPE: {0} ",
                                           Enum.GetName(typeof(Wrapper.VpnMgrErrorType), errorType))));
        }

        /// <summary>
        /// Only the core-ready status matters here; it releases the worker's wait on `ConnectVpn`.
        /// </summary>
        private void SdkStatusCallback(Wrapper.VpnApiStatus status)
        {
            if (status == Wrapper.VpnApiStatus.API_STATUS_CORE_READY)
            {
                if (ConnectVpn != null) ConnectVpn.Set();
            }
        }

        private bool ControlConnected()
        {
            var ipEndPoint = new IPEndPoint(IPAddress.Parse("127.0.0.1"), 10014);
            var clientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp) { Blocking = false };
            clientSocket.BeginConnect(ipEndPoint, ConnectCallback, clientSocket);

            //Wait for service connection
            var connected = ConnectSocket != null && ConnectSocket.WaitOne(20000);
            clientSocket.Close();
            //Return service connection result
            return connected;
        }

        /// <summary>
        /// `EndConnect` throws when the connection is refused, so the event is not set and
        /// `ControlConnected` times out with false after 20 s.
        /// </summary>
        private static void ConnectCallback(IAsyncResult ar)
        {
            try
            {
                var client = (Socket)ar.AsyncState;
                client.EndConnect(ar);
                client.Disconnect(false);
                LoggerVpn.TraceMessage("Socket connected to: " + client.RemoteEndPoint);
                if (ConnectSocket != null) ConnectSocket.Set();
            }
            catch (Exception e)
            {
                LoggerVpn.TraceMessageEx(e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Starts vpnctrl.exe hidden, with its output and error streams redirected to the log
        /// handlers. Returns true only if `Start` succeeded and the process had not already exited
        /// when checked. On any exception, the static process field is cleared.
        /// </summary>
        private static bool RunVpnControl()
        {
            try
            {
                ProcessVpnCtrl = new Process();
                // `Exited` fires only when raising events is enabled; it sets `EventHandled`.
                ProcessVpnCtrl.EnableRaisingEvents = true;
                ProcessVpnCtrl.Exited += _processVpnCtrl_Exited;
                ProcessVpnCtrl.StartInfo.Verb = "runas";
                ProcessVpnCtrl.StartInfo.Arguments = string.Empty;
                ProcessVpnCtrl.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                ProcessVpnCtrl.StartInfo.CreateNoWindow = true;
                ProcessVpnCtrl.StartInfo.FileName = "vpnctrl.exe";
                ProcessVpnCtrl.StartInfo.UseShellExecute = false;
                ProcessVpnCtrl.StartInfo.RedirectStandardOutput = true;
                ProcessVpnCtrl.StartInfo.RedirectStandardError = true;
                ProcessVpnCtrl.StartInfo.RedirectStandardInput = true;
                ProcessVpnCtrl.ErrorDataReceived += ErrorDataReceived;
                ProcessVpnCtrl.OutputDataReceived += OutputDataFromVpn;
                var result = ProcessVpnCtrl.Start();
                // The async line reads can only begin after `Start`; each non-blank line then
                // reaches the matching handler below.
                ProcessVpnCtrl.BeginOutputReadLine();
                ProcessVpnCtrl.BeginErrorReadLine();
                return result && !ProcessVpnCtrl.HasExited;
            }
            catch (Exception e)
            {
                LoggerVpn.TraceMessageEx(e.Message, e.StackTrace);
                ProcessVpnCtrl = null;
                return false;
            }
        }

        private static void _processVpnCtrl_Exited(object sender, EventArgs e)
        {
            EventHandled = true;
        }

        private static void ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(e.Data))
            {
                LoggerVpn.TraceMessage(e.Data);
            }
        }

        private static void OutputDataFromVpn(object sender, DataReceivedEventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(e.Data))
            {
                LoggerVpn.TraceMessage(e.Data);
            }
        }

        /// <summary>
        /// Returns the first cluster whose `Country` contains the given name, or null for a null or
        /// whitespace name.
        /// </summary>
        public VpnCluster GetCurrentClusterFromName(string clusterName)
        {
            if (string.IsNullOrWhiteSpace(clusterName))
            {
                return null;
            }
            var resultCluster = Clusters.FirstOrDefault(vpnCluster => vpnCluster.Country.Contains(clusterName));
            return resultCluster;
        }

        /// <summary>
        /// Escapes a value for a quoted WQL literal, and a null becomes empty. Backslashes are
        /// doubled first so the escapes added next are not doubled again; for example, a\b'c
        /// becomes a\\b\'c.
        /// </summary>
        private static string EscapeWqlString(string value)
        {
            return (value ?? string.Empty).Replace("\\", "\\\\").Replace("'", "\\'").Replace("\"", "\\\"");
        }

        /// <summary>
        /// Terminates every process whose WMI name equals `processName`, such as "vpnctrl.exe". A
        /// per-process try keeps one failed terminate from stopping the rest.
        /// </summary>
        public static void KillProcess(string processName)
        {
            try
            {
                var scope = new ManagementScope();
                scope.Path = new ManagementPath("root\\CIMV2");

                var query = new SelectQuery("SELECT * FROM Win32_Process Where Name = '" + EscapeWqlString(processName) + "'");

                var searcher = new ManagementObjectSearcher(scope, query);

                foreach (var managementBaseObject in searcher.Get())
                {
                    var process = (ManagementObject)managementBaseObject;
                    try
                    {
                        LoggerVpn.TraceMessage(processName);
                        process.InvokeMethod("Terminate", null);
                    }
                    catch (Exception e)
                    {
                        LoggerVpn.TraceMessageEx(e.Message, e.StackTrace);
                    }
                }
            }
            catch (Exception e)
            {
                LoggerVpn.TraceMessageEx(e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Logs the name, type and value of every property of each instance of `wmiClassName` in
        /// `namespaceName` whose `propertyName` equals `propertyValue`. Only the value is escaped;
        /// the class and property names go into the query as given.
        /// </summary>
        public static void GetPropertiesOfWmiClass(string namespaceName, string wmiClassName, string propertyName, string propertyValue)
        {
            try
            {
                var scope = new ManagementScope();
                scope.Path = new ManagementPath(namespaceName);

                // Create a query
                var query = new ObjectQuery("SELECT * FROM " + wmiClassName +
                                            string.Format(" WHERE {1} = \"{0}\"", EscapeWqlString(propertyValue), propertyName));

                var searcher = new ManagementObjectSearcher(scope, query);

                foreach (var managementBaseObject in searcher.Get())
                {
                    var process = (ManagementObject)managementBaseObject;
                    foreach (var property in process.Properties)
                    {
                        LoggerVpn.TraceMessage($"Property name: {property.Name}");
                        LoggerVpn.TraceMessage($"Property name: {property.Type}");
                        LoggerVpn.TraceMessage($"Property name: {property.Value}");
                    }
                }
            }
            catch (Exception e)
            {
                LoggerVpn.TraceMessageEx(e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Scans every process via WMI and, for each caption containing openvpn or vpnctrl
        /// regardless of case, logs the caption and then the owning domain and user.
        /// </summary>
        public static void GetAllProcesses()
        {
            try
            {
                var mos = new ManagementObjectSearcher(@"root\CIMV2", "SELECT * FROM Win32_Process");

                var foundFlag = false;

                foreach (var managementBaseObject in mos.Get())
                {
                    try
                    {
                        var o = (ManagementObject)managementBaseObject;

                        if (o["Caption"].ToString().Contains("openvpn", StringComparison.OrdinalIgnoreCase) ||
                            o["Caption"].ToString().Contains("vpnctrl", StringComparison.OrdinalIgnoreCase))
                        {
                            foundFlag = true;
                            LoggerVpn.TraceMessage("***************** FOUND ******************");
                            LoggerVpn.TraceMessage(string.Format("Caption: {0}", o["Caption"]));
                            LoggerVpn.TraceMessage("-----------------------------------");
                        }
                    }
                    catch (Exception e)
                    {
                        LoggerVpn.TraceMessageEx(e.Message, e.StackTrace);
                    }

                    try
                    {
                        // `foundFlag` carries the match from the first try into the owner lookup
                        // and is cleared once the owner has been logged.
                        if (foundFlag)
                        {
                            var m = (ManagementObject)managementBaseObject;
                            var inPar = m.InvokeMethod("GetOwner", null, null);

                            // Writes the name of the process and the username of the owner.
                            LoggerVpn.TraceMessage(string.Format("{0} owned by {1}\\{2}", m["Name"], inPar["Domain"], inPar["User"]));
                            foundFlag = false;
                            LoggerVpn.TraceMessage("***************** ----- ******************");
                        }
                    }
                    catch (Exception e)
                    {
                        LoggerVpn.TraceMessageEx(e.Message, e.StackTrace);
                    }
                }
            }
            catch (Exception e)
            {
                LoggerVpn.TraceMessageEx(e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Runs netsh to enable the named interface, with the window hidden, and does not wait for
        /// it to finish. Double quotes are stripped from the name so it cannot end the quoted
        /// argument early.
        /// </summary>
        private static void EnableAdapter(string interfaceName)
        {
            var psi = new ProcessStartInfo("netsh", "interface set interface \"" + (interfaceName ?? string.Empty).Replace("\"", string.Empty) + "\" enable");
            var p = new Process();
            psi.CreateNoWindow = true;
            psi.WindowStyle = ProcessWindowStyle.Hidden;
            p.StartInfo = psi;
            p.Start();
        }

        /// <summary>
        /// Same as `EnableAdapter`, but the command disables the interface and no window options
        /// are set.
        /// </summary>
        private static void DisableAdapter(string interfaceName)
        {
            var psi = new ProcessStartInfo("netsh", "interface set interface \"" + (interfaceName ?? string.Empty).Replace("\"", string.Empty) + "\" disable");
            var p = new Process { StartInfo = psi };
            p.Start();
        }

        /// <summary>
        /// Looks for a network interface whose description contains the adapter text, ignoring
        /// case. If none is found and no stop was requested, it installs the driver and scans once
        /// more. A stop request ends either scan early, and the method returns false after a
        /// stopped scan.
        /// </summary>
        public bool IsPrivateWiFiAdapterInstalled()
        {
            try
            {
                foreach (var niInterface in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (_stopThreadFlag)
                    {
                        break;
                    }

                    if (niInterface.Description.Contains("PRIVATE WiFi", StringComparison.OrdinalIgnoreCase))
                    {
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                LoggerVpn.TraceMessageEx(e.Message, e.StackTrace);
            }

            if (_stopThreadFlag)
            {
                return false;
            }

            VpnDriverInstallation.InstallVpnDriver();

            try
            {
                foreach (var niInterface in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (_stopThreadFlag)
                    {
                        break;
                    }

                    if (niInterface.Description.Contains("Private WiFi", StringComparison.OrdinalIgnoreCase))
                    {
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                LoggerVpn.TraceMessageEx(e.Message, e.StackTrace);
            }

            return false;
        }

        /// <summary>
        /// For each service whose display name contains "VPN Backend Service" (a case-sensitive
        /// match), stops it if it is running, waits up to 3333 ms, and then deletes the pwftap
        /// system driver through WMI, logging its return value.
        /// </summary>
        private static void UninstallPrivateWifiService()
        {
            var serviceController = ServiceController.GetServices();

            try
            {
                foreach (var serviceControllerItem in serviceController)
                {
                    if (serviceControllerItem.DisplayName.Contains("VPN Backend Service"))
                    {
                        try
                        {
                            if (serviceControllerItem.Status == ServiceControllerStatus.Running)
                            {
                                serviceControllerItem.Stop();
                                // If the stop does not complete in time, `WaitForStatus` throws,
                                // and the middle catch logs the error and skips the driver delete.
                                serviceControllerItem.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromMilliseconds(3333));
                            }
                            try
                            {
                                var wmiDeleteDriver = new ManagementObject
                                    (@"root\CIMV2", "Win32_SystemDriver.Name='pwftap'", null);

                                var outParams = wmiDeleteDriver.InvokeMethod("Delete",
                                                                   (ManagementBaseObject)null, null);

                                // Display results
                                // Note: The return code of the method is provided in the "returnValue" property of the outParams object
                                LoggerVpn.TraceMessage("Out parameters:");
                                LoggerVpn.TraceMessage("ReturnValue: " + outParams["ReturnValue"]);
                            }
                            catch (Exception e)
                            {
                                LoggerVpn.TraceMessageEx(e.Message, e.StackTrace);
                            }
                        }
                        catch (Exception e)
                        {
                            LoggerVpn.TraceMessageEx(e.Message, e.StackTrace);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Write("IsAvDriverServiceRunning : Exception ", e.ToString());
            }
        }

        /// <summary>
        /// Returns the `Name` of the first network adapter whose description equals the quoted text
        /// exactly, after writing its description to the console. Returns an empty string when
        /// there is no match or on any error.
        /// </summary>
        private string GetAdapterName()
        {
            try
            {
                using (var mc = new ManagementObjectSearcher(@"root\CIMV2",
               "SELECT * FROM Win32_NetworkAdapter WHERE Description = 'PRIVATE WiFi Adapter'"))
                {
                    foreach (ManagementObject moItem in mc.Get())
                    {
                        Console.WriteLine("-----------------------------------");
                        Console.WriteLine("Win32_NetworkAdapter instance");
                        Console.WriteLine("-----------------------------------");
                        Console.WriteLine("Description: {0}", moItem["Description"]);
                        return moItem["Name"].ToString();
                    }
                }
            }
            catch (Exception e)
            {
                LoggerVpn.TraceMessageEx(e.Message, e.StackTrace);
            }
            return string.Empty;
        }
    }//END VPN CLASS


    #region EventArgsAndElements

    /// <summary>
    /// One parsed cluster node; `Id` is its position among the XML nodes, not a value read from the
    /// XML.
    /// </summary>
    public class InfoXmlClusterValues
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Iso { get; set; }
    }

    public class GetUserInfoValues
    {
        public string Ip { get; set; }
        public string Description { get; set; }
        public string IsoCountry { get; set; }
    }


    public static class SafeTriggerExtensions
    {
        /// <summary>
        /// Invokes the event and returns the value `retrieveDataFunction` reads from the args after
        /// all handlers ran, so handlers can report back through the args. With no subscribers it
        /// returns the default, false for bool, and a null function always throws before the event
        /// is touched.
        /// </summary>
        public static TReturnType SafeTrigger<TEventArgs, TReturnType>(
            this EventHandler<TEventArgs> eventToTrigger,
            object sender,
            TEventArgs eventArgs,
            Func<TEventArgs, TReturnType> retrieveDataFunction)
            where TEventArgs : EventArgs
        {
            if (retrieveDataFunction == null)
            {
                throw new ArgumentNullException("retrieveDataFunction");
            }
            if (eventToTrigger != null)
            {
                eventToTrigger(sender, eventArgs);
                return retrieveDataFunction(eventArgs);
            }
            return default(TReturnType);
        }
    }

    #endregion
}
