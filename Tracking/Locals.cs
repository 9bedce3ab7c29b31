/*
 * Stores seven browser-extension flags from TrackingController in a file under the documents
 * folder and reads single flags back. Save writes one "key;value" line per flag on a background
 * task. Each key is encrypted by Crypto.EncryptStringAes and each value is the text of a bool.
 * SavedExtensionStatus opens the file and passes the reader to one of three scanners, chosen by
 * its check flags. Both sides lock the same object and retry on IOException, pausing 200 ms
 * between tries. Tracking and installed results are ANDed with Status's offline install checks.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Util.CryptoTools;

namespace Tracking
{
    public static class Locals
    {
        private const string FileName = "track.xml";
        private static readonly object LockSave = new object();
        // Mono does not refuse a read while the file is being written (Windows does, and the
        // read retries), so a read waits for the write here.
        private static readonly object LockLoad = LockSave;

        public static void Save()
        {
            // Save returns at once, so the file is written later on the task. The flags are read
            // from TrackingController when the task runs, not when Save is called.
            Task.Factory.StartNew(() =>
            {
                var filePath = Path.Combine(Setup.Helper.DocumentsFolder, FileName);
                // The counter allows eleven attempts in total. After failures it falls 10, 9, … 0,
                // and the eleventh failure takes it to -1, which logs and gives up.
                var num_cycles = 10;

                do
                {
                    try
                    {
                        // This is the same object as LockLoad, so within this process a read
                        // cannot open the file while this write is in progress.
                        lock (LockSave)
                        {
                            var sb = new StringBuilder();
                            // write "key;value" format
                            sb.AppendFormat("{0};{1}", Crypto.EncryptStringAes("chrome"), TrackingController.ChromeTrackingEnabled);
                            sb.AppendLine();
                            sb.AppendFormat("{0};{1}", Crypto.EncryptStringAes("firefox"), TrackingController.FirefoxTrackingEnabled);
                            sb.AppendLine();
                            sb.AppendFormat("{0};{1}", Crypto.EncryptStringAes("edgechromium"), TrackingController.EdgeTrackingEnabled);
                            sb.AppendLine();
                            sb.AppendFormat("{0};{1}", Crypto.EncryptStringAes("adblock"), TrackingController.GlobalAdBlock);
                            sb.AppendLine();
                            sb.AppendFormat("{0};{1}", Crypto.EncryptStringAes("chrome.installed"), TrackingController.IsExtensionChromeInstalled);
                            sb.AppendLine();
                            sb.AppendFormat("{0};{1}", Crypto.EncryptStringAes("edge.installed"), TrackingController.IsExtensionEdgeInstalled);
                            sb.AppendLine();
                            sb.AppendFormat("{0};{1}", Crypto.EncryptStringAes("firefox.installed"), TrackingController.IsExtensionFirefoxInstalled);
                            sb.AppendLine();
                            // The whole file is replaced on each save. Readers find entries by
                            // decrypted key, so line order does not matter to them.
                            File.WriteAllText(filePath, sb.ToString());

                        }
                        // Only a write that completes without an IOException reaches this break; a
                        // failure inside the lock goes to the catch and loops.
                        break;
                    }
                    catch (IOException ex)
                    {
                        // The pause comes before the count check, so the final failed attempt
                        // still waits 200 ms before logging.
                        Thread.Sleep(200);
                        if (--num_cycles < 0)
                        {
                            Util.Logger.Write("Tracking.Local.Save(): ", ex.ToString());
                            break;
                        }
                    }
                } while (true);
            });
        }

        /// <summary>
        /// Only the first true flag is used, in the order checkTrackingEnabled, checkAdBlock,
        /// checkInstalled. If all three are false, no scan runs and the result is false.
        /// </summary>
        public static bool SavedExtensionStatus(Browser browser, bool checkTrackingEnabled, bool checkAdBlock = false, bool checkInstalled = false)
        {
            // These offline checks run before the file-existence test, so they are made even when
            // no file has been saved.
            var isExtensionChromeInstalledOffline = Status.IsExtensionChromeInstalledOffline();
            var isExtensionFirefoxInstalledOffline = Status.IsExtensionFirefoxInstalledOffline();
            var isExtensionEdgeChromiumInstalledOffline = Status.IsExtensionEdgeChromiumInstalledOffline();

            var filePath = Path.Combine(Setup.Helper.DocumentsFolder, FileName);
            // A missing file returns false at once, without using the retry loop.
            if (!File.Exists(filePath))
                return false;

            var num_cycles = 10;

            do
            {
                try
                {
                    lock (LockLoad)
                    {
                        // An IOException from opening the file, for example while another process
                        // holds it, is caught below and retried.
                        using (var fs = File.OpenText(filePath))
                        {                            
                            if (checkTrackingEnabled)
                            {
                                return SavedTrackingState(browser, fs, isExtensionChromeInstalledOffline, isExtensionFirefoxInstalledOffline, isExtensionEdgeChromiumInstalledOffline);
                            }
                            else if (checkAdBlock)
                            {
                                return SavedGlobalAdblock(fs);
                            }
                            else if (checkInstalled)
                            {
                                return SavedExtensionInstalledState(browser, fs, isExtensionChromeInstalledOffline, isExtensionFirefoxInstalledOffline, isExtensionEdgeChromiumInstalledOffline);
                            }
                        }
                    }
                    // This break is reached only when no check flag was set, because every scan
                    // returns from inside the using block.
                    break;
                }
                catch (IOException ex)
                {
                    Thread.Sleep(200);
                    if (--num_cycles < 0)
                    {
                        Util.Logger.Write("Tracking.Local.Load(): ", ex.ToString());
                        break;
                    }
                }
            } while (true);

            // This is reached when no flag was set, or when the retry loop gave up after logging.
            return false;
        }

        private static bool SavedTrackingState(Browser browser, StreamReader fs, bool isExtensionChromeInstalledOffline, bool isExtensionFirefoxInstalledOffline, bool isExtensionEdgeChromiumInstalledOffline)
        {
            // read "key;value" format
            string line;
            // Save writes the values as "True" or "False", and Convert.ToBoolean parses them back.
            // Keys are decrypted and then lower-cased before they are compared.
            while ((line = fs.ReadLine()) != null)
            {
                var values = line.Split(';');
                // A line with no semicolon ends the scan and the result is false, even if later
                // lines hold the wanted key.
                if (values.Length < 2)
                    break;

                var key = Crypto.DecryptStringAes(values[0]).ToLower();
                var value = Convert.ToBoolean(values[1]);

                switch (key)
                {
                    // A key for another browser is skipped and the scan continues. Example: for
                    // Firefox, a line "chrome;True" is passed over, and a later "firefox;False"
                    // returns false whatever the offline check says.
                    case "chrome":
                        if (browser == Browser.Chrome)
                            return value && isExtensionChromeInstalledOffline;
                        break;
                    case "firefox":
                        if (browser == Browser.Firefox)
                            return value && isExtensionFirefoxInstalledOffline;
                        break;
                    case "edgechromium":
                        if (browser == Browser.EdgeChromium)
                            return value && isExtensionEdgeChromiumInstalledOffline;
                        break;
                }
            }
            return false;
        }

        private static bool SavedGlobalAdblock(StreamReader fs)
        {
            // read "key;value" format
            string line;
            while ((line = fs.ReadLine()) != null)
            {
                var values = line.Split(';');
                if (values.Length < 2)
                    break;

                var key = Crypto.DecryptStringAes(values[0]).ToLower();
                var value = Convert.ToBoolean(values[1]);

                // The first "adblock" line decides the result. Unlike the per-browser scans, no
                // offline check is applied.
                if (key == "adblock")
                    return value;
            }
            return false;
        }

        private static bool SavedExtensionInstalledState(Browser browser, StreamReader fs, bool isExtensionChromeInstalledOffline, bool isExtensionFirefoxInstalledOffline, bool isExtensionEdgeChromiumInstalledOffline)
        {
            // read "key;value" format
            string line;
            while ((line = fs.ReadLine()) != null)
            {
                var values = line.Split(';');
                if (values.Length < 2)
                    break;

                var key = Crypto.DecryptStringAes(values[0]).ToLower();
                var value = Convert.ToBoolean(values[1]);

                switch (key)
                {
                    // These keys match the ".installed" names that Save writes. Edge's key here is
                    // "edge.installed", while its tracking key is "edgechromium".
                    case "chrome.installed":
                        if (browser == Browser.Chrome)
                            return value && isExtensionChromeInstalledOffline;
                        break;
                    case "firefox.installed":
                        if (browser == Browser.Firefox)
                            return value && isExtensionFirefoxInstalledOffline;
                        break;
                    case "edge.installed":
                        if (browser == Browser.EdgeChromium)
                            return value && isExtensionEdgeChromiumInstalledOffline;
                        break;
                }
            }
            // The result is false when the file ends without the wanted browser's key.
            return false;
        }

    }
}
