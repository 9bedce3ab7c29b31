/*
 * Connects the desktop app to browser extensions for Chrome, Firefox and Edge through a WebSocket
 * server. Incoming text is parsed as a per-browser command or as a whitelist payload. Per-browser
 * commands update the static tracking and ad-block flags, write per-browser stats files and raise
 * static events. Outgoing commands are built as JSON strings, broadcast to every connected client,
 * and followed by a save of local settings. The static constructor wires the server and restores
 * saved states, but no message flows until StartListeningExtensions or the uninstall path starts
 * the server.
 */
using Microsoft.Win32;
using Newtonsoft.Json;
using Perpetuum;
using Setup;
using Util;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace Tracking
{
    /// <summary>
    /// All state is static and shared by every caller; the type initializer below runs once, before
    /// any member is first used.
    /// </summary>
    public static class TrackingController
    {
        #region Events

        public delegate void ChromeConnected();

        public delegate void EdgeConnected();

        public delegate void ExtensionDataReceived();

        public delegate void FirefoxConnected();

        /// <summary>
        /// Receives the list carried by a "MERGEDWHITELIST" message; the event name keeps its
        /// spelling.
        /// </summary>
        public delegate void MergedWitelistReceived(List<Util.Browser.UrlExt> list);

        public delegate void AdBlockStateChanged(bool value);

        public delegate void WhitelistReceived(List<Util.Browser.UrlExt> list);

        /// <summary>
        /// Each of these three is raised as the last step of the matching Connected* method, after
        /// the first-run handling and the reapplied saved states.
        /// </summary>
        public static event ChromeConnected OnChromeConnected;
        public static event FirefoxConnected OnFirefoxConnected;
        public static event EdgeConnected OnEdgeConnected;
        /// <summary>
        /// Raised by ChangeTrackingState even when the extension is not installed and nothing
        /// changed, so handlers should reread the flags rather than assume a change.
        /// </summary>
        public delegate void TrackingStatusChanged(Browser browser);

        public static event TrackingStatusChanged OnTrackingStatusChanged;

        /// <summary>
        /// Raised only after a "DATA" payload has been written to disk; handlers can call
        /// LoadCounters to get the new totals.
        /// </summary>
        public static event ExtensionDataReceived OnExtensionDataReceived;

        /// <summary>
        /// Raised by GlobalAdBlockEnableDisable after the flag is set and the command has been
        /// broadcast.
        /// </summary>
        public static event AdBlockStateChanged OnAdBlockStateChanged;
        public static event MergedWitelistReceived OnMergedWitelistReceived;

        /// <summary>
        /// Raised for an incoming "WHITELIST" message, which arrives only when the text fails to
        /// parse as an ExtensionMessage.
        /// </summary>
        public static event WhitelistReceived OnWitelistReceived;

        #endregion Events

        /// <summary>
        /// Root folder for the per-browser stats files built by DatabaseName.
        /// </summary>
        public static readonly string LocalAppData =
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

        /// <summary>
        /// Builds the stats path from the enum name plus "stats", with no extension: Browser.Chrome
        /// gives LocalAppData\LabelNameNoSpace\Chromestats, and Browser.EdgeChromium gives
        /// ...\EdgeChromiumstats.
        /// </summary>
        public static string DatabaseName(Browser browser)
        {
            return Path.Combine(LocalAppData, LabelSetup.LabelNameNoSpace, Enum.GetName(typeof(Browser), browser) + "stats");
        }

        /// <summary>
        /// Static field initializers run before the static constructor body, so _server already
        /// exists when the constructor subscribes to its events.
        /// </summary>
        private static WhitelistHelper _whitelistHelper = new WhitelistHelper();
        private static WebSocketServer _server = new WebSocketServer();

        #region Constructor

        /// <summary>
        /// Step order matters: logging is opened first, then the server handlers are attached, and
        /// then saved states are restored. The installed flags are restored before the tracking
        /// flags. A false installed value clears the tracking flag in its setter, and the direct
        /// assignments that follow then overwrite it with the saved tracking value. GlobalAdBlock
        /// is set here without broadcasting, because no client is connected yet.
        /// </summary>
        static TrackingController()
        {
            OpenHelperLogging();
            InitWatchers = new InitializeFileWatchers();
            _server.OnTextMsgRecvd += OnTextMsgRecvd;
            _server.OnWriteLog += (msg) => { LoggerTracking.Write("WEBSOCKET: " + msg); };
            IsExtensionChromeInstalled = Locals.SavedExtensionStatus(Browser.Chrome, false, false, true);
            IsExtensionFirefoxInstalled = Locals.SavedExtensionStatus(Browser.Firefox, false, false, true);
            IsExtensionEdgeInstalled = Locals.SavedExtensionStatus(Browser.EdgeChromium, false, false, true);

            ChromeTrackingEnabled = Locals.SavedExtensionStatus(Browser.Chrome, true);
            FirefoxTrackingEnabled = Locals.SavedExtensionStatus(Browser.Firefox, true);
            EdgeTrackingEnabled = Locals.SavedExtensionStatus(Browser.EdgeChromium, true);

            GlobalAdBlock = Locals.SavedExtensionStatus(Browser.NotSpecified, false, true);
        }

        #endregion Constructor

        #region Messages

        /// <summary>
        /// Entry point for every text frame from the server. The ExtensionMessage shape is tried
        /// first, and the whitelist shape is tried only when that parse throws, so text that parses
        /// as ExtensionMessage is never treated as a whitelist. Any exception, including one raised
        /// inside a handler or by Locals.Save, lands in the outer catch and is logged as a bad
        /// format. A parse that returns null without throwing matches neither branch and is dropped
        /// silently.
        /// </summary>
        private static void OnTextMsgRecvd(string msg)
        {
            try
            {
                ExtensionMessage extMsg = null;
          
                ExtensionMessageWhitelist extMsgWhitelist = null;

                try
                {
                    extMsg = Serializer.DeserializeObject<ExtensionMessage>(msg);
                }
                catch (Exception)
                {
                    extMsgWhitelist = Serializer.DeserializeObject<ExtensionMessageWhitelist>(msg);
                }

                if (extMsg != null)
                {
                
                    // Browser names match case-sensitively; a name other than these three is
                    // ignored, but local settings are still saved below.
                    switch (extMsg.Browser)
                    {
                        case "CHROME":
                        {
                            HandleChromeMessage(extMsg.Command, extMsg.Value);
                            break;
                        }
                        case "FIREFOX":
                        {
                            HandleFirefoxMessage(extMsg.Command, extMsg.Value);
                            break;
                        }
                        case "EDGE":
                        {
                            HandleEdgeMessage(extMsg.Command, extMsg.Value);
                            break;
                        }
                    }
                    // Saves after every per-browser message, including ones whose browser or
                    // command was not recognized.
                    Locals.Save();
                }
                else if (extMsgWhitelist != null)
                {
                    // Commands other than these two are ignored without logging.
                    switch (extMsgWhitelist.Command)
                    {
                        case "WHITELIST":
                        {
                            OnWitelistReceived?.Invoke(extMsgWhitelist.Value);
                            break;
                        }
                        case "MERGEDWHITELIST":
                        {
                            OnMergedWitelistReceived?.Invoke(extMsgWhitelist.Value);
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
                LoggerTracking.Write("Bad extension message format: " + msg);
            }
        }

        /// <summary>
        /// Only the exact string "ON" enables a setting; any other value, including null, disables
        /// it. ADBLOCKONOFF changes the single global ad-block flag, so one browser's toggle also
        /// affects the others. PROCCESSEDELEMENT is accepted and ignored, and unknown commands fall
        /// through silently.
        /// </summary>
        private static void HandleChromeMessage(string command, string value)
        {
            switch (command)
            {
                case "CONNECTED":
                {
                    LoggerTracking.Write("CHROME connected");
                    ConnectedChrome();
                    break;
                }
                case "TRACKINGONOFF":
                {
                    ChromeTrackingEnableDisable(value == "ON");
                    break;
                }
                case "ADBLOCKONOFF":
                {
                    GlobalAdBlockEnableDisable(value == "ON");
                    break;
                }
                case "DATA":
                {
                    FullStatsReceived(Browser.Chrome, value);
                    break;
                }
                case "PROCCESSEDELEMENT":
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Same dispatch as HandleChromeMessage, applied to Firefox state and Browser.Firefox
        /// stats.
        /// </summary>
        private static void HandleFirefoxMessage(string command, string value)
        {
            switch (command)
            {
                case "CONNECTED":
                {
                    LoggerTracking.Write("FIREFOX connected");
                    ConnectedFirefox();
                    break;
                }
                case "TRACKINGONOFF":
                {
                    FirefoxTrackingEnableDisable(value == "ON");
                    break;
                }
                case "ADBLOCKONOFF":
                {
                    GlobalAdBlockEnableDisable(value == "ON");
                    break;
                }
                case "DATA":
                {
                    FullStatsReceived(Browser.Firefox, value);
                    break;
                }
                case "PROCCESSEDELEMENT":
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Same dispatch as HandleChromeMessage, applied to Browser.EdgeChromium; the incoming
        /// browser tag for it is "EDGE".
        /// </summary>
        private static void HandleEdgeMessage(string command, string value)
        {
            switch (command)
            {
                case "CONNECTED":
                {
                    LoggerTracking.Write("EDGE connected");
                    ConnectedEdge();
                    break;
                }
                case "TRACKINGONOFF":
                {
                    EdgeTrackingEnableDisable(value == "ON");
                    break;
                }
                case "ADBLOCKONOFF":
                {
                    GlobalAdBlockEnableDisable(value == "ON");
                    break;
                }
                case "DATA":
                {
                    FullStatsReceived(Browser.EdgeChromium, value);
                    break;
                }
                case "PROCCESSEDELEMENT":
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Declared async void, so the caller neither waits for the write nor sees its errors; the
        /// catch here is the only place a failed write is reported. The log entry and the event
        /// come only after the file write completes.
        /// </summary>
        private static async void FullStatsReceived(Browser browser, string data)
        {
            try
            {
                await SaveCounters(browser, data);
                LoggerTracking.Write("DATA SAVED: " + data);
                OnExtensionDataReceived?.Invoke();
            }
            catch
            {
                LoggerTracking.Write("Bad extension stats");
            }
        }

        #endregion Messages

        #region Implementation

        /// <summary>
        /// A single flag for all browsers, set through GlobalAdBlockEnableDisable or by the static
        /// constructor.
        /// </summary>
        public static bool GlobalAdBlock { get; private set; }

        public static bool ChromeTrackingEnabled { get; private set; }
        public static void ChromeTrackingEnableDisable(bool value)
        {
            TrackingEnableDisable(Browser.Chrome, value);
        }

        public static bool FirefoxTrackingEnabled { get; private set; }
        public static void FirefoxTrackingEnableDisable(bool value)
        {
            TrackingEnableDisable(Browser.Firefox, value);
        }

        public static bool EdgeTrackingEnabled { get; private set; }
        public static void EdgeTrackingEnableDisable(bool value)
        {
            TrackingEnableDisable(Browser.EdgeChromium, value);
        }

        /// <summary>
        /// Passing Browser.NotSpecified or any other unlisted value makes ChangeTrackingState throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static void TrackingEnableDisable(Browser browser, bool value)
        {
            ChangeTrackingState(browser, value);
        }

        /// <summary>
        /// Broadcast to every connected client with the browser tag "NOTSPECIFIED" and an empty
        /// value.
        /// </summary>
        public static void Scramble()
        {
            SendMessage(Browser.NotSpecified, Messages.SCRAMBLE, "", false);
        }

        /// <summary>
        /// Sends the command only and leaves GlobalAdBlock unchanged; GlobalAdBlockEnableDisable
        /// updates the flag and also raises the event.
        /// </summary>
        public static void ChangeAdBlockState(bool value)
        {
            SendMessage(Browser.NotSpecified, Messages.ADBLOCKERONOFF, value ? "ON" : "OFF", false);
        }

        /// <summary>
        /// Goes through SendMessage's UNINSTALL branch, so the caller is blocked for about five
        /// seconds while the command is repeated.
        /// </summary>
        public static void UninstallExtension()
        {
            SendMessage(Browser.NotSpecified, Messages.UNINSTALL, "", false);
        }

        #endregion Implementation

        #region Enums

        /// <summary>
        /// Member names travel verbatim in the "Command" field through Enum.GetName, so renaming a
        /// member changes what the extensions receive.
        /// </summary>
        public enum Messages
        {
            SCRAMBLE,
            TRACKINGONOFF,
            ADBLOCKERONOFF,
            SETLANGUAGE,
            TRIALPRO,
            WHITELIST,
            MERGEDWHITELIST,
            UNINSTALL
        }

        #endregion Enums

        #region Expiration

        public static void NotifyExpired()
        {
        }

        #endregion Expiration

        #region Registry and first run

        public static bool CheckIfChromeFirstInstall()
        {
            return CheckIfFirstInstall(Browser.Chrome);
        }

        public static bool CheckIfFirefoxFirstInstall()
        {
            return CheckIfFirstInstall(Browser.Firefox);
        }

        public static bool CheckIfEdgeFirstInstall()
        {
            return CheckIfFirstInstall(Browser.EdgeChromium);
        }

        /// <summary>
        /// Returns false only when the per-browser value exists under the HKCU subkey. A missing
        /// subkey (OpenSubKey returns null), a missing value, or any exception all return true. An
        /// unlisted browser throws inside the try, and the catch turns that into true.
        /// </summary>
        private static bool CheckIfFirstInstall(Browser browser)
        {
            try
            {
                string sub = $"SOFTWARE\\{LabelSetup.LabelNameNoSpace}Validity";
                using (var key = Registry.CurrentUser.OpenSubKey(sub))
                {
                    string runValue;
                    switch (browser)
                    {
                        case Browser.Chrome:
                        {
                            runValue = "Chrome1stRun";
                            break;
                        }
                        case Browser.Firefox:
                        {
                            runValue = "Firefox1stRun";
                            break;
                        }
                        case Browser.EdgeChromium:
                        {
                            runValue = "Edge1stRun";
                            break;
                        }
                        default:
                        {
                            throw new Exception("Unknown browser in check first install.");
                        }
                    }

                    if (key?.GetValue(runValue) != null)
                    {
                        return false;
                    }
                    return true;
                }
            }
            catch (Exception)
            {
                // No operation silent, this value can be not set so it will throw some exception.
            }
            return true;
        }

        #endregion Registry and first run

        #region Connected methods

        /// <summary>
        /// Runs on the thread that delivered the CONNECTED message and blocks it for two seconds
        /// after sending registration and whitelist. On a first install it turns ad blocking and
        /// Chrome tracking off and marks the registry. OpenSubKey with write access returns null
        /// when the subkey is absent; nothing is written in that case, so the first-run branch runs
        /// again on the next connect. Saved states are then reapplied and broadcast before
        /// OnChromeConnected fires.
        /// </summary>
        public static void ConnectedChrome()
        {
            IsExtensionChromeInstalled = true;
            SendRegistration(ExpirationDate);
            SendNewWhitelist();
            Task.Delay(2000).Wait();

            if (CheckIfChromeFirstInstall())
            {
                ChangeAdBlockState(false);
                ChangeTrackingState(Browser.Chrome, false);

                try
                {
                    string sub = $"SOFTWARE\\{LabelSetup.LabelNameNoSpace}Validity";
                    using (var key = Registry.CurrentUser.OpenSubKey(sub, true))
                    {
                        key?.SetValue("Chrome1stRun", "True", RegistryValueKind.String);
                    }
                }
                catch (Exception)
                {
                    // Ignore
                }
            }

            // Save and load both in one step
            TrackingEnableDisable(Browser.Chrome, Locals.SavedExtensionStatus(Browser.Chrome, true));
            GlobalAdBlockEnableDisable(Locals.SavedExtensionStatus(Browser.NotSpecified, false, true));
            OnChromeConnected?.Invoke();
        }

        /// <summary>
        /// Same sequence as ConnectedChrome, using the Firefox registry value and Firefox tracking
        /// state.
        /// </summary>
        public static void ConnectedFirefox()
        {
            IsExtensionFirefoxInstalled = true;
            SendRegistration(ExpirationDate);
            SendNewWhitelist();
            Task.Delay(2000).Wait();

            if (CheckIfFirefoxFirstInstall())
            {
                ChangeAdBlockState(false);
                ChangeTrackingState(Browser.Firefox, false);

                try
                {
                    string sub = $"SOFTWARE\\{LabelSetup.LabelNameNoSpace}Validity";
                    using (var key = Registry.CurrentUser.OpenSubKey(sub, true))
                    {
                        key?.SetValue("Firefox1stRun", "True", RegistryValueKind.String);
                    }
                }
                catch (Exception)
                {
                    // Ignore
                }
            }

            // Save and load both in one step
            TrackingEnableDisable(Browser.Firefox, Locals.SavedExtensionStatus(Browser.Firefox, true));
            GlobalAdBlockEnableDisable(Locals.SavedExtensionStatus(Browser.NotSpecified, false, true));
            OnFirefoxConnected?.Invoke();
        }

        /// <summary>
        /// Same sequence as ConnectedChrome, using the Edge registry value and Browser.EdgeChromium
        /// tracking state.
        /// </summary>
        public static void ConnectedEdge()
        {
            IsExtensionEdgeInstalled = true;
            SendRegistration(ExpirationDate);
            SendNewWhitelist();
            Task.Delay(2000).Wait();

            if (CheckIfEdgeFirstInstall())
            {
                ChangeAdBlockState(false);
                ChangeTrackingState(Browser.EdgeChromium, false);
                try
                {
                    string sub = $"SOFTWARE\\{LabelSetup.LabelNameNoSpace}Validity";
                    using (var key = Registry.CurrentUser.OpenSubKey(sub, true))
                    {
                        key?.SetValue("Edge1stRun", "True", RegistryValueKind.String);
                    }
                }
                catch (Exception)
                {
                    // Ignore
                }
            }

            // Save and load both in one step
            TrackingEnableDisable(Browser.EdgeChromium, Locals.SavedExtensionStatus(Browser.EdgeChromium, true));
            GlobalAdBlockEnableDisable(Locals.SavedExtensionStatus(Browser.NotSpecified, false, true));
            OnEdgeConnected?.Invoke();
        }

        /// <summary>
        /// The getter has a side effect: when Status reports Chrome itself as not installed, it
        /// clears ChromeTrackingEnabled and returns false whatever the stored flag holds. Setting
        /// false also clears tracking, while setting true leaves tracking as it was.
        /// </summary>
        public static bool IsExtensionChromeInstalled
        {
            get
            {
                if (Status.ChromeBrowserInstalled == false)
                {
                    ChromeTrackingEnabled = false;
                    return false;
                }
                return _chromeExtensionInstalled;
            }
            set
            {
                _chromeExtensionInstalled = value;
                if (_chromeExtensionInstalled == false)
                {
                    ChromeTrackingEnabled = false;
                }
            }
        }
        /// <summary>
        /// Same rules as IsExtensionChromeInstalled, applied to Firefox and FirefoxTrackingEnabled.
        /// </summary>
        public static bool IsExtensionFirefoxInstalled
        {
            get
            {
                if (Status.FirefoxBrowserInstalled == false)
                {
                    FirefoxTrackingEnabled = false;
                    return false;
                }
                return _firefoxExtensionInstalled;
            }
            set
            {
                _firefoxExtensionInstalled = value;
                if (_firefoxExtensionInstalled == false)
                {
                    FirefoxTrackingEnabled = false;
                }
            }
        }

        /// <summary>
        /// Same rules as IsExtensionChromeInstalled, applied to Edge and EdgeTrackingEnabled.
        /// </summary>
        public static bool IsExtensionEdgeInstalled
        {
            get
            {
                if (Status.EdgeChromiumBrowserInstalled == false)
                {
                    EdgeTrackingEnabled = false;
                    return false;
                }
                return _edgeExtensionInstalled;
            }
            set
            {
                _edgeExtensionInstalled = value;
                if (_edgeExtensionInstalled == false)
                {
                    EdgeTrackingEnabled = false;
                }
            }
        }
        #endregion Connected methods

        #region Helpers

        /// <summary>
        /// Assigned once in the static constructor; DisposeWatchers tolerates it being null.
        /// </summary>
        public static InitializeFileWatchers InitWatchers;
        public static void DisposeWatchers()
        {
            if (InitWatchers != null)
            {
                InitWatchers.DisposeWatchers();
            }
        }
        /// <summary>
        /// Swallows save errors so that sending a command never fails because of settings storage.
        /// Locals.Save in OnTextMsgRecvd is not wrapped this way, and its failure is logged as a
        /// bad message.
        /// </summary>
        public static void LocalsSave()
        {
            try
            {
                Locals.Save();
            }
            catch (Exception)
            {
                // Ignore
            }
        }

        #endregion Helpers

        #region Listener/websocket related

        private static void HandleUpgrade(Socket client, string data)
        {
        }

        /// <summary>
        /// Builds a WebSocket handshake accept value: it appends the fixed handshake GUID to the
        /// client's key, hashes the result with SHA-1 and encodes it as Base64. The regex's "."
        /// stops at the newline, and Trim removes the trailing carriage return.
        /// </summary>
        private static string GetUpgradeHash(string data)
        {
            const string guid = "258EAFA5-E914-47DA-95CA-C5AB0DC85B11";

            var message = new Regex("Sec-WebSocket-Key: (.*)").Match(data).Groups[1].Value.Trim();
            string keyWithGuid = message + guid;
            byte[] keyBytes = Encoding.UTF8.GetBytes(keyWithGuid);
            var hashed = SHA1.Create().ComputeHash(keyBytes);

            return Convert.ToBase64String(hashed);
        }

        /// <summary>
        /// Changes the flag and broadcasts only when the browser's extension is installed. The
        /// installed getter itself may clear the flag. The status event fires in both cases, but an
        /// unlisted browser throws before the event is raised.
        /// </summary>
        public static void ChangeTrackingState(Browser browser, bool value)
        {
            switch (browser)
            {
                case Browser.Chrome:
                {
                    if (IsExtensionChromeInstalled)
                    {
                        ChromeTrackingEnabled = value;
                        SendMessage(Browser.Chrome, Messages.TRACKINGONOFF, value ? "ON" : "OFF", false);
                    }
                    break;
                }
                case Browser.Firefox:
                {
                    if (IsExtensionFirefoxInstalled)
                    {
                        FirefoxTrackingEnabled = value;
                        SendMessage(Browser.Firefox, Messages.TRACKINGONOFF, value ? "ON" : "OFF", false);
                    }
                    break;
                }
                case Browser.EdgeChromium:
                {
                    if (IsExtensionEdgeInstalled)
                    {
                        SendMessage(Browser.EdgeChromium, Messages.TRACKINGONOFF, value ? "ON" : "OFF", false);
                        EdgeTrackingEnabled = value;
                    }
                    break;
                }
                default:
                    throw new ArgumentOutOfRangeException(nameof(browser), browser, null);
            }
            OnTrackingStatusChanged?.Invoke(browser);
        }

        /// <summary>
        /// Broadcasts a TRIALPRO message whose shape differs from SendMessage: it has "Regged" and
        /// "Expire" fields in place of "Value". Unlike SendMessage, it does not save local settings
        /// afterwards.
        /// </summary>
        public static void SendRegistration(string expiration)
        {
            if (_server == null)
            {
                return;
            }

            // The Regged value is "0x1" when Setup.Helper.IsRegistered is true and "0xa"
            // otherwise, and the browser tag is always "NOTSPECIFIED".
            var json = "{" +
                       "\"Browser\": \"" + Enum.GetName(typeof(Browser), Browser.NotSpecified).ToUpper() + "\", " +
                       "\"Command\": \"" + Enum.GetName(typeof(Messages), Messages.TRIALPRO) + "\", " +
                       "\"Regged\": \"" + (Setup.Helper.IsRegistered ? "0x1" : "0xa") + "\", " +
                       "\"Expire\": \"" + expiration + "\"" +
                       "}";

            _server.Broadcast(json);
        }

        public static void SendNewWhitelist()
        {
            SendWhitelist(isMergedWhitelist: false);
        }

        public static void SendMergedWhitelist()
        {
            SendWhitelist(isMergedWhitelist: true);
        }

        /// <summary>
        /// Both variants load and send the same whitelist and differ only in the Command name. The
        /// data is passed as raw JSON, so "Value" carries the serialized object itself rather than
        /// a quoted string.
        /// </summary>
        private static void SendWhitelist(bool isMergedWhitelist)
        {
            var data = Serializer.SerializeObject(UrlExclusionsWhiteList.Load());
            var messageType = isMergedWhitelist ? Messages.MERGEDWHITELIST : Messages.WHITELIST;

            SendMessage(Browser.NotSpecified, messageType, data, true);
        }

        public static void SetExtensionLanguage(string lang)
        {
            SendMessage(Browser.NotSpecified, Messages.SETLANGUAGE, lang, false);
        }

        /// <summary>
        /// Builds the JSON by concatenation. For example, (Chrome, TRACKINGONOFF, "ON", false)
        /// gives {"Browser": "CHROME", "Command": "TRACKINGONOFF", "Value": "ON"}. The browser tag
        /// is the upper-cased enum name, so Edge messages go out as "EDGECHROMIUM" while incoming
        /// ones use "EDGE". Every message is broadcast to all clients, whatever browser it names.
        /// </summary>
        private static void SendMessage(Browser browserType, Messages message, string value, bool valueIsJson)
        {
            if (_server == null)
            {
                return;
            }

            string json;
            if (valueIsJson)
            {
                json = "{" +
                       "\"Browser\": \"" + Enum.GetName(typeof(Browser), browserType).ToUpper() + "\", " +
                       "\"Command\": \"" + Enum.GetName(typeof(Messages), message) + "\", " +
                       "\"Value\": " + value +
                       "}";
            }
            else
            {
                json = "{" +
                       "\"Browser\": \"" + Enum.GetName(typeof(Browser), browserType).ToUpper() + "\", " +
                       "\"Command\": \"" + Enum.GetName(typeof(Messages), message) + "\", " +
                       "\"Value\": \"" + value + "\"" +
                       "}";
            }

            _server.Broadcast(json);

            // An UNINSTALL command is sent five more times, one second apart, for six broadcasts
            // in all, blocking the caller for about five seconds.
            if (message == Messages.UNINSTALL)
            {
                for (int i = 0; i < 5; i++)
                {
                    json = "{" +
                           "\"Browser\": \"" + Enum.GetName(typeof(Browser), browserType).ToUpper() + "\", " +
                           "\"Command\": \"" + Enum.GetName(typeof(Messages), message) + "\", " +
                           "\"Value\": \"" + value + "\"" +
                           "}";
                    _server.Broadcast(json);
                    Task.Delay(1000).Wait();
                }
            }

            // Reached after every broadcast, but skipped when _server is null.
            LocalsSave();
        }

        /// <summary>
        /// AutoResetEventProcess lets the Edge uninstall path wait until the Chrome path has a
        /// window or has given up. The two Finished events are set by the connected handlers once
        /// the UNINSTALL command has been sent.
        /// </summary>
        static readonly AutoResetEvent AutoResetEventProcess = new AutoResetEvent(false);
        static readonly AutoResetEvent AutoResetEventChromeFinished = new AutoResetEvent(false);
        static readonly AutoResetEvent AutoResetEventEdgeFinished = new AutoResetEvent(false);

        /// <summary>
        /// Start runs on a pool thread, but the caller waits for it, so this returns only after
        /// Start returns. Stop runs on the calling thread.
        /// </summary>
        private static void StartStopListener(bool start)
        {
            LoggerTracking.Write((start ? "Starting" : "Stopping") + "  extension listener");
            if (start)
            {
                Task.Run(() => { _server.Start(); }).Wait();
            }
            else
            {
                _server.Stop();
            }
        }

        /// <summary>
        /// Fetches the remote whitelist before the server starts accepting extension connections.
        /// </summary>
        public static void StartListeningExtensions()
        {
            _whitelistHelper.GetRemoteWhitelist();
            StartStopListener(true);
        }

        public static void StopListeningExtensions()
        {
            try
            {
                StartStopListener(false);
            }
            catch (Exception)
            {
                // Ignore
            }
        }

        #endregion Listener/websocket related

        #region Settings & states

        private static bool _chromeExtensionInstalled;
        private static bool _edgeExtensionInstalled;
        private static bool _firefoxExtensionInstalled;

        /// <summary>
        /// Updates the shared flag first, so event handlers see the new value, then broadcasts and
        /// raises the event.
        /// </summary>
        public static void GlobalAdBlockEnableDisable(bool value)
        {
            GlobalAdBlock = value;
            ChangeAdBlockState(value);
            OnAdBlockStateChanged?.Invoke(value);
        }

        #endregion Settings & states

        #region Uninstall

        /// <summary>
        /// Always releases AutoResetEventProcess when the extension is absent, so the Edge path is
        /// not held back. Otherwise it starts Chrome if no chrome process runs, then polls until
        /// some chrome process has a main window or TimeoutNotExpired(start, 9) fails, and then
        /// releases the event. If an exception is thrown before that point, the event is not set,
        /// and the Edge path waits its full 11111 ms.
        /// </summary>
        public static void StartChromeOnUninstall(bool extensionChromeInstalled)
        {
            if (extensionChromeInstalled == false)
            {
                LoggerIa.Write("StartChromeOnUninstall: Chrome installed: " + Status.ChromeBrowserInstalled +
                               " Extension installed: " + IsExtensionChromeInstalled);
                AutoResetEventProcess.Set();
                return;
            }

            try
            {
                bool isChromeProcessRunning = Status.IsProcessRunning("chrome");
                LoggerIa.Write("Chrome is running: " + isChromeProcessRunning.ToString());
                if (isChromeProcessRunning == false)
                {
                    ChromeHelpers.StartChrome();
                }

                bool hasWindow = false;
                DateTime start = DateTime.Now;
                while (hasWindow == false && Setup.Helper.TimeoutNotExpired(start, 9))
                {
                    foreach (Process p in Process.GetProcessesByName("chrome"))
                    {
                        if (p.MainWindowHandle != IntPtr.Zero)
                        {
                            hasWindow = true;
                            break;
                        }
                    }
                }

                AutoResetEventProcess.Set();


                isChromeProcessRunning = Status.IsProcessRunning("chrome");
                LoggerIa.Write("Chrome is running: " + isChromeProcessRunning.ToString());
            }
            catch (Exception ex)
            {
                LoggerIa.Write("SendUninstallChrome Exception: " + ex);

            }
        }


        /// <summary>
        /// Returns without touching any event when the extension is absent. If Edge is not running,
        /// it waits up to 11111 ms for the Chrome path's signal before starting Edge, so the two
        /// browsers start one after the other. If Edge is already running, there is no wait. It
        /// then polls for an msedge main window until TimeoutNotExpired(start, 11) fails.
        /// </summary>
        public static void StartEdgeOnUninstall(bool isExtensionEdgeChromiumInstalled)
        {
            if (isExtensionEdgeChromiumInstalled == false)
            {
                LoggerIa.Write("StartEdgeOnUninstall: Edge installed: " + Status.EdgeChromiumBrowserInstalled +
                               " Extension installed: " + IsExtensionEdgeInstalled);
                return;
            }

            try
            {
                bool isEdgeIsRunning = Status.IsProcessRunning("msedge");
                LoggerIa.Write("Edge Chromium is running: " + isEdgeIsRunning.ToString());
                if (isEdgeIsRunning == false)
                {
                    AutoResetEventProcess.WaitOne(11111);
                    EdgeChromiumHelpers.StartEdgeChromium();
                }
                bool hasWindow = false;
                DateTime start = DateTime.Now;
                while (hasWindow == false && Setup.Helper.TimeoutNotExpired(start, 11))
                {
                    foreach (Process p in Process.GetProcessesByName("msedge"))
                    {
                        if (p.MainWindowHandle != IntPtr.Zero)
                        {
                            hasWindow = true;
                            break;
                        }
                    }
                }

                isEdgeIsRunning = Status.IsProcessRunning("msedge");
                LoggerIa.Write("Edgium is running: " + isEdgeIsRunning.ToString() + " has window: " + hasWindow.ToString());
            }
            catch (Exception ex)
            {
                LoggerIa.Write("SendUninstallEdgeChromium Exception2: " + ex);

            }
        }

        /// <summary>
        /// The live flag or an offline check decides whether each browser needs work; if neither
        /// does, nothing starts. The connected handlers are subscribed before the server starts, so
        /// a CONNECTED message from either extension leads to an UNINSTALL broadcast. The browser
        /// tasks are waited on for up to 33333 ms, and then each Finished event for up to 66666 ms,
        /// so the worst-case wait is a little over two and a half minutes.
        /// </summary>
        public static void TryRemoveChromeAndEdgeExtensions()
        {
            bool isExtensionChromeInstalled = IsExtensionChromeInstalled || Status.IsExtensionChromeInstalledOffline();
            bool isExtensionEdgeChromiumInstalled = IsExtensionEdgeInstalled || Status.IsExtensionEdgeChromiumInstalledOffline();

            if (isExtensionChromeInstalled == false && isExtensionEdgeChromiumInstalled == false)
            {
                return;
            }

            OnChromeConnected += TrackingController_ChromeConnected;
            OnEdgeConnected += TrackingController_EdgeChromiumConnected;

            StartStopListener(true);

            Task chromeTask = Task.Factory.StartNew(() => { StartChromeOnUninstall(isExtensionChromeInstalled); }).
               ContinueWith((logger) => { LoggerIa.Write("TryRemoveChromeAndEdgeExtensions: Uninstall Chrome ex is finished"); });

            Task edgeTask = Task.Factory.StartNew(() => { StartEdgeOnUninstall(isExtensionEdgeChromiumInstalled); }).
                ContinueWith((logger) => { LoggerIa.Write("TryRemoveChromeAndEdgeExtensions: Uninstall Edge ex is finished"); }); ;

            List<Task> tasks = new List<Task>() { chromeTask, edgeTask };
            try
            {
                // WaitAll returns false on timeout rather than throwing. The waited tasks are the
                // ContinueWith tasks, which complete even when the browser method failed.
                Task.WaitAll(tasks.ToArray(), 33333);
                if (tasks.Count > 0)
                {
                    for (int i = 0; i < tasks.Count; i++)
                    {
                        bool result = tasks[i].IsCompleted;
                        LoggerIa.Write($"TryRemoveChromeAndEdgeExtensions: Task status result: {i} is completed: {result}");

                    }
                }
                LoggerIa.Write("TryRemoveChromeAndEdgeExtensions: Tasks are completed or timeout occured");

            }
            catch (Exception ex)
            {
                LoggerIa.Write("TryRemoveChromeAndEdgeExtensions: ", 2182, ex.StackTrace, ex.Message);

            }


            if (isExtensionChromeInstalled)
            {
                AutoResetEventChromeFinished.WaitOne(66666);
            }

            if (isExtensionEdgeChromiumInstalled)
            {
                AutoResetEventEdgeFinished.WaitOne(66666);
            }

            LoggerIa.Write("Finished");
        }

        /// <summary>
        /// Runs inside ConnectedChrome's event call, after its two-second delay and first-run
        /// handling. It waits five more seconds before the uninstall broadcast, which goes to every
        /// client, and then releases the waiting uninstall path.
        /// </summary>
        private static void TrackingController_ChromeConnected()
        {
            Task.Delay(5000).Wait();
            UninstallExtension();
            AutoResetEventChromeFinished.Set();
        }

        /// <summary>
        /// Same as the Chrome handler, releasing AutoResetEventEdgeFinished instead.
        /// </summary>
        private static void TrackingController_EdgeChromiumConnected()
        {
            Task.Delay(5000).Wait();
            UninstallExtension();
            AutoResetEventEdgeFinished.Set();
        }
        #endregion Uninstall

        #region Registration and periodic checks
        /// <summary>
        /// Returns the saved expiration when it is not blank. Otherwise it computes Unix seconds
        /// for now plus WillExpireInDays, for example now plus 604800 when WillExpireInDays is 7.
        /// The computed value is not stored, so each read yields a newer value.
        /// </summary>
        public static string ExpirationDate
        {
            get
            {
                return !string.IsNullOrWhiteSpace(Setup.Written.ExpirationDate)
                    ? Setup.Written.ExpirationDate
                    // new (trial) expiration is set only if setting ExpirationDate is empty
                    : ((long)(DateTime.UtcNow.AddDays(WillExpireInDays) - new DateTime(1970, 1, 1))
                        .TotalSeconds).ToString();
            }
        }
        /// <summary>
        /// Uses the same expiration rule as ExpirationDate, but Regged is always "0xa" here,
        /// whereas SendRegistration checks IsRegistered.
        /// </summary>
        public static string ExpSerializedInfo
        {
            get
            {
                return Serializer.SerializeObject(new FirstRunInfo()
                {
                    Regged = "0xa",
                    Expire = !string.IsNullOrWhiteSpace(Setup.Written.ExpirationDate)
                        ? Setup.Written.ExpirationDate
                        // new (trial) expiration is set only if setting ExpirationDate is empty
                        : ((long)(DateTime.UtcNow.AddDays(WillExpireInDays) - new DateTime(1970, 1, 1))
                            .TotalSeconds).ToString()
                });
            }
        }

        /// <summary>
        /// Defaults to 0, in which case an unset expiration resolves to the current time.
        /// </summary>
        public static int WillExpireInDays { get; set; }

        /// <summary>
        /// Only the construction matters; the instance is not kept.
        /// </summary>
        public static void OpenHelperLogging()
        {
            HelperLogging _ = new HelperLogging();
        }

        #endregion Registration and periodic checks

        #region Statistics

        /// <summary>
        /// Reads the three per-browser stats files and sums them. A missing or unreadable file, or
        /// content that deserializes to null, counts as empty stats. Each DomainN comes from the
        /// browser with the highest CounterN, and ties go to the first in Chrome, Firefox, Edge
        /// order. For example, Counter1 values of 3, 5 and 5 take Domain1 from Firefox.
        /// </summary>
        public static ExtensionStats LoadCounters()
        {
            ExtensionStats stats1 = new ExtensionStats();
            ExtensionStats stats2 = new ExtensionStats();
            ExtensionStats stats3 = new ExtensionStats();

            try
            {
                if (File.Exists(DatabaseName(Browser.Chrome)))
                {
                    stats1 = Serializer.DeserializeObject<ExtensionStats>(File.ReadAllText(DatabaseName(Browser.Chrome)));
                }
            }
            catch (Exception)
            {
                // Ignore
            }
            try
            {
                if (File.Exists(DatabaseName(Browser.Firefox)))
                {
                    stats2 = Serializer.DeserializeObject<ExtensionStats>(File.ReadAllText(DatabaseName(Browser.Firefox)));
                }
            }
            catch
            {
                // Ignore
            }
            try
            {
                if (File.Exists(DatabaseName(Browser.EdgeChromium)))
                {
                    stats3 = Serializer.DeserializeObject<ExtensionStats>(File.ReadAllText(DatabaseName(Browser.EdgeChromium)));
                }
            }
            catch
            {
                // Ignore 
            }

            if (stats1 == null)
            {
                stats1 = new ExtensionStats();
            }

            if (stats2 == null)
            {
                stats2 = new ExtensionStats();
            }
            if (stats3 == null)
            {
                stats3 = new ExtensionStats();
            }

            var current = new ExtensionStats
            {
                AllTime = stats1.AllTime + stats2.AllTime + stats3.AllTime,
                ThisYear = stats1.ThisYear + stats2.ThisYear + stats3.ThisYear,
                ThisMonth = stats1.ThisMonth + stats2.ThisMonth + stats3.ThisMonth,
                ThisWeek = stats1.ThisWeek + stats2.ThisWeek + stats3.ThisWeek,
                ThisDay = stats1.ThisDay + stats2.ThisDay + stats3.ThisDay,
                Counter1 = stats1.Counter1 + stats2.Counter1 + stats3.Counter1,
                Counter2 = stats1.Counter2 + stats2.Counter2 + stats3.Counter2,
                Counter3 = stats1.Counter3 + stats2.Counter3 + stats3.Counter3,
                Counter4 = stats1.Counter4 + stats2.Counter4 + stats3.Counter4
            };


            var stats = new List<ExtensionStats>() { stats1, stats2, stats3 };
            int cnt1Max = stats.Max(x => x.Counter1);
            current.Domain1 = stats.FirstOrDefault(x => x.Counter1 == cnt1Max)?.Domain1;

            int cnt2Max = stats.Max(x => x.Counter2);
            current.Domain2 = stats.FirstOrDefault(x => x.Counter2 == cnt2Max)?.Domain2;

            int cnt3Max = stats.Max(x => x.Counter3);
            current.Domain3 = stats.FirstOrDefault(x => x.Counter3 == cnt3Max)?.Domain3;

            int cnt4Max = stats.Max(x => x.Counter4);
            current.Domain4 = stats.FirstOrDefault(x => x.Counter4 == cnt4Max)?.Domain4;

            return current;
        }

        /// <summary>
        /// Creates the folder if needed and overwrites the file with the extension's raw text
        /// without checking it; LoadCounters later treats unparsable content as empty stats.
        /// </summary>
        private static async Task SaveCounters(Browser browser, string stats)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(DatabaseName(browser)));
            using (StreamWriter sw = new StreamWriter(DatabaseName(browser), append: false))
            {
                await sw.WriteAsync(stats);
            }
        }

        #endregion Statistics
    }
}
