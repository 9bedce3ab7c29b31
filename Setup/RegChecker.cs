using System;
using System.Net;
using Newtonsoft.Json;
using Util;

namespace Setup
{
    /// <summary>What the local format rule or the licence server says of a key.</summary>
    public enum KeyStatusEnum
    {
        Success,
        /// <summary>The registration screen's name for Success.</summary>
        Ok = Success,
        MalformedKey,
        WrongChecksum,
        InvalidLicense,
        BadRequest,
        DevicesExceaded,
        Canceled,
        Expired,
        Ready,
        ServerError,
        IOError
    }

    public enum RegStatusEnum
    {
        Ok,
        Failed
    }

    /// <summary>The result of activating this copy with a key (LocalSettings.RegisterCopy).</summary>
    public class RegistrationStatus
    {
        public RegStatusEnum Status { get; set; }
    }

    /// <summary>
    /// Checks a licence key: its format here, then with the licence server
    /// (LabelSetup.LicenseLink), which answers {"Status": a KeyStatusEnum name, "Expiration":
    /// the licence's end in unix seconds}.
    /// </summary>
    public class RegChecker
    {
        public Tuple<KeyStatusEnum, long> CheckKey(string key)
        {
            return Helper.CheckKey(key, true) ? Ask(key, false) : Tuple.Create(KeyStatusEnum.MalformedKey, -1L);
        }

        /// <summary>Asks the licence server to check the key, or to activate this copy with it.</summary>
        internal Tuple<KeyStatusEnum, long> Ask(string key, bool activate)
        {
            var form = string.Format("key={0}&labelid={1}&mac={2}&appver={3}&activate={4}",
                WebUtility.UrlEncode(key), 10007, WebUtility.UrlEncode(Helper.ComputerId), Helper.VersionString, activate ? 1 : 0);
            try
            {
                var answer = JsonConvert.DeserializeAnonymousType(Helper.PostForm(LabelSetup.LicenseLink, form), new { Status = KeyStatusEnum.Ready, Expiration = -1L });
                return Tuple.Create(answer.Status, answer.Expiration);
            }
            catch (WebException ex)
            {
                Logger.Write("RegChecker: licence server", ex.Message);
                return Tuple.Create(ex.Response != null ? KeyStatusEnum.ServerError : KeyStatusEnum.IOError, -1L);
            }
            catch (Exception ex)
            {
                Logger.Write("RegChecker: licence server answer", ex.Message);
                return Tuple.Create(KeyStatusEnum.ServerError, -1L);
            }
        }
    }
}
