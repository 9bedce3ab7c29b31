using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DALLELOR.UI
{
    /// <summary>
    /// Shows one of Images by IssueCount: Images[IssueCount / ErrorRange], the last one past the
    /// end, as LabelCtp does.
    /// </summary>
    public class LevelIndicator : PictureBox
    {
        private int _errorRange = 5;
        private int _issueCount;

        public List<Image> Images { get; set; } = new List<Image>();

        public int ErrorRange
        {
            get { return _errorRange; }
            set
            {
                if (value == 0)
                    return;
                _errorRange = value;
            }
        }

        public int IssueCount
        {
            get { return _issueCount; }
            set
            {
                _issueCount = value;
                if (Images == null || Images.Count == 0)
                    return;
                var level = System.Math.Max(0, System.Math.Min(_issueCount / _errorRange, Images.Count - 1));
                Image = Images[level];
            }
        }
    }
}
