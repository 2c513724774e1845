/*
 * Saves bulk edits to the checked rows of the search results, clears search and edit state, builds
 * lookup filters for an item type, and runs label reports. SaveItemUpdates walks the seek view,
 * loads each checked object into the shared collectionDataSet, copies the filled editor values
 * onto the matching item row, stores it, then writes the stored values back into the view row so
 * the grid shows them without a new query. The first failure stops the loop and is reported with
 * that row's accession number. ApplyItemTypeFilters composes the filter strings used by the form's
 * lookups from the item type ID and the user's collection ID. Preview, print and export share one
 * error-handling pattern and restore the working directory afterwards.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using Caltevan.Common;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;

using Pellavo.Data;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using Pellavo.Report;
using Pellavo.Report.Core;
using QueryBuilder.Common;

namespace WinApp.Forms {
	// ItemManageForm
	public partial class ItemManageForm : ChildForm {
		/// <summary>
		/// isHistory true means a history update, where status date and person are required and
		/// history is kept; false means a correction, where the item rules get NoHistory set for
		/// the run. Work proceeds only when the confirmation dialog returns Yes.
		/// </summary>
		private void SaveItemUpdates(bool isHistory) {
			// Clears error markers from an earlier attempt so only this validation's errors show.
			ValStatusDate.ErrorText =
			ValStatusPerson.ErrorText = String.Empty;

			if (isHistory) {
				// Both fields are checked before returning, so each missing one gets its own error
				// text rather than only the first.
				bool hasErrors = false;
				if (!Field.HasValue(ValStatusDate.EditValue)) {
					ValStatusDate.ErrorText = DataTableRules.ValueMissingText();
					hasErrors = true;
				}
				if (!Field.HasValue(ValStatusPerson.EditValue)) {
					ValStatusPerson.ErrorText = DataTableRules.ValueMissingText();
					hasErrors = true;
				}
				if (hasErrors) {
					return;
				}
			}

			ShowMessage();
			using (MsgForm mDlg = new MsgForm()) {
				mDlg.ShowIcon    = MessageBoxIcon.Question;
				mDlg.ShowMsg     = Strings.CONFIRMITEMUPDATE;
				mDlg.ShowDesc    = isHistory ? Strings.ITEMUPDATEHIST : Strings.ITEMUPDATECORR;
				mDlg.ShowButtons = MessageBoxButtons.OKCancel;
				if (mDlg.ShowDialog(this) != DialogResult.Yes) {
					return;
				}
			}

			// isLocked, the locked mod date and the NoHistory flag set below are all reset in
			// finally, whether the loop ends normally, breaks on an error or throws.
			try {
				isLocked = true;
				actionList.DoUpdates();
				ShowMessage(PanelMessageType.Info, Strings.STOREWAIT);

				Cursor.Current = Cursors.WaitCursor;

				// The bar is shown only when the whole view has 500 or more rows, unchecked ones
				// included, while itemRecSeq counts only stored rows. With 600 rows of which 10
				// are checked, the bar appears but never advances, because progressCount never
				// reaches 50.
				const int ProgressRowCount = 500;
				int itemRecCount, itemRecSeq;
				bool hasValues;
				string modComment, newComment;
				int progressCount;
				itemRecCount = collectionSeekDataSet.CollObject01View.Count;
				if (itemRecCount >= ProgressRowCount) {
					progressBar.Minimum = 1;
					progressBar.Maximum = itemRecCount;
					progressBar.Value   = 1;
					modifiedLabel.Visible   = false;
					progressBar.Visible = true;
				} else {
					progressBar.Visible = false;
					modifiedLabel.Visible   = true;
				}
				// Lets the bar or label visibility change paint before the loop blocks the UI
				// thread.
				Application.DoEvents();

				itemRecSeq	= 0;
				progressCount = 0;

				CollObjectTableRow objectRow;
				CollItemTableRow newerItemRow;
				CollItemTableRules itemRules;
				// With 1000 checked rows, the bar is set to 50, 100, 150 and so on, with a
				// DoEvents at each step to keep the form painting.
				const int ProgressBarInterval = 50;

				// The modification date is taken once, before any row is stored; UnlockModDate in
				// finally releases it.
				collectionDataSetRules.LockModDate(DateTime.Now);

				CollObject01ViewRow errViewRow = null;
				string errMsg = String.Empty;
				object newStatusType   = null;

				// Suspends grid refresh while view rows are rewritten. It is balanced by
				// EndDataUpdate after the loop or in the catch block.
				ResultsGridView.BeginDataUpdate();
				foreach (CollObject01ViewRow modViewRow in collectionSeekDataSet.CollObject01View) {
					// A ValChecked of 0 marks a row the user left unchecked.
					if (modViewRow.ValChecked.Equals(0)) {
						continue;
					}

					// collectionDataSet is shared across iterations, so it is reset before each
					// row. Then row 0 of CollObjectTable is keyed with this row's object ID and
					// the object is loaded.
					collectionDataSetRules.PrepareData(collectionDataSet, true);

					objectRow = collectionDataSet.CollObjectTable[0];
					objectRow.ValObjectID = modViewRow.ValObjectID;
					collectionDataSetRules.GetData(collectionDataSet, objectRow);

					// The item is looked up inside the freshly loaded object. If it is absent, the
					// loop stops with SEEKNOTFOUND; rows stored earlier in this run stay stored.
					newerItemRow = collectionDataSet.CollItemTable.FindByItemID(Convert.ToInt32(modViewRow.ValItemID));
					if (newerItemRow == null) {
						errViewRow = modViewRow;
						errMsg = Strings.SEEKNOTFOUND;
						break;
					}

					// hasValues becomes true only when a place or a status was entered. It is one
					// of the triggers for writing history fields below.
					hasValues = false;
					if (Field.HasValue(ResultLookup.EditValue)) {
						newerItemRow.ValPlaceID = ResultLookup.EditValue;
						hasValues = true;
					}
					if (Field.HasValue(cbPlaceRef.EditValue)) {
						newerItemRow.ValPlaceRef = cbPlaceRef.EditValue;
					}
					if (Field.HasValue(cbStatusID.EditValue)) {
						newerItemRow.ValStatusID = cbStatusID.EditValue;
						hasValues = true;
					}
					if (Field.HasValue(cbLabelTypeID.EditValue)) {
						newerItemRow.ValLabelTypeID = cbLabelTypeID.EditValue;
					}
					if (Field.HasValue(teLabelCount.EditValue)) {
						newerItemRow.ValLabelCount = teLabelCount.EditValue;
					}
					if (Field.HasValue(cbLabelStatusID.EditValue)) {
						newerItemRow.ValLabelStatusID = cbLabelStatusID.EditValue;
					}
	
					if (Field.HasValue(cbLabelTypeID2.EditValue)) {
						newerItemRow.ValLabelTypeID2 = cbLabelTypeID2.EditValue;
					}
					if (Field.HasValue(teLabelCount2.EditValue)) {
						newerItemRow.ValLabelCount2 = teLabelCount2.EditValue;
					}
					if (Field.HasValue(cbLabelStatusID2.EditValue)) {
						newerItemRow.ValLabelStatusID2 = cbLabelStatusID2.EditValue;
					}
					
					// When reComment is 1, the new text replaces the old. Otherwise it is appended
					// unless the old comment already contains it (case-insensitive), with a
					// separator chosen by how the old text ends. With old "Moved" and new
					// "checked", the separator and then "checked" are added. With old "Moved,
					// checked" and new "Checked", nothing changes.
					if (Field.HasValue(memComment.EditValue)) {
						if (reComment.EditValue.Equals(1)) {
							newerItemRow.ValComment = Field.ToString(memComment.EditValue);
						} else {
							modComment = Field.ToString(newerItemRow.ValComment);
							newComment = Field.ToString(memComment.EditValue);
							if (modComment.Length > 0) {
								if (modComment.IndexOf(newComment, StringComparison.CurrentCultureIgnoreCase) < 0) {
									if (!modComment.EndsWith(StringLookup.cm(861096536))) {
										modComment += StringLookup.cm(861094033);
									} else {
										modComment += " ";
									}
									newerItemRow.ValComment = modComment + newComment;
								}
							} else {
								newerItemRow.ValComment = newComment;
							}
						}
					}

					itemRules = collectionDataSetRules.GetTableRules(collectionDataSet.CollItemTable) as CollItemTableRules;
					itemRules.NoHistory = !isHistory;
					// In history mode, status date and person are written only when place or
					// status changed or IsHistoryNeeded reports a change. In correction mode they
					// are written whenever the editors hold values.
					if (isHistory && (hasValues || itemRules.IsHistoryNeeded(newerItemRow))) {
						if (Field.HasValue(ValStatusDate.EditValue)) {
							newerItemRow.ValStatusDate = ValStatusDate.EditValue;
						}
						if (Field.HasValue(ValStatusPerson.EditValue)) {
							newerItemRow.ValStatusPerson = ValStatusPerson.EditValue;
						}
					} else if (!isHistory) {
						if (Field.HasValue(ValStatusDate.EditValue)) {
							newerItemRow.ValStatusDate = ValStatusDate.EditValue;
						}
						if (Field.HasValue(ValStatusPerson.EditValue)) {
							newerItemRow.ValStatusPerson = ValStatusPerson.EditValue;
						}
					}

					// A failed store reports DATAERROR when the dataset carries row errors,
					// otherwise STOREERROR, and stops at this row.
					if (!collectionDataSetRules.StoreData(collectionDataSet, collectionDataSet.CollObjectTable)) {
						errViewRow = modViewRow;
						if (collectionDataSet.HasErrors) {
							errMsg = Strings.DATAERROR;
						} else {
							errMsg = Strings.STOREERROR;
						}
						break;
					}

					// The status type is reused when the status is unchanged. A new status is
					// looked up; if the lookup yields null, the old type is kept.
					if (modViewRow.ValStatusID.Equals(newerItemRow.ValStatusID)) {
						newStatusType = modViewRow.ValStatusType;
					} else {
						newStatusType = LookupStatusType(newerItemRow.ValStatusID);
						if (newStatusType == null) {
							newStatusType = modViewRow.ValStatusType;
						}
					}
					// Only these columns are refreshed in the view row; label counts and the
					// comment are stored but not copied back here.
					modViewRow.ValPlaceID		= newerItemRow.ValPlaceID;
					modViewRow.ValPlaceRef		= newerItemRow.ValPlaceRef;
					modViewRow.ValStatusID		= newerItemRow.ValStatusID;
					modViewRow.ValStatusType	= newStatusType;
					modViewRow.ValLabelTypeID	= newerItemRow.ValLabelTypeID;
					modViewRow.ValLabelStatusID	= newerItemRow.ValLabelStatusID;
					modViewRow.ValLabelTypeID2	= newerItemRow.ValLabelTypeID2;
					modViewRow.ValLabelStatusID2= newerItemRow.ValLabelStatusID2;
					modViewRow.ValStatusDate	= newerItemRow.ValStatusDate;
					modViewRow.ValStatusPerson	= newerItemRow.ValStatusPerson;

					progressCount++;
					itemRecSeq++;
					if ((progressCount >= ProgressBarInterval) && (itemRecCount >= ProgressRowCount)) {
						progressBar.Value = itemRecSeq;
						progressBar.Invalidate();
						Application.DoEvents();
						progressCount = 0;
					}
				}
				ResultsGridView.EndDataUpdate();
				ResultsGridView.BestFitColumns();

				// A null errViewRow means the loop ran to the end without a failure.
				if (errViewRow == null) {
					ShowMessage(PanelMessageType.Info, Strings.STOREOK);
				} else {
					string errDesc = StringLookup.cm(861042108) + Field.ToString(errViewRow.ValAccNo) + "\" - " + errMsg;
					ShowMessage(PanelMessageType.Error, errDesc);
				}
				
			} catch (Exception exc) {
				// Balances BeginDataUpdate so the grid does not stay frozen after an exception.
				ResultsGridView.EndDataUpdate();

				Logger.LogError(exc);
				ShowMessage(PanelMessageType.Error, Strings.STOREERROR, exc.ToString());
			} finally {
				collectionDataSetRules.UnlockModDate();
				(collectionDataSetRules.GetTableRules(collectionDataSet.CollItemTable) as CollItemTableRules).NoHistory = false;

				isLocked     = false;
				progressBar.Visible = false;
				modifiedLabel.Visible   = true;

				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Returns the status type for a status key, or null when the key has no matching
		/// ItemStatusTable row or cannot be converted. For example, DBNull makes Convert.ToInt32
		/// throw, which is swallowed. A null key converts to 0 and is then looked up as ID 0.
		/// </summary>
		private object LookupStatusType(object statusKey) {
			object statusType = null;
			try {
				int keyId = Convert.ToInt32(statusKey);
				ItemStatusTableRow itemStatusRow = dataSet.ItemStatusTable.FindByStatusID(keyId);
				if (itemStatusRow != null) {
					statusType = itemStatusRow.ValStatusType;
				}
			} catch {
			}
			return statusType;
		}

		/// <summary>
		/// Unlike ClearSearchData, also empties the bulk-edit editors, so a full reset also forgets
		/// the pending edit values.
		/// </summary>
		private void ResetForm() {
			ClearEditRow();
			ClearEditFields();
			collectionSeekDataSet.Clear();
			IsCustomQuery = false;
			AccNoInput.EditValue = null;
			CalviTix.BackColor = SystemColors.Window;
			searchStartEdit.Focus();
			ShowMessage();
		}

		private void ClearSearchData() {
			ClearEditRow();
			collectionSeekDataSet.Clear();
			IsCustomQuery = false;
			AccNoInput.EditValue = null;
			CalviTix.BackColor = SystemColors.Window;
			searchStartEdit.Focus();
			ShowMessage();
		}

		/// <summary>
		/// Clears only the values of the advanced query conditions; the condition list itself is
		/// kept and redrawn.
		/// </summary>
		private void ClearQueryConditions() {
			AdvancedSearch.QbPanel.Conditions.ClearValues();
			AdvancedSearch.QbPanel.RefreshList();
			AdvancedSearch.Focus();
			ShowMessage();
		}

		/// <summary>
		/// Row 0 of the seek view is used as an edit row, so one is created when the view is empty.
		/// Every column except the item type is set to DBNull, which keeps the current item type
		/// selection across clears.
		/// </summary>
		private void ClearEditRow() {
			// Pending binding edits are ended first, so an unfinished cell edit cannot write back
			// into the row after it is cleared.
			Utility.EndCurrentEdits(this, Components, collectionSeekDataSet);

			CollObject01View valView = collectionSeekDataSet.CollObject01View;
			if (valView.Count == 0) {
				valView.AddRow(valView.NewRow());
			}
			CollObject01ViewRow valRow = valView[0];
			if (valRow.HasErrors) {
				valRow.ClearErrors();
			}

			foreach (DataColumn dc in valView.Columns) {
				if (dc.Equals(valView.ColItemTypeID)) {	// Don't clear 'ValItemTypeID'!
					continue;
				}
				valRow[dc] = Convert.DBNull;
			}
		}

		private void ClearEditFields() {
			ResultLookup.EditValue		= null;
			cbPlaceRef.EditValue	= null;
			cbStatusID.EditValue	= null;
			cbLabelTypeID.EditValue	= null;
			teLabelCount.EditValue	= null;
			cbLabelStatusID.EditValue = null;
			cbLabelTypeID2.EditValue = null;
			teLabelCount2.EditValue = null;
			cbLabelStatusID2.EditValue = null;
			memComment.EditValue	= null;
			ValStatusDate.EditValue	= null;
			ValStatusDate.ErrorText = String.Empty;
			ValStatusPerson.EditValue = null;
			ValStatusPerson.ErrorText = String.Empty;

			// 0 selects append mode for comments in SaveItemUpdates; 1 would replace the existing
			// comment.
			reComment.EditValue		= 0;
		}

		/// <summary>
		/// Returns the accession year and accession number column names joined by a comma, year
		/// first, so results sort by year and then by number.
		/// </summary>
		private string GetSortColumns() {
			CollObject01View valView = collectionSeekDataSet.CollObject01View;

			return valView.ColAccYear.ColumnName + "," + valView.ColAccNo.ColumnName;
		}

		/// <summary>
		/// With no item type, every condition string stays empty, so the filters are cleared and
		/// the specimen conditions are hidden. Otherwise condLabelType takes the form "&lt;item
		/// type column&gt;=5" and is combined into the other filters. Each filtered source
		/// therefore needs a column with the ItemTypeTable's item type column name.
		/// </summary>
		private void ApplyItemTypeFilters(object itemTypeID) {
			string condIn = "";
			bool showSpecimenConds;
			int UsrCredCollID;
			string colCollTableItemTypeID;
			string condLabelType = "", condLabelTypeAll = "";
			string itemStatusTypeCond = "";
			string collStatusCond = "";
			string collStatusHistCond = "";
			string collStatusCorrCond = "";

			showSpecimenConds = false;
			if (Field.HasValue(itemTypeID)) {
				// Prepare for lookup
				UsrCredCollID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);

				colCollTableItemTypeID = dataSet.ItemTypeTable.ColItemTypeID.ColumnName;
				string collLocationTableActive = dataSet.CollLocationTable.ColActive.ColumnName;

				condLabelType		= colCollTableItemTypeID + "=" + Field.ToString(itemTypeID);
				condIn =	"(" + condLabelType + StringLookup.cm(861096410) + colCollTableItemTypeID + StringLookup.cm(861042102) + 
							collLocationTableActive + StringLookup.cm(861044446) + 
							dataSet.CollLocationTable.ColCategory.ColumnName + StringLookup.cm(861096220);
				condLabelTypeAll			= "(" + condLabelType + StringLookup.cm(861096410) + colCollTableItemTypeID + StringLookup.cm(861042102) + 
											dataSet.CollLocationTable.ColCategory.ColumnName + StringLookup.cm(861096220);

				itemStatusTypeCond		= condLabelType + " AND " + 
											CodeListTableRules.Filter(dataSet.CodeListTable, CodeListType.PlacementStatus, UsrCredCollID);
				collStatusCond	= condLabelType + " AND " + 
											CodeListTableRules.Filter(dataSet.CodeListTable, CodeListType.CollStatus, UsrCredCollID);
				collStatusHistCond	= condLabelType + " AND " + 
											CodeListTableRules.Filter(dataSet.CodeListTable, CodeListType.CollStatusHistCond, UsrCredCollID);
				collStatusCorrCond	= condLabelType + " AND " + 
											CodeListTableRules.Filter(dataSet.CodeListTable, CodeListType.CollStatusCorrCond, UsrCredCollID);

				// Loads the item type row to read its kind. Specimen conditions show only for
				// kinds other than Observation, and only when the Preserved module flag is set.
				ItemTypeTableRow itemTypeRow = dataSet.ItemTypeTable.NewRow();
				DataTableRules.LookupData(DbConfig.DbSettings, dataSet.ItemTypeTable, itemTypeID, itemTypeRow);

				// Setting for specimen evaluations.
				if (!Convert.IsDBNull(itemTypeRow.ValItemKindType)) {
					showSpecimenConds = (Convert.ToInt32(itemTypeRow.ValItemKindType) != (Int32)ItemKindType.Observation) &&
							SysConfig.Value.Modules.HasFlag(SysMod.Preserved);
				}
			}

			// The two grid lookups get different filters: mainLookup uses condIn, which also tests
			// the location active column, and ResultLookup uses condLabelTypeAll, which does not.
			Utility.SetViewFilter(((RepositoryItemGridLookUpEdit)mainLookup.Properties).View, condIn);
			Utility.SetViewFilter(((RepositoryItemGridLookUpEdit)ResultLookup.Properties).View, condLabelTypeAll);

			filCode.Filter			= condIn;
			filItemStatusType.Filter = condLabelTypeAll;
			locationCodeSource.Filter = filItemStatusType.Filter;
			locationNameSource.Filter = filItemStatusType.Filter;
			filPlaceID.Filter		= condLabelType;
			lookCategoryS.Filter	= condLabelType;
			MaterialSource.Filter = itemStatusTypeCond;
			ReceivedSource.Filter = collStatusCond;
			ItemTypeIdSource.Filter = collStatusHistCond;
			LabelStatusTwoSource.Filter = collStatusCorrCond;
			// The first two label lookups require active label types with usage Label_1 and
			// Label_2 respectively, plus a further usage clause.
			lookLabelTypeID.Filter = condLabelType + " AND " + dataSet.LabelTypeTable.ColActive.ColumnName + "<>0 AND " + dataSet.LabelTypeTable.ColLabelUsage.ColumnName + "=" + ((Int32)LabelUsageType.Label_1).ToString() + StringLookup.cm(861096410) + dataSet.LabelTypeTable.ColLabelUsage.ColumnName + StringLookup.cm(861096405);
			lookLabelStatus.Filter = condLabelType + " AND " + dataSet.LabelTypeTable.ColActive.ColumnName + "<>0 AND " + dataSet.LabelTypeTable.ColLabelUsage.ColumnName + "=" + ((Int32)LabelUsageType.Label_2).ToString() + StringLookup.cm(861096410) + dataSet.LabelTypeTable.ColLabelUsage.ColumnName + StringLookup.cm(861096405);
			lookLabelTypeID2.Filter = condLabelType + " AND " + dataSet.LabelTypeTable.ColActive.ColumnName + StringLookup.cm(861096444);
			// The four specimen-only conditions share one visibility flag and are shown or hidden
			// together.
			lookTaxRank.Status = showSpecimenConds ? ConditionStatus.Visible : ConditionStatus.Hidden;
			lookStatusType.Status = showSpecimenConds ? ConditionStatus.Visible : ConditionStatus.Hidden;
			lookPlaceID.Status = showSpecimenConds ? ConditionStatus.Visible : ConditionStatus.Hidden;
			lookCategoryP.Status = showSpecimenConds ? ConditionStatus.Visible : ConditionStatus.Hidden;
		}

		/// <summary>
		/// Opens the object behind the focused result row. Nothing happens when no data row is
		/// focused, for example on a group row.
		/// </summary>
		private void OpenFocusedCollection(object sender, EventArgs e) {
			try {
				Cursor.Current = Cursors.WaitCursor;
				CollObject01ViewRow viewRow = ResultsGridView.GetDataRow(ResultsGridView.FocusedRowHandle) as CollObject01ViewRow;
				if (viewRow == null) {
					return;
				}
				// collForm is created once and reused. Its size, 50 pixels smaller each way than
				// this form, is set only at creation.
				if (collForm == null) {
					collForm = new CollForm();
					collForm.Size = Size - new Size(50, 50);
				}
				collForm.ShowAsPopup(this, viewRow.ValObjectID, false);
			} finally {
				Cursor.Current = Cursors.Default;
			}
		}

		private void OnOpenButtonPressed(object sender, ButtonPressedEventArgs e) {
			OpenFocusedCollection(ResultsGrid, new EventArgs());
		}

		/// <summary>
		/// Shades unchecked result rows WhiteSmoke. Negative handles such as group rows and the
		/// focused row are skipped so their own appearance is kept.
		/// </summary>
		private void OnRowStyleHighlightZero(object sender, RowStyleEventArgs e) {
			if (e.RowHandle < 0) {
				return;
			}
			if ((e.State & GridRowCellState.Focused) == GridRowCellState.Focused) {
				return;
			}
			object checkValue = ResultsGridView.GetRowCellValue(e.RowHandle, checkColumn);
			if (checkValue != null && checkValue.Equals(0)) {
				Color rowColor = Color.WhiteSmoke;
				// The color is assigned only when it differs, which avoids setting the appearance
				// again on every row paint.
				if (e.Appearance.BackColor != rowColor) {
					e.Appearance.BackColor = rowColor;
				}
			}
		}

		/// <summary>
		/// Fills the place reference combo from the item table's PlaceRef column, restricted by a
		/// condition on objects of the user's collection. The drop-down is cancelled when the fill
		/// returns 0 entries.
		/// </summary>
		private void OnComboBoxDropDown(object sender, CancelEventArgs e) {
			ComboBoxEdit comboEdit = (ComboBoxEdit)sender;
			CollItemTable itemTable = collectionDataSet.CollItemTable;
			CollObjectTable objectTable = collectionDataSet.CollObjectTable;
			DataColumn listColumn = itemTable.ColPlaceRef;
			int UsrCredCollID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
			string listCond = itemTable.ColObjectID.ColumnName + StringLookup.cm(861097650) + objectTable.ColObjectID.ColumnName +
							StringLookup.cm(861097605) + objectTable.TableName + StringLookup.cm(861097618) +
							objectTable.ColCollID.ColumnName + "=" + UsrCredCollID.ToString() + StringLookup.cm(861097267);
			e.Cancel = Utility.FillComboList(DbConfig.DbSettings, comboEdit, itemTable, listColumn, listCond) == 0;
		}

		/// <summary>
		/// Refreshes the tax rank counts for the user's collection before resetting the condition's
		/// value and setting its default to 2. Errors from those setters are ignored.
		/// </summary>
		private void InitQueryCondition(QbCondition Cond) {
			int UsrCredCollID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
			CollectionTableRow collRow = CollectionTableRules.GetCollData(dataSet.CollectionTable, UsrCredCollID);
			TaxRankTableRules.FillTaxRankCount(DbConfig.DbSettings, dataSet.TaxRankCountTable, collRow, true);
			try {
				Cond.Value		 = null;
				Cond.ValueDefault = null;
				Cond.ValueDefault = 2;
			} catch {
			}
		}

		/// <summary>
		/// Shows "code - name" for a label type. When the value is empty or the lookup fails, the
		/// default display text stays.
		/// </summary>
		private void OnLabelTypeDisplayText(object sender, CustomDisplayTextEventArgs e) {
			if (!Field.HasValue(e.Value)) {
				return;
			}
			LabelTypeTableRow labRow = dataSet.LabelTypeTable.NewRow();
			if (DataTableRules.LookupData(DbConfig.DbSettings, dataSet.LabelTypeTable, e.Value, labRow)) {
				e.DisplayText = Field.ToString(labRow.ValLabelCode) + " - " + Field.ToString(labRow.ValLabelName);
			}
		}



		/// <summary>
		/// Does nothing when no report is selected. The working directory is saved because report
		/// preparation and output may change it, and it is restored in finally.
		/// </summary>
		private void PreviewReport() {
			if (currentReport == null) {
				return;
			}

			string oldDir = Environment.CurrentDirectory;
			try {
				ShowMessage(PanelMessageType.Info, Strings.RPTWAIT);
				PrepareReport();
				if (labelForm.RunPreviewReport(this)) {
					ShowMessage(PanelMessageType.Info, Strings.RPTOK);
				} else {
					ShowMessage();
				}
			} catch (RptNoDataException) {
				ShowMessage(PanelMessageType.Info, Strings.RPTNODATA);
			} catch (RptTemplateFileNotFoundException exc) {
				ShowMessage(PanelMessageType.Error, exc.Message);
			} catch (RptFileInUseException exc) {
				ShowMessage();
				using (MsgForm msgDlg = new MsgForm()) {
					msgDlg.ShowIcon = MessageBoxIcon.Hand;
					msgDlg.ShowMsg = Strings.RPTFILEINUSE;
					msgDlg.ShowDesc = Strings.RPTFILEINUSEMSGFormat(exc.Message);
					msgDlg.ShowButtons = MessageBoxButtons.OK;
					msgDlg.ShowDialog(this);
					Application.DoEvents();	// Ensure that the dialog is removed before it is disposed
				}

			} catch (Exception exc) {
				// Other failures are logged with the report class and code when reportInfo is set,
				// and the same values are prefixed to the shown details.
				NameValueCollection pars = new NameValueCollection();
				if (reportInfo != null) {
					pars.Add(StringLookup.cm(861044388), reportInfo.ReportClass);
					pars.Add(StringLookup.cm(861044406), reportInfo.ReportCode);
				}
				Logger.LogError(exc, pars);
				ShowMessage(PanelMessageType.Error, Strings.RPTERROR, Utility.NameValueParam(pars) + exc.ToString());
			} finally {
				Environment.CurrentDirectory = oldDir;
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Same flow as PreviewReport with the print message and the print run.
		/// </summary>
		private void PrintReport() {
			if (currentReport == null) {
				return;
			}

			string oldDir = Environment.CurrentDirectory;
			try {
				ShowMessage(PanelMessageType.Info, Strings.RPTPRINT);
				PrepareReport();
				if (labelForm.RunPrintReport(this)) {
					ShowMessage(PanelMessageType.Info, Strings.RPTOK);
				} else {
					ShowMessage();
				}
			} catch (RptNoDataException) {
				ShowMessage(PanelMessageType.Info, Strings.RPTNODATA);
			} catch (RptTemplateFileNotFoundException exc) {
				ShowMessage(PanelMessageType.Error, exc.Message);
			} catch (RptFileInUseException exc) {
				ShowMessage();
				using (MsgForm msgDlg = new MsgForm()) {
					msgDlg.ShowIcon = MessageBoxIcon.Hand;
					msgDlg.ShowMsg = Strings.RPTFILEINUSE;
					msgDlg.ShowDesc = Strings.RPTFILEINUSEMSGFormat(exc.Message);
					msgDlg.ShowButtons = MessageBoxButtons.OK;
					msgDlg.ShowDialog(this);
					Application.DoEvents();	// Ensure that the dialog is removed before it is disposed
				}

			} catch (Exception exc) {
				NameValueCollection pars = new NameValueCollection();
				if (reportInfo != null) {
					pars.Add(StringLookup.cm(861044388), reportInfo.ReportClass);
					pars.Add(StringLookup.cm(861044406), reportInfo.ReportCode);
				}
				Logger.LogError(exc, pars);
				ShowMessage(PanelMessageType.Error, Strings.RPTERROR, Utility.NameValueParam(pars) + exc.ToString());
			} finally {
				Environment.CurrentDirectory = oldDir;
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Same flow as PreviewReport with the export run, except that other failures are logged
		/// without report parameters and the cursor is not reset in finally.
		/// </summary>
		private void ExportReport() {
			if (currentReport == null) {
				return;
			}

			string oldDir = Environment.CurrentDirectory;
			try {
				ShowMessage(PanelMessageType.Info, Strings.RPTWAIT);
				PrepareReport();
				if (labelForm.RunExportReport(this)) {
					ShowMessage(PanelMessageType.Info, Strings.RPTOK);
				} else {
					ShowMessage();
				}
			} catch (RptNoDataException) {
				ShowMessage(PanelMessageType.Info, Strings.RPTNODATA);
			} catch (RptTemplateFileNotFoundException exc) {
				ShowMessage(PanelMessageType.Error, exc.Message);
			} catch (RptFileInUseException exc) {
				ShowMessage();
				using (MsgForm msgDlg = new MsgForm()) {
					msgDlg.ShowIcon = MessageBoxIcon.Hand;
					msgDlg.ShowMsg = Strings.RPTFILEINUSE;
					msgDlg.ShowDesc = Strings.RPTFILEINUSEMSGFormat(exc.Message);
					msgDlg.ShowButtons = MessageBoxButtons.OK;
					msgDlg.ShowDialog(this);
					Application.DoEvents();	// Ensure that the dialog is removed before it is disposed
				}

			} catch (Exception exc) {
				Logger.LogError(exc);
				ShowMessage(PanelMessageType.Error, Strings.RPTERROR, exc.ToString());
			} finally {
				Environment.CurrentDirectory = oldDir;
			}
		}

	}
}
