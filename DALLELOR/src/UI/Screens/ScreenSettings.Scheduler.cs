/*
 * Drives three parts of the settings screen: the scan-area checkboxes, the log view and the
 * scheduled-task panels. Each browser-specific checkbox rolls up into a group title checkbox, and
 * each title pushes its state back down to its group. The log file is read newest-first into
 * listLog, or truncated to empty. The scheduler part lists Windows Task Scheduler tasks from the
 * root folder whose description carries _taskDescriptionDelimiter. It registers a task named
 * "<LabelNameNoSpace>_<name>" that runs schedc10.exe with the selection flags as its argument, and
 * deletes tasks, falling back to TaskTools.exe when access is denied. ConvertToScanTask and
 * ChoseSelection load a task's triggers and argument back into the same controls, and
 * ToggleEventHandlers detaches validation while the edit panel is reset.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;

using Setup;
using Util;

using DALLELOR.UI;
using DALLELOR.Translation;
using DALLELOR.UI.ListView;

using Microsoft.Win32.TaskScheduler;

using Selection = Perpetuum.Selection;

namespace DALLELOR.UI.Screens
{
	public partial class ScreenSettings : System.Windows.Forms.UserControl, ICentralized
	{
        #region Events

        /// <summary>
        /// Each group title ends up checked only when every browser box in its group is checked.
        /// For example, unchecking chkIeHist alone clears chkBrowserHistory while the other history
        /// boxes stay checked. Apply then follows AreScanAreasChanged.
        /// </summary>
        private void OnCheckedChanged(object sender, EventArgs e)
        {
            SetTitleChecked(chkBrowserHistory,
                chkFirefoxHist.Checked && chkIeHist.Checked && chkChromeHist.Checked && chkEdgiumHistory.Checked);

            SetTitleChecked(chkProfile,
                chkFirefoxProfile.Checked && chkChromeProfile.Checked && chkEdgiumProfile.Checked);

            SetTitleChecked(chkUserAndPassword,
                chkFirefoxUnP.Checked && chkIeUnP.Checked && chkChromeUnP.Checked && chkEdgiumUserPass.Checked);

            SetTitleChecked(chkCookies,
                chkFirefoxCookies.Checked && chkIeCookies.Checked && chkChromeCookies.Checked && chkEdgiumCookies.Checked);

            btnApply.Enabled = AreScanAreasChanged;
        }

        /// <summary>
        /// This is the reverse direction of OnCheckedChanged: a group title copies its state to
        /// every browser box of its group. The profile group has three boxes because it has no IE
        /// box.
        /// </summary>
        private void OnTitleCheckChanged(object sender, EventArgs e)
        {
            if (sender == chkUserAndPassword)
            {
                SetChecked(chkFirefoxUnP, chkUserAndPassword.Checked);
                SetChecked(chkChromeUnP, chkUserAndPassword.Checked);
                SetChecked(chkIeUnP, chkUserAndPassword.Checked);
                SetChecked(chkEdgiumUserPass, chkUserAndPassword.Checked);
            }
            else if (sender == chkProfile)
            {
                SetChecked(chkFirefoxProfile, chkProfile.Checked);
                SetChecked(chkChromeProfile, chkProfile.Checked);
                SetChecked(chkEdgiumProfile, chkProfile.Checked);
            }
            else if (sender == chkBrowserHistory)
            {
                SetChecked(chkFirefoxHist, chkBrowserHistory.Checked);
                SetChecked(chkChromeHist, chkBrowserHistory.Checked);
                SetChecked(chkIeHist, chkBrowserHistory.Checked);
                SetChecked(chkEdgiumHistory, chkBrowserHistory.Checked);
            }
            else if (sender == chkCookies)
            {
                SetChecked(chkFirefoxCookies, chkCookies.Checked);
                SetChecked(chkChromeCookies, chkCookies.Checked);
                SetChecked(chkIeCookies, chkCookies.Checked);
                SetChecked(chkEdgiumCookies, chkCookies.Checked);
            }
            // Apply is resynced after the group update, so it reflects the new state of the
            // browser boxes.
            btnApply.Enabled = AreScanAreasChanged;
        }

        /// <summary>
        /// Each label carries its checkbox in Tag, so clicking the label toggles that box. A label
        /// whose Tag is not a CustomCheckBox throws InvalidCastException on the cast.
        /// </summary>
        private void OnLabelClick(object sender, EventArgs e)
        {
            var chk = (CustomCheckBox)((Label)sender).Tag;
            chk.Checked = !chk.Checked;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The list is rebuilt from scratch each time. When the file is missing the list stays
        /// empty. Clean is enabled only if at least one line was parsed into a row.
        /// </summary>
        private void UpdateLog()
        {
            listLog.Items.Clear();
            
            if (File.Exists(Helper.MainLogPath))
            {
                ReadLog();
            }
            btnClean.Enabled = listLog.Items.Count > 0;
        }

        private void ReadLog()
        {
            try
            {
                // Reversed so the newest entries appear first. Only the lines Util.Logger writes
                // as "[time] text" are shown, time and text as the two fields; anything else is
                // skipped.
                foreach (var line in File.ReadAllLines(Helper.MainLogPath).Reverse())
                {
                    // For example, "[10:02] Scan done" becomes "10:02] Scan done" after
                    // Substring(1), and splitting with a count of 2 gives {"10:02", "Scan done"}.
                    // Any later "] " stays inside the second field. A line without a leading "["
                    // gets an empty array and is dropped.
                    var split = line.StartsWith("[") ? line.Substring(1).Split(new[] { "] " }, 2, StringSplitOptions.None) : new string[0];
                    if (split.Length == 2)
                    {
                        // The row colour is Skin.List.ItemColor at alpha 120, while the message
                        // subitem is given the opaque colour explicitly.
                        var item = new GLItem { ForeColor = Color.FromArgb(120, Skin.List.ItemColor), };

                        var sub1 = new GLSubItem {Text = split[0]};
                       
                        var sub2 = new GLSubItem {Text = split[1],ForeColor = Skin.List.ItemColor};

                        item.SubItems.AddRange(new [] { sub1, sub2 });

                        listLog.Items.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure while reading or building rows is only logged; no message is shown to
                // the user.
                Util.Logger.Write("Settings.ReadLog:", ex.ToString());
            }

        }
        #endregion

        #region Events Settings

        #region Events Log

        /// <summary>
        /// The button is disabled first so it cannot be pressed again during the write. The list is
        /// emptied and repainted before the file is truncated, so the view is already clear if the
        /// write then fails. In that case the error is logged and Clean stays disabled until
        /// UpdateLog runs again.
        /// </summary>
        private void OnClearClick(object sender, EventArgs e)
        {
            try
            {
                btnClean.Enabled = false;
                Cursor = Cursors.WaitCursor;
                listLog.Items.Clear();
                Refresh();
                File.WriteAllText(Helper.MainLogPath, string.Empty);
            }
            catch (Exception ex)
            {
                Util.Logger.Write("Settings.Log.OnClearClick()", ex.ToString());
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        #endregion

        #region Events Scheduler

        /// <summary>
        /// Remove is disabled up front. From here it comes back only on the cancel path, on
        /// DeleteTaskFromScheduler's failure paths, or when a later selection or UpdateTasks
        /// enables it again.
        /// </summary>
        void OnRemoveSchdClick(object sender, EventArgs e)
        {
            btnRemoveSchd.Enabled = false;

            if (listScheduledTasks.SelectedItems.Count == 0)
            {
                // With no row selected the user is warned, and the button is left disabled.
                LocalSettings.ShowWarning(Strings.SettingsScheduler_Please_select_a_task, Strings.Btn_Remove, false, false, Main);
                return;
            }

            var dr = LocalSettings.ShowWarning(Strings.SettingsScheduler_Remove_AreYouSure,
                Strings.Btn_Remove, true, false, Main);

            // Any answer other than Yes re-enables Remove, but only if the list has at least one
            // row.
            if (dr != DialogResult.Yes)
            {
                btnRemoveSchd.Enabled = listScheduledTasks.Items.Count > 0;
                return;
            }

            // The first column holds the full scheduler task name, as AddTaskToListScheduler puts
            // task.Name there. Only the first selected row is removed.
            var taskName = ((GLItem)listScheduledTasks.SelectedItems[0]).Text;

            // Deletion reports its own errors, so the list is refreshed even after a failed
            // delete. If ListTasks throws, the finally block still clears the name and repaints,
            // and the exception leaves this handler.
            DeleteTaskFromScheduler(taskName);
            try
            {
                ListTasks();
            }
            finally
            {
                txtName.Text = string.Empty;
                listScheduledTasks.Invalidate();
            }
        }

        /// <summary>
        /// The method opens its own scheduler connection. The outer try has no catch, so an
        /// exception from Connect reaches the caller after finally restores the cursor.
        /// </summary>
        private void DeleteTaskFromScheduler(string name)
        {
            TaskService ts = null;
            try
            {
                ts = ScheduledTasks.Connect();
                Cursor = Cursors.WaitCursor;
                try
                {
                    ts.RootFolder.DeleteTask(name, true);
                }
                catch (UnauthorizedAccessException ex)
                {
                    // On access denied, deletion is retried out of process through TaskTools.exe
                    // in the startup folder. It is passed the quoted task name and the main window
                    // handle as an integer; for example, the name X_Daily with handle 1234 gives
                    // "\"X_Daily\" 1234". The call blocks until the helper exits, and its exit
                    // code is not read, so a failure inside the helper is not reported here.
                    Util.Logger.Write("OnRemoveSchdClick():", ex.ToString());
                    try
                    {
                        var startInfo = new System.Diagnostics.ProcessStartInfo
                        {
                            CreateNoWindow = true,
                            Arguments = string.Format("\"{0}\" {1}", name, Main.Handle.ToInt32()),
                            FileName = Path.Combine(Application.StartupPath, "TaskTools.exe")
                        };
                        using (var ps = System.Diagnostics.Process.Start(startInfo))
                        {
                            ps.WaitForExit();
                        }
                    }
                    catch (Exception e)
                    {
                        // This catch is reached only if the helper cannot be started or waited on.
                        // The user is warned, and Remove returns only while a row is still
                        // selected.
                        Util.Logger.Write("OnRemoveSchdClick() - On Unautorized Access Exception: ", e.ToString());
                        LocalSettings.ShowWarning(Strings.SettingsScheduler_RemoveFailed_Unauthorized, Strings.Warning_OKButton, false, false, Main);
                        btnRemoveSchd.Enabled = listScheduledTasks.SelectedItems.Count > 0;
                    }
                }
                catch (Exception ex)
                {
                    // Any other deletion error gets the generic failure warning, with the same
                    // rule for re-enabling Remove.
                    Util.Logger.Write("OnRemoveSchdClick():", ex.ToString());
                    LocalSettings.ShowWarning(Strings.SettingsScheduler_RemoveFailed_Unknown, Strings.Warning_OKButton, false, false, Main);
                    btnRemoveSchd.Enabled = listScheduledTasks.SelectedItems.Count > 0;
                }
            }
            finally
            {
                // ts is still null here only when Connect itself threw.
                if (ts != null) ts.Dispose();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Only the root folder is scanned, not subfolders. A task is listed when its description
        /// is non-null and contains the delimiter, ignoring case. It is skipped when the
        /// description mentions "&lt;LabelNameNoSpace&gt;_Master", "popup" in any case, or
        /// SummaryPassReport, or when its name parses as a GUID. Connection or enumeration errors
        /// propagate to the caller, which UpdateTasks catches.
        /// </summary>
        private void ListTasks()
        {
            listScheduledTasks.Items.Clear();
            using (var ts = ScheduledTasks.Connect())
            {
                foreach (var task in ts.RootFolder.Tasks)
                {
                    if (task.Definition.RegistrationInfo.Description != null &&
                        task.Definition.RegistrationInfo.Description.ContainsCaseInsensitive(_taskDescriptionDelimiter) &&
                        !task.Definition.RegistrationInfo.Description.ContainsCaseInsensitive(string.Format("{0}_Master", LabelSetup.LabelNameNoSpace)) &&
                        !task.Definition.RegistrationInfo.Description.ToLower().Contains("popup") &&
                        !task.Definition.RegistrationInfo.Description.ContainsCaseInsensitive(ScheduledTasks.SummaryPassReport))
                    {
                        if (!CheckIfGuid(task.Name))
                        {
                            AddTaskToListScheduler(task);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// TryParse reports failure by returning false rather than throwing, so the catch and the
        /// final false are reached only on an unexpected error. A name such as "X_Daily" gives
        /// false.
        /// </summary>
        private bool CheckIfGuid(string taskName)
        {
            try
            {
                Guid myGuid;

                // Because GUIDs can be written multiple ways, check them all
                return Guid.TryParse(taskName, out myGuid);
            }
            catch (Exception ex)
            {
                Util.Logger.Write("CheckIfGuid:", ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// The user list is refreshed before the tasks. If the scheduler cannot be read, Add is
        /// disabled and a warning is shown. Remove is resynced to the current selection in every
        /// case.
        /// </summary>
        private void UpdateTasks()
        {
            UpdatePanelScheduler();
            try
            {
                ListTasks();
            }
            catch (Exception ex)
            {
                Util.Logger.Write(ex.ToString(), false);
                btnAddSchd.Enabled = false;
                MessageBox.Show(Main, Strings.SchedulerControl_UpdateValues_Windows_Task_Scheduler_is_having_problems_scheduling_tasks_or_getting_tasks_to_run_correctly__See_the_Windows_Troubleshooting_Task_Scheduler_to_solve_the_problem_, LabelSetup.LabelName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                btnRemoveSchd.Enabled = listScheduledTasks.SelectedItems.Count > 0;
            }
        }

        /// <summary>
        /// The run-as list is filled from _enumerateUserNames, which only ListEnumerateUserNames
        /// sets. Until that has been called the list stays empty and cbUser keeps its current text.
        /// </summary>
        private void UpdatePanelScheduler()
        {
            listSchdUserNames.Items.Clear();
            try
            {
                if (_enumerateUserNames != null)
                {
                    foreach (var name in _enumerateUserNames)
                    {
                        AddItemToList(listSchdUserNames, name);
                    }
                }
            }
            catch (Exception ex)
            {
                Util.Logger.Write("UpdatePanelScheduler: ", ex.StackTrace);
            }

            if (listSchdUserNames.Items.Count > 0)
            {
                // The first user found is preselected as the run-as account.
                cbUser.Text = listSchdUserNames.Items[0].Text;
            }

            // The run-as and password controls show only when chkRunWhether is checked, which is
            // the same rule OnRunWhetherChanged applies.
            lWithPassword.Visible = lRunAs.Visible = cbUser.Visible = pnlPass.Visible = chkRunWhether.Checked;
        }

        /// <summary>
        /// The result is cached for UpdatePanelScheduler, and the same list instance is returned.
        /// Changes the caller makes to it therefore show up the next time the panel is filled.
        /// </summary>
        public List<string> ListEnumerateUserNames()
        {
            _enumerateUserNames = Helper.EnumerateUserNames();
            return _enumerateUserNames;
        }

        /// <summary>
        /// Each row has four columns: the task name (used by removal), the next run, the state text
        /// and an unchecked check column.
        /// </summary>
        private void AddTaskToListScheduler(Task task)
        {
            GLItem item = new GLItem { ForeColor = Skin.List.ItemColor };
            // A next run time in year 2012 or later is shown as the current culture's short date
            // and short time. Any earlier value shows the SettingsSchedule_Once text instead.
            string nextRun = task.NextRunTime.Year >= 2012 ? task.NextRunTime.ToShortDateString() + " " + task.NextRunTime.ToShortTimeString() : Strings.SettingsSchedule_Once;
            var subItem0 = new GLSubItem
            {
                Text = task.Name,
            };
            var subItem1 = new GLSubItem
            {
                Text = nextRun,
            };
            var subItem2 = new GLSubItem
            {
                Text = task.State.ToString(),
            };
            var subItem3 = new GLSubItem
            {
                Checked = false,
            };
            item.SubItems.AddRange(new[] { subItem0, subItem1, subItem2, subItem3 });
            listScheduledTasks.Items.Add(item);
        }

        /// <summary>
        /// This handler is wired by ToggleEventHandlers to every edit-panel input. The day boxes
        /// are enabled only while Weekly is checked. Turning Weekly off also unchecks them, so day
        /// choices cannot linger unseen. Apply then follows IsTaskValid.
        /// </summary>
        private void OnCheckTaskChanged(object sender, EventArgs e)
        {
            var arrayDays = new [] { chkMonday, chkTuesday, chkWednesday, chkThursday, chkFriday, chkSaturday, chkSunday};
            foreach(var chkbox in arrayDays)
            {
                chkbox.SetEnabled(chkWeekly.Checked);
                chkbox.Checked = chkWeekly.Checked && chkbox.Checked;
            }
            btnApplySchd.Enabled = IsTaskValid;
        }

        /// <summary>
        /// This getter has a side effect: it may rewrite txtName. It is valid when at least one
        /// selection box is checked, the name is not blank and the day mask is non-zero. The mask
        /// uses the DaysOfTheWeek bits: Sunday 0x01, Monday 0x02 and so on up to Saturday 0x40. For
        /// example, Weekly with Tuesday and Friday gives 0x04|0x20 = 0x24, which is valid. Weekly
        /// with no day gives 0, which is invalid. Without Weekly the mask is 0x7F, so the days do
        /// not matter.
        /// </summary>
        private bool IsTaskValid
        {
            get
            {
                var bProfiles = chkSchdBrowserHist.Checked || chkSchdCookies.Checked || chkSchdProfiles.Checked || chkSchdPasswords.Checked || chkDocuments.Checked;

				var selectedDays = chkWeekly.Checked ? 
					(DaysOfTheWeek)(short)((chkMonday.Checked ? 0x02 : 0x00) | (chkTuesday.Checked ? 0x04 : 0x00) | (chkWednesday.Checked ? 0x08 : 0x00) | 
						(chkThursday.Checked ? 0x10 : 0x00) | (chkFriday.Checked ? 0x20 : 0x00) | (chkSaturday.Checked ? 0x40 : 0x00) | (chkSunday.Checked ? 0x01 : 0x00)) 
					: (DaysOfTheWeek)(0x7F); //All days

				// Replace the first character that is not a letter, digit or underline
				for (var i = 0; i < txtName.Text.Length; i++)
				{
					var c = txtName.Text[i];
					if (!char.IsLetterOrDigit(c) && c != '_')
					{
						// Replace swaps every occurrence of the first offending character, not
						// just the first one. For example, "My task-1" becomes "My_task-1"; the
						// '-' is left for a later pass. The caret is then moved to the end so
						// typing continues after the text.
						txtName.Text = txtName.Text.Replace(c, '_');
						txtName.SelectionStart = txtName.Text.Length;
						break;
					}
				}

                return (bProfiles && !string.IsNullOrWhiteSpace(txtName.Text) && txtName.Text.Length != 0 && ((uint)selectedDays) != 0);
            }
        }

        private void OnApplyScheduler(object sender, EventArgs e)
        {
            // When the product is unregistered and the trial has expired, the handler switches
            // screens instead of creating anything.
            if (!LocalSettings.Regged && Main.IsTrialExpired)
            {
                Main.ShowScreen(ScreenControls.BeforeClean);
                return;
            }

            using (TaskService ts = ScheduledTasks.Connect())
            {
                // Every task this screen creates is named "<LabelNameNoSpace>_<txtName>". An
                // existing task with the same name is replaced by the CreateOrUpdate registration
                // below, so applying again replaces it.
                var strName = string.Format("{0}_{1}", LabelSetup.LabelNameNoSpace, txtName.Text);

                // Create a new task definition and assign properties
                TaskDefinition td = ts.NewTask();
                // The task runs with highest privileges. It is neither stopped nor blocked on
                // battery power, and it is not stopped when idle ends.
                td.Principal.RunLevel = TaskRunLevel.Highest;
                td.Settings.StopIfGoingOnBatteries = false;
                td.Settings.DisallowStartIfOnBatteries = false;
                td.Settings.IdleSettings.StopOnIdleEnd = false;

                // The date comes from dtSchdOn and the time of day from cdtpicker. For example, a
                // picked day with 21:15:00 on cdtpicker gives that day at 21:15:00.
                var scheduledDateTime = new System.DateTime(dtSchdOn.Date.Year, dtSchdOn.Date.Month, dtSchdOn.Date.Day,
                    cdtpicker.DateTimeScheduled.Hour, cdtpicker.DateTimeScheduled.Minute, cdtpicker.DateTimeScheduled.Second);

                // The frequency boxes are tested in the order Once, Daily, Weekly, Monthly, and
                // the first checked one decides the trigger. If none is checked, no trigger is
                // added. Daily repeats every day, and Monthly fires on the scheduled date's day
                // number in all months.
                if (chkOnce.Checked)
                    td.Triggers.Add(new TimeTrigger(scheduledDateTime));
                else if (chkDaily.Checked)
                    td.Triggers.Add(new DailyTrigger(1) { StartBoundary = scheduledDateTime });
                else if (chkWeekly.Checked)
                {
                    // This builds the same bit mask as IsTaskValid. For example, Monday, Wednesday
                    // and Friday give 0x02|0x08|0x20 = 0x2A. The WeeklyTrigger is created with
                    // Sunday and a one-week interval, then its DaysOfWeek is overwritten with this
                    // mask.
                    var weekly = chkWeekly.Checked ?
                        (DaysOfTheWeek)(short)((chkMonday.Checked ? 0x02 : 0x00) | (chkTuesday.Checked ? 0x04 : 0x00) | (chkWednesday.Checked ? 0x08 : 0x00) |
                        (chkThursday.Checked ? 0x10 : 0x00) | (chkFriday.Checked ? 0x20 : 0x00) | (chkSaturday.Checked ? 0x40 : 0x00) | (chkSunday.Checked ? 0x01 : 0x00))
                      : (DaysOfTheWeek)(0x7F); //All days

                    if (weekly != 0)
                    {
                        WeeklyTrigger trigger = new WeeklyTrigger(DaysOfTheWeek.Sunday, 1) { StartBoundary = scheduledDateTime, DaysOfWeek = weekly };
                        td.Triggers.Add(trigger);
                    }
                    else
                    {
                        // An empty mask stops before registration, so nothing is created and the
                        // edit panel stays open.
                        MessageBox.Show("Select at least one day of the week.", LabelSetup.LabelName,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                else if (chkMonthly.Checked)
                    td.Triggers.Add(new MonthlyTrigger(scheduledDateTime.Day, MonthsOfTheYear.AllMonths) { StartBoundary = scheduledDateTime });

                // The delimiter appended here is what ListTasks filters on. A task whose
                // description lacks it never appears in the list.
                var currentOption = string.Format("{0}{1}", _registrationInfoDescription, _taskDescriptionDelimiter);
                td.RegistrationInfo.Description = currentOption;

                // "Only when logged on" uses the interactive token, needs no password and hides
                // the task. The other mode requires a run-as user and a password, and
                // whitespace-only text counts as empty. Both warnings return before anything is
                // registered.
                if (chkOnlyLogin.Checked)
                {
                    td.Principal.LogonType = TaskLogonType.InteractiveToken;
                    td.Settings.Hidden = true;
                }
                else
                {
                    if (string.IsNullOrWhiteSpace(cbUser.Text))
                    {
                        LocalSettings.ShowWarning(Strings.SettingsScheduler_UsernameCantBeEmpty, "",
                        false, false, Main);
                        return;
                    }
                    if (string.IsNullOrWhiteSpace(txtPassword.TextString))
                    {
                        LocalSettings.ShowWarning(Strings.SettingsScheduler_PassCantBeEmpty, "", 
                            false, false, Main);
                        return;
                    }

                    td.Principal.LogonType = TaskLogonType.Password;
                }   

                // The checked boxes are ORed into Selection flags. The decimal text of the
                // resulting unsigned value becomes schedc10.exe's only argument, and
                // ChoseSelection parses that text back when a task is edited.
                var select = Selection.None;
                if (chkSchdBrowserHist.Checked)
                    select |= Selection.BrowserHistory;
                if (chkSchdPasswords.Checked)
                    select |= Selection.Password;
                if (chkSchdCookies.Checked)
                    select |= Selection.Cookies;
                if (chkSchdProfiles.Checked)
                    select |= Selection.Profiles;
                if (chkDocuments.Checked)
                    select |= Selection.Documents;

                // The executable is resolved next to the executing assembly, whereas TaskTools.exe
                // is resolved from Application.StartupPath.
                var appPath = Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "schedc10.exe");
                td.Actions.Add(new ExecAction(appPath, Convert.ToString((uint)select), null));

                try
                {
                    // The logged-on variant registers with the two-argument overload. The password
                    // variant passes CreateOrUpdate together with the user's credentials and the
                    // Password logon type.
                    if (chkOnlyLogin.Checked)
                        ts.RootFolder.RegisterTaskDefinition(strName, td);
                    else
                        ts.RootFolder.RegisterTaskDefinition(strName, td, TaskCreation.CreateOrUpdate,
                             cbUser.Text, txtPassword.TextString, TaskLogonType.Password, null);
                }
                catch (Exception ex)
                {
                    // Only the text before the first '(' of the exception message is shown. For
                    // example, "Access is denied. (Exception from HRESULT: …)" shows as "Access is
                    // denied. ". Returning keeps the panel and its inputs for correction.
                    LocalSettings.ShowWarning(Strings.SettingsScheduler_FailedToCreateTask + Environment.NewLine + ex.Message.Split('(')[0],
                        Strings.Scheduler_WarningError, false, false, Main);
                    return;
                }
            }

            // A non-empty _oldTaskName that differs from the current name means an existing task
            // was renamed. The new name was registered above, so the old task is removed
            // afterwards, and only if it still exists. For example, editing Nightly into Weekend
            // registers "<Label>_Weekend" and then deletes "<Label>_Nightly". A failed
            // registration returned earlier, so the old task is kept in that case.
            if (_oldTaskName != string.Empty && _oldTaskName != txtName.Text)
            {
                // rename
                var oldName = string.Format("{0}_{1}", LabelSetup.LabelNameNoSpace, _oldTaskName);

                if(FindTask(oldName) != null)
                {
                    DeleteTaskFromScheduler(oldName);
                }
            }
            // The edit state is reset and the list refreshed before returning to the list panel.
            // OnGoBack clears the same fields again.
            _oldTaskName = txtName.Text = string.Empty;
            UpdateTasks();
            OnGoBack(sender, e);
        }

        /// <summary>
        /// The method uses its own short-lived connection. Any exception from the lookup is turned
        /// into null, so callers treat an error the same as "not found".
        /// </summary>
        private static Task FindTask(string taskName)
        {
            using (var ts = ScheduledTasks.Connect())
            {
                try
                {
                    return ts.GetTask(taskName);
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Leaving the edit panel drops the rename state, so the next Apply treats its name as a
        /// new task.
        /// </summary>
        private void OnGoBack(object sender, EventArgs e)
        {
            _oldTaskName = txtName.Text = string.Empty;
            pnlScheduler1.BringToFront();
        }

        private void OnAddScheduler(object sender, EventArgs e)
        {
            // This call only runs the name clean-up on the old text. Apply is forced off below,
            // whatever this returns.
            btnApplySchd.Enabled = IsTaskValid;
            // Validation is detached while every box is cleared, so the resets do not run
            // OnCheckTaskChanged once per box. It is reattached before the panel is shown, and
            // Apply stays disabled until an input changes.
            ToggleEventHandlers(false);
            txtName.Clear();
            chkSchdBrowserHist.Checked = chkSchdCookies.Checked = chkSchdPasswords.Checked = chkSchdProfiles.Checked = chkDocuments.Checked = false;
            chkOnce.Checked = chkDaily.Checked = chkWeekly.Checked = chkMonthly.Checked  = false;
            chkMonday.Checked = chkTuesday.Checked = chkWednesday.Checked = chkThursday.Checked = chkFriday.Checked = 
                chkSaturday.Checked = chkSunday.Checked = false;
            btnApplySchd.Enabled = false;
            ToggleEventHandlers(true);
            pnlScheduler2.BringToFront();
        }

        /// <summary>
        /// The run-as controls follow chkRunWhether, the same visibility rule as
        /// UpdatePanelScheduler.
        /// </summary>
        private void OnRunWhetherChanged(object sender, EventArgs e)
        {
            lWithPassword.Visible = lRunAs.Visible = cbUser.Visible = pnlPass.Visible = chkRunWhether.Checked;
        }

        private void OnSchdSelectedIndexChanged(object source, ClickEventArgs e)
        {
            // Remove is enabled whenever a row index is reported.
            btnRemoveSchd.Enabled = e.ItemIndex >= 0;
            
            if (e.ItemIndex >= 0)
            {
                var list = source as GlacialList;
                if (list == null) return;
                if (list.ListStates != ListStates.stateSelecting) return;

                // The focused row's text is recorded only while the list is in its selecting
                // state. In other states the previous value is kept.
                _focusedItemText = list.FocusedItem.Text;
            }            
        }

        /// <summary>
        /// The method loads a scheduler task into the edit controls and returns a ScanTask holding
        /// Enabled, Arguments and StartDt. It returns null unless the task has exactly one action
        /// and that action is Execute. In that case the frequency and day boxes are left cleared,
        /// and the selection boxes are not changed.
        /// </summary>
        private ScanTask ConvertToScanTask(Task task)
        {
            var newTask = new ScanTask(false) { Enabled = task.Enabled };
            // Clears what an earlier edit loaded, so only this task's frequency and days show.
            chkOnce.Checked = chkDaily.Checked = chkWeekly.Checked = chkMonthly.Checked = chkMonday.Checked = chkTuesday.Checked =
                chkWednesday.Checked = chkThursday.Checked = chkFriday.Checked = chkSaturday.Checked = chkSunday.Checked = false;

            if (task.Definition.Actions.Count == 1 && task.Definition.Actions[0].ActionType == TaskActionType.Execute)
            {
                var action = task.Definition.Actions[0] as ExecAction;
                // The argument text is the one written at registration, so ChoseSelection can
                // recover the selection boxes from it.
                newTask.Arguments = action.Arguments;
                ChoseSelection(newTask.Arguments);
            }
            else
                return null;

            // A single Time, Daily or Monthly trigger checks its matching box. These cases take
            // the StartDt from the else-if at the end.
            if (task.Definition.Triggers.Count == 1 && task.Definition.Triggers[0].TriggerType == TaskTriggerType.Time)
                chkOnce.Checked = true;
            if (task.Definition.Triggers.Count == 1 && task.Definition.Triggers[0].TriggerType == TaskTriggerType.Daily)
            {
                chkDaily.Checked = true;
            }
            if (task.Definition.Triggers.Count == 1 && task.Definition.Triggers[0].TriggerType == TaskTriggerType.Monthly)
            {
                chkMonthly.Checked = true;
            }
            // A first trigger of type Weekly checks Weekly and reads its days. The days of every
            // trigger are ORed into the boxes.
            if (task.Definition.Triggers.Count > 0 && task.Definition.Triggers[0].TriggerType == TaskTriggerType.Weekly)
            {
                chkWeekly.Checked = true;
                newTask.StartDt = task.Definition.Triggers[0].StartBoundary;
                var weeklyTrigger = task.Definition.Triggers;
                foreach (Trigger weekly in weeklyTrigger)
                {
                    var weeklySchedule = (weekly as WeeklyTrigger).DaysOfWeek;

                    // A flags enum prints combined days as names separated by commas. For example,
                    // 0x22 prints "Monday, Friday", which checks Monday and Friday. All seven days
                    // print as "AllDays", which the case below expands to every box.
                    string[] words = weeklySchedule.ToString().Split(',');

                    foreach (var word in words)
                    {
                        switch (word.Trim())
                        {
                            case "Sunday":
                                chkSunday.Checked = true;
                                break;
                            case "Monday":
                                chkMonday.Checked = true;
                                break;
                            case "Tuesday":
                                chkTuesday.Checked = true;
                                break;
                            case "Wednesday":
                                chkWednesday.Checked = true;
                                break;
                            case "Thursday":
                                chkThursday.Checked = true;
                                break;
                            case "Friday":
                                chkFriday.Checked = true;
                                break;
                            case "Saturday":
                                chkSaturday.Checked = true;
                                break;
                            case "AllDays":
                                chkSunday.Checked = true;
                                chkMonday.Checked = true;
                                chkTuesday.Checked = true;
                                chkWednesday.Checked = true;
                                chkThursday.Checked = true;
                                chkFriday.Checked = true;
                                chkSaturday.Checked = true;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            else if (task.Definition.Triggers.Count > 0)
                newTask.StartDt = task.Definition.Triggers[0].StartBoundary;
            return newTask;
        }

        /// <summary>
        /// The method clears the five selection boxes, strips a "schedc:" prefix if there is one
        /// and parses the rest as a decimal unsigned integer. A box is checked only when all bits
        /// of its flag are present. Text that is not a decimal number throws FormatException, and a
        /// value that is too large throws OverflowException. Both leave the method.
        /// </summary>
        private void ChoseSelection(string arg)
        {
            chkSchdCookies.Checked = chkSchdBrowserHist.Checked = chkSchdPasswords.Checked = chkSchdProfiles.Checked = chkDocuments.Checked = false;
            arg = arg.Replace("schedc:", string.Empty);
            var arguments = Convert.ToUInt32(arg);

            if ((arguments & (uint)Selection.Profiles) == (uint)Selection.Profiles)
                chkSchdProfiles.Checked = true;
            if ((arguments & (uint)Selection.Password) == (uint)Selection.Password)
                chkSchdPasswords.Checked = true;
            if ((arguments & (uint)Selection.Cookies) == (uint)Selection.Cookies)
                chkSchdCookies.Checked = true;
            if ((arguments & (uint)Selection.BrowserHistory) == (uint)Selection.BrowserHistory)
                chkSchdBrowserHist.Checked = true;
            if ((arguments & (uint)Selection.Documents) == (uint)Selection.Documents)
                chkDocuments.Checked = true;
        }

        /// <summary>
        /// The method adds or removes OnCheckTaskChanged on all twenty-one edit-panel inputs. Calls
        /// must alternate, because adding twice subscribes the handler twice, and removing a
        /// handler that was not added changes nothing.
        /// </summary>
        private void ToggleEventHandlers(bool add)
        {
            if (add)
            {
                txtName.TextBoxChanged += OnCheckTaskChanged;
                chkSchdBrowserHist.CheckedChanged += OnCheckTaskChanged;
                chkSchdProfiles.CheckedChanged += OnCheckTaskChanged;
                chkSchdCookies.CheckedChanged += OnCheckTaskChanged;
                chkSchdPasswords.CheckedChanged += OnCheckTaskChanged;
                chkDocuments.CheckedChanged += OnCheckTaskChanged;

                chkOnce.CheckedChanged += OnCheckTaskChanged;
                chkDaily.CheckedChanged += OnCheckTaskChanged;
                chkWeekly.CheckedChanged += OnCheckTaskChanged;
                chkMonthly.CheckedChanged += OnCheckTaskChanged;

                chkMonday.CheckedChanged += OnCheckTaskChanged;
                chkTuesday.CheckedChanged += OnCheckTaskChanged;
                chkWednesday.CheckedChanged += OnCheckTaskChanged;
                chkThursday.CheckedChanged += OnCheckTaskChanged;
                chkFriday.CheckedChanged += OnCheckTaskChanged;
                chkSaturday.CheckedChanged += OnCheckTaskChanged;
                chkSunday.CheckedChanged += OnCheckTaskChanged;

                cdtpicker.TimeChanged += OnCheckTaskChanged;
                dtSchdOn.TimeChanged += OnCheckTaskChanged;
                cbUser.TextChanged += OnCheckTaskChanged;
                txtPassword.TextBoxChanged += OnCheckTaskChanged;
            }
            else
            {
                txtName.TextBoxChanged -= OnCheckTaskChanged;
                chkSchdBrowserHist.CheckedChanged -= OnCheckTaskChanged;
                chkSchdProfiles.CheckedChanged -= OnCheckTaskChanged;
                chkSchdCookies.CheckedChanged -= OnCheckTaskChanged;
                chkSchdPasswords.CheckedChanged -= OnCheckTaskChanged;
                chkDocuments.CheckedChanged -= OnCheckTaskChanged;
                
                chkOnce.CheckedChanged -= OnCheckTaskChanged;
                chkDaily.CheckedChanged -= OnCheckTaskChanged;
                chkWeekly.CheckedChanged -= OnCheckTaskChanged;
                chkMonthly.CheckedChanged -= OnCheckTaskChanged;

                chkMonday.CheckedChanged -= OnCheckTaskChanged;
                chkTuesday.CheckedChanged -= OnCheckTaskChanged;
                chkWednesday.CheckedChanged -= OnCheckTaskChanged;
                chkThursday.CheckedChanged -= OnCheckTaskChanged;
                chkFriday.CheckedChanged -= OnCheckTaskChanged;
                chkSaturday.CheckedChanged -= OnCheckTaskChanged;
                chkSunday.CheckedChanged -= OnCheckTaskChanged;

                cdtpicker.TimeChanged -= OnCheckTaskChanged;
                dtSchdOn.TimeChanged -= OnCheckTaskChanged;
                cbUser.TextChanged -= OnCheckTaskChanged;
                txtPassword.TextBoxChanged -= OnCheckTaskChanged;
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// The method checks the General radio button, then calls OnTabClick with rbGeneral as the
        /// sender.
        /// </summary>
        public void ShowGeneral()
        {
            rbGeneral.Checked = true;
            OnTabClick(rbGeneral, EventArgs.Empty);
        }
    }
}
