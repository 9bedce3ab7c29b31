using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Setup;
using Util;

namespace DALLELOR
{
    /// <summary>
    /// Carries a command from a second start of the program to the running copy: CreateCommand
    /// writes it as a file into the commands folder of the data folder; the running copy's watcher
    /// reads and removes each file and hands the command to its handler on the owner's UI thread,
    /// oldest first.
    /// </summary>
    public class CommandWatcher : IDisposable
    {
        private static readonly string CommandsFolder = Path.Combine(Helper.DocumentsFolder, "commands");
        private readonly Form _owner;
        private readonly Action<string> _handler;
        private readonly FileSystemWatcher _watcher;
        private readonly object _sync = new object();

        /// <param name="processPending">Also hand on the commands that arrived before the watcher started.</param>
        public CommandWatcher(Form owner, Action<string> handler, bool processPending)
        {
            _owner = owner;
            _handler = handler;
            Directory.CreateDirectory(CommandsFolder);
            if (!processPending)
            {
                foreach (var file in Directory.GetFiles(CommandsFolder)) FileOperation.SilentDelete(file);
            }
            _watcher = new FileSystemWatcher(CommandsFolder);
            _watcher.Created += (s, e) => ReadCommands();
            // CreateCommand renames the written .tmp to .cmd.
            _watcher.Renamed += (s, e) => ReadCommands();
            _watcher.EnableRaisingEvents = true;
            ReadCommands();
        }

        public static void CreateCommand(string command)
        {
            try
            {
                Directory.CreateDirectory(CommandsFolder);
                var name = DateTime.UtcNow.Ticks.ToString("D20") + "-" + Guid.NewGuid().ToString("N");
                var temp = Path.Combine(CommandsFolder, name + ".tmp");
                File.WriteAllText(temp, command);
                File.Move(temp, Path.Combine(CommandsFolder, name + ".cmd"));
            }
            catch (Exception ex)
            {
                Logger.Write("CommandWatcher.CreateCommand " + command, ex.Message);
            }
        }

        private void ReadCommands()
        {
            lock (_sync)
            {
                foreach (var file in Directory.GetFiles(CommandsFolder, "*.cmd").OrderBy(f => f))
                {
                    string command;
                    try
                    {
                        command = File.ReadAllText(file).Trim();
                        File.Delete(file);
                    }
                    catch (IOException)
                    {
                        continue;
                    }
                    Logger.Write("Command received: " + command);
                    try
                    {
                        _owner.BeginInvoke(_handler, command);
                    }
                    catch (InvalidOperationException ex)
                    {
                        Logger.Write("CommandWatcher: " + command, ex.Message);
                    }
                }
            }
        }

        public void Dispose()
        {
            _watcher.EnableRaisingEvents = false;
            _watcher.Dispose();
        }
    }
}
