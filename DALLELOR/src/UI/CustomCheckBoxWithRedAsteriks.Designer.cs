using System;
using System.Windows.Forms;
using DALLELOR.Properties;

namespace DALLELOR.UI {
	partial class CustomCheckBoxWithRedAsteriks {
		private System.ComponentModel.IContainer components;

		private protected LabelDisabledWithAsteriks lText;
		private PictureBox imgGlyph;
		private TransparentTablePanel transparentTablePanel1;

		#region Component Designer generated code
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.transparentTablePanel1 = new DALLELOR.UI.TransparentTablePanel();
			this.lText = new DALLELOR.UI.LabelDisabledWithAsteriks();
			this.imgGlyph = new System.Windows.Forms.PictureBox();
			this.transparentTablePanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgGlyph)).BeginInit();
			this.SuspendLayout();
			// 
			// transparentTablePanel1
			// 
			this.transparentTablePanel1.AutoSize = true;
			this.transparentTablePanel1.ColumnCount = 2;
			this.transparentTablePanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.transparentTablePanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.transparentTablePanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.transparentTablePanel1.Controls.Add(this.lText, 1, 0);
			this.transparentTablePanel1.Controls.Add(this.imgGlyph, 0, 0);
			this.transparentTablePanel1.Location = new System.Drawing.Point(0, 0);
			this.transparentTablePanel1.Margin = new System.Windows.Forms.Padding(0);
			this.transparentTablePanel1.Name = "transparentTablePanel1";
			this.transparentTablePanel1.RowCount = 1;
			this.transparentTablePanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.transparentTablePanel1.Size = new System.Drawing.Size(225, 25);
			this.transparentTablePanel1.TabIndex = 3;
			// 
			// lText
			// 
			this.lText.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lText.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(0)));
			this.lText.ForeColor = System.Drawing.Color.White;
			this.lText.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lText.Location = new System.Drawing.Point(15, 3);
			this.lText.Margin = new System.Windows.Forms.Padding(0);
			this.lText.Name = "lText";
			this.lText.Size = new System.Drawing.Size(210, 18);
			this.lText.TabIndex = 3;
			this.lText.Text = "Some text";
			this.lText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lText.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
			this.lText.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
			// 
			// imgGlyph
			// 
			this.imgGlyph.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.imgGlyph.BackColor = System.Drawing.Color.Transparent;
			this.imgGlyph.Image = global::DALLELOR.Properties.Resources.checkbox_check2;
			this.imgGlyph.Location = new System.Drawing.Point(0, 7);
			this.imgGlyph.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
			this.imgGlyph.Name = "imgGlyph";
			this.imgGlyph.Size = new System.Drawing.Size(15, 15);
			this.imgGlyph.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.imgGlyph.TabIndex = 0;
			this.imgGlyph.TabStop = false;
			this.imgGlyph.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
			this.imgGlyph.MouseEnter += new System.EventHandler(this.OnMouseEnter);
			this.imgGlyph.MouseLeave += new System.EventHandler(this.OnMouseLeave);
			this.imgGlyph.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
			// 
			// CustomCheckBoxWithRedAsteriks
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoSize = true;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(64)), ((int)(64)), ((int)(64)));
			this.Controls.Add(this.transparentTablePanel1);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "CustomCheckBoxWithRedAsteriks";
			this.Size = new System.Drawing.Size(225, 26);
			this.Load += new System.EventHandler(this.OnLoad);
			this.transparentTablePanel1.ResumeLayout(false);
			this.transparentTablePanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgGlyph)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
