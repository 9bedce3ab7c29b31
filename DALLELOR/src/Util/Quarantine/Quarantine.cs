using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using DALLELOR.Translation;
using ICSharpCode.SharpZipLib.Zip;
using Setup;
using Util.CryptoTools;

namespace Util.Quarantine
{
    /// <summary>
    /// The files vault. A file taken in is encrypted (AES, the program's key from Crypto, a random
    /// IV in front) into the vault folder under a random name and its original is removed; a
    /// folder becomes a folder item with its files and subfolders below it. The item index and the
    /// categories are kept encrypted beside them, so the main program and the custom action read
    /// the same vault.
    /// </summary>
    public class Quarantine : IDisposable
    {
        private readonly string _folder;
        private readonly string _itemsFile;
        private readonly string _editFolder;
        private readonly Dictionary<QuarantineItem, string> _opened = new Dictionary<QuarantineItem, string>();

        /// <summary>The QuarantinePath of the vaulted folder being browsed; empty at the top.</summary>
        private string _current = string.Empty;

        /// <summary>Set when the program was started to empty the vault before an uninstall.</summary>
        public bool fromUninstall;

        /// <param name="folder">The vault folder.</param>
        /// <param name="itemsFile">The name of the item index in it; null for "items".</param>
        /// <param name="categoriesFile">The name of the categories file in it; null for "categories".</param>
        /// <param name="editFolder">Where opened files are decrypted; null for the temporary folder.</param>
        public Quarantine(string folder, string itemsFile, string categoriesFile, string editFolder)
        {
            _folder = folder;
            Directory.CreateDirectory(folder);
            _itemsFile = Path.Combine(folder, itemsFile ?? "items");
            _editFolder = editFolder ?? Path.Combine(Path.GetTempPath(), LabelSetup.LabelNameNoSpace);
            Items = File.Exists(_itemsFile)
                ? Serializer.DeserializeObject<List<QuarantineItem>>(Crypto.DecryptStringAes(File.ReadAllText(_itemsFile)))
                : new List<QuarantineItem>();
            Categories = new Categories(Path.Combine(folder, categoriesFile ?? "categories"));
            MoveDirectoryDown(string.Empty);
            UpdateTotalsCounters();
        }

        /// <summary>Every item, those inside vaulted folders included.</summary>
        public List<QuarantineItem> Items { get; }

        public Categories Categories { get; }

        /// <summary>How deep the vaulted folder being browsed lies; 0 at the top.</summary>
        public int DirectoryLevel => _current.Length == 0 ? 0 : _current.Split(Path.DirectorySeparatorChar).Length;

        public int GetNextCategoryIndex => Categories.List.Count == 0 ? 0 : Categories.List.Max(c => c.Id) + 1;

        /// <summary>Shows only what the vaulted folder holds.</summary>
        public void MoveDirectoryDown(string quarantinePath)
        {
            _current = quarantinePath;
            Items.ForEach(i => i.Visible = ParentOf(i) == _current);
        }

        public void MoveDirectoryUp()
        {
            MoveDirectoryDown(Path.GetDirectoryName(_current) ?? string.Empty);
        }

        /// <summary>A folder takes what it holds along.</summary>
        public void ChangeCategory(QuarantineItem item, QuarantineCategory category)
        {
            foreach (var i in Items.Where(i => i == item || i.QuarantinePath.StartsWith(item.QuarantinePath + Path.DirectorySeparatorChar)))
            {
                i.Category = category.Id;
            }
        }

        public void SerializeItems()
        {
            File.WriteAllText(_itemsFile, Crypto.EncryptStringAes(Serializer.SerializeObject(Items)));
        }

        public void UpdateTotalsCounters()
        {
            foreach (var category in Categories.List)
            {
                category.total = Items.Count(i => i.Category == category.Id && ParentOf(i).Length == 0);
            }
        }

        /// <summary>
        /// Moves a file into the vault. What cannot be read or removed stays where it is and is
        /// named in skipped. The index is saved at once, since the original is gone.
        /// </summary>
        public void Add(string path, ItemType type, string typeText, int categoryId, ProgressDelegate progress, out List<string> skipped)
        {
            skipped = new List<string>();
            var info = new FileInfo(path);
            Take(path, type, typeText, categoryId, string.Empty, new Progress(progress, info.Exists ? info.Length : 0), skipped);
            SerializeItems();
            UpdateTotalsCounters();
        }

        /// <summary>A found document becomes a plain file item, which the vault screen can open and restore.</summary>
        public void Add(FileStatusData file, int categoryId, ProgressDelegate progress, out List<string> skipped)
        {
            Add(file.FileDetails.Name, ItemType.File, file.FileDetails.Type, categoryId, progress, out skipped);
        }

