using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DALLELOR.Translation;
using Util;

namespace DALLELOR.UI.Popups
{
    /// <summary>
    /// The frame of the files vault popups that pick a category or a folder: logo, close button,
    /// headline, one labelled field, OK and Cancel. Closing gives Cancel.
    /// </summary>
    public class PopUpVault : Form
    {
        private IContainer components;
        private PictureBox pbLogo;
        private Button btnClose;
        protected Label lbHeadLine;
        protected Label lbField;
        private ImageButton btnOk;
        private ImageButton btnCancel;

        protected PopUpVault(Form owner)
        {
            InitializeComponent();

            if (owner == null)
                return;

            Owner = owner;
            StartPosition = FormStartPosition.CenterParent;
            Location = Window.CenterParentLoc(owner, this);

            lbHeadLine.ForeColor = Skin.LightTextColor;
            lbField.ForeColor = Skin.GlobalTextColor;
            btnOk.TextColor = btnCancel.TextColor = Skin.Button.TextColor;
            btnClose.BackColor = Skin.BtnCloseColor;
            btnClose.FlatAppearance.MouseOverBackColor = Skin.FlatAppearanceMouseOverBackColor;

            btnCancel.Text = Strings.Btn_Cancel;
            btnOk.Text = Strings.Warning_OKButton;
        }

        /// <summary>Places the field right of its label.</summary>
        protected void AddField(Control field)
        {
            field.Font = lbField.Font;
            field.Location = new Point(137, 136);
            Controls.Add(field);
        }

        /// <summary>The result OK gives.</summary>
        protected virtual DialogResult OnOk()
        {
            return DialogResult.OK;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            DialogResult = OnOk();
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pbLogo = new PictureBox();
            this.btnClose = new Button();
            this.lbHeadLine = new Label();
            this.lbField = new Label();
            this.btnOk = new ImageButton();
            this.btnCancel = new ImageButton();
            ((ISupportInitialize)(this.pbLogo)).BeginInit();
            ((ISupportInitialize)(this.btnOk)).BeginInit();
            ((ISupportInitialize)(this.btnCancel)).BeginInit();
            this.SuspendLayout();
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
            this.pbLogo.TabStop = false;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Image = Properties.Resources.close;
            this.btnClose.Location = new Point(424, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(25, 25);
            this.btnClose.TabStop = false;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnCancel_Click);
            // 
            // lbHeadLine
            // 
            this.lbHeadLine.BackColor = Color.Transparent;
            this.lbHeadLine.Font = new Font("Trebuchet MS", 14F, FontStyle.Bold);
            this.lbHeadLine.Location = new Point(0, 80);
            this.lbHeadLine.Name = "lbHeadLine";
            this.lbHeadLine.Size = new Size(450, 24);
            this.lbHeadLine.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbField
            // 
            this.lbField.BackColor = Color.Transparent;
            this.lbField.Font = new Font("Trebuchet MS", 10F);
            this.lbField.Location = new Point(5, 138);
            this.lbField.Name = "lbField";
            this.lbField.Size = new Size(124, 18);
            this.lbField.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = Color.Transparent;
            this.btnOk.Image = Properties.Resources.btn_main_color1_normal;
            this.btnOk.ImageDisabled = Properties.Resources.btn_disabled;
            this.btnOk.ImageNormal = Properties.Resources.btn_main_color1_normal;
            this.btnOk.ImagePressed = Properties.Resources.btn_main_color1_pressed;
            this.btnOk.ImageTracking = Properties.Resources.btn_main_color1_hover;
            this.btnOk.Location = new Point(100, 190);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(115, 30);
            this.btnOk.SizeMode = PictureBoxSizeMode.StretchImage;
            this.btnOk.TabStop = false;
            this.btnOk.TextAlignment = ContentAlignment.MiddleCenter;
            this.btnOk.TextFont = new Font("Trebuchet MS", 10F, FontStyle.Bold);
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.Transparent;
            this.btnCancel.Image = Properties.Resources.btn_main_color3_normal;
            this.btnCancel.ImageDisabled = Properties.Resources.btn_disabled;
            this.btnCancel.ImageNormal = Properties.Resources.btn_main_color3_normal;
            this.btnCancel.ImagePressed = Properties.Resources.btn_main_color3_pressed;
            this.btnCancel.ImageTracking = Properties.Resources.btn_main_color3_hover;
            this.btnCancel.Location = new Point(240, 190);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(115, 30);
            this.btnCancel.SizeMode = PictureBoxSizeMode.StretchImage;
            this.btnCancel.TabStop = false;
            this.btnCancel.TextAlignment = ContentAlignment.MiddleCenter;
            this.btnCancel.TextFont = new Font("Trebuchet MS", 10F, FontStyle.Bold);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // PopUpVault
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
            this.Controls.Add(this.lbField);
            this.Controls.Add(this.lbHeadLine);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "PopUpVault";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((ISupportInitialize)(this.pbLogo)).EndInit();
            ((ISupportInitialize)(this.btnOk)).EndInit();
            ((ISupportInitialize)(this.btnCancel)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
