using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Rules of the TaxonTable: a new taxon gets its id and an automatic QR code link.
    /// </summary>
    public class TaxonTableRules : DataTableRules
    {
        private IdGen _idGen = new IdGen();

        public override event TableRulesSyncTableEventHandler SyncTable;
        public override event TableRulesSyncRowEventHandler SyncRow;

        public override void FormatSeek(DataRow rwBase) { }

        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            TaxonTable tbl = (TaxonTable)dtBase;
            if (SyncTable != null)
            {
                SyncTable(dtBase, new EventArgs());
            }

            for (int i = 0; i < tbl.Count; i++)
            {
                Validate(dbSettings, tbl[i], lookupDataSet);
            }
        }

        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            TaxonTableRow rw = (TaxonTableRow)rwBase;
            if (rw.HasErrors)
            {
                rw.ClearErrors();
            }

            rw.EndEdit();

            if (rw.RowState == DataRowState.Deleted)
            {
                return;
            }

            if (SyncRow != null)
            {
                SyncRow(rw, new EventArgs());
            }

            if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached || rw.RowState == DataRowState.Unchanged)
            {
                return;
            }

            if (Convert.IsDBNull(rw.ValTaxonID) || Convert.ToInt32(rw.ValTaxonID) < 0)
            {
                rw.ValTaxonID = _idGen.NextId(dbSettings, rw.Table);
            }

            if (!Field.HasValue(rw.ValQRCodeType))
            {
                rw.ValQRCodeType = (int)QRCodeType.Auto;
            }

            PostValidate(rw);
        }

        /// <summary>Name of the taxon table.</summary>
        public const string TableName = "Taxon";

        /// <summary>
        /// The link of the taxon's QR code: the custom link, or the automatic link to the taxon on
        /// the collection's web explorer ("&lt;web explorer&gt;?t=&lt;taxon&gt;&amp;g="). Empty when
        /// there is none.
        /// </summary>
        public static string GetFullQRCodeURL(TaxonTableRow rw, CollExplTable tblCollExpl, int collID)
        {
            if (Field.HasValue(rw.ValQRCodeType) && Convert.ToInt32(rw.ValQRCodeType) == (int)QRCodeType.Custom)
            {
                return Field.ToString(rw.ValQRCodeUrl);
            }

            if (!Field.HasValue(rw.ValTaxonID))
            {
                return string.Empty;
            }
            return AutoQRCodeURL(tblCollExpl, collID, Field.ToString(rw.ValTaxonID));
        }

        /// <summary>
        /// The QR code link of a report row: a stored full link (custom) is used as it is, any other
        /// value gets the automatic link to the taxon on the collection's web explorer. Empty when
        /// there is none.
        /// </summary>
        public static string GetFullQRCodeURL(string qrUrl, int taxonID, CollExplTable tblCollExpl, int collID)
        {
            if (Uri.IsWellFormedUriString(qrUrl, UriKind.Absolute))
            {
                return qrUrl;
            }
            return AutoQRCodeURL(tblCollExpl, collID, taxonID.ToString());
        }

        private static string AutoQRCodeURL(CollExplTable tblCollExpl, int collID, string taxonID)
        {
            CollExplTableRow rwExpl = tblCollExpl.FindByCollID(collID);
            if (rwExpl == null || !Field.HasValue(rwExpl.ValWSUrl))
            {
                return string.Empty;
            }
            return Field.ToString(rwExpl.ValWSUrl).TrimEnd('/') + "?t=" + taxonID + "&g=";
        }
    }

    /// <summary>
    /// Rules of the TaxonParentageTable: the parents of a hybrid taxon.
    /// </summary>
    public class TaxonParentageTableRules : DataTableRules
    {
        public override event TableRulesSyncTableEventHandler SyncTable;
        public override event TableRulesSyncRowEventHandler SyncRow;

        public override void FormatSeek(DataRow rwBase) { }

        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            TaxonParentageTable tbl = (TaxonParentageTable)dtBase;
            if (SyncTable != null)
            {
                SyncTable(dtBase, new EventArgs());
            }

            for (int i = 0; i < tbl.Count; i++)
            {
                Validate(dbSettings, tbl[i], lookupDataSet);
            }
        }

        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            TaxonParentageTableRow rw = (TaxonParentageTableRow)rwBase;
            if (rw.HasErrors)
            {
                rw.ClearErrors();
            }

            rw.EndEdit();

            if (rw.RowState == DataRowState.Deleted)
            {
                return;
            }

            if (SyncRow != null)
            {
                SyncRow(rw, new EventArgs());
            }

            if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached || rw.RowState == DataRowState.Unchanged)
            {
                return;
            }

            PostValidate(rw);
        }

        /// <summary>
        /// Whether any parentage row holds a change that is not only a new empty row.
        /// </summary>
        public static bool HasChanges(TaxonParentageTable dt)
        {
            foreach (TaxonParentageTableRow rw in dt)
            {
                if (DataSetRules.HasChanges(rw, true))
                {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// Rules of the TaxonPublTable: the publications of a taxon.
    /// </summary>
    public class TaxonPublTableRules : DataTableRules
    {
        private IdGen _idGen = new IdGen();

        public override event TableRulesSyncTableEventHandler SyncTable;
        public override event TableRulesSyncRowEventHandler SyncRow;

        public override void FormatSeek(DataRow rwBase) { }

        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            TaxonPublTable tbl = (TaxonPublTable)dtBase;
            if (SyncTable != null)
            {
                SyncTable(dtBase, new EventArgs());
            }

            for (int i = 0; i < tbl.Count; i++)
            {
                Validate(dbSettings, tbl[i], lookupDataSet);
            }
        }

        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            TaxonPublTableRow rw = (TaxonPublTableRow)rwBase;
            if (rw.HasErrors)
            {
                rw.ClearErrors();
            }

            rw.EndEdit();

            if (rw.RowState == DataRowState.Deleted)
            {
                return;
            }

            if (SyncRow != null)
            {
                SyncRow(rw, new EventArgs());
            }

            if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached || rw.RowState == DataRowState.Unchanged)
            {
                return;
            }

            if (Convert.IsDBNull(rw.ValTaxonPublID) || Convert.ToInt32(rw.ValTaxonPublID) < 0)
            {
                rw.ValTaxonPublID = _idGen.NextId(dbSettings, rw.Table);
            }

            if (!Field.HasValue(rw.ValPublID))
            {
                rw.SetColumnError(rw.Table.ColPublID, ValueMissingText());
            }

            PostValidate(rw);
        }

        /// <summary>Separates the publications of a taxon in a pivot.</summary>
        public const string WebPublicationType = "; ";

        /// <summary>Separates the references of a taxon in a pivot.</summary>
        public const string WebReferenceType = "; ";

        /// <summary>
        /// One row per taxon whose publication column joins the taxon's publications with
        /// valueSep; a publication is shown with its date in brackets and its web reference after
        /// it. The rows must come grouped by taxon.
        /// </summary>
        public static DataTable PivotData(IDataReader dataValues, string keyColumn, string publColumn, string dateColumn, string typeColumn, string webColumn, string altColumn, string valueSep)
        {
            int iPubl = dataValues.GetOrdinal(publColumn);
            int iDate = dataValues.GetOrdinal(dateColumn);
            int iWeb = dataValues.GetOrdinal(webColumn);
            return PivotText(dataValues, keyColumn, publColumn, valueSep, delegate(IDataReader dr)
            {
                string text = Field.ToString(dr[iPubl]);
                if (Field.HasValue(dr[iDate]))
                {
                    text += " (" + Field.ToString(dr[iDate]) + ")";
                }
                if (Field.HasValue(dr[iWeb]))
                {
                    text += " " + Field.ToString(dr[iWeb]);
                }
                return text.Trim();
            });
        }

        /// <summary>
        /// Flattens reader rows, which must come grouped by key, into one row per key whose
        /// textColumn joins the non-empty texts of that key's rows with valueSep in read order.
        /// </summary>
        internal static DataTable PivotText(IDataReader dataValues, string keyColumn, string textColumn, string valueSep, Func<IDataReader, string> textOf)
        {
            DataTable dt = new DataTable();
            DataRow rw = null;
            string currentKey = null;
            int iKeySource = dataValues.GetOrdinal(keyColumn);

            dt.Columns.Add(dataValues.GetName(iKeySource), dataValues.GetFieldType(iKeySource));
            dt.Constraints.Add("Key", dt.Columns[0], true);
            dt.Columns.Add(textColumn, typeof(string));

            while (dataValues.Read())
            {
                string keyVal = dataValues[iKeySource].ToString();
                if (keyVal != currentKey)
                {
                    if (rw != null)
                    {
                        dt.Rows.Add(rw);
                    }
                    rw = dt.NewRow();
                    rw[0] = dataValues[iKeySource];
                    currentKey = keyVal;
                }

                string text = textOf(dataValues);
                if (text.Length > 0)
                {
                    rw[1] = Convert.IsDBNull(rw[1]) ? text : rw[1] + valueSep + text;
                }
            }

            if (rw != null)
            {
                dt.Rows.Add(rw);
            }
            return dt;
        }
    }

    /// <summary>
    /// Rules of the TaxonThemeTable: the themes of a taxon.
    /// </summary>
    public class TaxonThemeTableRules : DataTableRules
    {
        private IdGen _idGen = new IdGen();

        public override event TableRulesSyncTableEventHandler SyncTable;
        public override event TableRulesSyncRowEventHandler SyncRow;

        public override void FormatSeek(DataRow rwBase) { }

        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            TaxonThemeTable tbl = (TaxonThemeTable)dtBase;
            if (SyncTable != null)
            {
                SyncTable(dtBase, new EventArgs());
            }

            for (int i = 0; i < tbl.Count; i++)
            {
                Validate(dbSettings, tbl[i], lookupDataSet);
            }
        }

        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            TaxonThemeTableRow rw = (TaxonThemeTableRow)rwBase;
            if (rw.HasErrors)
            {
                rw.ClearErrors();
            }

            rw.EndEdit();

            if (rw.RowState == DataRowState.Deleted)
            {
                return;
            }

            if (SyncRow != null)
            {
                SyncRow(rw, new EventArgs());
            }

            if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached || rw.RowState == DataRowState.Unchanged)
            {
                return;
            }

            if (Convert.IsDBNull(rw.ValThemeID) || Convert.ToInt32(rw.ValThemeID) < 0)
            {
                rw.ValThemeID = _idGen.NextId(dbSettings, rw.Table);
            }

            if (!Field.HasValue(rw.ValThemeTypeID))
            {
                rw.SetColumnError(rw.Table.ColThemeTypeID, ValueMissingText());
            }

            PostValidate(rw);
        }

        /// <summary>
        /// One row per taxon whose theme name column joins the taxon's theme names with valueSep.
        /// The rows must come grouped by taxon.
        /// </summary>
        public static DataTable PivotData(IDataReader dataValues, string keyColumn, string idColumn, string typeColumn, string nameColumn, string valueSep)
        {
            int iName = dataValues.GetOrdinal(nameColumn);
            return TaxonPublTableRules.PivotText(dataValues, keyColumn, nameColumn, valueSep, delegate(IDataReader dr) { return Field.ToString(dr[iName]); });
        }
    }

    /// <summary>
    /// Rules of the TaxonWebLinkTable: the web links of a taxon.
    /// </summary>
    public class TaxonWebLinkTableRules : DataTableRules
    {
        private IdGen _idGen = new IdGen();

        public override event TableRulesSyncTableEventHandler SyncTable;
        public override event TableRulesSyncRowEventHandler SyncRow;

        public override void FormatSeek(DataRow rwBase) { }

        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            TaxonWebLinkTable tbl = (TaxonWebLinkTable)dtBase;
            if (SyncTable != null)
            {
                SyncTable(dtBase, new EventArgs());
            }

            for (int i = 0; i < tbl.Count; i++)
            {
                Validate(dbSettings, tbl[i], lookupDataSet);
            }
        }

        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            TaxonWebLinkTableRow rw = (TaxonWebLinkTableRow)rwBase;
            if (rw.HasErrors)
            {
                rw.ClearErrors();
            }

            rw.EndEdit();

            if (rw.RowState == DataRowState.Deleted)
            {
                return;
            }

            if (SyncRow != null)
            {
                SyncRow(rw, new EventArgs());
            }

            if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached || rw.RowState == DataRowState.Unchanged)
            {
                return;
            }

            if (Convert.IsDBNull(rw.ValTaxonLinkID) || Convert.ToInt32(rw.ValTaxonLinkID) < 0)
            {
                rw.ValTaxonLinkID = _idGen.NextId(dbSettings, rw.Table);
            }

            if (!Field.HasValue(rw.ValUrl))
            {
                rw.SetColumnError(rw.Table.ColUrl, ValueMissingText());
            }

            PostValidate(rw);
        }

        /// <summary>
        /// One row per taxon whose link column joins the taxon's web addresses with valueSep. The
        /// rows must come grouped by taxon.
        /// </summary>
        public static DataTable PivotData(IDataReader dataValues, string keyColumn, string pivotValueColumn, string urlColumn, string valueSep)
        {
            int iUrl = dataValues.GetOrdinal(urlColumn);
            return TaxonPublTableRules.PivotText(dataValues, keyColumn, pivotValueColumn, valueSep, delegate(IDataReader dr) { return Field.ToString(dr[iUrl]); });
        }
    }
}
