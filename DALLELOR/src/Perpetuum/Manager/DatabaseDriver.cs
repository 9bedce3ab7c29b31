using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Setup;
using Util;

namespace Perpetuum.Manager
{
    /// <summary>
    /// The login credentials vault: categories and records kept in DatabaseFile as JSON, encrypted
    /// with AES-256 under a key derived from the secret the vault is opened with. The file is the
    /// salt, the IV, the cipher text and an HMAC-SHA256 over all three, so a wrong secret is refused
    /// before anything is decrypted.
    /// A driver that is not open holds an empty vault with the categories given to the
    /// constructor, so the forms can always read Categories[0].
    /// </summary>
    public class DatabaseDriver
    {
        private const int SaltSize = 16;
        private const int MacSize = 32;
        private const int Iterations = 10000;

        private readonly string[] _categories;
        private readonly string _rescueEmail;
        private readonly string _question;
        private readonly bool _readOnly;

        private Vault _vault;
        private string _secret;
        private bool _keep;
        private bool _changed;

        /// <summary>
        /// categories names the categories of a vault that has none. readOnly (the installer's
        /// custom action) never writes the file.
        /// </summary>
        public DatabaseDriver(string[] categories, string rescueEmail, string question, bool readOnly)
        {
            _categories = categories;
            _rescueEmail = rescueEmail;
            _question = question;
            _readOnly = readOnly;
            _vault = NewVault();
        }

        /// <summary>
        /// The same path in the main program and in the custom action, which deletes it on
        /// uninstall together with the Backup folder beside it.
        /// </summary>
        public static string DatabaseFile => Path.Combine(Helper.DocumentsFolder, "Logins.vault");

        private static string BackupFolder => Path.Combine(Helper.DocumentsFolder, "Backup");

        public bool IsOpen { get; private set; }

        public ReadOnlyCollection<Category> Categories => _vault.Categories.AsReadOnly();

        public ReadOnlyCollection<Record> Records => _vault.Records.AsReadOnly();

        public string RescueEmail
        {
            get { return _vault.RescueEmail; }
            set { _vault.RescueEmail = value; Changed(); }
        }

        public string Question
        {
            get { return _vault.Question; }
            set { _vault.Question = value; Changed(); }
        }

        public string Answer
        {
            get { return _vault.Answer; }
            set { _vault.Answer = value; Changed(); }
        }

