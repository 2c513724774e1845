/*
 * Runs a modal dialog for deleting a taxon. The caller passes the taxon to SetTaxonId, which looks
 * up its active name, decides whether it can be deleted, and puts the form into one of three view
 * states through SetView. The user may pick a replacement name in edtMatchNamn, whose drop-down
 * list FillLookUpTable refills from the typed text, and may choose an option in optAction. The
 * actionOK Update event reapplies the current state, so the OK button follows the selection. After
 * closing, the caller reads DialogResult, NewTaxonId and CreateSyn.
 */
namespace WinApp.Forms
{
    using System;
    using System.Security.Permissions;
    using System.Windows.Forms;
    using Caltevan.Common;
    using Caltevan.Data.Rules;
    using Caltevan.Windows.Forms;
    using Caltevan.XtraEditors;
    using Pellavo.Data.Common;
    using Pellavo.Data.Rules;

    using DevExpress.XtraEditors.Controls;

    public partial class TaxaDeleteForm : BaseForm
    {
        /// <summary>
        /// View state set by FetchData and read by SetView: 0 when nothing was found or the lookup
        /// failed, 1 when CanDeleteData allows deletion, 2 otherwise.
        /// </summary>
        private int _taxonId = 0;
        private TaxonDataSetRules _activeDataRules = new TaxonDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);

        public TaxaDeleteForm()
        {
            this.InitializeComponent();
            Utility.ScaleEditorButton(this);
            Utility.ScaleEditorButton(this, components);
            // Replacing the STORF placeholder here, before FetchData runs, matters because SetView
            // copies these texts into lblHeader.
            this.lblTitle1.Text = this.lblTitle1.Text.Replace(Strings.STORF, Strings.TAXONADMIN);
            this.lblTitle2.Text = this.lblTitle2.Text.Replace(Strings.STORF, Strings.TAXONADMIN);
            this.edtMatchNamn.Properties.FillLookUpTable += this.FillLookUpTable;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.Width = this.Width + 1;
        }

        private void OKClick(object sender, System.EventArgs ea)
        {
            // OK yields Yes, the cancel button No and Escape Cancel, so callers can tell the three
            // apart.
            this.DialogResult = DialogResult.Yes;
        }

        private void AvbrytClick(object sender, System.EventArgs ea)
        {
            this.DialogResult = DialogResult.No;
        }

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes a modal dialog with Cancel and returns true so the key goes no
            // further; other keys, and non-modal use, go to the base handling.
            if ((keyData == Keys.Escape) && this.Modal)
            {
                this.DialogResult = DialogResult.Cancel;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }

