using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Util.Quarantine
{
    /// <summary>Opens a file with the program associated with its type and waits for it to end.</summary>
    public class QuarantineProcess : IDisposable
    {
        private Process _process;

        /// <summary>False when no program could open the file.</summary>
        public bool Start(string path)
        {
            try
            {
                _process = Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
            }
            catch (Win32Exception)
            {
                return false;
            }
            // No process: a program already running took the file, so there is nothing to wait for.
            _process?.WaitForExit();
            return true;
        }

        public void Dispose()
        {
            _process?.Dispose();
        }
    }
}
