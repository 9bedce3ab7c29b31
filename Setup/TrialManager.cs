using System;
using Microsoft.Win32;
using Util;
using Util.CryptoTools;

namespace Setup
{
    /// <summary>
    /// The trial: its length comes from the label configuration, its first day is kept in
    /// HKCU\SOFTWARE\&lt;LabelNameNoSpace&gt;Validity (value "default", encrypted), written the first
    /// time a trial is offered to a copy that has no key.
    /// </summary>
    public class TrialManager
    {
        private static readonly string ValidityKey = $"SOFTWARE\\{LabelSetup.LabelNameNoSpace}Validity";
        private const string StartValue = "default";

        /// <summary>The trial's length in days; 0 when no trial is offered.</summary>
        public int TrialDays { get; }

        /// <summary>Days left: 0 on the last day, negative once the trial is spent.</summary>
        public int DaysRemaining { get; }

        public bool IsTrialExpired => TrialDays <= 0 || DaysRemaining < 0;

        public TrialManager(LabelConfig config, string key)
        {
            TrialDays = config != null && config.TrialEnabled ? config.TrialWillLastDays : 0;
            var start = TrialStart(TrialDays > 0 && key == null);
            DaysRemaining = start == null ? -1 : TrialDays - (int)(DateTime.Now.Date - start.Value.Date).TotalDays;
        }

        /// <summary>
        /// The stored first day; null when none is stored and none may be started. A value that
        /// cannot be read counts as a trial started long ago.
        /// </summary>
        private static DateTime? TrialStart(bool mayStart)
        {
            try
            {
                using (var key = Registry.CurrentUser.CreateSubKey(ValidityKey))
                {
                    var stored = key.GetValue(StartValue) as string;
                    if (stored == null)
                    {
                        if (!mayStart) return null;
                        key.SetValue(StartValue, Crypto.EncryptStringAes(Helper.DateTimeToUnixTimestampLong(DateTime.Now).ToString()));
                        return DateTime.Now;
                    }
                    return long.Parse(Crypto.DecryptStringAes(stored)).UnixTimeStampToDateTime();
                }
            }
            catch (Exception ex)
            {
                Logger.Write("TrialManager: trial start not read", ex.Message);
                return DateTime.MinValue;
            }
        }
    }
}
