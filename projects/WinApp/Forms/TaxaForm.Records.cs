using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Caltevan.Common;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace WinApp.Forms
{
	/// <summary>
	/// The record actions of the taxon screen (store, delete, revert, copy), the result list kept
	/// in step with them, and the handlers of the name and taxon editors.
	/// </summary>
	public partial class TaxaForm
	{
		#region Current name

		/// <summary>
		/// The name focused in the name tree (the binding source's current row); the first name
		/// when none is focused.
		/// </summary>
		private TaxonNameTableRow GetCurrentNameRow()
		{
			DataRowView view = this.TaxaBindingSource.Current as DataRowView;
			if (view != null && view.Row.RowState != DataRowState.Deleted)
			{
				return view.Row as TaxonNameTableRow;
			}
			foreach (TaxonNameTableRow row in this.TaxonData.TaxonNameTable)
			{
				if (row.RowState != DataRowState.Deleted) return row;
			}
			return null;
		}

		/// <summary>
		/// The focused node's name becomes the current one, and the infra group list follows its
		/// group.
		/// </summary>
		private void OnFocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
		{
			if (e.Node == null) return;
			DataRowView view = this.TaxaTree.GetDataRecordByNode(e.Node) as DataRowView;
			if (view == null) return;
			int position = this.TaxaBindingSource.IndexOf(view);
			if (position >= 0 && position != this.TaxaBindingSource.Position)
			{
				this.TaxaBindingSource.Position = position;
			}
			UpdateGroupFilter(view.Row as TaxonNameTableRow);
			this.AttributeGrid.Refresh();
		}

		/// <summary>
		/// The infra groups offered for a name are the groups below its group; without a group,
		/// none.
		/// </summary>
		private void UpdateGroupFilter(TaxonNameTableRow row)
		{
			TaxGroup02View groups = this.CodeData.TaxGroup02View;
			string tree = null;
			if (row != null && row.RowState != DataRowState.Deleted && Field.HasValue(row.ValGroupID))
			{
				foreach (TaxGroup02ViewRow group in groups)
				{
					if (group.ValGroupID.Equals(row.ValGroupID))
					{
						tree = Field.ToString(group.ValGroupTree);
						break;
					}
				}
			}
			if (string.IsNullOrEmpty(tree))
			{
				this.FilterSourceBindingSource.Filter = groups.ColGroupID.ColumnName + " = -1";
				return;
			}
			this.FilterSourceBindingSource.Filter = groups.ColGroupTree.ColumnName + " LIKE '" + tree.Replace("'", "''") + "%' AND "
				+ groups.ColGroupID.ColumnName + " <> " + Convert.ToString(row.ValGroupID);
		}

		/// <summary>
		/// A group outside the offered list (the collection's taxon ranks) is refused.
		/// </summary>
		private void OnLookupEditChanging(object sender, ChangingEventArgs e)
		{
			if (!Field.HasValue(e.NewValue)) return;
			foreach (DataRowView view in this.LookupBindingSource)
			{
				TaxGroup02ViewRow group = view.Row as TaxGroup02ViewRow;
				if (group != null && group.ValGroupID.Equals(e.NewValue)) return;
			}
			e.Cancel = true;
		}

		/// <summary>
		/// When the group list opens, the infra group list is brought in step with the name.
		/// </summary>
		private void OnLookupEditUpdated(object sender, EventArgs e)
		{
			UpdateGroupFilter(GetCurrentNameRow());
		}

		/// <summary>
		/// The group editor's second button opens the group screen to pick a group.
		/// </summary>
		private void OnGroupButtonPressed(object sender, ButtonPressedEventArgs e)
		{
			if (e.Button.Index != 1) return;
			BaseEdit edit = sender as BaseEdit;
			if (edit == null) return;
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				if (this.GroupEditor == null || this.GroupEditor.IsDisposed)
				{
					this.GroupEditor = new GroupForm();
					this.GroupEditor.Size = this.Size - new Size(50, 50);
				}
				TaxGroupTableRow row = this.GroupEditor.ShowAsPopup(this, edit.EditValue) as TaxGroupTableRow;
				if (row != null)
				{
					edit.EditValue = row.ValGroupID;
				}
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// The full name follows its parts: group, species, infraspecific name and cultivar.
		/// </summary>
		private void HandleColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			TaxonNameTableRow row = e.Row as TaxonNameTableRow;
			if (row == null || row.RowState == DataRowState.Deleted) return;
			TaxonNameTable table = row.Table;
			if (e.Column != table.ColGroupID && e.Column != table.ColSpecies && e.Column != table.ColInfraName1
				&& e.Column != table.ColCultivar)
				return;

			string genus = string.Empty;
			if (Field.HasValue(row.ValGroupID))
			{
				foreach (TaxGroup02ViewRow group in this.CodeData.TaxGroup02View)
				{
					if (group.ValGroupID.Equals(row.ValGroupID))
					{
						genus = Field.ToString(group.ValGroupName);
						break;
					}
				}
			}
			string name = JoinNameParts(genus, Field.ToString(row.ValSpecies), Field.ToString(row.ValInfraName1),
				Field.ToString(row.ValCultivar)).Trim();
			if (!name.Equals(Field.ToString(row.ValTaxonName)))
			{
				row.ValTaxonName = name.Length == 0 ? (object)DBNull.Value : name;
			}
		}

		#endregion

		#region Store, delete, revert and copy

		/// <summary>
		/// Stores the taxon with its names and other parts; the result list and the recent list
		/// follow the stored taxon.
		/// </summary>
		private void SaveTaxon()
		{
			Utility.EndCurrentEdits(this, this.Components, this.TaxonData);
			if (!this.taxonRules.HasChanges(this.TaxonData))
			{
				ShowMessage(PanelMessageType.Info, Strings.DATAUNCHANGED);
				return;
			}
			try
			{
				ShowMessage(PanelMessageType.Info, Strings.STOREWAIT);
				Cursor.Current = Cursors.WaitCursor;
				if (this.taxonRules.StoreData(this.TaxonData))
				{
					SeekOrRemoveRow(CreateGridListKey(), true);
					TaxonNameTableRow nameRow = FindCurrentNameRow(this.TaxonData.TaxonNameTable) ?? GetCurrentNameRow();
					object taxonId = this.TaxonData.TaxonTable[0].ValTaxonID;
					if (Field.HasValue(taxonId) && nameRow != null)
					{
						this.recentItems.Add(new MruItem(UserCredDataSetRules.CollKey(StaticDataSet.UserCred),
							Convert.ToInt32(taxonId), Field.ToString(nameRow.ValTaxonName)));
					}
					ShowMessage(PanelMessageType.Info, Strings.STOREOK);
				}
				else
				{
					TaxonNameTableRow nameRow = GetCurrentNameRow();
					string nameTitle = Strings.TAXONNAMEFormat + (nameRow != null ? Field.ToString(nameRow.ValTaxonName) : Strings.NONAME);
					ShowMessage(PanelMessageType.Error, Strings.DATAERROR, Misc.GetDataSetErrorText(this.TaxonData, nameTitle));
				}
			}
			catch (Exception ex)
			{
				Logger.LogError(ex);
				ShowMessage(PanelMessageType.Error, Strings.STOREERROR, ex.ToString());
			}
			finally
			{
				this.UpdateTabImageIndexes();
				this.AttributeGrid.Refresh();
				this.DetailsGrid.Refresh();
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Deletes the taxon after the delete dialog: a taxon in use is deleted only with a
		/// replacing taxon, whose synonym the names may become.
		/// </summary>
		private void DeleteTaxon()
		{
			TaxonTableRow row = this.TaxonData.TaxonTable.Count > 0 ? this.TaxonData.TaxonTable[0] : null;
			if (row == null || !Field.HasValue(row.ValTaxonID)) return;

			int taxonId = Convert.ToInt32(row.ValTaxonID);
			int newTaxonId;
			bool createSyn;
			ShowMessage();
			using (TaxaDeleteForm dialog = new TaxaDeleteForm())
			{
				dialog.SetTaxonId(taxonId);
				if (dialog.ShowDialog(this) != DialogResult.Yes) return;
				newTaxonId = dialog.NewTaxonId;
				createSyn = dialog.CreateSyn;
			}
			try
			{
				ShowMessage(PanelMessageType.Info, Strings.DELETEWAIT);
				Cursor.Current = Cursors.WaitCursor;
				object taxonTo = newTaxonId > 0 ? (object)newTaxonId : DBNull.Value;
				if (this.taxonRules.DeleteData(this.TaxonData, row, taxonTo, createSyn))
				{
					RemoveRowsByKey(new object[] { taxonId, DBNull.Value });
					foreach (MruItem item in new List<MruItem>(this.recentItems.List))
					{
						if (item.Id == taxonId) this.recentItems.Remove(item);
					}
					ResetDataViews();
					ShowMessage(PanelMessageType.Info, Strings.DELETEOK);
				}
				else
				{
					ShowMessage(PanelMessageType.Error, Strings.DELETEERROR);
				}
			}
			catch (Exception ex)
			{
				Logger.LogError(ex);
				ShowMessage(PanelMessageType.Error, Strings.DELETEERROR, ex.ToString());
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Drops the unsaved changes: the taxon is shown as last stored.
		/// </summary>
		private void RevertChanges()
		{
			Utility.EndCurrentEdits(this, this.Components, this.TaxonData);
			if (!this.taxonRules.HasChanges(this.TaxonData))
			{
				ShowMessage(PanelMessageType.Info, Strings.DATAUNCHANGED);
				return;
			}
			this.TaxonData.RejectChanges();
			this.taxonRules.PrepareData(this.TaxonData, false);
			this.TaxaTree.ExpandAll();
			this.AttributeGrid.Refresh();
			this.DetailsGrid.Refresh();
			this.FilterGrid.Refresh();
			this.SummaryGrid.Refresh();
			this.UpdateTabImageIndexes();
			ShowMessage(PanelMessageType.Info, Strings.UPDCANCEL);
		}

		/// <summary>
		/// Makes a new, unsaved taxon from the shown one: the same fields, names and parts, with
		/// new keys given on store.
		/// </summary>
		private void CreateTaxonCopy()
		{
			if (!CanDeactivate()) return;
			Utility.EndCurrentEdits(this, this.Components, this.TaxonData);

			this.TaxonData.EnforceConstraints = false;
			try
			{
				this.TaxonData.AcceptChanges();
				// Names get temporary ids below zero and keep pointing at each other.
				Dictionary<string, int> nameIds = new Dictionary<string, int>();
				foreach (TaxonNameTableRow name in this.TaxonData.TaxonNameTable)
				{
					int newId = GetNextTempNameId();
					nameIds[Field.ToString(name.ValNameID)] = newId;
					name.ValNameID = newId;
				}
				foreach (TaxonNameTableRow name in this.TaxonData.TaxonNameTable)
				{
					int refId;
					if (nameIds.TryGetValue(Field.ToString(name.ValNameIDRef), out refId)) name.ValNameIDRef = refId;
				}
				// Every row becomes a new one; the taxon id and the other parts' own ids are given
				// on store.
				foreach (DataTable table in this.TaxonData.Tables)
				{
					foreach (DataRow row in table.Rows)
					{
						if (table != this.TaxonData.TaxonNameTable)
						{
							foreach (DataColumn key in table.PrimaryKey)
							{
								if (!key.ReadOnly && key.DataType != typeof(string)) row[key] = DBNull.Value;
							}
						}
						foreach (string audit in new string[] { "RegInit", "RegDate", "ModInit", "ModDate" })
						{
							if (table.Columns.Contains(audit)) row[audit] = DBNull.Value;
						}
						row.SetAdded();
					}
				}
				foreach (TaxonNameTableRow name in this.TaxonData.TaxonNameTable) name.ValTaxonID = DBNull.Value;
			}
			finally
			{
				this.TaxonData.EnforceConstraints = true;
			}
			ResetRefCounts();
			this.TaxaTree.ExpandAll();
			this.AttributeGrid.Refresh();
			this.DetailsGrid.Refresh();
			ShowMessage(PanelMessageType.Info, Strings.FILTERCOPIED);
		}

		#endregion

		#region Result list

		/// <summary>Key of the shown taxon in the result list: taxon id, any name.</summary>
		private object[] CreateGridListKey()
		{
			TaxonTableRow row = this.TaxonData.TaxonTable.Count > 0 ? this.TaxonData.TaxonTable[0] : null;
			return new object[] { row == null ? DBNull.Value : row.ValTaxonID, DBNull.Value };
		}

		/// <summary>
		/// Removes the rows of the key (taxon id, name id; an empty part matches any) from the
		/// result list.
		/// </summary>
		private void RemoveRowsByKey(object[] keys)
		{
			Taxon01View view = this.TaxonSeekData.Taxon01View;
			foreach (Taxon01ViewRow row in view.Select())
			{
				if (Field.HasValue(keys[0]) && !row.ValTaxonID.Equals(keys[0])) continue;
				if (keys.Length > 1 && Field.HasValue(keys[1]) && !row.ValNameID.Equals(keys[1])) continue;
				view.Rows.Remove(row);
			}
			this.AttributeListView.RefreshData();
		}

		/// <summary>
		/// With update the rows of the key are read again into the result list (replacing the old
		/// ones); without, they are only removed.
		/// </summary>
		private void SeekOrRemoveRow(object[] keys, bool update)
		{
			if (!Field.HasValue(keys[0])) return;
			try
			{
				RemoveRowsByKey(keys);
				if (!update) return;
				Taxon01View view = this.TaxonSeekData.Taxon01View;
				Taxon01View found = new Taxon01View();
				DataTableRules.OptimizeTableSearch(found, true, false, RestoreGridLayoutAndGetColumns());
				Taxon01ViewRow seek = found.NewRow();
				seek.ValTaxonID = keys[0];
				if (keys.Length > 1 && Field.HasValue(keys[1])) seek.ValNameID = keys[1];
				DataSetRules.SeekDataDirect(DbConfig.DbSettings, found, seek, null);
				view.Merge(found, false, MissingSchemaAction.Ignore);
				this.AttributeListView.RefreshData();
			}
			catch (Exception ex)
			{
				Logger.LogError(ex);
			}
		}

		/// <summary>The recent taxa in the recent menu, newest first.</summary>
		private void PopulateRecentMenu(object sender, EventArgs e)
		{
			this.MenuPhotoItem.DropDownItems.Clear();
			foreach (MruItem item in this.recentItems.List)
			{
				ToolStripMenuItem menuItem = new ToolStripMenuItem(item.Text);
				menuItem.Tag = item;
				this.MenuPhotoItem.DropDownItems.Add(menuItem);
			}
		}

		#endregion

		#region Editors of the taxon

		/// <summary>The restriction combos are refilled when a restriction changes.</summary>
		private void OnRestrictionRowChanged(object sender, DataRowChangeEventArgs e)
		{
			RestrictionTable table = this.CodeData.RestrictionTable;
			Utility.FillImageComboBoxEx(this.EventCodeImageItem, table, table.ColRestrictID, table.ColRestrictName, table.ColBlockType);
			Utility.FillImageComboBoxEx(this.EventRefImageEdit, table, table.ColRestrictID, table.ColRestrictName, table.ColBlockType);
		}

		private void FillTaxonValues(object sender, CancelEventArgs e, DataColumn column)
		{
			ComboBoxEdit comboBox = (ComboBoxEdit)sender;
			// No drop-down opens when the column holds no values yet.
			e.Cancel = Utility.FillComboList(DbConfig.DbSettings, comboBox, column.Table, column) == 0;
		}

		private void ReplaceTaxonValues(object sender, ButtonPressedEventArgs e, DataColumn column, CancelEventHandler fill)
		{
			if (e.Button.Index != 1) return;
			// Only users who may save may replace a value everywhere.
			if (!UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, Caption, AccessLevel.ReadWriteSave)) return;
			ComboBoxEdit comboBox = sender as ComboBoxEdit;
			Utility.ReplaceValues(comboBox, column.Table.TableName, column.ColumnName, fill, this);
		}

		private void OnDistributionDropDown(object sender, CancelEventArgs e)
		{
			FillTaxonValues(sender, e, this.TaxonData.TaxonTable.ColDistribution);
		}

		private void OnHabitatDropDown(object sender, CancelEventArgs e)
		{
			FillTaxonValues(sender, e, this.TaxonData.TaxonTable.ColHabitat);
		}

		private void OnHabitatButtonPressed(object sender, ButtonPressedEventArgs e)
		{
			ReplaceTaxonValues(sender, e, this.TaxonData.TaxonTable.ColHabitat, OnHabitatDropDown);
		}

		private void OnKeyWordDropDown(object sender, CancelEventArgs e)
		{
			FillTaxonValues(sender, e, this.TaxonData.TaxonTable.ColKeyWord);
		}

		private void OnKeyWordButtonPressed(object sender, ButtonPressedEventArgs e)
		{
			ReplaceTaxonValues(sender, e, this.TaxonData.TaxonTable.ColKeyWord, OnKeyWordDropDown);
		}

		private void OnUsageTypeDropDown(object sender, CancelEventArgs e)
		{
			FillTaxonValues(sender, e, this.TaxonData.TaxonTable.ColUsageType);
		}

		private void OnUsageTypeButtonPressed(object sender, ButtonPressedEventArgs e)
		{
			ReplaceTaxonValues(sender, e, this.TaxonData.TaxonTable.ColUsageType, OnUsageTypeDropDown);
		}

		private void OnUrlDescrDropDown(object sender, CancelEventArgs e)
		{
			FillTaxonValues(sender, e, this.TaxonData.TaxonDocTable.ColDocDescr);
		}

		private void OnUrlDescrButtonPressed(object sender, ButtonPressedEventArgs e)
		{
			ReplaceTaxonValues(sender, e, this.TaxonData.TaxonDocTable.ColDocDescr, OnUrlDescrDropDown);
		}

		/// <summary>
		/// The code editor's second button opens the code list screen to pick a code.
		/// </summary>
		private void OnTaxonTypeButtonPressed(object sender, ButtonPressedEventArgs e)
		{
			if (e.Button.Index != 1) return;
			BaseEdit edit = sender as BaseEdit;
			if (edit == null) return;
			using (CodeListForm form = new CodeListForm())
			{
				form.Size = this.Size - new Size(50, 50);
				CodeListTableRow row = form.ShowAsPopup(this, edit.EditValue) as CodeListTableRow;
				if (row != null) edit.EditValue = row.ValCodeID;
			}
		}

		/// <summary>
		/// The publication editor's second button opens the publication screen to pick one.
		/// </summary>
		private void OnPublicationButtonPressed(object sender, ButtonPressedEventArgs e)
		{
			if (e.Button.Index != 1) return;
			BaseEdit edit = sender as BaseEdit;
			if (edit == null) return;
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				if (this.PublicationEditor == null || this.PublicationEditor.IsDisposed)
				{
					this.PublicationEditor = new PublicationForm();
					this.PublicationEditor.Size = this.Size - new Size(50, 50);
				}
				PublicationTableRow row = this.PublicationEditor.ShowAsPopup(this, edit.EditValue) as PublicationTableRow;
				if (row != null) edit.EditValue = row.ValPublID;
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>The document editor's button opens the focused document.</summary>
		private void OnOpenDocumentPressed(object sender, ButtonPressedEventArgs e)
		{
			TaxonDocTableRow row = this.LowerTargetGridView.GetDataRow(this.LowerTargetGridView.FocusedRowHandle) as TaxonDocTableRow;
			if (row != null) OpenDocument(row);
		}

		/// <summary>The publication of a publication row is picked with the publication editor.</summary>
		private void OnCustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
		{
			if (e.Column.FieldName == this.TaxonData.TaxonPublTable.ColPublID.ColumnName)
			{
				e.RepositoryItem = this.PhotoLookupItem;
			}
		}

		#endregion
	}
}
