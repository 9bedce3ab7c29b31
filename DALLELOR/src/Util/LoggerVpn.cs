/*
 * Static loggers that write timestamped, formatted entries to a UTF-8 text file and can also echo
 * them to the console. Open must run first. It records the path, starts a background sweep of old
 * .log files, and rotates the existing file into a numbered copy once it passes 1 MiB. It then
 * appends a session header and sets the open flag only if that append succeeds. Every Write
 * overload clears one shared StringBuilder, formats its entry there, prints it when console output
 * is on, and appends it to the file while the flag is set. Close writes a footer and clears all
 * state; LoggerVpn and LoggerVpnExe each hold their own static fields, so both can log at once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;

namespace Util {
  public static class LoggerVpn {
    /// <summary>
    /// Scratch buffer shared by every method of this class; each call sets Length to 0 before
    /// formatting, so an entry never carries text left from the previous one.
    /// </summary>
    private static StringBuilder _buffer = new StringBuilder(1024);
    /// <summary>
    /// Set by Open and cleared by Close; the Write overloads append to this path only while _isOpen
    /// is true.
    /// </summary>
    private static string _logFile;
    /// <summary>
    /// When true, every entry is also written to the console, even if the file could not be opened.
    /// </summary>
    private static bool _isConsole;
    /// <summary>
    /// Gates all file appends: set by Open after a successful header write, cleared by Close, and
    /// changeable through IsOpen.
    /// </summary>
    private static bool _isOpen;

    /// <summary>
    /// Returns whether the header could be appended to logFilePath. The header is built and shown
    /// on the console before any file work, so console output appears even when the file fails. The
    /// cleanup task is started, then an oversized file is rotated, then the header is appended, so
    /// after rotation the header lands at the top of the emptied file.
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
        // Runs on a thread-pool task that Open does not wait for. It deletes every *.log file in
        // the log's folder whose last write is more than 30 days old, not just this logger's
        // files. Any error ends the sweep silently.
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
        // Rotation happens only when the file exists and is larger than 1048576 bytes (1 MiB). Any
        // failure while measuring, numbering or copying is swallowed, and Open still goes on to
        // append the header.
        try {
          long size;
          // The size is read through a short-lived read handle that is closed before the copy and
          // truncate below.
          using (var fs = File.Open(_logFile, FileMode.Open, FileAccess.Read)) {
            size = fs.Length;
          }
          if (size > 1048576) {
            string filename = Path.GetFileNameWithoutExtension(logFilePath);
            string extension = Path.GetExtension(logFilePath);
            string folder = Path.GetDirectoryName(_logFile);
            if (String.IsNullOrEmpty(folder)) folder = ".";
            // The backup number is one more than the largest number found just before the
            // extension of any file whose name starts with the log's base name. For
            // C:\logs\vpn.log beside vpn1.log and vpn2.log, the maximum is 2 and the backup
            // becomes C:\logs\vpn3.log.
            var dir = Directory.GetFiles(folder, (filename + "*"));
            int maximumNumber = 0;
            foreach (var item in dir) {
              // Start one character before the last dot and walk left over digits. Afterwards
              // pointPosition + 1 is the first digit, or the dot itself when there are none, as
              // for vpn.log.
              int pointPosition = item.LastIndexOf('.') - 1;
              while (Char.IsNumber(item[pointPosition]))
                pointPosition--;
              string splittedStr = item.Substring(pointPosition + 1);
              // Keep only the text before the first dot of that tail, which is the digit run. An
              // empty run such as the one from vpn.log fails TryParse and counts as 0.
              string count = splittedStr.Remove(splittedStr.IndexOf('.'));
              int currentNumber = 0;
              Int32.TryParse(count, out currentNumber);
              if (maximumNumber < currentNumber) {
                maximumNumber = currentNumber;
              }
            }
            maximumNumber++;
            // The backup path is joined with a backslash and copied with overwrite. The live file
            // is then emptied so this session starts in a clean file.
            var backupFile = folder + "\\" + filename + maximumNumber + extension;
            File.Copy(_logFile, backupFile, true);
            File.WriteAllText(_logFile, String.Empty);
          }
        }
        catch { }
      }
      // OPEN
      try {
        // Appending rather than overwriting keeps earlier sessions in a file below the rotation
        // size. If this fails, file logging stays off for the session while console output, if
        // enabled, continues.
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

    /// <summary>
    /// Logs the exception's ToString text, which includes type, message and stack trace, as one
    /// timestamped entry.
    /// </summary>
    public static void Write(Exception ex) {
      Write(ex.ToString(), false);
    }

    /// <summary>
    /// Builds "Started with params: " plus the args joined with ", ", and the two-character trim
    /// drops the trailing separator. For {"-v", "x"} the text is "Started with params: -v, x"; an
    /// empty array gives "Started with params: None".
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

    /// <summary>
    /// Core text entry, prefixed with "[local time] " unless noTimeStamp is set and always ending
    /// in a newline. A failed file write is reported only on the console, and only when console
    /// output is on; it is never thrown to the caller.
    /// </summary>
    public static void Write(string text, bool noTimeStamp = false) {
      _buffer.Length = 0;
      if (noTimeStamp) {
        _buffer.AppendLine(text);
      }
      else {
        _buffer.AppendFormat("[{0}] {1}{2}", DateTime.Now, text, Environment.NewLine);
      }
      if (_isConsole) {
        Console.Write(_buffer);
      }
      try {
        // AppendAllText opens, appends and closes the file on each entry, so no handle is held
        // between calls.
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

    // TIME: [{0}] METHOD: {1} => {2}
    public static void Write(string message, string description) {
      // The dashed separator is appended on the same line as the description, so each entry is a
      // single line. TraceMessage reaches this overload with the caller's member name as message.
      _buffer.Length = 0;
      _buffer.AppendFormat("TIME: [{0}] METHOD: {1} => {2}", DateTime.Now, message, description);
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

    /// <summary>
    /// Entry naming a source file and line, plus a tab-indented exception block between dashed
    /// lines whenever exceptionMessage is not null; an empty string still produces the block.
    /// </summary>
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
    /// The compiler fills memberName with the calling member's name, which becomes the METHOD field
    /// of the three-string Write. A stack trace block is added only when exStackTrace is not null.
    /// </summary>
    public static void TraceMessageEx(string exMessage, string exStackTrace,
        [CallerMemberName] string memberName = "",
        [CallerFilePath] string sourceFilePath = "",
        [CallerLineNumber] int sourceLineNumber = 0) {
      Write(memberName, exMessage, exStackTrace);
    }

    /// <summary>
    /// Passing memberName first selects the Write(string, string) overload, which gives a one-line
    /// TIME/METHOD entry for the calling member.
    /// </summary>
    public static void TraceMessage(string message, [CallerMemberName] string memberName = "",
        [CallerFilePath] string sourceFilePath = "",
        [CallerLineNumber] int sourceLineNumber = 0) {
      Write(memberName, message);
    }

    /// <summary>
    /// Format item {3} is the newline, so the message sits on its own line between single spaces.
    /// For "Connect" and "Timeout" the output is "TIME: [t] METHOD: Connect =&gt; ", a newline, "
    /// Timeout ", then another newline.
    /// </summary>
    public static void Write(string method, string exMessage, string exStackTrace) {
      _buffer.Length = 0;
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
    /// The footer goes through Write, so it reaches the file only if the session is still open.
    /// Once the fields are reset, later Write calls produce no output at all until Open runs again.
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
    /// Exposes the file-output flag; setting it to false pauses file appends while console echo
    /// continues, and Open or Close overwrite it.
    /// </summary>
    public static bool IsOpen { get { return _isOpen; } set { _isOpen = value; } }

  }


}











namespace Util {
  /// <summary>
  /// Separate logger with its own static buffer, path and flags, so it can write to a different
  /// file alongside LoggerVpn. Its members behave the same, except that the description entry wraps
  /// the description in "=&gt;&gt;" and "&lt;&lt;=".
  /// </summary>
  public static class LoggerVpnExe {
    private static StringBuilder _buffer = new StringBuilder(1024);
    private static string _logFile;
    private static bool _isConsole;
    private static bool _isOpen;

    /// <summary>
    /// Opening this logger leaves LoggerVpn's session untouched. Its cleanup sweep still removes
    /// any *.log file older than 30 days in the folder it is given.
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
          if (size > 1048576) {
            string filename = Path.GetFileNameWithoutExtension(logFilePath);
            string extension = Path.GetExtension(logFilePath);
            string folder = Path.GetDirectoryName(_logFile);
            if (String.IsNullOrEmpty(folder)) folder = ".";
            // Same numbering rule: with app.log and app4.log present, an oversized app.log is
            // copied to app5.log and then emptied.
            var dir = Directory.GetFiles(folder, (filename + "*"));
            int maximumNumber = 0;
            foreach (var item in dir) {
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

    public static void Write(string message, string description) {
      _buffer.Length = 0;
      // Produces "TIME: [t] METHOD: name =>> description <<=" followed by the dashed separator on
      // the same line.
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
      // As in the other three-string overload, {3} is the newline, so the exception message
      // appears on its own line.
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
    /// After Close, IsOpen reports false and this logger's entries reach neither file nor console
    /// until Open is called again.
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




    public static bool IsOpen { get { return _isOpen; } set { _isOpen = value; } }

  }


}
