/*
 * Lets the user type a name and add a new quarantine category to the owner window's quarantine
 * list. The constructor stores the owner, centres the dialog, and applies skin colours and
 * localized text. OK stays disabled until the name is non-blank and not already a category. OK or
 * Enter creates the category with the owner's next category index and appends it, while Cancel and
 * the close button clear the box and close with a Cancel result.
 */
#region Directives

using System;

using System.Windows.Forms;
using DALLELOR.Translation;
using DALLELOR.UI.Screens;
using Util;
using Util.Quarantine;

#endregion Directives

namespace DALLELOR.UI.Popups
{//KREIRANJE KATEGORIJA

    public partial class PopUpAddCategory : Form
    {//KLASA KOJA SLUZI ZA DODAVANJE KATEGORIJA

        public MainWindow Main;

        

        #region Constructor

        public PopUpAddCategory(MainWindow owner)
        {
            InitializeComponent();

            if (owner == null)
                return;

            // OK starts disabled because the box is empty; txtName_TextChanged turns it on once
            // the name is valid.
            btnOk.Enabled = false;

            Owner = Main = owner;
            StartPosition = FormStartPosition.CenterParent;

            Location = Window.CenterParentLoc(owner, this);

            // This overrides the designer's Multiline, so Return no longer inserts a newline and
            // only reaches txtName_KeyDown.
            txtName.Multiline = txtName.AutoSize = false;

            SetSkin();
            SetText();
        }

        #endregion Constructor

        #region Methods

        private void SetSkin()
        {
            lbHeadLine.ForeColor = Skin.LightTextColor;
            lbName.ForeColor = Skin.GlobalTextColor;

            btnOk.TextDisabledColor = Skin.Button.DisabledTextColorOrangeButton;
            btnOk.TextColor = Skin.Button.TextColor;
            btnCancel.TextDisabledColor = Skin.Button.DisabledTextColor;
            btnCancel.TextColor = Skin.Button.TextColor;

            // With the border the same colour as the background, the border is not visible.
            txtName.BorderColor = txtName.BackColor = Skin.TextBox.BackColorCategory;
            txtName.ForeColor = Skin.GlobalTextColor;

            this.btnClose.BackColor = Skin.BtnCloseColor;
            this.btnClose.FlatAppearance.MouseOverBackColor = Skin.FlatAppearanceMouseOverBackColor;
            btnOk.TextDisabledColor = Skin.Button.DisabledTextColorOrangeButton;
        }

        private void SetText()
        {
            lbHeadLine.Text = Strings.TitleAddCategory;
            lbName.Text = Strings.TxtName + ":";

            btnCancel.Text = Strings.Btn_Cancel;
            btnOk.Text = Strings.Warning_OKButton;
        }

        #endregion Methods

        #region Events

        void btnCancel_Click(object sender, EventArgs e)
        {
            txtName.Text = string.Empty;

            DialogResult = DialogResult.Cancel;
            Close();
        }

        void btnOk_Click(object sender, EventArgs e)
        {
            // The index is read from the owner's quarantine at click time.
            QuarantineCategory category = new QuarantineCategory(txtName.Text, Main.Quarantine.GetNextCategoryIndex);
            Main.Quarantine.Categories.Add(category);

            txtName.Text = string.Empty;

            DialogResult = DialogResult.OK;
            Close();
        }

        void txtName_TextChanged(object sender, EventArgs e)
        {
            // For example, "   " has TextLength 3 but is whitespace, so OK stays off, and a name
            // the list already holds is rejected too.
            if (txtName.TextLength > 0 && !string.IsNullOrWhiteSpace(txtName.Text) && !Main.Quarantine.Categories.HasCategory(txtName.Text))
                btnOk.Enabled = true;
            else
                btnOk.Enabled = false;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing goes through the Cancel path, so the box is cleared and DialogResult is
            // Cancel.
            this.btnCancel_Click(null, null);
        }

        void txtName_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter follows the same validity rule as the OK button.
            if (!btnOk.Enabled)
                return;

            if (e.KeyCode == Keys.Return)
                btnOk_Click(null, null);
        }

        void PopUpAddCategory_VisibleChanged(object sender, EventArgs e)
        {
            // This runs on both show and hide, so a reused instance reopens with an empty, focused
            // box.
            txtName.Clear();
            txtName.Focus();
        }

        #endregion Events
    }
}
