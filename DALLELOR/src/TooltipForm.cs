/*
 * Small borderless tooltip window owned by a MainWindow and skinned when built; clicking its close
 * label hands the closing back to that main window.
 */
using System;
using System.Windows.Forms;
using DALLELOR.UI;
using DALLELOR.UI.Screens;
using MainWindow = DALLELOR.UI.Screens.MainWindow;

namespace DALLELOR
{
    public partial class TooltipForm : Form
    {
        MainWindow Main { get; set; }

        public TooltipForm(MainWindow main)
        {
            InitializeComponent();

            this.TopMost = true;
            // As the owner, main keeps this window above itself and minimizes it along with
            // itself.
            this.Owner = main;
            this.Main = main;

            lbText.BackColor
                = lbClose.BackColor
                = BackColor
                = Skin.TooltipBackColor;

            lbText.ForeColor
                = lbClose.ForeColor
                = lbHeadLine.ForeColor
                = Skin.GlobalTextColor;

            this.TopMost = false;


        }


        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing goes through MainWindow rather than Close, so the main window does the
            // teardown.
            Main.CloseTooltipForm();
        }
    }
}
