/*
 * Applies business rules to a dataset made of publications and their tags. The constructor
 * registers separate rule objects for the Publication and PublicationTag tables. PrepareData makes
 * sure one publication row exists, and later code relies on it through PublicationTable[0].
 * OnSyncRow stamps each row with the current user and copies key values down the cascade
 * relations. DeleteData and CanDeleteData pass the request to CodeAccess. The static
 * PublicationKeywords runs a tag and count query and pivots the result.
 */
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Access;
using System;
using System.Data;

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Business rules for PublicationDataSet.
    /// </summary>
    public class PublicationDataSetRules : DataSetRules
    {
        /// <summary>
        /// Passed to Misc.SetModified for every synced row and exposed through LockModified.
        /// </summary>
        private bool _lockModified;

        // Tables and columns of the publication tags and their keywords.
        private static class TableNames
        {
            public const string PUBLICATION = "Publication";
            public const string PUBLICATIONTAG = "PublicationTag";
            public const string PUBLICATIONTAG_FLD_PUBLID = "ValPublID";
            public const string PUBLICATIONTAG_FLD_TAGID = "ValPublTagID";
            public const string PUBLICATIONTAG_FLD_KEYWORD = "ValTagText";
            public const string KEYWORDS = "RefCount";
            /// <summary>
            /// The RefCount table is joined to tags on these ID columns, and its ValCountRef column
            /// supplies the pivoted values.
            /// </summary>
            public const string KEYWORDS_FLD_TAGID = "ValRefCountID";
            public const string KEYWORDS_FLD_COUNTVALUE = "ValCountRef";
        }

        public PublicationDataSetRules(DbSettings dbSettings, ILookupDataSet lookupDataSet)
            : base(dbSettings, lookupDataSet)
        {
            // Each table name is paired with the rules object that handles that table.
            AddTableRules(TableNames.PUBLICATION, new PublicationTableRules());
            AddTableRules(TableNames.PUBLICATIONTAG, new PublicationTagTableRules());
        }

        public override void PrepareData(DataSet dsBase, bool clear)
        {
            base.PrepareData(dsBase, clear);
            Common.PublicationDataSet ds = (Common.PublicationDataSet)dsBase;
            // After the base preparation, an empty Publication table gets one new row. OnSyncRow
            // and DeleteData read row 0, so that row has to exist.
            if (ds.PublicationTable.Rows.Count == 0)
            {
                ds.PublicationTable.AddRow(ds.PublicationTable.NewRow());
            }
        }

        protected override void OnSyncTable(System.Data.DataTable tbl, EventArgs e)
        {
        }

        protected override void OnSyncRow(System.Data.DataRow rw, EventArgs e)
        {
            // User initials come from the user credential dataset held in the lookup, and are
            // stamped along with the modified flag.
            string hor = UserCredDataSetRules.UserInit((Common.UserCredDataSet)LookupDataSet.GetDataSet(typeof(Common.UserCredDataSet).Name));
            Misc.SetModified(rw, hor, LockModified);
            // The first publication row is the starting fallback parent for relations where this
            // row has no parent row.
            Common.PublicationTableRow ptaParent = ((Common.PublicationDataSet)rw.Table.DataSet).PublicationTable[0];
            foreach (System.Data.DataRelation relCurrent in rw.Table.ParentRelations)
            {
                //.. check for cascading update rule in child key
                if (relCurrent.ChildKeyConstraint != null && relCurrent.ChildKeyConstraint.UpdateRule == Rule.Cascade)
                {
                    //.. check for parent record -- ignore user cred table join as only 1 user cred record exists
                    DataRow rwParent = rw.GetParentRow(relCurrent);
                    if (rwParent == null)
                    {
                        rwParent = ptaParent;
                    }
                    int ixField;
                    for (ixField = 0; ixField < relCurrent.ParentColumns.Length; ixField++)
                    {
                        // Each parent key column is copied into the matching child column only
                        // when the two differ. For example, child ValPublID 0 with parent
                        // ValPublID 42 becomes 42.
                        if (!rw[relCurrent.ChildColumns[ixField]].Equals(rwParent[relCurrent.ParentColumns[ixField]]))
                        {
                            rw[relCurrent.ChildColumns[ixField]] = rwParent[relCurrent.ParentColumns[ixField]];
                        }
                    }
                    // The parent used for this relation becomes the fallback for later relations.
                    // The as cast gives null when that parent is not a publication row.
                    ptaParent = rwParent as Common.PublicationTableRow;
                }
            }
        }

        public bool LockModified { get => _lockModified; set => _lockModified = value; }

        public override void FillData(DataSet dsBase)
        {
            Common.PublicationDataSet ds = (Common.PublicationDataSet)dsBase;
            base.FillData(ds);
        }

        public bool DeleteData(Common.PublicationDataSet ds, Common.PublicationTable dt, object itemidTo)
        {
            CodeAccess codeAccess = new CodeAccess(DbSettings);
            try
            {
                Common.PublicationTableRow row = dt[0];
                // The publication is chosen by the ValPublID of the table's first row, and
                // itemidTo is passed through unchanged.
                codeAccess.DeletePublication(row.ValPublID, itemidTo);
            }
            finally
            {
                codeAccess.Dispose();
            }

            // The dataset is prepared again with clear set, and the method returns true whenever
            // no exception was thrown.
            PrepareData(ds, true);
            return true;
        }

        public bool CanDeleteData(object itemid)
        {
            CodeAccess codeAccess = new CodeAccess(DbSettings);
            try
            {
                return codeAccess.CanDeletePublication(itemid);
            }
            finally
            {
                // The finally block runs even after the return, so the access object is released
                // once the answer has been read.
                codeAccess.Dispose();
            }
        }

        protected override void Typecheck(DataSet dsBase)
        {
            var ds = (Common.PublicationDataSet)dsBase;
        }

        public static DataTable PublicationKeywords(DbSettings dbSettings, string inClause)
        {
            DataSetAccess access = new DataSetAccess(dbSettings);
            try
            {
                IDbConnection dbConn = access.DbConnection;
                var cmdText = dbConn.CreateCommand();
                cmdText.CommandType = CommandType.Text;
                cmdText.CommandTimeout = dbSettings.CommandTimeout;
                DataSetAccess.OpenConnection(dbConn);
                cmdText.Connection = dbConn;
                try
                {
                    string tagIdField = TableNames.PUBLICATIONTAG_FLD_TAGID;
                    string keywordsWhere;
                    // An empty or null inClause leaves out the WHERE clause, so tags for all
                    // publications are read.
                    if (!string.IsNullOrEmpty(inClause))
                    {
                        // The text is placed inside IN (...) as it is given. For example, "1,2"
                        // gives " WHERE A.ValPublID IN (1,2) ".
                        keywordsWhere = " WHERE A." + TableNames.PUBLICATIONTAG_FLD_PUBLID + " IN (" + inClause + ") ";
                    }
                    else {
                        keywordsWhere = string.Empty;
                    }

                    // The tag table's source name is resolved through the table mappings, while
                    // RefCount is used by name.
                    string sourcePublicationTag = SqlBuilder.GetSourceTable(TableNames.PUBLICATIONTAG, access.DbTableMappings);
                    // The left outer join keeps tags that have no count row. Rows are ordered by
                    // keyword and then by publication ID.
                    cmdText.CommandText =
                        "SELECT * " +
                        "FROM " + sourcePublicationTag + " A " +
                        "LEFT OUTER JOIN " + TableNames.KEYWORDS + " B " +
                        "   ON A." + TableNames.PUBLICATIONTAG_FLD_TAGID + " = B." + TableNames.KEYWORDS_FLD_TAGID + keywordsWhere +
                        " ORDER BY A." + TableNames.PUBLICATIONTAG_FLD_KEYWORD + ", A." + TableNames.PUBLICATIONTAG_FLD_PUBLID;

                    IDataReader sqlReader = cmdText.ExecuteReader();
                    // The open reader is pivoted using the publication ID, keyword, count value
                    // and tag ID column names, and is closed afterwards.
                    DataTable dt = PublicationTagTableRules.PivotData(
                        sqlReader,
                        TableNames.PUBLICATIONTAG_FLD_PUBLID,
                        TableNames.PUBLICATIONTAG_FLD_KEYWORD,
                        TableNames.KEYWORDS_FLD_COUNTVALUE,
                        tagIdField);
                    sqlReader.Close();
                    dt.TableName = TableNames.PUBLICATIONTAG;
                    return dt;
                }
                finally
                {
                    // The command and connection are released whether or not the query throws, and
                    // the outer finally disposes the access object.
                    cmdText.Dispose();
                    DataSetAccess.CloseConnection(dbConn);
                }
            }
            finally
            {
                access.Dispose();
            }
        }
    }
}
