/*
 * Exports code-list definitions as a set of tables. The base report first loads a table of
 * collection IDs. CreateFile joins those IDs into a comma-separated list and passes it, with eight
 * SQL texts, to DbExport.RunSelectScript, which returns one DataSet. The DataSet's columns are
 * made writable, two code values in the first row of the ExpGisCodeListAttrCode table are replaced
 * by enum names, and default-language values are applied to every row. Output is one zip with a
 * CSV per table, or one file per table beside the requested name, chosen by the file extension.
 * GetTempFileName changes the temp name to .zip.
 */
using System;
using System.Data;
using System.IO;
using System.Collections.Generic;

using Ionic.Zip;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;

using Pellavo.Data;
using Pellavo.Data.Rules;

namespace Pellavo.Report.Core
{
   /// <summary>
   /// Its base query only supplies collection IDs. The exported tables are the ones returned by the
   /// script batch that CreateFile runs.
   /// </summary>
   public class ExpGisCodeList01 : DbReportBase
   {
      #region Constructors

      public ExpGisCodeList01(DbSettings dbSettings, ILookupDataSet lookupDataSet)
         : base(dbSettings, lookupDataSet)
      {
         // *----------------------------------------------------------------*
         // | Source data is within the RunSelectScript method               |
         // *----------------------------------------------------------------*
         base.SqlQuery = @"@collection";
      }
      #endregion

      #region Methods

