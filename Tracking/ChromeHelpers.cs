using System;
using System.Diagnostics;
using System.IO;
using Util;

namespace Tracking
{
    public class ChromeHelpers
    {
        public static bool StartChrome()
        {
            var programfiles = Environment.GetEnvironmentVariable("programfiles(x86)");
            if (string.IsNullOrWhiteSpace(programfiles) || !Directory.Exists(programfiles))
            {
                programfiles = Environment.GetEnvironmentVariable("programfiles");
            }

            try
            {
                using (var proc = new Process())
                {
                var chromePath = Setup.Helper.GetChromePath().Item1;
                var chromeOldPath = Setup.Helper.GetChromeOldPath().Item1;

                if (!string.IsNullOrWhiteSpace(chromePath))
                {
                    proc.StartInfo.FileName = chromePath;
                }
                else if (!string.IsNullOrWhiteSpace(chromeOldPath))
                {
                    proc.StartInfo.FileName = chromeOldPath;
                }
                else
                {
                    var pathToExe = Path.Combine(programfiles, @"Google\Chrome\Application\chrome.exe");
                    if (!File.Exists(pathToExe))
                    {
                        return false;
                    }

                    proc.StartInfo.FileName = pathToExe;
                }

                proc.Start();
                return true;
                }
            }
            catch (Exception e)
            {
                Logger.Write("Failed to open Chrome browser!", 312, e.Message, e.StackTrace);
                return false;
            }
        }

        public static ExtensionInstallStateReturnValue OpenChromeUriExtensionPage(bool fallback = false)
        {
            if (TrackingController.IsExtensionChromeInstalled & fallback)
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
                using (var proc = new Process())
                {
                var chromePath = Setup.Helper.GetChromePath().Item1;
                var chromeOldPath = Setup.Helper.GetChromeOldPath().Item1;

                if (!string.IsNullOrWhiteSpace(chromePath))
                {
                    proc.StartInfo.FileName = chromePath;
                }
                else if (!string.IsNullOrWhiteSpace(chromeOldPath))
                {
                    proc.StartInfo.FileName = chromeOldPath;
                }
                else
                {
                    var pathToExe = Path.Combine(programfiles, @"Google\Chrome\Application\chrome.exe");
                    if (!File.Exists(pathToExe))
                    {
                        return ExtensionInstallStateReturnValue.BrowserNotInstalled;
                    }

                    proc.StartInfo.FileName = pathToExe;
                }

                proc.StartInfo.Arguments = @"https://chrome.google.com/webstore/detail/CHROME_EXTENSION_ID";

                proc.Start();
                return ExtensionInstallStateReturnValue.Installed;
                }
            }
            catch (Exception e)
            {
                Logger.Write("Failed to open Chrome extension web-page!", 283, e.Message, e.StackTrace);
                return ExtensionInstallStateReturnValue.FailedToInstall;
            }
        }
    }
}
