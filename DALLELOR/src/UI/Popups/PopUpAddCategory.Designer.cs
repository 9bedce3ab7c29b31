#region Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion Directives

namespace DALLELOR.UI.Popups
{
    partial class PopUpAddCategory
    {
        private IContainer components;

        private Label lbHeadLine;
        private TextBoxEx txtName;
        private Label lbName;
        private ImageButton btnCancel;
        private ImageButton btnOk;
        private Button btnClose;
        private PictureBox pbLogo;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lbHeadLine = new Label();
            this.txtName = new TextBoxEx();
            this.lbName = new Label();
            this.btnCancel = new ImageButton();
            this.btnOk = new ImageButton();
            this.btnClose = new Button();
            this.pbLogo = new PictureBox();
            ((ISupportInitialize)(this.btnCancel)).BeginInit();
            ((ISupportInitialize)(this.btnOk)).BeginInit();
            ((ISupportInitialize)(this.pbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // lbHeadLine
            // 
            this.lbHeadLine.BackColor = Color.Transparent;
            this.lbHeadLine.Font = new Font("Trebuchet MS", 14F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbHeadLine.ForeColor = Color.White;
            this.lbHeadLine.Location = new Point(0, 80);
            this.lbHeadLine.Name = "lbHeadLine";
            this.lbHeadLine.Size = new Size(450, 24);
            this.lbHeadLine.TabIndex = 124;
            this.lbHeadLine.Text = "Add Category*";
            this.lbHeadLine.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtName
            // 
            this.txtName.BackColor = Color.FromArgb(3, 97, 103);
            this.txtName.BorderColor = Color.FromArgb(177, 199, 224);
            this.txtName.BorderStyle = BorderStyle.None;
            this.txtName.Font = new Font("Trebuchet MS", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtName.ForeColor = Color.White;
            this.txtName.Location = new Point(137, 137);
            this.txtName.MaxLength = 260;
            this.txtName.Multiline = true;
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(231, 20);
            this.txtName.TabIndex = 207;
            this.txtName.TextChanged += new EventHandler(this.txtName_TextChanged);
            this.txtName.KeyDown += new KeyEventHandler(this.txtName_KeyDown);
            // 
            // lbName
            // 
            this.lbName.BackColor = Color.Transparent;
            this.lbName.Font = new Font("Trebuchet MS", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbName.ForeColor = Color.Fuchsia;
            this.lbName.Location = new Point(5, 138);
            this.lbName.Name = "lbName";
            this.lbName.Size = new Size(124, 18);
            this.lbName.TabIndex = 206;
            this.lbName.Text = "Name*:";
            this.lbName.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.Transparent;
            this.btnCancel.HeaderButton = false;
            this.btnCancel.HorizontalniPomakTexta = 0;
            this.btnCancel.Image = Properties.Resources.btn_main_color3_normal;
            this.btnCancel.ImageDisabled = Properties.Resources.btn_disabled;
            this.btnCancel.ImageNormal = Properties.Resources.btn_main_color3_normal;
            this.btnCancel.ImagePressed = Properties.Resources.btn_main_color3_pressed;
            this.btnCancel.ImageTracking = Properties.Resources.btn_main_color3_hover;
            this.btnCancel.InitialImage = Properties.Resources.btn_main_color3_normal;
            this.btnCancel.IsPressed = false;
            this.btnCancel.Location = new Point(240, 190);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(115, 30);
            this.btnCancel.SizeMode = PictureBoxSizeMode.StretchImage;
            this.btnCancel.TabIndex = 212;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "Cancel*";
            this.btnCancel.TextAlignment = ContentAlignment.MiddleCenter;
            this.btnCancel.TextAlternateColor = Color.White;
            this.btnCancel.TextColor = Color.White;
            this.btnCancel.TextDisabledColor = Color.FromArgb(80, 255, 255, 255);
            this.btnCancel.TextFont = new Font("Trebuchet MS", 10F, FontStyle.Bold);
            this.btnCancel.TextHoverColor = Color.White;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = Color.Transparent;
            this.btnOk.HeaderButton = false;
            this.btnOk.HorizontalniPomakTexta = 0;
            this.btnOk.Image = Properties.Resources.btn_main_color1_normal;
            this.btnOk.ImageDisabled = Properties.Resources.btn_disabled;
            this.btnOk.ImageNormal = Properties.Resources.btn_main_color1_normal;
            this.btnOk.ImagePressed = Properties.Resources.btn_main_color1_pressed;
            this.btnOk.ImageTracking = Properties.Resources.btn_main_color1_hover;
            this.btnOk.InitialImage = Properties.Resources.btn_main_color1_normal;
            this.btnOk.IsPressed = false;
            this.btnOk.Location = new Point(100, 190);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(115, 30);
            this.btnOk.SizeMode = PictureBoxSizeMode.StretchImage;
            this.btnOk.TabIndex = 211;
            this.btnOk.TabStop = false;
            this.btnOk.Text = "Ok*";
            this.btnOk.TextAlignment = ContentAlignment.MiddleCenter;
            this.btnOk.TextAlternateColor = Color.White;
            this.btnOk.TextColor = Color.White;
            this.btnOk.TextDisabledColor = Color.FromArgb(80, 255, 255, 255);
            this.btnOk.TextFont = new Font("Trebuchet MS", 10F, FontStyle.Bold);
            this.btnOk.TextHoverColor = Color.White;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnClose
            // 
            this.btnClose.AutoSize = true;
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 64, 64);
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new Font("Trebuchet MS", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Image = Properties.Resources.close;
            this.btnClose.Location = new Point(424, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(25, 25);
            this.btnClose.TabIndex = 213;
            this.btnClose.TabStop = false;
            this.btnClose.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // pbLogo
            // 
            this.pbLogo.BackColor = Color.Transparent;
            this.pbLogo.Image = Properties.Resources.logo_reg;
            this.pbLogo.Location = new Point(125, 10);
            this.pbLogo.Margin = new Padding(0);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new Size(200, 60);
            this.pbLogo.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbLogo.TabIndex = 215;
            this.pbLogo.TabStop = false;
            // 
            // PopUpAddCategory
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackgroundImage = Properties.Resources.popup_add_category;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(450, 240);
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.lbHeadLine);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PopUpAddCategory";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "PopUpAddCategory";
            this.VisibleChanged += new EventHandler(this.PopUpAddCategory_VisibleChanged);
            ((ISupportInitialize)(this.btnCancel)).EndInit();
            ((ISupportInitialize)(this.btnOk)).EndInit();
            ((ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
