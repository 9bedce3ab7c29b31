/*
 * Captures paste into this TextBox and hands the clipboard contents to subscribers instead of
 * inserting them. When the paste message arrives, the default handling is skipped. The trimmed
 * clipboard text is raised through CallBackPasteDetected, along with the result of
 * Setup.Helper.CheckKey as IsValidFormat and the text split on hyphens. Every other message goes
 * to the base TextBox unchanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DALLELOR.UI
{
    class TextBoxExClipboard : TextBox
    {
        private const int WM_PASTE = 0x0302;
        public event EventHandler<TextBoxCustomEventArgs> CallBackPasteDetected;

        protected override void WndProc(ref Message m)
        {
            if (m.Msg != WM_PASTE)
            {
                base.WndProc(ref m);
                return;
            }

            // If reading the clipboard throws, for example because another process has it open,
            // the text stays empty and the event is still raised.
            var clipboardText = string.Empty;
            try
            {
                clipboardText = Clipboard.GetText().Trim();
            }
            catch (Exception)
            {
                ;
            }

            var check = Setup.Helper.CheckKey(clipboardText, false);
            var substrings = GetSubstrings(clipboardText);


            // Copying the delegate to a local first keeps a handler removed between the null check
            // and the call from causing a null invocation.
            var handler = this.CallBackPasteDetected;
            if (handler != null)
            {
                var e = new TextBoxCustomEventArgs();
                e.ClipboardText = clipboardText;
                e.IsValidFormat = check;
                e.SplittedStrings = substrings;
                handler(this, e);
            }
        }

        /// <summary>
        /// Process delimiter - text with using additional delimiter
        /// </summary>
        private Dictionary<int, string> GetSubstrings(string key)
        {
            // Keys are the zero-based positions of the pieces: "AB-CD-EF" gives {0:"AB", 1:"CD",
            // 2:"EF"}, text with no hyphen gives a single entry, and empty text gives {0:""}.
            Dictionary<int, string> list = new Dictionary<int, string>();

            var spts = key.Split('-');
            for (int i = 0; i < spts.Length; i++)
            {
                var item = spts[i];
                list.Add(i, item);
            }

            return list;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // The box takes focus as soon as it is pressed, before the base mouse handling runs.
            Focus();

            base.OnMouseDown(e);
        }
    }

    public class TextBoxCustomEventArgs : EventArgs
    {
        public string ClipboardText { get; set; }
        public bool IsValidFormat { get; set; }
        public Dictionary<int, string> SplittedStrings { get; set; }
    }
}
