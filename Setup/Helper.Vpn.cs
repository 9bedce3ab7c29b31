using System;
using System.IO;
using System.Net;
using System.Text;

namespace Setup
{
    /// <summary>The public address and the connection state, as our server tells them.</summary>
    public static partial class Helper
    {
        /// <summary>This computer's public address as our server sees it; empty when no address comes back.</summary>
        public static string GetIpAddress()
        {
            try
            {
                var request = WebRequest.Create(LabelSetup.IpAddressLink);
                request.Timeout = 5000;
                using (var response = request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream()))
                {
                    var text = reader.ReadToEnd().Trim();
                    IPAddress address;
                    return IPAddress.TryParse(text, out address) ? text : string.Empty;
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>Posts the form fields to our server and returns its answer; throws when there is none.</summary>
        internal static string PostForm(string url, string form)
        {
            var postBytes = Encoding.UTF8.GetBytes(form);
            var request = WebRequest.Create(url);
            request.Method = "POST";
            request.Timeout = 10000;
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = postBytes.Length;
            using (var stream = request.GetRequestStream())
            {
                stream.Write(postBytes, 0, postBytes.Length);
            }
            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>Whether the Internet is reachable: our server answers with an address.</summary>
        public static bool Online()
        {
            return !string.IsNullOrEmpty(GetIpAddress());
        }
    }
}
