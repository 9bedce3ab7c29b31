using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.IO;
using Util;

namespace Setup
{
    public static partial class Helper
    {
        /// <summary>
        /// The program's log, which Program.Main opens for Util.Logger; the settings screen shows
        /// and clears it.
        /// </summary>
        public static string MainLogPath => Path.Combine(DocumentsFolder, "debug.log");

        /// <summary>The local accounts of this computer, offered as the user a scheduled scan runs as.</summary>
        public static List<string> EnumerateUserNames()
        {
            var names = new List<string>();
            try
            {
                using (var computer = new DirectoryEntry("WinNT://" + Environment.MachineName + ",computer"))
                {
                    foreach (DirectoryEntry child in computer.Children)
                    {
                        using (child)
                        {
                            if (child.SchemaClassName == "User")
                                names.Add(child.Name);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("EnumerateUserNames", ex.Message);
            }
            return names;
        }
    }
}
