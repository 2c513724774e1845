/*
 * Exports the same accession-event file listing as ExpAccFile001, without the document ID, as an
 * ordinary table with a header row through the base class's output. The constructor builds a query
 * restricted to the user's collection and ordered by event ID. The MergeStart handler only cleans
 * line-break codes out of original file names. FileName keeps its database form of REP, REF, a dot
 * and the format extension, and no file contents are fetched.
 */
using System;
using System.Data;
using Caltevan.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace Pellavo.Report.Core
{
    public class ExpAccFile002 : DbReportBase
    {
        #region Public Constructors (1) 

        /// <summary>
        /// The user's collection ID is read once and embedded as literal text in the WHERE clause.
        /// </summary>
        public ExpAccFile002 (DbSettings dbSettings,ILookupDataSet lookupDataSet)
            : base (dbSettings,lookupDataSet)
        {
            UserCredDataSet aUser;
         
	        string tWESMe       = SqlBuilder.GetSourceTable (Translations.NSMe,dbSettings.TableMapping);
	        string tWESEvent    = SqlBuilder.GetSourceTable (Translations.NSEvent,dbSettings.TableMapping);
	        string tWESEPresent = SqlBuilder.GetSourceTable (Translations.NSEPresent,dbSettings.TableMapping);
	        string tWESEFile    = SqlBuilder.GetSourceTable (Translations.NSEFile,dbSettings.TableMapping);
	        string tWESCollObject = SqlBuilder.GetSourceTable (Translations.NSCollObject,dbSettings.TableMapping);
	        string tWESCollObjectDoc = SqlBuilder.GetSourceTable (Translations.NSCollObjectDoc,dbSettings.TableMapping);
	        string tWESDBlock   = SqlBuilder.GetSourceTable (Translations.NSDBlock,dbSettings.TableMapping);			
	        string tWESDVersion = SqlBuilder.GetSourceTable (Translations.NSDVersion,dbSettings.TableMapping);			
	        string tWESDFormat  = SqlBuilder.GetSourceTable (Translations.NSDFormat,dbSettings.TableMapping);			
	        string tWESDRepository = SqlBuilder.GetSourceTable (Translations.NSDRepository,dbSettings.TableMapping);			
	        aUser = (UserCredDataSet)LookupDataSet.GetDataSet (UserCredDataSet.BaseDataSetName);			

	        // The CASE turns relation code 1 into FileMainView and 2 into FileDetail; every other
	        // value, including NULL, becomes FileOtherView. Because every join is INNER, a file is
	        // listed only when its whole chain, from document to repository, exists.
	        SqlQuery = "SELECT e.ValCollEventID, (f.ValREP || f.ValREF || '.' || v.ValFileFormat) AS FileName, " +
                    "o.ValFileOriginalname AS FileOrigName, " +
	                "CASE (f.ValObjFileRelType) WHEN 1 THEN 'FileMainView' WHEN 2 THEN 'FileDetail' ELSE 'FileOtherView' END AS FileRelType " +
                    "FROM " +
	                tWESMe + " m " +
	                "INNER JOIN " +tWESEvent + " e ON m.ValMeID = e.ValMeID " +
	                "INNER JOIN " +tWESEPresent + " p ON e.ValCollEventID = p.ValCollEventID " +
	                "INNER JOIN " +tWESEFile + " f ON p.ValObjFileMapID = f.ValObjFileMapID " +
	                "INNER JOIN " +tWESCollObjectDoc + " d ON f.ValCollObjectDocID = d.ValCollObjectDocID " +
	                "INNER JOIN " +tWESCollObject + " o ON d.ValCollObjectID = o.ValCollObjectID " +
	                "INNER JOIN " +tWESDBlock + " k ON o.ValFileDBlockID = k.ValDBlockID " +
	                "INNER JOIN " +tWESDVersion + " v ON k.ValVersionID = v.ValVersionID " +
	                "INNER JOIN " +tWESDFormat + " r ON v.ValDFormatID = r.ValDFormatID " +
	                "INNER JOIN " +tWESDRepository + " y ON k.ValReposID = y.ValReposID " +
                    "WHERE m.ValCollID = " +UserCredDataSetRules.CollID (aUser).ToString () + " " +
                    "ORDER BY e.ValCollEventID";

            FieldHeader = true;
            ReportCollection = UserCredDataSetRules.CollName (aUser);
            // The handler is attached as a method group; it runs each time the base class raises
            // MergeStart.
            MergeStart += HandleMergeStart;
        }

        #endregion Public Constructors 

        #region Private Methods (1) 

        /// <summary>
        /// Returns quietly when no DataSet is loaded, but it assumes a loaded DataSet has a first
        /// table containing FileOrigName.
        /// </summary>
        void HandleMergeStart (object sender,System.EventArgs e)
        {
            if (DataSet == null) { return; }
            
            DataTable aDataTable = DataSet.Tables[0];
            DataColumn tCont;

            tCont = aDataTable.Columns["FileOrigName"];

            foreach (DataRow aRow in aDataTable.Rows) {
                aRow.BeginEdit ();
                ReportUtility.UseDefaultLanguageValues (aRow);

				// DBNull and empty names are left untouched. Otherwise NewLineCode is replaced
				// first, then each vertical tab becomes a space.
				if (Field.HasValue(aRow[tCont])) {
					aRow[tCont] = Field.ToString (aRow[tCont]).Replace (Resources.Messages.NewLineCode,Resources.Messages.NewLineCodeReplacement).Replace('\u000B',' ');
				}
					
                aRow.EndEdit ();
            }
        }

        #endregion Private Methods 
    }
}
