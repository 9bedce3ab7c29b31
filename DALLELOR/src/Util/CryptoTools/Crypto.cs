using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Util.CryptoTools
{
    /// <summary>
    /// AES for the small secrets the program keeps in the registry and in its files. The main
    /// program and the custom action build this same file, so one decrypts what the other wrote.
    /// The text is base64 of the random IV followed by the cipher text.
    /// </summary>
    public static class Crypto
    {
        private static readonly byte[] Salt = Encoding.ASCII.GetBytes("DALLELOR.Crypto.Salt");
        private const string SharedSecret = "DALLELOR shared secret";

        public static string EncryptStringAes(string plainText)
        {
            using (var aes = CreateAes())
            {
                aes.GenerateIV();
                using (var ms = new MemoryStream())
                {
                    ms.Write(aes.IV, 0, aes.IV.Length);
                    using (var cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        var bytes = Encoding.UTF8.GetBytes(plainText);
                        cs.Write(bytes, 0, bytes.Length);
                    }
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        public static string DecryptStringAes(string cipherText)
        {
            var data = Convert.FromBase64String(cipherText);
            using (var aes = CreateAes())
            {
                var iv = new byte[aes.BlockSize / 8];
                Array.Copy(data, iv, iv.Length);
                aes.IV = iv;
                using (var ms = new MemoryStream(data, iv.Length, data.Length - iv.Length))
                using (var cs = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Read))
                using (var reader = new StreamReader(cs, Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        internal static Aes CreateAes()
        {
            var aes = Aes.Create();
            using (var derive = new Rfc2898DeriveBytes(SharedSecret, Salt, 1000))
            {
                aes.Key = derive.GetBytes(32);
            }
            return aes;
        }
    }
}
