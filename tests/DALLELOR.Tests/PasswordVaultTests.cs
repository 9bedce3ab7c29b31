using System;
using System.IO;
using System.Linq;
using Perpetuum.Manager;
using Util;
using Xunit;

namespace DALLELOR.Tests
{
    public class PasswordVaultTests : IDisposable
    {
        public PasswordVaultTests()
        {
            File.Delete(DatabaseDriver.DatabaseFile);
        }

        public void Dispose()
        {
            File.Delete(DatabaseDriver.DatabaseFile);
        }

        // As MainWindow's PasswordManager and Program.CleanupPasswordManager build it.
        private static DatabaseDriver NewDriver(bool readOnly = false)
        {
            return new DatabaseDriver(new[] { "All" }, string.Empty, string.Empty, readOnly);
        }

        [Fact]
        public void VaultKeepsEntriesAcrossARestartAndRefusesAWrongSecret()
        {
            // ShowEnterMasterPrompt opens the vault with the Windows user's secret and keeps it.
            var vault = NewDriver();
            Assert.True(vault.Open(new WindowsLogonUser().SharedSecret, true));
            var all = vault.Categories[0];
            var work = vault.GetCategory(vault.AddCategory("Work", "office logins", 0));

            // AddEntryVault's OK: a new entry, then an edited one that changes category.
            var mail = vault.AddRecord(all.Id, "Mail", "me@example.com", string.Empty, "s3cret!", "https://mail.example.com", string.Empty, "username", "password");
            var bank = vault.AddRecord(work.Id, "Bank", "me", string.Empty, "b4nk", "https://bank.example.com", string.Empty, "username", "password");
            vault.UpdateRecord(mail, "Webmail", "me@example.com", "n3w-secret", string.Empty, "https://webmail.example.com", string.Empty);
            vault.MoveRecord(mail, work.Id);

            // A restart: a new driver and a new user object, nothing closed before.
            var reopened = NewDriver();
            Assert.True(reopened.Open(new WindowsLogonUser().SharedSecret, true));
            Assert.Equal(new[] { "All", "Work" }, reopened.Categories.Select(c => c.Name));
            Assert.Equal("office logins", reopened.GetCategory(work.Id).Notes);
            Assert.Equal(2, reopened.GetTotalRecordCount());
            var webmail = reopened.GetRecord(mail);
            Assert.Equal(new[] { "Webmail", "me@example.com", "n3w-secret", "https://webmail.example.com" }, new[] { webmail.Title, webmail.Login, webmail.Password, webmail.Url });
            Assert.Equal(work.Id, webmail.CategoryId);
            Assert.Equal("b4nk", reopened.GetRecord(bank).Password);

            var file = File.ReadAllBytes(DatabaseDriver.DatabaseFile);
            var wrong = NewDriver();
            Assert.False(wrong.Open("not the secret", true));
            Assert.False(wrong.IsOpen);
            Assert.Equal(0, wrong.GetTotalRecordCount());
            Assert.Equal(file, File.ReadAllBytes(DatabaseDriver.DatabaseFile));
        }

        [Fact]
        public void LegacyMasterPasswordVaultIsRekeyedToTheWindowsSecret()
        {
            // Program.CleanupPasswordManager: open with the old password, change, Close().
            Assert.True(DatabaseDriver.CreateDatabase("master"));
            var legacy = NewDriver();
            Assert.True(legacy.Open("master", false));
            legacy.AddRecord(legacy.Categories[0].Id, "Shop", "me", string.Empty, "pw", "https://shop.example.com", string.Empty, "username", "password");
            legacy.ChangePassword(new WindowsLogonUser().SharedSecret, string.Empty);
            Assert.True(legacy.Close());

            Assert.False(NewDriver().Open("master", false));
            var vault = NewDriver();
            Assert.True(vault.Open(new WindowsLogonUser().SharedSecret, false));
            Assert.Equal("pw", vault.Records.Single().Password);
        }

