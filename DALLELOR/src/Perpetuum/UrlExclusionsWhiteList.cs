using System;
using System.Collections.Generic;
using System.IO;
using Setup;
using Tracking;
using Util;
using Util.Browser;

namespace Perpetuum
{
    /// <summary>
    /// The blocking exclusion list, kept in the data folder (removed entries included) in the
    /// shape of Tracking.WhitelistObject.
    /// </summary>
    public static class UrlExclusionsWhiteList
    {
        private static readonly object Sync = new object();

        public static string FileName => Path.Combine(Helper.DocumentsFolder, "exclusions.json");

        /// <summary>The saved list; empty when none is saved or the file cannot be read.</summary>
        public static List<UrlExt> Load()
        {
            lock (Sync)
            {
                try
                {
                    if (File.Exists(FileName))
                    {
                        var saved = Serializer.DeserializeObject<WhitelistObject>(File.ReadAllText(FileName));
                        if (saved?.Whitelist != null)
                        {
                            return saved.Whitelist;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Write("UrlExclusionsWhiteList.Load", ex.Message);
                }
                return new List<UrlExt>();
            }
        }

        public static void Save(List<UrlExt> list)
        {
            lock (Sync)
            {
                File.WriteAllText(FileName, Serializer.SerializeObject(new WhitelistObject { Whitelist = list ?? new List<UrlExt>() }));
            }
        }
    }
}
