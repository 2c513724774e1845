/*
 * Lists standard reports in a grouped, read-only grid whose groups start collapsed, and turns the
 * selected ReportList01ViewRow into a ReportInfo of kind Report. OnLoad limits the list to
 * report-kind rows and, unless the Prerefle module flag is set, to rows whose group id is 0. The
 * form refreshes on the static ReportTypesChanged event and detaches in Dispose.
 */
namespace WinApp.Forms
{
    using System;
    using System.ComponentModel;    
    using Caltevan.Data.Rules;
    using Caltevan.Windows.Forms;
    using Pellavo.Data.Common;
    using Pellavo.Data.Rules;
    using Pellavo.Report.Core;
    using DevExpress.XtraGrid.Columns;

    /// <summary>  
    /// Realiza la visualización y configuración de un reporte estandar (Report). 
    /// </summary> 
    public class ReportForm : BaseReportForm
    {
        private IContainer m_components = null;
        private GridColumn gridColumn1;
        private GridColumn gridColumn3;
        private GridColumn gridColumn2;

        /// <summary>
        /// Inicializa una nueva instancia de la clase.
        /// </summary> 
        public ReportForm()
        {
            InitializeComponent();

            // The subscription keeps this form reachable until Dispose removes it; each raise
            // reloads the list through RefreshData.
            CodeDataSetRules.ReportTypesChanged += this.OnReportTypesChanged;
        }

        private void OnReportTypesChanged(object sender, EventArgs args)
        {
            this.RefreshData();
        }

        /// <summary> 
        /// Evento OnLoad. Aplica el Idioma y asigna los parámetros de consulta si corresponden. 
        /// </summary>
        /// <param name="e"></param> 
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            DataBinding.RebindBindingSource(m_components, dsCode); // Aster.Windows.Forms

            this.bsList.ResetBindings(false);
            // The filter is rebuilt from scratch on each load, not appended to.
            this.bsList.Filter = this.dsCode.ReportList01View.ColReportKind.ColumnName + " = " + ((int)ReportKindType.Report).ToString();
            // Bitwise test on the module flags: when the Prerefle bit is clear, " AND <ColGroupID>
            // = 0" is appended, so only ungrouped reports remain.
            if ((SysConfig.Value.Modules & SysMod.Prerefle) != SysMod.Prerefle)
                this.bsList.Filter += " AND " + this.dsCode.ReportList01View.ColGroupID.ColumnName + " = 0";

            // Forces the grid to build its view and groups now, so CollapseAllGroups has groups to
            // act on.
            this.gcList.ForceInitialize();
            this.gvList.CollapseAllGroups();
            this.gvList.RefreshData();
            // -1 is not a data row handle, so no report starts selected.
            this.gvList.FocusedRowHandle = -1;
        }

        /// <summary>
        /// Configura la informacón del reporte de BD.
        /// </summary>
        /// <param name="datarow"></param>
        protected override ReportInfo SetReportInfo(System.Data.DataRow datarow)
        {
            // Rows of any other type give null; ValInclTitle is converted to bool.
            var info = datarow as ReportList01ViewRow;
            if (info == null)
                return null;

            return new ReportInfo()
            {
                ReportTypeID = info.ValReportTypeID,
                ReportKind = ReportKindType.Report,
                ReportCode = Field.ToString(info.ValReportCode),
                ReportName = Field.ToString(info.ValReportName),
                ReportDescr = Field.ToString(info.ValReportDescr),
                InclTitle = Convert.ToBoolean(info.ValInclTitle),
                ReportFields = Field.ToString(info.ValReportFields),
                SelectList = Field.ToString(info.ValSelectList),
                ReportFile = Field.ToString(info.ValReportFile),
                ReportClass = Field.ToString(info.ValReportClass),
                CondCode = Field.ToString(info.ValCondCode),
                DataFile = Field.ToString(info.ValDataFile)
            };
        }

        /// <summary>  
        /// Libera los recursos utilizados.
        /// </summary>
        /// <param name="disposing"></param> 
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // Detaching from the static event lets the disposed form be collected.
                CodeDataSetRules.ReportTypesChanged -= this.OnReportTypesChanged;
                if (m_components != null)
                {
                    m_components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Machine Form generated code

        /// <summary>
        /// Unlike the label and map forms, groups are not auto-expanded here; OnLoad collapses
        /// them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportForm));
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gcList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsList)).BeginInit();
            this.SuspendLayout();
            // 
            // gcList
            // 
            this.gcList.DataSource = this.bsList;
            this.gcList.EmbeddedNavigator.Name = "";
            // 
            // gvList
            // 
            this.gvList.Appearance.Empty.BackColor = System.Drawing.SystemColors.Window;
            this.gvList.Appearance.Empty.BackColor2 = System.Drawing.SystemColors.Control;
            this.gvList.Appearance.Empty.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.gvList.Appearance.Empty.Options.UseBackColor = true;
            this.gvList.Appearance.GroupRow.BackColor = System.Drawing.SystemColors.Window;
            this.gvList.Appearance.GroupRow.BackColor2 = System.Drawing.SystemColors.Control;
            this.gvList.Appearance.GroupRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.gvList.Appearance.GroupRow.Options.UseBackColor = true;
            this.gvList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3});
            this.gvList.GroupCount = 1;
            this.gvList.OptionsBehavior.Editable = false;
            this.gvList.OptionsCustomization.AllowFilter = false;
            this.gvList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvList.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gvList.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvList.OptionsView.ShowGroupPanel = false;
            this.gvList.OptionsView.ShowIndicator = false;
            this.gvList.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn3, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn1, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // bsList
            // 
            this.bsList.DataMember = "ReportList01View";
            this.bsList.DataSource = this.dsCode;
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.FieldName = "ValReportTypeName";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn2
            // 
            resources.ApplyResources(this.gridColumn2, "gridColumn2");
            this.gridColumn2.FieldName = "ValReportDescr";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // gridColumn3
            // 
            resources.ApplyResources(this.gridColumn3, "gridColumn3");
            this.gridColumn3.FieldName = "ValReportGroupName";
            this.gridColumn3.Name = "gridColumn3";
            // 
            // ReportForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ReportForm";
            ((System.ComponentModel.ISupportInitialize)(this.gcList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