      /// <summary>
      /// Works in three stages. base.CreateFile is called with a null name, and DataSet is read
      /// afterwards as the source of collection IDs. Those IDs then drive the script run. The real
      /// fileName is used only at the end to choose the output form. A null DataSet or an empty
      /// script result returns without writing anything. An extension of .zip in any letter case
      /// puts all tables into that archive. Any other extension ignores the name part and writes
      /// each table into the same directory with that extension.
      /// </summary>
      public override void CreateFile(string fileName, bool cleanQuotes)
      {
         FieldHeader = true;
         AlwaysOverwiteFile = true;

         // Eight SELECT texts run as one script. Only the first filters on @collection; the rest
         // use fixed CollID_FK values and keep only CodeValueID above zero. In the language-aware
         // texts, LANG carries the default language with CurrLangSort 1, and @selectLangBlock sits
         // as a placeholder before its FROM. Entry texts join on CurrLangID, so sorting by
         // CurrLangSort lists default-language rows first. The Y join in the first text leaves
         // AliasControlType null when the alias entry has no text in that language. The
         // taxonomyType text has no language or entry filters.
         string[] SqlTexts = new string[] { 
            // Export ExpGisCodeList
            @"SELECT
                 X.EntryID AS EntryID
                ,X.CurrLangSort AS CurrLangSort
                ,X.CurrLangID AS CurrLangID
                ,X.CurrLangCode AS CurrLangCode
                ,X.CollID AS CollID
                ,X.CollName AS CollName
                ,X.ValFldLabel AS ValFldLabel
                ,X.DefaultVal AS DefaultVal
                ,X.ControlType AS ControlType
                ,X.TabLevel AS TabLevel
                ,X.TabLabel AS TabLabel
                ,X.ActiveTabLabel AS ActiveTabLabel
                ,X.FieldSort AS FieldSort
                ,X.UseSpecialData AS UseSpecialData
                ,X.GridType AS GridType
                ,X.IsMetaTable AS IsMetaTable
                ,X.SpecGUID AS SpecGUID
                ,X.Graph AS Graph
                ,X.MetaTable AS MetaTable
                ,X.EuconPrefix AS EuconPrefix
                ,X.VarPrefix AS VarPrefix
                ,X.EditWidth AS EditWidth
                ,X.EditMaxLength AS EditMaxLength
                ,X.AliasTable AS AliasTable
                ,X.AliasField AS AliasField
                ,X.AliasLabel AS AliasLabel
                ,X.AliasIDField AS AliasIDField
                ,Y.ControlType AS AliasControlType
                ,X.SubEntryID AS SubEntryID
                ,X.CodeValueID AS CodeValueID
                ,X.ValueLabel AS ValueLabel
                ,X.ActiveValueLabel AS ActiveValueLabel
                ,X.ValueSort AS ValueSort
                ,X.EuconCode AS EuconCode
                ,X.VarCode AS VarCode
                ,X.Link AS Link
                ,X.DocFileExt AS DocFileExt
                ,X.Restricted AS Restricted
                ,X.EditAccess0 AS EditAccess0
                ,X.EditAccess1 AS EditAccess1
                ,X.EditAccess2 AS EditAccess2
                ,X.EditAccess3 AS EditAccess3
                ,X.SymbolType AS SymbolType
                ,X.SymbolSize AS SymbolSize
                ,X.SymbolWidth AS SymbolWidth
                ,X.SymbolStrokeColor AS SymbolStrokeColor
                ,X.SymbolFillColor AS SymbolFillColor
                ,X.SymbolDetailsFilter AS SymbolDetailsFilter
                ,X.SymbolGraphicType AS SymbolGraphicType
                ,X.SymbolGraphicUrl AS SymbolGraphicUrl
                ,X.SymbolUrl AS SymbolUrl
                ,X.SymbolUsePhoto AS SymbolUsePhoto
                ,X.SymbolAlwaysShow AS SymbolAlwaysShow
               FROM 
                  (
                  SELECT 
                     1 AS CurrLangSort
                     ,@defaultLanguage AS CurrLangID
                     ,@defaultLanguageCode AS CurrLangCode
                  @selectLangBlock
                  FROM 
                      codeLanguage AS L 
                  WHERE 
                     L.LanguageID <> @defaultLanguage
                  ) AS LANG
                  CROSS JOIN codeEntry AS E 
                  INNER JOIN codeEntryText AS X ON E.EntryID = X.EntryID 
                     AND CurrLangID = X.LanguageID 
                  LEFT JOIN codeEntryText AS Y ON E.AliasEntryID = Y.EntryID 
                     AND CurrLangID = Y.LanguageID 
               WHERE E.CollID_FK IN (@collection)
                  AND E.IsProject = 0
                  AND E.Hidden = 0
                  AND E.Exportable = 1 
               ORDER BY CurrLangSort, E.FieldSort, E.TemplateSort" 
         ,
            // Export ExpGisCodeListAttrCode
            @"SELECT
                 E.SubEntryID AS CollObjectAttrID
                ,E.CodeValueID AS CollObjectAttrCodeID
                ,X.ValueLabel AS ValueLabel
                ,X.ValueDesc AS ValueDesc
                ,E.ValueSort AS ValueSort
                ,E.EuconCode AS EuconCode
                ,E.VarCode AS VarCode
                ,CY.ValFldName AS ObjectAttrField
                ,CZ.ValFldName AS ObjectAttrFieldSource
               FROM
                  (
                  SELECT 
                     1 AS CurrLangSort
                     ,@defaultLanguage AS CurrLangID
                     ,@defaultLanguageCode AS CurrLangCode
                  @selectLangBlock
                  FROM 
                      codeLanguage AS L 
                  WHERE 
                     L.LanguageID <> @defaultLanguage
                  ) AS LANG
                  INNER JOIN codeEntry AS E ON 1 = 1 
                  INNER JOIN codeEntryText AS X ON E.EntryID = X.EntryID 
                     AND CurrLangID = X.LanguageID
                  LEFT JOIN codeEntry AS CY ON CY.EntryID = X.EntryID 
                  LEFT JOIN codeEntry AS CZ ON CZ.EntryID = CY.AliasEntryID 
               WHERE E.CollID_FK = 1
                  AND E.IsProject = 0
                  AND E.Hidden = 0
                  AND E.CodeValueID > 0
                  AND E.Exportable = 1
               ORDER BY CurrLangSort, E.TemplateSort, E.ValueSort, E.CodeValueID"
         ,
            // Export ExpGisCodeListItemType
            @"SELECT
                 E.SubEntryID AS CollItemAttrID
                ,E.CodeValueID AS CollItemAttrCodeID
                ,X.ValueLabel AS ValueLabel
                ,X.ValueDesc AS ValueDesc
                ,E.ValueSort AS ValueSort
                ,E.EuconCode AS EuconCode
                ,E.VarCode AS VarCode
                ,CY.ValFldName AS ItemAttrField
               FROM
                  (
                  SELECT 
                     1 AS CurrLangSort
                     ,@defaultLanguage AS CurrLangID
                     ,@defaultLanguageCode AS CurrLangCode
                  @selectLangBlock
                  FROM 
                      codeLanguage AS L 
                  WHERE 
                     L.LanguageID <> @defaultLanguage
                  ) AS LANG
                  INNER JOIN codeEntry AS E ON 1 = 1 
                  INNER JOIN codeEntryText AS X ON E.EntryID = X.EntryID 
                     AND CurrLangID = X.LanguageID
                  LEFT JOIN codeEntry AS CY ON CY.EntryID = X.EntryID 
               WHERE E.CollID_FK = 3
                  AND E.IsProject = 0
                  AND E.Hidden = 0
                  AND E.CodeValueID > 0
                  AND E.Exportable = 1
               ORDER BY CurrLangSort, E.TemplateSort, E.ValueSort, E.CodeValueID"
         ,
            // Export ExpGisCodeListTaxon
            @"SELECT
                 E.SubEntryID AS TaxonAttrID
                ,E.CodeValueID AS TaxonAttrCodeID
                ,X.ValueLabel AS ValueLabel
                ,X.ValueDesc AS ValueDesc
                ,E.ValueSort AS ValueSort
                ,E.EuconCode AS EuconCode
                ,E.VarCode AS VarCode
                ,CY.ValFldName AS TaxonAttrField
               FROM
                  (
                  SELECT 
                     1 AS CurrLangSort
                     ,@defaultLanguage AS CurrLangID
                     ,@defaultLanguageCode AS CurrLangCode
                  @selectLangBlock
                  FROM 
                      codeLanguage AS L 
                  WHERE 
                     L.LanguageID <> @defaultLanguage
                  ) AS LANG
                  INNER JOIN codeEntry AS E ON 1 = 1 
                  INNER JOIN codeEntryText AS X ON E.EntryID = X.EntryID 
                     AND CurrLangID = X.LanguageID
                  LEFT JOIN codeEntry AS CY ON CY.EntryID = X.EntryID 
               WHERE E.CollID_FK = 5
                  AND E.IsProject = 0
                  AND E.Hidden = 0
                  AND E.CodeValueID > 0
                  AND E.Exportable = 1
               ORDER BY CurrLangSort, E.TemplateSort, E.ValueSort, E.CodeValueID"
         ,
            // Export ExpGisCodeListChildTaxon
            @"SELECT
                 E.SubEntryID AS ChildTaxonAttrID
                ,E.CodeValueID AS ChildTaxonAttrCodeID
                ,X.ValueLabel AS ValueLabel
                ,X.ValueDesc AS ValueDesc
                ,E.ValueSort AS ValueSort
                ,E.EuconCode AS EuconCode
                ,E.VarCode AS VarCode
                ,CY.ValFldName AS ChildTaxonAttrField
               FROM
                  (
                  SELECT 
                     1 AS CurrLangSort
                     ,@defaultLanguage AS CurrLangID
                     ,@defaultLanguageCode AS CurrLangCode
                  @selectLangBlock
                  FROM 
                      codeLanguage AS L 
                  WHERE 
                     L.LanguageID <> @defaultLanguage
                  ) AS LANG
                  INNER JOIN codeEntry AS E ON 1 = 1 
                  INNER JOIN codeEntryText AS X ON E.EntryID = X.EntryID 
                     AND CurrLangID = X.LanguageID
                  LEFT JOIN codeEntry AS CY ON CY.EntryID = X.EntryID 
               WHERE E.CollID_FK = 9
                  AND E.IsProject = 0
                  AND E.Hidden = 0
                  AND E.CodeValueID > 0
                  AND E.Exportable = 1
               ORDER BY CurrLangSort, E.TemplateSort, E.ValueSort, E.CodeValueID"
         ,
            // Export ExpGisCodeListParentTaxon
            @"SELECT
                 E.SubEntryID AS ParentTaxonAttrID
                ,E.CodeValueID AS ParentTaxonAttrCodeID
                ,X.ValueLabel AS ValueLabel
                ,X.ValueDesc AS ValueDesc
                ,E.ValueSort AS ValueSort
                ,E.EuconCode AS EuconCode
                ,E.VarCode AS VarCode
                ,CY.ValFldName AS ParentTaxonAttrField
               FROM
                  (
                  SELECT 
                     1 AS CurrLangSort
                     ,@defaultLanguage AS CurrLangID
                     ,@defaultLanguageCode AS CurrLangCode
                  @selectLangBlock
                  FROM 
                      codeLanguage AS L 
                  WHERE 
                     L.LanguageID <> @defaultLanguage
                  ) AS LANG
                  INNER JOIN codeEntry AS E ON 1 = 1 
                  INNER JOIN codeEntryText AS X ON E.EntryID = X.EntryID 
                     AND CurrLangID = X.LanguageID
                  LEFT JOIN codeEntry AS CY ON CY.EntryID = X.EntryID 
               WHERE E.CollID_FK = 10
                  AND E.IsProject = 0
                  AND E.Hidden = 0
                  AND E.CodeValueID > 0
                  AND E.Exportable = 1
               ORDER BY CurrLangSort, E.TemplateSort, E.ValueSort, E.CodeValueID"
         ,
            // Export ExpGisCodeListTaxonType
            @"SELECT 
                  TaxonTypeID, 
                  TaxonTypeName 
               FROM taxonomyType
               ORDER BY SortOrder"
         ,
            // Export ExpGisCodeAttrCode
            @"SELECT
                 E.SubEntryID AS ParentTaxonAttrID
                ,E.CodeValueID AS ParentTaxonAttrCodeID
                ,X.ValueLabel AS ValueLabel
                ,X.ValueDesc AS ValueDesc
                ,E.ValueSort AS ValueSort
                ,E.EuconCode AS EuconCode
                ,E.VarCode AS VarCode
                ,CY.ValFldName AS ParentTaxonAttrField
               FROM
                  (
                  SELECT 
                     1 AS CurrLangSort
                     ,@defaultLanguage AS CurrLangID
                     ,@defaultLanguageCode AS CurrLangCode
                  @selectLangBlock
                  FROM 
                      codeLanguage AS L 
                  WHERE 
                     L.LanguageID <> @defaultLanguage
                  ) AS LANG
                  INNER JOIN codeEntry AS E ON 1 = 1 
                  INNER JOIN codeEntryText AS X ON E.EntryID = X.EntryID 
                     AND CurrLangID = X.LanguageID
                  LEFT JOIN codeEntry AS CY ON CY.EntryID = X.EntryID 
               WHERE E.CollID_FK = 10
                  AND E.IsProject = 0
                  AND E.Hidden = 0
                  AND E.CodeValueID > 0
                  AND E.Exportable = 1
               ORDER BY CurrLangSort, E.TemplateSort, E.ValueSort, E.CodeValueID"
         };

         // DataSet is read right after this call, and fileName is applied only at the end.
         base.CreateFile(null, cleanQuotes);

         // Without base data there are no IDs to pass on, so nothing is written and any existing
         // file at fileName stays as it is.
         if (DataSet == null)
            return;

         // get collID list
         DataTable tableList = this.DataSet.Tables[0];
         // The indexer returns null when the table has no such column, and row[null] then throws.
         // DataColumnCollection falls back to a case-insensitive match when no exact-case name
         // exists.
         DataColumn dataColumn_collID = tableList.Columns["collID"];
         string collIdList = string.Empty;

         // Builds the IN list in row order: rows with collID 4, 7 and 12 give "4,7,12". Duplicates
         // are kept, and a table with no rows leaves the list empty.
         foreach (DataRow row in tableList.Rows)
         {
            string collID = Field.ToString(row[dataColumn_collID]);

            // A comma is added only once the list already has content, which keeps a separator off
            // the front.
            if (collIdList.Length > 0)
               collIdList += ",";

            collIdList += collID;
         }

         // run the SQL Script and get the results in a DataSet
         DataSet dataSet = DbExport.RunSelectScript(DbSettings, SqlTexts, collIdList);

         // check results
         if (dataSet == null || dataSet.Tables.Count == 0)
            return;

         // The enum substitution below assigns into existing rows, and assigning to a read-only
         // column throws ReadOnlyException, so ReadOnly is cleared first.
         EnableColumnUpdate(dataSet);

         // format export dataa before creating file
         DataTable tblAttrType = dataSet.Tables["ExpGisCodeListAttrCode"];
         // Only the first row of that table is rewritten. A missing or empty table skips the step.
         if (tblAttrType != null && tblAttrType.Rows.Count > 0)
         {
            DataRow row = tblAttrType.Rows[0];

            // The stored number goes through Convert.ToInt32, and the matching GeoDatumType member
            // name is written back into the same column; CoordFormatType is handled the same way.
            // Enum.GetName returns null for a number that is not a defined member.
            string columnName = "GeoDatumType";
            object value = row[columnName];

            if (Field.HasValue(value))
               row[columnName] = Enum.GetName(typeof(GeoDatumType),  Convert.ToInt32(value));

            columnName = "CoordFormatType";
            value = row[columnName];

            if (Field.HasValue(value))
               row[columnName] = Enum.GetName(typeof(CoordFormatType),  Convert.ToInt32(value));
         }

         // Runs after the enum substitution and before saving. It returns at once unless
         // LangConfig.UseMultiLanguage is set.
         UseDefaultLanguageValues(dataSet);

         // get extension in lower case
         string extension = Path.GetExtension(fileName).ToLowerInvariant();

         // check if single or multiple file output
         if (extension == ".zip")
            SaveDataSetZip(dataSet, fileName);
         else
         {
            // select directory
            string directory = Path.GetDirectoryName(fileName);
            // save in multiple files
            SaveDataSetFiles(dataSet, directory, extension);
         }
      }

