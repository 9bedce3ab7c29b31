using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using DALLELOR.UI;
using Microsoft.Win32;
using Newtonsoft.Json;
using Setup;
using Util.CryptoTools;
using Xunit;

namespace DALLELOR.Tests
{
    [Collection("StubServer")]
    public class RegistrationTests : IDisposable
    {
        private const string ValidityKey = "SOFTWARE\\DALLELORValidity";
        private const string WellFormedKey = "ABCDE-12345-FGHIJ-67890";
        private static readonly string[] ProgramValues = { "Key", "Registered", "ExpirationDate", "CommandLineArguments" };
        private static string LabelConfigFile => Path.Combine(Helper.DocumentsFolder, "labelconfig.dat");

        private readonly Dictionary<string, string> _before = new Dictionary<string, string>();
        private readonly object _trialStart;

        public RegistrationTests()
        {
            foreach (var name in ProgramValues) _before[name] = Helper.GetProgramValue(name);
            foreach (var name in ProgramValues) Helper.SetProgramValue(name, "");
            _trialStart = Registry.CurrentUser.OpenSubKey(ValidityKey)?.GetValue("default");
            SetTrialStart(null);
            File.Delete(LabelConfigFile);
        }

        public void Dispose()
        {
            foreach (var name in ProgramValues) Helper.SetProgramValue(name, _before[name]);
            SetTrialStart(_trialStart as string);
            File.Delete(LabelConfigFile);
        }

        private static void SetTrialStart(string value)
        {
            using (var key = Registry.CurrentUser.CreateSubKey(ValidityKey))
            {
                if (value == null) key.DeleteValue("default", false);
                else key.SetValue("default", value);
            }
        }

        private static string DaysAgo(int days)
        {
            return Crypto.EncryptStringAes(Helper.DateTimeToUnixTimestampLong(DateTime.Now.AddDays(-days)).ToString());
        }

        [Fact]
        public void BackofficeHandsTheConfigurationToItsCallbackAndKeepsItForTheNextStart()
        {
            var fetched = new List<LabelConfig>();
            using (var received = new SemaphoreSlim(0))
            {
                var first = new Backoffice(null).RemoteConfig(c => { fetched.Add(c); received.Release(); });
                Assert.False(first.TrialEnabled);
                Assert.True(received.Wait(30000));
                Assert.True(fetched[0].TrialEnabled);
                Assert.Equal(7, fetched[0].TrialWillLastDays);
                Assert.Equal("https://www.dallelor.example/support", fetched[0].Support);

                // The next start gets the saved configuration at once, before its own fetch ends.
                var next = new Backoffice(null).RemoteConfig(c => received.Release());
                Assert.Equal(7, next.TrialWillLastDays);
                Assert.True(received.Wait(30000));
            }
        }

        [Fact]
        public void WithoutAConfigurationTheCallbackGetsTheSavedOne()
        {
            Helper.SaveConfigParams(new LabelConfig { TrialEnabled = true, TrialWillLastDays = 3 });
            var fetched = new List<LabelConfig>();
            new WebClient().UploadString(StubServerFixture.Url("backoffice/labelconfig"), "<html>busy</html>");
            try
            {
                using (var received = new SemaphoreSlim(0))
                {
                    new Backoffice(null).RemoteConfig(c => { fetched.Add(c); received.Release(); });
                    Assert.True(received.Wait(30000));
                }
                Assert.Equal(3, fetched[0].TrialWillLastDays);
            }
            finally
            {
                new WebClient().UploadString(StubServerFixture.Url("backoffice/labelconfig"), "");
            }
        }

        [Fact]
        public void LinksCarryTheInstallersQuery()
        {
            Helper.SetProgramValue("CommandLineArguments", "?aff=5&src=x");
            var config = new Backoffice(null).RemoteConfig();
            Assert.Equal("https://www.dallelor.example/buy?aff=5&src=x", config.Buylink);
            Assert.Equal("https://www.dallelor.example/support?aff=5&src=x", config.Support);
        }

