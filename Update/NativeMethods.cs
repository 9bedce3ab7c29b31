using System;
using System.Runtime.InteropServices;

namespace Update {

	/// <summary>
	/// Enumerates all possible results of using the <see cref="Updater"/>.
	/// </summary>
	/// <seealso cref="Updater.UpdateDatabase(bool)"/>
	public enum UpdateResult {
		/// <summary>
		/// some unhandled error occured in the Updater
		/// </summary>
		Error = -1,
		/// <summary>
		/// the attempt succeeded
		/// </summary>
		Success,
		/// <summary>
		/// there are no updates available
		/// (<see cref="Updater.UpdateDatabase(bool)"/> does not need to be called on <see cref="Updater"/>)
		/// </summary>
		NothingToUpdate,
		/// <summary>
		/// there are updates available (call <see cref="Updater.UpdateDatabase(bool)"/> on <see cref="Updater"/>)
		/// </summary>
		UpdateAvailable,
		/// <summary>
		/// the user canceled the operation (could only happen, when using a user interface)
		/// </summary>
		Canceled = 4
	}

	/// <summary>
	/// Defines a callback function that reports progress
	/// </summary>
	/// <param name="fileName">the path to the file that progress was updated</param>
	/// <param name="percent">the progress in percent for the file</param>
	/// <returns>when 1 (one) is returned, the Updater-library stops updating</returns>
	/// <seealso cref="NativeMethods"/>
	/// <seealso cref="NativeMethods.SetCallback"/>
	public delegate int ProgressDelegate(string fileName, int percent);

	/// <summary>
	/// Provides access to the native functions
	/// </summary>
	static class NativeMethods {

		/// <summary>
		/// Checks whether an update is available or updates
		/// the local virus database.
		/// </summary>
		/// <param name="checkOnly">
		/// Set to 0 (zero) if the database should be updated (will be checked and may result in download),
		/// otherwise 1 (one).
		/// </param>
		/// <returns>Whether the requested operation was successful.
		/// </returns>
		/// Do not use if you do not know what you are doing!
		/// <seealso cref="SetCallback"/>
		[DllImport("avupdate.dll", EntryPoint = "update", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Update(Int32 checkOnly);

		/// <summary>
		/// Sets the callback function which is called by the library for displaying progress.
		/// The function must exist in memory during the time the <see cref="NativeMethods.Update"/>
		/// is called.
		/// </summary>
		/// <param name="pd">a reference to the callback function</param>
		/// Do not use if you do not know what you are doing!
		/// <seealso cref="Update"/>
		/// <seealso cref="ProgressDelegate"/>
		[DllImport("avupdate.dll", EntryPoint = "set_callback", CallingConvention = CallingConvention.Cdecl)]
		public static extern void SetCallback(ProgressDelegate pd);
	}
}
