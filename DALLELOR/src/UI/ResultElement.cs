using System;
using System.Drawing;
using System.Windows.Forms;

namespace DALLELOR.UI
{
    /// <summary>
    /// One line of the breach results: a title and, on the right, an info text. A click anywhere
    /// on it raises ItemClicked.
    /// </summary>
    public class ResultElement : UserControl
    {
        private readonly Label _title = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(10, 0, 0, 0) };
        private readonly Label _info = new Label { Dock = DockStyle.Right, Width = 80, TextAlign = ContentAlignment.MiddleRight, Padding = new Padding(0, 0, 10, 0) };

        public event EventHandler ItemClicked;

        public ResultElement()
        {
            Size = new Size(560, 30);
            Font = new Font("Trebuchet MS", 9.75F);
            ForeColor = Skin.GlobalTextColor;
            Cursor = Cursors.Hand;
            Controls.Add(_title);
            Controls.Add(_info);
            _title.Click += (s, e) => OnClick(e);
            _info.Click += (s, e) => OnClick(e);
        }

        public string Title
        {
            get { return _title.Text; }
            set { _title.Text = value; }
        }

        public string InfoText
        {
            get { return _info.Text; }
            set { _info.Text = value; }
        }

        public ContentAlignment TextAlign
        {
            get { return _title.TextAlign; }
            set { _title.TextAlign = value; }
        }

        public DockStyle FillDockedContent
        {
            get { return _title.Dock; }
            set { _title.Dock = value; }
        }

        public bool InfoVisible
        {
            get { return _info.Visible; }
            set { _info.Visible = value; }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            ItemClicked?.Invoke(this, e);
        }
    }
}
