using System.Diagnostics;
using System.IO;
using Setup;

namespace schedc10
{
    /// <summary>
    /// The program a user's scheduled scan task runs (the settings screen writes the task with the
    /// scan-area mask as its one argument): starts the main program beside it with
    /// "schedc:&lt;mask&gt;". A copy already running gets it from that start as a command.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length == 0)
                return 1;

            var folder = Path.GetDirectoryName(typeof(Program).Assembly.Location);
            var startInfo = new ProcessStartInfo(Path.Combine(folder, LabelSetup.LabelNameNoSpace + ".exe"), "schedc:" + args[0])
            {
                UseShellExecute = false,
                WorkingDirectory = folder
            };
            using (Process.Start(startInfo))
            {
            }
            return 0;
        }
    }
}
