/*
 * Keeps one session log file plus an optional console echo. The constructor writes a session
 * header, prunes old logs in the background, rolls an oversized file into a numbered copy, then
 * opens the log by appending the header. Each Write overload formats one entry into the shared
 * _buffer and hands it to Append. Append echoes the entry to the console, and while the log is
 * open also adds it to the session text and the file. Close writes a footer and stops file output.
 */
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace Update.Util {
  /// <summary>
  /// One log file, written the way Util.LoggerVpn writes its own: a session header, old *.log
  /// files cleaned in the background, a log above 1 MiB rolled into a numbered backup, and the
  /// same line formats. Every Write does nothing but the console copy while the file is not open.
  /// </summary>
  public class Log {
    /// <summary>
    /// Scratch space for one entry; each Write clears and refills it before Append reads it.
    /// </summary>
    private readonly StringBuilder _buffer = new StringBuilder(1024);
    private readonly StringBuilder _text = new StringBuilder();
    private string _logFile;
    private bool _isConsole;
    private bool _isOpen;

    public Log(string logFilePath, bool consoleOutput = false) {
      _buffer.AppendLine("▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼");
      _buffer.AppendFormat("[{0}] Logging session started.{1}", DateTime.Now, Environment.NewLine);
      _buffer.AppendLine("_______________________________________________________________________________________________");
      _logFile = logFilePath;
      _isConsole = consoleOutput;
      if (_isConsole) {
        Console.Write(_buffer);
      }
      var folder = Path.GetDirectoryName(logFilePath);
      // Deletes any *.log in the folder last written more than 30 days ago; failures, such as a
      // missing folder, are ignored.
      Task.Factory.StartNew(() => {
        try {
          foreach (var file in Directory.GetFiles(folder, "*.log")) {
            if ((DateTime.Now - File.GetLastWriteTime(file)).TotalDays > 30) {
              File.Delete(file);
            }
          }
        }
        catch { }
      });
      try {
        Directory.CreateDirectory(folder);
        if (File.Exists(logFilePath) && new FileInfo(logFilePath).Length > 1048576) {
          string filename = Path.GetFileNameWithoutExtension(logFilePath);
          string extension = Path.GetExtension(logFilePath);
          int maximumNumber = 0;
          // Finds the highest numeric suffix among files starting with the base name: for
          // "app3.log" the scan walks back from '3' to 'p', giving "3.log" and then 3; "app.log"
          // yields "" and parses as 0. The log then goes to "app4.log".
          foreach (var item in Directory.GetFiles(folder, filename + "*")) {
            int pointPosition = item.LastIndexOf('.') - 1;
            while (pointPosition >= 0 && Char.IsNumber(item[pointPosition]))
              pointPosition--;
            string splittedStr = item.Substring(pointPosition + 1);
            int currentNumber;
            Int32.TryParse(splittedStr.Remove(splittedStr.IndexOf('.')), out currentNumber);
            maximumNumber = Math.Max(maximumNumber, currentNumber);
          }
          File.Copy(logFilePath, Path.Combine(folder, filename + (maximumNumber + 1) + extension), true);
          // Truncates rather than deletes, so the header below starts the file afresh.
          File.WriteAllText(logFilePath, String.Empty);
        }
      }
      catch { }
      _isOpen = true;
      // The first Append must see _isOpen true to reach the file; if that write fails, the log
      // stays closed.
      _isOpen = Append();
    }

    public bool IsOpen { get { return _isOpen; } }

    /// <summary>The text written in this session so far.</summary>
    public string LogText { get { return _text.ToString(); } }

    public void Write(string message, string[] args, bool noTimeStamp = false) {
      var tmp = new StringBuilder("Started with params: ");
      // Empty args log "None"; args must not be null.
      tmp.Append(args.Length > 0 ? string.Join(", ", args) : "None");
      Write(tmp.ToString(), noTimeStamp);
    }

    public void Write(string text, bool noTimeStamp = false) {
      _buffer.Length = 0;
      if (noTimeStamp) {
        _buffer.AppendLine(text);
      }
      else {
        _buffer.AppendFormat("[{0}] {1}{2}", DateTime.Now, text, Environment.NewLine);
      }
      Append();
    }

    public void Write(string message, string description) {
      _buffer.Length = 0;
      _buffer.AppendFormat("TIME: [{0}] METHOD: {1} => {2}", DateTime.Now, message, description);
      // No newline precedes the separator, so it ends the same line as the description.
      _buffer.AppendLine("   -------------------------------");
      Append();
    }

    public void Write(string file, int line, string text, string exceptionMessage) {
      _buffer.Length = 0;
      _buffer.AppendFormat("[{0}] {1} at line {2}: {3}{4}", DateTime.Now, file, line, text, Environment.NewLine);
      if (exceptionMessage != null) {
        _buffer.AppendLine("   ------ Exception message ------");
        _buffer.AppendFormat("\t{0}{1}", exceptionMessage, Environment.NewLine);
        _buffer.AppendLine("   -------------------------------");
      }
      Append();
    }

    public void Write(string method, string exMessage, string exStackTrace) {
      _buffer.Length = 0;
      // Placeholder {3} is the newline, so the exception message sits on its own line.
      _buffer.AppendFormat("TIME: [{0}] METHOD: {1} => {3} {2} {3}", DateTime.Now, method, exMessage, Environment.NewLine);
      if (exStackTrace != null) {
        _buffer.AppendLine("   ------ Exception StackTrace ------");
        _buffer.AppendFormat("\t{0}{1}", exStackTrace, Environment.NewLine);
        _buffer.AppendLine("   -------------------------------");
      }
      Append();
    }

    public void Close() {
      // The footer goes out while still open, so it reaches the file before later writes become
      // console-only.
      Write("_______________________________________________________________________________________________", true);
      Write("Logging session closed.");
      Write("▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲", true);
      _isOpen = false;
    }

    private bool Append() {
      if (_isConsole) {
        Console.Write(_buffer);
      }
      // Once closed, entries reach neither LogText nor the file.
      if (!_isOpen) return false;
      _text.Append(_buffer);
      try {
        File.AppendAllText(_logFile, _buffer.ToString(), Encoding.UTF8);
        return true;
      }
      catch (Exception ex) {
        if (_isConsole) {
          Console.WriteLine("Writting to log failed: {0}", ex.Message);
        }
        return false;
      }
    }
  }
}
