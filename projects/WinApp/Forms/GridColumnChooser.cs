/*
 * A modal dialog lets the user choose which columns of a DevExpress grid view are shown and in
 * what order. ShowColumnChooser builds the form, stores the layout key, copies the columns into a
 * visible list and a hidden list through Init, and shows it modally. The move buttons and
 * double-clicks shift entries between the two lists or reorder the visible one, and the lists are
 * the only state edited until Apply or Store. Apply writes the list order back into the source
 * view's VisibleIndex values, and Store also serializes the view's layout and saves it under the
 * layout key. The splitter position is kept as a fraction of the form width and reapplied on load
 * and on resize.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Caltevan.Windows.Forms;
using Pellavo.Data.Rules;
using Caltevan.Common;
using System.IO;
using System.Drawing;
using System.Linq;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace WinApp.Forms
{
	/// <summary>
	/// Dialog form. It is meant to be created and driven through the static ShowColumnChooser
	/// methods, which call SetKey and Init before showing it.
	/// </summary>
	public class GridColumnChooser : BaseForm
	{
		#region Constructors

		public GridColumnChooser()
		{
			InitializeComponent();
			Utility.ScaleEditorButton(this);
			// These binding sources get the initial empty lists. Init replaces both list fields
			// and binds the grid controls to the new lists directly.
			hiddenBindingSource.DataSource = hiddenColumns;
			visibleBindingSource.DataSource = visibleColumns;
			splitter1.SplitterMoving += new SplitterEventHandler(splitter1_SplitterMoving);
			Resize += new EventHandler(GridColumnLabeler_Resize);
			// Hides the move-right button while the focused visible column may not be moved.
			this.visibleGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(visibleGridView_FocusedRowChanged);
		}

		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad(e);
			// The saved proportion can only be applied once the form has a real width, so it runs
			// after the base load.
			SetSplitProportion();
		}

		void visibleGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			// GetRow yields null when there is no valid focused row, for example on an empty grid;
			// the button state is then left unchanged.
			var column = this.visibleGridView.GetRow(e.FocusedRowHandle) as CCGridColumn;
			if (column == null)
			{
				return;
			}
			this.moveRight_Btn.Visible = column.Allow;
		}

		#endregion


		#region Method

		/// <summary>
		/// Offers every column of the given view.
		/// </summary>
		public static bool ShowColumnChooser(GridView gridView, string layoutKey)
		{
			return ShowColumnChooser(gridView, gridView.Columns, layoutKey);
		}

		/// <summary>
		/// The form is disposed in the finally block even if Init or ShowDialog throws. The result
		/// is true only if the last Store attempt succeeded; Apply alone leaves it false, although
		/// the grid was already changed.
		/// </summary>
		public static bool ShowColumnChooser(GridView gridView, GridColumnCollection cols, string layoutKey)
		{
			GridColumnChooser chooser = new GridColumnChooser();
			try
			{
				chooser.SetKey(layoutKey);
				chooser.Init(cols);
				chooser.ShowDialog();
				return chooser.htmlSaved;
			}
			finally
			{
				chooser.Dispose();
			}
		}

		private void Init(GridColumnCollection cols)
		{
			// Changes are later written to the view that owns the collection.
			this.orgGridView = cols.View as GridView;
			foreach(GridColumn column in cols)
			{
				// The caption is changed on the source grid's own column before it is copied, so
				// the rename persists after the dialog closes.
				if (column.Caption == "VisibleIndex")
				{
					column.Caption = "Pos";
				}
				CCGridColumn c = new CCGridColumn(column.FieldName, column.Caption, column.VisibleIndex, column.OptionsColumn.ShowInCustomizationForm);
				// Visible columns are always listed, but hidden ones are listed only when Allow is
				// set. Hidden columns that may not be customized therefore appear in neither list,
				// and SaveHtml leaves them untouched.
				if (column.Visible)
				{
					this.visibleColumns.Add(c);
				}
				else if(c.Allow)
				{
					this.hiddenColumns.Add(c);
				}
			}
			// Visible entries follow the grid's current column order, and hidden entries are
			// alphabetical. ToList creates new lists, so the controls must be rebound below.
			this.visibleColumns = this.visibleColumns.OrderBy(x=>x.VisibleIndex).ToList();
			this.hiddenColumns = this.hiddenColumns.OrderBy(x => x.Caption).ToList();
			this.visibleControl.DataSource = this.visibleColumns;
			this.hiddenControl.DataSource = this.hiddenColumns;
		}

		/// <summary>
		/// Renumbers the visible columns in list order and hides the rest. For example, visible [A,
		/// C, B] gives A=0, C=1, B=2, and each hidden field gets -1. Columns are looked up by field
		/// name.
		/// </summary>
		private void SaveHtml()
		{
			ShowMessage();
			int visibleIndex = 0;
			foreach (string fieldName in this.GetVisibleFieldNames())
			{
				this.orgGridView.Columns[fieldName].VisibleIndex = visibleIndex++;
			}
			foreach (string fieldName in this.GetHiddenFieldNames())
			{
				this.orgGridView.Columns[fieldName].VisibleIndex = -1;
			}
		}

		/// <summary>
		/// Only the layout as it currently stands in the grid is saved, so SaveHtml must run first.
		/// Errors are logged and shown in the status bar and set htmlSaved to false. The cursor is
		/// reset in every case.
		/// </summary>
		private void StoreHtml()
		{
			try
			{
				ShowMessage(PanelMessageType.Info, Strings.STOREWAIT);
				Cursor.Current = Cursors.WaitCursor;
				using (MemoryStream ms = new MemoryStream())
				{
					this.orgGridView.SaveLayoutToStream(ms);
					this.codeDataSet.SaveGridLayout(StaticDataSet.Code, this.layoutKey, ms.ToArray());
				}
				ShowMessage(PanelMessageType.Info, Strings.STOREOK);
				this.htmlSaved = true;
			}
			catch (Exception e)
			{
				Logger.LogError(e);
				ShowMessage(PanelMessageType.Error, Strings.STOREERROR, e.ToString());
				this.htmlSaved = false;
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void SetKey(string key)
		{
			this.layoutKey = key;
		}

		/// <summary>
		/// The order of the list matters, because SaveHtml assigns VisibleIndex values from it.
		/// </summary>
		private List<string> GetVisibleFieldNames()
		{
			List<string> list = new List<string>();
			foreach (CCGridColumn c in this.visibleColumns)
			{
				list.Add(c.FieldName);
			}
			return list;
		}

		private List<string> GetHiddenFieldNames()
		{
			List<string> list = new List<string>();
			foreach (CCGridColumn c in this.hiddenColumns)
			{
				list.Add(c.FieldName);
			}
			return list;
		}

		/// <summary>
		/// The first argument is the grid to move from and the second is the grid to move to. The
		/// moved entry goes right after the target's focused row. For example, target [A, B, C]
		/// with B focused gives index 1 + 1 = 2, so the result is [A, B, X, C]. With no focused
		/// target row it goes to the front. Focus then follows the moved entry.
		/// </summary>
		private void MoveSelected(GridView gridView, GridView sourceGridView)
		{
			ShowMessage();
			List<CCGridColumn> sourceGridDataSource = gridView.DataSource as List<CCGridColumn>;
			List<CCGridColumn> targetGridDataSource = sourceGridView.DataSource as List<CCGridColumn>;
			int sourceRowHandle;
			CCGridColumn sourceColumn;
			sourceRowHandle = gridView.FocusedRowHandle;
			// A negative handle means nothing is focused, so there is nothing to move.
			if (sourceRowHandle < 0)
			{
				return;
			}
			sourceColumn = (CCGridColumn)gridView.GetRow(sourceRowHandle);
			// Entries whose Allow flag is false stay where they are.
			if (!sourceColumn.Allow)
			{
				return;
			}
			int targetRowHandle = sourceGridView.FocusedRowHandle;
			CCGridColumn targetColumn = (CCGridColumn)sourceGridView.GetRow(targetRowHandle);
			int targetIndex = targetColumn != null ? targetGridDataSource.IndexOf(targetColumn) + 1 : 0;
			targetGridDataSource.Insert(targetIndex, sourceColumn);
			sourceGridDataSource.Remove(sourceColumn);
			targetIndex = targetGridDataSource.IndexOf(sourceColumn);
			targetRowHandle = sourceGridView.GetRowHandle(targetIndex);
			sourceGridView.FocusedRowHandle = targetRowHandle;
			// The lists are plain List objects and raise no change notifications, so both views
			// must be refreshed by hand.
			sourceGridView.RefreshData();
			gridView.RefreshData();
		}

		/// <summary>
		/// Reorders only the visible list. An offset of -1 moves the entry up and +1 moves it down.
		/// </summary>
		private void MoveUpDown(int offset)
		{
			ShowMessage();
			if (this.visibleGridView.RowCount == 0 || this.visibleGridView.SelectedRowsCount == 0)
				return;

			// Clearing any sort keeps row handles equal to list indices, which the index
			// arithmetic below depends on.
			this.visibleGridView.ClearSorting();
			int rowHandle = this.visibleGridView.FocusedRowHandle;
			rowHandle += offset;
			// Stops the first row from moving up and the last row from moving down. For example,
			// with 4 rows and focus on 3, an offset of +1 gives 4, which is out of range.
			if (rowHandle < 0 || rowHandle >= this.visibleGridView.DataRowCount)
				return;
			// Uses the focused handle as a list index. This is valid only because sorting is
			// cleared and filtering and grouping are disabled on this view.
			var selected = this.visibleColumns[this.visibleGridView.FocusedRowHandle];
			this.visibleColumns.RemoveAt(this.visibleGridView.FocusedRowHandle);
			this.visibleColumns.Insert(rowHandle, selected);
			this.visibleGridView.RefreshData();
			this.visibleGridView.FocusedRowHandle = rowHandle;
		}
		#endregion

		#region control event handling

		private void cmd_Right_Click(object sender, System.EventArgs e)
		{
			this.MoveSelected(this.visibleGridView, this.hiddenGridView);
		}

		private void cmd_Left_Click(object sender, System.EventArgs e)
		{
			this.MoveSelected(this.hiddenGridView, this.visibleGridView);
		}

		private void cmd_Up_Click(object sender, System.EventArgs e)
		{
			MoveUpDown(-1);
		}

		private void cmd_Down_Click(object sender, System.EventArgs e)
		{
			MoveUpDown(1);
		}

		private void cmd_Apply_Click(object sender, System.EventArgs e)
		{
			// Changes the source grid right away but saves nothing, and the dialog stays open.
			SaveHtml();
		}

		private void cmd_Store_Click(object sender, System.EventArgs e)
		{
			SaveHtml();
			// Apply runs first so that the stored layout contains the new column order.
			StoreHtml();
		}

		private void cmd_Cancel_Click(object sender, System.EventArgs e)
		{
			// Changes already applied with Apply are not undone.
			Close();
		}
		#endregion

		#region splitcontroll

		private void splitter1_SplitterMoving(object sender, SplitterEventArgs e)
		{
			// Records the share of the form width to the right of the splitter. For example, Width
			// 800 and SplitX 440 give (800 - 440) / 800 = 0.45.
			this.splitProportion = (float)(Width - e.SplitX) / (float)Width;
		}

		protected float SplitProportion
		{
			get { return this.splitProportion; }
			set
			{
				// Values outside the open range (0, 1) fall back to 0.5. The splitter handler
				// writes the field directly and skips this check.
				if (value <= 0 || value >= 1)
					value = 0.5F;
				this.splitProportion = value;
			}
		}

		/// <summary>
		/// Sizes panel4 from the stored share, for example 0.45 × 800 = 360 pixels. Skipped while
		/// the form has no width.
		/// </summary>
		protected void SetSplitProportion()
		{
			if (Width == 0)
				return;
			if (this.splitProportion > 0)
				panel4.Width = (int)(this.splitProportion * Width);

			// Processes pending window messages so the new width is laid out at once.
			Application.DoEvents();
		}

		private void GridColumnLabeler_Resize(object sender, System.EventArgs e)
		{
			// A zero proportion means no split is set, so resizing keeps the current panel width.
			if (this.splitProportion == 0)
			{
				return;
			}
			SetSplitProportion();
		}

		private void hiddenGridView_DoubleClick(object sender, EventArgs e)
		{
			this.MoveSelected(this.hiddenGridView, this.visibleGridView);
		}

		private void visibleGridView_DoubleClick(object sender, EventArgs e)
		{
			this.MoveSelected(this.visibleGridView, this.hiddenGridView);
		}
		#endregion
		#region IMessageHandler

		/// <summary>
		/// Routes every message to the two status bar labels.
		/// </summary>
		public override void ShowMessage(PanelMessageType type, string text, string info)
		{
			ShowMessage(statusBarPanel1, statusBarPanel2, type, text, info, Strings.SYSTEMERROR);
		}
		#endregion

		#region fields
		/// <summary>
		/// The view that receives the applied order and whose layout is stored. It is taken from
		/// the column collection in Init.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DevExpress.XtraGrid.Views.Grid.GridView orgGridView;
		/// <summary>
		/// Key under which Store saves the layout. Set by SetKey before Init.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string layoutKey;
		/// <summary>
		/// Backing list of the visible grid. Its order becomes the VisibleIndex order on Apply.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private List<CCGridColumn> visibleColumns = new List<CCGridColumn>();
		/// <summary>
		/// Backing list of the hidden grid. It holds only columns whose Allow flag is set.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private List<CCGridColumn> hiddenColumns = new List<CCGridColumn>();
		/// <summary>
		/// Returned by ShowColumnChooser. It is false until a Store succeeds and is reset by a
		/// failed Store.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool htmlSaved;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.ComponentModel.IContainer components;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DevExpress.XtraEditors.SimpleButton moveRight_Btn;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DevExpress.XtraEditors.SimpleButton moveLeft_Btn;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DevExpress.XtraEditors.SimpleButton moveUp_Btn;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DevExpress.XtraEditors.SimpleButton moveDown_Btn;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DevExpress.XtraEditors.LabelControl hiddenLabel;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DevExpress.XtraEditors.LabelControl visibleLabel;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DevExpress.XtraEditors.SimpleButton storeButton;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DevExpress.XtraEditors.SimpleButton cancelButton;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DevExpress.XtraGrid.GridControl visibleControl;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DevExpress.XtraGrid.Views.Grid.GridView visibleGridView;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DevExpress.XtraGrid.GridControl hiddenControl;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DevExpress.XtraGrid.Views.Grid.GridView hiddenGridView;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DevExpress.XtraEditors.SimpleButton applyButton;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Caltevan.Windows.Forms.Panel panel2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Caltevan.Windows.Forms.HeaderPanel panel1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Caltevan.Windows.Forms.Panel panel3;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Windows.Forms.Splitter splitter1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Caltevan.Windows.Forms.Panel panel4;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Caltevan.Windows.Forms.HeaderPanel panel5;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Caltevan.Windows.Forms.Panel panel6;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Windows.Forms.BindingSource visibleBindingSource;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Windows.Forms.BindingSource hiddenBindingSource;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private StatusStrip statusStrip1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private ToolStripStatusLabel statusBarPanel1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private ToolStripStatusLabel statusBarPanel2;
		/// <summary>
		/// Starting split share, applied in OnLoad.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private float splitProportion = 0.45F;
		/// <summary>
		/// Used by StoreHtml to persist the serialized layout bytes.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private CodeDataSetRules codeDataSet = new CodeDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Caltevan.Windows.Forms.Panel panel7;
		#endregion

		/// <summary>
		/// Releases the designer's component container, which owns the two binding sources, before
		/// the base form cleans up.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GridColumnChooser));
            this.moveDown_Btn = new DevExpress.XtraEditors.SimpleButton();
            this.moveUp_Btn = new DevExpress.XtraEditors.SimpleButton();
            this.visibleControl = new DevExpress.XtraGrid.GridControl();
            this.visibleBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.visibleGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.hiddenControl = new DevExpress.XtraGrid.GridControl();
            this.hiddenBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.hiddenGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.storeButton = new DevExpress.XtraEditors.SimpleButton();
            this.visibleLabel = new DevExpress.XtraEditors.LabelControl();
            this.hiddenLabel = new DevExpress.XtraEditors.LabelControl();
            this.moveRight_Btn = new DevExpress.XtraEditors.SimpleButton();
            this.moveLeft_Btn = new DevExpress.XtraEditors.SimpleButton();
            this.applyButton = new DevExpress.XtraEditors.SimpleButton();
            this.panel7 = new Caltevan.Windows.Forms.Panel();
            this.panel2 = new Caltevan.Windows.Forms.Panel();
            this.panel1 = new Caltevan.Windows.Forms.HeaderPanel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel4 = new Caltevan.Windows.Forms.Panel();
            this.panel5 = new Caltevan.Windows.Forms.HeaderPanel();
            this.panel6 = new Caltevan.Windows.Forms.Panel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusBarPanel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusBarPanel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel3 = new Caltevan.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.visibleControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.visibleBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.visibleGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hiddenControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hiddenBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hiddenGridView)).BeginInit();
            this.panel7.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // moveDown_Btn
            // 
            this.moveDown_Btn.Image = ((System.Drawing.Image)(ImageResources.bl()));
            this.moveDown_Btn.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            resources.ApplyResources(this.moveDown_Btn, "moveDown_Btn");
            this.moveDown_Btn.Name = "moveDown_Btn";
            this.moveDown_Btn.Click += new System.EventHandler(this.cmd_Down_Click);
            // 
            // moveUp_Btn
            // 
            this.moveUp_Btn.Image = ((System.Drawing.Image)(ImageResources.cc()));
            this.moveUp_Btn.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            resources.ApplyResources(this.moveUp_Btn, "moveUp_Btn");
            this.moveUp_Btn.Name = "moveUp_Btn";
            this.moveUp_Btn.Click += new System.EventHandler(this.cmd_Up_Click);
            // 
            // visibleControl
            // 
            this.visibleControl.AllowDrop = true;
            this.visibleControl.DataSource = this.visibleBindingSource;
            resources.ApplyResources(this.visibleControl, "visibleControl");
            this.visibleControl.MainView = this.visibleGridView;
            this.visibleControl.Name = "visibleControl";
            this.visibleControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.visibleGridView});
            // 
            // visibleBindingSource
            // 
            this.visibleBindingSource.DataSource = typeof(CCGridColumn);
            // 
            // visibleGridView
            // 
            this.visibleGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.visibleGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn12});
            this.visibleGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.visibleGridView.GridControl = this.visibleControl;
            this.visibleGridView.Name = "visibleGridView";
            this.visibleGridView.OptionsBehavior.Editable = false;
            this.visibleGridView.OptionsCustomization.AllowFilter = false;
            this.visibleGridView.OptionsCustomization.AllowGroup = false;
            this.visibleGridView.OptionsCustomization.AllowSort = false;
            this.visibleGridView.OptionsMenu.EnableColumnMenu = false;
            this.visibleGridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.visibleGridView.OptionsNavigation.UseTabKey = false;
            this.visibleGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.visibleGridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.visibleGridView.OptionsView.ShowGroupPanel = false;
            this.visibleGridView.DoubleClick += new System.EventHandler(this.visibleGridView_DoubleClick);
            // 
            // gridColumn9
            // 
            resources.ApplyResources(this.gridColumn9, "gridColumn9");
            this.gridColumn9.FieldName = "Caption";
            this.gridColumn9.Name = "gridColumn9";
            // 
            // gridColumn10
            // 
            this.gridColumn10.FieldName = "FieldName";
            this.gridColumn10.Name = "gridColumn10";
            // 
            // gridColumn11
            // 
            this.gridColumn11.FieldName = "VisibleIndex";
            this.gridColumn11.Name = "gridColumn11";
            // 
            // gridColumn12
            // 
            this.gridColumn12.FieldName = "Allow";
            this.gridColumn12.Name = "gridColumn12";
            // 
            // hiddenControl
            // 
            this.hiddenControl.DataSource = this.hiddenBindingSource;
            resources.ApplyResources(this.hiddenControl, "hiddenControl");
            this.hiddenControl.MainView = this.hiddenGridView;
            this.hiddenControl.Name = "hiddenControl";
            this.hiddenControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.hiddenGridView});
            // 
            // hiddenBindingSource
            // 
            this.hiddenBindingSource.DataSource = typeof(CCGridColumn);
            // 
            // hiddenGridView
            // 
            this.hiddenGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hiddenGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn13,
            this.gridColumn14,
            this.gridColumn15,
            this.gridColumn16});
            this.hiddenGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.hiddenGridView.GridControl = this.hiddenControl;
            this.hiddenGridView.Name = "hiddenGridView";
            this.hiddenGridView.OptionsBehavior.Editable = false;
            this.hiddenGridView.OptionsCustomization.AllowFilter = false;
            this.hiddenGridView.OptionsCustomization.AllowGroup = false;
            this.hiddenGridView.OptionsCustomization.AllowSort = false;
            this.hiddenGridView.OptionsMenu.EnableColumnMenu = false;
            this.hiddenGridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.hiddenGridView.OptionsNavigation.UseTabKey = false;
            this.hiddenGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.hiddenGridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.hiddenGridView.OptionsView.ShowGroupPanel = false;
            this.hiddenGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn13, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.hiddenGridView.DoubleClick += new System.EventHandler(this.hiddenGridView_DoubleClick);
            // 
            // gridColumn13
            // 
            resources.ApplyResources(this.gridColumn13, "gridColumn13");
            this.gridColumn13.FieldName = "Caption";
            this.gridColumn13.Name = "gridColumn13";
            // 
            // gridColumn14
            // 
            this.gridColumn14.FieldName = "FieldName";
            this.gridColumn14.Name = "gridColumn14";
            // 
            // gridColumn15
            // 
            this.gridColumn15.FieldName = "VisibleIndex";
            this.gridColumn15.Name = "gridColumn15";
            // 
            // gridColumn16
            // 
            this.gridColumn16.FieldName = "Allow";
            this.gridColumn16.Name = "gridColumn16";
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Click += new System.EventHandler(this.cmd_Cancel_Click);
            // 
            // storeButton
            // 
            resources.ApplyResources(this.storeButton, "storeButton");
            this.storeButton.Name = "storeButton";
            this.storeButton.Click += new System.EventHandler(this.cmd_Store_Click);
            // 
            // visibleLabel
            // 
            resources.ApplyResources(this.visibleLabel, "visibleLabel");
            this.visibleLabel.Name = "visibleLabel";
            // 
            // hiddenLabel
            // 
            resources.ApplyResources(this.hiddenLabel, "hiddenLabel");
            this.hiddenLabel.Name = "hiddenLabel";
            // 
            // moveRight_Btn
            // 
            this.moveRight_Btn.Image = ((System.Drawing.Image)(ImageResources.MoveRight()));
            this.moveRight_Btn.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            resources.ApplyResources(this.moveRight_Btn, "moveRight_Btn");
            this.moveRight_Btn.Name = "moveRight_Btn";
            this.moveRight_Btn.Click += new System.EventHandler(this.cmd_Right_Click);
            // 
            // moveLeft_Btn
            // 
            this.moveLeft_Btn.Image = ((System.Drawing.Image)(ImageResources.bp()));
            this.moveLeft_Btn.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            resources.ApplyResources(this.moveLeft_Btn, "moveLeft_Btn");
            this.moveLeft_Btn.Name = "moveLeft_Btn";
            this.moveLeft_Btn.Click += new System.EventHandler(this.cmd_Left_Click);
            // 
            // applyButton
            // 
            resources.ApplyResources(this.applyButton, "applyButton");
            this.applyButton.Name = "applyButton";
            this.applyButton.Click += new System.EventHandler(this.cmd_Apply_Click);
            // 
            // panel7
            // 
            this.panel7.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.panel7.Controls.Add(this.visibleControl);
            this.panel7.Controls.Add(this.panel2);
            this.panel7.Controls.Add(this.panel1);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // panel2
            // 
            this.panel2.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.panel2.BorderSide = System.Windows.Forms.Border3DSide.Left;
            this.panel2.Controls.Add(this.moveRight_Btn);
            this.panel2.Controls.Add(this.moveLeft_Btn);
            this.panel2.Controls.Add(this.moveUp_Btn);
            this.panel2.Controls.Add(this.moveDown_Btn);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.BackColor2 = System.Drawing.SystemColors.Control;
            this.panel1.BackColorLight2 = false;
            this.panel1.Controls.Add(this.visibleLabel);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.GradientDirection = 90;
            this.panel1.Name = "panel1";
            // 
            // splitter1
            // 
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // panel4
            // 
            this.panel4.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.panel4.Controls.Add(this.hiddenControl);
            this.panel4.Controls.Add(this.panel5);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.SystemColors.Window;
            this.panel5.BackColor2 = System.Drawing.SystemColors.Control;
            this.panel5.BackColorLight2 = false;
            this.panel5.Controls.Add(this.hiddenLabel);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.GradientDirection = 90;
            this.panel5.Name = "panel5";
            // 
            // panel6
            // 
            this.panel6.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.panel6.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.panel6.Controls.Add(this.storeButton);
            this.panel6.Controls.Add(this.applyButton);
            this.panel6.Controls.Add(this.cancelButton);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // statusStrip1
            // 
            this.statusStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusBarPanel1,
            this.statusBarPanel2});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // statusBarPanel1
            // 
            this.statusBarPanel1.Name = "statusBarPanel1";
            resources.ApplyResources(this.statusBarPanel1, "statusBarPanel1");
            this.statusBarPanel1.Spring = true;
            // 
            // statusBarPanel2
            // 
            resources.ApplyResources(this.statusBarPanel2, "statusBarPanel2");
            this.statusBarPanel2.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides) ((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.statusBarPanel2.Name = "statusBarPanel2";
            // 
            // panel3
            // 
            this.panel3.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.panel3.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.panel3.Controls.Add(this.panel7);
            this.panel3.Controls.Add(this.splitter1);
            this.panel3.Controls.Add(this.panel4);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // GridColumnChooser
            // 
            resources.ApplyResources(this, ResourceStrings.GetString(948526942));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.statusStrip1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GridColumnChooser";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            ((System.ComponentModel.ISupportInitialize)(this.visibleControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.visibleBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.visibleGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hiddenControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hiddenBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hiddenGridView)).EndInit();
            this.panel7.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