        [Fact]
        public void ChangesWithoutKeepAreWrittenOnlyByClose()
        {
            var secret = new WindowsLogonUser().SharedSecret;
            Assert.True(NewDriver().Open(secret, true));

            var vault = NewDriver();
            vault.Open(secret, false);
            vault.AddCategory("Dropped", string.Empty, 0);
            Assert.True(vault.Close(false, false));
            Assert.False(NewDriver().HasCategory("Dropped"));

            vault.Open(secret, false);
            vault.AddCategory("Kept", string.Empty, 0);
            Assert.True(vault.Close(true, true));
            var reopened = NewDriver();
            reopened.Open(secret, false);
            Assert.True(reopened.HasCategory("kept"));
            Assert.False(reopened.HasCategory("Dropped"));
            Assert.True(File.Exists(Path.Combine(Setup.Helper.DocumentsFolder, "Backup", Path.GetFileName(DatabaseDriver.DatabaseFile))));
            Directory.Delete(Path.Combine(Setup.Helper.DocumentsFolder, "Backup"), true);
        }

        [Fact]
        public void CustomActionAndStartupNeitherCreateNorWriteTheVault()
        {
            var secret = new WindowsLogonUser().SharedSecret;

            // No vault yet: the start-up clean-up and the custom action open without keep.
            var probe = NewDriver();
            Assert.False(probe.Open(secret, false));
            Assert.True(probe.Close());
            Assert.False(NewDriver(true).Open(secret, true));
            Assert.False(File.Exists(DatabaseDriver.DatabaseFile));

            // The custom action counts and closes with (true, true); the file stays as it was.
            Assert.True(NewDriver().Open(secret, true));
            var file = File.ReadAllBytes(DatabaseDriver.DatabaseFile);
            var session = NewDriver(true);
            Assert.True(session.Open(secret, false));
            session.AddCategory("Never", string.Empty, 0);
            Assert.Equal(0, session.GetTotalRecordCount());
            Assert.False(session.Close(true, true));
            Assert.Equal(file, File.ReadAllBytes(DatabaseDriver.DatabaseFile));
        }

        [Fact]
        public void CategoryRules()
        {
            // A closed vault still offers its first category to the forms, and takes no changes.
            var vault = NewDriver();
            Assert.Equal("All", vault.Categories[0].Name);
            Assert.Equal(0, vault.AddCategory("Work", string.Empty, 0));

            vault.Open(new WindowsLogonUser().SharedSecret, true);
            var all = vault.Categories[0].Id;
            var work = vault.AddCategory("Work", string.Empty, 0);
            Assert.True(vault.HasCategory("WORK"));
            Assert.Equal(0, vault.AddRecord(999, "x", "x", string.Empty, "x", "x", string.Empty, "username", "password"));
            var record = vault.AddRecord(work, "Bank", "me", string.Empty, "pw", "https://bank.example.com", string.Empty, "username", "password");
            Assert.False(vault.MoveRecord(record, 999));

            // The first category stays; a deleted one hands its records to it.
            Assert.False(vault.DeleteCategory(all));
            Assert.True(vault.DeleteCategory(work));
            Assert.Equal(all, vault.GetRecord(record).CategoryId);
            Assert.True(vault.DeleteRecord(record));
            Assert.Equal(0, vault.GetTotalRecordCount());
        }

        [Fact]
        public void UninstallExportWritesEveryRecordReadable()
        {
            var vault = NewDriver();
            vault.Open(new WindowsLogonUser().SharedSecret, true);
            vault.AddRecord(vault.Categories[0].Id, "Say \"hi\"", "me, myself", string.Empty, "p;w", "https://a.example.com", string.Empty, "username", "password");
            var path = Path.GetTempFileName();
            try
            {
                vault.Export(path);
                Assert.Equal(new[] { "Category,Title,URL,User name,Password", "\"All\",\"Say \"\"hi\"\"\",\"https://a.example.com\",\"me, myself\",\"p;w\"" }, File.ReadAllLines(path));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void GeneratedPasswordsAreLongRandomAndRateStrong()
        {
            var generator = new PasswordGenerator { PasswordLenght = 16 };
            var first = generator.GeneratePassword();
            Assert.Equal(16, first.Length);
            Assert.NotEqual(first, generator.GeneratePassword());
            // AddEntryVault shows quality_bar4 above 48 bits.
            Assert.True(QualityEstimation.EstimatePasswordBits(first.ToCharArray()) > 48);
        }

        [Theory]
        [InlineData("", 0, 0)]
        [InlineData("aaaaaaaaaaaa", 1, 16)]
        [InlineData("abcdefgh", 16, 32)]
        [InlineData("Tr0ub4dor&3x", 49, 200)]
        public void QualityEstimationRewardsVarietyNotLength(string password, int min, int max)
        {
            var bits = QualityEstimation.EstimatePasswordBits(password.ToCharArray());
            Assert.InRange(bits, (uint)min, (uint)max);
        }
    }
}
