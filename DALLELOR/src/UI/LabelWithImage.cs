/*
 * A transparent user control shows two texts with a copy icon between them, laid out by a flow
 * panel. First and Second read and write the two labels' text. ForeColor passes the color on to
 * both labels. ShowImage hides or shows the icon.
 */
using System.ComponentModel;
using System.Drawing;
using DALLELOR.Properties;
using System.Windows.Forms;
using DALLELOR.UI.Screens;

namespace DALLELOR.UI
{
    /// <summary>
    /// Аналог Panel изображением и двумя строчками текста
    /// </summary>
    public class LabelWithImage : UserControl
    {
        private bool _visible;
        private Image _image;
        private IContainer components;
        private TransparentFlowPanel transparentFlowPanel1;
        public Label lbCell2;
        public PictureBox pbCopy;
        public Label lbSecond;
        private TransparentFlowPanel transparentFlowPanel2;
        private TransparentTableLayoutPanel transparentTableLayoutPanel1;

        /// <summary>
        /// Shows the First text, then the copy icon, then the Second text, flowing left to right
        /// and wrapping inside a transparent panel.
        /// </summary>
        public LabelWithImage()
        {
            InitializeComponent();
            // The icon scales with DPI and the result is truncated. For example, 22 × 1.25 = 27.5
            // gives 27 px.
            pbCopy.Size = new Size((int)(MainWindow.DpiRatio * 22), (int)(MainWindow.DpiRatio * 22));
        }

        /// <summary>
        /// The setter writes to lbCell2, which is AutoSize, so the label resizes to fit the text
        /// and the flow panel rearranges the controls that follow it.
        /// </summary>
        [Browsable(true)]
        [Category("Appearance")]
        [Description("Text to show on element.")]
        public string First
        {
            get { return lbCell2.Text; }
            set
            {
                lbCell2.Text = value;
                Invalidate();
            }
        }

        [Browsable(true)]
        [Category("Appearance")]
        [Description("Text to show on element.")]
        public string Second
        {
            get { return lbSecond.Text; }
            set
            {
                lbSecond.Text = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Each assignment recolors both labels, so a color set directly on one of the labels is
        /// replaced the next time this property is set.
        /// </summary>
        public override Color ForeColor
        {
            get { return base.ForeColor; }

            set
            {
                base.ForeColor = value;
                // Assigns the color to both labels directly so that they always match the control.
                lbCell2.ForeColor = ForeColor;
                lbSecond.ForeColor = ForeColor;
            }
        }

        public void ShowImage(bool show)
        {
            // A hidden control takes no space in a flow panel, so the Second text moves left to
            // follow the First.
            pbCopy.Visible = show;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// lbSecond carries a flow break, so the nested transparentFlowPanel2 always starts a new
        /// row below the texts. pbCopy is set to 22 × 22 here, and the constructor then rescales
        /// it.
        /// </summary>
        private void InitializeComponent()
        {
            this.transparentFlowPanel1 = new DALLELOR.UI.TransparentFlowPanel();
            this.transparentFlowPanel2 = new DALLELOR.UI.TransparentFlowPanel();
            this.transparentTableLayoutPanel1 = new DALLELOR.UI.TransparentTableLayoutPanel();
            this.lbCell2 = new System.Windows.Forms.Label();
            this.pbCopy = new System.Windows.Forms.PictureBox();
            this.lbSecond = new System.Windows.Forms.Label();
            this.transparentFlowPanel1.SuspendLayout();
            this.transparentFlowPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCopy)).BeginInit();
            this.SuspendLayout();
            // 
            // transparentFlowPanel1
            // 
            this.transparentFlowPanel1.Controls.Add(this.lbCell2);
            this.transparentFlowPanel1.Controls.Add(this.pbCopy);
            this.transparentFlowPanel1.Controls.Add(this.lbSecond);
            this.transparentFlowPanel1.Controls.Add(this.transparentFlowPanel2);
            this.transparentFlowPanel1.Location = new System.Drawing.Point(0, 0);
            this.transparentFlowPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.transparentFlowPanel1.Name = "transparentFlowPanel1";
            this.transparentFlowPanel1.Size = new System.Drawing.Size(227, 135);
            this.transparentFlowPanel1.TabIndex = 0;
            // 
            // transparentFlowPanel2
            // 
            this.transparentFlowPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.transparentFlowPanel2.AutoSize = true;
            this.transparentFlowPanel2.Controls.Add(this.transparentTableLayoutPanel1);
            this.transparentFlowPanel2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.transparentFlowPanel2.Location = new System.Drawing.Point(0, 76);
            this.transparentFlowPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.transparentFlowPanel2.Name = "transparentFlowPanel2";
            this.transparentFlowPanel2.Size = new System.Drawing.Size(0, 22);
            this.transparentFlowPanel2.TabIndex = 222;
            // 
            // transparentTableLayoutPanel1
            // 
            this.transparentTableLayoutPanel1.AutoSize = true;
            this.transparentTableLayoutPanel1.BackColor = System.Drawing.Color.DimGray;
            this.transparentTableLayoutPanel1.ColumnCount = 2;
            this.transparentTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.transparentTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.transparentTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.transparentTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.transparentTableLayoutPanel1.Name = "transparentTableLayoutPanel1";
            this.transparentTableLayoutPanel1.RowCount = 2;
            this.transparentTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.transparentTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.transparentTableLayoutPanel1.Size = new System.Drawing.Size(0, 22);
            this.transparentTableLayoutPanel1.TabIndex = 223;
            // 
            // lbCell2
            // 
            this.lbCell2.AutoSize = true;
            this.lbCell2.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCell2.Location = new System.Drawing.Point(0, 0);
            this.lbCell2.Margin = new System.Windows.Forms.Padding(0);
            this.lbCell2.Name = "lbCell2";
            this.lbCell2.Size = new System.Drawing.Size(226, 54);
            this.lbCell2.TabIndex = 3;
            this.lbCell2.Text = "To use a password from the Vault,\r\nclick the row of the relevant site, \r\nclick";
            this.lbCell2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbCopy
            // 
            this.pbCopy.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pbCopy.Image = global::DALLELOR.Properties.Resources.icon_copy;
            this.pbCopy.Location = new System.Drawing.Point(0, 54);
            this.pbCopy.Margin = new System.Windows.Forms.Padding(0);
            this.pbCopy.Name = "pbCopy";
            this.pbCopy.Size = new System.Drawing.Size(22, 22);
            this.pbCopy.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbCopy.TabIndex = 220;
            this.pbCopy.TabStop = false;
            // 
            // lbSecond
            // 
            this.lbSecond.AutoSize = true;
            this.transparentFlowPanel1.SetFlowBreak(this.lbSecond, true);
            this.lbSecond.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSecond.Location = new System.Drawing.Point(22, 54);
            this.lbSecond.Margin = new System.Windows.Forms.Padding(0);
            this.lbSecond.Name = "lbSecond";
            this.lbSecond.Size = new System.Drawing.Size(0, 18);
            this.lbSecond.TabIndex = 221;
            // 
            // LabelWithImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.transparentFlowPanel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "LabelWithImage";
            this.Size = new System.Drawing.Size(869, 289);
            this.transparentFlowPanel1.ResumeLayout(false);
            this.transparentFlowPanel1.PerformLayout();
            this.transparentFlowPanel2.ResumeLayout(false);
            this.transparentFlowPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCopy)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
