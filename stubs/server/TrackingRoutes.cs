// Stand-in for the cloud whitelist server of the tracking blocker (LabelExtensions.CloudWhitelistUrl):
// GET whitelist.txt answers the list of sites one a line, with its Last-Modified date. The list is
// what was last put in through POST tracking/whitelist (form fields "sites", one a line, and
// "modified", a date; now when absent); empty until then.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace StubServer
{
    public class TrackingRoutes : IRoutes
    {
        private static readonly object Sync = new object();
        private static List<string> _sites = new List<string>();
        private static DateTime _modified = DateTime.UtcNow;

        public void Register(IDictionary<string, Func<Call, Reply>> routes)
        {
            routes["whitelist.txt"] = Whitelist;
            routes["tracking/whitelist"] = PutWhitelist;
        }

        private static Reply Whitelist(Call call)
        {
            lock (Sync)
            {
                var reply = Reply.Text(string.Join("\n", _sites));
                reply.Headers["Last-Modified"] = _modified.ToString("r", CultureInfo.InvariantCulture);
                return reply;
            }
        }

        private static Reply PutWhitelist(Call call)
        {
            if (call.Method != "POST") return Reply.NotFound();
            var sites = (call.Form["sites"] ?? string.Empty).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            var modified = call.Form["modified"];
            lock (Sync)
            {
                _sites = sites.Select(s => s.Trim()).Where(s => s.Length > 0).ToList();
                _modified = string.IsNullOrEmpty(modified)
                    ? DateTime.UtcNow
                    : DateTime.Parse(modified, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);
                return Reply.Text(_sites.Count.ToString(CultureInfo.InvariantCulture));
            }
        }
    }
}
