/*
 * Schedules background definition updates with two System.Timers timers that share this object's
 * fields. The main timer runs OnTimeElapsed, which asks Updater whether an update exists. It stops
 * itself while a download runs, and OnUpdateFinished starts it again. A one-minute alert timer
 * watches Helper.ErrorCanUpdateDefs; after a failed download it drops the main interval to one
 * minute and forces a check at once. A later successful update restores the configured interval.
 * OnChanged picks up a new interval from LocalSettings.
 */
using System;
using System.Runtime.InteropServices;
using DALLELOR.UI.Screens;
using Setup;
using Update;
using Update.Util;
using Timer = System.Timers.Timer;

namespace DALLELOR
{
    public class UpdateManager : IDisposable
    {
        /// <summary>
        /// This value, in milliseconds, marks updates as switched off. ApplyUpdateInterval stops
        /// the timer whenever Interval equals it, and the constructor and OnChanged check for it
        /// before starting.
        /// </summary>
        private const double NoTimerInterval = 9999;
        private const double ForceUpdateInterval = 1;
        public const int MOVEFILE_DELAY_UNTIL_REBOOT = 0x4;

        private Log _log;
        private int _updateInterval = 1440; // check update - each 24 hours
        private Timer _timer;
        private Timer _alertTimer;
        private bool _updateOnStartup;
        private readonly MainWindow _main;
        private readonly ActionUpdateFinished _actionUpdateFinished;

        /// <summary>
        /// With MOVEFILE_DELAY_UNTIL_REBOOT, the Win32 MoveFileEx call queues the move until the
        /// next system restart instead of doing it now.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        public static extern bool MoveFileEx(string lpExistingFileName, string lpNewFileName, int dwFlags);

        public UpdateManager(ActionUpdateFinished onUpdateFinished)
        {
            _actionUpdateFinished = onUpdateFinished;
            _log = new Log(System.IO.Path.Combine(Helper.DocumentsFolder, "UpdateService.log"), true);

            _updateInterval = LocalSettings.DefinitionsUpdateInterval;
            _log.Write($@"Timer interval: {_updateInterval}.");

            _timer = new Timer();
            _timer.Elapsed += OnTimeElapsed;

            // check last update
            var time = DateTime.Now;
            // For example, with an interval of 1440 and a last update 30 hours ago, 1800 > 1440,
            // so the first check runs after 15 minutes. _updateOnStartup then marks that one-off
            // interval for replacement. Intervals of 15 or less, including 0, take the normal
            // path.
            if (time.Subtract(LocalSettings.UpdateDate).TotalMinutes > _updateInterval && _updateInterval > 15)
            {
                _log.Write($@"Interval expired (last update on {LocalSettings.UpdateDate}). New update will run in 15 minutes.");
                _timer.Interval = 900000; // 15 minutes
                _timer.Start();
                _updateOnStartup = true;

            }
            else
            {
                ApplyUpdateInterval();
                if (_timer.Interval != NoTimerInterval)
                {
                    _timer.Start();
                    _log.Write(@"Timer started. Next timeout at: " + DateTime.Now.Add(TimeSpan.FromMinutes(_updateInterval)));
                }
            }

            _alertTimer = new Timer();
            _alertTimer.Interval = 60000; // 1 minute
            _alertTimer.Elapsed += OnAlertTimeElapsed;
            _alertTimer.Start();

            _updateInterval = LocalSettings.DefinitionsUpdateInterval;
            _log.Write(@"Initializing timer with update interval (min): " + _updateInterval);
        }

        /// <summary>
        /// This runs on a thread-pool thread, started either by the main timer or called directly
        /// from the alert timer. On the no-update path the timer keeps running. Either way, the
        /// one-off startup interval is replaced by the configured interval after the first check.
        /// </summary>
        private void OnTimeElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                _log.Write(@"Starting update of definitions...");

                if (Helper.WebFilterDatabase == null)
                {
                    _log.Write(@"No database location");
                    return;
                }

                bool forceUpdate = Helper.ErrorCanUpdateDefs;
                Updater updater = new Updater();
                if (!updater.IsUpdateAvailable() && !forceUpdate)
                {
                    _log.Write(@"No update");
                    if (_updateOnStartup)
                    {
                        ApplyUpdateInterval();
                        _updateOnStartup = false;
                    }
                    return;
                }

