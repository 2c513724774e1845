/*
 * Lists publications in a left-hand grid bound to a search dataset, and edits the selected record
 * in a vertical grid beside a grid of its tag rows. The edited record can also carry one attached
 * document held as bytes in the row itself. The constructor wires the editor events, and OnLoad
 * then hands the detail rules to the base form, binds the lookup sources and fills the
 * publication-type list for the user's collection. Saving and deleting go through the rules
 * object, and each then refreshes or drops the matching row in the cached dsCode.PublicationTable,
 * which feeds the free-text combo lists. A document can come from a file dialog, a drop or the
 * clipboard. It is viewed by writing it to a temp folder and starting it by file name.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using System.Media;
using System.IO;
using System.Globalization;

using Caltevan.Common;
using Caltevan.Data;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using Caltevan.XtraEditors;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;

using DevExpress.Utils;
using DevExpress.Data;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace WinApp.Forms
{
	/// <summary>
	/// Publication editor form. Most behaviour comes from overrides of the split-form hooks plus
	/// handlers for the repository items that InitializeComponent creates.
	/// </summary>
	public class PublicationForm : BaseGridSplitForm
	{
		#region Auto-generated code
		/// <summary>
		/// Detail rules. OnLoad hands them to the base with SetDetailRules and uses them to prepare
		/// the dataset, and DeleteData uses them to delete.
		/// </summary>
		private Pellavo.Data.Rules.PublicationDataSetRules rules = new Pellavo.Data.Rules.PublicationDataSetRules(Pellavo.Data.Rules.DbConfig.DbSettings, Pellavo.Data.Rules.StaticDataSet.LookupData);

		/// <summary>
		/// Created on the first press of the journal lookup's second button and reused after that,
		/// so it keeps its state between lookups. Dispose releases it.
		/// </summary>
		private JournalForm journalfm = null;
		/// <summary>
		/// Kept in a field so Dispose can unsubscribe it. The event is static, and a static event
		/// keeps a reference to every subscriber until it is removed.
		/// </summary>
		private CodeDataSetRules.TableMappingsChangedEventHandler tableMappingsChangedHandler = null;
		/// <summary>
		/// Owns the binding sources, actions and context menu created in InitializeComponent.
		/// Dispose releases it.
		/// </summary>
		private IContainer icContainer;
		/// <summary>
		/// Holds the record being edited and its tag rows. HasDataChanges and RejectChanges look
		/// only at these two tables.
		/// </summary>
		private PublicationDataSet publicationDataSet;
		/// <summary>
		/// Backs the left list through PublicationSeekBindingSource. Its Publication01View is also
		/// where PrepSearchFieldsAndSort writes search values.
		/// </summary>
		private PublicationSeekDataSet publicationSeekDataSet;
		private BindingSource PublicationSeekBindingSource;
		private GridColumn PublIDColumn;
		private GridColumn TitleColumn;
		private GridColumn AuthorColumn;
		private GridColumn PublYearColumn;
		private BindingSource PublicationBindingSource;
		private EditorRow PublIDRow;
		private EditorRow TitleRow;
		private EditorRow JournalIDRow;
		private EditorRow EditionRow;
		private EditorRow SubtitleRow;
		private EditorRow PublisherRow;
		private EditorRow ShortNameRow;
		private EditorRow URLRow;
		private EditorRow CommentsRow;
		private MultiEditorRow VolumePagesRow;
		private MultiEditorRow PublPlaceISBNRow;
		private EditorRow BookTitleRow;
		private PersistentRepository PersistentRepositoryList;
		private RepositoryItemButtonEdit URLRepositoryItem;
		private RepositoryItemLookDynEdit JournalIDRepositoryItem;
		private BindingSource JournalIDBindingSource;
		private RepositoryItemInputEdit PublYearRepositoryItem;
		private RepositoryItemInputEdit ISBNRepositoryItem;
		private RepositoryItemMemoExEdit CommentsRepositoryItem;
		private CategoryRow AcademicPublicationCategoryRow;
		private CategoryRow PublicationOtherinfoheadCategoryRow;
		private MultiEditorRow AuthorYearRow;
		private RepositoryItemCheckEdit UnpublRepositoryItem;
		private RepositoryItemMemoExEdit MemoRepositoryItem;
		private RepositoryItemButtonInputEdit FileNameRepositoryItem;
		private EditorRow FileRow;
		private OpenFileDialog OpenFileDialog;
		private RepositoryItemComboBoxEx AuthorRepositoryItem;
		private RepositoryItemComboBoxEx PublisherRepositoryItem;
		private RepositoryItemComboBoxEx LocationRepositoryItem;
		private BindingSource PublicationTypeIDBindingSource;
		private RepositoryItemLookDynEdit PublTypeIDRepositoryItem;
		private MultiEditorRow PublTypeUnpublRow;
		private CategoryRow PublicationTagsheadingCategoryRow;
		private GridColumn PublTypeIDColumn;
		private System.Windows.Forms.Splitter splitter1;
		private Caltevan.Windows.Forms.Panel pnlTagRight;
		private GridControl TagGridControl;
		private GridView TagGridView;
		private GridColumn TagTextIDColumn;
		private GridColumn TagPublIDColumn;
		private GridColumn TagTextColumn;
		private Caltevan.Windows.Forms.HeaderPanel pnlTagHead;
		private DevExpress.XtraEditors.SimpleButton btnTagDelete;
		private DevExpress.XtraEditors.SimpleButton btnTagAdd;
		private System.Windows.Forms.Label lblTagHeading;
		private RepositoryItemComboBoxEx TagTextRepositoryItem;
		private Caltevan.Windows.Forms.ActionList actTag;
		private Caltevan.Windows.Forms.Action actTagAdd;
		private Caltevan.Windows.Forms.Action actTagDelete;
		private System.Windows.Forms.ContextMenuStrip pmnPublDocument;
		private Caltevan.Windows.Forms.Action actViewDoc;
		private ToolStripMenuItem pmiTitleURLView;
		private RepositoryItemInputEdit PubIDRepositoryItem;
		private MultiEditorRow CatalogRow;
		private MultiEditorRow LocationRow;
		private RepositoryItemComboBoxEx LibCatNoRepositoryItem;
		
		/// <summary>
		/// Cells inside the MultiEditorRows, so that two or three fields can share one line of the
		/// vertical grid. Each one binds a single field.
		/// </summary>
		private MultiEditorRowProperties AuthorSourceRow;
		private MultiEditorRowProperties PublYearSourceRow;
		private MultiEditorRowProperties PubTypeNameSourceRow;
		private MultiEditorRowProperties UnpublSourceRow;
		private MultiEditorRowProperties VolumeSourceRow;
		private MultiEditorRowProperties PagesSourceRow;
		private MultiEditorRowProperties PublPlaceSourceRow;
		private MultiEditorRowProperties ISBNSourceRow;
		private MultiEditorRowProperties PubIDSourceRow;
		private MultiEditorRowProperties LibCatNoSourceRow;
		private MultiEditorRowProperties LocationSourceRow;
		private MultiEditorRowProperties CopiesSourceRow;
		private RepositoryItemButtonInputEdit DOIRepositoryItem;
		private MultiEditorRow DOIRow;
		private MultiEditorRowProperties DOISourceRow;
		private MultiEditorRowProperties DOIInfoSourceRow;
		private RepositoryItemInputEdit DOIInfoRepositoryItem;
		private RepositoryItemComboBoxEx DeweyNoRepositoryItem;
		private MultiEditorRowProperties DeweyNoSourceRow;
		private EditorRow IllustratorRow;
		private RepositoryItemComboBoxEx IllustratorRepositoryItem;
		private BindingSource PublicationTagTableBindingSource;

		/// <summary>
		/// InitializeComponent must run first, because every handler wired below attaches to
		/// components it creates.
		/// </summary>
		public PublicationForm()
		{
			this.InitializeComponent();
			this.vertGrid.RowHeaderWidth = 90;

			// The first call covers the form's controls. The second covers components held in
			// icContainer, which are not part of the control tree.
			Utility.ScaleEditorButton(this);
			Utility.ScaleEditorButton(this, this.icContainer);
			
			this.URLRepositoryItem.ButtonPressed += new ButtonPressedEventHandler(this.URLEditButtonListGridSpy_ButtonPressed);

			// Button index 1 is the second button that InitializeComponent adds to this item. It
			// opens the journal list as a popup positioned on the current ID. When a row is
			// picked, its ID is written to the editor, and PostEditor pushes it into the bound
			// record at once.
			this.JournalIDRepositoryItem.ButtonPressed += delegate(object sender, ButtonPressedEventArgs e)
			{
				try
				{
					if (e.Button.Index == 1)
					{

						Cursor.Current = Cursors.WaitCursor;
						BaseEdit editor = sender as BaseEdit;
						if (this.journalfm == null)
						{
							this.journalfm = new JournalForm();
							// Makes the popup 50 pixels smaller than this form each way, for
							// example 900x700 becomes 850x650.
							this.journalfm.Size = this.Size - new Size(50, 50);
						}
						JournalTableRow rw = this.journalfm.ShowAsPopup(this, editor.EditValue)
							as JournalTableRow;
						if (rw != null)
						{
							editor.EditValue = rw.ValJournalID;
							this.vertGrid.PostEditor();
						}
					}
				}
				catch (Exception err)
				{
					this.ShowMessage(PanelMessageType.Error, Strings.SYSTEMERROR, err.ToString());
				}
				finally
				{
					Cursor.Current = Cursors.Default;
				}
			};
			this.FileNameRepositoryItem.ButtonPressed += new ButtonPressedEventHandler(this.FileNameRepositoryItem_ButtonPressed);
			// Buttons 1 and 2 are delete and view in FileNameRepositoryItem_ButtonPressed. This
			// handler keeps them enabled only while the pending value is non-empty, so their state
			// follows an edit before it is committed.
			this.FileNameRepositoryItem.EditValueChanging += delegate(object sender, ChangingEventArgs e)
			{
				ButtonEdit editor = sender as ButtonEdit;
				if (editor == null)
					return;

				bool docexists = Caltevan.Data.Rules.Field.HasValue(e.NewValue);
				editor.Properties.Buttons[1].Enabled = docexists;
				editor.Properties.Buttons[2].Enabled = docexists;
				
			};

			this.FileNameRepositoryItem.KeyDown += new KeyEventHandler(this.ContentRepositoryItem_KeyDown);

			// MemoRepositoryItem has AcceptsReturn off, so Return or Space opens the popup editor
			// instead of being typed into the cell.
			this.MemoRepositoryItem.KeyDown += delegate(object sender, KeyEventArgs e)
			{
				if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Space)
				{
					MemoExEdit editor = sender as MemoExEdit;
					if (editor.IsPopupOpen == false)
					{
						editor.ShowPopup();
						e.Handled = true;
					}
				}
			};
			// EditValueChanging only fires when the value changes. This handler sets the same
			// delete and view button state whenever a file-name cell gets its editor, using the
			// current row's stored file name. It changes the shared repository item, so every cell
			// that uses it shows the same state.
			this.vertGrid.CustomRecordCellEdit += delegate(object sender, GetCustomRowCellEditEventArgs e)
			{

				
				if (e.Row.Properties.FieldName == this.dsCode.PublicationTable.ColDocFilename.ColumnName)
				{

					RepositoryItemButtonEdit r = e.RepositoryItem as RepositoryItemButtonEdit;
					PublicationTableRow rw = this.CurrentRow() as PublicationTableRow;
					if (r == null || rw == null)
						return;
					
					bool docexists = Caltevan.Data.Rules.Field.HasValue(rw.ValDocFilename);
					r.Buttons[1].Enabled = docexists;
					r.Buttons[2].Enabled = docexists;
					
				}
			};
			// vertGrid has AllowDrop set in InitializeComponent. Anything dropped on it is routed
			// to the same processing as a clipboard paste.
			this.vertGrid.DragEnter += new DragEventHandler(this.ContentRepositoryItem_DragEnter);
			this.vertGrid.DragDrop += new DragEventHandler(this.ContentRepositoryItem_DragDrop);

			// assign event to the explicit created controls
			this.editFullText.EditValueChanged += new EventHandler(this.editFullText_EditValueChanged);
			this.TagGridView.ShownEditor += new EventHandler(Caltevan.XtraEditors.XtraGrid.SetGridEditorMaxlength);
			// Receiving focus rebinds the modification-info fields to the tag grid's data source
			// (see BindModFields).
			this.TagGridControl.GotFocus += new EventHandler(this.LookGrid_GotFocus);

			// Each combo follows the same pattern. QueryPopUp fills the list just before it opens,
			// and the ButtonPressed handler reacts to button index 1 by opening the value-replace
			// dialog.
			AuthorRepositoryItem.QueryPopUp += new CancelEventHandler(this.AuthorColumnGridLkp_QueryPopUp);
			AuthorRepositoryItem.ButtonPressed += new ButtonPressedEventHandler(this.AuthorColumnGridLkp_ButtonPressed);
			IllustratorRepositoryItem.QueryPopUp += new CancelEventHandler(this.IllustratorGridLkp_QueryPopUp);
			IllustratorRepositoryItem.ButtonPressed += new ButtonPressedEventHandler(this.IllustratorGridLkp_ButtonPressed);
			PublisherRepositoryItem.QueryPopUp += new CancelEventHandler(this.PublisherGridLkp_QueryPopUp);
			PublisherRepositoryItem.ButtonPressed += new ButtonPressedEventHandler(this.PublisherGridLkp_ButtonPressed);
			LibCatNoRepositoryItem.QueryPopUp += new CancelEventHandler(this.LibCatNoGridLkp_QueryPopUp);
			LibCatNoRepositoryItem.ButtonPressed += new ButtonPressedEventHandler(this.LibCatNoGridLkp_ButtonPressed);
			DeweyNoRepositoryItem.QueryPopUp += new CancelEventHandler(this.DeweyNoGridLkp_QueryPopUp);
			DeweyNoRepositoryItem.ButtonPressed += new ButtonPressedEventHandler(this.DeweyNoGridLkp_ButtonPressed);
			// The DOI item has a single button, so it only gets a ButtonPressed handler, one that
			// opens a link.
			DOIRepositoryItem.ButtonPressed += new ButtonPressedEventHandler(this.DOIRepositoryItem_ButtonPressed);
			LocationRepositoryItem.QueryPopUp += new CancelEventHandler(this.LocationGridLkp_QueryPopUp);
			LocationRepositoryItem.ButtonPressed += new ButtonPressedEventHandler(this.LocationGridLkp_ButtonPressed);
			TagTextRepositoryItem.QueryPopUp += new CancelEventHandler(this.TagTextGridLkp_QueryPopUp);
			TagTextRepositoryItem.ButtonPressed += new ButtonPressedEventHandler(this.TagTextComboBoxGridLkp_ButtonPressed);
			

			// When the code table mappings change, the edited data and the search list are
			// cleared, and the combo permissions are applied again.
			this.tableMappingsChangedHandler = new CodeDataSetRules.TableMappingsChangedEventHandler(
				delegate(object sender, EventArgs e)
				{
					this.ClearData();
					this.publicationSeekDataSet.Clear();
					ConfigColl();
				});
			CodeDataSetRules.TableMappingsChanged += this.tableMappingsChangedHandler;
		}

		
		/// <summary>
		/// SetDetailRules and SplitProportion are set before base.OnLoad, so the base load already
		/// runs with this form's rules and split.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.SetDetailRules(this.rules);
			this.SplitProportion = 0.5f;
			base.OnLoad(e);

			// Points the binding sources in icContainer at dsCode.
			Caltevan.Windows.Forms.DataBinding.RebindBindingSource(this.icContainer, this.dsCode);

			// Begin - Perfomance Tuning
			Caltevan.Data.Rules.DataTableRules.ClearColProps(this.publicationDataSet.PublicationTable.ColDocContent);
			// With the document content column cleared this way, ShowDocumentBase loads the bytes
			// from the database when the row holds DBNull.
			Caltevan.Data.Rules.DataTableRules.SetColGet(this.publicationDataSet.PublicationTable.ColDocContent, false);
			// End - Perfomance Tuning

			// prepare the data
			this.rules.PrepareData(publicationDataSet, false);

			// special configuration that require DB-connected LookUp tables
			this.TagGridControl.ForceInitialize();

			// The publication-type list shows only PublType codes of the user's collection,
			// ordered by ColSortSeq.
			int collid = UserCredDataSetRules.CollID(Pellavo.Data.Rules.StaticDataSet.UserCred);
			this.PublicationTypeIDBindingSource.Filter = CodeListTableRules.Filter(dsCode.CodeListTable, CodeListType.PublType, collid);
			this.PublicationTypeIDBindingSource.Sort = dsCode.CodeListTable.ColSortSeq.ColumnName;

			base.ShowMaxSearch = false;
			// Sets up fast search on the list view's key columns. PrepSearchFieldsAndSort calls it
			// again on the search row's table.
			AddExpressions(this.publicationSeekDataSet.Publication01View);

			// Sizes the detail panel to fit its rows: row count times (first row height + 1), plus
			// 7, plus the header height. For example, 12 rows of 18 pixels with a 25-pixel header
			// give 12*19+7+25 = 260.
			this.pnlDetail.Height = Utility.GetVGridRowCount(this.vertGrid.Rows) *
				(this.vertGrid.Rows[0].Height + 1) + 7 + this.headerPanel2.Height;

			// Must run after the role data is available. The mappings-changed handler calls it
			// again.
			ConfigColl();

			this.actDelete.Text = StringResources.GetString(116656324);

			// enable action after load complete
			base.EnableActions = true;

			// focus
			base.FocusDataKeyRow();
		}

		/// <summary>
		/// Applies the collection-dependent editor settings. It is called from OnLoad and from the
		/// table-mappings handler.
		/// </summary>
		protected void ConfigColl()
		{
			this.ConfigComboListEdit();
		}


		/// <summary>
		/// One check on ReadWrite rights for this class turns the replace option of all seven
		/// free-text combos on or off together.
		/// </summary>
		private void ConfigComboListEdit()
		{
			bool hasseldata = UserCredDataSetRules.IsUserInRole(
					Pellavo.Data.Rules.StaticDataSet.UserCred, thisClass, AccessLevel.ReadWrite);

			Utility.EnableReplaceCombo(AuthorRepositoryItem, hasseldata);
			Utility.EnableReplaceCombo(IllustratorRepositoryItem, hasseldata);
			Utility.EnableReplaceCombo(PublisherRepositoryItem, hasseldata);
			Utility.EnableReplaceCombo(LibCatNoRepositoryItem, hasseldata);
			Utility.EnableReplaceCombo(DeweyNoRepositoryItem, hasseldata);
			Utility.EnableReplaceCombo(LocationRepositoryItem, hasseldata);
			Utility.EnableReplaceCombo(TagTextRepositoryItem, hasseldata);

		}

		/// <summary>
		/// Groups are collapsed before the form is shown as a lookup popup.
		/// </summary>
		public override System.Data.DataRow ShowAsPopup(IWin32Window owner, object datakey, bool returndata)
		{
			this.gridView.CollapseAllGroups();
			return base.ShowAsPopup(owner, datakey, returndata);
		}

		public override DataRow ShowAsPopup(IWin32Window owner, object[] datakeys)
		{
			this.gridView.CollapseAllGroups();
			return base.ShowAsPopup(owner, datakeys);
		}


		/// <summary>
		/// The dt argument is not consulted. A change in either the publication table or its tag
		/// table counts, so an edited tag alone also reports pending changes.
		/// </summary>
		public override bool HasDataChanges(System.Data.DataTable dt)
		{
			return (DataSetRules.HasChanges(this.publicationDataSet.PublicationTable, true) ||
				DataSetRules.HasChanges(this.publicationDataSet.PublicationTagTable, true));
		}

		/// <summary>
		/// Rolls back both tables. Any exception thrown while doing so is discarded.
		/// </summary>
		public override void RejectChanges(System.Data.DataTable dt)
		{
			try
			{
				this.publicationDataSet.PublicationTable.RejectChanges();
				this.publicationDataSet.PublicationTagTable.RejectChanges();
			}
			catch
			{ }
		}

		
		/// <summary>
		/// Deletes the record shown in the vertical grid, taking its ID from the first row of the
		/// bound table. It returns false on cancel, on a failed delete or on an exception, and true
		/// only when the rules report success.
		/// </summary>
		protected override bool DeleteData()
		{
			PublicationTable dt = Caltevan.Windows.Forms.DataBinding.CurrentDataTable(
				this.vertGrid.DataSource) as PublicationTable;
			this.vertGrid.CloseEditor();
			this.ShowMessage();

			bool isdeleted = false;

			using (PublicationDeleteForm fm = new PublicationDeleteForm())
			{
				// The dialog receives the record ID. The NewItemId it returns after the user
				// answers Yes is passed on to rules.DeleteData.
				fm.SetItemId(System.Convert.ToInt32(dt[0].ValPublID));

				if (fm.ShowDialog(this) != DialogResult.Yes)
					return false;

				object newid = fm.NewItemId;

				try
				{
					this.ShowMessage(PanelMessageType.Info, Strings.DELETEWAIT);
					Cursor.Current = Cursors.WaitCursor;
					// The grid key is taken before the delete, because the list and the lookup
					// cache must be synced by that key after the row is gone.
					object[] gridKey = base.CreateGridListKey();

					// There are three outcomes: success, row errors set by the rules, or a plain
					// failure. Each one gets its own message.
					if (rules.DeleteData(dt.DataSet as PublicationDataSet, dt, newid))
						// do these separately
					{
						// delete from table (codeset)
						this.SyncGridList(gridKey, false);
						// Drops the row from the cached lookup table without reloading it, since
						// the record no longer exists.
						this.RemovePublicationDataRow(gridKey, false);

						this.ShowMessage(PanelMessageType.Info, Strings.DELETEOK);
						isdeleted = true;
					}
					else if (dt.HasErrors)
						this.ShowMessage(PanelMessageType.Error, Strings.DATAERROR);
					else
						this.ShowMessage(PanelMessageType.Error, Strings.DELETEERROR);
				}
				catch (Exception err)
				{
					Caltevan.Common.Logger.LogError(err);
					this.ShowMessage(PanelMessageType.Error, Strings.DELETEERROR, err.ToString());
				}
				finally
				{
					Cursor.Current = Cursors.Default;
				}

				return isdeleted;
			}

		}

		/// <summary>
		/// Repeat has no meaning here. InitializeComponent also disables and hides actRepeat.
		/// </summary>
		protected override void RepeatData()
		{
		}

		protected override void PrintList()
		{
			// Prints the list grid with the system name and the form heading as captions.
			Caltevan.XtraEditors.XtraPrinting.PrintComponent(this.gridControl, SysConfig.Value.SystemName, this.lblHeading.Text, this, true);
		}

		
		/// <summary>
		/// Copies the edited record into the search row as search criteria and returns the column
		/// to sort results by. Names and titles go through LikeValueEx. Catalogue numbers, DOI and
		/// copies use LikeValue. Trailing dots are trimmed, so "Smith, J." searches as "Smith, J".
		/// </summary>
		protected override string PrepSearchFieldsAndSort(System.Data.DataRow rwSeek, System.Data.DataRow rwOrg)
		{
			Publication01ViewRow dr = rwSeek as Publication01ViewRow;
			PublicationTableRow sr = rwOrg as PublicationTableRow;

			// The focused tag row is taken before PostEditor. PostEditor then writes any pending
			// tag text into that same row object, so the value read further down is current.
			PublicationTagTableRow dsr = this.TagGridView.GetDataRow(this.TagGridView.FocusedRowHandle) as PublicationTagTableRow;
			this.TagGridView.PostEditor();

			AddExpressions(dr.Table);

			dr.ValPublID = sr.ValPublID;
			dr.ValTitle = Caltevan.Data.Rules.Field.LikeValueEx(sr.ValTitle);
			dr.ValAuthor = Caltevan.Data.Rules.Field.LikeValueEx( // General Search Exp
				Caltevan.Data.Rules.Field.ToString(sr.ValAuthor).TrimEnd('.'));
			dr.ValIllustrator = Caltevan.Data.Rules.Field.LikeValueEx(
				Caltevan.Data.Rules.Field.ToString(sr.ValIllustrator).TrimEnd('.'));
			dr.ValPublYear = sr.ValPublYear;
						dr.ValPublTypeID = sr.ValPublTypeID;
			
			dr.ValUnpubl = sr.ValUnpubl;
			dr.ValJournalID = sr.ValJournalID;
			dr.ValBookTitle = Caltevan.Data.Rules.Field.LikeValueEx(sr.ValBookTitle);
			dr.ValPublisher = Caltevan.Data.Rules.Field.LikeValueEx(
				Caltevan.Data.Rules.Field.ToString(sr.ValPublisher).TrimEnd('.'));
			dr.ValISBN = sr.ValISBN;
			dr.ValLocation = Caltevan.Data.Rules.Field.LikeValueEx(
				Caltevan.Data.Rules.Field.ToString(sr.ValLocation).TrimEnd('.'));
			dr.ValLibCatNo = Caltevan.Data.Rules.Field.LikeValue(
				Caltevan.Data.Rules.Field.ToString(sr.ValLibCatNo).TrimEnd('.'));
			dr.ValDeweyNo = Caltevan.Data.Rules.Field.LikeValue(
				Caltevan.Data.Rules.Field.ToString(sr.ValDeweyNo).TrimEnd('.'));
			dr.ValDOI = Caltevan.Data.Rules.Field.LikeValue(
				Caltevan.Data.Rules.Field.ToString(sr.ValDOI).TrimEnd('.'));
			dr.ValCopies = Caltevan.Data.Rules.Field.LikeValue(
				Caltevan.Data.Rules.Field.ToString(sr.ValCopies).TrimEnd('.'));
			// A tag criterion is added only when a tag row is focused.
			if (dsr != null)
			{
				dr.ValTagText = Caltevan.Data.Rules.Field.LikeValueEx(dsr.ValTagText);
			}

			// Results are sorted by the full-title column of the search view.
			return dr.Table.ColTitleFull.ColumnName;
		}

		/// <summary>
		/// product search fields as specifically 
		/// </summary>
		/// <param name="dr"></param>
		private static void AddExpressions(Publication01View dr)
		{
			// Only these five columns are optimised for searching.
			DataTableRules.OptimizeTableSearch(dr, true, true,
				new DataColumn[]
				{
					dr.ColPublID,
					dr.ColAuthor,
					dr.ColTitleFull,
					dr.ColPublYear,
					dr.ColPublTypeID,
				});
		}

		/// <summary>
		/// After a successful base save, the saved record's row in the lookup cache is dropped and
		/// then reloaded from the database, so combo lists and lookups see the new values.
		/// </summary>
		protected override bool StoreData()
		{
			bool isstored = base.StoreData();
			if (isstored)
			{
				object[] gridKey = base.CreateGridListKey();
				this.RemovePublicationDataRow(gridKey, true);
			}
			return isstored;
		}

		/// <summary>
		/// Finds the row in dsCode.PublicationTable by the grid key and removes it. If reload is
		/// true, it fetches that key again. Exceptions are discarded, so a failed refresh leaves
		/// the cache as it was.
		/// </summary>
		private void RemovePublicationDataRow(object[] gridKey, bool reload)
		{
			try
			{
				DataTable lukTable = this.dsCode.PublicationTable;
				DataRow rw = lukTable.Rows.Find(gridKey);
				if (rw != null)
					lukTable.Rows.Remove(rw);

				if (reload)
					Caltevan.Data.Rules.DataTableRules.LookupData(DbConfig.DbSettings, lukTable, gridKey, null);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Builds the summary line from author, year and full title. A separator is appended to a
		/// non-empty author unless the author already ends with it, and the year gets the same
		/// separator only when present. The formatted result is trimmed.
		/// </summary>
		private void editFullText_EditValueChanged(object sender, EventArgs e)
		{
			TextEdit fulltexteditor = sender as TextEdit;
			PublicationTableRow rw = (PublicationTableRow)this.CurrentRow();
			if (fulltexteditor == null || rw == null || rw.HasErrors)
			{
				fulltexteditor.Text = string.Empty;
				return;
			}

			string textauthor = Caltevan.Data.Rules.Field.HasValue(rw.ValAuthor) ?
					Caltevan.Data.Rules.Field.ToString(rw.ValAuthor) : string.Empty;
			if (textauthor.Length > 0 && !textauthor.EndsWith(StringResources.GetString(116695956)))
				textauthor += StringResources.GetString(116695956);

			string textyear = Caltevan.Data.Rules.Field.HasValue(rw.ValPublYear) ?
				Caltevan.Data.Rules.Field.ToString(rw.ValPublYear) + StringResources.GetString(116695956) : string.Empty;

			fulltexteditor.Text = string.Format(StringResources.GetString(116695980), textauthor, textyear,
				Caltevan.Data.Rules.Field.ToString(rw.ValTitleFull)).Trim();

		}

		#region handle GridLookup
		/// <summary>
		/// Fills the list from the lookup table's author column. When FillComboList returns 0
		/// items, the popup is cancelled, so an empty list never opens.
		/// </summary>
		private void AuthorColumnGridLkp_QueryPopUp(object sender, CancelEventArgs e)
		{
			ComboBoxEdit comboBoxEdit = (ComboBoxEdit)sender;
			PublicationTable lukTable = this.dsCode.PublicationTable;
			DataColumn srcColumn = lukTable.ColAuthor;
			e.Cancel = (Utility.FillComboList(DbConfig.DbSettings, comboBoxEdit, lukTable, srcColumn) == 0);
		}

		/// <summary>
		/// Button index 1 is the replace button. It needs ReadWrite rights and a non-empty lookup
		/// table. ReplaceValues gets the table and column names plus the QueryPopUp handler, so it
		/// can refill the list afterwards.
		/// </summary>
		private void AuthorColumnGridLkp_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			if (e.Button.Index == 1)
			{

				if (
						!UserCredDataSetRules.IsUserInRole(
						Pellavo.Data.Rules.StaticDataSet.UserCred, thisClass, AccessLevel.ReadWrite))
				return;

				ComboBoxEdit comboBoxEdit = sender as ComboBoxEdit;
				PublicationTable lukTable = this.dsCode.PublicationTable;
				if (lukTable.Count == 0)
					return;
				Utility.ReplaceValues(comboBoxEdit, lukTable.TableName, lukTable.ColAuthor.ColumnName,
					new CancelEventHandler(this.AuthorColumnGridLkp_QueryPopUp), this);
			}
		}

		/// <summary>
		/// Same pattern as the author list, using the illustrator column.
		/// </summary>
		private void IllustratorGridLkp_QueryPopUp(object sender, CancelEventArgs e)
		{
			ComboBoxEdit comboBoxEdit = (ComboBoxEdit)sender;
			PublicationTable lukTable = this.dsCode.PublicationTable;
			DataColumn srcColumn = lukTable.ColIllustrator;
			e.Cancel = (Utility.FillComboList(DbConfig.DbSettings, comboBoxEdit, lukTable, srcColumn) == 0);
		}

		private void IllustratorGridLkp_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			if (e.Button.Index == 1)
			{

				if (
						!UserCredDataSetRules.IsUserInRole(
						Pellavo.Data.Rules.StaticDataSet.UserCred, thisClass, AccessLevel.ReadWrite))
				return;

				ComboBoxEdit comboBoxEdit = sender as ComboBoxEdit;
				PublicationTable lukTable = this.dsCode.PublicationTable;
				if (lukTable.Count == 0)
					return;
				Utility.ReplaceValues(comboBoxEdit, lukTable.TableName, lukTable.ColIllustrator.ColumnName,
					new CancelEventHandler(this.IllustratorGridLkp_QueryPopUp), this);
			}
		}		

		/// <summary>
		/// Same pattern, using the publisher column.
		/// </summary>
		private void PublisherGridLkp_QueryPopUp(object sender, CancelEventArgs e)
		{
			ComboBoxEdit comboBoxEdit = (ComboBoxEdit)sender;
			PublicationTable lukTable = this.dsCode.PublicationTable;
			DataColumn srcColumn = lukTable.ColPublisher;
			e.Cancel = (Utility.FillComboList(DbConfig.DbSettings, comboBoxEdit, lukTable, srcColumn) == 0);
		}

		private void PublisherGridLkp_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			if (e.Button.Index == 1)
			{
				if (
						!UserCredDataSetRules.IsUserInRole(
						Pellavo.Data.Rules.StaticDataSet.UserCred, thisClass, AccessLevel.ReadWrite))
				return;

				ComboBoxEdit comboBoxEdit = sender as ComboBoxEdit;
				PublicationTable lukTable = this.dsCode.PublicationTable;
				if (lukTable.Count == 0)
					return;
				Utility.ReplaceValues(comboBoxEdit, lukTable.TableName, lukTable.ColPublisher.ColumnName,
					new CancelEventHandler(this.PublisherGridLkp_QueryPopUp), this);
			}
		}

		/// <summary>
		/// Same pattern, using the library catalogue number column.
		/// </summary>
		private void LibCatNoGridLkp_QueryPopUp(object sender, CancelEventArgs e)
		{
			ComboBoxEdit comboBoxEdit = (ComboBoxEdit)sender;
			PublicationTable lukTable = this.dsCode.PublicationTable;
			DataColumn srcColumn = lukTable.ColLibCatNo;
			e.Cancel = (Utility.FillComboList(DbConfig.DbSettings, comboBoxEdit, lukTable, srcColumn) == 0);
		}

		private void LibCatNoGridLkp_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			if (e.Button.Index == 1)
			{
				if (
						!UserCredDataSetRules.IsUserInRole(
						Pellavo.Data.Rules.StaticDataSet.UserCred, thisClass, AccessLevel.ReadWrite))
				return;

				ComboBoxEdit comboBoxEdit = sender as ComboBoxEdit;
				PublicationTable lukTable = this.dsCode.PublicationTable;
				if (lukTable.Count == 0)
					return;
				Utility.ReplaceValues(comboBoxEdit, lukTable.TableName, lukTable.ColLibCatNo.ColumnName,
					new CancelEventHandler(this.LibCatNoGridLkp_QueryPopUp), this);
			}
		}

		/// <summary>
		/// Same pattern, using the Dewey number column.
		/// </summary>
		private void DeweyNoGridLkp_QueryPopUp(object sender, CancelEventArgs e)
		{
			ComboBoxEdit comboBoxEdit = (ComboBoxEdit)sender;
			PublicationTable lukTable = this.dsCode.PublicationTable;
			DataColumn srcColumn = lukTable.ColDeweyNo;
			e.Cancel = (Utility.FillComboList(DbConfig.DbSettings, comboBoxEdit, lukTable, srcColumn) == 0);
		}

		private void DeweyNoGridLkp_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			if (e.Button.Index == 1)
			{
				if (
						!UserCredDataSetRules.IsUserInRole(
						Pellavo.Data.Rules.StaticDataSet.UserCred, thisClass, AccessLevel.ReadWrite))
				return;

				ComboBoxEdit comboBoxEdit = sender as ComboBoxEdit;
				PublicationTable lukTable = this.dsCode.PublicationTable;
				if (lukTable.Count == 0)
					return;
				Utility.ReplaceValues(comboBoxEdit, lukTable.TableName, lukTable.ColDeweyNo.ColumnName,
					new CancelEventHandler(this.DeweyNoGridLkp_QueryPopUp), this);
			}
		}

		/// <summary>
		/// Opens the DOI as a link by putting a fixed resource prefix in front of the trimmed
		/// value. Nothing happens when the field is empty.
		/// </summary>
		private void DOIRepositoryItem_ButtonPressed(object sender, ButtonPressedEventArgs e)
		{
			try
			{
				ButtonEdit editor = (ButtonEdit)sender;
				// open url
				if (e.Button.Equals(editor.Properties.Buttons[0]))
				{
					string url = Caltevan.Data.Rules.Field.ToString(editor.EditValue);
					if (url.Length > 0)
						Utility.OpenURL(StringResources.GetString(116695998) + url.Trim());
				}
			}
			catch (Exception err)
			{
				this.ShowMessage(PanelMessageType.Error, Strings.SYSTEMERROR, err.ToString());
			}
		}

		/// <summary>
		/// Same pattern, using the location column.
		/// </summary>
		private void LocationGridLkp_QueryPopUp(object sender, CancelEventArgs e)
		{
			ComboBoxEdit comboBoxEdit = (ComboBoxEdit)sender;
			PublicationTable lukTable = this.dsCode.PublicationTable;
			DataColumn srcColumn = lukTable.ColLocation;
			e.Cancel = (Utility.FillComboList(DbConfig.DbSettings, comboBoxEdit, lukTable, srcColumn) == 0);
		}

		private void LocationGridLkp_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			if (e.Button.Index == 1)
			{
				if (
						!UserCredDataSetRules.IsUserInRole(
						Pellavo.Data.Rules.StaticDataSet.UserCred, thisClass, AccessLevel.ReadWrite))
				return;

				ComboBoxEdit comboBoxEdit = sender as ComboBoxEdit;
				PublicationTable lukTable = this.dsCode.PublicationTable;
				if (lukTable.Count == 0)
					return;
				Utility.ReplaceValues(comboBoxEdit, lukTable.TableName, lukTable.ColLocation.ColumnName,
					new CancelEventHandler(this.LocationGridLkp_QueryPopUp), this);
			}
		}



		/// <summary>
		/// Tag suggestions come from the tag rows loaded in publicationDataSet, not from the dsCode
		/// cache.
		/// </summary>
		private void TagTextGridLkp_QueryPopUp(object sender, CancelEventArgs e)
		{
			ComboBoxEdit comboBoxEdit = (ComboBoxEdit)sender;
			PublicationTagTable lukTable = this.publicationDataSet.PublicationTagTable;
			DataColumn srcColumn = lukTable.ColTagText;
			e.Cancel = (Utility.FillComboList(DbConfig.DbSettings, comboBoxEdit, lukTable, srcColumn) == 0);
		}

		#endregion

		/// <summary>
		/// Opens the URL exactly as typed, and only when button 0 is pressed and the field is not
		/// empty.
		/// </summary>
		private void URLEditButtonListGridSpy_ButtonPressed(object sender, ButtonPressedEventArgs e)
		{
			try
			{
				ButtonEdit editor = (ButtonEdit)sender;
				// open url
				if (e.Button.Equals(editor.Properties.Buttons[0]))
				{
					string url = Caltevan.Data.Rules.Field.ToString(editor.EditValue);
					if (url.Length > 0)
						Utility.OpenURL(url);
				}
			}
			catch (Exception err)
			{
				this.ShowMessage(PanelMessageType.Error, Strings.SYSTEMERROR, err.ToString());
			}
		}

		/// <summary>
		/// Buttons 0, 1 and 2 are attach, delete and view, in the order InitializeComponent adds
		/// them. After attach or delete, the editor value is reloaded from the row, which fires
		/// EditValueChanging and refreshes the button state.
		/// </summary>
		private void FileNameRepositoryItem_ButtonPressed(object sender, ButtonPressedEventArgs e)
		{
			try
			{
				ButtonEdit editor = (ButtonEdit)sender;
				if (e.Button.Equals(editor.Properties.Buttons[0]))
				{
					PublicationTableRow rw = this.CurrentRow() as PublicationTableRow;
					if (rw != null)
					{
						this.ContentRepositoryItemBrowse(rw);
						editor.EditValue = Caltevan.Data.Rules.Field.ToString(rw.ValDocFilename);
					}
				}
				else if (e.Button.Equals(editor.Properties.Buttons[1]))
				{
					PublicationTableRow rw = this.CurrentRow() as PublicationTableRow;
					if (rw != null)
					{
						this.ContentRepositoryItemDelete(rw);
						editor.EditValue = Caltevan.Data.Rules.Field.ToString(rw.ValDocFilename);
					}
				}
				else if (e.Button.Equals(editor.Properties.Buttons[2]))
				{
					PublicationTableRow rw = this.CurrentRow() as PublicationTableRow;
					if (rw != null)
						this.ContentRepositoryItemView(rw);
				}
			}
			catch (Exception err)
			{
				this.ShowMessage(PanelMessageType.Error, Strings.SYSTEMERROR, err.ToString());
			}
		}

		/// <summary>
		/// The file name is cleared so the dialog opens with nothing preselected. An executable
		/// file raises NotSupportedException in ContentRepositoryItemUpdate, which is shown as a
		/// file-type error.
		/// </summary>
		private void ContentRepositoryItemBrowse(PublicationTableRow rw)
		{
			this.ShowMessage();
			this.OpenFileDialog.FileName = string.Empty;
			if (this.OpenFileDialog.ShowDialog(this) != DialogResult.OK)
				return;

			try
			{
				this.ContentRepositoryItemUpdate(rw, this.OpenFileDialog.FileName);
			}
			catch (System.NotSupportedException)
			{
				this.ShowMessage(PanelMessageType.Error, Strings.FILETYPEERROR);
			}
			catch (Exception ex)
			{
				this.ShowMessage(PanelMessageType.Error, Strings.SETERROR, ex.ToString());
			}
		}

		/// <summary>
		/// Only a pure Alt or Ctrl modifier counts. Ctrl+Shift+V is not caught here.
		/// </summary>
		private void ContentRepositoryItem_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Modifiers == Keys.Alt || e.Modifiers == Keys.Control)
				if (e.KeyCode == Keys.V)
				{
					e.Handled = true;
					this.PasteContentData();
				}
		}

		private void PasteContentData()
		{
			// The active editor is closed first, so the document fields are set on the row with no
			// editor open on them.
			this.vertGrid.CloseEditor();
			this.ContentRepositoryItemProcess(Clipboard.GetDataObject());
		}

		private void ContentRepositoryItem_DragDrop(object sender, DragEventArgs e)
		{
			this.ContentRepositoryItemProcess(e.Data);
		}

		/// <summary>
		/// Formats are tried in a fixed order: device-independent bitmap, bitmap, file list, then
		/// RTF, Unicode text, text and string. The first one present wins. Generated names are a
		/// resource prefix, a timestamp and an extension.
		/// </summary>
		private void ContentRepositoryItemProcess(IDataObject dataObject)
		{
			PublicationTableRow rw = this.CurrentRow() as PublicationTableRow;
			if (rw == null)
				return;
			// The old document is cleared first, and put back when a paste yields no usable data.
			object oldFilename = rw.ValDocFilename;
			object oldContent = rw.ValDocContent;
			object oldType = rw.ValDocType;
			rw.ValDocFilename = System.Convert.DBNull;
			rw.ValDocContent = System.Convert.DBNull;
			rw.ValDocType = System.Convert.DBNull;

			try
			{
				if (dataObject.GetDataPresent(DataFormats.Dib))
				{
					string extension = StringResources.GetString(116656343);
					byte[] data = Pellavo.Data.Rules.ImageHandler.ImageToByteArray(
						Utility.DibToImage(((System.IO.MemoryStream)dataObject.GetData(DataFormats.Dib)).ToArray()), extension);
					// Image data of 10 bytes or less is ignored, and the finally block then
					// restores the old document.
					if (data.Length > 10)
						ContentRepositoryItemUpdate(rw, data, StringResources.GetString(116656360) + DateTime.Now.ToString(StringResources.GetString(116656383)) + extension);
				}
				else if (dataObject.GetDataPresent(DataFormats.Bitmap))
				{
					string extension = StringResources.GetString(116656343);
					byte[] data = Pellavo.Data.Rules.ImageHandler.ImageToByteArray(
						dataObject.GetData(DataFormats.Bitmap) as Image, extension);
					if (data.Length > 10)
						ContentRepositoryItemUpdate(rw, data, StringResources.GetString(116656360) + DateTime.Now.ToString(StringResources.GetString(116656383)) + extension);
				}
				else if (dataObject.GetDataPresent(DataFormats.FileDrop))
				{
					// Only the first file of a multi-file drop is taken.
					string[] fileList = (string[])dataObject.GetData(DataFormats.FileDrop);
					this.ContentRepositoryItemUpdate(rw, fileList[0]);
				}
				else
				{
					byte[] data = null;
					string extension = StringResources.GetString(116656901);
					if (dataObject.GetDataPresent(DataFormats.Rtf))
					{
						// RTF text is stored as ASCII bytes with its own extension, while other
						// text formats become UTF-16 bytes.
						data = System.Text.Encoding.ASCII.GetBytes(
							dataObject.GetData(DataFormats.Rtf) as string);
						extension = StringResources.GetString(116656926);
					}
					else if (dataObject.GetDataPresent(DataFormats.UnicodeText))
						data = ContentRepositoryItemUnicodeData(
							dataObject.GetData(DataFormats.UnicodeText) as string);
					else if (dataObject.GetDataPresent(DataFormats.Text))
						data = ContentRepositoryItemUnicodeData(
							dataObject.GetData(DataFormats.Text) as string);
					else if (dataObject.GetDataPresent(DataFormats.StringFormat))
						data = ContentRepositoryItemUnicodeData(
							dataObject.GetData(DataFormats.StringFormat) as string);

					// This return still runs the finally block, which restores the previous
					// document because the file name is empty.
					if (data == null || data.Length <= 10)
						return;
					ContentRepositoryItemUpdate(rw, data, StringResources.GetString(116656915) + DateTime.Now.ToString(StringResources.GetString(116656383)) + extension);
				}
			}
			catch (System.NotSupportedException)
			{
				this.ShowMessage(PanelMessageType.Error, Strings.FILETYPEERROR);
			}
			catch (Exception ex)
			{
				this.ShowMessage(PanelMessageType.Error, Strings.SETERROR, ex.ToString());
			}
			finally
			{
				// A file name is set only on success. After an error, a too-large file or unusable
				// data, the old file name, content and type are put back.
				if (!Field.HasValue(rw.ValDocFilename))
				{
					rw.ValDocFilename = oldFilename;
					rw.ValDocContent = oldContent;
					rw.ValDocType = oldType;
				}
			}
		}

		/// <summary>
		/// Any drag with at least one format is offered as a copy. Whether the data is usable is
		/// decided only on drop.
		/// </summary>
		private void ContentRepositoryItem_DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetFormats().Length > 0)
				e.Effect = DragDropEffects.Copy;
		}


		/// <summary>
		/// Rejects any file that GetExeType does not report as non-executable, then reads the whole
		/// file into memory. Only the bare name is stored, and the type is the extension with its
		/// dot, so "C:\docs\paper.pdf" becomes "paper.pdf" and ".pdf".
		/// </summary>
		private void ContentRepositoryItemUpdate(PublicationTableRow rw, string fileName)
		{
			if ((Pellavo.Data.Rules.ShellFileInfo.GetExeType(fileName) !=
				Pellavo.Data.Rules.ShellFileInfo.ShellFileType.NonExecutable))
				throw new NotSupportedException();

			FileInfo finfo = new FileInfo(fileName);
			byte[] data = null;
			using (FileStream fstream = finfo.OpenRead())
			{
				if (fstream.Length > int.MaxValue)
				{
					// The row is left unchanged, so a caller in ContentRepositoryItemProcess ends
					// up restoring the old document.
					this.ShowMessage(PanelMessageType.Error, Strings.FILEMAXSIZEERRFormat(finfo.Name));
					return;
				}
				int length = (int)fstream.Length;
				data = new byte[length];
				fstream.Read(data, 0, length);
			}
			rw.ValDocFilename = Path.GetFileName(fileName);
			rw.ValDocContent = data;
			rw.ValDocType = Path.GetExtension(fileName);
		}

		/// <summary>
		/// Stores generated clipboard data. A null array leaves the row unchanged.
		/// </summary>
		private static void ContentRepositoryItemUpdate(PublicationTableRow rw, byte[] data, string filename)
		{
			if (data == null)
				return;
			if (data.Length > int.MaxValue) // splitter for maximum capacity field
				return;
			rw.ValDocFilename = filename;
			rw.ValDocContent = data;
			rw.ValDocType = Path.GetExtension(filename);
		}

		/// <summary>
		/// Copies the string's chars as raw UTF-16 bytes, two per char. A 5-char string gives
		/// exactly 10 bytes, which the caller's length check rejects, so text needs at least 6
		/// chars.
		/// </summary>
		private static byte[] ContentRepositoryItemUnicodeData(string rtf)
		{
			byte[] data = new byte[rtf.Length * 2];
			Buffer.BlockCopy(rtf.ToCharArray(), 0, data, 0, data.Length);
			return data;
		}

		/// <summary>
		/// Clears all three document fields, but only after the confirmation dialog returns Yes.
		/// </summary>
		private void ContentRepositoryItemDelete(PublicationTableRow rw)
		{
			this.ShowMessage();
			using (MsgForm fmMsg = new MsgForm())
			{
				fmMsg.ShowIcon = MessageBoxIcon.Exclamation;
				fmMsg.ShowMsg = Strings.CONFIRMDELDOC;
				fmMsg.ShowDesc = Strings.DELDOC;
				fmMsg.ShowDescBackColor = System.Drawing.SystemColors.Info;
				fmMsg.ShowButtons = MessageBoxButtons.OKCancel;
				if (fmMsg.ShowDialog(this) != DialogResult.Yes)
					return;
			}

			rw.ValDocFilename = System.Convert.DBNull;
			rw.ValDocContent = System.Convert.DBNull;
			rw.ValDocType = System.Convert.DBNull;
		}

		/// <summary>
		/// Shows the wait cursor while the document is written and started. Type errors and other
		/// errors are reported on the panel.
		/// </summary>
		private void ContentRepositoryItemView(PublicationTableRow rw)
		{
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				ShowDocumentBase(rw, this);
			}
			catch (System.NotSupportedException)
			{
				this.ShowMessage(PanelMessageType.Error, Strings.FILETYPEERROR);
			}
			catch (Exception err)
			{
				Logger.LogError(err);
				this.ShowMessage(PanelMessageType.Error, Strings.GETERROR, err.ToString());
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Public and static, so other forms can open a publication's document under their own
		/// parent control. It returns without doing anything when the row has no file name.
		/// </summary>
		public static void ShowDocumentBase(PublicationTableRow rw, Control parent)
		{

			if (!Caltevan.Data.Rules.Field.HasValue(rw.ValDocFilename))
				return;

			byte[] content;
			// When the content was not loaded with the row, a new row with the same ID is filled
			// from the database just for the bytes.
			if (rw.ValDocContent == System.DBNull.Value)
			{
				PublicationTableRow docrw = rw.Table.NewRow();
				docrw.ValPublID = rw.ValPublID;
				PublicationTableRules.GetDocument(DbConfig.DbSettings, docrw);
				content = (byte[])docrw.ValDocContent;
			}
			else
				content = (byte[])rw.ValDocContent;

			// The file goes to a per-system subfolder of the temp path, under the stored file
			// name.
			string fileName = Path.Combine(Path.GetTempPath(), SysConfig.Value.SystemCode);
			Directory.CreateDirectory(fileName);
			fileName = Path.Combine(fileName, Caltevan.Data.Rules.Field.ToString(rw.ValDocFilename));
			FileInfo finfo = new FileInfo(fileName);

			// A previous copy is made writable and deleted. This is needed because it was marked
			// read-only when last shown. Failures here are ignored, and the Create open below then
			// decides.
			if (finfo.Exists)
			{
				try
				{
					finfo.Attributes = FileAttributes.Normal;
					finfo.Delete();
				}
				catch
				{
					;
				}
			}
			using (FileStream fstream = finfo.Open(FileMode.Create, FileAccess.Write))
			{
				fstream.Write(content, 0, content.Length);
			}

			// The written file is checked again. An executable type is deleted and rejected with
			// NotSupportedException, which callers report as a file-type error.
			if (Pellavo.Data.Rules.ShellFileInfo.GetExeType(fileName) !=
				Pellavo.Data.Rules.ShellFileInfo.ShellFileType.NonExecutable)
			{
				try
				{
					finfo.Attributes = FileAttributes.Normal;
					finfo.Delete();
				}
				catch
				{;}
				throw new NotSupportedException();
			}

			// The temp copy is read-only, so edits made in the opened program do not silently
			// alter it.
			finfo.Attributes = FileAttributes.ReadOnly;

			// Starts the file by name with an error dialog owned by the parent. Disposing the
			// Process object afterwards does not stop the program that was started.
			using (Process process = new Process())
			{
				process.StartInfo.FileName = fileName;
				process.StartInfo.ErrorDialog = true;
				process.StartInfo.ErrorDialogParentHandle = parent.Handle;
				process.SynchronizingObject = parent;
				process.EnableRaisingEvents = true;
				process.Start();
			}
		}

		/// <summary>
		/// Rows never saved (RowState Added) are deleted without asking and without a message. In
		/// that state, Delete removes them from the table outright. Saved rows need confirmation
		/// and are only marked deleted until the next store.
		/// </summary>
		protected virtual void DeleteTagRow(ColumnView cv)
		{
			System.Data.DataRow rw = XtraGrid.GetFocusedGridRow(cv);
			cv.GridControl.Focus();
			if (rw == null)
				return;

			bool hasSaveData = !(rw.RowState == DataRowState.Added);

			if (hasSaveData)
			{
				using (MsgForm fmMsg = new MsgForm())
				{
					fmMsg.ShowIcon = MessageBoxIcon.Exclamation;
					fmMsg.ShowMsg = Strings.CONFIRMDELETE;
					fmMsg.ShowDesc = Strings.DELLINE;
					fmMsg.ShowDescBackColor = System.Drawing.SystemColors.Info;
					fmMsg.ShowButtons = MessageBoxButtons.OKCancel;
					if (fmMsg.ShowDialog(this) != DialogResult.Yes)
						return;
				}
			}

			try
			{
				rw.Delete();
				if (hasSaveData)
					this.ShowMessage(PanelMessageType.Info, Strings.DELDATA);
			}
			catch (Exception ex)
			{
				this.ShowMessage(PanelMessageType.Error, Strings.SETERROR, ex.ToString());
			}
		}

		/// <summary>
		/// Marks the three category rows, so their headings show whether their child rows hold
		/// data.
		/// </summary>
		protected override void IndicateRowData()
		{
			BaseGridSplitForm.IndicateVGridRowData(AcademicPublicationCategoryRow);
			BaseGridSplitForm.IndicateVGridRowData(PublicationOtherinfoheadCategoryRow);
			BaseGridSplitForm.IndicateVGridRowData(PublicationTagsheadingCategoryRow);
		}


		private void LookGrid_GotFocus(object sender, EventArgs e)
		{
			this.BindModFields();
		}

		/// <summary>
		/// While the tag grid has focus, two form properties are bound to the tag grid's data
		/// source instead of the record. Existing bindings are removed first, because adding a
		/// second binding for the same property throws.
		/// </summary>
		protected override void BindModFields()
		{
			if (this.TagGridView.IsFocusedView == true)
			{
				// clear existing bindings
				string bindProperty = StringResources.GetString(116658684);
				string modProperty = StringResources.GetString(116682714);
				try
				{
					if (this.DataBindings[bindProperty] != null)
						this.DataBindings.Remove(this.DataBindings[bindProperty]);
					if (this.DataBindings[modProperty] != null)
						this.DataBindings.Remove(this.DataBindings[modProperty]);
				}
				catch { ;}

				// clear current display
				this.ShowModified(string.Empty, string.Empty);

				object ds = this.TagGridControl.DataSource;
				if (ds == null)
					return;
				try
				{
					string bindfield = StringResources.GetString(116682677);
					this.DataBindings.Add(bindProperty, ds, bindfield);
					bindfield = StringResources.GetString(116682714);
					this.DataBindings.Add(modProperty, ds, bindfield);
					return;
				}
				catch (Exception ex)
				{
					// A failed binding is discarded, and the modified display stays empty.
					ex.ToString();
				}
			}
			else
				base.BindModFields();
		}

		private void actTagAdd_Execute(object sender, EventArgs e)
		{
			XtraGrid.InsertGridRow(this.TagGridView);
		}

		private void actTagAdd_Update(object sender, EventArgs e)
		{
			// Adding a tag needs Add rights for this class.
			bool hasaddperm = UserCredDataSetRules.IsUserInRole(
				Pellavo.Data.Rules.StaticDataSet.UserCred, thisClass, AccessLevel.Add);         // check for adding
			((Caltevan.Windows.Forms.Action)sender).Enabled = hasaddperm;
		}

		private void actTagDelete_Execute(object sender, EventArgs e)
		{
			DeleteTagRow(this.TagGridView);
		}

		private void actTagDelete_Update(object sender, EventArgs e)
		{
			// Deleting a tag needs ReadWrite rights and at least one tag row.
			bool hasdelperm = UserCredDataSetRules.IsUserInRole(
				Pellavo.Data.Rules.StaticDataSet.UserCred, thisClass, AccessLevel.ReadWrite);
			((Caltevan.Windows.Forms.Action)sender).Enabled = hasdelperm && this.TagGridView.DataRowCount > 0;
		}

		/// <summary>
		/// actViewDoc runs the clipboard paste into the document fields.
		/// </summary>
		private void actViewDocCopy_Execute(object sender, EventArgs e)
		{
			this.PasteContentData();
		}

		/// <summary>
		/// Enabled whenever the clipboard holds text, an image, audio or a file list.
		/// </summary>
		private void actViewDocCopy_Update(object sender, EventArgs e)
		{
			((Caltevan.Windows.Forms.Action)sender).Enabled =
				System.Windows.Forms.Clipboard.ContainsText() ||
				System.Windows.Forms.Clipboard.ContainsImage() ||
				System.Windows.Forms.Clipboard.ContainsAudio() ||
				System.Windows.Forms.Clipboard.ContainsFileDropList();
		}		

		/// <summary>
		/// Replace for tag text, with the same rights and empty-table checks as the other combos.
		/// </summary>
		private void TagTextComboBoxGridLkp_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			if (e.Button.Index == 1)
			{
				if (
						!UserCredDataSetRules.IsUserInRole(
						Pellavo.Data.Rules.StaticDataSet.UserCred, thisClass, AccessLevel.ReadWrite))
				return;

				ComboBoxEdit comboBoxEdit = sender as ComboBoxEdit;
				PublicationTagTable lukTable = this.publicationDataSet.PublicationTagTable;
				if (lukTable.Count == 0)
					return;
				Utility.ReplaceValues(comboBoxEdit, lukTable.TableName, lukTable.ColTagText.ColumnName,
					new CancelEventHandler(this.TagTextGridLkp_QueryPopUp), this);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Unsubscribes from the static event before the form goes away. Otherwise a later
				// mappings change would still call this form's handler.
				CodeDataSetRules.TableMappingsChanged -= this.tableMappingsChangedHandler;
				if (this.icContainer != null)
					this.icContainer.Dispose();
			}
			if (disposing && this.journalfm != null)
			{
				this.journalfm.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The file-name item gets three buttons in the order attach, delete,
		/// view, matching the indices the handlers use. That item is read-only, so a document
		/// changes only through those buttons, a paste or a drop. Both datasets are created with
		/// EnforceConstraints off.
		/// </summary>
		private void InitializeComponent()
		{
			this.icContainer = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PublicationForm));
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
			this.VolumeSourceRow = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.PagesSourceRow = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.PublPlaceSourceRow = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.ISBNSourceRow = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.ISBNRepositoryItem = new Caltevan.XtraEditors.RepositoryItemInputEdit();
			this.AuthorSourceRow = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.AuthorRepositoryItem = new Caltevan.XtraEditors.RepositoryItemComboBoxEx();
			this.PublYearSourceRow = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.PublYearRepositoryItem = new Caltevan.XtraEditors.RepositoryItemInputEdit();
			this.PubTypeNameSourceRow = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.PublTypeIDRepositoryItem = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
			this.PublicationTypeIDBindingSource = new System.Windows.Forms.BindingSource(this.icContainer);
			this.UnpublSourceRow = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.UnpublRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.PubIDSourceRow = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.PubIDRepositoryItem = new Caltevan.XtraEditors.RepositoryItemInputEdit();
			this.LibCatNoSourceRow = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.LibCatNoRepositoryItem = new Caltevan.XtraEditors.RepositoryItemComboBoxEx();
			this.LocationSourceRow = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.LocationRepositoryItem = new Caltevan.XtraEditors.RepositoryItemComboBoxEx();
			this.CopiesSourceRow = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.publicationDataSet = new Pellavo.Data.Common.PublicationDataSet();
			this.publicationSeekDataSet = new Pellavo.Data.Common.PublicationSeekDataSet();
			this.PublicationBindingSource = new System.Windows.Forms.BindingSource(this.icContainer);
			this.PublicationSeekBindingSource = new System.Windows.Forms.BindingSource(this.icContainer);
			this.PublIDColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.TitleColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.AuthorColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.PublYearColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.PublIDRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.TitleRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.JournalIDRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.JournalIDRepositoryItem = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
			this.JournalIDBindingSource = new System.Windows.Forms.BindingSource(this.icContainer);
			this.EditionRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.SubtitleRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.MemoRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
			this.PublisherRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.PublisherRepositoryItem = new Caltevan.XtraEditors.RepositoryItemComboBoxEx();
			this.ShortNameRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.URLRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.URLRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.CommentsRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.CommentsRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
			this.VolumePagesRow = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.PublPlaceISBNRow = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.BookTitleRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.PersistentRepositoryList = new DevExpress.XtraEditors.Repository.PersistentRepository(this.icContainer);
			this.FileNameRepositoryItem = new Caltevan.XtraEditors.RepositoryItemButtonInputEdit();
			this.pmnPublDocument = new System.Windows.Forms.ContextMenuStrip(this.icContainer);
			this.pmiTitleURLView = new System.Windows.Forms.ToolStripMenuItem();
			this.TagTextRepositoryItem = new Caltevan.XtraEditors.RepositoryItemComboBoxEx();
			this.DOIRepositoryItem = new Caltevan.XtraEditors.RepositoryItemButtonInputEdit();
			this.DOIInfoRepositoryItem = new Caltevan.XtraEditors.RepositoryItemInputEdit();
			this.DeweyNoRepositoryItem = new Caltevan.XtraEditors.RepositoryItemComboBoxEx();
			this.IllustratorRepositoryItem = new Caltevan.XtraEditors.RepositoryItemComboBoxEx();
			this.AcademicPublicationCategoryRow = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
			this.PublicationOtherinfoheadCategoryRow = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
			this.AuthorYearRow = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.FileRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.PublTypeUnpublRow = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.PublicationTagsheadingCategoryRow = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
			this.CatalogRow = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.DeweyNoSourceRow = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.DOIRow = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.DOISourceRow = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.DOIInfoSourceRow = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.LocationRow = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.PublTypeIDColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.pnlTagRight = new Caltevan.Windows.Forms.Panel();
			this.TagGridControl = new DevExpress.XtraGrid.GridControl();
			this.TagGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.TagTextIDColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.TagPublIDColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.TagTextColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.pnlTagHead = new Caltevan.Windows.Forms.HeaderPanel();
			this.btnTagDelete = new DevExpress.XtraEditors.SimpleButton();
			this.btnTagAdd = new DevExpress.XtraEditors.SimpleButton();
			this.lblTagHeading = new System.Windows.Forms.Label();
			this.actTag = new Caltevan.Windows.Forms.ActionList(this.icContainer);
			this.actViewDoc = new Caltevan.Windows.Forms.Action(this.icContainer);
			this.actTagDelete = new Caltevan.Windows.Forms.Action(this.icContainer);
			this.actTagAdd = new Caltevan.Windows.Forms.Action(this.icContainer);
			this.IllustratorRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.PublicationTagTableBindingSource = new System.Windows.Forms.BindingSource(this.icContainer);
			((System.ComponentModel.ISupportInitialize)(this.dsCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.vertGrid)).BeginInit();
			this.pnlRightTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.editFullText.Properties)).BeginInit();
			this.pnlRight.SuspendLayout();
			this.pnlDetail.SuspendLayout();
			this.headerPanel1.SuspendLayout();
			this.pnlTopRightL.SuspendLayout();
			this.headerPanel2.SuspendLayout();
			this.headerPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.editTemp.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ISBNRepositoryItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AuthorRepositoryItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PublYearRepositoryItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PublTypeIDRepositoryItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PublicationTypeIDBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UnpublRepositoryItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PubIDRepositoryItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LibCatNoRepositoryItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LocationRepositoryItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.publicationDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.publicationSeekDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PublicationBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PublicationSeekBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.JournalIDRepositoryItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.JournalIDBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MemoRepositoryItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PublisherRepositoryItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.URLRepositoryItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CommentsRepositoryItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.FileNameRepositoryItem)).BeginInit();
			this.pmnPublDocument.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.TagTextRepositoryItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DOIRepositoryItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DOIInfoRepositoryItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DeweyNoRepositoryItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.IllustratorRepositoryItem)).BeginInit();
			this.pnlTagRight.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.TagGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TagGridView)).BeginInit();
			this.pnlTagHead.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PublicationTagTableBindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// lblSubHeading
			// 
			resources.ApplyResources(this.lblSubHeading, StringResources.GetString(116685577));
			// 
			// actRepeat
			// 
			this.actRepeat.Enabled = false;
			this.actRepeat.Visible = false;
			// 
			// gridControl
			// 
			this.gridControl.DataSource = this.PublicationSeekBindingSource;
			this.gridControl.ExternalRepository = this.PersistentRepositoryList;
			// 
			// gridView
			// 
			this.gridView.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116685065))));
			this.gridView.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116685091))));
			this.gridView.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(StringResources.GetString(116685140))));
			this.gridView.Appearance.Empty.Options.UseBackColor = true;
			this.gridView.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116685195))));
			this.gridView.Appearance.GroupRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116685246))));
			this.gridView.Appearance.GroupRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(StringResources.GetString(116685292))));
			this.gridView.Appearance.GroupRow.Options.UseBackColor = true;
			this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this.PublIDColumn,
				this.AuthorColumn,
				this.PublYearColumn,
				this.TitleColumn,
				this.PublTypeIDColumn});
			this.gridView.OptionsBehavior.AllowIncrementalSearch = true;
			this.gridView.OptionsBehavior.Editable = false;
			this.gridView.OptionsCustomization.AllowFilter = false;
			this.gridView.OptionsCustomization.AllowGroup = false;
			this.gridView.OptionsDetail.EnableMasterViewMode = false;
			this.gridView.OptionsMenu.EnableColumnMenu = false;
			this.gridView.OptionsMenu.EnableFooterMenu = false;
			this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
			this.gridView.OptionsNavigation.AutoFocusNewRow = true;
			this.gridView.OptionsNavigation.UseTabKey = false;
			this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridView.OptionsSelection.EnableAppearanceHideSelection = false;
			this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.gridView.OptionsView.ShowGroupPanel = false;
			this.gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
				new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.AuthorColumn, DevExpress.Data.ColumnSortOrder.Ascending),
				new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.PublYearColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
			// 
			// vertGrid
			// 
			this.vertGrid.AllowDrop = true;
			this.vertGrid.Appearance.BandBorder.Options.UseBackColor = true;
			this.vertGrid.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116656935))));
			this.vertGrid.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116656985))));
			this.vertGrid.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(StringResources.GetString(116657010))));
			this.vertGrid.Appearance.Empty.Options.UseBackColor = true;
			this.vertGrid.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116657057))));
			this.vertGrid.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116657110))));
			this.vertGrid.Appearance.FocusedRow.Options.UseBackColor = true;
			this.vertGrid.Appearance.FocusedRow.Options.UseForeColor = true;
			this.vertGrid.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116656647))));
			this.vertGrid.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116656690))));
			this.vertGrid.Appearance.HideSelectionRow.Options.UseBackColor = true;
			this.vertGrid.Appearance.HideSelectionRow.Options.UseForeColor = true;
			this.vertGrid.Appearance.ReadOnlyRow.ForeColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116656761))));
			this.vertGrid.Appearance.ReadOnlyRow.Options.UseForeColor = true;
			this.vertGrid.Appearance.RowHeaderPanel.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116656809))));
			this.vertGrid.Appearance.RowHeaderPanel.Options.UseBackColor = true;
			this.vertGrid.DataSource = this.PublicationBindingSource;
			this.vertGrid.ExternalRepository = this.PersistentRepositoryList;
			this.vertGrid.OptionsView.AutoScaleBands = true;
			this.vertGrid.OptionsView.FixRowHeaderPanelWidth = true;
			resources.ApplyResources(this.vertGrid, StringResources.GetString(116656858));
			this.vertGrid.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
				this.PublIDRow,
				this.TitleRow,
				this.AuthorYearRow,
				this.SubtitleRow,
				this.IllustratorRow,
				this.PublTypeUnpublRow,
				this.AcademicPublicationCategoryRow,
				this.EditionRow,
				this.PublicationOtherinfoheadCategoryRow,
				this.ShortNameRow,
				this.PublicationTagsheadingCategoryRow,
				this.CommentsRow});
			// 
			// editFullText
			// 
			this.editFullText.DataBindings.Add(new System.Windows.Forms.Binding(StringResources.GetString(116669662), this.PublicationBindingSource, StringResources.GetString(116702318), true));
			this.editFullText.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116656885))));
			this.editFullText.Properties.Appearance.Options.UseBackColor = true;
			// 
			// pnlRight
			// 
			this.pnlRight.Controls.Add(this.pnlTagRight);
			this.pnlRight.Controls.Add(this.splitter1);
			this.pnlRight.Controls.SetChildIndex(this.editTemp, 0);
			this.pnlRight.Controls.SetChildIndex(this.pnlRightTop, 0);
			this.pnlRight.Controls.SetChildIndex(this.pnlDetail, 0);
			this.pnlRight.Controls.SetChildIndex(this.splitter1, 0);
			this.pnlRight.Controls.SetChildIndex(this.pnlTagRight, 0);
			// 
			// pnlDetail
			// 
			resources.ApplyResources(this.pnlDetail, StringResources.GetString(116657517));
			// 
			// VolumeSourceRow
			// 
			resources.ApplyResources(this.VolumeSourceRow, StringResources.GetString(116678552));
			this.VolumeSourceRow.FieldName = StringResources.GetString(116696007);
			// 
			// PagesSourceRow
			// 
			resources.ApplyResources(this.PagesSourceRow, StringResources.GetString(116676337));
			this.PagesSourceRow.FieldName = StringResources.GetString(116696026);
			// 
			// PublPlaceSourceRow
			// 
			resources.ApplyResources(this.PublPlaceSourceRow, StringResources.GetString(116673266));
			this.PublPlaceSourceRow.FieldName = StringResources.GetString(116696046);
			// 
			// ISBNSourceRow
			// 
			resources.ApplyResources(this.ISBNSourceRow, StringResources.GetString(116676108));
			this.ISBNSourceRow.FieldName = StringResources.GetString(116696062);
			this.ISBNSourceRow.RowEdit = this.ISBNRepositoryItem;
			// 
			// ISBNRepositoryItem
			// 
			this.ISBNRepositoryItem.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.ISBNRepositoryItem.InputData = Caltevan.XtraEditors.InputData.UserDefined;
			this.ISBNRepositoryItem.InputFilter = StringResources.GetString(116710824);
			this.ISBNRepositoryItem.Name = StringResources.GetString(116696051);
			// 
			// AuthorSourceRow
			// 
			resources.ApplyResources(this.AuthorSourceRow, StringResources.GetString(116677172));
			this.AuthorSourceRow.FieldName = StringResources.GetString(116684828);
			this.AuthorSourceRow.RowEdit = this.AuthorRepositoryItem;
			// 
			// AuthorRepositoryItem
			// 
			resources.ApplyResources(this.AuthorRepositoryItem, StringResources.GetString(116695553));
			this.AuthorRepositoryItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116695569))))),
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116695609)))), resources.GetString(StringResources.GetString(116695616)), ((int)(resources.GetObject(StringResources.GetString(116695659)))), ((bool)(resources.GetObject(StringResources.GetString(116695666)))), ((bool)(resources.GetObject(StringResources.GetString(116695701)))), ((bool)(resources.GetObject(StringResources.GetString(116695740)))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject(StringResources.GetString(116695751)))), ImageResources.bx(), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString(StringResources.GetString(116695790)), null, null, ((bool)(resources.GetObject(StringResources.GetString(116695793)))))});
			this.AuthorRepositoryItem.DropDownRows = 15;
			this.AuthorRepositoryItem.ImmediatePopup = true;
			this.AuthorRepositoryItem.Name = StringResources.GetString(116695553);
			this.AuthorRepositoryItem.PopupSizeable = true;
			this.AuthorRepositoryItem.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			// 
			// PublYearSourceRow
			// 
			resources.ApplyResources(this.PublYearSourceRow, StringResources.GetString(116677286));
			this.PublYearSourceRow.FieldName = StringResources.GetString(116696344);
			this.PublYearSourceRow.RowEdit = this.PublYearRepositoryItem;
			// 
			// PublYearRepositoryItem
			// 
			this.PublYearRepositoryItem.InputData = Caltevan.XtraEditors.InputData.Year;
			this.PublYearRepositoryItem.Name = StringResources.GetString(116696361);
			// 
			// PubTypeNameSourceRow
			// 
			resources.ApplyResources(this.PubTypeNameSourceRow, StringResources.GetString(116677966));
			this.PubTypeNameSourceRow.FieldName = StringResources.GetString(116696383);
			this.PubTypeNameSourceRow.RowEdit = this.PublTypeIDRepositoryItem;
			// 
			// PublTypeIDRepositoryItem
			// 
			resources.ApplyResources(this.PublTypeIDRepositoryItem, StringResources.GetString(116696398));
			this.PublTypeIDRepositoryItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116696408)))))});
			this.PublTypeIDRepositoryItem.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(StringResources.GetString(116696418)), resources.GetString(StringResources.GetString(116696452)), ((int)(resources.GetObject(StringResources.GetString(116696489)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringResources.GetString(116696498)))), resources.GetString(StringResources.GetString(116696535)), ((bool)(resources.GetObject(StringResources.GetString(116696568)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(StringResources.GetString(116696093)))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject(StringResources.GetString(116696102))))),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(StringResources.GetString(116696139)), resources.GetString(StringResources.GetString(116696172)), ((int)(resources.GetObject(StringResources.GetString(116696177)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringResources.GetString(116696213)))), resources.GetString(StringResources.GetString(116696249)), ((bool)(resources.GetObject(StringResources.GetString(116696285)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(StringResources.GetString(116696289))))),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(StringResources.GetString(116696837)), resources.GetString(StringResources.GetString(116696873)), ((int)(resources.GetObject(StringResources.GetString(116696909)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringResources.GetString(116696913)))), resources.GetString(StringResources.GetString(116696949)), ((bool)(resources.GetObject(StringResources.GetString(116696985)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(StringResources.GetString(116697021)))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject(StringResources.GetString(116697025)))))});
			this.PublTypeIDRepositoryItem.DataSource = this.PublicationTypeIDBindingSource;
			this.PublTypeIDRepositoryItem.DisplayMember = StringResources.GetString(116685960);
			this.PublTypeIDRepositoryItem.DropDownRows = 15;
			this.PublTypeIDRepositoryItem.Name = StringResources.GetString(116696398);
			this.PublTypeIDRepositoryItem.PopupWidth = 200;
			this.PublTypeIDRepositoryItem.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.PublTypeIDRepositoryItem.ValueMember = StringResources.GetString(116675685);
			// 
			// PublicationTypeIDBindingSource
			// 
			this.PublicationTypeIDBindingSource.DataMember = StringResources.GetString(116685610);
			this.PublicationTypeIDBindingSource.DataSource = this.dsCode;
			// 
			// UnpublSourceRow
			// 
			resources.ApplyResources(this.UnpublSourceRow, StringResources.GetString(116673810));
			this.UnpublSourceRow.FieldName = StringResources.GetString(116697061);
			this.UnpublSourceRow.RowEdit = this.UnpublRepositoryItem;
			// 
			// UnpublRepositoryItem
			// 
			resources.ApplyResources(this.UnpublRepositoryItem, StringResources.GetString(116662478));
			this.UnpublRepositoryItem.Name = StringResources.GetString(116662478);
			// 
			// PubIDSourceRow
			// 
			resources.ApplyResources(this.PubIDSourceRow, StringResources.GetString(116674367));
			this.PubIDSourceRow.FieldName = StringResources.GetString(116702318);
			this.PubIDSourceRow.RowEdit = this.PubIDRepositoryItem;
			// 
			// PubIDRepositoryItem
			// 
			this.PubIDRepositoryItem.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116657582))));
			this.PubIDRepositoryItem.Appearance.Options.UseBackColor = true;
			this.PubIDRepositoryItem.Appearance.Options.UseTextOptions = true;
			this.PubIDRepositoryItem.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			resources.ApplyResources(this.PubIDRepositoryItem, StringResources.GetString(116657609));
			this.PubIDRepositoryItem.InputData = Caltevan.XtraEditors.InputData.UserDefined;
			this.PubIDRepositoryItem.Name = StringResources.GetString(116657609);
			// 
			// LibCatNoSourceRow
			// 
			resources.ApplyResources(this.LibCatNoSourceRow, StringResources.GetString(116673721));
			this.LibCatNoSourceRow.FieldName = StringResources.GetString(116697080);
			this.LibCatNoSourceRow.RowEdit = this.LibCatNoRepositoryItem;
			// 
			// LibCatNoRepositoryItem
			// 
			resources.ApplyResources(this.LibCatNoRepositoryItem, StringResources.GetString(116696585));
			this.LibCatNoRepositoryItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116696603))))),
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116696637)))), resources.GetString(StringResources.GetString(116696646)), ((int)(resources.GetObject(StringResources.GetString(116696683)))), ((bool)(resources.GetObject(StringResources.GetString(116696716)))), ((bool)(resources.GetObject(StringResources.GetString(116696721)))), ((bool)(resources.GetObject(StringResources.GetString(116696762)))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject(StringResources.GetString(116696799)))), ImageResources.bx(), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString(StringResources.GetString(116696800)), null, null, ((bool)(resources.GetObject(StringResources.GetString(116693253)))))});
			this.LibCatNoRepositoryItem.DropDownRows = 15;
			this.LibCatNoRepositoryItem.ImmediatePopup = true;
			this.LibCatNoRepositoryItem.Name = StringResources.GetString(116696585);
			this.LibCatNoRepositoryItem.PopupSizeable = true;
			this.LibCatNoRepositoryItem.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			// 
			// LocationSourceRow
			// 
			resources.ApplyResources(this.LocationSourceRow, StringResources.GetString(116677127));
			this.LocationSourceRow.FieldName = StringResources.GetString(116693294);
			this.LocationSourceRow.RowEdit = this.LocationRepositoryItem;
			// 
			// LocationRepositoryItem
			// 
			resources.ApplyResources(this.LocationRepositoryItem, StringResources.GetString(116693311));
			this.LocationRepositoryItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116693321))))),
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116693331)))), resources.GetString(StringResources.GetString(116693364)), ((int)(resources.GetObject(StringResources.GetString(116693401)))), ((bool)(resources.GetObject(StringResources.GetString(116693410)))), ((bool)(resources.GetObject(StringResources.GetString(116693447)))), ((bool)(resources.GetObject(StringResources.GetString(116693480)))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject(StringResources.GetString(116693005)))), ImageResources.bx(), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, resources.GetString(StringResources.GetString(116693014)), null, null, ((bool)(resources.GetObject(StringResources.GetString(116693051)))))});
			this.LocationRepositoryItem.DropDownRows = 15;
			this.LocationRepositoryItem.ImmediatePopup = true;
			this.LocationRepositoryItem.Name = StringResources.GetString(116693311);
			this.LocationRepositoryItem.PopupSizeable = true;
			this.LocationRepositoryItem.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			// 
			// CopiesSourceRow
			// 
			resources.ApplyResources(this.CopiesSourceRow, StringResources.GetString(116674409));
			this.CopiesSourceRow.FieldName = StringResources.GetString(116693084);
			// 
			// publicationDataSet
			// 
			this.publicationDataSet.DataSetName = StringResources.GetString(116693075);
			this.publicationDataSet.EnforceConstraints = false;
			this.publicationDataSet.Locale = new System.Globalization.CultureInfo(StringResources.GetString(116682982));
			this.publicationDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// publicationSeekDataSet
			// 
			this.publicationSeekDataSet.DataSetName = StringResources.GetString(116693114);
			this.publicationSeekDataSet.EnforceConstraints = false;
			this.publicationSeekDataSet.Locale = new System.Globalization.CultureInfo(StringResources.GetString(116682982));
			this.publicationSeekDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// PublicationBindingSource
			// 
			this.PublicationBindingSource.DataMember = StringResources.GetString(116695170);
			this.PublicationBindingSource.DataSource = this.publicationDataSet;
			// 
			// PublicationSeekBindingSource
			// 
			this.PublicationSeekBindingSource.DataMember = StringResources.GetString(116693145);
			this.PublicationSeekBindingSource.DataSource = this.publicationSeekDataSet;
			// 
			// PublIDColumn
			// 
			resources.ApplyResources(this.PublIDColumn, StringResources.GetString(116717625));
			this.PublIDColumn.FieldName = StringResources.GetString(116702318);
			this.PublIDColumn.Name = StringResources.GetString(116717625);
			this.PublIDColumn.OptionsColumn.AllowEdit = false;
			this.PublIDColumn.OptionsColumn.ReadOnly = true;
			// 
			// TitleColumn
			// 
			resources.ApplyResources(this.TitleColumn, StringResources.GetString(116693157));
			this.TitleColumn.FieldName = StringResources.GetString(116693174);
			this.TitleColumn.Name = StringResources.GetString(116693157);
			this.TitleColumn.OptionsColumn.AllowEdit = false;
			this.TitleColumn.OptionsColumn.ReadOnly = true;
			// 
			// AuthorColumn
			// 
			resources.ApplyResources(this.AuthorColumn, StringResources.GetString(116665048));
			this.AuthorColumn.FieldName = StringResources.GetString(116684828);
			this.AuthorColumn.Name = StringResources.GetString(116665048);
			this.AuthorColumn.OptionsColumn.AllowEdit = false;
			this.AuthorColumn.OptionsColumn.ReadOnly = true;
			// 
			// PublYearColumn
			// 
			resources.ApplyResources(this.PublYearColumn, StringResources.GetString(116693190));
			this.PublYearColumn.FieldName = StringResources.GetString(116696344);
			this.PublYearColumn.Name = StringResources.GetString(116693190);
			this.PublYearColumn.OptionsColumn.AllowEdit = false;
			this.PublYearColumn.OptionsColumn.ReadOnly = true;
			// 
			// PublIDRow
			// 
			resources.ApplyResources(this.PublIDRow, StringResources.GetString(116693200));
			this.PublIDRow.Properties.Caption = resources.GetString(StringResources.GetString(116693216));
			this.PublIDRow.Properties.FieldName = StringResources.GetString(116702318);
			// 
			// TitleRow
			// 
			resources.ApplyResources(this.TitleRow, StringResources.GetString(116693789));
			this.TitleRow.Properties.Caption = resources.GetString(StringResources.GetString(116693806));
			this.TitleRow.Properties.FieldName = StringResources.GetString(116693828);
			// 
			// JournalIDRow
			// 
			resources.ApplyResources(this.JournalIDRow, StringResources.GetString(116693844));
			this.JournalIDRow.Properties.Caption = resources.GetString(StringResources.GetString(116693857));
			this.JournalIDRow.Properties.FieldName = StringResources.GetString(116693919);
			this.JournalIDRow.Properties.RowEdit = this.JournalIDRepositoryItem;
			// 
			// JournalIDRepositoryItem
			// 
			this.JournalIDRepositoryItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116693935))))),
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.JournalIDRepositoryItem.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(StringResources.GetString(116693942)), resources.GetString(StringResources.GetString(116693977)), ((int)(resources.GetObject(StringResources.GetString(116693987)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringResources.GetString(116693509)))), resources.GetString(StringResources.GetString(116693551)), ((bool)(resources.GetObject(StringResources.GetString(116693553)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(StringResources.GetString(116693595)))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject(StringResources.GetString(116693629))))),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(StringResources.GetString(116693639)), resources.GetString(StringResources.GetString(116693673)), ((int)(resources.GetObject(StringResources.GetString(116693683)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringResources.GetString(116693716)))), resources.GetString(StringResources.GetString(116693753)), ((bool)(resources.GetObject(StringResources.GetString(116694274)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(StringResources.GetString(116694311)))))});
			this.JournalIDRepositoryItem.DataSource = this.JournalIDBindingSource;
			this.JournalIDRepositoryItem.DisplayMember = StringResources.GetString(116710753);
			this.JournalIDRepositoryItem.DropDownRows = 15;
			this.JournalIDRepositoryItem.Name = StringResources.GetString(116694344);
			resources.ApplyResources(this.JournalIDRepositoryItem, StringResources.GetString(116694344));
			this.JournalIDRepositoryItem.PopupWidth = 400;
			this.JournalIDRepositoryItem.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.JournalIDRepositoryItem.ValueMember = StringResources.GetString(116693919);
			// 
			// JournalIDBindingSource
			// 
			this.JournalIDBindingSource.DataMember = StringResources.GetString(116710703);
			this.JournalIDBindingSource.DataSource = this.dsCode;
			// 
			// EditionRow
			// 
			resources.ApplyResources(this.EditionRow, StringResources.GetString(116694363));
			this.EditionRow.Properties.Caption = resources.GetString(StringResources.GetString(116694373));
			this.EditionRow.Properties.FieldName = StringResources.GetString(116694400);
			// 
			// SubtitleRow
			// 
			resources.ApplyResources(this.SubtitleRow, StringResources.GetString(116709420));
			this.SubtitleRow.Properties.Caption = resources.GetString(StringResources.GetString(116694417));
			this.SubtitleRow.Properties.FieldName = StringResources.GetString(116713266);
			this.SubtitleRow.Properties.RowEdit = this.MemoRepositoryItem;
			// 
			// MemoRepositoryItem
			// 
			this.MemoRepositoryItem.AcceptsReturn = false;
			this.MemoRepositoryItem.AcceptsTab = false;
			resources.ApplyResources(this.MemoRepositoryItem, StringResources.GetString(116674645));
			this.MemoRepositoryItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116674663)))))});
			this.MemoRepositoryItem.Name = StringResources.GetString(116674645);
			this.MemoRepositoryItem.PopupFormSize = new System.Drawing.Size(600, 200);
			this.MemoRepositoryItem.ShowIcon = false;
			// 
			// PublisherRow
			// 
			resources.ApplyResources(this.PublisherRow, StringResources.GetString(116694451));
			this.PublisherRow.Properties.Caption = resources.GetString(StringResources.GetString(116694492));
			this.PublisherRow.Properties.FieldName = StringResources.GetString(116694522);
			this.PublisherRow.Properties.RowEdit = this.PublisherRepositoryItem;
			// 
			// PublisherRepositoryItem
			// 
			resources.ApplyResources(this.PublisherRepositoryItem, StringResources.GetString(116694026));
			this.PublisherRepositoryItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116694039))))),
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116694072)))), resources.GetString(StringResources.GetString(116694108)), ((int)(resources.GetObject(StringResources.GetString(116694112)))), ((bool)(resources.GetObject(StringResources.GetString(116694148)))), ((bool)(resources.GetObject(StringResources.GetString(116694184)))), ((bool)(resources.GetObject(StringResources.GetString(116694220)))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject(StringResources.GetString(116694224)))), ImageResources.bx(), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, resources.GetString(StringResources.GetString(116694260)), null, null, ((bool)(resources.GetObject(StringResources.GetString(116694808)))))});
			this.PublisherRepositoryItem.DropDownRows = 15;
			this.PublisherRepositoryItem.ImmediatePopup = true;
			this.PublisherRepositoryItem.Name = StringResources.GetString(116694026);
			this.PublisherRepositoryItem.PopupSizeable = true;
			this.PublisherRepositoryItem.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			// 
			// ShortNameRow
			// 
			resources.ApplyResources(this.ShortNameRow, StringResources.GetString(116694844));
			this.ShortNameRow.Properties.Caption = resources.GetString(StringResources.GetString(116694861));
			this.ShortNameRow.Properties.FieldName = StringResources.GetString(116694895);
			// 
			// URLRow
			// 
			resources.ApplyResources(this.URLRow, StringResources.GetString(116655706));
			this.URLRow.Properties.Caption = resources.GetString(StringResources.GetString(116655721));
			this.URLRow.Properties.FieldName = StringResources.GetString(116655753);
			this.URLRow.Properties.RowEdit = this.URLRepositoryItem;
			// 
			// URLRepositoryItem
			// 
			this.URLRepositoryItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116663959)))), resources.GetString(StringResources.GetString(116663970)), ((int)(resources.GetObject(StringResources.GetString(116664008)))), ((bool)(resources.GetObject(StringResources.GetString(116664022)))), ((bool)(resources.GetObject(StringResources.GetString(116664060)))), ((bool)(resources.GetObject(StringResources.GetString(116660490)))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject(StringResources.GetString(116660496)))), ImageResources.OpenUrl(), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, resources.GetString(StringResources.GetString(116660542)), null, null, ((bool)(resources.GetObject(StringResources.GetString(116660548)))))});
			this.URLRepositoryItem.Name = StringResources.GetString(116686553);
			// 
			// CommentsRow
			// 
			resources.ApplyResources(this.CommentsRow, StringResources.GetString(116668878));
			this.CommentsRow.Properties.Caption = resources.GetString(StringResources.GetString(116668889));
			this.CommentsRow.Properties.FieldName = StringResources.GetString(116684984);
			this.CommentsRow.Properties.RowEdit = this.CommentsRepositoryItem;
			// 
			// CommentsRepositoryItem
			// 
			this.CommentsRepositoryItem.AcceptsTab = false;
			this.CommentsRepositoryItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116680707)))))});
			this.CommentsRepositoryItem.Name = StringResources.GetString(116680747);
			this.CommentsRepositoryItem.PopupFormSize = new System.Drawing.Size(600, 200);
			this.CommentsRepositoryItem.ShowIcon = false;
			// 
			// VolumePagesRow
			// 
			resources.ApplyResources(this.VolumePagesRow, StringResources.GetString(116676582));
			this.VolumePagesRow.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
				this.VolumeSourceRow,
				this.PagesSourceRow});
			// 
			// PublPlaceISBNRow
			// 
			resources.ApplyResources(this.PublPlaceISBNRow, StringResources.GetString(116676331));
			this.PublPlaceISBNRow.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
				this.PublPlaceSourceRow,
				this.ISBNSourceRow});
			// 
			// BookTitleRow
			// 
			resources.ApplyResources(this.BookTitleRow, StringResources.GetString(116694883));
			this.BookTitleRow.Properties.Caption = resources.GetString(StringResources.GetString(116694924));
			this.BookTitleRow.Properties.FieldName = StringResources.GetString(116694954);
			this.BookTitleRow.Properties.RowEdit = this.MemoRepositoryItem;
			// 
			// PersistentRepositoryList
			// 
			this.PersistentRepositoryList.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
				this.URLRepositoryItem,
				this.JournalIDRepositoryItem,
				this.PublYearRepositoryItem,
				this.ISBNRepositoryItem,
				this.CommentsRepositoryItem,
				this.UnpublRepositoryItem,
				this.MemoRepositoryItem,
				this.FileNameRepositoryItem,
				this.AuthorRepositoryItem,
				this.PublisherRepositoryItem,
				this.LocationRepositoryItem,
				this.PublTypeIDRepositoryItem,
				this.TagTextRepositoryItem,
				this.PubIDRepositoryItem,
				this.LibCatNoRepositoryItem,
				this.DOIRepositoryItem,
				this.DOIInfoRepositoryItem,
				this.DeweyNoRepositoryItem,
				this.IllustratorRepositoryItem});
			// 
			// FileNameRepositoryItem
			// 
			resources.ApplyResources(this.FileNameRepositoryItem, StringResources.GetString(116654285));
			this.FileNameRepositoryItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116654303)))), resources.GetString(StringResources.GetString(116654305)), ((int)(resources.GetObject(StringResources.GetString(116654858)))), ((bool)(resources.GetObject(StringResources.GetString(116654895)))), ((bool)(resources.GetObject(StringResources.GetString(116654896)))), ((bool)(resources.GetObject(StringResources.GetString(116654933)))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject(StringResources.GetString(116654974)))), ImageResources.AttachDocument(), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject6, resources.GetString(StringResources.GetString(116654979)), null, null, ((bool)(resources.GetObject(StringResources.GetString(116655012))))),
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116655049)))), resources.GetString(StringResources.GetString(116655058)), ((int)(resources.GetObject(StringResources.GetString(116655094)))), ((bool)(resources.GetObject(StringResources.GetString(116654618)))), ((bool)(resources.GetObject(StringResources.GetString(116654654)))), ((bool)(resources.GetObject(StringResources.GetString(116654658)))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject(StringResources.GetString(116654694)))), ImageResources.bn(), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject7, resources.GetString(StringResources.GetString(116654730)), null, null, ((bool)(resources.GetObject(StringResources.GetString(116654766))))),
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116654770)))), resources.GetString(StringResources.GetString(116654806)), ((int)(resources.GetObject(StringResources.GetString(116654842)))), ((bool)(resources.GetObject(StringResources.GetString(116655390)))), ((bool)(resources.GetObject(StringResources.GetString(116655394)))), ((bool)(resources.GetObject(StringResources.GetString(116655430)))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject(StringResources.GetString(116655466)))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject8, resources.GetString(StringResources.GetString(116655502)), null, null, ((bool)(resources.GetObject(StringResources.GetString(116655506)))))});
			this.FileNameRepositoryItem.ContextMenuStrip = this.pmnPublDocument;
			this.FileNameRepositoryItem.Name = StringResources.GetString(116654285);
			this.FileNameRepositoryItem.ReadOnly = true;
			// 
			// pmnPublDocument
			// 
			this.pmnPublDocument.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.pmiTitleURLView});
			this.pmnPublDocument.Name = StringResources.GetString(116655542);
			resources.ApplyResources(this.pmnPublDocument, StringResources.GetString(116655542));
			// 
			// pmiTitleURLView
			// 
			this.actTag.SetAction(this.pmiTitleURLView, this.actViewDoc);
			this.pmiTitleURLView.Image = ImageResources.bp();
			this.pmiTitleURLView.Name = StringResources.GetString(116655834);
			resources.ApplyResources(this.pmiTitleURLView, StringResources.GetString(116655834));
			// 
			// TagTextRepositoryItem
			// 
			resources.ApplyResources(this.TagTextRepositoryItem, StringResources.GetString(116694970));
			this.TagTextRepositoryItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116694981))))),
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116695020)))), resources.GetString(StringResources.GetString(116695030)), ((int)(resources.GetObject(StringResources.GetString(116694552)))), ((bool)(resources.GetObject(StringResources.GetString(116694562)))), ((bool)(resources.GetObject(StringResources.GetString(116694596)))), ((bool)(resources.GetObject(StringResources.GetString(116694638)))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject(StringResources.GetString(116694640)))), ImageResources.bx(), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, resources.GetString(StringResources.GetString(116694682)), null, null, ((bool)(resources.GetObject(StringResources.GetString(116694716)))))});
			this.TagTextRepositoryItem.DropDownRows = 15;
			this.TagTextRepositoryItem.ImmediatePopup = true;
			this.TagTextRepositoryItem.Name = StringResources.GetString(116694970);
			this.TagTextRepositoryItem.PopupSizeable = true;
			this.TagTextRepositoryItem.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			// 
			// DOIRepositoryItem
			// 
			resources.ApplyResources(this.DOIRepositoryItem, StringResources.GetString(116694726));
			this.DOIRepositoryItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.DOIRepositoryItem.Name = StringResources.GetString(116694726);
			// 
			// DOIInfoRepositoryItem
			// 
			this.DOIInfoRepositoryItem.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116694741))));
			this.DOIInfoRepositoryItem.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this.DOIInfoRepositoryItem, StringResources.GetString(116691215));
			this.DOIInfoRepositoryItem.Name = StringResources.GetString(116691215);
			// 
			// DeweyNoRepositoryItem
			// 
			resources.ApplyResources(this.DeweyNoRepositoryItem, StringResources.GetString(116691226));
			this.DeweyNoRepositoryItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116691237))))),
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116691276)))), resources.GetString(StringResources.GetString(116691286)), ((int)(resources.GetObject(StringResources.GetString(116691320)))), ((bool)(resources.GetObject(StringResources.GetString(116691330)))), ((bool)(resources.GetObject(StringResources.GetString(116691364)))), ((bool)(resources.GetObject(StringResources.GetString(116691406)))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject(StringResources.GetString(116691408)))), ImageResources.bx(), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject10, resources.GetString(StringResources.GetString(116691450)), null, null, ((bool)(resources.GetObject(StringResources.GetString(116690972)))))});
			this.DeweyNoRepositoryItem.DropDownRows = 15;
			this.DeweyNoRepositoryItem.ImmediatePopup = true;
			this.DeweyNoRepositoryItem.Name = StringResources.GetString(116691226);
			this.DeweyNoRepositoryItem.PopupSizeable = true;
			this.DeweyNoRepositoryItem.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			// 
			// IllustratorRepositoryItem
			// 
			resources.ApplyResources(this.IllustratorRepositoryItem, StringResources.GetString(116690982));
			this.IllustratorRepositoryItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116691021))))),
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116691024)))), resources.GetString(StringResources.GetString(116691062)), ((int)(resources.GetObject(StringResources.GetString(116691092)))), ((bool)(resources.GetObject(StringResources.GetString(116691130)))), ((bool)(resources.GetObject(StringResources.GetString(116691160)))), ((bool)(resources.GetObject(StringResources.GetString(116691198)))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject(StringResources.GetString(116691740)))), ImageResources.bx(), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject11, resources.GetString(StringResources.GetString(116691746)), null, null, ((bool)(resources.GetObject(StringResources.GetString(116691776)))))});
			this.IllustratorRepositoryItem.DropDownRows = 15;
			this.IllustratorRepositoryItem.ImmediatePopup = true;
			this.IllustratorRepositoryItem.Name = StringResources.GetString(116690982);
			this.IllustratorRepositoryItem.PopupSizeable = true;
			this.IllustratorRepositoryItem.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			// 
			// AcademicPublicationCategoryRow
			// 
			this.AcademicPublicationCategoryRow.Appearance.Options.HighPriority = true;
			this.AcademicPublicationCategoryRow.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
				this.JournalIDRow,
				this.VolumePagesRow});
			resources.ApplyResources(this.AcademicPublicationCategoryRow, StringResources.GetString(116691814));
			this.AcademicPublicationCategoryRow.OptionsRow.AllowMove = false;
			this.AcademicPublicationCategoryRow.Properties.Caption = resources.GetString(StringResources.GetString(116691853));
			// 
			// PublicationOtherinfoheadCategoryRow
			// 
			this.PublicationOtherinfoheadCategoryRow.Appearance.Options.HighPriority = true;
			this.PublicationOtherinfoheadCategoryRow.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
				this.BookTitleRow,
				this.PublisherRow,
				this.PublPlaceISBNRow});
			resources.ApplyResources(this.PublicationOtherinfoheadCategoryRow, StringResources.GetString(116691877));
			this.PublicationOtherinfoheadCategoryRow.OptionsRow.AllowMove = false;
			this.PublicationOtherinfoheadCategoryRow.Properties.Caption = resources.GetString(StringResources.GetString(116691895));
			// 
			// AuthorYearRow
			// 
			resources.ApplyResources(this.AuthorYearRow, StringResources.GetString(116676220));
			this.AuthorYearRow.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
				this.AuthorSourceRow,
				this.PublYearSourceRow});
			// 
			// FileRow
			// 
			resources.ApplyResources(this.FileRow, StringResources.GetString(116691922));
			this.FileRow.Properties.Caption = resources.GetString(StringResources.GetString(116691964));
			this.FileRow.Properties.FieldName = StringResources.GetString(116717641);
			this.FileRow.Properties.RowEdit = this.FileNameRepositoryItem;
			// 
			// OpenFileDialog
			// 
			resources.ApplyResources(this.OpenFileDialog, StringResources.GetString(116719454));
			this.OpenFileDialog.RestoreDirectory = true;
			// 
			// PublTypeUnpublRow
			// 
			resources.ApplyResources(this.PublTypeUnpublRow, StringResources.GetString(116668651));
			this.PublTypeUnpublRow.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
				this.PubTypeNameSourceRow,
				this.UnpublSourceRow});
			// 
			// PublicationTagsheadingCategoryRow
			// 
			this.PublicationTagsheadingCategoryRow.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
				this.CatalogRow,
				this.DOIRow,
				this.LocationRow,
				this.URLRow,
				this.FileRow});
			resources.ApplyResources(this.PublicationTagsheadingCategoryRow, StringResources.GetString(116691483));
			this.PublicationTagsheadingCategoryRow.OptionsRow.AllowMove = false;
			this.PublicationTagsheadingCategoryRow.Properties.Caption = resources.GetString(StringResources.GetString(116691489));
			// 
			// CatalogRow
			// 
			this.CatalogRow.Appearance.Options.UseTextOptions = true;
			this.CatalogRow.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			resources.ApplyResources(this.CatalogRow, StringResources.GetString(116691544));
			this.CatalogRow.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
				this.PubIDSourceRow,
				this.LibCatNoSourceRow,
				this.DeweyNoSourceRow});
			// 
			// DeweyNoSourceRow
			// 
			resources.ApplyResources(this.DeweyNoSourceRow, StringResources.GetString(116703624));
			this.DeweyNoSourceRow.FieldName = StringResources.GetString(116691561);
			this.DeweyNoSourceRow.RowEdit = this.DeweyNoRepositoryItem;
			// 
			// DOIRow
			// 
			resources.ApplyResources(this.DOIRow, StringResources.GetString(116691583));
			this.DOIRow.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
				this.DOISourceRow,
				this.DOIInfoSourceRow});
			// 
			// DOISourceRow
			// 
			resources.ApplyResources(this.DOISourceRow, StringResources.GetString(116674440));
			this.DOISourceRow.FieldName = StringResources.GetString(116691570);
			this.DOISourceRow.RowEdit = this.DOIRepositoryItem;
			// 
			// DOIInfoSourceRow
			// 
			resources.ApplyResources(this.DOIInfoSourceRow, StringResources.GetString(116711442));
			this.DOIInfoSourceRow.RowEdit = this.DOIInfoRepositoryItem;
			// 
			// LocationRow
			// 
			resources.ApplyResources(this.LocationRow, StringResources.GetString(116691588));
			this.LocationRow.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
				this.LocationSourceRow,
				this.CopiesSourceRow});
			// 
			// PublTypeIDColumn
			// 
			resources.ApplyResources(this.PublTypeIDColumn, StringResources.GetString(116691604));
			this.PublTypeIDColumn.ColumnEdit = this.PublTypeIDRepositoryItem;
			this.PublTypeIDColumn.FieldName = StringResources.GetString(116696383);
			this.PublTypeIDColumn.Name = StringResources.GetString(116691604);
			this.PublTypeIDColumn.OptionsColumn.AllowEdit = false;
			this.PublTypeIDColumn.OptionsColumn.ReadOnly = true;
			// 
			// splitter1
			// 
			resources.ApplyResources(this.splitter1, StringResources.GetString(116655747));
			this.splitter1.Name = StringResources.GetString(116655747);
			this.splitter1.TabStop = false;
			// 
			// pnlTagRight
			// 
			this.pnlTagRight.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.pnlTagRight.Controls.Add(this.TagGridControl);
			this.pnlTagRight.Controls.Add(this.pnlTagHead);
			resources.ApplyResources(this.pnlTagRight, StringResources.GetString(116655787));
			this.pnlTagRight.Name = StringResources.GetString(116655787);
			// 
			// TagGridControl
			// 
			this.TagGridControl.DataSource = this.PublicationTagTableBindingSource;
			resources.ApplyResources(this.TagGridControl, StringResources.GetString(116691622));
			this.TagGridControl.ExternalRepository = this.PersistentRepositoryList;
			this.TagGridControl.MainView = this.TagGridView;
			this.TagGridControl.Name = StringResources.GetString(116691622);
			this.TagGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
				this.TagGridView});
			// 
			// TagGridView
			// 
			this.TagGridView.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116691637))));
			this.TagGridView.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116691666))));
			this.TagGridView.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(StringResources.GetString(116692234))));
			this.TagGridView.Appearance.Empty.Options.UseBackColor = true;
			this.TagGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.TagGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this.TagTextIDColumn,
				this.TagPublIDColumn,
				this.TagTextColumn});
			this.TagGridView.GridControl = this.TagGridControl;
			this.TagGridView.Name = StringResources.GetString(116692284);
			this.TagGridView.OptionsCustomization.AllowFilter = false;
			this.TagGridView.OptionsCustomization.AllowGroup = false;
			this.TagGridView.OptionsMenu.EnableColumnMenu = false;
			this.TagGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.TagGridView.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.TagGridView.OptionsSelection.EnableAppearanceHideSelection = false;
			this.TagGridView.OptionsView.ColumnAutoWidth = false;
			this.TagGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.TagGridView.OptionsView.ShowGroupPanel = false;
			this.TagGridView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
			// 
			// TagTextIDColumn
			// 
			resources.ApplyResources(this.TagTextIDColumn, StringResources.GetString(116702301));
			this.TagTextIDColumn.FieldName = StringResources.GetString(116702285);
			this.TagTextIDColumn.Name = StringResources.GetString(116702301);
			// 
			// TagPublIDColumn
			// 
			resources.ApplyResources(this.TagPublIDColumn, StringResources.GetString(116702333));
			this.TagPublIDColumn.FieldName = StringResources.GetString(116702318);
			this.TagPublIDColumn.Name = StringResources.GetString(116702333);
			// 
			// TagTextColumn
			// 
			resources.ApplyResources(this.TagTextColumn, StringResources.GetString(116692272));
			this.TagTextColumn.ColumnEdit = this.TagTextRepositoryItem;
			this.TagTextColumn.FieldName = StringResources.GetString(116692291);
			this.TagTextColumn.Name = StringResources.GetString(116692272);
			// 
			// pnlTagHead
			// 
			this.pnlTagHead.BackColor = System.Drawing.SystemColors.Window;
			this.pnlTagHead.BackColor2 = System.Drawing.SystemColors.Control;
			this.pnlTagHead.BackColorLight2 = false;
			this.pnlTagHead.Controls.Add(this.btnTagDelete);
			this.pnlTagHead.Controls.Add(this.btnTagAdd);
			this.pnlTagHead.Controls.Add(this.lblTagHeading);
			resources.ApplyResources(this.pnlTagHead, StringResources.GetString(116664532));
			this.pnlTagHead.GradientDirection = 90;
			this.pnlTagHead.Name = StringResources.GetString(116664532);
			// 
			// btnTagDelete
			// 
			this.actTag.SetAction(this.btnTagDelete, this.actTagDelete);
			this.btnTagDelete.Image = ImageResources.Delete();
			this.btnTagDelete.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopLeft;
			resources.ApplyResources(this.btnTagDelete, StringResources.GetString(116702379));
			this.btnTagDelete.Name = StringResources.GetString(116702379);
			this.btnTagDelete.TabStop = false;
			// 
			// btnTagAdd
			// 
			this.actTag.SetAction(this.btnTagAdd, this.actTagAdd);
			this.btnTagAdd.Image = ImageResources.aw();
			this.btnTagAdd.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopLeft;
			resources.ApplyResources(this.btnTagAdd, StringResources.GetString(116702400));
			this.btnTagAdd.Name = StringResources.GetString(116702400);
			this.btnTagAdd.TabStop = false;
			// 
			// lblTagHeading
			// 
			resources.ApplyResources(this.lblTagHeading, StringResources.GetString(116664801));
			this.lblTagHeading.BackColor = System.Drawing.Color.Transparent;
			this.lblTagHeading.Name = StringResources.GetString(116664801);
			// 
			// actTag
			// 
			this.actTag.Actions.AddRange(new Caltevan.Windows.Forms.Action[] {
				this.actTagAdd,
				this.actTagDelete,
				this.actViewDoc});
			this.actTag.ImageList = null;
			this.actTag.ShowTextOnToolBar = false;
			this.actTag.Tag = null;
			// 
			// actViewDoc
			// 
			this.actViewDoc.Checked = false;
			this.actViewDoc.Enabled = true;
			resources.ApplyResources(this.actViewDoc, StringResources.GetString(116717685));
			this.actViewDoc.Image = ImageResources.bp();
			this.actViewDoc.Shortcut = System.Windows.Forms.Shortcut.None;
			this.actViewDoc.Visible = true;
			this.actViewDoc.Execute += new System.EventHandler(this.actViewDocCopy_Execute);
			this.actViewDoc.Update += new System.EventHandler(this.actViewDocCopy_Update);
			// 
			// actTagDelete
			// 
			this.actTagDelete.Checked = false;
			this.actTagDelete.Enabled = true;
			resources.ApplyResources(this.actTagDelete, StringResources.GetString(116692305));
			this.actTagDelete.Image = ImageResources.Delete();
			this.actTagDelete.Shortcut = System.Windows.Forms.Shortcut.None;
			this.actTagDelete.Visible = true;
			this.actTagDelete.Execute += new System.EventHandler(this.actTagDelete_Execute);
			this.actTagDelete.Update += new System.EventHandler(this.actTagDelete_Update);
			// 
			// actTagAdd
			// 
			this.actTagAdd.Checked = false;
			this.actTagAdd.Enabled = true;
			resources.ApplyResources(this.actTagAdd, StringResources.GetString(116692321));
			this.actTagAdd.Image = ImageResources.aw();
			this.actTagAdd.Shortcut = System.Windows.Forms.Shortcut.None;
			this.actTagAdd.Visible = true;
			this.actTagAdd.Execute += new System.EventHandler(this.actTagAdd_Execute);
			this.actTagAdd.Update += new System.EventHandler(this.actTagAdd_Update);
			// 
			// IllustratorRow
			// 
			resources.ApplyResources(this.IllustratorRow, StringResources.GetString(116692337));
			this.IllustratorRow.Properties.Caption = resources.GetString(StringResources.GetString(116692380));
			this.IllustratorRow.Properties.FieldName = StringResources.GetString(116692404);
			this.IllustratorRow.Properties.RowEdit = this.IllustratorRepositoryItem;
			// 
			// PublicationTagTableBindingSource
			// 
			this.PublicationTagTableBindingSource.DataMember = StringResources.GetString(116692422);
			this.PublicationTagTableBindingSource.DataSource = this.publicationDataSet;
			// 
			// PublicationForm
			// 
			resources.ApplyResources(this, StringResources.GetString(116685006));
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = StringResources.GetString(116692461);
			this.Controls.SetChildIndex(this.headerPanel, 0);
			this.Controls.SetChildIndex(this.pnlLeft, 0);
			this.Controls.SetChildIndex(this.ctlSplitter, 0);
			this.Controls.SetChildIndex(this.pnlRight, 0);
			((System.ComponentModel.ISupportInitialize)(this.dsCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.vertGrid)).EndInit();
			this.pnlRightTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.editFullText.Properties)).EndInit();
			this.pnlRight.ResumeLayout(false);
			this.pnlDetail.ResumeLayout(false);
			this.headerPanel1.ResumeLayout(false);
			this.headerPanel1.PerformLayout();
			this.pnlTopRightL.ResumeLayout(false);
			this.headerPanel2.ResumeLayout(false);
			this.headerPanel2.PerformLayout();
			this.headerPanel.ResumeLayout(false);
			this.headerPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.editTemp.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ISBNRepositoryItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AuthorRepositoryItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PublYearRepositoryItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PublTypeIDRepositoryItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PublicationTypeIDBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UnpublRepositoryItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PubIDRepositoryItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LibCatNoRepositoryItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LocationRepositoryItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.publicationDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.publicationSeekDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PublicationBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PublicationSeekBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.JournalIDRepositoryItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.JournalIDBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MemoRepositoryItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PublisherRepositoryItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.URLRepositoryItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CommentsRepositoryItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.FileNameRepositoryItem)).EndInit();
			this.pmnPublDocument.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.TagTextRepositoryItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DOIRepositoryItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DOIInfoRepositoryItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DeweyNoRepositoryItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.IllustratorRepositoryItem)).EndInit();
			this.pnlTagRight.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.TagGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TagGridView)).EndInit();
			this.pnlTagHead.ResumeLayout(false);
			this.pnlTagHead.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.PublicationTagTableBindingSource)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
