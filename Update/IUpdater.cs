/*
 * Defines a contract for updating a database synchronously or asynchronously, with events for
 * progress and completion.
 */
using System;

namespace Update {
	public interface IUpdater {
		event EventHandler<UpdateFinishedEventArgs> UpdateFinished;
		event EventHandler<UpdateProgressEventArgs> UpdateProgress;
		UpdateResult UpdateDatabase(bool force);
		bool IsUpdateAvailable();
		void UpdateDatabaseAsync(bool force);
		DateTime LastUpdateTime { get; }
	}
}
