using System;
using System.Collections.Generic;

namespace DALLELOR.UI.Navigation
{
    /// <summary>
    /// Keeps at most one box of a group checked: checking one unchecks the others. All may be
    /// unchecked.
    /// </summary>
    public class RadioGroup
    {
        private readonly List<CustomCheckBox> _boxes = new List<CustomCheckBox>();

        public void AddRange(CustomCheckBox[] boxes)
        {
            foreach (var box in boxes)
            {
                _boxes.Add(box);
                box.CheckedChanged += OnCheckedChanged;
            }
        }

        private void OnCheckedChanged(object sender, EventArgs e)
        {
            if (!((CustomCheckBox)sender).Checked)
                return;
            foreach (var box in _boxes)
                if (box != sender)
                    box.Checked = false;
        }
    }
}
