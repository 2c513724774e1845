/*
 * Lists map reports in a grouped, read-only grid and previews the chosen one in a map window.
 * ConfigColl limits the list to map-kind rows, and for a group collection to rows with a group id
 * above 0. SetReportInfo turns the selected ReportList01ViewRow into a ReportInfo of kind Map.
 * RunPreviewReport picks one of two private overloads by the runtime type of baseReport; each
 * builds the report's data set, sorts it, passes its first table to a reused GMapViewForm and
 * disposes the data set before showing the window.
 */
namespace WinApp.Forms
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    
    using Caltevan.Data.Rules;
    using Pellavo.Data.Common;
    using Pellavo.Data.Rules;
    using Pellavo.Report.Core;
    using DevExpress.XtraGrid.Columns;
    using Caltevan.Windows.Forms;
    using Pellavo.Report;

    /// <summary>  
    /// Realiza la visualización y configuración de un reporte de Mapa (Map). 
    /// </summary> 
    public class MapReportForm : BaseReportForm
    {
        /// <summary>
        /// Viewer for GMapReportBase previews, kept between previews and recreated only when null
        /// or disposed.
        /// </summary>
        private GMapViewForm m_mapViewForm = null; 
        /// <summary>
        /// Separate viewer for GMapReportLocal previews, reused the same way.
        /// </summary>
        private GMapViewForm m_localMapViewForm = null; 

        private IContainer m_components = null;

        private GridColumn gridColumn1;
        private GridColumn gridColumn3;
        private GridColumn gridColumn2;

        /// <summary>
        /// Inicializa una nueva instancia de la clase.
        /// </summary> 
        public MapReportForm()
        {
            InitializeComponent();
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
            this.gvList.RefreshData();
            this.gvList.FocusedRowHandle = -1;
        }

        /// <summary>
        /// Adiciona los criterios de filtros por tipo de colectora.
        /// </summary>        
        protected override void ConfigColl()
        {
            base.ConfigColl();

            // colltype is read from the collection row that matches the current user's collection
            // id.
            var collid = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            var colltype = CollectionTableRules.GetCollType(CollectionTableRules.GetCollData(dsCode.CollectionTable, collid));
            
            // Replaces any earlier filter; for a group collection the result reads
            // "<ColReportKind> = <map kind> AND <ColGroupID> > 0".
            bsList.Filter = this.dsCode.ReportList01View.ColReportKind.ColumnName + " = " + ((int)ReportKindType.Map).ToString();
            if (colltype == CollType.Group)
                bsList.Filter += " AND " + this.dsCode.ReportList01View.ColGroupID.ColumnName + " > 0";
        }

        /// <summary>
        /// Configura la informacón del reporte de BD.
        /// </summary>
        /// <param name="datarow"></param>
        protected override ReportInfo SetReportInfo(System.Data.DataRow datarow)
        {
            // Any row that is not a ReportList01ViewRow yields null; ValInclTitle is converted to
            // bool.
            var info = datarow as ReportList01ViewRow;
            if (info == null)
                return null;

            return new ReportInfo()
            {
                ReportTypeID = info.ValReportTypeID,
                ReportKind = ReportKindType.Map,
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
        /// Abre la ventana preliminar del reporte seleccionado.
        /// </summary>
        public override bool RunPreviewReport(IWin32Window owner)
        {
            // GMapReportLocal is tested first, so an object matching both types takes the local
            // path; any other report returns false and nothing is shown.
            if (baseReport is GMapReportLocal)
                return RunPreviewReport(baseReport as GMapReportLocal);
            else if (baseReport is GMapReportBase)
                return RunPreviewReport(baseReport as GMapReportBase);           

            return false;
        }

        private bool RunPreviewReport(GMapReportBase report)
        {
            try
            {
                // Builds report.DataSet; a null result ends the preview with false and no window
                // is shown.
                report.CreateGMapDataSet();

                if (report.DataSet == null)
                    return false;

                report.DataSet.Tables[0].DefaultView.Sort = "ReportID";

                var title = UserCredDataSetRules.CollName(StaticDataSet.UserCred);

                // Created on first use or after the user closed it.
                if (m_mapViewForm == null || m_mapViewForm.IsDisposed)
                    m_mapViewForm = new GMapViewForm();
                // The caption is the collection name, " - ", then the query text.
                m_mapViewForm.SetMarkers(report.DataSet.Tables[0], title + " - " + report.SqlQueryText);
            }
            finally
            {
                // Runs on every exit, including the false return and exceptions, disposing the
                // data set and clearing report.DataSet.
                if (report.DataSet != null)
                {
                    report.DataSet.Dispose();
                    report.DataSet = null;
                }
            }
            // Reached only when the try block completes, so the window appears only after its
            // markers are set.
            m_mapViewForm.Show();
            m_mapViewForm.BringToFront();
            return true;
        }

        private bool RunPreviewReport(GMapReportLocal report)
        {
            try
            {
                report.CreateGMapDataSet();

                if (report.DataSet == null)
                    return false;

                // Both data sets are fetched by name from the shared lookup data, not from this
                // form's dsCode.
                var cudsobj = (UserCredDataSet)StaticDataSet.LookupData.GetDataSet(UserCredDataSet.BaseDataSetName);
                var cdsobj = (CodeDataSet)StaticDataSet.LookupData.GetDataSet(CodeDataSet.BaseDataSetName);

                var collid = UserCredDataSetRules.CollID(cudsobj);
                var mapdata = CollMapTableRules.GetCollMapData(cdsobj, collid);
                // A collection with no map definition ends the preview with an ArgumentException;
                // the finally block still frees the data set.
                if (mapdata == null)
                    throw new ArgumentException(Strings.RPTNOMAPDEFINITION);

                var title = UserCredDataSetRules.CollName(cudsobj);

                if (m_localMapViewForm == null || m_localMapViewForm.IsDisposed)
                    m_localMapViewForm = new GMapViewForm();
                // Sorts by route and, when the column exists, by sort order within each route:
                // "ReportRouteID,ReportSortOrder", otherwise "ReportRouteID".
                string s=((report.DataSet.Tables[0].Columns.Contains("ReportSortOrder")) ? ",ReportSortOrder" : "");
                report.DataSet.Tables[0].DefaultView.Sort = "ReportRouteID" + s;
                    
                // The map definition supplies the map type, the two marker types (location first,
                // then item), the centre latitude and longitude, and the default zoom.
                m_localMapViewForm.SetMarkers(report.DataSet.Tables[0], title + " - " + report.SqlQueryText, Convert.ToInt32(mapdata.ValMapType),
                    new MarkerType[] { (MarkerType)mapdata.ValMarkerTypeLoc, (MarkerType)mapdata.ValMarkerTypeItem },
                    Convert.ToDouble(mapdata.ValCenterLatDD), Convert.ToDouble(mapdata.ValCenterLongDD), Convert.ToInt32(mapdata.ValDefaultZoom));
            }
            finally
            {
                if (report.DataSet != null)
                {
                    report.DataSet.Dispose();
                    report.DataSet = null;
                }
            }
            m_localMapViewForm.Show();
            m_localMapViewForm.BringToFront();
            return true;
        }

        /// <summary>
        /// Retorna en un formato de cadena los tipos de archivos disponibles para exportarlos que seran com-
        /// patibles con el reporte.
        /// </summary>
        /// <returns></returns>
        public override string GetFileTypeFilter(string fileExt)
        {
            // Entries are joined with "|" as in file dialog filters; the extra entry is appended
            // only when the base text lacks "GoogleMaps", so it is not added twice.
            string fileTypeFilter = base.GetFileTypeFilter(fileExt);

            if (!fileTypeFilter.Contains("GoogleMaps"))
                fileTypeFilter += "|" + Strings.GoogleEarthFilterType;

            return fileTypeFilter;
        }

        /// <summary>  
        /// Libera los recursos utilizados.
        /// </summary>
        /// <param name="disposing"></param> 
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (m_components != null)
                {
                    m_components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Machine Form generated code

        /// <summary>
        /// Grouped by report group name and sorted by report type name within each group;
        /// ConfigColl decides which rows appear.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MapReportForm));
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
            // lblSubHeading
            // 
            resources.ApplyResources(this.lblSubHeading, "lblSubHeading");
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
            // MapReportForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MapReportForm";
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
