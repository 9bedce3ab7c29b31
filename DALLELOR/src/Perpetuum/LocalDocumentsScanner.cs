using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;

namespace Perpetuum
{
    /// <summary>
    /// Looks through the user's files for sensitive data: social security numbers, card numbers,
    /// the passwords the login scanners found, and card, personal or donation details. The quick
    /// scan reads Documents and the Desktop, the deep scan the whole user folder with its hidden
    /// folders. Found documents are listed, never deleted: a clean leaves them alone.
    /// </summary>
    public class LocalDocumentsScanner : Scanner
    {
        private static readonly string[] Extensions = { ".txt", ".csv", ".rtf", ".htm", ".html", ".xml", ".json", ".docx", ".xlsx", ".odt", ".ods" };
        private const long MaxFileSize = 10 * 1024 * 1024;

        private static readonly Regex Ssn = new Regex(@"\b\d{3}-\d{2}-\d{4}\b");
        private static readonly Regex CardNumber = new Regex(@"\b\d(?:[ -]?\d){12,18}\b");
        private static readonly Regex CardWords = new Regex(@"credit card|card number|cvv|cvc|expiration date", RegexOptions.IgnoreCase);
        private static readonly Regex PersonalWords = new Regex(@"date of birth|passport|driver'?s licen[cs]e|social security", RegexOptions.IgnoreCase);
        private static readonly Regex DonationWords = new Regex(@"donation", RegexOptions.IgnoreCase);

        public List<Document> FoundDocuments { get; } = new List<Document>();
        public List<Document> Excluded { get; } = new List<Document>();

        /// <summary>Passwords to look for in the documents.</summary>
        public IEnumerable<string> EnginePasswords { get; set; }

        public event Action<Document> OnDocumentFound;
        public event Action<string> OnDocumentScanned;
        public event Func<Scanner, int, bool> OnCountIncreased;

        protected override IList Items => FoundDocuments;

        public override int CountSelected()
        {
            return 0;
        }

        internal void ResetEvents()
        {
            OnDocumentFound = null;
            OnDocumentScanned = null;
            OnCountIncreased = null;
        }

        internal override void Scan(PrivacyEngine engine, CancellationToken token)
        {
            var deep = !engine.IsLocalDocsStartedFromMainScreen;
            var roots = deep
                ? new[] { Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) }
                : new[] { Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), Environment.GetFolderPath(Environment.SpecialFolder.Desktop) };
            var passwords = (EnginePasswords ?? Enumerable.Empty<string>()).Where(p => p != null && p.Length >= 6).ToList();
            foreach (var file in roots.Where(Directory.Exists).Distinct().SelectMany(r => Files(r, deep)).Distinct())
            {
                if (token.IsCancellationRequested || engine.ScanCancelled) return;
                OnDocumentScanned?.Invoke(file);
                var type = Detect(Read(file), passwords);
                var document = type == null ? null : new Document(file, type.Value);
                if (document == null || Excluded.Contains(document) || FoundDocuments.Contains(document)) continue;
                FoundDocuments.Add(document);
                OnDocumentFound?.Invoke(document);
                OnCountIncreased?.Invoke(this, FoundDocuments.Count);
                if (!engine.Found(this, document, token)) return;
            }
        }

        internal override int Clean(PrivacyEngine engine, CancellationToken token)
        {
            return 0;
        }

        /// <summary>The document files under a folder; folders that cannot be read are passed over.</summary>
        private static IEnumerable<string> Files(string folder, bool deep)
        {
            var folders = new Stack<string>();
            folders.Push(folder);
            while (folders.Count > 0)
            {
                var current = folders.Pop();
                string[] files, subfolders;
                try
                {
                    files = Directory.GetFiles(current);
                    subfolders = Directory.GetDirectories(current);
                }
                catch (Exception)
                {
                    continue;
                }
                foreach (var sub in subfolders.Where(s => deep || !Path.GetFileName(s).StartsWith(".")))
                {
                    folders.Push(sub);
                }
                foreach (var file in files.Where(f => Extensions.Contains(Path.GetExtension(f).ToLowerInvariant())))
                {
                    yield return file;
                }
            }
        }

        /// <summary>The text of a document; office files are zip archives of XML.</summary>
        private static string Read(string file)
        {
            try
            {
                if (new FileInfo(file).Length > MaxFileSize) return string.Empty;
                var extension = Path.GetExtension(file).ToLowerInvariant();
                if (extension != ".docx" && extension != ".xlsx" && extension != ".odt" && extension != ".ods") return File.ReadAllText(file);
                using (var zip = ZipFile.OpenRead(file))
                {
                    var text = string.Concat(zip.Entries.Where(e => e.FullName.EndsWith(".xml")).Select(e =>
                    {
                        using (var reader = new StreamReader(e.Open())) return reader.ReadToEnd();
                    }));
                    return Regex.Replace(text, "<[^>]+>", " ");
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        internal static Document.DocType? Detect(string text, IEnumerable<string> passwords)
        {
            if (Ssn.IsMatch(text)) return Document.DocType.SSN;
            if (CardNumber.Matches(text).Cast<Match>().Any(m => Luhn(m.Value))) return Document.DocType.CC;
            if (passwords.Any(text.Contains)) return Document.DocType.Data;
            if (CardWords.IsMatch(text)) return Document.DocType.CreditCard;
            if (PersonalWords.IsMatch(text)) return Document.DocType.Personal;
            if (DonationWords.IsMatch(text)) return Document.DocType.Donation;
            return null;
        }

        /// <summary>The check-digit test that every payment card number passes.</summary>
        private static bool Luhn(string number)
        {
            var digits = number.Where(char.IsDigit).Select(c => c - '0').Reverse().ToArray();
            var sum = digits.Select((d, i) => i % 2 == 1 ? (d * 2 > 9 ? d * 2 - 9 : d * 2) : d).Sum();
            return sum % 10 == 0;
        }
    }
}
