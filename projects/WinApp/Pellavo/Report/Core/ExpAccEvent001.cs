/*
 * Builds an export of accession events for the current user's collection. The constructor composes
 * a query that walks from the event table through presence, collection-map, collection-base and
 * taxon tables, keeps only rows whose collection base belongs to the user's collection, and orders
 * them by event ID. When the base class raises MergeStart, the handler enriches the first table in
 * place. It pivots in taxon, collection-object and collection-item attributes looked up by the
 * three ID columns, turns numeric codes into enum names in added text columns, rewrites dates, and
 * masks one column for users without write access. It then drops the raw ID and code columns; this
 * must come last because every earlier per-row step still reads them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Caltevan.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace Pellavo.Report.Core
{
    public class ExpAccEvent001 : DbReportBase
    {
        #region Public Constructors (1) 

        /// <summary>
        /// Source table names are resolved through dbSettings.TableMapping, so the query targets
        /// whatever tables are mapped for each name. The user's collection ID is read once here and
        /// embedded as literal text, so the filter is fixed when the report object is created.
        /// </summary>
        public ExpAccEvent001(DbSettings dbSettings, ILookupDataSet lookupDataSet)
            : base(dbSettings, lookupDataSet)
        {
            UserCredDataSet aUser;

	        string tWESMe       = SqlBuilder.GetSourceTable (Translations.NSMe,dbSettings.TableMapping);			
	        string tWESEvent    = SqlBuilder.GetSourceTable (Translations.NSEvent,dbSettings.TableMapping);			
	        string tWESEPresent = SqlBuilder.GetSourceTable (Translations.NSEPresent,dbSettings.TableMapping);			
	        string tWESCollMap  = SqlBuilder.GetSourceTable (Translations.NSCollMap,dbSettings.TableMapping);			
	        string tWESCollBase = SqlBuilder.GetSourceTable (Translations.NSCollBase,dbSettings.TableMapping);			
	        string tWESTaxonMap = SqlBuilder.GetSourceTable (Translations.NSTaxonMap,dbSettings.TableMapping);			
	        string tWESTaxonBase= SqlBuilder.GetSourceTable (Translations.NSTaxonBase,dbSettings.TableMapping);			
	        // The cast assumes the lookup set registered under this name is a UserCredDataSet; any
	        // other type throws InvalidCastException here.
	        aUser = (UserCredDataSet)LookupDataSet.GetDataSet (UserCredDataSet.BaseDataSetName);			
	        // Only e.* columns are selected; the other joins serve to reach b.ValCollID for the
	        // filter. Because every join is INNER, an event appears only if the whole chain to
	        // taxon base exists, and an event linked through several presence rows appears once
	        // per row.
	        SqlQuery = "SELECT e.ValEventID,e.ValEventNameID,e.ValEventKindAcc,e.ValEventType," + 
                        "e.ValEventStatus,e.ValEventDates,e.ValEventPeople,e.ValEventMeasurements,e.ValEvents," + 
                        "e.ValCollEventID,e.ValTaxonID,e.ValCollObjectID " + 
                        "FROM " +	tWESMe + " m " + 
	                        "INNER JOIN " + tWESEvent + " e ON m.ValMeID = e.ValMeID " +
	                        "INNER JOIN " + tWESEPresent + " p ON e.ValCollEventID = p.ValCollEventID " +
	                        "INNER JOIN " + tWESCollMap + " c ON p.ValCollMapID = c.ValCollMapID " +
	                        "INNER JOIN " + tWESCollBase + " b ON c.ValCollBaseID = b.ValCollBaseID " +
	                        "INNER JOIN " + tWESTaxonMap + " t ON c.ValTaxonMapID = t.ValTaxonMapID " +
	                        "INNER JOIN " + tWESTaxonBase + " a ON t.ValTaxonBaseID = a.ValTaxonBaseID " + 
                        "WHERE b.ValCollID = " + UserCredDataSetRules.CollID (aUser).ToString () + " " +
                        "ORDER BY e.ValEventID";

            FieldHeader = true;
            ReportCollection = UserCredDataSetRules.CollName (aUser);
            // The handler runs on this instance each time the base class raises MergeStart; it
            // works on whatever DataSet is loaded at that moment.
            MergeStart += new EventHandler<System.EventArgs>(HandleMergeStart);
        }

        #endregion Public Constructors 

        #region Private Methods (1) 

        /// <summary>
        /// Returns quietly when nothing has been loaded, but it assumes that a loaded DataSet has
        /// at least one table.
        /// </summary>
        void HandleMergeStart(object sender, System.EventArgs e)
        {
            if (DataSet == null) { return; }
            
            DataTable aDataTable = DataSet.Tables[0];
            
            string tKeys;
            bool tAllIsSelected;
            
            DataColumn tColValEventKindAcc;
            DataColumn tColEventKindAcc;
            DataColumn tColValEventType;
            DataColumn tColEventType;
            DataColumn tColValEventStatus;
            DataColumn tColEventStatus;
            DataColumn tColValEventDates;
            DataColumn tColValEventTaxon;
            DataColumn tColValEventMeasurements;
            DataColumn tColValCollEventID;
            DataColumn tColValTaxonID;
            DataColumn tColValCollObjectID;

            UserCredDataSet aUser;
            DataTable tTaxonDataTable;
            DataTable tCollObjectDataTable;
            DataTable tCollItemDataTable;
            bool tHideOtherCollectorValues;    

            aUser = (UserCredDataSet)LookupDataSet.GetDataSet (UserCredDataSet.BaseDataSetName);            
            // The user's write role on CallingForm decides masking: tHideOtherCollectorValues is
            // true when the user lacks Write access.
            CollectionTableRules.GetCollData (((CodeDataSet)LookupDataSet.GetDataSet (CodeDataSet.BaseDataSetName)).CollectionTable,UserCredDataSetRules.CollID (aUser));
            tHideOtherCollectorValues = !UserCredDataSetRules.IsUserInRole (aUser,CallingForm,AccessLevel.Write);
          
            tColValEventKindAcc = aDataTable.Columns["ValEventKindAcc"];
            // The ?? reuses an existing column, so running the handler twice on the same table
            // does not hit Columns.Add's DuplicateNameException.
            tColEventKindAcc = aDataTable.Columns["EventKindAcc"] ?? aDataTable.Columns.Add ("EventKindAcc",typeof (string));
            // The query returns no ValEventTaxon column, so it is added as text here and starts
            // empty in each row.
            tColValEventTaxon = aDataTable.Columns["ValEventTaxon"] ?? aDataTable.Columns.Add ("ValEventTaxon",typeof (string));
            tColValEventMeasurements = aDataTable.Columns["ValEventMeasurements"];
            tColValEventType = aDataTable.Columns["ValEventType"];
            tColEventType = aDataTable.Columns["EventType"] ?? aDataTable.Columns.Add ("EventType",typeof (string));
            tColValEventStatus = aDataTable.Columns["ValEventStatus"];
            tColEventStatus = aDataTable.Columns["EventStatus"] ?? aDataTable.Columns.Add ("EventStatus",typeof (string));
            tColValEventDates = aDataTable.Columns["ValEventDates"];
            tColValTaxonID = aDataTable.Columns["ValTaxonID"];
            tColValCollObjectID = aDataTable.Columns["ValCollObjectID"];
            tColValCollEventID = aDataTable.Columns["ValCollEventID"];

            // A lookup runs only when no explicit field list was given or the list names the ID
            // column. Example: FieldList {"ValEventID"} gives false, so tKeys and tTaxonDataTable
            // stay null, and AddPivotColumns and CopyPivotValues receive a null table.
            tAllIsSelected = FieldList.Length == 0 || FieldList.Contains ("ValTaxonID");
            // The key values of the ID column are joined with tabs into one string, which is
            // passed to the attribute lookup.
            tKeys = tAllIsSelected ? ReportUtility.KeysToString (aDataTable,tColValTaxonID,"\t") : null;
            tTaxonDataTable = tAllIsSelected && !(tKeys == null) ? TaxonDataSetRules.TaxonAttr (DbSettings,tKeys) : null;
            List<string> tTaxonPivotColumns = ReportUtility.AddPivotColumns (tTaxonDataTable,aDataTable);

            tAllIsSelected = FieldList.Length == 0 || FieldList.Contains ("ValCollObjectID");
            tKeys = tAllIsSelected ? ReportUtility.KeysToString (aDataTable,tColValCollObjectID,"\t") : null;
            tCollObjectDataTable = tAllIsSelected && !(tKeys == null) ? CollectionDataSetRules.CollObjectAttr (DbSettings,tKeys) : null;
            List<string> tCollObjectPivotColumns = ReportUtility.AddPivotColumns (tCollObjectDataTable,aDataTable);

            tAllIsSelected = FieldList.Length == 0 || FieldList.Contains ("ValCollEventID");
            tKeys = tAllIsSelected ? ReportUtility.KeysToString (aDataTable,tColValCollEventID,"\t") : null;
            tCollItemDataTable = tAllIsSelected && !(tKeys == null) ? CollectionDataSetRules.CollItemAttr (DbSettings,tKeys) : null;
            List<string> tCollItemPivotColumns = ReportUtility.AddPivotColumns (tCollItemDataTable,aDataTable);
            
          
            // Each row is edited between BeginEdit and EndEdit. All three attribute tables were
            // fetched once before the loop, so each row only copies pivoted values matched by its
            // own ID.
            foreach (DataRow aRow in aDataTable.Rows) {
                aRow.BeginEdit ();
                ReportUtility.CopyPivotValues (tTaxonDataTable,aRow,aRow[tColValTaxonID],tTaxonPivotColumns);
                ReportUtility.CopyPivotValues (tCollObjectDataTable,aRow,aRow[tColValCollObjectID],tCollObjectPivotColumns);
                ReportUtility.CopyPivotValues (tCollItemDataTable,aRow,aRow[tColValCollEventID],tCollItemPivotColumns);
                ReportUtility.UseDefaultLanguageValues (aRow);

                // Field.ToString treats DBNull and empty text alike, so rows without a kind code
                // keep EventKindAcc empty. Enum.GetName yields null for a number that is not a
                // defined member.
                if (Field.ToString (aRow[tColValEventKindAcc]).Length > 0) {
                    aRow[tColEventKindAcc] = Enum.GetName (typeof (EventKindAcc),aRow[tColValEventKindAcc]);
                }

                if (Field.ToString (aRow[tColValEventType]).Length > 0) {
                    try {
                        // The unboxing cast throws when the stored value is DBNull or is not boxed
                        // as the enum's underlying type. The catch below then swallows it, leaving
                        // EventType empty for that row.
                        EventKindAcc tEventKindAcc = (EventKindAcc)aRow[tColValEventKindAcc];
                        // The type code is turned into a name only for Loan, Exchange and Tour
                        // kinds; for other kinds EventType stays empty even when a code is
                        // present.
                        if (tEventKindAcc == EventKindAcc.Loan || tEventKindAcc == EventKindAcc.Exchange || tEventKindAcc == EventKindAcc.Tour) {
                            aRow[tColEventType] = Enum.GetName (typeof (EventType),aRow[tColValEventType]);
                        }
                    } catch { // Values in the trunks - no translation available                        
                    }
                }

                if (Field.ToString (aRow[tColValEventStatus]).Length > 0) {
                    aRow[tColEventStatus] = Enum.GetName (typeof (EventStatus),aRow[tColValEventStatus]);
                }
                {
                    // Runs for every row, including rows with empty dates; the ISO form from
                    // Misc.ToISODate replaces the stored value in the same column.
                    aRow[tColValEventDates] = Misc.ToISODate (Field.ToString (aRow[tColValEventDates]));
                }

                // Hide values for Collectors other accesions
                if ( tHideOtherCollectorValues && Field.HasValue (aRow[tColValEventMeasurements]) && Convert.ToInt32 (aRow[tColValEventMeasurements]) == 2) {
                    aRow[tColValEventTaxon] = Resources.Messages.NoAccess;
                }

                aRow.EndEdit ();
            }
            
            // The ID and code columns are dropped only after the loop has read them, so they never
            // reach the exported output. The added name columns and the pivoted columns remain.
            aDataTable.Columns.Remove (tColValTaxonID);
            aDataTable.Columns.Remove (tColValCollObjectID);
            aDataTable.Columns.Remove (tColValCollEventID);

            aDataTable.Columns.Remove (tColValEventKindAcc);
            aDataTable.Columns.Remove (tColValEventStatus);
            aDataTable.Columns.Remove (tColValEventType);
            aDataTable.Columns.Remove (tColValEventMeasurements);

        }

        #endregion Private Methods 
    }
}