            return true;
        }

        public void SetTaxonId(int taxonId)
        {
            FetchData(taxonId);
        }

        public int NewTaxonId
        {
            get
            {
                // EditValue holds the TaxonID of the chosen row, the lookup's ValueMember;
                // Convert.ToInt32 turns a null value into 0.
                return Convert.ToInt32(this.edtMatchNamn.EditValue);
            }
        }

        public bool CreateSyn
        {
            get
            {
                // True when the selected radio item's value is the boxed int 0; in state 1 SetView
                // selects 0 whenever a match name is chosen.
                return Convert.ToBoolean(this.optAction.EditValue.Equals(0));
            }
        }

        private void FetchData(int id)
        {
            // Reset first so that an exception before the lookup succeeds leaves state 0, and the
            // finally block then disables the dialog.
            this._taxonId = 0;

            try
            {
                TaxonName01ViewRow taxonNameView = this.taxonSeekDataSet.TaxonName01View.NewRow();
                object activeNameId = this._activeDataRules.GetActiveNameId(id);

                if (DataTableRules.LookupData(DbConfig.DbSettings, this.taxonSeekDataSet.TaxonName01View, new[] { activeNameId }, taxonNameView))
                {
                    this._taxonId = this._activeDataRules.CanDeleteData(id) ? 1 : 2;
                    this.edtHitta.EditValue = taxonNameView.ValTaxonName;
                }

                // The row used for the lookup is discarded and the list is limited to rows with
                // this taxon id; for id 42 the filter reads "<TaxonID column> = 42".
                this.taxonSeekDataSet.TaxonName01View.Clear();
                this.taxonNameBindingSource.Filter = this.taxonSeekDataSet.TaxonName01View.ColTaxonID + " = " + id.ToString();
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
                ShowMessage(PanelMessageType.Error, Strings.GETERROR, ex.ToString());
            }
            finally
            {
                // Runs on success and failure alike, with setText true so the header text is set
                // only here.
                this.SetView(this._taxonId, true);
            }
        }

        private void UpdateOK(object sender, System.EventArgs ea)
        {
            // Runs on each action update without touching the header, so OK enablement and the
            // option follow the current edtMatchNamn value.
            this.SetView(this._taxonId, false);
        }

        private void SetView(int state, bool setText)
        {
            switch (state)
            {
                case 1: { // Koppla till/ta bort
                            if (setText)
                            {
                                this.lblHeader.Text = this.lblTitle2.Text; // Till aktuellt namn, <vald taxon>
                            }

                            this.btnOK.Enabled = true;
                            // Option 0 when a replacement name is chosen and 1 otherwise,
                            // reevaluated on every update.
                            this.optAction.EditValue = Field.HasValue(this.edtMatchNamn.EditValue) ? 0 : 1;
                            this.pnlHeader.BackColor = System.Drawing.Color.FromArgb(205, 237, 211);
                            this.pnlHeader.BackColor2 = this.pnlHeader.BackColor;
                        }

                    break;
                case 2: { // Ta bort
                            if (setText)
                            {
                                this.lblHeader.Text = this.lblTitle1.Text; // Ta bort aktuell taxon
                                this.optAction.EditValue = 0;
                            }

                            // In this state OK stays disabled until a replacement name is picked.
                            this.btnOK.Enabled = Field.HasValue(this.edtMatchNamn.EditValue);
                            this.pnlHeader.BackColor = System.Drawing.SystemColors.Info;
                            this.pnlHeader.BackColor2 = this.pnlHeader.BackColor;
                        }

                    break;

                default: { // Stäng
                            // State 0 locks the editors and OK, leaving only cancel or Escape.
                            this.btnOK.Enabled = false;
                            this.optAction.Properties.ReadOnly = true;
                            this.optAction.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
                            this.edtMatchNamn.Enabled = false;
                            this.edtMatchNamn.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
                            this.pnlHeader.BackColor = System.Drawing.SystemColors.Window;
                            this.pnlHeader.BackColor2 = System.Drawing.SystemColors.Control;
                        }

                    break;
            }
        }

        // Visa taxon beroende på sökräder
        private void FillLookUpTable(object sender, FillLookUpTableEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                int collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                this.taxonSeekDataSet.TaxonName01View.Clear();
                TaxonName01ViewRow taxonName = this.taxonSeekDataSet.TaxonName01View.NewRow();

                // Only the first word of the typed text is searched; if FirstWord yields "[abc",
                // the search term becomes STAR followed by "abc".
                string findTaxon = e.DisplayValue.ToString().FirstWord();
                if (findTaxon.StartsWith("[", StringComparison.CurrentCulture))
                {
                    findTaxon = Strings.STAR + findTaxon.Substring(1);
                }

                taxonName.ValTaxonName = Field.LikeValue(findTaxon);
                // The new row serves as the search criteria: a LIKE pattern on the name and name
                // status 0.
                taxonName.ValNameStatus = 0;

                // Limits the seek to the taxon group of the user's collection; the inner finally
                // resets the table auth to empty even if the seek throws, so the limit is lifted
                // before later queries on this table.
                DataTableRules.SetTableAuth(
                    taxonName.Table,
                    CollectionTableRules.GetTaxGroup(
                        DbConfig.DbSettings,
                        StaticDataSet.Code.CollectionTable,
                        collID));

                try
                {
                    DataSetRules.SeekDataDirect(DbConfig.DbSettings, this.taxonSeekDataSet, taxonName, null);
                }
                finally
                {
                    DataTableRules.SetTableAuth(taxonName.Table, string.Empty);
                }
            }
            catch (Exception ex)
            {
                // Search errors are only logged, and the list may stay empty because it was
                // cleared before the seek.
                Logger.LogError(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        public override void ShowMessage(PanelMessageType type, string text, string info)
        {
            // Messages go to the status strip labels, with SYSTEMERROR passed along.
            this.ShowMessage(this.tsStatus, this.tsInfo, type, text, info, Strings.SYSTEMERROR);
        }
    }
}
