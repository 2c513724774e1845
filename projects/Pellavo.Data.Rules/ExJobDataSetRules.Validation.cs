/*
 * Validates an ExJob data set after the base rules have run. Each table except the job table is
 * scanned for rows with errors: each such row gets an error item status, and the first job row is
 * set to error status. Column errors are collected under a padded position number, then
 * BuildErrorReport turns them into a sorted, capped report. That report is appended to the job
 * row's status info, with table names shortened by TranslateTableName. The same partial class also
 * holds a license check, a store-change notifier and IdMappings, whose ordered dictionaries pair
 * column values of the rows that are not deleted, position by position.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Text;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
    public partial class ExJobDataSetRules : DataSetRules
    {
        /// <summary>
        /// Führt die Gültigkeitsprüfungen des Datensets vom Typ ExJob aus.
        /// </summary>
        /// <param name="dsBase">Das zu prüfende Datenset vom Typ ExJob.</param>
        public override void Validate(DataSet dsBase)
        {
            base.Validate(dsBase);

            // dsBase must be an ExJobDataSet; with any other type the as-cast yields null and the
            // first member access below throws a NullReferenceException.
            ExJobDataSet dsEx = dsBase as ExJobDataSet;

            // Validiert Feldinhalte in den Tabellen und markiert die fehlerhaften Datensätze mit
            // entsprechenden Fehlerstatus.
            {
                string strStatus;
                
                // A NameValueCollection keeps several values under one key, so all column errors
                // that share a position number end up on a single report line, including errors
                // from different tables.
                NameValueCollection valErrList = new NameValueCollection();
                // The source-row and item-status column names are taken from ExCollObjectTable but
                // are used on every scanned table, so each table that has row errors must contain
                // columns of the same names or the row indexer throws.
                string strColName = dsEx.ExCollObjectTable.ColExSourceRow.ColumnName;
                string strColStatus = dsEx.ExCollObjectTable.ColExItemStatus.ColumnName;

                foreach (DataTable dtEx in dsEx.Tables)
                {
                    // Die Tabelle ExJob wird hier ausgenommen, da sie bereits vor Aufruf der Validate-Methode bestückt wurde.
                    if (dtEx != dsEx.ExJobTable)
                    {
                        // The shortened name is computed once per table because it is reused in
                        // every message of that table.
                        string strTable = TranslateTableName(dtEx.TableName);
                        DataRow[] arrErrRw = dtEx.GetErrors();

                        // Any error in any scanned table marks the whole job as failed; this needs
                        // at least one row in ExJobTable.
                        if (arrErrRw.Length > 0)
                            dsEx.ExJobTable[0].ValExJobStatus = ExJobStatusType.Error;

                        // The position value is left-padded to five characters so that the later
                        // key sort puts "   12" before "  100", giving numeric order for positions
                        // of up to five digits.
                        foreach (DataRow rw in arrErrRw)
                        {

                            // Hole Positionsnummer aus verknüpftem Ex-Export (PP-Beleg)
                            string strPos = Field.ToString(rw[strColName]).PadLeft(5);

                            // Columns whose names end in "Desc" are skipped, so they never produce
                            // a report entry, although the row is still marked as an error.
                            foreach (DataColumn col in rw.GetColumnsInError())
                            {
                                if (!col.ColumnName.EndsWith("Desc"))
                                {
                                    valErrList.Add(strPos,
                                        "Tabelle=" + strTable + "; " +
                                        "Feld=" + col.ColumnName + "; " +
                                        "Inh=" + Field.ToString(rw[col]) + " => " +
                                        rw.GetColumnError(col));
                                }
                            }
                            
                            // The error status is set even when every error column of the row was
                            // skipped, so the row is flagged without a report line.
                            rw[strColStatus] = ExItemStatusType.Error;
                        }
                    }
                }

                // Vorhandene Status-Infos ermitteln
                if (valErrList.Count > 0)
                {
                    // The report is built only when at least one message was collected, so a clean
                    // run leaves the existing status info untouched.
                    string strErrText = BuildErrorReport(Resources.Ex_FIELDERR, valErrList);

                    // Neue Status-Infos generieren
                    strStatus = Field.ToString(dsEx.ExJobTable[0].ValStatusInfo);

                    // Earlier status text is kept and separated from the new report by a blank
                    // line; if it is empty, the report starts the text directly.
                    if (strStatus.Length > 0)
                        strStatus += Environment.NewLine + Environment.NewLine;

                    dsEx.ExJobTable[0].ValStatusInfo = strStatus + strErrText + Environment.NewLine;
                }
            }
        }

        /// <summary>
        /// Gibt den Tabellennamen ohne führenden Prefix zurück. Dabei erfolgt noch
        /// eine Ersetzung des zu inkompatiblen WH4-Nummerierungsschema. Alle WH4-Port-Tabellen
        /// werden demnach auf die korrespondierenden WH5-Namen abgebildet.
        /// z.Bsp.: PPTabellenName => TabellenName, DEFDossier38Version => Postversion.
        /// </summary>
        /// <param name="tablename">Der Tabellenname aus der Collaboration.xml.</param>
        /// <returns>Der angepasste Tabellenname.</returns>
        string TranslateTableName(string tablename)
        {
            // Strip prefix
            if (tablename.StartsWith("PP"))
                tablename = tablename.Substring(2);

            // Use name alias to handle nomenclature conflicts
            //***WH4-Port***
            // Worknummer im Kopfdatensatz wördlich abgebildet
            if (tablename.Equals("DocHeader"))
                return "Work";
            // Baugruppenbeleg
            if (tablename.Equals("SubAssemblyHeader"))
                return "BGBeleg";
            // Bauzeichenheft
            if (tablename.Equals("ConstructionWorkflow"))
                return "ConstrPlan";
            // Bauzeichenheft - Versionen
            if (tablename.Equals("ConstructionWorkflowVersion"))
                return "ConstrPlanVersion";
            // 7
            if (tablename.Equals("Dossier7AttachmentVersion"))
                return "Postversion";
            // 13
            if (tablename.Equals("Dossier13DesignerFilmDetail"))
                return "AnzahlFilme";
            // 14
            if (tablename.Equals("Dossier14OutputDevicePlanningDetail"))
                return "Ausgabeplanung";
            // 18
            if (tablename.Equals("Dossier18PrinterPlanningDetail"))
                return "Druckerplanung";
            // 21
            if (tablename.Equals("Dossier21DocumentationVersion"))
                return "Dokuversion";
            // 36
            if (tablename.Equals("Dossier36BreakdownVersion"))
                return "AUFversion";
            // 37
            if (tablename.Equals("Dossier37KOVPartlist"))
                return "KOVteilliste";
            // 38
            if (tablename.Equals("Dossier38Version"))
                return "AGVersion";
            // 38
            if (tablename.Equals("Dossier38Poleposition"))
                return "AGPosition";
            // 38
            if (tablename.Equals("Dossier38PoleMaterialListVersion"))
                return "AGTuelliste";
            // 38
            if (tablename.Equals("Dossier38Module"))
                return "AGBaustein";
            // 38
            if (tablename.Equals("Dossier38Device"))
                return "AGGeraet";
            // 38
            if (tablename.Equals("Dossier38InputLine"))
                return "AGDrahtInput";
            // 38
            if (tablename.Equals("Dossier38InOutLinePart"))
                return "AGDrahtInputai";
            // 38
            if (tablename.Equals("Dossier38InputLinePart"))
                return "AGDrahtInputa";

            // Names without an alias come back with only the leading "PP" removed, for example
            // "PPFoo" becomes "Foo", while "PPDocHeader" becomes "DocHeader" and then "Work". Both
            // the prefix test and the alias tests are case-sensitive.
            return tablename;
        }

        /// <summary>
        /// Erstellt einen Inhalt für den Statustext mit allen Fehlern, die bei der Überprüfung des Inhalts
        /// mit den definierten Spezifikationen auftretet.
        /// </summary>
        /// <param name="title">Der einleitende Text in den Statustext.</param>
        /// <param name="errList">Alle Ausgabeeinträge.</param>
        /// <returns>Der erstelle Statustext.</returns>
        static string BuildErrorReport(string title, NameValueCollection errList)
        {
            // An empty list gives an empty string rather than a title with no entries.
            if (errList.Count == 0)
                return string.Empty;

            StringBuilder sb = new StringBuilder(title + Environment.NewLine);

            // The keys are sorted so that the report lists positions in ascending order. Sorting
            // works because they carry the padding added during validation.
            string[] keys = errList.AllKeys;
            Array.Sort(keys);

            int ctr = 0;

            foreach (string key in keys)
            {
                // The key's padding is trimmed for display. errList[key] joins all messages of
                // that key with commas, so a position with two bad fields prints both on one line.
                sb.Append("Pos= " + key.Trim() + "; " + errList[key] + Environment.NewLine);

                ctr++;

                // Maximale Anzahl von Einträgen begrenzt, damit
                // die Memo-Box nicht über geht
                if (ctr >= 20 && ctr < keys.Length)
                {
                    // Output stops after 20 keys only when more keys remain: with 25 keys, 20
                    // lines and "..." are written; with exactly 20, all 20 are written and no
                    // ellipsis is added.
                    sb.Append("..." + Environment.NewLine);
                    break;
                }
            }

            return sb.ToString();
        }


        protected override void Typecheck(DataSet dsBase)
        {
            // The cast throws an InvalidCastException when the data set is not an ExJobDataSet.
            ExJobDataSet dataSet = (ExJobDataSet)dsBase;
        }


        private void OnStoreChanged(int ctr)
        {
            // The null check lets the method run when no handler is subscribed; the event
            // arguments carry 0 and the passed counter.
            if (_storeEvent != null)
                _storeEvent(this, new StoreEventArgs(0, ctr));
        }

        /// <summary>
        /// Überprüft die Lizenz
        /// </summary>
        /// <returns></returns>
        private bool ValidateLicense()
        {
            // License text and date are read from the database configuration and loaded before
            // validation, because Validate needs the loaded license.
            ProgLicense lic = new ProgLicense();
            string content = DbSysConfig.GetLicenseContent(DbSettings);
            DateTime licdate = DbSysConfig.GetLicenseDate(DbSettings);

            lic.LoadLicense(DbSettings, content, licdate);
            
            // The license is checked against the configured system code and the "EXPORT" feature.
            LicenseStatus ret = lic.Validate(licdate, SysConfig.Value.SystemCode, "EXPORT");

            if (ret != LicenseStatus.OK)
            {
                return false;
            }

            // The license content is parsed into the system configuration only after a successful
            // check, so a rejected license changes no settings.
            SysConfig.ParseLicenseContent(lic.Content);

            return true;
        }

        /// <summary>
        /// The constructor leaves every dictionary null; each one must be assigned, for example
        /// with BuildColumnDictionary, before it is used.
        /// </summary>
        internal sealed class IdMappings
        {
            internal OrderedDictionary TaxGroupIds;
            internal OrderedDictionary TaxonIds;
            internal OrderedDictionary TaxonNameIds;
            internal OrderedDictionary TaxonCommonNameIds;
            internal OrderedDictionary TaxonParentageIds;
            internal OrderedDictionary TaxonThemeIds;
            internal OrderedDictionary TaxonDocIds;
            internal OrderedDictionary TaxonWebLinkIds;
            internal OrderedDictionary LocalityIds;
            internal OrderedDictionary PlotIds;
            internal OrderedDictionary CollObjectIds;
            internal OrderedDictionary CollItemIds;
            internal OrderedDictionary CollLocationIds;
            internal OrderedDictionary ImageIds;
            internal OrderedDictionary CollObjectParentageIds;
            internal OrderedDictionary CollObjectAttrIds;
            internal OrderedDictionary CollItemAttrIds;
            internal OrderedDictionary TaxonAttrIds;
            internal OrderedDictionary CollEventIds;
            internal OrderedDictionary CollEventEntryIds;
            internal OrderedDictionary CollInspIds;
            internal OrderedDictionary CollObsIds;
            internal OrderedDictionary PermitIds;
            internal OrderedDictionary CollObjectPermitIds;
            internal OrderedDictionary PublicationIds;
            internal OrderedDictionary TaxonPublIds;
            internal OrderedDictionary CollObjectPublIds;
            internal OrderedDictionary CollObjectDocIds;
            internal OrderedDictionary CollObjectWebLinkIds;
            internal OrderedDictionary CollObjectExtRelationIds;
            internal OrderedDictionary DetHistoryIds;
            internal OrderedDictionary ExtContactIds;
            internal OrderedDictionary StockLocalityIds;
            internal OrderedDictionary StockItemIds;
            internal OrderedDictionary IndividualIds;
            internal OrderedDictionary TeamIds;

            internal IdMappings()
            {
            }

            // Legt für alle gültigen Zeilen einen Eintrag mit dem Spaltenwert als Schlüssel an
            internal static OrderedDictionary BuildColumnDictionary(DataTable table, DataColumn column)
            {
                // Keys are the column values and every value starts as the placeholder 0. A
                // duplicate column value makes Add throw an ArgumentException.
                OrderedDictionary dict = new OrderedDictionary();

                foreach (DataRow row in table.Rows)
                {
                    // Deleted rows are skipped because reading a current value from a deleted row
                    // throws a DeletedRowInaccessibleException.
                    if (row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached)
                        dict.Add(row[column], 0);
                }

                return dict;
            }

            // Überträgt die Spaltenwerte der Tabelle positionsweise in die Einträge
            internal static void FillColumnValues(OrderedDictionary dict, DataTable table, DataColumn column)
            {
                // Skips the same rows as BuildColumnDictionary, so dictionary position and valid
                // row order match.
                int pos = 0;
                // For example, if the keys 5 and 7 were built from column A and the same rows hold
                // "x" and "y" in column B, the result maps 5 to "x" and 7 to "y".
                foreach (DataRow row in table.Rows)
                {
                    // The loop stops once every entry is filled, so surplus rows are ignored. If
                    // there are fewer valid rows than entries, the remaining entries keep their
                    // earlier values.
                    if (pos >= dict.Keys.Count)
                        break;
                    if (row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached)
                        dict[pos++] = row[column];
                }
            }
        }
    }
}
