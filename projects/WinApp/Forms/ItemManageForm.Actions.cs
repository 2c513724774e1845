/*
 * Builds and runs label reports for the checked items, handles the form's toolbar and menu
 * actions, and merges the form's strips into a host window. CreateReport must run before
 * PrepareReport. CreateReport makes the report object by reflection. PrepareReport copies the
 * report settings onto it, turns the query conditions from BuildConditions into a database
 * command, and hands the report to labelForm. Most Enable handlers set an Action's Enabled flag
 * from the user's access level, the grid's row count, isLocked and IsCustomQuery. The ParentXxx
 * overrides attach and detach the form's own tool, menu and status strips.
 */
using System;
using System.Text;
using System.Windows.Forms;

using Caltevan.Common;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using Caltevan.XtraEditors;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using QueryBuilder.Common;
using Action = Caltevan.Windows.Forms.Action;
using ReportCommon = Pellavo.Report.Core.ReportCommon;

namespace WinApp.Forms
{
	public partial class ItemManageForm : ChildForm
	{
		/// <summary>
		/// Does nothing until CreateReport has produced currentReport. The settings from reportInfo
		/// are copied first. LoadReport then returns an object whose ConnType picks the kind of
		/// DbCommand. QbBuilder fills that command from the report's SqlQuery and the current
		/// conditions. It also renders the condition values as text for the report.
		/// </summary>
		private void PrepareReport()
		{
			if (currentReport == null)
				return;
			currentReport.ReportFile = reportInfo.ReportFile;
			currentReport.DataFile = reportInfo.DataFile;
			currentReport.ReportCode = reportInfo.ReportCode;
			currentReport.ReportName = reportInfo.ReportName;
			currentReport.FieldList = reportInfo.ReportFields;
			currentReport.SelectList = reportInfo.SelectList;
			currentReport.IncludeTitle = reportInfo.InclTitle;
			
			var set = currentReport.LoadReport();
			QbConditions cond = BuildConditions();
			var cmd = Caltevan.Data.Access.SqlBuilder.DbCommand(set.ConnType);
			QbBuilder.BuildSQL(set.ConnType, cmd, cond, currentReport.SqlQuery);
			currentReport.SqlQueryMod = cmd;
			currentReport.SqlQueryText = QbBuilder.ValuesToText(cond);
			
			labelForm.SetReport(currentReport);
		}
		
		/// <summary>
		/// Any previous report is disposed and cleared first, so if creation fails currentReport
		/// stays null and PrepareReport and the Enable handlers treat the report as absent. The
		/// class is looked up by name, ReportClassSpace plus reportInfo.ReportClass, in the
		/// assembly that holds DbReportBase.
		/// </summary>
		private void CreateReport()
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				if (currentReport != null)
				{
					currentReport.Dispose();
					currentReport = null;
				}
				Type type = System.Reflection.Assembly.GetAssembly(typeof(Pellavo.Report.Core.DbReportBase)).GetType(ReportCommon.ReportClassSpace + reportInfo.ReportClass);
				currentReport = (Pellavo.Report.Core.DbReportBase)Activator.CreateInstance(type, new object[] {DbConfig.DbSettings, StaticDataSet.LookupData});
				currentReport.CallingForm = this.GetType().Name;
				currentReport.ReportFile = reportInfo.ReportFile;
			}
			catch (Exception ex)
			{
				// An unknown class name leaves the type null, so CreateInstance throws and ends up
				// here. The failure is logged and shown, and the wait cursor is reset in finally.
				Logger.LogError(ex);
				this.ShowMessage(PanelMessageType.Error, Strings.RPTLOAD, ex.ToString());
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}
		
