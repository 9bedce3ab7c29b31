using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using DALLELOR.Translation;
using DALLELOR.UI;
using DALLELOR.UI.Screens;
using Newtonsoft.Json;
using Xunit;

namespace DALLELOR.Tests
{
    /// <summary>
    /// The breach search and dark-web scan below ScreenPwnedSearch: PwnedClient and
    /// DarkWebVerifyWebPro against the stand-in services, the profiles panel and its tiles.
    /// </summary>
    [Collection("StubServer")]
    public class BreachDarkWebTests
    {
        private static readonly PwnedClient Client = new PwnedClient("DALLELOR-desktop-application-check");

        /// <summary>Tells the stand-in what is known of an address.</summary>
        private static void Register(string account, string breaches, string name = "", string phone = "", string city = "")
        {
            using (var client = new WebClient())
            {
                client.UploadValues(StubServerFixture.Url("pwned/account"), new NameValueCollection
                {
                    { "account", account }, { "breaches", breaches }, { "name", name }, { "phone", phone }, { "city", city }
                });
            }
        }

        /// <summary>The scan as _bgSearch_DoWork runs it: the service's JSON lands in the search values.</summary>
        private static SearchValues Scan(string email)
        {
            var values = new SearchValues(email, string.Empty);
            values.Json = new DarkWebVerifyWebPro(values.Email, values.Phone).RetrieveValues();
            return values;
        }

        private static PanelDarkWebProfiles NewPanel()
        {
            var panel = new PanelDarkWebProfiles();
            Assert.NotEqual(IntPtr.Zero, panel.Handle);
            return panel;
        }

        [Fact]
        public void LandingFiguresComeFromTheBreachList()
        {
            var breaches = Client.GetAllBreaches();

            Assert.Equal(6, breaches.Count);
            Assert.Equal(589686941L, breaches.Sum(b => (long)b.PwnCount));
            Assert.Equal(new[] { "Mock Games", "Example Shop", "Test Social", "Sample Forum" },
                breaches.OrderByDescending(b => b.PwnCount).Take(4).Select(b => b.Title));
        }

        [Fact]
        public void WithoutTheBreachServiceTheScreenOpensWithoutTheFigures()
        {
            using (var client = new WebClient())
            {
                client.UploadValues(StubServerFixture.Url("pwned/down"), new NameValueCollection { { "down", "true" } });
                try
                {
                    var screen = new ScreenPwnedSearch();
                    Assert.Equal("0", screen.Controls.Find("lWebsitesCount", true).Single().Text);
                    Assert.Empty(Client.GetAccountBreaches("breached@example.com"));
                    int count;
                    Assert.False(Client.IsPasswordPwned("password", out count));
                }
                finally
                {
                    client.UploadValues(StubServerFixture.Url("pwned/down"), new NameValueCollection { { "down", "false" } });
                }
            }
        }

        [Fact]
        public void AKnownPasswordReportsItsOwnCountAndAnUnknownOneIsNotFound()
        {
            int count;
            // The range of this prefix holds two hashes; only the password's own counts.
            Assert.True(Client.IsPasswordPwned("password", out count));
            Assert.Equal(9545824, count);

            Assert.False(Client.IsPasswordPwned("a passphrase nobody has used", out count));
            Assert.Equal(0, count);
        }

        [Fact]
        public void AnAccountGetsItsFullBreachesAndAnUnknownOneNone()
        {
            Register("breached@example.com", "SampleForum,MockGames");

            var breaches = Client.GetAccountBreaches("breached@example.com");

            Assert.Equal(new[] { "Sample Forum", "Mock Games" }, breaches.Select(b => b.Title));
            Assert.All(breaches, b => Assert.Contains(b.Title, b.Description));
            Assert.Empty(Client.GetAccountBreaches("nobody@example.com"));
        }

        [Fact]
        public void AnEmailsDarkWebScanGivesATileForEachExposureThatOpensItsDetails()
        {
            Register("jane@example.com", "ExampleShop,DemoTravel", "Jane Doe", "555 0100", "Springfield");
            var values = Scan("jane@example.com");
            var clicked = new List<Tuple<Image, DarkWebProfile, SearchValues>>();

            using (var panel = NewPanel())
            {
                panel.ProfileClicked += (image, profile, search) => clicked.Add(Tuple.Create(image, profile, search));
                panel.UpdateControls(values);

                Assert.Equal(new[] { "Example Shop", "Demo Travel" }, panel.ProfileButtons.Select(b => b.ProfileName));
                Assert.Equal(2, Input.Field<TransparentFlowPanel>(panel, "fpProfiles").Controls.Count);
                Assert.Equal("J*** D**", values.Name);
                var shop = panel.ProfileButtons[0];
                Assert.True(Input.Field<ImageButton>(shop, "btnPassword").Enabled);
                Assert.True(Input.Field<ImageButton>(shop, "btnPhone").Enabled);
                Assert.False(Input.Field<ImageButton>(shop, "btnAddress").Enabled);

                var travel = panel.ProfileButtons[1];
                Input.Call(travel, typeof(Control), "OnClick", EventArgs.Empty);

                var opened = Assert.Single(clicked);
                Assert.Same(travel.Tag, opened.Item1);
                Assert.Same(values, opened.Item3);
                // What the detail view shows of it.
                Assert.Equal("2020-11-23", opened.Item2.Information.Date);
                Assert.Equal("S**********", opened.Item2.Information.Masked.City);
                Assert.Equal("travel.example.net", opened.Item2.Source.Source);
                Assert.Contains(opened.Item2.Source.Name, opened.Item2.Source.Description);
                Assert.False(Convert.ToBoolean(opened.Item2.Information.Password));
            }
        }

