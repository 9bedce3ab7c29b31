using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DALLELOR.UI.Screens;

namespace DALLELOR.UI.Popups
{
    /// <summary>
    /// A MessageDialog with a link under its text; a click on the link raises LinkClicked and
    /// leaves the dialog open.
    /// </summary>
    public class MessageDialogClickAble : MessageDialog
    {
        public event Action LinkClicked;

        public MessageDialogClickAble(Form owner, string text, string title, string linkText, int autoCloseSeconds, List<string> files)
            : base(owner, text, title, false, autoCloseSeconds)
        {
            var link = new LinkLabel
            {
                AutoSize = true,
                BackColor = Color.Transparent,
                Font = lMessage.Font,
                LinkColor = lMessage.ForeColor,
                Location = new Point(lMessage.Left, lMessage.Bottom),
                Text = linkText
            };
            link.LinkClicked += (s, e) => LinkClicked?.Invoke();
            Controls.Add(link);
        }
    }
}
