using System;
using System.Windows.Forms;

namespace DALLELOR.UI
{
    /// <summary>
    /// The time-of-day picker of the scheduler: a CustomDateTimePicker showing hours and minutes
    /// with up-down buttons.
    /// </summary>
    class Cdtpicker : CustomDateTimePicker
    {
        public event EventHandler TimeChanged;

        public Cdtpicker()
        {
            Format = DateTimePickerFormat.Custom;
            CustomFormat = "HH:mm";
            ShowUpDown = true;
        }

        public DateTime DateTimeScheduled => Value;

        protected override void OnValueChanged(EventArgs eventargs)
        {
            base.OnValueChanged(eventargs);
            TimeChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
