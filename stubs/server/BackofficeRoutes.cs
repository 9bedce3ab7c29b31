// Stand-in for the back office (label configuration, user details), the licence server and the
// crash-report receiver. The label configuration is labelconfig.json: what a new installation
// gets, unless a test puts another text in through backoffice/labelconfig (an empty one goes
// back to the file). The licence server refuses every key. Crash reports are kept in memory;
// GET bugreport gives the last one's form fields.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace StubServer
{
    public class BackofficeRoutes : IRoutes
    {
        private const string LabelId = "10007";
        private readonly List<Dictionary<string, string>> _reports = new List<Dictionary<string, string>>();
        private static string _served;

        public void Register(IDictionary<string, Func<Call, Reply>> routes)
        {
            routes["backoffice"] = Backoffice;
            routes["backoffice/labelconfig"] = call =>
            {
                _served = string.IsNullOrEmpty(call.Body) ? null : call.Body;
                return Reply.Text("ok");
            };
            routes["license"] = License;
            routes["bugreport"] = BugReport;
        }

        private static Reply Backoffice(Call call)
        {
            if (call.Form["labelid"] != LabelId) return BadRequest("unknown label");
            if (call.Form["labelconfiguration"] == "1")
            {
                if (_served != null) return new Reply { Body = _served };
                using (var data = typeof(BackofficeRoutes).Assembly.GetManifestResourceStream("StubServer.labelconfig.json"))
                using (var reader = new StreamReader(data))
                {
                    return new Reply { Body = reader.ReadToEnd() };
                }
            }
            if (call.Form["userdetails"] == "1")
            {
                // No key was ever sold here, so no key has a user.
                return Reply.Json(new { Key = call.Form["key"] ?? "", Registered = false });
            }
            return BadRequest("unknown request");
        }

        private static Reply License(Call call)
        {
            var key = call.Form["key"];
            var status = string.IsNullOrWhiteSpace(key) || call.Form["labelid"] != LabelId ? "BadRequest" : "InvalidLicense";
            return Reply.Json(new { Status = status, Expiration = -1 });
        }

        private Reply BugReport(Call call)
        {
            lock (_reports)
            {
                if (call.Method == "GET")
                {
                    return _reports.Count == 0 ? Reply.NotFound() : Reply.Json(_reports.Last());
                }
                if (string.IsNullOrWhiteSpace(call.Form["bugreport"])) return BadRequest("no report");
                _reports.Add(call.Form.AllKeys.Where(k => k != null).ToDictionary(k => k, k => call.Form[k]));
                return Reply.Text(_reports.Count.ToString());
            }
        }

        private static Reply BadRequest(string text) => new Reply { Status = 400, ContentType = "text/plain", Body = text };
    }
}
