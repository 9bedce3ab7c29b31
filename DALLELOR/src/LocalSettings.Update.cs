using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using Newtonsoft.Json;
using Setup;
using Util;

namespace DALLELOR
{
    public static partial class LocalSettings
    {
        /// <summary>
        /// Asks the update server for the latest version; true when it is newer than this copy.
        /// When silent, a failed question is logged and answers false.
        /// </summary>
        public static bool UpdateAvailable(bool silent)
        {
            try
            {
                var request = WebRequest.Create(LabelSetup.AppUpdateLink + "?labelid=10007&appver=" + Helper.VersionString);
                request.Timeout = 10000;
                using (var response = request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream()))
                {
                    var latest = JsonConvert.DeserializeAnonymousType(reader.ReadToEnd(), new { Version = "" }).Version;
                    return new Version(latest) > new Version(Helper.VersionString);
                }
            }
            catch (Exception ex) when (silent)
            {
                Logger.Write("UpdateAvailable", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Starts the updater program beside this one with the arguments ("/checknow" installs the
        /// latest version at once, also over itself). True when it started and closeApp asks this
        /// copy to exit so that its files can be replaced.
        /// </summary>
        public static bool Update(string arguments, bool closeApp)
        {
            try
            {
                Process.Start(Path.Combine(Helper.GetAssemblyFolder(), LabelSetup.UpdaterFileName), arguments);
                return closeApp;
            }
            catch (Exception ex)
            {
                Logger.Write("Update", ex.Message);
                return false;
            }
        }
    }
}
