/*
 * Exports the files attached to accession events as one zip archive. The constructor builds a
 * query listing, per event, a stored file name, the original file name, the document ID and a
 * relation label, restricted to the user's collection. The MergeStart handler then overwrites
 * FileName with a path made from relation label, document ID and event ID, and cleans line-break
 * codes out of original names. CreateFile fetches each document's bytes by document ID, adds them
 * under the FileName value, and adds the whole table as a tab-separated parameter entry before
 * saving. Entry names are the handler's paths only if MergeStart has been raised before CreateFile
 * runs.
 */
using System;
using System.IO;
using Caltevan.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using System.Data;
using Ionic.Zip;

namespace Pellavo.Report.Core
{
    public class ExpAccFile001 : DbReportBase
    {
        #region Public Constructors (1) 

        /// <summary>
        /// The collection ID is embedded as literal text, so the filter is fixed when the object is
        /// created.
        /// </summary>
        public ExpAccFile001(DbSettings dbSettings, ILookupDataSet lookupDataSet)
            : base(dbSettings, lookupDataSet)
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

	        // In SQL, || concatenates strings. Example: ValREP "A", ValREF "17" and format "jpg"
	        // give "A17.jpg". The CASE maps 1 to FileMainView, 2 to FileDetail, and any other
	        // value, including NULL, to FileOtherView. Unlike ExpAccEvent001, the filter uses
	        // m.ValCollID.
	        SqlQuery = "SELECT e.ValCollEventID, (f.ValREP || f.ValREF || '.' || v.ValFileFormat) AS FileName, " +
                    "o.ValFileOriginalname AS FileOrigName, o.ValCollObjectDocID as ObjDocID, " +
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

            FieldHeader = false;
            ReportCollection = UserCredDataSetRules.CollName (aUser);
            AlwaysOverwiteFile = true;
            CountWarning = 100;
            MergeStart += new EventHandler<System.EventArgs>(HandleMergeStart);
        }

        #endregion Public Constructors 

        #region Public Methods (1) 

        /// <summary>
        /// Returns without touching the disk when there is no data set, no table or no row, so any
        /// existing file at fileName survives in those cases. cleanQuotes is not read here.
        /// </summary>
        public override void CreateFile(string fileName,bool cleanQuotes)
        {
            if (DataSet == null) { return; }
            if (DataSet.Tables.Count == 0) { return; }
            DataTable aDataTable = DataSet.Tables[0];
            if (aDataTable.Rows.Count == 0) { return; }

            // The old file is removed only once there are rows to write, before the archive is
            // built.
            if (File.Exists(fileName)) { File.Delete(fileName); }

            DataColumn aColObjDocID = aDataTable.Columns["ObjDocID"];
            DataColumn aColOrigName = aDataTable.Columns["FileOrigName"];
            DataColumn aColEntryName = aDataTable.Columns["FileName"];
            object aData;

            // A single scratch row is reused for every lookup. Its content is reset to DBNull
            // before each GetDocument call, so the previous document's content is not carried over
            // into the next row.
            CollObjectDocTableRow aRow = new CollObjectDocTable ().NewRow ();
            using (ZipFile zip = new ZipFile ()) {
                // DotNetZip switches to ZIP64 extensions only when sizes or entry counts exceed
                // the classic zip limits. The buffer is 512 KiB.
                zip.UseZip64WhenSaving = Zip64Option.AsNecessary;
                zip.BufferSize = 524288;

                foreach (DataRow aReportRow in aDataTable.Rows) {
                    string tEntryName = Field.ToString (aReportRow[aColEntryName]);
                    aRow.ValCollObjectDocID = aReportRow[aColObjDocID];
                    aRow.ValDocContent = Convert.DBNull;
                    aData = CollObjectDocTableRules.GetDocument (DbSettings,aRow);

                    // Rows whose document comes back null or DBNull get no entry in the archive
                    // but still appear in the parameter file. DotNetZip's AddEntry throws
                    // ArgumentException when an entry with the same name has already been added.
                    if (aData != null && !Convert.IsDBNull (aData)) {
                        zip.AddEntry (tEntryName,(byte[])aData);
                        aData = null;
                    }
                }

                // Transfer attributes to parameter file                
                {
                    // The table is serialised after the loop, so the parameter entry carries the
                    // FileName paths used as entry names and the cleaned original names.
                    string cDataTypes = ReportUtility.TableToTsvString (aDataTable);
                    zip.AddEntry (Resources.Messages.ParamFilename,cDataTypes);
                }

                // We're worried about AccessViolationExceptions thrown
                // when creating very large zip files, compression in
                // parallel may be the cause.

                zip.ParallelDeflateThreshold = -1;

                // Entry contents are byte arrays held in memory until Save writes them all out;
                // the using block then disposes the ZipFile.
                zip.Save (fileName);
            }
        }

        #endregion Public Methods 

        #region Private Methods (1) 

        /// <summary>
        /// Returns quietly when nothing has been loaded; otherwise it rewrites every row of the
        /// first table.
        /// </summary>
        void HandleMergeStart(object sender, System.EventArgs e)
        {
            if (DataSet == null) { return; }
            
            DataTable aDataTable = DataSet.Tables[0];
            DataColumn tColObjDocID = aDataTable.Columns["ObjDocID"];
            DataColumn tColValFileRelType = aDataTable.Columns["FileRelType"];
            DataColumn tColEntryName = aDataTable.Columns["FileName"];
            DataColumn tColValCollEventID = aDataTable.Columns["ValCollEventID"];
            DataColumn tCont = aDataTable.Columns["FileOrigName"];

            foreach (DataRow aRow in aDataTable.Rows) {
                aRow.BeginEdit ();
                ReportUtility.UseDefaultLanguageValues (aRow);
                // The stored file name is discarded and replaced by a backslash-separated path.
                // Example: label FileMainView, document 42 and event 7 give "FileMainView\42\7",
                // which CreateFile then uses as the zip entry name.
                aRow[tColEntryName] = string.Format ("{0}\\{1}\\{2}",Field.ToString (aRow[tColValFileRelType]),Field.ToString (aRow[tColObjDocID]),Field.ToString (aRow[tColValCollEventID]));

                // DBNull and empty names are skipped. Otherwise every NewLineCode occurrence is
                // replaced, then every vertical tab (U+000B) becomes a space, so neither sequence
                // reaches the parameter file.
                if (Field.HasValue(aRow[tCont])) {
                    aRow[tCont] = Field.ToString (aRow[tCont]).Replace (Resources.Messages.NewLineCode,Resources.Messages.NewLineCodeReplacement).Replace('\u000B',' ');
                }

                aRow.EndEdit ();
            }
        }

        #endregion Private Methods 
    }
}
