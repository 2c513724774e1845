/*
 * Provides two editors for DevExpress popup container edits. CollInspWorkPopup maps the checked
 * items of a data-bound checked list to and from a '|' delimited string of value-member values,
 * and turns such a string into display text. DetPublPopup edits a list of publication strings in a
 * grid backed by a DetPublTable. Its combo-box cells fill their drop-down from a publication query
 * on the typed text. ValueList yields the joined rows only after OK has closed the popup.
 * DetPublTable and DetPublTableRow form the typed table with a Publication column and a ColSortseq
 * column.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;

namespace WinApp.Forms
{
	#region CollInspWorkPopup
	
	///////////////////////////////////////////////////////////////////////////
	//
	//  Collecting/Inspecting
	//
	///////////////////////////////////////////////////////////////////////////
	
	public class CollInspWorkPopup : PopupContainerControl
	{
		#region Designer Stuff
		private IContainer components;
		/// <summary>
		/// Values and Names cast every item to DataRowView and read its ValueMember and
		/// DisplayMember columns, so the list must be bound to rows with both members set.
		/// </summary>
		private CheckedListBoxControl m_list;
		
		public CollInspWorkPopup ()
		{
			InitializeComponent();
			
			// Enter in the list confirms the choice by closing the popup. Check toggling stays
			// with CheckOnClick.
			m_list.KeyDown += new KeyEventHandler(List_KeyDown);
		}
		
		public CheckedListBoxControl List
		{
			get { return m_list; }
		}
		
		/// <summary>
		/// Dispose
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(CollInspWorkPopup));
			m_list = new CheckedListBoxControl();
			((System.ComponentModel.ISupportInitialize)(m_list)).BeginInit();
			SuspendLayout();
			// 
			// listValue
			// 
			m_list.Dock = DockStyle.Fill;
			m_list.Location = new Point(0, 0);
			m_list.Name = "listValue";
			m_list.Size = new Size(291, 201);
			m_list.CheckOnClick = true;
			m_list.TabIndex = 0;
			// 
			// CollInspWorkPopup
			// 
			Controls.Add(m_list);
			Name = "CollInspWorkPopup";
			Size = new Size(291, 201);
			((System.ComponentModel.ISupportInitialize)(m_list)).EndInit();
			ResumeLayout(false);
		}
		#endregion Designer Stuff
		
		private void List_KeyDown (object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				// Marking the key handled keeps Enter from reaching the list or the form after the
				// popup closes.
				e.Handled = true;
				this.OwnerEdit.ClosePopup();
			}
		}
		
		/// <summary>
		/// List of strings delimited by '|'
		/// </summary>
		public string Values
		{
			get
			{
				// Each checked value gets a trailing '|', then a leading '|' is added if anything
				// was checked. For example, checked values 3 and 7 give "|3|7|", and nothing
				// checked gives an empty string.
				string s = string.Empty;
				string memb = m_list.ValueMember;
				foreach (object checkedItem in m_list.CheckedItems)
				{
					DataRowView rv = checkedItem as DataRowView;
					s += rv[memb] + "|";
				}
				if (s.Length>0)
				{
					s = "|"+s;
				}
				return s;
			}
			set
			{
				// Empty segments are dropped, so "|3|7|" yields "3" and "7". Each item is checked
				// only if its value-member text equals a segment exactly (case-sensitive). Every
				// other item is unchecked.
				string[] items = value.Split(new char[]{'|'}, StringSplitOptions.RemoveEmptyEntries);
				string memb = m_list.ValueMember;
				for (int i=0; i<m_list.ItemCount; i++)
				{
					bool chk = false;
					string val = (m_list.GetItem(i) as DataRowView)[memb].ToString();
					foreach (string item in items)
					{
						if (val.Equals(item))
						{
							chk = true;
							break;
						}
					}
					m_list.SetItemChecked(i, chk);
				}
				// Clearing the selection leaves no item focused after the check states are
				// rebuilt.
				m_list.SelectedIndex = -1;
			}
		}
		
		/// <summary>
		/// Collects display texts of items whose value matches a segment, in list order rather than
		/// input order. With items 3 = "A" and 7 = "B", the string "|7|3|" gives "A, B". The break
		/// keeps repeated segments from adding an item twice.
		/// </summary>
		public string Names (string values)
		{
			string s = string.Empty;
			string[] items = values.Split(new char[]{'|'}, StringSplitOptions.RemoveEmptyEntries);
			string valmemb = m_list.ValueMember;
			string dispmemb = m_list.DisplayMember;
			for (int i=0; i<m_list.ItemCount; i++)
			{
				DataRowView rv = m_list.GetItem(i) as DataRowView;
				string val = rv[valmemb].ToString();
				foreach (string item in items)
				{
					if (val.Equals(item))
					{
						s += Caltevan.Data.Rules.Field.ToString(rv[dispmemb])+", ";
						break;
					}
				}
			}
			if (s.Length>0)
			{
				// Drops the trailing ", " left by the last match.
				s = s.Substring(0, s.Length-2);
			}
			return s;
		}
		#endregion CollInspWorkPopup
	}
	
	#region DetPublPopup
	
	public class DetPublPopup : PopupContainerControl
	{
		#region Designer Stuff
		private IContainer components;
		private Caltevan.Windows.Forms.Panel panel1;
		private DevExpress.XtraGrid.GridControl gridVal;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView_val;
		private Button btnCancel;
		private Button btnOK;
		private Caltevan.Windows.Forms.Panel panelReference;
		private Pellavo.Data.Common.CodeDataSet dataSet1;
		private DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository;
		private Caltevan.XtraEditors.RepositoryItemComboBoxEx repositoryItemComboBoxEx1;
		
		/// <summary>
		/// Bound as the grid's data source, so edits in the grid change this table directly.
		/// </summary>
		private DetPublTable m_table;
		private GridColumn colPubl0;
		private GridColumn colPubl1;
		
		/// <summary>
		/// Set by OK and reset each time the popup is shown. ValueList returns null while it is
		/// false.
		/// </summary>
		private bool m_dialogResult;
		#endregion Designer Stuff
		
		public DetPublPopup()
		{
			InitializeComponent();
			
			((RepositoryItemComboBox)(this.repositoryItemComboBoxEx1)).QueryPopUp += new System.ComponentModel.CancelEventHandler(repositoryItemComboBoxEx1_QueryPopUp);
			((RepositoryItemComboBox)(this.repositoryItemComboBoxEx1)).QueryCloseUp += new System.ComponentModel.CancelEventHandler(repositoryItemComboBoxEx1_QueryCloseUp);
			
			// The flag is set before closing so that code reading ValueList on close sees the
			// confirmed rows.
			this.btnOK.Click += new EventHandler(delegate {
				m_dialogResult = true;
				if (this.OwnerEdit != null)
				{
					this.OwnerEdit.ClosePopup();
				}
			});
			this.btnCancel.Click += new EventHandler(btnCancel_Click);
			
			this.gridView_val.KeyDown += delegate(object sender, KeyEventArgs e) {
				// Delete removes the focused grid row from m_table.
				if (e.KeyCode == Keys.Delete)
				{
					this.gridView_val.DeleteRow(this.gridView_val.FocusedRowHandle);
				}
			};
		}
		
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			// Work is done only when the popup is being shown, not when it hides.
			if (!this.Visible) return;
			
			// Focus starts on the new-item row, which sits at the top, so typing adds an entry.
			// Resetting the flag makes any close other than OK yield null.
			this.gridView_val.FocusedRowHandle = DevExpress.XtraGrid.GridControl.NewItemRowHandle;
			this.m_dialogResult = false;
		}
		
		public string ValueList
		{
			get
			{
				// Null means not confirmed. An empty string means confirmed with no non-blank
				// rows.
				if (!this.m_dialogResult) return null;
				
				string results = string.Empty;
				int count = 0;
				// Rows are read through DefaultView, so the output follows the view's order. A '|'
				// inside a value becomes a space so it cannot split the entry, and blank results
				// are skipped. For example, rows "A|B", "", " C " give "A B|C".
				foreach (DataRowView row in this.m_table.DefaultView)
				{
					string val = Caltevan.Data.Rules.Field.ToString(((DetPublTableRow)row.Row).ValPublication).Replace('|', ' ').Trim() ;
					if (val.Length > 0)
					{
						if (count > 0) results += "|";
						
						results += val;
						count++;
					}
				}
				return results;
			}
			set
			{
				this.m_table.Clear();
				// Adds one row per non-empty segment with ColSortseq 1, 2, 3… in input order. The
				// object array order matches the Publication then ColSortseq column order from
				// InitClass.
				string[] valList = Caltevan.Data.Rules.Field.ToString(value).Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
				int sort = 1;
				foreach (string val in valList)
				{
					this.m_table.Rows.Add(new object[]{val, sort});
					sort++;
				}
			}
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Windows Form Designer generated code
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetPublPopup));
			this.panel1 = new Caltevan.Windows.Forms.Panel();
			this.gridVal = new DevExpress.XtraGrid.GridControl();
			this.m_table = new DetPublTable();
			this.persistentRepository = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
			this.repositoryItemComboBoxEx1 = new Caltevan.XtraEditors.RepositoryItemComboBoxEx();
			this.gridView_val = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colPubl0 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colPubl1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.panelReference = new Caltevan.Windows.Forms.Panel();
			this.dataSet1 = new Pellavo.Data.Common.CodeDataSet();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridVal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_table)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxEx1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_val)).BeginInit();
			this.panelReference.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.panel1.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			this.panel1.Controls.Add(this.gridVal);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// gridVal
			// 
			this.gridVal.DataSource = this.m_table;
			resources.ApplyResources(this.gridVal, "gridVal");
			this.gridVal.ExternalRepository = this.persistentRepository;
			this.gridVal.MainView = this.gridView_val;
			this.gridVal.Name = "gridVal";
			this.gridVal.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
									this.gridView_val});
			// 
			// m_table
			// 
			this.m_table.Locale = new System.Globalization.CultureInfo("ru-RU");
			this.m_table.PrimaryKey = new System.Data.DataColumn[0];
			this.m_table.TableName = "DetPubl";
			// 
			// persistentRepository
			// 
			this.persistentRepository.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
									this.repositoryItemComboBoxEx1});
			// 
			// repositoryItemComboBoxEx1
			// 
			this.repositoryItemComboBoxEx1.AutoComplete = false;
			resources.ApplyResources(this.repositoryItemComboBoxEx1, "repositoryItemComboBoxEx1");
			this.repositoryItemComboBoxEx1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
									new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemComboBoxEx1.Buttons"))});
			this.repositoryItemComboBoxEx1.DropDownRows = 15;
			this.repositoryItemComboBoxEx1.Name = "repositoryItemComboBoxEx1";
			this.repositoryItemComboBoxEx1.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			// 
			// gridView_val
			// 
			this.gridView_val.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView_val.Appearance.Empty.BackColor")));
			this.gridView_val.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridView_val.Appearance.Empty.BackColor2")));
			this.gridView_val.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView_val.Appearance.Empty.GradientMode")));
			this.gridView_val.Appearance.Empty.Options.UseBackColor = true;
			this.gridView_val.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.gridView_val.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
									this.colPubl0,
									this.colPubl1});
			this.gridView_val.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
			this.gridView_val.GridControl = this.gridVal;
			this.gridView_val.Name = "gridView_val";
			this.gridView_val.OptionsBehavior.AllowIncrementalSearch = true;
			this.gridView_val.OptionsCustomization.AllowColumnMoving = false;
			this.gridView_val.OptionsCustomization.AllowColumnResizing = false;
			this.gridView_val.OptionsCustomization.AllowFilter = false;
			this.gridView_val.OptionsCustomization.AllowGroup = false;
			this.gridView_val.OptionsFilter.AllowColumnMRUFilterList = false;
			this.gridView_val.OptionsFilter.AllowFilterEditor = false;
			this.gridView_val.OptionsFilter.AllowMRUFilterList = false;
			this.gridView_val.OptionsMenu.EnableFooterMenu = false;
			this.gridView_val.OptionsMenu.EnableGroupPanelMenu = false;
			this.gridView_val.OptionsNavigation.AutoFocusNewRow = true;
			this.gridView_val.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridView_val.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.gridView_val.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top;
			this.gridView_val.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.gridView_val.OptionsView.ShowGroupPanel = false;
			// 
			// colPubl0
			// 
			resources.ApplyResources(this.colPubl0, "colPubl0");
			this.colPubl0.ColumnEdit = this.repositoryItemComboBoxEx1;
			this.colPubl0.FieldName = "Publication";
			this.colPubl0.Name = "colPubl0";
			// 
			// colPubl1
			// 
			resources.ApplyResources(this.colPubl1, "colPubl1");
			this.colPubl1.FieldName = "ColSortseq";
			this.colPubl1.Name = "colPubl1";
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			// 
			// panelReference
			// 
			this.panelReference.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.panelReference.BorderSide = System.Windows.Forms.Border3DSide.Top | System.Windows.Forms.Border3DSide.Bottom;
			this.panelReference.Controls.Add(this.btnOK);
			this.panelReference.Controls.Add(this.btnCancel);
			resources.ApplyResources(this.panelReference, "panelReference");
			this.panelReference.Name = "panelReference";
			// 
			// dataSet1
			// 
			this.dataSet1.DataSetName = "CodeDataSet";
			this.dataSet1.EnforceConstraints = false;
			this.dataSet1.Locale = new System.Globalization.CultureInfo("ru-RU");
			this.dataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// DetPublPopup
			// 
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panelReference);
			resources.ApplyResources(this, "$this");
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridVal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_table)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxEx1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_val)).EndInit();
			this.panelReference.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
		
		#region Event Handling Methods
		
		/// <summary>
		/// Rebuilds the drop-down items from the cell's current text every time the list is about
		/// to open.
		/// </summary>
		void repositoryItemComboBoxEx1_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ComboBoxEdit combo = (ComboBoxEdit)sender;
			DevExpress.XtraEditors.Controls.ComboBoxItemCollection items = combo.Properties.Items;
			items.BeginUpdate();
			items.Clear();
			// Cancel starts true so that a failure, which the empty catch swallows, leaves the
			// drop-down closed. Cancel is cleared only when at least one item was added.
			e.Cancel = true;
			try
			{
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
				Pellavo.Data.Common.PublicationTable table = this.dataSet1.PublicationTable;
				table.Clear();
				Pellavo.Data.Common.PublicationTableRow fltr = table.NewRow();
				fltr.ValAuthor = Caltevan.Data.Rules.Field.LikeValue(Caltevan.Data.Rules.Field.ToString(combo.EditValue));
				// The filter row's author value is built from the typed text. The table's rows are
				// then read as query results, along with the author, year and full-title column
				// names.
				Caltevan.Data.Rules.DataSetRules.SeekDataDirect(Pellavo.Data.Rules.DbConfig.DbSettings, table, fltr, table.ColAuthor.ColumnName +","+ table.ColPublYear.ColumnName +","+ table.ColTitleFull.ColumnName);
				foreach (Pellavo.Data.Common.PublicationTableRow row in table)
				{
					string retVal = Caltevan.Data.Rules.Field.ToString(row.ValAuthor);
					// An author ending in '.' is followed by a space, otherwise by ", ". The title
					// gets a final period. For example, "Author A." with year 1999 and title
					// "Work" gives "Author A. 1999, Work."
					if (!retVal.EndsWith("."))
					{
						retVal += ", ";
					}
					else
					{
						retVal += " ";
					}
					string title = Caltevan.Data.Rules.Field.ToString(row.ValTitleFull);
					if (!title.EndsWith("."))
					{
						title += ".";
					}
					retVal += Caltevan.Data.Rules.Field.ToString(row.ValPublYear) +", "+ title;
					// Texts over 100 characters keep their first 100 characters followed by "...".
					if(retVal.Length>100)
					{
						retVal = retVal.Substring(0,100) +"...";
					}
					items.Add(retVal.TrimEnd());
				}
				e.Cancel = (items.Count == 0);
			}
			catch
			{
			}
			finally
			{
				// AutoComplete is switched on only for a drop-down that will actually open.
				// QueryCloseUp switches it off again.
				if (!e.Cancel) combo.Properties.AutoComplete = true;
				items.EndUpdate();
				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
		}
		
		void repositoryItemComboBoxEx1_QueryCloseUp (object sender, CancelEventArgs e)
		{
			ComboBoxEdit combo = (ComboBoxEdit)sender;
			combo.Properties.AutoComplete = false;
		}
		
		/// <summary>
		/// Closes without setting m_dialogResult, so ValueList returns null afterwards.
		/// </summary>
		void btnCancel_Click (object sender, EventArgs e)
		{
			if (this.OwnerEdit != null)
			{
				this.OwnerEdit.ClosePopup();
			}
		}
		
		#endregion Event Handling Methods
	}
	
	/// <summary>
	/// Represents an in-memory cache of data.
	/// </summary>
	[Serializable()]
	[DesignTimeVisibleAttribute(true)]
	public class DetPublTable : System.Data.DataTable, System.Collections.IEnumerable
	{
		
		#region Constants
		[NonSerialized]
		public const string BaseTableName = "DetPubl";
		#endregion
		
		#region Class-Level Fields
		[NonSerialized()]
		private System.Data.DataColumn columnPublication;
		
		[NonSerialized()]
		private System.Data.DataColumn columnColSortseq;
		
		#endregion
		
		#region Constructors
		/// <summary>
		/// ctor
		/// </summary>
		public DetPublTable()
			: 
				base("DetPubl")
		{
			// BeginInit and EndInit bracket column creation so the table finishes initialising
			// once all columns exist.
			this.BeginInit();
			this.InitClass();
			this.EndInit();
		}
		
		/// <summary>
		/// ctor
		/// </summary>
		public DetPublTable(System.Data.DataTable table)
			: 
				base(table.TableName)
		{
			// Copies case sensitivity, locale and namespace only where the source table differs
			// from its DataSet, then copies prefix, capacity and display expression. No columns
			// are created or bound here.
			if (((table.CaseSensitive != table.DataSet.CaseSensitive))) {
				this.CaseSensitive = table.CaseSensitive;
			}
			if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
				this.Locale = table.Locale;
			}
			if ((table.Namespace != table.DataSet.Namespace)) {
				this.Namespace = table.Namespace;
			}
			this.Prefix = table.Prefix;
			this.MinimumCapacity = table.MinimumCapacity;
			this.DisplayExpression = table.DisplayExpression;
		}
		
		protected DetPublTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: 
				base(info, context)
		{
			// Deserialization restores the columns in the base table, so the field references must
			// be looked up again by name.
			this.BindColumns();
		}
		#endregion
		
		#region Class-Level Methods
		private void InitClass()
		{
			// Takes the current thread's culture. DetPublPopup's InitializeComponent later
			// overrides the table's locale.
			this.Locale = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
			this.columnPublication = new System.Data.DataColumn("Publication", typeof(string), "", System.Data.MappingType.Element);
			this.columnPublication.AllowDBNull = true;
			// A DataColumn with MaxLength rejects longer strings. A ValueList segment over 255
			// characters therefore fails when it is added.
			this.columnPublication.MaxLength = 255;
			this.columnPublication.DefaultValue = ((object)(System.Convert.DBNull));
			this.Columns.Add(this.columnPublication);
			this.columnColSortseq = new System.Data.DataColumn("ColSortseq", typeof(int), "", System.Data.MappingType.Element);
			this.columnColSortseq.AllowDBNull = true;
			this.columnColSortseq.DefaultValue = ((object)(System.Convert.DBNull));
			this.Columns.Add(this.columnColSortseq);
			this.ExtendedProperties.Add("Generator_UserTableName", "");
		}
		
		internal void BindColumns()
		{
			this.columnPublication = this.Columns["Publication"];
			this.columnColSortseq = this.Columns["ColSortseq"];
		}
		
		protected override System.Data.DataTable CreateInstance()
		{
			// Makes base Clone and Copy produce a DetPublTable. Clone then rebinds the column
			// fields, which are not carried over.
			return new DetPublTable();
		}
		
		public override System.Data.DataTable Clone()
		{
			DetPublTable cln = ((DetPublTable)(base.Clone()));
			cln.BindColumns();
			return cln;
		}
		
		[Browsable(false)]
		public int Count
		{
			get
			{
				return this.Rows.Count;
			}
		}
		
		[Browsable(false)]
		public System.Data.DataColumn ColPublication
		{
			get
			{
				return this.columnPublication;
			}
		}
		
		[Browsable(false)]
		public System.Data.DataColumn ColSortseq
		{
			get
			{
				return this.columnColSortseq;
			}
		}
		
		[Browsable(false)]
		public new System.Data.DataColumn[] PrimaryKey
		{
			get
			{
				return base.PrimaryKey;
			}
			set
			{
				base.PrimaryKey = value;
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new System.Data.ConstraintCollection Constraints
		{
			get
			{
				return base.Constraints;
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new System.Data.DataColumnCollection Columns
		{
			get
			{
				return base.Columns;
			}
		}
		#endregion
		
		#region Class-Level Methods
		public System.Collections.IEnumerator GetEnumerator()
		{
			return this.Rows.GetEnumerator();
		}
		
		public DetPublTableRow this[int index]
		{
			get
			{
				// Returns null for an index at or past the row count. A negative index goes
				// straight to Rows.
				if ((this.Rows.Count <= index))
					return null;
				return ((DetPublTableRow)(this.Rows[index]));
			}
			// no need for value setter in datatable
		}
		
		/// <summary>
		/// AddRow
		/// </summary>
		public void AddRow(DetPublTableRow row)
		{
			this.Rows.Add(row);
		}
		
		/// <summary>
		/// NewRow
		/// </summary>
		public new DetPublTableRow NewRow()
		{
			// The cast succeeds because NewRowFromBuilder creates DetPublTableRow instances.
			return ((DetPublTableRow)(base.NewRow()));
		}
		
		/// <summary>
		/// NewRowFromBuilder
		/// </summary>
		protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) 
		{
			return new DetPublTableRow(builder);
		}
		
		public void RemoveRow(DetPublTableRow row)
		{
			this.Rows.Remove(row);
		}
		
		/// <summary>
		/// GetRowType
		/// </summary>
		protected override System.Type GetRowType()
		{
			return typeof(DetPublTableRow);
		}
		#endregion
	}

	/// <summary>
	/// Represents strongly named DataRow class.
	/// </summary>
	public class DetPublTableRow : DataRow
	{
		internal DetPublTableRow (DataRowBuilder rb) : base(rb)
		{
		}

		/// <summary>
		/// Property Table
		/// </summary>
		public new DetPublTable Table
		{
			get
			{
				return (DetPublTable)base.Table;
			}
		}

		/// <summary>
		/// Property ValPublication
		/// </summary>
		public object ValPublication
		{
			get
			{
				// Both accessors read columns through the owning table's bound fields, so the row
				// must belong to a DetPublTable.
				return this[this.Table.ColPublication];
			}
			set
			{
				this[this.Table.ColPublication] = value;
			}
		}

		/// <summary>
		/// Property ValSortseq
		/// </summary>
		public object ValSortseq
		{
			get
			{
				return this[this.Table.ColSortseq];
			}
			set
			{
				this[this.Table.ColSortseq] = value;
			}
		}
	}
	#endregion DetPublPopup
}
