using System;
using System.Drawing;
using System.Windows.Forms;
using DALLELOR.Translation;

namespace DALLELOR.UI.Popups
{
    /// <summary>
    /// Asks where decrypted files go. OK with no folder chosen: back to their original places;
    /// Yes: into the folder chosen with the "..." button (NewDefaultPath); Cancel: nowhere.
    /// </summary>
    public class PopUpSelectDirectory : PopUpVault
    {
        private readonly TextBox txtPath = new TextBox { BorderStyle = BorderStyle.None, ReadOnly = true, TabStop = false, Width = 200 };
        private readonly Button btnBrowse = new Button { FlatStyle = FlatStyle.Flat, Location = new Point(342, 135), Size = new Size(26, 24), Text = "..." };
        private readonly FolderBrowserDialog dlgFolder = new FolderBrowserDialog();

        public PopUpSelectDirectory(Form owner) : base(owner)
        {
            txtPath.BackColor = Skin.TextBox.BackColorCategory;
            txtPath.ForeColor = btnBrowse.ForeColor = Skin.GlobalTextColor;
            AddField(txtPath);
            Controls.Add(btnBrowse);
            btnBrowse.Click += btnBrowse_Click;
            lbHeadLine.Text = Strings.ScreenFilesManager_btnDelete_MouseHover_DecryptFiles;
            lbField.Text = Strings.Location + ":";
            VisibleChanged += (sender, e) => txtPath.Text = string.Empty;
        }

        /// <summary>The chosen folder; read when the popup returned Yes.</summary>
        public string NewDefaultPath { get; private set; }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (dlgFolder.ShowDialog(this) == DialogResult.OK)
            {
                txtPath.Text = dlgFolder.SelectedPath;
            }
        }

        protected override DialogResult OnOk()
        {
            NewDefaultPath = txtPath.Text;
            return txtPath.TextLength == 0 ? DialogResult.OK : DialogResult.Yes;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                dlgFolder.Dispose();
            base.Dispose(disposing);
        }
    }
}
