/*
 * Handles the record workflow of the collection form. It sets which grid columns are shown from
 * system and collection settings. It loads the object behind a focused grid row into the detail
 * views, stores or deletes it through collectionRules, and keeps the result grid and the
 * recent-accessions menu in step. The first row of collectionData.CollObjectTable is read
 * throughout as the current object, both for grid keys and for recent-list entries. For a delete,
 * the grid key and recent entry are captured before DeleteData runs, so they describe the object
 * as it was before the delete.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.Data;
using DevExpress.XtraPrinting;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraVerticalGrid.Events;
using Caltevan.Data;
using Caltevan.Data.Rules;
using Caltevan.Common;
using Caltevan.Windows.Forms;
using Caltevan.XtraEditors;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using QueryBuilder.Common;
using QueryBuilder.Windows;
using Pellavo.Map;

namespace WinApp.Forms
{
	public partial class CollForm : ChildForm, ICollFormPopup
	{
		/// <summary>
		/// Configures the visibility of the columns and other settings in the 
		/// <see cref="collectionGrid"/> based on the system and collection settings.
		/// </summary>
		private void SetColumnVisibility(bool e)
		{
			// colView only supplies column names; every grid column below is looked up in
			// collectionGrid by one of these names.
			var colView = seekData.CollObject01View;
			int visibleIndex;

			// Get user cred's collId
			int collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
			// The collection row supplies the per-collection accession-number option read a few
			// lines below.
			CollectionTableRow collRow = CollectionTableRules.GetCollData(codeData.CollectionTable, collId);

			bool isNomencl = SysConfig.Value.NomenclType == NomenclType.Zoological;
			// Modules is treated as a bit set; each test masks a single flag, so other enabled
			// modules do not change the result.
			bool isMarine = ((int)SysConfig.Value.Modules & 1) == 1;
			bool isEnvMarine = ((int)SysConfig.Value.Modules & 512) == 512;
			bool collUseAccNoCons = Convert.ToInt32(collRow.ValUseAccNoCons) != 0;
			// This server-side switch only affects whether the item consecutive-number column gets
			// a position further down.
			bool serverAccNoCons = DbConfig.UseSpecialConfig(StringLookup.cm(861097349));

			// The sort column's field name is chosen here because it is reused below to find and
			// position that same column.
			placeSortColumn.FieldName = AppConfig.GlobalOptions.LongLocationCode
				? colView.ColPlaceCodeTree.ColumnName
				: colView.ColPlaceCode.ColumnName;
			// When the collection does not use the option, the column is hidden and also removed
			// from the customization form, so users cannot add it back.
			collectionGrid.Columns[colView.ColAccNoCons.ColumnName].Visible = collUseAccNoCons;
			collectionGrid.Columns[colView.ColAccNoCons.ColumnName].OptionsColumn.ShowInCustomizationForm = collUseAccNoCons;
			collectionGrid.Columns[colView.ColAccTypeID.ColumnName].Visible = !isNomencl;
			collectionGrid.Columns[colView.ColDetTypeID.ColumnName].Visible = !isNomencl;
			collectionGrid.Columns[colView.ColDetReceivedAs.ColumnName].Visible = false;
			collectionGrid.Columns[colView.ColSexTypeID.ColumnName].Visible = isNomencl;
			collectionGrid.Columns[colView.ColAgeID.ColumnName].Visible = isNomencl;
			collectionGrid.Columns[colView.ColLifeStageID.ColumnName].Visible = isNomencl;
			collectionGrid.Columns[colView.ColOceanCode.ColumnName].Visible = isEnvMarine;
			collectionGrid.Columns[colView.ColOceanCode.ColumnName].OptionsColumn.ShowInCustomizationForm = isEnvMarine;
			collectionGrid.Columns[colView.ColLocality.ColumnName].Visible = isNomencl || isMarine;
			collectionGrid.Columns[colView.ColCollector.ColumnName].Visible = isNomencl || isMarine;
			collectionGrid.Columns[colView.ColCollDate.ColumnName].Visible = isNomencl || isMarine;
			collectionGrid.Columns[colView.ColCollDateEnd.ColumnName].Visible = isNomencl || isMarine;
			collectionGrid.Columns[colView.ColProjectID.ColumnName].Visible = !isNomencl;
			collectionGrid.Columns[colView.ColPopNo.ColumnName].Visible = !isNomencl;
			collectionGrid.Columns[colView.ColPopSpecNo.ColumnName].Visible = !isNomencl;
			collectionGrid.Columns[colView.ColProvenanceID.ColumnName].Visible = !isNomencl;
			collectionGrid.Columns[colView.ColIndividualId.ColumnName].Visible = isNomencl;
			collectionGrid.Columns[colView.ColIndividualId.ColumnName].OptionsColumn.ShowInCustomizationForm = isNomencl;
			// Counting happens after all the Visible assignments above, so the item columns are
			// placed after whatever is now showing; for example, with 12 visible columns,
			// ItemTypeID gets 13 and ItemNo gets 14.
			visibleIndex = collectionGrid.VisibleColumns.Count;
			// With e false, each item column gets -1 (hidden) and visibleIndex is not advanced, so
			// the columns that are still placed close up without gaps.
			collectionGrid.Columns[colView.ColItemTypeID.ColumnName].VisibleIndex = e ? ++visibleIndex : -1;
			collectionGrid.Columns[colView.ColItemTypeID.ColumnName].OptionsColumn.ShowInCustomizationForm = e;
			collectionGrid.Columns[colView.ColItemNo.ColumnName].VisibleIndex = e ? ++visibleIndex : -1;
			collectionGrid.Columns[colView.ColItemNo.ColumnName].OptionsColumn.ShowInCustomizationForm = e;
			// This column needs e and either zoological nomenclature or the server switch; when it
			// is skipped, later columns move up one place, yet it stays in the customization form
			// whenever e holds.
			collectionGrid.Columns[colView.ColItemConsNo.ColumnName].VisibleIndex = e && (isNomencl || serverAccNoCons) ? ++visibleIndex : -1;
			collectionGrid.Columns[colView.ColItemConsNo.ColumnName].OptionsColumn.ShowInCustomizationForm = e;
			collectionGrid.Columns[placeSortColumn.FieldName].VisibleIndex = e ? ++visibleIndex : -1;
			collectionGrid.Columns[placeSortColumn.FieldName].OptionsColumn.ShowInCustomizationForm = e;
			collectionGrid.Columns[colView.ColPlaceRef.ColumnName].VisibleIndex = e ? ++visibleIndex : -1;
			collectionGrid.Columns[colView.ColPlaceRef.ColumnName].OptionsColumn.ShowInCustomizationForm = e;
			collectionGrid.Columns[colView.ColItemSpecCount.ColumnName].VisibleIndex = e ? ++visibleIndex : -1;
			collectionGrid.Columns[colView.ColItemSpecCount.ColumnName].OptionsColumn.ShowInCustomizationForm = e;
			// PrepTypeID and ItemSexTypeID always start hidden; they can only be added through the
			// customization form, and only under the conditions set on their
			// ShowInCustomizationForm lines.
			collectionGrid.Columns[colView.ColPrepTypeID.ColumnName].VisibleIndex = -1;
			collectionGrid.Columns[colView.ColPrepTypeID.ColumnName].OptionsColumn.ShowInCustomizationForm = e && isMarine;
			collectionGrid.Columns[colView.ColItemSexTypeID.ColumnName].VisibleIndex = -1;
			collectionGrid.Columns[colView.ColItemSexTypeID.ColumnName].OptionsColumn.ShowInCustomizationForm = e && !isNomencl;
			collectionGrid.Columns[colView.ColStatusID.ColumnName].VisibleIndex = e ? ++visibleIndex : -1;
			collectionGrid.Columns[colView.ColStatusID.ColumnName].OptionsColumn.ShowInCustomizationForm = e;
			collectionGrid.Columns[colView.ColStatusType.ColumnName].VisibleIndex = e ? ++visibleIndex : -1;
			collectionGrid.Columns[colView.ColStatusType.ColumnName].OptionsColumn.ShowInCustomizationForm = e;
			collectionGrid.Columns[colView.ColStatusDate.ColumnName].VisibleIndex = e ? ++visibleIndex : -1;
			collectionGrid.Columns[colView.ColStatusDate.ColumnName].OptionsColumn.ShowInCustomizationForm = e;
			collectionGrid.Columns[colView.ColItemRestrictID.ColumnName].VisibleIndex = e ? ++visibleIndex : -1;
			collectionGrid.Columns[colView.ColItemRestrictID.ColumnName].OptionsColumn.ShowInCustomizationForm = e;
			// A Custom summary type gets its value from the view's custom summary calculation
			// event; None turns the footer value off.
			collectionGrid.Columns[colView.ColAccNoFull.ColumnName].SummaryItem.SummaryType = e ? SummaryItemType.Custom : SummaryItemType.None;
			// These two restriction columns are placed last whatever the value of e, directly
			// after the last item column that was placed.
			collectionGrid.Columns[colView.ColAccRestrictID.ColumnName].VisibleIndex = ++visibleIndex;
			collectionGrid.Columns[colView.ColTaxRestrictID.ColumnName].VisibleIndex = ++visibleIndex;
		}



		/// <summary>
		/// Returns whether any item-level field of the search row holds a value.
		/// </summary>
		bool HasEnteredItemData(string e)
		{
			// While the grid list is loading, or when e matches that looked-up string, the result
			// is true without checking any field.
			if (loadingGridList || (e != null && e == StringLookup.cm(861097486)))
				return true;


			var view = seekData.CollObject01View;


			// Only these item-level columns count; a value in any other column of the search row
			// does not make the result true.
			var list = new List<string>()
			{
				view.ColItemTypeID.ColumnName,
				view.ColItemNo.ColumnName,
				view.ColItemConsNo.ColumnName,
				view.ColExternalRef.ColumnName,
				view.ColPlaceID.ColumnName,
				view.ColPlaceCodeTree.ColumnName,
				view.ColPlaceRef.ColumnName,
				view.ColPlaceSubRef.ColumnName,
				view.ColPlaceComment.ColumnName,
				view.ColStatusID.ColumnName,
				view.ColStatusType.ColumnName,
				view.ColStatusDate.ColumnName,
				view.ColStatusPerson.ColumnName,
				view.ColStatusComment.ColumnName,
				view.ColCondition.ColumnName,
				view.ColItemRestrictID.ColumnName,
				view.ColItemUsage.ColumnName,
				view.ColItemPublish.ColumnName,
				view.ColPrepTypeID.ColumnName,
				view.ColPrepTreatmentID.ColumnName,
				view.ColStoreContainerID.ColumnName,
				view.ColStoreMediumID.ColumnName,
				view.ColStorageNo.ColumnName,
                view.ColItemSexTypeID.ColumnName,
				view.ColCreatedDate.ColumnName,
				view.ColItemCoordLatDD.ColumnName,
				view.ColItemCoordLongDD.ColumnName,
				view.ColLabelTypeID.ColumnName,
				view.ColLabelStatusID.ColumnName,
				view.ColLabelTypeID2.ColumnName,
				view.ColLabelStatusID2.ColumnName,
				view.ColTypeSpecID.ColumnName
            };
			// The field check runs only for the simple search row; when the advanced search panel
			// is visible the method returns false, unless the early exit above applied.
			if (!advancedSearch.Visible)
			{
				// Row 0 of CollItemTable is the row checked; an empty table means nothing was
				// entered.
				if (collectionData.CollItemTable.Count == 0)
					return false;
				var row = collectionData.CollItemTable[0];
				if (row == null)
					return false;

				// Every column is tested with Field.HasValue, then checked against the list, and
				// the first match ends the search.
				foreach (DataColumn col in row.Table.Columns)
					if (Field.HasValue(row[col]))
						if (list.Contains(col.ColumnName))
							return true;
			}

			return false;
		}



		/// <summary>
		/// Shows and focuses loadingPanel when it is hidden; otherwise hides it and lets pending
		/// window messages run so the form repaints before the caller continues.
		/// </summary>
		void ToggleSearchPanel()
		{
			if (!loadingPanel.Visible)
			{
				loadingPanel.Visible = true;
				loadingPanel.Focus();
			}
			else
			{
				loadingPanel.Visible = false;
				Application.DoEvents();
			}
		}



		/// <summary>
		/// Prints whatever is on screen: a visible configuration grid takes precedence over the
		/// selected tab. Tabs not listed print nothing, and tab printouts are titled with the
		/// accession number and taxon name joined by " - ".
		/// </summary>
		void PrintCurrentView()
		{
			if (grCollCfg.Visible)
				Caltevan.XtraEditors.XtraPrinting.PrintComponent(grCollCfg, SysConfig.Value.SystemName, reportHeader.Text, this, true);
			else if (tabControl.SelectedTabPage.Equals(docsPage))
				Caltevan.XtraEditors.XtraPrinting.PrintComponent(itemTree, SysConfig.Value.SystemName, accNoEdit.Text + " - " + taxonNameEdit.Text, this);
			else if (tabControl.SelectedTabPage.Equals(parentageTab))
				Caltevan.XtraEditors.XtraPrinting.PrintComponent(printableComponentLink1, SysConfig.Value.SystemName, accNoEdit.Text + " - " + taxonNameEdit.Text, this);
			else if (tabControl.SelectedTabPage.Equals(imageTab))
				Caltevan.XtraEditors.XtraPrinting.PrintComponent(printableComponentLink12, SysConfig.Value.SystemName, accNoEdit.Text + " - " + taxonNameEdit.Text, this);
			else if (tabControl.SelectedTabPage.Equals(permitTab))
				Caltevan.XtraEditors.XtraPrinting.PrintComponent(
					new IPrintable[] { reportLink1, reportLink2, reportLink3, reportLink4, reportLink5 },
					SysConfig.Value.SystemName, accNoEdit.Text + " - " + taxonNameEdit.Text, this, true);
			else if (tabControl.SelectedTabPage.Equals(eventTab))
				Caltevan.XtraEditors.XtraPrinting.PrintComponent(placeLinkComponentLink, SysConfig.Value.SystemName, accNoEdit.Text + " - " + taxonNameEdit.Text, this, true);
		}



		/// <summary>
		/// Navigates the grid. For example. if <paramref name="e"/> = 1 then
		/// move the selected row to the next row.
		/// </summary>
		/// <param name="e">The number of rows to navigate.</param>
		void MoveToRelativeRow(int e)
		{
			// Returns without loading when the target handle has no data row; the exception path
			// below covers handles the grid rejects.
			try
			{
				var curHandle = collectionGrid.FocusedRowHandle;
				// The target is the focused handle plus e; for example, focused handle 4 with e =
				// -1 targets handle 3.
				var newHandle = curHandle + e;
				var row = collectionGrid.GetDataRow(newHandle);
				if (row == null)
				{
					ShowMessage(PanelMessageType.Info, Strings.SCROLLNOTFOUND);
					return;
				}

				// The deactivate check runs before focus moves, so a refusal leaves the grid on
				// the current row.
				if (!this.CanDeactivate())
					return;
				collectionGrid.FocusedRowHandle = newHandle;
				// The old row is unselected before the new one is selected, so only the target row
				// ends up selected.
				collectionGrid.UnselectRow(curHandle);
				collectionGrid.SelectRow(newHandle);
				// The panel is hidden and pending messages are processed so the screen updates
				// before the possibly slow load begins.
				SetPanelVisible(false);
				Application.DoEvents();
				// LoadSelectedObject calls CanDeactivate again before it fetches anything.
				LoadSelectedObject(row);
			}
			catch (IndexOutOfRangeException)
			{
				// At either end of the grid the user gets the not-found message; anywhere else the
				// grid data is reloaded.
				if (collectionGrid.IsFirstRow || collectionGrid.IsLastRow)
					ShowMessage(PanelMessageType.Info, Strings.SCROLLNOTFOUND);
				else
					ReloadData();
			}
		}



		/// <param name="e">The grid row whose object is loaded into the detail views.</param>
		void LoadSelectedObject(DataRow e)
		{
			try
			{
				// Check if it can move to another row
				if (!this.CanDeactivate())
					return;


				ShowMessage(PanelMessageType.Info, Strings.GETWAIT);

				ShowImageAtRow(-1);
				ClearWebLinkState();

				// Set cursor
				Cursor.Current = Cursors.WaitCursor;


				// Assign the correct CollObject PK to our selected CollObject row				
				var object01row = collectionData.CollObjectTable.NewRow();
				// The new row is never added to the table. Only its primary-key columns are
				// filled, by matching column names in the grid row's table, and it is passed to
				// GetData as the key of the object to fetch.
				foreach (DataColumn col in object01row.Table.PrimaryKey)
				{
					DataColumn sourceCol;
					if ((sourceCol = e.Table.Columns[col.ColumnName]) != null)
						object01row[col] = e[sourceCol];
				}


				// Images and document contents are not loaded with the object
				DataTableRules.ClearColProps(collectionData.ImageTable.ColImageFull);
				// After the column properties are cleared, both reading and updating are switched
				// off, so GetData and later stores leave these large columns alone.
				DataTableRules.SetColGet(collectionData.ImageTable.ColImageFull, false);
				DataTableRules.SetColUpdate(collectionData.ImageTable.ColImageFull, false);

				DataTableRules.ClearColProps(collectionData.CollObjectDocTable.ColDocContent);
				DataTableRules.SetColGet(collectionData.CollObjectDocTable.ColDocContent, false);
				DataTableRules.SetColUpdate(collectionData.CollObjectDocTable.ColDocContent, false);


				// The detail grids lose focus before the fetch and are set back to record 0
				// afterwards, so none keeps a record position from the previous object.
				collObjectGrid.FocusedRecord = -1;
				itemGrid2.FocusedRecord = -1;
				parentageVerticalGrid.FocusedRecord = -1;
				imageGrid.FocusedRecord = -1;


				// Binding is suspended while the tables are refilled; the finally block resumes it
				// even if GetData throws.
				collectionBinding.SuspendBinding();
				try
				{
					collectionRules.GetData(collectionData, object01row);
				}
				finally
				{
					collectionBinding.ResumeBinding();
				}

				collObjectGrid.FocusedRecord = 0;
				itemGrid2.FocusedRecord = 0;
				parentageVerticalGrid.FocusedRecord = 0;
				imageGrid.FocusedRecord = 0;


				collObjectGrid.Refresh();
				itemGrid2.Refresh();
				parentageVerticalGrid.Refresh();
				imageGrid.Refresh();


				// The first image record is focused and its editor opened once the data is in
				// place.
				imageGrid.FocusFirst();
				imageGrid.ShowEditor();


				// Whether the item tree opens expanded or collapsed follows the Down state of the
				// llCollExpandItems toggle.
				itemTree.MoveFirst();
				if (llCollExpandItems.Down)
					itemTree.ExpandAll();
				else
					itemTree.CollapseAll();

				// A DBNull object ID after the fetch means no object matched the key, so the
				// not-found message is shown; otherwise the message area is cleared.
				if (collectionData.CollObjectTable[0].ValObjectID == Convert.DBNull)
					ShowMessage(PanelMessageType.Info, Strings.SEEKNOTFOUND);
				else
					ShowMessage();

				collObjectGrid.Focus();
			}
			catch (Exception err)
			{
				// Any failure is logged and shown with the full exception text; the finally block
				// always restores the cursor.
				Logger.LogError(err);
				ShowMessage(PanelMessageType.Error, Strings.GETERROR, err.ToString());
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}



		/// <summary>
		/// Commits pending control edits, stores the dataset, then updates the grid row, recent
		/// list and message area from the outcome.
		/// </summary>
		void SaveData()
		{
			try
			{
				// Display wait message
				ShowMessage(PanelMessageType.Info, Strings.STOREWAIT);

				ShowImageAtRow(-1);
				Cursor.Current = Cursors.WaitCursor;

				// Set data source
				Utility.EndCurrentEdits(this, this.components, collectionData);

				// After a successful store, the grid row is read again by its key, the object is
				// added to the recent list, and its determination history row is found.
				if (collectionRules.StoreData(collectionData))
				{
					// Data changed so refresh the grid
					SeekOrRemoveGridRow(CreateGridListKey(), true);
					AddRecentItem();
					FindDetHistoryRow(CurrentRow() as CollObjectTableRow);
					ShowMessage(PanelMessageType.Info, Strings.STOREOK);
				}
				else if (collectionData.HasErrors)
				{
					ShowMessage(PanelMessageType.Error, Strings.DATAERROR);
				}
				else if (!collectionData.HasChanges())
				{
					ShowMessage(PanelMessageType.Info, Strings.DATAUNCHANGED);
				}


				// Select the row in the node tree for conclusion messages.
				if (collectionData.CollItemTable.HasErrors)
					foreach (CollItemTableRow itemRow in collectionData.CollItemTable)
						if (itemRow.HasErrors)
						{
							// Item rows that still carry errors are made visible in the tree so
							// their messages can be seen; this runs whether or not the store
							// succeeded.
							var node = itemTree.FindNodeByKeyID(itemRow.ValItemID);
							if (node != null)
								itemTree.MakeNodeVisible(node);
						}
                // The tabs are bound again after every outcome of the store.
                BindAllTabs();
			}
			catch (Exception err)
			{
				Logger.LogError(err);
				ShowMessage(PanelMessageType.Error, Strings.STOREERROR, err.ToString());
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}



		/// <summary>
		/// Asks for confirmation first; the delete runs only when the dialog returns OK or Yes.
		/// </summary>
		void DeleteCurrentObject()
		{
			ShowMessage(); // blank

			using (var m = new MsgForm())
			{
				m.ShowIcon = MessageBoxIcon.Warning;
				m.ShowMsg = Strings.CONFIRMDELETE;
				m.ShowDesc = Strings.DELETE;
				m.ShowDescBackColor = System.Drawing.SystemColors.Info;
				m.ShowButtons = MessageBoxButtons.OKCancel;
				var result = m.ShowDialog(this);
				if (result != DialogResult.Yes && result != DialogResult.OK)
					return;
			}

			try
			{
                //
                // Display wait message
                //
                ShowMessage(PanelMessageType.Info, Strings.DELETEWAIT);
                // Reset mouse
                Cursor.Current = Cursors.WaitCursor;


                // Get necessary data for proper updating of grid later
                object[] key = CreateGridListKey();
                // The key and recent entry are read from the current object here, before
                // DeleteData changes it.
                MruItem mruItem = CreateRecentItem();

                if (collectionRules.DeleteData(collectionData, collectionData.CollObjectTable))
                {
                    // Passing false removes the matching grid rows instead of reading them again.
                    SeekOrRemoveGridRow(key, false);  // Data deleted, refresh grid.
                    RemoveRecentItem(mruItem);
                    ShowMessage(PanelMessageType.Info, Strings.DELETEOK);

                }
                else if (collectionData.HasErrors)
                {
                    ShowMessage(PanelMessageType.Error, Strings.DATAERROR);
                }
                else if (!collectionData.HasChanges())
                {
                    ShowMessage(PanelMessageType.Info, Strings.DATAUNCHANGED);
                }
                BindAllTabs();
            }
			catch (Exception err)
			{
				Logger.LogError(err);
				ShowMessage(PanelMessageType.Error, Strings.DELETEERROR, err.ToString());
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}



		/// <summary>
		/// Updates the grid after storing or deleting: when <paramref name="f"/> is true the row
		/// with key <paramref name="e"/> is read again, otherwise it is removed; then the grid is refreshed.
		/// </summary>
		void SeekOrRemoveGridRow(object[] e, bool f)
		{
			try
			{
				int i;
				// The table behind the grid's data source is the one updated, so the grid reflects
				// the change after RefreshData.
				var dataTable = (DataTable)DataBinding.CurrentDataTable(collectionGrid.DataSource);


				if (f)
				{
					// Add
					var newRow = dataTable.NewRow();
					i = 0;
					// Key values pair with the grid table's primary-key columns by position; empty
					// values leave their column unset.
					foreach (DataColumn col in dataTable.PrimaryKey)
					{
						if (Field.HasValue(e[i]))
							newRow[col] = e[i];
						i++;
					}
					// The partly keyed row is handed to DataSetRules.SeekDataDirect with the
					// current database settings to read the stored row into the grid table.
					DataSetRules.SeekDataDirect(DbConfig.DbSettings, dataTable, newRow, null);
				}
				else
					// Update/Delete
					RemoveGridRowsByKey(e);

				collectionGrid.RefreshData();
			}
			catch
			{ }
		}



		/// <summary>
		/// Creates an object [] key of the grid's primary key columns based on the current object row.
		/// </summary>        
		protected object[] CreateGridListKey()
		{
			int i;
			var row = collectionData.CollObjectTable[0];
			var table = (DataTable)DataBinding.CurrentDataTable(collectionGrid.DataSource);
			// The array has one slot per grid primary-key column.
			var e = new object[table.PrimaryKey.Length];

			i = 0;
			DataColumn col = null;
			// Only grid key columns that also exist by name in the object table contribute; values
			// are packed from the front, so a missing column leaves a trailing null slot, e.g. key
			// columns A, B, C with B missing give {a, c, null}.
			foreach (DataColumn f in table.PrimaryKey)
                if ((col = row.Table.Columns[f.ColumnName]) != null)
                {
					e[i] = row[col];
					i++;
				}
			return e;
		}



		/// <summary>
		/// Update grid list - use if we already know the row to delete.
		/// NOTE: because original datasource has been modified we use previous
		/// item values as reference to figure out the current row to modify.
		/// </summary>
		/// <param name="e">
		///		Pass an array of non-null values referring to the grid's current row PK.
		///	</param>
		void RemoveGridRowsByKey(object[] e)
		{
			try
			{
				string sort;
				int i;
				var dataTable = (DataTable)DataBinding.CurrentDataTable(collectionGrid.DataSource);


				// The sort string and value list are built in the same order, because
				// DataView.FindRows matches values to the sort columns by position.
				sort = string.Empty;
				var vals = new ArrayList();


				i = 0;
				foreach (DataColumn col in dataTable.PrimaryKey)
					if (Field.HasValue(e[i]))
					{
						// For example, key columns A and B with values 7 and 3 give the sort "A,
						// B" and the values {7, 3}.
						if (i > 0)
							sort += ", ";
						sort += col.ColumnName;
						vals.Add(e[i]);
						i++;
					}


				var sortView = new DataView(dataTable);
				sortView.Sort = sort;
				// Every row matching the key is removed, not just the first.
				foreach (DataRowView row in sortView.FindRows(vals.ToArray()))
					dataTable.Rows.Remove(row.Row);
			}
			catch (Exception err)
			{ err.ToString(); }
		}



		void AddRecentItem()
		{
			// The entry is built from the current object row, so this must run after the object is
			// stored.
			recentAccessions.Add(CreateRecentItem());
		}



		void RemoveRecentItem(MruItem e)
		{
			recentAccessions.Remove(e);
		}



		/// <summary>
		/// Returns the recent-list entry for the current object row.
		/// </summary>        
		MruItem CreateRecentItem()
		{
			// It can be implicitly null
			CollObjectTableRow currentCollObjectRow = collectionData.CollObjectTable[0];
			// A null current row yields a null entry.
			if (currentCollObjectRow == null) return null;
			
			// The entry holds the user's collection key, the object ID as an integer and the full
			// accession number as text.
			return new MruItem(UserCredDataSetRules.CollKey(StaticDataSet.UserCred),
				Convert.ToInt32(currentCollObjectRow.ValObjectID),
				Field.ToString(currentCollObjectRow.ValAccNoFull));
		}



		/// <summary>
		/// Rebuilds the recent submenu each time it is raised, listing only entries whose
		/// collection key matches the current user's.
		/// </summary>
		private void PopulateRecentMenu(object sender, EventArgs e)
		{
			mruRecentSubmenu.DropDownItems.Clear();
			var ls = recentAccessions.List;
			var x = 0;
			foreach (var mru in ls)
				if (mru.CollKey == UserCredDataSetRules.CollKey(StaticDataSet.UserCred))
				{
					// x counts only the entries that are shown, so the visible entries are
					// numbered from 0 with no gaps.
					var f = new ToolStripMenuItem(StringLookup.cm(861094041) + x + StringLookup.cm(861094033) + mru.Text);
					// The recent-list entry is stored in Tag so the chosen item can be read back
					// from the menu item.
					f.Tag = mru;
					mruRecentSubmenu.DropDownItems.Add(f);
					x++;
				}
		}



		/// <summary>
		/// Pending control edits are committed first so that RejectChanges also reverts them, then
		/// the data is prepared again.
		/// </summary>
		void DiscardChanges()
		{
			try
			{
				// END all changes in the edit context first
				Utility.EndCurrentEdits(this, this.components, collectionData);

				// Revert all the changes pending
				// NOTE: this also removes new row(s) not submitted for inserting explicitly
				collectionData.RejectChanges();
				// PrepareData runs after the rollback so the dataset is made ready for editing
				// again.
				collectionRules.PrepareData(collectionData, false);
				ShowMessage();
			}
			catch (Exception err)
			{
				// Failures are logged and shown with the full exception text.
				Logger.LogError(err);
				ShowMessage(PanelMessageType.Error, Strings.DATAERROR, err.ToString());
			}
		}
	}
}
