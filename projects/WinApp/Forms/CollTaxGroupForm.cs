/*
 * Shows tax groups as a tree of check boxes (key TaxGroup01, parent RankID) and carries the user's
 * choice as a comma-separated string of integer TaxGroup01 keys. DsCodes builds a private table: a
 * filtered copy of TaxGroup02View with an added Check column. SetTaxGroups and GetTaxGroupNames
 * both call DsCodes before touching that table. GetTaxGroups reads the table directly, so one of
 * them must run first. Saving only accepts changes on the in-memory copy.
 */
namespace WinApp.Forms {
	using System;
	using System.Data;
	using System.ComponentModel;
	using System.Drawing;
	using System.Diagnostics;
	using System.Windows.Forms;
	using Pellavo.Data.Rules;
	using Caltevan.Windows.Forms;
	using DevExpress.XtraTreeList.Columns;
	using DevExpress.XtraTreeList;

	public class CollTaxGroupForm : BaseTreeForm {


		public CollTaxGroupForm() {
			InitializeComponent();
			Utility.ScaleEditorButton(this);
			Utility.ScaleEditorButton(this, components);
		}
		
		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);

			// Rebinds the designer binding sources to dsCode, then refreshes bsCode values without
			// a schema reset.
			Caltevan.Windows.Forms.DataBinding.RebindBindingSource(components, dsCode);
			bsCode.ResetBindings(false);

