using System.Data;

using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;

using Pellavo.Data.Common;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Card.ViewInfo;


namespace WinApp.Forms
{
    partial class CollSelForm
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;
    
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollSelForm));
			this.pnlHeader = new Caltevan.Windows.Forms.HeaderPanel();
			this.lblMessage = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.pnlDialogContent = new Caltevan.Windows.Forms.Panel();
			this.grdColl = new DevExpress.XtraGrid.GridControl();
			this.ds = new Pellavo.Data.Common.UserCredDataSet();
			this.grvColl = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colCollName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colCollKana = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colCollCode = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colZipCode = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colAddr1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colUpdateDate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.chkIsDefaultColl = new System.Windows.Forms.CheckBox();
			this.pnlDialogBorder = new Caltevan.Windows.Forms.Panel();
			this.pnlDialogControlArea = new Caltevan.Windows.Forms.Panel();
			this.pnlHeader.SuspendLayout();
			this.pnlDialogContent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdColl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grvColl)).BeginInit();
			this.pnlDialogBorder.SuspendLayout();
			this.pnlDialogControlArea.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlHeader
			// 
			this.pnlHeader.BackColor = System.Drawing.SystemColors.Window;
			this.pnlHeader.BackColor2 = System.Drawing.SystemColors.Window;
			this.pnlHeader.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			this.pnlHeader.Controls.Add(this.lblMessage);
			resources.ApplyResources(this.pnlHeader, "pnlHeader");
			this.pnlHeader.Name = "pnlHeader";
			// 
			// lblMessage
			// 
			this.lblMessage.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblMessage, "lblMessage");
			this.lblMessage.Name = "lblMessage";
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// pnlDialogContent
			// 
			this.pnlDialogContent.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.pnlDialogContent.Controls.Add(this.grdColl);
			resources.ApplyResources(this.pnlDialogContent, "pnlDialogContent");
			this.pnlDialogContent.Name = "pnlDialogContent";
			// 
			// grdColl
			// 
			resources.ApplyResources(this.grdColl, "grdColl");
			this.grdColl.DataSource = this.ds;
			this.grdColl.MainView = this.grvColl;
			this.grdColl.Name = "grdColl";
			this.grdColl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvColl});
			// 
			// ds
			// 
			this.ds.DataSetName = "UserCredDataSet";
			this.ds.EnforceConstraints = false;
			this.ds.Locale = new System.Globalization.CultureInfo("ja-JP");
			this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// grvColl
			// 
			this.grvColl.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("grvColl.Appearance.Empty.BackColor")));
			this.grvColl.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject("grvColl.Appearance.Empty.BackColor2")));
			this.grvColl.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grvColl.Appearance.Empty.GradientMode")));
			this.grvColl.Appearance.Empty.Options.UseBackColor = true;
			this.grvColl.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grvColl.Appearance.GroupRow.BackColor")));
			this.grvColl.Appearance.GroupRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject("grvColl.Appearance.GroupRow.BackColor2")));
			this.grvColl.Appearance.GroupRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grvColl.Appearance.GroupRow.GradientMode")));
			this.grvColl.Appearance.GroupRow.Options.UseBackColor = true;
			this.grvColl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.grvColl.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCollName,
            this.colCollKana,
            this.colCollCode,
            this.colZipCode,
            this.colAddr1,
            this.colUpdateDate});
			this.grvColl.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.grvColl.GridControl = this.grdColl;
			this.grvColl.Name = "grvColl";
			this.grvColl.OptionsBehavior.AllowIncrementalSearch = true;
			this.grvColl.OptionsBehavior.Editable = false;
			this.grvColl.OptionsCustomization.AllowFilter = false;
			this.grvColl.OptionsCustomization.AllowGroup = false;
			this.grvColl.OptionsDetail.EnableMasterViewMode = false;
			this.grvColl.OptionsMenu.EnableColumnMenu = false;
			this.grvColl.OptionsMenu.EnableFooterMenu = false;
			this.grvColl.OptionsMenu.EnableGroupPanelMenu = false;
			this.grvColl.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.grvColl.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.grvColl.OptionsView.ShowGroupPanel = false;
			this.grvColl.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
			// 
			// colCollName
			// 
			resources.ApplyResources(this.colCollName, "colCollName");
			this.colCollName.FieldName = "ValCollName";
			this.colCollName.Name = "colCollName";
			// 
			// colCollKana
			// 
			resources.ApplyResources(this.colCollKana, "colCollKana");
			this.colCollKana.FieldName = "ValCollKana";
			this.colCollKana.Name = "colCollKana";
			// 
			// colCollCode
			// 
			resources.ApplyResources(this.colCollCode, "colCollCode");
			this.colCollCode.FieldName = "ValCollCode";
			this.colCollCode.Name = "colCollCode";
			this.colCollCode.OptionsColumn.AllowSize = false;
			this.colCollCode.OptionsColumn.FixedWidth = true;
			// 
			// colZipCode
			// 
			resources.ApplyResources(this.colZipCode, "colZipCode");
			this.colZipCode.FieldName = "ValZipCode";
			this.colZipCode.Name = "colZipCode";
			// 
			// colAddr1
			// 
			resources.ApplyResources(this.colAddr1, "colAddr1");
			this.colAddr1.FieldName = "ValAddr1";
			this.colAddr1.Name = "colAddr1";
			// 
			// colUpdateDate
			// 
			resources.ApplyResources(this.colUpdateDate, "colUpdateDate");
			this.colUpdateDate.FieldName = "ValXValue";
			this.colUpdateDate.Name = "colUpdateDate";
			// 
			// chkIsDefaultColl
			// 
			resources.ApplyResources(this.chkIsDefaultColl, "chkIsDefaultColl");
			this.chkIsDefaultColl.Name = "chkIsDefaultColl";
			this.chkIsDefaultColl.UseVisualStyleBackColor = true;
			// 
			// pnlDialogBorder
			// 
			this.pnlDialogBorder.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.pnlDialogBorder.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			this.pnlDialogBorder.Controls.Add(this.pnlDialogContent);
			resources.ApplyResources(this.pnlDialogBorder, "pnlDialogBorder");
			this.pnlDialogBorder.Name = "pnlDialogBorder";
			// 
			// pnlDialogControlArea
			// 
			this.pnlDialogControlArea.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.pnlDialogControlArea.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			this.pnlDialogControlArea.Controls.Add(this.chkIsDefaultColl);
			this.pnlDialogControlArea.Controls.Add(this.btnCancel);
			this.pnlDialogControlArea.Controls.Add(this.btnOK);
			resources.ApplyResources(this.pnlDialogControlArea, "pnlDialogControlArea");
			this.pnlDialogControlArea.Name = "pnlDialogControlArea";
			// 
			// CollSelForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ControlBox = false;
			this.Controls.Add(this.pnlDialogBorder);
			this.Controls.Add(this.pnlHeader);
			this.Controls.Add(this.pnlDialogControlArea);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CollSelForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.pnlHeader.ResumeLayout(false);
			this.pnlDialogContent.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdColl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grvColl)).EndInit();
			this.pnlDialogBorder.ResumeLayout(false);
			this.pnlDialogControlArea.ResumeLayout(false);
			this.pnlDialogControlArea.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private Caltevan.Windows.Forms.HeaderPanel pnlHeader;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.CheckBox chkIsDefaultColl;
		private Caltevan.Windows.Forms.Panel pnlDialogContent;
		protected DevExpress.XtraGrid.GridControl grdColl;
		private DevExpress.XtraGrid.Views.Grid.GridView grvColl;
		private UserCredDataSet ds;
		private DevExpress.XtraGrid.Columns.GridColumn colCollCode;
		private DevExpress.XtraGrid.Columns.GridColumn colCollName;
		private DevExpress.XtraGrid.Columns.GridColumn colCollKana;
		private DevExpress.XtraGrid.Columns.GridColumn colZipCode;
		private DevExpress.XtraGrid.Columns.GridColumn colAddr1;
		private DevExpress.XtraGrid.Columns.GridColumn colUpdateDate;
		private Caltevan.Windows.Forms.Panel pnlDialogBorder;
		private Caltevan.Windows.Forms.Panel pnlDialogControlArea;
	}
}
