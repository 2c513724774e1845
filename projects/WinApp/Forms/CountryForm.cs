/*
 * Shows an editable grid of the CountryTable rows in dsCode, with a lookup column whose choices
 * come from a second binding source over AllCodeListTable. InitializeComponent builds the columns
 * and editors, and OnLoad then narrows and sorts the lookup list and hides InUse when
 * multi-language is on. The components container owns bsCodeCountry and the editor repository, and
 * Dispose releases them.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.ComponentModel;
using Pellavo;
using Pellavo.Data.Rules;
using Pellavo.Report;
using System.Data;
using System.Collections.Generic;
using Caltevan.Windows.Forms;

namespace WinApp.Forms
{
	/// <summary>
	/// Country settings
	/// </summary>
	public class CountryForm : BaseGridForm
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraGrid.Columns.GridColumn gridViewIlceKodu;
		private DevExpress.XtraGrid.Columns.GridColumn gridViewAciklama;
		private DevExpress.XtraGrid.Columns.GridColumn gridViewSiraNo;
		private DevExpress.XtraGrid.Columns.GridColumn gridViewAktif;
		private DevExpress.XtraGrid.Columns.GridColumn gridViewAciklama1;
		private DevExpress.XtraEditors.Repository.PersistentRepository repositoryItemPersistentRepository2;
		private Caltevan.XtraEditors.RepositoryItemInputEdit repositoryItemTextEdit5;
		private Caltevan.XtraEditors.RepositoryItemInputEdit repositoryItemTextEdit6;
		private System.Windows.Forms.BindingSource bsCodeCountry;
		/// <summary>
		/// Stores the chosen row's ID into CountryCode and shows its Description.
		/// </summary>
		private Caltevan.XtraEditors.RepositoryItemLookDynEdit repositoryItemLookUpEditCode;
		private DevExpress.XtraGrid.Columns.GridColumn gridViewCode;
		private Caltevan.XtraEditors.RepositoryItemLangEdit repositoryItemLangEdit1;

		/// <summary>
		/// Summary description for CountryForm.
		/// </summary>
		public CountryForm()
		{
			InitializeComponent();
			Utility.ScaleEditorButton(this);
            Utility.ScaleEditorButton(this, components);
		}

		#region Windows

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

            Caltevan.Windows.Forms.DataBinding.RebindBindingSource(this.components, this.dsCode);
			bsCode.ResetBindings(false);

			int isLeaderCollID =
				UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            // Limits lookup choices to Country code entries for the CollID read from the user
            // credentials.
            bsCodeCountry.Filter = CodeListTableRules.Filter(dsCode.CodeListTable,
				CodeListType.Country, isLeaderCollID);
			bsCodeCountry.Sort = dsCode.CodeListTable.ColSortSeq.ColumnName;

            // InUse column shows only when multi-language mode is off.
            this.gridViewAktif.Visible = !Caltevan.Data.Rules.LangConfig.UseMultiLanguage;

            // Set last, once both binding sources are configured.
            this.EnableActions = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#endregion

		#region Designer

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CountryForm));
			this.gridViewIlceKodu = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit5 = new Caltevan.XtraEditors.RepositoryItemInputEdit();
			this.gridViewAciklama = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridViewSiraNo = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit6 = new Caltevan.XtraEditors.RepositoryItemInputEdit();
			this.gridViewAciklama1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLangEdit1 = new Caltevan.XtraEditors.RepositoryItemLangEdit();
			this.gridViewAktif = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridViewCode = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLookUpEditCode = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
			this.bsCodeCountry = new System.Windows.Forms.BindingSource(this.components);
			this.repositoryItemPersistentRepository2 = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dsCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsCode)).BeginInit();
			this.pnlMain.SuspendLayout();
			this.headerPanel1.SuspendLayout();
			this.pnlMain2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLangEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsCodeCountry)).BeginInit();
			this.SuspendLayout();
			// 
			// gridControl
			// 
			this.gridControl.DataSource = this.bsCode;
			this.gridControl.ExternalRepository = this.repositoryItemPersistentRepository2;
			// 
			// gridView
			// 
			this.gridView.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor")));
			this.gridView.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject("resource.BackColor2")));
			this.gridView.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("resource.GradientMode")));
			this.gridView.Appearance.Empty.Options.UseBackColor = true;
			this.gridView.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor3")));
			this.gridView.Appearance.GroupRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject("resource.BackColor4")));
			this.gridView.Appearance.GroupRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("resource.GradientMode2")));
			this.gridView.Appearance.GroupRow.Options.UseBackColor = true;
			this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridViewIlceKodu,
            this.gridViewAciklama,
            this.gridViewSiraNo,
            this.gridViewAciklama1,
            this.gridViewAktif,
            this.gridViewCode});
			this.gridView.OptionsBehavior.AllowIncrementalSearch = true;
			this.gridView.OptionsCustomization.AllowFilter = false;
			this.gridView.OptionsCustomization.AllowGroup = false;
			this.gridView.OptionsDetail.EnableMasterViewMode = false;
			this.gridView.OptionsMenu.EnableColumnMenu = false;
			this.gridView.OptionsMenu.EnableFooterMenu = false;
			this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
			this.gridView.OptionsNavigation.AutoFocusNewRow = true;
			this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridView.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.gridView.OptionsSelection.EnableAppearanceHideSelection = false;
			this.gridView.OptionsView.ShowAutoFilterRow = true;
			this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.gridView.OptionsView.ShowGroupPanel = false;
			this.gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridViewAciklama1, DevExpress.Data.ColumnSortOrder.Ascending)});
			// 
			// bsCode
			// 
			this.bsCode.DataMember = "CountryTable";
			this.bsCode.DataSource = this.dsCode;
			// 
			// gridViewIlceKodu
			// 
			resources.ApplyResources(this.gridViewIlceKodu, "gridViewIlceKodu");
			this.gridViewIlceKodu.ColumnEdit = this.repositoryItemTextEdit5;
			this.gridViewIlceKodu.FieldName = "CountryID";
			this.gridViewIlceKodu.Name = "gridViewIlceKodu";
			// 
			// repositoryItemTextEdit5
			// 
			resources.ApplyResources(this.repositoryItemTextEdit5, "repositoryItemTextEdit5");
			this.repositoryItemTextEdit5.Name = "repositoryItemTextEdit5";
			// 
			// gridViewAciklama
			// 
			resources.ApplyResources(this.gridViewAciklama, "gridViewAciklama");
			this.gridViewAciklama.ColumnEdit = this.repositoryItemTextEdit5;
			this.gridViewAciklama.FieldName = "Description";
			this.gridViewAciklama.Name = "gridViewAciklama";
			// 
			// gridViewSiraNo
			// 
			resources.ApplyResources(this.gridViewSiraNo, "gridViewSiraNo");
			this.gridViewSiraNo.ColumnEdit = this.repositoryItemTextEdit6;
			this.gridViewSiraNo.FieldName = "SortSeq";
			this.gridViewSiraNo.Name = "gridViewSiraNo";
			// 
			// repositoryItemTextEdit6
			// 
			resources.ApplyResources(this.repositoryItemTextEdit6, "repositoryItemTextEdit6");
			this.repositoryItemTextEdit6.Name = "repositoryItemTextEdit6";
			// 
			// gridViewAciklama1
			// 
			resources.ApplyResources(this.gridViewAciklama1, "gridViewAciklama1");
			this.gridViewAciklama1.ColumnEdit = this.repositoryItemLangEdit1;
			this.gridViewAciklama1.FieldName = "Value";
			this.gridViewAciklama1.Name = "gridViewAciklama1";
			// 
			// repositoryItemLangEdit1
			// 
			resources.ApplyResources(this.repositoryItemLangEdit1, "repositoryItemLangEdit1");
			this.repositoryItemLangEdit1.Name = "repositoryItemLangEdit1";
			this.repositoryItemLangEdit1.PopupSize = new System.Drawing.Size(400, 200);
			// 
			// gridViewAktif
			// 
			resources.ApplyResources(this.gridViewAktif, "gridViewAktif");
			this.gridViewAktif.ColumnEdit = this.repositoryItemTextEdit5;
			this.gridViewAktif.FieldName = "InUse";
			this.gridViewAktif.Name = "gridViewAktif";
			// 
			// gridViewCode
			// 
			resources.ApplyResources(this.gridViewCode, "gridViewCode");
			this.gridViewCode.ColumnEdit = this.repositoryItemLookUpEditCode;
			this.gridViewCode.FieldName = "CountryCode";
			this.gridViewCode.Name = "gridViewCode";
			// 
			// repositoryItemLookUpEditCode
			// 
			resources.ApplyResources(this.repositoryItemLookUpEditCode, "repositoryItemLookUpEditCode");
			this.repositoryItemLookUpEditCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpEditCode.Buttons"))))});
			this.repositoryItemLookUpEditCode.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("resource.Caption2"), resources.GetString("resource.Caption3"), ((int)(resources.GetObject("resource.Width1"))), ((DevExpress.Utils.FormatType)(resources.GetObject("resource.FormatType1"))), resources.GetString("resource.NullText"), ((bool)(resources.GetObject("resource.SortDescending"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("resource.Alignment"))))});
			this.repositoryItemLookUpEditCode.DataSource = this.bsCodeCountry;
			this.repositoryItemLookUpEditCode.DisplayMember = "Description";
			this.repositoryItemLookUpEditCode.DropDownRows = 10;
			this.repositoryItemLookUpEditCode.Name = "repositoryItemLookUpEditCode";
			this.repositoryItemLookUpEditCode.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.repositoryItemLookUpEditCode.ShowHeader = false;
			this.repositoryItemLookUpEditCode.ValueMember = "ID";
			// 
			// bsCodeCountry
			// 
			this.bsCodeCountry.DataMember = "AllCodeListTable";
			this.bsCodeCountry.DataSource = this.dsCode;
			// 
			// repositoryItemPersistentRepository2
			// 
			this.repositoryItemPersistentRepository2.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit5,
            this.repositoryItemTextEdit6,
            this.repositoryItemLookUpEditCode,
            this.repositoryItemLangEdit1});
			// 
			// CountryForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "CountryForm";
			this.Controls.SetChildIndex(this.pnlMain, 0);
			((System.ComponentModel.ISupportInitialize)(this.dsCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsCode)).EndInit();
			this.pnlMain.ResumeLayout(false);
			this.headerPanel1.ResumeLayout(false);
			this.pnlMain2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLangEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsCodeCountry)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
