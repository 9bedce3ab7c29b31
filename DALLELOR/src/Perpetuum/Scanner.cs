using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Newtonsoft.Json.Linq;
using Util.Browser;

namespace Perpetuum
{
    /// <summary>
    /// One scanner of the engine: it reads one kind of data of one browser (or the user's
    /// documents), keeps what it found and deletes it again on a clean. Checked says whether the
    /// next scan or clean includes it, Scanned whether its results come from a scan.
    /// </summary>
    public abstract class Scanner
    {
        private int _eventOnEvery = 1;

        public bool Checked { get; set; }
        public bool Scanned { get; set; }

        /// <summary>The browser whose data this scanner reads; null for the documents scanner.</summary>
        public Browsers? Browser { get; protected set; }

        /// <summary>History and cookie records; null for scanners of other data.</summary>
        public List<LocalRecords> Rezultati { get; protected set; }

        /// <summary>Items found.</summary>
        public virtual int Count => Items.Count;

        /// <summary>Items the next clean deletes: all of them while the scanner is checked.</summary>
        public virtual int CountSelected()
        {
            return Checked ? Count : 0;
        }

        /// <summary>How many found items make one found event.</summary>
        public int GetEventOnEvery()
        {
            return _eventOnEvery;
        }

        internal void SetEventOnEvery(int every)
        {
            _eventOnEvery = every > 0 ? every : 1;
        }

        /// <summary>Forgets the results.</summary>
        public virtual void Reset()
        {
            Items.Clear();
            Scanned = false;
        }

        /// <summary>The list holding this scanner's results.</summary>
        protected abstract IList Items { get; }

        /// <summary>
        /// Reads the store and reports each item through engine.Found; stops when that returns
        /// false or the token is cancelled.
        /// </summary>
        internal abstract void Scan(PrivacyEngine engine, CancellationToken token);

        /// <summary>Deletes the selected items from the store and from the results; returns how many.</summary>
        internal abstract int Clean(PrivacyEngine engine, CancellationToken token);

        internal JToken SaveResults()
        {
            return new JObject { ["Scanned"] = Scanned, ["Items"] = JArray.FromObject(Items) };
        }

        internal void LoadResults(JToken saved)
        {
            Items.Clear();
            foreach (var item in (JArray)saved["Items"])
            {
                Items.Add(item.ToObject(ItemType));
            }
            Scanned = (bool)saved["Scanned"];
        }

        private System.Type ItemType => Items.GetType().GetGenericArguments()[0];

        /// <summary>
        /// Reads records from the SQLite stores: the query gives the title and the value of each.
        /// </summary>
        protected void ScanStores<T>(PrivacyEngine engine, CancellationToken token, IEnumerable<string> stores, string sql) where T : LocalRecords, new()
        {
            foreach (var store in stores)
            {
                foreach (var row in BrowserStores.Rows(store, sql))
                {
                    var record = new T { Title = BrowserStores.Text(row, 0), Source = store, Value = BrowserStores.Text(row, 1) };
                    Rezultati.Add(record);
                    if (!engine.Found(this, record, token)) return;
                }
            }
        }

        /// <summary>
        /// Deletes the found records from their stores, store by store: the statements get the
        /// record's value as $0 and its title as $1.
        /// </summary>
        protected int CleanStores(PrivacyEngine engine, CancellationToken token, params string[] statements)
        {
            var deleted = 0;
            foreach (var store in Rezultati.GroupBy(r => r.Source).ToList())
            {
                if (token.IsCancellationRequested) break;
                deleted += BrowserStores.Execute(store.Key, statements, store.Select(r => new object[] { r.Value, r.Title }));
                Rezultati.RemoveAll(r => r.Source == store.Key);
                engine.OnItemCleaned(this, deleted);
            }
            return deleted;
        }
    }

    /// <summary>Scanners of visited addresses.</summary>
    public abstract class BrowserHistoryScanner : Scanner
    {
        protected BrowserHistoryScanner()
        {
            Rezultati = new List<LocalRecords>();
        }

        protected override IList Items => Rezultati;
    }

    /// <summary>Scanners of cookies.</summary>
    public abstract class BrowserCookieScanner : Scanner
    {
        protected BrowserCookieScanner()
        {
            Rezultati = new List<LocalRecords>();
        }

        protected override IList Items => Rezultati;
    }

    /// <summary>Scanners of saved logins. Only the checked logins are deleted.</summary>
    public abstract class BrowserLoginScanner : Scanner
    {
        public List<Login> Logins { get; } = new List<Login>();

        protected override IList Items => Logins;

        public override int CountSelected()
        {
            return Checked ? Logins.Count(l => l.Checked) : 0;
        }
    }

    /// <summary>Scanners of autofill profiles.</summary>
    public abstract class BrowserProfileScanner : Scanner
    {
        public List<BrowserProfile> Profiles { get; } = new List<BrowserProfile>();

        protected override IList Items => Profiles;

        /// <summary>Removes the profile's autofill data from the browser's store.</summary>
        public abstract void DeleteProfile(BrowserProfile profile);

        internal override int Clean(PrivacyEngine engine, CancellationToken token)
        {
            var deleted = 0;
            foreach (var profile in Profiles.ToList())
            {
                if (token.IsCancellationRequested) break;
                DeleteProfile(profile);
                engine.OnItemCleaned(this, 1);
                deleted++;
            }
            return deleted;
        }
    }

    /// <summary>
    /// Adds the login unless an equal one is there already.
    /// </summary>
    public static class LoginListExtensions
    {
        public static void AddUnique(this List<Login> logins, Login login)
        {
            if (!logins.Contains(login)) logins.Add(login);
        }
    }
}
