// Stand-in for the VPN account server and the address service. vpn/account gives the account the
// VPN library is set up with, for the label and licence key posted: a key holds one only when a
// test has put it in through vpn/accounts (no key was ever sold here); otherwise the answer is
// Result "1", the library's own account. vpn/ip answers with the address the request came from.
using System;
using System.Collections.Generic;

namespace StubServer
{
    public class VpnRoutes : IRoutes
    {
        private const string LabelId = "10007";
        private static readonly Dictionary<string, string[]> Accounts = new Dictionary<string, string[]>();

        public void Register(IDictionary<string, Func<Call, Reply>> routes)
        {
            routes["vpn/account"] = Account;
            routes["vpn/accounts"] = call =>
            {
                lock (Accounts) Accounts[call.Form["key"] ?? ""] = new[] { call.Form["user"], call.Form["pass"] };
                return Reply.Text("ok");
            };
            routes["vpn/ip"] = call => Reply.Text(call.RemoteAddress);
        }

        private static Reply Account(Call call)
        {
            if (call.Form["labelid"] != LabelId) return new Reply { Status = 400, ContentType = "text/plain", Body = "unknown label" };
            string[] account = null;
            lock (Accounts)
            {
                if (!string.IsNullOrEmpty(call.Form["key"])) Accounts.TryGetValue(call.Form["key"], out account);
            }
            return account == null
                ? Reply.Json(new { User = (string)null, Pass = (string)null, Result = "1" })
                : Reply.Json(new { User = account[0], Pass = account[1], Result = "0" });
        }
    }
}
