using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CustomAction;
using Setup;
using Util.Quarantine;
using Xunit;

namespace DALLELOR.Tests
{
    /// <summary>Runs alone: the dialog reads the saved language and the vault check the per-user vault folder.</summary>
    [CollectionDefinition("CustomAction", DisableParallelization = true)]
    public class CustomActionCollection
    {
    }

    [Collection("CustomAction")]
    public class CustomActionTests
    {
        /// <summary>
        /// Opens the dialog as CustomActionByp does (mode from the CustomActionData key, language as
        /// the main program saved it, Application.Run); act runs once it is shown and must close it.
        /// </summary>
        private static BeforeYouProceedForm Run(string mode, string lang, Action<BeforeYouProceedForm> act)
        {
            var before = Helper.GetProgramValue("Lang");
            CustomActions.InputArguments = mode;
            try
            {
                Helper.SaveLang(lang);
                var form = new BeforeYouProceedForm(0) { TopMost = true };
                form.Shown += (s, e) => form.BeginInvoke((Action)(() => act(form)));
                Application.Run(form);
                return form;
            }
            finally
            {
                Helper.SaveLang(before);
                CustomActions.InputArguments = null;
            }
        }

        [Theory]
        [InlineData("FilesManager", "fr", "Avant de commencer!", "Désinstaller", "Déchiffrer")]
        [InlineData("FilesManager", "en", "Before You Proceed!", "Uninstall", "Decrypt")]
        [InlineData("PasswordManager", "fi", "Ennen kuin jatkat!", "Poista asennus", "Viedä")]
        [InlineData("PasswordManager", "nl", "Voordat je doorgaat!", "Verwijderen", "Exporteren")]
        [InlineData("PasswordManager", "en", "Before You Proceed!", "Uninstall", "Export")]
        [InlineData(null, "fr", "Before You Proceed!", "Uninstall", "Decrypt")]
        public void DialogShowsTheTextsOfItsModeAndLanguage(string mode, string lang, string title, string uninstall, string other)
        {
            var shown = new List<string>();
            Run(mode, lang, form =>
            {
                foreach (var name in new[] { "lbBeforeYouProceed", "btnUninstall", "btnCancel", "lbPleaseNote" })
                    shown.Add(form.Controls[name].Text);
                form.Close();
            });

            Assert.Equal(new[] { title, uninstall, other }, shown.GetRange(0, 3));
            var body = shown[3];
            Assert.DoesNotContain("\u200B", body);
            if (mode == null)
                Assert.Empty(body);
            else
                Assert.Contains(LabelSetup.LabelName, body);
        }

        [Theory]
        [InlineData("btnUninstall", true)]
        [InlineData("btnCancel", false)]
        [InlineData(null, false)]
        public void DialogReturnsUninstallOnlyForTheUninstallButton(string button, bool isUninstall)
        {
            var form = Run("PasswordManager", "en", f =>
            {
                if (button == null)
                    f.Close();
                else
                    Input.Call(f.Controls[button], typeof(Control), "OnClick", EventArgs.Empty);
            });

            Assert.Equal(isUninstall, form.IsUninstall);
        }

        [Fact]
        public void FilesVaultCountTheActionReadsIsZeroOnlyForAnEmptyVault()
        {
            var saved = Helper.QuarantineFolder + "-" + Guid.NewGuid().ToString("N");
            var temp = Path.Combine(Path.GetTempPath(), "ca-tests-" + Guid.NewGuid().ToString("N"));
            if (Directory.Exists(Helper.QuarantineFolder))
                Directory.Move(Helper.QuarantineFolder, saved);
            try
            {
                // As CustomActionByp reads it for "FilesManager": 0 lets the uninstall go on.
                Assert.Empty(new Quarantine(Helper.QuarantineFolder, null, null, null).Items);

                var file = Path.Combine(temp, "a.txt");
                Directory.CreateDirectory(temp);
                File.WriteAllText(file, "kept");
                List<string> skipped;
                new Quarantine(Helper.QuarantineFolder, null, null, null).Add(file, ItemType.File, "Manual", 0, null, out skipped);

                Assert.Single(new Quarantine(Helper.QuarantineFolder, null, null, null).Items);
            }
            finally
            {
                Directory.Delete(Helper.QuarantineFolder, true);
                if (Directory.Exists(saved))
                    Directory.Move(saved, Helper.QuarantineFolder);
                if (Directory.Exists(temp))
                    Directory.Delete(temp, true);
            }
        }
    }
}