        /// <summary>
        /// Writes a new vault with no records and no categories, keyed by password. An existing
        /// file is overwritten. No driver is opened.
        /// </summary>
        public static bool CreateDatabase(string password)
        {
            try
            {
                Write(new Vault(), password);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Write("DatabaseDriver.CreateDatabase", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Decrypts and loads the vault. False for a wrong secret or an unreadable file, and for a
        /// missing file unless keep is set, which creates the vault with this secret. With keep,
        /// every change is written at once; without it, changes are written by Close.
        /// </summary>
        public bool Open(string secret, bool keep)
        {
            Close();
            try
            {
                if (!File.Exists(DatabaseFile) && (!keep || _readOnly || !CreateDatabase(secret)))
                {
                    return false;
                }

                var vault = Read(secret);
                if (vault == null)
                {
                    Logger.Write("DatabaseDriver.Open: the secret does not open the vault");
                    return false;
                }

                _vault = vault;
                _secret = secret;
                _keep = keep;
                IsOpen = true;

                if (_vault.Categories.Count == 0)
                {
                    AddCategories(_vault);
                    Changed();
                }

                return true;
            }
            catch (Exception ex)
            {
                Logger.Write("DatabaseDriver.Open", ex.Message);
                return false;
            }
        }

        public bool Close()
        {
            return Close(true, false);
        }

        /// <summary>
        /// Closes the vault. save writes pending changes; backup first copies the file it replaces
        /// into the Backup folder. Safe on a driver that was never opened. False only when saving
        /// failed.
        /// </summary>
        public bool Close(bool save, bool backup)
        {
            var saved = !(IsOpen && save && _changed) || Save(backup);

            _vault = NewVault();
            _secret = null;
            _changed = false;
            IsOpen = false;

            return saved;
        }

        /// <summary>
        /// Keys the open vault with newSecret from now on. The second argument is the master
        /// password of the old scheme; the vault is keyed by the secret alone, so it is not used.
        /// </summary>
        public bool ChangePassword(string newSecret, string password)
        {
            if (!IsOpen)
            {
                return false;
            }

            _secret = newSecret;
            return Changed();
        }

        public int GetTotalRecordCount()
        {
            return _vault.Records.Count;
        }

        public Category GetCategory(int id)
        {
            return _vault.Categories.FirstOrDefault(c => c.Id == id);
        }

        public bool HasCategory(string name)
        {
            return _vault.Categories.Any(c => string.Equals(c.Name, name, StringComparison.CurrentCultureIgnoreCase));
        }

        /// <summary>
        /// Adds a category and returns its id; 0 when the vault is not open. The last argument is
        /// always 0 at the callers and is not kept.
        /// </summary>
        public int AddCategory(string name, string notes, int imageIndex)
        {
            if (!IsOpen)
            {
                return 0;
            }

            var category = new Category { Id = ++_vault.NextId, Name = name, Notes = notes };
            _vault.Categories.Add(category);
            Changed();
            return category.Id;
        }

        /// <summary>
        /// The first category cannot be deleted. The records of a deleted category move to it.
        /// </summary>
        public bool DeleteCategory(int id)
        {
            var category = GetCategory(id);
            if (!IsOpen || category == null || category == _vault.Categories[0])
            {
                return false;
            }

            foreach (var record in _vault.Records.Where(r => r.CategoryId == id))
            {
                record.CategoryId = _vault.Categories[0].Id;
            }

            _vault.Categories.Remove(category);
            return Changed();
        }

        /// <summary>
        /// Adds a login and returns its id; 0 when the vault is not open or the category does not
        /// exist. The e-mail, the notes and the names of the page's login and password fields are
        /// empty or fixed at the callers and are not kept.
        /// </summary>
        public int AddRecord(int categoryId, string title, string login, string email, string password, string url, string notes, string loginField, string passwordField)
        {
            if (!IsOpen || GetCategory(categoryId) == null)
            {
                return 0;
            }

            var record = new Record { Id = ++_vault.NextId, CategoryId = categoryId, Title = title, Login = login, Password = password, Url = url };
            _vault.Records.Add(record);
            Changed();
            return record.Id;
        }

        public bool UpdateRecord(int id, string title, string login, string password, string email, string url, string notes)
        {
            var record = GetRecord(id);
            if (!IsOpen || record == null)
            {
                return false;
            }

            record.Title = title;
            record.Login = login;
            record.Password = password;
            record.Url = url;
            return Changed();
        }

        public bool MoveRecord(int recordId, int categoryId)
        {
            var record = GetRecord(recordId);
            if (!IsOpen || record == null || GetCategory(categoryId) == null)
            {
                return false;
            }

            record.CategoryId = categoryId;
            return Changed();
        }

        public bool DeleteRecord(int id)
        {
            var record = GetRecord(id);
            if (!IsOpen || record == null)
            {
                return false;
            }

            _vault.Records.Remove(record);
            return Changed();
        }

        public Record GetRecord(int id)
        {
            return _vault.Records.FirstOrDefault(r => r.Id == id);
        }

        /// <summary>
        /// Writes every record unencrypted to path as CSV: category, title, URL, user name,
        /// password.
        /// </summary>
        public void Export(string path)
        {
            var lines = new List<string> { "Category,Title,URL,User name,Password" };
            foreach (var record in _vault.Records)
            {
                var category = GetCategory(record.CategoryId);
                lines.Add(string.Join(",", new[] { category?.Name, record.Title, record.Url, record.Login, record.Password }.Select(Csv)));
            }

            File.WriteAllLines(path, lines, Encoding.UTF8);
        }

        private static string Csv(string value)
        {
            return "\"" + (value ?? string.Empty).Replace("\"", "\"\"") + "\"";
        }

        private Vault NewVault()
        {
            var vault = new Vault { RescueEmail = _rescueEmail, Question = _question };
            AddCategories(vault);
            return vault;
        }

        private void AddCategories(Vault vault)
        {
            foreach (var name in _categories ?? new string[0])
            {
                vault.Categories.Add(new Category { Id = ++vault.NextId, Name = name, Notes = string.Empty });
            }
        }

        /// <summary>
        /// Marks the vault changed; a vault opened with keep is written at once.
        /// </summary>
        private bool Changed()
        {
            _changed = true;
            return !(IsOpen && _keep) || Save(false);
        }

        private bool Save(bool backup)
        {
            if (_readOnly)
            {
                return false;
            }

            try
            {
                if (backup && File.Exists(DatabaseFile))
                {
                    Directory.CreateDirectory(BackupFolder);
                    File.Copy(DatabaseFile, Path.Combine(BackupFolder, Path.GetFileName(DatabaseFile)), true);
                }

                Write(_vault, _secret);
                _changed = false;
                return true;
            }
            catch (Exception ex)
            {
                Logger.Write("DatabaseDriver.Save", ex.Message);
                return false;
            }
        }

        private static void Write(Vault vault, string secret)
        {
            var salt = new byte[SaltSize];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(salt);
            }

            byte[] key, macKey;
            DeriveKeys(secret, salt, out key, out macKey);

            using (var aes = Aes.Create())
            using (var ms = new MemoryStream())
            {
                aes.Key = key;
                aes.GenerateIV();
                var plain = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(vault));
                var cipher = aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length);

                ms.Write(salt, 0, salt.Length);
                ms.Write(aes.IV, 0, aes.IV.Length);
                ms.Write(cipher, 0, cipher.Length);
                using (var hmac = new HMACSHA256(macKey))
                {
                    var mac = hmac.ComputeHash(ms.ToArray());
                    ms.Write(mac, 0, mac.Length);
                }

                File.WriteAllBytes(DatabaseFile, ms.ToArray());
            }
        }