        [Fact]
        public void WithoutWpfATileOnTheScreenKeepsItsProfiles()
        {
            Register("jane@example.com", "ExampleShop,DemoTravel", "Jane Doe", "555 0100", "Springfield");
            var screen = new ScreenPwnedSearch();
            var panel = Input.Field<PanelDarkWebProfiles>(screen, "panelDarkWebProfiles1");
            Assert.NotEqual(IntPtr.Zero, panel.Handle);
            panel.UpdateControls(Scan("jane@example.com"));

            Input.Call(panel.ProfileButtons[0], typeof(Control), "OnClick", EventArgs.Empty);
            Assert.Null(Input.Field<object>(screen, "panelDarkWebProfileSingleView"));
        }

        [Fact]
        public void AnAddressWithoutExposuresShowsTheNoProfilesTileThatOpensNothing()
        {
            var values = Scan("clean@example.com");
            var clicks = 0;

            using (var panel = NewPanel())
            {
                panel.ProfileClicked += (image, profile, search) => clicks++;
                panel.UpdateControls(values);

                var tile = Assert.Single(panel.ProfileButtons);
                Assert.Equal(Strings.ScreenProfile1_UpdateDummyProfile_No_Profiles_Found, tile.ProfileName);
                Input.Call(tile, typeof(Control), "OnClick", EventArgs.Empty);
                Assert.Equal(0, clicks);
            }
        }

        [Fact]
        public void AnInvalidEmailIsRefusedAndClearsTheTilesOfThePreviousScan()
        {
            Register("john@example.com", "MockGames");

            using (var panel = NewPanel())
            {
                panel.UpdateControls(Scan("john@example.com"));
                Assert.Single(panel.ProfileButtons);

                var refused = Assert.Throws<WebException>(() => Scan("john.example.com"));
                Assert.Equal(HttpStatusCode.BadRequest, ((HttpWebResponse)refused.Response).StatusCode);

                // _bgSearch_DoWork logs the refusal and leaves Json unset.
                panel.UpdateControls(new SearchValues("john.example.com", string.Empty));
                Assert.Empty(panel.ProfileButtons);
                Assert.Empty(Input.Field<TransparentFlowPanel>(panel, "fpProfiles").Controls);
            }
        }

        [Fact]
        public void MoreThanFiveTilesArePagedOneAtATimeBetweenTheEnds()
        {
            Register("many@example.com", "ExampleShop,SampleForum,DemoTravel,MockGames,PlaceholderBank,TestSocial");

            using (var panel = NewPanel())
            {
                panel.UpdateControls(Scan("many@example.com"));
                var shown = Input.Field<TransparentFlowPanel>(panel, "fpProfiles").Controls;
                var left = Input.Field<ImageButton>(panel, "btnLeft");
                var right = Input.Field<ImageButton>(panel, "btnRight");
                Action<ImageButton> click = arrow => Input.Call(panel, typeof(PanelDarkWebProfiles), "OnArrowClick", arrow, EventArgs.Empty);

                Assert.Equal(6, panel.ProfileButtons.Count);
                Assert.Equal(panel.ProfileButtons.Take(5), shown.Cast<Control>());
                Assert.False(left.Visible);
                Assert.True(right.Visible);

                click(right);
                click(right);
                Assert.Equal(panel.ProfileButtons.Skip(1), shown.Cast<Control>());
                Assert.True(left.Visible);

                click(left);
                click(left);
                Assert.Equal(panel.ProfileButtons.Take(5), shown.Cast<Control>());
            }
        }

        [Fact]
        public void TheScanTextsAreWrittenToConfigJsonInTheFormTheScreenReads()
        {
            var path = Path.Combine(Path.GetTempPath(), "dallelor-pwned-config.json");
            var language = new PwnedLanguage("de");

            language.SaveSerilizedConfigFile(path);
            var saved = JsonConvert.DeserializeObject<PwnedConfig>(File.ReadAllText(path));
            File.Delete(path);

            Assert.Equal(language.GetConfig("de").MainTitle, saved.MainTitle);
            var converter = new ColorConverter();
            Assert.Equal(Color.White.ToArgb(), ((Color)converter.ConvertFromString(saved.GlobalTextColor)).ToArgb());
            Assert.Equal(Color.FromArgb(244, 107, 28).ToArgb(), ((Color)converter.ConvertFromString(saved.DarkWebYellow)).ToArgb());
            Assert.True(saved.MainTitleStatus.Length >= 3);
            Assert.Equal(10, saved.GlobalScan_CityListLimit10.Length);
        }
    }
}
