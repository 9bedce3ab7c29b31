using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Data.Sqlite;
using Newtonsoft.Json.Linq;
using Util;

namespace Perpetuum
{
    /// <summary>
    /// Where the browsers keep their data, and access to their SQLite stores. The folders are
    /// those of InitializeFileWatchers (part 008): Chromium profiles "Default" and "Profile*"
    /// under "User Data", every folder under Firefox's "Profiles".
    /// </summary>
    internal static class BrowserStores
    {
        internal static string ChromeUserData => Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Google\Chrome\User Data";
        internal static string EdgeUserData => Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Microsoft\Edge\User Data";
        internal static string FirefoxProfiles => Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Mozilla\Firefox\Profiles";

        internal static List<string> ChromiumProfileFolders(string userData)
        {
            var list = new List<string>();
            if (!Directory.Exists(userData)) return list;
            if (Directory.Exists(userData + @"\Default")) list.Add(userData + @"\Default");
            list.AddRange(Directory.GetDirectories(userData, "Profile*"));
            return list;
        }

        internal static List<string> FirefoxProfileFolders()
        {
            return Directory.Exists(FirefoxProfiles) ? Directory.GetDirectories(FirefoxProfiles).ToList() : new List<string>();
        }

        /// <summary>The store files of that name in the given profile folders.</summary>
        internal static IEnumerable<string> Stores(IEnumerable<string> folders, string fileName)
        {
            return folders.Select(f => f + @"\" + fileName).Where(File.Exists);
        }

        /// <summary>The rows of a query on a store; the store closes when the caller stops reading.</summary>
        internal static IEnumerable<SqliteDataReader> Rows(string file, string sql)
        {
            using (var connection = Open(file))
            using (var command = connection.CreateCommand())
            {
                command.CommandText = sql;
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read()) yield return reader;
                }
            }
        }

        /// <summary>
        /// Runs the statements once per value set (bound as $0, $1, …) in one transaction;
        /// returns the value sets done.
        /// </summary>
        internal static int Execute(string file, string[] statements, IEnumerable<object[]> valueSets)
        {
            var done = 0;
            using (var connection = Open(file))
            using (var transaction = connection.BeginTransaction())
            {
                foreach (var values in valueSets)
                {
                    foreach (var sql in statements)
                    {
                        using (var command = connection.CreateCommand())
                        {
                            command.Transaction = transaction;
                            command.CommandText = sql;
                            for (var i = 0; i < values.Length; i++) command.Parameters.AddWithValue("$" + i, values[i] ?? DBNull.Value);
                            command.ExecuteNonQuery();
                        }
                    }
                    done++;
                }
                transaction.Commit();
            }
            return done;
        }

        private static SqliteConnection Open(string file)
        {
            // No pooling: the browser must find its files free once the scan is over. SQLite opens
            // the name as given, so the code's backslashes become the system's separator.
            var builder = new SqliteConnectionStringBuilder { DataSource = file.Replace('\\', Path.DirectorySeparatorChar), Mode = SqliteOpenMode.ReadWrite, Pooling = false };
            var connection = new SqliteConnection(builder.ToString());
            connection.Open();
            return connection;
        }

        internal static string Text(SqliteDataReader reader, int column)
        {
            return reader.IsDBNull(column) ? string.Empty : Convert.ToString(reader.GetValue(column));
        }

        /// <summary>
        /// Opens a value Chromium sealed (saved passwords, card numbers). "v10"/"v11" values are
        /// AES-GCM under the key in "User Data\Local State", itself sealed by Windows DPAPI for
        /// the user; older values are DPAPI blobs themselves. Returns an empty string when the
        /// value cannot be opened (DPAPI of Windows is not there under Mono).
        /// </summary>
        internal static string ChromiumDecrypt(byte[] blob, string userData)
        {
            try
            {
                if (blob == null || blob.Length == 0) return string.Empty;
                if (blob.Length > 3 && blob[0] == 'v' && blob[1] == '1')
                {
                    var localState = JObject.Parse(File.ReadAllText(userData + @"\Local State"));
                    var sealedKey = Convert.FromBase64String((string)localState["os_crypt"]["encrypted_key"]);
                    var key = ProtectedData.Unprotect(sealedKey.Skip(5).ToArray(), null, DataProtectionScope.CurrentUser);
                    return Encoding.UTF8.GetString(GcmDecrypt(key, blob.Skip(3).Take(12).ToArray(), blob.Skip(15).Take(blob.Length - 31).ToArray()));
                }
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(blob, null, DataProtectionScope.CurrentUser));
            }
            catch (Exception ex)
            {
                Logger.Write("BrowserStores: value not opened", ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// AES-GCM decryption with a 12-byte nonce (the counter mode part; .NET Framework has no
        /// AesGcm): block i of the key stream is AES(nonce || i + 2).
        /// </summary>
        private static byte[] GcmDecrypt(byte[] key, byte[] nonce, byte[] cipher)
        {
            var plain = new byte[cipher.Length];
            using (var aes = Aes.Create())
            {
                aes.Mode = CipherMode.ECB;
                aes.Padding = PaddingMode.None;
                using (var encryptor = aes.CreateEncryptor(key, null))
                {
                    var counter = new byte[16];
                    var stream = new byte[16];
                    Array.Copy(nonce, counter, 12);
                    for (var i = 0; i < cipher.Length; i++)
                    {
                        if (i % 16 == 0)
                        {
                            var block = (uint)(i / 16 + 2);
                            counter[12] = (byte)(block >> 24); counter[13] = (byte)(block >> 16); counter[14] = (byte)(block >> 8); counter[15] = (byte)block;
                            encryptor.TransformBlock(counter, 0, 16, stream, 0);
                        }
                        plain[i] = (byte)(cipher[i] ^ stream[i % 16]);
                    }
                }
            }
            return plain;
        }
    }
}
