using System;
using System.ComponentModel;
using Caltevan.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using Pellavo.Data.Common;

namespace WinApp.Forms
{
	/// <summary>
	/// Journals of the publications (JournalTable of the code data): grid editing, and a pick
	/// list for PublicationForm through ShowAsPopup.
	/// </summary>
	public class JournalForm : BaseGridForm
	{
		private IContainer components;
		private GridColumn colJournalName;
		private GridColumn colJournalAbbr;
		private GridColumn colISSN;
		private GridColumn colUrl;
		private GridColumn colComment;
		private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repComment;

		public JournalForm()
		{
			InitializeComponent();

			Utility.ScaleEditorButton(this);
			Utility.ScaleEditorButton(this, this.components);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			DataBinding.RebindBindingSource(this.components, this.dsCode);
			this.bsCode.ResetBindings(false);
			this.bsCode.Sort = this.dsCode.JournalTable.ColJournalName.ColumnName;

			EnableActions = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.colJournalName = new GridColumn();
			this.colJournalAbbr = new GridColumn();
			this.colISSN = new GridColumn();
			this.colUrl = new GridColumn();
			this.colComment = new GridColumn();
			this.repComment = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
			((ISupportInitialize)(this.gridControl)).BeginInit();
			((ISupportInitialize)(this.gridView)).BeginInit();
			((ISupportInitialize)(this.bsCode)).BeginInit();
			((ISupportInitialize)(this.repComment)).BeginInit();
			this.SuspendLayout();

			this.bsCode.DataMember = this.dsCode.JournalTable.TableName;
			this.gridControl.RepositoryItems.Add(this.repComment);

			this.colJournalName.FieldName = this.dsCode.JournalTable.ColJournalName.ColumnName;
			this.colJournalName.Name = "colJournalName";
			this.colJournalName.Caption = "JournalName";
			this.colJournalName.Visible = true;
			this.colJournalName.VisibleIndex = 0;
			this.colJournalName.Width = 250;

			this.colJournalAbbr.FieldName = this.dsCode.JournalTable.ColJournalAbbr.ColumnName;
			this.colJournalAbbr.Name = "colJournalAbbr";
			this.colJournalAbbr.Caption = "JournalAbbr";
			this.colJournalAbbr.Visible = true;
			this.colJournalAbbr.VisibleIndex = 1;
			this.colJournalAbbr.Width = 120;

			this.colISSN.FieldName = this.dsCode.JournalTable.ColISSN.ColumnName;
			this.colISSN.Name = "colISSN";
			this.colISSN.Caption = "ISSN";
			this.colISSN.Visible = true;
			this.colISSN.VisibleIndex = 2;
			this.colISSN.Width = 80;

			this.colUrl.FieldName = this.dsCode.JournalTable.ColUrl.ColumnName;
			this.colUrl.Name = "colUrl";
			this.colUrl.Caption = "Url";
			this.colUrl.Visible = true;
			this.colUrl.VisibleIndex = 3;
			this.colUrl.Width = 160;

			this.repComment.Name = "repComment";
			this.repComment.ShowIcon = false;
			this.colComment.ColumnEdit = this.repComment;
			this.colComment.FieldName = this.dsCode.JournalTable.ColComment.ColumnName;
			this.colComment.Name = "colComment";
			this.colComment.Caption = "Comment";
			this.colComment.Visible = true;
			this.colComment.VisibleIndex = 4;
			this.colComment.Width = 200;

			this.gridView.Columns.AddRange(new GridColumn[] {
				this.colJournalName, this.colJournalAbbr, this.colISSN, this.colUrl, this.colComment});

			this.Name = "JournalForm";
			((ISupportInitialize)(this.gridControl)).EndInit();
			((ISupportInitialize)(this.gridView)).EndInit();
			((ISupportInitialize)(this.bsCode)).EndInit();
			((ISupportInitialize)(this.repComment)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