                // Stopping the timer here keeps another tick from starting a second download while
                // this one runs.
                _timer.Stop();
                if (_updateOnStartup)
                {
                    ApplyUpdateInterval();
                    _updateOnStartup = false;
                }

                updater.UpdateProgress += OnUpdateProgress;
                updater.UpdateFinished += OnUpdateFinished;
                updater.UpdateDatabase(forceUpdate);

            }
            catch (Exception ex)
            {
                _log.Write(@"Error during update", ex.ToString());
            }
        }

        private void OnAlertTimeElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (Helper.ErrorCanUpdateDefs == false)
                return;

            _log.Write($"Error ocured during last definitions download. Switching to alert state (trying to update every {ForceUpdateInterval:F1} minutes)");

            // forceUpdate is true in the direct call below, so it downloads without asking whether
            // an update is available.
            _timer.Interval = ForceUpdateInterval * 60 * 1000; // start normal update timer...
            _alertTimer.Stop(); // stop alert timer until initial run finish

            OnTimeElapsed(sender, e); // force run initial timer;
        }

        private void OnUpdateFinished(object sender, UpdateFinishedEventArgs e)
        {
            _log.Write($"Update completed with result: ");
            foreach (var result in e.Result)
            {
                _log.Write(result.Key + @" => " + result.Value);
            }

            _log.Write(@"Next update at: " + DateTime.Now.Add(TimeSpan.FromMinutes(_updateInterval)));
            _timer.Start();

            // Only a result with IsUpdated records UpdateDate and leaves the alert state.
            // Otherwise the main timer keeps its current interval and a stopped alert timer stays
            // stopped. If the callback throws, the exception is swallowed and the error flag stays
            // set.
            if (e.IsUpdated)
            {
                LocalSettings.UpdateDate = DateTime.Now;

                try
                {
                    _actionUpdateFinished(e.IsUpdated);
                    if (Helper.ErrorCanUpdateDefs)
                    {
                        ApplyUpdateInterval(); // restore update interval
                    }

                    Helper.ErrorCanUpdateDefs = false;
                    _alertTimer.Start(); // restore alert timer...
                }
                catch { }
            }
        }

        private void OnUpdateProgress(object sender, Update.UpdateProgressEventArgs e)
        {
            _log.Write($"{e.FileName} => {e.PercentDone}");
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Sets the main timer to the configured interval in milliseconds, or to NoTimerInterval
        /// with updates off, which also stops it.
        /// </summary>
        private void ApplyUpdateInterval()
        {
            // For example, 1440 minutes gives 86,400,000 ms; zero or a negative value selects the
            // sentinel.
            _timer.Interval = _updateInterval <= 0 ? NoTimerInterval : _updateInterval * 60 * 1000;
            if (_timer.Interval == NoTimerInterval)
                _timer.Stop();
        }

        public void OnChanged()
        {
            _log.Write(@"Settings changed. Reloading DefinitionsUpdateInterval...");

            if (_updateInterval == LocalSettings.DefinitionsUpdateInterval)
            {
                _log.Write(@"DefinitionsUpdateInterval value is the same. No change is made.");
                return;
            }

            _updateInterval = LocalSettings.DefinitionsUpdateInterval;
            _log.Write(@"DefinitionsUpdateInterval is updated to new value: " + _updateInterval);

            // While the startup interval is pending, only the field changes, and OnTimeElapsed
            // applies the new value after that first check. Otherwise the new interval takes
            // effect now, and the timer starts only if it was stopped and updates are not off.
            if (_updateOnStartup == false)
            { 
                ApplyUpdateInterval();
                if (_timer.Enabled == false && _timer.Interval != NoTimerInterval)
                {
                    _timer.Start();
                }

                
                _log.Write(@"Timer restarted. Next timeout at: " + DateTime.Now.Add(TimeSpan.FromMinutes(_updateInterval)));
            }
        }
 
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _timer?.Stop();
                _alertTimer?.Stop();
                _log.Close();
            }
        }

        /// <summary>
        /// Receives e.IsUpdated, which is always true at its single call in OnUpdateFinished.
        /// </summary>
        public delegate void ActionUpdateFinished(bool result);
    }
}
