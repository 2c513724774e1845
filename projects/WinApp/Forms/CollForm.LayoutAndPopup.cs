/*
 * Drives the layout, popup behaviour and lookup lists of the collection-object editing form.
 * Resize and splitter events store each sheet panel's width as a fraction of the form width, and
 * ResizeSplitPanels reapplies those fractions whenever the form is resized or shown modally. The
 * ShowAsPopup overloads store the requested keys in dataKeys; FocusDataKeyRow later spreads those
 * keys over the collection object, item and locality rows and runs a search. Combo-box handlers
 * fill their lists with distinct values filtered by the current user's collection ID, and the
 * list-editing buttons require the HiddenWriter role. CanDeactivate decides whether unsaved
 * changes block leaving the form and discards them when the user chooses not to keep them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using API = Pellavo.Data.Rules;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;

namespace WinApp.Forms
{
	public partial class CollForm : ChildForm, ICollFormPopup
	{
		#region Layout methods

		/// <summary>
		/// Rebuilds the origin text from the current grid row; whether the linked contact is
		/// read-only is passed to CreateObjectOrigin, so the text depends on that contact's state.
		/// </summary>
		private void UpdateOriginText(object sender, EventArgs e)
		{
			TextEdit edit = sender as TextEdit;
			var row = CurrentRow() as CollObjectTableRow;
			if (row == null)
				return;
			var rowContact = FindContact(row.ValContactID);
			bool uses = IsContactReadOnly(rowContact);
			edit.Text = collectionRules.CreateObjectOrigin(row, uses);
		}

		private void UpdateAiyToolTip(object sender, EventArgs e)
		{
			restrictComboBox.ToolTip = restrictComboBox.Text;
		}

		private void UpdateAixToolTip(object sender, EventArgs e)
		{
			visibilityComboBox.ToolTip = visibilityComboBox.Text;
		}

		/// <summary>
		/// Saves the expanded groups and stores the recent-accession list as JSON in the usage
		/// state before the base deactivation runs; a serialization failure is swallowed so
		/// deactivation always continues.
		/// </summary>
		public override void Deactivated()
		{
			SaveExpandedGroups();
			try { AppConfig.UsageState.MruAccession = JsonHelper.Serialize(recentAccessions.List); } catch { }
			base.Deactivated();
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (Visible && Enabled)
			{
				// The loading panel is sized to cover the edit panel plus the tab control below
				// it, and anchored on all sides so it keeps covering both when the form is
				// resized.
				loadingPanel.Location = editPanel.Location;
				loadingPanel.Size = new Size(editPanel.Width, editPanel.Height + tabControl.Height);
				loadingPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
				// The advanced search panel sits one pixel left and five pixels below the edit
				// panel, and is six pixels shorter than the loading panel's height, so it stays
				// inside the same area.
				advancedSearch.Location = editPanel.Location + new Size(-1, 5);
				advancedSearch.Height = editPanel.Height + tabControl.Height - 6;
				if (Modal)
				{
					// Try to enforce stored width of sheet panels
					ResizeSplitPanels();
				}
				// Try to activate grid control
				collObjectGrid.Focus();
			}
		}

		protected override void OnResize(EventArgs e)
		{
			int dummy;
			dummy = collObjectGrid.Width;
			dummy = collObjectGrid.RowHeaderWidth;
			dummy = itemGrid2.Width;
			dummy = itemGrid2.RowHeaderWidth;
			dummy = parentageVerticalGrid.Width;
			dummy = parentageVerticalGrid.RowHeaderWidth;
			dummy = imageGrid.Width;
			dummy = imageGrid.RowHeaderWidth;
			// Continue with resizing
			base.OnResize(e);
			// Pending window messages are processed before the panels are resized, so the base
			// resize has finished laying out child controls when ResizeSplitPanels reads Width.
			Application.DoEvents();
			if (Visible)
			{
				ResizeSplitPanels();
			}
		}

		/// <summary>
		/// The stored fraction is measured from the right edge. For example, Width 1000 and SplitX
		/// 300 give 0.7, and ResizeSplitPanels later sets the first panel to 700 pixels.
		/// </summary>
		private void OnFirstSplitterMoved(object sender, SplitterEventArgs e)
		{
			// Store desired width of first sheet panel
			baseWidth = (float) (Width - e.SplitX) / Width;
		}

		/// <summary>
		/// Uses the same right-edge fraction as the first splitter, stored in baseHeight, and
		/// ResizeSplitPanels applies it to the second panel's width.
		/// </summary>
		private void OnSecondSplitterMoved(object sender, SplitterEventArgs e)
		{
			// Store desired width of second sheet panel
			baseHeight = (float) (Width - e.SplitX) / Width;
		}

		private void ResizeSplitPanels()
		{
			// A minimized or zero-width form would turn every stored fraction into a width of
			// zero, so the stored widths are left alone.
			if (WindowStateMain == FormWindowState.Minimized || Width == 0)
				return;
			// A fraction of zero means the splitter has never been moved, so the designer width
			// stays in place.
			if (baseWidth != 0)
			{
				// Enforce stored width of first panel
				firstSheetPanel.Width = (int) (baseWidth * Width);
			}
			if (baseHeight != 0)
			{
				// Enforce stored width of second sheet panel
				secondSheetPanel.Width = (int) (baseHeight * Width);
			}
			if (baseScale != 0)
			{
				// Enforce stored width of third sheet panel
				thirdSheetPanel.Width = (int) (baseScale * Width);
			}
			// The taxon name edit and the group name edit share the width in a 0.6 ratio with a
			// 3-pixel gap, and the group label is then kept one pixel left of its edit.
			Utility.SetControlWidth(taxonNameEdit, groupNameEdit, 0.6f, 3);
			groupNameLabel.Left = groupNameEdit.Left - 1;
		}

		/// <summary>
		/// Reacts only to committed restriction rows. The same restriction ID, name and block-type
		/// columns are then reloaded into all four restriction editors, so grid cells and combo
		/// boxes offer matching choices.
		/// </summary>
		private void OnRestrictionRowChanged(object sender, DataRowChangeEventArgs e)
		{
			if (e.Action != DataRowAction.Commit)
				return;
			Utility.FillImageComboBoxEx(restrictRepositoryItem, codeData.RestrictionTable, codeData.RestrictionTable.ColRestrictID, codeData.RestrictionTable.ColRestrictName, codeData.RestrictionTable.ColBlockType);
			Utility.FillImageComboBoxEx(restrictRepositoryItem2, codeData.RestrictionTable, codeData.RestrictionTable.ColRestrictID, codeData.RestrictionTable.ColRestrictName, codeData.RestrictionTable.ColBlockType);
			Utility.FillImageComboBoxEx(visibilityComboBox, codeData.RestrictionTable, codeData.RestrictionTable.ColRestrictID, codeData.RestrictionTable.ColRestrictName, codeData.RestrictionTable.ColBlockType);
			Utility.FillImageComboBoxEx(restrictComboBox, codeData.RestrictionTable, codeData.RestrictionTable.ColRestrictID, codeData.RestrictionTable.ColRestrictName, codeData.RestrictionTable.ColBlockType);
		}

		private void OnTreeCellValueChanged(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
		{
			itemGrid2.Refresh();
		}

		/// <summary>
		/// Right or Plus expands the focused node. Left or Minus collapses it, and on a node that
		/// is already collapsed it moves focus to the parent and collapses the parent instead.
		/// </summary>
		private void OnTreeKeyDown(object sender, KeyEventArgs e)
		{
			// Expand or collapse selected node
			if (e.KeyData == Keys.Right || e.KeyData == Keys.Add)
			{
				if (itemTree.FocusedNode != null)
				{
					itemTree.FocusedNode.Expanded = true;
					e.Handled = true;
				}
			}
			else if (e.KeyData == Keys.Left || e.KeyData == Keys.Subtract)
			{
				if (itemTree.FocusedNode != null)
				{
					// Collapse 
					var node = itemTree.FocusedNode;
					// Pressing Left twice therefore walks one level up the tree; a root node has
					// no parent and simply stays collapsed.
					if (!node.Expanded && node.ParentNode != null)
					{
						node = node.ParentNode;
						itemTree.FocusedNode = node;
					}
					node.Expanded = false;
					e.Handled = true;
				}
			}
		}

		private void UpdateTaxonNameText(object sender, EventArgs e)
		{
			// Display name of Taxon
			TextEdit edit = sender as TextEdit;
			TaxonName01ViewRow rowTaxon = FindTaxonNameRow(true);
			if (rowTaxon == null)
				return;
			// When the current object has a determination type, the code value of that type is
			// appended in parentheses; for example, name "Abc" and code "X" display "Abc (X)".
			string adHocColUsrDetCaption = string.Empty;
			var rowCollectionObject = CurrentRow() as CollObjectTableRow;
			if (rowCollectionObject != null && Field.HasValue(rowCollectionObject.ValDetTypeID))
			{
				var rowCodeList = codeData.CodeListTable.FindByCodeID(System.Convert.ToInt32(rowCollectionObject.ValDetTypeID));
				if (rowCodeList != null)
					adHocColUsrDetCaption = " (" + Field.ToString(rowCodeList.ValCodeValue) + ")";
			}
			string s = Field.ToString(rowTaxon.ValTaxonName) + adHocColUsrDetCaption;
			// Text is assigned only when it differs, so an unchanged value does not raise another
			// text-change cycle.
			if(!Field.ToString(edit.Text).Equals(s))
				edit.Text = s;
		}

		private void UpdateTaxonGroupText(object sender, EventArgs e)
		{
			// Display taxon group
			TextEdit edit = sender as TextEdit;
			TaxonName01ViewRow rowTaxon = FindTaxonNameRow(true);
			if (rowTaxon == null)
				return;
			if (!Field.ToString(edit.Text).Equals(rowTaxon.ValGroupNameExParent))
				edit.Text = Field.ToString(rowTaxon.ValGroupNameExParent);
		}

		/// <summary>
		/// Returns the taxon-name row for the first collection object's taxon ID, or null when that
		/// row is missing, deleted, detached or has no taxon. With reload true, a missing taxon is
		/// fetched from the database once and searched again.
		/// </summary>
		private TaxonName01ViewRow FindTaxonNameRow(bool reload)
		{
			var rowCollOb = collectionData.CollObjectTable[0];
			if (rowCollOb == null || rowCollOb.RowState == DataRowState.Deleted || rowCollOb.RowState == DataRowState.Detached || !Field.HasValue(rowCollOb.ValTaxonID))
				return null;
			if (taxonView == null)
			{
				// The view is created lazily and sorted on the modified taxon-ID column, because
				// DataView.Find searches only the sort column.
				taxonView = new DataView(collectionData.TaxonName01View);
				taxonView.Sort = collectionData.TaxonName01View.ColTaxonIDMod.ColumnName;
			}
			int index = taxonView.Find(rowCollOb.ValTaxonID);
			if (index < 0)
			{
				if (reload)
				{
					// TaxonName must be reloaded
					var rowTax = collectionData.TaxonName01View.NewRow();
					rowTax.ValTaxonIDMod = rowCollOb.ValTaxonID;
					DataSetRules.SeekDataDirect(DbConfig.DbSettings, collectionData.TaxonName01View, rowTax, null);
					index = taxonView.Find(rowCollOb.ValTaxonID);
				}
			}
			if (index < 0)
				return null;
			DataRowView drv = taxonView[index];
			if (drv == null)
				return null;
			return drv.Row as TaxonName01ViewRow;
		}

		#endregion

		#region Form methods

		/// <summary>
		/// Users without the Reader role get null and no dialog is shown. On OK the bound current
		/// row is returned; on any other result the selection flag is cleared and null is returned.
		/// </summary>
		public override DataRow ShowAsPopup(IWin32Window owner, object datakey, bool returndata)
		{
			if (!UserCredDataSetRules.IsUserInRole(API.StaticDataSet.UserCred, userName, AccessLevel.Reader))
				return null;
			ConfigurePopupLayout(returndata);
			// Extra preparation before popup form is shown
			dataKeys = new object[]{ datakey };
			// Show form as a modal dialog box
			if (ShowDialog(owner) == DialogResult.OK)
				return CurrentRow();
			isSelectionActive = false;
			return null;
		}

		/// <summary>
		/// Uses the default of returning data, which also shows the status text item.
		/// </summary>
		public override DataRow ShowAsPopup(IWin32Window owner, object datakey)
		{
			return ShowAsPopup(owner, datakey, true);
		}

		/// <summary>
		/// Takes a key array as given: one element is a primary-key value, and more elements are
		/// read as name/value pairs by FocusDataKeyRow.
		/// </summary>
		public override DataRow ShowAsPopup(IWin32Window owner, object[] datakeys, bool returndata)
		{
			if (!UserCredDataSetRules.IsUserInRole(API.StaticDataSet.UserCred, userName, AccessLevel.Reader))
				return null;
			ConfigurePopupLayout(returndata);
			// Extra preparation before popup form is shown
			dataKeys = datakeys;
			// Show form as a modal dialog box
			if (ShowDialog(owner) == DialogResult.OK)
				return CurrentRow();
			isSelectionActive = false;
			return null;
		}

		public override DataRow ShowAsPopup(IWin32Window owner, object[] datakeys)
		{
			return ShowAsPopup(owner, datakeys, true);
		}

		/// <summary>
		/// Turns the child form into a resizable, centred dialog with no icon or taskbar entry, a
		/// one-pixel header and a toolbar height that follows the large-toolbar option. The status
		/// item is visible only when the caller wants a row returned.
		/// </summary>
		private void ConfigurePopupLayout(bool returnData)
		{
			// Design form as a popup dialog box
			FormBorderStyle = FormBorderStyle.Sizable;
			ShowIcon = false;
			ControlBox = true;
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			BringToFront();
			Utility.SetToolbarHeight(toolStripPanel, AppConfig.GlobalOptions.LargeToolbar);
			statusTextItem.Visible = returnData;
			toggleAction.Visible = true;
			headerPanel.Height = 1;
			ShowMessage();
		}

		/// <summary>
		/// Reloads the data and clears the objects first, so keys are always applied to fresh
		/// buffer rows, and stops without searching when no key has a value.
		/// </summary>
		protected void FocusDataKeyRow()
		{
			ReloadData();
			ClearObjects();
			// Locate a specific row in the view
			if (dataKeys == null || dataKeys.Length == 0)
				return;
			// Check that some of key columns have data
			if (!Field.HasValue(dataKeys))
				return;
			if (dataKeys.Length == 1)
			{
				// One column "id" data only
				if (!Field.HasValue(dataKeys[0]))
					return;
				CollObjectTableRow row = collectionData.CollObjectTable[0];
				// With a single key, the value goes into the first primary-key column of the
				// collection object buffer row before the search runs.
				row[row.Table.PrimaryKey[0].ColumnName] = dataKeys[0];
				RunSearch(null);
			}
			else
			{
				// One or more columns "id" data
				int cnt;
				TaxonName01ViewRow rowTaxon;
				// Prepare dispatching of data to datatables
				CollObjectTableRow rowCollObj = collectionData.CollObjectTable[0];
				CollItemTableRow rowCollItem = collectionData.CollItemTable[0];
				LocalityTableRow rowLocality = collectionData.LocalityTable.NewRow();
				collectionData.LocalityTable.AddRow(rowLocality);
				bool localityData = false;
				// Keys are read as pairs of a name and a value, so an odd trailing element is
				// skipped; with five elements, only indexes 0 to 3 are used.
				for (cnt = 0; cnt < dataKeys.Length - 1; cnt += 2)
				{
					if (Field.HasValue(dataKeys[cnt + 1]))
						localityData = true;
					// A name of the form "Table.Column" targets one table. A plain "Column" tries
					// the collection object, the item and the locality rows in that order, and the
					// first table with that column takes the value. A name with more than one dot
					// gives an empty table name and uses only its first part.
					string[] tab_fld = Field.ToString(dataKeys[cnt]).Split(new char[] { '.' });
					string tabName = tab_fld.Length == 2 ? tab_fld[0] : string.Empty;
					string colName = tab_fld.Length == 2 ? tab_fld[1] : tab_fld[0];
					if (tabName.Length == 0 || tabName == rowCollObj.Table.TableName)
					{
						if (rowCollObj.Table.Columns.Contains(colName))
						{
							rowCollObj[colName] = dataKeys[cnt + 1];
							continue;
						}
					}
					if (tabName.Length == 0 || tabName == rowCollItem.Table.TableName)
					{
						if (rowCollItem.Table.Columns.Contains(colName))
						{
							rowCollItem[colName] = dataKeys[cnt + 1];
							continue;
						}
					}
					if (tabName.Length == 0 || tabName == rowLocality.Table.TableName)
					{
						if (rowLocality.Table.Columns.Contains(colName))
						{
							rowLocality[colName] = dataKeys[cnt + 1];
						}
					}
				}
				// If no pair supplied a value, the method returns without searching. Otherwise the
				// taxon row is loaded, its values are copied into the header editors, and the
				// search runs.
				if (!localityData)
				{
					return; // done!
				}
				// TaxonName auto data
				if (Field.HasValue(rowCollObj.ValTaxonID))
				{
					rowTaxon = collectionData.TaxonName01View.NewRow();
					rowTaxon.ValTaxonID = rowCollObj.ValTaxonID;
					DataSetRules.SeekDataDirect(DbConfig.DbSettings, collectionData.TaxonName01View, rowTaxon, null);
					rowTaxon = FindTaxonNameRow(false);
					if (rowTaxon != null)
					{
						taxonNameEdit.EditValue = rowTaxon.ValTaxonID;
						taxonNameEdit.Text = Field.ToString(rowTaxon.ValTaxonName);
						groupNameEdit.Text = Field.ToString(rowTaxon.ValGroupNameExParent);
						restrictComboBox.EditValue = rowTaxon.ValRestrictID;
					}
				}
				RunSearch(null);
			}
		}

		/// <summary>
		/// Reads the row under the grid's binding-source position; it returns null when the grid is
		/// not bound through a BindingSource or nothing is positioned.
		/// </summary>
		protected DataRow CurrentRow()
		{
			BindingSource bs = collObjectGrid.DataSource as BindingSource;
			if (bs == null || bs.Position < 0)
				return null;
			DataRowView drv = bs.Current as DataRowView;
			if (drv == null)
				return null;
			return drv.Row;
		}

		private DataRow GetGridFocusedRow()
		{
			DataRowView drv = itemGrid2.GetRecordObject(itemGrid2.FocusedRecord) as DataRowView;
			if (drv == null)
				return null;
			return drv.Row;
		}

		#region Lookup Collector

		/// <summary>
		/// Lists the distinct collector values of the current collection; cancelling when nothing
		/// is found keeps an empty drop-down from opening.
		/// </summary>
		private void FillCollectorList(object sender, CancelEventArgs e)
		{
			// Fill combo box list with distinct values
			ComboBoxEdit edit = (ComboBoxEdit) sender;
			var data = collectionData.CollObjectTable;
			DataColumn rwColData = data.ColCollector;
			string filter;
			int CollID = UserCredDataSetRules.CollID(API.StaticDataSet.UserCred);
			filter = data.ColCollID.ColumnName + "=" + CollID.ToString();
			e.Cancel = Utility.FillComboList(DbConfig.DbSettings, edit, data, rwColData, filter) == 0;
		}

		/// <summary>
		/// Only the second button (index 1) edits the list of values. It requires HiddenWriter,
		/// excludes null collectors, and passes FillCollectorList to ReplaceValues together with
		/// the filter.
		/// </summary>
		private void OnCollectorButtonPressed(object sender, ButtonPressedEventArgs e)
		{
			if (e.Button.Index == 1)
			{
				if (!UserCredDataSetRules.IsUserInRole(API.StaticDataSet.UserCred, userName, AccessLevel.HiddenWriter))
					return;
				// Edit List of Values
				var edit = sender as ComboBoxEdit;
				var data = collectionData.CollObjectTable;
				DataColumn rwColData = data.ColCollector;
				string filter;
				int CollID = UserCredDataSetRules.CollID(API.StaticDataSet.UserCred);
				filter = rwColData.ColumnName + " IS NOT NULL AND " + data.ColCollID.ColumnName + "=" + CollID.ToString();
				Utility.ReplaceValues(edit, data.TableName, rwColData.ColumnName, filter, FillCollectorList, this);
			}
		}

		#endregion

		#region Lookup Taxon

		private void PopulateTaxonItems(object sender, CancelEventArgs e)
		{
			ComboBoxEdit edit = (ComboBoxEdit) sender;
			ComboBoxItemCollection items = edit.Properties.Items;
			items.BeginUpdate();
			items.Clear();
			// Cancel is preset so that an exception, which the catch swallows, leaves the list
			// closed.
			e.Cancel = true;
			// Fill list with taxon names
			TaxonName01View data = taxonData.TaxonName01View;
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				// Clear table
				data.Clear();
				// Get first word in text (stop) and create a like-value 
				var rwBuffer = data.NewRow();
				// Only the first word typed is searched. A leading asterisk is escaped before
				// LikeValue, so "*abc def" becomes "\*abc" as the search value.
				string stop = Field.ToString(edit.EditValue).FirstWord();
				if (stop.StartsWith("*", StringComparison.CurrentCulture))
					stop = "\\*" + stop.Substring(1);
				rwBuffer.ValTaxonName = Field.LikeValue(stop);
				// Make a protected (=authorized) seek
				int CollID = UserCredDataSetRules.CollID(API.StaticDataSet.UserCred);
				// The seek runs under the taxon group authorisation of the user's collection, and
				// the finally block clears it again so later reads of this table are not
				// restricted.
				DataTableRules.SetTableAuth(data, API.CollectionTableRules.GetTaxGroup(DbConfig.DbSettings, codeData.CollectionTable, CollID));
				DataSetRules.SeekDataDirect(DbConfig.DbSettings, data, rwBuffer, data.ColTaxonName.ColumnName);
				// Copy to combo list
				foreach (TaxonName01ViewRow row in data)
				{
					items.Add(Field.ToString(row.ValTaxonName));
				}
				// Cancel = 0 rows
				e.Cancel = items.Count == 0;
			}
			catch { /* silent */ }
			finally
			{
				// Restore Taxon ViewTable
				DataTableRules.SetTableAuth(data, string.Empty);
				// Reopen list
				if (!e.Cancel)
					edit.Properties.AutoComplete = true;
				items.EndUpdate();
				Cursor.Current = Cursors.Default;
			}
		}

		private void DisableAutoComplete(object sender, CancelEventArgs e)
		{
			((ComboBoxEdit)sender).Properties.AutoComplete = false;
		}

		#endregion

		#region Lookup Determinator

		/// <summary>
		/// Runs only when the edited name differs from the focused history row's full name. The
		/// name is matched against the rows the last list fill loaded into the taxon table, so an
		/// unmatched or empty name sets the taxon and name IDs to DBNull.
		/// </summary>
		private void OnDetTaxonChanged(object sender, EventArgs e)
		{
			ComboBoxEdit edit = (ComboBoxEdit) sender;
			var detHistoryTableRow = detHistoryGridView.GetDataRow(detHistoryGridView.FocusedRowHandle) as DetHistoryTableRow;
			if (edit == null || detHistoryTableRow == null)
				return;
			if (!Field.HasChanged(edit.EditValue, detHistoryTableRow.ValTaxonNameFull))
				return;
			TaxonName01ViewRow taxonRow = null;
			if (Field.HasValue(edit.EditValue))
			{
				var data = taxonData.TaxonName01View;
				taxonRow = DataTableRules.FindRowByField(data, data.ColTaxonName, Field.ToString(edit.EditValue)) as TaxonName01ViewRow;
			}
			detHistoryTableRow.ValTaxonID = taxonRow != null ? taxonRow.ValTaxonID : System.Convert.DBNull;
			detHistoryTableRow.ValNameID = taxonRow != null ? taxonRow.ValNameID : System.Convert.DBNull;
		}

		/// <summary>
		/// Limits the determinator list through a subquery on object IDs of the user's collection;
		/// for collection 5 the filter reads "&lt;id&gt; IN (SELECT &lt;id&gt; FROM &lt;table&gt;
		/// WHERE &lt;coll&gt;=5)".
		/// </summary>
		private void FillDetPersonList(object sender, CancelEventArgs e)
		{
			// Fill combo box list with distinct values
			ComboBoxEdit edit = (ComboBoxEdit) sender;
			var data = collectionData.CollObjectTable;
			DataColumn rwColData = data.ColDetPerson;
			string filter;
			int CollID = UserCredDataSetRules.CollID(API.StaticDataSet.UserCred);
			filter = data.ColObjectID.ColumnName + " IN (SELECT " + data.ColObjectID.ColumnName + " FROM "+data.TableName + 
				" WHERE " + data.ColCollID.ColumnName + "=" + CollID.ToString() + ")";
			e.Cancel = Utility.FillComboList(DbConfig.DbSettings, edit, data, rwColData, filter) == 0;
		}

		/// <summary>
		/// Requires HiddenWriter like the other list editors, excludes null values, and hands both
		/// the object table and the history table to ReplaceValues as a comma-separated list.
		/// </summary>
		private void OnDetPersonButtonPressed(object sender, ButtonPressedEventArgs e)
		{
			if (e.Button.Index == 1)
			{
				// Edit List of Values
				if (!UserCredDataSetRules.IsUserInRole(API.StaticDataSet.UserCred, userName, AccessLevel.HiddenWriter))
					return;
				var edit = sender as ComboBoxEdit;
				var data = collectionData.DetHistoryTable;
				var related = collectionData.CollObjectTable;
				DataColumn rwColData = related.ColDetPerson;
				int CollID = UserCredDataSetRules.CollID(API.StaticDataSet.UserCred);
				string filter = rwColData.ColumnName + " IS NOT NULL AND " + related.ColObjectID.ColumnName + 
					" IN (SELECT " + related.ColObjectID.ColumnName + " FROM " + related.TableName + " WHERE " +
					related.ColCollID.ColumnName + "=" + CollID.ToString() + ")";
				Utility.ReplaceValues(edit, related.TableName + "," + data.TableName, rwColData.ColumnName, filter, FillDetPersonList, this);
			}
		}

		#endregion

		#region Lookup Purpose

		/// <summary>
		/// Lists the distinct purpose values of the current collection and cancels the drop-down
		/// when there are none.
		/// </summary>
		private void FillPurposeList(object sender, CancelEventArgs e)
		{
			// Fill combo box list with distinct values
			ComboBoxEdit edit = (ComboBoxEdit) sender;
			var data = collectionData.CollObjectTable;
			DataColumn rwColData = data.ColPurpose;
			string filter;
			int CollID = UserCredDataSetRules.CollID(API.StaticDataSet.UserCred);
			filter = data.ColCollID.ColumnName + "=" + CollID.ToString();
			e.Cancel = Utility.FillComboList(DbConfig.DbSettings, edit, data, rwColData, filter) == 0;
		}

		/// <summary>
		/// Button index 1 edits the purpose values under HiddenWriter and passes FillPurposeList
		/// along with the filter.
		/// </summary>
		private void OnPurposeButtonPressed(object sender, ButtonPressedEventArgs e)
		{
			if (e.Button.Index == 1)
			{
				// Edit List of Values
				if (!UserCredDataSetRules.IsUserInRole(API.StaticDataSet.UserCred, userName, AccessLevel.HiddenWriter))
					return;
				var edit = sender as ComboBoxEdit;
				var data = collectionData.CollObjectTable;
				DataColumn rwColData = data.ColPurpose;
				string filter;
				int CollID = UserCredDataSetRules.CollID(API.StaticDataSet.UserCred);
				filter = rwColData.ColumnName + " IS NOT NULL AND " + data.ColCollID.ColumnName + "=" + CollID.ToString();
				Utility.ReplaceValues(edit, data.TableName, rwColData.ColumnName, filter, FillPurposeList, this);
			}
		}

		#endregion

		#region Auto Data

		/// <summary>
		/// The number is built from the first collection object row. A null result leaves the
		/// editor unchanged; otherwise PostEditor pushes the new value from the editor into the
		/// grid.
		/// </summary>
		private void OnCreateIpenPressed(object sender, ButtonPressedEventArgs e)
		{
			BaseEdit edit = sender as BaseEdit;
			CollObjectTableRow rowtarg = collectionData.CollObjectTable[0];
			string ipen = CollObjectTableRules.CreateIPEN(DbConfig.DbSettings, rowtarg, codeData);
			if (ipen != null)
			{
				edit.EditValue = ipen;
				collObjectGrid.PostEditor();
			}
		}

		#endregion

		#region Multi lookups

		/// <summary>
		/// Copies the popup editor's current value into the value-list control before the popup
		/// opens, so the list starts from what is already stored.
		/// </summary>
		private void SetValueListFromPopup(object sender, CancelEventArgs e)
		{
			var edit = sender as PopupContainerEdit;
			if (edit == null)
				return;
			valueListControl.ValueList = Field.ToString(edit.EditValue);
		}

		/// <summary>
		/// The control's list becomes the popup result; when it is null, e.Value stays untouched.
		/// </summary>
		private void QueryValueList(object sender, QueryResultValueEventArgs e)
		{
			// Export current data value
			string data = valueListControl.ValueList;
			if (data != null)
				e.Value = data;
		}

		#endregion

		#endregion

		#region Form enforcement methods

		/// <summary>
		/// Leaving is allowed immediately when unsaved-change confirmation is off, when the user
		/// lacks EditWriter, or when results are shown or the form is a popup; only then are edits
		/// ended and changes checked.
		/// </summary>
		public override bool CanDeactivate()
		{
			// Are changes expected? 
			if (!Pellavo.Data.Rules.AppConfig.GlobalOptions.ConfirmUnsaved)
				return true;
			if (!UserCredDataSetRules.IsUserInRole(API.StaticDataSet.UserCred, userName, AccessLevel.EditWriter))
				// Not allowed to change data anyway so no need to check
				return true;
			if(hasResults || isPopupMode)
				return true;
			// Capture current data (e.g. the text in the cell editor) but do not update originating source
			Utility.EndCurrentEdits(this, components, collectionData);
			// Do we have any changed data?
			if (!collectionRules.HasChanges(collectionData))
				// No changed data so close the form
				return true;
			using (var frm = new MsgForm())
			{
				frm.ShowIcon = System.Windows.Forms.MessageBoxIcon.Question;
				frm.ShowMsg = Strings.NOTSAVED;
				frm.ShowDesc = Strings.NOTSAVEDMSG;
				frm.ShowDescBackColor = SystemColors.Info;
				frm.ShowButtons = MessageBoxButtons.OKCancel;
				// Any dialog result other than No keeps the form open with its changes intact.
				if (frm.ShowDialog(this) != DialogResult.No)
				{
					// Keep form open
					return false;
				}
				Application.DoEvents();
			}
			// Discard changed data
			try {collectionData.RejectChanges();} catch {}
			collectionRules.PrepareData(collectionData, false);
			ShowImageAtRow(-1);
			SetPanelVisible(true);
			ShowMessage();
			// Allow form to close down
			return true;
		}

		/// <summary>
		/// True when the user lacks the EditWriter role, which is the same role CanDeactivate uses
		/// to decide whether changes need checking.
		/// </summary>
		protected bool AccessReadOnly()
		{
			return !UserCredDataSetRules.IsUserInRole(API.StaticDataSet.UserCred, userName, AccessLevel.EditWriter);
		}

		#endregion

	}
}
