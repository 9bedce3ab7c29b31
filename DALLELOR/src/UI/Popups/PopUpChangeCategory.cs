using System;
using System.Windows.Forms;
using DALLELOR.Translation;
using DALLELOR.UI.Screens;
using Util.Quarantine;

namespace DALLELOR.UI.Popups
{
    /// <summary>
    /// Picks a files vault category: the one to move items to, or (DeleteCategoryBehavior(true))
    /// the one to delete. OK leaves the pick in SelectedCategory.
    /// </summary>
    public class PopUpChangeCategory : PopUpVault
    {
        public MainWindow Main;

        private readonly ComboBox cbCategory = new ComboBox
        {
            DisplayMember = "Name",
            DropDownStyle = ComboBoxStyle.DropDownList,
            FlatStyle = FlatStyle.Flat,
            Width = 231
        };

        public PopUpChangeCategory(MainWindow owner) : base(owner)
        {
            Main = owner;
            cbCategory.BackColor = Skin.TextBox.BackColorCategory;
            cbCategory.ForeColor = Skin.GlobalTextColor;
            AddField(cbCategory);
            lbField.Text = Strings.TxtCategory;
            VisibleChanged += PopUpChangeCategory_VisibleChanged;
        }

        /// <summary>Preselected when the popup shows; the pick after OK.</summary>
        public QuarantineCategory SelectedCategory { get; set; }

        public void DeleteCategoryBehavior(bool delete)
        {
            lbHeadLine.Text = delete ? Strings.TxtDeleteCategory : Strings.ScreenFilesManager_btnEdit_MouseHover_ChangeCategory;
        }

        private void PopUpChangeCategory_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible)
                return;

            cbCategory.Items.Clear();
            foreach (var category in Main.Quarantine.Categories.List)
            {
                cbCategory.Items.Add(category);
            }
            cbCategory.SelectedIndex = Math.Max(0, cbCategory.Items.IndexOf(SelectedCategory));
        }

        protected override DialogResult OnOk()
        {
            SelectedCategory = (QuarantineCategory)cbCategory.SelectedItem;
            return DialogResult.OK;
        }
    }
}
