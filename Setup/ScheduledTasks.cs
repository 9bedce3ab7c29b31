using System;
using System.IO;
using Microsoft.Win32.TaskScheduler;
using Util;

namespace Setup
{
    /// <summary>
    /// The tasks the program keeps for itself in the root folder of the Windows Task Scheduler:
    /// the elevated start without a UAC prompt, and the popups that start the program with a
    /// verb. Their descriptions do not carry "(LabelNameNoSpace)", so the settings screen does not
    /// list them among the user's scheduled scans. The callers do not catch, so errors are logged
    /// here. Where the Task Scheduler does not exist, nothing is done: TaskService throws there in
    /// its static constructor and again from its finalizer, which ends the process.
    /// </summary>
    public static class ScheduledTasks
    {
        /// <summary>The task a non-elevated start runs to start the program elevated.</summary>
        public static readonly string SkipUac = LabelSetup.LabelNameNoSpace + " SkipUac";

        /// <summary>Tasks whose description contains this are not listed by the settings screen.</summary>
        public static readonly string SummaryPassReport = LabelSetup.LabelNameNoSpace + " SummaryPassReport";

        /// <summary>True where the Windows Task Scheduler exists.</summary>
        public static bool HostExists => Environment.OSVersion.Platform == PlatformID.Win32NT;

        private static string ProgramPath => Path.Combine(Helper.GetAssemblyFolder(), LabelSetup.LabelNameNoSpace + ".exe");

        /// <summary>
        /// A connection to the Task Scheduler; NotSupportedException where it does not exist, before
        /// TaskService is touched.
        /// </summary>
        public static TaskService Connect()
        {
            if (!HostExists)
                throw new NotSupportedException("The Windows Task Scheduler does not exist on this system.");
            return NewTaskService();
        }

        /// <summary>
        /// Registers the on-demand task that starts the program elevated, or removes it when the
        /// UAC pre-approval is disabled.
        /// </summary>
        public static void RunSkipUac(bool disable)
        {
            Save(SkipUac, string.Empty, null, false, !disable);
        }

        /// <summary>Starts the program with <paramref name="verb"/> ("splash") daily from <paramref name="time"/>.</summary>
        public static void CreatePopupTask(DateTime time, string verb, bool enabled)
        {
            Save(LabelSetup.LabelNameNoSpace + " " + verb, verb, time, true, enabled);
        }

        /// <summary>Starts the program with <paramref name="verb"/> ("renew") daily from <paramref name="time"/>.</summary>
        public static void CreatePopupTaskRenew(DateTime time, string verb, bool enabled)
        {
            Save(LabelSetup.LabelNameNoSpace + " " + verb, verb, time, true, enabled);
        }

        /// <summary>Starts the program with "recentpopup" daily from <paramref name="time"/>.</summary>
        public static void CreateRecentLoginsTask(DateTime time, bool enabled)
        {
            Save(LabelSetup.LabelNameNoSpace + " recentpopup", "recentpopup", time, true, enabled);
        }

        /// <summary>
        /// The reminder to scan: starts the program with "popup" daily from a day later. With
        /// <paramref name="reschedule"/> false an existing reminder keeps its time.
        /// </summary>
        public static void CreatePopup3Task(bool enabled, bool reschedule = true)
        {
            var name = LabelSetup.LabelNameNoSpace + " popup";
            if (enabled && !reschedule && Exists(name))
                return;
            Save(name, "popup", DateTime.Now.AddDays(1), true, enabled);
        }

        /// <summary>
        /// A popup pushed by the server, once at <paramref name="time"/>; the task is named by its
        /// guid, which keeps it out of the settings screen's list.
        /// </summary>
        public static void CreatePushPopupTask(DateTime time, string guid, string image, string link)
        {
            Save(guid, string.Format("pushpopup {0} \"{1}\" \"{2}\"", guid, image, link), time, false, true);
        }

        private static bool Exists(string name)
        {
            if (!HostExists) return false;
            try
            {
                using (var ts = NewTaskService())
                {
                    return ts.GetTask(name) != null;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("ScheduledTasks.Exists " + name, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Creates or replaces the task <paramref name="name"/> that starts the program with
        /// <paramref name="arguments"/> from <paramref name="start"/> (daily or once; on demand
        /// only without a start), or removes it when not <paramref name="enabled"/>.
        /// </summary>
        private static void Save(string name, string arguments, DateTime? start, bool daily, bool enabled)
        {
            if (!HostExists) return;
            try
            {
                using (var ts = NewTaskService())
                {
                    if (!enabled)
                    {
                        ts.RootFolder.DeleteTask(name, false);
                        return;
                    }

                    var td = ts.NewTask();
                    td.RegistrationInfo.Description = string.Format("Starts {0} with \"{1}\".", LabelSetup.LabelName, arguments);
                    td.Principal.RunLevel = TaskRunLevel.Highest;
                    td.Principal.LogonType = TaskLogonType.InteractiveToken;
                    td.Settings.StopIfGoingOnBatteries = false;
                    td.Settings.DisallowStartIfOnBatteries = false;
                    // The started program may stay open as the running copy.
                    td.Settings.ExecutionTimeLimit = TimeSpan.Zero;
                    if (start.HasValue)
                        td.Triggers.Add(daily ? (Trigger)new DailyTrigger(1) { StartBoundary = start.Value } : new TimeTrigger(start.Value));
                    td.Actions.Add(new ExecAction(ProgramPath, arguments, Helper.GetAssemblyFolder()));
                    ts.RootFolder.RegisterTaskDefinition(name, td);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("ScheduledTasks.Save " + name, ex.Message);
            }
        }

        private static TaskService NewTaskService()
        {
            return new TaskService();
        }
    }
}
