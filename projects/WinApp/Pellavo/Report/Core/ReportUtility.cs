/*
 * Static helpers for reports built on ADO.NET DataTables. Some widen a table with columns from a
 * pivot or parent-group table, and some copy values across by key or by row. Others join distinct
 * key values into one delimited string or write a table as quoted TSV or CSV to a string or UTF-8
 * file. The multi-language helpers split values into per-language columns or reduce them to one
 * language, and do nothing unless LangConfig.UseMultiLanguage is set. The rest combine restriction
 * levels and join project and team data. Each column-adding method returns the names that its
 * matching copy method takes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;

using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace Pellavo.Report.Core
{
    public static class ReportUtility
    {

        #region Per la gestione di tabelle pivot
        /// <summary>
        /// Aggiunge a una tabella tutte le colonne di un'altra tabella non ancora presenti
        /// </summary>
        /// <param name="tblSource">Sorgente delle colonne</param>
        /// <param name="tblDest">Destinazione, dove aggiungere le colonne</param>
        /// <returns>Lista contenente le colonne aggiunte</returns>
        public static List<String> AddPivotColumns(DataTable tblSource, DataTable tblDest)
        {
            // Only names newly added to tblDest are returned, so CopyPivotValues later copies just
            // those; a null source gives an empty list and leaves tblDest unchanged.
            List<String> cols = new List<String>();
            if (tblSource == null)
                return cols;

            // Inserisce tutte le colonne della tabella in una collezione
            List<String> lstSource = new List<string>();
            // Names are sorted first so new columns land in tblDest in name order;
            // List<string>.Sort compares with the current culture.
            foreach (DataColumn colSource in tblSource.Columns)
                lstSource.Add(colSource.ColumnName);

            // Ordina le colonne per nome
            lstSource.Sort();

            DataColumn colNew;
            foreach (string colName in lstSource)
            {
                colNew = tblSource.Columns[colName];

                // A column already present is left as is even if its DataType differs; a new one
                // copies only name and type, not constraints or defaults.
                if (!tblDest.Columns.Contains(colNew.ColumnName))
                {
                    cols.Add(colNew.ColumnName);
                    tblDest.Columns.Add(colNew.ColumnName, colNew.DataType);
                }
            }

            return cols;
        }

        /// <summary>
        /// Copia il valore delle colonne in una lista da una riga in un'altra
        /// </summary>
        /// <param name="tblSource">Tabella che contiene il valore delle colonne da copiare</param>
        /// <param name="rwDest">Riga dove copiare le colonne</param>
        /// <param name="key">Chiave da utilizzare per la ricerca nella tabella sorgente</param>
        /// <param name="cols">Lista di colonne da copiare</param>
        /// <remarks>ATTENZIONE: si presuppone che tutte le colonne in 'cols' esistano sia in 'tblSource' che nella tabella di 'rwDest'</remarks>
        public static void CopyPivotValues(DataTable tblSource, DataRow rwDest, Object key, List<string> cols)
        {
            if (tblSource == null)
                return;

            // Rows.Find searches by tblSource's primary key, so the table must have one matching
            // key's type; a key with no row leaves rwDest unchanged.
            DataRow rwSource = tblSource.Rows.Find(key);
            if (rwSource == null)
                return;

            foreach (string col in cols)
                rwDest[col] = rwSource[col];
        }
        #endregion


        #region Per la gestione di tabelle parent-group
        public static List<String> AddParentGroupColumns(DataTable tblSource, DataTable tblDest, Boolean addAll)
        {
            List<String> cols = new List<String>();
            if (tblSource == null)
                return cols;

            foreach (DataColumn colSource in tblSource.Columns)
            {
                // tID is never listed or added, so CopyParentGroupValues cannot overwrite the
                // destination row's own ID.
                if (colSource.ColumnName == TX.T("Label.tID"))
                    continue;


                if (!tblDest.Columns.Contains(colSource.ColumnName))
                {
                    // With addAll false nothing in tblDest changes; only columns both tables share
                    // are listed.
                    if (!addAll)
                        continue;

                    tblDest.Columns.Add(colSource.ColumnName, colSource.DataType);
                }
                else
                {
                    // Removing and re-adding discards the column's existing values and moves it to
                    // the end of tblDest's columns, now with the source type.
                    if (addAll)
                    {
                        tblDest.Columns.Remove(colSource.ColumnName);
                        tblDest.Columns.Add(colSource.ColumnName, colSource.DataType);
                    }
                }
                cols.Add(colSource.ColumnName);
            }
            return cols;
        }

        public static void CopyParentGroupValues(DataRow rwSource, DataRow rwDest, List<string> cols)
        {
            // Either row missing is a silent no-op; every name in cols must exist in both rows'
            // tables.
            if (rwSource == null || rwDest == null)
                return;

            foreach (string col in cols)
                rwDest[col] = rwSource[col];
        }
        #endregion

        #region Per la costruzione dei links a partire da valori in tabella
        public static string KeysToString(DataTable tblSource, DataColumn colKey, string valueSep)
        {
            if (tblSource == null)
                return null;

            // ToTable(true, ...) yields the distinct key values among rows visible through
            // DefaultView, so its row filter applies.
            DataTable tbl = tblSource.DefaultView.ToTable(true, new string[] { colKey.ColumnName });

            if (tbl.Rows.Count == 0)
                return null;

            // More than 1000 distinct keys give String.Empty, unlike the null returned for a null
            // table, no rows or no usable values.
            if (tbl.Rows.Count > 1000)
                return String.Empty;

            StringBuilder sb = new StringBuilder(tbl.Rows.Count * 5);
            for (int i = 0; i < tbl.Rows.Count; i++)
            {
                // Example: keys 3, 5, 5 with separator ", " give distinct rows 3 and 5, building
                // "3, 5, "; the trailing separator is cut below, leaving "3, 5".
                if (Field.HasValue(tbl.Rows[i][0]))
                    sb.Append(tbl.Rows[i][0].ToString() + valueSep);
            }
            if (sb.Length == 0)
                return null;

            sb.Remove(sb.Length - valueSep.Length, valueSep.Length);
            return sb.ToString();
        }
        #endregion

        #region Per il salvataggio dei report in diversi formati e lo scaricamento massivo di dati
        public static String TableToTsvString(DataTable tbl)
        {
            return TableToTsvString(tbl, true);
        }

        /// <summary>
        /// Each value is quoted and embedded quotes are doubled, as in the file version; rows
        /// follow the DefaultView, so its sort and filter apply.
        /// </summary>
        public static String TableToTsvString(DataTable tbl, Boolean includeHeader)
        {
            StringBuilder sb = new StringBuilder();
            Int32 i = 0;

            // i counts values written on the current line so a tab goes only between them; it
            // restarts at 0 for each data row.
            if (includeHeader)
            {
                foreach (DataColumn col in tbl.Columns)
                {
                    if (i > 0)
                        sb.Append('\t');
                    sb.Append(col.ColumnName);
                    i++;
                }
                sb.Append(System.Environment.NewLine);
            }

            foreach (DataRowView rw in tbl.DefaultView)
            {
                i = 0;
                DataRow row = rw.Row;
                foreach (DataColumn col in tbl.Columns)
                {
                    if (i > 0)
                        sb.Append('\t');
                    // A value He said "hi" is written as "He said ""hi""", so embedded quotes,
                    // tabs and line breaks stay inside one field.
                    sb.Append('"' + Field.ToString(row[col]).Replace("\"", "\"\"") + '"');
                    i++;
                }
                sb.Append(System.Environment.NewLine);
            }

            return sb.ToString();
        }

        public static String TableToCsvString(DataTable tbl)
        {
            return TableToCsvString(tbl, true);
        }

        /// <summary>
        /// Same layout as TableToTsvString with a comma between values; header names are not
        /// quoted, data values are.
        /// </summary>
        public static String TableToCsvString(DataTable tbl, Boolean includeHeader)
        {
            StringBuilder sb = new StringBuilder();
            Int32 i = 0;

            if (includeHeader)
            {
                foreach (DataColumn col in tbl.Columns)
                {
                    if (i > 0)
                        sb.Append(',');
                    sb.Append(col.ColumnName);
                    i++;
                }
                sb.Append(System.Environment.NewLine);
            }

            foreach (DataRowView rw in tbl.DefaultView)
            {
                i = 0;
                DataRow row = rw.Row;
                foreach (DataColumn col in tbl.Columns)
                {
                    if (i > 0)
                        sb.Append(',');
                    sb.Append('"' + Field.ToString(row[col]).Replace("\"", "\"\"") + '"');
                    i++;
                }
                sb.Append(System.Environment.NewLine);
            }

            return sb.ToString();
        }

        public static void TableToTsvFile(DataTable tbl, string fileName)
        {
            TableToTsvFile(tbl, fileName, true);
        }

        public static void TableToTsvFile(DataTable tbl, string fileName, Boolean includeHeader)
        {
            StringBuilder sb = new StringBuilder();
            Int32 i;

            // FileMode.Create replaces any existing file, and Encoding.UTF8 makes the writer emit
            // a byte-order mark first; the usings close both even if a row throws.
            using (FileStream f = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                using (StreamWriter sw = new StreamWriter(f, Encoding.UTF8))
                {
                    i = 0;

                    if (includeHeader)
                    {
                        foreach (DataColumn col in tbl.Columns)
                        {
                            if (i > 0)
                                sb.Append('\t');
                            sb.Append(col.ColumnName);
                            i++;
                        }
                        sb.Append(System.Environment.NewLine);

                        sw.Write(sb.ToString());
                        sb = new StringBuilder();
                    }

                    // Each row is written as soon as it is built and the builder replaced, so only
                    // one row's text is held at a time.
                    foreach (DataRowView rw in tbl.DefaultView)
                    {
                        i = 0;
                        DataRow row = rw.Row;
                        foreach (DataColumn col in tbl.Columns)
                        {
                            if (i > 0)
                                sb.Append('\t');
                            sb.Append('"' + Field.ToString(row[col]).Replace("\"", "\"\"") + '"');
                            i++;
                        }
                        sb.Append(System.Environment.NewLine);

                        sw.Write(sb.ToString());
                        sb = new StringBuilder();
                    }
                }
            }
        }

        public static void TableToCsvFile(DataTable tbl, string fileName)
        {
            TableToCsvFile(tbl, fileName, true);
        }

        /// <summary>
        /// Same as TableToTsvFile with commas between values.
        /// </summary>
        public static void TableToCsvFile(DataTable tbl, string fileName, Boolean includeHeader)
        {
            StringBuilder sb = new StringBuilder();
            Int32 i;

            using (FileStream f = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                using (StreamWriter sw = new StreamWriter(f, Encoding.UTF8))
                {
                    i = 0;

                    if (includeHeader)
                    {
                        foreach (DataColumn col in tbl.Columns)
                        {
                            if (i > 0)
                                sb.Append(',');
                            sb.Append(col.ColumnName);
                            i++;
                        }
                        sb.Append(System.Environment.NewLine);

                        sw.Write(sb.ToString());
                        sb = new StringBuilder();
                    }

                    foreach (DataRowView rw in tbl.DefaultView)
                    {
                        i = 0;
                        DataRow row = rw.Row;
                        foreach (DataColumn col in tbl.Columns)
                        {
                            if (i > 0)
                                sb.Append(',');
                            sb.Append('"' + Field.ToString(row[col]).Replace("\"", "\"\"") + '"');
                            i++;
                        }
                        sb.Append(System.Environment.NewLine);

                        sw.Write(sb.ToString());
                        sb = new StringBuilder();
                    }
                }
            }
        }
        #endregion


        #region Per la gestione della multilingua nei report
        public static void AddLanguageColumns(DataColumn col)
        {
            if (!LangConfig.UseMultiLanguage)
                return;

            DataTable tbl = col.Table;
            int start = col.Ordinal;

            // Columns are added only for the second and later languages in the '|' list. Example:
            // col Name at ordinal 2 with it|en|de gets Name+LangSep+en at 3 and Name+LangSep+de at
            // 4.
            string[] langs = LangConfig.Languages.Split(new char[] { '|' });
            string colNameLang;
            string colName = col.ColumnName;

            for (int i = 1; i < langs.Length; i++)
            {
                colNameLang = colName + TX.T("Label.LangSep") + langs[i];

                // An existing language column is skipped without advancing start, so the next new
                // one goes right after the last inserted.
                if (!tbl.Columns.Contains(colNameLang))
                {
                    tbl.Columns.Add(colNameLang, col.DataType).SetOrdinal(++start);
                }
            }
        }

        public static void ParseLanguageValue(DataRow row, DataColumn col)
        {
            if (!LangConfig.UseMultiLanguage)
                return;

            object value = row[col];
            if (!LangHandler.LangContainsMultiple(value))
                return;

            List<LangItem> vals = LangHandler.EditValueToList(value);
            for (int i = 0; i < vals.Count; i++)
            {
                if (vals[i].Value.Length == 0)
                    continue;

                // The first list item goes into col itself, later items into their language
                // columns when the table has them; items with empty text are skipped.
                if (i == 0)
                {
                    row[col] = vals[i].Value;
                }
                else
                {
                    string colName = col.ColumnName + TX.T("Label.LangSep") + vals[i].Code;
                    if (row.Table.Columns.Contains(colName))
                        row[colName] = vals[i].Value;
                }
            }
        }

        /// <summary>
        /// Replaces each multi-language value in the row with the text LangHandler.GetDefaultText
        /// picks; other values are left alone.
        /// </summary>
        public static void UseDefaultLanguageValues(DataRow row)
        {
            if (!LangConfig.UseMultiLanguage)
                return;

            int colCount = row.Table.Columns.Count;
            Object valueCol;
            Object dfltVal;

            for (int i = 0; i < colCount; i++)
            {
                valueCol = row[i];
                if (LangHandler.LangContainsMultiple(valueCol))
                {
                    dfltVal = LangHandler.GetDefaultText(valueCol);
                    if (!valueCol.Equals(dfltVal))
                        row[i] = dfltVal;
                }
            }
        }

        /// <summary>
        /// Same as the overload above but passes langCodePreferred to GetDefaultText; LblOrder003
        /// calls it with the Label.locale text.
        /// </summary>
        public static void UseDefaultLanguageValues(DataRow row, string langCodePreferred)
        {
            if (!LangConfig.UseMultiLanguage)
                return;

            int colCount = row.Table.Columns.Count;
            Object valueCol;
            Object dfltVal;

            for (int i = 0; i < colCount; i++)
            {
                valueCol = row[i];
                if (LangHandler.LangContainsMultiple(valueCol))
                {
                    dfltVal = LangHandler.GetDefaultText(valueCol, langCodePreferred);
                    if (!valueCol.Equals(dfltVal))
                        row[i] = dfltVal;
                }
            }
        }
        #endregion


        #region Utilità varie
        /// <summary>
        /// Returns the strictest of the three restrictions, comparing by enum value; missing values
        /// are ignored and all missing gives Allowed.
        /// </summary>
        public static RestrictType RestrictionCombined(Object taxonRestrict, Object accRestrict, Object itemRestrict)
        {
            // Example: taxon 1, accession missing, item 2 returns the member with value 2; a later
            // value replaces rest only when greater, so argument order does not change the result.
            RestrictType rest = RestrictType.Allowed;

            if (Field.HasValue(taxonRestrict))
                rest = (RestrictType)Convert.ToInt32(taxonRestrict);

            if (Field.HasValue(accRestrict))
            {
                RestrictType accRest = (RestrictType)Convert.ToInt32(accRestrict);
                if (accRest > rest)
                    rest = accRest;
            }

            if (Field.HasValue(itemRestrict))
            {
                RestrictType itemRest = (RestrictType)Convert.ToInt32(itemRestrict);
                if (itemRest > rest)
                    rest = itemRest;
            }

            return rest;
        }

        public static Object RestrictionText(Object restrict)
        {
            // Missing or zero gives DBNull; any other number gives its enum member name, or null
            // from Enum.GetName if no member has that value.
            if (Field.HasValue(restrict) && Convert.ToInt32(restrict) != 0)
                return Enum.GetName(typeof(RestrictType), restrict);
            else
                return Convert.DBNull;
        }

        /// <summary>
        /// Indica se almeno un campo nella riga contiene un valore valido
        /// </summary>
        public static Boolean RowHasValues(DataRow row)
        {
            // Stops at the first column with a value; a row with none, or a table with no columns,
            // gives false.
            Boolean res = false;
            int colCount = row.Table.Columns.Count;
            Object valueCol;

            for (int i = 0; i < colCount; i++)
            {
                valueCol = row[i];
                if (Field.HasValue(valueCol))
                {
                    res = true;
                    break;
                }
            }
            return res;
        }

        public static String GetProjectCodes(ProjectTable tblProject, String projectIDs, Boolean noPublish)
        {
            if (String.IsNullOrEmpty(projectIDs))
                return null;

            ProjectTableRow rwPro = null;
            // Empty entries are dropped; each other entry must parse with Convert.ToInt32 or a
            // FormatException is thrown, and IDs with no project row are skipped.
            String[] prjs = projectIDs.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            String projCodes = String.Empty;

            foreach (String projId in prjs)
            {
                rwPro = tblProject.FindByProjectID(Convert.ToInt32(projId));
                if (rwPro != null)
                {
                    // noPublish true leaves out projects whose ValPublish equals 0. Example:
                    // "4,,7" where project 4 has ValPublish 1 and project 7 has 0 returns only the
                    // code of 4.
                    if (!rwPro.ValPublish.Equals(0) || !noPublish)
                    {
                        if (projCodes.Length > 0)
                            projCodes += TX.T("Label.ValueSep");
                        projCodes += Field.ToString(rwPro.ValProjectCode);
                    }
                }
            }

            // When no project passes, null is returned rather than an empty string.
            if (projCodes.Length > 0)
                return projCodes;

            return null;
        }

        /// <summary>
        /// Same parsing and publish filter as GetProjectCodes, joining project names.
        /// </summary>
        public static String GetProjectNames(ProjectTable tblProject, String projectIDs, Boolean noPublish)
        {
            if (String.IsNullOrEmpty(projectIDs))
                return null;

            ProjectTableRow rwPro = null;
            String[] prjs = projectIDs.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            String projNames = String.Empty;

            foreach (String projId in prjs)
            {
                rwPro = tblProject.FindByProjectID(Convert.ToInt32(projId));
                if (rwPro != null)
                {
                    if (!rwPro.ValPublish.Equals(0) || !noPublish)
                    {
                        if (projNames.Length > 0)
                            projNames += TX.T("Label.ValueSep");
                        projNames += Field.ToString(rwPro.ValProjectName);
                    }
                }
            }

            if (projNames.Length > 0)
                return projNames;

            return null;
        }

        /// <summary>
        /// Same parsing and publish filter as GetProjectCodes, joining ValRespPerson values.
        /// </summary>
        public static String GetProjectRespPerson(ProjectTable tblProject, String projectIDs, Boolean noPublish)
        {
            if (String.IsNullOrEmpty(projectIDs))
                return null;

            ProjectTableRow rwPro = null;
            String[] prjs = projectIDs.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            String projResp = String.Empty;

            foreach (String projId in prjs)
            {
                rwPro = tblProject.FindByProjectID(Convert.ToInt32(projId));
                if (rwPro != null)
                {
                    if (!rwPro.ValPublish.Equals(0) || !noPublish)
                    {
                        if (projResp.Length > 0)
                            projResp += TX.T("Label.ValueSep");
                        projResp += Field.ToString(rwPro.ValRespPerson);
                    }
                }
            }

            if (projResp.Length > 0)
                return projResp;

            return null;
        }

        public static String GetTeamLinks(DbSettings dbSettings, Object teamID)
        {
            if (teamID == null || teamID == Convert.DBNull)
                return null;

            String links = String.Empty;
            TeamLink01View tblLink = new TeamLink01View();
            // The row is never added to tblLink; it only carries the team ID that SeekDataDirect
            // receives with the SortSeq column name, and the rows found are read from tblLink.
            TeamLink01ViewRow row = tblLink.NewRow();
            row.ValTeamID = teamID;

            DataSetRules.SeekDataDirect(dbSettings, tblLink, row, tblLink.ColSortSeq.ColumnName);
            // URLs are joined with the ValueSep text in the order tblLink holds them; no URLs give
            // null.
            foreach (TeamLink01ViewRow rw in tblLink)
            {
                if (links.Length > 0)
                    links += TX.T("Label.ValueSep");
                links += Field.ToString(rw.ValURL);
            }

            if (links.Length == 0)
                links = null;

            return links;
        }
        #endregion
    }
}
