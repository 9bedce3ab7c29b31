/*
 * Turns the arguments of a context-menu launch into one semicolon-separated line, appends it to a
 * queue file, and starts the main executable only if that file was absent beforehand. The console
 * window is hidden first.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace Arguments
{
  internal class Program
  {
    private static string QueueFile = Path.Combine(Setup.Helper.DocumentsFolder, "queue.txt");
    private const string arg = "contextmenu";

    private const int SW_HIDE = 0;
    private const int SW_SHOW = 5;

    [DllImport("kernel32.dll")]
    private static extern IntPtr GetConsoleWindow();

    [DllImport("user32.dll")]
    private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

    private static void Main(string[] args)
    {
      ShowWindow(GetConsoleWindow(), SW_HIDE);
      ProcessContextMenuInput(args);
    }

    private static void ProcessContextMenuInput(string[] args)
    {
      var sb = new StringBuilder();

      for (var i = 0; i < args.Length; i++)
      {
        // With two arguments, each is followed by ";". Otherwise the first loses trailing commas,
        // middle ones are joined by spaces, and the last ends with ";". For example, "x," "y" "z"
        // gives "x;y z;".
        if (args.Length == 2)
        {
          sb.Append(args[i]);
          sb.Append(";");
        }
        else if (i == 0)
        {
          sb.Append(args[i].TrimEnd(new[] { ',' }));
          sb.Append(";");
        }
        else if (args.Length - 1 == i)
        {
          sb.Append(args[i]);
          sb.Append(";");
        }
        else
        {
          sb.Append(args[i]);
          sb.Append(" ");
        }
      }

      sb.AppendLine();

      //### For some reason this is not always awaited, even though the file exists??
      Thread.Sleep(250);

      // Checked before appending, so the value tells whether this call creates the queue.
      var exists = File.Exists(QueueFile);

      var success = false;

      // Retries every 50 ms on IOException while the file is locked. A missing directory is not
      // caught and ends the program.
      while (!success)
      {
        try
        {
          File.AppendAllText(QueueFile, sb.ToString());
          success = true;
        }
        catch (IOException e) when (!(e is DirectoryNotFoundException))
        {
          success = false;
          Thread.Sleep(50);
        }
      }


      if (!exists)
      {
        //### if the queue file did not exist, run application to process the queue above
        var exePath = Assembly.GetEntryAssembly().Location;
        Process.Start(Path.Combine(Path.GetDirectoryName(exePath), $"{Setup.LabelSetup.LabelNameNoSpace}.exe"), arg);
      }
    }
  }
}
