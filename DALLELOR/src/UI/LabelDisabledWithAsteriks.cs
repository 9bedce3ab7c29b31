/*
 * Label that, when enabled, prefixes its text with a larger coloured asterisk, and when disabled
 * draws plain text in the skin's disabled colour.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DALLELOR.UI
{
    internal class LabelDisabledWithAsteriks : Label
    {
        /// <summary>False draws the enabled text plainly, without the asterisk.</summary>
        public bool Asteriks { get; set; } = true;

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Enabled)
            {
                if (Text != null && Asteriks)
                {
                    // The asterisk uses a 17pt Trebuchet MS font and the text uses its own Font,
                    // drawn 3 pixels lower. Each piece starts 2 pixels before the previous piece's
                    // measured end, so they sit close together.
                    var text = new string[] {"*", Text};
                    var brushes = new SolidBrush[]
                        {new SolidBrush(Skin.List.AsteriksColor), new SolidBrush(ForeColor)};
                    var fontBig = new Font("Trebuchet MS", 17, FontStyle.Regular);
                    var fonts = new Font[] {fontBig, Font};
                    float locationX = ClientRectangle.X;
                    var locationY = ClientRectangle.Y;
                    for (var i = 0; i < text.Length; i++)
                    {
                        e.Graphics.DrawString(text[i], fonts[i], brushes[i], locationX, locationY + (i * 3));
                        locationX += e.Graphics.MeasureString(text[i], fonts[i]).Width - 2;
                    }
                    // Only the font and brushes created here are disposed; the control's own Font
                    // stays in use.
                    fontBig.Dispose();
                    foreach (var brush in brushes)
                        brush.Dispose();
                }
                else
                    base.OnPaint(e);

                return;
            }
            using (Brush b = new SolidBrush(Skin.LabelDisabledTextColor))
                e.Graphics.DrawString(Text, Font, b, ClientRectangle.X + 1, ClientRectangle.Y);
        }
    }
}
