using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Setup;
using Util;
using Util.Browser;
using Logger = Util.Logger;

namespace Tracking
{
    public class FirefoxHelpers
    {
        public static ExtensionInstallStateReturnValue InstallMozillaFirefoxExtension()
        {
            var file = Path.Combine(Helper.DocumentsFolder, LabelExtensions.FirefoxFileName);
            FileOperation.SilentDelete(file);
            try
            {

                if (!File.Exists(file))
                {
                    using (var client = new WebClient())
                    {
                        try
                        {
                            client.DownloadFile("https://downloads.example/setups/ext/ff/extension.xpi", file);
                        }
                        catch (Exception)
                        {
                            return ExtensionInstallStateReturnValue.FailedToInstall;
                        }
                    }

                    file = Path.Combine(Helper.GetAssemblyFolder(), file);

                    if (!File.Exists(file))
                    {
                        Logger.Write("Could not find source of xpi install. Path: " + file, false);
                        return ExtensionInstallStateReturnValue.FailedToInstall;
                    }
                }

                HelperTracking.KillApps("firefox");

                var programfiles = Environment.GetEnvironmentVariable("programfiles(x86)");
                if (string.IsNullOrWhiteSpace(programfiles) || !Directory.Exists(programfiles))
                {
                    programfiles = Environment.GetEnvironmentVariable("programfiles");
                }

                try
                {
                    var proc = new Process();
                    var firefoxPath = Helper.GetFirefoxPath().Item1;


                    if (!string.IsNullOrWhiteSpace(firefoxPath))
                    {
                        proc.StartInfo.FileName = firefoxPath;
                    }
                    else
                    {
                        var pathToExe = Path.Combine(programfiles, @"Mozilla Firefox\firefox.exe");

                        if (!File.Exists(pathToExe))
                        {
                            return ExtensionInstallStateReturnValue.BrowserNotInstalled;
                        }

                        proc.StartInfo.FileName = pathToExe;
                    }

                    proc.StartInfo.Arguments = file.Length == 0 ? "about:addons" : EncodeParameterArgument(file);
                    proc.Start();

                    // detect when window opens
                    var windowAppeared = false;
                    var startTime = DateTime.Now;
                    while (!windowAppeared && Helper.TimeoutNotExpired(startTime, 10))
                    {
                        var processesByName = Process.GetProcessesByName("firefox");
                        foreach (var proc2 in processesByName)
                        {
                            if (proc2.MainWindowHandle != IntPtr.Zero)
                            {
                                windowAppeared = true;
                                break;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    Logger.Write("Failed to open Firefox!", 218, e.Message, e.StackTrace);
                    return ExtensionInstallStateReturnValue.BrowserNotInstalled;
                }
            }
            catch
            {
                return ExtensionInstallStateReturnValue.FailedToInstall;
            }

            return ExtensionInstallStateReturnValue.Installed;
        }

        public static void UninstallFirefox()
        {
            try
            {
                var firefoxProfiles = InitializeFileWatchers.GetRoamingProfileFolders();
                foreach (var firefoxProfile in firefoxProfiles)
                {
                    try
                    {
                        var extensionsFolder = Path.Combine(firefoxProfile, "extensions");
                        if (!Directory.Exists(extensionsFolder))
                            continue;

                        var pathToExtension = Path.Combine(extensionsFolder, LabelExtensions.FirefoxFileName);
                        if (File.Exists(pathToExtension))
                        {
                            FileOperation.SilentDelete(pathToExtension);
                        }
                    }
                    catch (Exception e)
                    {
                        LoggerIa.Write(e.Message, e.StackTrace);
                    }
                }
            }
            catch (Exception e)
            {
                LoggerIa.Write("Failed to remove Firefox extension: ", 454, e.Message, e.StackTrace);
            }
        }

        public static void StartFirefox()
        {
            var programfiles = Environment.GetEnvironmentVariable("programfiles(x86)");
            if (string.IsNullOrWhiteSpace(programfiles) || !Directory.Exists(programfiles))
            {
                programfiles = Environment.GetEnvironmentVariable("programfiles");
            }

            try
            {
                var proc = new Process();
                var firefoxPath = Helper.GetFirefoxPath().Item1;

                if (!string.IsNullOrWhiteSpace(firefoxPath))
                {
                    proc.StartInfo.FileName = firefoxPath;
                }
                else
                {
                    var pathToExe = Path.Combine(programfiles, @"Mozilla Firefox\firefox.exe");
                    if (!File.Exists(pathToExe))
                    {
                        return;
                    }

                    proc.StartInfo.FileName = pathToExe;
                }

                proc.Start();

            }
            catch (Exception e)
            {
                Logger.Write("Failed to open Firefox!", 218, e.Message, e.StackTrace);
            }
        }

        public static string EncodeParameterArgument(string original)
        {
            if (string.IsNullOrWhiteSpace(original))
                return "";

            return Regex.Replace(
                Regex.Replace(original, @"(\\*)" + "\"", @"$1\$0"),
                @"^(.*\s.*?)(\\*)$", "\"$1$2$2\""
            );
        }
    }
}
