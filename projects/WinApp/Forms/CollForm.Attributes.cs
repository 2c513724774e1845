/*
 * Supplies the event handlers and helpers that configure editors, buttons, captions, sorting,
 * summaries and row shading on the collection form. Many of them read the current collection id
 * from StaticDataSet.UserCred and look up the collection or map row, so what the editors show
 * follows the logged-in collection's settings. Attribute value cells get their editor from column
 * metadata fetched from codeData.DataColumnTable by the row's ValColumnID. Object attributes and
 * item attributes use parallel method sets that differ in the grid they read the focused row from,
 * the editors they assign and the filter fragments they build. State kept between calls is
 * cachedPlaceId for the last place id looked up, plus two dictionaries of checked-combo editors
 * built once per code list type.
 */
using Caltevan.Windows.Forms;
using Caltevan.XtraEditors;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using QueryBuilder.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
namespace WinApp.Forms
{
	public partial class CollForm : ChildForm, ICollFormPopup
	{
		/// <summary>
		/// Returns whether the collection location placeId has both latitude and longitude set, so
		/// the map button can be enabled. The last id looked up is cached in cachedPlaceId. Asking again for
		/// the same id returns currentEnabled without a lookup. A null or empty id, or a failed
		/// lookup, returns false. remember decides whether this id is cached or the cache is
		/// cleared.
		/// </summary>
		private bool TryLoadCollLocation(object placeId, bool currentEnabled, bool remember)
		{
			// hasCoords stays false on every path that skips the lookup or throws, so true comes
			// back only after a lookup that found both coordinates.
			bool hasCoords = false;
			if (Caltevan.Data.Rules.Field.HasValue(placeId))
			{
				// On a cache hit the caller's current button state is returned unchanged; that
				// state was already derived from this id on the earlier call.
				if (placeId.Equals(cachedPlaceId))
				{
					return currentEnabled;
				}
				try
				{
					CollLocationTable locationTable = codeData.CollLocationTable;
					// The detached row from NewRow is the target that LookupData fills with the
					// record keyed by placeId; its coordinates are then read from it.
					CollLocationTableRow locationRow = locationTable.NewRow();
					Caltevan.Data.Rules.DataTableRules.LookupData(Pellavo.Data.Rules.DbConfig.DbSettings, locationTable, placeId, locationRow);
					if (Caltevan.Data.Rules.Field.HasValue(locationRow.ValCoordLatDD) && Caltevan.Data.Rules.Field.HasValue(locationRow.ValCoordLongDD))
					{
						hasCoords = true;
					}
				}
				catch
				{
					// Nulling placeId on failure makes the next statement cache null, so the next
					// call for the same id looks it up again instead of returning the cached
					// button state.
					placeId = null;
				}
			}
			// Example: two calls with id 7 and remember true query once, and the second returns
			// currentEnabled; with remember false the cache is emptied and the next call queries
			// again.
			cachedPlaceId = remember ? placeId : null;
			return hasCoords;
		}
		/// <summary>
		/// Adjusts buttons on the editor already chosen for a vertical-grid row, chosen by the
		/// row's field name; it never replaces e.RepositoryItem. Each branch acts only when the
		/// focused grid row is a CollItemTableRow.
		/// </summary>
		private void ConfigureItemRowCellEditor(object sender, DevExpress.XtraVerticalGrid.Events.GetCustomRowCellEditEventArgs e)
		{
			RepositoryItemButtonEdit buttonEdit;
			CollItemTableRow labelItemRow;
			CollMapTableRow mapRow;
			CollItemTableRow placeItemRow;
			RepositoryItemGridLookupEditEx labelEdit;
			if (e.Row.Properties.FieldName == collectionData.CollItemTable.ColMapCoordX.ColumnName)
			{
				buttonEdit = e.RepositoryItem as RepositoryItemButtonEdit;
				if (buttonEdit == null)
				{
					return;
				}
				if (!(GetGridFocusedRow() is CollItemTableRow))
				{
					return;
				}
				// Button 1 follows CanUseCollMap. Button 0 is shown only when the collection's map
				// row has ValUseAzimDist other than 0.
				buttonEdit.Buttons[1].Enabled = CanUseCollMap();
				int collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
				mapRow = CollMapTableRules.GetCollMapData(codeData, collId);
				// A missing map row counts as false and hides button 0.
				bool useAzimDist = mapRow != null && !mapRow.ValUseAzimDist.Equals(0);
				buttonEdit.Buttons[0].Visible = useAzimDist;
			}
			else
			{
				if (e.Row.Properties.FieldName == collectionData.CollItemTable.ColPlaceID.ColumnName)
				{
					RepositoryItemGridLookupEditEx placeEdit = e.RepositoryItem as RepositoryItemGridLookupEditEx;
					// Only a place editor that has a visible second button is touched; with fewer
					// than two buttons, or a hidden one, it is left as is.
					if (placeEdit == null || placeEdit.Buttons.Count <= 1 || !placeEdit.Buttons[1].Visible)
					{
						return;
					}
					placeItemRow = (GetGridFocusedRow() as CollItemTableRow);
					if (placeItemRow == null)
					{
						return;
					}
					// The button's current Enabled value is passed as currentEnabled, so a cached
					// place id keeps the state already applied. When CanUseCollMap is false, &&
					// skips TryLoadCollLocation and cachedPlaceId is left unchanged.
					placeEdit.Buttons[1].Enabled = (this.CanUseCollMap() && this.TryLoadCollLocation(placeItemRow.ValPlaceID, placeEdit.Buttons[1].Enabled, true));
					return;
				}
				if (e.Row.Properties.FieldName == collectionData.CollItemTable.ColLabelTypeID.ColumnName || e.Row.Properties.FieldName == collectionData.CollItemTable.ColLabelTypeID2.ColumnName)
				{
					labelEdit = (e.RepositoryItem as RepositoryItemGridLookupEditEx);
					if (labelEdit == null)
					{
						return;
					}
					labelItemRow = (GetGridFocusedRow() as CollItemTableRow);
					if (labelItemRow == null)
					{
						return;
					}
					// The second label button is enabled only once the focused item has both
					// ValItemID and ValItemTypeID.
					labelEdit.Buttons[1].Enabled = (Caltevan.Data.Rules.Field.HasValue(labelItemRow.ValItemID) && Caltevan.Data.Rules.Field.HasValue(labelItemRow.ValItemTypeID));
				}
			}
		}
		private static bool IsCollModuleEnabled()
		{
			// Tests bit value 4 of SysConfig.Value.Modules; CanUseCollMap repeats the same test
			// inline.
			return ((int)SysConfig.Value.Modules & 4) == 4;
		}
		/// <summary>
		/// True only when module bit 4 is set and the current collection row exists with a
		/// ValCollMapID. The module test comes first, so no collection lookup happens when the bit
		/// is clear.
		/// </summary>
		private bool CanUseCollMap()
		{
			if (((int)SysConfig.Value.Modules & 4) != 4)
			{
				return false;
			}
			int collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
			CollectionTableRow collRow = CollectionTableRules.GetCollData(codeData.CollectionTable, collId);
			return collRow != null && Caltevan.Data.Rules.Field.HasValue(collRow.ValCollMapID);
		}
		/// <summary>
		/// Applies the map's coordinate format to both coordinate editors. With no map row the
		/// format is cleared. longitudeEdit always mirrors latitudeEdit.
		/// </summary>
		private void ApplyCoordInputFormat()
		{
			int collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
			CollMapTableRow mapRow = CollMapTableRules.GetCollMapData(codeData, collId);
			if (mapRow == null)
			{
				latitudeEdit.InputFormat = string.Empty;
			}
			else
			{
				// ValCoordFormat is converted to int and cast to CoordFormatType, and
				// GeoCoord.InputFormat turns that into the editor's format string.
				latitudeEdit.InputFormat = GeoCoord.InputFormat((CoordFormatType)Convert.ToInt32(mapRow.ValCoordFormat));
			}
			longitudeEdit.InputFormat = latitudeEdit.InputFormat;
		}
		/// <summary>
		/// Reapplies the current collection's settings to the form: which accession-number row is
		/// shown, the item number format, the search condition editor and the unit suffix of the
		/// permitCategory caption. With no collection row nothing changes.
		/// </summary>
		private void RefreshCollectionRows()
		{
			int collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
			CollectionTableRow collRow = CollectionTableRules.GetCollData(codeData.CollectionTable, collId);
			if (collRow == null)
			{
				return;
			}
			// Exactly one of multiEditRow and accNoConsRow is visible, and the accNoConsCondition
			// search condition follows accNoConsRow.
			bool useAccNoCons = Convert.ToInt32(collRow.ValUseAccNoCons) != 0;
			multiEditRow.Visible = !useAccNoCons;
			accNoConsRow.Visible = useAccNoCons;
			accNoConsCondition.Status = useAccNoCons ? ConditionStatus.Visible : ConditionStatus.Hidden;
			// All three item number editors get the same alphanumeric or numeric format. The
			// search condition's editor is reset and its value cleared, so a value entered under
			// the previous format is not kept.
			bool useAlphaItemNo = CollectionTableRules.UseAlphaItemNo(collRow);
			Utility.SetItemNoFormat(itemNoEdit, useAlphaItemNo);
			Utility.SetItemNoFormat(itemNoEdit2, useAlphaItemNo);
			Utility.SetItemNoFormat(itemNoEdit3, useAlphaItemNo);
			QbConditionHelper.SetItemNoEditor(itemConsNoCondition);
			itemConsNoCondition.ClearValue();
			advancedSearch.QbPanel.RefreshList();
			// The caption is first cut back to the text before the separator, so repeated calls
			// replace the unit suffix instead of stacking it. unitPos > 0 means a separator at
			// position 0 is not cut.
			string caption = permitCategory.Properties.Caption;
			int unitPos = caption.IndexOf(global::StringLookup.cm(861097026));
			if (unitPos > 0)
			{
				caption = caption.Substring(0, unitPos);
			}
			if (Caltevan.Data.Rules.Field.HasValue(collRow.ValMeasureUnit))
			{
				// The suffix is rebuilt from the resource text of the MeasureUnitType value,
				// lowercased. With no measure unit set the caption stays stripped of any suffix.
				caption = caption + global::StringLookup.cm(861097026) + Pellavo.Data.Rules.ResourceEnumConverter.ConvertToString(typeof(MeasureUnitType), (MeasureUnitType)Convert.ToInt32(collRow.ValMeasureUnit)).ToLower() + global::StringLookup.cm(861097267);
			}
			permitCategory.Properties.Caption = caption;
		}
		/// <summary>
		/// Narrows the object attribute grid's active editor to the focused attribute's column
		/// definition: a length limit for text, or the code list data source for codes.
		/// </summary>
		private void PrepareObjectAttrEditor(object sender, EventArgs e)
		{
			if (sender is BaseView)
			{
				GridView view = (GridView)sender;
				string valueColumnName = collectionData.CollObjectAttrTable.ColColumnValue.ColumnName;
				if (view.FocusedColumn.FieldName != valueColumnName)
				{
					return;
				}
				if (view.ActiveEditor == null)
				{
					return;
				}
				RepositoryItemTextEdit textEdit = view.ActiveEditor.Properties as RepositoryItemTextEdit;
				RepositoryItemGridLookupEditEx lookupEdit = view.ActiveEditor.Properties as RepositoryItemGridLookupEditEx;
				// Only text and grid lookup editors are adjusted; any other active editor type
				// returns here.
				if (textEdit == null && lookupEdit == null)
				{
					return;
				}
				CollObjectAttrTableRow attrRow = view.GetDataRow(view.FocusedRowHandle) as CollObjectAttrTableRow;
				if (attrRow == null || Convert.IsDBNull(attrRow.ValColumnID))
				{
					return;
				}
				DataColumnTable columnTable = codeData.DataColumnTable;
				DataColumnTableRow columnRow = columnTable.NewRow();
				// Column metadata is looked up again on each call by the attribute's ValColumnID
				// into a detached row.
				Caltevan.Data.Rules.DataTableRules.LookupData(Pellavo.Data.Rules.DbConfig.DbSettings, columnTable, attrRow.ValColumnID, columnRow);
				DataColumnType columnType = (DataColumnType)Convert.ToInt32(columnRow.ValColumnType);
				if (textEdit != null && columnType == DataColumnType.Text)
				{
					// For Text columns ValColumnFormat holds the length limit: a format of 120
					// caps input at 120 characters. AssignObjectAttrEditor uses the same number to
					// pick the short or long text editor.
					textEdit.MaxLength = Convert.ToInt32(columnRow.ValColumnFormat);
					return;
				}
				if (lookupEdit != null && columnType == DataColumnType.Code)
				{
					int collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
					// objectAttrCodeEdit is one shared editor, so its data source is pointed at
					// the focused attribute's code list each time an editor opens here.
					lookupEdit.DataSource = Utility.CodeListAttrBindingSource(Caltevan.Data.Rules.Field.ToString(columnRow.ValCodeListTypeID), bindingSources, codeData, collId);
				}
			}
		}
		/// <summary>
		/// Picks the cell editor for an object attribute value from its column type. Unknown types
		/// fall back to the short text editor attrShortTextEdit.
		/// </summary>
		private void AssignObjectAttrEditor(object sender, CustomRowCellEditEventArgs e)
		{
			GridView view = sender as GridView;
			string valueColumnName = collectionData.CollObjectAttrTable.ColColumnValue.ColumnName;
			// Cells in other columns keep the grid's default editor.
			if (e.Column.FieldName == valueColumnName)
			{
				CollObjectAttrTableRow attrRow = view.GetDataRow(e.RowHandle) as CollObjectAttrTableRow;
				if (attrRow == null || Convert.IsDBNull(attrRow.ValColumnID))
				{
					return;
				}
				DataColumnTable columnTable = codeData.DataColumnTable;
				DataColumnTableRow columnRow = columnTable.NewRow();
				// Runs for each value cell the grid asks about, with one metadata lookup each
				// time.
				Caltevan.Data.Rules.DataTableRules.LookupData(Pellavo.Data.Rules.DbConfig.DbSettings, columnTable, attrRow.ValColumnID, columnRow);
				DataColumnType dataColumnType = (DataColumnType)Convert.ToInt32(columnRow.ValColumnType);
				switch (dataColumnType)
				{
					case DataColumnType.YesNo:
						e.RepositoryItem = attrYesNoEdit;
						return;
					case DataColumnType.Decimal:
						e.RepositoryItem = attrDecimalEdit;
						// The shared editor's format is set on every assignment, because the same
						// attrDecimalEdit instance serves all DECIMAL attributes with differing formats.
						attrDecimalEdit.InputFormat = Caltevan.Data.Rules.Field.ToString(columnRow.ValColumnFormat);
						return;
					case DataColumnType.Integer:
						e.RepositoryItem = attrIntegerEdit;
						attrIntegerEdit.InputFormat = Caltevan.Data.Rules.Field.ToString(columnRow.ValColumnFormat);
						return;
					case DataColumnType.Colour:
						e.RepositoryItem = attrColourEdit;
						return;
					case DataColumnType.Date:
						e.RepositoryItem = attrDateEdit;
						return;
					case DataColumnType.Text:
						// Strings of up to 50 characters use the single-line editor attrShortTextEdit. Longer
						// ones use attrLongTextEdit.
						e.RepositoryItem = ((Convert.ToInt32(columnRow.ValColumnFormat) <= 50) ? attrShortTextEdit : attrLongTextEdit);
						return;
					case DataColumnType.Code:
						e.RepositoryItem = objectAttrCodeEdit;
						return;
					case DataColumnType.CodeMulti:
						// Unlike Code, whose single shared editor PrepareObjectAttrEditor
						// re-points when it opens, each code list type gets its own checked combo
						// from checkedComboBoxes.
						e.RepositoryItem = GetObjectAttrCodeListEditor(Caltevan.Data.Rules.Field.ToString(columnRow.ValCodeListTypeID), checkedComboBoxes);
						return;
					case DataColumnType.List:
						e.RepositoryItem = objectAttrListEdit;
						return;
				}
				// Column types matched by no case, including values outside the enum, reach this
				// fallback.
				e.RepositoryItem = attrShortTextEdit;
			}
		}
		/// <summary>
		/// Fills the combo's drop-down from stored attribute values filtered by the focused
		/// attribute's column id and the current collection id.
		/// </summary>
		private void FillObjectAttrComboList(object sender, CancelEventArgs e)
		{
			CollObjectAttrTableRow attrRow = (GetFocusedObjectAttrRow() as CollObjectAttrTableRow);
			if (attrRow == null || Convert.IsDBNull(attrRow.ValColumnID))
			{
				return;
			}
			ComboBoxEditEx comboBox = (ComboBoxEditEx)sender;
			if (comboBox == null)
			{
				return;
			}
			comboBox.Properties.ResetPopupSize();
			CollObjectAttrTable attrTable = collectionData.CollObjectAttrTable;
			int collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
			// The filter joins the column-id field name, the attribute's column id converted to
			// int and the collection id with fixed string fragments.
			string filter = attrTable.ColColumnID.ColumnName + global::StringLookup.cm(861096418) + Convert.ToInt32(attrRow.ValColumnID).ToString() + global::StringLookup.cm(861097051) + collId.ToString() + global::StringLookup.cm(861097267);
			DataColumn valueColumn = attrTable.ColColumnValue;
			// FillComboList returns a count; a count of 0 sets e.Cancel.
			e.Cancel = (Utility.FillComboList(Pellavo.Data.Rules.DbConfig.DbSettings, comboBox, attrTable, valueColumn, filter) == 0);
		}
		/// <summary>
		/// Only button index 1 acts, and only for a focused attribute row with a column id when
		/// userName holds the CHANGE role.
		/// </summary>
		private void ReplaceObjectAttrValues(object sender, ButtonPressedEventArgs e)
		{
			if (e.Button.Index == 1)
			{
				CollObjectAttrTableRow attrRow = (GetFocusedObjectAttrRow() as CollObjectAttrTableRow);
				if (attrRow == null || Convert.IsDBNull(attrRow.ValColumnID))
				{
					return;
				}
				if (!UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, userName, AccessLevel.CHANGE))
				{
					return;
				}
				ComboBoxEdit comboBox = sender as ComboBoxEdit;
				CollObjectAttrTable attrTable = collectionData.CollObjectAttrTable;
				int collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
				// The filter starts with the value column name and a fragment, then carries the
				// same column id and collection id conditions as FillObjectAttrComboList.
				string filter = attrTable.ColColumnValue.ColumnName + global::StringLookup.cm(861097875) + attrTable.ColColumnID.ColumnName + global::StringLookup.cm(861096418) + Convert.ToInt32(attrRow.ValColumnID).ToString() + global::StringLookup.cm(861097051) + collId.ToString() + global::StringLookup.cm(861097267);
				// FillObjectAttrComboList is passed to Utility.ReplaceValues as its
				// CancelEventHandler, so the list it fills comes from the same filter as the
				// drop-down.
				Utility.ReplaceValues(comboBox, attrTable.TableName, attrTable.ColColumnValue.ColumnName, filter, new CancelEventHandler(FillObjectAttrComboList), this);
			}
		}
		/// <summary>
		/// Reads objectGrid's focused row, not the sender's, so the two object attribute combo
		/// handlers depend on objectGrid focusing the attribute being edited.
		/// </summary>
		private DataRow GetFocusedObjectAttrRow()
		{
			return objectGrid.GetDataRow(objectGrid.FocusedRowHandle);
		}
		/// <summary>
		/// Returns the cached checked-combo editor for a code list type. On first use it creates
		/// one that copies the settings of objectAttrCodeMultiEdit. Keys are never removed, so each type is built only
		/// once per dictionary.
		/// </summary>
		private RepositoryItemCheckedComboBoxEdit GetObjectAttrCodeListEditor(string codeListTypeId, Dictionary<string, RepositoryItemCheckedComboBoxEdit> editors)
		{
			if (!editors.ContainsKey(codeListTypeId))
			{
				RepositoryItemCheckedComboBoxEdit editor = new RepositoryItemCheckedComboBoxEdit();
				// Assign copies the template's settings; the data source set next is this copy's
				// own code list.
				editor.Assign(objectAttrCodeMultiEdit, false);
				int collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
				editor.DataSource = Utility.CodeListAttrBindingSource(codeListTypeId, bindingSources, codeData, collId);
				editors.Add(codeListTypeId, editor);
			}
			return editors[codeListTypeId];
		}
		/// <summary>
		/// Item attribute version of PrepareObjectAttrEditor, taking the same steps over
		/// CollItemAttrTable rows of the sender view.
		/// </summary>
		private void PrepareItemAttrEditor(object sender, EventArgs e)
		{
			if (sender is BaseView)
			{
				GridView view = (GridView)sender;
				string valueColumnName = collectionData.CollItemAttrTable.ColColumnValue.ColumnName;
				if (view.FocusedColumn.FieldName != valueColumnName)
				{
					return;
				}
				if (view.ActiveEditor == null)
				{
					return;
				}
				RepositoryItemTextEdit textEdit = view.ActiveEditor.Properties as RepositoryItemTextEdit;
				RepositoryItemGridLookupEditEx lookupEdit = view.ActiveEditor.Properties as RepositoryItemGridLookupEditEx;
				if (textEdit == null && lookupEdit == null)
				{
					return;
				}
				CollItemAttrTableRow attrRow = view.GetDataRow(view.FocusedRowHandle) as CollItemAttrTableRow;
				if (attrRow == null || Convert.IsDBNull(attrRow.ValColumnID))
				{
					return;
				}
				DataColumnTable columnTable = codeData.DataColumnTable;
				DataColumnTableRow columnRow = columnTable.NewRow();
				Caltevan.Data.Rules.DataTableRules.LookupData(Pellavo.Data.Rules.DbConfig.DbSettings, columnTable, attrRow.ValColumnID, columnRow);
				DataColumnType columnType = (DataColumnType)Convert.ToInt32(columnRow.ValColumnType);
				if (textEdit != null && columnType == DataColumnType.Text)
				{
					textEdit.MaxLength = Convert.ToInt32(columnRow.ValColumnFormat);
					return;
				}
				if (lookupEdit != null && columnType == DataColumnType.Code)
				{
					int collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
					lookupEdit.DataSource = Utility.CodeListAttrBindingSource(Caltevan.Data.Rules.Field.ToString(columnRow.ValCodeListTypeID), bindingSources, codeData, collId);
				}
			}
		}
		/// <summary>
		/// Item attribute counterpart of AssignObjectAttrEditor. It uses itemAttrCodeEdit, itemAttrListEdit and
		/// checkedComboBoxCache in place of the object editors.
		/// </summary>
		private void AssignItemAttrEditor(object sender, CustomRowCellEditEventArgs e)
		{
			GridView view = sender as GridView;
			string valueColumnName = collectionData.CollItemAttrTable.ColColumnValue.ColumnName;
			if (e.Column.FieldName == valueColumnName)
			{
				CollItemAttrTableRow attrRow = view.GetDataRow(e.RowHandle) as CollItemAttrTableRow;
				if (attrRow == null || Convert.IsDBNull(attrRow.ValColumnID))
				{
					return;
				}
				DataColumnTable columnTable = codeData.DataColumnTable;
				DataColumnTableRow columnRow = columnTable.NewRow();
				Caltevan.Data.Rules.DataTableRules.LookupData(Pellavo.Data.Rules.DbConfig.DbSettings, columnTable, attrRow.ValColumnID, columnRow);
				DataColumnType dataColumnType = (DataColumnType)Convert.ToInt32(columnRow.ValColumnType);
				switch (dataColumnType)
				{
					case DataColumnType.YesNo:
						e.RepositoryItem = attrYesNoEdit;
						return;
					case DataColumnType.Decimal:
						e.RepositoryItem = attrDecimalEdit;
						attrDecimalEdit.InputFormat = Caltevan.Data.Rules.Field.ToString(columnRow.ValColumnFormat);
						return;
					case DataColumnType.Integer:
						e.RepositoryItem = attrIntegerEdit;
						attrIntegerEdit.InputFormat = Caltevan.Data.Rules.Field.ToString(columnRow.ValColumnFormat);
						return;
					case DataColumnType.Colour:
						e.RepositoryItem = attrColourEdit;
						return;
					case DataColumnType.Date:
						e.RepositoryItem = attrDateEdit;
						return;
					case DataColumnType.Text:
						e.RepositoryItem = ((Convert.ToInt32(columnRow.ValColumnFormat) <= 50) ? attrShortTextEdit : attrLongTextEdit);
						return;
					case DataColumnType.Code:
						e.RepositoryItem = itemAttrCodeEdit;
						return;
					case DataColumnType.CodeMulti:
						// checkedComboBoxCache is kept apart from checkedComboBoxes, so one code
						// list type can have an object editor and an item editor.
						e.RepositoryItem = GetItemAttrCodeListEditor(Caltevan.Data.Rules.Field.ToString(columnRow.ValCodeListTypeID), checkedComboBoxCache);
						return;
					case DataColumnType.List:
						e.RepositoryItem = itemAttrListEdit;
						return;
				}
				e.RepositoryItem = attrShortTextEdit;
			}
		}
		/// <summary>
		/// Item attribute version of FillObjectAttrComboList. It reads itemGrid's focused row and
		/// joins the collection id with a different fragment.
		/// </summary>
		private void FillItemAttrComboList(object sender, CancelEventArgs e)
		{
			CollItemAttrTableRow attrRow = (GetFocusedItemAttrRow() as CollItemAttrTableRow);
			if (attrRow == null || Convert.IsDBNull(attrRow.ValColumnID))
			{
				return;
			}
			ComboBoxEditEx comboBox = (ComboBoxEditEx)sender;
			if (comboBox == null)
			{
				return;
			}
			comboBox.Properties.ResetPopupSize();
			CollItemAttrTable attrTable = collectionData.CollItemAttrTable;
			int collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
			string filter = attrTable.ColColumnID.ColumnName + global::StringLookup.cm(861096418) + Convert.ToInt32(attrRow.ValColumnID).ToString() + global::StringLookup.cm(861097957) + collId.ToString() + global::StringLookup.cm(861097267);
			DataColumn valueColumn = attrTable.ColColumnValue;
			e.Cancel = (Utility.FillComboList(Pellavo.Data.Rules.DbConfig.DbSettings, comboBox, attrTable, valueColumn, filter) == 0);
		}
		/// <summary>
		/// Item attribute version of ReplaceObjectAttrValues, with FillItemAttrComboList as the
		/// fill handler.
		/// </summary>
		private void ReplaceItemAttrValues(object sender, ButtonPressedEventArgs e)
		{
			if (e.Button.Index == 1)
			{
				CollItemAttrTableRow attrRow = (GetFocusedItemAttrRow() as CollItemAttrTableRow);
				if (attrRow == null || Convert.IsDBNull(attrRow.ValColumnID))
				{
					return;
				}
				if (!UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, userName, AccessLevel.CHANGE))
				{
					return;
				}
				ComboBoxEdit comboBox = sender as ComboBoxEdit;
				CollItemAttrTable attrTable = collectionData.CollItemAttrTable;
				int collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
				string filter = attrTable.ColColumnValue.ColumnName + global::StringLookup.cm(861097875) + attrTable.ColColumnID.ColumnName + global::StringLookup.cm(861096418) + Convert.ToInt32(attrRow.ValColumnID).ToString() + global::StringLookup.cm(861097957) + collId.ToString() + global::StringLookup.cm(861097267);
				Utility.ReplaceValues(comboBox, attrTable.TableName, attrTable.ColColumnValue.ColumnName, filter, new CancelEventHandler(FillItemAttrComboList), this);
			}
		}
		/// <summary>
		/// Reads itemGrid's focused row; FillItemAttrComboList and ReplaceItemAttrValues depend on
		/// it.
		/// </summary>
		private DataRow GetFocusedItemAttrRow()
		{
			return itemGrid.GetDataRow(itemGrid.FocusedRowHandle);
		}
		/// <summary>
		/// Item attribute counterpart of GetObjectAttrCodeListEditor. Its template is itemAttrCodeMultiEdit.
		/// </summary>
		private RepositoryItemCheckedComboBoxEdit GetItemAttrCodeListEditor(string codeListTypeId, Dictionary<string, RepositoryItemCheckedComboBoxEdit> editors)
		{
			if (!editors.ContainsKey(codeListTypeId))
			{
				RepositoryItemCheckedComboBoxEdit editor = new RepositoryItemCheckedComboBoxEdit();
				editor.Assign(itemAttrCodeMultiEdit, false);
				int collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
				editor.DataSource = Utility.CodeListAttrBindingSource(codeListTypeId, bindingSources, codeData, collId);
				editors.Add(codeListTypeId, editor);
			}
			return editors[codeListTypeId];
		}
		/// <summary>
		/// Alt+Home moves focus to accNoEdit and marks the key handled. Modifiers must equal Alt
		/// alone, so Ctrl+Alt+Home does not match.
		/// </summary>
		private void HandleAltHomeKey(object sender, KeyEventArgs e)
		{
			if (e.Modifiers == Keys.Alt && e.KeyCode == Keys.Home)
			{
				e.Handled = true;
				accNoEdit.Focus();
			}
		}
		/// <summary>
		/// Computes the summary in the Start step and sets TotalValueReady, which completes the
		/// summary in that step. A SummaryValue of 0 is replaced by a distinct count of the summary
		/// field's values in CollObject01View; any other value is kept.
		/// </summary>
		private void CalculateCollObjectCount(object sender, CustomSummaryEventArgs e)
		{
			if (e.SummaryProcess == CustomSummaryProcess.Start)
			{
				// TotalValue is set to 0 first, so the early return below leaves 0 without marking
				// the total ready.
				e.TotalValue = 0;
				GridSummaryItem summaryItem = e.Item as GridSummaryItem;
				if (summaryItem.SummaryValue == null)
				{
					return;
				}
				if (seekData.CollObject01View.Count == 0)
				{
					e.TotalValue = 0;
				}
				else
				{
					if (summaryItem.SummaryValue.Equals(0))
					{
						// ToTable with distinct true keeps one row per value, so field values A,
						// A, B give 2.
						e.TotalValue = (seekData.CollObject01View.DefaultView.ToTable(true, new string[]
						{
							summaryItem.FieldName
						}).Rows.Count);
					}
					else
					{
						e.TotalValue = (summaryItem.SummaryValue);
					}
				}
				e.TotalValueReady = true;
			}
		}
		private void SortAlphanumericColumns(object sender, CustomColumnSortEventArgs e)
		{
			// Only the three field names obtained through StringLookup are sorted here; other
			// columns keep default sorting because Handled stays false.
			if (e.Column.FieldName == global::StringLookup.cm(861097841) || e.Column.FieldName == global::StringLookup.cm(861097793) || e.Column.FieldName == global::StringLookup.cm(861097808))
			{
				e.Handled = true;
				// e.Result takes the sign of the comparator's result for the two cell values.
				e.Result = new AlphanumComparatorFast().Compare(e.Value1, e.Value2);
			}
		}
		private void HandleEnterKey(object sender, KeyEventArgs e)
		{
			// Enter is consumed whatever follows. An editor with empty text does nothing more. A
			// sender that is not a BaseEdit still reaches the apply call.
			if (e.KeyCode == Keys.Return)
			{
				e.Handled = true;
				BaseEdit edit = sender as BaseEdit;
				if (edit != null && edit.Text.Length == 0)
				{
					return;
				}
				// ApplyAfterDropDownClosed is called directly with null sender and arguments.
				this.ApplyAfterDropDownClosed(null, null);
			}
		}
		/// <summary>
		/// Greys non-focused data rows whose statusTypeColumn value is 1 or 4. Group rows, which have negative
		/// handles, are skipped.
		/// </summary>
		private void ShadeRowByCellValue(object sender, RowStyleEventArgs e)
		{
			if (e.RowHandle < 0)
			{
				return;
			}
			if ((e.State & GridRowCellState.Focused) == GridRowCellState.Focused)
			{
				return;
			}
			object cellValue = collectionGrid.GetRowCellValue(e.RowHandle, statusTypeColumn);
			if (cellValue != null)
			{
				if (cellValue.Equals(1) || cellValue.Equals(4))
				{
					// Focused rows returned above, so they keep their focus appearance instead of
					// this grey.
					Color shade = Color.FromArgb(239, 239, 239);
					if (e.Appearance.BackColor != shade)
					{
						e.Appearance.BackColor = shade;
					}
				}
			}
		}
		/// <summary>
		/// Reloads data, clears the search results, notifies recentAccessions listeners, then runs
		/// ConfigColl last, after the reload and clearing.
		/// </summary>
		private void ResetCollData(object sender, EventArgs e)
		{
			this.ReloadData();
			seekData.Clear();
			recentAccessions.RaiseListChanged();
			this.ConfigColl();
		}
		private void OnRefreshRequested(object sender, EventArgs e)
		{
			// A refresh request and a tab page change both end in the same RebindDataSource call.
			this.RebindDataSource();
		}
		private void OnTabPageChanged(object sender, TabPageChangedEventArgs e)
		{
			this.RebindDataSource();
		}
	}
}