      /// <summary>
      /// A dataFile of "codes.csv" becomes "codes.zip" before the base builds the temp path, so
      /// passing the result to CreateFile selects the archive branch.
      /// </summary>
      public override string GetTempFileName(string tempDirectory, string dataFile)
      {
         dataFile = Path.ChangeExtension(dataFile, ".zip");

         return base.GetTempFileName (tempDirectory, dataFile);
      }

      /// <summary>
      /// Clears ReadOnly on each column of each table so later code can overwrite values in place.
      /// Repeated calls change nothing.
      /// </summary>
      public static void EnableColumnUpdate(DataSet dataSet)
      {
         foreach (DataTable dataTable in dataSet.Tables)
         {
            foreach (DataColumn dataColumn in dataTable.Columns)
            {
               if (dataColumn.ReadOnly)
                  dataColumn.ReadOnly = false;
            }
         }
      }

      /// <summary>
      /// Applies ReportUtility.UseDefaultLanguageValues to every row of every table, only when
      /// LangConfig.UseMultiLanguage is set. Otherwise the DataSet is left untouched, read-only
      /// flags included.
      /// </summary>
      public static void UseDefaultLanguageValues(DataSet dataSet)
      {
         if (!LangConfig.UseMultiLanguage)
            return;

         foreach (DataTable dataTable in dataSet.Tables)
         {
            // Unlocks columns itself as well, so callers need not call EnableColumnUpdate first.
            foreach (DataColumn dataColumn in dataTable.Columns)
            {
               if (dataColumn.ReadOnly)
                  dataColumn.ReadOnly = false;
            }

            foreach (DataRow dataRow in dataTable.Rows)
            {
               ReportUtility.UseDefaultLanguageValues(dataRow);
            }
         }
      }

