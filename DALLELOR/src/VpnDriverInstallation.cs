using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Util;

namespace DALLELOR
{
    /// <summary>
    /// Installs the VPN's virtual network adapter ("PRIVATE WiFi", hardware id tap0901) with devcon
    /// from the VPNdrv folder beside the program, as VpnDriverStatusCheck queries it.
    /// </summary>
    public static class VpnDriverInstallation
    {
        /// <summary>
        /// Returns when devcon has finished (at most a minute), since the callers look for the
        /// adapter right after. A failure is logged only.
        /// </summary>
        public static void InstallVpnDriver()
        {
            try
            {
                var folder = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "VPNdrv");
                using (var process = new Process())
                {
                    process.StartInfo.Verb = "runas";
                    process.StartInfo.Arguments = "install \"" + Path.Combine(folder, "OemVista.inf") + "\" tap0901";
                    process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    process.StartInfo.CreateNoWindow = true;
                    process.StartInfo.FileName = Path.Combine(folder, SysInfo.Is64BitOS ? "devcon64.exe" : "devcon86.exe");
                    process.StartInfo.UseShellExecute = false;
                    process.Start();
                    if (process.WaitForExit(60000))
                    {
                        LoggerVpn.TraceMessage("devcon exit code: " + process.ExitCode);
                    }
                }
            }
            catch (Exception e)
            {
                LoggerVpn.TraceMessageEx(e.Message, e.StackTrace);
            }
        }
    }
}
