namespace DALLELOR
{
    partial class TooltipForm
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

        private void InitializeComponent()
        {
            this.lbText = new System.Windows.Forms.Label();
            this.lbClose = new System.Windows.Forms.Label();
            this.lbHeadLine = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbText
            // 
            this.lbText.AutoEllipsis = true;
            this.lbText.BackColor = System.Drawing.Color.Transparent;
            this.lbText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbText.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbText.ForeColor = System.Drawing.Color.White;
            this.lbText.Location = new System.Drawing.Point(0, 35);
            this.lbText.Name = "lbText";
            this.lbText.Size = new System.Drawing.Size(260, 105);
            this.lbText.TabIndex = 0;
            this.lbText.Text = "SelteTra locates documents containing potentially sensitive data, yet for your safety, does not delete them. These documents can be reviewed via the documents tab.";
            this.lbText.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbClose
            // 
            this.lbClose.AutoEllipsis = true;
            this.lbClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(26)))), ((int)(((byte)(37)))));
            this.lbClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbClose.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbClose.ForeColor = System.Drawing.Color.White;
            this.lbClose.Image = global::DALLELOR.Properties.Resources.close;
            this.lbClose.Location = new System.Drawing.Point(245, 2);
            this.lbClose.Name = "lbClose";
            this.lbClose.Size = new System.Drawing.Size(13, 13);
            this.lbClose.TabIndex = 35;
            this.lbClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lbHeadLine
            // 
            this.lbHeadLine.AutoEllipsis = true;
            this.lbHeadLine.BackColor = System.Drawing.Color.Transparent;
            this.lbHeadLine.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbHeadLine.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbHeadLine.ForeColor = System.Drawing.Color.White;
            this.lbHeadLine.Location = new System.Drawing.Point(0, 15);
            this.lbHeadLine.Name = "lbHeadLine";
            this.lbHeadLine.Size = new System.Drawing.Size(260, 20);
            this.lbHeadLine.TabIndex = 37;
            this.lbHeadLine.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // TooltipForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
            this.ClientSize = new System.Drawing.Size(260, 140);
            this.Controls.Add(this.lbHeadLine);
            this.Controls.Add(this.lbClose);
            this.Controls.Add(this.lbText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TooltipForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "TooltipForm";
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lbClose;
        public System.Windows.Forms.Label lbText;
        public System.Windows.Forms.Label lbHeadLine;
    }
}
