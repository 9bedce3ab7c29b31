using System;

namespace DALLELOR.UI.Screens
{
    /// <summary>A user's scheduled scan as the settings screen reads it back from its task.</summary>
    public class ScanTask
    {
        public ScanTask(bool enabled)
        {
            Enabled = enabled;
        }

        public bool Enabled { get; set; }

        /// <summary>The task's argument: the scan-area mask.</summary>
        public string Arguments { get; set; }

        /// <summary>The start of the task's first trigger.</summary>
        public DateTime StartDt { get; set; }
    }
}
