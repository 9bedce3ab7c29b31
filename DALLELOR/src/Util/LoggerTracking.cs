using Update.Util;

namespace Util {
  /// <summary>
  /// The tracking blocker's log (debugTracking.log), opened by Tracking.HelperLogging. Nothing is
  /// written until Open.
  /// </summary>
  public static class LoggerTracking {
    private static Log _log;

    public static bool IsOpen { get { return _log != null && _log.IsOpen; } }

    public static void Open(string logFilePath, bool consoleOutput = false) {
      _log = new Log(logFilePath, consoleOutput);
    }

    public static void Write(string text) {
      if (!IsOpen) return;
      lock (_log) _log.Write(text);
    }

    public static void Write(string message, string description) {
      if (!IsOpen) return;
      lock (_log) _log.Write(message, description);
    }
  }

  /// <summary>
  /// The extension-install log. Nothing is written until Open.
  /// </summary>
  public static class LoggerIa {
    private static Log _log;

    public static bool IsOpen { get { return _log != null && _log.IsOpen; } }

    public static void Open(string logFilePath, bool consoleOutput = false) {
      _log = new Log(logFilePath, consoleOutput);
    }

    public static void Write(string text) {
      if (!IsOpen) return;
      lock (_log) _log.Write(text);
    }

    public static void Write(string message, string description) {
      if (!IsOpen) return;
      lock (_log) _log.Write(message, description);
    }

    public static void Write(string file, int line, string text, string exceptionMessage = null) {
      if (!IsOpen) return;
      lock (_log) _log.Write(file, line, text, exceptionMessage);
    }
  }
}
