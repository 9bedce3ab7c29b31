/*
 * Fetches a label configuration and user details from a remote page by form-encoded POST, and
 * stores the parsed configuration locally through Helper. The constructor builds both request
 * bodies once. RemoteConfig either fetches on the calling thread or, when given a callback,
 * returns a locally read configuration at once and fetches on a background thread.
 * SaveConfigParams and RequestUserInfo both go through Request, which retries once after any
 * failure and then returns null. Deserializing always creates a new object, so the instance
 * RemoteConfig returns in the callback case never receives the fetched values; those reach the
 * caller only through the callback.
 */
using System;
using Newtonsoft.Json;
using Util;
using System.Threading;
using System.IO;
using System.Text;
using System.Net;

namespace Setup
{
    public class Backoffice
    {
        private string PostData { get; set; }
        private string UserDetailsPostData { get; set; }
        private LabelConfig _lConfig;
        private string RemotePage { get; set; }

        /// <summary>
        /// The key is placed in both bodies through string.Format, so its ToString text is sent as
        /// is, without URL encoding; lang falls back to "en" when null, and mark takes the default
        /// when GetCustom1Key has no value.
        /// </summary>
        public Backoffice(object key)
        {        
            var id = Helper.ComputerId;
            var lang = Helper.MyCultureInfo();

            RemotePage = string.Format(LabelSetup.BackofficeLink);
            var id4Mark = LabelSetup.GetCustom1Key();
            PostData =
                string.Format(
                    "labelconfiguration=1&labelid={0}&mark={1}&lang={2}&key={3}&mac={4}&appver={5}&pushpop=1",
                    10007, id4Mark.GetValueOrDefault(), lang ?? "en", key, id, Helper.VersionString);
            UserDetailsPostData = string.Format("userdetails=1&labelid={0}&key={1}", 10007, key);
        }

        /// <summary>
        /// Without a callback, SaveConfigParams runs first, and the object returned is the one it
        /// produced, which can be a blank configuration. With a callback, the returned object holds
        /// only the locally read parameters, and the callback later runs on the background thread.
        /// </summary>
        public LabelConfig RemoteConfig(Action<LabelConfig> callback = null)
        {
            _lConfig = new LabelConfig();

            if (callback == null)
            {
                SaveConfigParams(null);

                return _lConfig;
            }

            // Passed by ref so that Helper can replace the instance and not only fill it.
            Helper.ReadConfigParams(ref _lConfig);

            // The thread is a background thread, so it doesn't keep the process alive if the
            // application exits while the request is pending.
            var thread =
                new Thread(SaveConfigParams)
                {
                    IsBackground = true,
                };

            thread.Start(callback);

            return _lConfig;
        }


        /// <summary>
        /// The parameter is typed object so the method can serve as a ParameterizedThreadStart; it
        /// is either null or an Action&lt;LabelConfig&gt;.
        /// </summary>
        private void SaveConfigParams(object callback)
        {
            // Kept so the callback still receives the configuration from before the request (the
            // locally read one in the threaded case) when no usable answer arrives.
            var saved = _lConfig;
            string result = Request(false, PostData) ?? DefaultConfigString();

            try
            {
                _lConfig = JsonConvert.DeserializeObject<LabelConfig>(result);
            }
            catch (JsonException ex)
            {
                Logger.Write("RemoteConfig: not a label configuration", ex.Message);
                result = DefaultConfigString();
            }

            var id4Mark = LabelSetup.GetCustom1Key().GetValueOrDefault();

            // Reached when both request attempts failed, when the server sent a blank body, or
            // when the JSON did not parse. The field is reset with renewal and trial turned off,
            // and nothing is saved locally.
            if (string.IsNullOrWhiteSpace(result))
            {
                _lConfig = new LabelConfig();
                _lConfig.NeedsRenewal = false;
                _lConfig.TrialEnabled = false;
                _lConfig.TrialWillLastDays = 0;
                // Without an answer the callback gets the configuration saved last time.
                (callback as Action<LabelConfig>)?.Invoke(saved);
                return;
            }

            // When arguments are present, each non-blank link gets them appended by FormatLink;
            // blank links are left as they are.
            string args = Helper.ReadCommandLineArguments();

            if (!String.IsNullOrWhiteSpace(args))
            {
                _lConfig.Buylink = !String.IsNullOrWhiteSpace(_lConfig.Buylink) ? FormatLink(args, _lConfig.Buylink) : _lConfig.Buylink;
                _lConfig.Aboutus = !String.IsNullOrWhiteSpace(_lConfig.Aboutus) ? FormatLink(args, _lConfig.Aboutus) : _lConfig.Aboutus;
                _lConfig.Support = !String.IsNullOrWhiteSpace(_lConfig.Support) ? FormatLink(args, _lConfig.Support) : _lConfig.Support;
                _lConfig.Linkafterinstall = !String.IsNullOrWhiteSpace(_lConfig.Linkafterinstall) ? FormatLink(args, _lConfig.Linkafterinstall) : _lConfig.Linkafterinstall;
                _lConfig.Linkafteruninstall = !String.IsNullOrWhiteSpace(_lConfig.Linkafteruninstall) ? FormatLink(args, _lConfig.Linkafteruninstall) : _lConfig.Linkafteruninstall;

                _lConfig.Buyrenew = !String.IsNullOrWhiteSpace(_lConfig.Buyrenew) ? FormatLink(args, _lConfig.Buyrenew) : _lConfig.Buyrenew;
            }
            if (string.IsNullOrWhiteSpace(_lConfig.PhoneNum))
            {
                _lConfig.PhoneNum = "";
            }
            // Local storage happens only after a non-empty answer has been parsed.
            Helper.SaveConfigParams(_lConfig);

            if (callback != null)
            {
                ((Action<LabelConfig>)callback)(_lConfig);
            }
        }

