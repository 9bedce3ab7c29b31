/*
 * Shows one VPN location as a clickable row: a flag picture on the left and a country label on the
 * right, coloured from Skin.VpnColors. The constructor stores the flag, country and index, clears
 * the labels and hides the whole row. Nothing appears until UpdateVpnElement copies the stored
 * values into the controls and makes them visible. Clicks on the row, the flag, either label or
 * the name panel all go through Item_Click, which raises VpnClickedEvent with the index given at
 * construction. The other handlers paint one-pixel borders and an owner-drawn tooltip in the same
 * skin colours.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

using Brush = System.Drawing.Brush;
using Point = System.Drawing.Point;
using Color = System.Drawing.Color;

namespace DALLELOR.UI
{
    public sealed class VpnElement : UserControl
    {
        private IContainer components;
        public Font TextFont { get; set; }

        public delegate void VpnClickedDel(long index);
        public event VpnClickedDel VpnClickedEvent;

        private ToolTip _toolTip;
        private readonly Color _bordersAndBackColorAroundImages = Skin.VpnColors.BordersAndBackColorAroundImages;
        private Image _flag;
        private string _country;
        private string _city;
        private string _ip;
        /// <summary>
        /// Identifies this row to VpnClickedEvent subscribers; set once in the constructor and read
        /// by every click handler.
        /// </summary>
        private long _index;
        private const int Delay = 10;
        private TransparentPanel transparentPanelImage;
        private PictureBox pbFlag;
        private TransparentFlowPanel fpName;
        private Label lbName;
        private Label lbNameValue;
        private TransparentTableLayoutPanel transparentTableLayoutPanel1;

        public VpnElement(Image flag, string country, string city, Padding margin, long index)
        {
            InitializeComponent();

            _flag = flag;
            _country = country;
            _city = city;
            _index = index;

            this.BackColor = Skin.VpnColors.BackColorUserControl;

            fpName.BackColor = Color.Transparent;
            pbFlag.BackColor = Color.Transparent;
            transparentTableLayoutPanel1.BackColor = transparentPanelImage.BackColor
                = Skin.VpnColors.BordersAndBackColorAroundImages;

            lbName.ForeColor = Skin.VpnColors.TextColorItems;
            lbNameValue.ForeColor = Skin.VpnColors.TextColorItems;

            // Wipes the designer placeholder texts, so the labels stay blank until
            // UpdateVpnElement fills lbName.
            lbName.Text = lbNameValue.Text = string.Empty;
            fpName.Visible = false;

            this.Visible = false;

            // Copies the caller's four sides into a new Padding, replacing the zero margin set by
            // InitializeComponent.
            this.Margin = new Padding(margin.Left, margin.Top, margin.Right, margin.Bottom);

            // Each child control receives its own clicks, so the same handler is attached to every
            // child as well as to the row itself; all of them read the _index field.
            this.pbFlag.Click += delegate (object sender, EventArgs eventArgs)
            {
                Item_Click(sender, eventArgs, _index);
            };

            this.lbName.Click += delegate (object sender, EventArgs eventArgs)
            {
                Item_Click(sender, eventArgs, _index);
            };

            this.lbNameValue.Click += delegate (object sender, EventArgs eventArgs)
            {
                Item_Click(sender, eventArgs, _index);
            };

            fpName.MouseClick += delegate (object sender, MouseEventArgs eventArgs)
            {
                Item_Click(sender, eventArgs, _index);
            };

            this.Click += delegate (object sender, EventArgs eventArgs)
            {
                Item_Click(sender, eventArgs, _index);
            };
        }

        /// <summary>
        /// Does nothing when there are no subscribers; subscribers get only the index, not the
        /// sender.
        /// </summary>
        private void Item_Click(object sender, EventArgs eventArgs, long index)
        {
            if (VpnClickedEvent != null)
                VpnClickedEvent(index);
        }

        /// <summary>
        /// Must be called after construction for the row to show. lbNameValue is cleared so only
        /// the country appears, and Refresh repaints at once instead of waiting for the next paint
        /// cycle.
        /// </summary>
        public void UpdateVpnElement()
        {
            this.Visible = true;
            pbFlag.Image = _flag;
            lbName.Text = _country;
            lbNameValue.Text = string.Empty;
            fpName.Visible = true;
            this.Refresh();
        }

        /// <summary>
        /// Outlines the panel's client area with a one-pixel solid border in the skin's border
        /// colour; any other sender is ignored.
        /// </summary>
        private void fpLabels_Paint(object sender, PaintEventArgs e)
        {
            TransparentFlowPanel panel = sender as TransparentFlowPanel;
            if (panel != null)
            {
                ControlPaint.DrawBorder(e.Graphics, panel.ClientRectangle, Skin.VpnColors.BordersAndBackColorAroundImages,
                    ButtonBorderStyle.Solid);
            }
        }

        /// <summary>
        /// Only for lbNameValue, sizes the tooltip to its text as measured in 9-point Trebuchet MS,
        /// the font toolTip_Draw renders with, so the box fits the text.
        /// </summary>
        private void toolTip_Popup(object sender, PopupEventArgs e)
        {
            if (e.AssociatedControl == lbNameValue)
            {
                using (Font f = new Font("Trebuchet MS", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))))
                {
                    using (var g = e.AssociatedControl.CreateGraphics())
                    {
                        e.ToolTipSize = TextRenderer.MeasureText(_toolTip.GetToolTip(e.AssociatedControl), f);
                    }
                }
            }
        }

        private void toolTip_Draw(object sender, DrawToolTipEventArgs e)
        {
            var bg = new SolidBrush(Skin.VpnColors.BackColorAroundValues);
            var pb = new System.Drawing.Pen(Skin.VpnColors.TextColorItems);

            var foreBrush = new SolidBrush(Skin.VpnColors.TextColorItems);

            if (e.AssociatedControl == lbNameValue)
            {
                int toolTipWidth;
                string display = e.ToolTipText;
                using (Font f = new Font("Trebuchet MS", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))))
                {
                    using (var g = e.AssociatedControl.CreateGraphics())
                    {
                        toolTipWidth = TextRenderer.MeasureText(g, display, f).Width;
                    }
                }

                // The background keeps the tooltip's height but takes the measured text width.
                Rectangle rect = new Rectangle(e.Bounds.X, e.Bounds.Y, toolTipWidth, e.Bounds.Height);
                e.Graphics.FillRectangle(bg, rect);
                // The two polylines form a one-pixel frame: the left and top edges, then the
                // bottom and right edges. For a width of 80 and a height of 20 they run
                // (0,19)-(0,0)-(79,0) and (0,19)-(79,19)-(79,0).
                e.Graphics.DrawLines(pb, new[]
                {
                    new Point(0, rect.Height-1),
                    new Point(0, 0),
                    new Point(rect.Width-1, 0)
                });
                e.Graphics.DrawLines(pb, new[]
                {
                    new Point(0, rect.Height-1),
                    new Point(rect.Width-1, rect.Height-1),
                    new Point(rect.Width-1, 0)
                });

                using (StringFormat sf = new StringFormat())
                {
                    sf.Alignment = StringAlignment.Near;
                    sf.LineAlignment = StringAlignment.Near;
                    sf.HotkeyPrefix = HotkeyPrefix.None;
                    sf.FormatFlags = StringFormatFlags.NoWrap;
                    sf.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;

                    using (Font f = new Font("Trebuchet MS", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))))
                    {
                        e.Graphics.DrawString(display, f, foreBrush, rect.X, rect.Y);
                    }
                }
            }
        }

        /// <summary>
        /// Draws the same one-pixel border as fpLabels_Paint, set side by side, each side 1 pixel
        /// wide in the colour cached in _bordersAndBackColorAroundImages.
        /// </summary>
        private void fpLabels_Paint_1(object sender, PaintEventArgs e)
        {
            TransparentFlowPanel panel = sender as TransparentFlowPanel;
            if (panel != null)
            {
                Rectangle rect = new Rectangle(panel.ClientRectangle.X, panel.ClientRectangle.Y, panel.ClientRectangle.Width, panel.ClientRectangle.Height);
                ControlPaint.DrawBorder(e.Graphics, rect, _bordersAndBackColorAroundImages, 1,
                    ButtonBorderStyle.Solid, _bordersAndBackColorAroundImages, 1, ButtonBorderStyle.Solid,
                    _bordersAndBackColorAroundImages, 1, ButtonBorderStyle.Solid,
                    _bordersAndBackColorAroundImages, 1, ButtonBorderStyle.Solid);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 233x34 row as a two-column table that fills the control. Column 0 sizes to
        /// the 40x34 flag panel; column 1 takes the rest and holds the name panel, with lbName
        /// followed by lbNameValue. Scaling follows screen DPI and painting is double-buffered.
        /// </summary>
        private void InitializeComponent()
        {
            this.transparentTableLayoutPanel1 = new DALLELOR.UI.TransparentTableLayoutPanel();
            this.fpName = new DALLELOR.UI.TransparentFlowPanel();
            this.lbName = new System.Windows.Forms.Label();
            this.lbNameValue = new System.Windows.Forms.Label();
            this.transparentPanelImage = new DALLELOR.UI.TransparentPanel();
            this.pbFlag = new System.Windows.Forms.PictureBox();
            this.transparentTableLayoutPanel1.SuspendLayout();
            this.fpName.SuspendLayout();
            this.transparentPanelImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbFlag)).BeginInit();
            this.SuspendLayout();
            // 
            // transparentTableLayoutPanel1
            // 
            this.transparentTableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.transparentTableLayoutPanel1.ColumnCount = 2;
            this.transparentTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.transparentTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.transparentTableLayoutPanel1.Controls.Add(this.fpName, 1, 0);
            this.transparentTableLayoutPanel1.Controls.Add(this.transparentPanelImage, 0, 0);
            this.transparentTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.transparentTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.transparentTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.transparentTableLayoutPanel1.Name = "transparentTableLayoutPanel1";
            this.transparentTableLayoutPanel1.RowCount = 1;
            this.transparentTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.transparentTableLayoutPanel1.Size = new System.Drawing.Size(233, 34);
            this.transparentTableLayoutPanel1.TabIndex = 3;
            // 
            // fpName
            // 
            this.fpName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.fpName.Controls.Add(this.lbName);
            this.fpName.Controls.Add(this.lbNameValue);
            this.fpName.Location = new System.Drawing.Point(40, 10);
            this.fpName.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.fpName.Name = "fpName";
            this.fpName.Size = new System.Drawing.Size(190, 18);
            this.fpName.TabIndex = 11;
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbName.ForeColor = System.Drawing.Color.White;
            this.lbName.Location = new System.Drawing.Point(0, 0);
            this.lbName.Margin = new System.Windows.Forms.Padding(0);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(42, 18);
            this.lbName.TabIndex = 12;
            this.lbName.Text = "Name:";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbNameValue
            // 
            this.lbNameValue.AutoSize = true;
            this.lbNameValue.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNameValue.ForeColor = System.Drawing.Color.White;
            this.lbNameValue.Location = new System.Drawing.Point(42, 0);
            this.lbNameValue.Margin = new System.Windows.Forms.Padding(0);
            this.lbNameValue.Name = "lbNameValue";
            this.lbNameValue.Size = new System.Drawing.Size(98, 18);
            this.lbNameValue.TabIndex = 6;
            this.lbNameValue.Text = "123456789012345";
            this.lbNameValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // transparentPanelImage
            // 
            this.transparentPanelImage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.transparentPanelImage.BackColor = System.Drawing.Color.Gray;
            this.transparentPanelImage.Controls.Add(this.pbFlag);
            this.transparentPanelImage.Location = new System.Drawing.Point(0, 0);
            this.transparentPanelImage.Margin = new System.Windows.Forms.Padding(0);
            this.transparentPanelImage.Name = "transparentPanelImage";
            this.transparentPanelImage.Size = new System.Drawing.Size(40, 34);
            this.transparentPanelImage.TabIndex = 2;
            // 
            // pbFlag
            // 
            this.pbFlag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pbFlag.BackColor = System.Drawing.Color.Transparent;
            this.pbFlag.Location = new System.Drawing.Point(7, 8);
            this.pbFlag.Margin = new System.Windows.Forms.Padding(0);
            this.pbFlag.Name = "pbFlag";
            this.pbFlag.Size = new System.Drawing.Size(25, 17);
            this.pbFlag.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbFlag.TabIndex = 0;
            this.pbFlag.TabStop = false;
            // 
            // VpnElement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Controls.Add(this.transparentTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "VpnElement";
            this.Size = new System.Drawing.Size(233, 34);
            this.transparentTableLayoutPanel1.ResumeLayout(false);
            this.fpName.ResumeLayout(false);
            this.fpName.PerformLayout();
            this.transparentPanelImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbFlag)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
