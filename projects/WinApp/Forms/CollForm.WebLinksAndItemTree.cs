/*
 * Supports the collection-object form: it finds the matching determination-history row, fills
 * lookup tables from the database as the user types, deletes grid rows after confirmation, and
 * handles web links. The web-link part fills URL descriptions, opens a focused row's URL, and
 * opens links from a menu built from the web-link code table. It also edits a tree of item rows:
 * new and copied rows get a negative key below every existing one, and ValItemIDMain ties each row
 * to a root item. Opening a menu link records the resulting URL and menu text in filterText and
 * lastFilterText; ClearWebLinkState empties both first.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Blending;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Printing;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using Caltevan.Data.Rules;
using Caltevan.Common;
using Caltevan.Windows.Forms;
using Aster;
using Caltevan.XtraEditors;

using Pellavo.Data;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using Caltevan.Data;

namespace WinApp.Forms
{
  public partial class CollForm : ChildForm, ICollFormPopup
  {
    DetHistoryTableRow FindDetHistoryRow(Pellavo.Data.Common.CollObjectTableRow row)
    {
      // A null row, or a change reported on the taxon or determination-type column, yields no
      // match, because the history would not reflect the edited values.
      if (row == null || Field.HasChanged(row, row.Table.ColTaxonID) || Field.HasChanged(row, row.Table.ColDetTypeID)) return null;

      //find current det
      if (!Field.HasValue(row.ValTaxonID)) return null;

      // The view is built once and reused on later calls; sorting ValIsCurrent descending puts
      // true before false, so a current history row is tried before older ones.
      if (detHistoryView == null)
      {
        detHistoryView = new DataView(collectionData.DetHistoryTable);
        detHistoryView.Sort = "ValIsCurrent DESC";
      }

      foreach (System.Data.DataRowView drv in detHistoryView)
      {
        DetHistoryTableRow detRow = drv.Row as DetHistoryTableRow;

        // A history row matches only when both taxon ID and determination type agree; the first
        // match in sorted order wins.
        if (row.ValTaxonID.Equals(detRow.ValTaxonID) && row.ValDetTypeID.Equals(detRow.ValDetTypeID))
        {
          // A negative handle means the row is not shown in the history grid, so focus is left
          // unchanged but the row is still returned.
          int focusedRowHandle = detHistoryGridView.FindRowHandleByDataRow(detRow);
          if (focusedRowHandle >= 0)
            detHistoryGridView.FocusedRowHandle = focusedRowHandle;

          return detRow;
        }
      }

      return null;
    }


    void FillTaxonName02Lookup(object sender, FillLookUpTableEventArgs e)
    {
      Cursor.Current = Cursors.WaitCursor;

      //fill TaxonName02View
      var ds = collectionData;
      ds.TaxonName02View.Clear();
      TaxonName02ViewRow taxonName02ViewRow = ds.TaxonName02View.NewRow();

      // Reads row 0 of CollObjectTable, so at least one object row must be loaded or the indexer
      // throws.
      taxonName02ViewRow.ValTaxonID = ds.CollObjectTable[0].ValTaxonID;
      if (!(Field.HasValue(taxonName02ViewRow.ValTaxonID))) return;

      DataSetRules.SeekDataDirect(Pellavo.Data.Rules.DbConfig.DbSettings, ds, taxonName02ViewRow, null);

      Cursor.Current = Cursors.Default;
    }

    void FillLocalityLookup(object sender, FillLookUpTableEventArgs e)
    {
      Cursor.Current = Cursors.WaitCursor;

      //fill LocalityTable
      LookUpEdit lookUpEdit = sender as LookUpEdit;
      // The dataset comes from the table currently bound to the object grid, not from the
      // collectionData field.
      CollectionDataSet ds = DataBinding.CurrentDataTable(collObjectGrid.DataSource).DataSet as CollectionDataSet;

      // While the popup is open the existing list is kept, so scrolling or choosing in it does not
      // trigger a new query.
      if (lookUpEdit.IsPopupOpen) return;

      try
      {
        // The table is cleared before the e.Clear check, so a clear request just leaves the lookup
        // empty.
        ds.LocalityTable.Clear();

        if (e.Clear) return;

        // Only the first word of the typed text is searched; for "Green valley" the criterion is
        // built from "Green".
        var item = e.DisplayValue.ToString().FirstWord();

        LocalityTableRow localityTableRow = ds.LocalityTable.NewRow();

        localityTableRow.ValLocalityFull = Field.LikeValue(item);

        DataSetRules.SeekDataDirect(Pellavo.Data.Rules.DbConfig.DbSettings, ds, localityTableRow, null);
      }
      catch (Exception exc)
      {
        // Lookup errors are logged rather than shown; the finally block restores the cursor in
        // every case.
        Logger.LogError(exc);
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }

    void FillPlotLookup(object sender, FillLookUpTableEventArgs e)
    {
      Cursor.Current = Cursors.WaitCursor;

      //fill PlotTable
      LookUpEdit lookUpEdit = sender as LookUpEdit;
      CollectionDataSet ds = DataBinding.CurrentDataTable(collObjectGrid.DataSource).DataSet as CollectionDataSet;

      if (lookUpEdit.IsPopupOpen) return;

      // This method has no e.Clear branch, so a query always runs with the first word of the
      // display value.
      ds.PlotTable.Clear();
      var item = e.DisplayValue.ToString().FirstWord();

      PlotTableRow plotTableRow = ds.PlotTable.NewRow();

      plotTableRow.ValPlotFull = Field.LikeValue(item);
      DataSetRules.SeekDataDirect(Pellavo.Data.Rules.DbConfig.DbSettings, ds, plotTableRow, null);


      Cursor.Current = Cursors.Default;
    }

    void FillPermitLookup(object sender, FillLookUpTableEventArgs e)
    {
      Cursor.Current = Cursors.WaitCursor;

      //fill PermitTable
      var permitTable = collectionData.PermitTable;
      permitTable.Clear();
      PermitTableRow permitTableRow = permitTable.NewRow();

      permitTableRow.ValPermitFullName = Field.LikeValue(e.DisplayValue.ToString().FirstWord());
      // The permit search uses the form's collectionData and seeks against the table itself rather
      // than the dataset.
      DataSetRules.SeekDataDirect(Pellavo.Data.Rules.DbConfig.DbSettings, permitTable, permitTableRow, null);

      Cursor.Current = Cursors.Default;
    }


    private void DeleteGridRow(ColumnView view)
    {
      // The grid control is focused before the null check, so focus moves even when no row is
      // focused.
      DataRow dataRow = XtraGrid.GetFocusedGridRow(view);
      view.GridControl.Focus();

      if (dataRow == null)
        return;

      // Rows with state Added exist only in memory; they are deleted without a prompt and without
      // the info message.
      bool deleteConfirm = (dataRow.RowState != DataRowState.Added);

      if (deleteConfirm)
      {
        using (MsgForm msgForm = new MsgForm())
        {
          msgForm.ShowIcon = MessageBoxIcon.Warning;
          msgForm.ShowMsg = Strings.CONFIRMDELETE;
          msgForm.ShowDesc = Strings.DELLINE;
          msgForm.ShowDescBackColor = System.Drawing.SystemColors.Info;
          msgForm.ShowButtons = MessageBoxButtons.OKCancel;

          // Deletion continues only when the dialog returns DialogResult.Yes; any other result
          // cancels.
          if (msgForm.ShowDialog(this) != DialogResult.Yes)
            return;
        }
      }
      try
      {
        // In ADO.NET, Delete on an Added row removes it outright; on other rows it marks them
        // Deleted until changes are saved.
        dataRow.Delete();

        if (deleteConfirm)
        {
          //show message
          ShowMessage(PanelMessageType.Info, Strings.DELDATA);
        }
      }
      catch (Exception ex)
      {
        ShowMessage(PanelMessageType.Error, Strings.SETERROR, ex.ToString());
      }
    }

    #region URL link

    void PickWebLinkDescription(object sender, ButtonPressedEventArgs e)
    {
      // Only button index 1 of the editor triggers the replacement, and only for users with Modif
      // access.
      if (e.Button.Index == 1)
      {
        //allowed in coll modif
        if (!UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, userName, AccessLevel.Modif))
          return;

        ComboBoxEdit lookUpEdit = sender as ComboBoxEdit;
        CollectionDataSet ds = collectionData;
        DataTable table = ds.CollObjectWebLinkTable;
        DataColumn column = ds.CollObjectWebLinkTable.ColUrlDescr;

        // FillWebLinkDescriptionList is passed as the callback that fills the combo list for the
        // description column.
        Utility.ReplaceValues(lookUpEdit, table.TableName, column.ColumnName, new CancelEventHandler(FillWebLinkDescriptionList), this);
      }
    }

    void FillWebLinkDescriptionList(object sender, CancelEventArgs e)
    {
      ComboBoxEdit lookUpEdit = (ComboBoxEdit)sender;
      CollectionDataSet ds = collectionData;

      DataTable table = ds.CollObjectWebLinkTable;
      DataColumn column = ds.CollObjectWebLinkTable.ColUrlDescr;

      // Cancels when the fill returns 0, so an empty description list is not offered.
      e.Cancel = (Utility.FillComboList(DbConfig.DbSettings, lookUpEdit, table, column) == 0);
    }


    void OpenFocusedWebLink(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
      if (e.Button.Index == 1)
      {
        // A negative handle does not refer to a data row, so nothing is opened.
        int rowHandle = webLinkGrid.FocusedRowHandle;

        if (rowHandle < 0)
          return;

        CollObjectWebLinkTableRow row = webLinkGrid.GetDataRow(rowHandle) as Pellavo.Data.Common.CollObjectWebLinkTableRow;

        if (row == null || !Field.HasValue(row.ValUrl))
          return;

        Utility.OpenURL(Field.ToString(row.ValUrl));
      }
    }

    #endregion


    private void OpenWebLinkFromMenu(object sender, EventArgs e)
    {
      // State is cleared before anything else, so an aborted or failed attempt leaves no stale URL
      // in filterText.
      ClearWebLinkState();

      ToolStripMenuItem item = sender as ToolStripMenuItem;

      if (item == null)
        return;

      // Posting the editor commits a pending edit in the object grid so the taxon lookup below
      // sees the current value.
      collObjectGrid.PostEditor();

      string webLinkURL = Field.ToString(item.Tag);
      string taxonName = string.Empty;
      Pellavo.Data.Common.TaxonName01ViewRow tn = FindTaxonNameRow(false);

      if (tn != null && Field.HasValue(tn.ValTaxonName))
        taxonName = Field.ToString(tn.ValTaxonName);

      // Falls back to the text typed in the taxon editor when no taxon row or name is found; with
      // neither, no link is opened.
      if (taxonName.Length == 0)
        taxonName = Field.ToString(taxonNameEdit.Text);

      if (taxonName.Length == 0)
        return;

      string taxonID = tn != null ? Field.ToString(tn.ValTaxonID) : string.Empty;
      string extURL = string.Empty;

      // Only links to the TaxoDiv page get an extra URL, built from the taxon's QR code settings
      // and the user's collection ID.
      if (webLinkURL.Contains("/TaxoDiv.aspx?"))
      {
        Pellavo.Data.Common.CollObjectTableRow objectRow = CurrentRow() as CollObjectTableRow;
        string objectID = (objectRow != null ? Field.ToString(objectRow.ValObjectID) : string.Empty);

        if (objectID.Length > 0 && tn != null)
        {
          var taxonTable = taxonData.TaxonTable;
          Pellavo.Data.Common.TaxonTableRow taxon = taxonTable.NewRow();

          if (DataTableRules.LookupData(DbConfig.DbSettings, taxonTable, tn.ValTaxonID, taxon))
          {
            int num = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            extURL = TaxonTableRules.GetFullQRCodeURL(taxon, codeData.CollExplTable, num);

            // For QR code type 0 the object ID is inserted; with object ID 123, "&g=" becomes
            // "&f=123".
            if (extURL.Length > 0 && taxon.ValQRCodeType.Equals(0))
              extURL = extURL.Replace("&g=", "&f=" + objectID);
          }
        }
      }

      // Called without arguments before the link opens, presumably to reset the message panel.
      ShowMessage();

      try
      {
        // OpenWebLink returns the final URL; an empty result counts as failure and shows a
        // warning.
        webLinkURL = Utility.OpenWebLink(webLinkURL, taxonID, taxonName, extURL);
        if (string.IsNullOrEmpty(webLinkURL))
        {
          ShowMessage(PanelMessageType.Warning, Strings.WEBLINKERROR);
        }
        else
        {
          // The opened URL and the menu item's text are kept as the current filter pair until
          // ClearWebLinkState runs.
          filterText = webLinkURL;
          lastFilterText = item.Text;
        }
      }
      catch (Exception exc)
      {
        ShowMessage(PanelMessageType.Error, Strings.SYSTEMERROR, exc.ToString());
      }
    }


    private void BuildWebLinkMenu(object sender, CancelEventArgs e)
    {
      ToolStripDropDown toolStripDropDown = sender as ToolStripDropDown;
      if (toolStripDropDown == null)
        return;

      // The menu is rebuilt on every opening, so edits to the web-link table show up without
      // restarting the form.
      toolStripDropDown.Items.Clear();

      // The category starts at 1, so no separator comes before the first group when its type is 1.
      object linkCategory = 1;
      foreach (System.Data.DataRowView rv in codeData.WebLinkTable.DefaultView)
      {
        WebLinkTableRow webLinkRow = (WebLinkTableRow)rv.Row;

        if (webLinkRow.ValActive.Equals(false))
          continue;

        // A separator is added whenever the type differs from the previous active row; types 1, 1,
        // 2 give two items, a separator, then one item.
        if (!webLinkRow.ValWebLinkType.Equals(linkCategory))
        {
          toolStripDropDown.Items.Add(new ToolStripSeparator());
          linkCategory = webLinkRow.ValWebLinkType;
        }

        ToolStripMenuItem item = new ToolStripMenuItem(Field.ToString(webLinkRow.ValUrlDescr), null, OpenWebLinkFromMenu);
        // The Tag carries the raw URL that OpenWebLinkFromMenu reads back when the item is
        // clicked.
        item.Tag = Field.ToString(webLinkRow.ValUrl);
        toolStripDropDown.Items.Add(item);
      }
      // Setting Cancel to false lets the drop-down open even when no active links were added.
      e.Cancel = false;
    }

    #region Method declarations

    void ClearWebLinkState()
    {
      filterText = string.Empty;
      lastFilterText = string.Empty;
    }


    #endregion

    #region Item row

    private void AddItemNode(int level)
    {
      //validate input
      itemTree.Focus();

      Pellavo.Data.Common.CollItemTableRow newRow, firstRow = null;
      int nextID = 0;

      // Finds the smallest key among live rows; Deleted and Detached rows are skipped since
      // reading their current values throws in ADO.NET.
      foreach (Pellavo.Data.Common.CollItemTableRow checkRow in collectionData.CollItemTable.Rows)
      {
        if (checkRow.RowState != DataRowState.Deleted
            && checkRow.RowState != DataRowState.Detached
            && Convert.ToInt32(checkRow.ValItemID) < nextID)
        {
          nextID = Convert.ToInt32(checkRow.ValItemID);
        }
      }
      // The key is always negative: with IDs 5, -1 and -3 it becomes -4, and with only positive
      // IDs it becomes -1.
      nextID -= 1;

      //check if new row is added to a sub-item
      TreeListNode checkNode = itemTree.FocusedNode;
      if (checkNode != null)
      {
        firstRow = (Pellavo.Data.Common.CollItemTableRow)((DataRowView)itemTree.GetDataRecordByNode(checkNode)).Row;
        // EndEdit commits pending edits on the focused row so its key, main ID and type are
        // current when copied.
        firstRow.EndEdit();
      }

      {
        int userCollID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
        // A root row is created only when nothing is focused, or level 0 is requested while a root
        // node is focused; a focused deeper node always forces a child.
        bool newRowIsRoot = (checkNode == null || level == 0);

        if (checkNode != null && checkNode.Level != 0)
          newRowIsRoot = false;

        newRow = collectionData.CollItemTable.NewRow();

        newRow.ValItemID = nextID;

        // A missing object ID is stored as 0.
        newRow.ValObjectID = collectionData.CollObjectTable[0].ValObjectID;
        if (Convert.IsDBNull(newRow.ValObjectID))
          newRow.ValObjectID = 0;

        if (newRowIsRoot)
        {
          // A root points to itself as main item, is marked current, and takes the default item
          // type for the user's collection.
          newRow.ValItemIDMain = newRow.ValItemID;
          newRow.ValIsCurrent = true;
          newRow.ValItemTypeID = CodeDataSetRules.GetDefaultID(codeData, typeof(Pellavo.Data.Common.CollItemTypeTable), newRow.Table.ColItemTypeID.ColumnName, userCollID);
        }
        else
        {
          // Under a root the child's main ID is the root's key; under a deeper node it inherits
          // that node's main ID, so every row links to the same top item.
          if (checkNode.Level == 0)
            newRow.ValItemIDMain = firstRow.ValItemID;
          else
            newRow.ValItemIDMain = firstRow.ValItemIDMain;

          newRow.ValIsCurrent = false;
          newRow.ValItemTypeID = firstRow.ValItemTypeID;
        }

        collectionData.CollItemTable.AddRow(newRow);

        // The new row is looked up by its key and focused so the user can edit it at once.
        TreeListNode node = itemTree.FindNodeByKeyID(newRow.ValItemID);
        if (node != null)
        {
          itemTree.MakeNodeVisible(node);
          itemTree.FocusedNode = node;
        }
      }
    }

    void CopyItemNode()
    {
      //validate input
      itemTree.Focus();

      Pellavo.Data.Common.CollItemTableRow row, newRow;
      int nextID = 0;

      foreach (Pellavo.Data.Common.CollItemTableRow checkRow in collectionData.CollItemTable.Rows)
      {
        if (checkRow.RowState != DataRowState.Deleted
            && checkRow.RowState != DataRowState.Detached
            && Convert.ToInt32(checkRow.ValItemID) < nextID)
        {
          nextID = Convert.ToInt32(checkRow.ValItemID);
        }
      }
      nextID -= 1;

      TreeListNode node = itemTree.FocusedNode;
      // Without a focused node there is nothing to copy; the computed key is simply discarded.
      if (node == null)
        return;

      row = (Pellavo.Data.Common.CollItemTableRow)((DataRowView)itemTree.GetDataRecordByNode(node)).Row;
      row.EndEdit();

      newRow = collectionData.CollItemTable.NewRow();

      newRow.ValItemID = nextID;
      // The copy is a new root item that points to itself as main and is current, whatever level
      // the source had.
      newRow.ValItemIDMain = newRow.ValItemID;
      newRow.ValObjectID = row.ValObjectID;
      newRow.ValIsCurrent = true;
      newRow.ValItemTypeID = row.ValItemTypeID;

      newRow.ValPlaceID = row.ValPlaceID;
      newRow.ValPlaceRef = row.ValPlaceRef;
      newRow.ValPlaceSubRef = row.ValPlaceSubRef;
      newRow.ValPlaceComment = row.ValPlaceComment;
      newRow.ValMapCoordX = row.ValMapCoordX;
      newRow.ValMapCoordY = row.ValMapCoordY;
      newRow.ValStatusID = row.ValStatusID;
      newRow.ValSpecimenCount = row.ValSpecimenCount;
      newRow.ValLabelTypeID = row.ValLabelTypeID;
      newRow.ValLabelCount = row.ValLabelCount;
      newRow.ValLabelTypeID2 = row.ValLabelTypeID2;
      newRow.ValLabelCount2 = row.ValLabelCount2;
      newRow.ValComment = row.ValComment;
      newRow.ValPropNeedDate = row.ValPropNeedDate;
      newRow.ValPrepTypeID = row.ValPrepTypeID;
      newRow.ValPrepQuality = row.ValPrepQuality;
      newRow.ValPrepTreatmentID = row.ValPrepTreatmentID;
      newRow.ValStoreContainerID = row.ValStoreContainerID;
      newRow.ValStoreMediumID = row.ValStoreMediumID;
      newRow.ValSexTypeID = row.ValSexTypeID;

      collectionData.CollItemTable.AddRow(newRow);

      node = itemTree.FindNodeByKeyID(newRow.ValItemID);
      if (node != null)
      {
        itemTree.MakeNodeVisible(node);
        itemTree.FocusedNode = node;
      }
    }

    void DeleteItemNode()
    {
      //validate input
      TreeListNode node = itemTree.FocusedNode;
      if (node == null)
        return;

      itemTree.Focus();

      // Nodes with children are never deleted, so no child is left pointing to a missing parent.
      if (node.HasChildren)
        return;

      Pellavo.Data.Common.CollItemTableRow row = (Pellavo.Data.Common.CollItemTableRow)((DataRowView)itemTree.GetDataRecordByNode(node)).Row;
      if (row == null)
        return;

      // As in DeleteGridRow, unsaved Added rows are removed without confirmation or message.
      bool deleteConfirm = (row.RowState != DataRowState.Added);

      if (deleteConfirm)
      {
        using (MsgForm msgForm = new MsgForm())
        {
          msgForm.ShowIcon = MessageBoxIcon.Warning;
          msgForm.ShowMsg = Strings.CONFIRMDELETE;
          msgForm.ShowDesc = Strings.DELLINE;
          msgForm.ShowDescBackColor = System.Drawing.SystemColors.Info;
          msgForm.ShowButtons = MessageBoxButtons.OKCancel;

          if (msgForm.ShowDialog(this) != DialogResult.Yes)
            return;
        }
      }

      try
      {
        row.Delete();

        if (deleteConfirm)
        {
          //show message
          ShowMessage(PanelMessageType.Info, Strings.DELDATA);
        }
      }
      catch (Exception ex)
      {
        ShowMessage(PanelMessageType.Error, Strings.SETERROR, ex.ToString());
      }
    }

    void UndoItemHistory()
    {
      //validate input
      TreeListNode node = itemTree.FocusedNode;
      if (node == null)
        return;

      itemTree.Focus();

      // Undoing the history is left to CollItemTableRules, which gets the focused item row.
      Pellavo.Data.Rules.CollItemTableRules.UndoHistory(
        (Pellavo.Data.Common.CollItemTableRow)((DataRowView)itemTree.GetDataRecordByNode(node)).Row);
    }


    private void SetNodeImageByStatus(object sender, GetSelectImageEventArgs e)
    {
      // -1 means no image; it stays when the record, current flag, status or status type is
      // missing.
      e.NodeImageIndex = -1;
      DataRowView drv = (DataRowView)itemTree.GetDataRecordByNode(e.Node);
      if (drv == null)
        return;

      Pellavo.Data.Common.CollItemTableRow itemRow = (Pellavo.Data.Common.CollItemTableRow)drv.Row;

      //check for status type
      if (Convert.IsDBNull(itemRow.ValIsCurrent) || Convert.IsDBNull(itemRow.ValStatusID))
        return;

      Pellavo.Data.Common.ItemStatusTableRow row = codeData.ItemStatusTable.NewRow();
      // Looks up the status code row by the item's status ID to read its status type.
      DataTableRules.LookupData(DbConfig.DbSettings, codeData.ItemStatusTable, itemRow.ValStatusID, row);

      if (Convert.IsDBNull(row.ValStatusType))
        return;

      int selectIndex = Convert.ToInt32(row.ValStatusType);

      // The status type is used directly as the image index; status type 2 shows image 2 of the
      // tree's image list.
      e.NodeImageIndex = selectIndex;
    }

    private void UpdateItemNodeCurrent(object sender, NodeEventArgs e)
    {
      // A node below the top level becomes a non-current sub-item pointing to its root; a
      // top-level node becomes its own current main item.
      if (e.Node.Level > 0)
      {
        TreeListNode rootNode = e.Node.RootNode;

        Pellavo.Data.Common.CollItemTableRow rootRow = (Pellavo.Data.Common.CollItemTableRow)((DataRowView)itemTree.GetDataRecordByNode(rootNode)).Row;
        Pellavo.Data.Common.CollItemTableRow currRow = (Pellavo.Data.Common.CollItemTableRow)((DataRowView)itemTree.GetDataRecordByNode(e.Node)).Row;

        currRow.ValIsCurrent = false;

        if (e.Node.Level > 0)
          currRow.ValItemIDMain = rootRow.ValItemID;

        // Locking node reloads while the main IDs of the whole subtree are rewritten avoids a
        // rebuild after each change, then unlocks once.
        itemTree.LockReloadNodes();
        // With root key -4, the node and each of its descendants get main ID -4.
        SetChildMainItemId(e.Node, rootRow.ValItemID);
        itemTree.UnlockReloadNodes();

        itemTree.MakeNodeVisible(e.Node);
      }
      else if (e.Node.Level == 0)
      {
        Pellavo.Data.Common.CollItemTableRow currRow = (Pellavo.Data.Common.CollItemTableRow)((DataRowView)itemTree.GetDataRecordByNode(e.Node)).Row;

        currRow.ValIsCurrent = true;
        currRow.ValItemIDMain = currRow.ValItemID;

        itemTree.MakeNodeVisible(e.Node);
      }
    }

    private void SetChildMainItemId(TreeListNode node, object itemIDMain)
    {
      // Recurses through all descendants; the level check limits writes to nodes deeper than level
      // 1.
      foreach (TreeListNode childNode in node.Nodes)
      {
        if (childNode.Level > 1)
        {
          Pellavo.Data.Common.CollItemTableRow row = (Pellavo.Data.Common.CollItemTableRow)((DataRowView)itemTree.GetDataRecordByNode(childNode)).Row;
          row.ValItemIDMain = itemIDMain;

          SetChildMainItemId(childNode, itemIDMain);
        }
      }
    }

    private void OnFocusedItemChanged(object sender, FocusedNodeChangedEventArgs e)
    {
      DataRowView drv = (DataRowView)itemTree.GetDataRecordByNode(e.Node);
      if (drv == null)
        return;

      CollItemTableRow currRow = drv.Row as CollItemTableRow;
      // Filters for the item grid follow the newly focused item row.
      ApplyItemFilters(currRow);

      itemGrid2.Refresh();
    }

    private void RefreshItemProperties(object sender, EventArgs e)
    {
      // Closes the item grid's editor so its value is committed before the tree is refreshed and
      // filters reapplied.
      itemGrid2.CloseEditor();
      itemTree.Refresh();

      TreeListNode node = itemTree.FocusedNode;
      if (node == null)
        return;

      DataRowView drv = (DataRowView)itemTree.GetDataRecordByNode(node);
      if (drv == null)
        return;

      CollItemTableRow currRow = drv.Row as CollItemTableRow;
      ApplyItemFilters(currRow);
    }

    #endregion

    private void OnItemCellValueChanged(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
    {
      // Editors can report a cleared cell as null; it is stored as DBNull, the ADO.NET marker for
      // an empty column value.
      if (e.Value == null)
      {
        DataRowView drv = itemTree.GetDataRecordByNode(e.Node) as DataRowView;
        if (drv == null || drv.Row == null)
          return;

        drv.Row[e.Column.FieldName] = DBNull.Value;
      }
    }

    #region Set status on current item

    private void SetDefaultItemType(object sender, EventArgs e)
    {
      CollItemTableRow itemRow = GetGridFocusedRow() as CollItemTableRow;

      if (itemRow == null)
        return;

      //recheck iteminitdefval
      if (!Field.HasValue(itemRow.ValItemTypeID))
      {
        int userCollID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
        itemRow.ValItemTypeID = CodeDataSetRules.GetDefaultID(codeData, typeof(Pellavo.Data.Common.CollItemTypeTable), itemRow.Table.ColItemTypeID.ColumnName, userCollID);

        // When the sender is an editor and a default was found, the editor shows the new value
        // too.
        if ((sender as BaseEdit) != null && Field.HasValue(itemRow.ValItemTypeID))
          ((BaseEdit)sender).EditValue = itemRow.ValItemTypeID;
      }
    }

    #endregion
  }
}
