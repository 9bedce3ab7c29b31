using System;
using System.Diagnostics;
using System.IO;
using Setup;
using Util;

namespace Tracking
{
    public static class Status
    {
        #region Chrome

        private static bool _chromeInstalled;

        public static bool ChromeBrowserInstalled
        {
            get
            {
                _chromeInstalled = !string.IsNullOrWhiteSpace(Helper.GetChromeVersion());
                return _chromeInstalled;
            }
            set => _chromeInstalled = value;
        }

        #endregion

        #region Edge Chromium

        private static bool _edgeChromiumInstalled;

        public static bool EdgeChromiumBrowserInstalled
        {
            get
            {
                _edgeChromiumInstalled = !string.IsNullOrWhiteSpace(Helper.GetEdgeChromiumVersion());
                return _edgeChromiumInstalled;
            }
            set => _edgeChromiumInstalled = value;
        }

        #endregion

        #region Firefox

        private static bool _fireFoxInstalled;

        public static bool FirefoxBrowserInstalled
        {
            get
            {
                _fireFoxInstalled = !string.IsNullOrWhiteSpace(Helper.GetFirefoxPath().Item2);
                return _fireFoxInstalled;
            }
            set => _fireFoxInstalled = value;
        }

        #endregion

        public static bool IsProcessRunning(string processName)
        {
            Process[] processesByName;
            try
            {
                processesByName = Process.GetProcessesByName(processName);
            }
            catch (Exception)
            {
                return false;
            }

            if (processesByName.Length == 0)
                return false;

            try
            {
                foreach (var process in processesByName)
                {
                    try
                    {
                        if (!process.HasExited && process.MainWindowHandle != IntPtr.Zero)
                            return true;
                    }
                    catch (Exception)
                    {

                    }
                }
                return false;
            }
            finally
            {
                foreach (var process in processesByName)
                    process.Dispose();
            }
        }

        public static bool IsExtensionEdgeChromiumInstalledOffline()
        {
            if (!EdgeChromiumBrowserInstalled)
                return false;

            var isInstalled = false;
            foreach (var path in InitializeFileWatchers.GetFoldersEdge())
            {
                var extensionsFolder = Path.Combine(path, "Extensions");
                if (!Directory.Exists(extensionsFolder))
                    continue;

                if (Directory.Exists(Path.Combine(extensionsFolder, LabelExtensions.EdgeChromiumFileName)))
                {
                    isInstalled = true;
                    break;
                }
            }

            return isInstalled;
        }

        public static bool IsExtensionFirefoxInstalledOffline()
        {
            if (!FirefoxBrowserInstalled)
                return false;

            var isInstalled = false;

            foreach (var path in InitializeFileWatchers.GetRoamingProfileFolders())
            {
                var extensionsFolder = Path.Combine(path, "extensions");
                if (!Directory.Exists(extensionsFolder))
                    continue;

                if (File.Exists(Path.Combine(extensionsFolder, LabelExtensions.FirefoxFileName)))
                {
                    isInstalled = true;
                    break;
                }
            }

            return isInstalled;
        }

        public static bool IsExtensionChromeInstalledOffline()
        {
            if (!ChromeBrowserInstalled)
                return false;

            var isInstalled = false;
            foreach (var path in InitializeFileWatchers.GetFoldersChrome())
            {
                var extensionsFolder = Path.Combine(path, "Extensions");
                if (!Directory.Exists(extensionsFolder))
                    continue;

                if (Directory.Exists(Path.Combine(extensionsFolder, LabelExtensions.ChromeFileName)))
                {
                    isInstalled = true;
                    break;
                }
            }

            return isInstalled;
        }
    }
}
