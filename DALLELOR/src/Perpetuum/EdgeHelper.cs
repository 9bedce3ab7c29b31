using System;
using System.Diagnostics;
using System.IO;
using Setup;
using Util;

namespace Perpetuum
{
    /// <summary>Starts TaskTools.exe, the program's helper that runs it again with full rights.</summary>
    public static class EdgeHelper
    {
        public static bool RunTaskToolsEx(string verb)
        {
            return RunTaskTools(verb);
        }

        /// <summary>Starts TaskTools.exe with the verb; false when it could not be started.</summary>
        public static bool RunTaskTools(string verb)
        {
            try
            {
                var process = Process.Start(new ProcessStartInfo(Path.Combine(Helper.GetAssemblyFolder(), "TaskTools.exe"), verb)
                {
                    CreateNoWindow = true,
                    UseShellExecute = false
                });
                return process != null;
            }
            catch (Exception ex)
            {
                Logger.Write("EdgeHelper.RunTaskTools " + verb, ex.Message);
                return false;
            }
        }
    }
}
