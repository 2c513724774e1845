using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Nodes;
using QueryBuilder.Common;
using Caltevan.Common;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using Caltevan.XtraEditors;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace WinApp.Forms
{
    /// <summary>
    /// Data form for Taxa
    /// </summary>
    public partial class TaxaForm : ChildForm, ITaxaFormPopup
    {
        #region Taxon Links

        #region NameTable

        /// <summary>
        /// Opens a webpage defined by the TaxonNameWebLink table.
        /// </summary>
        /// <param name="sender">Sender not used</param>
        /// <param name="e">ButtonPressedEventArgs contains clicked button values</param>
        private void OpenSelectedWebLink(object sender, ButtonPressedEventArgs e)
        {
            // Clicked on the second button
            if (e.Button.Index == 1)
            {
                // Negative handles (no row, or a new-item or group row) have no data row to read a
                // link from.
                int rowHandle = LowerGridView.FocusedRowHandle;
                if (rowHandle < 0)
                {
                    return;
                }
                TaxonWebLinkTableRow row = LowerGridView.GetDataRow(rowHandle) as TaxonWebLinkTableRow;
                if (row == null || !Field.HasValue(row.ValUrl))
                {
                    return;
                }
                Utility.OpenURL(Field.ToString(row.ValUrl));
            }
        }

        /// <summary>
        /// Opens the web link of the clicked menu item for the current taxon name.
        /// </summary>
        /// <param name="sender">menu item, tag is the url</param>
        /// <param name="e">Not used</param>
        private void OpenWebLinkItem(object sender, EventArgs e)
        {
            // The stored link and caption are cleared first, so a failed or aborted open leaves
            // nothing stale behind.
            ClearWebLinkState();
            ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
            if (menuItem == null)
            {
                return;
            }

            TaxonNameTableRow nameRow;
            string name;
            string qrCodeUrl;

            int collectionId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            TaxonTableRow taxonRow;
            CollectionTableRow collRow = CollectionTableRules.GetCollData(
                CodeData.CollectionTable,
                collectionId);

            // End editing of the attribute grid
            AttributeGrid.PostEditor();

            string url = Field.ToString(menuItem.Tag);
            name = string.Empty;

            // get name from selected taxon
            nameRow = GetCurrentNameRow();
            // The stored taxon name is used first. Without one, the name is built from the group.
            // Without that, the typed search text is used, and with no text at all nothing is
            // opened.
            if (nameRow != null && Field.HasValue(nameRow.ValTaxonName))
            {
                name = Field.ToString(nameRow.ValTaxonName);
            }
            else if (nameRow != null && Field.HasValue(nameRow.ValGroupID))
            {
                name = TaxonNameTableRules.CreateName(DbConfig.DbSettings, nameRow, collRow);
            }

            // or from name in search icon
            if (name.Length == 0)
            {
                name = Field.ToString(NoteInputEdit.Text);
            }
            if (name.Length == 0)
            {
                return;
            }

            string code = nameRow != null ? Field.ToString(nameRow.ValTaxonID) : string.Empty;
            qrCodeUrl = string.Empty;

            // Automatically insert a QrCodeURL based on current row
            if (url.Contains("{QRCODE}"))
            {
                taxonRow = CurrentRow() as TaxonTableRow;
                if (taxonRow != null)
                {
                    qrCodeUrl = TaxonTableRules.GetFullQRCodeURL(taxonRow, CodeData.CollExplTable, collectionId);
                }
            }

            ShowMessage();
            try
            {
                url = Utility.OpenWebLink(url, code, name, qrCodeUrl);
                // An empty return value means no URL could be built. The warning shown depends on
                // whether a QR code was involved.
                if (string.IsNullOrEmpty(url))
                {
                    if (string.IsNullOrEmpty(qrCodeUrl))
                    {
                        ShowMessage(PanelMessageType.Warning, Strings.WEBLINKERROR);
                    }
                    else
                    {
                        ShowMessage(PanelMessageType.Warning, Strings.WEBLINKQRERROR);
                    }
                }
                else
                {
                    // On success the opened URL and menu caption are kept in currentSort and
                    // currentFilter.
                    currentSort = url;
                    currentFilter = menuItem.Text;
                }
            }
            catch (Exception ex)
            {
                ShowMessage(PanelMessageType.Error, Strings.SYSTEMERROR, ex.ToString());
            }
        }

        /// <summary>
        /// Fills the drop down with the active web links.
        /// </summary>
        /// <param name="sender">should be ToolstripDropdown</param>
        /// <param name="e">Not used</param>
        private void PopulateWebLinkMenu(object sender, CancelEventArgs e)
        {
            ToolStripDropDown toolInsert = sender as ToolStripDropDown;
            if (toolInsert == null)
            {
                // Wrong sender
                return;
            }
            toolInsert.Items.Clear();
            // Create a DropDown with the items in the WebLink table
            object paramWebLinkType = 1;
            foreach (DataRowView row in CodeData.WebLinkTable.DefaultView)
            {
                WebLinkTableRow dbRow = (WebLinkTableRow)row.Row;
                // Active is compared with a boxed false. A DBNull value counts as active.
                if (dbRow.ValActive.Equals(false))
                {
                    continue;
                }
                if (!dbRow.ValWebLinkType.Equals(paramWebLinkType))
                {
                    toolInsert.Items.Add(new ToolStripSeparator());
                    paramWebLinkType = dbRow.ValWebLinkType;
                }
                ToolStripMenuItem item = new ToolStripMenuItem(
                    Field.ToString(dbRow.ValUrlDescr),
                    null,
                    OpenWebLinkItem)
                    {
                        Tag = Field.ToString(dbRow.ValUrl)
                    };
                toolInsert.Items.Add(item);
            }
            // The drop-down is always allowed to open, even when no active links exist.
            e.Cancel = false;
        }

        /// <summary>
        /// Clears the stored web link values.
        /// </summary>
        private void ClearWebLinkState()
        {
            currentSort = string.Empty;
            currentFilter = string.Empty;
        }
        #endregion
        #endregion
        #region Taxondefinition
        /// <summary>
        /// Fill Grouped table when the rank condition changed
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">QbConditionEventArgs, has the condition</param>
        private void FillTaxRankGroupFromCondition(object sender, QbConditionEventArgs e)
        {
            int collectionId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            CollectionTableRow collRow = CollectionTableRules.GetCollData(
                CodeData.CollectionTable,
                collectionId);

            // Get rank object
            int rankId = 0;
            // A condition value that is not numeric leaves the rank group list unchanged.
            if (!int.TryParse(Field.ToString(e.Condition.Value), out rankId))
            {
                return;
            }

            // Fill Combobox data with the new selected row
            TaxRankTableRules.FillTaxRankGroup(
                DbConfig.DbSettings,
                CodeData.TaxRankGroup01View,
                rankId,
                collRow);
            // The dependent condition is cleared because its old value may not fit the new rank
            // group.
            EventRefDateCondition.Value = null;
        }
        /// <summary>
        /// Fills the rank counts and resets the condition values.
        /// </summary>
        /// <param name="condition">condition to reload</param>
        private void InitTaxRankCondition(QbCondition condition)
        {
            int collectionId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            CollectionTableRow collRow = CollectionTableRules.GetCollData(
                CodeData.CollectionTable,
                collectionId);

            TaxRankTableRules.FillTaxRankCount(
                DbConfig.DbSettings,
                CodeData.TaxRankCountTable,
                collRow,
                true);
            try
            {
                condition.Value = null;
                // The default is set to null first and then to 2. Any failure from the condition
                // here is ignored.
                condition.ValueDefault = null;
                condition.ValueDefault = 2;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Create and cache a ComboBox employing the CheckedComboBox item as model
        /// </summary>
        /// <param name="attrName">The attribute for which we supply a repository item</param>
        /// <param name="comboItemRepository">Reference to the RepositoryItem.  Will be updated if an entry for this attribute does not exist</param>
        /// <returns>Repository item that can be assigned to an ItemEditor's ComboBox property</returns>
        private RepositoryItemCheckedComboBoxEdit GetOrCreateCodeListEditor(string attrName, Dictionary<string, RepositoryItemCheckedComboBoxEdit> comboItemRepository)
        {
            // One editor is cached per attribute name, so its binding source is created only once
            // per attribute.
            if (!comboItemRepository.ContainsKey(attrName))
            {
                RepositoryItemCheckedComboBoxEdit item = new RepositoryItemCheckedComboBoxEdit();
                // The editor copies the settings of the designer's model item but gets its own
                // data source.
                item.Assign(EventRefCheckedComboItem, false);
                int collectionId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                item.DataSource = Utility.CodeListAttrBindingSource(attrName, bindingSources, CodeData, collectionId);
                comboItemRepository.Add(attrName, item);
            }
            return comboItemRepository[attrName];
        }

        /// <summary>
        /// Set combobox options to available value list for this attribute
        /// </summary>
        /// <param name="sender">button edit control to display options for</param>
        /// <param name="e">Not used</param>
        private void FillAttrComboList(object sender, CancelEventArgs e)
        {
            TaxonAttrTableRow attrRow;
            attrRow = GetFocusedAttrRow() as TaxonAttrTableRow;
            // An attribute row without a column id has no value list to offer.
            if (attrRow == null || Convert.IsDBNull(attrRow.ValColumnID))
            {
                return;
            }
            ComboBoxEditEx edit = (ComboBoxEditEx)sender;
            if (edit == null)
            {
                return;
            }
            edit.Properties.ResetPopupSize();

            TaxonAttrTable table = TaxonData.TaxonAttrTable;
            DataColumn paramValue = table.ColColumnValue;
            // The filter limits the values to rows of the same attribute column. For example, a
            // column id of 7 gives a filter of the form "<column>=7".
            string filter = table.ColColumnID.ColumnName + "=" + Convert.ToInt32(attrRow.ValColumnID).ToString();
            // The popup is cancelled when the filtered list has no values.
            e.Cancel = Utility.FillComboList(DbConfig.DbSettings, edit, table, paramValue, filter) == 0;
        }

        /// <summary>
        /// Replace attribute values
        /// </summary>
        /// <param name="sender">button edit control to display options for</param>
        /// <param name="e">ButtonPressedEventArgs contains clicked button values</param>
        private void ReplaceAttrValues(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                TaxonAttrTableRow attrRow;
                attrRow = GetFocusedAttrRow() as TaxonAttrTableRow;
                if (attrRow == null || Convert.IsDBNull(attrRow.ValColumnID))
                {
                    return;
                }
                // Check if use is in role to replace...
                if (!UserCredDataSetRules.IsUserInRole(
                        StaticDataSet.UserCred,
                        Caption,
                        AccessLevel.Administrator))
                {
                    return;
                }
                ComboBoxEdit edit = sender as ComboBoxEdit;
                TaxonAttrTable table = TaxonData.TaxonAttrTable;
                DataColumn valueCol = table.ColColumnValue;
                string filterCol = table.ColColumnID.ColumnName + "=" + Convert.ToInt32(attrRow.ValColumnID).ToString();
                Utility.ReplaceValues(edit, table.TableName, valueCol.ColumnName, filterCol, FillAttrComboList, this);
            }
        }
        #endregion
        #region Taxonname
        /// <summary>
        /// Returns the focused attribute row.
        /// </summary>
        /// <returns>Current row</returns>
        private DataRow GetFocusedAttrRow()
        {
            // use grid view info!
            return SynonymGridView.GetDataRow(SynonymGridView.FocusedRowHandle);
        }

        /// <summary>
        /// For adding new taxon_name (Instead of newRow)
        /// </summary>
        /// <returns></returns>
        private int GetNextTempNameId()
        {
            int maxId = 0;
            foreach (TaxonNameTableRow paramRow in TaxonData.TaxonNameTable.Rows)
            {
                // Deleted and detached rows are skipped because reading their field values from a
                // DataRow throws.
                if (paramRow.RowState == DataRowState.Deleted ||
                    paramRow.RowState == DataRowState.Detached)
                {
                    continue;
                }
                // Only ids below the running minimum count. maxId starts at 0, so positive stored
                // ids never lower it.
                if (Convert.ToInt32(paramRow.ValNameID) < maxId)
                {
                    maxId = Convert.ToInt32(paramRow.ValNameID);
                }
            }
            // Temporary ids are kept below zero so they never clash with stored ids. With live ids
            // 5, -1 and -3 the minimum is -3, so the next id is -4. With no rows, or only positive
            // ids, it starts at -1.
            maxId--;
            return maxId;
        }

        /// <summary>
        /// Adds a new taxon name.
        /// </summary>
        /// <param name="asChild">Add a new root name when 0, else below the focused node</param>
        private void AddTaxonName(int asChild)
        {
            TaxonNameTableRow sibRow = null, newRow;
            newRow = TaxonData.TaxonNameTable.NewRow();

            // If possible get taxonid for the other subentries.
            newRow.ValTaxonID = TaxonData.TaxonTable[0].ValTaxonID;
            if (Convert.IsDBNull(newRow.ValTaxonID))
            {
                newRow.ValTaxonID = 0;
            }

            int nameId = GetNextTempNameId();
            TreeListNode node = TaxaTree.FocusedNode;
            if (node != null)
            {
                sibRow = (TaxonNameTableRow)((DataRowView)TaxaTree.GetDataRecordByNode(node)).Row;
                // The focused row's pending edit is committed before its ids are read for the
                // reference.
                sibRow.EndEdit();
            }
            // A root row (a new taxon) is added when nothing is focused or asChild is 0. This only
            // applies while the focused node is on level 0, because the test below turns it off
            // for deeper nodes.
            bool isNewTaxon = (node == null || asChild == 0);
            if (node != null && node.Level != 0)
            {
                isNewTaxon = false;
            }
            if (isNewTaxon)
            {
                // Use defaults
                newRow.ValNameID = nameId;
                // A new root row refers to its own id.
                newRow.ValNameIDRef = newRow.ValNameID;
                newRow.ValNameStatus = NameStatusType.Synonym;
                TaxonData.TaxonNameTable.AddRow(newRow);
                return;
            }
            newRow.ValNameID = nameId;
            // A top-level node refers to the focused row itself. A deeper node shares its parent's
            // reference, so the new name becomes a sibling and not a grandchild.
            if (node.Level == 0)
            {
                // A taxon - this should always be possible
                newRow.ValNameIDRef = sibRow.ValNameID;
            }
            else
            {
                newRow.ValNameIDRef = sibRow.ValNameIDRef;
            }
            newRow.ValNameStatus = NameStatusType.Synonym;
            TaxonData.TaxonNameTable.AddRow(newRow);
            // The node is found by key right after AddRow. This assumes the tree has already
            // picked up the added row.
            TreeListNode newNode =  node.TreeList.FindNodeByKeyID(newRow.ValNameID);
            newNode.TreeList.MakeNodeVisible(newNode);
        }

        /// <summary>
        /// Make the focused name current and mark the previous current name as synonym
        /// </summary>
        private void SwapPreferredName()
        {
            // Step 1.  Check if a current name is present.  If not exit
            TreeListNode node = TaxaTree.FocusedNode;
            if (node == null)
            {
                return;
            }

            TaxonNameTableRow taxRow = null;
            // Only the top-level nodes are searched for the row whose status is 0. If none is
            // found, nothing is swapped.
            foreach (TreeListNode n in TaxaTree.Nodes)
            {
                taxRow = (TaxonNameTableRow)((DataRowView)TaxaTree.GetDataRecordByNode(n)).Row;
                if (taxRow.ValNameStatus.Equals(0))
                {
                    break;
                }
                taxRow = null;
            }
            if(taxRow == null)
            {
                return;
            }

            // Step 2.  Check if clicked name is not current
            TaxonNameTableRow synRow = (TaxonNameTableRow)((DataRowView)TaxaTree.GetDataRecordByNode(node)).Row;
            // Clicking the name that is already current does nothing. This keeps the current row
            // from being demoted to synonym.
            if (synRow.ValNameStatus.Equals(0))
            {
                return;
            }

            // Step 3.  Set synonym to current
            synRow.ValNameIDRef = synRow.ValNameID;
            synRow.ValNameStatus = NameStatusType.Accepted;
            // mark current row as old synomyn
            taxRow.ValNameStatus = NameStatusType.Synonym;
        }

        /// <summary>
        /// Copy the focused current name to a new current name
        /// and mark the focused name as synonym
        /// </summary>
        private void CopyTaxonName()
        {
            TreeListNode node = TaxaTree.FocusedNode;
            if (node == null)
            {
                return;
            }
            // Only allowed when current row is current and already stored
            TaxonNameTableRow synRow = (TaxonNameTableRow)((DataRowView)TaxaTree.GetDataRecordByNode(node)).Row;
            int nameId = System.Convert.ToInt32(synRow.ValNameID);
            // A row with a negative id has not been stored yet. It cannot be copied, and neither
            // can any name whose status is not 0.
            if (synRow.ValNameStatus.Equals(0) == false || nameId < 0)
            {
                return;
            }
            // Switch current row to synonomy
            synRow.ValNameStatus = NameStatusType.Synonym;
            // and add a new current row
            nameId = GetNextTempNameId();
            TaxonNameTableRow newRow = synRow.Table.NewRow();
            newRow.ValNameID = nameId;
            // The new row refers to itself, which makes it the head of its own name group.
            newRow.ValNameIDRef = nameId;
            newRow.ValTaxonID = synRow.ValTaxonID;
            newRow.ValNameStatus = 0;
            newRow.ValGroupID = synRow.ValGroupID;
            newRow.ValSpecies = synRow.ValSpecies;
            newRow.ValInfraType1 = synRow.ValInfraType1;
            newRow.ValInfraName1 = synRow.ValInfraName1;
            newRow.ValInfraType2 = synRow.ValInfraType2;
            newRow.ValInfraName2 = synRow.ValInfraName2;
            newRow.ValInfraType3 = synRow.ValInfraType3;
            newRow.ValInfraName3 = synRow.ValInfraName3;
            newRow.ValCultivar = synRow.ValCultivar;
            newRow.ValCultivarGroup = synRow.ValCultivarGroup;
            newRow.ValTradeName = synRow.ValTradeName;
            newRow.ValUseTradeName = synRow.ValUseTradeName;
            newRow.ValNameID1 = synRow.ValNameID1;
            newRow.ValNameID2 = synRow.ValNameID2;
            // Author fields are copied only for botanic nomenclature. For other types the new row
            // keeps the defaults from NewRow.
            if (SysConfig.Value.NomenclType == NomenclType.Botanical)
            {
                newRow.ValSpeciesAuthor = synRow.ValSpeciesAuthor;
                newRow.ValInfraAuthor1 = synRow.ValInfraAuthor1;
                newRow.ValInfraAuthor2 = synRow.ValInfraAuthor2;
                newRow.ValInfraAuthor3 = synRow.ValInfraAuthor3;
            }
            newRow.Table.AddRow(newRow);
        }

        /// <summary>
        /// Mark the focused name as a reference to itself.
        /// </summary>
        private void MarkNameAsReference()
        {
            TreeListNode node = TaxaTree.FocusedNode;
            if (node == null)
            {
                return;
            }

            TaxonNameTableRow row = (TaxonNameTableRow)((DataRowView)TaxaTree.GetDataRecordByNode(node)).Row;
            row.ValNameIDRef = row.ValNameID;
            row.ValNameStatus = NameStatusType.Accepted;
        }

        /// <summary>
        /// Remove the focused name row.
        /// Names with connected names are not removed
        /// </summary>
        private void DeleteTaxonName()
        {
            TreeListNode node = TaxaTree.FocusedNode;
            if (node == null)
            {
                return;
            }

            if (node.HasChildren)
            {
                // Can't delete tree node with connected alternatives
                return;
            }

            TaxonNameTableRow row = (TaxonNameTableRow)((DataRowView)TaxaTree.GetDataRecordByNode(node)).Row;
            if (row == null)
            {
                return;
            }

            // The last remaining name row is never deleted, so the taxon always keeps at least one
            // name.
            if (row.Table.Rows.Count <= 1)
            {
                return;
            }
            // Rows that are added but not yet stored are removed without asking. Only stored rows
            // need a confirmation and a status message.
            bool ask = (row.RowState != DataRowState.Added);
            if (ask)
            {
                MsgForm myMsgBox = new MsgForm();
                try
                {
                    myMsgBox.ShowIcon = MessageBoxIcon.Warning;
                    myMsgBox.ShowMsg = Strings.CONFIRMDELETE;
                    myMsgBox.ShowDesc = Strings.DELLINE;
                    myMsgBox.ShowDescBackColor = System.Drawing.SystemColors.Info;
                    myMsgBox.ShowButtons = MessageBoxButtons.OKCancel;
                    // The dialog has to return Yes even though it shows OK/Cancel buttons. Any
                    // other result cancels the delete.
                    if (myMsgBox.ShowDialog(this) != DialogResult.Yes)
                    {
                        // Cancel
                        return;
                    }
                }
                finally
                {
                    myMsgBox.Dispose();
                }
            }

            try
            {
                row.Delete();
                if (ask)
                {
                    ShowMessage(PanelMessageType.Info, Strings.DELDATA);
                }
            }
            catch (Exception ex)
            {
                ShowMessage(PanelMessageType.Error, Strings.SETERROR, ex.ToString());
            }
        }

        /// <summary>
        /// transfer a synonym to another taxon
        /// </summary>
        private void TransferSynonyms()
        {
            TreeListNode node = TaxaTree.FocusedNode;
            if (node == null)
            {
                return;
            }

            if (node.HasChildren)
            {
                // Can't delete tree
                return;
            }

            TaxonNameTableRow row = (TaxonNameTableRow)((DataRowView)TaxaTree.GetDataRecordByNode(node)).Row;
            if (row == null)
            {
                return;
            }

            // The same guards as for delete apply, with two more: the current name (status 0) is
            // never transferred, and neither is an unsaved row.
            if (row.Table.Rows.Count <= 1)
            {
                return;
            }
            if (row.ValNameStatus.Equals(0))
            {
                return;
            }
            if (row.RowState == DataRowState.Added)
            {
                return;
            }
            // Select taxon
            ShowMessage();
            int newTaxonId = -1;
            int synonymTreatment = -1;
            // Focus goes back to the tree before the modal dialog opens. This way the focused node
            // is restored when the dialog closes.
            TaxaTree.Focus();
            using (TaxaSynonymForm form = new TaxaSynonymForm())
            {
                form.SetTaxonNameId(Convert.ToInt32(row.ValNameID));
                if (form.ShowDialog(this) != DialogResult.Yes)
                {
                    return;
                }
                newTaxonId = form.NewTaxonId;
                synonymTreatment = form.SynonymTreatment;
            }
            try
            {
                this.ShowMessage(PanelMessageType.Warning, Strings.SYNTRANSFERWAIT);
                Cursor.Current = Cursors.WaitCursor;
                if (taxonRules.TransferSynonym(row, newTaxonId, synonymTreatment))
                {
                    // Once the server-side transfer succeeds, the row is removed from the grid
                    // list and from the table. Rows.Remove detaches it rather than marking it
                    // deleted, so a later save will not try to delete it again.
                    RemoveRowsByKey(new object[] { row.ValTaxonID, row.ValNameID });
                    row.Table.Rows.Remove(row);
                    // This re-seeks the current taxon and, when a target was chosen, the target
                    // taxon too, so both lists show the moved synonym.
                    SeekOrRemoveRow(CreateGridListKey(), true);
                    if (newTaxonId > 0)
                    {
                        SeekOrRemoveRow(new object[] { newTaxonId, DBNull.Value }, true);
                    }
                    ShowMessage(PanelMessageType.Info, Strings.SYNTRANSFEROK);
                }
                else
                {
                    ShowMessage(PanelMessageType.Error, Strings.SYNTRANSFERERROR);
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
                ShowMessage(PanelMessageType.Error, Strings.SYNTRANSFERERROR, ex.ToString());
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion
        #region Taxonname01View


        /// <summary>
        /// Close the attribute grid editor and refresh the taxa tree
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void RefreshAfterEditorClose(object sender, EventArgs e)
        {
            // The open cell editor is closed first, so its value is committed before the tree
            // redraws.
            AttributeGrid.CloseEditor();
            TaxaTree.Refresh();
        }

        /// <summary>
        /// Fills the TaxonName02View lookup with the names matching the typed text
        /// and filters the list on the current name.
        /// </summary>
        /// <param name="sender">is the lookup control</param>
        /// <param name="e">contains the fill lookup event data, with a binding list and a new display value</param>
        private void FillTaxonName02Lookup(object sender, FillLookUpTableEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                // Fill the lookuped database with the match given
                TaxonDataSet dataSet = TaxonData;

                // Clear look up data
                if (e.Clear || Field.ToString(e.DisplayValue).Length == 0)
                {
                    dataSet.TaxonName02View.Clear();
                }

                // An empty row is used as the search pattern. Only the taxon name field is filled
                // in as the LIKE value.
                TaxonName02ViewRow nameRow = dataSet.TaxonName02View.NewRow();

                // Build filter from first word
                string name = e.DisplayValue.ToString().FirstWord();
                // Remove prepended ?
                if (name.StartsWith("?", StringComparison.CurrentCulture))
                {
                    name = "%" + name.Substring(1);
                }
                nameRow.ValTaxonName = Field.LikeValue(name);

                BindingSource bindingSource = (sender as LookUpEdit).Properties.DataSource as BindingSource;

                // Use table settings to speed up processing and make data safe
                if(bindingSource != null)
                    bindingSource.RaiseListChangedEvents = false;
                int collectionId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                // The search is limited to the collection's taxon group. The limit is cleared
                // right after, so other reads of this table are not filtered.
                DataTableRules.SetTableAuth(nameRow.Table, CollectionTableRules.GetTaxGroup(DbConfig.DbSettings, CodeData.CollectionTable, collectionId));
                try
                {
                    // Fill with result
                    DataSetRules.SeekDataDirect(DbConfig.DbSettings, dataSet, nameRow, nameRow.Table.ColTaxonName.ColumnName);
                }
                finally
                {
                    DataTableRules.SetTableAuth(nameRow.Table, string.Empty);
                }

                // Filter on the current name
                string filter = null;
                TaxonNameTableRow taxRow = GetCurrentNameRow() as TaxonNameTableRow;

                // When there is a current name, the list is narrowed to that name id. Otherwise
                // the filter is null and every match is shown.
                if (taxRow != null && Field.HasValue(taxRow.ValNameID))
                {
                    filter = dataSet.TaxonName02View.ColNameID + "=" + Field.ToString(taxRow.ValNameID);
                }
                if(bindingSource != null)
                    bindingSource.Filter = filter;

                // Reset events
                if(bindingSource != null)
                    bindingSource.RaiseListChangedEvents = true;
                if(bindingSource != null)
                    bindingSource.ResetBindings(false);
            }
            catch (Exception ex)
            {
                Caltevan.Common.Logger.LogError(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Shows a taxa form as popup and sets the name id of the selected taxon in the editor.
        /// The selected taxon is read into the TaxonName02View table.
        /// </summary>
        /// <param name="sender">editor whose button was pressed</param>
        /// <param name="e">ButtonPressedEventArgs contains clicked button values</param>
        private void SelectTaxonPopup(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                if (e.Button.Index == 1)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    // Obtain LookupEdit
                    BaseEdit control = sender as BaseEdit;

                    TaxonName02View taxa;
                    TaxonName02ViewRow nameRow;

                    // Lazy loading of taxonForm
                    if(ParentTaxaForm == null)
                    { 
                        ParentTaxaForm = new TaxaForm
                        {
                            // Prepare form for display of the same size
                            Size = Size - new System.Drawing.Size(50, 50)
                        };
                    }
                    // Selecting in container form will return a row
                    object taxonId = taxonRules.GetTaxonIdFromNameId(control.EditValue);
                    TaxonTableRow taxonRow = 
                        ParentTaxaForm.ShowAsPopup(this, taxonId, true) as TaxonTableRow;

                    // Add new row to 
                    if (taxonRow != null)
                    {
                        taxa = TaxonData.TaxonName02View;
                        nameRow = taxa.NewRow();

                        // Load support data
                        nameRow.ValTaxonID = taxonRow.ValTaxonID;
                        // Status 0 limits the loaded row to the current name of the chosen taxon.
                        nameRow.ValNameStatus = 0;

                        DataSetRules.SeekDataDirect(
                            DbConfig.DbSettings,
                            taxa,
                            nameRow,
                            null);

                        control.EditValue = taxonRules.GetNameIdFromTaxonId(taxonRow.ValTaxonID);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from the popup selection are swallowed. The cursor is reset in either
                // case.
                ex.ToString();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion

        #region Taxonunsureoption

        /// <summary>
        /// Fills the combo box with the nomenclature status values.
        /// </summary>
        /// <param name="sender">Combogenselect</param>
        /// <param name="e"></param>
        private void FillNomStatusCombo(object sender, CancelEventArgs e)
        {
            // Fill combogenselect with generated values
            ComboBoxEdit edit = (ComboBoxEdit)sender;
            TaxonNameTable table = TaxonData.TaxonNameTable;
            DataColumn infoCol = table.ColNomStatus;
            // The popup is cancelled when no status values exist.
            e.Cancel = Utility.FillComboList(DbConfig.DbSettings, edit, table, infoCol) == 0;
        }

        /// <summary>
        /// The nomenclature status values can be replaced only by administrators. After replacing,
        /// the list is refilled through FillNomStatusCombo.
        /// </summary>
        private void ReplaceNomStatusValues(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                // Check if use is in role to replace...
                if (!UserCredDataSetRules.IsUserInRole(
                        StaticDataSet.UserCred,
                        Caption,
                        AccessLevel.Administrator))
                {
                    return;
                }
                ComboBoxEdit edit = sender as ComboBoxEdit;
                TaxonNameTable table = TaxonData.TaxonNameTable;
                DataColumn infoCol = table.ColNomStatus;
                Utility.ReplaceValues(edit, table.TableName, infoCol.ColumnName, this.FillNomStatusCombo, this);
            }
        }
        #endregion

        #region AlternativeView

        /// <summary>
        /// Fills the combo box with the name source values.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FillNameSourceCombo(object sender, CancelEventArgs e)
        {
            ComboBoxEdit edit = (ComboBoxEdit)sender;
            TaxonNameTable table = TaxonData.TaxonNameTable;
            DataColumn infoCol = table.ColNameSource;
            // The popup is cancelled when no name source values exist.
            e.Cancel = Utility.FillComboList(DbConfig.DbSettings, edit, table, infoCol) == 0;
        }
        #endregion

        #region RepositoryItemLookUpEdit1

        /// <summary>
        /// Fills the TaxonName01View lookup with the names matching the typed text.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FillTaxonName01Lookup(object sender, FillLookUpTableEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                // Unlike the 02 lookup, this one is cleared only on empty text, so matches from
                // earlier searches stay in the list.
                if (Field.ToString(e.DisplayValue).Length == 0)
                {
                    TaxonData.TaxonName01View.Clear();
                }
                TaxonName01ViewRow parInfo = TaxonData.TaxonName01View.NewRow();

                // Set as pattern
                string name = e.DisplayValue.ToString().FirstWord();

                // Support for two ?
                if (name.StartsWith("?", StringComparison.CurrentCulture))
                {
                    name = "%" + name.Substring(1);
                }
                parInfo.ValTaxonName = Field.LikeValue(name);

                BindingSource bindingSource = (sender as LookUpEdit).Properties.DataSource as BindingSource;

                // Use table settings to speed up processing and make data safe
                if(bindingSource != null)
                    bindingSource.RaiseListChangedEvents = false;
                int collectionId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                DataTableRules.SetTableAuth(parInfo.Table, CollectionTableRules.GetTaxGroup(DbConfig.DbSettings, CodeData.CollectionTable, collectionId));
                try
                {
                    // Fill with result
                    DataSetRules.SeekDataDirect(DbConfig.DbSettings, TaxonData, parInfo, parInfo.Table.ColTaxonName.ColumnName);
                }
                finally
                {
                    DataTableRules.SetTableAuth(parInfo.Table, string.Empty);
                }

                // Reset events
                if(bindingSource != null)
                    bindingSource.RaiseListChangedEvents = true;
                if(bindingSource != null)
                    bindingSource.ResetBindings(false);
            }
            catch(Exception ex)
            {
                Caltevan.Common.Logger.LogError(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void ValidateTaxonIdChange(object sender, ChangingEventArgs e)
        {
            // An empty or null selection is accepted as it is.
            if (e.NewValue == null || Convert.IsDBNull(e.NewValue))
            {
                return;
            }
            TaxonName01View taxa = TaxonData.TaxonName01View;
            TaxonName01ViewRow row = Caltevan.Data.Rules.DataTableRules.FindRowByField(taxa, taxa.ColTaxonIDMod, Field.ToString(e.NewValue)) as TaxonName01ViewRow;
            if (row != null)
            {
                // Selected taxonid
                if (Convert.ToInt32(e.NewValue) > 1000000)
                {
                    TaxonName01ViewRow newRow = taxa.NewRow();
                    newRow.ValTaxonID = row.ValTaxonID;
                    // Fill new row with data
                    DataSetRules.SeekDataDirect(DbConfig.DbSettings, taxa, newRow, null);
                    // replace textvalue with the taxonid
                    e.NewValue = row.ValTaxonID;
                }
            }
        }
        #endregion
    }
}
