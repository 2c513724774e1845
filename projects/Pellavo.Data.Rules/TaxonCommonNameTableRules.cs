using System;
using System.Collections.Generic;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Pellavo defaults that cannot be handled by generic field rules.
    /// </summary>
    public class TaxonCommonNameTableRules : DataTableRules
    {
        private IdGen mIdGen = new IdGen();

        /// <summary>
        /// Executed once per table validation.
        /// </summary>
        public override event TableRulesSyncTableEventHandler SyncTable;

        /// <summary>
        /// Executed once per row validation. Need to distinguish on row context!
        /// </summary>
        public override event TableRulesSyncRowEventHandler SyncRow;

        public override void FormatSeek(DataRow rwBase)
        {
        }

        /// <summary>
        /// Don't forget to extend walk through for inherited tables.
        /// </summary>
        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            TaxonCommonNameTable tb = (TaxonCommonNameTable)dtBase;
            if (SyncTable != null) SyncTable(dtBase, new System.EventArgs());
            for (int i = 0; i < tb.Count; i++)
            {
                // Each row goes through the row-level rules, which also handle the row's own
                // deleted and unchanged states.
                Validate(dbSettings, tb[i], lookupDataSet);
            }
        }

        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            TaxonCommonNameTableRow rw = (TaxonCommonNameTableRow)rwBase;

            /* Must reset errors. Errors must have been generated from field rule class because data rules are executed before field
             * rules. This is necessary because the TaxonCommonName instance is created through the NewRow method of the derived table and
             * DataRules class. For the linked tables to refect the changes in this table, its tables must not be in BeginEdit state.
             */
            if (rw.HasErrors) rw.ClearErrors();

            /* Must commit changes made to row if the row has EditInProgress(is in automatic editing mode AND has no pending
             * errors) flag in order for changes to be reflected in linked tables. This is the only entry point where data rows get the
 * EndEdit method applied. Remember to reapply BeginEdit after changes have been applied to linked tables.
             */
            rw.EndEdit();

            /* Executing the EndEdit method will change RowState to Detached so NEVER use that value for conditional
            * statements before EndEdit is applied.
            */
            if (rw.RowState == DataRowState.Deleted) return;   //There is never any more validation to do in delete mode.

            //Data rules must not execute a second time if validation errors have generated at field rule level.
            if (SyncRow != null) SyncRow(rw, new System.EventArgs());

            //Set Deleted to avoid validation errors occuring when saving
            if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached) return;

            /* Unchanged rows do not need to be validated since the data is allready correct.
             * Every data rule that changes values in a row, must modify the row state to modified.
             * Ignoring unchanged rows avoid TableRulesAddNew event ro be fired when only doing a modification.
             * Warning! Remember to remove if a table contains fields like modified by.!!!!
             */
            if (rw.RowState == DataRowState.Unchanged) return;
            
            CodeDataSet cods = (CodeDataSet)lookupDataSet.GetDataSet(Pellavo.Data.Common.CodeDataSet.BaseDataSetName);
            // A null or negative id is treated as not yet assigned and replaced with a generated
            // one; zero and positive ids are kept.
            if (Convert.IsDBNull(rw.ValCommonNameID) || Convert.ToInt32(rw.ValCommonNameID) < 0) rw.ValCommonNameID = mIdGen.NextId(dbSettings, rw.Table);
            // The default name type comes from the code lookup data set for the common-name-type
            // list.
            if (Convert.IsDBNull(rw.ValNameTypeID)) rw.ValNameTypeID = CodeDataSetRules.GetDefaultID(cods, CodeListType.CommNameType);
            // The rank is never left below 1, so any missing, zero or negative rank becomes 1.
            if (!Caltevan.Data.Rules.Field.HasValue(rw.ValNameRank) || Convert.ToInt32(rw.ValNameRank) < 1) rw.ValNameRank = 1;

            // The common base post-validation runs only for rows that reach this point, so
            // deleted, detached and unchanged rows skip it.
            base.PostValidate(rw);
        }

        /// <summary>
        /// Builds a datatable with one row per taxon from a reader containing taxon common names ordered by taxon key.
        /// For each type of common name, a new column is added. For common names with multiple occurences of the same type, the values
        /// are concatenated using the specified delimiter (valueSep). Default names with NameRank 1 are added to column DefUsage.
        /// Names with NameRank 9 or smaller are added to column DefUsagePlus, and grouped per language to column Usage, where
        /// the language groups are separated by nameSep. Names with NameRank 19 or smaller are added to column UsagePlus.
        /// The comments of all names are concatenated in a separate comment column.
        /// </summary>
        /// <param name="dataValues">A data reader containing the common names of the taxa.</param>
        /// <param name="keyColumn">The key column of the taxa.</param>
        /// <param name="pivotCodeColumn">The column containing the name type code used for the pivot columns.</param>
        /// <param name="pivotNameColumn">The column containing the language text of the name.</param>
        /// <param name="pivotValueColumn">The column with the names.</param>
        /// <param name="isDefaultColumn">The column telling whether the name is a default name.</param>
        /// <param name="nameRankColumn">The column containing the name rank.</param>
        /// <param name="commentColumn">The column containing the name comment.</param>
        /// <param name="valueSep">Custom delimiter for PivotTable values.</param>
        /// <param name="nameSep">Delimiter between the language groups of the concatenated names.</param>
        /// <returns>A pivot table represented as a DataTable.</returns>
        public static DataTable PivotData(IDataReader dataValues, 
            string keyColumn,
            string pivotCodeColumn,
            string pivotNameColumn,
            string pivotValueColumn,
            string isDefaultColumn,
            string nameRankColumn,
            string commentColumn,
            string valueSep,
            string nameSep)
        {
            DataTable ret = new DataTable();

            DataRow rwTable = null;
            // Starting from null means the first reader row always opens a row, whatever its key.
            string prevKeyValue = null;
            Dictionary<string, string> names = new Dictionary<string, string>();

            int keyIdx = dataValues.GetOrdinal(keyColumn);
            int pivotCodeColumnIdx = dataValues.GetOrdinal(pivotCodeColumn);
            int pivotNameColumnIdx = dataValues.GetOrdinal(pivotNameColumn);
            int pivotValueIdx = dataValues.GetOrdinal(pivotValueColumn);
            int nameRankIdx = dataValues.GetOrdinal(nameRankColumn);
            int isDefaultIdx = dataValues.GetOrdinal(isDefaultColumn);
            int keyColumnIdx = dataValues.GetOrdinal(commentColumn);

            ret.Columns.Add(dataValues.GetName(keyIdx), dataValues.GetFieldType(keyIdx));
            int keyCol = ret.Columns[keyColumn].Ordinal;

            // The unique constraint is placed on the key column at keyCol, its ordinal in the
            // new table.
            ret.Constraints.Add("TaxonNameRelation", ret.Columns[keyCol], true);

            ret.Columns.Add("DefUsage", typeof(string));
            int defUsageColIx = ret.Columns["DefUsage"].Ordinal;

            ret.Columns.Add("DefUsagePlus", typeof(string));
            int defUsagePlusColIx = ret.Columns["DefUsagePlus"].Ordinal;

            ret.Columns.Add("Usage", typeof(string));
            int usageColIx = ret.Columns["Usage"].Ordinal;

            ret.Columns.Add("UsagePlus", typeof(string));
            int usagePlusColIx = ret.Columns["UsagePlus"].Ordinal;

            ret.Columns.Add("Col" + commentColumn, typeof(string));
            int colCommentIx = ret.Columns["Col" + commentColumn].Ordinal;

            while (dataValues.Read())
            {
                string curKeyValue = dataValues[keyIdx].ToString();
                int nameRank;
                bool isdef;

                // Rows are grouped by comparing each key to the previous one, so the reader must
                // be ordered by taxon key; an unordered reader splits one taxon into several rows
                // and the unique constraint then throws on the second Add.
                if (curKeyValue != prevKeyValue)
                {
                    //Ny artrad
                    if (rwTable != null)
                    {
                        string name = "";
                        int loopidx = 0;

                        // Each language group is written as names followed by the language text,
                        // with nameSep between groups, e.g. {"en":"Fox","sv":"Räv"} with nameSep
                        // "; " gives "Foxen; Rävsv". Group order follows the dictionary's
                        // enumeration order.
                        foreach (KeyValuePair<string, string> nameandLang in names)
                        {
                            string suffix = loopidx < names.Count - 1 ? nameSep : string.Empty;
                            name += string.Format("{0}{1}{2}", nameandLang.Value, nameandLang.Key, suffix);
                            loopidx++;
                        }
                        // The finished row is only added when the next taxon starts, so the Usage
                        // column is built from the names collected for the previous taxon before
                        // they are cleared below.
                        rwTable[usageColIx] = name.TrimEnd();

                        ret.Rows.Add(rwTable);
                    }
                    rwTable = ret.NewRow();
                    rwTable[keyCol] = dataValues[keyIdx];
                    prevKeyValue = curKeyValue;
                    // The per-language groups must be cleared after the previous row is closed, or
                    // names would carry over into the next taxon.
                    names.Clear();

                }
                string value;
                value = !Convert.IsDBNull(dataValues[pivotValueIdx]) ? dataValues[pivotValueIdx].ToString() : string.Empty;
                // Empty or null names are skipped completely, including their comment, but a taxon
                // whose names are all empty still gets a row with only its key and an empty Usage.
                if (value.Length == 0) continue;

                // A missing rank counts as 1, so such a name goes into DefUsage when it is a
                // default, and into DefUsagePlus, Usage and UsagePlus.
                nameRank = !Convert.IsDBNull(dataValues[nameRankIdx]) ? dataValues.GetInt32(nameRankIdx) : 1;
                isdef = !Convert.IsDBNull(dataValues[isDefaultIdx]) ? dataValues.GetBoolean(isDefaultIdx) : false;

                // The comment ordinal is held in keyColumnIdx, which despite its name points at
                // commentColumn, not at the key.
                string comment = !Convert.IsDBNull(dataValues[keyColumnIdx]) ? dataValues.GetString(keyColumnIdx) : string.Empty;

                object defaultName = LangHandler.GetDefaultText(dataValues[pivotNameColumnIdx], LangConfig.DefaultLanguage);
                string lang = !Convert.IsDBNull(defaultName) ? defaultName.ToString() : string.Empty;

                // Each distinct name type code gets its own column, with spaces and hyphens turned
                // into underscores, e.g. code "Trade-name x" becomes column NameCol_Trade_name_x.
                // Columns are added lazily, so rows completed earlier hold DBNull in types first
                // seen later.
                string resCol = "NameCol_" + dataValues[pivotCodeColumnIdx].ToString().Replace(' ', '_').Replace('-', '_');
                if (!ret.Columns.Contains(resCol))  ret.Columns.Add(resCol, dataValues.GetFieldType(pivotValueIdx));

                int resColIdx = ret.Columns[resCol].Ordinal;

                string tmpResVal = !Convert.IsDBNull(rwTable[resColIdx]) ? rwTable[resColIdx].ToString() : string.Empty;
                if (tmpResVal.Length > 0) tmpResVal += valueSep;
                // Repeated names of the same type are appended with valueSep, e.g. "A" then "B"
                // with valueSep ", " gives "A, B".
                rwTable[resColIdx] = tmpResVal + value;
                    

                // DefUsage takes only names that have rank 1 and are flagged as default; a rank 1
                // name that is not a default is left out of this column.
                if (nameRank == 1)
                {
                    if (isdef)
                    {
                        tmpResVal = !Convert.IsDBNull(rwTable[defUsageColIx]) ? rwTable[defUsageColIx].ToString() : string.Empty;
                        if (tmpResVal.Length > 0) tmpResVal += valueSep;
                        rwTable[defUsageColIx] = tmpResVal + value;
                    }
                }

                if (nameRank <= 9)
                {
                    tmpResVal = !Convert.IsDBNull(rwTable[defUsagePlusColIx]) ? rwTable[defUsagePlusColIx].ToString() : string.Empty;
                    if (tmpResVal.Length > 0) tmpResVal += valueSep;
                    rwTable[defUsagePlusColIx] = tmpResVal + value;
                }

                // Only names ranked 9 or lower are grouped by language for the Usage column; the
                // language text is the dictionary key, so names of one language join into one
                // group.
                if (nameRank <= 9)
                {
                    if (!names.ContainsKey(lang)) names.Add(lang, string.Empty);
                    string name = names[lang];
                    if (name.Length > 0) name += valueSep;
                    names[lang] = name + value;
                }

                if (nameRank <= 19)
                {
                    tmpResVal = !Convert.IsDBNull(rwTable[usagePlusColIx]) ? rwTable[usagePlusColIx].ToString() : string.Empty;
                    if (tmpResVal.Length > 0) tmpResVal += valueSep;
                    rwTable[usagePlusColIx] = tmpResVal + value;
                }

                // A comment is appended for every non-empty name even when it is empty, so a name
                // without a comment still adds a valueSep and can leave trailing separators.
                tmpResVal = !Convert.IsDBNull(rwTable[colCommentIx]) ? rwTable[colCommentIx].ToString() : string.Empty;
                if (tmpResVal.Length > 0) tmpResVal += valueSep;
                rwTable[colCommentIx] = tmpResVal + comment;
            }

            // The last taxon is never followed by a key change, so its row must be closed here;
            // with an empty reader rwTable is null and the table has columns but no rows.
            if (rwTable != null)
            {
                string name = "";
                int loopidx = 0;
                foreach (KeyValuePair<string, string> nameandLang in names)
                {
                    string suffix = loopidx < names.Count - 1 ? nameSep : string.Empty;
                    name += string.Format("{0}{1}{2}", nameandLang.Value, nameandLang.Key, suffix);
                    loopidx++;
                }
                rwTable[usageColIx] = name.TrimEnd();
                ret.Rows.Add(rwTable);
            }

            return ret;
        }
    }
}
