/*
 * Handles the settings screen's events. On becoming visible it brings forward the panel that
 * matches the checked radio button and disables every apply button. Clicking a checked cell in the
 * scheduled-task list loads that task into the scheduler editor panel. Growth of the list resizes
 * a column. Hovering over the list sets or resets a tooltip. _fromStatusScreen is read once per
 * showing and then cleared.
 */
using System;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using DALLELOR.UI.ListView;
using Microsoft.Win32.TaskScheduler;
using Timer = System.Windows.Forms.Timer;
using Setup;

namespace DALLELOR.UI.Screens
{
    #region UserControl
    public partial class ScreenSettings : UserControl, ICentralized
    {
        #region Methods

        void OnVisibleChanged(object sender, EventArgs e)
        {
            if (!Visible)
                return;

            EnableOptions(LocalSettings.Regged);

            if (rbGeneral.Checked)
                pnlGeneral.BringToFront();

            if (rbScanAreas.Checked)
                pnlScanAreas.BringToFront();

            if (rbLog.Checked)
                pnlLogDetails.BringToFront();

            // With the scheduler tab selected, arriving from the status screen refreshes the
            // editor panel and skips the task list; otherwise the task list panel is shown.
            if (rbScheduler.Checked && !_fromStatusScreen)
            {
                pnlScheduler1.BringToFront();
            }
            else if (rbScheduler.Checked && _fromStatusScreen)
            {
                UpdatePanelScheduler();
                pnlScheduler2.BringToFront();
            }

            btnApply.Enabled = false;
            ToggleApplyGeneralButton(false);
            btnApplySchd.Enabled = false;

            // The flag only lasts for one showing, so the next showing opens the task list again.
            _fromStatusScreen = false;
        }

        private void ToggleApplyGeneralButton(bool enabled)
        {
	        btnApplyGeneral.Enabled = enabled;
        }

        private void OnSchdItemChanged(object source, ChangedEventArgs e)
        {
            if (e.ChangedType == ChangedTypes.SubItemChanged)
            {
                if (e.SubItem.Checked)
                {
                    // The check is undone right away, so the cell acts like a button rather than a
                    // lasting checkbox.
                    e.SubItem.Checked = !e.SubItem.Checked;
                    
                    var taskName = e.Item.SubItems[0].Text;
                    if (string.IsNullOrWhiteSpace(taskName))
                        return;

                    var task = FindTask(taskName);
                    if (task == null)
                        return;

                    // The task's fields are loaded between the false and true calls to
                    // ToggleEventHandlers.
                    ToggleEventHandlers(false);
                    ConvertToScanTask(task);
                    txtName.Clear();
                    
                    // strip the prefix: "<label>_Daily" becomes "Daily".
                    var strToReplace = string.Format("{0}_", LabelSetup.LabelNameNoSpace);
                    // A name that lacks the prefix is used unchanged, and _oldTaskName keeps the
                    // name as it was when loaded.
                    var newStr = task.Name.StartsWith(strToReplace) ? task.Name.Substring(strToReplace.Length) : task.Name;
                    _oldTaskName = newStr;
                    txtName.Text = newStr;

                    // The day checkboxes are enabled only when the weekly option is checked after
                    // loading.
                    chkMonday.SetEnabled(chkWeekly.Checked);
                    chkTuesday.SetEnabled(chkWeekly.Checked);
                    chkWednesday.SetEnabled(chkWeekly.Checked);
                    chkThursday.SetEnabled(chkWeekly.Checked);
                    chkFriday.SetEnabled(chkWeekly.Checked);
                    chkSaturday.SetEnabled(chkWeekly.Checked);
                    chkSunday.SetEnabled(chkWeekly.Checked);

                    // Apply starts enabled only if the loaded task already passes IsTaskValid.
                    btnApplySchd.Enabled = IsTaskValid;
                    ToggleEventHandlers(true);
                    pnlScheduler2.BringToFront();
                }
            }
            else if (e.ChangedType == ChangedTypes.ItemCollectionChanged)
            {
                // With more than eight items, column 2 is 158 scaled pixels wide, otherwise 174.
                // At a DpiRatio of 1.5 these are 237 and 261.
                if (listScheduledTasks.Items.Count > 8) // fix extra space suddenly occupied by the scrollbar
                    listScheduledTasks.Columns[2].Width = (int)(158 * MainWindow.DpiRatio);
                else
                    listScheduledTasks.Columns[2].Width = (int)(174 * MainWindow.DpiRatio);
            }
        }

        private void btnBlockingExclusionManager_Click(object sender, EventArgs e)
        {
            if (Main != null)
            {
                // An unregistered copy whose trial has expired goes to the BeforeClean screen
                // instead of the exclusion list.
                if (!LocalSettings.Regged && Main.IsTrialExpired)
                    Main.ShowScreen(ScreenControls.BeforeClean);
                else
                    Main.ShowScreen(ScreenControls.ScreenExtensionsWhiteList);
            }
        }

        private void listScheduler_HoverEvent(object source, HoverEventArgs e)
        {
            // An index of -1 means no item is under the pointer, so no tooltip is set.
            if (e.ItemIndex == -1)
                return;

            var text = listScheduledTasks.Items[e.ItemIndex].SubItems[e.ColumnIndex].Text;

            if (string.IsNullOrWhiteSpace(text))
                return;

            _tooltip.SetToolTip(listScheduledTasks, text);
        }

        private void listScheduler_MouseOverCell(object source, HoverEventArgs e)
        {
            // The tooltip is disposed and replaced with a new one, which clears any text set by
            // the hover handler.
            _tooltip.RemoveAll();
            _tooltip.Dispose();
            _tooltip = new ToolTip();
        }

        #endregion

        #region IDisposable
        protected override void Dispose(bool disposing)
        {
            // Components are released only on the disposing path. The base class is called in both
            // cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
    #endregion
}
