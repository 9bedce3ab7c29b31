/*
 * Static logger that appends timestamped entries to one UTF-8 file and can echo each entry to the
 * console. Open must be called first. It stores the path, starts a background deletion of .log
 * files older than 30 days in the same folder, and rotates a file larger than 1 MiB into a
 * numbered copy. It then appends a session header and enables file output only if that append
 * succeeds. Every Write overload reuses one static StringBuilder, formats its entry there, then
 * prints and appends it; Close writes a footer and resets the state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;

namespace Util {
  public static class LoggerVpnSdk {
    /// <summary>
    /// Static, so every caller in the process shares this one buffer; each method clears it before
    /// formatting.
    /// </summary>
    private static StringBuilder _buffer = new StringBuilder(1024);
    private static string _logFile;
    private static bool _isConsole;
    private static bool _isOpen;

    /// <summary>
    /// Returns false when the header cannot be appended; console output still works in that case if
    /// it was requested.
    /// </summary>
    public static bool Open(string logFilePath, bool consoleOutput = false) {
      _buffer.Length = 0;
      _buffer.AppendLine("▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼");
      _buffer.AppendFormat("[{0}] Logging session started.{1}", DateTime.Now, Environment.NewLine);
      _buffer.AppendLine("_______________________________________________________________________________________________");
      _logFile = logFilePath;
      _isConsole = consoleOutput;
      if (_isConsole) {
        Console.Write(_buffer);
      }
      // Remove old log files asynchronously.
      Task.Factory.StartNew(() => {
        // Not awaited by Open; a failure such as a missing folder ends the sweep without any
        // report.
        try {
          if (logFilePath != null) {
            var files = Directory.GetFiles(Path.GetDirectoryName(logFilePath), "*.log");
            foreach (var file in files) {
              if ((DateTime.Now - File.GetLastWriteTime(file)).TotalDays > 30) {
                File.Delete(file);
              }
            }
          }
        }
        catch { }
      });
      // BACKUP
      if (File.Exists(logFilePath)) {
        try {
          long size;
          using (var fs = File.Open(_logFile, FileMode.Open, FileAccess.Read)) {
            size = fs.Length;
          }
          // 1048576 bytes is 1 MiB; a file at or below this size is kept and appended to
          // unchanged.
          if (size > 1048576) {
            string filename = Path.GetFileNameWithoutExtension(logFilePath);
            string extension = Path.GetExtension(logFilePath);
            string folder = Path.GetDirectoryName(_logFile);
            if (String.IsNullOrEmpty(folder)) folder = ".";
            var dir = Directory.GetFiles(folder, (filename + "*"));
            int maximumNumber = 0;
            foreach (var item in dir) {
              // Example: for a folder holding sdk.log and sdk7.log, walking left from before the
              // dot yields "" and "7". The maximum is 7, so the current file is copied to sdk8.log
              // and then emptied.
              int pointPosition = item.LastIndexOf('.') - 1;
              while (Char.IsNumber(item[pointPosition]))
                pointPosition--;
              string splittedStr = item.Substring(pointPosition + 1);
              string count = splittedStr.Remove(splittedStr.IndexOf('.'));
              int currentNumber = 0;
              Int32.TryParse(count, out currentNumber);
              if (maximumNumber < currentNumber) {
                maximumNumber = currentNumber;
              }
            }
            maximumNumber++;
            var backupFile = folder + "\\" + filename + maximumNumber + extension;
            File.Copy(_logFile, backupFile, true);
            File.WriteAllText(_logFile, String.Empty);
          }
        }
        catch { }
      }
      // OPEN
      try {
        // Appending keeps earlier sessions in a file that was not rotated; only success here turns
        // file output on.
        File.AppendAllText(logFilePath, _buffer.ToString(), System.Text.Encoding.UTF8);
        _isOpen = true;
      }
      catch (Exception ex) {
        _isOpen = false;
        if (_isConsole) {
          Console.WriteLine("Writting to log failed: {0}", ex.Message);
        }
      }
      return _isOpen;
    }

    public static void Write(Exception ex) {
      Write(ex.ToString(), false);
    }

    /// <summary>
    /// An empty args array yields "Started with params: None"; otherwise the trailing ", " left by
    /// the loop is cut off.
    /// </summary>
    public static void Write(string message, string[] args, bool noTimeStamp = false) {
      // Add parameters to the message
      StringBuilder tmp = new StringBuilder("Started with params: ");
      foreach (var s in args) {
        tmp.Append(s);
        tmp.Append(", ");
      }
      if (args.Length > 0) {
        tmp.Length -= 2;
      }
      else {
        tmp.Append("None");
      }
      Write(tmp.ToString(), noTimeStamp);
    }

    public static void Write(string text, bool noTimeStamp = false) {
      _buffer.Length = 0;
      if (noTimeStamp) {
        _buffer.AppendLine(text);
      }
      else {
        // Without noTimeStamp the entry reads "[local time] text"; with it, the text is written as
        // is, followed by a newline.
        _buffer.AppendFormat("[{0}] {1}{2}", DateTime.Now, text, Environment.NewLine);
      }
      if (_isConsole) {
        Console.Write(_buffer);
      }
      try {
        if (_isOpen) {
          File.AppendAllText(_logFile, _buffer.ToString(), System.Text.Encoding.UTF8);
        }
      }
      catch (Exception ex) {
        if (_isConsole) {
          Console.WriteLine("Writting to log failed: {0}", ex.Message);
        }
      }
    }

    /// <summary>
    /// One-line entry: "TIME: [t] METHOD: name =&gt;&gt; description &lt;&lt;=" with a dashed
    /// separator on the same line.
    /// </summary>
    public static void Write(string message, string description) {
      _buffer.Length = 0;
      _buffer.AppendFormat("TIME: [{0}] METHOD: {1} =>> {2} <<=", DateTime.Now, message, description);
      _buffer.AppendLine("   -------------------------------");

      if (_isConsole) {
        Console.Write(_buffer);
      }
      try {
        if (_isOpen) {
          File.AppendAllText(_logFile, _buffer.ToString(), System.Text.Encoding.UTF8);
        }
      }
      catch (Exception ex) {
        if (_isConsole) {
          Console.WriteLine("Writting to log failed: {0}", ex.Message);
        }
      }
    }

    public static void Write(string file, int line, string text, string exceptionMessage = null) {
      _buffer.Length = 0;
      _buffer.AppendFormat("[{0}] {1} at line {2}: {3}{4}", DateTime.Now, file, line, text, Environment.NewLine);
      if (exceptionMessage != null) {
        _buffer.AppendLine("   ------ Exception message ------");
        _buffer.AppendFormat("\t{0}{1}", exceptionMessage, Environment.NewLine);
        _buffer.AppendLine("   -------------------------------");
      }
      if (_isConsole) {
        Console.Write(_buffer);
      }
      try {
        if (_isOpen) {
          File.AppendAllText(_logFile, _buffer.ToString(), System.Text.Encoding.UTF8);
        }
      }
      catch (Exception ex) {
        if (_isConsole) {
          Console.WriteLine("Writting to log failed: {0}", ex.Message);
        }
      }
    }

    /// <summary>
    /// The caller's member name becomes the METHOD field; a stack trace block is emitted only for a
    /// non-null trace.
    /// </summary>
    public static void TraceMessageEx(string exMessage, string exStackTrace,
        [CallerMemberName] string memberName = "",
        [CallerFilePath] string sourceFilePath = "",
        [CallerLineNumber] int sourceLineNumber = 0) {
      Write(memberName, exMessage, exStackTrace);
    }

    public static void TraceMessage(string message, [CallerMemberName] string memberName = "",
        [CallerFilePath] string sourceFilePath = "",
        [CallerLineNumber] int sourceLineNumber = 0) {
      Write(memberName, message);
    }

    public static void Write(string method, string exMessage, string exStackTrace) {
      _buffer.Length = 0;
      // Format item {3} is the newline, so the exception message appears on its own line below the
      // TIME/METHOD header.
      _buffer.AppendFormat("TIME: [{0}] METHOD: {1} => {3} {2} {3}", DateTime.Now, method, exMessage, Environment.NewLine);
      if (exStackTrace != null) {
        _buffer.AppendLine("   ------ Exception StackTrace ------");
        _buffer.AppendFormat("\t{0}{1}", exStackTrace, Environment.NewLine);
        _buffer.AppendLine("   -------------------------------");
      }
      if (_isConsole) {
        Console.Write(_buffer);
      }
      try {
        if (_isOpen) {
          File.AppendAllText(_logFile, _buffer.ToString(), System.Text.Encoding.UTF8);
        }
      }
      catch (Exception ex) {
        if (_isConsole) {
          Console.WriteLine("Writting to log failed: {0}", ex.Message);
        }
      }
    }

    /// <summary>
    /// The footer lines are written before the flags are cleared, since Write appends only while
    /// _isOpen is still true.
    /// </summary>
    public static void Close() {
      Write("_______________________________________________________________________________________________", true);
      Write("Logging session closed.");
      Write("▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲", true);
      _buffer.Length = 0;
      _logFile = null;
      _isConsole = false;
      _isOpen = false;
    }




    /// <summary>
    /// Setting it to false stops file appends but keeps console echo; Open and Close overwrite the
    /// value.
    /// </summary>
    public static bool IsOpen { get { return _isOpen; } set { _isOpen = value; } }

  }


}