      /// <summary>
      /// Writes each table to the path directory plus TableName plus extension, via
      /// DbExport.CreateFile. A table ExpGisCodeListTaxon with ".csv" becomes
      /// ExpGisCodeListTaxon.csv in that directory.
      /// </summary>
      static void SaveDataSetFiles(DataSet dataSet, string directory, string extension)
      {
         for (int tableNo = 0; tableNo < dataSet.Tables.Count; tableNo++)
         {
            DataTable table = dataSet.Tables[tableNo];

            // create full file path
            string path = Path.Combine(directory, table.TableName + extension);
            // create file
            DbExport.CreateFile(table, path);
         }
      }

      /// <summary>
      /// Deletes any existing file at filePath first. Each table then becomes a CSV named after the
      /// table in the system temp directory, every CSV is added at the archive root, and the
      /// archive is saved to filePath.
      /// </summary>
      static void SaveDataSetZip(DataSet dataSet, string filePath)
      {
         // check of file already exists
         if (File.Exists(filePath))
            File.Delete(filePath);

         using (ZipFile zipFile = new ZipFile())
         {
            // Zip64 extensions are used only when sizes or entry counts exceed the classic zip
            // limits.
            zipFile.UseZip64WhenSaving = Zip64Option.AsNecessary;
            zipFile.BufferSize = 0x80000; // 512k work buffer

            // Holds every temp file created, so the finally block can dispose of those made before
            // a failure too.
            List<TempFile> tempFileList = new List<TempFile>();

            try
            {
            for (int tableNo = 0; tableNo < dataSet.Tables.Count; tableNo++)
            {
               DataTable table = dataSet.Tables[tableNo];

               // create temporary data file
               TempFile tempFile = new TempFile(Path.Combine(Path.GetTempPath(), table.TableName + ".csv"));
               // Registered before the CSV is written, so a failure inside TableToCsvFile still
               // leaves this file in the list for disposal.
               tempFileList.Add(tempFile);

               // write table to file
               ReportUtility.TableToCsvFile(table, tempFile.Path, true);

               // add file to zip archive
               zipFile.AddFile(tempFile.Path, String.Empty);
            }

            // A value of -1 turns off DotNetZip's parallel deflate, so entries are compressed on
            // one thread.
            zipFile.ParallelDeflateThreshold = -1;
            // DotNetZip reads files added with AddFile only when Save runs, so the temp CSVs must
            // still exist here. That is why they are disposed of in the finally block, after Save.
            zipFile.Save(filePath);
            }
            finally
            {
            // dispose temp files
            foreach(TempFile tempFile in tempFileList)
            {
               // Runs even if writing a file or Save throws.
               tempFile.Dispose(); 
            }
            }
         }
      }
      #endregion
   }
}
