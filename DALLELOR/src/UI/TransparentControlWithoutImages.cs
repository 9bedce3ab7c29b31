/*
 * Draws text straight onto the control's window so that whatever lies beneath shows through.
 * CreateParams adds a transparent extended window style, and background painting is replaced by a
 * call to OnTextChanged(null). Every background paint and every text change therefore clears the
 * window graphics and redraws Text across the client area, aligned by the two alignment
 * properties. Redraw recreates the native window to force a fresh paint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DALLELOR.UI.Screens;
using Util;

namespace DALLELOR.UI
{
    using static MainWindow;

    public class TransparentControlWithoutImages : Control
    {
        public TransparentControlWithoutImages()
        {
            // Turn on transparency support and turn off the background color of this panel
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
            Margin = new Padding(0, 0, 0, 0);
        }

        [DllImport("user32")]
        private static extern bool InvalidateRect(IntPtr hwnd, IntPtr rect, bool bErase);

        #region Properties

        private ContentAlignment _textAlignmentH = ContentAlignment.MiddleCenter;
        private ContentAlignment _textAlignmentV = ContentAlignment.MiddleCenter;

        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                // 0x20 is the WS_EX_TRANSPARENT extended style, which makes the window paint after
                // its siblings so their content beneath it shows through.
                cp.ExStyle |= 0x20;
                return cp;
            }
        }

        [Category("Appearance")]
        public ContentAlignment TextAlignmentHorizontal
        {
            set { _textAlignmentH = value; }
            get { return _textAlignmentH; }
        }

        [Category("Appearance")]
        public ContentAlignment TextAlignmentVertical
        {
            set { _textAlignmentV = value; }
            get { return _textAlignmentV; }
        }
        #endregion

        #region Overrides

        protected override void OnTextChanged(EventArgs e)
        {
            // Before the handle exists or after disposal nothing is drawn, and base.OnTextChanged
            // is not called either, so TextChanged subscribers get no notice then.
            if (IsHandleCreated && !IsDisposed)
            {
                var ratio = DpiRatio;

                using (StringFormat strFormat = new StringFormat())
                {
                    using (var gg = CreateGraphics())
                    {
                        gg.Clear(Color.Transparent);

                        // Text Alignment
                        strFormat.Alignment = TextAlignmentHorizontal.ConvertContentAlignmentToHorizontalStringAlignment();
                        // The horizontal property supplies the StringFormat's Alignment and the
                        // vertical one its LineAlignment, both converted by extension methods.
                        strFormat.LineAlignment = TextAlignmentVertical.ConvertContentAlignmentToVerticalStringAlignment();
                        gg.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

                        var txtSize = TextRenderer.MeasureText(Text, Font);

                        // The text is laid out in the full ClientRectangle, so alignment is
                        // relative to the whole control.
                        using (var brush = new SolidBrush(ForeColor))
                            gg.DrawString(Text, Font, brush, ClientRectangle, strFormat);
                    }
                }
                base.OnTextChanged(e);
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // The base background paint is never called, and each background paint also raises
            // TextChanged to subscribers with null event args.
            OnTextChanged(null); // No need to draw the background
        }

        #endregion

        #region Methods

        public void Redraw()
        {
            // Recreating the handle destroys and rebuilds the native window, which applies
            // CreateParams again and repaints the control.
            RecreateHandle();
        }

        #endregion
    }
}
