using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Setup;
using Update.Util;
using Xunit;

namespace DALLELOR.Tests
{
    public class SettingsSchedulerTests
    {
        private static string BinFolder => Path.GetDirectoryName(typeof(SettingsSchedulerTests).Assembly.Location);

        private static int Run(string file, string arguments, string folder)
        {
            var info = new ProcessStartInfo(file, arguments) { UseShellExecute = false, WorkingDirectory = folder };
            using (var p = Process.Start(info))
            {
                Assert.True(p.WaitForExit(30000));
                return p.ExitCode;
            }
        }

        [Fact]
        public void Schedc10StartsTheProgramWithItsMask()
        {
            // A copy of schedc10.exe beside a program that records how it was started.
            var folder = Path.Combine(BinFolder, "schedc10-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                File.Copy(Path.Combine(BinFolder, "schedc10.exe"), Path.Combine(folder, "schedc10.exe"));
                var program = Path.Combine(folder, LabelSetup.LabelNameNoSpace + ".exe");
                var started = Path.Combine(folder, "started.txt");
                File.WriteAllText(program, "#!/bin/sh\necho \"$@\" > \"" + started + "\"\n");
                Assert.Equal(0, Run("chmod", "+x \"" + program + "\"", folder));

                Assert.Equal(0, Run("mono", "schedc10.exe 19", folder));

                for (var i = 0; i < 100 && !File.Exists(started); i++) System.Threading.Thread.Sleep(100);
                Assert.Equal("schedc:19", File.ReadAllText(started).Trim());
                // Without a mask there is nothing to start.
                File.Delete(started);
                Assert.Equal(1, Run("mono", "schedc10.exe", folder));
                Assert.False(File.Exists(started));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void LogTabReadsTheLogTheProgramWrites()
        {
            // Program.Main opens its log on DocumentsFolder + @"\debug.log"; the Log tab reads and
            // clears Helper.MainLogPath and shows the lines "[time] text".
            var saved = File.Exists(Helper.MainLogPath) ? File.ReadAllText(Helper.MainLogPath) : null;
            try
            {
                File.WriteAllText(Helper.MainLogPath, string.Empty);
                var log = new Log(Helper.DocumentsFolder + @"\debug.log");
                log.Write("settings test line");
                log.Close();
                Assert.Contains(File.ReadAllLines(Helper.MainLogPath),
                    line => line.StartsWith("[") && line.EndsWith("] settings test line"));
            }
            finally
            {
                if (saved == null) File.Delete(Helper.MainLogPath);
                else File.WriteAllText(Helper.MainLogPath, saved);
            }
        }

        [Fact]
        public void LanguageSavedIsTheCultureOfTheNextStart()
        {
            var before = Helper.GetProgramValue("Lang");
            try
            {
                Helper.SaveLang("de");
                Assert.Equal("de", Helper.MyCultureInfo());
            }
            finally
            {
                Helper.SaveLang(before);
            }
        }

        [Fact]
        public void WithoutTaskSchedulerTheCallsLeaveTheProcessRunning()
        {
            // TaskService throws here in its static constructor and again from its finalizer,
            // which ends the process even where the first throw was caught: so in a process of
            // its own, what UpdateScheduledTasks, the scan worker and the settings screen call.
            var folder = Path.Combine(Path.GetTempPath(), "tasks-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                var exe = Path.Combine(folder, "tasks.exe");
                var source = @"class P { static int Main() {
                    Setup.ScheduledTasks.RunSkipUac(false);
                    Setup.ScheduledTasks.CreatePopupTask(System.DateTime.MinValue, ""splash"", false);
                    Setup.ScheduledTasks.CreatePopup3Task(true);
                    Setup.ScheduledTasks.CreatePopup3Task(false, false);
                    Setup.ScheduledTasks.CreatePopupTaskRenew(System.DateTime.Now, ""renew"", true);
                    Setup.ScheduledTasks.CreateRecentLoginsTask(System.DateTime.Now, true);
                    Setup.ScheduledTasks.CreatePushPopupTask(System.DateTime.Now, System.Guid.NewGuid().ToString(), ""i"", ""l"");
                    try { Setup.ScheduledTasks.Connect(); return 1; } catch (System.NotSupportedException) { }
                    System.GC.Collect(); System.GC.WaitForPendingFinalizers(); return 0; } }";
                var options = new System.CodeDom.Compiler.CompilerParameters(new[] { "System.dll", Path.Combine(BinFolder, "DALLELOR.exe"), Path.Combine(BinFolder, "Microsoft.Win32.TaskScheduler.dll") }, exe) { GenerateExecutable = true };
                var result = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(options, source);
                Assert.False(result.Errors.HasErrors, string.Join("\n", result.Errors.Cast<object>()));

                var info = new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false };
                info.EnvironmentVariables["MONO_PATH"] = BinFolder;
                using (var p = Process.Start(info))
                {
                    Assert.True(p.WaitForExit(30000));
                    Assert.Equal(0, p.ExitCode);
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
