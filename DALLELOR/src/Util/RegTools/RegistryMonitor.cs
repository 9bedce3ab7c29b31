using System;
using System.Text;
using System.Threading;
using Microsoft.Win32;

namespace Util.RegTools
{
    /// <summary>What a RegistryMonitor watches (the values of REG_NOTIFY_CHANGE_*).</summary>
    [Flags]
    public enum RegChangeNotifyFilter
    {
        /// <summary>A subkey added or deleted.</summary>
        Key = 1,
        Attribute = 2,
        /// <summary>A value added, deleted or changed.</summary>
        Value = 4,
        Security = 8
    }

    /// <summary>
    /// Raises RegChanged (on a pool thread) when the watched key or a key below it changes. It
    /// compares a snapshot of the subtree once a second: subkey names with Key, values with
    /// Value. A missing key reads as empty, so its creation and its deletion are changes too.
    /// </summary>
    public class RegistryMonitor : IDisposable
    {
        private readonly RegistryHive _hive;
        private readonly string _subKey;
        private readonly object _sync = new object();
        private Timer _timer;
        private string _snapshot;

        public RegistryMonitor(RegistryHive hive, string subKey)
        {
            _hive = hive;
            _subKey = subKey.TrimEnd('\\');
        }

        public RegChangeNotifyFilter RegChangeNotifyFilter { get; set; } =
            RegChangeNotifyFilter.Key | RegChangeNotifyFilter.Attribute | RegChangeNotifyFilter.Value | RegChangeNotifyFilter.Security;

        public event EventHandler RegChanged;

        public void Start()
        {
            lock (_sync)
            {
                if (_timer != null) return;
                _snapshot = Snapshot();
                _timer = new Timer(Poll, null, 1000, 1000);
            }
        }

        public void Dispose()
        {
            lock (_sync)
            {
                _timer?.Dispose();
                _timer = null;
            }
        }

        private void Poll(object state)
        {
            if (!Monitor.TryEnter(_sync)) return;
            bool changed;
            try
            {
                if (_timer == null) return;
                var now = Snapshot();
                changed = now != _snapshot;
                _snapshot = now;
            }
            finally
            {
                Monitor.Exit(_sync);
            }
            if (changed) RegChanged?.Invoke(this, EventArgs.Empty);
        }

        private string Snapshot()
        {
            var text = new StringBuilder();
            try
            {
                using (var root = RegistryKey.OpenBaseKey(_hive, RegistryView.Default))
                using (var key = root.OpenSubKey(_subKey))
                {
                    Append(key, text);
                }
            }
            catch (Exception)
            {
                // An unreadable key reads as empty.
            }
            return text.ToString();
        }

        private void Append(RegistryKey key, StringBuilder text)
        {
            if (key == null) return;
            if ((RegChangeNotifyFilter & RegChangeNotifyFilter.Value) != 0)
            {
                foreach (var name in key.GetValueNames())
                    text.Append(key.Name).Append('\\').Append(name).Append('=').Append(key.GetValue(name)).Append('\n');
            }
            foreach (var name in key.GetSubKeyNames())
            {
                if ((RegChangeNotifyFilter & RegChangeNotifyFilter.Key) != 0)
                    text.Append(key.Name).Append('\\').Append(name).Append('\n');
                using (var sub = key.OpenSubKey(name))
                {
                    Append(sub, text);
                }
            }
        }
    }
}
