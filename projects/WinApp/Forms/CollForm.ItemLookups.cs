/*
 * Adjusts the collection form's item editors to the current item row: it filters the item lookups,
 * shows or hides categories and rows according to the item's kind, status and collection, and
 * switches the location lookups between two place-code columns. Eight pairs of handlers serve
 * free-text columns of the collection item table. In each pair, the Fill*List method loads a combo
 * from values already used in the user's collection, and the On*ButtonPressed method lets a writer
 * replace those values and then refill the combo through its Fill*List partner. Two further
 * handlers load an object's item references and turn a typed accession number into an object ID.
 * The handlers share the form's codeData, collectionData and seekData sets and the
 * m_bSortLongLocationCodes flag.
 */
namespace WinApp.Forms
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing.Drawing2D;
    using System.Reflection;
    using System.Windows.Forms;
    using DevExpress.Data;
    using DevExpress.LookAndFeel;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.BandedGrid;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Nodes;
    using DevExpress.XtraVerticalGrid.Rows;

    using Caltevan.Common;
    using Caltevan.Data.Rules;
    using Caltevan.Windows.Forms;
    using Caltevan.XtraEditors;
    
    using Rules = Pellavo.Data.Rules;
    using DataCommon = Pellavo.Data.Common;


    public partial class CollForm : ChildForm, ICollFormPopup
    {
        #region Event handlers

        /// <summary>
        /// Builds every filter from the given item row, which may be null, and applies them before
        /// it works out the visibility flags. With a null row or a row without an item type, all
        /// four filter strings stay empty and all flags stay false, so every type-dependent row and
        /// category is hidden.
        /// </summary>
        private void ApplyItemFilters(DataCommon.CollItemTableRow e)
        {
            // filter keeps lookup rows of the item's own type; for type 7 it becomes the type
            // column name followed by "=7".
            string filter = "";
            bool col;
            string filter1 = "";
            bool row, band, proj, stat, typeSpec;
            
            // Initialize control filters
            DataCommon.ItemTypeTableRow typeRow;
            string filter3 = "";
            string filter4 =  "";
            if (e != null && Caltevan.Data.Rules.Field.HasValue(e.ValItemTypeID))
            {
                if (Caltevan.Data.Rules.Field.HasValue(e.ValItemTypeID))
                {
                    filter = e.Table.ColItemTypeID.ColumnName + "=" +
                        Caltevan.Data.Rules.Field.ToString(e.ValItemTypeID);

                    // Both clauses test the same type column, so rows pass only when the item's
                    // type equals ITEM_TYPE_SLOT; for any other type the place and resow lookups
                    // that get filter1 list nothing.
                    filter1 = "(" + filter + ")AND(" +
                        e.Table.ColItemTypeID.ColumnName + "=" + ITEM_TYPE_SLOT + ")";
                 }

                // filter3 leaves out the main item itself, so the item cannot be picked as related
                // to itself through ujItem.
                if (Caltevan.Data.Rules.Field.HasValue(e.ValItemIDMain))
                    filter3 = e.Table.ColItemID.ColumnName + "<>" +
                        Caltevan.Data.Rules.Field.ToString(e.ValItemIDMain);

                // filter4 is the opposite test and selects only the main item, for dvItem.
                if (Caltevan.Data.Rules.Field.HasValue(e.ValItemIDMain))
                    filter4 = e.Table.ColItemID.ColumnName + "=" +
                        Caltevan.Data.Rules.Field.ToString(e.ValItemIDMain);
            }
            
            // Without a main item filter4 is still empty here, so dvItem gets an empty filter
            // rather than keeping a filter left from the previous row.
            dvItem.Filter = filter4;
            // Each resource and sub-item lookup gets the plain type filter, while the place-code
            // and resow lookups further down get the stricter filter1.
            Utility.SetViewFilter(reResItem.View, filter);
            Utility.SetViewFilter(sePlaceCode.View, filter1);
            Utility.SetViewFilter(siPlaceCode.View, filter1);
            Utility.SetViewFilter(reResowMot.View, filter1);
            
            Utility.SetViewFilter(reAttResItem.View, filter);
            
            Utility.SetViewFilter(reAltResItem.View, filter);
            Utility.SetViewFilter(reComResItem.View, filter);
            Utility.SetViewFilter(reContResItem.View, filter);
            Utility.SetViewFilter(reExchResItem.View, filter);
            Utility.SetViewFilter(reSubItem.View, filter);

            // ujItem gets filter3, which is empty when there is no main item.
            ujItem.Filter = filter3;
            
            // default values
            band = false; typeSpec = false; row = false; proj = false;
            col = false; stat = false;

            if (e != null && Caltevan.Data.Rules.Field.HasValue(e.ValItemTypeID))
            {
                // A type specification alone is enough to show and expand the link category
                // further down, whatever the item kind.
                typeSpec = Caltevan.Data.Rules.Field.HasValue(e.ValTypeSpecID);
                
                // The new row is not added to the table; LookupData fills it with the item type's
                // data so that ValItemKindType can be read.
                typeRow = codeData.ItemTypeTable.NewRow();
                Caltevan.Data.Rules.DataTableRules.LookupData(Rules.DbConfig.DbSettings, codeData.ItemTypeTable, e.ValItemTypeID, typeRow);
                if (Caltevan.Data.Rules.Field.HasValue(typeRow.ValItemKindType))
                {
                    // The collection type comes from the collection that the current user's
                    // credentials point to; only the date and time rows use it.
                    int collId = Rules.UserCredDataSetRules.CollID(Rules.StaticDataSet.UserCred);
                    Rules.CollType collType = Rules.CollectionTableRules.GetCollType(
                        Rules.CollectionTableRules.GetCollData(codeData.CollectionTable, collId));
                    int iType = Convert.ToInt32(typeRow.ValItemKindType);
                    
                    // Example: kind 1 in a living collection gives row = true, band = false, proj
                    // = false and col = true; kind 2 with the module bit set gives band = true,
                    // proj = true, row = false and col = false.
                    band = iType == 2;
                    row = iType == 1;
                    // The project rows appear for every kind except 1, and only when the
                    // project module bit (512, as for the project condition of ItemManageForm) is
                    // set in the system configuration.
                    proj = iType != 1 &&
                        ((int)Rules.SysConfig.Value.Modules & 512) == 512;
                    // Date and time rows need kind 1 and a living collection.
                    col = iType == 1 &&
                        collType == Rules.CollType.Living;
                }
                
                // The status is looked up only for kind 1 items, so stat can be true only when row
                // is true.
                if (row && Caltevan.Data.Rules.Field.HasValue(e.ValStatusID))
                {
                    DataCommon.ItemStatusTableRow statusRow =
                    codeData.ItemStatusTable.NewRow();
                    Caltevan.Data.Rules.DataTableRules.LookupData(Rules.DbConfig.DbSettings, codeData.ItemStatusTable, e.ValStatusID, statusRow);
                    // A status whose context equals 1 switches the item from the permit category
                    // to the publication category.
                    if (statusRow.ValStatusContext.Equals(1))
                        stat = true;
                }
            }

            // The link category appears for kind 2 items or for any item with a type
            // specification, but it is expanded only when there is a type specification.
            linkCategory.Visible = band ? true : typeSpec;
            
            linkCategory.Expanded = typeSpec;
            // For kind 1 items the permit and publication categories exclude each other through
            // stat; for any other kind both are hidden.
            permitCategory.Visible = row && !stat;
            publicationCategory.Visible = !row ? false : stat;
            publicationCategory.Expanded = stat;
            // rLocationSep is set from rProjItem's new visibility, so exactly one of the two is
            // shown; this line must stay after the one that sets rProjItem.
            rProjItem.Visible = row && !stat;
            rLocationSep.Visible = !rProjItem.Visible;
            rSpat.Visible = proj; rSpatSub.Visible = proj;
            rDate.Visible = col; rTime.Visible = col;
            // The second button of the single-item place-code editor follows the date and time
            // rows.
            siPlaceCode.Buttons[1].Visible = col;
        }

        /// <summary>
        /// Rereads the global long-location-code option and passes it on; SetLongLocation ignores
        /// the call when the option has not changed.
        /// </summary>
        private void OnLongLocationSettingChanged(object sender, EventArgs e)
        {
            SetLongLocation(Rules.AppConfig.GlobalOptions.LongLocationCode);
        }
        /// <summary>
        /// Acts only when the requested mode differs from the current one. The field is stored
        /// first because ConfigureLocationLookup reads it to choose the column order.
        /// </summary>
        private void SetLongLocation(bool bSortLongCodes)
        {
            if(bSortLongCodes != m_bSortLongLocationCodes)
            {
                m_bSortLongLocationCodes = bSortLongCodes;
                // Long-code mode uses the tree form of the place code as its member; otherwise the
                // plain place code is used.
                string sMember = m_bSortLongLocationCodes ?
                    codeData.CollLocationTable.ColPlaceCodeTree.ColumnName : codeData.CollLocationTable.ColPlaceCode.ColumnName;
                // The grid column, both lookups and the location view all switch to the same
                // member, so what is displayed and how it is sorted stay in step.
                placeCode.FieldName = sMember;
                ConfigureLocationLookup(this.sePlaceCode);
                ConfigureLocationLookup(this.siPlaceCode);
                this.dvLocation.Sort = sMember;
            }
        }
        /// <summary>
        /// Assumes the view's columns 0 and 1 are the two place-code columns and swaps their order.
        /// In long-code mode column 1 is shown first and displayed; otherwise column 0 is. Rows are
        /// sorted by maximum scale, largest first, and then by the displayed code.
        /// </summary>
        private void ConfigureLocationLookup(RepositoryItemGridLookupEditEx re)
        {
            GridColumnCollection columns = re.View.Columns;
            re.View.ViewCaption = Strings.COL_LOCATIONSUB;
            re.View.ViewCaption = Strings.COL_LOCATIONSUB;
            // The same index chosen here is used for DisplayMember two lines down, so the first
            // visible column is always the one displayed.
            columns[m_bSortLongLocationCodes ? 1 : 0].VisibleIndex = 0;
            columns[m_bSortLongLocationCodes ? 0 : 1].VisibleIndex = 1;
            re.DisplayMember = columns[m_bSortLongLocationCodes ? 1 : 0].FieldName;
            GridColumnSortInfoCollection sortInfo = re.View.SortInfo;
            // Existing sorting is cleared first, so repeated calls when the mode changes do not
            // pile up sort entries.
            sortInfo.ClearSorting();
            sortInfo.Add(columns[Rules.IGeoLocationTableRules.COLUMN_MAX_SCALE], ColumnSortOrder.Descending);  // MaxScale
            sortInfo.Add(columns[re.DisplayMember], ColumnSortOrder.Ascending);
        }
        
        /// <summary>
        /// Fills the combo with place references from item rows whose object belongs to the user's
        /// collection, through Utility.FillComboList. When that call returns 0, e.Cancel is set.
        /// </summary>
        private void FillPlaceRefList(object sender, CancelEventArgs e)
        {
            ComboBoxEdit combo = (ComboBoxEdit)sender;
            DataCommon.CollItemTable collItemTable = collectionData.CollItemTable;
            DataCommon.CollObjectTable collObjectTable = collectionData.CollObjectTable;
            
            System.Data.DataColumn valueColumn = collItemTable.ColPlaceRef;
            int collId = Rules.UserCredDataSetRules.CollID(Rules.StaticDataSet.UserCred);
            // With collection ID 5 the filter reads: object ID column "=(SELECT" object ID column
            // "FROM" object table "WHERE" collection ID column "=5)". collId is an integer, so it
            // is joined in without quotes.
            string filter = collItemTable.ColObjectID.ColumnName +
                "=(SELECT " + collObjectTable.ColObjectID.ColumnName + " FROM " +
                collObjectTable.TableName + " WHERE " + collObjectTable.ColCollID.ColumnName +
                "=" + collId + ")";
            
            e.Cancel = Utility.FillComboList(Rules.DbConfig.DbSettings,
                combo, collItemTable, valueColumn, filter) == 0;
        }


        /// <summary>
        /// Only the second button (index 1) does anything, and only for users with write access.
        /// Utility.ReplaceValues gets FillPlaceRefList as its refill handler, so the combo can be
        /// reloaded with the same collection filter.
        /// </summary>
        private void OnPlaceRefButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                // Check user access.
                if (!Rules.UserCredDataSetRules.IsUserInRole(
                    Rules.StaticDataSet.UserCred, userName, Rules.AccessLevel.Write))
                    return;
                
                ComboBoxEdit combo = sender as ComboBoxEdit;
                DataCommon.CollItemTable collItemTable = collectionData.CollItemTable;
                DataCommon.CollObjectTable collObjectTable = collectionData.CollObjectTable;
                
                System.Data.DataColumn valueColumn = collItemTable.ColPlaceRef;
                int collId = Rules.UserCredDataSetRules.CollID(Rules.StaticDataSet.UserCred);
                string filter = valueColumn.ColumnName + "NOT IN" + "((SELECT " +
                    collItemTable.ColObjectID.ColumnName + "=(SELECT " +
                    collObjectTable.ColObjectID.ColumnName + " FROM " + collObjectTable.TableName +
                    " WHERE " + collObjectTable.ColCollID.ColumnName + "=" + collId + ")";
                
                Utility.ReplaceValues(combo, collItemTable.TableName, valueColumn.ColumnName,
                    filter, new CancelEventHandler(this.FillPlaceRefList),
                        this);
            }
        }
        
        
        /// <summary>
        /// Same as FillPlaceRefList, but reads the place sub-reference column.
        /// </summary>
        private void FillPlaceSubRefList(object sender, CancelEventArgs e)
        {
            ComboBoxEdit combo = (ComboBoxEdit)sender;
            DataCommon.CollItemTable collItemTable = collectionData.CollItemTable;
            DataCommon.CollObjectTable collObjectTable = collectionData.CollObjectTable;
            
            System.Data.DataColumn valueColumn = collItemTable.ColPlaceSubRef;
            int collId = Rules.UserCredDataSetRules.CollID(Rules.StaticDataSet.UserCred);
            string filter = collItemTable.ColObjectID.ColumnName +
                "=(SELECT " + collObjectTable.ColObjectID.ColumnName + " FROM " +
                collObjectTable.TableName + " WHERE " + collObjectTable.ColCollID.ColumnName +
                "=" + collId + ")";
            
            e.Cancel = Utility.FillComboList(Rules.DbConfig.DbSettings,
                combo, collItemTable, valueColumn, filter) == 0;
        }


        /// <summary>
        /// The replace button for place sub-references works like the place-reference one: index 1
        /// only, write access required, and FillPlaceSubRefList is passed as the refill handler.
        /// </summary>
        private void OnPlaceSubRefButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                // Check user access.
                if (!Rules.UserCredDataSetRules.IsUserInRole(
                    Rules.StaticDataSet.UserCred, userName, Rules.AccessLevel.Write))
                    return;
                
                ComboBoxEdit combo = sender as ComboBoxEdit;
                DataCommon.CollItemTable collItemTable = collectionData.CollItemTable;
                DataCommon.CollObjectTable collObjectTable = collectionData.CollObjectTable;
                
                System.Data.DataColumn valueColumn = collItemTable.ColPlaceSubRef;
                int collId = Rules.UserCredDataSetRules.CollID(Rules.StaticDataSet.UserCred);
                string filter = valueColumn.ColumnName + "NOT IN" + "((SELECT " +
                    collItemTable.ColObjectID.ColumnName + "=(SELECT " +
                    collObjectTable.ColObjectID.ColumnName + " FROM " + collObjectTable.TableName +
                    " WHERE " + collObjectTable.ColCollID.ColumnName + "=" + collId + ")";
                
                Utility.ReplaceValues(combo, collItemTable.TableName, valueColumn.ColumnName,
                    filter, new CancelEventHandler(this.FillPlaceSubRefList),
                        this);
            }
        }

        
        /// <summary>
        /// Loads the item references of the current object into CollItemRef01View, ordered by the
        /// sort sequence column. The view belongs to the dataset that owns the current row, not to
        /// a fixed set. Seek failures are logged and shown as a warning, and they do not propagate.
        /// </summary>
        private void LoadItemReferences(object sender, FillLookUpTableEventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            DataCommon.CollObjectTableRow objectRow =
                CurrentRow() as DataCommon.CollObjectTableRow;

            // Nothing is loaded when there is no current object row or when it has no object ID
            // yet, for example a new unsaved object.
            if (objectRow == null || !Caltevan.Data.Rules.Field.HasValue(objectRow.ValObjectID))
                return;
            
            DataCommon.CollItemRef01View masterTable =
                ((DataCommon.CollectionDataSet)objectRow.Table.DataSet).CollItemRef01View;
            // The view is cleared first, so references of the previously shown object are not
            // mixed with the new ones.
            masterTable.Clear();
            // The search row stays detached; it only carries the base object ID as the seek key.
            DataCommon.CollItemRef01ViewRow searchRow =
                masterTable.NewRow();
            searchRow.ValObjectIDBase = objectRow.ValObjectID;
            
            try
            {
                Caltevan.Data.Rules.DataSetRules.SeekDataDirect(Rules.DbConfig.DbSettings, masterTable, searchRow, masterTable.ColSortSeq.ColumnName);
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
                ShowMessage(PanelMessageType.Warning,
                    Strings.SEEKERROR, ex.ToString());
            }
            // The default cursor is restored after the try/catch, so it comes back after a logged
            // seek error as well.
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }


        /// <summary>
        /// Lists the material values used in the user's collection; e.Cancel is set when
        /// FillComboList returns 0.
        /// </summary>
        private void FillPropMaterialList(object sender, CancelEventArgs e)
        {
            ComboBoxEdit combo = (ComboBoxEdit)sender;
            DataCommon.CollItemTable collItemTable = collectionData.CollItemTable;
            DataCommon.CollObjectTable collObjectTable = collectionData.CollObjectTable;
            
            System.Data.DataColumn valueColumn = collItemTable.ColPropMaterial;
            int collId = Rules.UserCredDataSetRules.CollID(Rules.StaticDataSet.UserCred);
            string filter = collItemTable.ColObjectID.ColumnName +
                "=(SELECT " + collObjectTable.ColObjectID.ColumnName + " FROM " +
                collObjectTable.TableName + " WHERE " + collObjectTable.ColCollID.ColumnName +
                "=" + collId + ")";
            
            e.Cancel = Utility.FillComboList(Rules.DbConfig.DbSettings,
                combo, collItemTable, valueColumn, filter) == 0;
        }


        /// <summary>
        /// Replace button for material values; it uses the same access check and the same index 1
        /// rule as the other replace handlers.
        /// </summary>
        private void OnPropMaterialButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                // Check user access.
                if (!Rules.UserCredDataSetRules.IsUserInRole(
                    Rules.StaticDataSet.UserCred, userName, Rules.AccessLevel.Write))
                    return;
                
                ComboBoxEdit combo = sender as ComboBoxEdit;
                DataCommon.CollItemTable collItemTable = collectionData.CollItemTable;
                DataCommon.CollObjectTable collObjectTable = collectionData.CollObjectTable;
                
                System.Data.DataColumn valueColumn = collItemTable.ColPropMaterial;
                int collId = Rules.UserCredDataSetRules.CollID(Rules.StaticDataSet.UserCred);
                string filter = valueColumn.ColumnName + "NOT IN" + "((SELECT " +
                    collItemTable.ColObjectID.ColumnName + "=(SELECT " +
                    collObjectTable.ColObjectID.ColumnName + " FROM " + collObjectTable.TableName +
                    " WHERE " + collObjectTable.ColCollID.ColumnName + "=" + collId + ")";
                
                Utility.ReplaceValues(combo, collItemTable.TableName,
                    valueColumn.ColumnName, filter, new CancelEventHandler(this.FillPropMaterialList),
                        this);
            }
        }
        
        
        /// <summary>
        /// Lists the environment values used in the user's collection, with the same subquery
        /// filter on the object's collection ID.
        /// </summary>
        private void FillPropEnvironmentList(object sender, CancelEventArgs e)
        {
            ComboBoxEdit combo = (ComboBoxEdit)sender;
            DataCommon.CollItemTable collItemTable = collectionData.CollItemTable;
            DataCommon.CollObjectTable collObjectTable = collectionData.CollObjectTable;
            
            System.Data.DataColumn valueColumn = collItemTable.ColPropEnvironment;
            int collId = Rules.UserCredDataSetRules.CollID(Rules.StaticDataSet.UserCred);
            string filter = collItemTable.ColObjectID.ColumnName +
                "=(SELECT " + collObjectTable.ColObjectID.ColumnName + " FROM " +
                collObjectTable.TableName + " WHERE " + collObjectTable.ColCollID.ColumnName +
                "=" + collId + ")";
            
            e.Cancel = Utility.FillComboList(Rules.DbConfig.DbSettings,
                combo, collItemTable, valueColumn, filter) == 0;
        }


        /// <summary>
        /// Replace button for environment values; FillPropEnvironmentList reloads the combo
        /// afterwards.
        /// </summary>
        private void OnPropEnvironmentButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                // Check user access.
                if (!Rules.UserCredDataSetRules.IsUserInRole(
                    Rules.StaticDataSet.UserCred, userName, Rules.AccessLevel.Write))
                    return;
                
                ComboBoxEdit combo = sender as ComboBoxEdit;
                DataCommon.CollItemTable collItemTable = collectionData.CollItemTable;
                DataCommon.CollObjectTable collObjectTable = collectionData.CollObjectTable;
                
                System.Data.DataColumn valueColumn = collItemTable.ColPropEnvironment;
                int collId = Rules.UserCredDataSetRules.CollID(Rules.StaticDataSet.UserCred);
                string filter = valueColumn.ColumnName + "NOT IN" + "((SELECT " +
                    collItemTable.ColObjectID.ColumnName + "=(SELECT " +
                    collObjectTable.ColObjectID.ColumnName + " FROM " + collObjectTable.TableName +
                    " WHERE " + collObjectTable.ColCollID.ColumnName + "=" + collId + ")";
                
                Utility.ReplaceValues(combo, collItemTable.TableName,
                    valueColumn.ColumnName, filter, new CancelEventHandler(this.FillPropEnvironmentList),
                        this);
            }
        }
        
        
        /// <summary>
        /// Lists the treatment values used in the user's collection.
        /// </summary>
        private void FillPropTreatmentList(object sender, CancelEventArgs e)
        {
            ComboBoxEdit combo = (ComboBoxEdit)sender;
            DataCommon.CollItemTable collItemTable = collectionData.CollItemTable;
            DataCommon.CollObjectTable collObjectTable = collectionData.CollObjectTable;
            
            System.Data.DataColumn valueColumn = collItemTable.ColPropTreatment;
            int collId = Rules.UserCredDataSetRules.CollID(Rules.StaticDataSet.UserCred);
            string filter = collItemTable.ColObjectID.ColumnName +
                "=(SELECT " + collObjectTable.ColObjectID.ColumnName + " FROM " +
                collObjectTable.TableName + " WHERE " + collObjectTable.ColCollID.ColumnName +
                "=" + collId + ")";
            
            e.Cancel = Utility.FillComboList(Rules.DbConfig.DbSettings,
                combo, collItemTable, valueColumn, filter) == 0;
        }


        /// <summary>
        /// Replace button for treatment values; it only acts for writers pressing button index 1.
        /// </summary>
        private void OnPropTreatmentButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                // Check user access.
                if (!Rules.UserCredDataSetRules.IsUserInRole(
                    Rules.StaticDataSet.UserCred, userName, Rules.AccessLevel.Write))
                    return;
                
                ComboBoxEdit combo = sender as ComboBoxEdit;
                DataCommon.CollItemTable collItemTable = collectionData.CollItemTable;
                DataCommon.CollObjectTable collObjectTable = collectionData.CollObjectTable;
                
                System.Data.DataColumn valueColumn = collItemTable.ColPropTreatment;
                int collId = Rules.UserCredDataSetRules.CollID(Rules.StaticDataSet.UserCred);
                string filter = valueColumn.ColumnName + "NOT IN" + "((SELECT " +
                    collItemTable.ColObjectID.ColumnName + "=(SELECT " +
                    collObjectTable.ColObjectID.ColumnName + " FROM " + collObjectTable.TableName +
                    " WHERE " + collObjectTable.ColCollID.ColumnName + "=" + collId + ")";
                
                Utility.ReplaceValues(combo, collItemTable.TableName,
                    valueColumn.ColumnName, filter, new CancelEventHandler(this.FillPropTreatmentList),
                        this);
            }
        }
        
        
        /// <summary>
        /// Lists the medium values used in the user's collection.
        /// </summary>
        private void FillPropMediumList(object sender, CancelEventArgs e)
        {
            ComboBoxEdit combo = (ComboBoxEdit)sender;
            DataCommon.CollItemTable collItemTable = collectionData.CollItemTable;
            DataCommon.CollObjectTable collObjectTable = collectionData.CollObjectTable;
            
            System.Data.DataColumn valueColumn = collItemTable.ColPropMedium;
            int collId = Rules.UserCredDataSetRules.CollID(Rules.StaticDataSet.UserCred);
            string filter = collItemTable.ColObjectID.ColumnName +
                "=(SELECT " + collObjectTable.ColObjectID.ColumnName + " FROM " +
                collObjectTable.TableName + " WHERE " + collObjectTable.ColCollID.ColumnName +
                "=" + collId + ")";
            
            e.Cancel = Utility.FillComboList(Rules.DbConfig.DbSettings,
                combo, collItemTable, valueColumn, filter) == 0;
        }


        /// <summary>
        /// Replace button for medium values; FillPropMediumList is the refill handler.
        /// </summary>
        private void OnPropMediumButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                // Check user access.
                if (!Rules.UserCredDataSetRules.IsUserInRole(
                    Rules.StaticDataSet.UserCred, userName, Rules.AccessLevel.Write))
                    return;
                
                ComboBoxEdit combo = sender as ComboBoxEdit;
                DataCommon.CollItemTable collItemTable = collectionData.CollItemTable;
                DataCommon.CollObjectTable collObjectTable = collectionData.CollObjectTable;
                
                System.Data.DataColumn valueColumn = collItemTable.ColPropMedium;
                int collId = Rules.UserCredDataSetRules.CollID(Rules.StaticDataSet.UserCred);
                string filter = valueColumn.ColumnName + "NOT IN" + "((SELECT " +
                    collItemTable.ColObjectID.ColumnName + "=(SELECT " +
                    collObjectTable.ColObjectID.ColumnName + " FROM " + collObjectTable.TableName +
                    " WHERE " + collObjectTable.ColCollID.ColumnName + "=" + collId + ")";
                
                Utility.ReplaceValues(combo, collItemTable.TableName,
                    valueColumn.ColumnName, filter, new CancelEventHandler(this.FillPropMediumList),
                        this);
            }
        }

        
        /// <summary>
        /// Lists the container values used in the user's collection.
        /// </summary>
        private void FillPropContainerList(object sender, CancelEventArgs e)
        {
            ComboBoxEdit combo = (ComboBoxEdit)sender;
            DataCommon.CollItemTable collItemTable = collectionData.CollItemTable;
            DataCommon.CollObjectTable collObjectTable = collectionData.CollObjectTable;
            
            System.Data.DataColumn valueColumn = collItemTable.ColPropContainer;
            int collId = Rules.UserCredDataSetRules.CollID(Rules.StaticDataSet.UserCred);
            string filter = collItemTable.ColObjectID.ColumnName +
                "=(SELECT " + collObjectTable.ColObjectID.ColumnName + " FROM " +
                collObjectTable.TableName + " WHERE " + collObjectTable.ColCollID.ColumnName +
                "=" + collId + ")";
            
            e.Cancel = Utility.FillComboList(Rules.DbConfig.DbSettings,
                combo, collItemTable, valueColumn, filter) == 0;
        }


        /// <summary>
        /// Replace button for container values; it follows the same pattern as the other replace
        /// handlers.
        /// </summary>
        private void OnPropContainerButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                // Check user access.
                if (!Rules.UserCredDataSetRules.IsUserInRole(
                    Rules.StaticDataSet.UserCred, userName, Rules.AccessLevel.Write))
                    return;
                
                ComboBoxEdit combo = sender as ComboBoxEdit;
                DataCommon.CollItemTable collItemTable = collectionData.CollItemTable;
                DataCommon.CollObjectTable collObjectTable = collectionData.CollObjectTable;
                
                System.Data.DataColumn valueColumn = collItemTable.ColPropContainer;
                int collId = Rules.UserCredDataSetRules.CollID(Rules.StaticDataSet.UserCred);
                string filter = valueColumn.ColumnName + "NOT IN" + "((SELECT " +
                    collItemTable.ColObjectID.ColumnName + "=(SELECT " +
                    collObjectTable.ColObjectID.ColumnName + " FROM " + collObjectTable.TableName +
                    " WHERE " + collObjectTable.ColCollID.ColumnName + "=" + collId + ")";
                
                Utility.ReplaceValues(combo, collItemTable.TableName,
                    valueColumn.ColumnName, filter, new CancelEventHandler(this.FillPropContainerList),
                        this);
            }
        }
        
        
        /// <summary>
        /// Lists the failure values used in the user's collection.
        /// </summary>
        private void FillPropFailureList(object sender, CancelEventArgs e)
        {
            ComboBoxEdit combo = (ComboBoxEdit)sender;
            DataCommon.CollItemTable collItemTable = collectionData.CollItemTable;
            DataCommon.CollObjectTable collObjectTable = collectionData.CollObjectTable;
            
            System.Data.DataColumn valueColumn = collItemTable.ColPropFailure;
            int collId = Rules.UserCredDataSetRules.CollID(Rules.StaticDataSet.UserCred);
            string filter = collItemTable.ColObjectID.ColumnName +
                "=(SELECT " + collObjectTable.ColObjectID.ColumnName + " FROM " +
                collObjectTable.TableName + " WHERE " + collObjectTable.ColCollID.ColumnName +
                "=" + collId + ")";
            
            e.Cancel = Utility.FillComboList(Rules.DbConfig.DbSettings,
                combo, collItemTable, valueColumn, filter) == 0;
        }


        /// <summary>
        /// Replace button for failure values; FillPropFailureList is the refill handler.
        /// </summary>
        private void OnPropFailureButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                // Check user access.
                if (!Rules.UserCredDataSetRules.IsUserInRole(
                    Rules.StaticDataSet.UserCred, userName, Rules.AccessLevel.Write))
                    return;
                
                ComboBoxEdit combo = sender as ComboBoxEdit;
                DataCommon.CollItemTable collItemTable = collectionData.CollItemTable;
                DataCommon.CollObjectTable collObjectTable = collectionData.CollObjectTable;
                
                System.Data.DataColumn valueColumn = collItemTable.ColPropFailure;
                int collId = Rules.UserCredDataSetRules.CollID(Rules.StaticDataSet.UserCred);
                string filter = valueColumn.ColumnName + "NOT IN" + "((SELECT " +
                    collItemTable.ColObjectID.ColumnName + "=(SELECT " +
                    collObjectTable.ColObjectID.ColumnName + " FROM " + collObjectTable.TableName +
                    " WHERE " + collObjectTable.ColCollID.ColumnName + "=" + collId + ")";
                
                Utility.ReplaceValues(combo, collItemTable.TableName,
                    valueColumn.ColumnName, filter, new CancelEventHandler(this.FillPropFailureList),
                        this);
            }
        }


        /// <summary>
        /// Turns the text typed in an object editor into an object ID. The text is parsed into an
        /// accession-number search row for the user's collection, which is then looked up. On a
        /// match the first row is copied into collectionData so the editor's lookup has a row to
        /// display, and its ID becomes the edit value. Otherwise the value is cleared. Errors are
        /// logged and shown as a warning.
        /// </summary>
        private void ProcessAccessionNumber(object sender, ProcessNewValueEventArgs e)
        {
            base.ShowMessage();
            
            try
            {
                BaseEdit editor = sender as BaseEdit;
                int collId = Rules.UserCredDataSetRules.CollID(Rules.StaticDataSet.UserCred);
                DataCommon.CollectionTableRow collRow =
                    Rules.CollectionTableRules.GetCollData(codeData.CollectionTable, collId);
                    
                DataCommon.CollObject02View objectTable = seekData.CollObject02View;
                // The seek view is cleared first, so the Count test below sees only this search;
                // if parsing finds no accession number, the seek is skipped and Count stays 0.
                objectTable.Clear();
                DataCommon.CollObject02ViewRow searchRow = objectTable.NewRow();
                Rules.CollObjectTableRules.ParseAccNoObject(Caltevan.Data.Rules.Field.ToString(e.DisplayValue),
                    searchRow, collRow);
                
                if (Caltevan.Data.Rules.Field.HasValue(searchRow.ValAccNo))
                {
                    // The search is restricted to the user's collection before seeking.
                    searchRow.ValCollID=collId;
                    Caltevan.Data.Rules.DataSetRules.SeekDataDirect(Rules.DbConfig.DbSettings, objectTable, searchRow, null);
                }
                    
                if (objectTable.Count > 0)
                {
                    // Only the first match is used when several objects fit.
                    searchRow = ((DataCommon.CollObject02ViewRow)
                        objectTable[0]);
                    // The values are copied through ItemArray because a DataRow can belong to only
                    // one table, so the seek row itself cannot be added to collectionData.
                    collectionData.CollObject02View.Rows.Add(searchRow.ItemArray);
                    editor.EditValue = searchRow.ValObjectID;
                }
                else
                    editor.EditValue = null;
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
                ShowMessage(PanelMessageType.Warning,
                    Strings.SEEKERROR, ex.ToString());
            }
        }

        #endregion Event handlers
    }
}
