/*
 * Paints an image and centered text on a control that leaves its own background unpainted, so what
 * lies behind shows through. Assigning Image stores it and rebuilds the native window to force a
 * repaint. Drawing scales both rectangles by MainWindow.DpiRatio and colors the text from Skin.
 */
using DALLELOR.UI.Screens;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using Util;

// ReSharper disable once CheckNamespace
namespace DALLELOR.UI {

    public class TransparentControl : Control {

        private Image _image;

        public TransparentControl() {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
            Margin = new Padding(0);
        }

        protected override CreateParams CreateParams {
            get {
                CreateParams cp = base.CreateParams;
                // Adds the Win32 WS_EX_TRANSPARENT extended style, so windows beneath are painted
                // first and stay visible around the image.
                cp.ExStyle |= 0x20;
                return cp;
            }
        }

        protected override void OnPaint(PaintEventArgs e) {

            if (_image != null) {

                float ratio = MainWindow.DpiRatio;

                e.Graphics.DrawImage(
                    _image,
                    new Rectangle(0, 0, (int)(Width * ratio), (int)(Height * ratio)),
                    new Rectangle(0, 0, (int)(_image.Width * ratio), (int)(_image.Height * ratio)),
                    GraphicsUnit.Pixel);

                using (var sf = new StringFormat()) {

                    sf.Alignment = ContentAlignment.MiddleCenter.ConvertContentAlignmentToHorizontalStringAlignment();
                    sf.LineAlignment = ContentAlignment.MiddleCenter.ConvertContentAlignmentToVerticalStringAlignment();

                    e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

                    Size size = TextRenderer.MeasureText(Text, Font);

                    // Centers on the scaled image, not the control: a 100-pixel-wide image at
                    // ratio 1.5 with 40-pixel text gives x = 75 - 20 = 55.
                    int x = (int)((_image.Width * ratio) / 2f) - (size.Width / 2);
                    int y = (int)((_image.Height * ratio) / 2f) - (size.Height / 2);
                    Rectangle rect = new Rectangle(x, y, size.Width, size.Height);
                    using (var brush = new SolidBrush(Skin.ScanSpinnerColor)) {
                        e.Graphics.DrawString(Text, Font, brush, rect, sf);
                    }
                }
            }
        }

        /// <summary>
        /// Left empty on purpose; erasing here would cover the content meant to show through.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e) {
        }

        public void Redraw() {
            RecreateHandle();
        }

        public Image Image {
            get { return _image; }
            set {
                _image = value;
                Redraw();
            }
        }
    }
}
