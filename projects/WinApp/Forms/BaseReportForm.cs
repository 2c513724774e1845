/*
 * Runs a report screen: the user picks a report in a grid, fills in query conditions in a
 * query-builder panel, and then previews, prints or exports it. OnLoad builds a dictionary of
 * prefiltered DataViews over shared lookup data and two tables that turn certain query codes into
 * group options. LoadReport creates the report object by reflection and asks a helper for its
 * conditions, which see those views; ConditionsLoaded then wires handlers that refilter or reload
 * the views as linked conditions change. SetParamsToReport turns the conditions into a SQL command
 * on the report. The preview, print and export paths then write a data file and either merge it
 * into an Office template, launch it, or save it where the user chose.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using Caltevan.Common;

using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using Pellavo.Report.Core;

using QueryBuilder.Common;

namespace WinApp.Forms
{
	public class BaseReportForm : ChildForm
	{
		/// <summary>
		/// Set to the runtime type's full name, so a subclass reports its own name; it is used as
		/// the form key for the multi-collection filter and stored in CallingForm.
		/// </summary>
		protected string thisClass;

		/// <summary>
		/// Code-table rules over the shared lookup data; RefreshData uses them to configure codes
		/// for the current collection, and RetrieveData uses them to read a table's mapping type.
		/// </summary>
		protected CodeDataSetRules codeRules = new CodeDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);
		private StoreCodeDataSetRules storeCodeRules = new StoreCodeDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);
		private StoreCodeDataSet storeDataCode = StaticDataSet.StoreCode;
		private UserCredDataSet userCred = StaticDataSet.UserCred;

        /// <summary>
        /// Lookup views keyed by ConsPrefix plus a table name, sometimes with a suffix such as
        /// ".Other", plus a few keys taken from resource strings. The condition helper receives
        /// this dictionary, and the condition handlers change RowFilter on entries by key, so a
        /// renamed key breaks those lookups with KeyNotFoundException.
        /// </summary>
        protected Dictionary<string, DataView> m_dataViews = new Dictionary<string, DataView>();

        /// <summary>
        /// The live condition list for the loaded report; PassConditions swaps in a new instance,
        /// so callers should read Conditions each time rather than hold a reference across report
        /// loads.
        /// </summary>
        private QbConditions conditions = new QbConditions();
        /// <summary>
        /// Maps a group condition Id to its caption; AssignGroupReports indexes it directly, so
        /// every Id listed in taxonReportChildren needs an entry here or loading throws.
        /// </summary>
        private Dictionary<string, string> taxonReportCaption = new Dictionary<string, string>();
        /// <summary>
        /// Maps a query code to a semicolon-separated list of "id|flag" entries that
        /// AssignGroupReports turns into group conditions; several codes can share the same list.
        /// </summary>
        private Dictionary<string, string> taxonReportChildren = new Dictionary<string, string>();

		#region Form Constructors
		/// <summary>
		/// After InitializeComponent, the constructor scales editor buttons and subscribes the
		/// grid, splitter and batch-filter editor handlers. It then swaps dsCode for the shared set
		/// and hooks the static mapping-change event.
		/// </summary>
		public BaseReportForm()
		{
			InitializeComponent();
			Utility.ScaleEditorButton(this);
			Utility.ScaleEditorButton(this, components);

			thisClass = this.GetType().FullName;

			// set up event handlers

            splitter.SplitterMoving += new SplitterEventHandler(SplitContainer1_SplitterMoving);
			gcList.Click += new EventHandler(List_Click);
            gcList.ProcessGridKey += new KeyEventHandler(List_ProcessGridKey);
            dteBatchFilter.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(DteBatchFilter_ButtonClick);
            dteBatchFilter.EditValueChanged += new EventHandler(DteBatchFilter_EditValueChanged);
            dteBatchFilter.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(DteBatchFilter_CustomDisplayText);

			// Replaces the set that InitializeComponent created. bsFilter and the other binding
			// sources still point at the designer instance, which is why OnLoad passes the shared
			// set to DataBinding.RebindBindingSource.
			dsCode = StaticDataSet.Code;

            // A static event keeps a reference to this form; Dispose must unsubscribe or the form
            // stays reachable and its handler keeps running.
            CodeDataSetRules.TableMappingsChanged += this.OnTableMappingsChanged;
		}

        /// <summary>
        /// When code table mappings change anywhere, the collection filters are reapplied first,
        /// then the bound list is reloaded. RefreshData also clears the conditions, so any loaded
        /// report's inputs are lost.
        /// </summary>
        private void OnTableMappingsChanged(object sender, EventArgs e)
        {
            ConfigColl();
            RefreshData();
        }
        #endregion

        #region Form Event Handlers
        /// <summary>
        /// Runtime setup runs only outside the designer, because the static data sets and resource
        /// lookups it touches are not usable at design time. The status label widths are scaled and
        /// the filter panel disabled in both modes.
        /// </summary>
        protected override void OnLoad(EventArgs e) 
        {
            base.OnLoad(e);

			if (!DesignMode)
			{
				// ensure bindings refresh
				DataBinding.RebindBindingSource(components, dsCode);

				// rename to form title for runtime usage
				lblHeading.Text = Text;
				// The designer text of lblSubHeading is a format string; for example "Select one
				// of the {0}" with a title of "Labels" becomes "Select one of the labels".
				lblSubHeading.Text = String.Format(lblSubHeading.Text, Text.ToLower());

                // normalize row height with respect to system font height, reduces glyph pixilation
                int rowHeight = Utility.CalcGridRowHeight();
                // Sets one computed row height on every grid in the form, not only gvList.
                Utility.SetGridRowHeightAll(this, rowHeight);

                // make sure grids are loaded - hide the ugly load delay
                gvList.GridControl.ForceInitialize();

                // group report captions and children by query code

                #region ConfigureGroupReports

                taxonReportCaption.Clear();
                // Both tables are cleared first because Dictionary.Add throws on a duplicate key,
                // and OnLoad can run again for the same instance.
                taxonReportChildren.Clear();

                // Each key comes from a resource id and each caption from a resource property;
                // keys must be distinct, and AssignGroupReports looks captions up by the first
                // part of each child entry.
                taxonReportCaption.Add(ResourceStrings.GetString(-369999617), Resource.GroupCaption01);
                taxonReportCaption.Add(ResourceStrings.GetString(-369999739), Resource.GroupCaption02);
                taxonReportCaption.Add(ResourceStrings.GetString(-369999712), Resource.GroupCaption03);
                taxonReportCaption.Add(ResourceStrings.GetString(-369999697), Resource.GroupCaption04);
                taxonReportCaption.Add(ResourceStrings.GetString(-369999758), Resource.GroupCaption05);
                taxonReportCaption.Add(ResourceStrings.GetString(-369996821), Resource.GroupCaption06);
                taxonReportCaption.Add(ResourceStrings.GetString(-369999797), Resource.GroupCaption07);
                taxonReportCaption.Add(ResourceStrings.GetString(-369999785), Resource.GroupCaption08);
                taxonReportCaption.Add(ResourceStrings.GetString(-369999774), Resource.GroupCaption09);
                taxonReportCaption.Add(ResourceStrings.GetString(-369999748), Resource.GroupCaption10);
                taxonReportCaption.Add(ResourceStrings.GetString(-369999861), Resource.GroupCaption11);
                taxonReportCaption.Add(ResourceStrings.GetString(-369999836), Resource.GroupCaption12);
                taxonReportCaption.Add(ResourceStrings.GetString(-369999824), Resource.GroupCaption13);
                taxonReportCaption.Add(ResourceStrings.GetString(-369999393), Resource.GroupCaption14);
                taxonReportCaption.Add(ResourceStrings.GetString(-369999809), Resource.GroupCaption15);
                taxonReportCaption.Add(ResourceStrings.GetString(-369999410), Resource.GroupCaption16);
                taxonReportCaption.Add(ResourceStrings.GetString(-369999378), Resource.GroupCaption17);
                taxonReportCaption.Add(ResourceStrings.GetString(-369999367), Resource.GroupCaption18);
                taxonReportCaption.Add(ResourceStrings.GetString(-369999480), Resource.GroupCaption19);
                taxonReportCaption.Add(ResourceStrings.GetString(-369999450), Resource.GroupCaption20);
                taxonReportCaption.Add(ResourceStrings.GetString(-369999443), Resource.GroupCaption21);
                taxonReportCaption.Add(ResourceStrings.GetString(-369999427), Resource.GroupCaption22);
                taxonReportCaption.Add(ResourceStrings.GetString(-369996810), Resource.GroupCaption23);
                taxonReportCaption.Add(ResourceStrings.GetString(-369999526), Resource.GroupCaption24);
                taxonReportCaption.Add(ResourceStrings.GetString(-369999465), Resource.GroupCaption25);
                taxonReportCaption.Add(ResourceStrings.GetString(-369999112), Resource.GroupCaption26);
                taxonReportCaption.Add(ResourceStrings.GetString(-369999516), Resource.GroupCaption27);
                taxonReportCaption.Add(ResourceStrings.GetString(-369999502), Resource.GroupCaption28);
                taxonReportCaption.Add(ResourceStrings.GetString(-369999492), Resource.GroupCaption29);
                taxonReportCaption.Add(ResourceStrings.GetString(-369999608), Resource.GroupCaption30);
                taxonReportCaption.Add(ResourceStrings.GetString(-369999139), Resource.GroupCaption31);
                taxonReportCaption.Add(ResourceStrings.GetString(-369999128), Resource.GroupCaption32);
                taxonReportCaption.Add(ResourceStrings.GetString(-369999211), Resource.GroupCaption33);
                taxonReportCaption.Add(ResourceStrings.GetString(-369999222), Resource.GroupCaption34);
                taxonReportCaption.Add(ResourceStrings.GetString(-369999199), Resource.GroupCaption35);
                taxonReportCaption.Add(ResourceStrings.GetString(-369999188), Resource.GroupCaption36);

                // Key is a query code and value a child list in "id|flag;id|flag" form. Values may
                // repeat across codes, as the following lines show, but keys must not.
                taxonReportChildren.Add(ResourceStrings.GetString(-369996804), ResourceStrings.GetString(-369996915));
                taxonReportChildren.Add(ResourceStrings.GetString(-369996984), ResourceStrings.GetString(-369996968));
                taxonReportChildren.Add(ResourceStrings.GetString(-369997038), ResourceStrings.GetString(-369997021));
                taxonReportChildren.Add(ResourceStrings.GetString(-369997005), ResourceStrings.GetString(-369997021));
                taxonReportChildren.Add(ResourceStrings.GetString(-369996608), ResourceStrings.GetString(-369996591));
                taxonReportChildren.Add(ResourceStrings.GetString(-369996575), ResourceStrings.GetString(-369996558));
                taxonReportChildren.Add(ResourceStrings.GetString(-369996663), ResourceStrings.GetString(-369996645));
                taxonReportChildren.Add(ResourceStrings.GetString(-369996710), ResourceStrings.GetString(-369996697));
                taxonReportChildren.Add(ResourceStrings.GetString(-369996745), ResourceStrings.GetString(-369996352));
                taxonReportChildren.Add(ResourceStrings.GetString(-369996322), ResourceStrings.GetString(-369996312));
                taxonReportChildren.Add(ResourceStrings.GetString(-369996395), ResourceStrings.GetString(-369996377));
                taxonReportChildren.Add(ResourceStrings.GetString(-369996443), ResourceStrings.GetString(-369996426));
                taxonReportChildren.Add(ResourceStrings.GetString(-369996514), ResourceStrings.GetString(-369996501));
                taxonReportChildren.Add(ResourceStrings.GetString(-369996052), ResourceStrings.GetString(-369996033));
                taxonReportChildren.Add(ResourceStrings.GetString(-369996151), ResourceStrings.GetString(-369996133));
                taxonReportChildren.Add(ResourceStrings.GetString(-369996281), ResourceStrings.GetString(-369996271));
                taxonReportChildren.Add(ResourceStrings.GetString(-369995782), ResourceStrings.GetString(-369995897));
                taxonReportChildren.Add(ResourceStrings.GetString(-369995938), ResourceStrings.GetString(-369995927));
                taxonReportChildren.Add(ResourceStrings.GetString(-369995975), ResourceStrings.GetString(-369995927));
                taxonReportChildren.Add(ResourceStrings.GetString(-369995574), ResourceStrings.GetString(-369995564));
                taxonReportChildren.Add(ResourceStrings.GetString(-369995636), ResourceStrings.GetString(-369995623));
                taxonReportChildren.Add(ResourceStrings.GetString(-369995678), ResourceStrings.GetString(-369995665));
                taxonReportChildren.Add(ResourceStrings.GetString(-369995713), ResourceStrings.GetString(-369995320));
                taxonReportChildren.Add(ResourceStrings.GetString(-369995368), ResourceStrings.GetString(-369995355));
                taxonReportChildren.Add(ResourceStrings.GetString(-369995331), ResourceStrings.GetString(-369995442));
                taxonReportChildren.Add(ResourceStrings.GetString(-369995418), ResourceStrings.GetString(-369995405));
                taxonReportChildren.Add(ResourceStrings.GetString(-369995512), ResourceStrings.GetString(-369995320));
                taxonReportChildren.Add(ResourceStrings.GetString(-369995496), ResourceStrings.GetString(-369995483));
                taxonReportChildren.Add(ResourceStrings.GetString(-369995012), ResourceStrings.GetString(-369995127));
                taxonReportChildren.Add(ResourceStrings.GetString(-369995175), ResourceStrings.GetString(-369995154));
                taxonReportChildren.Add(ResourceStrings.GetString(-369995252), ResourceStrings.GetString(-369995236));
                taxonReportChildren.Add(ResourceStrings.GetString(-369994788), ResourceStrings.GetString(-369994776));
                taxonReportChildren.Add(ResourceStrings.GetString(-369994851), ResourceStrings.GetString(-369994833));
                taxonReportChildren.Add(ResourceStrings.GetString(-369994824), ResourceStrings.GetString(-369996377));
                taxonReportChildren.Add(ResourceStrings.GetString(-369994934), ResourceStrings.GetString(-369994921));
                taxonReportChildren.Add(ResourceStrings.GetString(-369994995), ResourceStrings.GetString(-369994978));
                taxonReportChildren.Add(ResourceStrings.GetString(-369994529), ResourceStrings.GetString(-369994520));
                taxonReportChildren.Add(ResourceStrings.GetString(-369994502), ResourceStrings.GetString(-369994619));
                taxonReportChildren.Add(ResourceStrings.GetString(-369994578), ResourceStrings.GetString(-369994568));
                taxonReportChildren.Add(ResourceStrings.GetString(-369994640), ResourceStrings.GetString(-369994752));
                taxonReportChildren.Add(ResourceStrings.GetString(-369994301), ResourceStrings.GetString(-369994292));
                taxonReportChildren.Add(ResourceStrings.GetString(-369994357), ResourceStrings.GetString(-369994348));
                taxonReportChildren.Add(ResourceStrings.GetString(-369994407), ResourceStrings.GetString(-369994391));
                taxonReportChildren.Add(ResourceStrings.GetString(-369994487), ResourceStrings.GetString(-369994471));
                taxonReportChildren.Add(ResourceStrings.GetString(-369994450), ResourceStrings.GetString(-369994434));
                taxonReportChildren.Add(ResourceStrings.GetString(-369994032), ResourceStrings.GetString(-369994434));
                taxonReportChildren.Add(ResourceStrings.GetString(-369994013), ResourceStrings.GetString(-369994434));
                taxonReportChildren.Add(ResourceStrings.GetString(-369994000), ResourceStrings.GetString(-369995320));
                taxonReportChildren.Add(ResourceStrings.GetString(-369993987), ResourceStrings.GetString(-369994098));
                taxonReportChildren.Add(ResourceStrings.GetString(-369994070), ResourceStrings.GetString(-369994060));

                #endregion


                #region ConfigureTableDataViews

                // Cleared for the same duplicate-key reason; every view below is recreated and
                // points at the current dsCode tables.
                m_dataViews.Clear();

                DataView dv;

                // Most views start with the same shared base filter string. ConfigColl,
                // ConditionsLoaded and the condition handlers later overwrite RowFilter on several
                // of these keys.
                dv = new DataView(dsCode.ItemStatusTable);
                dv.RowFilter = ResourceStrings.GetString(-369994143);
                m_dataViews.Add(ConsPrefix + dsCode.ItemStatusTable.TableName, dv);

                dv = new DataView(dsCode.LabelTypeTable);
                dv.RowFilter = ResourceStrings.GetString(-369994143);
                m_dataViews.Add(ConsPrefix + dsCode.LabelTypeTable.TableName, dv);
                
                // A second, independent view over the same table under a ".Other" key, so two
                // conditions can filter label types differently without affecting each other.
                dv = new DataView(dsCode.LabelTypeTable);
                dv.RowFilter = ResourceStrings.GetString(-369994143);
                m_dataViews.Add(ConsPrefix + dsCode.LabelTypeTable.TableName + ".Other", dv);

                // keep status reference tables unfiltered

                dv = new DataView(dsCode.TaxRankGroup01View);
                // Left unfiltered on purpose; the rank-level condition handler refills the table
                // behind this view through TaxRankTableRules.FillTaxRankGroup, so the view shows
                // whatever was loaded.
                m_dataViews.Add(ConsPrefix + dsCode.TaxRankGroup01View.TableName, dv);

                // codelist tables by code
                foreach (CodeListType codelist in Enum.GetValues(typeof(CodeListType)))
                {
                    // One view per enum value, all over the same code-list table; ConfigColl later
                    // narrows each to its own list type and collection via
                    // CodeListTableRules.Filter.
                    dv = new DataView(dsCode.CodeListTable);
                    dv.RowFilter = ResourceStrings.GetString(-369994143);
                    m_dataViews.Add(ConsPrefix + Field.ToString(codelist), dv);
                }

                dv = new DataView(dsCode.CodeListTypeTable);
                m_dataViews.Add(ConsPrefix + dsCode.CodeListTypeTable.TableName, dv);

                // collection tables by collection and institution

                dv = new DataView(dsCode.CollectionTable);
                // Builds "<CollID column><prefix><collection list><suffix>" around the user's
                // permitted collections for this form class, so the lookup offers only collections
                // the user may query.
                dv.RowFilter = dsCode.CollectionTable.ColCollID.ColumnName + ResourceStrings.GetString(-369994237) +
                    QbConditionHelperBase.GetMultiCollectionFilter(userCred, thisClass) + ResourceStrings.GetString(-369994225);
                m_dataViews.Add(ConsPrefix + dsCode.CollectionTable.TableName, dv);

                dv = new DataView(dsCode.CollLocationTable);
                dv.RowFilter = dsCode.CollLocationTable.ColCategory.ColumnName + ResourceStrings.GetString(-369994217);
                m_dataViews.Add(ConsPrefix + dsCode.CollLocationTable.TableName, dv);

                dv = new DataView(dsCode.CollLocationTable);
                dv.RowFilter = dsCode.CollLocationTable.ColCategory.ColumnName + ResourceStrings.GetString(-369994217);
                m_dataViews.Add(ConsPrefix + dsCode.CollLocationTable.TableName + ".File", dv);

                dv = new DataView(dsCode.CollLocationTable);
                dv.RowFilter = dsCode.CollLocationTable.ColCategory.ColumnName + ResourceStrings.GetString(-369994217);
                m_dataViews.Add(ConsPrefix + dsCode.CollLocationTable.TableName + ".CollGenLocality", dv);

                dv = new DataView(dsCode.CollLocationTable);
                dv.RowFilter = dsCode.CollLocationTable.ColCategory.ColumnName + ResourceStrings.GetString(-369994188);
                // Unlike its neighbours, this view's key comes straight from a resource string
                // rather than ConsPrefix plus the table name, so it is looked up by that exact
                // string.
                m_dataViews.Add(ResourceStrings.GetString(-369993789), dv);

                dv = new DataView(dsCode.CollLocationTypeTable);
                dv.RowFilter = dsCode.CollLocationTypeTable.ColPlaceKindType.ColumnName + ResourceStrings.GetString(-369993776);
                m_dataViews.Add(ConsPrefix + dsCode.CollLocationTypeTable.TableName, dv);

                dv = new DataView(dsCode.CollLocationTypeTable);
                dv.RowFilter = dsCode.CollLocationTypeTable.ColPlaceKindType.ColumnName + ResourceStrings.GetString(-369993760);
                m_dataViews.Add(ResourceStrings.GetString(-369993738), dv);

                dv = new DataView(dsCode.CollLocationTypeTable);
                dv.RowFilter = dsCode.CollLocationTypeTable.ColPlaceKindType.ColumnName + ResourceStrings.GetString(-369993845);
                m_dataViews.Add(ResourceStrings.GetString(-369993835), dv);

                dv = new DataView(dsCode.ExtContactTable);
                m_dataViews.Add(ConsPrefix + dsCode.ExtContactTable.TableName, dv);

                // dv is already stored in the dictionary, and the dictionary holds the same
                // DataView object, so setting RowFilter after Add still applies. Users without
                // edit access to the checked role see only contacts whose status is 2.
                if (!(UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, ResourceStrings.GetString(-369993812), AccessLevel.Edit)))
                {
                    dv.RowFilter = dsCode.ExtContactTable.ColStatus.ColumnName + " = " + 2;
                }

                // Backed by eventDataSet, not dsCode; YearCondition_IsSelectedChanged clears and
                // reloads this table in place, and the view follows.
                dv = new DataView(eventDataSet.CollEventTable);
                m_dataViews.Add(ConsPrefix + eventDataSet.CollEventTable.TableName, dv);

                dv = new DataView(dsCode.EnumEventEntryStatusTable);
                m_dataViews.Add(ConsPrefix + dsCode.EnumEventEntryStatusTable.TableName, dv);

                dv = new DataView(dsCode.EnumEventStatusTable);
                m_dataViews.Add(ConsPrefix + dsCode.EnumEventStatusTable.TableName, dv);

                dv = new DataView(dsCode.EnumEventKindTable);
                m_dataViews.Add(ConsPrefix + dsCode.EnumEventKindTable.TableName, dv);

                dv = new DataView(dsCode.EnumExtRelationTypeTable);
                m_dataViews.Add(ConsPrefix + dsCode.EnumExtRelationTypeTable.TableName, dv);

                dv = new DataView(dsCode.TaxRankCountTable);
                m_dataViews.Add(ConsPrefix + dsCode.TaxRankCountTable.TableName, dv);

                dv = new DataView(dsCode.TaxRankTable);
                // Rank level compared against 8 with a resource-supplied operator, under the
                // ".AboveSubspecies" key.
                dv.RowFilter = dsCode.TaxRankTable.ColRankLevel.ColumnName + ResourceStrings.GetString(-369993894) + 8;
                m_dataViews.Add(ConsPrefix + dsCode.TaxRankTable.TableName + ".AboveSubspecies", dv);

                dv = new DataView(dsCode.DwCParamTable);
                // Filters to the current collection id; ConfigColl rebuilds the same expression so
                // a collection change is picked up.
                dv.RowFilter = dsCode.DwCParamTable.ColCollID.ColumnName + " = " + UserCredDataSetRules.CollID(userCred).ToString();
                m_dataViews.Add(ConsPrefix + dsCode.DwCParamTable.TableName, dv);

                dv = new DataView(dsCode.RestrictionTable);
                m_dataViews.Add(ConsPrefix + dsCode.RestrictionTable.TableName, dv);

                dv = new DataView(dsCode.TeamTable);
                m_dataViews.Add(ConsPrefix + dsCode.TeamTable.TableName, dv);

                dv = new DataView(dsCode.TeamTable);
                m_dataViews.Add(ConsPrefix + dsCode.TeamTable.TableName + ".Other", dv);

                dv = new DataView(localityDataSet.Country1Div01View);
                dv.RowFilter = ResourceStrings.GetString(-369994143);
                m_dataViews.Add(ConsPrefix + localityDataSet.Country1Div01View.TableName, dv);

                dv = new DataView(localityDataSet.Country2Div01View);
                dv.RowFilter = ResourceStrings.GetString(-369994143);
                m_dataViews.Add(ConsPrefix + localityDataSet.Country2Div01View.TableName, dv);

                // load covering tables, only when component installed

                try
                {
                    // If any store table or rule call throws, the empty catch drops the remaining
                    // views in this block. ConfigColl and other readers check ContainsKey for
                    // these keys for that reason.
                    dv = new DataView(storeDataCode.CatalogEditionTable);
                    dv.RowFilter = StoreCodeDataSetRules.StoreIDFilter(storeDataCode, UserCredDataSetRules.CollID(userCred));
                    m_dataViews.Add(ConsPrefix + storeDataCode.CatalogEditionTable.TableName, dv);

                    dv = new DataView(storeDataCode.StockItemTypeTable);
                    m_dataViews.Add(ConsPrefix + storeDataCode.StockItemTypeTable.TableName, dv);

                    dv = new DataView(storeDataCode.StockMaterialTable);
                    m_dataViews.Add(ConsPrefix + storeDataCode.StockMaterialTable.TableName, dv);

                    dv = new DataView(storeDataCode.StoreConfigTable);
                    dv.RowFilter = StoreCodeDataSetRules.StoreIDFilter(storeDataCode, UserCredDataSetRules.CollID(userCred));
                    m_dataViews.Add(ConsPrefix + storeDataCode.StoreConfigTable.TableName, dv);
                }
                catch { }

                #endregion

                // Applies the per-collection filters to the views just created, overriding the
                // base filter set on the code-list views.
                ConfigColl();
		
			}

            // Runs in design mode as well, so the status labels scale with the form's font in
            // both.
            lsCnt.Width = Utility.ScaleFieldWidth(lsCnt.Width, this);
            lsMsg.Width = Utility.ScaleFieldWidth(lsMsg.Width, this);

            // Stays disabled until LoadReport has a report and its conditions; ClearConditions
            // disables it again.
            panelFilter.Enabled = false;
		}

        /// <summary>
        /// codes vary by institution, set user/institution filters
        /// </summary>

        protected virtual void ConfigColl()
        {
            // Each view is refiltered only if its key exists, so the method is safe to call before
            // OnLoad or when the store views failed to load. The nested blocks run in sequence and
            // only scope the local key names.
            int collID = UserCredDataSetRules.CollID(userCred);

            foreach (CodeListType codelist in Enum.GetValues(typeof(CodeListType)))
            {
                string dbCode = ConsPrefix + Field.ToString(codelist);
                if (m_dataViews.ContainsKey(dbCode))
                {
                    // For example, a list type whose name is Language maps to key "$Language", and
                    // that view is narrowed to Language rows for the given collection id.
                    m_dataViews[dbCode].RowFilter = CodeListTableRules.Filter(dsCode.CodeListTable, codelist, collID);
                }
            }
            {
                // Both store views get the same store-id filter computed from the collection id.
                string dbCode = ConsPrefix + storeDataCode.CatalogEditionTable.TableName;
                if (m_dataViews.ContainsKey(dbCode))
                {
                    m_dataViews[dbCode].RowFilter = StoreCodeDataSetRules.StoreIDFilter(storeDataCode, collID);
                }

                {
                    string dbCode1 = ConsPrefix + storeDataCode.StoreConfigTable.TableName;
                    if (m_dataViews.ContainsKey(dbCode1))
                    {
                        m_dataViews[dbCode1].RowFilter = StoreCodeDataSetRules.StoreIDFilter(storeDataCode, collID);
                    }

                    {
                        // Rebuilds "<CollID column> = <id>"; for collection 12 this gives "CollID
                        // = 12" when the column is named CollID.
                        string dbCode2 = ConsPrefix + dsCode.DwCParamTable.TableName;
                        if (m_dataViews.ContainsKey(dbCode2))
                        {
                            m_dataViews[dbCode2].RowFilter = dsCode.DwCParamTable.ColCollID.ColumnName + " = " + UserCredDataSetRules.CollID(userCred).ToString();
                        }
                    }
                }
            }
        }

        protected override void OnShown(EventArgs e) 
        {
			// Sized before base.OnShown raises Shown, so Shown handlers see the final split.
			if (!DesignMode)
				// set splitter
                SetSplitter();
 
			base.OnShown(e);
		}

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            // Only a visible and enabled form takes focus; the grid gets it so keyboard selection
            // works at once.
            if (Visible && Enabled)
            {
                // set focus to grid
                gcList.Focus();

                // A modal form does not get the later OnShown-driven sizing path used when it is
                // embedded, so the split is applied here too.
                if (Modal)
                    // set splitter
                    SetSplitter();
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Resizes while hidden are ignored; OnShown or OnVisibleChanged sizes the split once
            // it becomes visible.
            if (!Visible)
                return;

            // set splitter
            SetSplitter();
        }

        private void SplitContainer1_SplitterMoving(object sender, SplitterEventArgs e)
        {
            // Stores the split as a fraction of form width so it survives resizes; a SplitX of 250
            // on a 1000-pixel form stores 0.25.
            splitProportion = (float)e.SplitX / (float)Width;
        }

        /// <summary>
        /// Fraction of the form width given to the left list panel; 0.3 means 300 pixels on a
        /// 1000-pixel-wide form.
        /// </summary>
        private float splitProportion = 0.3f;

        protected float SplitProportion
        {
            get { return splitProportion; }
            set
            {
                // Values outside the open range 0 to 1 fall back to 0.3; a value of 1.2 or 0
                // becomes 0.3.
                if (value <= 0 || value >= 1)
                {
                    value = 0.3f;
                }
                splitProportion = value;
                // Width is truncated; 0.33 on a 1000-pixel form gives 330.
                splitContainer.Width = (int)(splitProportion * Width);
            }
        }

        private void SetSplitter()
        {
            // Skipped when minimized or zero width, where the product would collapse the list
            // panel to nothing.
            if (WindowStateMain == FormWindowState.Minimized || Width == 0)
                return;

            // The setter keeps the value in range, but the splitter event can store any ratio, so
            // only positive values are applied.
            if (splitProportion > 0)
                splitContainer.Width = (int)(splitProportion * Width);
        }
        #endregion

        #region Form as popup window

        /// <summary>
        /// Show a form as a popup table lookup to existing parent form
        /// </summary>

        public DataRow ShowAsPopup(Form owner, object datakey)
        {
            // Turns the borderless child form into a floating, sizable window owned by the caller,
            // then resets the condition area and shows it modelessly.
            Owner = owner;
            FormBorderStyle = FormBorderStyle.Sizable;
            ControlBox = true;
            ShowIcon = false;
            StartPosition = FormStartPosition.Manual;
            Control container = Owner.TopLevelControl;
            // Centres on the owner's top-level control with integer division; an owner at X 100
            // and 800 wide with a 400-wide form gives X = 100 + (800 - 400) / 2 = 300.
            Location = new Point(container.Location.X + (container.Width - Width) / 2,
                                container.Location.Y + (container.Height - Height) / 2);
            ShowInTaskbar = false;
            BringToFront();

            Utility.SetToolbarHeight(toolStripContainer, AppConfig.GlobalOptions.LargeToolbar);

            actionListFileExit.Visible = true;
            actionListHelpAboutForm.Visible = true;

            actionListHelpAbout.Visible = true;
            actionListFileRefresh.Visible = true;

            // Shrinks the header panel to one pixel so the popup shows no title block.
            panelHeader.Height = 1;

            // Stored for subclasses through DataKey; this base form does not read it.
            this.dataKey = datakey;

            // Discards any previous report, conditions and enabled buttons before the form is
            // shown.
            ClearConditions();
            
            ShowMessage();

            Show();        

            // Show is modeless and returns at once, so no row has been chosen yet and this base
            // form returns null.
            return null;
        }

        #endregion

        #region Form Data Management

        /// <summary>
        /// Read-only view of the key passed to ShowAsPopup; null when the form was never shown as a
        /// popup.
        /// </summary>
        protected object DataKey 
        {
            get { return dataKey; }
        }
        #endregion

		#region QbPanel
		/// <summary>
		/// Returns whatever list PassConditions last installed; ClearConditions empties it in
		/// place.
		/// </summary>
		public QbConditions Conditions
		{
			get { return conditions; }
		}

		/// <summary>
		/// Replaces the field with a new list object; the query-builder panel keeps the old list
		/// until LoadReport assigns qbPanel.Conditions.
		/// </summary>
		private void PassConditions(QbConditions value)
		{
			conditions = value;
		}

        /// <summary>
        /// Maps a grid row to report metadata; this base form returns null, so List_Click then
        /// loads nothing unless a subclass overrides it.
        /// </summary>
        protected virtual ReportInfo SetReportInfo(DataRow datarow)
        { return null; }

        /// <summary>
        /// Accept a report info object as endorsed report to use
        /// </summary>
        /// <param name="info"></param>

        public virtual void SetReportInfo(ReportInfo info)
        {
            // Only stores the info; no report object is created or reloaded here.
            reportInfo = info;
        }

        public virtual void SetReport(DbReportBase report)
        {
            baseReport = report;
        }

        /// <summary>
        /// Redraws the condition tree after a caller has changed condition values.
        /// </summary>
        protected void RefreshQbPanel()
        {
            qbPanel.RefreshList();
        }
        #endregion

        #region Form Events
        private void List_Click(object sender, EventArgs e)
        {
            // Negative handles mean no data row is focused, such as a group row or no selection,
            // so clicks there are ignored.
            int focusRowHandle = gvList.FocusedRowHandle;
            if (focusRowHandle < 0)
                return;

            // reportInfo is replaced before LoadReport reads it; a null result makes LoadReport
            // return early.
            reportInfo = SetReportInfo(gvList.GetDataRow(focusRowHandle));
            LoadReport();
        }

        /// <summary>
        /// conditions factory method
        /// </summary>

        protected virtual void ConditionsLoaded()
        {
            // Looks up the two parent conditions before the loop, so a child listed before its
            // parent is still linked. The delimited child lists come from resource strings.
            string filter;
            QbCondition conditionParent = Conditions.Find(item => item.FieldName == ResourceStrings.GetString(-369997271));
            string parentChildren = ResourceStrings.GetString(-369993876);
            QbCondition conditionCatEdition = Conditions.Find(item => item.FieldName == ResourceStrings.GetString(-369997250));
            string catEditionChildren = ResourceStrings.GetString(-369993520);
            int collID = UserCredDataSetRules.CollID(userCred);

            // Each condition lands in at most one branch of the else-if chain, so a field that is
            // a parent, the year field or the rank field is never itself made a child.
            foreach (QbCondition condition in Conditions)
            {
                if (condition.FieldName.Equals(ResourceStrings.GetString(-369997271)))
                {
                    conditionParent = condition;
                    condition.ValueChanged += new EventHandler<QbConditionEventArgs>(ConditionsQbChanged);
                    condition.OperatorChanged += new EventHandler<QbConditionEventArgs>(ConditionsQbChanged);

                    filter = ResourceStrings.GetString(-369994143);
                    // Resets the label and code-list views to the base filter, each code-list view
                    // also narrowed to its list type and collection, so lookups start unscoped by
                    // the parent value.
                    m_dataViews[ResourceStrings.GetString(-369993490)].RowFilter = filter;
                    m_dataViews[ResourceStrings.GetString(-369993598)].RowFilter = filter;
                    m_dataViews[ResourceStrings.GetString(-369993583)].RowFilter = filter;
                    m_dataViews[ResourceStrings.GetString(-369993563)].RowFilter = filter +
                        " AND " + CodeListTableRules.Filter(dsCode.CodeListTable, CodeListType.Exception, collID);
                    m_dataViews[ResourceStrings.GetString(-369993657)].RowFilter = filter +
                        " AND " + CodeListTableRules.Filter(dsCode.CodeListTable, CodeListType.Language, collID);
                    m_dataViews[ResourceStrings.GetString(-369993634)].RowFilter = filter +
                        " AND " + CodeListTableRules.Filter(dsCode.CodeListTable, CodeListType.PrepType, collID);
                    m_dataViews[ResourceStrings.GetString(-369993612)].RowFilter = filter +
                        " AND " + CodeListTableRules.Filter(dsCode.CodeListTable, CodeListType.TaxonNameUsageStatus, collID);

                    // Uses the collection's default item type as the initial parent value when one
                    // exists; otherwise the condition keeps its loaded value.
                    object defaultItemTypeID = CodeDataSetRules.GetDefaultID(dsCode, typeof(CollItemTypeTable), dsCode.CollItemTypeTable.ColItemTypeID.ColumnName, collID);
                    if (Field.HasValue(defaultItemTypeID))
                        condition.Value = defaultItemTypeID;
                }
                else if (condition.FieldName.Equals(ResourceStrings.GetString(-369997250)))
                {
                    // Value and operator changes share one handler. The two number tables are
                    // emptied now, so their lookups stay empty until an edition is chosen.
                    condition.ValueChanged += new EventHandler<QbConditionEventArgs>(CatEditionCondition_ValueChanged);
                    condition.OperatorChanged += new EventHandler<QbConditionEventArgs>(CatEditionCondition_ValueChanged);
                    m_dataViews[ResourceStrings.GetString(-369993713)].Table.Clear();
                    m_dataViews[ResourceStrings.GetString(-369993690)].Table.Clear();
                }
                else if (condition.FieldName.Equals(ResourceStrings.GetString(-369993671)))
                {
                    // Only selection changes are watched; value edits to this condition do not
                    // reload events.
                    condition.IsSelectedChanged += new EventHandler<QbConditionEventArgs>(YearCondition_IsSelectedChanged);
                }
                else if (condition.FieldName.Equals(ResourceStrings.GetString(-369993269)) && condition.TableName.Equals(ResourceStrings.GetString(-369993260)))
                {
                    // The handler reads the collection id when it runs, not when it is attached,
                    // so a later collection change is honoured.
                    condition.ValueChanged += new EventHandler<QbConditionEventArgs>(
                        (s, args) =>
                                {
                                    int currentCollID = UserCredDataSetRules.CollID(userCred);
                                    CollectionTableRow collData = CollectionTableRules.GetCollData(dsCode.CollectionTable, currentCollID);

                                    // show rank groups at selected level
                                    int rankLevel = 0;
                                    // A non-numeric or empty value stops here and leaves the rank
                                    // group table and the taxon selection unchanged.
                                    if (!Int32.TryParse(Field.ToString(args.Condition.Value), out rankLevel))
                                        return;

                                    // Refills the table behind the unfiltered rank group view with
                                    // groups at the chosen level for this collection.
                                    TaxRankTableRules.FillTaxRankGroup(DbConfig.DbSettings, dsCode.TaxRankGroup01View, rankLevel, collData);

                                    // clear taxon selection
                                    QbCondition taxonConditionChange = Conditions.Find(
                                        (item) => { return item.Id == ResourceStrings.GetString(-369996852); });
                                    // A taxon chosen at the old rank may not exist at the new one,
                                    // so its value is cleared.
                                    if (taxonConditionChange != null)
                                    {
                                        taxonConditionChange.Value = null;
                                    }
                                } 
                    );
                    // Loads rank counts and tries to give the condition a default of 2.
                    QueryParameterClassType(condition);
                }
                else if (conditionParent != null && parentChildren.Contains(ResourceStrings.GetString(-369993246) + condition.FieldName + ResourceStrings.GetString(-369993246)))
                {
                    // The field name is wrapped in the delimiter on both sides before searching,
                    // so it only matches a whole list entry; a field named Rank would not match
                    // inside an entry named RankLevel.
                    condition.IdParent = conditionParent.Id;
                }
                else if (conditionCatEdition != null && catEditionChildren.Contains(ResourceStrings.GetString(-369993246) + condition.FieldName + ResourceStrings.GetString(-369993246)))
                {
                    condition.IdParent = conditionCatEdition.Id;
                }
            }
        }

        /// <summary>
        /// Rebuilds the label and code-list lookup filters from the parent condition, then clears
        /// every child condition so no child keeps a value chosen under the old parent.
        /// </summary>
        private void ConditionsQbChanged(object sender, QbConditionEventArgs e)
        {
            string filter = ResourceStrings.GetString(-369994143);

            // Range operators cannot pin a single parent value, so they fall back to the unscoped
            // base filter.
            bool operatorTypeIsComparison = 
                (e.Condition.Operator == OperatorType.IsLessThan) ||
                (e.Condition.Operator == OperatorType.IsLessThanOrEqual) ||
                (e.Condition.Operator == OperatorType.IsGreaterThen) ||
                (e.Condition.Operator == OperatorType.IsGreaterThenOrEqual);
            int collID = UserCredDataSetRules.CollID(userCred);

            // Only a present value with a non-range operator narrows the lookups; an empty value
            // or a range keeps the base filter.
            if (Field.HasValue(e.Condition.Value) && !operatorTypeIsComparison)
            {
                // The resource prefix is followed by the raw value text; for value 5 the filter is
                // that prefix followed by 5.
                filter = ResourceStrings.GetString(-369993238) + Field.ToString(e.Condition.Value);
            }

            m_dataViews[ResourceStrings.GetString(-369993490)].RowFilter = filter;
            // The two label views differ only in the usage number, 1 or 2, and each adds a
            // usage-plus-active expression whose comparison comes from a resource string.
            m_dataViews[ResourceStrings.GetString(-369993598)].RowFilter = filter + 
                " AND " + dsCode.LabelTypeTable.ColLabelUsage.ColumnName + " = " + 1 + 
                " AND " + dsCode.LabelTypeTable.ColLabelUsage.ColumnName + "+ " + dsCode.LabelTypeTable.ColActive.ColumnName + ResourceStrings.GetString(-369993301);
            m_dataViews[ResourceStrings.GetString(-369993583)].RowFilter = filter +                 
                " AND " + dsCode.LabelTypeTable.ColLabelUsage.ColumnName + " = " + 2 + 
                " AND " + dsCode.LabelTypeTable.ColLabelUsage.ColumnName + "+ " + dsCode.LabelTypeTable.ColActive.ColumnName + ResourceStrings.GetString(-369993301);
            m_dataViews[ResourceStrings.GetString(-369993563)].RowFilter = filter +
                " AND " + CodeListTableRules.Filter(dsCode.CodeListTable, CodeListType.Exception, collID);
            m_dataViews[ResourceStrings.GetString(-369993657)].RowFilter = filter +
                " AND " + CodeListTableRules.Filter(dsCode.CodeListTable, CodeListType.Language, collID);
            m_dataViews[ResourceStrings.GetString(-369993634)].RowFilter = filter +
                " AND " + CodeListTableRules.Filter(dsCode.CodeListTable, CodeListType.PrepType, collID);
            m_dataViews[ResourceStrings.GetString(-369993612)].RowFilter = filter +
                " AND " + CodeListTableRules.Filter(dsCode.CodeListTable, CodeListType.TaxonNameUsageStatus, collID);

            // FindChildren returns the conditions whose IdParent was set to this one in
            // ConditionsLoaded.
            foreach (QbCondition conditionChild in Conditions.FindChildren(e.Condition))
            {
                conditionChild.Value = null;
            }
        }

        /// <summary>
        /// Rebuilds the two number tables from the database for the chosen edition, then clears the
        /// child conditions.
        /// </summary>
        private void CatEditionCondition_ValueChanged(object sender, QbConditionEventArgs e)
        {
            string expr = string.Empty;
            bool operatorTypeIsComparison =
                (e.Condition.Operator == OperatorType.IsLessThan) ||
                (e.Condition.Operator == OperatorType.IsLessThanOrEqual) ||
                (e.Condition.Operator == OperatorType.IsGreaterThen) ||
                (e.Condition.Operator == OperatorType.IsGreaterThenOrEqual);

            if (Field.HasValue(e.Condition.Value) && !operatorTypeIsComparison)
            {
                // Single quotes in the value are doubled before the closing quote is added, so an
                // edition named O'Hara yields the text O''Hara inside the expression.
                expr = ResourceStrings.GetString(-369993289) + Field.ToString(e.Condition.Value).Replace("'", "''") + "'";
            }

            // clear any number value filters below if filtered by cat edition
            m_dataViews[
                ResourceStrings.GetString(-369993713)
            ].Table.Clear();
            // Both tables are emptied even when no usable value was given, so an empty or range
            // condition leaves their lookups blank.
            m_dataViews[
                ResourceStrings.GetString(-369993690)
            ].Table.Clear();

            // Database reads happen only when an exact edition value produced an expression.
            if (expr.Length > 0)
            {
                // The expression goes to SeekDataDirect as the query criteria, so the view's
                // RowFilter is cleared and shows every row fetched.
                DataSetRules.SeekDataDirect(DbConfig.DbSettings, m_dataViews[
                    ResourceStrings.GetString(-369993713)
                ].Table, expr);
                m_dataViews[
                    ResourceStrings.GetString(-369993713)
                ].RowFilter = string.Empty;

                DataSetRules.SeekDataDirect(DbConfig.DbSettings, m_dataViews[
                    ResourceStrings.GetString(-369993690)
                ].Table, expr);
                m_dataViews[
                    ResourceStrings.GetString(-369993690)
                ].RowFilter = string.Empty;
            }

            // As with the parent condition, children are reset so they cannot hold numbers from a
            // different edition.
            foreach (QbCondition conditionChild in Conditions.FindChildren(e.Condition))
            {
                conditionChild.Value = null;
            }
        }

        /// <summary>
        /// Reacts only when the year condition becomes selected; deselecting leaves the event table
        /// and value untouched.
        /// </summary>
        private void YearCondition_IsSelectedChanged(object sender, QbConditionEventArgs e)
        {
            // if selected, then clear event ID combo value

            if (e.Condition.IsSelected)
            {
                int collID = UserCredDataSetRules.CollID(userCred);
 
                CollEventTable collEventTable = eventDataSet.CollEventTable;
                // Cleared before reloading so rows from a previous collection do not remain.
                collEventTable.Clear();

                // Loads the current collection's events of entry kind 0; the resource string
                // supplies the start of the criteria.
                string filter = ResourceStrings.GetString(-369993381) + collEventTable.ColCollID.ColumnName + " = " + collID.ToString() + 
                    " AND " + collEventTable.ColEventEntryKind.ColumnName + " = " + 0;
                DataSetRules.SeekDataDirect(DbConfig.DbSettings, collEventTable, filter);

                // Cleared because the value may name an event that is no longer in the reloaded
                // table.
                e.Condition.Value = null;
            }
        }
        /// <summary>
        /// Loads per-rank counts for the current collection into the table behind the rank count
        /// view, then tries to set a default value.
        /// </summary>
        private void QueryParameterClassType(QbCondition condition)
        {
            int collID = UserCredDataSetRules.CollID(userCred);
            CollectionTableRow collData = CollectionTableRules.GetCollData(dsCode.CollectionTable, collID);

            TaxRankTableRules.FillTaxRankCount(DbConfig.DbSettings, dsCode.TaxRankCountTable, collData, true);

            try
            {
                // If the condition rejects the default, the exception is swallowed and the
                // condition keeps its value.
                condition.ValueDefault = 2;
            }
            catch { }
        }

        /// <summary>
        /// Space acts like a click on the focused row; Left collapses the enclosing group and moves
        /// focus and selection onto the group row.
        /// </summary>
        private void List_ProcessGridKey(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                // List_Click ignores its arguments, so passing null event args is harmless.
                List_Click(sender, null);
                e.Handled = true;
            }
            else if (e.KeyData == Keys.Left)
            {
                // Only rows inside a group have a valid parent handle; at the top level the key
                // falls through to the grid's default handling.
                int parentRowHandle = gvList.GetParentRowHandle(gvList.FocusedRowHandle);
                if (parentRowHandle != DevExpress.XtraGrid.GridControl.InvalidRowHandle)
                {
                    gvList.CollapseGroupRow(parentRowHandle);
                    gvList.ClearSelection();
                    gvList.SelectRow(parentRowHandle);
                    gvList.FocusedRowHandle = parentRowHandle;
                    e.Handled = true;
                }
            }
        }
 
        /// <summary>
        /// Retrieve and load report filter
        /// </summary>

        private void DteBatchFilter_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                // Only the editor button at index 1 opens the filter dialog; other buttons keep
                // their default behaviour.
                if (e.Button.Index == 1)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    DevExpress.XtraEditors.BaseEdit control = sender as DevExpress.XtraEditors.BaseEdit;
                    object filterid;
                    using (Pellavo.Report.ReportFilterForm filter = new Pellavo.Report.ReportFilterForm())
                    {
                        // The dialog gets the currently selected filter id, the report info and
                        // the current saved conditions serialized to XML, which lets it save or
                        // choose a filter for them.
                        filter.InitData(control.EditValue, reportInfo, QbSavedCondition.SerializeToXML(Conditions.ExtractSavedConditions()));
                        filter.ShowDialog(this);
                        filterid = filter.FilterID;
                    }
                    // Assigning the id raises EditValueChanged when the value changes, which loads
                    // that filter's saved conditions into the panel.
                    control.EditValue = filterid;
                }
            }
            catch (Exception)
            {
                // ignore
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// User retrieving named filter
        /// </summary>

        private void DteBatchFilter_EditValueChanged(object sender, EventArgs e)
        {
            // A null or empty value means no filter was chosen, so conditions are left as they
            // are.
            DevExpress.XtraEditors.BaseEdit control = sender as DevExpress.XtraEditors.BaseEdit;
            if (Field.HasValue(control.EditValue))
            {
                ReportFilterTableRow row;
                ReportFilterTable table = dsCode.ReportFilterTable;
                row = null;
                try
                {
                    // Convert.ToInt32 throws on a non-numeric value; the catch below logs and
                    // reports it with the filter's code and conditions when a row was found.
                    row = table.FindByFilterID(Convert.ToInt32(control.EditValue));

                    if (row != null)
                    {
                        ShowMessage();
                        Cursor.Current = Cursors.WaitCursor;

                        // Layout is suspended while many condition values change at once and
                        // resumed before the single refresh.
                        qbPanel.TreeList.SuspendLayout();

                        // Applies the saved values onto the existing conditions object rather than
                        // replacing it.
                        conditions.AssignSavedConditions(QbSavedCondition.DeserializeFromXML(Field.ToString(row.ValConditions)));

                        // A filter saved with collection id 0 applies to any collection, so a
                        // pass-through condition from whoever saved it is cleared.
                        if (row.ValCollID.Equals(0)) 
                        {
                            QbCondition passThruCondition = conditions.Find(condition => { return condition.FieldName == ResourceStrings.GetString(-369998062); });
                            if (passThruCondition != null)
                            {
                                passThruCondition.Value = null;
                            }
                        }
                        qbPanel.TreeList.ResumeLayout();
                        qbPanel.RefreshList();
                    }
                }
                catch (Exception ex)
                {
                    // The filter code and saved XML are logged and shown so a broken saved filter
                    // can be identified.
                    NameValueCollection ht = new NameValueCollection();
                    if (row != null)
                    {
                        ht.Add("ValFilterCode", Field.ToString(row.ValFilterCode));
                        ht.Add(ResourceStrings.GetString(-369997832), Field.ToString(row.ValConditions));
                    }
                    Logger.LogError(ex, ht);
                    ShowMessage(PanelMessageType.Error, Strings.RPTPARAMERROR,
                        Utility.NameValueParam(ht) + ex.ToString());
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Shows the chosen filter as "code name" instead of the raw id; any lookup or conversion
        /// failure leaves the default text.
        /// </summary>
        private void DteBatchFilter_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            DevExpress.XtraEditors.BaseEdit control = sender as DevExpress.XtraEditors.BaseEdit;
            if (Field.HasValue(control.EditValue))
            {
                try
                {
                    ReportFilterTableRow row = dsCode.ReportFilterTable.FindByFilterID(Convert.ToInt32(control.EditValue));
                    if (row != null)
                    {
                        e.DisplayText = Field.ToString(row.ValFilterCode) + " " + Field.ToString(row.ValFilterName);
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Run report as a preview
        /// </summary>

        private void PreviewReportClick(object sender, EventArgs e)
        {
            PreviewReport();
        }

        /// <summary>
        /// Start a print job to the default printer
        /// </summary>

        private void PrintReportClick(object sender, EventArgs e)
        {
            PrintReport();
        }

        /// <summary>
        /// Export as file
        /// </summary>

        private void ExportReportClick(object sender, EventArgs e)
        {
            ExportReport();
        }

        /// <summary>
        /// Does nothing until LoadReport has created a report. Parameters are pushed to the report,
        /// RunPreviewReport runs, and each known report exception maps to its own status message.
        /// </summary>
        public virtual void PreviewReport()
        {
            if (baseReport == null)
                return;

            // Captured so the finally block can restore the working directory whatever the run did
            // to it.
            string currentDir = Environment.CurrentDirectory;

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                ShowMessage(PanelMessageType.Info, Strings.RPTWAIT);

                // Must run before RunPreviewReport because it copies the report metadata and
                // builds the SQL command from the current conditions.
                SetParamsToReport();

                // False from the runner means no data file was produced, which clears the message
                // instead of reporting success.
                if (RunPreviewReport(this))
                    ShowMessage(PanelMessageType.Info, Strings.RPTOK);
                else
                    ShowMessage();
            }
            catch (Pellavo.Report.Core.RptNoDataException)
            {
                ShowMessage(PanelMessageType.Info, Strings.RPTNODATA);
            }
            catch (Pellavo.Report.Core.RptTemplateFileNotFoundException ex)
            {
                ShowMessage(PanelMessageType.Error, ex.Message);
            }
            catch (Pellavo.Report.Core.RptFileInUseException ex)
            {
                // The message is cleared first so the status bar does not keep the wait text
                // behind the dialog.
                ShowMessage();
                using (Caltevan.Windows.Forms.MsgForm msg = new Caltevan.Windows.Forms.MsgForm())
                {
                    msg.ShowIcon = MessageBoxIcon.Error;
                    msg.ShowMsg = Strings.RPTFILEINUSE;
                    msg.ShowDesc = Strings.RPTFILEINUSEMSGFormat(System.IO.Path.GetFileName(ex.Message));
                    msg.ShowButtons = MessageBoxButtons.OK;
                    msg.ShowDialog(this);
                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                // Report class and code are added only when report info exists, and are logged and
                // shown with the exception.
                NameValueCollection ht = new NameValueCollection();
                if (reportInfo != null)
                {
                    ht.Add(ResourceStrings.GetString(-369993358), reportInfo.ReportClass);
                    ht.Add(ResourceStrings.GetString(-369993472), reportInfo.ReportCode);
                }
                Logger.LogError(ex, ht);
                ShowMessage(PanelMessageType.Error, Strings.RPTERROR,
                    Utility.NameValueParam(ht) + ex.ToString());
            }
            finally
            {
                // Runs after every outcome, including the exception paths above.
                Environment.CurrentDirectory = currentDir;

                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Run report in preview mode
        /// </summary>

        public virtual bool RunPreviewReport(IWin32Window owner)
        {
            // use caller's template directory since the preform report is the runner

            string templateFile = Pellavo.Report.TemplateFile.GetTemplateFile(
                DbConfig.DbSettings, baseReport.ReportFile, baseReport.TempDirectory, dsCode.TemplateTable);

            // A configured report file with no resolvable template is an error; a report with no
            // report file continues with no template.
            if (!string.IsNullOrEmpty(baseReport.ReportFile)
                && string.IsNullOrEmpty(templateFile))
                throw new Pellavo.Report.Core.RptTemplateFileNotFoundException(
                    Strings.RPTNOTEMPLATEFormat(baseReport.ReportFile));
            
            // Path.GetExtension(null) returns null and the next ToLowerInvariant call would throw,
            // so null is turned into an empty string.
            if (templateFile == null)
                templateFile = string.Empty;

            Pellavo.Report.IMergeData merger;
            string dataFile;
            string templateExt;

            // The field list and RemoveBOM are changed for Office merges and put back in finally,
            // so the report's own settings survive the preview.
            string fieldList = baseReport.FieldList;

            baseReport.RemoveBOM = false;
            try
            {
                dataFile = baseReport.DataFile;
                merger = null;

                // Only the two resource-listed template extensions use the Office merger; any
                // other template, or none, launches the data file directly.
                templateExt = Path.GetExtension(templateFile).ToLowerInvariant();
                // For Office templates the data file gets the merge extension, no header field
                // list and no byte order mark.
                if (templateExt == ResourceStrings.GetString(-369993455) || templateExt == ResourceStrings.GetString(-369993444))
                {
                    merger = new Pellavo.Report.MSOffice();

                    dataFile = Path.ChangeExtension(dataFile, ResourceStrings.GetString(-369993432));

                    // no header row required
                    baseReport.FieldList = string.Empty;

                    // no UTF bom in data file
                    baseReport.RemoveBOM = true;
                }

                // create a temp data file instead of actual export file

                string tempFile = baseReport.GetTempFileName(baseReport.TempDirectory, dataFile);

                // Each preview writes a fresh temp file and never appends to an earlier one.
                baseReport.AppendDataFile = false;

                // The last argument tells the report whether a merger will consume the file; false
                // from CreateDataFile stops with no preview.
                if (!baseReport.CreateDataFile(tempFile, true, merger != null))
                {
                    return false;
                }

                // do merge into view tool
                if (merger != null)
                    merger.PerformMerge(templateFile, tempFile, false);
                else
                // or just launch the bloody thing
                {
                    // The temp file itself is started as the process, with an error dialog
                    // parented to the owner window if it cannot be opened.
                    using (Process proc = new Process())
                    {
                        proc.StartInfo.FileName = tempFile;
                        proc.StartInfo.ErrorDialog = true;
                        proc.StartInfo.ErrorDialogParentHandle = owner.Handle;
                        proc.Start();
                    }
                }
                return true;
            }
            finally
            {
                // Restores settings and disposes the report's data set even if writing or
                // launching throws, so the next run starts with no data held.
                baseReport.RemoveBOM = false;
                baseReport.FieldList = fieldList;

                if (baseReport.DataSet != null)
                {
                    baseReport.DataSet.Dispose();
                    baseReport.DataSet = null;
                }
            }
        }

        /// <summary>
        /// Print Report
        /// </summary>

        private void PrintReport()
        {
            // Same flow and exception handling as PreviewReport, but it calls RunPrintReport and
            // shows the print wait message.
            if (baseReport == null)
                return;

            string currentDir = Environment.CurrentDirectory;

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                ShowMessage(PanelMessageType.Info, Strings.RPTPRINT);

                SetParamsToReport();

                if (RunPrintReport(this))
                    ShowMessage(PanelMessageType.Info, Strings.RPTOK);
                else
                    ShowMessage();
            }
            catch (Pellavo.Report.Core.RptNoDataException)
            {
                ShowMessage(PanelMessageType.Info, Strings.RPTNODATA);
            }
            catch (Pellavo.Report.Core.RptTemplateFileNotFoundException ex)
            {
                ShowMessage(PanelMessageType.Error, ex.Message);
            }
            catch (Pellavo.Report.Core.RptFileInUseException ex)
            {
                ShowMessage();
                using (Caltevan.Windows.Forms.MsgForm msg = new Caltevan.Windows.Forms.MsgForm())
                {
                    msg.ShowIcon = MessageBoxIcon.Error;
                    msg.ShowMsg = Strings.RPTFILEINUSE;
                    msg.ShowDesc = Strings.RPTFILEINUSEMSGFormat(ex.Message);
                    msg.ShowButtons = MessageBoxButtons.OK;
                    msg.ShowDialog(this);
                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                NameValueCollection ht = new NameValueCollection();
                if (reportInfo != null)
                {
                    ht.Add(ResourceStrings.GetString(-369993358), reportInfo.ReportClass);
                    ht.Add(ResourceStrings.GetString(-369993472), reportInfo.ReportCode);
                }
                Logger.LogError(ex, ht);
                ShowMessage(PanelMessageType.Error, Strings.RPTERROR,
                    Utility.NameValueParam(ht) + ex.ToString());
            }
            finally
            {
                Environment.CurrentDirectory = currentDir;

                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Run report in print mode
        /// </summary>

        public virtual bool RunPrintReport(IWin32Window owner)
        {
            // several default things we will NOT do here that the MSWord object model does:
            //  1 assume last data file
            //  2 assume last template file

            if (String.IsNullOrEmpty(baseReport.ReportFile))
                return false;

            // Printing is limited to Word and Excel templates; any other report file returns
            // false, which only clears the status message.
            string templateExt = Path.GetExtension(baseReport.ReportFile).ToLowerInvariant();
            
            if (!(templateExt == Pellavo.Report.Core.ConsFileExt.MSWord
                || templateExt == Pellavo.Report.Core.ConsFileExt.MSExcel))
                return false;

            // go ahead and create the data file, output (print) directory is not required, can be coded in template  

            // make sure no over-writing and ignore what user may have named data file

            string dataFile = baseReport.GetTempFileName(baseReport.TempDirectory, baseReport.DataFile);

            // The temp data name is taken before the template is resolved, so the user-named data
            // file is never overwritten.
            string templateFile = Pellavo.Report.TemplateFile.GetTemplateFile(
                DbConfig.DbSettings, baseReport.ReportFile, baseReport.TempDirectory, dsCode.TemplateTable);

            // Unlike preview, the error text is just the report file name rather than a formatted
            // message.
            if (!string.IsNullOrEmpty(baseReport.ReportFile)
                && string.IsNullOrEmpty(templateFile))
                throw new Pellavo.Report.Core.RptTemplateFileNotFoundException(
                    String.Format("{0}", baseReport.ReportFile));

            if (templateFile == null)
                templateFile = string.Empty;

            string fieldList = baseReport.FieldList;
            baseReport.RemoveBOM = false;
            try
            {

                // definitely a MSOffice job
                Pellavo.Report.IMergeData merger = new Pellavo.Report.MSOffice();

                // Always an Office merge here, so the data file always gets the Office data
                // extension.
                dataFile = Path.ChangeExtension(dataFile, Pellavo.Report.Core.ConsFileExt.DataMSOffice);

                // no header row required
                baseReport.FieldList = string.Empty;

                // no UTF bom in data file
                baseReport.RemoveBOM = true;

                // do no append nor include titles
                baseReport.AppendDataFile = false;

                // The merger is never null at this point, so the report is always told a merger
                // will read the file.
                if (!baseReport.CreateDataFile(dataFile, true, merger != null))
                {
                    return false;
                }
                // blast it to the print unit
                merger.PerformMerge(templateFile, dataFile, true);

                return true;
            }
            finally
            {
                baseReport.RemoveBOM = false;
                baseReport.FieldList = fieldList;

                // The data set is released even after a failed merge so it does not stay in
                // memory.
                if (baseReport.DataSet != null)
                {
                    baseReport.DataSet.Dispose();
                    baseReport.DataSet = null;
                }
            }
        }

        /// <summary>
        /// Start a export job
        /// </summary>

		private void ExportReport()
		{
            // Same outcome handling as PreviewReport, except no wait cursor is set before running,
            // since RunExportReport shows a save dialog first.
            if (baseReport == null)
                return;

            string currentDir = Environment.CurrentDirectory;

            try
            {
                ShowMessage(PanelMessageType.Info, Strings.RPTWAIT);

                SetParamsToReport();

                if (RunExportReport(this))
                    ShowMessage(PanelMessageType.Info, Strings.RPTOK);
                else
                    ShowMessage();
            }
            catch (Pellavo.Report.Core.RptNoDataException)
            {
                ShowMessage(PanelMessageType.Info, Strings.RPTNODATA);
            }
            catch (Pellavo.Report.Core.RptTemplateFileNotFoundException ex)
            {
                ShowMessage(PanelMessageType.Error, ex.Message);
            }
            catch (Pellavo.Report.Core.RptFileInUseException ex)
            {
                ShowMessage();
                using (Caltevan.Windows.Forms.MsgForm msg = new Caltevan.Windows.Forms.MsgForm())
                {
                    msg.ShowIcon = MessageBoxIcon.Error;
                    msg.ShowMsg = Strings.RPTFILEINUSE;
                    msg.ShowDesc = Strings.RPTFILEINUSEMSGFormat(ex.Message);
                    msg.ShowButtons = MessageBoxButtons.OK;
                    msg.ShowDialog(this);
                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                NameValueCollection ht = new NameValueCollection();
                if (reportInfo != null)
                {
                    ht.Add(ResourceStrings.GetString(-369993358), reportInfo.ReportClass);
                    ht.Add(ResourceStrings.GetString(-369993472), reportInfo.ReportCode);
                }
                Logger.LogError(ex, ht);
                ShowMessage(PanelMessageType.Error, Strings.RPTERROR,
                    Utility.NameValueParam(ht) + ex.ToString());
            }
            finally
            {
                Environment.CurrentDirectory = currentDir;

                Cursor.Current = Cursors.Default;
            }
		}

        /// <summary>
        /// Run report in export mode
        /// </summary>

        public virtual bool RunExportReport(IWin32Window owner)
        {
            // The proposed path combines the last export folder with the report's data file name.
            string exportFile = Path.Combine(baseReport.ExportDirectory, baseReport.DataFile);

            using (SaveFileDialog saveFileDialog1 = new SaveFileDialog())
            {
                Cursor.Current = Cursors.Default;

                // The FileOk handler decides overwrite or append and stores the choice in the
                // dialog's Tag.
                saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(ExportFileDialog_FileOk);

                // The suggested name drops the extension because the filter built from that
                // extension supplies it.
                saveFileDialog1.FileName = Path.GetFileNameWithoutExtension(exportFile);
                string fileExt = Path.GetExtension(exportFile).ToLowerInvariant();
                saveFileDialog1.Filter = GetFileTypeFilter(fileExt);
                saveFileDialog1.CheckPathExists = true;
                saveFileDialog1.RestoreDirectory = true;
                // Overwrite prompting is turned off because ExportFileDialog_FileOk asks its own
                // append, overwrite or cancel question.
                saveFileDialog1.OverwritePrompt = false;

                // Cancelling the dialog returns false, which the caller treats as nothing
                // exported.
                if (saveFileDialog1.ShowDialog(owner) != DialogResult.OK)
                {
                    return false;
                }

                // when exporting to an existing csv file, see if append data file or not
                baseReport.AppendDataFile = Convert.ToBoolean(saveFileDialog1.Tag);   

                // The chosen folder and name are written back to the report, so the next export
                // starts from them.
                exportFile = saveFileDialog1.FileName;
                baseReport.ExportDirectory = Path.GetDirectoryName(exportFile);
                baseReport.DataFile = Path.GetFileName(exportFile);
                Cursor.Current = Cursors.WaitCursor;
                Application.DoEvents();
            }

            try
            {
                // The second and third arguments are false, unlike the preview and print calls, so
                // this writes the final file directly with no merger.
                if (!baseReport.CreateDataFile(exportFile, false, false))
                {
                    return false;
                }

                // get template file if needed to be saved in-place too
                
                string fileExt = Path.GetExtension(exportFile).ToLowerInvariant();
                if (fileExt == ResourceStrings.GetString(-369993019))
                {
                    string templateFile = Pellavo.Report.TemplateFile.GetTemplateFile(
                        DbConfig.DbSettings, baseReport.ReportFile, baseReport.ExportDirectory, dsCode.TemplateTable);
                }

                return true;
            }
            finally
            {
                // Only the data set is released; export leaves FieldList and RemoveBOM as they
                // were.
                if (baseReport.DataSet != null)
                {
                    baseReport.DataSet.Dispose();
                    baseReport.DataSet = null;
                }
            }
        }

        /// <summary>
        /// Handle special export-to-csv choices
        /// </summary>

        private void ExportFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Starts by accepting the name; only Cancel in the question below keeps the dialog
            // open.
            e.Cancel = false;
            SaveFileDialog saveFile = sender as SaveFileDialog;

            // determine if existing file, if so prompt for overwriting data with headers
            bool isFileExists = File.Exists(saveFile.FileName);
            // Gives subclasses a chance to react to the chosen name before the overwrite decision.
            ExportFileToUse(saveFile.FileName);

            // New files, reports set to always overwrite, and reports with titles are overwritten
            // with no question; appending after a title row would repeat it.
            if (!isFileExists || baseReport.AlwaysOverwiteFile || baseReport.IncludeTitle)
            {
                saveFile.Tag = false;
                return;
            }

            // Yes means append and No means overwrite; Cancel keeps the save dialog open for
            // another name.
            DialogResult result = MessageBox.Show(sender as IWin32Window, Strings.EXPORTAPPENDMSG,
                Strings.EXPORTAPPEND, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            if (result == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            // RunExportReport reads this Tag with Convert.ToBoolean, where an unset Tag converts
            // to false.
            saveFile.Tag = (result == DialogResult.Yes);
        }

        /// <summary>
        /// Descriptive file type filter
        /// </summary>
        /// 
        /// <param name="fileExt"></param>
        /// <returns></returns>

        public virtual string GetFileTypeFilter(string fileExt)
        {
            // Returns a SaveFileDialog filter in "description|pattern" form for the given
            // lowercase extension.
            string result = string.Empty;
            if (fileExt == ResourceStrings.GetString(-369993008))
            {
                result = "Heap Files (*.prheaps)|*.prheaps";
            }
            else if (fileExt == ResourceStrings.GetString(-369993096))
            {
                result = "MS Word Files (*.dot)|*.dot";
            }
            else if (fileExt == ResourceStrings.GetString(-369992800))
            {
                result = "Comma Delimited Text Files (*.csv)|*.csv";
            }
            else if (fileExt == ResourceStrings.GetString(-369992504))
            {
                result = "Comma Delimited Text Files (*.csv)|*.csv";
            }
            else if (fileExt == ResourceStrings.GetString(-369993019))
            {
                result = "MS Word Document (*.doc)|*.doc";
            }
            else
            {
                // Unknown extensions get a generated entry; ".xml" becomes "Xml" followed by the
                // resource separator and ".xml".
                result = StringExtensions.ToProper(fileExt.TrimStart('.')) + ResourceStrings.GetString(-369992463) + fileExt;
            }
            return result;
        }

        /// <summary>
        /// Report can be launched to preview
        /// </summary>

        public virtual bool CanPreview()
        {
            // Preview is enabled for every report in this base form; subclasses may override.
            return true;
        }

        /// <summary>
        /// Report can be launched to printer
        /// </summary>

        public virtual bool CanPrint()
        {
            // With no report info or no report file there is no template to merge, so printing is
            // off.
            if (reportInfo == null || String.IsNullOrEmpty(reportInfo.ReportFile))
                return false;

            string ext = System.IO.Path.GetExtension(reportInfo.ReportFile).ToLowerInvariant();

            // Only extensions in the library's merge-print set enable the Print button.
            return Pellavo.Report.Core.ConsFileExt.MSMergePrintFiles.Contains(ext);
        }

        /// <summary>
        /// Report can be exported
        /// </summary>

        public virtual bool CanExport()
        {
            // Export is enabled for every report in this base form.
            return true;
        }

        /// <summary>
        /// Default export file to use with this report
        /// </summary>

        public virtual void ExportFileToUse(string filename)
        { }

        /// <summary>
        /// Clear all controls on data screen
        /// </summary>

        protected void ClearData()
        {
            // Clears only condition values and the chosen saved filter; the loaded report and its
            // conditions stay, unlike ClearConditions.
            try
            {
                Conditions.ClearValues();
                qbPanel.RefreshList();
                dteBatchFilter.EditValue = null;

                Focus();
                ShowMessage();
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
                ShowMessage(PanelMessageType.Error, Strings.RPTLOAD, ex.ToString());
            }
        }

        /// <summary>
        /// Clear all controls on condition editor
        /// </summary>

        protected void ClearConditions()
        {
            // Forgets the report, empties the conditions and disables the filter panel and all
            // three run buttons until LoadReport runs again; baseReport itself is kept until the
            // next load or Dispose.
            reportInfo = null;
            lblName.Text = string.Empty;
            lblDescr.Text = string.Empty;
            conditions.Clear();
            qbPanel.RefreshList();
            panelFilter.Enabled = false;
            dteBatchFilter.EditValue = null;

            buttonPreview.Enabled = false;
            buttonPrint.Enabled = false;
            buttonExport.Enabled = false;
        }
		#endregion


		#region Data Methods

        protected void RefreshData()
        {
            // Reloads whatever table the list binding source shows, reapplies code configuration
            // for the current collection, and resets the condition area.
            try
            {
                // With no bound table there is nothing to reload, so the method returns without
                // touching the conditions.
                DataTable dataTable = DataBinding.CurrentDataTable(bsList);

                if (dataTable == null)
                    return;

                dataTable.Clear();

                // The table is cleared first so the fill replaces its rows instead of adding to
                // them.
                DataSetRules.FillDataDirect(DbConfig.DbSettings, dataTable.DataSet, dataTable, null);

                // The as-cast gives null when the table's data set is not a CodeDataSet.
                codeRules.ConfigureCodes(dataTable.DataSet as CodeDataSet, UserCredDataSetRules.CollID(userCred));

                // A reload can remove the report the conditions came from, so they are cleared and
                // the user must pick again.
                ClearConditions();

                ShowMessage();
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
                ShowMessage(PanelMessageType.Error, Strings.RPTLOAD, ex.ToString());
            }
        }
		#endregion

		#region Report Methods

		private void LoadReport() 
		{
            // Order matters: conditions are built and wired before the panel shows them, and the
            // old report is disposed before the new one is created.
            try
            {
                ShowMessage();

                Cursor.Current = Cursors.WaitCursor;

                // With no report info the method returns inside the try, and finally still
                // restores the cursor.
                if (reportInfo == null)
                    return;

                lblName.Text = reportInfo.ReportCode + " " + reportInfo.ReportName;
                lblDescr.Text = reportInfo.ReportDescr;

                Type conditionHandler;

                string queryCode = reportInfo.CondCode;
                // The condition helper builds a new list for the report's condition code, then
                // AssignGroupReports adds any group options for that code.
                PassConditions(GetQueryParameters(queryCode));

                // set default option values after loading, not in database field

                ConditionsLoaded();

                // show conditions ready for user input
                qbPanel.ClearList();
                // The panel is given the new list only after ConditionsLoaded has set defaults and
                // handlers, so it displays those values.
                qbPanel.Conditions = Conditions;
                qbPanel.DisplayList();
                qbPanel.FocusFirstNode();

                // set focus to conditions

                qbPanel.Focus();
                // Enabling the panel lets the user choose a saved filter for this report.
                panelFilter.Enabled = true;

                // load filter names for this report class: those shared in this collection and the
                // user's own

                ReportFilterTable table = dsCode.ReportFilterTable;
                // In a DataView expression, and binds tighter than or, so this shows filters of
                // this report type and kind that are either public in this collection or owned by
                // the user; quotes in the initials are doubled.
                bsFilter.Filter = table.ColReportTypeID.ColumnName + "=" + reportInfo.ReportTypeID + " and " +
                    table.ColReportKind.ColumnName + "=" + ((int)reportInfo.ReportKind).ToString() + " and (" +
                    table.ColCollID.ColumnName + "=" + UserCredDataSetRules.CollID(userCred).ToString() + " and " +
                    table.ColSharing.ColumnName + "=" + (int)ReportFilterSharing.Public + " or " +
                    table.ColOwnerInit.ColumnName + "='" + UserCredDataSetRules.UserInit(userCred).Replace("'", "''") + "') " +
                    "";
                dteBatchFilter.EditValue = null;

                System.Windows.Forms.Application.DoEvents();
                // The previous report object is disposed before a new one is created.
                if (baseReport != null)
                    UnloadReport();

                // The report type is found in the assembly that defines DbReportBase, by a
                // resource prefix plus the report class name; an unknown class makes
                // CreateInstance throw, which the catch below turns into cleared conditions and an
                // error message.
                conditionHandler = Assembly.GetAssembly(typeof(DbReportBase)).GetType(ResourceStrings.GetString(-369992520) + reportInfo.ReportClass);
                // The class must have a constructor taking DbSettings and the lookup data set.
                baseReport = (DbReportBase)Activator.CreateInstance(conditionHandler, new object[] { DbConfig.DbSettings, StaticDataSet.LookupData });
                CallingForm = thisClass;
                // The report raises ConfirmProceed with a row count and the handler may cancel;
                // UnloadReport detaches this handler.
                baseReport.ConfirmProceed += new EventHandler<Pellavo.Report.Core.ConfirmProceedEventArgs>(ReportConfirmProceed);
                baseReport.ReportFile = reportInfo.ReportFile;

                // The virtual checks decide which buttons work for this report, replacing the
                // disabled state set by ClearConditions.
                buttonPreview.Enabled = CanPreview();
                buttonPrint.Enabled = CanPrint();
                buttonExport.Enabled = CanExport();

                ShowMessage();
            }
            catch (Exception ex)
            {
                // Clearing is itself guarded so a failure there cannot hide the original
                // exception.
                try
                {
                    ClearConditions();
                }
                catch { }
                Logger.LogError(ex);
                ShowMessage(PanelMessageType.Error, Strings.RPTLOAD, ex.ToString());
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Set to this form's full type name each time a report is loaded.
        /// </summary>
        public string CallingForm { get; set; }

        private void SetParamsToReport()
        {
            // Nothing is pushed until both a report object and its metadata exist.
            if (baseReport == null || reportInfo == null)
                return;

            baseReport.ReportFile = reportInfo.ReportFile;
            baseReport.DataFile = reportInfo.DataFile;
            baseReport.ReportCode = reportInfo.ReportCode;
            baseReport.ReportName = reportInfo.ReportName;
            baseReport.FieldList = reportInfo.ReportFields;
            baseReport.SelectList = reportInfo.SelectList;
            baseReport.IncludeTitle = reportInfo.InclTitle;

            // The report supplies the database settings whose connection type decides the SQL
            // dialect below.
            DbSettings dbSettings = baseReport.LoadReport();

            // With no conditions in the panel the report keeps its own query.
            if (qbPanel.Conditions == null)
                return;

            // Commits any value still being edited in the panel so the SQL sees it.
            qbPanel.EndEdit();

            // set up query

            IDbCommand sqlCmd = SqlBuilder.DbCommand(dbSettings.ConnType);

            // Builds the command from the report's base query and the current conditions;
            // SqlQueryText gets a readable version of the same values.
            QbBuilder.BuildSQL(dbSettings.ConnType, sqlCmd, Conditions, baseReport.SqlQuery);

            baseReport.SqlQueryMod = sqlCmd;
            baseReport.SqlQueryText = QbBuilder.ValuesToText(Conditions);
            baseReport.SetProperties();
        }

        /// <summary>
        /// Asks the user whether to go on with the reported count; any result other than Yes sets
        /// e.Cancel.
        /// </summary>
        private void ReportConfirmProceed(object sender, Pellavo.Report.Core.ConfirmProceedEventArgs e)
        {
            using (Caltevan.Windows.Forms.MsgForm msg = new Caltevan.Windows.Forms.MsgForm())
            {
                msg.ShowIcon = MessageBoxIcon.Question;
                msg.ShowMsg = Strings.RPTPROCEED;
                msg.ShowDesc = Strings.RPTPROCEEDMSGFormat(e.Count);
                msg.ShowButtons = MessageBoxButtons.OKCancel;

                if (msg.ShowDialog(this) != DialogResult.Yes)
                    e.Cancel = true;
                Application.DoEvents();
            }
        }

        /// <summary>
        /// The helper receives m_dataViews, so lookup conditions it creates can use the views
        /// prepared in OnLoad.
        /// </summary>
        QbConditions GetQueryParameters(string queryCode)
        {
            QbConditions conditions = new QbConditions();

            QbConditionHelperBase helper = new QbConditionHelper();
            helper.LoadConditions(DbConfig.DbSettings, userCred, queryCode, conditions, dsCode, m_dataViews);

            // see if a special collection report and set report options
            AssignGroupReports(queryCode, conditions);

            return conditions;
        }

        /// <summary>
        /// Only query codes listed in taxonReportChildren get group options; other codes leave the
        /// conditions unchanged.
        /// </summary>
        private void AssignGroupReports(string queryCode, QbConditions conditions)
        {
            string taxonExclusiveChildren;
            if (taxonReportChildren.TryGetValue(queryCode, out taxonExclusiveChildren))
            {
                // A value "A|x;B|y" yields two group conditions, A and B, each selected when its
                // flag equals the resource flag string.
                foreach (string nodeReport in taxonExclusiveChildren.Split(';'))
                {
                    string[] report = nodeReport.Split('|');
                    QbCondition group = new QbCondition();
                    group.Id = report[0];
                    // Each entry needs a "|" and a caption entry for its Id, or indexing throws
                    // and LoadReport reports a load error.
                    group.Caption = taxonReportCaption[group.Id];
                    group.IsSelected = report[1] == ResourceStrings.GetString(-369992618);
                    group.IsGroup = true;
                    conditions.Add(group);
                }
            }
        }

        /// <summary>
        /// Override to implement any close files, servers connections, etc
        /// </summary>

        public override bool CanDeactivate()
        {
            // The report stays loaded for when the screen is shown again; Dispose releases it.
            return true;
        }

        /// <summary>
        /// Detaches the ConfirmProceed handler and disposes the report; removing a delegate built
        /// from the same method matches the one added in LoadReport.
        /// </summary>
        private void UnloadReport()
        {
            if (baseReport != null)
            {
                baseReport.ConfirmProceed -= new EventHandler<Pellavo.Report.Core.ConfirmProceedEventArgs>(ReportConfirmProceed);
                baseReport.Dispose();
            }
        }
        #endregion

        #region Action Management

        /// <summary>
        /// Clears condition values but keeps the loaded report.
        /// </summary>
        private void FileNew_ActionExecute(object sender, EventArgs e)
        {
            ClearData();
        }

        /// <summary>
        /// The clear action is enabled only while the panel holds a condition list.
        /// </summary>
        private void FileNew_ActionUpdate(object sender, EventArgs e)
        {
            (sender as Caltevan.Windows.Forms.Action).Enabled = qbPanel.Conditions != null;
        }

        private void FileRefresh_Execute(object sender, EventArgs e)
        {
            RefreshData();
        }

        private void FileRefresh_Update(object sender, EventArgs e)
        {
            (sender as Caltevan.Windows.Forms.Action).Enabled = true;
        }

        private void FileExit_Execute(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Without a parent window there is nowhere to show the help page, so nothing happens.
        /// </summary>
        private void HelpAboutForm_Execute(object sender, EventArgs e)
        {
            ParentForm parentForm = Utility.GetParentForm(this);
            if (parentForm == null)
                return;

            parentForm.DisplayData(ResourceStrings.GetString(-369992610), this);
        }

        private void HelpAbout_Execute(object sender, EventArgs e)
        {
            ParentForm parentForm = Utility.GetParentForm(this);
            if (parentForm == null)
                return;

            parentForm.DisplayData(ResourceStrings.GetString(-369992591), this);
        }
        #endregion

        #region Handle Information Requests from Child - general interface
        /// <summary>
        /// Answers one request key from other forms: whether the bound table's mapping type for the
        /// current collection is 2. Any other key, or null, returns null.
        /// </summary>
        public override object RetrieveData(string key)
        {
            if (key == null)
                return null;

            if (key.Equals(ResourceStrings.GetString(-369992693)))
            {
                int collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);

                DataTable dataTable = DataBinding.CurrentDataTable(bsList);
                int mappingType = codeRules.GetMappingType(dsCode, dataTable.TableName, collID);
                if (mappingType == 2)
                    return true;

                return false;
            }
            return null;
        }
        #endregion

        #region Action Shortcuts

        /// <summary>
        /// Escape closes the form only when it is shown modally; otherwise the key goes on to the
        /// base handling.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
		protected override Boolean ProcessCmdKey(ref Message msg, Keys keyData)
		{
            if (keyData == Keys.Escape && Modal)
            {
                Close();
                // eat it!
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region Common Controls Support
        /// <summary>
        /// Moves this form's toolbar into the host panel when shown and takes it back when hidden.
        /// </summary>
        public override void ParentToolStrip(ToolStripPanel panel, bool visible)
        {
            if (visible)
                panel.Join(toolStripMenu);
            else
                panel.Controls.Remove(toolStripMenu);
        }

        /// <summary>
        /// The menu items are merged into the host menu and reverted when hidden; this form's own
        /// strip stays hidden either way.
        /// </summary>
        public override void ParentMenuStrip(MenuStrip strip, bool visible)
        {
            if (visible)
            {
                ToolStripManager.Merge(menuStrip, strip);
            }
            else
            {
                ToolStripManager.RevertMerge(strip, menuStrip);
            }
            menuStrip.Visible = false;
        }

        /// <summary>
        /// The host status strip is emptied before merging, so only this form's status items show
        /// while it is active.
        /// </summary>
        public override void ParentStatusStrip(StatusStrip strip, bool visible)
        {
            if (visible)
            {
                strip.Items.Clear();
                ToolStripManager.Merge(statusStrip, strip);
            }
            else
            {
                ToolStripManager.RevertMerge(strip, statusStrip);
            }
            statusStrip.Visible = false;
        }

        /// <summary>
        /// Routes messages to this form's lsItem and lsPad labels, with the system error text as
        /// the fallback.
        /// </summary>
        public override void ShowMessage(PanelMessageType type, string text, string info)
        {
            base.ShowMessage(lsItem, lsPad, type, text, info, Strings.SYSTEMERROR);
        }
        #endregion

		#region Scaffold
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// On dispose the static event is unsubscribed and the report released before the
			// components are disposed.
			if (disposing)
			{
				CodeDataSetRules.TableMappingsChanged -= this.OnTableMappingsChanged;
				UnloadReport();
			}
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Builds the control tree. Toolbar and menu items get their behaviour through
		/// actionList.SetAction, so what a button does is set by its action's Execute handler, not
		/// by the control name; for example tbExit runs FileNew_ActionExecute through
		/// actionListFileSave.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseReportForm));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.panelHeader = new Caltevan.Windows.Forms.HeaderPanel();
            this.lblSubHeading = new System.Windows.Forms.Label();
            this.lblHeading = new System.Windows.Forms.Label();
            this.splitContainer = new System.Windows.Forms.Panel();
            this.gcList = new DevExpress.XtraGrid.GridControl();
            this.gvList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.bsList = new System.Windows.Forms.BindingSource(this.components);
            this.dsCode = new Pellavo.Data.Common.CodeDataSet();
            this.splitter = new System.Windows.Forms.Splitter();
            this.panelActions = new System.Windows.Forms.Panel();
            this.buttonExport = new System.Windows.Forms.Button();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.buttonPreview = new System.Windows.Forms.Button();
            this.panelRightSide = new System.Windows.Forms.Panel();
            this.panelView = new Caltevan.Windows.Forms.Panel();
            this.qbPanel = new QueryBuilder.Windows.QbPanel(this.components);
            this.panelFilter = new Caltevan.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.dteBatchFilter = new Caltevan.XtraEditors.LookDynEdit();
            this.bsFilter = new System.Windows.Forms.BindingSource(this.components);
            this.panelCondition = new Caltevan.Windows.Forms.Panel();
            this.lblDescr = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.toolStripContainer = new System.Windows.Forms.ToolStripPanel();
            this.toolStripMenu = new System.Windows.Forms.ToolStrip();
            this.tbPrev = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.tbExit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbRefresh = new System.Windows.Forms.ToolStripButton();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFilePrev = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuData = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDataPrev = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDataRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpAboutForm = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.lsItem = new System.Windows.Forms.ToolStripStatusLabel();
            this.lsPad = new System.Windows.Forms.ToolStripStatusLabel();
            this.lsCnt = new System.Windows.Forms.ToolStripStatusLabel();
            this.lsMsg = new System.Windows.Forms.ToolStripStatusLabel();
            this.actionList = new Caltevan.Windows.Forms.ActionList(this.components);
            this.actionListFileExit = new Caltevan.Windows.Forms.Action(this.components);
            this.actionListFileSave = new Caltevan.Windows.Forms.Action(this.components);
            this.actionListDataFind = new Caltevan.Windows.Forms.Action(this.components);
            this.actionListHelpAboutForm = new Caltevan.Windows.Forms.Action(this.components);
            this.actionListHelpAbout = new Caltevan.Windows.Forms.Action(this.components);
            this.actionListFileRefresh = new Caltevan.Windows.Forms.Action(this.components);
            this.eventDataSet = new Pellavo.Data.Common.EventDataSet();
            this.localityDataSet = new Pellavo.Data.Common.LocalityDataSet();
            this.panelHeader.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).BeginInit();
            this.panelActions.SuspendLayout();
            this.panelRightSide.SuspendLayout();
            this.panelView.SuspendLayout();
            this.panelFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteBatchFilter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsFilter)).BeginInit();
            this.panelCondition.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.toolStripMenu.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.localityDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.SystemColors.Window;
            this.panelHeader.BackColor2 = System.Drawing.SystemColors.Window;
            this.panelHeader.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.panelHeader.Controls.Add(this.lblSubHeading);
            this.panelHeader.Controls.Add(this.lblHeading);
            resources.ApplyResources(this.panelHeader, "panelHeader");
            this.panelHeader.Name = "panelHeader";
            // 
            // lblSubHeading
            // 
            resources.ApplyResources(this.lblSubHeading, "lblSubHeading");
            this.lblSubHeading.BackColor = System.Drawing.Color.Transparent;
            this.lblSubHeading.Name = "lblSubHeading";
            // 
            // lblHeading
            // 
            resources.ApplyResources(this.lblHeading, "lblHeading");
            this.lblHeading.BackColor = System.Drawing.Color.Transparent;
            this.lblHeading.Name = "lblHeading";
            // 
            // splitContainer
            // 
            this.splitContainer.Controls.Add(this.gcList);
            resources.ApplyResources(this.splitContainer, "splitContainer");
            this.splitContainer.Name = "splitContainer";
            // 
            // gcList
            // 
            resources.ApplyResources(this.gcList, "gcList");
            this.gcList.MainView = this.gvList;
            this.gcList.Name = "gcList";
            this.gcList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvList});
            // 
            // gvList
            // 
            this.gvList.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("gvList.Appearance.Empty.BackColor")));
            this.gvList.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gvList.Appearance.Empty.BackColor2")));
            this.gvList.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gvList.Appearance.Empty.GradientMode")));
            this.gvList.Appearance.Empty.Options.UseBackColor = true;
            this.gvList.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gvList.Appearance.GroupRow.BackColor")));
            this.gvList.Appearance.GroupRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gvList.Appearance.GroupRow.BackColor2")));
            this.gvList.Appearance.GroupRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gvList.Appearance.GroupRow.GradientMode")));
            this.gvList.Appearance.GroupRow.Options.UseBackColor = true;
            this.gvList.BestFitMaxRowCount = 5;
            this.gvList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.gvList.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
            this.gvList.GridControl = this.gcList;
            resources.ApplyResources(this.gvList, "gvList");
            this.gvList.Name = "gvList";
            this.gvList.OptionsBehavior.Editable = false;
            this.gvList.OptionsCustomization.AllowFilter = false;
            this.gvList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvList.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gvList.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvList.OptionsView.ShowGroupPanel = false;
            this.gvList.OptionsView.ShowIndicator = false;
            // 
            // dsCode
            // 
            this.dsCode.DataSetName = "DsCode";
            this.dsCode.EnforceConstraints = false;
            this.dsCode.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsCode.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // splitter
            // 
            resources.ApplyResources(this.splitter, "splitter");
            this.splitter.Name = "splitter";
            this.splitter.TabStop = false;
            // 
            // panelActions
            // 
            this.panelActions.Controls.Add(this.buttonExport);
            this.panelActions.Controls.Add(this.buttonPrint);
            this.panelActions.Controls.Add(this.buttonPreview);
            resources.ApplyResources(this.panelActions, "panelActions");
            this.panelActions.Name = "panelActions";
            // 
            // buttonExport
            // 
            resources.ApplyResources(this.buttonExport, "buttonExport");
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.ExportReportClick);
            // 
            // buttonPrint
            // 
            resources.ApplyResources(this.buttonPrint, "buttonPrint");
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new System.EventHandler(this.PrintReportClick);
            // 
            // buttonPreview
            // 
            resources.ApplyResources(this.buttonPreview, "buttonPreview");
            this.buttonPreview.Name = "buttonPreview";
            this.buttonPreview.UseVisualStyleBackColor = true;
            this.buttonPreview.Click += new System.EventHandler(this.PreviewReportClick);
            // 
            // panelRightSide
            // 
            this.panelRightSide.Controls.Add(this.panelView);
            this.panelRightSide.Controls.Add(this.panelCondition);
            resources.ApplyResources(this.panelRightSide, "panelRightSide");
            this.panelRightSide.Name = "panelRightSide";
            // 
            // panelView
            // 
            this.panelView.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.panelView.Controls.Add(this.qbPanel);
            this.panelView.Controls.Add(this.panelFilter);
            resources.ApplyResources(this.panelView, "panelView");
            this.panelView.Name = "panelView";
            // 
            // qbPanel
            // 
            resources.ApplyResources(this.qbPanel, "qbPanel");
            this.qbPanel.Name = "qbPanel";
            // 
            // panelFilter
            // 
            this.panelFilter.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.panelFilter.BorderSide = System.Windows.Forms.Border3DSide.Bottom;
            this.panelFilter.Controls.Add(this.label1);
            this.panelFilter.Controls.Add(this.dteBatchFilter);
            resources.ApplyResources(this.panelFilter, "panelFilter");
            this.panelFilter.Name = "panelFilter";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            // 
            // dteBatchFilter
            // 
            resources.ApplyResources(this.dteBatchFilter, "dteBatchFilter");
            this.dteBatchFilter.Name = "dteBatchFilter";
            this.dteBatchFilter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(ResourceStrings.GetString(-369992136))))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dteBatchFilter.Properties.Buttons"))), resources.GetString("dteBatchFilter.Properties.Buttons1"), ((int)(resources.GetObject("dteBatchFilter.Properties.Buttons2"))), ((bool)(resources.GetObject("dteBatchFilter.Properties.Buttons3"))), ((bool)(resources.GetObject("dteBatchFilter.Properties.Buttons4"))), ((bool)(resources.GetObject("dteBatchFilter.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("dteBatchFilter.Properties.Buttons6"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("dteBatchFilter.Properties.Buttons10"), null, null, ((bool)(resources.GetObject("dteBatchFilter.Properties.Buttons11"))))});
            this.dteBatchFilter.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("dteBatchFilter.Properties.Columns"), resources.GetString("dteBatchFilter.Properties.Columns1"), ((int)(resources.GetObject("dteBatchFilter.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("dteBatchFilter.Properties.Columns3"))), resources.GetString("dteBatchFilter.Properties.Columns4"), ((bool)(resources.GetObject("dteBatchFilter.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("dteBatchFilter.Properties.Columns6")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("dteBatchFilter.Properties.Columns7"), resources.GetString("dteBatchFilter.Properties.Columns8"), ((int)(resources.GetObject("dteBatchFilter.Properties.Columns9"))), ((DevExpress.Utils.FormatType)(resources.GetObject("dteBatchFilter.Properties.Columns10"))), resources.GetString("dteBatchFilter.Properties.Columns11"), ((bool)(resources.GetObject("dteBatchFilter.Properties.Columns12"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("dteBatchFilter.Properties.Columns13")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("dteBatchFilter.Properties.Columns14"), resources.GetString("dteBatchFilter.Properties.Columns15"), ((int)(resources.GetObject("dteBatchFilter.Properties.Columns16"))), ((DevExpress.Utils.FormatType)(resources.GetObject("dteBatchFilter.Properties.Columns17"))), resources.GetString("dteBatchFilter.Properties.Columns18"), ((bool)(resources.GetObject("dteBatchFilter.Properties.Columns19"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("dteBatchFilter.Properties.Columns20")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("dteBatchFilter.Properties.Columns21"), resources.GetString("dteBatchFilter.Properties.Columns22"), ((int)(resources.GetObject("dteBatchFilter.Properties.Columns23"))), ((DevExpress.Utils.FormatType)(resources.GetObject("dteBatchFilter.Properties.Columns24"))), resources.GetString("dteBatchFilter.Properties.Columns25"), ((bool)(resources.GetObject("dteBatchFilter.Properties.Columns26"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("dteBatchFilter.Properties.Columns27")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("dteBatchFilter.Properties.Columns28"), resources.GetString("dteBatchFilter.Properties.Columns29"), ((int)(resources.GetObject("dteBatchFilter.Properties.Columns30"))), ((DevExpress.Utils.FormatType)(resources.GetObject("dteBatchFilter.Properties.Columns31"))), resources.GetString("dteBatchFilter.Properties.Columns32"), ((bool)(resources.GetObject("dteBatchFilter.Properties.Columns33"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("dteBatchFilter.Properties.Columns34"))))});
            this.dteBatchFilter.Properties.DataSource = this.bsFilter;
            this.dteBatchFilter.Properties.DisplayMember = "ValFilterCode";
            this.dteBatchFilter.Properties.DropDownRows = 20;
            this.dteBatchFilter.Properties.NullText = resources.GetString("dteBatchFilter.Properties.NullText");
            this.dteBatchFilter.Properties.PopupWidth = 500;
            this.dteBatchFilter.Properties.ValueMember = "FilterID";
            // 
            // bsFilter
            // 
            this.bsFilter.DataMember = "ReportFilter";
            this.bsFilter.DataSource = this.dsCode;
            // 
            // panelCondition
            // 
            resources.ApplyResources(this.panelCondition, "panelCondition");
            this.panelCondition.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.panelCondition.BorderSide = System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Top | System.Windows.Forms.Border3DSide.Right;
            this.panelCondition.Controls.Add(this.lblDescr);
            this.panelCondition.Controls.Add(this.lblName);
            this.panelCondition.Name = "panelCondition";
            // 
            // lblDescr
            // 
            resources.ApplyResources(this.lblDescr, "lblDescr");
            this.lblDescr.Name = "lblDescr";
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.Controls.Add(this.toolStripMenu);
            resources.ApplyResources(this.toolStripContainer, "toolStripContainer");
            this.toolStripContainer.Name = "toolStripContainer";
            this.toolStripContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.toolStripContainer.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            // 
            // toolStripMenu
            // 
            resources.ApplyResources(this.toolStripMenu, "toolStripMenu");
            this.toolStripMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbPrev,
            this.toolStripSeparator,
            this.tbExit,
            this.toolStripSeparator1,
            this.tbRefresh});
            this.toolStripMenu.Name = "toolStripMenu";
            // 
            // tbPrev
            // 
            this.actionList.SetAction(this.tbPrev, this.actionListFileExit);
            this.tbPrev.BackColor = System.Drawing.SystemColors.Menu;
            this.tbPrev.Image = global::WinApp.Resource.bmpCheck;
            resources.ApplyResources(this.tbPrev, "tbPrev");
            this.tbPrev.Name = "tbPrev";
            // 
            // toolStripSeparator
            // 
            this.actionList.SetAction(this.toolStripSeparator, this.actionListFileExit);
            this.toolStripSeparator.Name = "toolStripSeparator";
            resources.ApplyResources(this.toolStripSeparator, "toolStripSeparator");
            // 
            // tbExit
            // 
            this.actionList.SetAction(this.tbExit, this.actionListFileSave);
            this.tbExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbExit.Image = global::WinApp.Resource.bmpClear;
            resources.ApplyResources(this.tbExit, "tbExit");
            this.tbExit.Name = "tbExit";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tbRefresh
            // 
            this.actionList.SetAction(this.tbRefresh, this.actionListDataFind);
            this.tbRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbRefresh.Image = global::WinApp.Resource.bmpRefresh;
            resources.ApplyResources(this.tbRefresh, "tbRefresh");
            this.tbRefresh.Name = "tbRefresh";
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.menuData,
            this.helpToolStripMenuItem});
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.Name = "menuStrip";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFilePrev,
            this.menuFileExit});
            this.fileToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            // 
            // menuFilePrev
            // 
            this.menuFilePrev.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.menuFilePrev.Name = "menuFilePrev";
            resources.ApplyResources(this.menuFilePrev, "menuFilePrev");
            // 
            // menuFileExit
            // 
            this.actionList.SetAction(this.menuFileExit, this.actionListFileExit);
            this.menuFileExit.Image = global::WinApp.Resource.bmpCheck;
            this.menuFileExit.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.menuFileExit.Name = "menuFileExit";
            resources.ApplyResources(this.menuFileExit, "menuFileExit");
            // 
            // menuData
            // 
            this.menuData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDataPrev,
            this.menuDataRefresh});
            this.menuData.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.menuData.MergeIndex = 1;
            this.menuData.Name = "menuData";
            resources.ApplyResources(this.menuData, "menuData");
            // 
            // menuDataPrev
            // 
            this.actionList.SetAction(this.menuDataPrev, this.actionListFileSave);
            this.menuDataPrev.Image = global::WinApp.Resource.bmpClear;
            this.menuDataPrev.Name = "menuDataPrev";
            resources.ApplyResources(this.menuDataPrev, "menuDataPrev");
            // 
            // menuDataRefresh
            // 
            this.actionList.SetAction(this.menuDataRefresh, this.actionListDataFind);
            this.menuDataRefresh.Image = global::WinApp.Resource.bmpRefresh;
            this.menuDataRefresh.Name = "menuDataRefresh";
            resources.ApplyResources(this.menuDataRefresh, "menuDataRefresh");
            // 
            // helpToolStripMenuItem
            // 
            this.actionList.SetAction(this.helpToolStripMenuItem, this.actionListHelpAboutForm);
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuHelpAbout,
            this.menuHelpAboutForm});
            this.helpToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            // 
            // menuHelpAbout
            // 
            this.actionList.SetAction(this.menuHelpAbout, this.actionListHelpAbout);
            this.menuHelpAbout.Image = global::WinApp.Resource.bmpInfo;
            this.menuHelpAbout.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.menuHelpAbout.Name = "menuHelpAbout";
            resources.ApplyResources(this.menuHelpAbout, "menuHelpAbout");
            // 
            // menuHelpAboutForm
            // 
            this.actionList.SetAction(this.menuHelpAboutForm, this.actionListFileRefresh);
            this.menuHelpAboutForm.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.menuHelpAboutForm.Name = "menuHelpAboutForm";
            resources.ApplyResources(this.menuHelpAboutForm, "menuHelpAboutForm");
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lsItem,
            this.lsPad,
            this.lsCnt,
            this.lsMsg});
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";
            // 
            // lsItem
            // 
            this.lsItem.Name = "lsItem";
            resources.ApplyResources(this.lsItem, "lsItem");
            this.lsItem.Spring = true;
            // 
            // lsPad
            // 
            resources.ApplyResources(this.lsPad, "lsPad");
            this.lsPad.BackColor = System.Drawing.SystemColors.Control;
            this.lsPad.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.lsPad.Name = "lsPad";
            // 
            // lsCnt
            // 
            resources.ApplyResources(this.lsCnt, "lsCnt");
            this.lsCnt.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.lsCnt.Name = "lsCnt";
            // 
            // lsMsg
            // 
            this.lsMsg.Name = "lsMsg";
            resources.ApplyResources(this.lsMsg, "lsMsg");
            // 
            // actionList
            // 
            this.actionList.Actions.AddRange(new Caltevan.Windows.Forms.Action[] {
            this.actionListFileSave,
            this.actionListDataFind,
            this.actionListFileExit,
            this.actionListHelpAbout,
            this.actionListFileRefresh,
            this.actionListHelpAboutForm});
            this.actionList.ImageList = null;
            this.actionList.ShowTextOnToolBar = false;
            this.actionList.Tag = null;
            // 
            // actionListFileExit
            // 
            this.actionListFileExit.Checked = false;
            this.actionListFileExit.Enabled = true;
            this.actionListFileExit.Hint = null;
            this.actionListFileExit.Image = global::WinApp.Resource.bmpCheck;
            this.actionListFileExit.Shortcut = System.Windows.Forms.Shortcut.AltF4;
            resources.ApplyResources(this.actionListFileExit, "actionListFileExit");
            this.actionListFileExit.Visible = false;
            this.actionListFileExit.Execute += new System.EventHandler(this.FileExit_Execute);
            this.actionListFileExit.Update += new System.EventHandler((sender, e) => { (sender as Caltevan.Windows.Forms.Action).Enabled = true; });
            // 
            // actionListFileSave
            // 
            this.actionListFileSave.Checked = false;
            this.actionListFileSave.Enabled = true;
            resources.ApplyResources(this.actionListFileSave, "actionListFileSave");
            this.actionListFileSave.Image = global::WinApp.Resource.bmpClear;
            this.actionListFileSave.Shortcut = System.Windows.Forms.Shortcut.CtrlE;
            this.actionListFileSave.Visible = true;
            this.actionListFileSave.Execute += new System.EventHandler(this.FileNew_ActionExecute);
            this.actionListFileSave.Update += new System.EventHandler(this.FileNew_ActionUpdate);
            // 
            // actionListDataFind
            // 
            this.actionListDataFind.Checked = false;
            this.actionListDataFind.Enabled = true;
            resources.ApplyResources(this.actionListDataFind, "actionListDataFind");
            this.actionListDataFind.Image = global::WinApp.Resource.bmpRefresh;
            this.actionListDataFind.Shortcut = System.Windows.Forms.Shortcut.F5;
            this.actionListDataFind.Visible = true;
            this.actionListDataFind.Execute += new System.EventHandler(this.FileRefresh_Execute);
            this.actionListDataFind.Update += new System.EventHandler(this.FileRefresh_Update);
            // 
            // actionListHelpAboutForm
            // 
            this.actionListHelpAboutForm.Checked = false;
            this.actionListHelpAboutForm.Enabled = true;
            this.actionListHelpAboutForm.Hint = null;
            this.actionListHelpAboutForm.Shortcut = System.Windows.Forms.Shortcut.None;
            resources.ApplyResources(this.actionListHelpAboutForm, "actionListHelpAboutForm");
            this.actionListHelpAboutForm.Visible = false;
            // 
            // actionListHelpAbout
            // 
            this.actionListHelpAbout.Checked = false;
            this.actionListHelpAbout.EllipsesInMenu = true;
            this.actionListHelpAbout.Enabled = true;
            this.actionListHelpAbout.Hint = null;
            this.actionListHelpAbout.Image = global::WinApp.Resource.bmpInfo;
            this.actionListHelpAbout.Shortcut = System.Windows.Forms.Shortcut.F1;
            resources.ApplyResources(this.actionListHelpAbout, "actionListHelpAbout");
            this.actionListHelpAbout.Visible = false;
            this.actionListHelpAbout.Execute += new System.EventHandler(this.HelpAboutForm_Execute);
            // 
            // actionListFileRefresh
            // 
            this.actionListFileRefresh.Checked = false;
            this.actionListFileRefresh.EllipsesInMenu = true;
            this.actionListFileRefresh.Enabled = true;
            this.actionListFileRefresh.Hint = null;
            this.actionListFileRefresh.Shortcut = System.Windows.Forms.Shortcut.None;
            resources.ApplyResources(this.actionListFileRefresh, "actionListFileRefresh");
            this.actionListFileRefresh.Visible = false;
            this.actionListFileRefresh.Execute += new System.EventHandler(this.HelpAbout_Execute);
            // 
            // eventDataSet
            // 
            this.eventDataSet.DataSetName = "EventDataSet";
            this.eventDataSet.EnforceConstraints = false;
            this.eventDataSet.Locale = new System.Globalization.CultureInfo("en-US");
            this.eventDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // localityDataSet
            // 
            this.localityDataSet.DataSetName = "LocalityDataSet";
            this.localityDataSet.EnforceConstraints = false;
            this.localityDataSet.Locale = new System.Globalization.CultureInfo("en-US");
            this.localityDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // BaseReportForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.panelRightSide);
            this.Controls.Add(this.panelActions);
            this.Controls.Add(this.splitter);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.toolStripContainer);
            this.Controls.Add(this.menuStrip);
            this.Controls.Add(this.statusStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BaseReportForm";
            this.ShowInTaskbar = false;
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).EndInit();
            this.panelActions.ResumeLayout(false);
            this.panelRightSide.ResumeLayout(false);
            this.panelView.ResumeLayout(false);
            this.panelFilter.ResumeLayout(false);
            this.panelFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteBatchFilter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsFilter)).EndInit();
            this.panelCondition.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.toolStripMenu.ResumeLayout(false);
            this.toolStripMenu.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.localityDataSet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

        #region Protected Consts
        /// <summary>
        /// Prefix on every table-based key in m_dataViews; a table named Team gets "$Team" and its
        /// second view "$Team.Other".
        /// </summary>
        private const string ConsPrefix = "$";
        #endregion

        #region Protected Bits
        protected DevExpress.XtraGrid.GridControl gcList;
        protected DevExpress.XtraGrid.Views.Grid.GridView gvList;

        protected System.Windows.Forms.Label lblSubHeading;
        protected System.Windows.Forms.Label lblHeading;

        /// <summary>
        /// Reassigned in the constructor to the shared static set; the lookup views, rules and
        /// filters all work on that shared instance.
        /// </summary>
        protected Pellavo.Data.Common.CodeDataSet dsCode;
        protected System.Windows.Forms.BindingSource bsList;

        /// <summary>
        /// The report created in LoadReport; null until a report loads, and every run method
        /// returns early while it is null.
        /// </summary>
        protected DbReportBase baseReport;
        /// <summary>
        /// Metadata of the selected report from SetReportInfo; ClearConditions sets it to null and
        /// LoadReport reads it.
        /// </summary>
        protected ReportInfo reportInfo;
        #endregion

        #region Private Bits
        /// <summary>
        /// Set only by ShowAsPopup and read through DataKey.
        /// </summary>
        private object dataKey;
		#endregion
		#endregion

        #region Controls

        private System.Windows.Forms.Panel splitContainer;
        private Caltevan.Windows.Forms.HeaderPanel panelHeader;
        private Caltevan.Windows.Forms.Panel panelFilter;
        private System.Windows.Forms.Panel panelRightSide;
        private System.Windows.Forms.Panel panelActions;
        private System.Windows.Forms.Button buttonExport;
        private System.Windows.Forms.Button buttonPrint;
        private System.Windows.Forms.Button buttonPreview;
        private Caltevan.Windows.Forms.Panel panelView;
        private System.Windows.Forms.Splitter splitter;
        private System.Windows.Forms.ToolStripPanel toolStripContainer;
        private System.Windows.Forms.ToolStrip toolStripMenu;
        private System.Windows.Forms.ToolStripButton tbPrev;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripButton tbExit;
        private System.Windows.Forms.MenuStrip menuStrip;
        protected System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuFilePrev;
        private System.Windows.Forms.ToolStripMenuItem menuFileExit;
        protected System.Windows.Forms.ToolStripMenuItem menuData;
        private System.Windows.Forms.ToolStripMenuItem menuDataPrev;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel lsItem;
        private System.Windows.Forms.ToolStripStatusLabel lsCnt;
        private System.Windows.Forms.ToolStripStatusLabel lsMsg;
        private Caltevan.Windows.Forms.ActionList actionList;
        private Caltevan.Windows.Forms.Action actionListFileExit;
        private Caltevan.Windows.Forms.Action actionListFileSave;
        private Caltevan.Windows.Forms.Action actionListHelpAbout;
        private Caltevan.Windows.Forms.Action actionListFileRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tbRefresh;
        private System.Windows.Forms.ToolStripMenuItem menuDataRefresh;
        private Caltevan.Windows.Forms.Action actionListDataFind;
        private System.Windows.Forms.ToolStripStatusLabel lsPad;
        private System.Windows.Forms.ToolTip toolTip;
        private Pellavo.Data.Common.EventDataSet eventDataSet;
        private Caltevan.Windows.Forms.Panel panelCondition;
        private System.Windows.Forms.Label lblDescr;
        private System.Windows.Forms.Label lblName;
        private Caltevan.XtraEditors.LookDynEdit dteBatchFilter;
        protected System.Windows.Forms.Label label1;
        private System.Windows.Forms.BindingSource bsFilter;
        protected System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private Caltevan.Windows.Forms.Action actionListHelpAboutForm;
        private System.Windows.Forms.ToolStripMenuItem menuHelpAbout;
        private System.Windows.Forms.ToolStripMenuItem menuHelpAboutForm;
        /// <summary>
        /// Shows Conditions as a tree; LoadReport assigns the list, and SetParamsToReport ends any
        /// edit in it before building SQL.
        /// </summary>
        private QueryBuilder.Windows.QbPanel qbPanel;
        private Pellavo.Data.Common.LocalityDataSet localityDataSet;
        #endregion
    }
}