			lblHeading.Text = Text;
			lblSubHeading.Text = String.Format(lblSubHeading.Text, Text.ToLower());
			// Undo, insert and delete are hidden because the form only ticks existing rows. The
			// expand and collapse buttons then move into the freed slots.
			actUndo.Visible = false;
			actInsItem.Visible = false;
			actInsSubitem.Visible = false;
			actDelItem.Visible = false;
			btnExpand.Left = btnIns.Left;
			btnCollapse.Left = btnAddSub.Left;
			// Nodes must exist before CollapseAll can act on them.
			treeList.ForceInitialize();
			treeList.CollapseAll();
			EnableActions = true;
		}


		#region Public functions

		/// <summary>
		/// Passing true rebuilds the table, so earlier ticks are discarded and bsCode is pointed at
		/// the new copy. Keys that are empty, non-numeric or not found are skipped: "3,,x,7" ticks
		/// rows 3 and 7 if present.
		/// </summary>
		public void SetTaxGroups(string groups) {
			DsCodes(true);
			bsCode.DataSource = dt;
			DataColumn dc = dt.Columns["Check"];
			foreach(string ts in groups.Split(new char[] {','}, StringSplitOptions.RemoveEmptyEntries)) {
				int i = 0;
				if(Int32.TryParse(ts, out i)) {
					DataRow dr = dt.Rows.Find(i);
					if(dr != null) { dr[dc] = true; }
				}
			}
			// Accepting here keeps the initial ticks from counting as unsaved changes in
			// CanDeactivate.
			dt.AcceptChanges();
		}
		
		/// <summary>
		/// Temporarily filters the default view to ticked rows, so order follows the view. With
		/// rows 3 and 7 ticked the result is "3,7". It is empty when nothing is ticked.
		/// </summary>
		public string GetTaxGroups() {
			string ts = String.Empty;
			dt.DefaultView.RowFilter = "Check = true";
			foreach(DataRowView dr in dt.DefaultView) {
				string s = dr["TaxGroup01"].ToString();
				ts = ts + s + ",";
			}
			dt.DefaultView.RowFilter = String.Empty;
			if(ts.Length > 0) { ts = ts.Substring(0, ts.Length - 1); }
			return ts;
		}
		
		/// <summary>
		/// Passing false reuses an existing table, keeping current ticks. Names follow input order
		/// and are joined by ", ". The last two characters are trimmed, so "7,3" yields "name7,
		/// name3".
		/// </summary>
		public string GetTaxGroupNames(string groups) {
			DsCodes(false);
			string ts = String.Empty;
			foreach(string tx in groups.Split(new char[] {','}, StringSplitOptions.RemoveEmptyEntries)) {
				int i = 0;
				if(Int32.TryParse(tx, out i)) {
					DataRow dr = dt.Rows.Find(i);
					if(dr != null) { ts = ts + Caltevan.Data.Rules.Field.ToString(dr[StringResources.GetString(116665175)]) + ", "; }
				}
			}
			if(ts.Length > 0) { ts = ts.Substring(0, ts.Length - 2); }
			return ts;
		}

		#endregion

		#region private Functions

		private void DsCodes(bool refresh) {
			// Filled on every call, whatever refresh is.
			codeRules.FillTaxGroup(dsCode);
			if(this.dt == null || refresh) {
				DataView dv = dsCode.TaxGroup02View.DefaultView;
				// The shared view's filter is saved here and restored after copying, so other
				// users of TaxGroup02View see no change.
				string ts = dv.RowFilter;
				// Finds the rank whose level is 4. If found, the copy is restricted to the rank
				// IDs the rules return for it. If not found, the view's existing filter applies.
				Pellavo.Data.Common.TaxRankTableRow dr = Caltevan.Data.Rules.DataTableRules.FindRowByField(dsCode.TaxRankTable, dsCode.TaxRankTable.ColRankLevel, (4).ToString()) as Pellavo.Data.Common.TaxRankTableRow;
				if(dr != null) {
					string s = Pellavo.Data.Rules.TaxRankTableRules.GetRankIDsAbove(dsCode.TaxRankTable, Convert.ToInt32(dr.ValRankID), false, 0);
					dv.RowFilter = "RankID IN " + s + "";
				}
				this.dt = dv.ToTable();
				// This key lets Rows.Find look up rows by the parsed integer.
				this.dt.PrimaryKey = new DataColumn[] { this.dt.Columns["TaxGroup01"] };
				DataColumn col = new DataColumn("Check", typeof(bool));
				// Every copied row starts unticked.
				col.DefaultValue = false;
				this.dt.Columns.Add(col);
				dv.RowFilter = ts;
			}
		}		

		#endregion

		
		#region Save, Undo, Dispose
		
		protected override bool StoreData() {
			// Clears pending changes so CanDeactivate sees none afterwards.
			dt.AcceptChanges();
			ShowMessage(PanelMessageType.Info, Strings.STOREOK);
			return true;
		}
		
		public override bool CanDeactivate() {
			// With confirmation disabled, the form may always close.
			if(!Pellavo.Data.Rules.AppConfig.GlobalOptions.ConfirmUnsaved) { return true; }
			DataTable dt = Caltevan.Windows.Forms.DataBinding.CurrentDataTable(treeList.DataSource);
			// Commits a pending cell edit before checking for changes.
			treeList.CloseEditor();
			bsCode.CurrencyManager.EndCurrentEdit();
			if(Caltevan.Data.Rules.DataSetRules.HasChanges(dt, true)) {
				using(Caltevan.Windows.Forms.MsgForm dlg = new Caltevan.Windows.Forms.MsgForm()) {
					dlg.ShowIcon = MessageBoxIcon.Question;
					dlg.ShowMsg = Strings.NOTSAVED;
					dlg.ShowDesc = Strings.NOTSAVEDMSG;
					dlg.ShowDescBackColor = System.Drawing.SystemColors.Info;
					dlg.ShowButtons = MessageBoxButtons.OKCancel;
					// Any result other than No keeps the form open.
					if(dlg.ShowDialog(this) != DialogResult.No) { return false; }
					Application.DoEvents();
				}
			}
			return true;
		}

		protected override void BindModFields() {
		}

		#endregion

		#region Component Designer generated code.

		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) { components.Dispose(); }
			base.Dispose (disposing);
		}
		
		#endregion
		#region Windows Form Designer generated code
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition();
			this.treeListChecked = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.chkChecked = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.treeListRankID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListTaxGroup01 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListTaxCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.ll_codeID = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
			this.bsCode_Trans = new System.Windows.Forms.BindingSource(this.components);
			this.treeListDescr = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListMiscCode1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListMiscCode2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListAmount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListRate = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListCancelTax = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListRowVersionNo = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListVatOblTaxAcc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.companyRepository = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
			((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsCode)).BeginInit();
			this.headerPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkChecked)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ll_codeID)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsCode_Trans)).BeginInit();
			this.SuspendLayout();
			// 
			// lblSubHeading
			// 
			this.lblSubHeading.Size = new System.Drawing.Size(236, 13);
			this.lblSubHeading.Text = "Välj tillhörande momsgrupper för denna enhet";
			// 
			// treeList
			// 
			this.treeList.Appearance.Empty.BackColor = System.Drawing.SystemColors.Window;
			this.treeList.Appearance.Empty.BackColor2 = System.Drawing.SystemColors.Control;
			this.treeList.Appearance.Empty.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.treeList.Appearance.Empty.Options.UseBackColor = true;
			this.treeList.Appearance.HorzLine.BackColor = System.Drawing.SystemColors.ButtonShadow;
			this.treeList.Appearance.HorzLine.Options.UseBackColor = true;
			this.treeList.Appearance.VertLine.BackColor = System.Drawing.SystemColors.ButtonShadow;
			this.treeList.Appearance.VertLine.Options.UseBackColor = true;
			this.treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListTaxGroup01,
            this.treeListRankID,
            this.treeListTaxCode,
            this.treeListDescr,
            this.treeListMiscCode1,
            this.treeListMiscCode2,
            this.treeListAmount,
            this.treeListRate,
            this.treeListCancelTax,
            this.treeListRowVersionNo,
            this.treeListVatOblTaxAcc,
            this.treeListChecked});
            this.treeList.DataSource = this.bsCode;
            this.treeList.ExternalRepository = this.companyRepository;
			styleFormatCondition1.Appearance.BackColor = System.Drawing.SystemColors.Highlight;
			styleFormatCondition1.Appearance.ForeColor = System.Drawing.SystemColors.HighlightText;
			styleFormatCondition1.Appearance.Options.HighPriority = true;
			styleFormatCondition1.Appearance.Options.UseBackColor = true;
			styleFormatCondition1.Appearance.Options.UseForeColor = true;
			styleFormatCondition1.ApplyToRow = true;
			styleFormatCondition1.Column = this.treeListChecked;
			styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
			styleFormatCondition1.Value1 = true;
			this.treeList.FormatConditions.AddRange(new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition[] {
            styleFormatCondition1});
			this.treeList.KeyFieldName = "TaxGroup01";
			this.treeList.OptionsBehavior.AllowIncrementalSearch = true;
			this.treeList.OptionsBehavior.AutoNodeHeight = false;
			this.treeList.OptionsBehavior.DragNodes = true;
			this.treeList.OptionsBehavior.ExpandNodesOnIncrementalSearch = true;
			this.treeList.OptionsBehavior.PopulateServiceColumns = true;
			this.treeList.OptionsBehavior.UseTabKey = true;
			this.treeList.OptionsMenu.EnableColumnMenu = false;
			this.treeList.OptionsMenu.EnableFooterMenu = false;
			this.treeList.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.treeList.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.treeList.OptionsSelection.MultiSelect = true;
			this.treeList.OptionsSelection.UseIndicatorForSelection = true;
			this.treeList.ParentFieldName = "RankID";
			this.treeList.Size = new System.Drawing.Size(569, 281);
			// 
			// bsCode
			// 
			this.bsCode.DataMember = "TaxGroup02View";
			this.bsCode.DataSource = this.dsCode;
			// 
			// headerPanel1
			// 
			this.headerPanel1.Size = new System.Drawing.Size(467, 30);
			// 
			// treeListChecked
			// 
			this.treeListChecked.Caption = "Check";
			this.treeListChecked.ColumnEdit = this.chkChecked;
			this.treeListChecked.FieldName = "Check";
			this.treeListChecked.Name = "treeListChecked";
			this.treeListChecked.VisibleIndex = 0;
			this.treeListChecked.Width = 96;
			// 
			// chkChecked
			// 
			this.chkChecked.AutoHeight = false;
			this.chkChecked.Name = "chkChecked";
			// 
			// treeListTaxGroup01
			// 
			this.treeListTaxGroup01.Caption = "TaxGroup01";
			this.treeListTaxGroup01.FieldName = "TaxGroup01";
			this.treeListTaxGroup01.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.treeListTaxGroup01.Name = "treeListTaxGroup01";
			this.treeListTaxGroup01.Width = 68;
			// 
			// treeListRankID
			// 
			this.treeListRankID.Caption = "RankID";
			this.treeListRankID.FieldName = "RankID";
			this.treeListRankID.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.treeListRankID.Name = "treeListRankID";
			this.treeListRankID.Width = 49;
			// 
			// treeListTaxCode
			// 
			this.treeListTaxCode.Caption = "Moms";
			this.treeListTaxCode.ColumnEdit = this.ll_codeID;
			this.treeListTaxCode.FieldName = "TaxCode";
			this.treeListTaxCode.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.treeListTaxCode.Name = "treeListTaxCode";
			this.treeListTaxCode.OptionsColumn.AllowEdit = false;
			this.treeListTaxCode.OptionsColumn.ReadOnly = true;
			this.treeListTaxCode.VisibleIndex = 3;
			this.treeListTaxCode.Width = 114;
			// 
			// ll_codeID
			// 
			this.ll_codeID.AutoHeight = false;
			this.ll_codeID.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringResources.GetString(116664904), StringResources.GetString(116664904), 57, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            
			this.ll_codeID.DataSource = this.bsCode_Trans;
			this.ll_codeID.DisplayMember = StringResources.GetString(116664904);
			this.ll_codeID.DropDownRows = 1;
			this.ll_codeID.Name = "ll_codeID";
			this.ll_codeID.NullText = "";
			this.ll_codeID.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
			this.ll_codeID.ShowHeader = false;
			this.ll_codeID.ValueMember = "TaxCode";
			// 
			// bsCode_Trans
			// 
			this.bsCode_Trans.DataMember = StringResources.GetString(116664943);
			this.bsCode_Trans.DataSource = this.dsCode;
			// 
			// treeListDescr
			// 
			this.treeListDescr.Caption = StringResources.GetString(116664957);
			this.treeListDescr.FieldName = StringResources.GetString(116664957);
			this.treeListDescr.Name = "treeListDescr";
			this.treeListDescr.OptionsColumn.AllowEdit = false;
			this.treeListDescr.OptionsColumn.ReadOnly = true;
			this.treeListDescr.VisibleIndex = 1;
			this.treeListDescr.Width = 228;
			// 
			// treeListMiscCode1
			// 
			this.treeListMiscCode1.Caption = StringResources.GetString(116665175);
			this.treeListMiscCode1.FieldName = StringResources.GetString(116665175);
			this.treeListMiscCode1.Name = "treeListMiscCode1";
			this.treeListMiscCode1.Width = 137;
			// 
			// treeListMiscCode2
			// 
			this.treeListMiscCode2.Caption = "ID";
			this.treeListMiscCode2.FieldName = "ID";
			this.treeListMiscCode2.Name = "treeListMiscCode2";
			this.treeListMiscCode2.Width = 55;
			// 
			// treeListAmount
			// 
			this.treeListAmount.Caption = "SE";
			this.treeListAmount.FieldName = "SE";
			this.treeListAmount.Name = "treeListAmount";
			this.treeListAmount.OptionsColumn.AllowEdit = false;
			this.treeListAmount.OptionsColumn.ReadOnly = true;
			this.treeListAmount.VisibleIndex = 2;
			this.treeListAmount.Width = 114;
			// 
			// treeListRate
			// 
			this.treeListRate.Caption = "OrderNo";
			this.treeListRate.FieldName = "OrderNo";
			this.treeListRate.Name = "treeListRate";
			this.treeListRate.Width = 56;
			// 
			// treeListCancelTax
			// 
			this.treeListCancelTax.Caption = "CancelTax";
			this.treeListCancelTax.FieldName = "CancelTax";
			this.treeListCancelTax.Name = "treeListgetCancelTax";
			this.treeListCancelTax.Width = 56;
			// 
			// treeListRowVersionNo
			// 
			this.treeListRowVersionNo.Caption = "RowVersionNo";
			this.treeListRowVersionNo.FieldName = "RowVersionNo";
			this.treeListRowVersionNo.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.treeListRowVersionNo.Name = "treeListRowVersionNo";
			this.treeListRowVersionNo.Width = 56;
			// 
			// treeListVatOblTaxAcc
			// 
			this.treeListVatOblTaxAcc.Caption = "VatOblTaxAcc";
			this.treeListVatOblTaxAcc.FieldName = "VatOblTaxAcc";
			this.treeListVatOblTaxAcc.Name = "treeListVatOblTaxAcc";
			this.treeListVatOblTaxAcc.Width = 55;
			// 
			// companyRepository
			// 
			this.companyRepository.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ll_codeID,
            this.chkChecked});
			// 
			// CollTaxGroupForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(583, 436);
			this.Name = "CollTaxGroupForm";
			this.Text = "Momsgrupper / Moms";
			((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsCode)).EndInit();
			this.headerPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.chkChecked)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ll_codeID)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsCode_Trans)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		/// <summary>
		/// Null until DsCodes runs. It holds the Check column, and bsCode is bound to it after
		/// SetTaxGroups.
		/// </summary>
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataTable dt;
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.ComponentModel.IContainer components;
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private TreeListColumn treeListChecked;
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private TreeListColumn treeListRankID;
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private TreeListColumn treeListTaxGroup01;
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private TreeListColumn treeListTaxCode;
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private TreeListColumn treeListDescr;
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private TreeListColumn treeListMiscCode1;
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private TreeListColumn treeListMiscCode2;
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private TreeListColumn treeListAmount;
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private TreeListColumn treeListRate;
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private TreeListColumn treeListCancelTax;
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private TreeListColumn treeListRowVersionNo;
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private TreeListColumn treeListVatOblTaxAcc;
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DevExpress.XtraEditors.Repository.PersistentRepository companyRepository;
		/// <summary>
		/// Feeds the read-only lookup that shows each TaxCode as text.
		/// </summary>
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private BindingSource bsCode_Trans;
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Caltevan.XtraEditors.RepositoryItemLookDynEdit ll_codeID;
		/// <summary>
		/// Edits the Check column. Rows where Check is true are highlighted by the tree's format
		/// condition.
		/// </summary>
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkChecked;
	}
}