        [Theory]
        [InlineData("", "https://a.example/buy", "https://a.example/buy")]
        [InlineData("?aff=5", "https://a.example/buy?", "https://a.example/buy?aff=5")]
        [InlineData("?aff=5", "https://a.example/buy?x=1", "https://a.example/buy?x=1&aff=5")]
        [InlineData("?aff=5", "https://a.example/buy", "https://a.example/buy?aff=5")]
        public void FormatLinkJoinsTheQuery(string args, string link, string expected)
        {
            Assert.Equal(expected, Backoffice.FormatLink(args, link));
        }

        [Theory]
        [InlineData("---", KeyStatusEnum.MalformedKey)]
        [InlineData("ABCDE-12345-FGHIJ-6789!", KeyStatusEnum.MalformedKey)]
        [InlineData(WellFormedKey, KeyStatusEnum.InvalidLicense)]
        public void KeyIsCheckedLocallyThenRefusedByTheLicenceServer(string key, KeyStatusEnum status)
        {
            Assert.Equal(status, new RegChecker().CheckKey(key).Item1);
        }

        [Fact]
        public void ActivationIsRefusedAndStoresNothing()
        {
            Assert.Equal(RegStatusEnum.Failed, LocalSettings.RegisterCopy(WellFormedKey).Status);
            Assert.Null(Helper.RegisteredKey);
            Assert.Equal("", Written.ExpirationDate);
        }

        [Fact]
        public void StartUpCheckRefusesTheStoredKey()
        {
            string message;
            Assert.False(Helper.KeyValid(true, true, out message));

            Helper.RegisteredKey = WellFormedKey;
            Written.ExpirationDate = "4102444800";
            Assert.False(Helper.KeyValid(true, true, out message));
            Assert.Equal("InvalidLicense", message);
            Assert.Equal("", Written.ExpirationDate);
        }

        [Fact]
        public void TrialGivesTheConfiguredDaysAndExpiresWhenTheyAreSpent()
        {
            var config = new LabelConfig { TrialEnabled = true, TrialWillLastDays = 7 };
            var trial = new TrialManager(config, null);
            Assert.Equal(7, trial.TrialDays);
            Assert.Equal(7, trial.DaysRemaining);
            Assert.False(trial.IsTrialExpired);

            SetTrialStart(DaysAgo(7));
            trial = new TrialManager(config, null);
            Assert.Equal(0, trial.DaysRemaining);
            Assert.False(trial.IsTrialExpired);

            SetTrialStart(DaysAgo(8));
            Assert.True(new TrialManager(config, null).IsTrialExpired);
        }

        [Fact]
        public void NoTrialWithoutAnOfferOrWithAKeyOrAnUnreadableStart()
        {
            var config = new LabelConfig { TrialEnabled = true, TrialWillLastDays = 7 };
            Assert.True(new TrialManager(null, null).IsTrialExpired);
            Assert.True(new TrialManager(new LabelConfig { TrialWillLastDays = 7 }, null).IsTrialExpired);
            Assert.True(new TrialManager(config, WellFormedKey).IsTrialExpired);
            Assert.Null(Registry.CurrentUser.OpenSubKey(ValidityKey).GetValue("default"));

            SetTrialStart("20");
            Assert.True(new TrialManager(config, null).IsTrialExpired);
        }

        [Fact]
        public void CrashReportIsPostedToTheServer()
        {
            Exception error;
            try
            {
                throw new InvalidOperationException("outer", new ArgumentException("inner"));
            }
            catch (Exception e)
            {
                error = e;
            }
            using (new CrashReporter(error)) { }
            var report = JsonConvert.DeserializeObject<Dictionary<string, string>>(new WebClient().DownloadString(StubServerFixture.Url("bugreport")));
            Assert.Equal("bugreport", report["type"]);
            Assert.Contains("Type #0 System.InvalidOperationException", report["bugreport"]);
            Assert.Contains("Message #1: inner", report["bugreport"]);
            Assert.Contains("RegistrationTests", report["bugreport"]);

            // An unhandled non-exception object reaches the reporter as null.
            using (new CrashReporter(null)) { }
            report = JsonConvert.DeserializeObject<Dictionary<string, string>>(new WebClient().DownloadString(StubServerFixture.Url("bugreport")));
            Assert.DoesNotContain("Type #0", report["bugreport"]);
        }
    }
}
