using System.IO;
using Util;

namespace Tracking
{
    public class FileWatcher
    {
        private readonly System.IO.FileSystemWatcher _watcher;

        public FileWatcher(string directoryPath, Browser browser)
        {
            try
            {
                if (_watcher != null)
                {
                    _watcher.Dispose();
                    _watcher = null;
                }

                if (!Directory.Exists(directoryPath))
                {
                    return;
                }

                _watcher = new FileSystemWatcher(directoryPath);
                _watcher.Created += _watcher_Changed;
                _watcher.Deleted += _watcher_Changed;
                _watcher.Error += _watcher_Error;
                _watcher.Path = directoryPath;

                var filter = @"*.*";

                if (browser == Browser.Chrome)
                    filter = Setup.LabelExtensions.ChromeFileName;

                if(browser == Browser.EdgeChromium)
                    filter = Setup.LabelExtensions.EdgeChromiumFileName;

                if(browser == Browser.Firefox)
                    filter = Setup.LabelExtensions.FirefoxFileName;

                _watcher.Filter = filter;

                _watcher.IncludeSubdirectories = false;
                _watcher.NotifyFilter = NotifyFilters.FileName |
                                        NotifyFilters.DirectoryName | NotifyFilters.LastWrite | NotifyFilters.LastAccess;
                _watcher.EnableRaisingEvents = true;
            }
            catch (System.Exception e)
            {
                Logger.Write(e.ToString(), false);
            }
        }

        public delegate void FileChangedEvent(FileSystemEventArgs e);

        void _watcher_Changed(object sender, FileSystemEventArgs e)
        {
            if (e.Name.Equals(Setup.LabelExtensions.FirefoxFileName) && e.ChangeType == WatcherChangeTypes.Deleted)
            {
                TrackingController.IsExtensionFirefoxInstalled = false;
                TrackingController.FirefoxTrackingEnableDisable(false);
            }

            if (e.Name.Equals(Setup.LabelExtensions.ChromeFileName) && e.ChangeType == WatcherChangeTypes.Deleted)
            {
                TrackingController.IsExtensionChromeInstalled = false;
                TrackingController.ChromeTrackingEnableDisable(false);
            }

            if (e.Name.Equals(Setup.LabelExtensions.EdgeChromiumFileName) && e.ChangeType == WatcherChangeTypes.Deleted)
            {
                TrackingController.IsExtensionEdgeInstalled = false;
                TrackingController.EdgeTrackingEnableDisable(false);
            }
        }

        void _watcher_Error(object sender, ErrorEventArgs e)
        {
            
        }

        public virtual void Close(FileWatcher fileWatcher)
        {
            
        }
    }
}
