/*
 * Runs the Windows esentutl tool on an ESE database, first in recovery mode and then in repair
 * mode, and reports success by its exit code. Before each run it waits for any esentutl process
 * that is already running to finish, and it stretches the run's time limit by however long that
 * wait took.
 */
using System;
using System.Diagnostics;
using System.Threading;
namespace System.Runtime.CompilerServices
{
    // adding support for extensions to .Net 2.0
    public class ExtensionAttribute : Attribute { }
}

namespace Util
{
    public class EsentUtil
    {
        public static void RecoveryAndRepair(string dbPath)
        {
            try
            {
                // Recovery's result is ignored, so repair runs even when recovery fails.
                Recovery(dbPath);
                Repair(dbPath);
            }
            catch (Exception ex)
            {
                Logger.Write("Failed: {0}", ex.Message);
            }
        }
        public static bool Repair(string dbPath)
        {
            string args = String.Format("/p \"{0}\" /o", StripQuotes(dbPath));
            return RunEsentUtl(args);
        }
        public static bool Recovery(string dbPath)
        {
            string args = String.Format("/r v01 /l \"{0}\" /i /t", StripQuotes(dbPath));
            return RunEsentUtl(args);
        }
        static string StripQuotes(string path)
        {
            // Embedded quotes are removed so that the path stays a single quoted argument; a null
            // path becomes an empty one.
            return (path ?? string.Empty).Replace("\"", string.Empty);
        }
        static bool RunEsentUtl(string command)
        {
            // For example, a 12 second wait gives a timeout of 72, so the wait below is 144000 ms.
            int timeout = 60 + Seconds();

            using (Process p = new Process())
            {
                p.StartInfo = new ProcessStartInfo("esentutl.exe", command) { CreateNoWindow = true, UseShellExecute = false };
                try
                {
                    if (p.Start())
                    {
                        p.WaitForExit(1000 * timeout * 2);
                        // If the wait ends before the tool exits, reading ExitCode throws, and the
                        // catch turns that into false.
                        return p.ExitCode == 0;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Write("Failed: {0}", ex.Message);
                }
            }
            return false;
        }
        public static int Seconds()
        {
            try
            {
                bool esentExists = Process.GetProcessesByName("esentutl").Length > 0;

                DateTime begin = DateTime.Now;
                // Polls about once a second for at most roughly 30 seconds.
                while (esentExists && TimeoutNotExpired(begin, 30))
                {
                    esentExists = Process.GetProcessesByName("esentutl").Length > 0;
                    Thread.Sleep(1000);
                }
                var seconds = DateTime.Now - begin;
                return (int)seconds.TotalSeconds;
            }
            catch (Exception) { }
            // Any failure while listing processes counts as no wait at all.
            return 0;
        }
        static bool TimeoutNotExpired(DateTime start, int seconds)
        {
            if (DateTime.Now.Subtract(start).TotalSeconds < seconds)
                return true;
            return false;
        }

    }
}
