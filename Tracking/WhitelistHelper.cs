using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using Microsoft.Win32;
using Perpetuum;
using Setup;
using Util;
using Util.Browser;
using Logger = Util.Logger;

namespace Tracking
{
    public class WhitelistHelper
    {
        public string WhitelistFile = Path.Combine(Helper.DocumentsFolder, "whitelist.data");

        public void GetRemoteWhitelist()
        {
            var lastMod = GetLastModified();

            var date = String.Empty;
            var format = new CultureInfo("en-US", true);
            var converted = DateTime.FromOADate(lastMod).ToString(format);
            var list = UrlExclusionsWhiteList.Load();
            var listStr = new List<string>();

            if (list.Count > 0)
            {
                foreach (var item in list)
                {
                    listStr.Add(item.Url);
                }
            }

            var modifyFormat = 0.0;
            var clouds = new HashSet<string>();
            var toSave = new HashSet<string>();
            try
            {
                using (var webClient = new WebClient())
                {
                    using (var stream = webClient.OpenRead(LabelExtensions.CloudWhitelistUrl))
                    {
                        if (stream != null)
                        {
                            date = webClient.ResponseHeaders[HttpResponseHeader.LastModified];
                            modifyFormat = ConvertDateToOADate(date);

                            using (var sr = new StreamReader(stream))
                            {
                                string line;
                                while ((line = sr.ReadLine()) != null)
                                {
                                    if (!string.IsNullOrEmpty(line))
                                    {
                                        clouds.Add(line.ToLower());
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Write("GetRemoteWhitelist webclient" + e.StackTrace, false);
            }

            try
            {
                if (File.Exists(WhitelistFile))
                {
                    var local =
                        DateTime.Parse(converted, new CultureInfo("en-US", true));

                    var cloud = DateTime.Parse(
                        date,
                        new CultureInfo("en-US", true));
                    var d1 = local;
                    var d2 = DateTime.FromOADate(modifyFormat);
                    int result = DateTime.Compare(d2, d1);

                    if (clouds.Count > 0)
                    {
                        if (result <= 0)
                        {
                            return;
                        }

                        Logger.Write("Remote Whitelist update found!", false);
                        SaveLastModified(modifyFormat);

                        using (var streamReader = new StreamReader(WhitelistFile))
                        {
                            string line;
                            while ((line = streamReader.ReadLine()) != null)
                            {
                                toSave.Add(line.ToLower());
                            }
                        }

                        foreach (string item in clouds.Except(listStr))
                        {
                            if (!toSave.Contains(item))
                            {
                                toSave.Add(item.ToLower());
                            }

                            if (!listStr.Contains(item))
                            {
                                listStr.Add(item.ToLower());
                            }
                        }

                        FileOperation.SilentDelete(WhitelistFile);

                        using (var streamWriter = new StreamWriter(WhitelistFile, false))
                        {
                            foreach (var tosave in toSave)
                            {
                                streamWriter.WriteLine(tosave);
                            }
                        }

                        var existing = new HashSet<string>(list.Select(u => u.Url), StringComparer.OrdinalIgnoreCase);
                        foreach (var item in listStr.Where(s => !existing.Contains(s)))
                        {
                            list.Add(new UrlExt(item.ToLower(), 0, Helper.DateTimeToUnixTimestampLong(DateTime.Now)));
                            Logger.Write("Whitelist: " + item + " " + Helper.DateTimeToUnixTimestampLong(DateTime.Now).ToString(), false);
                        }

                    }
                }

                else if (clouds.Count > 0)
                {
                    SaveLastModified(modifyFormat);
                    FileOperation.SilentDelete(WhitelistFile);
                    listStr = new List<string>(clouds);
                    using (var streamWriter = new StreamWriter(WhitelistFile, false))
                    {
                        foreach (var cloud in clouds)
                        {
                            if (!string.IsNullOrEmpty(cloud))
                            {
                                streamWriter.WriteLine(cloud);
                            }
                        }
                    }

                    Logger.Write("Remote Whitelist downloaded!", false);

                    var existing = new HashSet<string>(list.Select(u => u.Url), StringComparer.OrdinalIgnoreCase);
                    foreach (var item in listStr.Where(s => !existing.Contains(s)))
                    {
                        list.Add(new UrlExt(item.ToLower(), 0, Helper.DateTimeToUnixTimestampLong(DateTime.Now)));
                        Logger.Write("Whitelist: " + item + " " + Helper.DateTimeToUnixTimestampLong(DateTime.Now).ToString(), false);
                    }
                }

                UrlExclusionsWhiteList.Save(list);
            }
            catch (Exception e)
            {
                Logger.Write("GetRemoteWhitelist " + e.StackTrace, false);
            }
        }

        private double ConvertDateToOADate(string date)
        {
            var tsf = "ddd, dd MMM yyyy HH':'mm':'ss 'GMT'";

            return DateTime.ParseExact(date, tsf,
                System.Globalization.CultureInfo.InvariantCulture).ToOADate();
        }

        public double GetLastModified()
        {
            var key = String.Format(@"SOFTWARE\{0}Validity", LabelSetup.LabelNameNoSpace);

            using (var rk = Registry.CurrentUser.OpenSubKey(key, true))
            {
                if (rk?.GetValue("RemoteWhitelist") != null)
                {
                    double d;
                    double.TryParse(rk.GetValue("RemoteWhitelist").ToString().Replace(',', '.'),
                        System.Globalization.NumberStyles.Any,
                        System.Globalization.CultureInfo.InvariantCulture, out d);
                    return d;
                }
            }
            return 0;
        }

        public void SaveLastModified(double date)
        {
            var key = String.Format(@"SOFTWARE\{0}Validity", LabelSetup.LabelNameNoSpace);

            using (var rk = Registry.CurrentUser.OpenSubKey(key, true))
            {

                if (rk == null)
                {
                    return;
                }
                rk.SetValue("RemoteWhitelist", date);
            }
        }
    }
}
