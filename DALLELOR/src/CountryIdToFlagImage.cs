/*
 * Maps a country code to a flag image embedded as a manifest resource in the entry assembly, and
 * falls back to the built-in unknown-flag bitmap when no flag is found. The constructor caches the
 * entry assembly's resource names and fills a table that pairs two-letter codes with three-letter
 * codes. GetFlagBitmap builds a resource name from the given code, looks it up without regard to
 * case in the cached names, and loads the matching stream as a Bitmap. If that name is not
 * embedded, the code is translated through the table in either direction and tried once more. The
 * fields are only written during construction, so one instance can serve repeated lookups.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using DALLELOR.Properties;

namespace DALLELOR
{
    public class CountryIdToFlagImage
    {
        /// <summary>
        /// Exact names of the embedded resources, captured once by the constructor; stays null when
        /// there is no entry assembly, which makes every lookup miss.
        /// </summary>
        private string[] _resourceNames;
        /// <summary>
        /// Maps each two-letter code to its three-letter code, lowercase on both sides; lookups
        /// against it are case-sensitive, unlike the resource-name match.
        /// </summary>
        private Dictionary<string, string> _countries = new Dictionary<string, string>();
        /// <summary>
        /// The process's entry executable, which need not be the assembly that declares this class,
        /// so the flags must be embedded there. It can be null, for example when the process was
        /// started from unmanaged code; GetFlagBitmap and LoadResourceNames check for that.
        /// </summary>
        private Assembly _assembly = Assembly.GetEntryAssembly();

        #region PublicMethods

        public CountryIdToFlagImage()
        {
            // Both caches are filled here, so each new instance scans the resource names and
            // performs 249 dictionary inserts.
            this.LoadResourceNames();
            this.LoadCountriesList();
        }

        /// <summary>
        /// Never returns null. Empty or whitespace ids, a missing entry assembly, an unmatched code
        /// and any exception all produce Resources.flag_unknown. Example: "de" first tries
        /// "DALLELOR.CountryFlags.de.png", then "DALLELOR.CountryFlags.deu.png".
        /// </summary>
        public Bitmap GetFlagBitmap(string countryId)
        {
            // Every branch below assigns result, so the null start value never reaches the caller.
            Bitmap result = null;
            // A null id is handled here as well, before any resource name is built from it.
            if (string.IsNullOrWhiteSpace((countryId)))
            {
                result = Resources.flag_unknown;
            }
            else
            {
                // Without an entry assembly there are no resource names to search, so the unknown
                // flag is returned directly.
                if (_assembly == null)
                {
                    result = Resources.flag_unknown;
                }
                else
                {
                    // The try also covers bitmap decoding, so a resource that is not a valid image
                    // ends in the catch instead of propagating.
                    try
                    {
                        // The code is inserted as given, with no trimming or lowercasing, so
                        // surrounding spaces make the name miss.
                        string resName = this.FormatResourceName(countryId);
                        // The check ignores case, so "DE" finds an embedded "de.png" on this first
                        // attempt.
                        if (this.IsFlagInResources(resName))
                        {
							// The stored name is fetched again because GetManifestResourceStream
							// needs the exact embedded spelling, and resName may differ from it in
							// case.
							result = new Bitmap(_assembly.GetManifestResourceStream(this.GetStoredResourceName(resName)));
                        }
                        else
                        {
                            // Try to get the country's iso equivalent.
                            countryId = this.GetEquivalentIsoCode(countryId);
                            // Null means the id is neither a key nor a value of the table. That
                            // lookup is case-sensitive, so "GUY" with no "guy.png" resource ends
                            // here, even though "guy" would resolve.
                            if (countryId == null)
                            {
                                result = Resources.flag_unknown;
                            }
                            else
                            {
                                // Worked example: "guy" misses as "DALLELOR.CountryFlags.guy.png",
                                // translates to "gy", and is retried as
                                // "DALLELOR.CountryFlags.gy.png". Only one translation is
                                // attempted.
                                resName = this.FormatResourceName(countryId);
                                if (this.IsFlagInResources(resName))
                                {
									result = new Bitmap(_assembly.GetManifestResourceStream(this.GetStoredResourceName(resName)));
                                }
                                else
                                {
                                    // Neither the given code nor its counterpart has an embedded
                                    // flag.
                                    result = Resources.flag_unknown;
                                }
                            }
                        }
                    }
                    catch 
                    {
                        // Catching every exception keeps the never-null contract, but the cause of
                        // the failure is not kept.
                        result = Resources.flag_unknown;
                    }
                }
            }
            // Flags that are found are new Bitmap instances created on every call.
            return result;
        }

        #endregion PublicMethods

        #region PrivateMethods

        /// <summary>
        /// Translates in both directions: a two-letter key yields its three-letter value, and a
        /// three-letter value yields its key. Any other id yields null.
        /// </summary>
        private string GetEquivalentIsoCode(string countryId)
        {
            string result = null;

            // Matching is ordinal and case-sensitive, so ids must already be lowercase, as
            // VpnCluster passes them.
            if (this._countries.ContainsKey(countryId))
            {
                result = this._countries[countryId];
            }
            else
            {
                // If the given id is an iso3166-3 (e.g. guy) let's try to find the iso3166-2 (e.g. gy).
                if (_countries.ContainsValue(countryId))
                {
                    // ContainsValue and this scan both walk every pair. If a value occurred twice,
                    // whichever pair enumerates first would supply the key.
                    result = this._countries.FirstOrDefault(x => x.Value == countryId).Key;
                }
            }

            return result;
        }

        /// <summary>
        /// Captures names only; a stream is opened later, once per successful lookup.
        /// </summary>
        private void LoadResourceNames()
        {
            if (_assembly == null)
            {
                // Leaves _resourceNames null, which GetStoredResourceName treats as no match.
                return;
            }
            this._resourceNames = _assembly
                                     .GetManifestResourceNames();
        }

        /// <summary>
        /// Example: "gy" becomes "DALLELOR.CountryFlags.gy.png". The prefix has to match the
        /// namespace and folder path under which the images are embedded.
        /// </summary>
        private string FormatResourceName(string countryName)
        {
            return "DALLELOR.CountryFlags." + countryName + ".png";
        }

        /// <summary>
        /// True only when some embedded name equals resName, ignoring case.
        /// </summary>
        private bool IsFlagInResources(string resName)
        {
            return this.GetStoredResourceName(resName) != null;
        }

        /// <summary>
        /// Returns the resource name exactly as embedded, matched ignoring case, or null when none
        /// matches or no names were loaded.
        /// </summary>
        private string GetStoredResourceName(string resName)
        {
            // A null resName is compared as an empty string rather than throwing. If two embedded
            // names differ only in case, the first one in array order is returned.
            return this._resourceNames == null ? null : Array.Find(this._resourceNames, x =>
                x.Equals(resName ?? "", StringComparison.InvariantCultureIgnoreCase));
        }

        /// <summary>
        /// Adds the equivalences of iso3166-2 with iso3166-3
        /// </summary>
        private void LoadCountriesList()
        {
            // Dictionary.Add throws on a repeated key, and this runs in the constructor, outside
            // GetFlagBitmap's try, so a repeated two-letter code here would make every
            // construction throw.
            this._countries.Add("af", "afg");
            this._countries.Add("al", "alb");
            this._countries.Add("dz", "dza");
            this._countries.Add("as", "asm");
            this._countries.Add("ad", "and");
            this._countries.Add("ao", "ago");
            this._countries.Add("ai", "aia");
            this._countries.Add("aq", "ata");
            this._countries.Add("ag", "atg");
            this._countries.Add("ar", "arg");
            this._countries.Add("am", "arm");
            this._countries.Add("aw", "abw");
            this._countries.Add("au", "aus");
            this._countries.Add("at", "aut");
            this._countries.Add("az", "aze");
            this._countries.Add("bs", "bhs");
            this._countries.Add("bh", "bhr");
            this._countries.Add("bd", "bgd");
            this._countries.Add("bb", "brb");
            this._countries.Add("by", "blr");
            this._countries.Add("be", "bel");
            this._countries.Add("bz", "blz");
            this._countries.Add("bj", "ben");
            this._countries.Add("bm", "bmu");
            this._countries.Add("bt", "btn");
            this._countries.Add("bo", "bol");
            this._countries.Add("bq", "bes");
            this._countries.Add("ba", "bih");
            this._countries.Add("bw", "bwa");
            this._countries.Add("bv", "bvt");
            this._countries.Add("br", "bra");
            this._countries.Add("io", "iot");
            this._countries.Add("bn", "brn");
            this._countries.Add("bg", "bgr");
            this._countries.Add("bf", "bfa");
            this._countries.Add("bi", "bdi");
            this._countries.Add("cv", "cpv");
            this._countries.Add("kh", "khm");
            this._countries.Add("cm", "cmr");
            this._countries.Add("ca", "can");
            this._countries.Add("ky", "cym");
            this._countries.Add("cf", "caf");
            this._countries.Add("td", "tcd");
            this._countries.Add("cl", "chl");
            this._countries.Add("cn", "chn");
            this._countries.Add("cx", "cxr");
            this._countries.Add("cc", "cck");
            this._countries.Add("co", "col");
            this._countries.Add("km", "com");
            this._countries.Add("cd", "cod");
            this._countries.Add("cg", "cog");
            this._countries.Add("ck", "cok");
            this._countries.Add("cr", "cri");
            this._countries.Add("hr", "hrv");
            this._countries.Add("cu", "cub");
            this._countries.Add("cw", "cuw");
            this._countries.Add("cy", "cyp");
            this._countries.Add("cz", "cze");
            this._countries.Add("ci", "civ");
            this._countries.Add("dk", "dnk");
            this._countries.Add("dj", "dji");
            this._countries.Add("dm", "dma");
            this._countries.Add("do", "dom");
            this._countries.Add("ec", "ecu");
            this._countries.Add("eg", "egy");
            this._countries.Add("sv", "slv");
            this._countries.Add("gq", "gnq");
            this._countries.Add("er", "eri");
            this._countries.Add("ee", "est");
            this._countries.Add("sz", "swz");
            this._countries.Add("et", "eth");
            this._countries.Add("fk", "flk");
            this._countries.Add("fo", "fro");
            this._countries.Add("fj", "fji");
            this._countries.Add("fi", "fin");
            this._countries.Add("fr", "fra");
            this._countries.Add("gf", "guf");
            this._countries.Add("pf", "pyf");
            this._countries.Add("tf", "atf");
            this._countries.Add("ga", "gab");
            this._countries.Add("gm", "gmb");
            this._countries.Add("ge", "geo");
            this._countries.Add("de", "deu");
            this._countries.Add("gh", "gha");
            this._countries.Add("gi", "gib");
            this._countries.Add("gr", "grc");
            this._countries.Add("gl", "grl");
            this._countries.Add("gd", "grd");
            this._countries.Add("gp", "glp");
            this._countries.Add("gu", "gum");
            this._countries.Add("gt", "gtm");
            this._countries.Add("gg", "ggy");
            this._countries.Add("gn", "gin");
            this._countries.Add("gw", "gnb");
            this._countries.Add("gy", "guy");
            this._countries.Add("ht", "hti");
            this._countries.Add("hm", "hmd");
            this._countries.Add("va", "vat");
            this._countries.Add("hn", "hnd");
            this._countries.Add("hk", "hkg");
            this._countries.Add("hu", "hun");
            this._countries.Add("is", "isl");
            this._countries.Add("in", "ind");
            this._countries.Add("id", "idn");
            this._countries.Add("ir", "irn");
            this._countries.Add("iq", "irq");
            this._countries.Add("ie", "irl");
            this._countries.Add("im", "imn");
            this._countries.Add("il", "isr");
            this._countries.Add("it", "ita");
            this._countries.Add("jm", "jam");
            this._countries.Add("jp", "jpn");
            this._countries.Add("je", "jey");
            this._countries.Add("jo", "jor");
            this._countries.Add("kz", "kaz");
            this._countries.Add("ke", "ken");
            this._countries.Add("ki", "kir");
            this._countries.Add("kp", "prk");
            this._countries.Add("kr", "kor");
            this._countries.Add("kw", "kwt");
            this._countries.Add("kg", "kgz");
            this._countries.Add("la", "lao");
            this._countries.Add("lv", "lva");
            this._countries.Add("lb", "lbn");
            this._countries.Add("ls", "lso");
            this._countries.Add("lr", "lbr");
            this._countries.Add("ly", "lby");
            this._countries.Add("li", "lie");
            this._countries.Add("lt", "ltu");
            this._countries.Add("lu", "lux");
            this._countries.Add("mo", "mac");
            this._countries.Add("mg", "mdg");
            this._countries.Add("mw", "mwi");
            this._countries.Add("my", "mys");
            this._countries.Add("mv", "mdv");
            this._countries.Add("ml", "mli");
            this._countries.Add("mt", "mlt");
            this._countries.Add("mh", "mhl");
            this._countries.Add("mq", "mtq");
            this._countries.Add("mr", "mrt");
            this._countries.Add("mu", "mus");
            this._countries.Add("yt", "myt");
            this._countries.Add("mx", "mex");
            this._countries.Add("fm", "fsm");
            this._countries.Add("md", "mda");
            this._countries.Add("mc", "mco");
            this._countries.Add("mn", "mng");
            this._countries.Add("me", "mne");
            this._countries.Add("ms", "msr");
            this._countries.Add("ma", "mar");
            this._countries.Add("mz", "moz");
            this._countries.Add("mm", "mmr");
            this._countries.Add("na", "nam");
            this._countries.Add("nr", "nru");
            this._countries.Add("np", "npl");
            this._countries.Add("nl", "nld");
            this._countries.Add("nc", "ncl");
            this._countries.Add("nz", "nzl");
            this._countries.Add("ni", "nic");
            this._countries.Add("ne", "ner");
            this._countries.Add("ng", "nga");
            this._countries.Add("nu", "niu");
            this._countries.Add("nf", "nfk");
            this._countries.Add("mp", "mnp");
            this._countries.Add("no", "nor");
            this._countries.Add("om", "omn");
            this._countries.Add("pk", "pak");
            this._countries.Add("pw", "plw");
            this._countries.Add("ps", "pse");
            this._countries.Add("pa", "pan");
            this._countries.Add("pg", "png");
            this._countries.Add("py", "pry");
            this._countries.Add("pe", "per");
            this._countries.Add("ph", "phl");
            this._countries.Add("pn", "pcn");
            this._countries.Add("pl", "pol");
            this._countries.Add("pt", "prt");
            this._countries.Add("pr", "pri");
            this._countries.Add("qa", "qat");
            this._countries.Add("mk", "mkd");
            this._countries.Add("ro", "rou");
            this._countries.Add("ru", "rus");
            this._countries.Add("rw", "rwa");
            this._countries.Add("re", "reu");
            this._countries.Add("bl", "blm");
            this._countries.Add("sh", "shn");
            this._countries.Add("kn", "kna");
            this._countries.Add("lc", "lca");
            this._countries.Add("mf", "maf");
            this._countries.Add("pm", "spm");
            this._countries.Add("vc", "vct");
            this._countries.Add("ws", "wsm");
            this._countries.Add("sm", "smr");
            this._countries.Add("st", "stp");
            this._countries.Add("sa", "sau");
            this._countries.Add("sn", "sen");
            this._countries.Add("rs", "srb");
            this._countries.Add("sc", "syc");
            this._countries.Add("sl", "sle");
            this._countries.Add("sg", "sgp");
            this._countries.Add("sx", "sxm");
            this._countries.Add("sk", "svk");
            this._countries.Add("si", "svn");
            this._countries.Add("sb", "slb");
            this._countries.Add("so", "som");
            this._countries.Add("za", "zaf");
            this._countries.Add("gs", "sgs");
            this._countries.Add("ss", "ssd");
            this._countries.Add("es", "esp");
            this._countries.Add("lk", "lka");
            this._countries.Add("sd", "sdn");
            this._countries.Add("sr", "sur");
            this._countries.Add("sj", "sjm");
            this._countries.Add("se", "swe");
            this._countries.Add("ch", "che");
            this._countries.Add("sy", "syr");
            this._countries.Add("tw", "twn");
            this._countries.Add("tj", "tjk");
            this._countries.Add("tz", "tza");
            this._countries.Add("th", "tha");
            this._countries.Add("tl", "tls");
            this._countries.Add("tg", "tgo");
            this._countries.Add("tk", "tkl");
            this._countries.Add("to", "ton");
            this._countries.Add("tt", "tto");
            this._countries.Add("tn", "tun");
            this._countries.Add("tr", "tur");
            this._countries.Add("tm", "tkm");
            this._countries.Add("tc", "tca");
            this._countries.Add("tv", "tuv");
            this._countries.Add("ug", "uga");
            this._countries.Add("ua", "ukr");
            this._countries.Add("ae", "are");
            this._countries.Add("gb", "gbr");
            this._countries.Add("um", "umi");
            this._countries.Add("us", "usa");
            this._countries.Add("uy", "ury");
            this._countries.Add("uz", "uzb");
            this._countries.Add("vu", "vut");
            this._countries.Add("ve", "ven");
            this._countries.Add("vn", "vnm");
            this._countries.Add("vg", "vgb");
            this._countries.Add("vi", "vir");
            this._countries.Add("wf", "wlf");
            this._countries.Add("eh", "esh");
            this._countries.Add("ye", "yem");
            this._countries.Add("zm", "zmb");
            this._countries.Add("zw", "zwe");
            // Entries must stay lowercase to match the case-sensitive lookups in
            // GetEquivalentIsoCode.
            this._countries.Add("ax", "ala");
        }

        #endregion PrivateMethods
    }
}
