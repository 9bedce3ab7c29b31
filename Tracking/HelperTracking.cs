/*
 * Shuts down every running process with the given name in escalating steps. First it asks each
 * windowed process to close its main window and waits up to two seconds. Then it asks once more
 * without waiting, force-kills whatever remains, and polls for up to ten seconds until no process
 * of that name is left. The process list is read again before each step, so each step sees only
 * the processes still running. It returns true once none remain, and false if the first lookup
 * fails, an outer loop throws, or the final wait runs out.
 */
using System;
using System.Diagnostics;
using System.Threading;
using Util;
using Setup;
using Perpetuum;

namespace Tracking
{
    public class HelperTracking
    {
        
        public static bool KillApps(string process)
        {
            Process[] procs = null;
            try
            {
                procs = Process.GetProcessesByName(process);
            }
            catch (Exception ex)
            {
                HelperLogging.TraceMessage(ex.Message, "KillApps", "D:\\B\\IT\\Source\\Tracking\\Helper.cs", 801);
                return false;
            }
            // When nothing matches at any of these checks, the method returns true at once and
            // skips the later, harsher steps.
            if (procs.Length == 0) { return true; }

            try
            {
                foreach (Process p in procs)
                {
                    try
                    {
                        p.Refresh();
                        // Windowless processes are skipped in this polite pass and left to the
                        // close and kill passes below.
                        if (!p.HasExited && p.MainWindowHandle != IntPtr.Zero)
                        {
                            //wait 2 sec for an app to close itself
                            p.CloseMainWindow();
                            Thread.Sleep(200);
                            p.WaitForExit(2000);
                        }
                    }
                    catch (Exception exY)
                    {
                        //ignore / probably no main window
                    }
                }
            }
            catch (Exception exU)
            {
                //probably exited by iself
                return false;
            }

            procs = Process.GetProcessesByName(process);
            if (procs.Length == 0) { return true; }

            try
            {
                foreach (Process p in procs)
                {
                    try
                    {
                        p.Refresh();
                        // The window check is dropped here, so every survivor gets one more close
                        // request with only a short pause.
                        if (!p.HasExited)
                        {
                            p.CloseMainWindow();
                            Thread.Sleep(100);
                        }
                    }
                    catch (Exception es)
                    {
                        //ignore / progbably no main window
                    }
                }
            }
            catch (Exception exY)
            {
                //the app has already exited
                return false;
            }

            procs = Process.GetProcessesByName(process);
            if (procs.Length == 0) { return true; }

            try
            {
                foreach (Process p in procs)
                {
                    try
                    {
                        p.Refresh();
                        if (!p.HasExited)
                        {
                            p.Kill();
                            Thread.Sleep(50);
                        }
                    }
                    catch (Exception exu)
                    {
                        // ignore - kill failed, or process exited
                    }
                }
            }
            catch (Exception exo)
            {
                // probably both processes already exited
                return false;
            }

            // The kill pass does not wait for the processes to end, so this loop re-reads the list
            // about every 50 ms. If a process still lingers after 10000 ms, procs keeps that last
            // non-empty snapshot and the method returns false.
            DateTime startTime = DateTime.Now;
            while (TimeoutNotExpired(startTime, 10000))
            {
                procs = Process.GetProcessesByName(process);
                if (procs.Length == 0) { break; }
                Thread.Sleep(50);
            }           

            return procs.Length == 0 ? true : false;
        }

        /// <summary>
        /// Compares elapsed wall-clock time with the limit. With a limit of 10000, 9999 ms elapsed
        /// gives true and 10000 ms gives false.
        /// </summary>
        private static bool TimeoutNotExpired(DateTime start, Int32 miliseconds)
        {
            TimeSpan stopwatch = DateTime.Now.Subtract(start);
            if (stopwatch.TotalMilliseconds < miliseconds) { return true; }
            return false;
        }

    }

}