		/// <summary>
		/// Returns the shared ConditionList object itself, changed in place. Every condition is
		/// deselected and emptied first, so values from an earlier call never leak into this one.
		/// </summary>
		private QbConditions BuildConditions()
		{
			foreach (QbCondition condition in ConditionList)
			{
				condition.IsSelected = false;
				condition.Value = null;
			}
			
			//CollID
			var condColl = ConditionList.Find(delegate(QbCondition condition) {
				return condition.PropertyName == collectionSeekDataSet.CollObject01View.ColCollID.ColumnName;
			});
			// Restricts the report to the signed-in user's collection, and the condition is shown
			// as protected.
			condColl.Value = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
			condColl.Status = ConditionStatus.VisibleProtected;
			condColl.IsSelected = true;
			
			//Items
			var condItem = ConditionList.Find(delegate(QbCondition condition) {
				return condition.PropertyName == collectionSeekDataSet.CollObject01View.ColItemID.ColumnName;
			});
			// The item condition uses the In operator, and its value is the '|'-separated list
			// built below.
			condItem.Operator = OperatorType.In;
			condItem.Value = null;
			condItem.IsSelected = true;
			
			// Checked rows become a '|'-separated ItemID list, e.g. checked items 12, 40 and 7
			// give "12|40|7". Rows are walked in table order, not grid order.
			var sb = new StringBuilder();
			int i = 0;
			foreach (CollObject01ViewRow row in collectionSeekDataSet.CollObject01View)
			{
				if (!row.ValChecked.Equals(0))
				{
					if (i > 0)
						sb.Append('|');
					sb.Append(Caltevan.Data.Rules.Field.ToString(row.ValItemID));
					i++;
				}
			}
			// With nothing checked the list would be empty; "0" keeps the list condition
			// well-formed so the report matches on item 0 instead of getting an empty value.
			if (sb.Length == 0)
				sb.Append('0');
			condItem.Value = sb.ToString();
			
			//Order By
			foreach (DevExpress.XtraGrid.Columns.GridColumn col in ResultsGridView.VisibleColumns)
			{
				// Only visible columns with an active sort are used. Each is matched to the
				// condition with the same property name, and columns with no matching condition
				// are skipped.
				if (col.SortOrder != DevExpress.Data.ColumnSortOrder.None)
				{
					var condSort = ConditionList.Find(delegate(QbCondition condition) {
						return condition.PropertyName == col.FieldName;
					});
					
					if (condSort != null)
					{
						// Grid sort indexes start at 0 and condition sort indexes start at 1. For
						// example, a column with SortIndex 0 becomes the condition's SortIndex 1.
						condSort.SortIndex = col.SortIndex + 1;
						condSort.SortOrder = col.SortOrder == DevExpress.Data.ColumnSortOrder.Ascending ? SortOrderType.Asc : SortOrderType.Desc;
						condSort.IsSelected = true;
					}
				}
			}
			
			return ConditionList;
		}
		
