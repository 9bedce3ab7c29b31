/*
 * Shows a borderless popup where the user enters a new password category name and tooltip notes,
 * then adds it through the owner's PasswordManager. Each name edit re-checks the text and enables
 * OK only for a non-blank name that HasCategory does not report. OK stores the id returned by
 * AddCategory in AddedCategoryId before closing with DialogResult.OK. Enter and Escape in the name
 * box act like OK and Cancel. Without an owner, the name check never passes, so OK stays disabled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DALLELOR.UI.Popups
{
    public class PopPasswordCategory : Form
    {
        /// <summary>
        /// Stays 0 unless OK added a category; read it only when the dialog returned
        /// DialogResult.OK.
        /// </summary>
        public int AddedCategoryId;
        /// <summary>
        /// Set only when an owner is given; the name check needs it, and the OK handler runs only
        /// after that check has passed.
        /// </summary>
        private Screens.MainWindow main;

        private IContainer components;
        private PictureBox pbLogo;
        private Button btnClose;
        private Label lbHeadLine;
        private Label lbName;
        private Label lbNotesTooltip;
        private TextBox txtName;
        private TextBox txtCatTooltip;
        private ImageButton btnOk;
        private ImageButton btnCancel;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		public PopPasswordCategory(Screens.MainWindow owner)
		{
            InitializeComponent();

            // Starts disabled because the name box is empty and TextChanged has not fired yet.
            this.btnOk.Enabled = false;            

            // With no owner, the rest of setup stops here and the remaining designer defaults stay in place.
            if (owner == null)
                return;

            this.Owner = main = owner;

            this.StartPosition = FormStartPosition.CenterParent;
            Util.Window.CenterParentLoc(owner, this);

            SetText();            
            // MaxLength limits only what the user types, not text assigned in code.
            txtName.MaxLength = 51;
            txtCatTooltip.MaxLength = 186;

            // Runs after InitializeComponent so the skin colors replace the designer's
            // close-button colors.
            btnClose.BackColor = Skin.BtnCloseColor;
            btnClose.FlatAppearance.MouseOverBackColor = Skin.FlatAppearanceMouseOverBackColor;
        }

        #region Text setting

        private void SetText()
        {
            // Replaces the designer's placeholder texts and colors with translated strings and
            // skin values.
            txtCatTooltip.ForeColor = txtName.ForeColor = lbNotesTooltip.ForeColor = lbName.ForeColor = Skin.GlobalTextColor;

            this.lbHeadLine.Text = Translation.Strings.TitleAddCategory;
            this.lbNotesTooltip.Text = Translation.Strings.NotesShownCategoryTooltip;
            this.lbName.Text = Translation.Strings.TxtName + ":";

            this.btnCancel.Text = Translation.Strings.Btn_Cancel;
            this.btnOk.Text = Translation.Strings.Warning_OKButton;

            this.txtCatTooltip.BackColor = this.txtName.BackColor = Skin.TextBox.PopupBackColor;
            this.btnCancel.TextColor = this.btnOk.TextColor = Skin.Button.TextColor;
            this.btnOk.TextDisabledColor = Skin.Button.DisabledTextColorOrangeButton;
        }
        #endregion

        #region Events
        /// <summary>
        /// Also wired to Cancel. DialogResult is not set here, so a modal caller gets Cancel, never
        /// OK.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Stored before DialogResult is set, so a caller that sees OK also finds the new id.
            AddedCategoryId = main.PasswordManager.AddCategory(txtName.Text, txtCatTooltip.Text, 0);
			this.DialogResult = DialogResult.OK;
            Close();
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            // Blank or whitespace-only names, and names HasCategory already reports, keep OK
            // disabled.
            if (main != null && txtName.TextLength > 0 && !string.IsNullOrWhiteSpace(txtName.Text))
            {
				// The untrimmed text is checked, so a name with extra spaces is looked up exactly
				// as typed.
				if (!main.PasswordManager.HasCategory(txtName.Text))
				{
					btnOk.Enabled = true;
					return;
				}
            }

            btnOk.Enabled = false;
        }
        #endregion


        private void txtName_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter behaves like Ok button
            if (e.KeyCode == Keys.Return && btnOk.Enabled)
            {
                // Keeps the Enter press from also being handled by the text box.
                e.SuppressKeyPress = true;
                // Reached only while OK is enabled, so Enter follows the same name rule as the
                // button.
                btnOk_Click(null, null);
                return;
            }

            // Escape behaves like Cancel button
            if (e.KeyCode == Keys.Escape)
            {
                // Set explicitly so callers can tell Escape apart from OK.
                this.DialogResult = DialogResult.Cancel;
                Close();
                return;
            }
		}

        /// <summary>
        /// Only txtName gets key handlers, so Enter and Escape work only while it has focus.
        /// </summary>
        private void InitializeComponent()
        {
            this.pbLogo = new PictureBox();
            this.btnClose = new Button();
            this.lbHeadLine = new Label();
            this.lbName = new Label();
            this.lbNotesTooltip = new Label();
            this.txtName = new TextBox();
            this.txtCatTooltip = new TextBox();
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
            this.pbLogo.Location = new Point(123, 7);
            this.pbLogo.Margin = new Padding(0);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new Size(200, 60);
            this.pbLogo.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbLogo.TabIndex = 120;
            this.pbLogo.TabStop = false;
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
            this.btnClose.TabIndex = 121;
            this.btnClose.TabStop = false;
            this.btnClose.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // lbHeadLine
            // 
            this.lbHeadLine.BackColor = Color.Transparent;
            this.lbHeadLine.Font = new Font("Trebuchet MS", 14F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbHeadLine.ForeColor = Color.White;
            this.lbHeadLine.Location = new Point(0, 80);
            this.lbHeadLine.Name = "lbHeadLine";
            this.lbHeadLine.Size = new Size(450, 24);
            this.lbHeadLine.TabIndex = 122;
            this.lbHeadLine.Text = "Add Category*";
            this.lbHeadLine.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbName
            // 
            this.lbName.AutoEllipsis = true;
            this.lbName.BackColor = Color.Transparent;
            this.lbName.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbName.ForeColor = Color.White;
            this.lbName.Location = new Point(5, 147);
            this.lbName.Name = "lbName";
            this.lbName.Size = new Size(95, 18);
            this.lbName.TabIndex = 123;
            this.lbName.Text = "Name*:";
            this.lbName.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbNotesTooltip
            // 
            this.lbNotesTooltip.AutoEllipsis = true;
            this.lbNotesTooltip.BackColor = Color.Transparent;
            this.lbNotesTooltip.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbNotesTooltip.ForeColor = Color.White;
            this.lbNotesTooltip.Location = new Point(35, 180);
            this.lbNotesTooltip.Name = "lbNotesTooltip";
            this.lbNotesTooltip.Size = new Size(405, 18);
            this.lbNotesTooltip.TabIndex = 124;
            this.lbNotesTooltip.Text = "Notes shown in category tooltip*:";
            // 
            // txtName
            // 
            this.txtName.BackColor = Color.FromArgb(73, 85, 99);
            this.txtName.BorderStyle = BorderStyle.FixedSingle;
            this.txtName.Font = new Font("Trebuchet MS", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtName.ForeColor = Color.White;
            this.txtName.Location = new Point(102, 146);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(309, 21);
            this.txtName.TabIndex = 205;
            this.txtName.TextChanged += new EventHandler(this.txtName_TextChanged);
            this.txtName.KeyDown += new KeyEventHandler(this.txtName_KeyDown);
            // 
            // txtCatTooltip
            // 
            this.txtCatTooltip.BackColor = Color.FromArgb(73, 85, 99);
            this.txtCatTooltip.BorderStyle = BorderStyle.FixedSingle;
            this.txtCatTooltip.Font = new Font("Trebuchet MS", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtCatTooltip.ForeColor = Color.White;
            this.txtCatTooltip.Location = new Point(35, 201);
            this.txtCatTooltip.Multiline = true;
            this.txtCatTooltip.Name = "txtCatTooltip";
            this.txtCatTooltip.Size = new Size(376, 54);
            this.txtCatTooltip.TabIndex = 206;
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
            this.btnOk.Location = new Point(102, 266);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(115, 30);
            this.btnOk.SizeMode = PictureBoxSizeMode.StretchImage;
            this.btnOk.TabIndex = 209;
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
            this.btnCancel.Location = new Point(239, 266);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(115, 30);
            this.btnCancel.SizeMode = PictureBoxSizeMode.StretchImage;
            this.btnCancel.TabIndex = 210;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "Cancel*";
            this.btnCancel.TextAlignment = ContentAlignment.MiddleCenter;
            this.btnCancel.TextAlternateColor = Color.White;
            this.btnCancel.TextColor = Color.White;
            this.btnCancel.TextDisabledColor = Color.FromArgb(80, 255, 255, 255);
            this.btnCancel.TextFont = new Font("Trebuchet MS", 10F, FontStyle.Bold);
            this.btnCancel.TextHoverColor = Color.White;
            this.btnCancel.Click += new EventHandler(this.btnClose_Click);
            // 
            // PopPasswordCategory
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackgroundImage = Properties.Resources.popup_password_master;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(450, 320);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtCatTooltip);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lbNotesTooltip);
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.lbHeadLine);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pbLogo);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PopPasswordCategory";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "PopPasswordCategory";
            ((ISupportInitialize)(this.pbLogo)).EndInit();
            ((ISupportInitialize)(this.btnOk)).EndInit();
            ((ISupportInitialize)(this.btnCancel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
	}
}
