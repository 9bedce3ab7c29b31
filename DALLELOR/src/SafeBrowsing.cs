/*
 * Runs a web filter driver from definition files and switches it on or off. A lazily created
 * singleton loads the unpacked definition folder into a WebFilter, deletes that folder, and then
 * starts a background task that applies the SafeBrowsing and Regged settings. Definitions arrive
 * as .adb files; PrepareDefinitionsForLoad decodes and unzips them in parallel, then
 * ReloadWebFilterDb rebuilds the driver. When no .adb files exist, a backup folder is restored or
 * the main window is asked to update the database. A marker file in the application data folder,
 * watched for creation, lets another running driver re-trigger the switch, which one lock
 * serializes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using ICSharpCode.SharpZipLib.Zip;
using DALLELOR.UI.Screens;
using SafeBrowsing;
using Setup;
using Update;
using Util;

namespace DALLELOR
{
    public class SafeBrowsing
    {
        /// <summary>
        /// Full path of the marker file: the same name the watcher filters on, inside the roaming
        /// application data folder.
        /// </summary>
        public string WebFilterWatcherPath
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "{76BE5B84-EB32-45DC-9563-2E5604DC949B}");
            }
        }

        /// <summary>
        /// Builds the watcher but leaves EnableRaisingEvents at its default of false, so no events
        /// arrive until ToggleSafeBrowsingWatcher(true). It watches only file-name changes for that
        /// exact name, and only Created is handled.
        /// </summary>
        public static void InitWatcher()
        {
            _fileWatcher = new FileSystemWatcher
            {
                NotifyFilter = NotifyFilters.FileName,
                Filter = "{76BE5B84-EB32-45DC-9563-2E5604DC949B}",
                Path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)
            };
            _fileWatcher.Created += FileWatcherOnCreated;
        }

        /// <summary>
        /// Does nothing before InitWatcher has run or after ShutDownWebFilter has disposed and
        /// cleared the watcher.
        /// </summary>
        public static void ToggleSafeBrowsingWatcher(bool enable)
        {
            if (_fileWatcher != null)
            {   
                _fileWatcher.EnableRaisingEvents = enable;
            }
        }
       
        /// <summary>
        /// Because dontReverseSettings is true, the enable argument is replaced inside the switch.
        /// Example: SafeBrowsing on gives wasRunning false and enable false, so filtering stops;
        /// SafeBrowsing off with Regged on gives enable true, so filtering starts.
        /// </summary>
        private static void FileWatcherOnCreated(object sender, FileSystemEventArgs e)
        {
            Instance.SetBrowsingProtectionEnabled(LocalSettings.SafeBrowsing, true);
        }
        
        /// <summary>
        /// Subfolder names RestoreBackup skips when choosing a restore point; "sb" is the folder
        /// ExtractZip creates for IsMp definitions.
        /// </summary>
        private List<string> _excludedDirectories = new List<string> { "sb" };

        private static WebFilter _webFilterDriver;
        /// <summary>
        /// Folder of unpacked definitions the WebFilter is built from; set once when the singleton
        /// is created, and deleted after each load.
        /// </summary>
        private static string _webFilterDatabase;
        private static WebFilter.MessageDelegate _messageDelegate;
        /// <summary>
        /// Volatile for the double-checked lock in Instance, so the unlocked read sees a fully
        /// published reference.
        /// </summary>
        private static volatile SafeBrowsing _instance;
        private static WebFilter.ExceptionDelegate _exceptionDelegate;
        private static MainWindow Main { get; set; }
        /// <summary>
        /// Makes SetBrowsingProtectionEnabled start the definition load at most once per instance
        /// while no driver exists.
        /// </summary>
        private bool _alreadyReloaded;
        private static object SyncRoot = new Object();
        private static FileSystemWatcher _fileWatcher;

        /// <summary>
        /// Serializes switch requests coming from the UI, the watcher, driver exception callbacks
        /// and the startup task.
        /// </summary>
        private object lockSafeBrowsingSwitch = new object();

        public SafeBrowsing()
        {

        }

        /// <summary>
        /// Stored statically, so it is shared by all instances and still set after
        /// ShutDownWebFilter clears _instance.
        /// </summary>
        public virtual void SetMainWindow(MainWindow main)
        {
            Main = main;
        }

        /// <summary>
        /// The first caller creates the instance, records the unpacked database folder and builds
        /// the still-disabled watcher under the lock; later callers return from the unlocked check.
        /// </summary>
        public static SafeBrowsing Instance
        {
            get
            {
                if (_instance != null)
                {
                    return _instance;
                }
                else
                {
                    lock (SyncRoot)
                    {
                        if (_instance == null)
                        {
                            _instance = new SafeBrowsing();

                            _webFilterDatabase = Helper.WebFilterDatabaseUnpacked;

                            InitWatcher();
                        }
                    }

                    return _instance;
                }
            }
        }

        /// <summary>
        /// Checks whether another filter driver is running. If so, a marker file is created in the
        /// application data folder to signal the request, and the method waits up to 10 seconds for it
        /// to be removed. Returns true only when all drivers are stopped and the AV driver service is not running.
        /// </summary>
        public static bool IsClearToEnableSafeBrowsing(bool enable)
        {
            // Disables the watcher first, so the marker this method deletes or creates does not
            // re-enter the switch; SetBrowsingProtectionEnabled turns the watcher back on
            // afterwards. Relies on _instance already existing.
            ToggleSafeBrowsingWatcher(false);

            var isAnyDriverRunning = false;

            // Other drivers are probed only when enabling; when disabling, isAnyDriverRunning
            // stays false, so no marker is written and no wait happens.
            if (enable)
            {
                isAnyDriverRunning = Helper.IsAnyDriverRunning();
            }
               
            // Removes a leftover marker, so that an old file is not taken for the request written
            // below.
            if (File.Exists(_instance.WebFilterWatcherPath))
            {
                FileOperation.SilentDelete(_instance.WebFilterWatcherPath);               
            }

            Logger.Write("IsClearToEnableSafeBrowsing() isAnyDriverRunning: " + isAnyDriverRunning, false);

            if (enable && isAnyDriverRunning)
            {
                try
                {                    
                    // Creates an empty marker and closes it at once; if it cannot be created,
                    // enabling is refused.
                    using (File.Create(_instance.WebFilterWatcherPath)) ;
                }
                catch (Exception ex)
                {
                    Logger.Write("IsClearToEnableSafeBrowsing() " + ex.Message, false);
                    return false;
                }
            }

            var fileExists = File.Exists(_instance.WebFilterWatcherPath);

            // The wait runs only when another driver was found and the AV driver service is down.
            // It polls until the marker is gone or 10 seconds pass, logging on each pass.
            if (isAnyDriverRunning && !Main.IsAvDriverServiceRunning)
            {
                var start = DateTime.Now;

                while (fileExists && Helper.TimeoutNotExpired(start, 10))
                {
                    fileExists = File.Exists(_instance.WebFilterWatcherPath);
                    Logger.Write("File exists", false);
                }
            }

            // The answer comes from the driver state alone, not from the marker: true only when no
            // driver remains and the AV driver service is not running.
            if (Helper.IsAllDriversExtinct())
            {
                return !Main.IsAvDriverServiceRunning;
            }

            return false;
        }

        /// <summary>
        /// Both null gives true and one null gives false; otherwise elements are compared with
        /// default equality. Example: [1,2] against [1,2,3] fails on the count check before
        /// SequenceEqual runs.
        /// </summary>
        public static bool EqualsAll<T>(IList<T> a, IList<T> b)
        {
            // If one is null, but not both, return false.
            if (a == null || b == null)
            {
                return (a == null) && (b == null);
            }

            // Ensure that the lists are the same length.
            if (a.Count != b.Count)
            {
                return false;
            }

            return a.SequenceEqual(b);
        }

        /// <summary>
        /// Hands the driver an empty whitelist; does nothing without a driver, and failures are
        /// only logged.
        /// </summary>
        public static void ReloadWebsiteExclusions(bool onlycheck = false)
        {
            try
            {
                if (_webFilterDriver != null)
                {
                    var exclusionList = new List<string>();
                    _webFilterDriver.ReloadWhiteList(exclusionList);
                }
            }
            catch (Exception e)
            {
                Logger.Write("ReloadWebsiteExclusions() " + e.Message, false);
            }
        }

        /// <summary>
        /// Replaces the current driver with one built from the freshly unpacked folder;
        /// PrepareDefinitionsForLoad calls it after every unpack task ends.
        /// </summary>
        private void ReloadWebFilterDb()
        {
            try
            {
                if (_webFilterDriver != null)
                {
                    _webFilterDriver.Stop();
                    _webFilterDriver.Dispose();
                    _webFilterDriver = null;
                }

                // Passing true also deletes older backup folders and makes a new backup named
                // after the definition versions.
                InternetSecurityPartialLoader(true);
            }
            catch (Exception e)
            {
                Logger.Write("ReloadWebFilterDb() " + e.Message, false);
            }
        }

        /// <summary>
        /// The attribute lets the catch below receive corrupted-state exceptions such as access
        /// violations, which .NET Framework otherwise does not deliver to managed catch blocks.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool SetBrowsingProtectionEnabled(bool enable, bool dontReverseSettings = false)
        {
            lock (lockSafeBrowsingSwitch)
            {
                try
                {
                    var isRunning = false;
                    var wasRunning = LocalSettings.SafeBrowsing;

                    // Example: SafeBrowsing false with Regged true gives wasRunning true and
                    // enable true; SafeBrowsing true gives enable false.
                    if (dontReverseSettings)
                    {
                        wasRunning = !LocalSettings.SafeBrowsing;
                        enable = LocalSettings.Regged && wasRunning;
                    }
                    if (_webFilterDriver != null)
                    {
                        // If IsClearToEnableSafeBrowsing refuses, control falls to the else
                        // branch, and the driver is stopped even though enable was true.
                        if (enable && IsClearToEnableSafeBrowsing(true))
                        {
                            Logger.Write("Starting SafeBrowsing...", false);

                            _webFilterDriver.Start();
                            isRunning = _webFilterDriver.IsRunning;
                            // Driver-reported exceptions route to ExceptionDelegate, which
                            // switches filtering off; blocked sites are only logged.
                            _exceptionDelegate = ExceptionDelegate;
                            _webFilterDriver.RegisterExceptionDelegate(_exceptionDelegate);

                            _messageDelegate = OnWebSiteBlocked;
                            _webFilterDriver.RegisterDelegate(_messageDelegate);
                            Logger.Write("Browsing Protection ENABLED? : " + isRunning, false);
                        }
                        else
                        {
                            _exceptionDelegate = null;
                            _messageDelegate = null;

                            isRunning = _webFilterDriver.IsRunning;

                            if (isRunning)
                            {
                                _webFilterDriver.Stop();
                            }

                            var wasAlreadyDisabled = Helper.ExtinguishedOurDriver();

                            // Read again after stopping, so the saved setting and the return value
                            // reflect the driver's actual state.
                            isRunning = _webFilterDriver.IsRunning;

                            Logger.Write("WebFilterDriver is running? : " + isRunning, false);
                            Logger.Write("Browsing Protection DISABLED? : " + !wasAlreadyDisabled, false);
                        }

                        // Marker cleanup and watcher re-enabling happen after both branches, so a
                        // later marker from another driver triggers this method again.
                        if (_instance != null)
                        {
                            FileOperation.SilentDelete(_instance.WebFilterWatcherPath);
                        }

                        ToggleSafeBrowsingWatcher(true);

                        Logger.Write("ToggleSafeBrowsingWatcher", false);

                        // On the UI thread, LocalSettings.SafeBrowsing becomes the real running
                        // state, not the requested one. The button shows on only when the app is
                        // registered, wasRunning holds and the driver is running.
                        if (Main != null)
                        {
                            Main.Invoke(new Action(() =>
                            {
                                LocalSettings.SafeBrowsing = isRunning;
                                Main.SetSafeBrowsingButton(LocalSettings.Regged && wasRunning && isRunning, true);
                            }));
                        }

                        return _webFilterDriver.IsRunning;
                    }
                    // Reached only when no driver exists.
                    if (!_alreadyReloaded)
                    {
                        _alreadyReloaded = true;
                        PrepareDefinitionsForLoad(Helper.WebFilterDatabase);
                    }
                }
                catch (Exception e)
                {
                    Logger.Write("SetBrowsingProtectionEnabled()" + e.StackTrace, false);
                }
                return false;
            }
        }

        /// <summary>
        /// Turns filtering off through the same locked switch whenever the driver reports an
        /// exception.
        /// </summary>
        private void ExceptionDelegate(string message)
        {
            Logger.Write(string.Format("ExceptionDelegate: {0}", message), false);
            this.SetBrowsingProtectionEnabled(false);
        }

        /// <summary>
        /// Logs the address the driver reports; nothing else is done with it.
        /// </summary>
        private static void OnWebSiteBlocked(string ip)
        {
            Logger.Write(string.Format("Blocked website: {0}", ip), false);
        }

        /// <summary>
        /// Creates the driver only when the unpacked folder exists and no driver exists yet; a
        /// constructor failure returns false. Returns true whenever a driver exists, even when the
        /// folder is missing.
        /// </summary>
        public bool InitSafeBrowsing()
        {
            if (Directory.Exists(_webFilterDatabase))
            {
                try
                {
                    if (_webFilterDriver == null)
                    {
                        _webFilterDriver = new WebFilter(_webFilterDatabase);
                    }
                }
                catch
                {
                    return false;
                }
            }

            return _webFilterDriver != null;
        }

        private void InternetSecurityPartialLoader(bool definitionReloaded = false)
        {
            try
            {
                if (InitSafeBrowsing())
                {
                    // The file list is taken before loading; the driver receives the label
                    // content, an empty whitelist and every file in the folder.
                    var dbfiles = Directory.GetFiles(_webFilterDatabase).ToList();
                    var emptyWhiteList = new List<string>();
                    var onlyListIfReloaded = LabelSetup.Content;

                    _webFilterDriver.Load(onlyListIfReloaded, emptyWhiteList, dbfiles);

                    foreach (var file in Directory.GetFiles(_webFilterDatabase))
                    {
                        FileOperation.SilentDelete(file);
                    }

                    // This delete is not recursive, so it throws if anything besides the files
                    // just removed remains; the catch then skips the backup step.
                    Directory.Delete(_webFilterDatabase);
                    if (definitionReloaded)
                    {
                        DeletePreviousBackups(Helper.WebFilterDatabase);
                        ConditionalDefsBackup(Helper.WebFilterDatabase);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Write("InternetSecurityPartialLoader: " + e.Message, false);
            }

            try
            {
                // Runs even when loading failed, so the saved state is still applied. If no driver
                // exists yet, that call may start the definition load.
                Task.Factory.StartNew(() =>
                {
                    //avoid right-after startup slowdown
                    DateTime start = DateTime.Now;
                    // Polls every 50 ms for up to 180 seconds for the label config to be saved
                    // before switching.
                    while (!Global.IsLabelConfigSaved && Helper.TimeoutNotExpired(start, 180))
                    {
                        Thread.Sleep(50);
                    }

                    // Filtering turns on only when the user setting is on and the product is
                    // registered; with dontReverseSettings false, that value is used as given.
                    SetBrowsingProtectionEnabled(LocalSettings.SafeBrowsing && LocalSettings.Regged, false);

                });
            }
            catch (Exception e)
            {
                Logger.Write("SetBrowsingProtectionEnabled; " + e.Message, false);
            }
        }

        /// <summary>
        /// Unpacks the definition files in the same folder, parallely
        /// </summary>
        public void PrepareDefinitionsForLoad(string dbFolder, bool isUpdServ = false)
        {
            var tasks = new List<Task>();
            // The .adb inputs are read from Helper.WebFilterDatabase; dbFolder is only passed on
            // to each DefinitionFile.
            var definitionFiles = Directory.GetFiles(Helper.WebFilterDatabase, "*.adb");

            // With no definitions, the first backup folder is copied back. If there is none, the
            // main window is asked to fetch a new database and nothing is loaded.
            if (definitionFiles.Length == 0)
            {
                if (!RestoreBackup())
                {
                    if (Main != null)
                    {
                        Main.UpdateSafeBrowsingDb();
                    }

                    return;
                }

                definitionFiles = Directory.GetFiles(Helper.WebFilterDatabase, "*.adb");

                if (definitionFiles.Length == 0)
                {
                    return;
                }
            }

            foreach (var dbFilePath in definitionFiles)
            {
                // A local copy gives each task its own path.
                var path = dbFilePath;
                tasks.Add(Task.Factory.StartNew(() => PrepareDefinitionsInThreads(dbFolder, path)));
            }

            if (tasks.Count > 0)
            {
                // Blocks the caller until every unpack task ends, then rebuilds the driver once. A
                // failing file does not stop the reload, because each task catches its own errors.
                Task.Factory.ContinueWhenAll(tasks.ToArray(), (ts) =>
                {
                    ReloadWebFilterDb();
                }).Wait();
            }
        }

        /// <summary>
        /// A name must start with a digit, or the file is deleted and not unpacked; the
        /// DefinitionFile header must also be readable. Example: "5abc.adb" is decoded, renamed to
        /// .zip, extracted next to the decoded file, and the zip deleted. "3abc.adb" with IsMp
        /// false is decoded only. IsMp files are always extracted, into an "sb" subfolder.
        /// </summary>
        private static void PrepareDefinitionsInThreads(string dbFolder, string dbFilePath)
        {
            bool validFilename = true;
            string pathFromFilename = Path.GetFileName(dbFilePath);
            try
            {
                if (!Char.IsDigit(pathFromFilename[0]))
                {
                    FileOperation.SilentDelete(dbFilePath);
                    validFilename = false;
                }
                var df = new DefinitionFile(dbFolder, pathFromFilename);
                if (df.OriginalFileName == null)
                {
                    Logger.Write("Failed to read: " + pathFromFilename, false);
                    validFilename = false;
                }
                if (validFilename)
                {
                    Logger.Write("Unpacking file: " + pathFromFilename + "; OriginalFileName = " + df.OriginalFileName + "; Version = " + df.LocalVersion + "; NumDef: " + df.NumberOfDefinitions, false);

                    string tempFileForZipping = df.UnxorFile();
                    if ((pathFromFilename[0] != '3' && pathFromFilename[0] != '4') || df.IsMp)
                    {
                        tempFileForZipping = AppendZipToFileIfRequired(tempFileForZipping);
                        var safeBrowsingPath = df.IsMp ? "sb" : "";
                        ExtractZip(tempFileForZipping, dbFilePath, safeBrowsingPath);

                        FileOperation.SilentDelete(tempFileForZipping);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Write(string.Format("Skipping unpacking of {0}. Error: {1}", pathFromFilename, e), false);
            }
        }


        /// <summary>
        /// Extracts into the folder of the decoded file, plus an optional subfolder, and returns
        /// the entry names written. On any error it logs, deletes the source .adb named by
        /// fileName, and returns the names written up to that point.
        /// </summary>
        private static List<string> ExtractZip(string filePath, string fileName, string safeBrowsingPath = "")
        {
            var list = new List<string>();
            try
            {
                string dir = Path.GetDirectoryName(filePath);
                if (safeBrowsingPath != String.Empty)
                {
                    dir = Path.Combine(dir, safeBrowsingPath);
                    Directory.CreateDirectory(dir);
                }
                // The trailing separator keeps the prefix check from accepting a sibling folder,
                // such as "db2" next to "db".
                string baseDir = Path.GetFullPath(String.IsNullOrEmpty(dir) ? "." : dir);
                if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    baseDir += Path.DirectorySeparatorChar;
                }
                using (ZipInputStream z = new ZipInputStream(File.OpenRead(filePath)))
                {
                    ZipEntry entry;

                    while ((entry = z.GetNextEntry()) != null)
                    {
                        string entryPath = Path.GetFullPath(Path.Combine(baseDir, entry.Name));
                        // Every entry is resolved to a full path, so a name such as "../x" lands
                        // outside the base folder and aborts the extraction.
                        if (!entryPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
                        {
                            throw new IOException("Zip entry is outside the target folder: " + entry.Name);
                        }
                        list.Add(entry.Name);
                        // 2048 is both the file buffer size and the copy chunk; size is then
                        // reused to hold each read count.
                        int size = 2048;
                        using (FileStream streamWriter = File.Create(entryPath, size))
                        {
                            byte[] data = new byte[size];
                            while ((size = z.Read(data, 0, data.Length)) > 0)
                            {
                                streamWriter.Write(data, 0, size);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Write(String.Format("Skipping extraction of {0} due to error: {1}", filePath, e.Message), false);
                if (fileName != null)
                {
                    FileOperation.SilentDelete(fileName);
                }
            }

            return list;
        }

        /// <summary>
        /// Returns the .zip name in every case; the rename happens only when SilentDelete on that
        /// name returns true.
        /// </summary>
        private static string AppendZipToFileIfRequired(string filePath)
        {
            if (!filePath.EndsWith(".zip"))
            {
                var newfilePath = filePath + ".zip";
                if (FileOperation.SilentDelete(newfilePath))
                {
                    File.Move(filePath, filePath + ".zip");
                }
                return newfilePath;
            }

            return filePath;
        }

        private static void DeletePreviousBackups(string dbFolder)
        {
            // Matches folder names with at least two dashes, as ConditionalDefsBackup produces
            // from three or more versions; a backup named from one or two versions is not matched.
            var dirs = Directory.GetDirectories(dbFolder, "*-*-*");
            foreach (var dir in dirs)
            {
                var files = Directory.GetFiles(dir);
                foreach (var f in files)
                {
                    // Setting only Archive clears flags such as read-only before the delete;
                    // failures to delete a folder are ignored.
                    File.SetAttributes(f, FileAttributes.Archive);
                    FileOperation.SilentDelete(f);
                }

                try
                {
                    Directory.Delete(dir, true);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Returns null if definitions are not detected.
        /// Should only be called after we're sure the database directory contains the definition files
        /// </summary>
        public static string ConditionalDefsBackup(string dbFolder)
        {
            var sb = new StringBuilder();
            var fileCounter = 0;
            // At most the first four files in sorted path order are inspected; unreadable ones
            // still count toward the four but add no version.
            foreach (var file in Directory.GetFiles(dbFolder).OrderBy(f => f))
            {
                fileCounter++;
                if (fileCounter > 4)
                {
                    break;
                }
                var pathFromFilename = Path.GetFileName(file);
                if (pathFromFilename != null)
                {
                    var odf = new DefinitionFile(dbFolder, pathFromFilename);
                    if (odf.OriginalFileName == null)
                    {
                        continue;
                    }
                    sb.Append(odf.LocalVersion + "-");
                }
            }

            if (sb.Length == 0)
            {
                return null;
            }

            // Drops the trailing dash. Example: versions 12 and 7 give the folder name "12-7".
            sb.Length--;

            var dest = Path.Combine(dbFolder, sb.ToString());
            // A backup for the same versions is left untouched, and null is returned.
            if (Directory.Exists(dest))
            {
                return null;
            }

            Directory.CreateDirectory(dest);

            // Copies every top-level file in dbFolder, not just the four inspected; subfolders are
            // not copied, and a failed copy is only logged.
            foreach (var file in Directory.GetFiles(dbFolder))
            {
                var pathFromFilename = Path.GetFileName(file);
                if (pathFromFilename != null)
                {
                    try
                    {
                        File.Copy(file, Path.Combine(dest, pathFromFilename));
                    }
                    catch (Exception e)
                    {
                        Logger.Write(string.Format("Failed to copy {0}: {1}", pathFromFilename, e), false);
                    }
                }
            }
            return dest;
        }

        /// <summary>
        /// Disposes the watcher first, so no marker event restarts filtering during shutdown; the
        /// driver is disposed only if it was running. Clearing _instance makes the next Instance
        /// access build a new singleton with a fresh watcher.
        /// </summary>
        public void ShutDownWebFilter()
        {
            try
            {
                if (_webFilterDriver != null)
                {
                    if (_fileWatcher != null)
                    {
                        ToggleSafeBrowsingWatcher(false);

                        _fileWatcher.Dispose();
                        _fileWatcher = null;
                    }

                    _exceptionDelegate = null;
                    _messageDelegate = null;

                    if (_webFilterDriver.IsRunning)
                    {
                        _webFilterDriver.Stop();
                        _webFilterDriver.Dispose();
                    }

                    var wasAlreadyDisabled = Helper.ExtinguishedOurDriver();

                    Logger.Write("Browsing Protection DISABLED? : " + !wasAlreadyDisabled, false);

                    _instance = null;
                }
            }

            catch (Exception e)
            {
                Logger.Write(String.Format("ShutDownWebFilter : {0}", e.StackTrace), false);
            }
        }
       
        /// <summary>
        /// Compares only the last path segment, case-sensitively, against each excluded name.
        /// </summary>
        private static bool IsExcluded(List<string> exludedDirList, string target)
        {
            return exludedDirList.Any(d => (new DirectoryInfo(target).Name).Equals(d));
        }

        /// <summary>
        /// Takes the first non-excluded subfolder in enumeration order, deletes the current .adb
        /// files and copies every file from it back, overwriting. Returns false when no such folder
        /// exists.
        /// </summary>
        private bool RestoreBackup()
        {
            var entries = from d in Directory.GetDirectories(Helper.WebFilterDatabase)
                          where !IsExcluded(_excludedDirectories, d)
                          select d;

            var restorePoints = entries as string[] ?? entries.ToArray();
            if (restorePoints.Any())
            {
                Logger.Write("Trying to restore backup...", false);
                foreach (var f in Directory.GetFiles(Helper.WebFilterDatabase, "*.adb"))
                {
                    File.SetAttributes(f, FileAttributes.Archive);
                    File.Delete(f);
                }

                var selectedDir = restorePoints.First();
                foreach (var f in Directory.GetFiles(selectedDir))
                {
                    var dest = Path.Combine(Helper.WebFilterDatabase, Path.GetFileName(f));
                    File.Copy(f, dest, true);
                    File.SetAttributes(dest, FileAttributes.Archive);
                }

                return true;
            }

            return false;
        }             

    }
}
