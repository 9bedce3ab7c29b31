using System.Drawing;
using System.Windows.Forms;
using DALLELOR.Properties;

namespace DALLELOR.UI
{
    partial class CategoryCombo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lSelectedItem = new System.Windows.Forms.Label();
            this.btnDropdown = new System.Windows.Forms.Button();
            this.lbBottom = new System.Windows.Forms.Label();
            this.lbRight = new System.Windows.Forms.Label();
            this.lbLeft = new System.Windows.Forms.Label();
            this.lbTop = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lSelectedItem
            // 
            this.lSelectedItem.BackColor = System.Drawing.Color.Transparent;
            this.lSelectedItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lSelectedItem.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lSelectedItem.ForeColor = System.Drawing.Color.Black;
            this.lSelectedItem.Location = new System.Drawing.Point(1, 1);
            this.lSelectedItem.Margin = new System.Windows.Forms.Padding(0);
            this.lSelectedItem.Name = "lSelectedItem";
            this.lSelectedItem.Size = new System.Drawing.Size(156, 24);
            this.lSelectedItem.TabIndex = 20;
            this.lSelectedItem.Text = "label1";
            this.lSelectedItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lSelectedItem.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // btnDropdown
            // 
            this.btnDropdown.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnDropdown.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDropdown.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnDropdown.FlatAppearance.BorderSize = 0;
            this.btnDropdown.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(20, 240, 240, 240);
            this.btnDropdown.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(60, 240, 240, 240);
            this.btnDropdown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDropdown.Image = global::DALLELOR.Properties.Resources.combo_arrow;
            this.btnDropdown.Location = new System.Drawing.Point(157, 1);
            this.btnDropdown.Margin = new System.Windows.Forms.Padding(0);
            this.btnDropdown.Name = "btnDropdown";
            this.btnDropdown.Size = new System.Drawing.Size(29, 24);
            this.btnDropdown.TabIndex = 19;
            this.btnDropdown.UseVisualStyleBackColor = false;
            // 
            // lbBottom
            // 
            this.lbBottom.BackColor = System.Drawing.Color.DodgerBlue;
            this.lbBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbBottom.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBottom.Location = new System.Drawing.Point(1, 25);
            this.lbBottom.Margin = new System.Windows.Forms.Padding(0);
            this.lbBottom.Name = "lbBottom";
            this.lbBottom.Size = new System.Drawing.Size(185, 1);
            this.lbBottom.TabIndex = 24;
            this.lbBottom.Text = "label1";
            this.lbBottom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbRight
            // 
            this.lbRight.BackColor = System.Drawing.Color.DodgerBlue;
            this.lbRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbRight.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbRight.Location = new System.Drawing.Point(186, 1);
            this.lbRight.Margin = new System.Windows.Forms.Padding(0);
            this.lbRight.Name = "lbRight";
            this.lbRight.Size = new System.Drawing.Size(1, 25);
            this.lbRight.TabIndex = 23;
            this.lbRight.Text = "label1";
            this.lbRight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbLeft
            // 
            this.lbLeft.BackColor = System.Drawing.Color.DodgerBlue;
            this.lbLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbLeft.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLeft.Location = new System.Drawing.Point(0, 1);
            this.lbLeft.Margin = new System.Windows.Forms.Padding(0);
            this.lbLeft.Name = "lbLeft";
            this.lbLeft.Size = new System.Drawing.Size(1, 25);
            this.lbLeft.TabIndex = 22;
            this.lbLeft.Text = "label1";
            this.lbLeft.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTop
            // 
            this.lbTop.BackColor = System.Drawing.Color.DodgerBlue;
            this.lbTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbTop.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTop.Location = new System.Drawing.Point(0, 0);
            this.lbTop.Margin = new System.Windows.Forms.Padding(0);
            this.lbTop.Name = "lbTop";
            this.lbTop.Size = new System.Drawing.Size(187, 1);
            this.lbTop.TabIndex = 21;
            this.lbTop.Text = "label1";
            this.lbTop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CategoryCombo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lSelectedItem);
            this.Controls.Add(this.btnDropdown);
            this.Controls.Add(this.lbBottom);
            this.Controls.Add(this.lbRight);
            this.Controls.Add(this.lbLeft);
            this.Controls.Add(this.lbTop);
            this.Name = "CategoryCombo";
            this.Size = new System.Drawing.Size(187, 26);
            this.BackColorChanged += new System.EventHandler(this.EntryCombo_BackColorChanged);
            this.ForeColorChanged += new System.EventHandler(this.EntryCombo_ForeColorChanged);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Label lSelectedItem;
        private System.Windows.Forms.Button btnDropdown;
        public System.Windows.Forms.Label lbBottom;
        public System.Windows.Forms.Label lbRight;
        public System.Windows.Forms.Label lbLeft;
        public System.Windows.Forms.Label lbTop;
    }
}
