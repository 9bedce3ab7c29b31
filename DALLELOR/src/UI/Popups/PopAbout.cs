using System;
using DALLELOR.Translation;
using DALLELOR.UI.Screens;
using Setup;
using Util;

namespace DALLELOR.UI.Popups
{
    /// <summary>
    /// Licence information (help menu): the registered key and when the licence ends. Renew
    /// closes it with GotoKeyRenewal set, and the main window opens Register.
    /// </summary>
    public class PopAbout : PopAboutStandard
    {
        public PopAbout(MainWindow main) : base(main)
        {
            lTitle.Text = string.Format(Strings.Your0License, LabelSetup.LabelName);
            lLine1.Text = Strings.RegisterPopUp_License_Key + ": " + Helper.RegisteredKey;
            lLine2.Text = ExpiryText(Written.ExpirationDate);
            btnAction.Text = Strings.RENEWNOW;
        }

        public bool GotoKeyRenewal { get; private set; }

        /// <summary>
        /// The licence's end (unix seconds in text, as the licence check wrote it) as the renewal
        /// splash words it, with the date; blank when the check wrote none.
        /// </summary>
        private static string ExpiryText(string expiration)
        {
            long seconds;
            if (!long.TryParse(expiration, out seconds))
            {
                return string.Empty;
            }

            var date = seconds.UnixTimeStampToDateTime();
            var days = (date.Date - DateTime.Today).Days;
            string text;
            if (days < 0)
            {
                text = Strings.SplashForm_SetConfig_Has_expired_;
            }
            else if (days == 0)
            {
                text = Strings.SplashForm_SetConfig_Will_expire_TODAY_;
            }
            else if (days == 1)
            {
                text = string.Format(Strings.SplashForm_SetConfig_Will_expire_in__0__day_, days);
            }
            else
            {
                text = string.Format(Strings.SplashForm_SetConfig_Will_expire_in__0__days_, days);
            }

            return text + " (" + date.ConvertToFormat() + ")";
        }

        protected override void OnActionClick(object sender, EventArgs e)
        {
            GotoKeyRenewal = true;
            base.OnActionClick(sender, e);
        }
    }
}
