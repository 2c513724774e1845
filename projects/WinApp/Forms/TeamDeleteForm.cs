using System;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Permissions;

using Caltevan.Common;
using Caltevan.Data.Rules;
using Pellavo.Data.Rules;
using Caltevan.Windows.Forms;
using Caltevan.XtraEditors;
using Pellavo.Data.Common;

#pragma warning disable 1591

namespace WinApp.Forms {
    /// <summary>
    /// A dialog form to determine if a record will be deleted or not.
    /// </summary>
    public partial class TeamDeleteForm : BaseForm {
			
        /// <summary>
        /// TeamDeleteForm constructor.
        /// </summary>
        public TeamDeleteForm() {
            // Must run first, because the label texts changed below come from the form resources.
            InitializeComponent();
            // Adjust for buttons's size
            Utility.ScaleEditorButton(this);
            // Replace option message
            lblConfirmMsgWarn.Text = lblConfirmMsgWarn.Text.Replace(StringResources.GetString(116660049), StringResources.GetString(116660074));
            lblConfirmMsgDel.Text = lblConfirmMsgDel.Text.Replace(StringResources.GetString(116660049), StringResources.GetString(116660074));
            // Declare new method delegate
            this.idsItemName.Properties.FillLookUpTable += new FillLookUpTableEventHandler(LookUpEditFillTable);
        }
			
        #region Dispose
			
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
			
        #endregion
			
        #region Button events
			
        /// <summary>
        /// Closes the form with a Yes result when the user pressed the OK button.
        /// </summary>
        private void BtnOkClick(object sender, EventArgs e) {
            // Setting DialogResult on a modal form closes it.
            DialogResult = DialogResult.Yes;
        }
			
        /// <summary>
        /// Closes the form with a No result when the user pressed the Cancel button.
        /// </summary>
        private void BtnCancelClick(object sender, EventArgs e) {
            DialogResult = DialogResult.No;
        }
			
        #endregion
			
        #region ProcessDialogKey
			
        /// <summary>
        /// Process esc key for close Form without removing the item.
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            // Escape is handled only when the form is shown modally. It returns Cancel, which
            // differs from the No set by the Cancel button, and returning true stops further key
            // processing.
            if (keyData == Keys.Escape && Modal) {
                DialogResult = DialogResult.Cancel;
            } else {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }
			
        #endregion
        
        #region Operations
        
        /// <summary>
        /// Sent the item identifier to delete.
        /// </summary>
        /// <param name="itemId">The item identifier.</param>
        public void SetItemId(int itemId) {
            LoadItem(itemId);
        }
				
        /// <summary>
        /// Return the item identifier that was selected as replacement.
        /// </summary>
        public int NewItemId {
            // A null EditValue converts to 0, so without a chosen replacement this returns 0.
            get { return Convert.ToInt32(idsItemName.EditValue); }
        }
        #endregion
			
				
        #region Internal Procedures
		
        /// <summary>
        /// Current state: 0 error, 1 can be deleted, 2 cannot be deleted.
        /// </summary>
        private int mode;
			
        /// <summary>
        /// Loads the item to delete and checks whether it can be deleted.
        /// </summary>
        private void LoadItem(int itemId) {
            mode = 0;
            try {
                // drSel only receives the looked-up values and is never added to the table.
                TeamTableRow drSel = teamDataSet.TeamTable.NewRow();
                if (DataTableRules.LookupData(DbConfig.DbSettings, teamDataSet.TeamTable, itemId, drSel)) {
                    // mode is set only when the lookup finds the team. Otherwise it stays 0 and
                    // the form shows the error state.
                    mode = (teamRules.CanDeleteData(itemId)) ? 1 : 2;
                    teIDset.EditValue = Field.ToString(drSel.ValAbbrev) + StringResources.GetString(116656306) + Field.ToString(drSel.ValName);
                }
                teamDataSet.TeamTable.Clear();
                // The table was just cleared, so the list shows nothing until a lookup refills it.
                // This filter on the team ID column, built from itemId, then applies to every row
                // those lookups add.
                teamBindingSource.Filter = teamDataSet.TeamTable.ColTeamID.ColumnName + StringResources.GetString(116673913) + itemId.ToString();
            } catch (Exception ex) {
                Logger.LogError(ex);
                ShowMessage(PanelMessageType.Error, Strings.GETERROR, ex.ToString());
            } finally {
                // Runs on success and on failure, so the buttons and header always match mode.
                // After an exception, mode is still 0 and OK stays disabled.
                RedrawWindow(mode, true);
            }
        }

        private void AcEnableDeleteButtonUpdate(object sender, EventArgs e) {
            // Runs on each action update, so OK follows the current replacement choice. The header
            // text is not rewritten here.
            RedrawWindow(mode, false);
        }

        private void RedrawWindow(int state, bool updateHeader) {
            switch (state) {
                case 1: {
                        //canDelete
                        if (updateHeader) {
                            lblHeaderText.Text = lblConfirmMsgDel.Text;
                        }
                        btnOk.Enabled = true;
                        idsItemName.Enabled = false;
                        idsItemName.Properties.Appearance.BackColor = SystemColors.Control;
                        pnlHeader.BackColor = Color.FromArgb(205, 237, 211);
                        pnlHeader.BackColor2 = pnlHeader.BackColor;
                        break;
                    }

                case 2: {
                        //cantDelete
                        if (updateHeader) {
                            lblHeaderText.Text = lblConfirmMsgWarn.Text;
                        }
                        // In this state a replacement must be chosen before OK is allowed. The
                        // lookup is left enabled so the user can pick one.
                        btnOk.Enabled = Field.HasValue(idsItemName.EditValue);
                        pnlHeader.BackColor = SystemColors.Info;
                        pnlHeader.BackColor2 = pnlHeader.BackColor;
                        break;
                    }

                default: {
                        //error
                        btnOk.Enabled = false;
                        idsItemName.Enabled = false;
                        idsItemName.Properties.Appearance.BackColor = SystemColors.Control;
                        pnlHeader.BackColor = SystemColors.Window;
                        pnlHeader.BackColor2 = SystemColors.Control;
                        break;
                    }
            }
        }
			
        private void LookUpEditFillTable(object sender, FillLookUpTableEventArgs e) {
            // An empty search text drops earlier results. Otherwise new matches are added to the
            // rows already in the table.
            if (e.DisplayValue.ToString().Length == 0)
                teamDataSet.TeamTable.Clear();

            TeamTableRow filter = teamDataSet.TeamTable.NewRow();		
            filter.ValAbbrev = Field.LikeValue(e.DisplayValue);

            // Loads teams whose abbreviation matches the typed text into teamDataSet, which feeds
            // the list through teamBindingSource.
            DataSetRules.SeekDataDirect(DbConfig.DbSettings, teamDataSet, filter, null);
        }

        /// <summary>
        /// Sent a status messsage.
        /// </summary>
        public override void ShowMessage(PanelMessageType type, string text, string info) {
            base.ShowMessage(STmessage, STdetails, type, text, info, Strings.SYSTEMERROR);
        }
        #endregion
    }

}

#pragma warning restore 1591
