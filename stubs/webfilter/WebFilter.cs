// Stand-in for the web filter's user-mode library. There is no filter driver here, so no traffic
// passes through it: the filter keeps the sites of the lists it loaded (one a line) and its running
// state, and holds the delegates a driver would call with a blocked site or an error.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SafeBrowsing
{
    public class WebFilter : IDisposable
    {
        public delegate void MessageDelegate(string ip);

        public delegate void ExceptionDelegate(string message);

        private HashSet<string> _sites = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private MessageDelegate _onBlocked;
        private ExceptionDelegate _onException;
        private bool _disposed;

        /// <summary>Binds the filter to the folder of the unpacked lists.</summary>
        public WebFilter(string databaseFolder)
        {
            if (!Directory.Exists(databaseFolder))
            {
                throw new DirectoryNotFoundException(databaseFolder);
            }
        }

        public bool IsRunning { get; private set; }

        /// <summary>
        /// Takes the sites of the list files (read now: the caller deletes them), less the white
        /// list. content is what a blocked page shows.
        /// </summary>
        public void Load(string content, List<string> whiteList, List<string> dbFiles)
        {
            if (_disposed) throw new ObjectDisposedException(nameof(WebFilter));
            _sites = new HashSet<string>(dbFiles.SelectMany(File.ReadAllLines).Select(l => l.Trim()).Where(l => l.Length > 0), StringComparer.OrdinalIgnoreCase);
            _sites.ExceptWith(whiteList);
        }

        public void ReloadWhiteList(List<string> whiteList)
        {
            _sites.ExceptWith(whiteList);
        }

        public void Start()
        {
            if (_disposed) throw new ObjectDisposedException(nameof(WebFilter));
            IsRunning = true;
        }

        public void Stop()
        {
            IsRunning = false;
        }

        public void RegisterDelegate(MessageDelegate onBlocked)
        {
            _onBlocked = onBlocked;
        }

        public void RegisterExceptionDelegate(ExceptionDelegate onException)
        {
            _onException = onException;
        }

        public void Dispose()
        {
            Stop();
            _onBlocked = null;
            _onException = null;
            _disposed = true;
        }
    }
}