        /// <summary>
        /// Appends query arguments to a link, assuming args starts with "?". With args "?a=1":
        /// "page?" gives "page?a=1" (the first character is dropped), "page?b=2" gives
        /// "page?b=2&amp;a=1" (each "?" becomes "&amp;"), and "page" gives "page?a=1". Blank args
        /// return the link unchanged.
        /// </summary>
        public static string FormatLink(string args, string link)
        {
            if (string.IsNullOrWhiteSpace(args))
            {
                return link;
            }

            if (link.EndsWith("?"))
            {
                return String.Format("{0}{1}", link, args.Remove(0, 1));
            }

            if (link.Contains("?"))
            {
                return String.Format("{0}{1}", link, args.Replace("?", "&"));
            }

            return String.Format("{0}{1}", link, args);
        }

        private string DefaultConfigString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Makes at most two attempts: any exception is logged and the method calls itself once
        /// with secondTime set, and a second failure returns null. Each attempt has a 10-second
        /// timeout.
        /// </summary>
        private string Request(bool secondTime, string postString)
        {
            WebRequest httpWebRequest = WebRequest.Create(RemotePage);
            var postBytes = Encoding.UTF8.GetBytes(postString);
            httpWebRequest.Method = "POST";
            httpWebRequest.Timeout = 10000;
            httpWebRequest.ContentType = "application/x-www-form-urlencoded";
            // The length counts UTF-8 bytes rather than characters, so it stays correct for
            // non-ASCII text in the body.
            httpWebRequest.ContentLength = postBytes.Length;

            try
            {
                using (var requestStream = httpWebRequest.GetRequestStream())
                {
                    requestStream.Write(postBytes, 0, postBytes.Length);
                }

                using (var response = httpWebRequest.GetResponse())
                {
                    using (var stream = response.GetResponseStream())
                    {
                        using (StreamReader GetRequestStreamStreamReader = new StreamReader(stream))
                        {
                            return GetRequestStreamStreamReader.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("Failed to send request ", 282, ex.Message);

                if (!secondTime)
                {
                    return Request(true, postString);
                }
                return null;
            }
        }

        /// <summary>
        /// Returns null when there is no response, the body is blank, or parsing fails; parse
        /// errors are logged and not rethrown.
        /// </summary>
        public JsonDecodedUserInfo RequestUserInfo()
        {
            string result = Request(false, UserDetailsPostData);
            if (!string.IsNullOrWhiteSpace(result))
            {
                JsonDecodedUserInfo strInfo = null;
                try
                {
                    strInfo = JsonConvert.DeserializeObject<JsonDecodedUserInfo>(result);                    
                }
                catch (Exception ex)
                {
                    Logger.Write("RequestUserInfo: ", ex.ToString());
                }
                return strInfo;
            }

            return null;
        }
    }
}
