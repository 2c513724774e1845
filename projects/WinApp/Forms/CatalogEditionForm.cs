/*
 * Grid form for editing camera rows held in the shared store-code data set. On load it installs
 * the store-code rules and points its binding sources at the shared data. It then filters camera
 * types and cameras by the user's collection ID. The same two filters are reapplied whenever table
 * mappings change.
 */
using System;
using System.Windows.Forms;

using Caltevan.Windows.Forms;
using Caltevan.Data.Rules;
using Pellavo.Data.Rules;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraVerticalGrid.Rows;

using Pellavo.Data.Common;
using DevExpress.XtraGrid.Columns;

namespace WinApp.Forms
{
    public partial class CatalogEditionForm : BaseGridForm
    {
        public CatalogEditionForm()
        {
            InitializeComponent();
            Utility.ScaleEditorButton(this);
            Utility.ScaleEditorButton(this, components);
        }

        protected override void OnLoad(EventArgs e)
        {
            // Set before base.OnLoad so the base load already works with these rules.
            SetDetailRules(siteRules);

            base.OnLoad(e);

            // Replaces the designer-created data set with the shared one. The binding sources
            // still point at the old instance until the rebind below.
            storeCode = StaticDataSet.StoreCode;

            DataBinding.RebindBindingSource(components, dsCode);
            DataBinding.RebindBindingSource(components, storeCode);
            // Passing false refreshes the bound controls for changed values only, not for a schema
            // change.
            bsCode.ResetBindings(false);

            int collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            bsCameraType.Filter = StoreCodeDataSetRules.StoreConfigFilter(storeCode, collID);
            bsCamera.Filter = StoreCodeDataSetRules.StoreIDFilter(storeCode, collID);

            Utility.FillEnumComboBox<CatalogStatusType>(riCboCameraStatus, true);

            // With more than one group row, all groups start collapsed; a single group is expanded
            // so its rows show at once.
            if (Utility.GetGridGroupRowCount(gridView) > 1)
                gridView.CollapseAllGroups();
            else
                gridView.ExpandAllGroups();
            gridView.RefreshData();

            this.EnableActions = true;
        }

        protected override void codeRules_TableMappingsChanged(object sender, EventArgs e)
        {
            int collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            bsCameraType.Filter = StoreCodeDataSetRules.StoreConfigFilter(storeCode, collID);
            bsCamera.Filter = StoreCodeDataSetRules.StoreIDFilter(storeCode, collID);
            base.codeRules_TableMappingsChanged(sender, e);
        }
    }
}
