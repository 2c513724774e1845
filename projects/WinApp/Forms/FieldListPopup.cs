/*
 * Implements a popup for choosing and ordering fields. AvailableFields fills the left grid from a
 * comma-separated list, and SelectedFields loads or returns the right grid as "name" or
 * "name:length" entries. Moving, deleting and reordering all go through the selected table's
 * sequence column. RepositionSelectedGridRows renumbers that column to 1, 3, 5, …, so an even
 * value places a row between two others. After each change RefreshAvailableGrid marks which
 * available fields are already chosen, and the result is handed out only after OK.
 */
using System;
using Caltevan.Data.Rules;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
namespace WinApp.Forms
{
	public class FieldListPopup : DevExpress.XtraEditors.PopupContainerControl
	{
		/// <summary>
		/// Fraction of the popup width given to the left panel; the splitter updates it, and it is
		/// reapplied on resize and whenever the popup is shown.
		/// </summary>
		float splitProportion = 0.5F;
		System.Data.DataView availableDataView;
		System.Data.DataView selectedDataView;
		bool selected;
		public FieldListPopup()
		{
			InitializeComponent();
			availableDataView = new System.Data.DataView(availableTable);
			availableDataView.Sort = availableTable.ColFieldName.ColumnName;
			selectedDataView = selectedTable.DefaultView;
			// Sorting the default view by sequence makes the selected grid's row order, and so its
			// row handles, follow ValSortseq; the move handlers depend on this.
			selectedDataView.Sort = selectedTable.ColSortseq.ColumnName;
			this.splitterH.SplitterMoving += new System.Windows.Forms.SplitterEventHandler(delegate(object sender, SplitterEventArgs e)
			{
				// Stores the share of the width to the left of the splitter.
				splitProportion = e.SplitX / (float)this.Width;
			});
			// Resizing reapplies the stored proportion so both panels keep their shares of the
			// width.
			this.Resize += new EventHandler(FieldListPopup_Resize);
			this.availableView.DoubleClick += new EventHandler(AvailableGrid_DoubleClick);
			this.selectedView.DoubleClick += new EventHandler(SelectedGrid_DoubleClick);
			return;
		}
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (!this.Visible) return;
			this.availableView.FocusedRowHandle = 0;
			this.selectedView.FocusedRowHandle = 0;
			SetSplitProportion();
			// Clears the OK flag so SelectedFields returns null unless OK is pressed during this
			// showing.
			selected = false;
			return;
		}
		protected float SplitProportion
		{
			get
			{
				return splitProportion;
			}
			set
			{
				// Out-of-range values fall back to half: 0 or 1.2 both become 0.5.
				if (value <= 0 || value >= 1) value = 0.5F;
				splitProportion = value;
			}
		}
		protected void SetSplitProportion()
		{
			if (this.Width == 0) return;
			if (splitProportion > 0) this.availablePanel.Width = (int)(splitProportion * this.Width);
			// Processes pending window messages so the new panel width is laid out before
			// returning.
			System.Windows.Forms.Application.DoEvents();
			return;
		}
		void FieldListPopup_Resize(object sender, EventArgs e)
		{
			// A zero proportion leaves the panel widths as they are.
			if (splitProportion == 0) return;
			SetSplitProportion();
			return;
		}
		public string AvailableFields
		{
			set
			{
				bool useMultiLanguange = LangConfig.UseMultiLanguage;
				availableTable.Clear();
				foreach (string fieldName in Field.ToString(value).Split(','))
				{
					if (fieldName.Length > 0)
					{
						// Names containing Key are listed only when multi-language is on, with
						// every "Key" replaced by "_" plus the default language; otherwise they
						// are dropped. Empty entries from doubled commas are skipped.
						if (fieldName.EndsWith(@"Key"))
						{
							if (useMultiLanguange) availableTable.Rows.Add(new object[]{fieldName.Replace(@"Key", @"_" + LangConfig.DefaultLanguage), 0, 0});
						}
						else
							availableTable.Rows.Add(new object[]{fieldName, 0, 0});
					}
				}
			}
		}
		public string SelectedFields
		{
			get
			{
				// Returns null until OK has been pressed since the popup was last shown. Rows are
				// then joined in sequence order, e.g. "Name:20,Code"; a length of 0, or one that
				// fails to convert, omits the suffix.
				if (!selected) return null;
				System.Text.StringBuilder fields = new System.Text.StringBuilder();
				int index = 0;
				foreach (object rowView in selectedDataView)
				{
					FieldListTableRow row = ((System.Data.DataRowView)rowView).Row as FieldListTableRow;
					if (index > 0) fields.Append(',');
					fields.Append(row.ValFieldName.ToString());
					int fieldLength = 0;
					try{fieldLength = Convert.ToInt32(row.ValFieldLength);}
					catch {}
					if (fieldLength > 0) fields.Append(':').Append(fieldLength.ToString());
					index++;
				}
				return fields.ToString();
			}
			set
			{
				selectedTable.Clear();
				string[] fieldNames = Field.ToString(value).Split(',');
				// Odd sequences 1, 3, 5 leave even gaps for insertions. For example, "A:10,,B"
				// gives A with length 10 and sequence 1, then B with length 0 and sequence 3; an
				// unparsable length becomes 0.
				int sortSequence = 1;
				foreach (string fieldName in fieldNames)
				{
					string[] items = fieldName.Split(':');
					if (items[0].Length > 0)
					{
						int fieldLength = 0;
						try{if (items.Length > 1) fieldLength = Convert.ToInt32(items[1]);}
						catch {}
						selectedTable.Rows.Add(new object[]{items[0], fieldLength, sortSequence});
						sortSequence += 2;
					}
				}
				RefreshAvailableGrid();
			}
		}
		/// <summary>
		/// Walks the rows in their current sorted order, so afterwards the row at handle h has
		/// sequence 2h+1; the focus arithmetic in the add and move handlers relies on this.
		/// </summary>
		void RepositionSelectedGridRows()
		{
			int index = 1;
			foreach (object rowView in selectedDataView)
			{
				FieldListTableRow row = ((System.Data.DataRowView)rowView).Row as FieldListTableRow;
				row.ValSortseq = index;
				index += 2;
			}
			selectedView.RefreshData();
		}
		/// <summary>
		/// Reuses the available table's length column as a 0/1 flag, drawn by the check editor, set
		/// to 1 when any selected row has the same field name. The cost is available rows times
		/// selected rows.
		/// </summary>
		void RefreshAvailableGrid()
		{
			foreach (FieldListTableRow row in availableTable)
			{
				row.ValFieldLength = 0;
				foreach (FieldListTableRow obj in selectedTable)
				{
					if (obj.ValFieldName.Equals(row.ValFieldName))
					{
						row.ValFieldLength = 1;
						break;
					}
				}
			}
			availableView.RefreshData();
		}
		void AvailableGrid_DoubleClick(object sender, EventArgs e)
		{
			AvailableButton_Execute(null, null);
		}
		void SelectedGrid_DoubleClick(object sender, EventArgs e)
		{
			DeleteButton_Execute(null, null);
		}
		void AvailableButton_Execute(object sender, EventArgs e)
		{
			// Move row to selected grid
			FieldListTableRow sourceRow = this.availableView.GetDataRow(availableView.FocusedRowHandle) as FieldListTableRow;
			if (sourceRow == null) return;
			FieldListTableRow lastRow = this.selectedView.GetDataRow(selectedView.FocusedRowHandle) as FieldListTableRow;
			// The new row gets the focused selected row's sequence plus one, an even value sorting
			// just after it. With focus at handle 1 (sequence 3) it gets 4, and renumbering puts
			// it at handle 2, the focus set below. Nothing stops an already selected field from
			// being added again.
			int sortSequence = lastRow != null ? Convert.ToInt32(lastRow.ValSortseq) : 0;
			FieldListTableRow destinationRow = selectedTable.NewRow();
			destinationRow.ItemArray = sourceRow.ItemArray;
			destinationRow.ValSortseq = sortSequence + 1;
			// The copied row carries the available table's 0/1 flag in this column, so it is reset
			// to give the field no length.
			destinationRow.ValFieldLength = 0;
			selectedTable.AddRow(destinationRow);
			RepositionSelectedGridRows();
			RefreshAvailableGrid();
			selectedView.FocusedRowHandle = ((sortSequence - 1) / 2) + 1;
		}
		/// <summary>
		/// Enables the action only while the available grid has a focused row; a negative handle
		/// means none.
		/// </summary>
		void AvailableButton_Update(object sender, EventArgs e)
		{
			((Caltevan.Windows.Forms.Action)sender).Enabled = this.availableView.FocusedRowHandle >= 0;
		}
		void DeleteButton_Execute(object sender, EventArgs e)
		{
			selectedView.DeleteRow(selectedView.FocusedRowHandle);
			// Renumbering closes the gap left by the deleted row so sequences stay at 2h+1.
			RepositionSelectedGridRows();
			RefreshAvailableGrid();
		}
		void DeleteButton_Update(object sender, EventArgs e)
		{
			((Caltevan.Windows.Forms.Action)sender).Enabled = this.selectedView.FocusedRowHandle >= 0;
		}
		void UpButton_Execute(object sender, EventArgs e)
		{
			if (this.selectedView.FocusedRowHandle <= 0) return;
			FieldListTableRow row = selectedView.GetDataRow(selectedView.FocusedRowHandle) as FieldListTableRow;
			int sortSequence = Convert.ToInt32(row.ValSortseq);
			// Subtracting 3 moves the row between its two predecessors. At handle 2, sequence 5
			// becomes 2, which sorts between 1 and 3, so after renumbering the row sits at handle
			// 1, the focus set below.
			row.ValSortseq = sortSequence - 3;
			RepositionSelectedGridRows();
			selectedView.FocusedRowHandle = ((sortSequence - 1) / 2) - 1;
		}
		void UpButton_Update(object sender, EventArgs e)
		{
		}
		void DownButton_Execute(object sender, EventArgs e)
		{
			if (selectedView.FocusedRowHandle < 0 || selectedView.FocusedRowHandle >= this.selectedView.RowCount) return;
			FieldListTableRow row = selectedView.GetDataRow(selectedView.FocusedRowHandle) as FieldListTableRow;
			int sortSequence = Convert.ToInt32(row.ValSortseq);
			// Adding 3 moves the row past its successor. At handle 1, sequence 3 becomes 6, which
			// sorts between 5 and 7, so the row ends at handle 2.
			row.ValSortseq = sortSequence + 3;
			RepositionSelectedGridRows();
			selectedView.FocusedRowHandle = ((sortSequence - 1) / 2) + 1;
		}
		void OKButton_Execute(object sender, EventArgs e)
		{
			// Marks the result as accepted before closing; Cancel closes without it, so
			// SelectedFields stays null.
			selected = true;
			OwnerEdit.ClosePopup();
		}
		void OKButton_Update(object sender, EventArgs e)
		{
		}
		void CancelButton_Execute(object sender, EventArgs e)
		{
			OwnerEdit.ClosePopup();
		}
		void CancelButton_Update(object sender, EventArgs e)
		{
		}
		#region Windows.Forms Designer generated code
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Binds each grid directly to its own table. The selected grid's length column is edited
		/// through inputEdit, while the available grid shows the same column through a check editor
		/// with 1 as checked. It also wires every action's Execute and Update events to the
		/// handlers above.
		/// </summary>
		void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FieldListPopup));
			this.availablePanel = new Caltevan.Windows.Forms.Panel();
			this.availableGrid = new DevExpress.XtraGrid.GridControl();
			this.availableTable = new FieldListTable();
			this.repositoryManager = new DevExpress.XtraEditors.Repository.PersistentRepository(components);
			this.inputEdit = new Caltevan.XtraEditors.RepositoryItemInputEdit();
			this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.availableView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colGrdbandAvailableFieldName1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colAvailableFieldLength = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colGrdbandAvailableDescription = new DevExpress.XtraGrid.Columns.GridColumn();
			this.availableHeader = new Caltevan.Windows.Forms.HeaderPanel();
			this.availableCaption = new System.Windows.Forms.Label();
			this.availableButton = new DevExpress.XtraEditors.SimpleButton();
			this.selectedPanel = new Caltevan.Windows.Forms.Panel();
			this.selectedGrid = new DevExpress.XtraGrid.GridControl();
			this.selectedTable = new FieldListTable();
			this.selectedView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colGrdbandSelectedFieldName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSelectedFieldLength = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colGrdbandSelectedDescription = new DevExpress.XtraGrid.Columns.GridColumn();
			this.toolbarPanel = new Caltevan.Windows.Forms.Panel();
			this.deleteButton = new DevExpress.XtraEditors.SimpleButton();
			this.upButton = new DevExpress.XtraEditors.SimpleButton();
			this.downButton = new DevExpress.XtraEditors.SimpleButton();
			this.selectedHeader = new Caltevan.Windows.Forms.HeaderPanel();
			this.selectedCaption = new System.Windows.Forms.Label();
			this.splitterH = new System.Windows.Forms.Splitter();
			this.popupActionList = new Caltevan.Windows.Forms.ActionList(components);
			this.availableButtonAction = new Caltevan.Windows.Forms.Action(components);
			this.deleteButtonAction = new Caltevan.Windows.Forms.Action(components);
			this.upButtonAction = new Caltevan.Windows.Forms.Action(components);
			this.downButtonAction = new Caltevan.Windows.Forms.Action(components);
			this.okButtonAction = new Caltevan.Windows.Forms.Action(components);
			this.cancelButtonAction = new Caltevan.Windows.Forms.Action(components);
			this.cancelButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.buttonPanel = new Caltevan.Windows.Forms.Panel();
			this.availablePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.availableGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.availableTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.inputEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.availableView)).BeginInit();
			this.availableHeader.SuspendLayout();
			this.selectedPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.selectedGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.selectedTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.selectedView)).BeginInit();
			this.toolbarPanel.SuspendLayout();
			this.selectedHeader.SuspendLayout();
			this.buttonPanel.SuspendLayout();
			this.SuspendLayout();
			// availablePanel
			this.availablePanel.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.availablePanel.Controls.Add(this.availableGrid);
			this.availablePanel.Controls.Add(this.availableHeader);
			resources.ApplyResources(this.availablePanel, "availablePanel");
			this.availablePanel.Name = "availablePanel";
			// availableGrid
			this.availableGrid.DataSource = this.availableTable;
			resources.ApplyResources(this.availableGrid, "availableGrid");
			this.availableGrid.ExternalRepository = this.repositoryManager;
			this.availableGrid.MainView = this.availableView;
			this.availableGrid.Name = "availableGrid";
			this.availableGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.availableView});
			// availableTable
			this.availableTable.Locale = new System.Globalization.CultureInfo("ko-KR");
			this.availableTable.PrimaryKey = new System.Data.DataColumn[0];
			this.availableTable.TableName = "GrdbandAvailable";
			// repositoryManager
			this.repositoryManager.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.inputEdit,
            this.repositoryItemCheckEdit1});
			// inputEdit
			resources.ApplyResources(this.inputEdit, "inputEdit");
			this.inputEdit.InputData = Caltevan.XtraEditors.InputData.All;
			this.inputEdit.InputFormat = "^[#&]+(,[#&:]+)*$";
			this.inputEdit.Name = "inputEdit";
			// repositoryItemCheckEdit1
			resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
			this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
			this.repositoryItemCheckEdit1.ValueChecked = 1;
			this.repositoryItemCheckEdit1.ValueUnchecked = 0;
			// availableView
			this.availableView.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("availableView.Appearance.Empty.BackColor")));
			this.availableView.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject("availableView.Appearance.Empty.BackColor2")));
			this.availableView.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("availableView.Appearance.Empty.GradientMode")));
			this.availableView.Appearance.Empty.Options.UseBackColor = true;
			this.availableView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.availableView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colGrdbandAvailableFieldName1,
            this.colAvailableFieldLength,
            this.colGrdbandAvailableDescription});
			this.availableView.GridControl = this.availableGrid;
			this.availableView.Name = "availableView";
			this.availableView.OptionsCustomization.AllowColumnMoving = false;
			this.availableView.OptionsCustomization.AllowFilter = false;
			this.availableView.OptionsCustomization.AllowGroup = false;
			this.availableView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.availableView.OptionsSelection.EnableAppearanceHideSelection = false;
			this.availableView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.availableView.OptionsView.ShowGroupPanel = false;
			this.availableView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
			this.availableView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colGrdbandAvailableFieldName1, DevExpress.Data.ColumnSortOrder.Ascending)});
			// colGrdbandAvailableFieldName1
			resources.ApplyResources(this.colGrdbandAvailableFieldName1, "colGrdbandAvailableFieldName1");
			this.colGrdbandAvailableFieldName1.FieldName = "GrdbandAvailableFieldName";
			this.colGrdbandAvailableFieldName1.Name = "colGrdbandAvailableFieldName1";
			this.colGrdbandAvailableFieldName1.OptionsColumn.AllowEdit = false;
			this.colGrdbandAvailableFieldName1.OptionsColumn.ReadOnly = true;
			// colAvailableFieldLength
			resources.ApplyResources(this.colAvailableFieldLength, "colAvailableFieldLength");
			this.colAvailableFieldLength.ColumnEdit = this.repositoryItemCheckEdit1;
			this.colAvailableFieldLength.FieldName = "GrdbandAvailableFieldLength";
			this.colAvailableFieldLength.Name = "colAvailableFieldLength";
			this.colAvailableFieldLength.OptionsColumn.AllowEdit = false;
			this.colAvailableFieldLength.OptionsColumn.ReadOnly = true;
			// colGrdbandAvailableDescription
			resources.ApplyResources(this.colGrdbandAvailableDescription, "colGrdbandAvailableDescription");
			this.colGrdbandAvailableDescription.FieldName = "GrdbandAvailableDescription";
			this.colGrdbandAvailableDescription.Name = "colGrdbandAvailableDescription";
			// availableHeader
			this.availableHeader.BackColor = System.Drawing.SystemColors.Window;
			this.availableHeader.BackColor2 = System.Drawing.SystemColors.Control;
			this.availableHeader.BackColorLight2 = false;
			this.availableHeader.Controls.Add(this.availableCaption);
			resources.ApplyResources(this.availableHeader, "availableHeader");
			this.availableHeader.GradientDirection = 90;
			this.availableHeader.Name = "availableHeader";
			// availableCaption
			resources.ApplyResources(this.availableCaption, "availableCaption");
			this.availableCaption.BackColor = System.Drawing.Color.Transparent;
			this.availableCaption.Name = "availableCaption";
			// availableButton
			this.popupActionList.SetAction(this.availableButton, this.availableButtonAction);
		   
			this.availableButton.Image = ImageResources.bj();
			this.availableButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			resources.ApplyResources(this.availableButton, "availableButton");
			this.availableButton.Name = "availableButton";
			this.availableButton.TabStop = false;
			// selectedPanel
			this.selectedPanel.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.selectedPanel.Controls.Add(this.selectedGrid);
			this.selectedPanel.Controls.Add(this.toolbarPanel);
			this.selectedPanel.Controls.Add(this.selectedHeader);
			resources.ApplyResources(this.selectedPanel, "selectedPanel");
			this.selectedPanel.Name = "selectedPanel";
			// selectedGrid
			this.selectedGrid.DataSource = this.selectedTable;
			resources.ApplyResources(this.selectedGrid, "selectedGrid");
			this.selectedGrid.ExternalRepository = this.repositoryManager;
			this.selectedGrid.MainView = this.selectedView;
			this.selectedGrid.Name = "selectedGrid";
			this.selectedGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.selectedView});
			// selectedTable
			this.selectedTable.Locale = new System.Globalization.CultureInfo("ko-KR");
			this.selectedTable.PrimaryKey = new System.Data.DataColumn[0];
			this.selectedTable.TableName = "GrdbandAvailable";
			// selectedView
			this.selectedView.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("selectedView.Appearance.Empty.BackColor")));
			this.selectedView.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject("selectedView.Appearance.Empty.BackColor2")));
			this.selectedView.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("selectedView.Appearance.Empty.GradientMode")));
			this.selectedView.Appearance.Empty.Options.UseBackColor = true;
			this.selectedView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.selectedView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colGrdbandSelectedFieldName,
            this.colSelectedFieldLength,
            this.colGrdbandSelectedDescription});
			this.selectedView.GridControl = this.selectedGrid;
			this.selectedView.Name = "selectedView";
			this.selectedView.OptionsCustomization.AllowColumnMoving = false;
			this.selectedView.OptionsCustomization.AllowFilter = false;
			this.selectedView.OptionsCustomization.AllowGroup = false;
			this.selectedView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.selectedView.OptionsSelection.EnableAppearanceHideSelection = false;
			this.selectedView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.selectedView.OptionsView.ShowGroupPanel = false;
			this.selectedView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
			this.selectedView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[0]);
			// colGrdbandSelectedFieldName
			resources.ApplyResources(this.colGrdbandSelectedFieldName, "colGrdbandSelectedFieldName");
			this.colGrdbandSelectedFieldName.FieldName = "GrdbandAvailableFieldName";
			this.colGrdbandSelectedFieldName.Name = "colGrdbandSelectedFieldName";
			this.colGrdbandSelectedFieldName.OptionsColumn.AllowEdit = false;
			this.colGrdbandSelectedFieldName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colGrdbandSelectedFieldName.OptionsColumn.ReadOnly = true;
			// colSelectedFieldLength
			resources.ApplyResources(this.colSelectedFieldLength, "colSelectedFieldLength");
			this.colSelectedFieldLength.ColumnEdit = this.inputEdit;
			this.colSelectedFieldLength.FieldName = "GrdbandAvailableFieldLength";
			this.colSelectedFieldLength.Name = "colSelectedFieldLength";
			this.colSelectedFieldLength.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			// colGrdbandSelectedDescription
			resources.ApplyResources(this.colGrdbandSelectedDescription, "colGrdbandSelectedDescription");
			this.colGrdbandSelectedDescription.FieldName = "GrdbandAvailableDescription";
			this.colGrdbandSelectedDescription.Name = "colGrdbandSelectedDescription";
			// toolbarPanel
			this.toolbarPanel.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.toolbarPanel.BorderSide = System.Windows.Forms.Border3DSide.Left;
			this.toolbarPanel.Controls.Add(this.deleteButton);
			this.toolbarPanel.Controls.Add(this.availableButton);
			this.toolbarPanel.Controls.Add(this.upButton);
			this.toolbarPanel.Controls.Add(this.downButton);
			resources.ApplyResources(this.toolbarPanel, "toolbarPanel");
			this.toolbarPanel.Name = "toolbarPanel";
			// deleteButton
			this.popupActionList.SetAction(this.deleteButton, this.deleteButtonAction);
		   
			this.deleteButton.Image = ImageResources.DeleteField();
			this.deleteButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			resources.ApplyResources(this.deleteButton, "deleteButton");
			this.deleteButton.Name = "deleteButton";
			this.deleteButton.TabStop = false;
			// upButton
			this.popupActionList.SetAction(this.upButton, this.upButtonAction);
			
			this.upButton.Image = ImageResources.cc();
			this.upButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			resources.ApplyResources(this.upButton, "upButton");
			this.upButton.Name = "upButton";
			this.upButton.TabStop = false;
			// downButton
			this.popupActionList.SetAction(this.downButton, this.downButtonAction);
			
			this.downButton.Image = ImageResources.bd();
			this.downButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			resources.ApplyResources(this.downButton, "downButton");
			this.downButton.Name = "downButton";
			this.downButton.TabStop = false;
			// selectedHeader
			this.selectedHeader.BackColor = System.Drawing.SystemColors.Window;
			this.selectedHeader.BackColor2 = System.Drawing.SystemColors.Control;
			this.selectedHeader.BackColorLight2 = false;
			this.selectedHeader.Controls.Add(this.selectedCaption);
			resources.ApplyResources(this.selectedHeader, "selectedHeader");
			this.selectedHeader.GradientDirection = 90;
			this.selectedHeader.Name = "selectedHeader";
			// selectedCaption
			resources.ApplyResources(this.selectedCaption, "selectedCaption");
			this.selectedCaption.BackColor = System.Drawing.Color.Transparent;
			this.selectedCaption.Name = "selectedCaption";
			// splitterH
			resources.ApplyResources(this.splitterH, "splitterH");
			this.splitterH.Name = "splitterH";
			this.splitterH.TabStop = false;
			// popupActionList
			this.popupActionList.Actions.AddRange(new Caltevan.Windows.Forms.Action[] {
            this.availableButtonAction,
            this.deleteButtonAction,
            this.upButtonAction,
            this.downButtonAction,
            this.okButtonAction,
            this.cancelButtonAction});
			this.popupActionList.ImageList = null;
			this.popupActionList.ShowTextOnToolBar = false;
			this.popupActionList.Tag = null;
			// availableButtonAction
			this.availableButtonAction.Checked = false;
			this.availableButtonAction.Enabled = true;
			resources.ApplyResources(this.availableButtonAction, "availableButtonAction");
			this.availableButtonAction.Image = ImageResources.bj();
			this.availableButtonAction.Shortcut = System.Windows.Forms.Shortcut.None;
			this.availableButtonAction.Visible = true;
			this.availableButtonAction.Execute += new System.EventHandler(this.AvailableButton_Execute);
			this.availableButtonAction.Update += new System.EventHandler(this.AvailableButton_Update);
			// deleteButtonAction
			this.deleteButtonAction.Checked = false;
			this.deleteButtonAction.Enabled = true;
			resources.ApplyResources(this.deleteButtonAction, "deleteButtonAction");
			this.deleteButtonAction.Image = ImageResources.DeleteField();
			this.deleteButtonAction.Shortcut = System.Windows.Forms.Shortcut.None;
			this.deleteButtonAction.Visible = true;
			this.deleteButtonAction.Execute += new System.EventHandler(this.DeleteButton_Execute);
			this.deleteButtonAction.Update += new System.EventHandler(this.DeleteButton_Update);
			// upButtonAction
			this.upButtonAction.Checked = false;
			this.upButtonAction.Enabled = true;
			resources.ApplyResources(this.upButtonAction, "upButtonAction");
			this.upButtonAction.Image = ImageResources.cc();
			this.upButtonAction.Shortcut = System.Windows.Forms.Shortcut.None;
			this.upButtonAction.Visible = true;
			this.upButtonAction.Execute += new System.EventHandler(this.UpButton_Execute);
			this.upButtonAction.Update += new System.EventHandler(this.UpButton_Update);
			// downButtonAction
			this.downButtonAction.Checked = false;
			this.downButtonAction.Enabled = true;
			resources.ApplyResources(this.downButtonAction, "downButtonAction");
			this.downButtonAction.Image = ImageResources.bd();
			this.downButtonAction.Shortcut = System.Windows.Forms.Shortcut.None;
			this.downButtonAction.Visible = true;
			this.downButtonAction.Execute += new System.EventHandler(this.DownButton_Execute);
			this.downButtonAction.Update += new System.EventHandler(delegate(object sender, EventArgs e)
			{
			});
			// okButtonAction
			this.okButtonAction.Checked = false;
			this.okButtonAction.Enabled = true;
			this.okButtonAction.Hint = null;
			this.okButtonAction.Shortcut = System.Windows.Forms.Shortcut.None;
			resources.ApplyResources(this.okButtonAction, "okButtonAction");
			this.okButtonAction.Visible = true;
			this.okButtonAction.Execute += new System.EventHandler(this.OKButton_Execute);
			this.okButtonAction.Update += new System.EventHandler(this.OKButton_Update);
			// cancelButtonAction
			this.cancelButtonAction.Checked = false;
			this.cancelButtonAction.Enabled = true;
			this.cancelButtonAction.Hint = null;
			this.cancelButtonAction.Shortcut = System.Windows.Forms.Shortcut.None;
			resources.ApplyResources(this.cancelButtonAction, "cancelButtonAction");
			this.cancelButtonAction.Visible = true;
			this.cancelButtonAction.Execute += new System.EventHandler(this.CancelButton_Execute);
			this.cancelButtonAction.Update += new System.EventHandler(this.CancelButton_Update);
			// cancelButton
			this.popupActionList.SetAction(this.cancelButton, this.cancelButtonAction);
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.Name = "cancelButton";
			// okButton
			this.popupActionList.SetAction(this.okButton, this.okButtonAction);
			resources.ApplyResources(this.okButton, "okButton");
			this.okButton.Name = "okButton";
			// buttonPanel
			this.buttonPanel.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.buttonPanel.BorderSide = ((System.Windows.Forms.Border3DSide)((System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Right | System.Windows.Forms.Border3DSide.Bottom)));
			this.buttonPanel.Controls.Add(this.cancelButton);
			this.buttonPanel.Controls.Add(this.okButton);
			resources.ApplyResources(this.buttonPanel, "buttonPanel");
			this.buttonPanel.Name = "buttonPanel";
			// FieldListPopup
			this.Controls.Add(this.selectedPanel);
			this.Controls.Add(this.splitterH);
			this.Controls.Add(this.availablePanel);
			this.Controls.Add(this.buttonPanel);
			this.Name = "FieldListPopup";
			resources.ApplyResources(this, "$this");
			this.availablePanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.availableGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.availableTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.inputEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.availableView)).EndInit();
			this.availableHeader.ResumeLayout(false);
			this.availableHeader.PerformLayout();
			this.selectedPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.selectedGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.selectedTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.selectedView)).EndInit();
			this.toolbarPanel.ResumeLayout(false);
			this.selectedHeader.ResumeLayout(false);
			this.selectedHeader.PerformLayout();
			this.buttonPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		System.ComponentModel.IContainer components;
		Caltevan.Windows.Forms.Panel availablePanel;
		Caltevan.Windows.Forms.Panel selectedPanel;
		Caltevan.Windows.Forms.Panel toolbarPanel;
		Caltevan.Windows.Forms.Panel buttonPanel;
		DevExpress.XtraGrid.GridControl availableGrid;
		DevExpress.XtraGrid.Views.Grid.GridView availableView;
		DevExpress.XtraGrid.Columns.GridColumn colGrdbandAvailableFieldName1;
		DevExpress.XtraGrid.Columns.GridColumn colGrdbandAvailableDescription;
		DevExpress.XtraGrid.Columns.GridColumn colAvailableFieldLength;
		/// <summary>
		/// Its length column holds the 0/1 already-selected flag rather than a length.
		/// </summary>
		FieldListTable availableTable;
		DevExpress.XtraGrid.GridControl selectedGrid;
		DevExpress.XtraGrid.Views.Grid.GridView selectedView;
		DevExpress.XtraGrid.Columns.GridColumn colGrdbandSelectedFieldName;
		DevExpress.XtraGrid.Columns.GridColumn colGrdbandSelectedDescription;
		DevExpress.XtraGrid.Columns.GridColumn colSelectedFieldLength;
		/// <summary>
		/// Each row holds field name, length and sort sequence, and the grid shows the rows through
		/// the table's default view sorted by sequence.
		/// </summary>
		FieldListTable selectedTable;
		Caltevan.Windows.Forms.ActionList popupActionList;
		Caltevan.Windows.Forms.Action deleteButtonAction;
		Caltevan.Windows.Forms.Action upButtonAction;
		Caltevan.Windows.Forms.Action downButtonAction;
		Caltevan.Windows.Forms.Action okButtonAction;
		Caltevan.Windows.Forms.Action cancelButtonAction;
		Caltevan.Windows.Forms.Action availableButtonAction;
		Caltevan.Windows.Forms.HeaderPanel availableHeader;
		Label availableCaption;
		DevExpress.XtraEditors.SimpleButton deleteButton;
		DevExpress.XtraEditors.SimpleButton upButton;
		DevExpress.XtraEditors.SimpleButton downButton;
		Caltevan.Windows.Forms.HeaderPanel selectedHeader;
		Label selectedCaption;
		DevExpress.XtraEditors.SimpleButton availableButton;
		DevExpress.XtraEditors.Repository.PersistentRepository repositoryManager;
		Caltevan.XtraEditors.RepositoryItemInputEdit inputEdit;
		DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
		Button cancelButton;
		Button okButton;
		Splitter splitterH;
	}
}