        /// <summary>Moves a folder tree into the vault; emptied folders are removed.</summary>
        public void AddFolder(string path, int categoryId, ProgressDelegate progress, out List<string> skipped)
        {
            skipped = new List<string>();
            var size = new DirectoryInfo(path).EnumerateFiles("*", SearchOption.AllDirectories).Where(f => f.Exists).Sum(f => f.Length);
            TakeFolder(path, categoryId, string.Empty, new Progress(progress, size), skipped);
            SerializeItems();
            UpdateTotalsCounters();
        }

        /// <summary>Decrypts the file to its OriginalPath and lets it leave the vault.</summary>
        public void Restore(QuarantineItem item, ProgressDelegate progress)
        {
            RestoreTo(item, item.OriginalPath, new Progress(progress, item.OriginalSize));
        }

        /// <summary>Decrypts what the folder holds into its OriginalPath and lets it leave the vault.</summary>
        public void RestoreFolder(QuarantineItem item, ProgressDelegate progress)
        {
            var size = Items.Where(i => i.QuarantinePath.StartsWith(item.QuarantinePath + Path.DirectorySeparatorChar)).Sum(i => i.OriginalSize);
            RestoreTo(item, item.OriginalPath, new Progress(progress, size));
        }

        /// <summary>Decrypts to a copy in its own temporary folder and returns the copy's path.</summary>
        public string OpenFileForEditing(QuarantineItem item)
        {
            var path = Path.Combine(_editFolder, Guid.NewGuid().ToString("N"), item.OriginalName);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            Transform(Path.Combine(_folder, item.QuarantinePath), path, false, new Progress(null, 0));
            lock (_opened)
            {
                _opened[item] = path;
            }
            return path;
        }

        /// <summary>Takes the copy, changed or not, back into the vault and removes it.</summary>
        public void CloseFileFromEditing(QuarantineItem item)
        {
            string path;
            lock (_opened)
            {
                if (!_opened.TryGetValue(item, out path)) return;
                _opened.Remove(item);
            }
            if (File.Exists(path))
            {
                // Written beside the old one first, so a failure leaves the vaulted file whole.
                var blob = Path.Combine(_folder, item.QuarantinePath);
                Transform(path, blob + ".new", true, new Progress(null, 0));
                File.Delete(blob);
                File.Move(blob + ".new", blob);
                item.OriginalSize = new FileInfo(path).Length;
            }
            Directory.Delete(Path.GetDirectoryName(path), true);
        }

        /// <summary>Writes the vault folder, encrypted as it is, with its index and categories.</summary>
        public void ExportFilesVaultToZip(string zipPath, ProgressDelegate progress)
        {
            SerializeItems();
            Categories.Save();
            var done = new Progress(progress, Directory.GetFiles(_folder, "*", SearchOption.AllDirectories).Length);
            new FastZip(new FastZipEvents { ProcessFile = (sender, e) => done.Add(1) }).CreateZip(zipPath, _folder, true, null);
        }

        /// <summary>
        /// Adds the items of an exported vault that this one lacks; their categories are matched
        /// by name, or added.
        /// </summary>
        public void ImportFilesVault(string path, ProgressDelegate progress)
        {
            var temp = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            try
            {
                new FastZip().ExtractZip(path, temp, null);
                var source = new Quarantine(temp, null, null, null);
                var done = new Progress(progress, source.Items.Count);
                foreach (var item in source.Items.Where(i => Items.All(x => x.QuarantinePath != i.QuarantinePath)))
                {
                    var target = Path.Combine(_folder, item.QuarantinePath);
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    if (item.Option == ItemType.Folder)
                        Directory.CreateDirectory(target);
                    else
                        File.Copy(Path.Combine(temp, item.QuarantinePath), target, true);

                    item.Category = CategoryFor(source.Categories.Get(item.Category)).Id;
                    item.Visible = ParentOf(item) == _current;
                    Items.Add(item);
                    done.Add(1);
                }
            }
            finally
            {
                if (Directory.Exists(temp)) Directory.Delete(temp, true);
            }
        }

        /// <summary>Decrypts every item into folder and empties the vault (before an uninstall).</summary>
        public void ExportFilesVaultToFolder(string folder, ProgressDelegate progress)
        {
            var done = new Progress(progress, Items.Sum(i => i.OriginalSize));
            Directory.CreateDirectory(folder);
            foreach (var item in Items.Where(i => ParentOf(i).Length == 0).ToList())
            {
                RestoreTo(item, Path.Combine(folder, item.OriginalName), done);
            }
        }

        /// <summary>Takes opened copies back and saves the index.</summary>
        public void Dispose()
        {
            List<QuarantineItem> opened;
            lock (_opened)
            {
                opened = _opened.Keys.ToList();
            }
            foreach (var item in opened)
            {
                try
                {
                    CloseFileFromEditing(item);
                }
                catch (Exception ex)
                {
                    Logger.Write("Quarantine: opened copy not taken back " + item.OriginalName, ex.Message);
                }
            }
            SerializeItems();
        }

        private static string ParentOf(QuarantineItem item)
        {
            return Path.GetDirectoryName(item.QuarantinePath) ?? string.Empty;
        }

