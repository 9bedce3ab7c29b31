using System;
using System.IO;
using Newtonsoft.Json;
using Setup;

namespace Perpetuum
{
    /// <summary>
    /// The totals of the last scan, saved after each scan for the next start of the program
    /// (the "splash" task shows them).
    /// </summary>
    public class ScanReport
    {
        public int SumUserPass { get; set; }
        public int SumProfile { get; set; }
        public int SumBrowser { get; set; }
        public int SumCookies { get; set; }
        public int SumLocalDocuments { get; set; }

        /// <summary>No scan has saved a report, or the last one scanned nothing.</summary>
        public bool NothingScanned { get; set; } = true;

        [JsonIgnore]
        public bool NothingFound => SumUserPass + SumProfile + SumBrowser + SumCookies + SumLocalDocuments == 0;

        /// <summary>Why the last Save failed.</summary>
        public static Exception LastError { get; private set; }

        private static string ReportFile => Path.Combine(Helper.DocumentsFolderReport, "scanreport.json");

        /// <summary>Stores the engine's totals; false (and LastError) when they could not be written.</summary>
        public static bool Save(PrivacyEngine engine)
        {
            try
            {
                var report = new ScanReport
                {
                    SumUserPass = engine.GetTotalItemCount(engine.UserPassScanners),
                    SumProfile = engine.GetTotalItemCount(engine.ProfileScanners),
                    SumBrowser = engine.GetTotalItemCount(engine.BrowserHistoryScanners),
                    SumCookies = engine.GetTotalItemCount(engine.CookieScanners),
                    SumLocalDocuments = engine.GetTotalItemCount(engine.LocalDocumentsScanners),
                    NothingScanned = engine.GetTotalItemCountIfScanned(engine.AllScanners) == -1
                };
                File.WriteAllText(ReportFile, JsonConvert.SerializeObject(report));
                LastError = null;
                return true;
            }
            catch (Exception ex)
            {
                LastError = ex;
                return false;
            }
        }

        /// <summary>The last saved report; an empty one (NothingScanned) when there is none.</summary>
        public static ScanReport Load()
        {
            try
            {
                if (File.Exists(ReportFile)) return JsonConvert.DeserializeObject<ScanReport>(File.ReadAllText(ReportFile));
            }
            catch (Exception ex)
            {
                LastError = ex;
            }
            return new ScanReport();
        }
    }
}
