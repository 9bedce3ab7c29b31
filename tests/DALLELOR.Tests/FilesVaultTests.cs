using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Setup;
using Util.Quarantine;
using Xunit;

namespace DALLELOR.Tests
{
    public class FilesVaultTests : IDisposable
    {
        private readonly string _root = Path.Combine(Path.GetTempPath(), "vault-tests-" + Guid.NewGuid().ToString("N"));
        private readonly List<int> _percents = new List<int>();

        public FilesVaultTests()
        {
            Directory.CreateDirectory(_root);
        }

        public void Dispose()
        {
            Directory.Delete(_root, true);
        }

        private string VaultFolder => Path.Combine(_root, "vault");

        private Quarantine OpenVault(string folder = null)
        {
            return new Quarantine(folder ?? VaultFolder, null, null, Path.Combine(_root, "open"));
        }

        private string MakeFile(string relative, string text)
        {
            var path = Path.Combine(_root, relative);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        private List<string> Add(Quarantine vault, string path, int category = 0)
        {
            List<string> skipped;
            vault.Add(path, ItemType.File, "Manual", category, _percents.Add, out skipped);
            return skipped;
        }

        private List<string> AddFolder(Quarantine vault, string path, int category = 0)
        {
            List<string> skipped;
            vault.AddFolder(path, category, _percents.Add, out skipped);
            return skipped;
        }

        private static QuarantineItem Named(Quarantine vault, string name)
        {
            return vault.Items.Single(i => i.OriginalName == name);
        }

        /// <summary>What the vault screen lists for a category at the level being browsed.</summary>
        private static string[] Listed(Quarantine vault, int category)
        {
            return vault.Items.Where(i => i.Category == category && i.Visible).Select(i => i.OriginalName).OrderBy(n => n).ToArray();
        }

        private static void Symlink(string target, string link)
        {
            using (var ln = Process.Start("ln", $"-s \"{target}\" \"{link}\""))
            {
                ln.WaitForExit();
            }
        }

        [Fact]
        public void FilesAndAFolderAreEncryptedListedByCategoryAndKeptAcrossRuns()
        {
            var a = MakeFile("docs/a.txt", "secret a");
            var b = MakeFile("docs/b.txt", "secret b");
            var tree = Path.Combine(_root, "tree");
            MakeFile("tree/c.txt", "secret c");
            MakeFile("tree/sub/d.txt", "secret d");

            var vault = OpenVault();
            Assert.Equal(0, vault.Categories.List[0].Id);
            var work = new QuarantineCategory("Work", vault.GetNextCategoryIndex);
            vault.Categories.Add(work);
            Assert.Empty(Add(vault, a));
            Assert.Empty(Add(vault, b, work.Id));
            Assert.Empty(AddFolder(vault, tree, work.Id));
            Assert.Equal(100, _percents.Last());

            // Moved: the originals are gone and nothing in the vault holds the plain text.
            Assert.False(File.Exists(a) || File.Exists(b) || Directory.Exists(tree));
            foreach (var file in Directory.GetFiles(VaultFolder, "*", SearchOption.AllDirectories))
            {
                Assert.DoesNotContain("secret", File.ReadAllText(file));
            }

            // A new run reads the same vault.
            vault = OpenVault();
            Assert.Equal(new[] { "a.txt" }, Listed(vault, 0));
            Assert.Equal(new[] { "b.txt", "tree" }, Listed(vault, work.Id));
            Assert.Equal(2, vault.Categories.Get(work.Id).total);
            Assert.Equal(a, Named(vault, "a.txt").OriginalPath);
            Assert.Equal(8, Named(vault, "a.txt").OriginalSize);

            vault.MoveDirectoryDown(Named(vault, "tree").QuarantinePath);
            Assert.Equal(1, vault.DirectoryLevel);
            Assert.Equal(new[] { "c.txt", "sub" }, Listed(vault, work.Id));
            vault.MoveDirectoryDown(Named(vault, "sub").QuarantinePath);
            Assert.Equal(new[] { "d.txt" }, Listed(vault, work.Id));
            vault.MoveDirectoryUp();
            vault.MoveDirectoryUp();
            Assert.Equal(0, vault.DirectoryLevel);
            Assert.Equal(new[] { "b.txt", "tree" }, Listed(vault, work.Id));
        }

        [Fact]
        public void AnOpenedFileIsAPlainCopyWhoseChangesGoBackIntoTheVault()
        {
            var vault = OpenVault();
            // Moved in by the documents screen: kept as a file, which the vault screen opens.
            var document = new FileStatusData
            {
                FileDetails = new FileDetails { Name = MakeFile("a.txt", "before"), Type = "Passport", Option = ItemType.UserDefFile }
            };
            List<string> skipped;
            vault.Add(document, 0, null, out skipped);
            var item = Named(vault, "a.txt");
            Assert.Equal(ItemType.File, item.Option);
            Assert.Equal("Passport", item.Type);

            var copy = vault.OpenFileForEditing(item);
            Assert.Equal("a.txt", Path.GetFileName(copy));
            Assert.Equal("before", File.ReadAllText(copy));
            File.WriteAllText(copy, "after edit");
            vault.CloseFileFromEditing(item);
            Assert.False(File.Exists(copy));

            vault.Restore(item, null);
            Assert.Equal("after edit", File.ReadAllText(Path.Combine(_root, "a.txt")));
        }

        [Fact]
        public void DecryptingRestoresToTheOriginalPlaceOrAnotherFolderAndLeavesTheVault()
        {
            var a = MakeFile("docs/a.txt", "text a");
            var b = MakeFile("docs/b.txt", "text b");
            var tree = Path.Combine(_root, "tree");
            MakeFile("tree/sub/d.txt", "text d");
            var vault = OpenVault();
            Add(vault, a);
            Add(vault, b);
            AddFolder(vault, tree);
            // The user put a new file where b was: it stays.
            File.WriteAllText(b, "new b");

            vault.Restore(Named(vault, "a.txt"), _percents.Add);
            Assert.Equal("text a", File.ReadAllText(a));
            Assert.Equal(100, _percents.Last());

            vault.Restore(Named(vault, "b.txt"), null);
            Assert.Equal("new b", File.ReadAllText(b));
            Assert.Equal("text b", File.ReadAllText(Path.Combine(_root, "docs", "b (2).txt")));

            // The screen points a folder chosen for a folder item at the folder itself.
            var other = Path.Combine(_root, "elsewhere");
            var folder = Named(vault, "tree");
            folder.OriginalPath = other;
            vault.RestoreFolder(folder, null);
            Assert.Equal("text d", File.ReadAllText(Path.Combine(other, "sub", "d.txt")));

            Assert.Empty(vault.Items);
            Assert.Empty(Directory.GetFileSystemEntries(VaultFolder).Where(p => Directory.Exists(p)));
        }

        [Fact]
        public void CategoriesChangeAndADeletedOnesItemsGoToGeneral()
        {
            var vault = OpenVault();
            Assert.False(vault.Categories.HasCategory("Work"));
            vault.Categories.Add(new QuarantineCategory("Work", vault.GetNextCategoryIndex));
            var work = OpenVault().Categories.List.Single(c => c.Name == "Work");
            Assert.True(vault.Categories.HasCategory("work"));
            Assert.Equal(1, work.Id);

            Add(vault, MakeFile("a.txt", "a"));
            MakeFile("tree/c.txt", "c");
            AddFolder(vault, Path.Combine(_root, "tree"));
            vault.ChangeCategory(Named(vault, "tree"), vault.Categories.Get(1));
            Assert.Equal(1, Named(vault, "c.txt").Category);

            // Deleting as the vault screen does: the items go to List[0], General.
            var general = vault.Categories.List[0];
            foreach (var item in vault.Items.Where(i => i.Category == 1).ToList())
            {
                vault.ChangeCategory(item, general);
            }
            vault.Categories.List.Remove(vault.Categories.Get(1));
            vault.SerializeItems();
            vault.UpdateTotalsCounters();
            vault.Categories.Save();

            vault = OpenVault();
            Assert.Equal(new[] { 0 }, vault.Categories.List.Select(c => c.Id));
            Assert.Equal(new[] { "a.txt", "tree" }, Listed(vault, 0));
            Assert.Equal(2, vault.Categories.List[0].total);
            Assert.Equal(1, vault.GetNextCategoryIndex);
        }

        [Fact]
        public void TheVaultExportsToAZipThatAnotherVaultImportsOnce()
        {
            var vault = OpenVault();
            vault.Categories.Add(new QuarantineCategory("Work", vault.GetNextCategoryIndex));
            Add(vault, MakeFile("a.txt", "text a"), 1);
            MakeFile("tree/c.txt", "text c");
            AddFolder(vault, Path.Combine(_root, "tree"));
            var zip = Path.Combine(_root, "Files Vault.zip");
            vault.ExportFilesVaultToZip(zip, _percents.Add);
            Assert.Equal(100, _percents.Last());

            // The other vault already has a category 1 of another name.
            var other = OpenVault(Path.Combine(_root, "other"));
            other.Categories.Add(new QuarantineCategory("Home", other.GetNextCategoryIndex));
            other.ImportFilesVault(zip, null);
            other.ImportFilesVault(zip, null);

            Assert.Equal(3, other.Items.Count);
            var work = other.Categories.List.Single(c => c.Name == "Work");
            Assert.Equal(2, work.Id);
            Assert.Equal(new[] { "a.txt" }, Listed(other, work.Id));
            Assert.Equal(new[] { "tree" }, Listed(other, 0));
            other.Restore(Named(other, "a.txt"), null);
            Assert.Equal("text a", File.ReadAllText(Path.Combine(_root, "a.txt")));
        }

        [Fact]
        public void AFileThatCannotBeReadIsSkippedAndStays()
        {
            var vault = OpenVault();
            var broken = Path.Combine(_root, "broken.txt");
            Symlink(Path.Combine(_root, "missing"), broken);
            Assert.Equal(new[] { broken }, Add(vault, broken));

            MakeFile("tree/c.txt", "c");
            var brokenInTree = Path.Combine(_root, "tree", "broken.txt");
            Symlink(Path.Combine(_root, "missing"), brokenInTree);
            Assert.Equal(new[] { brokenInTree }, AddFolder(vault, Path.Combine(_root, "tree")));

            Assert.Equal(new[] { "c.txt", "tree" }, vault.Items.Select(i => i.OriginalName).OrderBy(n => n));
            Assert.False(File.Exists(Path.Combine(_root, "tree", "c.txt")));
            Assert.True(Directory.Exists(Path.Combine(_root, "tree")));
            Assert.Equal(2, Directory.GetFiles(VaultFolder, "*", SearchOption.AllDirectories).Length);
        }

        [Fact]
        public void TheUninstallExportDecryptsEverythingAndEmptiesTheVault()
        {
            var vault = OpenVault();
            Add(vault, MakeFile("x/a.txt", "first a"));
            Add(vault, MakeFile("y/a.txt", "second a"));
            MakeFile("tree/c.txt", "text c");
            AddFolder(vault, Path.Combine(_root, "tree"));

            var export = Path.Combine(_root, "Files Vault");
            vault.ExportFilesVaultToFolder(export, null);
            vault.SerializeItems();

            Assert.Equal(new[] { "first a", "second a" }, new[] { "a.txt", "a (2).txt" }.Select(n => File.ReadAllText(Path.Combine(export, n))).OrderBy(t => t));
            Assert.Equal("text c", File.ReadAllText(Path.Combine(export, "tree", "c.txt")));
            // What the custom action checks before it lets the uninstall go on.
            Assert.Empty(OpenVault().Items);
        }

        /// <summary>
        /// Arguments.exe queues the path; the vault screen's import worker takes field [1] of each
        /// line and moves the path into the vault. Arguments.exe runs with a data folder of its own
        /// here, so it does not meet the queue of another test.
        /// </summary>
        [Fact]
        public void AContextMenuRequestIsQueuedAndItsPathMovedIntoTheVault()
        {
            var queue = Path.Combine(_root, "config", LabelSetup.LabelNameNoSpace, "queue.txt");
            var file = MakeFile("menu/a b.txt", "from the menu");
            // An existing queue means the running copy reads it: Arguments.exe only appends.
            MakeFile(queue, string.Empty);
            var exe = Path.Combine(Path.GetDirectoryName(typeof(FilesVaultTests).Assembly.Location), "Arguments.exe");
            var info = new ProcessStartInfo("mono", $"\"{exe}\" a0 \"{file}\"") { UseShellExecute = false };
            info.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.Combine(_root, "config");
            using (var p = Process.Start(info))
            {
                Assert.True(p.WaitForExit(30000));
            }

            var vault = OpenVault();
            foreach (var line in File.ReadAllLines(queue))
            {
                Assert.Empty(Add(vault, line.Split(';')[1]));
            }
            Assert.False(File.Exists(file));
            Assert.Equal(file, Named(vault, "a b.txt").OriginalPath);
        }
    }
}
