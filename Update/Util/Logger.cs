using System;
using Update.Util;

namespace Util {
	/// <summary>
	/// Static front for a single Log instance. Every member does nothing, or returns empty, while
	/// IsOpen is false, so callers need not check first.
	/// </summary>
	public static class Logger {
		private static Log _log;

		public static void Open(string logFilePath, bool consoleOutput = false) {
			_log = new Log(logFilePath, consoleOutput);
		}

		/// <summary>
		///	Writes a exception to the logfile / console.
		/// </summary>
		public static void Write(System.Exception ex) {
			// ex must not be null, since ToString is called on it.
			if(!IsOpen) return;

			// Locking the shared Log instance keeps concurrent writes from interleaving.
			lock(_log) {
				_log.Write(ex.ToString(), false);
			}
		}

		/// <summary>
		/// Writes string formatted text to the output and logfile.
		/// </summary>
		public static void Write(string message, string[] args, bool noTimeStamp = false) {
			if (!IsOpen) return;

			lock (_log) {
                _log.Write(message, args, noTimeStamp);
			}
		}

		/// <summary>
		/// Writes a simple message to the log
		/// </summary>
		/// <param name="text">The message text</param>
		/// <param name="noTimeStamp">Whether the message is written without a time stamp</param>
		public static void Write(string text, bool noTimeStamp = false) {
			if(!IsOpen) return;

			lock(_log) {
				_log.Write(text, noTimeStamp);
			}
		}

		public static void Write(string message, string description) {
			if(!IsOpen) return;

			lock(_log) {
				_log.Write(message, description);
			}
		}

		/// <summary>
		/// Writes an exception message to the log with details on the source
		/// </summary>
		/// <param name="file">The file the exception is expected to arise in</param>
		/// <param name="line">The line number the exception is expected to arise at</param>
		/// <param name="text">A displayable message to associate with the exception</param>
		/// <param name="exceptionMessage">An exception message to be associated with it</param>
		public static void Write(string file, int line, string text, string exceptionMessage = null) {
			if(!IsOpen) return;

			lock (_log) {
				_log.Write(file, line, text, exceptionMessage);
			}
		}

		public static void Write(string method, string exMessage, string exStackTrace) {
			if(!IsOpen) return;

			lock(_log) {
				_log.Write(method, exMessage, exStackTrace);
			}
		}

		/// <summary>
		///	Closes the logfile
		/// </summary>
		public static void Close() {
			if(!IsOpen) return;

			lock(_log) {
				_log.Close();
			}
		}

		public static bool IsOpen {
			get {
				// Stays false until Open has been called. After that it follows the Log's own
				// state.
				return _log != null && _log.IsOpen;
			}
		}

		public static string LogText {
			get {
				// Returns empty rather than null when no log is open.
				if(!IsOpen) return string.Empty;
				return _log.LogText;
			}
		}
	}
}
