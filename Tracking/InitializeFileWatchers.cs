using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;
using Setup;
using Util;
using Util.Browser;
using Util.RegTools;
using Logger = Util.Logger;

namespace Tracking
{
    public class InitializeFileWatchers
    {
        #region Get Browser profile folders

        public static string GetBaseFolderChrome()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Google\Chrome\User Data";
        }

        public static string GetBaseFolderEdge()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Microsoft\Edge\User Data";
        }
        public static List<string> GetFoldersChrome()
        {
            var list = new List<string>();
            var path = GetBaseFolderChrome();
            if (Directory.Exists(path))
            {
                var defaultProfile = path + @"\Default";

                var profiles2 = new string[0];

                try
                {
                    profiles2 = Directory.GetDirectories(path, "Profile*");
                }
                catch (Exception e)
                {
                    Logger.Write("Chrome.GetFolders: directories", 74, e.Message, e.Message);
                }

                if (Directory.Exists(defaultProfile))
                {
                    list.Add(path + @"\Default");
                }

                if (profiles2.Length > 0)
                {
                    list.AddRange(profiles2);
                }
            }

            return list;
        }

        public static List<string> GetFoldersEdge()
        {
            var list = new List<string>();
            var path = GetBaseFolderEdge();
            if (Directory.Exists(path))
            {
                var defaultProfile = path + @"\Default";

                var profiles2 = new string[0];

                try
                {
                    profiles2 = Directory.GetDirectories(path, "Profile*");
                }
                catch (Exception e)
                {
                    Logger.Write("Edge.GetFolders: directories", 74, e.Message, e.Message);
                }

                if (Directory.Exists(defaultProfile))
                {
                    list.Add(path + @"\Default");
                }

                if (profiles2.Length > 0)
                {
                    list.AddRange(profiles2);
                }
            }
            return list;
        }
        
        public static List<string> GetRoamingProfileFolders()
        {
            return Get(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Mozilla\Firefox\Profiles");
        }

        private static List<string> Get(string pathToProfile)
        {
            var list = new List<string>();

            if (Directory.Exists(pathToProfile))
            {
                list.AddRange(Directory.GetDirectories(pathToProfile));
            }

            return list;
        }

        #endregion

        public InitializeFileWatchers()
        {
            InitializeBrowserExtensionsWatchers();
        }

        readonly List<FileWatcher> _watchersBrowserExtensionsFileWatchers = new List<FileWatcher>();
        private readonly List<RegistryMonitor> _watchersBrowserExistanceRegistryWatchers = new List<RegistryMonitor>();

        void InitializeBrowserRegistryWatchers()
        {
            var chromeMonitor = new RegistryMonitor(RegistryHive.CurrentUser, @"SOFTWARE\Google\Chrome");
            chromeMonitor.RegChanged += Chrome_RegChanged;
            chromeMonitor.Start();
            

            var chromePathMonitor = new RegistryMonitor(RegistryHive.LocalMachine, @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths")
            { RegChangeNotifyFilter = RegChangeNotifyFilter.Key };
            chromePathMonitor.RegChanged += Chrome_RegChanged;
            chromePathMonitor.Start();

            var firefoxMonitor = new RegistryMonitor(RegistryHive.LocalMachine, @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths")
            { RegChangeNotifyFilter = RegChangeNotifyFilter.Key };
            firefoxMonitor.RegChanged += Firefox_RegChanged;
            firefoxMonitor.Start();

            var edgeMonitor = new RegistryMonitor(RegistryHive.LocalMachine, @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths")
            { RegChangeNotifyFilter = RegChangeNotifyFilter.Key };
            edgeMonitor.RegChanged += Edge_RegChanged;
            edgeMonitor.Start();
        }

        void Edge_RegChanged(object sender, EventArgs e)
        {
            Status.EdgeChromiumBrowserInstalled = !string.IsNullOrWhiteSpace(Setup.Helper.GetEdgeChromiumVersion());
        }

        void Firefox_RegChanged(object sender, EventArgs e)
        {
            Status.FirefoxBrowserInstalled = !string.IsNullOrWhiteSpace(Setup.Helper.GetFirefoxPath().Item2);
        }

        void Chrome_RegChanged(object sender, EventArgs e)
        {
            Status.ChromeBrowserInstalled = !string.IsNullOrWhiteSpace(Setup.Helper.GetChromeVersion());
        }

        void InitializeBrowserExtensionsWatchers()
        {
            // Create file listeners
            
            foreach (var path in GetFoldersChrome())
            {
                var extensionsFolder = Path.Combine(path, "Extensions");
                if (Status.ChromeBrowserInstalled && !Directory.Exists(extensionsFolder))
                {
                    Directory.CreateDirectory(extensionsFolder);
                }
                _watchersBrowserExtensionsFileWatchers.Add(new FileWatcher(extensionsFolder, Browser.Chrome));
            }

            foreach (var path in GetFoldersEdge())
            {
                var extensionsFolder = Path.Combine(path, "Extensions");
                if (Status.EdgeChromiumBrowserInstalled && !Directory.Exists(extensionsFolder))
                {
                    Directory.CreateDirectory(extensionsFolder);
                }
                _watchersBrowserExtensionsFileWatchers.Add(new FileWatcher(extensionsFolder, Browser.EdgeChromium));
            }

            foreach (var path in GetRoamingProfileFolders())
            {
                var extensionsFolder = Path.Combine(path, "extensions");
                if (Status.FirefoxBrowserInstalled && !Directory.Exists(extensionsFolder))
                {
                    Directory.CreateDirectory(extensionsFolder);
                }
                _watchersBrowserExtensionsFileWatchers.Add(new FileWatcher(extensionsFolder, Browser.Firefox));
            }
        }

        public void DisposeWatchers()
        {
            foreach (var watcher in _watchersBrowserExtensionsFileWatchers)
            {
            }
        }
    }
}