        /// <summary>
        /// Null when the secret does not match the file.
        /// </summary>
        private static Vault Read(string secret)
        {
            var data = File.ReadAllBytes(DatabaseFile);

            using (var aes = Aes.Create())
            {
                var ivSize = aes.BlockSize / 8;
                var bodySize = data.Length - MacSize;
                if (bodySize < SaltSize + ivSize)
                {
                    return null;
                }

                byte[] key, macKey;
                DeriveKeys(secret, data.Take(SaltSize).ToArray(), out key, out macKey);

                using (var hmac = new HMACSHA256(macKey))
                {
                    var mac = hmac.ComputeHash(data, 0, bodySize);
                    if (!mac.SequenceEqual(data.Skip(bodySize)))
                    {
                        return null;
                    }
                }

                aes.Key = key;
                aes.IV = data.Skip(SaltSize).Take(ivSize).ToArray();
                var offset = SaltSize + ivSize;
                var plain = aes.CreateDecryptor().TransformFinalBlock(data, offset, bodySize - offset);
                return JsonConvert.DeserializeObject<Vault>(Encoding.UTF8.GetString(plain));
            }
        }

        private static void DeriveKeys(string secret, byte[] salt, out byte[] key, out byte[] macKey)
        {
            using (var derive = new Rfc2898DeriveBytes(Encoding.UTF8.GetBytes(secret ?? string.Empty), salt, Iterations))
            {
                key = derive.GetBytes(32);
                macKey = derive.GetBytes(32);
            }
        }

        /// <summary>
        /// What the file holds. NextId numbers categories and records alike.
        /// </summary>
        private class Vault
        {
            public List<Category> Categories { get; set; } = new List<Category>();

            public List<Record> Records { get; set; } = new List<Record>();

            public int NextId { get; set; }

            public string RescueEmail { get; set; }

            public string Question { get; set; }

            public string Answer { get; set; }
        }
    }
}
