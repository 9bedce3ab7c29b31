/*
 * Runs at uninstall as a Windows Installer custom action and decides whether the user must be
 * stopped before removal, based on whether quarantined files or stored password records remain.
 * CustomActionByp reads a mode from CustomActionData and counts the items for that mode. If
 * nothing is left it returns Success at once; otherwise it shows BeforeYouProceedForm modally and
 * then acts on the form's IsUninstall choice. Depending on mode and choice, it either deletes the
 * password database and backup folder, or starts the product executable with an argument and ends
 * the install with UserExit. The static InputArguments and _passwordSession fields are set during
 * that call.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Deployment.WindowsInstaller;
using Microsoft.Win32;
using Perpetuum;
using Perpetuum.Manager;
using Setup;
using Util;
using Util.CryptoTools;
using Util.Quarantine;

namespace CustomAction
{
    public class CustomActions
    {
        /// <summary>
        /// Holds the last non-blank CustomActionData key. Because it is static, a later call in the
        /// same process that supplies no key keeps the previous value.
        /// </summary>
        public static string InputArguments;
        private const int MovefileDelayUntilReboot = 0x4;

        /// <summary>
        /// Created only in the PasswordManager branch and closed there, before the form is shown.
        /// </summary>
        private static DatabaseDriver _passwordSession;

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        private static extern bool MoveFileEx(string lpExistingFileName, string lpNewFileName, int dwFlags);

        /// <summary>
        /// The return value controls the installer: Success lets removal continue, and UserExit
        /// makes Windows Installer treat the run as cancelled by the user.
        /// </summary>
        [CustomAction]
        public static ActionResult CustomActionByp(Session session)
        {
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                var processid = ProcessId();
                session.Log("CUSTOMACTIONBYP --- Start Custom Action: " + processid);

                // Stops the first running instance of the product before its data is inspected.
                KillProcess();
                // Every key is logged, and each non-blank one overwrites InputArguments. If none
                // is non-blank, the mode stays null on a first call and neither switch case
                // matches.
                foreach (var data in session.CustomActionData)
                {
                    session.Log("CUSTOMACTIONBYP --- Custom Action Parametars: " + data.Key);
                    if (!String.IsNullOrWhiteSpace(data.Key))
                    {
                        InputArguments = data.Key;
                    }
                }

                var isFilesManagerArgs = false;
                var isPasswManagerArgs = false;

                // Any value other than the two names skips the counting, so both flags stay false
                // and the form is always shown.
                switch (InputArguments)
                {
                    case "FilesManager":
                        isFilesManagerArgs = true;
                        var quarantineFolder = new Quarantine(Helper.QuarantineFolder, null, null, null);
                        session.Log("CUSTOMACTIONBYP --- Custom Action FilesManager Items.Count: " + quarantineFolder.Items.Count);
                        // An empty quarantine means there is nothing to decrypt, so removal
                        // proceeds without a prompt.
                        if (quarantineFolder.Items.Count == 0)
                        {
                            session.Log("CUSTOMACTIONBYP --- Custom Action FilesManager ActionResult: " + ActionResult.Success);
                            return ActionResult.Success;
                        }
                        session.Log("CUSTOMACTIONBYP --- Custom Action FilesManager continue: ");

                        break;
                    case "PasswordManager":
                        isPasswManagerArgs = true;
                        _passwordSession = new DatabaseDriver(new [] { "All" }, string.Empty, string.Empty, true);
                        var winUser = new WindowsLogonUser();
                        // The database is opened with the logon user's shared secret. If opening
                        // fails, totalRecords stays 0, so the action returns Success without
                        // prompting.
                        var open = _passwordSession.Open(winUser.SharedSecret, false);

                        session.Log("CUSTOMACTIONBYP --- Custom Action PasswordManager open?: " + open);
                        var totalRecords = 0;
                        if (open)
                            totalRecords = _passwordSession.GetTotalRecordCount();
                        
                        session.Log("CUSTOMACTIONBYP --- Custom Action PasswordManager count: " + totalRecords);
                        // Close runs whether or not Open succeeded.
                        var isClosed = _passwordSession.Close(true, true);
                        session.Log("CUSTOMACTIONBYP --- Custom Action PasswordManager Closed?: " + isClosed);

                        if (totalRecords == 0)
                        {
                            session.Log("CUSTOMACTIONBYP --- Custom Action PasswordManager ActionResult: " + ActionResult.Success);
                            return ActionResult.Success;
                        }
                        session.Log("CUSTOMACTIONBYP --- Custom Action PasswordManager continue: ");

                        break;
                }

                var form = new BeforeYouProceedForm(processid)
                {
                    TopMost = true
                };
                form.BringToFront();
                // Application.Run blocks until the form closes, so IsUninstall is read only after
                // the user's choice.
                Application.Run(form);

                var assemblyFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                if (assemblyFolder == null)
                {
                    return ActionResult.Success;
                }
                // The executable sits one level above the assembly folder. For example, an
                // assembly in C:\A\B resolves to C:\A\<LabelNameNoSpace>.exe.
                var pathToByp = Path.Combine(Directory.GetParent(assemblyFolder).FullName, String.Format("{0}.exe", LabelSetup.LabelNameNoSpace));

                var args = string.Empty;
                if (isFilesManagerArgs)
                {
                    session.Log("CUSTOMACTIONBYP --- Custom Action isFilesManagerArgs: " + form.IsUninstall);
                    // A true IsUninstall gives "decryptuninstall" and a false one gives "decrypt".
                    // If neither flag is set, args stays empty.
                    args = form.IsUninstall ? "decryptuninstall" : "decrypt";
                }

                if (isPasswManagerArgs)
                {
                    session.Log("Custom Action isPasswManagerArgs: " + form.IsUninstall);
                    // A false IsUninstall means the records are exported by the launched program.
                    // A true one deletes the database and backup here and returns Success, so no
                    // program is started.
                    if (!form.IsUninstall) 
                    {
                        session.Log("CUSTOMACTIONBYP --- Custom Action isPasswManagerArgs: exportuninstall");
                        args = "exportuninstall";          
                    }
                    else
                    {
                        session.Log("CUSTOMACTIONBYP --- Custom Action password session SilentDelete");
                        var isDeleted = FileOperation.SilentDelete(DatabaseDriver.DatabaseFile);
                        session.Log("Custom Action password session is deleted?: " + isDeleted);
                        var isBackup = DeleteBackupFile();
                        session.Log("CUSTOMACTIONBYP --- Custom Action password session DeleteBackupFile(): " + isBackup);
                        session.Log("CUSTOMACTIONBYP --- Custom Action password session ActionResult: " + ActionResult.Success);
                        return ActionResult.Success;
                    }
                }

                session.Log("CUSTOMACTIONBYP --- Custom Action Process args: " + args);
                var process = new ProcessStartInfo()
                {
                    UseShellExecute = false,
                    Arguments = args,
                    FileName = pathToByp
                };

                // The started process runs on its own. The UserExit result then halts the
                // uninstall while that program handles the data.
                Process.Start(process);
                session.Log("CUSTOMACTIONBYP --- Custom Action ActionResult: " + ActionResult.UserExit);
                return ActionResult.UserExit;
            }
            catch (Exception ex)
            {
                // Any exception logs only its stack trace and falls through to Success, so a
                // failure never blocks removal.
                session.Log(String.Format("CUSTOMACTIONBYP --- CustomActions: Master catch: {0}", ex.StackTrace));
            }
            return ActionResult.Success;
        }

        /// <summary>
        /// Recursively removes Documents\Backup. It returns false when Directory.Delete throws, for
        /// example when the folder does not exist.
        /// </summary>
        private static bool DeleteBackupFile()
        {
            var backupFolder = Path.Combine(Helper.DocumentsFolder, "Backup");
            try
            {
                Directory.Delete(backupFolder, true);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the "Password" value under HKCU\SOFTWARE\&lt;LabelNameNoSpace&gt;Validity. A
        /// non-blank value is decrypted with Crypto.DecryptStringAes, and a blank or missing value
        /// is returned as stored. It returns true whenever the key opens, and false when the key is
        /// absent or anything throws.
        /// </summary>
        private static bool ReadPasswordFromRegistry(out string password)
        {
            password = null;
            try
            {
                var strVersionRegPath = String.Format("SOFTWARE\\{0}Validity", LabelSetup.LabelNameNoSpace);
                using (RegistryKey verkey = Registry.CurrentUser.OpenSubKey(strVersionRegPath))
                {
                    if (verkey == null)
                    {
                        return false;
                    }

                    password = (!String.IsNullOrWhiteSpace((string)verkey.GetValue("Password")))
                                  ? Crypto.DecryptStringAes((string)verkey.GetValue("Password"))
                                  : (string)verkey.GetValue("Password");
                    verkey.Close();
                    return true;
                }
            }
            catch (Exception)
            {
            }

            return false;
        }

        private static void OpenLogger()
        {
            try
            {
                var file = Path.Combine(Path.GetTempPath(), "debugCa.log");
                Logger.Open(file, false);
                // A null destination with the delay-until-reboot flag schedules the temp log file
                // for deletion at the next restart.
                MoveFileEx(file, null, MovefileDelayUntilReboot);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns 0 when the id cannot be read; the value is passed to the form.
        /// </summary>
        private static int ProcessId()
        {
            try
            {
                return Process.GetCurrentProcess().Id;
            }
            catch (Exception ex)
            {
                Logger.Write(String.Format("ProcessId: {0}", ex.Message), false);
            }
            return 0;
        }

        private static void KillProcess()
        {
            try
            {
                // Only the first process with the label name is killed; any further instances keep
                // running.
                Process[] p = Process.GetProcessesByName(String.Format("{0}", LabelSetup.LabelNameNoSpace));
                if (p.Length != 0)
                {
                    p[0].Kill();
                }

                // A short pause and a message pump before continuing. Errors are only written to
                // the console, so a failed kill does not stop the action.
                System.Threading.Thread.Sleep(10);
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }
    }
}
