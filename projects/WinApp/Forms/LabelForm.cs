/*
 * Lists label reports in a grouped, read-only grid and turns the selected row into the ReportInfo
 * the base report form runs. SetReportInfo keeps the selected LabelList01ViewRow in m_reportInfo.
 * ConditionsLoaded later reads it to add an equality condition on that row's item type, then calls
 * LabelTypeFilterChanged to rewrite the row filters of the views in m_dataViews. The form
 * refreshes on the static LabelTypesChanged event and detaches from it in Dispose.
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
    using QueryBuilder.Common;
    using DevExpress.XtraGrid.Columns;

    /// <summary>  
    /// Realiza la visualización y configuración de un reporte LABEL (Label). 
    /// </summary> 
    public class LabelForm : BaseReportForm
    {
        /// <summary>
        /// Row last passed to SetReportInfo, or null when that row was not a LabelList01ViewRow;
        /// ConditionsLoaded and LabelTypeFilterChanged read its item type id.
        /// </summary>
        private LabelList01ViewRow m_reportInfo;

        /// <summary>
        /// Keys of the label, checklist, pick, envelope and return views in m_dataViews, in
        /// CreateDataType order: the views BaseReportForm filters by the parent condition.
        /// </summary>
        private static readonly string[] LabelViewKeys = {
            ResourceStrings.GetString(-369993490), ResourceStrings.GetString(-369993598), ResourceStrings.GetString(-369993583),
            ResourceStrings.GetString(-369993563), ResourceStrings.GetString(-369993657), ResourceStrings.GetString(-369993634),
            ResourceStrings.GetString(-369993612) };

        private IContainer m_components = null;
        private GridColumn gridColumn1;
        private GridColumn gridColumn3;
        private GridColumn gridColumn2;

        /// <summary>
        /// Inicializa una nueva instancia de la clase.
        /// </summary> 
        public LabelForm()
        {
            InitializeComponent();

            // The event is reached through the type, so the subscription keeps this form reachable
            // until Dispose removes it; each raise reloads the list through RefreshData.
            CodeDataSetRules.LabelTypesChanged += this.OnLabelTypesChanged;
        }

        private void OnLabelTypesChanged(object sender, EventArgs args)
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

            // Runs after the base load so the binding sources are rebound to dsCode before bsList
            // is reset and the grid re-reads its rows.
            DataBinding.RebindBindingSource(m_components, dsCode); // Aster.Windows.Forms

            this.bsList.ResetBindings(false);           
            this.gvList.RefreshData();
            // Data row handles start at 0, so -1 leaves no data row focused until the user picks
            // one.
            this.gvList.FocusedRowHandle = -1;
        }

        protected override ReportInfo SetReportInfo(System.Data.DataRow datarow)
        {
            // The assignment happens even when the cast fails, so m_reportInfo becomes null and
            // ConditionsLoaded then adds no item type condition.
            if ((this.m_reportInfo = datarow as LabelList01ViewRow) == null)
                return null;

            // Label rows carry no title option, so InclTitle is always false here.
            return new ReportInfo()
            {
                ReportTypeID = m_reportInfo.ValLabelTypeID,
                ReportKind = ReportKindType.Label,
                ReportCode = Field.ToString(m_reportInfo.ValLabelCode),
                ReportName = Field.ToString(m_reportInfo.ValLabelName),
                ReportDescr = Field.ToString(m_reportInfo.ValLabelDescr),
                InclTitle = false,
                ReportFields = Field.ToString(this.m_reportInfo.ValLabelFields),
                SelectList = Field.ToString(this.m_reportInfo.ValSelectList),
                ReportClass = Field.ToString(this.m_reportInfo.ValLabelClass),
                ReportFile = Field.ToString(this.m_reportInfo.ValLabelFile),
                DataFile = Field.ToString(this.m_reportInfo.ValDataFile),
                CondCode = Field.ToString(this.m_reportInfo.ValCondCode)
            };
        }

        /// <summary>
        /// Configura la informacón del reporte de BD.
        /// </summary>
        /// <param name="info"></param>
        public override void SetReportInfo(ReportInfo info)
        {            
            // Only stores the info; m_reportInfo is left as it was, so the item type condition
            // still follows the last selected row.
            this.reportInfo = info;
        }

        /// <summary>  
        /// Ejecuta las acciones asociadas cuando las condiciones de consulta han sido cambiadas.
        /// </summary>
        protected override void ConditionsLoaded()
        {
            base.ConditionsLoaded();

            var Conditions = this.Conditions;

            // With no conditions or no selected label row there is no item type to add, and the
            // view filters are left unchanged as well.
            if (Conditions == null || m_reportInfo == null)
                return;

            var qbcond = new QbCondition();
            qbcond.Id = DataCondTableRules.KeCodeById(dsCode.DataCondTable, DataCondType.ResItemType);
            qbcond.FieldName = DataCondTableRules.KeCodeById(dsCode.DataCondTable, DataCondType.ResItemType);
            qbcond.TableName = "cat_ResourceType";
            qbcond.TableNamePrefix = true;
            qbcond.FieldType = DataType.Integer;
            qbcond.InputType = InputType.Select;
            qbcond.IsSelected = true;
            qbcond.OperatorDefault = OperatorType.Equal;
            // The condition is preselected, uses Equal, and takes the selected row's item type id
            // as its value.
            qbcond.Status = ConditionStatus.VisibleProtected;
            qbcond.Value = m_reportInfo.ValItemTypeID;
            Conditions.Add(qbcond);

            LabelTypeFilterChanged();
        }

        /// <summary>
        /// Builds one base filter from the row's item type and extends it per view: ValItemTypeID 7
        /// gives "cat_ResourceTypeID=7" for the label view, while the checklist view gets that
        /// text, " AND ", then the checklist code list filter for the user's collection id. Without
        /// an item type the base filter is empty.
        /// </summary>
        private void LabelTypeFilterChanged()
        {
            var collid = UserCredDataSetRules.CollID(StaticDataSet.UserCred);

            var filter = "";
            if (Field.HasValue(m_reportInfo.ValItemTypeID))
                filter = "cat_ResourceTypeID=" + Field.ToString(m_reportInfo.ValItemTypeID);

            // Each CreateDataType value, cast to int, indexes LabelViewKeys, the keys of the label
            // views in m_dataViews, so the enum order and the key list must stay aligned.
            m_dataViews[LabelViewKeys[(int)CreateDataType.Label]].RowFilter = filter;
            m_dataViews[LabelViewKeys[(int)CreateDataType.LabelWithHeader]].RowFilter = filter + " AND " + this.dsCode.LabelTypeTable.ColLabelUsage.ColumnName + " = " + ((int)LabelUsageType.Label_1).ToString() + " AND " + this.dsCode.LabelTypeTable.ColLabelUsage.ColumnName + "= 0 AND " + this.dsCode.LabelTypeTable.ColActive.ColumnName + "=1";
            m_dataViews[LabelViewKeys[(int)CreateDataType.LabelWithHeaderOnly]].RowFilter = filter + " AND " + this.dsCode.LabelTypeTable.ColLabelUsage.ColumnName + " = " + ((int)LabelUsageType.Label_2).ToString() + " AND " + this.dsCode.LabelTypeTable.ColLabelUsage.ColumnName + "= 0 AND " + this.dsCode.LabelTypeTable.ColActive.ColumnName + "=1";
            m_dataViews[LabelViewKeys[(int)CreateDataType.CheckList]].RowFilter = filter + " AND " + CodeListTableRules.Filter(this.dsCode.CodeListTable, CodeListType.ReportChecklist, collid);
            m_dataViews[LabelViewKeys[(int)CreateDataType.Pick]].RowFilter = filter + " AND " + CodeListTableRules.Filter(this.dsCode.CodeListTable, CodeListType.ReportPick, collid);
            m_dataViews[LabelViewKeys[(int)CreateDataType.Envelope]].RowFilter = filter + " AND " + CodeListTableRules.Filter(this.dsCode.CodeListTable, CodeListType.ReportEnvelopes, collid);
            m_dataViews[LabelViewKeys[(int)CreateDataType.Return]].RowFilter = filter + " AND " + CodeListTableRules.Filter(this.dsCode.CodeListTable, CodeListType.ReportReturns, collid);
        }

        /// <summary>  
        /// Libera los recursos utilizados.
        /// </summary>
        /// <param name="disposing"></param> 
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removing the handler from the static event lets the form be collected and stops
                // refreshes reaching a disposed form.
                CodeDataSetRules.LabelTypesChanged -= this.OnLabelTypesChanged;
                if (m_components != null)
                {
                    m_components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Machine Form generated code

        /// <summary>
        /// With GroupCount 1 the first sort column, gridColumn3 (label type name), becomes the
        /// group; rows in each auto-expanded group are sorted by item group name.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LabelForm));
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
            this.gvList.OptionsBehavior.AutoExpandAllGroups = true;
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
            this.bsList.DataMember = "LabelList01View";
            this.bsList.DataSource = this.dsCode;
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.FieldName = "ValItemGroupName";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn2
            // 
            resources.ApplyResources(this.gridColumn2, "gridColumn2");
            this.gridColumn2.FieldName = "ValLabelDescr";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // gridColumn3
            // 
            resources.ApplyResources(this.gridColumn3, "gridColumn3");
            this.gridColumn3.FieldName = "ValLabelTypeName";
            this.gridColumn3.Name = "gridColumn3";
            // 
            // LabelForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "LabelForm";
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
