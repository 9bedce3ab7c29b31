/*
 * A label that draws a horizontal line in Skin.UnderlineColor near its bottom edge, then lets the
 * base Label paint its text on top.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DALLELOR.UI
{
  public  class CustomLabel : Label
    {
        private System.ComponentModel.IContainer components;

        protected override void OnPaint(PaintEventArgs e)
        {
            int underlineSize = 2;
            // The line sits underlineSize pixels above the client bottom and spans the full width;
            // a label 18 pixels high gets its line at y = 16.
            Point p1 = new Point(this.ClientRectangle.X, this.ClientRectangle.Height - underlineSize);
            Point p2 = new Point(this.ClientRectangle.Width, this.ClientRectangle.Height - underlineSize);

            using (Pen pen = new Pen(Skin.UnderlineColor))
            {
                e.Graphics.DrawLine(pen, p1, p2);
            }

            // The base paint runs after the line, so wherever text overlaps the line, the text is
            // drawn over it.
            base.OnPaint(e);
        }

         protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
