/*
 * Holds the validation rules for a table of web links attached to collection objects, plus a
 * helper that turns link rows into one row per key. Table-level Validate raises the SyncTable
 * event and then runs row-level Validate on each row. Row-level Validate commits the edit, returns
 * early for deleted, detached or unchanged rows, fills a missing or negative ID and a missing or
 * low URL rank, and then calls PostValidate. The static PivotData reads a data reader grouped by
 * key and joins the URL values for each key into one separated string.
 */
using System;
using System.Diagnostics;
using Pellavo.Data.Common;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using System.Data;

namespace Pellavo.Data.Rules
{
    public class CollObjectWebLinkTableRules : DataTableRules
    {        
        /// <summary>
        /// Source of new link IDs; Validate calls NextId for the row's table when a row has no
        /// usable ID.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IdGen _idObject = new IdGen();
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TableRulesSyncTableEventHandler SyncTableEvent;
        
        public override event TableRulesSyncTableEventHandler SyncTable
        {
            add
            {
                // The add accessor loops with compare-and-exchange, so a subscriber added at the
                // same moment as another on a different thread is not lost, and no lock is needed.
                TableRulesSyncTableEventHandler handler = SyncTableEvent;
                TableRulesSyncTableEventHandler handler1;
                do
                {
                    handler1 = handler;
                    TableRulesSyncTableEventHandler value1 = (TableRulesSyncTableEventHandler)Delegate.Combine(handler1, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref SyncTableEvent, value1, handler1);
                } while (handler != handler1);
            }

            remove
            {
                // The remove accessor uses the same retry loop with Delegate.Remove; removing a
                // handler that was never added leaves the list unchanged.
                TableRulesSyncTableEventHandler handler = SyncTableEvent;
                TableRulesSyncTableEventHandler handler1;
                do
                {
                    handler1 = handler;
                    TableRulesSyncTableEventHandler value1 = (TableRulesSyncTableEventHandler)Delegate.Remove(handler1, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref SyncTableEvent, value1, handler1);
                } while (handler != handler1);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TableRulesSyncRowEventHandler SyncRowEvent;
        
        public override event TableRulesSyncRowEventHandler SyncRow
        {
            add
            {
                TableRulesSyncRowEventHandler handler = SyncRowEvent;
                TableRulesSyncRowEventHandler handler1;
                do
                {
                    handler1 = handler;
                    TableRulesSyncRowEventHandler value1 = (TableRulesSyncRowEventHandler)Delegate.Combine(handler1, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref SyncRowEvent, value1, handler1);
                } while (handler != handler1);
            }

            remove
            {
                TableRulesSyncRowEventHandler handler = SyncRowEvent;
                TableRulesSyncRowEventHandler handler1;
                do
                {
                    handler1 = handler;
                    TableRulesSyncRowEventHandler value1 = (TableRulesSyncRowEventHandler)Delegate.Remove(handler1, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref SyncRowEvent, value1, handler1);
                } while (handler != handler1);
            }
        }

        /// <summary>
        /// No seek formatting is needed for this table, so the override is empty.
        /// </summary>
        public override void FormatSeek(DataRow rwBase)
        {
        }

        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            // Entry
            CollObjectWebLinkTable dt = (CollObjectWebLinkTable)dtBase;
            
            // Events
            if (SyncTableEvent != null)
            {
                // Handlers run before any row is validated, so any change they make to the table
                // is seen by the row pass below.
                SyncTableEvent(dtBase, new EventArgs());
            }
            
            // Rows
            for (int i = 0; (i < dt.Count); i++)
            {
                // The row overload below does the per-row work; dt.Count is read again on each
                // pass.
                this.Validate(dbSettings, dt[i], lookupDataSet);
            }
        }
                
        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            // Entry
            CollObjectWebLinkTableRow rw = (CollObjectWebLinkTableRow)rwBase;
            
            // Clear old error and end edit
            if (rw.HasErrors)
            {
                rw.ClearErrors();
            }
            // EndEdit commits pending proposed values, so the RowState checks below see the
            // committed state.
            rw.EndEdit();
            if (rw.RowState == DataRowState.Deleted)
            {
                return;
            }

            // Events
            if (SyncRowEvent != null)
            {
                // SyncRow handlers may change or remove the row, which is why its state is checked
                // again below.
                SyncRowEvent(rw, new EventArgs());
            }
            
            // Skip unused rows
            if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached)
            {
                return;
            }
            // Skip unchanged rows
            if (rw.RowState == DataRowState.Unchanged)
            {
                // Unchanged rows get no normalization and no PostValidate, so loaded data is left
                // as it is.
                return;
            }

            
            // Normalize values
            if (Convert.IsDBNull(rw.ValCollObjectLinkID) || Convert.ToInt32(rw.ValCollObjectLinkID) < 0)
            {
                // A new row whose ID is DBNull or negative, for example -1, gets the next ID for
                // its table.
                rw.ValCollObjectLinkID = _idObject.NextId(dbSettings, rw.Table);
            }
            // URL Rank
            if (!Field.HasValue(rw.ValUrlRank) || Convert.ToInt32(rw.ValUrlRank) < 1)
            {
                // A missing rank, or one below 1 such as 0 or -3, is set to 1, so every validated
                // row has a rank of at least 1.
                rw.ValUrlRank = 1;
            }

