/*
 * Edits teams and the ordered list of individuals assigned to each team. A read-only team list
 * shows search results from dsSeek.Team01View, and a vertical grid plus an editable individual
 * grid work on the team, individual and team–individual tables in dsTeam, while dsCode feeds the
 * lookup editor in the individual grid. The overridden data methods hook into the base form's
 * save, delete and refresh flow and keep the team list and the code list in step with what was
 * saved or deleted. Individuals are added through a multi-select IndividualForm popup. Their order
 * is kept in a 1-based sequence field, which is renumbered before saving and rewritten when rows
 * are dragged or moved. The mouse and drag handlers share _hitInfoDown and _sortFieldName, so
 * EnableGridSort must run before any drag can reorder rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;
using Caltevan.Common;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using Caltevan.XtraEditors;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using Action = Caltevan.Windows.Forms.Action;
using Cursor = System.Windows.Forms.Cursor;
using Cursors = System.Windows.Forms.Cursors;


namespace WinApp.Forms
{
    /// <summary>
    /// Lag. TEAM.
    /// </summary>
    public class TeamForm : BaseGridSplitForm
    {
        /// <summary>Dataregler for Team-datasettet.</summary>
        private TeamDataSetRules _rulesDs = new TeamDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);

        /// <summary>
        /// Created on the first press of the lookup editor's second button, reused on later presses
        /// and disposed together with this form.
        /// </summary>
        private WinApp.Forms.IndividualForm _individualForm = null;
        /// <summary>
        /// Hit info of the row pressed with the left button. MouseDown sets it, and MouseMove uses
        /// it and clears it when a drag starts. It is null when no drag is pending.
        /// </summary>
        private GridHitInfo _hitInfoDown = null;
        /// <summary>
        /// Name of the sequence column used for drag and move ordering. It stays null until
        /// EnableGridSort runs, and until then ResetTimeOrder and SortRows do nothing.
        /// </summary>
        private string _sortFieldName = null;


        /// <summary>
        /// Lag. TEAM.
        /// </summary>
        public TeamForm()
        {
            // Must run first, because every handler attached below refers to controls and views
            // that it creates.
            InitializeComponent();

            // Skalér skærmbilledet
            vertGrid.RowHeaderWidth = 50;
            Utility.ScaleEditorButton(this);
            Utility.ScaleEditorButton(this, components);

            // Sortering af rækkerne
            gridView.CustomColumnSort += delegate(object sender, CustomColumnSortEventArgs e)
            {
                // Only colValModDate (field ValTimeValid) is set to custom sort mode. For that
                // column the comparer's result replaces the grid's own value comparison, and
                // Handled tells the grid to use it. Any other column keeps its default sorting.
                if (e.Column == colValModDate)
                {
                    e.Result = new Caltevan.XtraEditors.AlphanumComparatorFast().Compare(e.Value1, e.Value2);
                    e.Handled = true;
                }
            };

            // Læg tekst i expand knappen i søgeskærmbilledet
            editFullText.EditValueChanged += new EventHandler(editFullText_EditValueChanged);

            // Event til begrænsning af længden på editorerne i GridControlen
            vertGrid.ShownEditor += new EventHandler(XtraVerticalGrid.SetGridEditorMaxlength);

            // Visning af modificerede felter for individlisten
            gridTime.GotFocus += new EventHandler(gridTime_GotFocus);
            gridViewTime.ShownEditor += new EventHandler(XtraGrid.SetGridEditorMaxlength);

            // Event til opslag i individualform ved ændringer i individ-feltet
            ctlCodeL.ButtonPressed += new ButtonPressedEventHandler(repMemID_ButtonPressed);

            // Events til trækning af rækker i individlisten
            gridTime.DragOver += new DragEventHandler(gridTime_DragOver);
            // On drop, the drag data (the hit info placed there by MouseMove) and the hit info
            // under the pointer are turned into row handles. These are passed to ResetTimeOrder,
            // which places the dragged row directly after the target row.
            gridTime.DragDrop += delegate(object sender, DragEventArgs e)
            {
                GridControl gridData = sender as GridControl;
                GridView gridView = (gridData.MainView as GridView);
                GridHitInfo sourceHitInfo = e.Data.GetData(typeof(GridHitInfo)) as GridHitInfo;
                GridHitInfo hitInfo = gridView.CalcHitInfo(gridData.PointToClient(new Point(e.X, e.Y)));
                // A drag whose data carries no GridHitInfo is ignored.
                if (sourceHitInfo == null || hitInfo == null)
                    return;

                // Flyt rækkefølgen, ved ny placering
                int sourceRow = sourceHitInfo.RowHandle;
                int targetRow = hitInfo.RowHandle;
                ResetTimeOrder(gridView, sourceRow, targetRow);
            };
            // MouseDown records the pressed row and MouseMove starts the drag once the pointer has
            // moved far enough. Together with DragOver and DragDrop they form the reordering
            // chain.
            gridViewTime.MouseMove += new MouseEventHandler(gridViewTime_MouseMove);
            gridViewTime.MouseDown += new MouseEventHandler(gridViewTime_MouseDown);

            // Ryd data, hvis der laves om i stamdata-tabellen
            CodeDataSetRules.TableMappingsChanged += CodeDataSetRules_TableMappingsChanged;
        }

        /// <summary>
        /// Rydder data, når stamdata-tabellens mapping ændres.
        /// </summary>
        private void CodeDataSetRules_TableMappingsChanged(object sender, EventArgs e)
        {
            // This handler is attached to a static event, so it stays subscribed until Dispose
            // removes it.
            ClearData();
            dsSeek.Clear();
        }


        /// <summary>
        /// Klargør skærmbilledet ved indlæsning.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // The detail rules and the split proportion are set before base.OnLoad. The code
            // binding, data preparation, grid initialisation, search setup and drag sort that
            // follow run after the base load, in the order shown.
            this.SetDetailRules(_rulesDs);
            this.SplitProportion = 0.45f;

            base.OnLoad(e);

            // Bind alle tilgængelige koder til codegrid (det skal gøres FØR databinding til listen)
            DataBinding.RebindBindingSource(components, dsCode);

            // Hent stamdata til grid
            _rulesDs.PrepareData(dsTeam, true);

            // Initialisér griddene
            gridControl.ForceInitialize();
            // Forces both grids to create their views and columns now, before the sort setup and
            // the detail panel height calculation below use them.
            gridTime.ForceInitialize();

            // Der er ingen stamsøgning for denne form
            this.ShowMaxSearch = false;

            // Skjul knappen REPEAT på fanebladet
            actRepeat.Visible = false;

            // Opbyg basesøgeregl og databind vha. metoden
            DefaultSearch(dsSeek.Team01View);

            // Tillad sortering af rækkefølgen vha. trækning med musen
            EnableGridSort(dsTeam.TeamIndividualTable.ColSortSeq.ColumnName);

            // Fastlæg højden sv.t. antal rækker, der vises
            pnlDetail.Height = Utility.GetVGridRowCount(vertGrid.Rows) * (vertGrid.Rows[0].Height + 1) + 7 + headerPanel2.Height;

            // The ampersand makes the letter after it the keyboard mnemonic of the delete action's
            // text.
            actDelete.Text = "S&letning";

            // Aktivér action-objekterne
            this.EnableActions = true;

            // Fokusér datarækken, der er markeret i listen
            this.FocusDataKeyRow();
        }

        /// <summary>
        /// Gør det muligt at åbne denne form som popup, og teste dialog-status.
        /// </summary>
        /// <param name="owner">Parent vindue.</param>
        /// <param name="datakey">Nøgle til aktuel stamoplysning. OBS! Overstyres af form.Tag = int[] ved opstart.</param>
        /// <param name="returndata">True=Dataraden tilbageleveres. False=Der returneres val i form.Tag</param>
        /// <returns>Valgt data i den henvendte dataklasse.</returns>
        public override DataRow ShowAsPopup(IWin32Window owner, object datakey, bool returndata)
        {
            gridView.CollapseAllGroups();   // Grupperne foldes sammen i popup'en

            return base.ShowAsPopup(owner, datakey, returndata);
        }

        /// <summary>
        /// Gør det muligt at åbne denne form som popup, og teste dialog-status.
        /// </summary>
        /// <param name="owner">Parent vindue.</param>
        /// <param name="datakeys">Nøgle til aktuel stamoplysning. Form.Tag overstyres med denne værdi.</param>
        /// <returns>Valgt data i den henvendte dataklasse.</returns>
        public override DataRow ShowAsPopup(IWin32Window owner, object[] datakeys)
        {
            // Same as the single-key overload, except that the key array is passed on to the base.
            gridView.CollapseAllGroups();   // Grupperne foldes sammen i popup'en

            return base.ShowAsPopup(owner, datakeys);
        }


        #region Overskrevne data-metoder til grid og detaljer
        /// <summary>
        /// Metoden tjekker, om der er modificerede Table-data (data i skærmbilledet)
        /// </summary>
        /// <param name="dt">Skal have værdien null, da der søges i dataset-tabellen.</param>
        public override bool HasDataChanges(DataTable dt)
        {
            // The dt argument is ignored. The result is true as soon as any of the three edited
            // tables reports changes, checked in the order team, individual, team–individual.
            return (
                DataSetRules.HasChanges(dsTeam.TeamTable, true)           ||
                DataSetRules.HasChanges(dsTeam.IndividualTable, true)     ||
                DataSetRules.HasChanges(dsTeam.TeamIndividualTable, true)
                );
        }

        /// <summary>
        /// Angiv metoden til tilbagerulning af ændringer i det aktuelle skærmbillede.
        /// </summary>
        /// <param name="dt">Skal have værdien null, da der søges i dataset-tabellen.</param>
        public override void RejectChanges(DataTable dt)
        {
            // Rolls back the team table and then the team–individual table. Any exception raised
            // while rejecting is swallowed, so the caller always continues.
            try
            {
                dsTeam.TeamTable.RejectChanges();
                dsTeam.TeamIndividualTable.RejectChanges();
            }
            catch { }
        }

        /// <summary>
        /// Forbereder søgeobjektet.
        /// </summary>
        protected override string PrepSearchFieldsAndSort(DataRow rwSeek, DataRow rwOrg)
        {
            // Angiv pågældende rækker
            Team01ViewRow rw = rwSeek as Team01ViewRow;
            // rwSeek is the search row to fill and rwOrg is the currently edited team row; both
            // are cast to their typed rows.
            TeamTableRow rwMem = rwOrg as TeamTableRow;
            // Null when no data row is focused in the individual grid. In that case the search
            // uses only the team fields.
            TeamIndividualTableRow rwInd = gridViewTime.GetDataRow(gridViewTime.FocusedRowHandle) as TeamIndividualTableRow;

            gridViewTime.PostEditor();  // Tilbagefør evt. værdi i editoren til CurrentValue i underliggende datakilde
            // Re-applies the search optimisation to the search row's table before its fields are
            // filled.
            DefaultSearch(rw.Table);

            // Søgeværdierne sættes fra den aktuelle række
            rw.ValAbbrev = Field.LikeValue(rwMem.ValAbbrev);
            // Both the abbreviation and the name pass through Field.LikeValue before being used as
            // search values.
            rw.ValName = Field.LikeValue(rwMem.ValName);
            // When an individual row is focused, its individual id is added to the search.
            if (rwInd != null)
                rw.ValIndID = rwInd.ValIndID;

            // Sorteringsrækkefølge: Kode
            return rw.Table.ColAbbrev.ColumnName;
        }

        /// <summary>
        /// Definition af stamsøgning for pågældende Seek-datatabel.
        /// </summary>
        /// <param name="dt">Søgetabellen, der skal have sin søgning tilrettet.</param>
        private static void DefaultSearch(Team01View dt)
        {
            // Optimér søgningen på tabellens søgekolonner
            DataTableRules.OptimizeTableSearch(dt, true, true, new DataColumn[] { dt.ColTeamID, dt.ColAbbrev, dt.ColName, dt.ColIndNames });
        }


        /// <summary>
        /// Gemmer data og opdaterer kodelisten med den gemte række.
        /// </summary>
        /// <returns>True, hvis data blev gemt.</returns>
        protected override bool StoreData()
        {
            // Renumbering first makes the saved sequence values run 1..n in the grid's current
            // display order. For example, values 2, 5 and 9 become 1, 2 and 3.
            SortRows(gridViewTime); // Sikr fortløbende rækkefølge i individlisten

            // Kalder basemetoden
            bool ok = base.StoreData();

            // Opfrisk kodelisten med den gemte række
            if (ok) {
                object[] keys = this.CreateGridListKey();
                // The saved team's key is used to remove its code-list entry and load it again, so
                // the lookup shows the stored values.
                SyncGridCodeList(keys, true);
            }

            return ok;
        }

        /// <summary>
        /// Slet den angivne stamoplysning - ingen anden tjek end, at stamoplysningen findes og slettes så.
        /// </summary>
        protected override bool DeleteData()
        {
            // The team being deleted is the first row of the table bound to the vertical grid.
            TeamTable dt = DataBinding.CurrentDataTable(vertGrid.DataSource) as TeamTable;

            // Husk at fjerne evt. ændringer i detaljebillede
            vertGrid.CloseEditor();

            // Slet eventuel teksten i sidehovedet
            this.ShowMessage();

            // Vis den standardiserede sletteform
            TeamDeleteForm dlgDel = new TeamDeleteForm();
            // Receives the replacement team id chosen in the dialog. It is later passed to the
            // delete rule together with the table.
            object newID;
            try
            {
                // De fraflyttede medlemmer flyttes automatisk til det nye hold
                dlgDel.SetItemId(Convert.ToInt32(dt[0].ValTeamID));
                // Any result other than Yes cancels the deletion with false; the finally block
                // still disposes the dialog.
                if (dlgDel.ShowDialog(this) != DialogResult.Yes) return false;
                newID = dlgDel.NewItemId;   // denne data skal bruges inden dialogen ryger (jf. Dispose())
            }
            finally
            {
                dlgDel.Dispose();
            }

            // From here on the wait message and wait cursor are shown. The finally block restores
            // the default cursor on every path, including the early returns.
            try
            {
                this.ShowMessage(PanelMessageType.Info, Strings.DELETEWAIT);
                Cursor.Current = Cursors.WaitCursor;

                // The keys are taken before the delete call and used afterwards to remove the team
                // from both the list and the code list.
                object[] keys = CreateGridListKey();
                // A false result is reported in one of two ways: as a data error when the table
                // carries row errors, otherwise as a general delete error.
                if (_rulesDs.DeleteData(dt.DataSet as TeamDataSet, dt, newID))
                {
                    // Opdatér data i listen og i kodelisten
                    SyncGridList(keys, false);
                    SyncGridCodeList(keys, false);

                    this.ShowMessage(PanelMessageType.Info, Strings.DELETEOK);
                    // After the lists are synced, the team data set is prepared again, just as it
                    // is at load time.
                    _rulesDs.PrepareData(dt.DataSet, true);

                    return true;
                }
                else if (dt.HasErrors)
                {
                    this.ShowMessage(PanelMessageType.Error, Strings.DATAERROR);
                }
                else
                {
                    this.ShowMessage(PanelMessageType.Error, Strings.DELETEERROR);
                }
                return false;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and shown with their full text, and the deletion is
                // reported as failed.
                Logger.LogError(ex);
                ShowMessage(PanelMessageType.Error, Strings.DELETEERROR, ex.ToString());
                return false;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Denne GridControl/vertGrid har ikke brug for repeat værdier fra dataene tidligere oprettet.
        /// </summary> 
        protected override void RepeatData()
        {
        }

        /// <summary>
        /// Udskriver den viste liste iht. en række globale indstillinger i grid-objektet
        /// </summary> 
        protected override void PrintList()
        {
            // Prints the team list grid, passing the system name and the heading label's text.
            XtraPrinting.PrintComponent(gridControl, SysConfig.Value.SystemName, lblHeading.Text, this, true);
        }


        /// <summary>
        /// Metoden overfører evt. ændringer til listen.
        /// </summary>
        /// <param name="keys">Dataobjektets PrimaryID.</param>
        /// <param name="updatedata">Hvis true=Rækken med keys opfriskes. False=Rækken fjernes fra listen.</param>
        protected override void SyncGridList(object[] keys, bool updatedata)
        {
            // Any exception is swallowed, so a failed sync never reaches the caller.
            try
            {
                // Evt. ændringer køres til underliggende datatabel
                Team01View dt = DataBinding.CurrentDataTable(gridView.DataSource) as Team01View;
                if (updatedata) {
                    // Reloads from the database the list row matching keys.
                    DataTableRules.RefreshData(DbConfig.DbSettings, dt, keys);
                }
                else {
                    // Slet den nuværende grid-registrering i seek.datatabellen, så den fjernes i listen
                    int newHandle = gridView.FocusedRowHandle;
                    // Removing the row by key makes the grid drop it. The focused handle saved
                    // beforehand is then restored, so focus stays at the same position in the
                    // list.
                    DataRow rw = dt.Rows.Find(keys);
                    if (rw != null)
                        dt.Rows.Remove(rw);
                    gridView.FocusedRowHandle = newHandle;
                }

                // Selects the focused row after either branch, so the list highlights it.
                gridView.SelectRow(gridView.FocusedRowHandle);
            }
            catch { /* Gridden er måske ikke bundet endnu */ }
        }

        /// <summary>
        /// Holder kodelisten opdateret med tilføjet/ændret stamdata.
        /// </summary>
        private void SyncGridCodeList(object[] keys, bool updatedata)
        {
            // The entry is always removed first and, when updatedata is true, looked up again. An
            // update is therefore a remove-and-reload and never leaves two rows with the same key.
            try
            {
                // Evt. ændringer køres til underliggende datatabel
                TeamTable dt = dsCode.TeamTable;

                // Fjern den nuværende registrering i kodetabellen
                DataRow rw = dt.Rows.Find(keys);
                if (rw != null)
                    dt.Rows.Remove(rw);
                if (updatedata)
                {
                    // Hent registreringen igen til kodelisten
                    DataTableRules.LookupData(DbConfig.DbSettings, dt, keys, (DataRow)null);
                }
            }
            catch { /* Gridden er måske ikke bundet endnu */ }
        }



        /// <summary>
        /// Viser kode og navn for den aktuelle række i fritekstfeltet.
        /// </summary>
        private void editFullText_EditValueChanged(object sender, EventArgs e)
        {
            // Runs whenever the full-text box's bound value changes. The text is rebuilt from the
            // current team row rather than taken from the bound value.
            TextEdit edit = sender as TextEdit;
            TeamTableRow rw = (TeamTableRow)this.CurrentRow();

            // Ingen gyldig aktuel række: tøm feltet
            if (edit == null || rw == null || rw.HasErrors)
            {
                edit.Text = string.Empty;
                return;
            }

            // Vis nu hele koden og dens pårørende navn (evt. blank)
            string code = Field.ToString(rw.ValAbbrev);
            // The name is added on a second line only when it has a value. For example,
            // abbreviation AB with name Alpha gives AB, a line break and Alpha; without a name
            // only AB is shown.
            if (Field.HasValue(rw.ValName))
                code += Environment.NewLine + rw.ValName;
            edit.Text = code;
        }



        /// <summary>
        /// Slet markeret række i et tabelgrid.
        /// </summary>
        /// <param name="cv">Det view der behandles.</param>
        protected virtual void DeleteIndRow(ColumnView cv)
        {
            // Find den p.gældende datarække i cv
            DataRow rw = XtraGrid.GetFocusedGridRow(cv);

            // Flyt fokus
            cv.GridControl.Focus();

            // Focus has already gone back to the grid, even when there is no row to delete.
            if (rw == null)
                return;

            // Skal der laves dialog
            bool hasdialog = rw.RowState != DataRowState.Added;

            // Bekræft, at data slettes
            if (hasdialog) {
                // A row added since the last load is deleted without asking. Any other row needs
                // confirmation through MsgForm, and the deletion goes ahead only when the dialog
                // returns Yes.
                MsgForm dlg = new MsgForm();
                try {
                    dlg.ShowIcon = MessageBoxIcon.Warning;
                    dlg.ShowMsg = Strings.CONFIRMDELETE;
                    dlg.ShowDesc = Strings.DELLINE;
                    dlg.ShowDescBackColor = SystemColors.Info;
                    dlg.ShowButtons = MessageBoxButtons.OKCancel;
                    if (dlg.ShowDialog(this) != DialogResult.Yes) return;
                }
                finally {
                    dlg.Dispose();
                }
            }

            // Slet data
            try
            {
                // Delete on an Added row removes it from the table at once. Other rows are only
                // marked deleted until the changes are saved or rejected.
                rw.Delete();
                if (hasdialog)
                    this.ShowMessage(PanelMessageType.Info, Strings.DELDATA);
            }
            catch (Exception ex)
            {
                ShowMessage(PanelMessageType.Error, Strings.SETERROR, ex.ToString());
            }
        }

        /// <summary>
        /// Vælg fra anden form, som er den, der skal bruges i grid-celle-redigeringen.
        /// </summary>
        private void repMemID_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            // Only the lookup editor's second button (index 1, after the drop-down button) opens
            // the individual popup; the drop-down itself is left to the editor.
            if (e.Button.Index == 1)
            {
                ShowMessage();
                Cursor.Current = Cursors.WaitCursor;
                gridViewTime.PostEditor();  // Tilbagefør evt. værdi i editoren til CurrentValue i underliggende datakilde

                // Find den aktuelle række eller opret en ny
                TeamIndividualTableRow rw;
                // Remembers the focused handle so that focus can be put back after the grid
                // re-sorts the new rows.
                int topRow = gridViewTime.FocusedRowHandle;
                rw = gridViewTime.GetDataRow(topRow) as TeamIndividualTableRow;
                // When no data row is focused, a fresh detached row is used instead. It joins the
                // table only if a selected individual is written into it.
                if (rw == null)
                    rw = dsTeam.TeamIndividualTable.NewRow();

                // Antal ignorerede dubletter
                int countDupli = 0;
                try
                {
                    // Opret selve søgeformen
                    if (_individualForm == null) {
                        // Created once, 50 pixels narrower and lower than this form; Dispose
                        // releases it.
                        _individualForm = new IndividualForm();
                        _individualForm.Size = this.Size - new Size(50, 50);
                    }

                    // Vis søgeformen med flervalg
                    IIndividualFormPopup dlg = _individualForm as IIndividualFormPopup;
                    // Multi-select is switched on before each showing, and the current row's
                    // individual id is passed as the popup's key.
                    dlg.PopupMultiSelect = true;
                    _individualForm.ShowAsPopup(this, rw.ValIndID, true);
                    // A cancelled popup returns here; the finally block still restores the cursor.
                    if (_individualForm.DialogResult == DialogResult.Cancel)
                        return;

                    // Each selected individual fills one row. The first non-duplicate goes into
                    // the focused row, replacing its individual id, and the rest go into new rows.
                    // Example: a focused row plus selection A, B, C, with B already on the team,
                    // gives the focused row A, one new row C and countDupli 1, which shows the
                    // duplicates-ignored message.
                    Individual01View rws = dlg.GetSelectedRows();
                    if (rws != null)
                    {
                        this.ShowMessage(PanelMessageType.Info, Strings.SEEKWAIT);
                        Cursor.Current = Cursors.WaitCursor;

                        // Opret pågældende rækker
                        foreach (Individual01ViewRow rwNew in rws)
                        {
                            // Check separat for duplikat (vises som fejl to steder og skal ikke)
                            if (!DuplicationCheck(rw.Table, rw.Table.ColIndID, rwNew.ValIndID))
                            {
                                countDupli++;
                                continue;
                            }

                            // Adding the row only while it is still detached lets the same steps
                            // serve both the existing focused row and the freshly created ones.
                            // The last fresh row is never added and is dropped.
                            rw.ValIndID = rwNew.ValIndID;   // Ændring af dataværdi
                            if (rw.RowState == DataRowState.Detached)
                                dsTeam.TeamIndividualTable.AddRow(rw);

                            // Ny tom række til næste individ
                            rw = dsTeam.TeamIndividualTable.NewRow();
                        }

                        // Find den spec. datarække i gridden og fokusér den (efter re-sort i gridbinding)
                        gridViewTime.RefreshRow(gridViewTime.FocusedRowHandle);
                        gridViewTime.FocusedRowHandle = topRow;

                        // Ignorerede dubletter meldes
                        if (countDupli > 0)
                            this.ShowMessage(PanelMessageType.Info, Strings.DUPLIGNORED);
                        else
                            this.ShowMessage();
                    }
                }
                catch (Exception ex)
                {
                    ShowMessage(PanelMessageType.Error, Strings.GETERROR, ex.ToString());
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Duplikatkontrol ved indsættelse af ny datarække.
        /// </summary>
        /// <param name="tab">Den eksisterende datakilde, som kontrollen foretages på.</param>
        /// <param name="col">Kolonnen i datatabellen, som skal kontrolleres.</param>
        /// <param name="key">Værdien, der kontrolleres.</param>
        /// <returns>true, hvis værdien ikke findes i forvejen.</returns>
        private static bool DuplicationCheck(TeamIndividualTable tab, DataColumn col, object key)
        {
            // A null or DBNull key never counts as a duplicate.
            if (key == null || Convert.IsDBNull(key))
                return true;

            // Søg rækker med samme værdi
            string str = col.ColumnName + " = " + key.ToString();
            // Builds a DataTable.Select filter of the form column = value from the key's ToString;
            // for example, key 42 gives the column name followed by = 42. Select without a row
            // state looks only at current rows, so rows marked deleted do not count. Returns true
            // only when no row matches.
            return (tab.Select(str).Length == 0);
        }
        #endregion


        #region Handlingsmetoder
        /// <summary>
        /// Opdater modificerede felter med alle tilgængelige relationer (både root- og detail-objektet)
        /// </summary>
        private void gridTime_GotFocus(object sender, EventArgs e)
        {
            // Overskrev normal metode, da modifierede grid skal tilrettes separat
            BindModFields();
        }

        /// <summary>
        /// Opdater modificerede felter med alle tilgængelige relationer (både root- og detail-objektet)
        /// </summary>
        private void repLookup_EditValueChanged(object sender, EventArgs e)
        {
            // Overskrev normal metode, da modifierede grid skal tilrettes separat
            BindModFields();
        }

        /// <summary>
        /// Opdater modificerede felter med alle tilgængelige relationer (både root- og detail-objektet)
        /// </summary>
        protected override void BindModFields()
        {
            // Når individlisten har fokus, vises dens modificerede felter
            if (gridViewTime.IsFocusedView)
            {
                // When the individual grid has focus, the form's ToolTip and ValModuser properties
                // are bound to ValModDate and ValModuser of that grid's data source, so they
                // follow its current row.
                string bindProperty = "ToolTip";
                string modProperty = "ValModuser";
                string bindMember = "ValModDate";
                string modMember = "ValModuser";

                // Nulstil eventuel tidligere binding
                try
                {
                    // Existing bindings on these two properties are removed first, because binding
                    // a property that is already bound throws.
                    if (this.DataBindings[bindProperty] != null) this.DataBindings.Remove(this.DataBindings[bindProperty]);
                    if (this.DataBindings[modProperty] != null) this.DataBindings.Remove(this.DataBindings[modProperty]);
                }
                catch { }

                // Nulstil aktuel bindingvisning
                ShowModified(string.Empty, string.Empty);

                // Ingen databinding hvis der ikke er en datakilde
                object source = gridTime.DataSource;
                // Without a data source, the modified-fields display stays cleared.
                if (source == null) return;

                // Vis modificerede detail-felter
                try
                {
                    this.DataBindings.Add(bindProperty, source, bindMember);
                    this.DataBindings.Add(modProperty, source, modMember);
                }
                catch (Exception ex) { ex.ToString(); }
            }
            else
            {
                // When another view has focus, the base binding of the modified fields applies.
                base.BindModFields();
            }
        }


        #region GridTable: Til rækkeflytning med musen
        /// <summary>
        /// Aktivér slet-handlingen efter brugerrettigheder og antal rækker.
        /// </summary>
        private void actDeleteTime_Update(object sender, EventArgs e)
        {
            // Deleting individuals requires Full access for this form's class and at least one
            // data row. The action list re-evaluates this on each Update.
            bool isOk = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, thisClass, AccessLevel.Full);
            ((Action)sender).Enabled = (isOk && gridViewTime.DataRowCount > 0);
        }

        #region Musetræk ved tabelgrid
        /// <summary>
        /// Sortering vha. trækning.
        /// </summary>
        protected void EnableGridSort(string sortfield)
        {
            // An empty or null field name turns dropping off, so no drag can reorder rows.
            _sortFieldName = sortfield;
            gridTime.AllowDrop = !string.IsNullOrEmpty(_sortFieldName);
        }

        /// <summary>
        /// Indbygget træk-funktionalitet i MouseDown.
        /// </summary>
        private void gridViewTime_MouseDown(object sender, MouseEventArgs e)
        {
            // Kun hvis det er et tabelgrid
            GridView gridView = sender as GridView;
            if (gridView == null) return;

            // Nulstil først...
            _hitInfoDown = null;

            // Husk den række, der er taget fat i, hvis der trækkes
            GridHitInfo hitinfo = gridView.CalcHitInfo(new Point(e.X, e.Y));
            // Any held modifier key cancels drag tracking, so only plain clicks can start a drag.
            if (Control.ModifierKeys != Keys.None) return;
            // Only a left click inside a data row, not the new-item row, is remembered as a drag
            // source.
            if (e.Button == MouseButtons.Left && hitinfo.InRow && hitinfo.RowHandle != DevExpress.XtraGrid.GridControl.NewItemRowHandle)
                _hitInfoDown = hitinfo;
        }

        /// <summary>
        /// Indbygget træk-funktionalitet i MouseMove.
        /// </summary>
        private void gridViewTime_MouseMove(object sender, MouseEventArgs e)
        {
            // Kun hvis det er et tabelgrid
            GridView gridView = sender as GridView;
            if (gridView == null) return;

            // A drag starts only while the left button is held and MouseDown has recorded a row.
            if (e.Button == MouseButtons.Left && _hitInfoDown != null)
            {
                // Start træk
                Size dragSize = SystemInformation.DragSize;
                // The rectangle is the system drag size centred on the press point. For example,
                // with a 4×4 drag size and a press at (100, 50) it covers x 98–101 and y 48–51,
                // and the drag begins once the pointer leaves it.
                Rectangle dragRect = new Rectangle(
                    new Point(
                        _hitInfoDown.HitPoint.X - dragSize.Width / 2,
                        _hitInfoDown.HitPoint.Y - dragSize.Height / 2),
                        dragSize);

                // Er det en stor nok afvigelse, der er foretaget
                if (!dragRect.Contains(new Point(e.X, e.Y)))
                {
                    // The hit info itself is the drag data, which DragOver and DragDrop read back
                    // by type. The field is then cleared, so one press starts at most one drag.
                    gridView.GridControl.DoDragDrop(_hitInfoDown, DragDropEffects.All);
                    _hitInfoDown = null;
                }
            }
        }

        /// <summary>
        /// Træk-funktionalitet i DragOver.
        /// </summary>
        private void gridTime_DragOver(object sender, DragEventArgs e)
        {
            // Drags carrying other data leave the effect unchanged.
            if (e.Data.GetDataPresent(typeof(GridHitInfo)))
            {
                // Kun træk til en anden række (dog ikke til ny-rækken)
                GridHitInfo sourceHitInfo = e.Data.GetData(typeof(GridHitInfo)) as GridHitInfo;
                if (sourceHitInfo == null) return;
                GridControl grid = sender as GridControl;
                GridHitInfo hitinfo = (grid.MainView as GridView).CalcHitInfo(grid.PointToClient(new Point(e.X, e.Y)));
                // Move is allowed only over a different data row that is not the new-item row;
                // anywhere else the drop is refused with None.
                if (hitinfo.InRow && hitinfo.RowHandle != sourceHitInfo.RowHandle && hitinfo.RowHandle != DevExpress.XtraGrid.GridControl.NewItemRowHandle)
                    e.Effect = DragDropEffects.Move;
                else
                    e.Effect = DragDropEffects.None;
            }
        }


        /// <summary>
        /// Moves the dragged row so that it sits directly after the target row, then renumbers the
        /// sequence. A drop on the row itself, or on the row just above it, is ignored because the
        /// dragged row already follows that row.
        /// </summary>
        private void ResetTimeOrder(GridView view, int sourceRow, int targetRow)
        {
            // Ugyldig request ved sortering (eller hvis der ikke er registreringer i den angivne grid)
            if (view == null || _sortFieldName == null || sourceRow == targetRow || sourceRow == (targetRow+1))
                return;

            // Any exception is logged and the method stops, leaving whatever values were set up to
            // that point.
            try {
                // Først skal alle rækkefølger verificeres
                SortRows(view);

                // Kun sortering vha. viewets sortering med den angivne nøgle 
                foreach (GridColumn col in view.SortedColumns)
                {
                    // Ingen anden sortering end på sorteringsfeltet
                    if (col.FieldName != _sortFieldName)
                        col.SortOrder = ColumnSortOrder.None;
                }
                // Other sort columns are cleared and the sequence column is sorted ascending, so
                // row handles follow sequence order during the renumbering.
                view.Columns[_sortFieldName].SortOrder = ColumnSortOrder.Ascending;

                // Den flyttede række og målrækken
                DataRow dr1, dr2;
                // The data source index is kept because the row's handle changes once the view
                // re-sorts. It is used at the end to refocus the moved row.
                int datarow = view.GetDataSourceRowIndex(sourceRow);
                dr1 = view.GetDataRow(sourceRow);   // Den flyttede række
                dr2 = view.GetDataRow(targetRow);   // Målrækken
                if (dr1 == null || dr2 == null)
                    return;

                // Den nye placering efter målrækken
                int newTimeOrder = Convert.ToInt32(dr2[_sortFieldName]);
                // After SortRows the target holds targetRow+1. The dragged row therefore gets
                // targetRow+2, and every row after the target gets its handle+2, which is at least
                // targetRow+3. Example: with five rows, dragging handle 0 onto handle 2 leaves the
                // target at 3, gives the dragged row 4 and gives handles 3 and 4 the values 5 and
                // 6. No two values are equal, and the renumbering then packs them to 1..5.
                DataRow dr3 = view.GetDataRow(targetRow + 1);   // Rækken efter målrækken
                if (dr3 != null) {
                    // Ny rækkefølge til alle de efterfølgende rækker
                    for (int targetrow = targetRow + 1; targetrow < view.RowCount; targetrow++)
                        view.GetDataRow(targetrow)[_sortFieldName] = targetrow + 2; // Midlertidig værdi for at undgå en dublet
                }
                dr1[_sortFieldName] = newTimeOrder + 1;             // Ændring af dataværdi

                // Nummerér rækkerne fortløbende (1-baseret)
                for (int row = 0; row < view.RowCount; row++)
                {
                    // The final pass writes row+1, in view order, into each row whose value
                    // differs.
                    DataRow dr = view.GetDataRow(row);
                    if (dr[_sortFieldName].Equals(row+1) == false)
                        dr[_sortFieldName] = row + 1;
                }

                // Find den spec. datarække i gridden og fokusér den (efter re-sort i gridbinding)
                view.FocusedRowHandle = view.GetRowHandle(datarow);
            } catch (Exception ex) { Logger.LogError(ex); }
        }


        /// <summary>
        /// Move a row - triggered by key down.
        /// </summary>
        protected void MoveRow(GridView view, int sourceRow, int direction)
        {
            // Ugyldig request ved sortering (eller hvis der ikke er registreringer i den angivne grid)
            if (view == null || string.IsNullOrEmpty(_sortFieldName) || sourceRow < 0 || direction == 0)
                return;

            // Any exception is logged and the move is abandoned.
            try {
                // Først skal alle rækkefølger verificeres
                SortRows(view);

                // Kun sortering vha. viewets sortering med den angivne nøgle 
                foreach (GridColumn col in view.SortedColumns)
                {
                    // Ingen anden sortering end på sorteringsfeltet
                    if (col.FieldName != _sortFieldName)
                        col.SortOrder = ColumnSortOrder.None;
                }
                view.Columns[_sortFieldName].SortOrder = ColumnSortOrder.Ascending;

                // Den flyttede række og nabrækken
                DataRow dr1, dr2;
                // Swaps the sequence values of the row and its neighbour at sourceRow+direction.
                // For example, direction -1 on handle 3 swaps values 4 and 3, so the row moves up
                // one place. With no neighbour in that direction nothing changes.
                int datarow = view.GetDataSourceRowIndex(sourceRow);
                dr1 = view.GetDataRow(sourceRow);
                dr2 = view.GetDataRow(sourceRow + direction);
                if (dr1 == null || dr2 == null)
                    return;

                // Byt rækkefølgen for de to rækker
                int newDatarow = Convert.ToInt32(dr1[_sortFieldName]);
                int oldDatarow = Convert.ToInt32(dr2[_sortFieldName]);
                dr1[_sortFieldName] = oldDatarow;
                dr2[_sortFieldName] = newDatarow;

                // Nummerér rækkerne fortløbende (1-baseret)
                for (int row = 0; row < view.RowCount; row++)
                {
                    DataRow dr = view.GetDataRow(row);
                    if (dr[_sortFieldName].Equals(row+1) == false)
                        dr[_sortFieldName] = row + 1;
                }

                // Find den spec. datarække i gridden og fokusér den (efter re-sort i gridbinding)
                view.FocusedRowHandle = view.GetRowHandle(datarow);
            } catch (Exception ex) { Logger.LogError(ex); }
        }


        /// <summary>
        /// Nummererer rækkerne fortløbende (1-baseret) i sorteringsfeltet.
        /// </summary>
        protected void SortRows(GridView view)
        {
            // Der skal være et felt at sortere på
            if (string.IsNullOrEmpty(_sortFieldName))
                return;

            // Gå rundt med de kendte rækker og ret evt. til efter række 1
            for (int row = view.RowCount - 1; row >= 0; row--)
            {
                // Walks from the last row to the first and writes row+1 as a short into every row
                // whose value differs. After the loop the values run 1..n in view order.
                DataRow dr = view.GetDataRow(row);
                if (dr[_sortFieldName].Equals((short)(row+1)) == false)
                    dr[_sortFieldName] = (short)(row+1);
            }
        }
        #endregion
        #endregion
        #endregion


        #region Dispose/IDisposable
        /// <summary>
        /// Releases the static-event subscription and the lazily created IndividualForm before the
        /// designer components and the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The static event would otherwise keep a reference to this form and still call
                // ClearData after the form is closed.
                CodeDataSetRules.TableMappingsChanged -= CodeDataSetRules_TableMappingsChanged;
                if (_individualForm != null)
                {
                    _individualForm.Dispose();
                    _individualForm = null;
                }
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ctlCodeL = new Caltevan.XtraEditors.RepositoryItemGridLookupEditEx();
            this.eventSourceCodeTable = new System.Windows.Forms.BindingSource(this.components);
            this.repText = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.gridViewCode = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValAbbrev = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dsTeam = new Pellavo.Data.Common.TeamDataSet();
            this.dsSeek = new Pellavo.Data.Common.TeamSeekDataSet();
            this.eventSourceSeek = new System.Windows.Forms.BindingSource(this.components);
            this.eventSourceGrid = new System.Windows.Forms.BindingSource(this.components);
            this.repository = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
            this.repMemo = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.ctlSplitterSub = new System.Windows.Forms.Splitter();
            this.ctlPanelGridR = new Caltevan.Windows.Forms.Panel();
            this.gridTime = new DevExpress.XtraGrid.GridControl();
            this.eventSourceTime = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewTime = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colIndID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValIndID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValInitials = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValFullName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ctlHeaderPanel = new Caltevan.Windows.Forms.HeaderPanel();
            this.btnNewTime = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeleteTime = new DevExpress.XtraEditors.SimpleButton();
            this.lblTime = new System.Windows.Forms.Label();
            this.actListTime = new Caltevan.Windows.Forms.ActionList(this.components);
            this.actNewTime = new Caltevan.Windows.Forms.Action(this.components);
            this.actDeleteTime = new Caltevan.Windows.Forms.Action(this.components);
            this.colTimeValid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValFrom = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValThru = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValModDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValModuser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.multiEditorRow1_8 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
            this.multiEditorRow1_8_properties = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.multiEditorRow1_9 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
            this.multiEditorRow1_9_properties = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.multiEditorRow1_10 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
            this.multiEditorRow1_10_properties = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.multiEditorRow1_11 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
            this.multiEditorRow1_11_properties = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();

            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vertGrid)).BeginInit();
            this.pnlRightTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editFullText.Properties)).BeginInit();
            this.pnlRight.SuspendLayout();
            this.pnlDetail.SuspendLayout();
            this.headerPanel1.SuspendLayout();
            this.pnlTopRightL.SuspendLayout();
            this.headerPanel2.SuspendLayout();
            this.headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editTemp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctlCodeL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventSourceCodeTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsTeam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSeek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventSourceSeek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventSourceGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repMemo)).BeginInit();
            this.ctlPanelGridR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventSourceTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTime)).BeginInit();
            this.ctlHeaderPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSubHeading
            // 
            this.lblSubHeading.Size = new System.Drawing.Size(150, 13);
            this.lblSubHeading.Text = "[Ctl] Systemoversigt";
            // 
            // lblHeading
            // 
            this.lblHeading.Size = new System.Drawing.Size(45, 13);
            this.lblHeading.Text = "Hold";
            // 
            // gridControl
            // 
            this.gridControl.DataSource = this.eventSourceGrid;
            this.gridControl.ExternalRepository = this.repository;
            this.gridControl.Size = new System.Drawing.Size(386, 559);
            // 
            // gridView
            // 
            this.gridView.Appearance.Empty.BackColor = System.Drawing.SystemColors.Window;
            this.gridView.Appearance.Empty.BackColor2 = System.Drawing.SystemColors.Control;
            this.gridView.Appearance.Empty.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.gridView.Appearance.Empty.Options.UseBackColor = true;
            this.gridView.Appearance.GroupRow.BackColor = System.Drawing.SystemColors.Window;
            this.gridView.Appearance.GroupRow.BackColor2 = System.Drawing.SystemColors.Control;
            this.gridView.Appearance.GroupRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.gridView.Appearance.GroupRow.Options.UseBackColor = true;
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTimeValid,
            this.colValFrom,
            this.colValModDate,
            this.colValModuser,
            this.colValThru});
            this.gridView.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsDetail.EnableMasterViewMode = false;
            this.gridView.OptionsMenu.EnableColumnMenu = false;
            this.gridView.OptionsMenu.EnableFooterMenu = false;
            this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView.OptionsNavigation.AutoFocusNewRow = true;
            this.gridView.OptionsNavigation.UseTabKey = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView.OptionsView.ShowGroupPanel = false;
            // 
            // pnlLeft
            // 
            this.pnlLeft.Size = new System.Drawing.Size(394, 604);
            // 
            // ctlSplitter
            // 
            this.ctlSplitter.Location = new System.Drawing.Point(394, 89);
            this.ctlSplitter.Size = new System.Drawing.Size(5, 604);
            // 
            // vertGrid
            // 
            this.vertGrid.Appearance.BandBorder.Options.UseBackColor = true;
            this.vertGrid.Appearance.Empty.BackColor = System.Drawing.SystemColors.Window;
            this.vertGrid.Appearance.Empty.BackColor2 = System.Drawing.SystemColors.Control;
            this.vertGrid.Appearance.Empty.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.vertGrid.Appearance.Empty.Options.UseBackColor = true;
            this.vertGrid.Appearance.FocusedRow.BackColor = System.Drawing.SystemColors.Control;
            this.vertGrid.Appearance.FocusedRow.ForeColor = System.Drawing.SystemColors.WindowText;
            this.vertGrid.Appearance.FocusedRow.Options.UseBackColor = true;
            this.vertGrid.Appearance.FocusedRow.Options.UseForeColor = true;
            this.vertGrid.Appearance.HideSelectionRow.BackColor = System.Drawing.SystemColors.Control;
            this.vertGrid.Appearance.HideSelectionRow.ForeColor = System.Drawing.SystemColors.WindowText;
            this.vertGrid.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.vertGrid.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.vertGrid.Appearance.ReadOnlyRow.ForeColor = System.Drawing.SystemColors.WindowText;
            this.vertGrid.Appearance.ReadOnlyRow.Options.UseForeColor = true;
            this.vertGrid.Appearance.RowHeaderPanel.BackColor = System.Drawing.SystemColors.Control;
            this.vertGrid.Appearance.RowHeaderPanel.Options.UseBackColor = true;
            this.vertGrid.DataSource = this.eventSourceSeek;
            this.vertGrid.ExternalRepository = this.repository;
            this.vertGrid.OptionsView.AutoScaleBands = true;
            this.vertGrid.OptionsView.FixRowHeaderPanelWidth = true;
            this.vertGrid.RecordWidth = 150;
            this.vertGrid.RowHeaderWidth = 50;
            this.vertGrid.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.multiEditorRow1_8,
            this.multiEditorRow1_11,
            this.multiEditorRow1_9,
            this.multiEditorRow1_10});
            this.vertGrid.Size = new System.Drawing.Size(381, 63);
            // 
            // pnlRightTop
            // 
            this.pnlRightTop.Size = new System.Drawing.Size(383, 65);
            // 
            // editFullText
            // 
            this.editFullText.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.eventSourceSeek, "ValFullText", true));
            this.editFullText.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.editFullText.Properties.Appearance.Options.UseBackColor = true;
            this.editFullText.Size = new System.Drawing.Size(280, 51);
            // 
            // pnlRight
            // 
            this.pnlRight.Controls.Add(this.ctlPanelGridR);
            this.pnlRight.Controls.Add(this.ctlSplitterSub);
            this.pnlRight.Location = new System.Drawing.Point(399, 89);
            this.pnlRight.Size = new System.Drawing.Size(389, 604);
            this.pnlRight.Controls.SetChildIndex(this.editTemp, 0);
            this.pnlRight.Controls.SetChildIndex(this.pnlRightTop, 0);
            this.pnlRight.Controls.SetChildIndex(this.pnlDetail, 0);
            this.pnlRight.Controls.SetChildIndex(this.ctlSplitterSub, 0);
            this.pnlRight.Controls.SetChildIndex(this.ctlPanelGridR, 0);
            // 
            // pnlDetail
            // 
            this.pnlDetail.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDetail.Size = new System.Drawing.Size(383, 94);
            // 
            // label2
            // 
            this.label2.Size = new System.Drawing.Size(33, 13);
            this.label2.Text = "Forkort.";
            // 
            // headerPanel1
            // 
            this.headerPanel1.Size = new System.Drawing.Size(386, 29);
            // 
            // label12
            // 
            this.label12.Size = new System.Drawing.Size(38, 13);
            this.label12.Text = "Hold";
            // 
            // pnlTopRightR
            // 
            this.pnlTopRightR.Location = new System.Drawing.Point(280, 8);
            // 
            // pnlTopRightL
            // 
            this.pnlTopRightL.Size = new System.Drawing.Size(280, 51);
            // 
            // headerPanel2
            // 
            this.headerPanel2.Size = new System.Drawing.Size(381, 29);
            // 
            // ctlCodeL
            // 
            this.ctlCodeL.AutoHeight = false;
            this.ctlCodeL.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ctlCodeL.DataSource = this.eventSourceCodeTable;
            this.ctlCodeL.DisplayMember = "ValAbbrev";
            this.ctlCodeL.Name = "ctlCodeL";
            this.ctlCodeL.NullText = "";
            this.ctlCodeL.PopupFormSize = new System.Drawing.Size(500, 0);
            this.ctlCodeL.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repText});
            this.ctlCodeL.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.ctlCodeL.ValueMember = "ValID";
            this.ctlCodeL.View = this.gridViewCode;
            // 
            // eventSourceCodeTable
            // 
            this.eventSourceCodeTable.DataMember = "TeamTable";
            this.eventSourceCodeTable.DataSource = this.dsCode;
            // 
            // repText
            // 
            this.repText.AutoHeight = false;
            this.repText.InputData = Caltevan.XtraEditors.InputData.All;
            this.repText.Name = "repText";
            // 
            // gridViewCode
            // 
            this.gridViewCode.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.colValAbbrev,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4});
            this.gridViewCode.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridViewCode.Name = "gridViewCode";
            this.gridViewCode.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewCode.OptionsView.ShowGroupPanel = false;
            this.gridViewCode.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colValAbbrev, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // gridColumn1
            // 
            this.gridColumn1.FieldName = "ValID";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // colValAbbrev
            // 
            this.colValAbbrev.Caption = "Forkortelse";
            this.colValAbbrev.FieldName = "ValAbbrev";
            this.colValAbbrev.Name = "colValAbbrev";
            this.colValAbbrev.Visible = true;
            this.colValAbbrev.VisibleIndex = 0;
            this.colValAbbrev.Width = 96;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Fasttekst";
            this.gridColumn2.FieldName = "ValName";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 96;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Oprindelig frekvens";
            this.gridColumn3.FieldName = "ValFrom";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 96;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Ny frekvens";
            this.gridColumn4.ColumnEdit = this.repText;
            this.gridColumn4.FieldName = "ValThru";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 50;
            // 
            // dsTeam
            // 
            this.dsTeam.DataSetName = "TeamDataSet";
            this.dsTeam.EnforceConstraints = false;
            this.dsTeam.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsTeam.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dsSeek
            // 
            this.dsSeek.DataSetName = "TeamSeekDataSet";
            this.dsSeek.EnforceConstraints = false;
            this.dsSeek.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsSeek.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // eventSourceSeek
            // 
            this.eventSourceSeek.DataMember = "TeamTable";
            this.eventSourceSeek.DataSource = this.dsTeam;
            // 
            // eventSourceGrid
            // 
            this.eventSourceGrid.DataMember = "Team01View";
            this.eventSourceGrid.DataSource = this.dsSeek;
            // 
            // repository
            // 
            this.repository.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repMemo,
            this.ctlCodeL});
            // 
            // repMemo
            // 
            this.repMemo.AcceptsReturn = false;
            this.repMemo.AcceptsTab = false;
            this.repMemo.AutoHeight = false;
            this.repMemo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repMemo.Name = "repMemo";
            this.repMemo.PopupFormSize = new System.Drawing.Size(600, 200);
            this.repMemo.ShowIcon = false;
            // 
            // ctlSplitterSub
            // 
            this.ctlSplitterSub.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctlSplitterSub.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ctlSplitterSub.Location = new System.Drawing.Point(0, 159);
            this.ctlSplitterSub.Name = "ctlSplitterSub";
            this.ctlSplitterSub.Size = new System.Drawing.Size(383, 5);
            this.ctlSplitterSub.TabIndex = 32;
            this.ctlSplitterSub.TabStop = false;
            // 
            // ctlPanelGridR
            // 
            this.ctlPanelGridR.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.ctlPanelGridR.Controls.Add(this.gridTime);
            this.ctlPanelGridR.Controls.Add(this.ctlHeaderPanel);
            this.ctlPanelGridR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlPanelGridR.Location = new System.Drawing.Point(0, 164);
            this.ctlPanelGridR.Name = "ctlPanelGridR";
            this.ctlPanelGridR.Padding = new System.Windows.Forms.Padding(1);
            this.ctlPanelGridR.Size = new System.Drawing.Size(383, 434);
            this.ctlPanelGridR.TabIndex = 33;
            // 
            // gridTime
            // 
            this.gridTime.DataSource = this.eventSourceTime;
            this.gridTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridTime.ExternalRepository = this.repository;
            this.gridTime.Location = new System.Drawing.Point(1, 30);
            this.gridTime.MainView = this.gridViewTime;
            this.gridTime.Name = "gridTime";
            this.gridTime.Size = new System.Drawing.Size(381, 403);
            this.gridTime.TabIndex = 2;
            this.gridTime.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewTime});
            // 
            // eventSourceTime
            // 
            this.eventSourceTime.DataMember = "TeamIndividualTable";
            this.eventSourceTime.DataSource = this.dsTeam;
            // 
            // gridTimeView
            // 
            this.gridViewTime.Appearance.Empty.BackColor = System.Drawing.SystemColors.Window;
            this.gridViewTime.Appearance.Empty.BackColor2 = System.Drawing.SystemColors.Control;
            this.gridViewTime.Appearance.Empty.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.gridViewTime.Appearance.Empty.Options.UseBackColor = true;
            this.gridViewTime.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gridViewTime.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colIndID,
            this.colValIndID,
            this.colValInitials,
            this.colValFullName});
            this.gridViewTime.GridControl = this.gridTime;
            this.gridViewTime.Name = "gridTimeView";
            this.gridViewTime.OptionsCustomization.AllowFilter = false;
            this.gridViewTime.OptionsCustomization.AllowGroup = false;
            this.gridViewTime.OptionsMenu.EnableColumnMenu = false;
            this.gridViewTime.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewTime.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridViewTime.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridViewTime.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridViewTime.OptionsView.ShowGroupPanel = false;
            this.gridViewTime.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
            this.gridViewTime.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colValFullName, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colIndID
            // 
            this.colIndID.FieldName = "IndID";
            this.colIndID.Name = "colIndID";
            // 
            // colValIndID
            // 
            this.colValIndID.FieldName = "ValIndID";
            this.colValIndID.Name = "colValIndID";
            // 
            // colValInitials
            // 
            this.colValInitials.Caption = "Værdi";
            this.colValInitials.ColumnEdit = this.ctlCodeL;
            this.colValInitials.FieldName = "ValInitials";
            this.colValInitials.Name = "colValInitials";
            this.colValInitials.Visible = true;
            this.colValInitials.VisibleIndex = 0;
            this.colValInitials.Width = 325;
            // 
            // colValFullName
            // 
            this.colValFullName.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
            this.colValFullName.AppearanceCell.Options.HighPriority = true;
            this.colValFullName.AppearanceCell.Options.UseBackColor = true;
            this.colValFullName.Caption = "Navn";
            this.colValFullName.FieldName = "ValFullName";
            this.colValFullName.Name = "colValFullName";
            this.colValFullName.OptionsColumn.AllowEdit = false;
            this.colValFullName.OptionsColumn.AllowFocus = false;
            this.colValFullName.OptionsColumn.AllowSort = DefaultBoolean.True;
            this.colValFullName.OptionsColumn.ReadOnly = true;
            this.colValFullName.Visible = true;
            this.colValFullName.VisibleIndex = 1;
            this.colValFullName.Width = 40;
            // 
            // ctlHeaderPanel
            // 
            this.ctlHeaderPanel.BackColor = System.Drawing.SystemColors.Window;
            this.ctlHeaderPanel.BackColor2 = System.Drawing.SystemColors.Control;
            this.ctlHeaderPanel.BackColorLight2 = false;
            this.ctlHeaderPanel.Controls.Add(this.btnNewTime);
            this.ctlHeaderPanel.Controls.Add(this.btnDeleteTime);
            this.ctlHeaderPanel.Controls.Add(this.lblTime);
            this.ctlHeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctlHeaderPanel.GradientDirection = 90;
            this.ctlHeaderPanel.Location = new System.Drawing.Point(1, 1);
            this.ctlHeaderPanel.Name = "ctlHeaderPanel";
            this.ctlHeaderPanel.Size = new System.Drawing.Size(381, 29);
            this.ctlHeaderPanel.TabIndex = 3;
            // 
            // btnNewTime
            // 
            this.actListTime.SetAction(this.btnNewTime, this.actDeleteTime);
            this.btnNewTime.Image = ImageResources.Minus();
            this.btnNewTime.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnNewTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnNewTime.Location = new System.Drawing.Point(27, 2);
            this.btnNewTime.Name = "btnNewTime";
            this.btnNewTime.Size = new System.Drawing.Size(24, 24);
            this.btnNewTime.TabIndex = 1;
            this.btnNewTime.TabStop = false;
            this.btnNewTime.Text = "Slet den valgte registrering";

            // 
            // btnDeleteTime
            // 
            this.actListTime.SetAction(this.btnDeleteTime, this.actNewTime);
            this.btnDeleteTime.Image = ImageResources.Plus();
            this.btnDeleteTime.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnDeleteTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnDeleteTime.Location = new System.Drawing.Point(3, 2);
            this.btnDeleteTime.Name = "btnDeleteTime";
            this.btnDeleteTime.Size = new System.Drawing.Size(24, 24);
            this.btnDeleteTime.TabIndex = 0;
            this.btnDeleteTime.TabStop = false;
            this.btnDeleteTime.Text = "Opret en ny registrering vha. den valgte";
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.BackColor = System.Drawing.Color.Transparent;
            this.lblTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTime.Location = new System.Drawing.Point(55, 7);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(58, 13);
            this.lblTime.TabIndex = 0;
            this.lblTime.Text = "Gyldighedsperiode for dato";
            // 
            // actListTime
            // 
            this.actListTime.Actions.AddRange(new Caltevan.Windows.Forms.Action[] {
            this.actNewTime,
            this.actDeleteTime});
            this.actListTime.ImageList = null;
            this.actListTime.ShowTextOnToolBar = false;
            this.actListTime.Tag = null;
            // 
            // actDeleteTime
            // 
            this.actDeleteTime.Checked = false;
            this.actDeleteTime.Enabled = true;
            this.actDeleteTime.Hint = "Opret en ny registrering vha. den valgte";
            this.actDeleteTime.Image = ImageResources.Minus();
            this.actDeleteTime.Shortcut = System.Windows.Forms.Shortcut.None;
            this.actDeleteTime.Text = "Slet den valgte registrering";
            this.actDeleteTime.Visible = true;
            this.actDeleteTime.Execute += delegate(System.Object sender, System.EventArgs e)
            {
                DeleteIndRow(gridViewTime);
            };
            this.actDeleteTime.Update += new System.EventHandler(this.actDeleteTime_Update);
            // 
            // actNewTime
            // 
            this.actNewTime.Checked = false;
            this.actNewTime.Enabled = true;
            this.actNewTime.Hint = "Slet den valgte registrering";
            this.actNewTime.Image = ImageResources.Plus();
            this.actNewTime.Shortcut = System.Windows.Forms.Shortcut.None;
            this.actNewTime.Text = "Opret en ny registrering vha. den valgte";
            this.actNewTime.Visible = true;
            this.actNewTime.Execute += delegate(System.Object sender, System.EventArgs e)
            {
                XtraGrid.InsertGridRow(gridViewTime);
            };
            this.actNewTime.Update += delegate(System.Object sender, System.EventArgs e)
            {
                bool isOk = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, thisClass, AccessLevel.Insert);
                ((Action)sender).Enabled = isOk;
            };

            // 
            // colTimeID
            // 
            this.colTimeValid.FieldName = "TimeID";
            this.colTimeValid.Name = "colTimeID";
            // 
            // colValFrom
            // 
            this.colValFrom.FieldName = "ValFrom";
            this.colValFrom.Name = "colValFrom";
            // 
            // colValThru
            // 
            this.colValThru.FieldName = "ValThru";
            this.colValThru.Name = "colValThru";
            this.colValThru.Width = 136;
            // 
            // colValModDate
            // 
            this.colValModDate.Caption = "Tid";
            this.colValModDate.FieldName = "ValTimeValid";
            this.colValModDate.Name = "colValModDate";
            this.colValModDate.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.colValModDate.Visible = true;
            this.colValModDate.VisibleIndex = 0;
            this.colValModDate.Width = 89;
            // 
            // colValModuser
            // 
            this.colValModuser.FieldName = "ValModuser";
            this.colValModuser.Name = "colValModuser";
            this.colValModuser.Visible = true;
            this.colValModuser.VisibleIndex = 1;
            this.colValModuser.Width = 281;
            // 
            // multiEditorRow1_8
            // 
            this.multiEditorRow1_8.Name = "multiEditorRow1_8";
            this.multiEditorRow1_8.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.multiEditorRow1_8_properties});
            this.multiEditorRow1_8_properties.Caption = "Kode";
            this.multiEditorRow1_8_properties.FieldName = "ValAbbrev";
            // 
            // multiEditorRow1_9
            // 
            this.multiEditorRow1_9.Name = "multiEditorRow1_9";
            this.multiEditorRow1_9.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.multiEditorRow1_9_properties});
            this.multiEditorRow1_9.Visible = false;
            this.multiEditorRow1_9_properties.Caption = "Id";
            this.multiEditorRow1_9_properties.FieldName = "ValIDU";
            // 
            // multiEditorRow1_10
            // 
            this.multiEditorRow1_10.Name = "multiEditorRow1_10";
            this.multiEditorRow1_10.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.multiEditorRow1_10_properties});
            this.multiEditorRow1_10_properties.Caption = "Forklaring";
            this.multiEditorRow1_10_properties.FieldName = "ValName";
            this.multiEditorRow1_10_properties.RowEdit = this.repMemo;
            // 
            // multiEditorRow1_11
            // 
            this.multiEditorRow1_11.Name = "multiEditorRow1_11";
            this.multiEditorRow1_11.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.multiEditorRow1_11_properties});
            this.multiEditorRow1_11_properties.Caption = "Prefix";
            this.multiEditorRow1_11_properties.FieldName = "ValPrefix";
            // 
            // TeamForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(788, 717);
            this.Name = "TeamForm";
            this.Text = "Hold";

            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vertGrid)).EndInit();
            this.pnlRightTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.editFullText.Properties)).EndInit();
            this.pnlRight.ResumeLayout(false);
            this.pnlDetail.ResumeLayout(false);
            this.headerPanel1.ResumeLayout(false);
            this.headerPanel1.PerformLayout();
            this.pnlTopRightL.ResumeLayout(false);
            this.headerPanel2.ResumeLayout(false);
            this.headerPanel2.PerformLayout();
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editTemp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctlCodeL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventSourceCodeTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsTeam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSeek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventSourceSeek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventSourceGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repMemo)).EndInit();
            this.ctlPanelGridR.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventSourceTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTime)).EndInit();
            this.ctlHeaderPanel.ResumeLayout(false);
            this.ctlHeaderPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Edited data: the team, individual and team–individual tables, bound to the vertical
        /// grid, the full-text box and the individual grid.
        /// </summary>
        private Pellavo.Data.Common.TeamDataSet dsTeam;
        /// <summary>
        /// Search results. Its Team01View feeds the team list, and it is cleared when the code
        /// table mappings change.
        /// </summary>
        private Pellavo.Data.Common.TeamSeekDataSet dsSeek;
        /// <summary>
        /// Binds dsTeam.TeamTable to the vertical grid and the full-text box.
        /// </summary>
        private System.Windows.Forms.BindingSource eventSourceSeek;
        /// <summary>
        /// Binds dsSeek.Team01View to the team list grid.
        /// </summary>
        private System.Windows.Forms.BindingSource eventSourceGrid;
        private DevExpress.XtraEditors.Repository.PersistentRepository repository;
        private System.Windows.Forms.Splitter ctlSplitterSub;
        private Caltevan.Windows.Forms.Panel ctlPanelGridR;
        /// <summary>
        /// Grid of the team's individuals; it accepts drops for reordering once a sort field is
        /// set.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridTime;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewTime;
        private Caltevan.Windows.Forms.HeaderPanel ctlHeaderPanel;
        /// <summary>
        /// Wired through actListTime to actDeleteTime, so pressing it runs DeleteIndRow.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnNewTime;
        /// <summary>
        /// Wired through actListTime to actNewTime, so pressing it inserts a new grid row.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnDeleteTime;
        private System.Windows.Forms.Label lblTime;
        private Caltevan.Windows.Forms.ActionList actListTime;
        /// <summary>
        /// Inserts a row with XtraGrid.InsertGridRow; enabled only for users with Insert access to
        /// this form's class.
        /// </summary>
        private Caltevan.Windows.Forms.Action actNewTime;
        /// <summary>
        /// Runs DeleteIndRow on the individual grid; its enabled state comes from
        /// actDeleteTime_Update.
        /// </summary>
        private Caltevan.Windows.Forms.Action actDeleteTime;
        /// <summary>
        /// Binds dsTeam.TeamIndividualTable to gridTime.
        /// </summary>
        private System.Windows.Forms.BindingSource eventSourceTime;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repMemo;
        /// <summary>
        /// Binds dsCode.TeamTable to the lookup editor ctlCodeL.
        /// </summary>
        private System.Windows.Forms.BindingSource eventSourceCodeTable;
        private DevExpress.XtraGrid.Columns.GridColumn colIndID;
        private DevExpress.XtraGrid.Columns.GridColumn colValIndID;
        private DevExpress.XtraGrid.Columns.GridColumn colValInitials;
        private DevExpress.XtraGrid.Columns.GridColumn colValFullName;
        private DevExpress.XtraGrid.Columns.GridColumn colTimeValid;
        private DevExpress.XtraGrid.Columns.GridColumn colValFrom;
        /// <summary>
        /// Shows field ValTimeValid in the team list and is the only column given custom sorting in
        /// the constructor.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colValModDate;
        private DevExpress.XtraGrid.Columns.GridColumn colValModuser;
        private DevExpress.XtraGrid.Columns.GridColumn colValThru;
        /// <summary>
        /// The four vertical grid rows edit ValAbbrev, ValPrefix, ValIDU (hidden) and ValName, the
        /// last through the memo editor. They feed the detail panel height calculation in OnLoad.
        /// </summary>
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow multiEditorRow1_8;
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRow1_8_properties;
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow multiEditorRow1_9;
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRow1_9_properties;
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow multiEditorRow1_10;
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRow1_10_properties;
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow multiEditorRow1_11;
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRow1_11_properties;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewCode;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn colValAbbrev;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private Caltevan.XtraEditors.RepositoryItemInputEdit repText;
        /// <summary>
        /// Lookup editor for the individual grid's value column. It shows ValAbbrev, stores ValID
        /// and opens its drop-down on double-click, and its second button runs
        /// repMemID_ButtonPressed.
        /// </summary>
        private Caltevan.XtraEditors.RepositoryItemGridLookupEditEx ctlCodeL;

    }
}
