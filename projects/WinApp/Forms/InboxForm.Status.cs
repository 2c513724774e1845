/*
 * Drives the form's status bar. When shown, the form's own status items are merged into a host
 * strip; when hidden, the merge is undone, and the form's bar stays hidden either way. Labels show
 * who modified the data and when, a focused-row counter updated by the grid's focus-change event,
 * and messages passed through the base class.
 */
using System;
using System.Windows.Forms;

using Caltevan.Windows.Forms;

namespace WinApp.Forms
{
    public partial class InboxForm : ChildForm
    {
        public override void ParentStatusStrip(StatusStrip strip, bool visible)
        {
            if (visible)
            {
                // Clearing the host strip first leaves only this form's merged items in it.
                strip.Items.Clear();
                ToolStripManager.Merge(this.statusBar, strip);
            }
            else
            {
                ToolStripManager.RevertMerge(strip, this.statusBar);
            }

            // The form's own bar stays hidden in both cases because its items appear in the host
            // strip.
            this.statusBar.Visible = false;
        }

        public override void ShowModified(string moduser, string moddate)
        {
            this.modifiedLabel.Text = moduser.Trim() + "  " + moddate.Trim();
        }

        private void UpdateRowCount(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            DevExpress.XtraGrid.Views.Base.BaseView grid = sender as DevExpress.XtraGrid.Views.Base.BaseView;
            if (grid == null || grid.DataRowCount == 0)
            {
                this.rowCountLabel.Text = string.Empty;
                return;
            }
            try
            {
                // A negative handle is not a data row position, so only the total is shown.
                if (e.FocusedRowHandle < 0)
                {
                    this.rowCountLabel.Text = grid.DataRowCount.ToString();
                }
                else
                {
                    // Row handles start at zero, so handle 4 of 20 rows shows "5 / 20".
                    this.rowCountLabel.Text = string.Format("{0} / {1}", (e.FocusedRowHandle + 1).ToString(), grid.DataRowCount.ToString());
                }
            }
            catch
            {
                this.rowCountLabel.Text = string.Empty;
            }
        }

        #region Message

        public override void ShowMessage(PanelMessageType type, string text, string info)
        {
            base.ShowMessage(this.messageLabel, this.infoLabel, type, text, info, Strings.SYSTEMERROR);
        }

        #endregion

        #region Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
