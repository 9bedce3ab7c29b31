using System;
using System.Diagnostics;
using System.IO;
using Util;

namespace Tracking
{
    public class EdgeChromiumHelpers
    {

        public static bool StartEdgeChromium()
        {
            var programfiles = Environment.GetEnvironmentVariable("programfiles(x86)");
            if (string.IsNullOrWhiteSpace(programfiles) || !Directory.Exists(programfiles))
            {
                programfiles = Environment.GetEnvironmentVariable("programfiles");
            }

            try
            {
                var proc = new Process();
                var edgeChromiumPath = Setup.Helper.GetEdgeChromiumPath().Item1;

                if (!string.IsNullOrWhiteSpace(edgeChromiumPath))
                {
                    proc.StartInfo.FileName = edgeChromiumPath;
                }
                else
                {
                    var pathToExe = Path.Combine(programfiles, @"Microsoft\Edge\Application\msedge.exe");
                    if (!File.Exists(pathToExe))
                    {
                        return false;
                    }

                    proc.StartInfo.FileName = pathToExe;
                }

                proc.Start();
                return true;
            }
            catch (Exception e)
            {
                Logger.Write("Failed to open Edge Chromium browser!", 312, e.Message, e.StackTrace);
                return false;
            }
        }

        public static ExtensionInstallStateReturnValue OpenEdgeChromiumUriExtensionPage()
        {
            if (TrackingController.IsExtensionEdgeInstalled)
            {
                return ExtensionInstallStateReturnValue.Skip;
            }

            var programfiles = Environment.GetEnvironmentVariable("programfiles(x86)");
            if (string.IsNullOrWhiteSpace(programfiles) || !Directory.Exists(programfiles))
            {
                programfiles = Environment.GetEnvironmentVariable("programfiles");
            }

            try
            {
                var proc = new Process();
                var edgeChromiumPath = Setup.Helper.GetEdgeChromiumPath().Item1;

                if (!string.IsNullOrWhiteSpace(edgeChromiumPath))
                {
                    proc.StartInfo.FileName = edgeChromiumPath;
                }
                else
                {
                    var pathToExe = Path.Combine(programfiles, @"Microsoft\Edge\Application\msedge.exe");
                    if (!File.Exists(pathToExe))
                    {
                        return ExtensionInstallStateReturnValue.BrowserNotInstalled;
                    }

                    proc.StartInfo.FileName = pathToExe;
                }

                proc.StartInfo.Arguments = @"https://microsoftedge.microsoft.com/addons/detail/EDGE_EXTENSION_ID";
                proc.Start();
                return ExtensionInstallStateReturnValue.Installed;
            }
            catch (Exception e)
            {
                Logger.Write("Failed to open Chrome extension web-page!", 283, e.Message, e.StackTrace);
                return ExtensionInstallStateReturnValue.FailedToInstall;
            }
        }
    }
}