            // Post validation
            this.PostValidate(rw);
        }

        /// <summary>
        /// The reader must return each key's records next to each other, because a row is only
        /// closed when the key changes. If the same key comes back after another key, adding its
        /// second row breaks the unique key constraint and throws.
        /// </summary>
        public static DataTable PivotData(IDataReader dataValues, string keyColumn, string pivotValueColumn, string urlColumn, string valueSep)
        {
            DataTable dt = new DataTable();
            DataRow rw = null;
            int iKeySource;
            string currentKey;
            int iKey;
            int dVal;
            string newVal;
            string keyVal;
            string URLVal;

            currentKey = "-9999";
            iKeySource = dataValues.GetOrdinal(keyColumn);
            int iURLSource = dataValues.GetOrdinal(urlColumn);

            // Create destination table
            dt.Columns.Add(dataValues.GetName(iKeySource), dataValues.GetFieldType(iKeySource));
            // The key column takes the reader's column name and type, and is then looked up by
            // keyColumn, so the two names must match.
            iKey = dt.Columns[keyColumn].Ordinal;
            // This adds a unique constraint on the key column and makes it the primary key.
            dt.Constraints.Add("Key", dt.Columns[iKey], true);
            dt.Columns.Add(pivotValueColumn, typeof(string));
            dVal = dt.Columns[pivotValueColumn].Ordinal;

            // Load all parts
            while (dataValues.Read())
            {
                keyVal = dataValues[iKeySource].ToString();
                // Keys are compared as strings. The row being built stays detached and is only
                // added to the table once the next key starts.
                if (keyVal != currentKey)
                {
                    if (rw != null)
                    {
                        dt.Rows.Add(rw);
                    }
                    rw = dt.NewRow();
                    rw[iKey] = dataValues[iKeySource];
                    currentKey = keyVal;
                }
                // Null or empty URLs are skipped. For example, URLs "a", null and "b" with
                // separator ";" give "a;b".
                URLVal = Field.HasValue(dataValues[iURLSource]) ? Field.ToString(dataValues[iURLSource]) : string.Empty;
                if (URLVal.Length > 0)
                {
                    newVal = (!Convert.IsDBNull(rw[dVal])) ? rw[dVal].ToString() : string.Empty;
                    if (newVal.Length > 0)
                    {
                        newVal = (newVal + valueSep);
                    }
                    rw[dVal] = (newVal + URLVal);
                }
            }

            // Clean up
            if (rw != null)
            {
                // The last group is added after the loop. An empty reader gives a table that has
                // both columns and no rows.
                dt.Rows.Add(rw);
            }
            return dt;
        }
    }
}