		/// <summary>
		/// True when the user lacks the Writable level for this form's accessKey.
		/// </summary>
		protected bool AccessReadOnly()
		{
			return !UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, accessKey, AccessLevel.Writable);
		}
		
		#region Event Handling
		
		private void RefreshLocationMode(object sender, EventArgs e)
		{
			this.SetLongLocationCode(Pellavo.Data.Rules.AppConfig.GlobalOptions.LongLocationCode);
		}
		
		/// <summary>
		/// Acts only when the flag actually changes. The place lookup then shows either the tree
		/// code or the short code, and both grid lookups are reconfigured to match.
		/// </summary>
		private void SetLongLocationCode(bool longCode)
		{
			if (longCode != longLocationCode)
			{
				longLocationCode = longCode;
				
				string sortMember = longLocationCode ? dataSet.CollLocationTable.ColPlaceCodeTree.ColumnName : dataSet.CollLocationTable.ColPlaceCode.ColumnName;
				placeLookupEdit.DisplayMember = sortMember;
				this.ConfigureLookupColumns(mainLookup.Properties);
				this.ConfigureLookupColumns(ResultLookup.Properties);
			}
		}
		
		/// <summary>
		/// Expects column 0 to hold the short place code and column 1 the long one.
		/// </summary>
		private void ConfigureLookupColumns(RepositoryItemGridLookupEditEx rle)
		{
			var columns = rle.View.Columns;
			
			rle.View.ViewCaption = Strings.PLACECODE_SHORT + '/' + Strings.PLACECODE_LONG;
			rle.View.ViewCaption = Strings.TITLE;
			// For example, with longLocationCode true, column 1 moves to position 0, column 0
			// moves to position 1, and column 1's field becomes the display member.
			columns[longLocationCode ? 1 : 0].VisibleIndex = 0;
			columns[longLocationCode ? 0 : 1].VisibleIndex = 1;
			rle.DisplayMember = columns[longLocationCode ? 1 : 0].FieldName;
			
			var sort = rle.View.SortInfo;
			// Sorting is cleared before it is added again, so repeated calls do not pile up sort
			// columns. Rows sort by VALUEGROUPCODE descending, then by the display member
			// ascending.
			sort.ClearSorting();
			sort.Add(columns["VALUEGROUPCODE"], DevExpress.Data.ColumnSortOrder.Descending);
			sort.Add(columns[rle.DisplayMember], DevExpress.Data.ColumnSortOrder.Ascending);
		}
		
		private void OnEventsLoading(object sender, System.ComponentModel.CancelEventArgs e)
		{
			LoadEventTable(eventDataSet.CollEventTable);
		}
		
		/// <summary>
		/// Empties the table, then loads only rows for the user's collection whose EventEntryKind
		/// is 0. For collection 5 the filter reads "WHERE &lt;CollID&gt;=5 AND
		/// &lt;EventEntryKind&gt;=0".
		/// </summary>
		private static void LoadEventTable(CollEventTable dt)
		{
			int cid = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
			
			dt.Clear();
			Caltevan.Data.Rules.DataSetRules.SeekDataDirect(
				DbConfig.DbSettings, 
				dt,
				string.Concat("WHERE ", dt.ColCollID.ColumnName, '=', cid.ToString(),
				              " AND ", dt.ColEventEntryKind.ColumnName, '=', 0.ToString()));
		}
		
		/// <summary>
		/// Writes the same value into the given column of every selected row. Negative row handles,
		/// which are group rows in the grid, are skipped. Any exception is swallowed, so a failed
		/// write leaves the rows set so far in place.
		/// </summary>
		private void SetSelectedCellValue(DevExpress.XtraGrid.Columns.GridColumn column, object value)
		{
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				int[] selectedRowhandles = ResultsGridView.GetSelectedRows();
				foreach (int rowhandle in selectedRowhandles)
				{
					if (rowhandle >= 0)
					{
						ResultsGridView.SetRowCellValue(rowhandle, column, value);
					}
				}
			}
			catch
			{}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}
		
		private void OnRefresh(object sender, EventArgs e)
		{
			this.RunSearch();
		}
		
		private void EnableIfNotLocked(object sender, EventArgs e)
		{
			((Action)sender).Enabled = !isLocked;
		}
		
		private void ShowAdvancedSearch(object sender, EventArgs e)
		{
			selectedCondition.Value = ItemTypeCombo.EditValue;
			AdvancedSearch.QbPanel.RefreshList();
			AdvancedSearch.Visible = true;
			AdvancedSearch.QbPanel.Focus();
		}
		
		/// <summary>
		/// Query conditions are cleared only when the advanced search panel is showing, but the
		/// form is reset in every case.
		/// </summary>
		private void HideAdvancedSearch(object sender, EventArgs e)
		{
			if (AdvancedSearch.Visible)
				ClearQueryConditions();
			ResetForm();
		}
		
		private void EnableIfNotLockedForEdit(object sender, EventArgs e)
		{
			((Action)sender).Enabled = !isLocked;
		}
		
		private void EnableIfNotLockedForDelete(object sender, EventArgs e)
		{
			((Action)sender).Enabled = !isLocked;
		}
		
		/// <summary>
		/// Saves pending item edits, passing the inverse of IsCustomQuery. ToggleGridMode does the
		/// same, while ResetListMode always passes false.
		/// </summary>
		private void ToggleListMode(object sender, EventArgs e)
		{
			SaveItemUpdates(!this.IsCustomQuery);
		}
		
		/// <summary>
		/// Needs the Writable level, at least one result row and an unlocked form.
		/// </summary>
		private void EnableIfEditable(object sender, EventArgs e)
		{
			bool hasAccess = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, accessKey, AccessLevel.Writable);
			bool hasRows = this.ResultsGridView.DataRowCount > 0;
			((Action)sender).Enabled = hasAccess && hasRows && !isLocked;
		}
		
		private void ToggleGridMode(object sender, EventArgs e)
		{
			SaveItemUpdates(!this.IsCustomQuery);
		}
		
		/// <summary>
		/// Like EnableIfEditable, but also turned off for custom queries.
		/// </summary>
		private void EnableIfEditableInGrid(object sender, EventArgs e)
		{
			bool hasAccess = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, accessKey, AccessLevel.Writable);
			bool hasRows = this.ResultsGridView.DataRowCount > 0;
			((Action)sender).Enabled = hasAccess && hasRows && !IsCustomQuery && !isLocked;
		}
		
		private void ResetListMode(object sender, EventArgs e)
		{
			SaveItemUpdates(false);
		}
		
		/// <summary>
		/// Delete is gated on the Insertable level, not Writable.
		/// </summary>
		private void EnableIfDeletable(object sender, EventArgs e)
		{
			bool hasAccess = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, accessKey, AccessLevel.Insertable);
			bool hasRows = this.ResultsGridView.DataRowCount > 0;
			((Action)sender).Enabled = hasAccess && hasRows && !isLocked;
		}
		
		private void OnExportClicked(object sender, EventArgs e)
		{
			  this.ExportReport();
		}
		
		/// <summary>
		/// Export, print and preview each need a created report that labelForm can handle in that
		/// way, plus result rows, a non-custom query and an unlocked form.
		/// </summary>
		private void EnableIfExportable(object sender, EventArgs e)
		{
			bool canExport = (this.currentReport != null && this.labelForm.CanExport());
			((Action)sender).Enabled = canExport && this.ResultsGridView.DataRowCount > 0 && !IsCustomQuery && !isLocked;
		}
		
		private void OnPrintClicked(object sender, EventArgs e)
		{
			this.PrintReport();
		}
		
		private void EnableIfPrintable(object sender, EventArgs e)
		{
			bool canPrint = (this.currentReport != null && this.labelForm.CanPrint());
			((Action)sender).Enabled = canPrint && this.ResultsGridView.DataRowCount > 0 && !IsCustomQuery && !isLocked;
		}
		
		private void ShowColumnChooser(object sender, EventArgs e)
		{
			int collid = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
			// The layout key joins the form's type name, the grid's name and the collection id, so
			// each collection keeps its own column layout.
			string layoutKey = Utility.CreateLayoutKey(this.GetType().Name, this.ResultsGridView.Name, collid);
			GridColumnChooser.ShowColumnChooser(this.ResultsGridView, layoutKey);
		}
		
		private void OnPreviewClicked(object sender, EventArgs e)
		{
			this.PreviewReport();
		}
		
		private void EnableIfPreviewable(object sender, EventArgs e)
		{
			bool canPreview = (this.currentReport != null && this.labelForm.CanPreview());
			((Action)sender).Enabled = canPreview && this.ResultsGridView.DataRowCount > 0 && !IsCustomQuery && !isLocked;
		}
		
		private void MarkSelectedChecked(object sender, EventArgs e)
		{
			this.SetSelectedCellValue(this.checkColumn, true);
		}
		
		/// <summary>
		/// Bulk check and uncheck are enabled only when more than one row is selected.
		/// </summary>
		private void EnableIfMultipleRowsSelected(object sender, EventArgs e)
		{
			((Action)sender).Enabled = this.ResultsGridView.SelectedRowsCount > 1;
		}
		
		private void MarkSelectedUnchecked(object sender, EventArgs e)
		{
			this.SetSelectedCellValue(this.checkColumn, false);
		}
		
		private void EnableIfMultipleRowsChosen(object sender, EventArgs e)
		{
			((Action)sender).Enabled = this.ResultsGridView.SelectedRowsCount > 1;
		}
		
		#endregion
		
		/// <summary>
		/// A null key or any unrecognized key returns null. The one recognized key returns whether
		/// the object table's mapping type for the user's collection equals 2.
		/// </summary>
		public override object RetrieveData(string key)
		{
			if (key == null)
				return null;
			if (key.Equals(StringLookup.cm(861094610)))
			{
				int collid = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
				if (codeDataSetRules.GetMappingType(dataSet, collectionDataSet.CollObjectTable.TableName, collid) == 2)
					return true;
				return false;
			}
			return null;
		}
		
		public override void ParentToolStrip(ToolStripPanel panel, bool visible)
		{
			if (visible)
			{
				// When shown, the form's tool strip joins the host panel. When hidden, it is taken
				// off that panel.
				panel.Join(toolStrip);
				return;
			}
			panel.Controls.Remove(toolStrip);
		}
		
		public override void ParentMenuStrip(MenuStrip strip, bool visible)
		{
			if (visible)
				ToolStripManager.Merge(menuStrip, strip);
			else
				ToolStripManager.RevertMerge(strip, menuStrip);
			// The form's own menu strip stays hidden whether merged or reverted, so its items
			// appear only through the host strip.
			menuStrip.Visible = false;
		}
		
		public override void ParentStatusStrip(StatusStrip strip, bool visible)
		{
			if (visible)
			{
				// The host status strip is emptied before the merge, so only this form's status
				// items show.
				strip.Items.Clear();
				ToolStripManager.Merge(statusStrip, strip);
			}
			else
				ToolStripManager.RevertMerge(strip, statusStrip);
			statusStrip.Visible = false;
		}
		
		public override void ShowModified(string moduser, string moddate)
		{
			// Both parts are trimmed and then joined with a separator text from StringLookup.
			modifiedLabel.Text = moduser.Trim() + StringLookup.cm(861097592) + moddate.Trim();
		}
		
		public override void ShowMessage(PanelMessageType type, string text, string info)
		{
			base.ShowMessage(messageLabel, infoLabel, type, text, info, Strings.SYSTEMERROR);
		}
		
		/// <summary>
		/// When disposing, Components and the collection form are released before the base dispose
		/// runs.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && Components != null)
			{
				Components.Dispose();
			}
			if (disposing && collForm != null)
			{
				collForm.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