        private void TakeFolder(string path, int categoryId, string parent, Progress progress, List<string> skipped)
        {
            var folder = Take(path, ItemType.Folder, Strings.ScreenFilesManager_bwImport_DoWork_Manual, categoryId, parent, progress, skipped);
            foreach (var file in Directory.GetFiles(path))
            {
                Take(file, ItemType.File, Strings.ScreenFilesManager_bwImport_DoWork_Manual, categoryId, folder.QuarantinePath, progress, skipped);
            }
            foreach (var directory in Directory.GetDirectories(path))
            {
                TakeFolder(directory, categoryId, folder.QuarantinePath, progress, skipped);
            }
            if (Directory.GetFileSystemEntries(path).Length == 0)
            {
                Directory.Delete(path);
            }
        }

        private QuarantineItem Take(string path, ItemType type, string typeText, int categoryId, string parent, Progress progress, List<string> skipped)
        {
            var item = new QuarantineItem
            {
                OriginalName = Path.GetFileName(path),
                OriginalPath = path,
                Type = typeText,
                Option = type,
                Category = categoryId,
                QuarantinePath = Path.Combine(parent, Guid.NewGuid().ToString("N"))
            };
            var blob = Path.Combine(_folder, item.QuarantinePath);
            if (type == ItemType.Folder)
            {
                Directory.CreateDirectory(blob);
            }
            else
            {
                try
                {
                    item.OriginalSize = new FileInfo(path).Length;
                    Transform(path, blob, true, progress);
                    if (!FileOperation.SilentDelete(path)) throw new IOException("The file could not be removed.");
                }
                catch (Exception ex)
                {
                    Logger.Write("Quarantine: skipped " + path, ex.Message);
                    FileOperation.SilentDelete(blob);
                    skipped.Add(path);
                    return null;
                }
            }
            item.Visible = parent == _current;
            Items.Add(item);
            return item;
        }

        /// <summary>Decrypts a file, or a folder with all it holds, to target and removes it from the vault.</summary>
        private void RestoreTo(QuarantineItem item, string target, Progress progress)
        {
            var blob = Path.Combine(_folder, item.QuarantinePath);
            if (item.Option == ItemType.Folder)
            {
                Directory.CreateDirectory(target);
                foreach (var child in Items.Where(i => ParentOf(i) == item.QuarantinePath).ToList())
                {
                    RestoreTo(child, Path.Combine(target, child.OriginalName), progress);
                }
                Directory.Delete(blob, true);
            }
            else
            {
                Transform(blob, FreePath(target), false, progress);
                File.Delete(blob);
            }
            Items.Remove(item);
        }

        /// <summary>A file already standing at path is kept: the name gets " (2)", " (3)", ...</summary>
        private static string FreePath(string path)
        {
            var free = path;
            for (var i = 2; File.Exists(free) || Directory.Exists(free); i++)
            {
                free = Path.Combine(Path.GetDirectoryName(path), $"{Path.GetFileNameWithoutExtension(path)} ({i}){Path.GetExtension(path)}");
            }
            return free;
        }

        private QuarantineCategory CategoryFor(QuarantineCategory imported)
        {
            if (imported == null || imported.Id == 0) return Categories.Get(0);
            var category = Categories.List.FirstOrDefault(c => c.Name == imported.Name);
            if (category == null)
            {
                Categories.Add(category = new QuarantineCategory(imported.Name, GetNextCategoryIndex));
            }
            return category;
        }

        private static void Transform(string source, string target, bool encrypt, Progress progress)
        {
            using (var aes = Crypto.CreateAes())
            using (var input = File.OpenRead(source))
            using (var output = File.Create(target))
            {
                var iv = new byte[aes.BlockSize / 8];
                if (encrypt)
                {
                    aes.GenerateIV();
                    output.Write(aes.IV, 0, iv.Length);
                }
                else
                {
                    input.Read(iv, 0, iv.Length);
                    aes.IV = iv;
                }
                using (var crypto = encrypt
                    ? new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write)
                    : new CryptoStream(input, aes.CreateDecryptor(), CryptoStreamMode.Read))
                {
                    var from = encrypt ? input : (Stream)crypto;
                    var to = encrypt ? (Stream)crypto : output;
                    var buffer = new byte[81920];
                    int read;
                    while ((read = from.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        to.Write(buffer, 0, read);
                        progress.Add(read);
                    }
                }
            }
        }

        /// <summary>Turns the bytes (or entries) done into a percent, reported when it changes.</summary>
        private class Progress
        {
            private readonly ProgressDelegate _report;
            private readonly long _total;
            private long _done;
            private int _percent = -1;

            public Progress(ProgressDelegate report, long total)
            {
                _report = report;
                _total = total;
            }

            public void Add(long done)
            {
                _done += done;
                var percent = _total > 0 ? (int)Math.Min(100, _done * 100 / _total) : 100;
                if (percent == _percent) return;
                _percent = percent;
                _report?.Invoke(percent);
            }
        }
    }
}
