using System;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using Util;

namespace Setup
{
    public static partial class Helper
    {
        /// <summary>
        /// The web filter's kernel drivers are WinDivert services: this program's and those of other
        /// products (the antivirus's is WinDivert1.1).
        /// </summary>
        private const string FilterDriverPrefix = "WinDivert";
        private const string AvDriverService = "WinDivert1.1";

        /// <summary>
        /// The definition packs (*.adb), which the updater downloads, and their backups, one
        /// subfolder per set of versions.
        /// </summary>
        public static string WebFilterDatabase
        {
            get
            {
                var folder = Path.Combine(DocumentsFolder, "WebFilter");
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        /// <summary>
        /// The lists unpacked from the packs, which the filter loads: the "sb" subfolder of
        /// WebFilterDatabase, which the packs marked IsMp extract into and RestoreBackup passes over.
        /// </summary>
        public static string WebFilterDatabaseUnpacked => Path.Combine(WebFilterDatabase, "sb");

        /// <summary>The last definitions download failed; the update manager then retries every minute.</summary>
        public static bool ErrorCanUpdateDefs { get; set; }

        /// <summary>A web-filter driver filters now.</summary>
        public static bool IsAnyDriverRunning()
        {
            return FilterDrivers().Any(s => s.Status == ServiceControllerStatus.Running);
        }

        /// <summary>Every web-filter driver is stopped.</summary>
        public static bool IsAllDriversExtinct()
        {
            return FilterDrivers().All(s => s.Status == ServiceControllerStatus.Stopped);
        }

        /// <summary>
        /// Stops this program's filter drivers (the WinDivert services other than the antivirus's);
        /// true when they were already stopped.
        /// </summary>
        public static bool ExtinguishedOurDriver()
        {
            var ours = FilterDrivers().Where(s => s.ServiceName != AvDriverService && s.Status != ServiceControllerStatus.Stopped).ToList();
            foreach (var service in ours)
            {
                try
                {
                    service.Stop();
                    service.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(10));
                }
                catch (Exception ex)
                {
                    Logger.Write("ExtinguishedOurDriver " + service.ServiceName, ex.Message);
                }
            }
            return ours.Count == 0;
        }

        /// <summary>The antivirus's filter driver (service WinDivert1.1) runs.</summary>
        public static bool IsAvDriverServiceRunning()
        {
            return FilterDrivers().Any(s => s.ServiceName == AvDriverService && s.Status == ServiceControllerStatus.Running);
        }

        /// <summary>The filter drivers' services; none where there is no Windows service manager.</summary>
        private static ServiceController[] FilterDrivers()
        {
            try
            {
                return ServiceController.GetDevices().Where(s => s.ServiceName.StartsWith(FilterDriverPrefix, StringComparison.OrdinalIgnoreCase)).ToArray();
            }
            catch (Exception ex)
            {
                Logger.Write("FilterDrivers", ex.Message);
                return new ServiceController[0];
            }
        }
    }
}
