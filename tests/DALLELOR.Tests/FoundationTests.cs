using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using DALLELOR;
using DALLELOR.Translation;
using DALLELOR.UI.Screens;
using Setup;
using Util;
using Xunit;

namespace DALLELOR.Tests
{
    public class ArgumentsTests
    {
        private static string QueueFile => Path.Combine(Helper.DocumentsFolder, "queue.txt");

        [Theory]
        [InlineData(new[] { "verb", "/tmp/a.txt" }, "verb;/tmp/a.txt;")]
        [InlineData(new[] { "/tmp/a.txt," }, "/tmp/a.txt;")]
        [InlineData(new[] { "verb", "/tmp/my", "file.txt", "last" }, "verb;/tmp/my file.txt last;")]
        public void ContextMenuRequestIsQueued(string[] args, string line)
        {
            // An existing queue means the running copy reads it: Arguments.exe only appends.
            File.WriteAllText(QueueFile, string.Empty);
            try
            {
                var exe = Path.Combine(Path.GetDirectoryName(typeof(ArgumentsTests).Assembly.Location), "Arguments.exe");
                var info = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", Array.ConvertAll(args, a => "\"" + a + "\"")))
                {
                    UseShellExecute = false,
                    RedirectStandardError = true
                };
                using (var p = Process.Start(info))
                {
                    Assert.True(p.WaitForExit(30000));
                    Assert.True(p.ExitCode == 0, p.StandardError.ReadToEnd());
                }
                Assert.Equal(line + Environment.NewLine, File.ReadAllText(QueueFile));
            }
            finally
            {
                File.Delete(QueueFile);
            }
        }
    }

    public class FoundationTests
    {
        [Fact]
        public void EsentutlAbsentGivesFalse()
        {
            Assert.False(EsentUtil.Recovery("/tmp/none.edb"));
            Assert.False(EsentUtil.Repair("/tmp/none.edb"));
        }

        [Fact]
        public void LocalSettingsKeepAValueAcrossRuns()
        {
            var before = LocalSettings.DefinitionsUpdateInterval;
            var lastScan = LocalSettings.LastScanDate;
            try
            {
                LocalSettings.DefinitionsUpdateInterval = 720;
                LocalSettings.LastScanDate = new DateTime(2026, 1, 2, 3, 4, 5);
                // A new run reads the file again.
                typeof(LocalSettings).GetField("_values", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
                Assert.Equal(720, LocalSettings.DefinitionsUpdateInterval);
                Assert.Equal(new DateTime(2026, 1, 2, 3, 4, 5), LocalSettings.LastScanDate);
            }
            finally
            {
                LocalSettings.DefinitionsUpdateInterval = before;
                LocalSettings.LastScanDate = lastScan;
            }
        }

        [Fact]
        public void StringsGiveTheTextOfTheChosenLanguage()
        {
            var before = Strings.Culture;
            try
            {
                Strings.Culture = new CultureInfo("en");
                Assert.Equal("Cancel", Strings.Btn_Cancel);
                foreach (var language in ScreenSettings.LangStrings)
                {
                    Strings.Culture = new CultureInfo(language);
                    Assert.True(language == "en" ^ Strings.Btn_Cancel != "Cancel", language);
                    Assert.Contains("{0}", Strings.PasswordPwnedXTimes);
                }

                // The guide pages read their own texts by culture.
                var guide = Assembly.Load("OpacityWindowWpf").GetType("OpacityWindowWpf.Translation.Strings");
                var text = guide.GetProperty("TxtGoBack", BindingFlags.Static | BindingFlags.NonPublic);
                guide.GetProperty("Culture", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, new CultureInfo("de"));
                Assert.NotEqual("Go Back", text.GetValue(null));
                guide.GetProperty("Culture", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            }
            finally
            {
                Strings.Culture = before;
            }
        }

        [Fact]
        public void LoggerWritesItsFileUnderTheDataFolder()
        {
            var path = Path.Combine(Helper.DocumentsFolder, "test-debug.log");
            File.Delete(path);
            Logger.Write("before open");
            Logger.Open(path, false);
            try
            {
                Logger.Write("Main.cs", 12, "broken", "because");
                Logger.Write("method", "description");
            }
            finally
            {
                Logger.Close();
            }
            var text = File.ReadAllText(path);
            Assert.DoesNotContain("before open", text);
            Assert.Contains("Logging session started.", text);
            Assert.Contains("Main.cs at line 12: broken", text);
            Assert.Contains("\tbecause", text);
            Assert.Contains("METHOD: method => description", text);
            Assert.Contains("Logging session closed.", text);
            File.Delete(path);
        }
    }
}
