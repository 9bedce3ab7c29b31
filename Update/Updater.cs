using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Setup;
using Util;

namespace Update {
	/// <summary>
	/// Brings the web filter's definition packs in Helper.WebFilterDatabase up to date through
	/// avupdate.dll, which downloads them from Global.UpdateServerUrl. The library takes both,
	/// and whether to download all packs, from its environment (AVUPDATE_SERVER, AVUPDATE_FOLDER,
	/// AVUPDATE_FORCE).
	/// </summary>
	public class Updater : IUpdater {
		/// <summary>The library keeps one callback for the process, so one update runs at a time.</summary>
		private static readonly object NativeLock = new object();

		public event EventHandler<UpdateFinishedEventArgs> UpdateFinished;
		public event EventHandler<UpdateProgressEventArgs> UpdateProgress;

		public DateTime LastUpdateTime { get; private set; }

		public bool IsUpdateAvailable() {
			return Run(1, new Dictionary<string, int>()) == UpdateResult.UpdateAvailable;
		}

		/// <summary>
		/// Downloads the packs that changed; force downloads them all, as after a failed download.
		/// Raises UpdateFinished with each file's outcome.
		/// </summary>
		public UpdateResult UpdateDatabase(bool force) {
			var percents = new Dictionary<string, int>();
			var result = force ? UpdateResult.UpdateAvailable : Run(1, percents);
			if (result == UpdateResult.UpdateAvailable) {
				result = Run(0, percents, force);
			}
			if (result == UpdateResult.Success) {
				LastUpdateTime = DateTime.Now;
			}
			var files = percents.ToDictionary(p => p.Key, p => p.Value == 100 ? UpdateResult.Success : result);
			UpdateFinished?.Invoke(this, new UpdateFinishedEventArgs(result, files));
			return result;
		}

		public void UpdateDatabaseAsync(bool force = false) {
			Task.Factory.StartNew(() => UpdateDatabase(force));
		}

		private UpdateResult Run(int checkOnly, Dictionary<string, int> percents, bool force = false) {
			ProgressDelegate progress = (fileName, percent) => {
				percents[fileName] = percent;
				UpdateProgress?.Invoke(this, new UpdateProgressEventArgs(fileName, percent));
				return 0;
			};
			lock (NativeLock) {
				try {
					Environment.SetEnvironmentVariable("AVUPDATE_SERVER", Global.UpdateServerUrl);
					Environment.SetEnvironmentVariable("AVUPDATE_FOLDER", Helper.WebFilterDatabase);
					Environment.SetEnvironmentVariable("AVUPDATE_FORCE", force ? "1" : null);
					NativeMethods.SetCallback(progress);
					return (UpdateResult)NativeMethods.Update(checkOnly);
				}
				catch (Exception ex) {
					Logger.Write("Updater", ex.Message);
					return UpdateResult.Error;
				}
				finally {
					GC.KeepAlive(progress);
				}
			}
		}
	}

	public class UpdateFinishedEventArgs : EventArgs {
		private readonly UpdateResult _result;

		public UpdateFinishedEventArgs(UpdateResult result, IDictionary<string, UpdateResult> files) {
			_result = result;
			Result = files;
		}

		/// <summary>Each file the library reported, with its outcome.</summary>
		public IDictionary<string, UpdateResult> Result { get; }

		public bool IsUpdated => _result == UpdateResult.Success;

		public bool IsError => _result == UpdateResult.Error;
	}

	public class UpdateProgressEventArgs : EventArgs {
		public UpdateProgressEventArgs(string fileName, int percentDone) {
			FileName = fileName;
			PercentDone = percentDone;
		}

		public string FileName { get; }

		public int PercentDone { get; }
	}
}
