using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Setup;

namespace Util
{
    /// <summary>
    /// The Windows user the program runs as: the secret that keys the login vault, the user name,
    /// and the Windows credential prompt that guards the vault.
    /// </summary>
    public class WindowsLogonUser
    {
        private const string SecretValue = "VaultSecret";
        private static readonly byte[] Entropy = Encoding.UTF8.GetBytes(LabelSetup.LabelNameNoSpace + " vault");

        /// <summary>
        /// A random secret made once per Windows user and kept in the registry protected with the
        /// user's data protection key (DPAPI), so every process of that user, the installer's
        /// custom action included, reads the same secret without a prompt. Null when the stored
        /// secret cannot be unprotected.
        /// </summary>
        public string SharedSecret
        {
            get
            {
                var stored = Helper.GetProgramValue(SecretValue);
                if (!string.IsNullOrEmpty(stored))
                {
                    try
                    {
                        return Convert.ToBase64String(ProtectedData.Unprotect(Convert.FromBase64String(stored), Entropy, DataProtectionScope.CurrentUser));
                    }
                    catch (Exception ex)
                    {
                        Logger.Write("WindowsLogonUser.SharedSecret", ex.Message);
                        return null;
                    }
                }

                var secret = new byte[32];
                using (var rng = RandomNumberGenerator.Create())
                {
                    rng.GetBytes(secret);
                }

                Helper.SetProgramValue(SecretValue, Convert.ToBase64String(ProtectedData.Protect(secret, Entropy, DataProtectionScope.CurrentUser)));
                return Convert.ToBase64String(secret);
            }
        }

        public string GetUserName()
        {
            return Environment.UserName;
        }

        /// <summary>
        /// Shows the Windows credential dialog for the current user. True only when the user
        /// entered userName's Windows password. False when the dialog is cancelled or, as under
        /// Mono, Windows' credential dialog does not exist.
        /// </summary>
        public bool CredUIPromptForWindowsCredentials(IWin32Window owner, string userName, string caption, string message)
        {
            var info = new NativeMethods.CREDUI_INFO
            {
                hwndParent = owner?.Handle ?? IntPtr.Zero,
                pszMessageText = message,
                pszCaptionText = caption
            };
            info.cbSize = Marshal.SizeOf(info);

            uint package = 0;
            var save = false;
            IntPtr buffer;
            uint bufferSize;

            try
            {
                if (NativeMethods.CredUIPromptForWindowsCredentials(ref info, 0, ref package, IntPtr.Zero, 0, out buffer, out bufferSize, ref save, NativeMethods.CREDUIWIN_ENUMERATE_CURRENT_USER) != 0)
                {
                    return false;
                }
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                Logger.Write("WindowsLogonUser: no Windows credential dialog", ex.Message);
                return false;
            }

            try
            {
                int userLength = 514, domainLength = 514, passwordLength = 514;
                var user = new StringBuilder(userLength);
                var domain = new StringBuilder(domainLength);
                var password = new StringBuilder(passwordLength);

                if (!NativeMethods.CredUnPackAuthenticationBuffer(0, buffer, bufferSize, user, ref userLength, domain, ref domainLength, password, ref passwordLength))
                {
                    return false;
                }

                // The dialog gives "DOMAIN\name" or "name" with the domain apart.
                var name = user.ToString();
                var domainName = domain.ToString();
                var slash = name.IndexOf('\\');
                if (slash >= 0)
                {
                    domainName = name.Substring(0, slash);
                    name = name.Substring(slash + 1);
                }

                if (!string.Equals(name, userName, StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }

                IntPtr token;
                if (!NativeMethods.LogonUser(name, string.IsNullOrEmpty(domainName) ? "." : domainName, password.ToString(), NativeMethods.LOGON32_LOGON_INTERACTIVE, NativeMethods.LOGON32_PROVIDER_DEFAULT, out token))
                {
                    return false;
                }

                NativeMethods.CloseHandle(token);
                return true;
            }
            finally
            {
                Marshal.FreeCoTaskMem(buffer);
            }
        }

        /// <summary>
        /// False when Windows logs the user on with a blank password, or refuses it only because
        /// blank passwords are limited to the console.
        /// </summary>
        public bool IsUserHassPassword()
        {
            IntPtr token;
            if (NativeMethods.LogonUser(GetUserName(), ".", string.Empty, NativeMethods.LOGON32_LOGON_INTERACTIVE, NativeMethods.LOGON32_PROVIDER_DEFAULT, out token))
            {
                NativeMethods.CloseHandle(token);
                return false;
            }

            return Marshal.GetLastWin32Error() != NativeMethods.ERROR_ACCOUNT_RESTRICTION;
        }

        internal static class NativeMethods
        {
            public const int CREDUIWIN_ENUMERATE_CURRENT_USER = 0x200;
            public const int LOGON32_LOGON_INTERACTIVE = 2;
            public const int LOGON32_PROVIDER_DEFAULT = 0;
            public const int ERROR_ACCOUNT_RESTRICTION = 1327;

            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
            public struct CREDUI_INFO
            {
                public int cbSize;
                public IntPtr hwndParent;
                public string pszMessageText;
                public string pszCaptionText;
                public IntPtr hbmBanner;
            }

            [DllImport("credui.dll", CharSet = CharSet.Unicode)]
            public static extern int CredUIPromptForWindowsCredentials(ref CREDUI_INFO pUiInfo, int dwAuthError, ref uint pulAuthPackage, IntPtr pvInAuthBuffer, uint ulInAuthBufferSize, out IntPtr ppvOutAuthBuffer, out uint pulOutAuthBufferSize, ref bool pfSave, int dwFlags);

            [DllImport("credui.dll", CharSet = CharSet.Unicode, SetLastError = true)]
            public static extern bool CredUnPackAuthenticationBuffer(int dwFlags, IntPtr pAuthBuffer, uint cbAuthBuffer, StringBuilder pszUserName, ref int pcchMaxUserName, StringBuilder pszDomainName, ref int pcchMaxDomainame, StringBuilder pszPassword, ref int pcchMaxPassword);

            [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
            public static extern bool LogonUser(string lpszUsername, string lpszDomain, string lpszPassword, int dwLogonType, int dwLogonProvider, out IntPtr phToken);

            [DllImport("kernel32.dll", SetLastError = true)]
            public static extern bool CloseHandle(IntPtr hObject);
        }
    }
}
