/*
 * Lets the user search inbox jobs by status, source type, source name, registering initials and
 * date, list the matches, step through them, and compare each job's items with the stored records
 * they refer to. The constructor wires grid, button and editor events, and subscribes to two
 * static change events that it drops again on Dispose. OnLoad fills the enum combos and code-list
 * filters, then ConfigColl resets the criteria row (row 0 of exJobDataSet.ExJobTable) through
 * ReloadJobData. SeekJob turns that criteria row into a parameter row for exForSeekCollItem.
 * LoadJob fetches the chosen job by key, LoadJobItems fills its items, and ShowDetailForRow shows
 * one item beside its stored counterpart.
 */
#region

using System;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;
using Caltevan.Common;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using PanelMessageType = Caltevan.Windows.Forms.PanelMessageType;

#endregion

namespace WinApp.Forms
{
	public partial class InboxForm : ChildForm
	{
		/// <summary>
		/// Prepares and reads exJobDataSet. That dataset holds the search criteria until a job is
		/// loaded into it by GetData.
		/// </summary>
		private ExJobDataSetRules jobRules = new ExJobDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);
		private CodeDataSetRules codeRules = new CodeDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);
		/// <summary>
		/// Three joined parts, the middle one being the ExJobSourceType values that carry
		/// InboxAttribute, joined with the same separator that joins the sort columns in
		/// LoadJobItems. SeekJob applies it to the source type column when no source type was
		/// picked, so an open search still stays within inbox source types.
		/// </summary>
		private string sourceTypeFilter = String.Concat(
			StringLookup.ci(-645944202),
			EnumHelper.EnumValuesToString<ExJobSourceType, InboxAttribute>(StringLookup.ci(-645944213)),
			StringLookup.ci(-645944221));

		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public InboxForm() {
			InitializeComponent();
			Utility.ScaleEditorButton(this);
			Utility.ScaleEditorButton(this, components);
			m_roleName = GetType().FullName;
			int rowHeight = Utility.CalcGridRowHeight();
			Utility.SetGridRowHeightAll(this, rowHeight);
			// Scale is relative to a 13-unit font height: at a height of 26 the scale is 2.0, and
			// the panel height below loses 2 more pixels.
			float scale = CurrentAutoScaleDimensions.Height / 13.0f;
			// Sizes the list panel to fit padding, header and item grid. At scale 1.0 the +2 and
			// -2 cancel; at 1.5 the net change is -1.
			panelExJobList.Height = panelExJobList.Padding.Top + panelExJobListHeader.Height + gridExJobItem01.Height + 2 - (int)(2.0f * scale);

			// Double-click and grid keys on the job list open or move between rows; each change of
			// focused row refreshes the row count label.
			gridExJobList.DoubleClick += OnFocusedRowOpen;
			gridExJobList.ProcessGridKey += OnRowKeyDown;
			viewExJobList.FocusedRowChanged += UpdateRowCount;

			btnSeek.Click += OnFocusedRowChanged;
			// Space on the seek button runs the same handler as a click, passing null args, and
			// marks the key handled so the grid does not also act on it.
			btnSeek.ProcessGridKey += (e, a) => {
				if (a.KeyCode == Keys.Space) {
					OnFocusedRowChanged(e, null);
					a.Handled = true;
				}
			};

			// Each of these views can be the target of MarkDifferingColumns in ShowDetailForRow,
			// so each needs the highlight handler to colour the columns it marks.
			viewEvent01View.RowCellStyle += HighlightChangedCell;
			viewInsp01View.RowCellStyle += HighlightChangedCell;
			viewColl01View.RowCellStyle += HighlightChangedCell;
			viewEvent01View_L.RowCellStyle += HighlightChangedCell;
			viewEvent01View_O.RowCellStyle += HighlightChangedCell;
			viewInsp01View_O.RowCellStyle += HighlightChangedCell;

			editExJobStatus.KeyDown += OnEditKeyDown;
			editExJobSourceType.KeyDown += OnEditKeyDown;
			editExJobSourceName.KeyDown += OnEditKeyDown;
			// Source name items are loaded only when the combo is about to open.
			editExJobSourceName.QueryPopUp += LoadComboItems;
			editRegInit.KeyDown += OnEditKeyDown;
			editRegDate.KeyDown += OnEditKeyDown;
			repGlobalOptionsDateHelper.CustomDisplayText += FormatCodeDisplayText;
			CodeDataSetRules.TableMappingsChanged += OnConfigRequested;
			AppConfig.AppConfigChanged += OnLongLocationChanged;
			// The two events are static and would keep a reference to this form. Removing the
			// handlers on Dispose stops them calling into a closed form.
			Disposed += delegate { CodeDataSetRules.TableMappingsChanged -= OnConfigRequested; AppConfig.AppConfigChanged -= OnLongLocationChanged; };
		}

		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);

			// Binding sources in components are rebound to the shared code data, which
			// ConfigCodeLists later filters per list type.
			codeForUi = StaticDataSet.Code;
			DataBinding.RebindBindingSource(components, codeForUi);
			lblHeading.Text = Text;
			// The designer text of the sub-heading acts as a format string, and the lower-cased
			// form title is inserted into it.
			lblSubHeading.Text = String.Format(lblSubHeading.Text, Text.ToLower(System.Globalization.CultureInfo.CurrentCulture));
			// Moving the filter panel onto the form itself lets it overlay the page area;
			// OnVisibleChanged gives it its size and position.
			panelExJobListFilter.Parent = this;
			jobRules.PrepareData(exJobDataSet, true);

			int rowHeight = Utility.CalcGridRowHeight();
			Utility.SetGridRowHeightAll(this, rowHeight);

			// Forces the grids to build their views now instead of at first display, before their
			// editors are filled and the row height is applied.
			viewExJobList.GridControl.ForceInitialize();
			viewExJobItem01View.GridControl.ForceInitialize();
			gridExJobItem01.ForceInitialize();

			Utility.FillEnumComboBox<ExJobStatusType>(editExJobStatus, true);
			Utility.FillEnumComboBox<ExJobStatusType>(repExJobStatusType, true);
			Utility.FillEnumComboBox<ExItemStatusType>(repExItemStatusType, true);
			// Drops the image from the first item of the item status list.
			repExItemStatusType.Items[0].ImageIndex = -1;
			Utility.FillEnumComboBox<ExUpdKindType>(repExUpdKindType, true);
			Utility.FillEnumComboBox<ExJobSourceType, InboxAttribute>(editExJobSourceType, true);
			Utility.FillEnumComboBox<ExJobSourceType>(repExJobSourceType, true);
			Utility.FillEnumComboBox<ExItemType>(repExItemType, true);

			Utility.FillEnumComboBox<ItemConditionType>(repImmediateCondition, true);
			Utility.FillEnumComboBox<EventStatus>(repItemEventStatus, true);
			Utility.FillEnumComboBox<EventPriority>(repItemEventPriority, true, true);
			Utility.FillEnumComboBox<EventEntryStatus>(repItemEventEntryStatus, true);
			Utility.FillEnumComboBox<EventEntryKind, PublicEntryAttribute>(repItemEventEntryKind, true);
			Utility.FillEnumComboBox<InspConditionType>(repItemInspCondition, true, true);
			Utility.FillEnumComboBox<InspDamageType>(repItemInspDamage, true, true);
			Utility.FillEnumComboBox<InspRiskType>(repItemInspRisk, true, true);
			Utility.FillEnumComboBox<InspRiskOccupancyType>(repItemInspRiskOccupancy, true, true);

			exJobDataSet.ExJobTable[0].ValExJobStatus = 0;
			ConfigColl();

			SetLongLocationCode(AppConfig.GlobalOptions.LongLocationCode);

			BindModFields();
			rowCountLabel.Width = Utility.ScaleFieldWidth(rowCountLabel.Width, this);
			modifiedLabel.Width = Utility.ScaleFieldWidth(modifiedLabel.Width, this);
		}

		protected override void OnVisibleChanged(EventArgs e) {
			base.OnVisibleChanged(e);
			if (Visible && Enabled) {
				// Each time the form becomes visible and enabled, the filter panel is laid over
				// the job list page and stretched down over the list and help panels. It is
				// anchored to all four sides so it follows later resizes.
				panelExJobListFilter.Location = pageExJobList.Location;
				panelExJobListFilter.Size = new System.Drawing.Size(
					pageExJobList.Width,
					pageExJobList.Height + panelExJobList.Height + panelExJobListHelp.Height
				);
				panelExJobListFilter.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
				editExJobStatus.Focus();
			}
		}

		/// <summary>
		/// Order matters here: the criteria are reset first, then the previous seek results are
		/// cleared, then code lists and the coordinate and item number formats are set for the
		/// current collection.
		/// </summary>
		protected void ConfigColl() {
			ReloadJobData();
			exForSeekCollItem.Clear();
			ConfigCodeLists();
			UpdateCoordInputFormat();
			UpdateItemNoFormat();
		}

		/// <summary>
		/// Every code-list binding source is limited to one list type within the user's collection
		/// ID and sorted by the list's sort sequence column.
		/// </summary>
		protected void ConfigCodeLists() {
			int collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
			bindItemCondition.Filter = CodeListTableRules.Filter(codeForUi.CodeListTable, CodeListType.ItemCondition, collID);
			bindItemCondition.Sort = codeForUi.CodeListTable.ColSortSeq.ColumnName;
			bindInspCondition.Filter = CodeListTableRules.Filter(codeForUi.CodeListTable, CodeListType.InspCond, collID);
			bindInspCondition.Sort = codeForUi.CodeListTable.ColSortSeq.ColumnName;
			bindInspRiskOccupancy.Filter = CodeListTableRules.Filter(codeForUi.CodeListTable, CodeListType.OccupancyRisk, collID);
			bindInspRiskOccupancy.Sort = codeForUi.CodeListTable.ColSortSeq.ColumnName;
			bindAddress.Filter = CodeListTableRules.Filter(codeForUi.CodeListTable, CodeListType.Address, collID);
			bindAddress.Sort = codeForUi.CodeListTable.ColSortSeq.ColumnName;
			bindOthers0.Filter = CodeListTableRules.Filter(codeForUi.CodeListTable, CodeListType.Appl0, collID);
			bindOthers0.Sort = codeForUi.CodeListTable.ColSortSeq.ColumnName;
			bindOthers1.Filter = CodeListTableRules.Filter(codeForUi.CodeListTable, CodeListType.Appl1, collID);
			bindOthers1.Sort = codeForUi.CodeListTable.ColSortSeq.ColumnName;
			bindOthers2.Filter = CodeListTableRules.Filter(codeForUi.CodeListTable, CodeListType.Appl2, collID);
			bindOthers2.Sort = codeForUi.CodeListTable.ColSortSeq.ColumnName;
			bindOthers3.Filter = CodeListTableRules.Filter(codeForUi.CodeListTable, CodeListType.Appl3, collID);
			bindOthers3.Sort = codeForUi.CodeListTable.ColSortSeq.ColumnName;
		}

		#region Event Handling

		/// <summary>
		/// Resets the criteria row, clears the detail area (ShowDetailForRow(null) only clears),
		/// hides the filter panel with focus back on the status editor, and clears the message
		/// panel.
		/// </summary>
		private void ReloadJobData() {
			jobRules.PrepareData(exJobDataSet, true);
			ShowDetailForRow(null);
			HideSearchPanel(true);
			ShowMessage();
		}

		/// <summary>
		/// MoveJobRow passes false so focus stays on the job list while it steps through rows.
		/// </summary>
		private void HideSearchPanel(bool focusOn) {
			panelExJobListFilter.Visible = false;
			if (focusOn) {
				editExJobStatus.Focus();
			}
		}

		private void SeekJob() {
			try {
				ShowMessage(PanelMessageType.Info, Strings.SEEKWAIT);
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

				// Results are written into exForSeekCollItem; clearing its rows and table
				// properties removes the rows and column expressions left by the previous seek.
				var acTable = exForSeekCollItem.ExJobTable;
				acTable.Clear();
				DataTableRules.ClearTableProps(acTable);

				string sortOrder = acTable.ColJobID.ColumnName + StringLookup.ci(-645948727);

				// Pending editor input must be written into the criteria row before that row is
				// read below; otherwise the value the user just typed would be missed.
				Utility.EndCurrentEdits(this, components, exJobDataSet);

				var parameter = acTable.NewRow();
				var currentCriteria = exJobDataSet.ExJobTable[0];
				parameter.ValCollID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
				parameter.ValJobID = currentCriteria.ValJobID;
				parameter.ValExJobStatus = currentCriteria.ValExJobStatus;
				parameter.ValSourceType = currentCriteria.ValSourceType;
				// A source type set by the user goes into the parameter row; with none set, the
				// column gets the inbox-only expression instead.
				if (!Field.HasValue(parameter.ValSourceType)) {
					DataTableRules.SetColRelExpr(acTable.ColSourceType, sourceTypeFilter);
				}
				parameter.ValSourceName = Field.LikeValue(currentCriteria.ValSourceName);
				parameter.ValRegInit = Field.ToString(currentCriteria.ValRegInit);
				// The date expression is rebuilt on every seek, so without this clear a date from
				// an earlier seek could still narrow the results.
				DataTableRules.ClearColProps(acTable.ColRegDate);
				// A date in the editor is validated and cut to its date part. The expression then
				// compares the column with two bounds, each formatted from that date and wrapped
				// in the database's date quote.
				if (Field.HasValue(((DevExpress.XtraEditors.BaseEdit)editRegDate).EditValue)) {
					((DevExpress.XtraEditors.BaseEdit)editRegDate).DoValidate();
					string quote = Misc.DateQuote(DbConfig.DbSettings);
					DateTime regDate = Convert.ToDateTime(((DevExpress.XtraEditors.BaseEdit)editRegDate).EditValue).Date;
					DataTableRules.SetColRelExpr(acTable.ColRegDate,
						StringLookup.ci(-645943919) + quote + regDate.ToString(StringLookup.ci(-645943934)) + quote
						+ StringLookup.ci(-645943896) + quote + regDate.ToString(StringLookup.ci(-645943972)) + quote
					);
				}

				DataSetRules.SeekDataDirect(DbConfig.DbSettings, exForSeekCollItem, parameter, sortOrder);

				// One match opens the job at once and leaves the filter panel hidden. Several
				// matches show the panel, and DoEvents lets it paint before it gets focus. No
				// match shows the not-found message.
				if (viewExJobList.DataRowCount == 1) {
					var r = viewExJobList.GetDataRow(0);
					viewExJobList.RefreshData();
					LoadJob(r);
					panelExJobListFilter.Visible = false;
				} else if (viewExJobList.DataRowCount > 1) {
					panelExJobListFilter.Visible = true;
					viewExJobList.RefreshData();
					System.Windows.Forms.Application.DoEvents();
					panelExJobListFilter.Focus();
					ShowMessage();
				} else {
					panelExJobListFilter.Visible = false;
					ShowMessage(PanelMessageType.Info, Strings.SEEKNOTFOUND);
				}
			} catch (Exception er) {
				Logger.LogError(er);
				ShowMessage(PanelMessageType.Error, Strings.SEEKERROR, er.ToString());
			} finally {
				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Showing the panel also focuses it; hiding it runs DoEvents so the area below repaints at
		/// once.
		/// </summary>
		private void ToggleSearchPanel() {
			if (!panelExJobListFilter.Visible) {
				panelExJobListFilter.Visible = true;
				panelExJobListFilter.Focus();
			} else {
				panelExJobListFilter.Visible = false;
				System.Windows.Forms.Application.DoEvents();
			}
		}

		/// <summary>
		/// The argument is a row offset, e.g. -1 for the previous job and +1 for the next; it is
		/// added to the focused row handle.
		/// </summary>
		private void MoveJobRow(int i) {
			try {
				int focusedRowHandle = viewExJobList.FocusedRowHandle;
				focusedRowHandle += i;
				var row = viewExJobList.GetDataRow(focusedRowHandle);
				// A handle past either end gives no row, so the user gets the scroll message and
				// the focus stays where it was.
				if (row == null) {
					ShowMessage(PanelMessageType.Info, Strings.SCROLLNOTFOUND);
					return;
				}
				viewExJobList.FocusedRowHandle = focusedRowHandle;
				HideSearchPanel(false);
				System.Windows.Forms.Application.DoEvents();
				LoadJob(row);
			} catch (IndexOutOfRangeException) {
				if (viewExJobList.IsFirstRow || viewExJobList.IsLastRow) {
					ShowMessage(PanelMessageType.Info, Strings.SCROLLNOTFOUND);
				} else {
					ReloadJobData();
				}
			}
		}

		private void LoadJob(System.Data.DataRow r) {
			try {
				// When CanDeactivate refuses, the current job stays as it is and nothing is
				// fetched.
				if (!CanDeactivate()) {
					return;
				}
				ShowMessage(PanelMessageType.Info, Strings.GETWAIT);
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

				// The old item's detail is cleared first so it is not left showing beside the new
				// job.
				ShowDetailForRow(null);

				var criteria = exJobDataSet.ExJobTable.NewRow();
				var primaryKey = criteria.Table.PrimaryKey;
				// Only the key columns whose names also exist in the list row are copied; any key
				// column missing there keeps the new row's default.
				foreach (DataColumn c in primaryKey) {
					DataColumn orc;
					if ((orc = r.Table.Columns[c.ColumnName]) != null) {
						criteria[c] = r[orc];
					}
				}
				jobRules.GetData(exJobDataSet, criteria);

				// With no matching job the method returns and leaves the wait message shown.
				if (exJobDataSet.ExJobTable.Count == 0) {
					return;
				}
				var row = exJobDataSet.ExJobTable[0];
				// An invalid job row throws, so the catch below logs it and shows the load error
				// instead of its items.
				if (!ExJobTableRules.IsValid(row)) {
					throw new NotSupportedException(StringLookup.ci(-645943998));
				}

				// Items are looked up with the list row's key values, not with the job row just
				// fetched.
				LoadJobItems(r);

				if (exJobDataSet.ExJobItem01View.Count > 0) {
					ShowMessage();
				} else {
					ShowMessage(PanelMessageType.Info, Strings.SEEKNOTFOUND);
				}
			} catch (Exception er) {
				Logger.LogError(er);
				ShowMessage(PanelMessageType.Error, Strings.GETERROR, er.ToString());
			} finally {
				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
		}

		private void LoadJobItems(System.Data.DataRow r) {
			var exItem01View = exJobDataSet.ExJobItem01View;
			// The focused item position is saved before the view is cleared, then put back after
			// the reload. Moving between jobs therefore keeps the same item position in focus.
			int selectedIndex = viewExJobItem01View.FocusedRowHandle;
			exItem01View.Clear();
			var criteria = exItem01View.NewRow();
			var primaryKey = criteria.Table.PrimaryKey;
			foreach (DataColumn c in primaryKey) {
				DataColumn orc;
				if ((orc = r.Table.Columns[c.ColumnName]) != null) {
					criteria[c] = r[orc];
				}
			}
			// Items are sorted by three sort columns joined with the same separator used for
			// sourceTypeFilter.
			DataSetRules.SeekDataDirect(DbConfig.DbSettings, exItem01View, criteria,
				exItem01View.ColSort1.ColumnName + StringLookup.ci(-645944213) + exItem01View.ColSort2.ColumnName + StringLookup.ci(-645944213) + exItem01View.ColSort3.ColumnName);
			viewExJobItem01View.FocusedRowHandle = selectedIndex;
		}

		private void ShowDetailForRow(DataRow r) {
			try {
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
				// The detail tables, the tag and any expanded details are reset first. A null row,
				// or one that is not an ExJobItem01ViewRow, therefore only clears the detail area,
				// which is how ReloadJobData and LoadJob use it.
				exCollObjectDataView.Clear();
				exCollEvent0DataView.Clear();
				exCollEvent1DataView.Clear();
				exFilterDataView.Clear();
				viewExFilter_Detail.Tag = null;
				gridViewExFilter_Detail.CollapseAllDetails();

				var itemView = r as ExJobItem01ViewRow;
				if (itemView == null) {
					return;
				}
				ShowMessage();

				// The current job row and the selected item go into exFilterDataView as the master
				// row expanded below.
				exFilterDataView.ExJobTable.ImportRow(exJobDataSet.ExJobTable[0]);
				exFilterDataView.ExJobItem01View.ImportRow(itemView);

				// Zoom is allowed only while master row 0 is expanded and is switched off again
				// right after.
				gridViewExFilter_Detail.OptionsDetail.AllowZoomDetail = true;
				string collObjectID = null;
				string collEventID = null;

				// Each item type reads its inbox record by ValExItemID, then tries to read the
				// stored record it refers to. A failed lookup sets that record to null, so
				// MarkDifferingColumns gets null and the tag stays null. An item type not listed
				// here gets no lookup and a null tag, but the master row is still expanded.
				switch ((ExItemType)Convert.ToInt32(itemView.ValExItemType)) {
					case ExItemType.Accession:
						DataTableRules.LookupData(DbConfig.DbSettings, exFilterDataView.ExCollObjectTable, itemView.ValExItemID, null);
						var exCollObject = exFilterDataView.ExCollObjectTable[0];
						var collObject = exCollObjectDataView.CollObjectTable.NewRow();
						if (!DataTableRules.LookupData(DbConfig.DbSettings, collObject.Table, exCollObject.ValObjectID, collObject)) {
							collObject = null;
						}
						// For an accession, the taxon name of the inbox record is added, and the
						// stored record's taxon name too when the two taxon IDs differ, so both
						// names can be shown.
						AddTaxonName(exCollObject.ValTaxonID);
						if (collObject != null && !exCollObject.ValTaxonID.Equals(collObject.ValTaxonID)) {
							AddTaxonName(collObject.ValTaxonID);
						}
						MarkDifferingColumns(exCollObject, collObject, viewEvent01View);
						if (collObject != null && Field.HasValue(collObject.ValObjectID)) {
							collObjectID = Field.ToString(collObject.ValObjectID);
						}
						// The tag is a prefix plus the stored object ID, or null when no stored
						// object ID was found.
						viewExFilter_Detail.Tag = collObjectID == null ? null : StringLookup.ci(-645970890) + collObjectID;
						break;
					case ExItemType.Item:
						DataTableRules.LookupData(DbConfig.DbSettings, exFilterDataView.ExCollItemTable, itemView.ValExItemID, null);
						var exCollItem = exFilterDataView.ExCollItemTable[0];
						var collItem = exCollObjectDataView.CollItemTable.NewRow();
						if (!DataTableRules.LookupData(DbConfig.DbSettings, collItem.Table, exCollItem.ValItemID, collItem)) {
							collItem = null;
						}
						MarkDifferingColumns(exCollItem, collItem, viewInsp01View);
						if (collItem != null && Field.HasValue(collItem.ValObjectID)) {
							collObjectID = Field.ToString(collItem.ValObjectID);
						}
						viewExFilter_Detail.Tag = collObjectID == null ? null : StringLookup.ci(-645970890) + collObjectID;
						break;
					case ExItemType.Image:
						DataTableRules.LookupData(DbConfig.DbSettings, exFilterDataView.ExImageTable, itemView.ValExItemID, null);
						var exImage = exFilterDataView.ExImageTable[0];
						var image = exCollObjectDataView.ImageTable.NewRow();
						if (!DataTableRules.LookupData(DbConfig.DbSettings, image.Table, exImage.ValImageID, image)) {
							image = null;
						}
						MarkDifferingColumns(exImage, image, viewColl01View);
						if (image != null && Field.HasValue(image.ValObjectID)) {
							collObjectID = Field.ToString(image.ValObjectID);
						}
						viewExFilter_Detail.Tag = collObjectID == null ? null : StringLookup.ci(-645970890) + collObjectID;
						break;
					case ExItemType.Task:
						// Tasks and inspections both read into ExCollEventTable and highlight in
						// viewEvent01View_L; they differ in the stored data view used and in the
						// tag prefix.
						DataTableRules.LookupData(DbConfig.DbSettings, exFilterDataView.ExCollEventTable, itemView.ValExItemID, null);
						var exCollEvent0 = exFilterDataView.ExCollEventTable[0];
						var collEvent0 = exCollEvent0DataView.CollEventTable.NewRow();
						if (!DataTableRules.LookupData(DbConfig.DbSettings, collEvent0.Table, exCollEvent0.ValEventID, collEvent0)) {
							collEvent0 = null;
						}
						MarkDifferingColumns(exCollEvent0, collEvent0, viewEvent01View_L);
						if (collEvent0 != null && Field.HasValue(collEvent0.ValEventID)) {
							collEventID = Field.ToString(collEvent0.ValEventID);
						}
						viewExFilter_Detail.Tag = collEventID == null ? null : StringLookup.ci(-645970901) + collEventID;
						break;
					case ExItemType.Task_Entry:
						DataTableRules.LookupData(DbConfig.DbSettings, exFilterDataView.ExCollEventEntryTable, itemView.ValExItemID, null);
						var exCollEventEntry0 = exFilterDataView.ExCollEventEntryTable[0];
						var collEventEntry0 = exCollEvent0DataView.CollEventEntryTable.NewRow();
						if (!DataTableRules.LookupData(DbConfig.DbSettings, collEventEntry0.Table, exCollEventEntry0.ValEventEntryID, collEventEntry0)) {
							collEventEntry0 = null;
						}
						MarkDifferingColumns(exCollEventEntry0, collEventEntry0, viewEvent01View_O);
						if (collEventEntry0 != null && Field.HasValue(collEventEntry0.ValEventID)) {
							collEventID = Field.ToString(collEventEntry0.ValEventID);
						}
						viewExFilter_Detail.Tag = collEventID == null ? null : StringLookup.ci(-645970901) + collEventID;
						break;
					case ExItemType.Inspection:
						DataTableRules.LookupData(DbConfig.DbSettings, exFilterDataView.ExCollEventTable, itemView.ValExItemID, null);
						var exCollEvent1 = exFilterDataView.ExCollEventTable[0];
						var collEvent1 = exCollEvent1DataView.CollEventTable.NewRow();
						if (!DataTableRules.LookupData(DbConfig.DbSettings, collEvent1.Table, exCollEvent1.ValEventID, collEvent1)) {
							collEvent1 = null;
						}
						MarkDifferingColumns(exCollEvent1, collEvent1, viewEvent01View_L);
						if (collEvent1 != null && Field.HasValue(collEvent1.ValEventID)) {
							collEventID = Field.ToString(collEvent1.ValEventID);
						}
						viewExFilter_Detail.Tag = collEventID == null ? null : StringLookup.ci(-645970465) + collEventID;
						break;
					case ExItemType.Inspection_Entry:
						DataTableRules.LookupData(DbConfig.DbSettings, exFilterDataView.ExCollInspTable, itemView.ValExItemID, null);
						var exCollInsp = exFilterDataView.ExCollInspTable[0];
						var collInsp = exCollEvent1DataView.CollInspTable.NewRow();
						if (!DataTableRules.LookupData(DbConfig.DbSettings, collInsp.Table, exCollInsp.ValInspID, collInsp)) {
							collInsp = null;
						}
						MarkDifferingColumns(exCollInsp, collInsp, viewInsp01View_O);
						if (collInsp != null && Field.HasValue(collInsp.ValEventID)) {
							collEventID = Field.ToString(collInsp.ValEventID);
						}
						viewExFilter_Detail.Tag = collEventID == null ? null : StringLookup.ci(-645970465) + collEventID;
						break;
				}

				// Expands the single master row and best-fits the item grid's columns to the new
				// content.
				gridViewExFilter_Detail.ExpandMasterRow(0);
				((GridView)gridExJobItem01.DefaultView).BestFitColumns();
				gridViewExFilter_Detail.OptionsDetail.AllowZoomDetail = false;
			} catch (Exception er) {
				Logger.LogError(er);
				ShowMessage(PanelMessageType.Error, Strings.GETERROR, er.ToString());
			} finally {
				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
		}
		#endregion
	}
}
