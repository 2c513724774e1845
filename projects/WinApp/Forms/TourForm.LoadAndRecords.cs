/*
 * Hosts the tour editor's load and record handling: the constructor wires grid and editor events,
 * and OnLoad prepares the event dataset, fills the choice lists and configures the form for the
 * user's active collection. Entry names typed or pasted into the child grid are checked by the
 * Lookup*Entry method matching the row's entry kind, and the integer result decides whether the
 * row is refreshed, marked duplicate or marked invalid. The overrides for repeat, seek, search
 * spec, grid sync and store all work on the shared EventData dataset through eventRules and the
 * gvChild view. OnLoad must run SetDetailRules before the base load and PrepareData before
 * anything reads EventData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.Media;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraVerticalGrid.Events;
using Pellavo.Data.Rules;
using Pellavo.Data.Common;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;


namespace WinApp.Forms
	{
	public partial class TourForm : BaseParentChildForm
		{
		/// <summary>
		/// Rule set for the event dataset, built from the database settings and lookup data; it is
		/// registered as the detail rules in OnLoad and reused by PrepareData in both OnLoad and
		/// RepeatData.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventDataSetRules eventRules = new EventDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);


		#region Constructor

		/// <summary>
		/// Only wires handlers; no data is touched until OnLoad. Every subscription comes after
		/// InitializeComponent because the grids and repository editors exist only from then on.
		/// </summary>
		public TourForm()
			{
			InitializeComponent();

			// Fixa e.a. knappe i Editor
			Utility.ScaleEditorButton(this);
			Utility.ScaleEditorButton(this, Components);

			// Custom vgrid cell edit
			grdParent.CustomRecordCellEdit += delegate (object sender, GetCustomRowCellEditEventArgs e)
				{
				// Sender is checked because the handler needs the vertical grid to read the
				// current cell value.
				VGridControl g = sender as VGridControl;
				if (g == null) return;
				BaseRow r = e.Row;

				RowProperties p = null;
				// A multi-editor row holds one property set per cell, so CellIndex picks the one
				// being drawn.
				if (r is MultiEditorRow) p = (r as MultiEditorRow).PropertiesCollection[e.CellIndex];
				else if (r is EditorRow) p = (r as EditorRow).Properties;

				// The document-file cell gets ButtonEdit02 when it already holds a value and
				// ButtonEdit03 when empty; both share the same button and changing handlers
				// further down.
				if (p != null && p.FieldName == EventData.CollEventTable.ColDocFileName.ColumnName)
					{
					if (Field.HasValue(g.GetCellValue(e.Row, e.CellIndex))) e.RepositoryItem = ButtonEdit02;
					else e.RepositoryItem = ButtonEdit03;
					}
				};
			grdParent.CellValueChanging += OnCellValueChanged;

			// Child grid cell edit
			gvChild.CustomRowCellEdit += SetDocRowCellEditor;

			// Child grid image cleared
			gvChild.CellValueChanging += delegate (object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
				{
				// Clearing the thumbnail cell also clears the full image, so a row never keeps a
				// full image without its thumbnail.
				if (e.Column.FieldName == EventData.CollEventEntryTable.ColImageThumb.ColumnName)
					{
					int rh = gvChild.FocusedRowHandle;
					CollEventEntryTableRow row = gvChild.GetDataRow(rh) as CollEventEntryTableRow;
					if (e.Value == null)
						{
						row.ValImageFull = DBNull.Value;
						row.ValImageThumb = DBNull.Value;
						}
					}
				};

			// Child grid showeditor - textedit lengthfix
			gvChild.ShownEditor += delegate (object sender, EventArgs e)
				{
				ColumnView v = sender as ColumnView;
				// MaxLength 0 lifts the length limit on the active entry-name editor, so long or
				// multi-line pasted text reaches the validating and paste handlers whole.
				if (v != null && v.FocusedColumn.ColumnEdit == ButtonEdit01)
					{
					var cell = v.ActiveEditor as TextEdit;
					if (cell != null) cell.Properties.MaxLength = 0;
					}
				};

			// Drag/drop
			grdParent.DragEnter += OnDocumentDragEnter;
			// Parent and child grids share the same document drag handlers.
			grdParent.DragDrop += OnDocumentDragDrop;
			grdChild.DragEnter += OnDocumentDragEnter;
			grdChild.DragDrop += OnDocumentDragDrop;

			// Entryname validering/changevalue
			ButtonEdit01.Validating += delegate (object sender, CancelEventArgs c)
				{
				// Validation works on the focused child row; with no data row there is nothing to
				// check.
				int rh = gvChild.FocusedRowHandle;
				CollEventEntryTableRow row = gvChild.GetDataRow(rh) as CollEventEntryTableRow;
				if (row == null) return;
				// The entry kind decides which lookup runs, so without it the error goes on the
				// kind column and the name is not checked at all.
				if (Field.ToValue(row.ValEntryKind) == null)
					{
					row.SetColumnError(row.Table.ColEntryKind, DataTableRules.ValueMissingText());
					return;
					}
				// Earlier errors are cleared first so a corrected name does not keep a stale
				// error.
				if (row.HasErrors) row.ClearErrors();
				TextEdit editor = sender as TextEdit;
				if (Field.ToValue(editor.EditValue) == null)
					{
					row.SetColumnError(row.Table.ColEntryName, DataTableRules.ValueMissingText());
					return;
					}
				ShowMessage();

				try
					{
					// Stays -1 when the kind matches none of the five lookups, which then falls
					// into the invalid-value branch.
					int duplicateresult = -1;
					EventEntryKind kind = (EventEntryKind)Convert.ToInt32(row.ValEntryKind);
					if (kind == EventEntryKind.Accession) duplicateresult = LookupAccessionEntry(row, editor.EditValue);
					if (kind == EventEntryKind.Item) duplicateresult = LookupItemEntry(row, editor.EditValue);
					if (kind == EventEntryKind.Taxon) duplicateresult = LookupTaxonEntry(row, editor.EditValue);
					if (kind == EventEntryKind.Location) duplicateresult = LookupLocationEntry(row, editor.EditValue);
					if (kind == EventEntryKind.Feature) duplicateresult = LookupFeatureEntry(row, editor.EditValue);

					// Result 0 means the lookup accepted the name and the row is redrawn; 1 is
					// reported as a duplicate both on the cell and in the panel; any other value
					// only marks the name invalid.
					if (duplicateresult == 0) gvChild.RefreshRow(rh);
					else
						{
						string msg = (duplicateresult == 1) ? Strings.DUPLNOTALLOWED : DataTableRules.ValueInvalidText();
						row.SetColumnError(row.Table.ColEntryName, msg);
						if (duplicateresult == 1) ShowMessage(PanelMessageType.Info, msg);
						}
					// Ljud om ej fel
					if ((!row.HasErrors)&&(ModeToggle.Down)) SystemSounds.Asterisk.Play();
					}
				catch (Exception e)
					{
					// Any lookup failure marks the name invalid; the Cancel flag is never set, so
					// the editor can still be left.
					row.SetColumnError(row.Table.ColEntryName, DataTableRules.ValueInvalidText());
					e.ToString();
					}
				};

			// Choose-knapp
			ButtonEdit01.ButtonPressed += AddSelectedEntries;

			// Enterstopp
			ButtonEdit01.KeyDown += HandleEntryKeyDown;

			// multiline edit
			ButtonEdit01.EditValueChanging += HandlePastedEntries;

			// Enterstopp
			MemoEdit03.KeyDown += HandleEntryKeyDown;

			// Entry kind changed
			ImageComboBox04.EditValueChanged += OnEntryKindChanged;

			// Choose-knapp - image
			ImageEdit01.ImageChanged += new EventHandler(OnImageEditChanged);
			ImageEdit01.ButtonPressed += delegate (object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
				{
				// Only the button at index 1 opens the image viewer.
				if (e.Button.Index == 1)
					{
					CollEventTableRow row = (CurrentRow() as CollEventTableRow);
					if (row == null) return;

					// On-demand get
					if (Field.HasValue(row.ValImageThumb) && !Field.HasValue(row.ValImageFull))
						{
						// The full image is loaded on demand; if the row was unchanged before,
						// AcceptChanges keeps the load from leaving the row marked as modified.
						bool unchanged = row.RowState == DataRowState.Unchanged;
						CollEventTableRules.GetImage(DbConfig.DbSettings, row);
						if (unchanged) row.AcceptChanges();
						}

					try
						{
						// Image editor
						if (Convert.IsDBNull(row.ValImageFull)) return;
						// One viewer form is reused and only recreated after it is closed and
						// disposed.
						if (ImageChildForm == null || ImageChildForm.IsDisposed) ImageChildForm = new ImageViewForm();						
						ImageChildForm.Image = ImageHandler.ByteArrayToImage((byte[])row.ValImageFull);
						if (ImageChildForm.WindowState == FormWindowState.Minimized) ImageChildForm.WindowState = FormWindowState.Normal;
						ImageChildForm.ShowDialog(this);
						ImageChildForm.BringToFront();
						ImageChildForm.Editor().Focus();						
						}
					catch (Exception ex)
						{
						ShowMessage(PanelMessageType.Error, Strings.IMAGEERROR, ex.ToString());
						}
					}
				};

			// Choose-knapp - image change
			ImageEdit02.ImageChanged += new EventHandler(SaveGridImage);
			ImageEdit02.ButtonPressed += OnImageButtonPressed;

			// Choose-knapp - file
			ButtonEdit02.ButtonPressed += OnDocumentButtonPressed;
			ButtonEdit02.EditValueChanging += OnDocumentEditChanging;
			ButtonEdit03.ButtonPressed += OnDocumentButtonPressed;
			ButtonEdit03.EditValueChanging += OnDocumentEditChanging;

			// The handler is attached through the type name, so it is removed on Disposed to stop
			// the event reaching a closed form.
			CodeDataSetRules.TableMappingsChanged += OnTableMappingsChanged;
			Disposed += delegate { CodeDataSetRules.TableMappingsChanged -= OnTableMappingsChanged; };
			}

		/// <summary>
		/// When table mappings change, both the detail data and the search results are cleared so
		/// no rows built on the old mappings remain.
		/// </summary>
		private void OnTableMappingsChanged(object sender, EventArgs e)
			{
			ClearData();
			EventSeekData.Clear();
			}
		#endregion


		#region QbEvent Overrides

		// On startup
		protected override void OnLoad(EventArgs e)
			{
			// The rules are set before the base load runs, and PrepareData then initialises
			// EventData without column information.
			SetDetailRules(eventRules);
			base.OnLoad(e);

			DataBinding.RebindBindingSource(Components, dsCode);
			eventRules.PrepareData(EventData, false);

			// Fill choice controls
			Utility.FillEnumComboBox<EventStatus>(ImageComboBox01, true);
			// Priority is the only list filled with the extra third argument.
			Utility.FillEnumComboBox<EventPriority>(ImageComboBox03, true, true);
			Utility.FillEnumComboBox<EventEntryStatus>(ImageComboBox02, true);
			Utility.FillEnumComboBox<EventEntryKind, TourEntryAttribute>(ImageComboBox04, true);

			// Optimera search table
			OptimizeEventSearch(EventSeekData.CollEvent01View);

			// Optimera editor sort sequence numbering
			EnableGridSort(EventData.CollEventEntryTable.ColSortseq.ColumnName);

			// Get initial data
			ConfigColl();

			// Actions are enabled only once data, lists and collection layout are ready, then
			// focus goes to the data key row.
			EnableActions = true;
			FocusDataKeyRow();
			}


		// Konfigurera blankett efter aktiv coll - template
		protected void ConfigColl()
			{
			// For a Preserved collection the label takes Button01's position and the button is
			// hidden; the label's first Left is kept in Tag only once so it can be restored.
			// Example: label at 120, button at 20 gives Tag 120 and label at 20; a later
			// non-preserved collection moves it back to 120.
			int collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
			if (CollectionTableRules.GetCollType(CollectionTableRules.GetCollData(dsCode.CollectionTable, collID)) == CollType.Preserved)
				{
				if (lblParent.Tag == null) lblParent.Tag = lblParent.Left;
				lblParent.Left = Button01.Left;
				Button01.Visible = false;
				}
			else
				{
				if (lblParent.Tag != null) lblParent.Left = Convert.ToInt32(lblParent.Tag);
				Button01.Visible = true;
				}
			// Switching collection invalidates shown data and search results, so both are cleared.
			ClearData();
			EventSeekData.Clear();
			}


		// Intercept onvisiblechange - localizer
		protected override void OnVisibleChanged(EventArgs e)
			{
			// Localizer
			DevExpress.XtraEditors.Controls.Localizer.Active = base.Visible ? new EditorLocalizer() : null;
			base.OnVisibleChanged(e);
			}


		// Repeat data
		protected override void RepeatData()
			{
			// Set status
			ShowMessage(PanelMessageType.Info, Strings.REPEATWAIT);
			// Builds a new unsaved event from the current one, keeping its other column values and
			// copies of its saved entries.
			Cursor.Current = Cursors.WaitCursor;

			try
				{
				// Kopiera parent-värden
				object[] eventValues = EventData.CollEventTable[0].ItemArray;

				// Kolla ev sparade entries
				object[] entryValues = null;
				// Only entries with an entry ID and a positive event ID are copied. The array is
				// sized to the full count, so unused slots stay null: three rows with two
				// qualifying give two arrays and one null, and the null is skipped below.
				if (EventData.CollEventEntryTable.Count > 0)
					{
					entryValues = new object[EventData.CollEventEntryTable.Count];
					int counter = 0;
					foreach (CollEventEntryTableRow r in EventData.CollEventEntryTable)
						{
						if (Field.HasValue(r.ValEventEntryID) && Field.HasValue(r.ValEventID) && Convert.ToInt32(r.ValEventID) > 0)
							{
							entryValues[counter] = r.ItemArray;
							counter++;
							}
						}
					if (counter == 0) entryValues = null;
					}

				// Blanka befintliga data 
				EventData.CollEventTable.Clear();

				// Init DS (allt förutom kolumninformation)
				eventRules.PrepareData(EventData, false);

				// Sätt in kopierade column-värden på parent
				CollEventTableRow eventRow = EventData.CollEventTable[0];
				// Copied values are put back, then identity, number, name, status, dates and audit
				// columns are blanked so the copy saves as a new event.
				eventRow.ItemArray = eventValues;
				eventRow.ValEventID = DBNull.Value;
				eventRow.ValEventIDRel = DBNull.Value;
				eventRow.ValEventNo = DBNull.Value;
				eventRow.ValEventName = DBNull.Value;
				eventRow.ValEventNameFull = DBNull.Value;
				eventRow.ValEventStatus = DBNull.Value;
				eventRow.ValEventStatusDate = DBNull.Value;
				eventRow.ValStartDate = DBNull.Value;
				eventRow.ValEndDate = DBNull.Value;

				eventRow.ValRegInit = DBNull.Value;
				eventRow.ValRegDate = DBNull.Value;
				eventRow.ValModInit = DBNull.Value;
				eventRow.ValModDate = DBNull.Value;

				// Sätt ev in kopierade barn på parent
				if (entryValues != null)
					{
					EventData.CollEventEntryTable.Clear();
					// BeginLoadData suspends notifications, index upkeep and constraints while the
					// copies are added.
					EventData.CollEventEntryTable.BeginLoadData();
					int counter = 0;
					foreach (object o in entryValues)
						{
						if (o != null)
							{
							// Copied entries get temporary IDs -1, -2, -3 and so on, which cannot
							// collide with the positive IDs of saved rows.
							counter--;
							CollEventEntryTableRow TargetEntryRow = EventData.CollEventEntryTable.NewRow();
							TargetEntryRow.ItemArray = o as Object[];
							TargetEntryRow.ValEventEntryID = counter;

							TargetEntryRow.ValEventID = DBNull.Value;
							TargetEntryRow.ValEntryStatus = DBNull.Value;
							TargetEntryRow.ValEntryStatusDate = DBNull.Value;

							TargetEntryRow.ValRegInit = DBNull.Value;
							TargetEntryRow.ValRegDate = DBNull.Value;
							TargetEntryRow.ValModInit = DBNull.Value;
							TargetEntryRow.ValModDate = DBNull.Value;

							EventData.CollEventEntryTable.AddRow(TargetEntryRow);
							}
						}
					EventData.CollEventEntryTable.EndLoadData();
					}
				ShowMessage(PanelMessageType.Info, Strings.REPEATOK);
				grdParent.Focus();
				}
			catch (Exception e)
				{
				ShowMessage(PanelMessageType.Error, Strings.REPEATERROR, e.ToString());
				}
			finally
				{
				Cursor.Current = Cursors.Default;
				}
			}


		// Navigate
		protected override void SeekData(string param)
			{
			// The base seek always runs; the parameter is then expected as two parts split on '¤',
			// and only the Importssreq form focuses a child row by the second part.
			base.SeekData(null);

			// Seek query has passed info
			if (param == null) return;
			string[] navigationinfo = param.Split(new char[] {'¤'});
			if (navigationinfo.Length != 2) return;

			if (navigationinfo[0] == "Importssreq") FocusChildRow(navigationinfo[1]);
			}


		// Seek-spec - rel-key-fält blir endast parent in
		protected override string PrepSearchFieldsAndSort(DataRow rwSeek, DataRow rwParent, DataRow rwChild)
			{
			// Copies the form's parent fields into the search row for the Tour kind and the user's
			// collection, turning the name and dates into like-patterns; from the child only kind
			// and name are used. The open child editor is posted first so the values in use are
			// the latest ones.
			CollEvent01ViewRow rSeek = rwSeek as CollEvent01ViewRow;
			CollEventTableRow rParent = rwParent as CollEventTableRow;
			CollEventEntryTableRow rChild = rwChild as CollEventEntryTableRow;

			// Stop current focused editor changes
			gvChild.PostEditor();

			// Must renew search table - for this search
			OptimizeEventSearch(rSeek.Table);

			rSeek.ValCollID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
			rSeek.ValEventKind = EventKind.Tour;

			rSeek.ValEventID = rParent.ValEventID;
			rSeek.ValEventNo = rParent.ValEventNo;
			rSeek.ValEventStatus = rParent.ValEventStatus;
			rSeek.ValEventStatusDate = Field.LikeValue(Misc.ToSearchDate(Field.ToString(rParent.ValEventStatusDate)));
			rSeek.ValEventName = Field.LikeValueEx(rParent.ValEventName);
			rSeek.ValEventType = rParent.ValEventType;
			rSeek.ValOwnerInit = rParent.ValOwnerInit;
			rSeek.ValStartDate = Field.LikeValue(Misc.ToSearchDate(Field.ToString(rParent.ValStartDate)));
			rSeek.ValEndDate = Field.LikeValue(Misc.ToSearchDate(Field.ToString(rParent.ValEndDate)));

			// Search for child attributes - entry kind and name only
			if (rChild != null)
				{
				rSeek.ValEntryKind = rChild.ValEntryKind;
				rSeek.ValEntryName = rChild.ValEntryName;
				}

			// Sort order is event type, then status, then status date.
			return rSeek.Table.ColEventType.ColumnName + "," + rSeek.Table.ColEventStatus.ColumnName + "," + rSeek.Table.ColEventStatusDate.ColumnName;
			}


		// Helper - optimize search table
		private static void OptimizeEventSearch(CollEvent01View t)
			{
			// Tunes the search table for the nine columns that PrepSearchFieldsAndSort fills.
			DataTableRules.OptimizeTableSearch(t, true, true, new DataColumn[] {t.ColEventID, t.ColEventNo, t.ColEventStatusDate, t.ColEventStatus
				, t.ColEventName, t.ColEventType, t.ColOwnerInit, t.ColStartDate, t.ColEndDate});
			}


		// Seekgrid has changed - refresh/remove (in current non-bound grid)
		protected override void SyncGridList(object[] keys, bool updatedata)
			{
			try
				{
				// With updatedata the row is fetched again by key; otherwise the row is removed
				// from the seek list. Any exception is swallowed, so a failed sync only leaves the
				// list stale.
				DataTable gt = DataBinding.CurrentDataTable(gvSeekList.DataSource);
				if (updatedata)
					{
					DataRow r = gt.NewRow();
					int counter = 0;
					// Keys must follow the table's primary-key column order; null key parts are
					// left unset in the search row.
					foreach (DataColumn c in gt.PrimaryKey)
						{
						if (Field.HasValue(keys[counter])) r[c] = keys[counter];
						counter++;
						}
					DataSetRules.SeekDataDirect(DbConfig.DbSettings, gt, r, null);
					}
				else
					{
					int rh = gvSeekList.FocusedRowHandle;
					DataRow d = gt.Rows.Find(keys);
					if (d != null) gt.Rows.Remove(d);
					// The focused handle is restored after removal so focus stays at the same list
					// position.
					gvSeekList.FocusedRowHandle = rh;
					}
				}
			catch {}
			}


		// Hämta data i detaljform
		protected override void GetData(DataRow rw)
			{
			base.GetData(rw);
			}


		// Bestäm värden som inte finns som fält
		protected override bool StoreData()
			{
			// Kind and entry kind have no editor fields, so they are fixed here as Tour and Mixed
			// before every save.
			CollEventTableRow r = (CurrentRow() as CollEventTableRow);
			r.ValEventKind = EventKind.Tour;
			r.ValEventEntryKind = EventEntryKind.Mixed;

			// Before save - alltid - sort entry table
			SortRows(gvChild);
			// Child rows are always sorted before the base save runs.
			return base.StoreData();
			}


		// Refresh entries
		private void RefreshEntries()
			{
			ShowMessage();
			// The dialog is disposed in finally whether or not the refresh is confirmed; the
			// refresh runs only when the result is Yes.
			MsgForm m = new MsgForm();
			try
				{
				m.ShowIcon =  MessageBoxIcon.Exclamation;
				m.ShowMsg = Strings.REFRESHDATA;
				m.ShowDesc = Strings.REFRESHDATAMSG;
				m.ShowButtons = MessageBoxButtons.OKCancel;
				if (m.ShowDialog(this) != DialogResult.Yes) return;
				}
			finally
				{
				m.Dispose();
				}

			try
				{
				ShowMessage(PanelMessageType.Info, Strings.REFRESHWAIT);
				Cursor.Current = Cursors.WaitCursor;
				
				int collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
				CollEventEntryTable t = EventData.CollEventEntryTable;
				// Entries are refreshed in place for the user's active collection using the
				// collection table.
				CollEventEntryTableRules.Refresh(DbConfig.DbSettings, t, collID, dsCode.CollectionTable);

				ShowMessage(PanelMessageType.Info, Strings.REFRESHOK);
				}
			catch (Exception e)
				{
				ShowMessage(PanelMessageType.Error, Strings.REFRESHERROR, e.ToString());
				}
			finally
				{
				Cursor.Current = Cursors.Default;
				}
			}


		#endregion


		#region Kazam

		// Enterstopp
		void HandleEntryKeyDown(object sender, KeyEventArgs e)
			{
			// Enter is consumed so it does not leave the grid: the editor is closed, the row
			// committed only when error-free, and the editor reopened on Column05 of the same row.
			if (e.KeyCode == Keys.Return)
				{
				e.Handled = true;
				int rh = gvChild.FocusedRowHandle;
				gvChild.CloseEditor();
				DataRow dr = gvChild.GetDataRow(rh);
				if (dr != null && !dr.HasErrors) gvChild.UpdateCurrentRow();
				gvChild.FocusedRowHandle = rh;
				gvChild.FocusedColumn = Column05;
				gvChild.ShowEditor();
				}
			}


		// Multiline edit - one entry per line
		void HandlePastedEntries(object sender, ChangingEventArgs c)
			{
			// Pasted text is split on new lines with empty lines dropped, so "A", "B", "", "C"
			// gives three lines. If only one line remains, the change goes ahead as normal.
			string s = Field.ToString(c.NewValue);
			if (s.Length > 0 && s.Contains(Environment.NewLine))
				{
				string[] lines = s.Split(new string[] {Environment.NewLine}, StringSplitOptions.RemoveEmptyEntries);
				if (lines.Length > 1)
					{
					// The pending edit is cancelled because each line becomes its own entry
					// instead of one text value.
					c.Cancel = true;
					gvChild.PostEditor();
					int rh = gvChild.FocusedRowHandle;
					CollEventEntryTableRow row = gvChild.GetDataRow(rh) as CollEventEntryTableRow;
					// With no focused data row a detached new row is used as the first target.
					if (row == null) row = EventData.CollEventEntryTable.NewRow();
					// The entry kind chooses the lookup, so it must be set before any line is
					// processed.
					if (Field.ToValue(row.ValEntryKind) == null)
						{
						row.SetColumnError(row.Table.ColEntryKind, DataTableRules.ValueMissingText());
						ShowMessage();
						return;
						}
					ShowMessage(PanelMessageType.Info, Strings.SEEKWAIT);
					Cursor.Current = Cursors.WaitCursor;
					int dup = 0;
					try
						{
						EventEntryKind kind = (EventEntryKind)Convert.ToInt32(row.ValEntryKind);
						if (kind == EventEntryKind.Accession)
							{
							// A line whose lookup returns 1 is counted as a duplicate and the same
							// row is reused for the next line; any other result adds the row if
							// detached, validates its kind and starts a new row of the same kind.
							// Example: three lines with the second a duplicate adds two rows and
							// sets dup to 1.
							foreach (string line in lines)
								{
								if (LookupAccessionEntry(row, line) == 1) dup++;
								else
									{
									if (row.RowState == DataRowState.Detached) EventData.CollEventEntryTable.AddRow(row);
									CollEventEntryTableRules.ValidateEntryKind(row);
									row = EventData.CollEventEntryTable.NewRow();
									row.ValEntryKind = EventEntryKind.Accession;
									}
								}
							}
						else if (kind == EventEntryKind.Item)
							{
							foreach (string line in lines)
								{
								if (LookupItemEntry(row, line) == 1) dup++;
								else
									{
									if (row.RowState == DataRowState.Detached) EventData.CollEventEntryTable.AddRow(row);
									CollEventEntryTableRules.ValidateEntryKind(row);
									row = EventData.CollEventEntryTable.NewRow();
									row.ValEntryKind = EventEntryKind.Item;
									}
								}
							}
						else if (kind == EventEntryKind.Taxon)
							{
							foreach (string line in lines)
								{
								if (LookupTaxonEntry(row, line) == 1) dup++;
								else
									{
									if (row.RowState == DataRowState.Detached) EventData.CollEventEntryTable.AddRow(row);
									CollEventEntryTableRules.ValidateEntryKind(row);
									row = EventData.CollEventEntryTable.NewRow();
									row.ValEntryKind = EventEntryKind.Taxon;
									}
								}
							}
						else if (kind == EventEntryKind.Location)
							{
							foreach (string line in lines)
								{
								if (LookupLocationEntry(row, line) == 1) dup++;
								else
									{
									if (row.RowState == DataRowState.Detached) EventData.CollEventEntryTable.AddRow(row);
									CollEventEntryTableRules.ValidateEntryKind(row);
									row = EventData.CollEventEntryTable.NewRow();
									row.ValEntryKind = EventEntryKind.Location;
									}
								}
							}
						else if (kind == EventEntryKind.Feature)
							{
							foreach (string line in lines)
								{
								if (LookupFeatureEntry(row, line) == 1) dup++;
								else
									{
									if (row.RowState == DataRowState.Detached) EventData.CollEventEntryTable.AddRow(row);
									CollEventEntryTableRules.ValidateEntryKind(row);
									row = EventData.CollEventEntryTable.NewRow();
									row.ValEntryKind = EventEntryKind.Feature;
									}
								}
							}

						// The last new row, still detached, is never added; only the view is
						// refreshed and focus put back on the starting row.
						gvChild.RefreshRow(gvChild.FocusedRowHandle);
						gvChild.FocusedRowHandle = rh;

						// Any duplicate gives one DUPLIGNORED notice; otherwise the message panel
						// is cleared.
						if (dup > 0) ShowMessage(PanelMessageType.Info, Strings.DUPLIGNORED);
						else ShowMessage();
						}
					catch (Exception e)
						{
						ShowMessage(PanelMessageType.Error, Strings.GETERROR, e.ToString());
						}
					finally
						{
						Cursor.Current = Cursors.Default;
						}
					}
				}
			}


		#endregion
		}
	}
